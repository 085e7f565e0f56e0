/*
 * Loads user settings from the database in two independent steps whose results land in public
 * fields for the caller to read. GetOptions reads every UserOptions row in OptionNumber order and
 * copies the OptionFlag text for option numbers 1 to 10 into string fields.
 * GetAdditionalUserOptions runs five private helpers, each of which opens its own connection,
 * calls one stored procedure and copies its Int output parameter into an integer field. A NULL
 * output leaves the field at its earlier value, which is 0 on a new instance. No exception is
 * caught; every connection is closed by a using block or a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;



//
// Retrieves the user options from the database
//
namespace DjJoox
{
    class GetUserOptions
    {


        //
        // Properties
        //
        public int intOptionNumber;

        /// <summary>
        /// Public, but GetOptions assigns it before use, so setting it beforehand has no effect.
        /// </summary>
        public string OptionsQueryString;

        /// <summary>
        /// The string flags hold the OptionFlag text for option rows 1 to 10; each stays null until
        /// GetOptions reads its row, and a missing row leaves it null.
        /// </summary>
        public string strUseAutoDj;

        public string strClearQueueOnExit;
        public string strUseRandomDjComments;

        public string strUseWelcomeMessage;

        public string strScrollWelcomeMessage;

        public string strUsePassword;

        public string strAllowDuplicateSongsInQueue;

        public string strSavePlaycountHistory;

        public string strSetMaximumNumberOfSongsInQueue;

        public string strLimitNumberOfSongsByArtistInQueue;

        /// <summary>
        /// The integer settings start at 0 and keep that value if GetAdditionalUserOptions is never
        /// called or its procedure returns NULL.
        /// </summary>
        public int intMaximumNumberOfSongsInQueue = 0;

        public int intNumberOfRandomDJCommentsSongs = 0;

        public int intNumberOfMostPopularSongs = 0;
        
        public int intNumberOfRecentlyAddedAlbums = 0;

        public int intMaximumNumberOfSongsByArtistInQueue = 0;




        //
        // Get the user options related to playing songs
        //
        public void GetOptions()
        {
            OptionsQueryString = "select * from UserOptions order by OptionNumber Asc";


            // The using block disposes the connection even if the query or a conversion throws,
            // and the exception then reaches the caller.
            using (SqlConnection OptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                //
                // Define the Command and connect to the Database
                //
                SqlCommand OptionsCommand = new SqlCommand(OptionsQueryString, OptionsConnection);
                OptionsConnection.Open();


                //
                // Read the resul set
                //
                SqlDataReader Reader = OptionsCommand.ExecuteReader();
                // Rows arrive in ascending OptionNumber order, so if a number appears twice the
                // later row overwrites the field; numbers outside 1 to 10 match no case and are
                // ignored.
                while (Reader.Read())
                {
                    // Convert.ToInt32 throws if OptionNumber is NULL, which ends the loop; fields
                    // set by earlier rows keep their values and later options stay unread.
                    intOptionNumber = Convert.ToInt32(Reader["OptionNumber"]);

                    switch (intOptionNumber)
                    {
                        case 1:
                            //
                            // Use AutoDj
                            //
                            strUseAutoDj = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 2:
                            //
                            // Clear queue with user exits
                            //
                            strClearQueueOnExit = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 3:
                            //
                            // Use Random Announcments
                            //
                            strUseRandomDjComments = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 4:
                            //
                            // Use the welcome message
                            //
                            strUseWelcomeMessage = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 5:
                            //
                            // Scroll the welcome message
                            //
                            strScrollWelcomeMessage = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 6:
                            //
                            // Use Password protection / lockdown the owner
                            //
                            strUsePassword = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 7:
                            //
                            // Allow duplicate songs in the queue
                            //
                            strAllowDuplicateSongsInQueue = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 8:
                            //
                            // Save the playcount history
                            //
                            strSavePlaycountHistory = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 9:
                            //
                            // Set a maximum number of songs in the queue
                            //
                            strSetMaximumNumberOfSongsInQueue = Convert.ToString(Reader["OptionFlag"]);
                            break;

                        case 10:
                            //
                            // Limit the number of songs by an artist in the queue
                            //
                            strLimitNumberOfSongsByArtistInQueue = Convert.ToString(Reader["OptionFlag"]);
                            break;
                    }
                }
                OptionsConnection.Close();
            }
        }


        //
        // Get numeric / other options
        //
        public void GetAdditionalUserOptions()
        {
            // The helpers run in this fixed order, each with its own connection; if one throws,
            // the ones after it do not run and their fields keep their previous values.
            spdMaximumNumberOfSongsInQueue();
            spdNumberOfRandomDJCommentsSongs();
            spdNumberOfMostPopularSongsToShow();
            spdNumberOfRecentlyAddedAlbumsToShow();
            spdMaximumNumberOfSongsByArtistInQueue();
        }



        //
        // Get the maximum number of songs in the queue
        //
        private void spdMaximumNumberOfSongsInQueue()
        {
            // Every helper uses the same pattern: a null-initialised connection, opened inside
            // try, one stored procedure, one Int output copied into a field, and Close in finally.
            SqlConnection UserOptionsConnection = null;
            try
            {
                UserOptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                UserOptionsConnection.Open();

                SqlCommand UserOptionsCommand = new SqlCommand("GetMaximumNumberOfSongsInQueue", UserOptionsConnection);
                UserOptionsCommand.CommandType = CommandType.StoredProcedure;

                UserOptionsCommand.Parameters.Add("@MaxNumberOfSongsInQueueOptionNumber", SqlDbType.Int, 8);
                // 9 is the same OptionNumber that GetOptions maps to
                // strSetMaximumNumberOfSongsInQueue.
                UserOptionsCommand.Parameters["@MaxNumberOfSongsInQueueOptionNumber"].Value = 9;

                UserOptionsCommand.Parameters.Add("@MaximumNumberOfSongsInQueue", SqlDbType.Int, 8);
                UserOptionsCommand.Parameters["@MaximumNumberOfSongsInQueue"].Direction = ParameterDirection.Output;

                UserOptionsCommand.ExecuteNonQuery();

                // A NULL output leaves the field unchanged rather than resetting it to 0, so a
                // repeated call can keep a value from an earlier run.
                if (UserOptionsCommand.Parameters["@MaximumNumberOfSongsInQueue"].Value != DBNull.Value)
                {
                    intMaximumNumberOfSongsInQueue = (int)UserOptionsCommand.Parameters["@MaximumNumberOfSongsInQueue"].Value;
                }
            }
            finally
            {
                // The connection is null when creating it threw, and then there is nothing to
                // close.
                if (UserOptionsConnection != null)
                {
                    UserOptionsConnection.Close();
                }
            }
        }




        //
        // Get the number of songs to play in the DJ intro
        //
        private void spdNumberOfRandomDJCommentsSongs()
        {
            SqlConnection UserOptionsConnection = null;
            try
            {
                UserOptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                UserOptionsConnection.Open();

                SqlCommand UserOptionsCommand = new SqlCommand("NumberOfRandomDJCommentsSongs", UserOptionsConnection);
                UserOptionsCommand.CommandType = CommandType.StoredProcedure;

                UserOptionsCommand.Parameters.Add("@RandomDJCommentsOption", SqlDbType.Int, 8);
                // 3 is the same OptionNumber that GetOptions maps to strUseRandomDjComments.
                UserOptionsCommand.Parameters["@RandomDJCommentsOption"].Value = 3;

                UserOptionsCommand.Parameters.Add("@RandomDJCommentsSongs", SqlDbType.Int);
                UserOptionsCommand.Parameters["@RandomDJCommentsSongs"].Direction = ParameterDirection.Output;

                UserOptionsCommand.ExecuteNonQuery();

                // As in the other helpers, the count is copied only when the output is not NULL.
                if (UserOptionsCommand.Parameters["@RandomDJCommentsSongs"].Value != DBNull.Value)
                {
                    intNumberOfRandomDJCommentsSongs = (int)UserOptionsCommand.Parameters["@RandomDJCommentsSongs"].Value;
                }
            }
            finally
            {
                if (UserOptionsConnection != null)
                {
                    UserOptionsConnection.Close();
                }
            }
        }



        //
        // Get the number of most popular songs to show
        //
        private void spdNumberOfMostPopularSongsToShow()
        {
            SqlConnection UserOptionsConnection = null;
            try
            {
                UserOptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                UserOptionsConnection.Open();

                SqlCommand UserOptionsCommand = new SqlCommand("GetNumberOfMostPopularSongs", UserOptionsConnection);
                UserOptionsCommand.CommandType = CommandType.StoredProcedure;

                UserOptionsCommand.Parameters.Add("@MostPopularSongsOptionNumber", SqlDbType.Int, 8);
                // 19 is sent as the procedure's input; unlike 3 and 9 it has no matching case in
                // GetOptions.
                UserOptionsCommand.Parameters["@MostPopularSongsOptionNumber"].Value = 19;

                UserOptionsCommand.Parameters.Add("@NumberOfMostPopularSongs", SqlDbType.Int, 8);
                UserOptionsCommand.Parameters["@NumberOfMostPopularSongs"].Direction = ParameterDirection.Output;

                UserOptionsCommand.ExecuteNonQuery();

                if (UserOptionsCommand.Parameters["@NumberOfMostPopularSongs"].Value != DBNull.Value)
                {
                    intNumberOfMostPopularSongs = (int)UserOptionsCommand.Parameters["@NumberOfMostPopularSongs"].Value;
                }
            }
            finally
            {
                if (UserOptionsConnection != null)
                {
                    UserOptionsConnection.Close();
                }
            }
        }



        //
        // Get the number of recently added albums to show
        //
        private void spdNumberOfRecentlyAddedAlbumsToShow()
        {
            SqlConnection UserOptionsConnection = null;
            try
            {
                UserOptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                UserOptionsConnection.Open();

                SqlCommand UserOptionsCommand = new SqlCommand("GetNumberOfRecentlyAddedAlbums", UserOptionsConnection);
                UserOptionsCommand.CommandType = CommandType.StoredProcedure;

                UserOptionsCommand.Parameters.Add("@RecentlyAddedAlbumsOptionNumber ", SqlDbType.Int, 8);
                // 46 is passed the same way and also has no case in GetOptions.
                UserOptionsCommand.Parameters["@RecentlyAddedAlbumsOptionNumber "].Value = 46;

                UserOptionsCommand.Parameters.Add("@NumberOfRecentlyAddedAlbums", SqlDbType.Int, 8);
                UserOptionsCommand.Parameters["@NumberOfRecentlyAddedAlbums"].Direction = ParameterDirection.Output;

                UserOptionsCommand.ExecuteNonQuery();

                if (UserOptionsCommand.Parameters["@NumberOfRecentlyAddedAlbums"].Value != DBNull.Value)
                {
                    intNumberOfRecentlyAddedAlbums = (int)UserOptionsCommand.Parameters["@NumberOfRecentlyAddedAlbums"].Value;
                }
            }
            finally
            {
                if (UserOptionsConnection != null)
                {
                    UserOptionsConnection.Close();
                }
            }
        }




        //
        // Get the maximum number of songs by an artist in the queue
        //
        private void spdMaximumNumberOfSongsByArtistInQueue()
        {
            SqlConnection UserOptionsConnection = null;
            try
            {
                UserOptionsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                UserOptionsConnection.Open();

                SqlCommand UserOptionsCommand = new SqlCommand("GetMaximumNumberOfSongsByArtistInQueue", UserOptionsConnection);
                UserOptionsCommand.CommandType = CommandType.StoredProcedure;

                // This procedure is called with no option-number input; only the output parameter
                // is declared.
                UserOptionsCommand.Parameters.Add("@MaximumNumberOfSongsByArtistInQueue", SqlDbType.Int, 8);
                UserOptionsCommand.Parameters["@MaximumNumberOfSongsByArtistInQueue"].Direction = ParameterDirection.Output;

                UserOptionsCommand.ExecuteNonQuery();

                if (UserOptionsCommand.Parameters["@MaximumNumberOfSongsByArtistInQueue"].Value != DBNull.Value)
                {
                    // The cast to int matches the declared Int output type; the field changes only
                    // on a non-NULL result.
                    intMaximumNumberOfSongsByArtistInQueue = (int)UserOptionsCommand.Parameters["@MaximumNumberOfSongsByArtistInQueue"].Value;
                }
            }
            finally
            {
                if (UserOptionsConnection != null)
                {
                    UserOptionsConnection.Close();
                }
            }
        }
    }
}
