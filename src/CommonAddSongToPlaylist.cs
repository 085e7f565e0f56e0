/*
 * Adds one song to a named playlist through the AddSongToPlaylist stored procedure and turns the
 * procedure's return code into a short status phrase. spdAddSongToPlaylist stores its arguments in
 * public fields, opens a connection from the DjJooxConnectionString setting, sends the parameters
 * and reads the return value. The caller reads strMessage afterwards. Exceptions from opening or
 * executing reach the caller, and the connection is closed in a finally block either way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Speech.Recognition;
using System.Speech.Synthesis;




//
// Item: Add a song to a playlist in the database
//
namespace DjJoox
{
    class CommonAddSongToPlaylist
    {
        // Local variables
        int ReturnedVal;


        // Globals
        public string strMessage;
        public int intSongToPlay;
        public string strPlaylistName;
        public string strSongSelectedPath;
        public string stringGuid;
        public int intGuidSequence;


        //
        // Method: Add the song to a playlist
        //
        public void spdAddSongToPlaylist(int SongToPlay, string strGuid, int GuidSequence, 
                                             string PlaylistName, string SongSelectedPath)
        {
            // The arguments stay readable in public fields after the call, and each call
            // overwrites the previous values.
            intSongToPlay = SongToPlay;
            stringGuid = strGuid;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;
            strSongSelectedPath = SongSelectedPath;

            // Declared outside the try so the finally block can reach it; it stays null if
            // building the connection string or the connection throws.
            SqlConnection PlaylistConnection = null;
            try
            {
                PlaylistConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                PlaylistConnection.Open();


                SqlCommand PlaylistUpdateCommand = new SqlCommand("AddSongToPlaylist", PlaylistConnection);
                PlaylistUpdateCommand.CommandType = CommandType.StoredProcedure;

                PlaylistUpdateCommand.Parameters.Add("@SongID", SqlDbType.Int, 8);
                PlaylistUpdateCommand.Parameters["@SongID"].Value = intSongToPlay;

                PlaylistUpdateCommand.Parameters.Add("@Guid", SqlDbType.Char, 100);
                // Trim throws on a null GUID, so the call fails before the procedure runs.
                PlaylistUpdateCommand.Parameters["@Guid"].Value = stringGuid.Trim();

                PlaylistUpdateCommand.Parameters.Add("@GuidSequence", SqlDbType.Int);
                PlaylistUpdateCommand.Parameters["@GuidSequence"].Value = intGuidSequence;

                PlaylistUpdateCommand.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                PlaylistUpdateCommand.Parameters["@PlaylistName"].Value = strPlaylistName;

                PlaylistUpdateCommand.Parameters.Add("@PathToSong", SqlDbType.Char, 300);
                PlaylistUpdateCommand.Parameters["@PathToSong"].Value = strSongSelectedPath;

                PlaylistUpdateCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                PlaylistUpdateCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                
                PlaylistUpdateCommand.ExecuteNonQuery();

                // The return value is available only after ExecuteNonQuery completes; it is cast
                // straight to int and kept in ReturnedVal.
                ReturnedVal = (int)PlaylistUpdateCommand.Parameters["@RETURN_VALUE"].Value;
                if (ReturnedVal == 4)
                {
                    strMessage = "was added to Playlist " + strPlaylistName;
                }

                // Values other than 4 and 5 set no message, so strMessage keeps what an earlier
                // call left in it, or null on a fresh instance.
                if (ReturnedVal == 5)
                {
                    strMessage = "already exists in Playlist " + strPlaylistName;
                }
            }
            finally
            {
                if (PlaylistConnection != null)
                {
                    PlaylistConnection.Close();
                }
            }
        }
    }
}
