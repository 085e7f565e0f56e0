/*
 * Loads the two queue-limit settings, runs the AddAlbumToQueue stored procedure with artist,
 * album, both settings and the current user, and turns the return status into a message. Only the
 * codes 4, 5 and 7 are recognised; any other status leaves strMessage unchanged, which is null on
 * a new instance. UserOptions takes each setting from its own GetUserOptions object. The
 * connection is closed in the finally block whether the call succeeds or throws, and exceptions
 * reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Asks the database to queue every song of an album, subject to the total queue limit, and
    /// turns the return code into a message.
    /// </summary>
    class CommonAddAlbumToQueue
    {
        int intMaximumNumberOfSongsInQueue;
        string strSetMaximumNumberOfSongsInQueue;
        int ReturnedVal;
        /// <summary>
        /// Holds only the wording after the subject, such as "were added to the Queue", except for
        /// code 7, whose text is a full sentence.
        /// </summary>
        public string strMessage;
        string strArtist;
        string strAlbumTitle;
        string strCurrentUser;

        public CommonAddAlbumToQueue()
        {
        }

        public void spdAddAlbumToQueue(string Artist, string AlbumTitle, string CurrentUser)
        {
            // Both queue limit fields are sent below, so the options are loaded first.
            UserOptions();

            strArtist = Artist;
            strAlbumTitle = AlbumTitle;
            strCurrentUser = CurrentUser;

            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("AddAlbumToQueue", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                comm.Parameters["@Artist"].Value = strArtist;
                comm.Parameters.Add("@AlbumTitle", SqlDbType.Char, 100);
                comm.Parameters["@AlbumTitle"].Value = strAlbumTitle;
                // The size of 8 has no effect here, because Int is a fixed-width type.
                comm.Parameters.Add("@MaximumNumberOfSongsInQueue", SqlDbType.Int, 8);
                comm.Parameters["@MaximumNumberOfSongsInQueue"].Value = intMaximumNumberOfSongsInQueue;
                comm.Parameters.Add("@LimitNumberOfSongsInQueue", SqlDbType.Char, 5);
                comm.Parameters["@LimitNumberOfSongsInQueue"].Value = strSetMaximumNumberOfSongsInQueue;
                comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                comm.Parameters["@CurrentUser"].Value = strCurrentUser;

                comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                comm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                comm.ExecuteNonQuery();

                // Three separate ifs rather than else-if; the codes differ, so at most one of them
                // matches per call.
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
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Reads only the two queue-size settings.
        /// </summary>
        private void UserOptions()
        {
            GetUserOptions ClassGetUserOptions = new GetUserOptions();
            ClassGetUserOptions.GetOptions();
            strSetMaximumNumberOfSongsInQueue = ClassGetUserOptions.strSetMaximumNumberOfSongsInQueue;

            // The maximum count is read from a second instance on which only
            // GetAdditionalUserOptions has been called.
            GetUserOptions ClassGetAdditionalUserOptions = new GetUserOptions();
            ClassGetAdditionalUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = ClassGetAdditionalUserOptions.intMaximumNumberOfSongsInQueue;
        }
    }
}
