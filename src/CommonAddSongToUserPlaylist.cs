/*
 * Runs the AddSongToUserPlaylist stored procedure with a song id, the current user and the song's
 * file path, then reads the RETURN status to choose the message. The arguments are copied into
 * fields, the command runs on a new connection, and the finally block closes that connection
 * whether the procedure succeeds or throws. Exceptions from opening or executing pass to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds one song to the logged-in user's playlist and turns the procedure's return code into a
    /// message for display.
    /// </summary>
    class CommonAddSongToUserPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Holds wording without a subject, such as "was added to user1's Playlist", for the caller
        /// to place after the song's name or title.
        /// </summary>
        public string strMessage;

        //Parameters
        int intSongID;
        string strCurrentUser;
        string strSongSelectedPath;

        public CommonAddSongToUserPlaylist()
        {
        }

        public void spdAddSongToUserPlaylist(int SongID, string CurrentUser, string SongSelectedPath)
        {
            //Parameters
            intSongID = SongID;
            strCurrentUser = CurrentUser;
            strSongSelectedPath = SongSelectedPath;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddSongToUserPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                // The song id goes as an Int; the size of 8 has no effect on a fixed-width type.
                Comm.Parameters.Add("@SongID", SqlDbType.Int, 8);
                Comm.Parameters["@SongID"].Value = intSongID;
                Comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                Comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                // The path is sent as char of 300.
                Comm.Parameters.Add("@PathToSong", SqlDbType.Char, 300);
                Comm.Parameters["@PathToSong"].Value = strSongSelectedPath;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                // SQL Server always returns a RETURN status from a procedure, 0 if none is set, so
                // the cast has a value to read.
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                // 4 added, 5 already in the user's playlist. Any other code leaves strMessage as
                // it was.
                if (ReturnedVal == 4)
                    strMessage = "was added to " + strCurrentUser.Trim() + "'s Playlist";
                // The user is trimmed only for the message, so a padded "user1   " reads "user1's
                // Playlist".
                if (ReturnedVal == 5)
                    strMessage = "already exists in " + strCurrentUser.Trim() + "'s Playlist";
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
