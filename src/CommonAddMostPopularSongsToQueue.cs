/*
 * Queues a number of the most popular songs for a given user through the
 * AddMostPopularSongsToQueue stored procedure, then turns its return code into a message fragment.
 * spdAddMostPopularSongsToQueue first calls UserOptions, which loads the queue-limit setting and
 * the numeric maximum into fields. It then passes those values, with the song count and the user
 * name, as procedure parameters. Callers read the outcome from the public strMessage field after
 * the call returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DjJoox
{
    class CommonAddMostPopularSongsToQueue
    {
        /// <summary>
        /// The numeric queue ceiling and the limit setting below are filled only by UserOptions and
        /// are sent unchanged to the procedure.
        /// </summary>
        int intMaximumNumberOfSongsInQueue;
        String strSetMaximumNumberOfSongsInQueue;
        Int32 ReturnedVal;
        public String strMessage;       
        int intNumberOfMostPopularSongs;
        string strCurrentUser;

        public CommonAddMostPopularSongsToQueue()
        {
           
        }

        public void spdAddMostPopularSongsToQueue(int NumberOfMostPopularSongs, string CurrentUser)
        {
            // Runs first so that both limit fields hold current option values before they are
            // copied into parameters.
            UserOptions();

            intNumberOfMostPopularSongs = NumberOfMostPopularSongs;
            strCurrentUser = CurrentUser;

            SqlConnection objSqlConnection = null;

            try
            {
                objSqlConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("AddMostPopularSongsToQueue", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;

                objSqlCommand.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int, 8);
                objSqlCommand.Parameters["@NumberOfMostPopularSongs"].Value = intNumberOfMostPopularSongs;
                
                objSqlCommand.Parameters.Add("@MaximumNumberOfSongsInQueue", SqlDbType.Int, 8);
                objSqlCommand.Parameters["@MaximumNumberOfSongsInQueue"].Value = intMaximumNumberOfSongsInQueue;
                
                objSqlCommand.Parameters.Add("@LimitNumberOfSongsInQueue", SqlDbType.Char, 5);
                objSqlCommand.Parameters["@LimitNumberOfSongsInQueue"].Value = strSetMaximumNumberOfSongsInQueue;

                objSqlCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objSqlCommand.Parameters["@CurrentUser"].Value = strCurrentUser;

                objSqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                objSqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                
                objSqlCommand.ExecuteNonQuery();

                // The procedure's integer return code. Codes 4, 5 and 7 each select a message; any
                // other code leaves strMessage as the previous call set it, since nothing clears
                // it.
                ReturnedVal = (System.Int32)objSqlCommand.Parameters["@RETURN_VALUE"].Value;
                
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
                // Closes the connection even when Open or ExecuteNonQuery throws; the exception
                // still reaches the caller.
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }            
            }
        }

        public void UserOptions()
        {
            var objGetUserOptions = new GetUserOptions();
            objGetUserOptions.GetOptions();
            strSetMaximumNumberOfSongsInQueue = objGetUserOptions.strSetMaximumNumberOfSongsInQueue;

            // A second GetUserOptions instance supplies the numeric maximum; only the limit string
            // is read from the first.
            var objGetAdditionalUserOptions = new GetUserOptions();
            objGetAdditionalUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = objGetAdditionalUserOptions.intMaximumNumberOfSongsInQueue;
        }
    }
}
