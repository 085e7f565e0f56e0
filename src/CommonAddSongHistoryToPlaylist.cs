/*
 * Runs the stored procedure AddSongHistoryToPlaylist with a date range, a Guid string with its
 * sequence number and a playlist name, and sets strMessage when the procedure returns 4. The Guid
 * and sequence are stored in public fields, so the caller can read them back after the call. The
 * connection is opened per call and closed in finally, even when the command throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DjJoox
{
    class CommonAddSongHistoryToPlaylist
    {
        //Variables
        int ReturnedVal;
        /// <summary>
        /// Written only on a return of 4, so otherwise it keeps its earlier value.
        /// </summary>
        public string strMessage;

        //Parameters
        string strFromDate;
        string strToDate;
        public string stringGuid; 
        public Int32  intGuidSequence;
        string strPlaylistName;

        public CommonAddSongHistoryToPlaylist()
        {
        }
        public void spdAddSongHistoryToPlaylist(string FromDate, string ToDate, string strGuid, Int32 GuidSequence, string PlaylistName)
        {
            //Parameters
            strFromDate = FromDate;
            strToDate = ToDate;
            stringGuid = strGuid ;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand Comm = new SqlCommand("AddSongHistoryToPlaylist", Connect);
                Comm.CommandType = CommandType.StoredProcedure;
                // Dates are passed as 10-character char values rather than SQL date types, so the
                // caller must supply them already as text.
                Comm.Parameters.Add("@FromDate", SqlDbType.Char, 10);
                Comm.Parameters["@FromDate"].Value = strFromDate;
                Comm.Parameters.Add("@ToDate", SqlDbType.Char, 10);
                Comm.Parameters["@ToDate"].Value = strToDate;
                Comm.Parameters.Add("@Guid", SqlDbType.Char, 100);
                // Trim drops surrounding spaces; a null Guid throws here, after the connection is
                // open, and the finally block still closes it.
                Comm.Parameters["@Guid"].Value = stringGuid.Trim();
                Comm.Parameters.Add("@GuidSequence", SqlDbType.Int);
                Comm.Parameters["@GuidSequence"].Value = intGuidSequence;
                Comm.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                Comm.Parameters["@PlaylistName"].Value = strPlaylistName;
                Comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                Comm.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                Comm.ExecuteNonQuery();
                ReturnedVal = (int)Comm.Parameters["@RETURN_VALUE"].Value;
                if (ReturnedVal == 4)
                    strMessage = "All songs were added to the playlist " + strPlaylistName;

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
