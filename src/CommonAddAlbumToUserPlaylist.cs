/*
 * Runs the AddAlbumToUserPlaylist stored procedure with the user name, artist and album title, and
 * builds a message naming the user when the procedure returns 4. The arguments are copied into
 * fields before the connection opens. The connection is closed in the finally block, so a failed
 * open or execute still closes it while the exception passes to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds every song of an album to a user's playlist.
    /// </summary>
    class CommonAddAlbumToUserPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Null on a new instance; it is set only when the status is 4, and otherwise keeps
        /// whatever an earlier call left.
        /// </summary>
        public string strMessage;

        //Parameters
        string strCurrentUser;
        string strArtist;
        string strAlbumTitle;

        public CommonAddAlbumToUserPlaylist()
        {
        }

        /// <summary>
        /// Note the order: the user comes first, unlike CommonAddAlbumToQueue.
        /// </summary>
        public void spdAddAlbumToUserPlaylist(string CurrentUser, string Artist, string AlbumTitle)
        {
            //Parameters
            strCurrentUser = CurrentUser;
            strArtist = Artist;
            strAlbumTitle = AlbumTitle;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddAlbumToUserPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                Comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                // The user is sent untrimmed; only the message trims it, so "user1   " shows as
                // "was added to user1's Playlist".
                Comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                Comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                Comm.Parameters["@Artist"].Value = strArtist;
                Comm.Parameters.Add("@AlbumTitle", SqlDbType.Char, 100);
                Comm.Parameters["@AlbumTitle"].Value = strAlbumTitle;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                // The cast relies on the RETURN status, which SQL Server always sets on a
                // procedure call and which is 0 when the procedure sets none.
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                // Only a return value of 4 sets the message.
                if (ReturnedVal == 4)
                    strMessage = "was added to " + strCurrentUser.Trim() + "'s Playlist";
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
