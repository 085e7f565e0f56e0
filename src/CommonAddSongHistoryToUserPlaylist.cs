/*
 * Runs the stored procedure AddSongHistoryToUserPlaylist for one user over a date range given as
 * text, and sets strMessage when the procedure returns 4. A fresh connection is opened for each
 * call and closed in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    class CommonAddSongHistoryToUserPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Left unchanged unless the return value is 4.
        /// </summary>
        public string strMessage;

        //Parameters
        string strFromDate;
        string strToDate;
        string strCurrentUser;

        public CommonAddSongHistoryToUserPlaylist()
        {
        }
        public void spdAddSongHistoryToUserPlaylist(string FromDate, string ToDate, string CurrentUser)
        {
            //Parameters
            strFromDate = FromDate;
            strToDate = ToDate;
            strCurrentUser = CurrentUser;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddSongHistoryToUserPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                Comm.Parameters.Add("@FromDate", SqlDbType.Char, 10);
                Comm.Parameters["@FromDate"].Value = strFromDate;
                Comm.Parameters.Add("@ToDate", SqlDbType.Char, 10);
                Comm.Parameters["@ToDate"].Value = strToDate;
                Comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                Comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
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
