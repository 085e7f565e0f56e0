/*
 * Loads display switches for the user interface from the ScreenElements table into one public
 * string field per screen element. GetElements reads every row in ascending OptionNumber order and
 * copies each row's OptionFlag column into the field that a fixed switch chooses by that number.
 * Callers create an instance, call GetElements, then read the fields; the class does not interpret
 * the flag text itself. Fields whose option number has no row stay null, and a second call
 * overwrites only the fields that have rows.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Speech.Synthesis;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Management;

namespace DjJoox
{
    /// <summary>
    /// A plain holder: apart from GetElements it has no behaviour, and its fields are public and
    /// writable by any caller, so a value read after loading may have been changed elsewhere.
    /// </summary>
    class GetScreenElements
    {
        /// <summary>
        /// Working variable for the switch; after GetElements returns it still holds the option
        /// number of the last row read, or its previous value if the table is empty.
        /// </summary>
        public int intOptionNumber;
        /// <summary>
        /// Kept as a public field and reassigned on every GetElements call, so any value written
        /// here before the call is replaced by the fixed query.
        /// </summary>
        public string ElementsQueryString;
        /// <summary>
        /// Each field below receives the OptionFlag text of exactly one OptionNumber; the
        /// declaration order does not follow the numbering, for example strShowGenreInfo and
        /// strShowPlayCountInfo sit after strShowYearInfo but are filled by options 38 and 39.
        /// </summary>
        public string strRandomSongbutton;
        public string strShowOptionsButton;
        public string strShowShuffleButton;
        public string strShowQueueButton;
        public string strShowSkipSongButton;
        /// <summary>
        /// The info fields for artist, song, album, year, genre and play count are filled by
        /// options 6 to 9, 38 and 39.
        /// </summary>
        public string strShowArtistInfo;
        public string strShowSongInfo;
        public string strShowAlbumInfo;
        public string strShowYearInfo;
        public string strShowGenreInfo;
        public string strShowPlayCountInfo;
        public string strShowTimeRemainingForCurrentSong;
        public string strShowTimeRemainingInQueue;
        public string strShowSongsRemainingInQueue;
        public string strShowPlayButton;
        public string strShowRestartSongButton;
        public string strShowMuteButton;
        public string strShowVolumeTrackbar;
        public string strShowSongProgressTrackbar;
        public string strShowDedicationsButton;
        public string strShowMostPopularSongsButton;
        public string strShowSearchButton;
        public string strShowMoveDownInQueueButton;
        public string strShowMoveUpInQueueButton;
        public string strShowAddAlbumToQueueButton;
        public string strShowMoveToTopQueueButton;
        public string strShowRemoveSongFromQueueButton;
        public string strShowPlayNowButton;
        public string strShowClearQueueButton;
        public string strShowAddMostPopularSongsButton;
        public string strShowSongLyrics;
        public string strShowRequestsButton;
        public string strShowRecentlyAddedAlbumsButton;
        public string strShowSongHistoryButton;
        public string strShowPlaylistButton;
        public string strShowUserPlaylistButton;
        public string strShowAddPlaylistToQueueButton;
        public string strShowAddUserPlaylistToQueueButton;
        public string strShowAddSongHistoryToQueueButton;
        public string strShowArtistsButton;
        /// <summary>
        /// Options 41 to 44 fill the log-in, log-out, edit-playlist and like fields, the highest
        /// numbers the switch handles.
        /// </summary>
        public string strShowLogInButton;
        public string strShowLogOutButton;
        public string strShowEditUserPlaylistButton;
        public string strShowLikeButton;
        
        public GetScreenElements()
        {
        }

        /// <summary>
        /// Opens its own connection, reads the rows once and returns nothing, so results are
        /// visible only through the fields. Any database error, or a row whose OptionNumber cannot
        /// be converted, propagates to the caller, and fields set by earlier rows keep their new
        /// values.
        /// </summary>
        public void GetElements()
        {
            // Ascending order means that if two rows share an OptionNumber, the field ends up with
            // whichever of them the database returns last for that number.
            ElementsQueryString = "select * from ScreenElements order by OptionNumber Asc";

            // The using block disposes the connection even when an exception leaves the loop
            // early.
            using (SqlConnection ElementsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand ElementsCommand = new SqlCommand(ElementsQueryString, ElementsConnection);
                ElementsConnection.Open();
                // Columns are looked up by name, so the query must return columns named
                // OptionNumber and OptionFlag; any other columns that select * brings back are
                // ignored.
                SqlDataReader ElementsReader = ElementsCommand.ExecuteReader();

                while (ElementsReader.Read())
                {
                    // Convert.ToInt32 accepts numeric or numeric-text column values; a NULL
                    // OptionNumber comes back as DBNull and throws here, stopping the whole load.
                    intOptionNumber = Convert.ToInt32(ElementsReader["OptionNumber"]);
                    // Maps the number to a field; for example, a row with OptionNumber 5 stores
                    // its flag in strShowSkipSongButton.
                    switch (intOptionNumber)
                    {
                        case 1:
                            // Convert.ToString turns a NULL OptionFlag (DBNull) into an empty
                            // string rather than null, so a null field means the row was absent,
                            // not that its flag was NULL.
                            strRandomSongbutton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 2:
                            strShowOptionsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 3:
                            strShowShuffleButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 4:
                            strShowQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 5:
                            strShowSkipSongButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 6:
                            strShowArtistInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 7:
                            strShowSongInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 8:
                            strShowAlbumInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 9:
                            strShowYearInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        // Numbers 10 to 12 fill the three time and count fields for the current
                        // song and the queue; genre and play count are taken by 38 and 39 further
                        // down.
                        case 10:
                            strShowTimeRemainingForCurrentSong = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 11:
                            strShowTimeRemainingInQueue = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 12:
                            strShowSongsRemainingInQueue = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 13:
                            strShowPlayButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 14:
                            strShowRestartSongButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 15:
                            strShowMuteButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 16:
                            strShowVolumeTrackbar = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 17:
                            strShowSongProgressTrackbar = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 18:
                            strShowDedicationsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 19:
                            strShowMostPopularSongsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 20:
                            strShowSearchButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 21:
                            strShowMoveDownInQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 22:
                            strShowMoveUpInQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 23:
                            strShowAddAlbumToQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 24:
                            strShowMoveToTopQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 25:
                            strShowRemoveSongFromQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 26:
                            strShowPlayNowButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 27:
                            strShowClearQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 28:
                            strShowAddMostPopularSongsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 29:
                            strShowSongLyrics = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 30:
                            strShowRequestsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 31:
                            strShowRecentlyAddedAlbumsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 32:
                            strShowSongHistoryButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 33:
                            strShowPlaylistButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 34:
                            strShowUserPlaylistButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 35:
                            strShowAddPlaylistToQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 36:
                            strShowAddUserPlaylistToQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 37:
                            strShowAddSongHistoryToQueueButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        // Option 38 fills strShowGenreInfo, whose field is declared beside the
                        // other song-info fields, so this case and the declaration must be kept in
                        // step when numbers change.
                        case 38:
                            strShowGenreInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 39:
                            strShowPlayCountInfo = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 40:
                            strShowArtistsButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 41:
                            strShowLogInButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 42:
                            strShowLogOutButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 43:
                            strShowEditUserPlaylistButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        case 44:
                            strShowLikeButton = (Convert.ToString(ElementsReader["OptionFlag"]));
                            break;
                        // Rows with numbers outside 1 to 44, including 0 and negatives, are read
                        // and skipped without error, so a new table row needs a new case here to
                        // take effect.
                        default:
                            break;
                    }
                }
                // Closes the connection explicitly once all rows are read; on an exception this
                // line is skipped, and the using block's disposal closes it instead.
                ElementsConnection.Close();
            }
        }

    }
}
