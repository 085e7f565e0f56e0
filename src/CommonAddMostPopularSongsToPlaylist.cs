/*
 * Runs the AddMostPopularSongsToPlaylist stored procedure with a song count, a guid string and its
 * sequence number, and a playlist name, and sets a message when the status is 4. Unlike the
 * album-to-playlist call, the guid and sequence come from the caller. Arguments are copied into
 * fields, the command runs on a new connection, and the finally block closes that connection
 * whether the call succeeds or throws, with exceptions passed on.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds the most popular songs, up to the given count, to a named playlist.
    /// </summary>
    class CommonAddMostPopularSongsToPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Null until a call returns 4; on a reused instance a later call with another status
        /// leaves the old text.
        /// </summary>
        public string strMessage;

        //Parameters
        int intNumberOfMostPopularSongs;
        string stringGuid;
        int intGuidSequence;
        string strPlaylistName;

        public CommonAddMostPopularSongsToPlaylist()
        {
        }

        public void spdAddMostPopularSongsToPlaylist(int NumberOfMostPopularSongs, string strGuid, int GuidSequence, string PlaylistName)
        {
            //Parameters
            intNumberOfMostPopularSongs = NumberOfMostPopularSongs;
            stringGuid = strGuid;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddMostPopularSongsToPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                // The count goes to the procedure as is; the size of 8 has no effect on an Int
                // parameter.
                Comm.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int, 8);
                Comm.Parameters["@NumberOfMostPopularSongs"].Value = intNumberOfMostPopularSongs;
                // The guid is sent as char of 100 after trimming, so any leading or trailing
                // spaces are removed.
                Comm.Parameters.Add("@Guid", SqlDbType.Char, 100);
                // Trim is called on the guid, so a null guid throws before the command is run.
                Comm.Parameters["@Guid"].Value = stringGuid.Trim();
                Comm.Parameters.Add("@GuidSequence", SqlDbType.Int);
                // The sequence number is passed through unchanged, with no check on its range.
                Comm.Parameters["@GuidSequence"].Value = intGuidSequence;
                Comm.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                Comm.Parameters["@PlaylistName"].Value = strPlaylistName;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                // Only a return value of 4 sets the message.
                if (ReturnedVal == 4)
                    strMessage = "were added to Playlist " + strPlaylistName;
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
