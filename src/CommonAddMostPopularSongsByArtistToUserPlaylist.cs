/*
 * Runs the stored procedure AddMostPopularSongsByArtistToUserPlaylist for one user and artist, and
 * when it returns 4 leaves a message fragment in strMessage for the caller to read. Each call
 * opens its own connection from the DjJooxConnectionString setting and closes it in a finally
 * block, so the connection is released even when the command throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    class CommonAddMostPopularSongsByArtistToUserPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Set only when the procedure returns 4; otherwise it keeps whatever a previous call left,
        /// starting as null.
        /// </summary>
        public string strMessage;

        //Parameters
        int intNumberOfMostPopularSongs;
        string strCurrentUser;
        string strArtist;

        public CommonAddMostPopularSongsByArtistToUserPlaylist()
        {
        }
        public void spdAddMostPopularSongsByArtistToUserPlaylist(int NumberOfMostPopularSongs, string CurrentUser, string Artist)
        {
            //Parameters
            intNumberOfMostPopularSongs = NumberOfMostPopularSongs;
            strCurrentUser = CurrentUser;
            strArtist = Artist;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddMostPopularSongsByArtistToUserPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                Comm.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int,8);
                Comm.Parameters["@NumberOfMostPopularSongs"].Value = intNumberOfMostPopularSongs;
                Comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                Comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                Comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                Comm.Parameters["@Artist"].Value = strArtist;
                // Captures the procedure's RETURN status, which SQL Server always gives as an int,
                // so the cast below holds.
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                // For example, with CurrentUser "sam" and a return of 4, strMessage becomes "were
                // added to sam's Playlist"; the user name is not trimmed here, so any padding
                // stays in the text.
                if (ReturnedVal == 4)
                    strMessage = "were added to " + strCurrentUser + "'s Playlist";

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
