/*
 * Reads every row of AutoDJType and copies each row's OptionFlag, as text, into one of seven
 * fields chosen by its OptionNumber 1 to 7. Callers create the object, call GetDjType, then read
 * the fields; before that call every field is null. Rows with any other number are skipped.
 */
using System;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Loads the auto-DJ type flags ("True"/"False") from the AutoDJType table into one public
    /// string field per type. Jukebox sends them to AddAutoDJSongToQueue.
    /// </summary>
    class GetAutoDjType
    {
        /// <summary>
        /// Each field is filled by Convert.ToString, so a NULL OptionFlag becomes an empty string
        /// rather than null.
        /// </summary>
        public string strArtistGenreDecade;
        public string strPlaylist;
        public string strRandom;
        public string strMostPopularSongs;
        public string strSongHistory;
        public string strSongFromUser;
        public string strSuggestedSongForUser;

        public GetAutoDjType()
        {
        }

        /// <summary>
        /// Fills the flag fields; a field with no matching row keeps its previous value.
        /// </summary>
        public void GetDjType()
        {
            // With the rows in OptionNumber order, when two rows share a number the field ends up
            // with the flag of the last one read.
            string DjTypeQueryString = "select * from AutoDJType order by OptionNumber Asc";

            using (SqlConnection DjTypeConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand DjTypeCommand = new SqlCommand(DjTypeQueryString, DjTypeConnection);
                DjTypeConnection.Open();
                SqlDataReader DjTypeReader = DjTypeCommand.ExecuteReader();

                while (DjTypeReader.Read())
                {
                    // A NULL OptionNumber makes Convert.ToInt32 throw InvalidCastException, which
                    // ends the loop with only the fields read so far filled in.
                    switch (Convert.ToInt32(DjTypeReader["OptionNumber"]))
                    {
                        case 1:
                            strArtistGenreDecade = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 2:
                            strPlaylist = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 3:
                            strRandom = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 4:
                            strMostPopularSongs = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 5:
                            strSongHistory = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 6:
                            strSongFromUser = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                        case 7:
                            strSuggestedSongForUser = Convert.ToString(DjTypeReader["OptionFlag"]);
                            break;
                    }
                }
                DjTypeConnection.Close();
            }
        }
    }
}
