/*
 * Runs the AddAlbumToPlaylist stored procedure with a playlist name, artist and album title, then
 * reads its return status to decide whether to set the public message. Callers run
 * spdAddAlbumToPlaylist first and read strMessage afterwards. The arguments are copied into fields
 * on each call, so those fields hold the values of the most recent call. The connection is closed
 * in the finally block, and any exception from opening or executing still reaches the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds every song of an album to a named playlist. No guid is sent: the procedure gives each
    /// song its own.
    /// </summary>
    class CommonAddAlbumToPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Null on a new instance until a call returns 4; a reused instance keeps the text of an
        /// earlier call when a later call returns another code.
        /// </summary>
        public string strMessage;

        //Parameters
        string strPlaylistName;
        string strArtist;
        string strAlbumTitle;

        public CommonAddAlbumToPlaylist()
        {
        }

        public void spdAddAlbumToPlaylist(string PlaylistName, string Artist, string AlbumTitle)
        {
            //Parameters
            strPlaylistName = PlaylistName;
            strArtist = Artist;
            strAlbumTitle = AlbumTitle;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddAlbumToPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                // The playlist name is sent as a fixed-length char of 25; artist and album title
                // as char of 100.
                Comm.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                Comm.Parameters["@PlaylistName"].Value = strPlaylistName;
                Comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                Comm.Parameters["@Artist"].Value = strArtist;
                Comm.Parameters.Add("@AlbumTitle", SqlDbType.Char, 100);
                Comm.Parameters["@AlbumTitle"].Value = strAlbumTitle;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // As a ReturnValue parameter it receives the procedure's RETURN status once
                // ExecuteNonQuery finishes.
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                // Only a return value of 4 sets the message.
                if (ReturnedVal == 4)
                    strMessage = "was added to Playlist " + strPlaylistName;
            }
            finally
            {
                // Close datasbase connection
                if (Connect != null)
                {
                    Connect.Close();
                }
            }
        }
    }
}
