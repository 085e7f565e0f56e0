/*
 * Queues the most popular songs of one artist for a user through one stored procedure call, and
 * turns the procedure's return code into a status text. The public method first loads the
 * queue-limit options through UserOptions. It then sends those options, together with the caller's
 * song count, user and artist, to the procedure. The result is left in the public strMessage field
 * for the caller to read once the call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DjJoox
{
    class CommonAddMostPopularSongsByArtistToQueue
    {
        //---------------------------------------------
        // Variables
        //-------------------------------------------------
        int intMaximumNumberOfSongsInQueue;         
        string strSetMaximumNumberOfSongsInQueue;
        int ReturnedVal;
        public string strMessage;
        int intNumberOfMostPopularSongs;
        string strCurrentUser;
        string strArtist;

        public CommonAddMostPopularSongsByArtistToQueue() 
        {
        }

        //--         
        public void spdAddMostPopularSongsByArtistToQueue(int NumberOfMostPopularSongs, string CurrentUser, string Artist)
        {
            //--------------------
            // Get User Options
            //------------------
            UserOptions();

            // UserOptions has to run before the command is built, because the two limit fields it
            // fills are sent as parameters below.
            intNumberOfMostPopularSongs = NumberOfMostPopularSongs;
            strCurrentUser = CurrentUser;
            strArtist = Artist;

            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("AddMostPopularSongsByArtistToQueue", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int, 8);
                comm.Parameters["@NumberOfMostPopularSongs"].Value = intNumberOfMostPopularSongs;
                comm.Parameters.Add("@MaximumNumberOfSongsInQueue", SqlDbType.Int, 8);
                comm.Parameters["@MaximumNumberOfSongsInQueue"].Value = intMaximumNumberOfSongsInQueue;
                comm.Parameters.Add("@LimitNumberOfSongsInQueue", SqlDbType.Char, 5);
                comm.Parameters["@LimitNumberOfSongsInQueue"].Value = strSetMaximumNumberOfSongsInQueue;
                comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                comm.Parameters["@Artist"].Value = strArtist;

                // The procedure's return value is read back only after ExecuteNonQuery has
                // finished.
                comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                comm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                comm.ExecuteNonQuery();

                // Codes 4, 5 and 7 map to messages. Any other code leaves strMessage unchanged: it
                // keeps the text from an earlier call, or null on a fresh instance.
                ReturnedVal = (int)comm.Parameters["@RETURN_VALUE"].Value;
                if (ReturnedVal == 4)
                {
                    strMessage = "were added to the Queue";
                }
                if (ReturnedVal == 5)
                {
                    strMessage = "were partially added to the Queue due to Queue limit";
                }
                if (ReturnedVal == 7)
                {
                    strMessage = "Queue limit has been reached";
                }
            }
            finally
            {
                // The finally block closes the connection whether the call succeeds or throws.
                // Exceptions are not caught here, so they reach the caller.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Uses two separate GetUserOptions instances, one loaded by GetOptions and one by
        /// GetAdditionalUserOptions, and copies one value from each.
        /// </summary>
        public void UserOptions()
        {
            GetUserOptions ClassGetUserOptions = new GetUserOptions();

            ClassGetUserOptions.GetOptions();
            strSetMaximumNumberOfSongsInQueue = ClassGetUserOptions.strSetMaximumNumberOfSongsInQueue;
            GetUserOptions ClassGetAdditionalUserOptions = new GetUserOptions();

            ClassGetAdditionalUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = ClassGetAdditionalUserOptions.intMaximumNumberOfSongsInQueue;           
        }
    }
}
