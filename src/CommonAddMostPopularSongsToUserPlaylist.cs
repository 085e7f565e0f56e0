/*
 * Runs a stored procedure that adds a given number of the most popular songs to a named user's
 * playlist. When the procedure returns 4, it leaves a message fragment in the public strMessage. A
 * caller invokes spdAddMostPopularSongsToUserPlaylist and then reads strMessage; the arguments are
 * also kept in fields for the length of the call.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DjJoox
{
    class CommonAddMostPopularSongsToUserPlaylist
    {
        int ReturnedVal;
        /// <summary>
        /// Only written when the procedure returns 4; otherwise it keeps whatever it held before,
        /// which is null on a fresh instance.
        /// </summary>
        public string strMessage;
        int intNumberOfMostPopularSongs;
        string strCurrentUser;

        public CommonAddMostPopularSongsToUserPlaylist()
        {
        }

        public void spdAddMostPopularSongsToUserPlaylist(int NumberOfMostPopularSongs, string CurrentUser)
        {
            intNumberOfMostPopularSongs = NumberOfMostPopularSongs;
            strCurrentUser = CurrentUser;

            SqlConnection cnSQLConnection = null;

            // There is no catch, so SQL and connection errors reach the caller, but the finally
            // block still closes the connection.
            try
            {
                // Open a database connection.
                cnSQLConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnSQLConnection.Open();

                // Call the stored procedure to add the most popular songs to the user's playlist.
                SqlCommand cmdStoredProc = new SqlCommand("AddMostPopularSongsToUserPlaylist",
                    cnSQLConnection);
                cmdStoredProc.CommandType = CommandType.StoredProcedure;
                cmdStoredProc.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int, 8);
                cmdStoredProc.Parameters["@NumberOfMostPopularSongs"].Value = intNumberOfMostPopularSongs;
                cmdStoredProc.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                cmdStoredProc.Parameters["@CurrentUser"].Value = strCurrentUser;
                cmdStoredProc.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdStoredProc.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                cmdStoredProc.ExecuteNonQuery();
                // The procedure's RETURN status arrives through this ReturnValue parameter, which
                // is filled only once ExecuteNonQuery has completed.
                ReturnedVal = (int)cmdStoredProc.Parameters["@RETURN_VALUE"].Value;

                if (ReturnedVal == 4)
                {
                    // Holds only the tail of a sentence naming the user; it has no subject of its
                    // own.
                    strMessage = "were added to " + strCurrentUser + "'s Playlist";
                }
            }
            finally
            {
                // Close the database connection.
                if (cnSQLConnection != null)
                {
                    cnSQLConnection.Close();
                }
            }
        }

    }
}
