/*
 * The Jukebox form is the main screen of the player. On load it reads its settings, colours and
 * screen layout from a SQL Server database through stored procedures and helper classes, builds
 * speech grammars from table rows, and starts once-a-second timers. The play queue is a database
 * table: CheckSong_Tick polls it, and when a song has ended and a row is waiting, NextSong reads
 * the row with the lowest play order, deletes it and hands its file path to a hidden Windows Media
 * Player control. When the queue stays empty past the auto-DJ wait, a spoken announcement is
 * written to a wave file and queued together with a song chosen by the auto-DJ filters. Recognized
 * voice commands and the child dialogs add songs to the same table, so every route into playback
 * goes through the queue, and the fields HaveSong, SongEnded, SongsInQueue and strCurrentUser
 * carry the state shared between the timers and the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using Microsoft.SqlServer.Management.Smo.Wmi;
using WMPLib;
using File = System.IO.File;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Speech.AudioFormat;
using System.Media;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using DjJoox.Properties;

namespace DjJoox
{
 

    public partial class Jukebox : Form
    {
        private bool boolWelcomeMessageFlag = false;
        /// <summary>
        /// The header text. Before scrolling it is trimmed and padded with spaces to
        /// intNumberOfCharacters, so the rotating text fills the whole header width.
        /// </summary>
        private string strWelcomeMessage = "";
        /// <summary>
        /// Working-area height of the screen, read in Jukebox_Load; the form is resized to it.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight = "";

        /// <summary>
        /// Working-area width of the screen, used with the height to size the form.
        /// </summary>
        int intScreenWidth;
        string strWorkingAreaWidth = "";

        /// <summary>
        /// Scratch copy of the form size; Size is a struct, so the copy is edited and then assigned
        /// back to this.Size.
        /// </summary>
        Size formsize;
        /// <summary>
        /// Read by the scrolling thread as its loop condition and by UpdateTextBox. Setting it to
        /// false, as btnBack_Click does, ends the loop after its current 150 ms sleep.
        /// </summary>
        private bool boolScrollWelcomeMessage = false;
        /// <summary>
        /// Background thread that rotates the welcome text. GetWelcomeMessage and btnBack_Click
        /// abort it when it is alive, so at most one rotation runs at a time.
        /// </summary>
        private Thread ScrollTextboxthread;
        /// <summary>
        /// How many characters fit across the header: header width divided by the measured width of
        /// "a". For a 984 px header and a 16 px character this is 61.
        /// </summary>
        private int intNumberOfCharacters;
        /// <summary>
        /// Folder for announcement wave files, read by spdGetPath (option 2). It arrives padded to
        /// 300 characters and is trimmed where the file path is built.
        /// </summary>
        string DJCommentPath = "";
        /// <summary>
        /// Filled by spdGetPassword and handed to the SystemLogin dialog when strUsePassword is
        /// "True".
        /// </summary>
        string Password = "";
        /// <summary>
        /// Minutes of silence before the auto-DJ acts; spdAutoDjMinutes multiplies it by 60 into
        /// intSecondsToWaitForAutoDJ.
        /// </summary>
        int AutoDjMinutes = 0;
        /// <summary>
        /// Volume 0–100, the range of tbVolume (Maximum 100) and of the player's settings.volume.
        /// Loaded at start and saved only on exit.
        /// </summary>
        int intVolumeLevel = 0;
        /// <summary>
        /// Name of the synthesizer voice for announcements. spdGetDjCommentVoice turns an empty
        /// value into null, and a null voice stops any announcement from being made.
        /// </summary>
        string DjCommentVoice = "";

        /// <summary>
        /// Background bitmaps from the colour scheme; the header bitmap is used for both the header
        /// and the player panel.
        /// </summary>
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;
        public Bitmap bmHeader;

        /// <summary>
        /// Red, green and blue of the scheme colour, applied to the button strip and to the text
        /// boxes in GetControlColors.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;

        /// <summary>
        /// Pixel sizes for the large and small album-cover images built by CreatePicture for
        /// announcements.
        /// </summary>
        int heightLarge = 300;
        int widthLarge = 300;
        int heightSmall = 140;
        int widthSmall = 140;

        /// <summary>
        /// Screen-element switches copied from GetScreenElements. ApplyScreenElements shows a
        /// control only when its string is exactly "True"; any other value, null included, hides
        /// it.
        /// </summary>
        string strRandomSongbutton;
        string strShowOptionsButton;
        string strShowQueueButton;
        string strShowArtistInfo;
        string strShowSongInfo;
        string strShowAlbumInfo;
        string strShowYearInfo;
        string strShowGenreInfo;
        string strShowPlayCountInfo;
        string strShowTimeRemainingForCurrentSong;
        string strShowTimeRemainingInQueue;
        string strShowSongsRemainingInQueue;
        string strShowPlayButton;
        string strShowRestartSongButton;
        string strShowSkipSongButton;
        string strShowMuteButton;
        string strShowVolumeTrackbar;
        string strShowSongProgressTrackbar;
        string strShowMostPopularSongsButton;
        string strShowSearchButton;
        string strShowSongLyrics;
        string strShowRequestsButton;
        string strShowRecentlyAddedAlbums;
        string strShowSongHistoryButton;
        string strShowPlaylistButton;
        string strShowUserPlaylistButton;
        string strShowArtistsButton;
        string strShowLogInButton;
        string strShowLogOutButton;
        string strShowEditUserPlaylistButton;

        /// <summary>
        /// Raw auto-DJ option text; clsGetUserOptions turns it into the AutoDJ flag that
        /// CheckSong_Tick tests.
        /// </summary>
        string strUseAutoDj;
        public bool AutoDJ;

        /// <summary>
        /// Option strings compared with "True": clearing the queue on exit, saving play counts, and
        /// asking for the password before Options.
        /// </summary>
        string strClearQueueOnExit;
        string strUseRandomDjComments;
        string strSavePlaycountHistory;
        string strUsePassword;

        /// <summary>
        /// Full path of the wave file for the current announcement, built by CreateAnnouncementName
        /// and written by CreateAnnouncement.
        /// </summary>
        string strPathToDJComment;

        /// <summary>
        /// Cover image bytes for announcement rows, large and small, built once at load from the
        /// same picture file.
        /// </summary>
        string PictureFilename;
        byte[] PictureByteArray;
        byte[] PictureByteArraySmall;

        /// <summary>
        /// Always "N"; passed with every voice-command song added to the queue.
        /// </summary>
        string strBlockDjComments = "N";

        /// <summary>
        /// File path of the song being played. GetSong resets it to a single space before reading
        /// the queue and PlaySong hands it to the player as its URL; the double-click handlers pass
        /// it as the song path.
        /// </summary>
        string strNextSong;

        /// <summary>
        /// Queue row id of the current item, used to delete it from the queue.
        /// </summary>
        int UniqueID;
        /// <summary>
        /// Song id of the current item. PlaySong treats a non-zero value as a real song; the
        /// announcement insert passes no song id.
        /// </summary>
        int SongID;

        /// <summary>
        /// CheckSong advances playback and runs the auto-DJ; CheckQueue refreshes the queue labels.
        /// Each timer is created in Jukebox_Load inside its own container.
        /// </summary>
        private System.Windows.Forms.Timer CheckSong;
        private System.Windows.Forms.Timer CheckQueue;
        private IContainer play_components = null;
        private IContainer queue_components = null;

        /// <summary>
        /// Counts LengthInSeconds down once a second while a song plays.
        /// </summary>
        private System.Windows.Forms.Timer DecrementTime;
        private IContainer clock_components = null;

        /// <summary>
        /// Always empty here; passed to several child forms as their playlist name.
        /// </summary>
        private string strPlaylistName = "";
        /// <summary>
        /// Starts true so the first tick that finds a queued song starts playing it; set true again
        /// when the media ends or a song is skipped.
        /// </summary>
        private bool SongEnded = true;
        /// <summary>
        /// True while the queue holds rows. CheckIfSongInQueue sets it from the count and GetSong
        /// sets it when it reads a row.
        /// </summary>
        private bool HaveSong = false;

        /// <summary>
        /// Details of the current song, loaded by GetSong and shown by PlaySong.
        /// </summary>
        string Song;
        string Artist;
        string AlbumTitle;
        int Year;
        string Genre;
        int PlayCount;
        string Lyrics;
        /// <summary>
        /// LengthInSeconds is counted down by DecrementTime and recomputed by tbSeek_Scroll from
        /// OriginalLengthInSeconds, which keeps the full length from the queue row.
        /// </summary>
        int LengthInSeconds;
        int OriginalLengthInSeconds;

        /// <summary>
        /// Seconds counted by CheckSong_Tick since GetSong last ran; compared with
        /// intSecondsToWaitForAutoDJ to trigger the auto-DJ.
        /// </summary>
        private int intElapsedSeconds = 0;
        /// <summary>
        /// Queue size and total remaining seconds from CheckIfSongInQueue, shown by
        /// CheckQueue_Tick.
        /// </summary>
        private int SongsInQueue = 0;
        private int SecondsRemainingInQueue = 0;
        /// <summary>
        /// Remaining queue time as TimeSpan text, e.g. 3725 seconds becomes "01:02:05".
        /// </summary>
        string QueueFormattedtime;
        /// <summary>
        /// Cover bytes of the current queue row, replaced by GetSong.
        /// </summary>
        public byte[] byteBLOBDataAlbumCover = new byte[0];
        public byte[] byteBLOBDataAlbumCoverSmall = new byte[0];

        /// <summary>
        /// Delegates for the scrolling thread; ScrollTextboxCallback carries the rotated text to
        /// UpdateTextBox on the UI thread.
        /// </summary>
        private delegate void ScrollDelegate();
        public delegate void ScrollTextboxCallback(string t);

        /// <summary>
        /// Shuffle flag toggled by btnRandom. Because this field is called Random, the random
        /// number generator below names System.Random in full.
        /// </summary>
        private bool Random = false;
        /// <summary>
        /// Seek target in seconds, computed by tbSeek_Scroll.
        /// </summary>
        double newPos;

        /// <summary>
        /// Two-letter code for ManageQueue: "RE" at start and while idle, "CL" on exit when the
        /// queue is to be cleared.
        /// </summary>
        string queueAction;

        /// <summary>
        /// Name of the logged-in user, or "" when nobody is logged in; a non-empty name also makes
        /// voice commands add to that user's playlist.
        /// </summary>
        private string strCurrentUser = "";

        /// <summary>
        /// "Y" when spdGetSongFromVoiceCommand returned a non-zero song id, otherwise "N";
        /// clsPlaySong reads it.
        /// </summary>
        string strFoundSongFromVoiceCommand;
        /// <summary>
        /// Set to "Y" when the auto-DJ adds a song, so GetSong leaves the next item out of the
        /// history; PlaySong sets it to "N" when the played row has a song id.
        /// </summary>
        string strAutoDjSong;

        /// <summary>
        /// Mode code passed to the Artists dialog; btnArtists_Click sets "A".
        /// </summary>
        string strArtistsToShow;

        /// <summary>
        /// Total song count shown under the album panel.
        /// </summary>
        private int NumberOfSongs;

        /// <summary>
        /// Writes announcements to wave files; created at the end of Jukebox_Load.
        /// </summary>
        private SpeechSynthesizer synthesizer = null;
        /// <summary>
        /// One prompt reused for every announcement; GetDJAnnouncement clears it before adding
        /// text.
        /// </summary>
        PromptBuilder DJCommentPrompt = new PromptBuilder(new System.Globalization.CultureInfo("en"));

        /// <summary>
        /// One shared generator, so numbers drawn in quick succession do not come from the same
        /// seed.
        /// </summary>
        private static readonly System.Random randomNumbers = new System.Random();

        /// <summary>
        /// Scratch values for choosing an announcement; ReturnedValue keeps the return value of
        /// AddAutoDJSongToQueue.
        /// </summary>
        int intRandomNumber;
        int intHowManyNumbers;
        int WhichDJAnnouncementRandomNumber;
        string DJAnnouncementName;
        int ReturnedValue;

        /// <summary>
        /// Streams over the current cover bytes; the large one backs picAlbumCover.Image.
        /// </summary>
        public MemoryStream stmBLOBDataAlbumCover;
        public MemoryStream stmBLOBDataAlbumCoverSmall;
        /// <summary>
        /// True while the Queue dialog is open, so NextSong refreshes its grid.
        /// </summary>
        private bool QueueShowing;

        /// <summary>
        /// The TOP 1 queue read built in GetSong.
        /// </summary>
        private SqlCommand GetSongcommand;
        /// <summary>
        /// New GUID text for each song or announcement this form adds to the queue.
        /// </summary>
        public Guid guid;
        public string stringGuid;

        /// <summary>
        /// GUID and sequence of the current queue row; intGuidSequence is passed on when a voice
        /// command queues a song.
        /// </summary>
        public string stringSongGuid;
        public int intGuidSequence;
        /// <summary>
        /// Count of other queue rows sharing the current row's GUID, as computed in
        /// spdGetNumberOfSongsForSelectedGuid.
        /// </summary>
        private string strRandomGuidSelected;
        int intRandomGuidSelectedCount = 0;
        /// <summary>
        /// History date string, filled in spdAddSongToSongHistory.
        /// </summary>
        string currentDate;
        /// <summary>
        /// Captured when the form is built; currentYear is taken from it at load, so announcements
        /// carry that year for the whole session.
        /// </summary>
        DateTime dt = DateTime.Now;
        int currentYear;

        /// <summary>
        /// Moves the progress bar and remaining-time label once a second; started by PlaySong.
        /// </summary>
        private System.Windows.Forms.Timer Seek;
        private IContainer seek_components = null;

        /// <summary>
        /// Remaining time of the current song as "hh:mm:ss".
        /// </summary>
        string CurrentSongFormattedtime;
        /// <summary>
        /// AutoDjMinutes × 60; for 5 minutes the auto-DJ acts once the elapsed count passes 300.
        /// </summary>
        private int intSecondsToWaitForAutoDJ;

        /// <summary>
        /// Values for what artists will be played by the auto jukebox
        /// </summary>
        string strGetAutoDJFiltersArtists;
        /// <summary>
        /// Quoted, comma-separated list of flagged artists such as 'A','B', or null when none are
        /// flagged; sent to AddAutoDJSongToQueue.
        /// </summary>
        string strAutoDJFilterArtists = "";
        public StringBuilder sbAutoDJFilterArtists = new StringBuilder();

        /// <summary>
        /// Values for what genres will be played by the auto jukebox
        /// </summary>
        private string strGetAutoDJFiltersGenres;
        /// <summary>
        /// Quoted, comma-separated list of flagged genres, or null when none are flagged.
        /// </summary>
        private string strAutoDJFilterGenres = "";
        public StringBuilder sbAutoDJFilterGenres = new StringBuilder();

        /// <summary>
        /// Values for what decades will be played by the auto jukebox
        /// </summary>
        private string strGetAutoDJFiltersDecades;
        /// <summary>
        /// Quoted, comma-separated list of flagged decades, or null when none are flagged.
        /// </summary>
        private string strAutoDJFilterDecades = "";
        public StringBuilder sbAutoDJFilterDecades = new StringBuilder();

        /// <summary>
        /// Values for the type of songs will be played by the auto jukebox
        /// </summary>
        string strArtistGenreDecade;
        /// <summary>
        /// Further auto-DJ type flags copied from GetAutoDjType and sent as five-character
        /// parameters.
        /// </summary>
        string strPlaylist;
        string strRandom;
        string strMostPopularSongs;
        string strSongHistory;
        string strSongFromUser;
        string strSuggestedSongForUser;

        /// <summary>
        /// Playlist, user-playlist and suggested-for-user names for the auto-DJ, read from output
        /// parameters and sent unchanged.
        /// </summary>
        string strAutoDJPlaylistFilter = "";
        string strAutoDJUserPlaylistFilter = "";
        string strAutoDJSuggestedSongForUserFilter = "";

        /// <summary>
        /// Separator trimmed from the ends of the filter lists.
        /// </summary>
        char[] charComma = new char[] { ',' };

        /// <summary>
        /// "Y" when the SystemLogin dialog accepted the password; the field keeps that value for
        /// later clicks of Options.
        /// </summary>
        public string strSystemPasswordOk;

        /// <summary>
        /// Child dialogs, created anew each time their button is clicked.
        /// </summary>
        Artists ArtistsForm;
        Queue QueueForm;
        SearchSong SearchSongForm;
        MostPopularSongs MostPopularSongsForm;
        SongHistory SongHistoryForm;

        /// <summary>
        /// Speech engine created in Jukebox_Load; every grammar is loaded into it and its three
        /// events end each listening session.
        /// </summary>
        private SpeechRecognitionEngine srRecognizedVoiceCommand;

        /// <summary>
        /// "Y" when some alternate of the last result scored above 0.80.
        /// </summary>
        string strFoundAnAccurateMatchForSpeech;
        /// <summary>
        /// Name of the grammar that matched; the recognition handler switches on it and it is sent
        /// to GetSongFromVoiceCommand.
        /// </summary>
        string strNameOfRecognizedVoiceCommand;
        /// <summary>
        /// Full recognized sentence, for example "Joox play the song" followed by a title.
        /// </summary>
        string strRecognizedVoiceCommand;

        /// <summary>
        /// Recognized sentence split on spaces; the number word of the "most popular songs"
        /// commands sits at index 3.
        /// </summary>
        string[] arrArrayOfRecognizedVoiceCommand;

        /// <summary>
        /// Variable part of the sentence left after removing the fixed phrase, such as a genre or
        /// album title.
        /// </summary>
        string strWordChoiceFromRecognizedVoiceCommand;
        string[] arrWordChoiceFromRecognizedVoiceCommand;

        /// <summary>
        /// Artist name that follows "most popular songs by".
        /// </summary>
        string strWordChoiceFromRecognizedVoiceCommandPart2;
        string[] arrWordChoiceFromRecognizedVoiceCommandPart2;

        /// <summary>
        /// Fixed phrase used as the separator when splitting the sentence.
        /// </summary>
        string[] arrSeparators;

        /// <summary>
        /// The first part of the "most popular songs by" sentence rebuilt with the spoken number,
        /// used to cut off the artist name.
        /// </summary>
        string strTwoPartPhrase;

        /// <summary>
        /// Silence and babble timeouts set on the engine each time listening begins.
        /// </summary>
        TimeSpan tsInitialSilence = TimeSpan.FromSeconds(5);
        TimeSpan tsBabbleTimeout = TimeSpan.FromSeconds(3);
        TimeSpan tsEndSilenceTimeout = TimeSpan.FromSeconds(1);
        TimeSpan tsEndSilenceTimeoutAmbiguous = TimeSpan.FromSeconds(2);

        /// <summary>
        /// Song chosen by GetSongFromVoiceCommand with its title and path; an id of 0 means no song
        /// was found.
        /// </summary>
        int UniqueIdOfSongFromVoiceCommand = 0;
        string strSongSelected = "";
        string strSongSelectedPath = "";
        /// <summary>
        /// Artist of the album named by voice, from GetArtistForAlbum.
        /// </summary>
        string strArtist = "";

        /// <summary>
        /// Play order and GUID of the row GetRandomSong picked, sent to
        /// MoveSongToTopOfQueue_PlayNow.
        /// </summary>
        private int intRandomSongPlayOrder = 0;
        private string strRandomSongGuid = "";
        /// <summary>
        /// "N" lets shuffle pick the next song; any other value from CheckNextSong keeps the queue
        /// order.
        /// </summary>
        private string strNextSongIsPartOfComment = "";

        /// <summary>
        /// Each voice command is built as Choices of allowed words, appended to a GrammarBuilder
        /// holding the fixed phrase, then made into a Grammar whose Name the recognition handler
        /// switches on.
        /// </summary>
        Choices userChoice;
        GrammarBuilder gbUserPhrase;
        GrammarBuilder gbUserChoice;
        Grammar userGrammar;

        Choices playlistChoice;
        GrammarBuilder gbPlaylistPhrase;
        GrammarBuilder gbPlaylistChoice;
        Grammar playlistGrammar;

        Choices decadeChoice;
        GrammarBuilder gbDecadePhrase;
        GrammarBuilder gbDecadeChoice;
        Grammar decadeGrammar;

        Choices GenreChoice;
        GrammarBuilder gbGenrePhrase;
        GrammarBuilder gbGenreChoice;
        Grammar GenreGrammar;

        Choices ArtistChoice;
        GrammarBuilder gbArtistPhrase;
        GrammarBuilder gbArtistChoice;
        Grammar ArtistGrammar;

        Choices AlbumChoice;
        GrammarBuilder gbAlbumPhrase;
        GrammarBuilder gbAlbumChoice;
        Grammar AlbumGrammar;

        GrammarBuilder gbPlayAlbumPhrase;
        GrammarBuilder gbPlayAlbumChoice;
        Grammar PlayAlbumGrammar;

        Choices SongChoice;
        GrammarBuilder gbSongPhrase;
        GrammarBuilder gbSongChoice;
        Grammar SongGrammar;

        Choices YearChoice;
        GrammarBuilder gbYearPhrase;
        GrammarBuilder gbYearChoice;
        Grammar YearGrammar;

        Choices PlayMostPopularSongChoice;
        GrammarBuilder gbPlayMostPopularSongPhrase;
        GrammarBuilder gbPlayMostPopularSongChoice;
        Grammar PlayMostPopularSongGrammar;

        Choices RandomSongChoice;
        GrammarBuilder gbRandomSongPhrase;
        GrammarBuilder gbRandomSongChoice;
        Grammar PlayRandomSongGrammar;

        GrammarBuilder gbSuggestSongForUserPhrase;
        Grammar SuggestSongForUserGrammar;

        Choices numberOfSongsChoice;
        GrammarBuilder gbNumberOfSongsPhrase;
        GrammarBuilder gbNumberOfSongsChoice;
        Grammar PlayXMostPopularSongsGrammar;

        Choices numberOfSongsByArtistChoice;
        GrammarBuilder gbNumberOfSongsByArtistPhrase;
        GrammarBuilder gbNumberOfSongsByArtistChoice;
        Grammar PlayXMostPopularSongsByArtistGrammar;

        Choices PlaySongAgainChoice;
        GrammarBuilder gbPlaySongAgainPhrase;
        GrammarBuilder gbPlaySongAgainChoice;
        Grammar PlaySongAgainGrammar;

        Choices SkipSongChoice;
        GrammarBuilder gbSkipSongPhrase;
        GrammarBuilder gbSkipSongChoice;
        Grammar SkipSongGrammar;

        /// <summary>
        /// Rows read for each list; a grammar is built only when its count is above zero.
        /// </summary>
        int intUserCounter;
        int intPlaylistCounter;
        int intDecadeCounter;
        int intGenreCounter;
        int intArtistCounter;
        int intAlbumCounter;
        int intSongCounter;
        int intYearCounter;

        /// <summary>
        /// Text returned by the queue and playlist helpers, shown in an alert.
        /// </summary>
        string strMessage;

        /// <summary>
        /// 10 to 100, mapped from the spoken number word.
        /// </summary>
        int intNumberOfMostPopularSongsToPlay;

        /// <summary>
        /// Album title for the "play the album" command.
        /// </summary>
        string strAlbumTitle;

        /// <summary>
        /// Always empty here; passed to the Albums form.
        /// </summary>
        string strArtistSelected = "";

        /// <summary>
        /// Command that moves the shuffled row to the top of the queue.
        /// </summary>
        public SqlCommand cmdMoveSongUpInQueue;

        /// <summary>
        /// Builds the designer controls only; settings, grammars and timers are set up in
        /// Jukebox_Load.
        /// </summary>
        public Jukebox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters: colours before control colours, screen flags before applying
        /// them, the speech engine before its grammars, and all settings before the timers start,
        /// so the first tick sees a complete state.
        /// </summary>
        private void Jukebox_Load(object sender, EventArgs e)
        {
            // Name is "Jukebox", so the title reads "Dj Joox  (Jukebox)".
            Text = "Dj Joox  (" + Name + ")";


            using (SearchSongForm = new SearchSong())
            {
            }


            // The working area leaves out the taskbar; the form is sized to it and pinned to the
            // top-left corner.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);

            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // Without a control box the window can only be left through the Exit button, which
            // saves the volume and logs users off.
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            Location = new System.Drawing.Point(0, 0);

            // picAlbumCover stays hidden until PlaySong shows it; the text pairs and lyrics are
            // set again by ApplyScreenElements below.
            HideScreenElements();

            meLyrics.Properties.ReadOnly = true;

            // GetColorScheme fills intRedHex, intGreenHex and intBlueHex, which GetControlColors
            // reads, so it must come first.
            GetColorScheme();
            GetControlColors();

            // Alert settings are applied before any alert can be shown.
            AlertControlSettings();
            GetWelcomeMessage();

            // Fills the strShow fields that ApplyScreenElements reads next.
            clsGetScreenElements();
            ApplyScreenElements();
            clsGetUserOptions();
            // Reads the stored user, though spdLogOffUsers further down clears it again for a
            // fresh session.
            spdGetCurrentUser();

            // Builds the announcement cover bytes that spdAddAutoDJAnnouncementToQueue later
            // sends.
            CreatePicture();


            srRecognizedVoiceCommand = null;
            // The engine must exist and have its handlers attached before CreateVoiceCommands
            // loads grammars into it.
            srRecognizedVoiceCommand = new SpeechRecognitionEngine();
            srRecognizedVoiceCommand.SpeechRecognized += srRecognizedVoiceCommand_SpeechRecognized;
            srRecognizedVoiceCommand.SpeechRecognitionRejected += srRecognizedVoiceCommand_SpeechRecognitionRejected;
            srRecognizedVoiceCommand.RecognizeCompleted += srRecognizedVoiceCommand_RecognizeCompletedHandler;
            CreateVoiceCommands();

            // Reads the song count, volume, comment folder, password, auto-DJ wait and voice, then
            // the auto-DJ filters and type, all before any timer ticks.
            spdGetTotalNumberOfSongs();
            spdGetVolume();
            spdGetPath();
            spdGetPassword();
            spdAutoDjMinutes();
            spdGetDjCommentVoice();
            GetAutoDJFiltersArtists();
            GetAutoDJFiltersGenres();
            GetAutoDJFiltersDecades();
            GetAutoDJType();
            GetAutoDJPlaylist();
            GetAutoDJUserPlaylist();
            GetAutoDJSuggestedSongForUser();
            GetValidVoices();
            // Logs off any user left stored, so each session starts with nobody logged in.
            spdLogOffUsers();



            // The timers are built in code with their own containers; all four tick every 1000 ms.
            play_components = new System.ComponentModel.Container();
            CheckSong = new System.Windows.Forms.Timer(this.play_components);
            CheckSong.Interval = 1000;
            CheckSong.Tick += new System.EventHandler(this.CheckSong_Tick);

            queue_components = new System.ComponentModel.Container();
            CheckQueue = new System.Windows.Forms.Timer(this.queue_components);
            CheckQueue.Interval = 1000;
            CheckQueue.Tick += new System.EventHandler(this.CheckQueue_Tick);

            clock_components = new System.ComponentModel.Container();
            DecrementTime = new System.Windows.Forms.Timer(this.clock_components);
            DecrementTime.Interval = 1000;
            DecrementTime.Tick += new System.EventHandler(this.DecrementTime_Tick);

            // Lets the hidden player control show its context menu.
            axWindowsMediaPlayer1.enableContextMenu = true;

            // Seek is created here but only started by PlaySong; tbSeek's Scroll handler is
            // attached here too.
            seek_components = new System.ComponentModel.Container();
            Seek = new System.Windows.Forms.Timer(this.seek_components);
            Seek.Interval = 1000;
            Seek.Tick += new System.EventHandler(this.Seek_Tick);
            tbSeek.Scroll += new System.EventHandler(this.tbSeek_Scroll);

            // Only the polling timers start now; DecrementTime and Seek start when a song plays.
            CheckSong.Start();
            CheckQueue.Start();

            // Sends "RE" to ManageQueue, the same code CheckSong_Tick sends while nothing is
            // playing.
            queueAction = "RE";
            ManageQueue(queueAction);

            // Year stored with each auto-DJ announcement.
            currentYear = dt.Year;

            // Timer ticks run on the UI thread and cannot fire before Load returns, so the
            // synthesizer exists before any announcement is made.
            synthesizer = new SpeechSynthesizer();
        }

        /// <summary>
        /// Scroll welcome message Thread
        /// </summary>
        private void ScrollTextbox()
        {
            // Rotates the message one character left every 150 ms on a background thread: "abc "
            // becomes "bc a", then "c ab".
            string FirstChar = string.Empty;
            string AllChars = string.Empty;

            AllChars = strWelcomeMessage;
            while (boolScrollWelcomeMessage)
            {
                // Moves the first character to the end.
                FirstChar = AllChars.Substring(0, 1);
                AllChars = AllChars.Remove(0, 1) + FirstChar;
                // The label belongs to the UI thread, so the update is marshalled with Invoke,
                // which waits until UpdateTextBox has run.
                lblWelcomeMessage.Invoke(new ScrollTextboxCallback(UpdateTextBox),AllChars);
                Thread.Sleep(150);
            }
        }

        //this fills in the text box so they can scroll it
        private void UpdateTextBox(String m_text)
        {
            // Checked again on the UI thread so a rotation arriving after scrolling was switched
            // off does not overwrite the label.
            if (boolScrollWelcomeMessage)
            {
                lblWelcomeMessage.TextAlign = ContentAlignment.MiddleCenter;
                lblWelcomeMessage.Text = m_text;
            }

        }

        /// <summary>
        /// Hides the song-info pairs, cover and lyrics without clearing their text.
        /// </summary>
        private void HideScreenElements()
        {
            txtSong.Hide();
            txtSongText.Hide();
            txtArtist.Hide();
            txtArtistText.Hide();
            txtAlbum.Hide();
            txtAlbumText.Hide();
            txtGenre.Hide();
            txtGenreText.Hide();
            txtYear.Hide();
            txtYearText.Hide();
            txtPlayCount.Hide();
            txtPlayCountText.Hide();
            picAlbumCover.Hide();
            meLyrics.Hide();
        }

        private void GetColorScheme()
        {
            // The helper loads the three bitmaps and the RGB colour; the header bitmap also backs
            // the player panel.
            GetColorScheme clsGetColorScheme = new GetColorScheme();
            clsGetColorScheme.GetColors();

            //outer background
            bmOuterBackground = clsGetColorScheme.bmOuterBackground;
            bmInnerBackground = clsGetColorScheme.bmInnerBackground;
            bmHeader = clsGetColorScheme.bmHeaderBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            pnlAlbum.BackgroundImage = bmInnerBackground;
            pnlAlbum.BackgroundImageLayout = ImageLayout.Stretch;

            pnlHeader.BackgroundImage = bmHeader;
            pnlHeader.BackgroundImageLayout = ImageLayout.Stretch;

            pnlPlayer.BackgroundImage = bmHeader;
            pnlPlayer.BackgroundImageLayout = ImageLayout.Stretch;
      
            intRedHex = clsGetColorScheme.intRedHex;
            intGreenHex = clsGetColorScheme.intGreenHex;
            intBlueHex = clsGetColorScheme.intBlueHex;

            // The button strip takes the plain scheme colour rather than a bitmap.
            scMainControls.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

        }

        /// <summary>
        /// Gives the song-info boxes, lyrics, song count and user fields the scheme colour so they
        /// blend with the panel behind them.
        /// </summary>
        private void GetControlColors()
        {
            txtSongText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtSong.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtAlbumText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtAlbum.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtArtistText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtArtist.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtYearText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtYear.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtTotalNumberOfSongs.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            meLyrics.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            lblCurrentUser.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtCurrentUser.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtGenreText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtGenre.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtPlayCountText.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtPlayCount.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

        }

    /// <summary>
    /// Control the alert control settings here
    /// </summary>
        public void AlertControlSettings()
        {
            // Alerts stay for 2000 ms; hot tracking is off so hovering does not hold them open.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AllowHotTrack = false;
        }

 /// <summary>
 /// Gets the Welcome Message and shows it in the header at the top of the screen.
 /// It scrolls if the user wants it to, otherwise it is shown centered.
 /// </summary>
        public void GetWelcomeMessage()
        {   
              
            // Options calls this again after each change, so a scroll thread from the last call is
            // aborted before a new one may start.
            if (ScrollTextboxthread != null && ScrollTextboxthread.IsAlive)
                ScrollTextboxthread.Abort();
       
            // The same pattern is used by every stored-procedure call in this form: open, run with
            // output parameters, and close in finally; exceptions go to the caller.
            SqlConnection cn = null;

            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetWelcomeMessage", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@WelcomeMessageFlag", SqlDbType.Bit);
                cmd.Parameters["@WelcomeMessageFlag"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@ScrollWelcomeMessage", SqlDbType.Bit);
                cmd.Parameters["@ScrollWelcomeMessage"].Direction = ParameterDirection.Output;
                // Char(100) output comes back space-padded, so the text is trimmed before display.
                cmd.Parameters.Add("@WelcomeMessage", SqlDbType.Char, 100);
                cmd.Parameters["@WelcomeMessage"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // A DBNull output leaves the field at its previous value.
                if (cmd.Parameters["@WelcomeMessageFlag"].Value != DBNull.Value)

                    boolWelcomeMessageFlag = (bool)cmd.Parameters["@WelcomeMessageFlag"].Value;

                if (cmd.Parameters["@ScrollWelcomeMessage"].Value != DBNull.Value)

                    boolScrollWelcomeMessage = (bool)cmd.Parameters["@ScrollWelcomeMessage"].Value;

                if (cmd.Parameters["@WelcomeMessage"].Value != DBNull.Value)

                    strWelcomeMessage = (string)cmd.Parameters["@WelcomeMessage"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

            // The label spans the header so centred text and the rotating text use the full width.
            lblWelcomeMessage.Size = new Size(pnlHeader.Width, 31);

            if (boolWelcomeMessageFlag && boolScrollWelcomeMessage)
            {

                //determine how many characters fit across the header
                using (Graphics g = this.CreateGraphics())
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    // Measures one "a" without padding; the header width divided by it gives how
                    // many characters fit.
                    SizeF sizeOfChar = g.MeasureString("a", lblWelcomeMessage.Font,
                        new PointF(0, 0), StringFormat.GenericTypographic);
                    float stringWidth = pnlHeader.Width;
                    // Truncating cast: 984 / 16.3 gives 60.
                    intNumberOfCharacters = (int)(stringWidth / sizeOfChar.Width);
                }

                // Padding fills the header; a message longer than the count is left as it is.
                strWelcomeMessage = strWelcomeMessage.Trim().PadRight(intNumberOfCharacters, ' ');
                // A new Thread is a foreground thread, so it is aborted on exit rather than left
                // running.
                ScrollTextboxthread = new Thread(ScrollTextbox);
                ScrollTextboxthread.Start();  

            }

            // Fixed message: centred, trimmed, no thread.
            if (boolWelcomeMessageFlag && !boolScrollWelcomeMessage)
            {
                lblWelcomeMessage.TextAlign = ContentAlignment.MiddleCenter;
                lblWelcomeMessage.Text = strWelcomeMessage.Trim();
     
            }

            // With the flag off the header shows nothing.
            if (!boolWelcomeMessageFlag)
            {
                lblWelcomeMessage.Text = String.Empty;
            }
   
        }

        /// <summary>
        /// Get the screen elements the user wants to show
        /// </summary>
        public void clsGetScreenElements()
        {
            // Copies every screen-element flag from the helper; ApplyScreenElements uses them.
            GetScreenElements clsGetScreenElements = new GetScreenElements();
            clsGetScreenElements.GetElements();

            strRandomSongbutton = clsGetScreenElements.strRandomSongbutton;
            strShowOptionsButton = clsGetScreenElements.strShowOptionsButton;
            strShowQueueButton = clsGetScreenElements.strShowQueueButton;
            strShowArtistInfo = clsGetScreenElements.strShowArtistInfo;
            strShowSongInfo = clsGetScreenElements.strShowSongInfo;
            strShowAlbumInfo = clsGetScreenElements.strShowAlbumInfo;
            strShowYearInfo = clsGetScreenElements.strShowYearInfo;
            strShowGenreInfo = clsGetScreenElements.strShowGenreInfo;
            strShowPlayCountInfo = clsGetScreenElements.strShowPlayCountInfo;
            strShowTimeRemainingForCurrentSong = clsGetScreenElements.strShowTimeRemainingForCurrentSong;
            strShowTimeRemainingInQueue = clsGetScreenElements.strShowTimeRemainingInQueue;
            strShowSongsRemainingInQueue = clsGetScreenElements.strShowSongsRemainingInQueue;
            strShowPlayButton = clsGetScreenElements.strShowPlayButton;
            strShowRestartSongButton = clsGetScreenElements.strShowRestartSongButton;
            strShowSkipSongButton = clsGetScreenElements.strShowSkipSongButton;
            strShowMuteButton = clsGetScreenElements.strShowMuteButton;
            strShowVolumeTrackbar = clsGetScreenElements.strShowVolumeTrackbar;
            strShowSongProgressTrackbar = clsGetScreenElements.strShowSongProgressTrackbar;
            strShowMostPopularSongsButton = clsGetScreenElements.strShowMostPopularSongsButton;
            strShowSearchButton = clsGetScreenElements.strShowSearchButton;
            strShowSongLyrics = clsGetScreenElements.strShowSongLyrics;
            strShowRequestsButton = clsGetScreenElements.strShowRequestsButton;
            strShowRecentlyAddedAlbums = clsGetScreenElements.strShowRecentlyAddedAlbumsButton;
            strShowSongHistoryButton = clsGetScreenElements.strShowSongHistoryButton;
            strShowPlaylistButton = clsGetScreenElements.strShowPlaylistButton;
            strShowUserPlaylistButton = clsGetScreenElements.strShowUserPlaylistButton;
            strShowArtistsButton = clsGetScreenElements.strShowArtistsButton;
            strShowLogInButton = clsGetScreenElements.strShowLogInButton;
            strShowLogOutButton = clsGetScreenElements.strShowLogOutButton;
            strShowEditUserPlaylistButton = clsGetScreenElements.strShowEditUserPlaylistButton;
 
        }

        /// <summary>
        /// Apply the screen elements the user wants to show
        /// </summary>
        public void ApplyScreenElements()
        {
              
                // Each switch shows its controls only on exactly "True" and hides them otherwise.
                // PlaySong calls this again after each song starts, because the idle state hides
                // the caption boxes.
                if (strRandomSongbutton == "True")
                {
                    btnRandom.Show();
                }
                else
                {
                    btnRandom.Hide();
                }

                if (strShowOptionsButton == "True")
                {
                    btnOptions.Show();
                }
                else
                {
                    btnOptions.Hide();
                }

                if (strShowQueueButton == "True")
                {
                    btnQueue.Show();
                }
                else
                {
                    btnQueue.Hide();
                }

                // Info fields come in pairs: the caption box and the value box are shown or hidden
                // together.
                if (strShowArtistInfo == "True")
                {
                    txtArtistText.Show();
                    txtArtist.Show();
                }
                else
                {
                    txtArtistText.Hide();
                    txtArtist.Hide();
                }

                if (strShowSongInfo == "True")
                {
                    txtSongText.Show();
                    txtSong.Show();
                }
                else
                {
                    txtSongText.Hide();
                    txtSong.Hide();
                }

                if (strShowAlbumInfo == "True")
                {
                    txtAlbumText.Show();
                    txtAlbum.Show();
                }
                else
                {
                    txtAlbumText.Hide();
                    txtAlbum.Hide();
                }

                if (strShowYearInfo == "True")
                {
                    txtYearText.Show();
                    txtYear.Show();
                }
                else
                {
                    txtYearText.Hide();
                    txtYear.Hide();
                }

                if (strShowGenreInfo == "True")
                {
                    txtGenreText.Show();
                    txtGenre.Show();
                }
                else
                {
                    txtGenreText.Hide();
                    txtGenre.Hide();
                }

                if (strShowPlayCountInfo == "True")
                {
                    txtPlayCountText.Show();
                    txtPlayCount.Show();
                }
                else
                {
                    txtPlayCountText.Hide();
                    txtPlayCount.Hide();
                }

                // The remaining-time caption and its time label move together.
                if (strShowTimeRemainingForCurrentSong == "True")
                {
                    lblTimeRemainingCurrentSong.Show();
                    lblTimeRemaining.Show();
                }
                else
                {
                    lblTimeRemainingCurrentSong.Hide();
                    lblTimeRemaining.Hide();
                }

                if (strShowTimeRemainingInQueue == "True")
                {
                    lblTimeRemainingInQueue.Show();
                }
                else
                {
                    lblTimeRemainingInQueue.Hide();
                }

                if (strShowSongsRemainingInQueue == "True")
                {
                    lblSongsRemaining.Show();
                    lblSongsInQueue.Show();
                }
                else
                {
                    lblSongsRemaining.Hide();
                    lblSongsInQueue.Hide();
                }

                if (strShowPlayButton == "True")
                {
                    btnPlay.Show();
                }
                else
                {
                    btnPlay.Hide();
                }

                if (strShowRestartSongButton == "True")
                {
                    btnSkipBack.Show();
                }
                else
                {
                    btnSkipBack.Hide();
                }

                if (strShowSkipSongButton == "True")
                {
                    btnSkipForward.Show();
                }
                else
                {
                    btnSkipForward.Hide();
                }

                if (strShowMuteButton == "True")
                {
                    btnMute.Show();
                }
                else
                {
                    btnMute.Hide();
                }

                if (strShowVolumeTrackbar == "True")
                {
                    tbVolume.Show();
                }
                else
                {
                    tbVolume.Hide();
                }

                if (strShowSongProgressTrackbar == "True")
                {
                    tbSeek.Show();
                }
                else
                {
                    tbSeek.Hide();
                }

                if (strShowMostPopularSongsButton == "True")
                {
                    btnMostPopularSongs.Show();
                }
                else
                {
                    btnMostPopularSongs.Hide();
                }

                if (strShowSearchButton == "True")
                {
                    btnSearch.Show();
                }
                else
                {
                    btnSearch.Hide();
                }

                // PlaySong still hides the lyrics box afterwards when a song has no lyrics.
                if (strShowSongLyrics == "True")
                {
                    meLyrics.Show();
                }
                else
                {
                    meLyrics.Hide();
                }

                if (strShowRequestsButton == "True")
                {
                    btnMakeARequest.Show();
                }
                else
                {
                    btnMakeARequest.Hide();
                }

                if (strShowSongHistoryButton == "True")
                {
                    btnHistory.Show();
                }
                else
                {
                    btnHistory.Hide();
                }

                if (strShowPlaylistButton == "True")
                {
                    btnPlaylists.Show();
                }
                else
                {
                    btnPlaylists.Hide();
                }

                if (strShowUserPlaylistButton == "True")
                {
                    btnUserPlaylists.Show();
                }
                else
                {
                    btnUserPlaylists.Hide();
                }

                if (strShowRecentlyAddedAlbums == "True")
                {
                    btnRecentlyAddedAlbums.Show();
                }
                else
                {
                    btnRecentlyAddedAlbums.Hide();
                }

                if (strShowArtistsButton == "True")
                {
                    btnArtists.Show();
                }
                else
                {
                    btnArtists.Hide();
                }

                if (strShowLogInButton == "True")
                {
                    btnLogin.Show();
                }
                else
                {
                    btnLogin.Hide();
                }

                if (strShowLogOutButton == "True")
                {
                    btnLogOut.Show();
                }
                else
                {
                    btnLogOut.Hide();
                }

                // The user caption and box hide only when both login flags are exactly "False";
                // any other mix, null included, shows them.
                if (strShowLogInButton == "False" && strShowLogOutButton == "False")
                {
                    lblCurrentUser.Hide();
                    txtCurrentUser.Hide();
                }
                else
                {
                    lblCurrentUser.Show();
                    txtCurrentUser.Show();
                }

                if (strShowEditUserPlaylistButton == "True")
                {
                    btnEditUserPlaylist.Show();
                }
                else
                {
                    btnEditUserPlaylist.Hide();
                }

            }

        /// <summary>
        /// Get the user options which include
        /// 1     AutoDJ                     bit
        /// 2     ClearQueueOnExit           bit
        /// 3     UseRandomDjComments        bit
        /// 4     UsePassword                bit
        /// 5     SavePlaycountHistory       bit
        /// </summary>
        public void clsGetUserOptions()
        {
            // The helper reads the five option bits; only the auto-DJ one is turned into a bool
            // here, the rest stay strings compared with "True".
            GetUserOptions clsGetUserOptions = new GetUserOptions();
            clsGetUserOptions.GetOptions();

            strUseAutoDj = clsGetUserOptions.strUseAutoDj;
            // Any value other than "True", null included, turns the auto-DJ off.
            if (strUseAutoDj == "True") 
            {
                AutoDJ = true;
            }
            else
            {
                AutoDJ = false;
            }
            strClearQueueOnExit = clsGetUserOptions.strClearQueueOnExit;
            strUseRandomDjComments = clsGetUserOptions.strUseRandomDjComments;
            strUsePassword = clsGetUserOptions.strUsePassword;
            strSavePlaycountHistory = clsGetUserOptions.strSavePlaycountHistory;

        }

        /// <summary>
        /// Reads the logged-in user; called after every dialog since a dialog may log a user in or
        /// out.
        /// </summary>
        private void spdGetCurrentUser()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetCurrentUser", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                // Char(30) output is space-padded, hence the Trim.
                cmd.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                cmd.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // On DBNull the previous user name is kept and shown again.
                if (cmd.Parameters["@CurrentUser"].Value != DBNull.Value)
                {
                    strCurrentUser = (string)cmd.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
                   
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

            txtCurrentUser.Text = strCurrentUser;
        }

        /// <summary>
        /// Create the Album Cover from the jpg being used for the Dj Comment
        /// </summary>
        public void CreatePicture()
        {
            // Builds large and small cover bytes from one picture for every announcement row.
            PictureFilename = "Cd_DJComment.jpg";

            CreateAlbumCover clsCreateAlbumCoverForPicture = new CreateAlbumCover(PictureFilename, widthLarge, heightLarge);
            PictureByteArray = clsCreateAlbumCoverForPicture.PictureByteArray;

            CreateAlbumCover clsCreateAlbumCoverForPictureSmall = new CreateAlbumCover(PictureFilename, widthSmall, heightSmall);
            PictureByteArraySmall = clsCreateAlbumCoverForPictureSmall.PictureByteArray; 
        }

 /// <summary>
 /// Initialize and set up the voice commands
 /// </summary>
        //Initialize the Voice Command Recognition
        public void CreateVoiceCommands()
        {
             
            // Stops listening and drops all grammars so a rebuild after login or Options does not
            // load duplicates. The order of calls matters: the suggest, play-album and
            // artist-count grammars reuse choices and counters built by the user, album and artist
            // grammars earlier in the list.
            srRecognizedVoiceCommand.RecognizeAsyncStop();

            srRecognizedVoiceCommand.UnloadAllGrammars();

            CreatePlaySongForUserCommand();
            CreatePlaySongFromPlaylistCommand();
            CreatePlaySongFromDecadeCommand();
            CreatePlaySongFromGenreCommand();
            CreatePlaySongFromArtistCommand();
            CreatePlaySongFromAlbumCommand();
            CreatePlaySongCommand();
            CreatePlaySongFromYearCommand();
            CreateMostPopularSongCommand();
            CreateRandomSongCommand();
            CreateSuggestSongForUserCommand();
            CreatePlayAlbumCommand();
            CreateXMostPopularSongsCommand();
            CreateXMostPopularSongsByArtistCommand();
            CreatePlaySongAgainCommand();
            CreateSkipSongCommand();
   
        }

        public void CreatePlaySongForUserCommand()
        {

            // Counter reset so an empty table leaves it at zero.
            intUserCounter = 0;

            userChoice = new Choices();

            // Every user name becomes an allowed word after the fixed phrase.
            string strSongFromUserSelect = "select UserName from UserPlaylistMaster";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromUserSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    // Trimmed so trailing spaces do not become part of the expected speech.
                    userChoice.Add(Convert.ToString(dr["UserName"]).Trim());
                    intUserCounter++;

                }

                cn.Close();

            }
            // Built only when at least one name was read; gbUserChoice is kept for the "suggest a
            // song for" command.
            if ((intUserCounter > 0))
            {
                gbUserChoice = new GrammarBuilder();
                gbUserChoice.Append(userChoice);
                // Accepted speech: "Joox play a song for" followed by one user name.
                gbUserPhrase = new GrammarBuilder("Joox play a song for");
                gbUserPhrase.Append(gbUserChoice);
                userGrammar = new Grammar(gbUserPhrase);
                // This name is the case label in the recognition handler and is sent to
                // GetSongFromVoiceCommand.
                userGrammar.Name = "PlaySongFor";
            }


            if ((userGrammar != null))
            {
                // RequestRecognizerUpdate asks the engine to pause at a point where grammars can
                // change before loading.
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(userGrammar);

            }
    
        }

        public void CreatePlaySongFromPlaylistCommand()
        {

            // Same pattern as the user command, for playlist names.
            intPlaylistCounter = 0;

            playlistChoice = new Choices();

            string strSongFromPlaylistSelect = "select PlaylistName from PlaylistMaster";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromPlaylistSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    playlistChoice.Add(Convert.ToString(dr["PlaylistName"]).Trim());
                    intPlaylistCounter++;

                }
                cn.Close();
            }
            if ((intPlaylistCounter > 0))
            {
                gbPlaylistChoice = new GrammarBuilder();
                gbPlaylistChoice.Append(playlistChoice);
                // Accepted speech: "Joox play a song from playlist" followed by a playlist name.
                gbPlaylistPhrase = new GrammarBuilder("Joox play a song from playlist");
                gbPlaylistPhrase.Append(gbPlaylistChoice);
                playlistGrammar = new Grammar(gbPlaylistPhrase);
                playlistGrammar.Name = "PlaySongFromPlaylist";
            }

            if ((playlistGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(playlistGrammar);
            }

        }

        public void CreatePlaySongFromDecadeCommand()
        {
            // Decade descriptions from the Decade table become the choices.
            intDecadeCounter = 0;

            decadeChoice = new Choices();
            
            string strSongFromDecadeSelect = "select DecadeDescription from Decade";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromDecadeSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    decadeChoice.Add(Convert.ToString(dr["DecadeDescription"]).Trim());
                    intDecadeCounter++;

                }

                cn.Close();

            }
            if ((intDecadeCounter > 0))
            {
                gbDecadeChoice = new GrammarBuilder();
                gbDecadeChoice.Append(decadeChoice);
                // "Joox play a song from the" followed by a decade; the artist, album and year
                // commands share this opening, and the grammar name tells them apart.
                gbDecadePhrase = new GrammarBuilder("Joox play a song from the");
                gbDecadePhrase.Append(gbDecadeChoice);
                decadeGrammar = new Grammar(gbDecadePhrase);
                decadeGrammar.Name = "PlaySongFromThe";
            }

            if ((decadeGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(decadeGrammar);
            }

        }

        public void CreatePlaySongFromGenreCommand()
        {

            // Genre names become the choices.
            intGenreCounter = 0;

            GenreChoice = new Choices();
            
            string strSongFromGenreSelect = "select GenreName from Genre";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromGenreSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    GenreChoice.Add(Convert.ToString(dr["GenreName"]).Trim());
                    intGenreCounter++;

                }

                cn.Close();

            }
            if ((intGenreCounter > 0))
            {
                gbGenreChoice = new GrammarBuilder();
                gbGenreChoice.Append(GenreChoice);
                // Accepted speech: "Joox play some" followed by a genre.
                gbGenrePhrase = new GrammarBuilder("Joox play some");
                gbGenrePhrase.Append(gbGenreChoice);
                GenreGrammar = new Grammar(gbGenrePhrase);
                GenreGrammar.Name = "PlaySome";
            }

            if ((GenreGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(GenreGrammar);
            }

        }

        public void CreatePlaySongFromArtistCommand()
        {

            // Artist names become the choices; intArtistCounter and gbArtistChoice are reused by
            // the artist-count command.
            intArtistCounter = 0;

            ArtistChoice = new Choices();
            
            string strSongFromArtistSelect = "select Artist from Artists";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromArtistSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    ArtistChoice.Add(Convert.ToString(dr["Artist"]).Trim());
                    intArtistCounter++;

                }

                cn.Close();

            }
            if ((intArtistCounter > 0))
            {
                gbArtistChoice = new GrammarBuilder();
                gbArtistChoice.Append(ArtistChoice);
                // Accepted speech: "Joox play a song from the artist" followed by an artist.
                gbArtistPhrase = new GrammarBuilder("Joox play a song from the artist");
                gbArtistPhrase.Append(gbArtistChoice);
                ArtistGrammar = new Grammar(gbArtistPhrase);
                ArtistGrammar.Name = "PlaySongFromArtist";
            }

            if ((ArtistGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(ArtistGrammar);
            }

        }

        public void CreatePlaySongFromAlbumCommand()
        {

            // Album titles become the choices; AlbumChoice, gbAlbumChoice and intAlbumCounter are
            // reused by CreatePlayAlbumCommand.
            intAlbumCounter = 0;

            AlbumChoice = new Choices();
            
            string strSongFromAlbumSelect = "select AlbumTitle from Albums";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromAlbumSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    AlbumChoice.Add(Convert.ToString(dr["AlbumTitle"]).Trim());
                    intAlbumCounter++;

                }

                cn.Close();

            }
            if ((intAlbumCounter > 0))
            {
                gbAlbumChoice = new GrammarBuilder();
                gbAlbumChoice.Append(AlbumChoice);
                // Accepted speech: "Joox play a song from the album" followed by a title.
                gbAlbumPhrase = new GrammarBuilder("Joox play a song from the album");
                gbAlbumPhrase.Append(gbAlbumChoice);
                AlbumGrammar = new Grammar(gbAlbumPhrase);
                AlbumGrammar.Name = "PlaySongFromAlbum";
            }



            if ((AlbumGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(AlbumGrammar);
            }
            
   
        }

        public void CreatePlayAlbumCommand()
        {

            // Depends on the album counter and choices set by CreatePlaySongFromAlbumCommand, so
            // it has to run after it.
            if ((intAlbumCounter > 0))
            {
                gbPlayAlbumChoice = new GrammarBuilder();
                gbPlayAlbumChoice.Append(AlbumChoice);
                // Accepted speech: "Joox play the album" followed by a title; its handler queues
                // the whole album.
                gbPlayAlbumPhrase = new GrammarBuilder("Joox play the album");
                gbPlayAlbumPhrase.Append(gbAlbumChoice);
                PlayAlbumGrammar = new Grammar(gbPlayAlbumPhrase);
                PlayAlbumGrammar.Name = "PlayTheAlbum";
            }



            if ((AlbumGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlayAlbumGrammar);
            }

        }

        private void clsPlayAlbum()
        {
            // Looks up the album's artist first, since the queue helper needs both artist and
            // title.
            spdGetArtistForAlbum();

            // Adds every song of the album to the queue and shows the helper's message.
            CommonAddAlbumToQueue clsCommonAddAlbumToQueue = new CommonAddAlbumToQueue();
            clsCommonAddAlbumToQueue.spdAddAlbumToQueue(strArtist, strAlbumTitle, strCurrentUser);
            strMessage = clsCommonAddAlbumToQueue.strMessage;
            acMessage.Show(this, strAlbumTitle, strMessage);

            // A logged-in user also gets the album added to their own playlist, with a second
            // alert.
            if (strCurrentUser != "")
            {
                CommonAddAlbumToUserPlaylist clsCommonAddAlbumToUserPlaylist = new CommonAddAlbumToUserPlaylist();
                clsCommonAddAlbumToUserPlaylist.spdAddAlbumToUserPlaylist(strCurrentUser, strArtist, strAlbumTitle);
                strMessage = clsCommonAddAlbumToUserPlaylist.strMessage;
                acMessage.Show(this, strAlbumTitle, strMessage);

            }


        }

        public void spdGetArtistForAlbum()
        {

            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetArtistForAlbum", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@AlbumTitle", SqlDbType.Char, 100);
                cmd.Parameters["@AlbumTitle"].Value = strWordChoiceFromRecognizedVoiceCommand;
                cmd.Parameters.Add("@Artist", SqlDbType.Char, 100);
                cmd.Parameters["@Artist"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@Artist"].Value != DBNull.Value) 
                {
                    strArtist = (string)cmd.Parameters["@Artist"].Value;
                    strArtist = strArtist.Trim();
                }
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

        }

        public void CreatePlaySongCommand()
        {
            // Every song title becomes a choice.
            intSongCounter = 0;

            SongChoice = new Choices();
            
            string strSongSelect = "select Song from Songs";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    SongChoice.Add(Convert.ToString(dr["Song"]).Trim());
                    intSongCounter++;

                }

                cn.Close();

            }
            if ((intSongCounter > 0))
            {
                gbSongChoice = new GrammarBuilder();
                gbSongChoice.Append(SongChoice);
                // Accepted speech: "Joox play the song" followed by a title; grammar name "Play".
                gbSongPhrase = new GrammarBuilder("Joox play the song");
                gbSongPhrase.Append(gbSongChoice);
                SongGrammar = new Grammar(gbSongPhrase);
                SongGrammar.Name = "Play";
            }



            if ((SongGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(SongGrammar);
            }

        }

        public void CreatePlaySongFromYearCommand()
        {

            // Distinct years from Songs, converted to text so they can be spoken words.
            intYearCounter = 0;

            YearChoice = new Choices();
            
            string strSongFromYearSelect = "select distinct Year from Songs";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strSongFromYearSelect, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    YearChoice.Add(Convert.ToString(dr["Year"]).Trim());
                    intYearCounter++;

                }

                cn.Close();

            }
            if ((intYearCounter > 0))
            {
                gbYearChoice = new GrammarBuilder();
                gbYearChoice.Append(YearChoice);
                // Accepted speech: "Joox play a song from the Year" followed by a year.
                gbYearPhrase = new GrammarBuilder("Joox play a song from the Year");
                gbYearPhrase.Append(gbYearChoice);
                YearGrammar = new Grammar(gbYearPhrase);
                YearGrammar.Name = "PlaySongFromYear";
            }



            if ((YearGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(YearGrammar);
            }

        }

        public void CreateMostPopularSongCommand()
        {

            // Fixed sentence with no variable part: "Joox play the most popular song".
            PlayMostPopularSongChoice = new Choices(new string[] { "play the most popular song" });

            gbPlayMostPopularSongChoice = new GrammarBuilder();
            gbPlayMostPopularSongChoice.Append(PlayMostPopularSongChoice);
            gbPlayMostPopularSongPhrase = new GrammarBuilder("Joox");
            gbPlayMostPopularSongPhrase.Append(gbPlayMostPopularSongChoice);
            PlayMostPopularSongGrammar = new Grammar(gbPlayMostPopularSongPhrase);
            PlayMostPopularSongGrammar.Name = "PlayMostPopularSong";

            if ((PlayMostPopularSongGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlayMostPopularSongGrammar);
            }
   
        }

        public void CreateRandomSongCommand()
        {
     
            // Fixed sentence: "Joox Play a random song".
            RandomSongChoice = new Choices(new string[] { "Play a random song" });

            gbRandomSongChoice = new GrammarBuilder();
            gbRandomSongChoice.Append(RandomSongChoice);
            gbRandomSongPhrase = new GrammarBuilder("Joox");
            gbRandomSongPhrase.Append(gbRandomSongChoice);
            PlayRandomSongGrammar = new Grammar(gbRandomSongPhrase);
            PlayRandomSongGrammar.Name = "PlayRandomSong";

            if ((PlayRandomSongGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlayRandomSongGrammar);
            }

        }

        public void CreateSuggestSongForUserCommand()
        {

            // Reuses gbUserChoice, so it has to run after CreatePlaySongForUserCommand has read
            // the users.
            if ((intUserCounter > 0))
            {

                // Accepted speech: "Joox suggest a song for" followed by a user name.
                gbSuggestSongForUserPhrase = new GrammarBuilder("Joox suggest a song for");
                gbSuggestSongForUserPhrase.Append(gbUserChoice);
                SuggestSongForUserGrammar = new Grammar(gbSuggestSongForUserPhrase);
                SuggestSongForUserGrammar.Name = "SuggestSongFor"; 
            }

            if ((SuggestSongForUserGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(SuggestSongForUserGrammar);
            }

        }

        /// <summary>
        /// The stored procedure picks a song from the grammar name and the spoken word and returns
        /// its id, title and path.
        /// </summary>
        private void spdGetSongFromVoiceCommand()
        {

            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetSongFromVoiceCommand", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@NameOfRecognizedVoiceCommand", SqlDbType.Char, 50);
                cmd.Parameters["@NameOfRecognizedVoiceCommand"].Value = strNameOfRecognizedVoiceCommand;
                cmd.Parameters.Add("@WordChoiceFromRecognizedVoiceCommand", SqlDbType.Char, 30);
                cmd.Parameters["@WordChoiceFromRecognizedVoiceCommand"].Value = strWordChoiceFromRecognizedVoiceCommand;
                cmd.Parameters.Add("@UniqueIdOfSongFromVoiceCommand", SqlDbType.Int);
                cmd.Parameters["@UniqueIdOfSongFromVoiceCommand"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@SongSelected", SqlDbType.Char, 150);
                cmd.Parameters["@SongSelected"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@SongSelectedPath", SqlDbType.Char, 300);
                cmd.Parameters["@SongSelectedPath"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // Each output that is DBNull leaves its field at its previous value.
                if (cmd.Parameters["@UniqueIdOfSongFromVoiceCommand"].Value != DBNull.Value)

                    UniqueIdOfSongFromVoiceCommand = (int)cmd.Parameters["@UniqueIdOfSongFromVoiceCommand"].Value;

                if (cmd.Parameters["@SongSelected"].Value != DBNull.Value)

                    strSongSelected = (string)cmd.Parameters["@SongSelected"].Value;

                if (cmd.Parameters["@SongSelectedPath"].Value != DBNull.Value)

                    strSongSelectedPath = (string)cmd.Parameters["@SongSelectedPath"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }


            // A song id of 0 means the procedure found nothing.
            if (UniqueIdOfSongFromVoiceCommand != 0)
            {
                strFoundSongFromVoiceCommand = "Y";
            }
            else
            {
                strFoundSongFromVoiceCommand = "N";
            }


        }

        private void clsPlaySong()
        {
            // Queues the found song under a new GUID, passing the sequence of the row last read by
            // GetSong.
            if (strFoundSongFromVoiceCommand == "Y")
            {
                guid = Guid.NewGuid();
                stringGuid = guid.ToString();

                CommonAddSongToQueue clsCommonAddSongToQueue = new CommonAddSongToQueue();
                clsCommonAddSongToQueue.spdAddSongToQueue(UniqueIdOfSongFromVoiceCommand, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                strMessage = clsCommonAddSongToQueue.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);

                // A logged-in user also gets the song in their playlist, with a second alert.
                if (strCurrentUser != "")
                {
                    CommonAddSongToUserPlaylist clsCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                    clsCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(UniqueIdOfSongFromVoiceCommand, strCurrentUser, strSongSelectedPath);
                    strMessage = clsCommonAddSongToUserPlaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                }

            }
            else
            {
                // Nothing is queued when no song was found.
                acMessage.Show(this, "Error!", "Couldn't find song.");
            }
        }

        public void CreateXMostPopularSongsCommand()
        {
            // Ten number words; clsPlayMultipleSongs maps them to 10 through 100.
            numberOfSongsChoice = new Choices(new string[] { "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety", "Hundred" });

            gbNumberOfSongsChoice = new GrammarBuilder();
            gbNumberOfSongsChoice.Append(numberOfSongsChoice);
            // Accepted speech such as "Joox play the Twenty most popular songs"; split on spaces
            // the number is word 3.
            gbNumberOfSongsPhrase = new GrammarBuilder("Joox play the");
            gbNumberOfSongsPhrase.Append(gbNumberOfSongsChoice);
            gbNumberOfSongsPhrase.Append(" most popular songs");
            PlayXMostPopularSongsGrammar = new Grammar(gbNumberOfSongsPhrase);
            PlayXMostPopularSongsGrammar.Name = "PlayXMostPopularSongs";

            if ((PlayXMostPopularSongsGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlayXMostPopularSongsGrammar);
            }

        }

        public void CreateXMostPopularSongsByArtistCommand()
        {

            // Same number words, followed by an artist from gbArtistChoice.
            numberOfSongsByArtistChoice = new Choices(new string[] { "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety", "Hundred" });

            // Needs the artist grammar built earlier in CreateVoiceCommands.
            if ((intArtistCounter > 0))
            {
               gbNumberOfSongsByArtistChoice = new GrammarBuilder();
               gbNumberOfSongsByArtistChoice.Append(numberOfSongsByArtistChoice);
               gbNumberOfSongsByArtistPhrase = new GrammarBuilder("Joox play the ");
               gbNumberOfSongsByArtistPhrase.Append(gbNumberOfSongsByArtistChoice);
               gbNumberOfSongsByArtistPhrase.Append(" most popular songs by ");
               gbNumberOfSongsByArtistPhrase.Append(gbArtistChoice);
               PlayXMostPopularSongsByArtistGrammar = new Grammar(gbNumberOfSongsByArtistPhrase);
               PlayXMostPopularSongsByArtistGrammar.Name = "PlayXMostPopularSongsByArtist";
            
            }

            if ((PlayXMostPopularSongsByArtistGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlayXMostPopularSongsByArtistGrammar);
            }
        }

        public void CreatePlaySongAgainCommand()
        {

            // Fixed sentence "Joox Play this song again"; its handler restarts the current song.
            PlaySongAgainChoice = new Choices(new string[] { "Play this song again" });

            gbPlaySongAgainChoice = new GrammarBuilder();
            gbPlaySongAgainChoice.Append(PlaySongAgainChoice);
            gbPlaySongAgainPhrase = new GrammarBuilder("Joox");
            gbPlaySongAgainPhrase.Append(gbPlaySongAgainChoice);
            PlaySongAgainGrammar = new Grammar(gbPlaySongAgainPhrase);
            PlaySongAgainGrammar.Name = "PlaySongAgain";

            if ((PlaySongAgainGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(PlaySongAgainGrammar);
            }

        }

        public void CreateSkipSongCommand()
        {

            // Fixed sentence "Joox Skip this song"; its handler acts like the skip-forward button.
            SkipSongChoice = new Choices(new string[] { "Skip this song" });

            gbSkipSongChoice = new GrammarBuilder();
            gbSkipSongChoice.Append(SkipSongChoice);
            gbSkipSongPhrase = new GrammarBuilder("Joox");
            gbSkipSongPhrase.Append(gbSkipSongChoice);
            SkipSongGrammar = new Grammar(gbSkipSongPhrase);
            SkipSongGrammar.Name = "SkipSong";

            if ((SkipSongGrammar != null))
            {
                srRecognizedVoiceCommand.RequestRecognizerUpdate();
                srRecognizedVoiceCommand.LoadGrammar(SkipSongGrammar);
            }

        }

        private void srRecognizedVoiceCommand_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)

        {

            // Accepts the result when any alternate scores above 0.80. Scores 0.62 then 0.85 give
            // "Y"; the loop stops at the first hit. With no alternates the flag keeps its last
            // value.
            foreach (RecognizedPhrase phrase in e.Result.Alternates)
            {
                if (phrase.Confidence > 0.80f)
                {

                    strFoundAnAccurateMatchForSpeech = "Y";
                    break;

                }
                else
                {
                    strFoundAnAccurateMatchForSpeech = "N";
                }

            }


            if (strFoundAnAccurateMatchForSpeech == "Y")
            {

                if ((e.Result != null))
                {
                    if ((e.Result.Grammar != null))
                    {
                        // Text is the whole sentence, fixed phrase included.
                        strRecognizedVoiceCommand = e.Result.Text;

                        strNameOfRecognizedVoiceCommand = e.Result.Grammar.Name;
                     
                        // Word split used by the number-word commands below.
                        arrArrayOfRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(' ');

                        switch (strNameOfRecognizedVoiceCommand)
                        {
                            case "PlaySongFor":

                                // Splitting on the fixed phrase with RemoveEmptyEntries leaves the
                                // spoken tail, with its leading space: "Joox play some Jazz" gives
                                // " Jazz". Only some cases below trim it.
                                arrSeparators = new string[] { "Joox play a song for" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlaySongFromPlaylist":

                                arrSeparators = new string[] { "Joox play a song from playlist" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;


                            // The decade text is trimmed before the lookup.
                            case "PlaySongFromThe":

                                arrSeparators = new string[] { "Joox play a song from the" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString().Trim();
                      
                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlaySome":

                                arrSeparators = new string[] { "Joox play some" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlaySongFromArtist":

                                arrSeparators = new string[] { "Joox play a song from the artist" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlaySongFromAlbum":

                                arrSeparators = new string[] { "Joox play a song from the album" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            // The album title is trimmed into strAlbumTitle; clsPlayAlbum then
                            // queues the whole album rather than one song.
                            case "PlayTheAlbum":

                                arrSeparators = new string[] { "Joox play the album" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                strAlbumTitle = strWordChoiceFromRecognizedVoiceCommand.Trim();

                                clsPlayAlbum();
                                break;

                            case "Play":

                                arrSeparators = new string[] { "Joox play the song" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                // The song title is trimmed before the lookup.
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString().Trim();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlaySongFromYear":

                                arrSeparators = new string[] { "Joox play a song from the Year" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;


                            // No variable words: the procedure chooses from the grammar name
                            // alone.
                            case "PlayMostPopularSong":

                                strWordChoiceFromRecognizedVoiceCommand = "";

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
             
                                break;

                            case "PlayRandomSong":

                                strWordChoiceFromRecognizedVoiceCommand = "";

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();

                                break;

                            case "SuggestSongFor":

                                arrSeparators = new string[] { "Joox suggest a song for" };
                                arrWordChoiceFromRecognizedVoiceCommand = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommand = arrWordChoiceFromRecognizedVoiceCommand[0].ToString();

                                spdGetSongFromVoiceCommand();
                                clsPlaySong();
                                break;

                            case "PlayXMostPopularSongs":

                                // "Joox play the Twenty most popular songs" split on spaces gives
                                // "Twenty" at index 3.
                                strWordChoiceFromRecognizedVoiceCommand = arrArrayOfRecognizedVoiceCommand[3].ToString();
                                clsPlayMultipleSongs();
                                break;

                            case "PlayXMostPopularSongsByArtist":

                                strWordChoiceFromRecognizedVoiceCommand = arrArrayOfRecognizedVoiceCommand[3].ToString();
                                // Rebuilds the opening with the spoken number, then splits it off:
                                // "Joox play the Ten most popular songs by X" leaves " X", trimmed
                                // to "X".
                                strTwoPartPhrase = "Joox play the " + strWordChoiceFromRecognizedVoiceCommand + " most popular songs by";

                                arrSeparators = new string[] { strTwoPartPhrase };
                                arrWordChoiceFromRecognizedVoiceCommandPart2 = strRecognizedVoiceCommand.Split(arrSeparators, StringSplitOptions.RemoveEmptyEntries);
                                strWordChoiceFromRecognizedVoiceCommandPart2 = arrWordChoiceFromRecognizedVoiceCommandPart2[0].ToString().Trim();

                                clsPlayMultipleSongsByArtist();
                                break;
                            case "PlaySongAgain":

                                // Restarts the current song from the start, as btnSkipBack does.
                                axWindowsMediaPlayer1.Ctlcontrols.stop();
                                axWindowsMediaPlayer1.Ctlcontrols.currentPosition = 0;
                                axWindowsMediaPlayer1.Ctlcontrols.play();
                                break;

                            case "SkipSong":

                                // Same as btnSkipForward: marks the song ended and plays the next
                                // queued item at once.
                                SongEnded = true;
                                NextSong();
                                break;

                        }

                    }
                }
            }

            // Every recognition ends the session and re-enables the Speak button.
            srRecognizedVoiceCommand.RecognizeAsyncStop();
            btnSpeakCommand.Enabled = true;
        }

        /// <summary>
        /// A rejected phrase also ends listening and frees the button.
        /// </summary>
        private void srRecognizedVoiceCommand_SpeechRecognitionRejected(Object sender, SpeechRecognitionRejectedEventArgs e)
        {

            srRecognizedVoiceCommand.RecognizeAsyncStop();
            btnSpeakCommand.Enabled = true;
        }

        /// <summary>
        /// Runs when a session ends for any reason, timeouts included; clearing ActiveControl takes
        /// focus off the button.
        /// </summary>
        private void srRecognizedVoiceCommand_RecognizeCompletedHandler(object sender, RecognizeCompletedEventArgs e)
        {
            srRecognizedVoiceCommand.RecognizeAsyncStop();
            btnSpeakCommand.Enabled = true;
            this.ActiveControl = null;
        }

        private void clsPlayMultipleSongsByArtist()
        {
            // Maps the spoken number word to a count; any other word falls back to 10.
            switch (strWordChoiceFromRecognizedVoiceCommand)
            {
                case "Ten":
                    intNumberOfMostPopularSongsToPlay = 10;
                    break;
                case "Twenty":
                    intNumberOfMostPopularSongsToPlay = 20;
                    break;
                case "Thirty":
                    intNumberOfMostPopularSongsToPlay = 30;
                    break;
                case "Forty":
                    intNumberOfMostPopularSongsToPlay = 40;
                    break;
                case "Fifty":
                    intNumberOfMostPopularSongsToPlay = 50;
                    break;
                case "Sixty":
                    intNumberOfMostPopularSongsToPlay = 60;
                    break;
                case "Seventy":
                    intNumberOfMostPopularSongsToPlay = 70;
                    break;
                case "Eighty":
                    intNumberOfMostPopularSongsToPlay = 80;
                    break;
                case "Ninety":
                    intNumberOfMostPopularSongsToPlay = 90;
                    break;
                case "Hundred":
                    intNumberOfMostPopularSongsToPlay = 100;
                    break;
                default:
                    intNumberOfMostPopularSongsToPlay = 10;
                    break;

            }


            // Queues that many of the artist's most popular songs and shows the result.
            CommonAddMostPopularSongsByArtistToQueue clsCommonAddMostPopularSongsByArtistToQueue = new CommonAddMostPopularSongsByArtistToQueue();
            clsCommonAddMostPopularSongsByArtistToQueue.spdAddMostPopularSongsByArtistToQueue(intNumberOfMostPopularSongsToPlay, strCurrentUser, strWordChoiceFromRecognizedVoiceCommandPart2);
            strMessage = clsCommonAddMostPopularSongsByArtistToQueue.strMessage;
            acMessage.Show(this, "Most popular songs", strMessage);

            // A logged-in user also gets the same songs added to their playlist.
            if (strCurrentUser != "")
            {
                CommonAddMostPopularSongsByArtistToUserPlaylist clsCommonAddMostPopularSongsByArtistToUserPlaylist = new CommonAddMostPopularSongsByArtistToUserPlaylist();
                clsCommonAddMostPopularSongsByArtistToUserPlaylist.spdAddMostPopularSongsByArtistToUserPlaylist(intNumberOfMostPopularSongsToPlay, strCurrentUser, strWordChoiceFromRecognizedVoiceCommandPart2);
                strMessage = clsCommonAddMostPopularSongsByArtistToUserPlaylist.strMessage;
                acMessage.Show(this, "Most popular songs", strMessage);
            }

        }

        private void clsPlayMultipleSongs()
        {

            // Same mapping as the artist version: "Ten" is 10 up to "Hundred" is 100, default 10.
            switch (strWordChoiceFromRecognizedVoiceCommand)
            {
                case "Ten":
                    intNumberOfMostPopularSongsToPlay = 10;
                    break;
                case "Twenty":
                    intNumberOfMostPopularSongsToPlay = 20;
                    break;
                case "Thirty":
                    intNumberOfMostPopularSongsToPlay = 30;
                    break;
                case "Forty":
                    intNumberOfMostPopularSongsToPlay = 40;
                    break;
                case "Fifty":
                    intNumberOfMostPopularSongsToPlay = 50;
                    break;
                case "Sixty":
                    intNumberOfMostPopularSongsToPlay = 60;
                    break;
                case "Seventy":
                    intNumberOfMostPopularSongsToPlay = 70;
                    break;
                case "Eighty":
                    intNumberOfMostPopularSongsToPlay = 80;
                    break;
                case "Ninety":
                    intNumberOfMostPopularSongsToPlay = 90;
                    break;
                case "Hundred":
                    intNumberOfMostPopularSongsToPlay = 100;
                    break;
                default:
                    intNumberOfMostPopularSongsToPlay = 10;
                    break;

            }


                // Queues that many of the most popular songs and shows the result.
                CommonAddMostPopularSongsToQueue clsCommonAddMostPopularSongsToQueue = new CommonAddMostPopularSongsToQueue();
                clsCommonAddMostPopularSongsToQueue.spdAddMostPopularSongsToQueue(intNumberOfMostPopularSongsToPlay, strCurrentUser);
                strMessage = clsCommonAddMostPopularSongsToQueue.strMessage;
                acMessage.Show(this, "Most popular songs", strMessage);

                // A logged-in user also gets them in their playlist.
                if (strCurrentUser != "")
                {
                    CommonAddMostPopularSongsToUserPlaylist clsCommonAddMostPopularSongsToUserPlaylist = new CommonAddMostPopularSongsToUserPlaylist();
                    clsCommonAddMostPopularSongsToUserPlaylist.spdAddMostPopularSongsToUserPlaylist(intNumberOfMostPopularSongsToPlay, strCurrentUser);
                    strMessage = clsCommonAddMostPopularSongsToUserPlaylist.strMessage;
                    acMessage.Show(this, "Most popular songs", strMessage);
                }

        }

        private void CheckSong_Tick(object sender, EventArgs e)
        {
                // The auto-DJ acts once the elapsed count passes the wait while AutoDJ is on and
                // the last count showed an empty queue. With 2 minutes it acts on the first tick
                // after 120. With a wait of 0 no announcement is made, but a song is still added
                // each tick that finds the queue empty.
                if (intElapsedSeconds > intSecondsToWaitForAutoDJ && AutoDJ && SongsInQueue == 0)
                {
                    
                    // An announcement needs a voice and a non-zero wait.
                    if ((DjCommentVoice != null)&& intSecondsToWaitForAutoDJ != 0)
                       
                    {
                        // GenerateRandomNumber(7) returns 1 to 6, one for each announcement case.
                        intHowManyNumbers = 7;
                        WhichDJAnnouncementRandomNumber = GenerateRandomNumber(intHowManyNumbers);
                        GetDJAnnouncement(WhichDJAnnouncementRandomNumber);
                    }

                    //Get the current filters for the AutoDJ
                    GetAutoDJFiltersArtists();
                    GetAutoDJFiltersGenres();
                    GetAutoDJFiltersDecades();
                    GetAutoDJType();
                    GetAutoDJPlaylist();
                    GetAutoDJUserPlaylist();
                    GetAutoDJSuggestedSongForUser();

                    // Adds one song chosen by the filters and the auto-DJ type.
                    spdAddDJSongToQueue();
      
                }
                
            // One count per tick, roughly one second.
            intElapsedSeconds++; 

             // Refreshes SongsInQueue and HaveSong before deciding whether to play.
             CheckIfSongInQueue();

            // When a song has ended and something is queued, plays it, clears SongEnded and stops
            // this timer; the media-ended event starts it again, so the timer does not tick while
            // a song plays.
            if (SongEnded == true && HaveSong == true)
            {
                NextSong();
                SongEnded = false;
                CheckSong.Stop();
            }

        else
           { 
                // Every other case clears the song display, disables the player buttons, keeps
                // this timer running and sends "RE" to the queue procedure again.
                picAlbumCover.Hide();
                meLyrics.Hide();
                txtSong.Text = "";
                txtSongText.Hide();
                txtArtist.Text = " ";
                txtArtistText.Hide();
                txtAlbum.Text = "";
                txtAlbumText.Hide();
                txtYear.Text = " ";
                txtYearText.Hide();
                txtGenre.Text = " ";
                txtGenreText.Hide();
                txtPlayCount.Text = " ";
                txtPlayCountText.Hide();
                meLyrics.Text = "";
                lblTimeRemaining.Text = "00:00:00";
                picAlbumCover.Image = null;
                
                tbSeek.Enabled = false;
                btnPlay.Enabled = false;
                btnSkipBack.Enabled = false;
                btnSkipForward.Enabled = false;
                btnRandom.Enabled = false;
                btnMute.Enabled = false;
                CheckSong.Start();

                queueAction = "RE";
                ManageQueue(queueAction);

           }

        }

        /// <summary>
        /// Flags the next song as auto-DJ before the insert, so GetSong does not add it to the
        /// history.
        /// </summary>
        public void spdAddDJSongToQueue()
        {
            strAutoDjSong = "Y";

            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("AddAutoDJSongToQueue", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // Filter lists are sent as VarChar text such as 'A','B'; the type flags as
                // five-character values.
                cmd.Parameters.Add("@AutoDJFilterArtists", SqlDbType.VarChar);
                cmd.Parameters["@AutoDJFilterArtists"].Value = strAutoDJFilterArtists;
                cmd.Parameters.Add("@AutoDJFilterDecades", SqlDbType.VarChar);
                cmd.Parameters["@AutoDJFilterDecades"].Value = strAutoDJFilterDecades;
                cmd.Parameters.Add("@AutoDJFilterGenres", SqlDbType.VarChar);
                cmd.Parameters["@AutoDJFilterGenres"].Value = strAutoDJFilterGenres;
                cmd.Parameters.Add("@AutoDJPlaylistFilter", SqlDbType.Char, 25);
                cmd.Parameters["@AutoDJPlaylistFilter"].Value = strAutoDJPlaylistFilter;
                cmd.Parameters.Add("@SelectArtistGenreDecade", SqlDbType.Char, 5);
                cmd.Parameters["@SelectArtistGenreDecade"].Value = strArtistGenreDecade;
                cmd.Parameters.Add("@SelectSongFromPlaylist", SqlDbType.Char, 5);
                cmd.Parameters["@SelectSongFromPlaylist"].Value = strPlaylist;
                cmd.Parameters.Add("@SelectRandomSong", SqlDbType.Char, 5);
                cmd.Parameters["@SelectRandomSong"].Value = strRandom;
                cmd.Parameters.Add("@SelectPopularSong", SqlDbType.Char, 5);
                cmd.Parameters["@SelectPopularSong"].Value = strMostPopularSongs;
                cmd.Parameters.Add("@SelectHistorySong", SqlDbType.Char, 5);
                cmd.Parameters["@SelectHistorySong"].Value = strSongHistory;
                cmd.Parameters.Add("@SelectUserSong", SqlDbType.Char, 5);
                cmd.Parameters["@SelectUserSong"].Value = strSongFromUser;
                cmd.Parameters.Add("@SelectSuggestedSongForUser", SqlDbType.Char, 5);
                cmd.Parameters["@SelectSuggestedSongForUser"].Value = strSuggestedSongForUser;
                cmd.Parameters.Add("@AutoDJUserPlaylistFilter", SqlDbType.Char, 30);
                cmd.Parameters["@AutoDJUserPlaylistFilter"].Value = strAutoDJUserPlaylistFilter;
                cmd.Parameters.Add("@AutoDJUserSuggestedSongForUser", SqlDbType.Char, 30);
                cmd.Parameters["@AutoDJUserSuggestedSongForUser"].Value = strAutoDJSuggestedSongForUserFilter;
                cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Return value of the procedure, kept in ReturnedValue.
                ReturnedValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

        /// <summary>
        /// Reads the next queue row, then plays it; an open Queue dialog is refreshed to drop the
        /// row just taken.
        /// </summary>
        public void NextSong()
        {
            GetSong();
            PlaySong();
            
            if (QueueShowing)
            {
                QueueForm.PopulateQueueGrid();

            }            

        }

/// <summary>
/// Gets the next song to play
/// </summary>
        private void GetSong()
        {
            // Resets the auto-DJ count, clears HaveSong so an empty queue leaves it false, and
            // stops and zeroes the progress bar.
            intElapsedSeconds = 0;

            HaveSong = false;
            strNextSong = " ";
            Seek.Stop();
            tbSeek.Value = 0;
           
            // Shuffle only applies when the check reports "N".
            spdCheckNextSong();

            // With shuffle on, a random queued row is moved to the top so the read below picks it.
            if (Random == true && strNextSongIsPartOfComment == "N")
            {
                spdGetRandomSong();
                spdMoveSongToTopOfQueue_PlayNow();
            }

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                // TOP 1 by QPlayorder, so the loop below runs at most once.
                GetSongcommand = new SqlCommand("SELECT TOP 1 QUniqueID, QPlayOrder, QGuid, QGuidSequence, QSongID, QArtist, QAlbumTitle, Qsong,QYear,QLengthInSeconds, QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount FROM Queue Order by QPlayorder", cn);
                cn.Open();
                SqlDataReader dr = GetSongcommand.ExecuteReader();

                while (dr.Read())
                {
                    // Every text column is trimmed; the numeric columns are converted.
                    strNextSong = Convert.ToString(dr["QPathToSong"]).Trim();
                    UniqueID = Convert.ToInt32((dr["QUniqueID"]));
                    stringSongGuid = Convert.ToString(dr["QGuid"]).Trim();
                    strRandomGuidSelected = Convert.ToString(dr["QGuid"]).Trim();
                    intGuidSequence = Convert.ToInt32((dr["QGuidSequence"]));
                    SongID = Convert.ToInt32(dr["QSongID"]);
                    Song = Convert.ToString(dr["QSong"]).Trim();
                    Artist = Convert.ToString(dr["QArtist"]).Trim();
                    AlbumTitle = Convert.ToString(dr["QAlbumTitle"]).Trim();
                    Year = Convert.ToInt32(dr["QYear"]);
                    Genre = Convert.ToString(dr["QGenre"]).Trim();
                    PlayCount = Convert.ToInt32(dr["QPlayCount"]);
                    LengthInSeconds = Convert.ToInt32(dr["QLengthInSeconds"]);
                    // Kept so a seek can recompute the remaining time from the full length.
                    OriginalLengthInSeconds = LengthInSeconds;
                    Lyrics = Convert.ToString(dr["QLyrics"]).Trim();
                    // Both cover columns must hold data: the direct cast to byte[] accepts no
                    // NULL.
                    byteBLOBDataAlbumCover = (byte[])dr["QAlbumCover"];
                    stmBLOBDataAlbumCover = new System.IO.MemoryStream(byteBLOBDataAlbumCover);
                    byteBLOBDataAlbumCoverSmall = (byte[])dr["QAlbumCoverSmall"];
                    stmBLOBDataAlbumCoverSmall = new System.IO.MemoryStream(byteBLOBDataAlbumCoverSmall);
                    HaveSong = true;

                    // Counts the other queue rows that share this row's GUID.
                    spdGetNumberOfSongsForSelectedGuid();
                }

                cn.Close();

                // History is written only for a row that was read and not flagged as auto-DJ.
                if (strAutoDjSong != "Y" && HaveSong == true)
                {
                    spdAddSongToSongHistory(SongID);
                }
                
                // The row is removed through the procedure that matches the shuffle mode.
                if (Random == false)
                {
                    spdDeleteSongToPlayFromQueue(UniqueID);
                }
                else
                {
                    spdDeleteRandomSongToPlayFromQueue(UniqueID);
                }

   
            }
        }

        /// <summary>
        /// Asks whether the next queued item is part of a comment; a DBNull output keeps the last
        /// answer.
        /// </summary>
        private void spdCheckNextSong()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("CheckNextSong", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@NextSongIsPartOfComment", SqlDbType.Char, 1);
                cmd.Parameters["@NextSongIsPartOfComment"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@NextSongIsPartOfComment"].Value != DBNull.Value) 

                    strNextSongIsPartOfComment = (string)cmd.Parameters["@NextSongIsPartOfComment"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

        /// <summary>
        /// Returns the play order and GUID of a random queued row; DBNull outputs keep the previous
        /// values.
        /// </summary>
        private void spdGetRandomSong()
        {

            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetRandomSong", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RandomSongPlayOrder", SqlDbType.Int);
                cmd.Parameters["@RandomSongPlayOrder"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@RandomSongGuid", SqlDbType.Char, 100);
                cmd.Parameters["@RandomSongGuid"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@RandomSongPlayOrder"].Value != DBNull.Value) 

                    intRandomSongPlayOrder = (int)cmd.Parameters["@RandomSongPlayOrder"].Value;

                if (cmd.Parameters["@RandomSongGuid"].Value != DBNull.Value) 

                    strRandomSongGuid = (string)cmd.Parameters["@RandomSongGuid"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }  

        }

        /// <summary>
        /// Sends the play order and GUID found by spdGetRandomSong so that row becomes the next to
        /// play.
        /// </summary>
        public void spdMoveSongToTopOfQueue_PlayNow()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                cmdMoveSongUpInQueue = new SqlCommand("MoveSongToTopOfQueue_PlayNow", cn);
                cmdMoveSongUpInQueue.CommandType = CommandType.StoredProcedure;

                cmdMoveSongUpInQueue.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongUpInQueue.Parameters["@PlayOrderSelectedSong"].Value = intRandomSongPlayOrder;
                cmdMoveSongUpInQueue.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongUpInQueue.Parameters["@SelectedSongGuid"].Value = strRandomSongGuid;

                cmdMoveSongUpInQueue.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongUpInQueue.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                cmdMoveSongUpInQueue.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }


 /// <summary>
 /// Plays the next song to play
 /// </summary>
        private void PlaySong()
        {

                // The display is cleared first so nothing from the last song stays when there is
                // no new one.
                txtSong.Text = ""; 
                txtArtist.Text = " "; 
                txtAlbum.Text = ""; 
                txtYear.Text = " "; 
                txtGenre.Text = " "; 
                txtPlayCount.Text = " ";
                meLyrics.Text = ""; 
                picAlbumCover.Image = null;
                lblTimeRemaining.Text = "00:00:00";

            if (HaveSong == true)
            {
                // The player is stopped before the new URL is set and played.
                axWindowsMediaPlayer1.Ctlcontrols.stop();

                axWindowsMediaPlayer1.URL = strNextSong;
                axWindowsMediaPlayer1.Ctlcontrols.play();

                // Starts the countdown and the progress timer along with the song.
                DecrementTime.Start();

                tbSeek.Enabled = true;
                Seek.Start();

                picAlbumCover.Show();
                meLyrics.Show();

                txtSong.Text= Song; 
                txtArtist.Text = Artist; 
                txtAlbum.Text = AlbumTitle; 
                txtYear.Text= Convert.ToString(Year); 
                txtGenre.Text = Genre;

                // The shown count includes this play: a stored 4 shows "5 times", a stored 0 shows
                // "1 time". The database count is updated separately by spdUpdatePlayCount.
                PlayCount = PlayCount + 1;

                if (PlayCount == 1)
                {
                    txtPlayCount.Text = PlayCount + " time";
                }
                else
                {
                    txtPlayCount.Text = PlayCount + " times";
                }

                // Re-applies the screen switches so caption boxes hidden while idle come back.
                ApplyScreenElements();

                meLyrics.Text = Lyrics;

                // A song without lyrics hides the lyrics box even when lyrics are switched on.
                if (meLyrics.Text == "")
                {
                    meLyrics.Visible = false;
                }
                else
                {
                    meLyrics.Visible = true;
                }

                // The stream stays in a field rather than being disposed, as GDI+ needs for an
                // image read from a stream.
                picAlbumCover.Image = Image.FromStream(stmBLOBDataAlbumCover);

                // A non-zero song id marks a real song. A song queued by the auto-DJ therefore
                // skips the history in GetSong but still gets its play count saved here.
                if (SongID != 0)
                {
                    strAutoDjSong = "N";
                }
                
                // The play count is saved only with the option "True" and the auto-DJ flag
                // cleared.
                if (strSavePlaycountHistory == "True" && strAutoDjSong == "N")
                {
                    spdUpdatePlayCount();
                }
        
                // The button now offers Pause; btnPlay_Click reads its text as the state.
                btnPlay.Text = "Pause";
                btnPlay.Enabled = true;
                btnMute.Enabled = true;
                btnSkipBack.Enabled = true;
                btnSkipForward.Enabled = true;
                btnRandom.Enabled = true;
                
            }
            else
            {
                // Nothing to play: stop, clear and hide the song display, disable the controls and
                // restart CheckSong to keep polling.
                axWindowsMediaPlayer1.Ctlcontrols.stop();

                picAlbumCover.Hide();
                meLyrics.Hide();
                txtSong.Text = "";
                txtSongText.Hide();
                txtArtist.Text = " ";
                txtArtistText.Hide();
                txtAlbum.Text = "";
                txtAlbumText.Hide();
                txtYear.Text = " ";
                txtYearText.Hide();
                txtGenre.Text = " ";
                txtGenreText.Hide();
                txtPlayCount.Text = " ";
                txtPlayCountText.Hide();
                meLyrics.Text = "";
                picAlbumCover.Image = null;
                lblTimeRemaining.Text = "00:00:00";

                CheckSong.Start();

                tbSeek.Enabled = false;
                btnPlay.Enabled = false;
                btnMute.Enabled = false;
                btnSkipBack.Enabled = false;
                btnSkipForward.Enabled = false;
                btnRandom.Enabled = false;
   
            } 
        }

        /// <summary>
        /// Once a second shows the queued song count and the remaining queue time, e.g. 3725
        /// seconds as "01:02:05".
        /// </summary>
        private void CheckQueue_Tick(object sender, System.EventArgs e)
        {
            CheckIfSongInQueue();
            lblSongsInQueue.Text = Convert.ToString(SongsInQueue);
            TimeSpan myTSequeue = TimeSpan.FromSeconds(SecondsRemainingInQueue);
            QueueFormattedtime = Convert.ToString(myTSequeue);
            lblTimeRemainingInQueue.Text = QueueFormattedtime;
        }

 /// <summary>
 /// Checks how many songs and how many seconds remain in the queue
 /// </summary>

        private void CheckIfSongInQueue()
        {
            // Called from both polling timers. HaveSong follows the count, and an empty queue also
            // stops the countdown.
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("CheckIfSongInQueue", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@SongCount", SqlDbType.Int);
                cmd.Parameters["@SongCount"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@SecondsRemaining", SqlDbType.Int);
                cmd.Parameters["@SecondsRemaining"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // A DBNull output leaves the earlier count or seconds in place.
                if (cmd.Parameters["@SongCount"].Value != DBNull.Value)

                    SongsInQueue = (int)cmd.Parameters["@SongCount"].Value;

                if (cmd.Parameters["@SecondsRemaining"].Value != DBNull.Value)

                    SecondsRemainingInQueue = (int)cmd.Parameters["@SecondsRemaining"].Value;

                if (SongsInQueue > 0)
                {
                    HaveSong = true;
                }
                else
                {
                    HaveSong = false;
                    DecrementTime.Stop();
                }
           
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

        }

        private void DecrementTime_Tick(object sender, EventArgs e)
        {
            // Counts down and formats the time; Seek_Tick overwrites the text each second from the
            // player's real position.
            this.LengthInSeconds--;
            TimeSpan myTS = TimeSpan.FromSeconds(this.LengthInSeconds);
            CurrentSongFormattedtime = Convert.ToString(myTS);

        }

        private void Seek_Tick(object sender, EventArgs e)
        {
            try
            {
                int intCurrentPosition;
                int intTotalLength;
                int intTotalLengthInSeconds;
                int intCurrentPositionInSeconds;
                int intRealTimeRemainingInSeconds;

                // Positions are taken in whole milliseconds so the percentage below is integer
                // arithmetic.
                intCurrentPosition = Convert.ToInt32(axWindowsMediaPlayer1.Ctlcontrols.currentPosition * 1000);
                intTotalLength = Convert.ToInt32(axWindowsMediaPlayer1.currentMedia.duration * 1000);
                
                intTotalLengthInSeconds = Convert.ToInt32(axWindowsMediaPlayer1.currentMedia.duration);
                intCurrentPositionInSeconds = Convert.ToInt32(axWindowsMediaPlayer1.Ctlcontrols.currentPosition);

        
                // Zero-length media is skipped to avoid dividing by zero.
                if (intTotalLength > 0)
                {
                    try
                    {
                        // For 90,000 ms of a 240,000 ms song the bar shows 37, since integer
                        // division drops the .5; a value the TrackBar rejects is ignored.
                        tbSeek.Value = intCurrentPosition * 100 / intTotalLength;
                    }
                    catch
                    {
                    }
                }

                // Remaining time from the player itself: 240 − 90 = 150 s, shown as "00:02:30".
                intRealTimeRemainingInSeconds = intTotalLengthInSeconds - intCurrentPositionInSeconds;

                TimeSpan myTS = TimeSpan.FromSeconds(intRealTimeRemainingInSeconds);
                CurrentSongFormattedtime = Convert.ToString(myTS);

                // The label changes only while playing, so a pause freezes it.
                switch (axWindowsMediaPlayer1.playState)
                {
                    case WMPPlayState.wmppsPlaying:
                        lblTimeRemaining.Text = CurrentSongFormattedtime;
                        break;
                }

            }

            catch (System.Runtime.InteropServices.COMException ex)
            {

                // COM errors from the player show a message box with the HRESULT instead of ending
                // the tick.
                int error = ex.ErrorCode;
                string str = string.Format("There was an error.\nHRESULT = {0}\n{1}", error.ToString(), ex.Message);
                MessageBox.Show(str, "COM Exception");
            }

        }

        private void tbSeek_Scroll(object sender, EventArgs e)
        {
            try
            {

                // A duration of 0 means nothing seekable, so the bar snaps back to 0.
                if (axWindowsMediaPlayer1.currentMedia.duration != 0)
                {
                    // Bar value 25 on a 200 s song gives 0.25 × 200,000 / 1000 = 50 s; the
                    // countdown becomes the original length minus 50.
                    double Tempnewpos = Convert.ToDouble(tbSeek.Value) / 100;
                    int intTotalLength = Convert.ToInt32(axWindowsMediaPlayer1.currentMedia.duration * 1000);
                    newPos = ((intTotalLength * Tempnewpos) / 1000);
                    this.LengthInSeconds = this.OriginalLengthInSeconds - Convert.ToInt32(newPos);
                    // Stop, set the position, then play, so playback resumes from the new point.
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                    axWindowsMediaPlayer1.Ctlcontrols.currentPosition = newPos;
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                else
                {
                    tbSeek.Value = 0;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {

                int error = ex.ErrorCode;
                string str = string.Format("There was an error.\nHRESULT = {0}\n{1}", error.ToString(), ex.Message);
                MessageBox.Show(str, "COM Exception");
            }

        }

        /// <summary>
        /// Runs the queue procedure with a two-letter action such as "RE" or "CL".
        /// </summary>
        public void ManageQueue(string QueueAction)
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("ManageQueue", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@QueueAction", SqlDbType.Char, 2);
                cmd.Parameters["@QueueAction"].Value = QueueAction;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

/// <summary>
/// Gets the Total Number of Songs on the jukebox to display on the screen
/// </summary>
        private void spdGetTotalNumberOfSongs()
        {
            // Reads the total song count; a DBNull output keeps the last count, which is then
            // shown.
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("NumberOfSongs", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@SongCount", SqlDbType.Int);
                cmd.Parameters["@SongCount"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@SongCount"].Value != DBNull.Value)

                    NumberOfSongs = (int)cmd.Parameters["@SongCount"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

            txtTotalNumberOfSongs.Text = Convert.ToString(NumberOfSongs);
        }

        /// <summary>
        /// Sets the trackbar and the player from the stored level; a value outside 0–100 would be
        /// rejected by the TrackBar.
        /// </summary>
        private void spdGetVolume()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetVolume", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@VolumeLevel", SqlDbType.Int);
                cmd.Parameters["@VolumeLevel"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@VolumeLevel"].Value != DBNull.Value)

                    intVolumeLevel = (int)cmd.Parameters["@VolumeLevel"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

            tbVolume.Value = intVolumeLevel;
            axWindowsMediaPlayer1.settings.volume = intVolumeLevel;

        }

        /// <summary>
        /// Option number 2 selects the announcement folder; the Char(300) value comes back padded.
        /// </summary>
        public void spdGetPath()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetPath", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@OptionNumber", SqlDbType.Int, 8);
                cmd.Parameters["@OptionNumber"].Value = 2;
                cmd.Parameters.Add("@Path", SqlDbType.Char, 300);
                cmd.Parameters["@Path"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@Path"].Value != DBNull.Value)

                    DJCommentPath = (string)cmd.Parameters["@Path"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }  

        /// <summary>
        /// Reads the Options password into Password; a DBNull output keeps the old one.
        /// </summary>
        public void spdGetPassword()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetPassword", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@Password", SqlDbType.Char, 30);
                cmd.Parameters["@Password"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@Password"].Value != DBNull.Value)

                    Password = (string)cmd.Parameters["@Password"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }  

        /// <summary>
        /// Converts the stored minutes to seconds: 5 becomes 300.
        /// </summary>
        public void spdAutoDjMinutes()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetAutoDjMinutes", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@AutoDjMinutes", System.Data.SqlDbType.Int);
                cmd.Parameters["@AutoDjMinutes"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                
                if (cmd.Parameters["@AutoDjMinutes"].Value != DBNull.Value)

                    AutoDjMinutes = (int)cmd.Parameters["@AutoDjMinutes"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
            intSecondsToWaitForAutoDJ = AutoDjMinutes * 60;
        }

        /// <summary>
        /// Trims the voice name and turns an empty one into null, which turns announcements off.
        /// </summary>
        public void spdGetDjCommentVoice()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetDjCommentVoice", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@DjCommentVoice", SqlDbType.Char, 200);
                cmd.Parameters["@DjCommentVoice"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                
                if (cmd.Parameters["@DjCommentVoice"].Value != DBNull.Value)
                {
                    DjCommentVoice = (string)cmd.Parameters["@DjCommentVoice"].Value;
                    DjCommentVoice = DjCommentVoice.Trim();
                }

                if (DjCommentVoice == "")
                {
                    DjCommentVoice = null;
                }

            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

        public void GetAutoDJFiltersArtists()
        {
            // Clears the builder, then wraps each flagged artist in single quotes with a trailing
            // comma: rows A and B give "'A','B',", trimmed to "'A','B'". No rows give "", stored
            // as null.
            sbAutoDJFilterArtists.Length = 0;
            strGetAutoDJFiltersArtists = "select Artist from AutoDJFilterArtists where ArtistFlag = 'True' ";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strGetAutoDJFiltersArtists, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    sbAutoDJFilterArtists.Append('\'' + Convert.ToString(dr["Artist"]).Trim() + '\'' + ',');

                }

                cn.Close();

                strAutoDJFilterArtists = Convert.ToString(sbAutoDJFilterArtists);
                strAutoDJFilterArtists = strAutoDJFilterArtists.Trim(charComma).TrimEnd(charComma);

                if (strAutoDJFilterArtists == "")
                {
                    strAutoDJFilterArtists = null;
                }
            }

        }

        /// <summary>
        /// Same list building for flagged genres; none flagged gives null.
        /// </summary>
        public void GetAutoDJFiltersGenres()
        {
            sbAutoDJFilterGenres.Length = 0;
            strGetAutoDJFiltersGenres = "select Genre from AutoDJFilterGenres where GenreFlag = 'True' ";

             using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strGetAutoDJFiltersGenres, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    sbAutoDJFilterGenres.Append('\'' + Convert.ToString(dr["Genre"]).Trim() + '\'' + ',');

                }

                cn.Close();

                strAutoDJFilterGenres = Convert.ToString(sbAutoDJFilterGenres);
                strAutoDJFilterGenres = strAutoDJFilterGenres.Trim(charComma).TrimEnd(charComma);

                if (strAutoDJFilterGenres == "")
                {
                    strAutoDJFilterGenres = null;
                }
            }
        }

        /// <summary>
        /// Same list building for flagged decades; none flagged gives null.
        /// </summary>
        public void GetAutoDJFiltersDecades()
        {
            sbAutoDJFilterDecades.Length = 0;
            strGetAutoDJFiltersDecades = "select Decade from AutoDJFilterDecades where DecadeFlag = 'True' ";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {

                SqlCommand cmd = new SqlCommand(strGetAutoDJFiltersDecades, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    sbAutoDJFilterDecades.Append('\'' + Convert.ToString(dr["Decade"]).Trim() + '\'' + ',');

                }

                cn.Close();

                strAutoDJFilterDecades = Convert.ToString(sbAutoDJFilterDecades);
                strAutoDJFilterDecades = strAutoDJFilterDecades.Trim(charComma).TrimEnd(charComma);

                if (strAutoDJFilterDecades == "")
                {
                    strAutoDJFilterDecades = null;
                }
            }
        }

        private void GetAutoDJType()
        {
            // Copies the seven auto-DJ type flags from the helper.
            GetAutoDjType clsGetAutoDjType = new GetAutoDjType();
            {
                clsGetAutoDjType.GetDjType();

                strArtistGenreDecade = clsGetAutoDjType.strArtistGenreDecade;
                strPlaylist = clsGetAutoDjType.strPlaylist;
                strRandom = clsGetAutoDjType.strRandom;
                strMostPopularSongs = clsGetAutoDjType.strMostPopularSongs;
                strSongHistory = clsGetAutoDjType.strSongHistory;
                strSongFromUser = clsGetAutoDjType.strSongFromUser;
                strSuggestedSongForUser = clsGetAutoDjType.strSuggestedSongForUser;

            }
        }

        /// <summary>
        /// Reads the auto-DJ playlist name as Char(25); DBNull keeps the previous value.
        /// </summary>
        public void GetAutoDJPlaylist()
        {
            SqlConnection cn = null;
            
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetAutoDJPlaylist", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@AutoDJPlaylist", SqlDbType.Char, 25);
                cmd.Parameters["@AutoDJPlaylist"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@AutoDJPlaylist"].Value != DBNull.Value)

                    strAutoDJPlaylistFilter = (string)cmd.Parameters["@AutoDJPlaylist"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

            /// <summary>
            /// Reads the auto-DJ user playlist name as Char(30); DBNull keeps the previous value.
            /// </summary>
            public void GetAutoDJUserPlaylist()
        {
            SqlConnection cn = null;

            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetAutoDJUserPlaylist", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@AutoDJUserPlaylist", SqlDbType.Char, 30);
                cmd.Parameters["@AutoDJUserPlaylist"].Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@AutoDJUserPlaylist"].Value != DBNull.Value)

                    strAutoDJUserPlaylistFilter = (string)cmd.Parameters["@AutoDJUserPlaylist"].Value;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

            /// <summary>
            /// Reads which user the auto-DJ suggests songs for; DBNull keeps the previous value.
            /// </summary>
            public void GetAutoDJSuggestedSongForUser()
            {
                SqlConnection cn = null;

                try
                {
                    cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("GetAutoDJSuggestedSongForUser", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@AutoDJSuggestedSongForUser", SqlDbType.Char, 30);
                    cmd.Parameters["@AutoDJSuggestedSongForUser"].Direction = System.Data.ParameterDirection.Output;
                    cmd.ExecuteNonQuery();

                    if (cmd.Parameters["@AutoDJSuggestedSongForUser"].Value != DBNull.Value)

                        strAutoDJSuggestedSongForUserFilter = (string)cmd.Parameters["@AutoDJSuggestedSongForUser"].Value;
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            }

            /// <summary>
            /// Runs the shared check of installed voices.
            /// </summary>
            private void GetValidVoices()
            {
                CommonRoutines clsGetValidVoices = new CommonRoutines();

                clsGetValidVoices.CheckInstalledVoice();

            }

        /// <summary>
        /// The upper bound of Next is exclusive: Next(1, 7) returns 1 to 6.
        /// </summary>
        public int GenerateRandomNumber(int HowManyNumbers)
        {
            intRandomNumber = randomNumbers.Next(1, HowManyNumbers);

            return intRandomNumber;
        }

        /// <summary>
        /// Creates a Dj Announcement to appear in the queue
        /// </summary>
        /// <param name="intWhichDJAnnouncement">The random number that selects which announcement is made</param>
        public void GetDJAnnouncement(int intWhichDJAnnouncement)
        {
            // The shared prompt is cleared so the text of the last announcement is not spoken
            // again.
            DJCommentPrompt.ClearContent();

            // One loud, strongly stressed, medium-rate style for every announcement.
            PromptStyle emphasisStyle = new PromptStyle();
            emphasisStyle.Rate = PromptRate.Medium;
            emphasisStyle.Volume = PromptVolume.ExtraLoud;
            emphasisStyle.Emphasis = PromptEmphasis.Strong;

            // Each case sets the file path, builds two lines of text and writes the wave file. For
            // a number with no case nothing is written, and the queue insert below still runs with
            // the name and path of the last announcement.
            switch (intWhichDJAnnouncement)
            {
                case 1:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("Hey come on everybody!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("let's get this party started!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();
                    CreateAnnouncement();
                    break;

                case 2:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("All right!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("Who wants to step up and play some good songs?");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    CreateAnnouncement();
                    break;

                case 3:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("It's way too quiet in here.");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("Come on let's party!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    CreateAnnouncement();
                    break;

                case 4:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("Somebody crank up the volume!!!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("Let's wake up the neighbors!");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    CreateAnnouncement();
                    break;

                case 5:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("I can tell this is a fun bunch of people.");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("Is everyone ready to party?");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    CreateAnnouncement();
                    break;

                case 6:
                    CreateAnnouncementName();
                    DJCommentPrompt.StartStyle(emphasisStyle);
                    DJCommentPrompt.AppendText("Come on up and play some music.");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.AppendText("I'll be here all day.");
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    CreateAnnouncement();
                    break;

            }

            // The announcement is queued whether or not the wave file was written.
            spdAddAutoDJAnnouncementToQueue();

        }

        public void CreateAnnouncementName()
        {
            // Name from the current time: weekday name, month name, then digits down to
            // milliseconds, with commas, colons and spaces removed.
            DJAnnouncementName = DateTime.Now.ToString("ddddMMMMddyyyyHHmmssfff");
            DJAnnouncementName = Regex.Replace(DJAnnouncementName, ",", "");
            DJAnnouncementName = Regex.Replace(DJAnnouncementName, ":", "");
            DJAnnouncementName = Regex.Replace(DJAnnouncementName, " ", "");
            // Wave file in the trimmed comment folder, e.g. folder\<name>.wav.
            strPathToDJComment = DJCommentPath.Trim() + "\\" + DJAnnouncementName + ".wav";
        }

        public void CreateAnnouncement()
        {
            try
            {
                // SelectVoice picks the configured voice; Speak runs synchronously, so the file is
                // complete before output returns to the default device. Errors are shown in a
                // message box.
                if(DjCommentVoice != null)
                {
                    synthesizer.SelectVoice(DjCommentVoice);
                    synthesizer.Volume = 100;
                    synthesizer.SetOutputToWaveFile(strPathToDJComment);
                    synthesizer.Speak(DJCommentPrompt);
                    synthesizer.SetOutputToDefaultAudioDevice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        public void spdAddAutoDJAnnouncementToQueue()
        {
            // Queues the announcement under a new GUID with sequence 1, the session year and the
            // prepared cover bytes.
            guid = Guid.NewGuid();
            stringGuid = guid.ToString();

            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("AddAutoDJAnnouncementToQueue", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@DJAnnouncementName", SqlDbType.Char, 150);
                cmd.Parameters["@DJAnnouncementName"].Value = DJAnnouncementName;
                cmd.Parameters.Add("@PathToDJComment", SqlDbType.Char, 300);
                cmd.Parameters["@PathToDJComment"].Value = strPathToDJComment;
                // Binary parameters are sized to the exact length of each cover array.
                cmd.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                cmd.Parameters["@AlbumCover"].Value = PictureByteArray;
                cmd.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                cmd.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;
                cmd.Parameters.Add("@Year", SqlDbType.Int);
                cmd.Parameters["@Year"].Value = currentYear;
                cmd.Parameters.Add("@Guid", SqlDbType.Char, 100);
                cmd.Parameters["@Guid"].Value = stringGuid;
                cmd.Parameters.Add("@GuidSequence", SqlDbType.Int);
                cmd.Parameters["@GuidSequence"].Value = 1;

                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }
        }

        /// <summary>
        /// Subtracts one from the count of rows with the current GUID, so only the others are
        /// counted.
        /// </summary>
        private void spdGetNumberOfSongsForSelectedGuid()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("GetNumberOfSongsForSelectedGuid", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@Guid", SqlDbType.Char, 100);
                cmd.Parameters["@Guid"].Value = stringSongGuid;
                cmd.Parameters.Add("@NumberOfSongsForSelectedGuid", SqlDbType.Int);
                cmd.Parameters["@NumberOfSongsForSelectedGuid"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@NumberOfSongsForSelectedGuid"].Value != DBNull.Value)
                {
                    intRandomGuidSelectedCount = (int)cmd.Parameters["@NumberOfSongsForSelectedGuid"].Value;
                    intRandomGuidSelectedCount--;
                }
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

        }

            private void spdDeleteSongToPlayFromQueue(int SongToDeleteID)
            {
                SqlConnection cn = null;
                try
                {
                    cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("DeleteSongToPlayFromQueue", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SongID", SqlDbType.Int, 8);
                    cmd.Parameters["@SongID"].Value = SongToDeleteID;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            }

            /// <summary>
            /// Removal used while shuffle is on; takes the same queue row id.
            /// </summary>
            private void spdDeleteRandomSongToPlayFromQueue(int SongToDeleteID)
            {
                SqlConnection cn = null;
                try
                {
                    cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("DeleteRandomSongToPlayFromQueue", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SongID", SqlDbType.Int, 8);
                    cmd.Parameters["@SongID"].Value = SongToDeleteID;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            }

            /// <summary>
            /// Adds one to the stored play count of the current song id.
            /// </summary>
            public void spdUpdatePlayCount()
            {
                SqlConnection cn = null;
                try
                {
                    cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("IncrementPlayCount", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SongID", SqlDbType.Int, 8);
                    cmd.Parameters["@SongID"].Value = SongID;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            }

            public void spdAddSongToSongHistory(int SongToPlay)
            {
                // The date the song is played on. The yyyy/MM/dd format fits the 10-character
                // parameter; the invariant culture keeps its "/" and Gregorian year on every machine.
                currentDate = DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                SqlConnection cn = null;
                try
                {
                    cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    cn.Open();
                    // Records the song id with the date built above.
                    SqlCommand cmd = new SqlCommand("AddSongToSongHistory", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SongID", SqlDbType.Int, 8);
                    cmd.Parameters["@SongID"].Value = SongToPlay;
                    cmd.Parameters.Add("@DateAdded", SqlDbType.Char, 10);
                    cmd.Parameters["@DateAdded"].Value = currentDate;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (cn != null)
                        cn.Close();
                }
            }
 /// <summary>
 /// Happens when the user quits the application.
 /// Stops the MediaPlayer and the scrolling welcome message.
 /// Clears the queue if the option is set.
 /// Volume is saved, logged in users and the number of songs played are cleared,
 /// then the application is closed
 /// </summary>
 /// <param name="sender"></param>
 /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Exit order: stop the player and scrolling, clear the queue if set, abort the scroll
            // thread, save the volume, log users off, reset the played count, then close and exit.
            axWindowsMediaPlayer1.Ctlcontrols.stop(); 
            boolScrollWelcomeMessage = false;

            // The queue is cleared only when the option is exactly "True".
            if (strClearQueueOnExit == "True")
            {
                queueAction = "CL";
                ManageQueue(queueAction);
            }


            // The thread is aborted after its flag has been cleared.
            if (ScrollTextboxthread != null && ScrollTextboxthread.IsAlive)
                ScrollTextboxthread.Abort();

            // The volume is stored only here, so changes survive only through this exit.
            spdSaveVolume();

            spdLogOffUsers();

            spdClearNumberOfSongsPlayed();

            if (Seek != null)
            {
                Seek.Stop();
            }

            // Close disposes the form and its timers; Application.Exit then ends the message loop.
            Close();
            Application.Exit();           
            
        }

        private void tbVolume_Scroll(object sender, EventArgs e)
        {
            // Copies the trackbar value to the player straight away; it is saved on exit.
            intVolumeLevel = tbVolume.Value;
            tbVolume.Value = intVolumeLevel;
            axWindowsMediaPlayer1.settings.volume = intVolumeLevel;
        }

        /// <summary>
        /// Writes intVolumeLevel back to the database.
        /// </summary>
        public void spdSaveVolume()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("UpdateVolume", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@VolumeLevel", SqlDbType.Int);
                cmd.Parameters["@VolumeLevel"].Value = intVolumeLevel;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

        }

        /// <summary>
        /// Runs the procedure that clears the count of songs played.
        /// </summary>
        public void spdClearNumberOfSongsPlayed()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("ClearNumberOfSongsPlayed", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

        }

        private void btnArtists_Click(object sender, EventArgs e)
        {
            // Opens the artist browser in mode "A"; afterwards the user is re-read and grammars
            // rebuilt from the current table rows.
            strArtistsToShow = "A";

            ArtistsForm = new Artists(strArtistsToShow, strPlaylistName);

            ArtistsForm.ShowDialog(this);

            spdGetCurrentUser();
            CreateVoiceCommands();

        }

        /// <summary>
        /// Logs every user off in the database and clears the local user whatever the procedure
        /// did.
        /// </summary>
        private void spdLogOffUsers()
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cn.Open();
                SqlCommand cmd = new SqlCommand("LogOffUsers", cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }

            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }

        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Only the media-ended state matters: mark the song ended, restart CheckSong so the
            // next tick plays the next item, and stop the countdown.
            switch (axWindowsMediaPlayer1.playState)
            {
                case WMPPlayState.wmppsMediaEnded:
                    SongEnded = true;
                    CheckSong.Start();
                    DecrementTime.Stop();
                    break;
            }
        }

        private void btnQueue_Click(object sender, EventArgs e)
        {
            // Set before the dialog opens, because a Play Now click calls NextSong, which
            // refreshes the grid while the flag is true.
            QueueShowing = true;

            QueueForm = new Queue();

            // Handlers are attached to each new Queue form.
            QueueForm.PlayNowButtonClicked += (QueueForm_PlayNowClicked);
            QueueForm.QueueClosed += (QueueForm_QueueClosed);

            QueueForm.ShowDialog(this);

            spdGetCurrentUser();
        }

        /// <summary>
        /// Stops NextSong from refreshing a closed grid.
        /// </summary>
        private void QueueForm_QueueClosed()
        {
            QueueShowing = false;
        }

 
        /// <summary>
        /// Plays the next queued item at once.
        /// </summary>
        private void QueueForm_PlayNowClicked()
        {
            NextSong();
        }

        /// <summary>
        /// Opens song search modally, then re-reads the user.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchSongForm = new SearchSong();

            SearchSongForm.ShowDialog(this);

            spdGetCurrentUser();
        }

        /// <summary>
        /// Opens the most popular songs list modally, then re-reads the user.
        /// </summary>
        private void btnMostPopularSongs_Click(object sender, EventArgs e)
        {
            MostPopularSongsForm = new MostPopularSongs(strPlaylistName);

            MostPopularSongsForm.ShowDialog(this);

            spdGetCurrentUser();

        }

        /// <summary>
        /// Start playing a song if it isn't playing, otherwise pause it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            // The button text holds the state: "Play" means paused or stopped, "Pause" means
            // playing.
            if (btnPlay.Text == "Play")
            {
                axWindowsMediaPlayer1.Ctlcontrols.play();
                EnableDisableButtons("PL"); //Playing
            }
            else
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                EnableDisableButtons("PA"); //Paused
            }
        }

        /// <summary>
        /// Only "PL" and "PA" change the Play text; every code enables the other player buttons,
        /// and all but those two also enable Play.
        /// </summary>
        public void EnableDisableButtons(string Code)
        {
            switch (Code)
            {
                case "PL": //Start Playing
                    btnPlay.Text = "Pause";
                    btnMute.Enabled = true;
                    btnSkipBack.Enabled = true;
                    btnSkipForward.Enabled = true;
                    break;
                case "PA": //Paused
                    btnPlay.Text = "Play";
                    btnMute.Enabled = true;
                    btnSkipBack.Enabled = true;
                    btnSkipForward.Enabled = true;
                    break;
                case "FF": //Fast Forward
                    btnPlay.Enabled = true;
                    btnMute.Enabled = true;
                    btnSkipBack.Enabled = true;
                    btnSkipForward.Enabled = true;
                    break;
                case "FR": //Fast Backward
                    btnPlay.Enabled = true;
                    btnMute.Enabled = true;
                    btnSkipBack.Enabled = true;
                    btnSkipForward.Enabled = true;
                    break;
                default:
                    btnPlay.Enabled = true;
                    btnMute.Enabled = true;
                    btnSkipBack.Enabled = true;
                    btnSkipForward.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Restarts the current song from position 0.
        /// </summary>
        private void btnSkipBack_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            axWindowsMediaPlayer1.Ctlcontrols.currentPosition = 0;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// Marks the song ended and plays the next item at once; with an empty queue PlaySong
        /// clears the display and restarts CheckSong.
        /// </summary>
        private void btnSkipForward_Click(object sender, EventArgs e)
        {
            SongEnded = true;
            NextSong();
        }

        /// <summary>
        /// Toggles the player's mute setting.
        /// </summary>
        private void btnMute_Click(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.settings.mute == true)
            {
                axWindowsMediaPlayer1.settings.mute = false;
            }
            else
            {
                axWindowsMediaPlayer1.settings.mute = true;
            }
        }

        /// <summary>
        /// The label text holds the state and Random follows it; GetSong reads it on the next song.
        /// </summary>
        private void btnRandom_Click(object sender, EventArgs e)
        {
            if (btnRandom.Text == "Random (off)")
            {
                btnRandom.Text = "Random (on)";
                Random = true;
            }
            else
            {
                btnRandom.Text = "Random (off)";
                Random = false;
            }

        }

         /// <summary>
         /// Opens the song history modally, then re-reads the user.
         /// </summary>
         private void btnHistory_Click(object sender, EventArgs e)
        {
            SongHistoryForm = new SongHistory(strPlaylistName);

            SongHistoryForm.ShowDialog(this);

            spdGetCurrentUser();
        }

         /// <summary>
         /// Albums opens without blocking, so the user is re-read at once rather than after the
         /// window closes.
         /// </summary>
         private void btnRecentlyAddedAlbums_Click(object sender, EventArgs e)
         {
             Albums frmAlbums = new Albums(strArtistSelected, strPlaylistName);
             frmAlbums.Show();

             spdGetCurrentUser();
         }

        /// <summary>
        /// Opens the request dialog centred and modal, then re-reads the user.
        /// </summary>
        private void btnMakeARequest_Click(object sender, EventArgs e)
        {
            Requests frmRequests = new Requests();
               
            frmRequests.StartPosition = FormStartPosition.CenterParent;
            frmRequests.ShowDialog(this);

            spdGetCurrentUser();
        }


        private void btnOptions_Click(object sender, EventArgs e)
        {

            // With the password on, the SystemLogin dialog checks it against Password and reports
            // back.
            if (strUsePassword == "True") 
            {
                SystemLogin frmSystemLogin = new SystemLogin(Password);
                frmSystemLogin.StartPosition = FormStartPosition.CenterParent;
                frmSystemLogin.ShowDialog(this);

                strSystemPasswordOk = frmSystemLogin.strSystemPasswordOk;
            }

            // Options opens when the password is off ("False") or a login has succeeded this
            // session; any other value without a login opens nothing.
            if (strUsePassword == "False" || strSystemPasswordOk == "Y")
            {
                Options frmOptions = new Options();
                frmOptions.StartPosition = FormStartPosition.CenterParent;
                frmOptions.ShowDialog(this);
            
                // Reloads the changed settings in the same order as at startup; GetWelcomeMessage
                // aborts the old scroll thread first, and CreateVoiceCommands rebuilds all
                // grammars.
                GetColorScheme();
                GetControlColors();
                GetWelcomeMessage();
                clsGetScreenElements();
                ApplyScreenElements();
                clsGetUserOptions();
                spdGetCurrentUser();
                spdGetPassword();
                spdAutoDjMinutes();
                spdGetDjCommentVoice();
                GetAutoDJFiltersArtists();
                GetAutoDJFiltersGenres();
                GetAutoDJFiltersDecades();
                GetAutoDJType();
                GetAutoDJPlaylist();
                GetAutoDJUserPlaylist();
                CreateVoiceCommands();
            }
        }

        /// <summary>
        /// Opens user playlist selection modally, then re-reads the user.
        /// </summary>
        private void btnUserPlaylists_Click(object sender, EventArgs e)
        {
            SelectUserPlaylist selectUserPlaylist = new SelectUserPlaylist();
            selectUserPlaylist.StartPosition = FormStartPosition.CenterParent;
            selectUserPlaylist.ShowDialog(this);
            spdGetCurrentUser();
        }

        /// <summary>
        /// Opens playlist selection modally, then re-reads the user.
        /// </summary>
        private void btnPlaylists_Click(object sender, EventArgs e)
        {
            SelectPlaylist selectPlaylist = new SelectPlaylist();
            selectPlaylist.StartPosition = FormStartPosition.CenterParent;
            selectPlaylist.ShowDialog(this);
            spdGetCurrentUser();
        }

        /// <summary>
        /// Opens the user playlist editor modally, then re-reads the user.
        /// </summary>
        private void btnEditUserPlaylist_Click(object sender, EventArgs e)
        {
            SelectUserPlaylistToEdit selectUserPlaylistToEdit = new SelectUserPlaylistToEdit();
            selectUserPlaylistToEdit.StartPosition = FormStartPosition.CenterParent;
            selectUserPlaylistToEdit.ShowDialog(this);
            spdGetCurrentUser();
        }

    /// <summary>
    /// After login the user is re-read and all grammars rebuilt from the current tables.
    /// </summary>
    private void btnLogin_Click(object sender, EventArgs e)
        {
            LogIn frmLogIn = new LogIn();
            frmLogIn.StartPosition = FormStartPosition.CenterParent;
            frmLogIn.ShowDialog(this);

            spdGetCurrentUser();
            CreateVoiceCommands();


        }


        /// <summary>
        /// Logs every user off and clears the user box.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
            
        }

        /// <summary>
        /// Shows the voice commands dialog modally.
        /// </summary>
        private void btnVoiceCommand_Click(object sender, EventArgs e)
        {
            VoiceCommands frmVoiceCommands = new VoiceCommands();
            frmVoiceCommands.StartPosition = FormStartPosition.CenterParent;
            frmVoiceCommands.ShowDialog(this);

        }

        private void btnSpeakCommand_Click(object sender, EventArgs e)
        {

            // The button stays disabled while listening; whichever recognition event ends the
            // session enables it again.
            btnSpeakCommand.Enabled = false;
            this.ActiveControl = null;
            srRecognizedVoiceCommand.SetInputToDefaultAudioDevice();
            srRecognizedVoiceCommand.InitialSilenceTimeout = tsInitialSilence;
            srRecognizedVoiceCommand.BabbleTimeout = tsBabbleTimeout;
            // Single mode listens for one phrase and then ends the session.
            srRecognizedVoiceCommand.RecognizeAsync(RecognizeMode.Single);

        }

        private void btnUserGuide_Click(object sender, EventArgs e)
        {
           // Writes the PDF held in the resources to a file in the working directory, replacing
           // any earlier copy, then opens it with the program the system links to .pdf.
           byte[] pdfBytes = DjJoox.Properties.Resources.Dj_Joox_user_guide;
           string strUserGuide = @"Dj_Joox_user_guide.pdf";

            using (FileStream fs = System.IO.File.Create(strUserGuide))
            {
                fs.Write(pdfBytes, 0, pdfBytes.Length);

            }

            Process.Start(strUserGuide);
 
          
        }

        /// <summary>
        /// Adds the current song, by id and path, to the logged-in user's playlist; with no user an
        /// error alert is shown instead.
        /// </summary>
        private void txtSongText_DoubleClick(object sender, EventArgs e)
        {
            if (strCurrentUser != "")
            {
                CommonAddSongToUserPlaylist clsCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                clsCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(SongID, strCurrentUser, strNextSong);
                strMessage = clsCommonAddSongToUserPlaylist.strMessage;
                acMessage.Show(this, Song, strMessage);
            }

            if (strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }

        /// <summary>
        /// Same as the caption box: double-clicking the song title adds it to the user's playlist.
        /// </summary>
        private void txtSong_DoubleClick(object sender, EventArgs e)
        {
            if (strCurrentUser != "")
            {
                CommonAddSongToUserPlaylist clsCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                clsCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(SongID, strCurrentUser, strNextSong);
                strMessage = clsCommonAddSongToUserPlaylist.strMessage;
                acMessage.Show(this, Song, strMessage);
            }

            if (strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }
    }
}
