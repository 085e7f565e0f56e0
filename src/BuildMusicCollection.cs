/*
 * Builds the music collection database from a folder tree on disk: each subfolder of the music
 * root is taken as an artist folder, each subfolder of that as an album folder, and each mp3 in it
 * is read for its ID3v2 tag, its first MPEG frame header, any Xing frame count and, when fields
 * are missing, its ID3v1 tag. The parsing methods pass results to one another only through
 * instance fields, so a song must go through InitializeFieldsAndFlags, spdCheckIfSongExists,
 * ReadID3V2, SongLength and BuildSongTable in that order. The ArtistToUse and AlbumToUse values
 * chosen there then drive the artist and album checks and inserts. Load reads the two folder paths
 * and the user options from SQL Server and fills the genre, bit-rate and sampling-rate lookups and
 * the placeholder covers before Start can run a build. After the scan, stored procedures handle
 * play counts, dj comment files, removed songs and the derived genre, decade, playlist and auto-dj
 * tables, and then the form closes itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DjJoox
{
    /// <summary>
    /// One instance runs at most one build, because btnStart_Click closes the form when the scan
    /// ends. Within that run, state such as HasEmbeddedPicture, AlbumToUse, SongExists and the
    /// cover arrays carries over from file to file and from folder to folder.
    /// </summary>
    public class BuildMusicCollection : System.Windows.Forms.Form
    {
        //Variables for setting screen width /height
        private int intScreenHeight;
        /// <summary>
        /// The working-area height is held as text only so Load can convert it back to
        /// intScreenHeight; the width pair below works the same way.
        /// </summary>
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        /// <summary>
        /// Copy of the form size that Load stretches to the screen working area.
        /// </summary>
        private System.Drawing.Size formsize;

        //Variables for setting color theme
        public Bitmap bmOuterBackground;
        /// <summary>
        /// Bitmaps taken from GetColorScheme; the outer one is stretched behind the form and the
        /// inner one behind both panels.
        /// </summary>
        public Bitmap bmInnerBackground;
        /// <summary>
        /// Colour components copied from the scheme object in GetColorScheme.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;

        //Variables for Music Collection
        public string PlayCountAction;
        /// <summary>
        /// Root folder returned by GetPath option 1. Load lists its immediate subfolders into
        /// MusicFolderList, and btnStart_Click treats each of them as an artist folder.
        /// </summary>
        public string MusicFolderName = "";
        public string[] MusicFolderList;
        /// <summary>
        /// Subfolders of the current artist folder, refilled for each entry of MusicFolderList;
        /// each one is scanned as an album folder for mp3 and jpg files.
        /// </summary>
        public string[] ArtistFolderList;
        public string ArtistFolderName = "";
        public string AlbumFolderName = "";
        public string[] DjCommentFolderList;

        //Read mp3 tag versions 1 and 2
        string strValidGenre = "";
        /// <summary>
        /// Maps trimmed GenreNumber text to trimmed GenreText from the CompleteGenre table.
        /// GetGenre looks up the ID3v1 genre byte here by its two-digit-padded decimal text, so a
        /// byte of 7 is looked up as "07".
        /// </summary>
        public System.Collections.Hashtable GenreTable = new System.Collections.Hashtable();
        /// <summary>
        /// Full path of the mp3 being processed. ReadID3V2 opens it, BuildSongTable stores it as
        /// the song's path, and spdWriteBuildError logs it.
        /// </summary>
        public string filename;
        public string PictureFilename;
        public string DjCommentsFilename;
        /// <summary>
        /// The V1 fields come from the 128-byte trailer read by ReadID3V1 and serve only as
        /// fallbacks in BuildSongTable when the matching V2 field is empty.
        /// </summary>
        public string TitleV1;
        public string ArtistV1;
        public string AlbumV1;
        public string YearV1;
        /// <summary>
        /// ID3v1 genre byte as decimal text, left-padded to two digits: byte 7 becomes "07" and
        /// byte 125 stays "125".
        /// </summary>
        public string GenreV1;
        /// <summary>
        /// Genre text that GetGenre finds for GenreV1. It stays empty when the byte is 255 or has
        /// no entry, and it is BuildSongTable's second choice after GenreV2.
        /// </summary>
        public string GenreName;
        /// <summary>
        /// Track taken from ID3v1.1 byte 126, only when byte 125 is zero; otherwise it is 0.
        /// </summary>
        public int TrackV1;
        public bool hasV1Tag;
        /// <summary>
        /// The V2 fields are filled by ParseID3V2 from the text frames of the ID3v2 tag, after
        /// CleanUpFrame has stripped the frame header, markup and control characters.
        /// </summary>
        public string TitleV2;
        public string ArtistV2;
        public string AlbumV2;
        public string YearV2;
        public string GenreV2;
        public int TrackV2;
        /// <summary>
        /// Raw TRCK text. TrackV2 is set from it only when it is all digits, so "7" gives 7, while
        /// "7/12" gives 0 and leaves the ID3v1 track as the fallback.
        /// </summary>
        public string strTrackV2;
        public string LyricsV2;
        public string strLengthV2;
        /// <summary>
        /// Song length in seconds written to the database. ParseID3V2 may fill it from TLEN, but
        /// SongLength recomputes it from file size and bit rate before BuildSongTable reads it.
        /// </summary>
        public int LengthV2 = 0;
        /// <summary>
        /// True when the file starts with the ID3v2 marker. hasV1Tag is set by ReadID3V1 when the
        /// trailer starts with "TAG".
        /// </summary>
        public bool hasV2Tag;
        /// <summary>
        /// Bytes 4 and 5 of the file, read whether or not an ID3v2 header is present.
        /// </summary>
        public int MajorVersion;
        public int MinorVersion;
        /// <summary>
        /// Becomes true once ParseFrameHeader finds a window that passes IsValidHeader. ReadID3V2
        /// skips the header search while it is true, and InitializeFieldsAndFlags clears it for
        /// each file.
        /// </summary>
        public bool FrameHeaderFlag = false;
        /// <summary>
        /// Each of the four header bytes as an 8-character binary string; FrameHeaderFullBytes
        /// joins them into the 32-character string that IsValidHeader slices into fields.
        /// </summary>
        public string FrameHeaderFirstByte;
        public string FrameHeaderSecondByte;
        public string FrameHeaderThirdByte;
        public string FrameHeaderFourthByte;
        public string FrameHeaderFullBytes;
        /// <summary>
        /// Sampling rate in Hz, held as table text and as an int; the int feeds the VBR bit-rate
        /// formula in ParseVBR.
        /// </summary>
        public string SampleRateFrequencyIndex;
        public int intSampleRateFrequencyIndex;
        /// <summary>
        /// Lookup key such as "MPEG Version 1 Layer III", built from the decoded version and layer
        /// names for the switch in ParseBitrateIndex.
        /// </summary>
        public string MPEGVersionAndLayer;
        /// <summary>
        /// Bit rate in kbps from the tables. The int version is the divisor SongLength uses for
        /// files without a Xing count.
        /// </summary>
        public string BitRateFrequencyIndex;
        public int intBitRateFrequencyIndex;
        /// <summary>
        /// Set by ParseLayerDescription to 144 for Layers II and III and to 12 for Layer I;
        /// ParseVBR uses it to turn average frame size into a bit rate.
        /// </summary>
        public int DivisorForSongLength;
        /// <summary>
        /// GetFrameLength renders bytes 4 to 7 of an ID3v2 frame as binary strings and joins them.
        /// intFrameLength is the resulting size, read as a plain big-endian 32-bit number, and
        /// CleanUpFrame cuts the frame text to it.
        /// </summary>
        public string FrameLengthFirstByte;
        public string FrameLengthSecondByte;
        public string FrameLengthThirdByte;
        public string FrameLengthFourthByte;
        public string FrameLengthFullBytes;
        public int intFrameLength;
        /// <summary>
        /// Code page 1252 is a single-byte encoding with one character per byte, so strings made
        /// from file bytes with it keep byte offsets as character indexes. ParseID3V2 relies on
        /// this when it turns APIC and Xing text back into bytes.
        /// </summary>
        public Encoding en1252 = System.Text.Encoding.GetEncoding(1252);
        /// <summary>
        /// Bit slices of the candidate header, set by IsValidHeader: sync (11 bits), version (2),
        /// layer (2), protection (1), bit-rate index (4), sampling rate (2), padding, private,
        /// channel mode (2), mode extension (2) and emphasis (2).
        /// </summary>
        public string FrameSyncBinary;
        public string MPEGVersionBinary;
        public string LayerDescriptionBinary;
        public string ProtectionBitBinary;
        public string BitrateIndexBinary;
        public string SamplingRateBinary;
        public string PaddingBitBinary;
        public string PrivateBitBinary;
        public string ChannelModeBinary;
        public string ModeExtensionBinary;
        public string EmphasisBinary;
        /// <summary>
        /// Readable names decoded from the slices by the Parse switch methods; MPEGVersion and
        /// LayerDescription also choose the bit-rate and sampling tables.
        /// </summary>
        public string MPEGVersion;
        public string LayerDescription;
        public string ProtectionBit;
        public string PaddingBit;
        public string ChannelMode;
        public string Emphasis;
        /// <summary>
        /// Bytes 8 to 11 after the Xing marker as binary strings; VbrFullBytes joins them into the
        /// frame count that ParseVBR converts.
        /// </summary>
        public string VbrPadded0;
        public string VbrPadded1;
        public string VbrPadded2;
        public string VbrPadded3;
        public string VbrFullBytes;
        /// <summary>
        /// File size in kilobits, e.g. 4,000,000 bytes × 8 / 1000 = 32,000. Divided by a rate in
        /// kbps, this gives seconds.
        /// </summary>
        public double FileSizeInKilobits;
        /// <summary>
        /// FileSize / NumberOfFrames is computed in integer arithmetic before it is stored here, so
        /// the fraction is dropped.
        /// </summary>
        public double AverageFrameSize;
        public int AverageBitRate;
        /// <summary>
        /// True once a Xing header has been parsed. SongLength then divides by AverageBitRate
        /// instead of the header bit rate, and ReadID3V2 skips its search of the rest of the file.
        /// </summary>
        public bool VBRFlag;
        public int FileSize;
        /// <summary>
        /// The synchsafe tag size plus the 10-byte ID3v2 header, or 10 for an untagged file. It is
        /// also the number of bytes ReadID3V2 buffers for tag and header parsing.
        /// </summary>
        public int TagLength;
        /// <summary>
        /// Bytes after the tag. This is zero or negative when the stated tag size reaches past the
        /// end of the file, and in that case the Xing search is skipped.
        /// </summary>
        public int RestOfTagLength;
        /// <summary>
        /// Frame count from the Xing header, e.g. bytes 00 00 27 10 give 10,000.
        /// </summary>
        public int NumberOfFrames;
        /// <summary>
        /// Length as TimeSpan text, e.g. 250 seconds gives "00:04:10".
        /// </summary>
        public string Formattedtime = " ";
        /// <summary>
        /// PictureByteArray holds the JPEG cut out of an APIC frame. The Small and Large arrays are
        /// copies that the resize methods read through a MemoryStream.
        /// </summary>
        public byte[] PictureByteArray;
        public byte[] PictureByteArraySmall;
        public byte[] PictureByteArrayLarge;
        /// <summary>
        /// Bytes of the APIC piece from the frame ID onward; ParseID3V2 searches them for the JPEG
        /// start marker.
        /// </summary>
        public byte[] PictureFrameByteArray;
        public byte[] VBRByteArray;
        /// <summary>
        /// Reset once per album folder, not per file. After one mp3 in a folder yields an embedded
        /// picture, later files skip APIC parsing and reuse the same AlbumCoverByteArray pair, and
        /// ProcessJpeg is not run for that folder.
        /// </summary>
        public bool HasEmbeddedPicture;
        /// <summary>
        /// Cleared for every file and set only by ProcessJpeg after a folder's files are done, so
        /// it is false whenever BuildSongTable or BuildAlbumTable runs.
        /// </summary>
        public bool FoundPictureInFolder;
        public bool FoundPictureInTag;
        /// <summary>
        /// Index of the last byte of the 4-byte window ParseFrameHeader is testing; it moves from
        /// the end of the buffer toward its start.
        /// </summary>
        public int intPosition;
        /// <summary>
        /// Hex text of a valid frame header, e.g. "fffb9064".
        /// </summary>
        public string FrameHeaderHex;
        public string FrameLengthHex;
        /// <summary>
        /// Sampling-rate tables keyed by the 2-bit field; "11" has no entry because IsValidHeader
        /// rejects it.
        /// </summary>
        public System.Collections.Hashtable MPEGSamplingRateV1 = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGSamplingRateV2 = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGSamplingRateV25 = new System.Collections.Hashtable();
        /// <summary>
        /// Bit-rate tables in kbps keyed by the 4-bit index, one per version and layer; "0000" and
        /// "1111" have no entry because IsValidHeader rejects them.
        /// </summary>
        public System.Collections.Hashtable MPEGBitRateV1LI = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV1LII = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV1LIII = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV2LI = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV2LII = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV2LIII = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV25LI = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV25LII = new System.Collections.Hashtable();
        public System.Collections.Hashtable MPEGBitRateV25LIII = new System.Collections.Hashtable();
        /// <summary>
        /// ID3v2 tag size decoded by MakeSynchsafeInt; set to 0 for untagged files.
        /// </summary>
        public ulong newTagSize;
        public byte[] FrameByteArray;
        /// <summary>
        /// CleanUpFrame declares a local array with this name, so its copies go into the local and
        /// not into this field.
        /// </summary>
        public byte[] FrameDataByteArray;
        public string strFrameDataCut;
        /// <summary>
        /// Frame text after the 10-byte frame header; strFrameDataCut holds the same text cut to
        /// intFrameLength.
        /// </summary>
        public string strFrameData;
        /// <summary>
        /// Output of spdGetPath, shared by both path options. Load copies it out after each call
        /// because the next call overwrites it, or leaves it unchanged when the procedure returns
        /// DBNull.
        /// </summary>
        string strPath = "";
        string strPathToComments = "";
        /// <summary>
        /// Bounding boxes in pixels for the large and small covers. The resize methods fit each
        /// picture inside them while keeping its aspect ratio, and CreateAlbumCover receives the
        /// same sizes.
        /// </summary>
        int heightLarge = 300;
        int widthLarge = 300;
        int heightSmall = 130;
        int widthSmall = 130;
        /// <summary>
        /// Placeholder cover file and its resized bytes, made once in Load and used by song and
        /// album inserts when no real cover applies.
        /// </summary>
        public string ImageNotFoundPictureFilename;
        /// <summary>
        /// Resized JPEG bytes of the current cover, filled from an embedded picture or by
        /// ProcessJpeg. They are not cleared between files or folders, so they hold the last cover
        /// made.
        /// </summary>
        public byte[] AlbumCoverByteArray;
        public byte[] AlbumCoverByteArraySmall;
        public byte[] ImageNotFoundAlbumCoverByteArray;
        public byte[] ImageNotFoundAlbumCoverByteArraySmall;
        /// <summary>
        /// Return values of the existence procedures; 0 maps to "Y" in the matching string and any
        /// other value maps to "N".
        /// </summary>
        int SongExistsReturnedVal;
        int ArtistExistsReturnedVal;
        int AlbumExistsReturnedVal;
        string SongExists;
        string ArtistExists;
        string AlbumExists;
        /// <summary>
        /// "U" for update and "F" for full build; passed to the ClearTables procedure.
        /// </summary>
        string UpdateOrFullBuild;
        /// <summary>
        /// Record whether BuildSongTable found a V2 or V1 value for each field before it falls back
        /// to a placeholder.
        /// </summary>
        bool foundArtist;
        bool foundAlbum;
        bool foundSong;
        bool foundGenre;
        bool foundTrack;
        bool foundYear;
        string GenreQueryString;
        /// <summary>
        /// Selects which path GetPath returns: 1 for the music root and 2 for the dj comments
        /// folder.
        /// </summary>
        int intPathOptionNumber;
        /// <summary>
        /// Values BuildSongTable settles on for the current song. The artist and album checks,
        /// BuildArtistTable, BuildAlbumTable and the cover updates read them afterwards, so
        /// BuildSongTable must set them first.
        /// </summary>
        string ArtistToUse;
        string AlbumToUse;
        string SongToUse;
        int YearToUse;
        string DecadeToUse;
        int TrackToUse;
        string LyricsToUse;
        string GenreNameToUse;
        /// <summary>
        /// Lengths checked against the limits BuildSongTable applies: 100 for artist and album, 150
        /// for song, 20 for genre and 3500 for lyrics.
        /// </summary>
        int ArtistToUseLength;
        int AlbumToUseLength;
        int SongToUseLength;
        int GenreNameToUseLength;
        int LyricsToUseLength;
        /// <summary>
        /// File times as text in the current culture's default format; they are compared as text
        /// with the values stored by earlier runs.
        /// </summary>
        string strCreationDate;
        string strModifiedDate;
        string strLastAccessedDate;
        /// <summary>
        /// Stored times returned by CheckIfSongExists; they stay empty when the procedure returns
        /// DBNull.
        /// </summary>
        string strPriorCreationDate = "";
        string strPriorModifiedDate = "";
        string strPriorLastAccessedDate = "";
        /// <summary>
        /// Date of the form's load in short date format; every song, artist and album added in the
        /// run gets this same DateAdded.
        /// </summary>
        public string CurrentDate;
        public DateTime CurrentDateTime;
        /// <summary>
        /// "Y" when the file's last-write time text differs from the stored one, which causes the
        /// song to be rebuilt.
        /// </summary>
        string strSongMp3TagModified;
        string strModifiedSong;
        /// <summary>
        /// Set to "Y" only around the USLT call to CleanUpFrame, so that lyrics keep non-ASCII
        /// characters and quotes.
        /// </summary>
        string strLyricsFrame = "";
        /// <summary>
        /// User option text; only the value "True" turns on play-count saving in Load and the
        /// play-count steps after the scan.
        /// </summary>
        public string savePlayCountHistory;

        /// <summary>
        /// Current album folder. ProcessJpeg reads it after the folder's mp3 files are done, so it
        /// must still point to the same folder.
        /// </summary>
        DirectoryInfo diAlbum;
        /// <summary>
        /// Dj comments folder, searched for .wav files after the scan.
        /// </summary>
        DirectoryInfo diDjComments;

        #region Form Variables
        /// <summary>
        /// Controls built by InitializeComponent. The Start handler disables btnStart, btnBack and
        /// grpHowToBuild for the whole scan, and lblPath shows the file in progress.
        /// </summary>
        private System.Windows.Forms.Panel pnlBuildMusicCollection;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnlBuild;
        private System.Windows.Forms.GroupBox grpHowToBuild;
        private System.Windows.Forms.RadioButton rdoFullBuild;
        private System.Windows.Forms.RadioButton rdoUpdate;
        private System.Windows.Forms.Label lblBuildMusicCollection;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblPath;
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Only builds the controls; paths, options and lookup tables are loaded in the Load
        /// handler, after the controls exist.
        /// </summary>
        public BuildMusicCollection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first shows, and its order matters. The colour scheme needs the
        /// panels built, the folder paths must be read before Directory.GetDirectories, the user
        /// options before the play-count call, and the lookup tables and placeholder covers before
        /// any file is parsed.
        /// </summary>
        private void BuildMusicCollection_Load(object sender, System.EventArgs e)
        {
            // The title shows the form's Name, which the designer sets to "BuildMusicCollection".
            this.Text = "Dj Joox  (" + this.Name + ")";

            //Determine screen height and width
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            // Size is a value type, so the copy is changed and then assigned back; the form then
            // covers the whole working area from the top-left corner.
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            // With the control box, minimize and maximize removed, the form can be left only
            // through Back or the end of a build.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);

            //Set color theme
            GetColorScheme();

            // Sets savePlayCountHistory, which decides the play-count action below.
            UserOptions();

            //Get music path & populate MusicFolderList array
            intPathOptionNumber = 1;
            // spdGetPath reads intPathOptionNumber, so the option must be set before each call.
            spdGetPath();
            MusicFolderName = strPath;

            //Get dj comment path
            intPathOptionNumber = 2;
            // If this call returns DBNull, strPath still holds the music root, and that root then
            // also becomes the comments path.
            spdGetPath();
            strPathToComments = strPath;

            // Checking this raises rdoUpdate_CheckedChanged, so UpdateOrFullBuild starts as "U".
            rdoUpdate.Checked = true;

            // The two-letter code is passed as-is to the ManagePlayCount procedure, which decides
            // what it does.
            if (savePlayCountHistory == "True")
            {
                PlayCountAction = "CO";
            }
            else
            {
                PlayCountAction = "CL";
            }
            ManagePlayCount(PlayCountAction);

            //Populate MusicFolderList array
            MusicFolderList = Directory.GetDirectories(MusicFolderName);

            // Genre names must be loaded before ReadID3V1 calls GetGenre.
            LoadGenreTable();

            // ParseBitrateIndex and ParseSamplingRate look up these tables, so they must be filled
            // before the first file is read.
            LoadBitRateTables();
            LoadSamplingRateTables();

            // The placeholder covers are made once here and reused for every insert without a real
            // cover.
            ImageNotFoundAlbumCover();

            CurrentDateTime = DateTime.Now;
            CurrentDate = CurrentDateTime.ToString("d");
        }

        /// <summary>
        /// Loads the colour scheme, puts the outer bitmap on the form and the inner one on both
        /// panels, all stretched, and keeps the RGB parts.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme pGetColors = new GetColorScheme();
            pGetColors.GetColors();

            //Set form background colors
            bmOuterBackground = pGetColors.bmOuterBackground;
            bmInnerBackground = pGetColors.bmInnerBackground;
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBuild.BackgroundImage = bmInnerBackground;
            pnlBuild.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBuildMusicCollection.BackgroundImage = bmInnerBackground;
            pnlBuildMusicCollection.BackgroundImageLayout = ImageLayout.Stretch;

            //Set color theme in rgb
            intRedHex = pGetColors.intRedHex;
            intGreenHex = pGetColors.intGreenHex;
            intBlueHex = pGetColors.intBlueHex;
        }

        /// <summary>
        /// Runs the GetPath procedure with intPathOptionNumber and stores the Char(300) output in
        /// strPath. A DBNull result leaves strPath unchanged; the connection is closed in finally,
        /// and any exception goes on to the caller.
        /// </summary>
        public void spdGetPath()
        {
            SqlConnection myConnection = null;
            try
            {
                // Each database method opens its own connection from the same named connection
                // string and closes it when it is done.
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("GetPath", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@OptionNumber", SqlDbType.Int, 8);
                myCommand.Parameters["@OptionNumber"].Value = intPathOptionNumber;
                myCommand.Parameters.Add("@Path", SqlDbType.Char, 300);
                myCommand.Parameters["@Path"].Direction = ParameterDirection.Output;
                myCommand.ExecuteNonQuery();
                if (myCommand.Parameters["@Path"].Value != System.DBNull.Value)
                {
                    strPath = (string)myCommand.Parameters["@Path"].Value;
                }
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Reads the user options through GetUserOptions and keeps only the play-count setting.
        /// </summary>
        public void UserOptions()
        {
            GetUserOptions options = new GetUserOptions();
            options.GetOptions();

            savePlayCountHistory = options.strSavePlaycountHistory;
        }

        /// <summary>
        /// Sends one two-character action code to the ManagePlayCount procedure; no result is read
        /// back.
        /// </summary>
        private void ManagePlayCount(string playCountAction)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("ManagePlayCount", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@PlayCountAction", SqlDbType.Char, 2);
                myCommand.Parameters["@PlayCountAction"].Value = playCountAction;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Fills GenreTable from every row of CompleteGenre. Hashtable.Add throws on a repeated
        /// key, so two rows with the same trimmed GenreNumber would stop Load with an exception.
        /// </summary>
        private void LoadGenreTable()
        {
            GenreQueryString = "select * from CompleteGenre order by GenreNumber Asc";

            // The using block disposes the connection even when reading fails.
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(GenreQueryString, connection);
                connection.Open();

                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Both values are trimmed so that padded column text still matches the keys
                    // ReadID3V1 builds.
                    GenreTable.Add(System.Convert.ToString(reader["GenreNumber"]).Trim(), System.Convert.ToString(reader["GenreText"]).Trim());
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Fills the nine bit-rate tables. Keys are the bit-rate index as the 4-character binary
        /// text IsValidHeader cuts from the header, and values are kbps as text. Example: Version 1
        /// Layer III with index "1001" gives "128".
        /// </summary>
        private void LoadBitRateTables()
        {
            //MPEG Bitrates for Version 1, Layers I, II, III
            MPEGBitRateV1LI.Add("0001", "32");
            MPEGBitRateV1LI.Add("0010", "64");
            MPEGBitRateV1LI.Add("0011", "96");
            MPEGBitRateV1LI.Add("0100", "128");
            MPEGBitRateV1LI.Add("0101", "160");
            MPEGBitRateV1LI.Add("0110", "192");
            MPEGBitRateV1LI.Add("0111", "224");
            MPEGBitRateV1LI.Add("1000", "256");
            MPEGBitRateV1LI.Add("1001", "288");
            MPEGBitRateV1LI.Add("1010", "320");
            MPEGBitRateV1LI.Add("1011", "352");
            MPEGBitRateV1LI.Add("1100", "384");
            MPEGBitRateV1LI.Add("1101", "416");
            MPEGBitRateV1LI.Add("1110", "448");

            // Version 1, Layer II.
            MPEGBitRateV1LII.Add("0001", "32");
            MPEGBitRateV1LII.Add("0010", "48");
            MPEGBitRateV1LII.Add("0011", "56");
            MPEGBitRateV1LII.Add("0100", "64");
            MPEGBitRateV1LII.Add("0101", "80");
            MPEGBitRateV1LII.Add("0110", "96");
            MPEGBitRateV1LII.Add("0111", "112");
            MPEGBitRateV1LII.Add("1000", "128");
            MPEGBitRateV1LII.Add("1001", "160");
            MPEGBitRateV1LII.Add("1010", "192");
            MPEGBitRateV1LII.Add("1011", "224");
            MPEGBitRateV1LII.Add("1100", "256");
            MPEGBitRateV1LII.Add("1101", "320");
            MPEGBitRateV1LII.Add("1110", "384");

            // Version 1, Layer III.
            MPEGBitRateV1LIII.Add("0001", "32");
            MPEGBitRateV1LIII.Add("0010", "40");
            MPEGBitRateV1LIII.Add("0011", "48");
            MPEGBitRateV1LIII.Add("0100", "56");
            MPEGBitRateV1LIII.Add("0101", "64");
            MPEGBitRateV1LIII.Add("0110", "80");
            MPEGBitRateV1LIII.Add("0111", "96");
            MPEGBitRateV1LIII.Add("1000", "112");
            MPEGBitRateV1LIII.Add("1001", "128");
            MPEGBitRateV1LIII.Add("1010", "160");
            MPEGBitRateV1LIII.Add("1011", "192");
            MPEGBitRateV1LIII.Add("1100", "224");
            MPEGBitRateV1LIII.Add("1101", "256");
            MPEGBitRateV1LIII.Add("1110", "320");

            //MPEG Bitrates for Version 2, Layers I, II, III
            MPEGBitRateV2LI.Add("0001", "32");
            MPEGBitRateV2LI.Add("0010", "48");
            MPEGBitRateV2LI.Add("0011", "56");
            MPEGBitRateV2LI.Add("0100", "64");
            MPEGBitRateV2LI.Add("0101", "80");
            MPEGBitRateV2LI.Add("0110", "96");
            MPEGBitRateV2LI.Add("0111", "112");
            MPEGBitRateV2LI.Add("1000", "128");
            MPEGBitRateV2LI.Add("1001", "144");
            MPEGBitRateV2LI.Add("1010", "160");
            MPEGBitRateV2LI.Add("1011", "176");
            MPEGBitRateV2LI.Add("1100", "192");
            MPEGBitRateV2LI.Add("1101", "224");
            MPEGBitRateV2LI.Add("1110", "256");

            // Version 2, Layer II. The same values are used for Version 2 Layer III and for
            // Version 2.5 Layers II and III.
            MPEGBitRateV2LII.Add("0001", "8");
            MPEGBitRateV2LII.Add("0010", "16");
            MPEGBitRateV2LII.Add("0011", "24");
            MPEGBitRateV2LII.Add("0100", "32");
            MPEGBitRateV2LII.Add("0101", "40");
            MPEGBitRateV2LII.Add("0110", "48");
            MPEGBitRateV2LII.Add("0111", "56");
            MPEGBitRateV2LII.Add("1000", "64");
            MPEGBitRateV2LII.Add("1001", "80");
            MPEGBitRateV2LII.Add("1010", "96");
            MPEGBitRateV2LII.Add("1011", "112");
            MPEGBitRateV2LII.Add("1100", "128");
            MPEGBitRateV2LII.Add("1101", "144");
            MPEGBitRateV2LII.Add("1110", "160");

            MPEGBitRateV2LIII.Add("0001", "8");
            MPEGBitRateV2LIII.Add("0010", "16");
            MPEGBitRateV2LIII.Add("0011", "24");
            MPEGBitRateV2LIII.Add("0100", "32");
            MPEGBitRateV2LIII.Add("0101", "40");
            MPEGBitRateV2LIII.Add("0110", "48");
            MPEGBitRateV2LIII.Add("0111", "56");
            MPEGBitRateV2LIII.Add("1000", "64");
            MPEGBitRateV2LIII.Add("1001", "80");
            MPEGBitRateV2LIII.Add("1010", "96");
            MPEGBitRateV2LIII.Add("1011", "112");
            MPEGBitRateV2LIII.Add("1100", "128");
            MPEGBitRateV2LIII.Add("1101", "144");
            MPEGBitRateV2LIII.Add("1110", "160");

            //MPEG Bitrates for Version 2.5, Layers I, II, III
            MPEGBitRateV25LI.Add("0001", "32");
            MPEGBitRateV25LI.Add("0010", "48");
            MPEGBitRateV25LI.Add("0011", "56");
            MPEGBitRateV25LI.Add("0100", "64");
            MPEGBitRateV25LI.Add("0101", "80");
            MPEGBitRateV25LI.Add("0110", "96");
            MPEGBitRateV25LI.Add("0111", "112");
            MPEGBitRateV25LI.Add("1000", "128");
            MPEGBitRateV25LI.Add("1001", "144");
            MPEGBitRateV25LI.Add("1010", "160");
            MPEGBitRateV25LI.Add("1011", "176");
            MPEGBitRateV25LI.Add("1100", "192");
            MPEGBitRateV25LI.Add("1101", "224");
            MPEGBitRateV25LI.Add("1110", "256");

            MPEGBitRateV25LII.Add("0001", "8");
            MPEGBitRateV25LII.Add("0010", "16");
            MPEGBitRateV25LII.Add("0011", "24");
            MPEGBitRateV25LII.Add("0100", "32");
            MPEGBitRateV25LII.Add("0101", "40");
            MPEGBitRateV25LII.Add("0110", "48");
            MPEGBitRateV25LII.Add("0111", "56");
            MPEGBitRateV25LII.Add("1000", "64");
            MPEGBitRateV25LII.Add("1001", "80");
            MPEGBitRateV25LII.Add("1010", "96");
            MPEGBitRateV25LII.Add("1011", "112");
            MPEGBitRateV25LII.Add("1100", "128");
            MPEGBitRateV25LII.Add("1101", "144");
            MPEGBitRateV25LII.Add("1110", "160");

            MPEGBitRateV25LIII.Add("0001", "8");
            MPEGBitRateV25LIII.Add("0010", "16");
            MPEGBitRateV25LIII.Add("0011", "24");
            MPEGBitRateV25LIII.Add("0100", "32");
            MPEGBitRateV25LIII.Add("0101", "40");
            MPEGBitRateV25LIII.Add("0110", "48");
            MPEGBitRateV25LIII.Add("0111", "56");
            MPEGBitRateV25LIII.Add("1000", "64");
            MPEGBitRateV25LIII.Add("1001", "80");
            MPEGBitRateV25LIII.Add("1010", "96");
            MPEGBitRateV25LIII.Add("1011", "112");
            MPEGBitRateV25LIII.Add("1100", "128");
            MPEGBitRateV25LIII.Add("1101", "144");
            MPEGBitRateV25LIII.Add("1110", "160");
        }

        /// <summary>
        /// Fills the sampling-rate tables, keyed by the 2-bit field, with values in Hz as text.
        /// Example: Version 1 with "01" gives "48000".
        /// </summary>
        private void LoadSamplingRateTables()
        {
            //Sampling Rates for Versions 1, 2, 2.5
            //Version 1
            MPEGSamplingRateV1.Add("00", "44100");
            MPEGSamplingRateV1.Add("01", "48000");
            MPEGSamplingRateV1.Add("10", "44100");

            //Version 2
            MPEGSamplingRateV2.Add("00", "22050");
            MPEGSamplingRateV2.Add("01", "24000");
            MPEGSamplingRateV2.Add("10", "16000");

            //Version 2.5
            MPEGSamplingRateV25.Add("00", "11025");
            MPEGSamplingRateV25.Add("01", "12000");
            MPEGSamplingRateV25.Add("10", "8000");

        }

        /// <summary>
        /// Makes the large and small placeholder covers from a fixed file name through
        /// CreateAlbumCover and keeps their byte arrays.
        /// </summary>
        public void ImageNotFoundAlbumCover()
        {
            ImageNotFoundPictureFilename = "Cd_AlbumCoverNotFound.jpg";

            CreateAlbumCover ImageNotFoundAlbumCoverLarge = new CreateAlbumCover(ImageNotFoundPictureFilename, widthLarge, heightLarge);
            ImageNotFoundAlbumCoverByteArray = ImageNotFoundAlbumCoverLarge.PictureByteArray;

            CreateAlbumCover ImageNotFoundAlbumCoverSmall = new CreateAlbumCover(ImageNotFoundPictureFilename, widthSmall, heightSmall);
            ImageNotFoundAlbumCoverByteArraySmall = ImageNotFoundAlbumCoverSmall.PictureByteArray;
        }

        /// <summary>
        /// Keeps UpdateOrFullBuild in step with the radio buttons; btnStart_Click sets it again
        /// from rdoFullBuild before it uses the value.
        /// </summary>
        private void rdoUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoUpdate.Checked)
            {
                UpdateOrFullBuild = "U";
            }
        }

        private void rdoFullBuild_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoFullBuild.Checked)
            {
                UpdateOrFullBuild = "F";
            }
        }

        /// <summary>
        /// Runs the whole build on the UI thread. Each mp3 in each album folder is checked against
        /// the database and rebuilt only if it is new or has changed, and a folder's covers are
        /// settled after its files. The cleanup and table-rebuild procedures then run in a fixed
        /// order, and the form closes.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // These controls stay disabled for the rest of the run, and the form closes at the
            // end. Without this, Application.DoEvents below could let a second click start a
            // nested build.
            btnStart.Enabled = false;
            btnBack.Enabled = false;
            grpHowToBuild.Enabled = false;

            //0) Determine whether this is a full build or an update
            if (rdoFullBuild.Checked)
            {
                UpdateOrFullBuild = "F";
            }
            else
            {
                UpdateOrFullBuild = "U";
            }
            // ClearTables runs once, before any folder is read, with the mode chosen here.
            ClearTables(UpdateOrFullBuild);

            // Each subfolder of the music root is an artist folder; mp3 files placed directly in
            // the root or in an artist folder are not read.
            for (int i = 0; i < MusicFolderList.Length; i++)
            {
                ArtistFolderName = MusicFolderList[i];

                //Populate ArtistFolderList array
                ArtistFolderList = Directory.GetDirectories(ArtistFolderName);

                // Each subfolder of the artist folder is an album folder; its own subfolders are
                // not searched.
                for (int j = 0; j < ArtistFolderList.Length; j++)
                {
                    AlbumFolderName = ArtistFolderList[j];

                    diAlbum = new DirectoryInfo(AlbumFolderName);

                    // Only mp3 files directly in the album folder are read.
                    FileInfo[] Files = diAlbum.GetFiles("*.mp3");

                    // Reset per folder, so an embedded picture found in one file serves the rest
                    // of the folder.
                    HasEmbeddedPicture = false;

                    foreach (FileInfo fileInfo in Files)
                    {
                        // Clears the previous file's tag values and the prior dates before
                        // spdCheckIfSongExists refills them.
                        InitializeFieldsAndFlags();

                        filename = fileInfo.FullName;

                        // Sets SongExists and the stored dates; the returned string is not used,
                        // only the fields are.
                        spdCheckIfSongExists(filename);

                        // File times are kept as culture-formatted text and compared as text with
                        // what an earlier run stored.
                        strCreationDate = File.GetCreationTime(filename).ToString();
                        strLastAccessedDate = File.GetLastAccessTime(filename).ToString();
                        strModifiedDate = File.GetLastWriteTime(filename).ToString();
                        strModifiedSong = filename.Trim();

                        // When CheckIfSongExists returns no stored date, the prior date stays
                        // empty, so this test succeeds and DeleteModifiedSong runs for that path
                        // too.
                        if (strModifiedDate.Trim() != strPriorModifiedDate.Trim())
                        {
                            strSongMp3TagModified = "Y";
                            DeleteModifiedSong();
                        }
                        else
                        {
                            strSongMp3TagModified = "N";
                        }

                        // DoEvents lets the label repaint while the scan blocks the UI thread.
                        lblPath.Text = fileInfo.FullName;
                        Application.DoEvents();

                        //For efficiency, we'll build the song only if it passed the following tests:
                        //If the song does not exist in the collection, or
                        //If the song was in the collection prior to this run, but the MP3 tag has been modified
                        if (SongExists == "N" || strSongMp3TagModified == "Y")
                        {
                            // ReadID3V2 fills the tag and header fields, SongLength turns them
                            // into seconds, and BuildSongTable inserts the row and chooses
                            // ArtistToUse and AlbumToUse, which the two checks below need.
                            ReadID3V2(filename);
                            SongLength();
                            BuildSongTable();
                            spdCheckIfArtistExists(ArtistToUse);
                            // The artist row is added only when CheckIfArtistExists did not return
                            // 0.
                            if (ArtistExists == "N")
                            {
                                BuildArtistTable();
                            }
                            spdCheckIfAlbumExists(ArtistToUse, AlbumToUse);
                            // The album row is added with the genre, decade and cover of the first
                            // song that introduces it.
                            if (AlbumExists == "N")
                            {
                                BuildAlbumTable();
                            }
                        }
                    }

                    //If there are no embedded pictures, process Jpegs found in the current folder
                    if (HasEmbeddedPicture == false && SongExists == "N")
                    {
                        // Runs only for a folder without an embedded picture. SongExists here is
                        // the value left by the folder's last mp3, or by an earlier folder when
                        // this one has none.
                        ProcessJpeg();
                    }
                    //If we found either embedded pictures or folder pictures, update album and song tables
                    //We can update AlbumTable and SongTable only if we successfully built SongTable and AlbumTable
                    if ((FoundPictureInFolder == true || HasEmbeddedPicture == true) && SongExists == "N" && AlbumToUse != "Unknown album")
                    {
                        // Writes the cover to the album row and to every song row that matches the
                        // last processed song's ArtistToUse and AlbumToUse. Songs in the folder
                        // with other tag values keep the cover they were inserted with.
                        UpdateAlbumTable();
                        UpdateSongTable();
                    }
                }
            }

            //Rebuild Playcounthistory table
            if (savePlayCountHistory == "True")
            {
                // With history saving on, the "UP" action runs before "DL".
                PlayCountAction = "UP";
                ManagePlayCount(PlayCountAction);
                PlayCountAction = "DL";
                ManagePlayCount(PlayCountAction);
            }

            // The dj comment flags are cleared before the .wav files on disk are registered again,
            // and the two removal procedures then run, songs first.
            spdClearDjCommentFlag();
            ReadDjComments();
            spdDeleteRemovedSongs();
            spdDeleteRemovedArtistGenreDecade();

            //Tables used to display the tree on form MakeGenrePlaylist
            spdLoadGenreTable();
            spdLoadDecadeTable();
            //Tables used to load playlists
            spdLoadPlaylistTables();
            //Tables used for auto-dj
            spdLoadAutoDjTables();
            // The form closes itself after the last table rebuild.
            Close();
        }

        /// <summary>
        /// Passes the build mode to the ClearTables procedure, which decides what is cleared for
        /// each mode.
        /// </summary>
        private void ClearTables(string updateOrFullBuild)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString"));
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("ClearTables", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@UpdateOrFullBuild", SqlDbType.Char, 1);
                myCommand.Parameters["@UpdateOrFullBuild"].Value = updateOrFullBuild;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Deletes the stored song for strModifiedSong, the trimmed path of the current file, so
        /// that BuildSongTable can insert it again.
        /// </summary>
        private void DeleteModifiedSong()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString"));
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("DeleteModifiedSong", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@ModifiedSong", SqlDbType.Char, 300);
                myCommand.Parameters["@ModifiedSong"].Value = strModifiedSong;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Resets the per-song tag, flag and date fields. Frame-header values such as
        /// intBitRateFrequencyIndex, intSampleRateFrequencyIndex and DivisorForSongLength are not
        /// reset, so they keep the last file's values until a new header overwrites them;
        /// HasEmbeddedPicture and the cover arrays are also left alone.
        /// </summary>
        private void InitializeFieldsAndFlags()
        {
            //Used to reset values when reading tags for next song
            FoundPictureInFolder = false;
            TitleV1 = "";
            ArtistV1 = "";
            AlbumV1 = "";
            YearV1 = "";
            GenreV1 = "";
            GenreName = "";
            TrackV1 = 0;
            hasV1Tag = false;
            TitleV2 = "";
            ArtistV2 = "";
            AlbumV2 = "";
            YearV2 = "";
            GenreV2 = "";
            TrackV2 = 0;
            strTrackV2 = "";
            LyricsV2 = "";
            LengthV2 = 0;
            strLengthV2 = "";
            hasV2Tag = false;
            FrameHeaderFlag = false;
            VBRFlag = false;
            AverageBitRate = 0;
            MajorVersion = 0;
            MinorVersion = 0;
            strLyricsFrame = "";
            strCreationDate = "";
            strLastAccessedDate = "";
            strModifiedDate = "";
            strPriorCreationDate = "";
            strPriorLastAccessedDate = "";
            strPriorModifiedDate = "";
            strSongMp3TagModified = "";
            strModifiedSong = "";
        }

        /// <summary>
        /// Calls CheckIfSongExists for a path: a return value of 0 sets SongExists to "Y", anything
        /// else to "N". The three stored dates come back as Char(30) outputs, and only non-DBNull
        /// values overwrite the empty prior-date fields.
        /// </summary>
        private string spdCheckIfSongExists(string songPath)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("CheckIfSongExists", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@PathToSong", SqlDbType.Char, 300);
                myCommand.Parameters["@PathToSong"].Value = songPath;
                myCommand.Parameters.Add("@PriorCreationDate", SqlDbType.Char, 30);
                myCommand.Parameters["@PriorCreationDate"].Direction = ParameterDirection.Output;
                myCommand.Parameters.Add("@PriorModifiedDate", SqlDbType.Char, 30);
                myCommand.Parameters["@PriorModifiedDate"].Direction = ParameterDirection.Output;
                myCommand.Parameters.Add("@PriorLastAccessedDate", SqlDbType.Char, 30);
                myCommand.Parameters["@PriorLastAccessedDate"].Direction = ParameterDirection.Output;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.ExecuteNonQuery();
                SongExistsReturnedVal = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                if (SongExistsReturnedVal == 0)
                {
                    SongExists = "Y";
                }
                else
                {
                    SongExists = "N";
                }
                if (myCommand.Parameters["@PriorCreationDate"].Value != System.DBNull.Value)
                {
                    strPriorCreationDate = (string)myCommand.Parameters["@PriorCreationDate"].Value;
                }
                if (myCommand.Parameters["@PriorModifiedDate"].Value != System.DBNull.Value)
                {
                    strPriorModifiedDate = (string)myCommand.Parameters["@PriorModifiedDate"].Value;
                }
                if (myCommand.Parameters["@PriorLastAccessedDate"].Value != System.DBNull.Value)
                {
                    strPriorLastAccessedDate = (string)myCommand.Parameters["@PriorLastAccessedDate"].Value;
                }
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
            return SongExists;
        }

        /// <summary>
        /// Reads the ID3v2 tag, the first MPEG frame header, any Xing VBR count and, when fields
        /// are still missing, the ID3v1 tag.
        /// </summary>
        private void ReadID3V2(string FileName)
        {
            //Open the file for reading
            FileStream fstr = new FileStream(FileName, FileMode.Open, FileAccess.Read);

            //Get file size
            FileSize = Convert.ToInt32(fstr.Length);

            //Create a binary reader to allow reading of raw data
            BinaryReader brStream = new BinaryReader(fstr, System.Text.Encoding.ASCII);

            // The first three bytes are compared with "ID3" further down. The bytes after them are
            // read unconditionally; a file without an ID3v2 header gets no tag size from them below.
            string strID3Tag = new string(brStream.ReadChars(3));

            // Bytes 4 and 5 of an ID3v2 header are the version. Each read is wrapped, so a file
            // shorter than that does not stop the parse.
            try { MajorVersion = Convert.ToInt32(brStream.ReadByte()); }
            catch { }
            try { MinorVersion = Convert.ToInt32(brStream.ReadByte()); }
            catch { }

            // The flags byte is read only to move past it.
            try { string strTagFlags = Convert.ToString(brStream.ReadByte()); }
            catch { }

            try
            {
                //Obtain 4 bytes for the tag size
                char[] chrTagSize = brStream.ReadChars(4);
                // MakeSynchsafeInt writes newTagSize itself, and its return value is not used. The
                // reader decodes with ASCII, which turns bytes of 128 and above into '?', but
                // valid synchsafe size bytes stay below 128.
                MakeSynchsafeInt(chrTagSize);
            }
            catch { }

            // Without an ID3v2 header those bytes were audio: the file is read again from its start as
            // a tag of size 0, so the first frame header lies in the 10 bytes buffered below.
            if (!strID3Tag.Equals("ID3"))
            {
                newTagSize = 0;
                fstr.Position = 0;
            }

            // Example: size bytes 00 00 02 01 give a tag of 257 bytes, so TagLength is 267.
            TagLength = Convert.ToInt32(newTagSize + 10);
            RestOfTagLength = FileSize - TagLength;

            //Create a byte array to use for storing basic info from the frame header of the rest of the mp3
            byte[] chrBuffer = new byte[TagLength];

            //Read up to specified max bytes from the file into an array
            brStream.Read(chrBuffer, 0, TagLength);

            long lngFrameStart = fstr.Position;

            // The frame header, Xing and ID3v1 reading below run for every file. Without an ID3v2
            // header the buffer holds only the first 10 audio bytes, so no tag frame is found.
            if (!strID3Tag.Equals("ID3"))
            {
                hasV2Tag = false;
            }
            else
            {
                hasV2Tag = true;
            }

            try
            {
                //Verify the header is valid
                byte[] buffer = this.en1252.GetBytes(this.en1252.GetString(chrBuffer));
                // Both strings are 1252 text of the same bytes, so character positions in
                // dataString match offsets in buffer.
                string dataString = (this.en1252.GetString(buffer));

                // For a tagged file the buffer starts after the 10-byte header but is TagLength
                // long, so it holds the tag body plus the first 10 bytes after it.
                // ParseFrameHeader scans from the end, so it tests those bytes first.
                if (!FrameHeaderFlag)
                {
                    ParseFrameHeader(buffer);
                }

                // ParseID3V2 must follow ParseFrameHeader, because a Xing frame found in the tag
                // text is converted using the sampling rate and layer divisor set by the header
                // parse. Any exception here abandons the remaining tag frames without notice.
                ParseID3V2(dataString);
            }
            catch { }

            //Get VBR bytes if not already output from encoder (if absent, must calculate from FileSize)
            //A tag size past the end of the file leaves nothing to search
            if (VBRFlag == false && RestOfTagLength > 0)
            {
                // Loads the rest of the file into one array and searches it as 1252 text for the
                // Xing marker.
                byte[] chrRestOfFile = new byte[RestOfTagLength];
                byte[] VBRBytes = new byte[12];

                // fstr is already past the buffered bytes, so the read starts there and stops at
                // the end of the file.
                fstr.Read(chrRestOfFile, 0, RestOfTagLength);
                byte[] VBRBuffer = this.en1252.GetBytes(this.en1252.GetString(chrRestOfFile));
                string VBRdataString = (this.en1252.GetString(VBRBuffer));
                int VBRStart = VBRdataString.IndexOf("Xing");

                if (VBRStart != -1)
                {
                    // Takes the marker plus 8 more bytes, which is enough for ParseVBR to reach
                    // the frame count in bytes 8 to 11.
                    System.Array.Copy(VBRBuffer, VBRStart, VBRBytes, 0, 12);
                    ParseVBR(VBRBytes);
                }
            }

            //Check if need to read using the 128 byte ID3V1.1 tag
            HaveAllID3V1Fields();
            // Any missing V2 field, including a track of 0, sends the parse to the 128-byte
            // trailer. The V1 values are only fallbacks, so reading them while V2 holds a value
            // changes nothing.
            if (!HaveAllID3V1Fields())
            {
                byte[] chrID3V1Buffer = new byte[128];
                //Move to where we expect the id3v1 tag to be
                brStream.BaseStream.Seek(-128, SeekOrigin.End);
                //Read our version one tag
                brStream.Read(chrID3V1Buffer, 0, 128);
                byte[] Id3V1buffer1252 = this.en1252.GetBytes(this.en1252.GetString(chrID3V1Buffer));
                ReadID3V1(Id3V1buffer1252);
            }

            fstr.Close();
        }

        /// <summary>
        /// Decodes the 4-byte ID3v2 size at 7 bits per byte, dropping each top bit, most
        /// significant byte first. Example: 00 00 02 01 gives (2 &lt;&lt; 7) | 1 = 257; four bytes
        /// hold at most 28 bits.
        /// </summary>
        private ulong MakeSynchsafeInt(char[] tagSize)
        {
            newTagSize = 0;
            // process each byte from most significant to least
            for (int i = 0; i < tagSize.Length; i++)
            {
                newTagSize <<= 7;
                newTagSize |= (ulong)tagSize[i] & 0x7F;
            }
            return newTagSize;
        }

        /// <summary>
        /// Finds the MPEG frame header by sliding a 4-byte window backward from the end of the
        /// buffer until IsValidHeader accepts it or the window reaches the start. It then decodes
        /// the fields of the last window tested, valid or not, and sets FrameHeaderFlag and
        /// FrameHeaderHex only when that window is valid.
        /// </summary>
        private void ParseFrameHeader(byte[] bytHeader)
        {
            FrameHeaderFlag = false;

            // Starting at the length makes the first window end on the last byte.
            intPosition = bytHeader.Length;
            do
            {
                intPosition--;

                try
                {
                    //Verify the frame header is valid
                    //The Synch Info (sync) is set to <111111111111>, assumed to be 11 bits of ones
                    FrameHeaderFirstByte = Convert.ToString(bytHeader[intPosition - 3], 2).PadLeft(8, '0');
                    FrameHeaderSecondByte = Convert.ToString(bytHeader[intPosition - 2], 2).PadLeft(8, '0');
                    FrameHeaderThirdByte = Convert.ToString(bytHeader[intPosition - 1], 2).PadLeft(8, '0');
                    FrameHeaderFourthByte = Convert.ToString(bytHeader[intPosition], 2).PadLeft(8, '0');
                    FrameHeaderFullBytes = FrameHeaderFirstByte + FrameHeaderSecondByte + FrameHeaderThirdByte + FrameHeaderFourthByte;
                }
                catch { }
            }
            while (!IsValidHeader(FrameHeaderFullBytes) && intPosition != TagLength && intPosition > 3);

            // These decoders read the slice fields that IsValidHeader left from the final window.
            // Version and layer must be decoded first, because the bit-rate and sampling lookups
            // use their names.
            ParseMPEGVersion();
            ParseLayerDescription();
            ParseProtectionBit();
            ParseBitrateIndex();
            ParseSamplingRate();
            ParsePaddingBit();
            ParseChannelMode();
            ParseEmphasis();

            try
            {
                if (IsValidHeader(FrameHeaderFullBytes) == true)
                {
                    FrameHeaderFlag = true;
                    // With the top bit set, the 32 bits convert to a negative Int32, and hex
                    // formatting of that value still gives all 8 digits, e.g. "fffb9064" for FF FB
                    // 90 64.
                    FrameHeaderHex = Convert.ToString(Convert.ToInt32(FrameHeaderFullBytes, 2), 16);
                }
            }
            catch { }
        }

        /// <summary>
        /// Splits the tag text in front of each listed frame ID using zero-width lookaheads, so
        /// each piece begins with its ID, then copies the wanted frames into the V2 fields. Text
        /// inside a frame that contains one of these IDs also starts a new piece.
        /// </summary>
        private void ParseID3V2(string ID3V2Frames)
        {
            //Separate out the frames
            string strPattern = @"(?=AENC)|(?=APIC)|(?=COMM)|(?=COMR)|(?=ENCR)|(?=EQUA)|(?=ETCO)|(?=GEOB)|(?=GRID)|(?=IPLS)|(?=LINK)|(?=MCDI)|(?=MLLT)|(?=OWNE)|(?=PRIV)|(?=PCNT)|(?=POPM)|(?=POSS)|(?=RBUF)|(?=RVAD)|(?=RVRB)|(?=SYLT)|(?=SYTC)|(?=TALB)|(?=TBPM)|(?=TCOM)|(?=TCON)|(?=TCOP)|(?=TDAT)|(?=TDLY)|(?=TENC)|(?=TEXT)|(?=TFLT)|(?=TIME)|(?=TIT1)|(?=TIT2)|(?=TIT3)|(?=TKEY)|(?=TLAN)|(?=TLEN)|(?=TMED)|(?=TOAL)|(?=TOFN)|(?=TOLY)|(?=TOPE)|(?=TORY)|(?=TOWN)|(?=TPE1)|(?=TPE2)|(?=TPE3)|(?=TPE4)|(?=TPOS)|(?=TPUB)|(?=TRCK)|(?=TRDA)|(?=TRSN)|(?=TRSO)|(?=TSIZ)|(?=TSRC)|(?=TSSE)|(?=TYER)|(?=TXXX)|(?=UFID)|(?=USER)|(?=USLT)|(?=WCOM)|(?=WCOP)|(?=WOAF)|(?=WOAR)|(?=WOAS)|(?=WORS)|(?=WPAY)|(?=WPUB)|(?=WXXX)|(?=Xing)|(?=3DI)|(?=NCON)";
            string[] strFrames = Regex.Split(ID3V2Frames, strPattern);

            //Parse strings and save identified data
            foreach (string strFrame in strFrames)
            {
                // Contains is used, so a piece that matches several checks is handled by each of
                // them. When a frame ID occurs in more than one piece, the last piece wins.
                if (strFrame.Contains("TIT2"))
                {
                    TitleV2 = CleanUpFrame(strFrame);
                }
                if (strFrame.Contains("TPE1"))
                {
                    ArtistV2 = CleanUpFrame(strFrame);
                }
                if (strFrame.Contains("TALB"))
                {
                    AlbumV2 = CleanUpFrame(strFrame);
                }
                // Example: a year frame reading "(1999)" ends up as "1999"; BuildSongTable takes
                // the first three digits for the decade.
                if (strFrame.Contains("TYER"))
                {
                    YearV2 = CleanUpFrame(strFrame);
                    //Strip out non-numeric chars
                    YearV2 = System.Text.RegularExpressions.Regex.Replace(YearV2, @"\D", string.Empty);
                }
                if (strFrame.Contains("TCON"))
                {
                    // The genre is kept as text and accepted later only if the CheckGenre
                    // procedure knows it.
                    GenreV2 = CleanUpFrame(strFrame);
                }
                if (strFrame.Contains("TRCK"))
                {
                    strTrackV2 = CleanUpFrame(strFrame);

                    if (System.Text.RegularExpressions.Regex.IsMatch(strTrackV2, @"^\d+$"))
                    {
                        TrackV2 = System.Convert.ToInt32(strTrackV2);
                    }
                    else
                    {
                        TrackV2 = 0;
                    }

                }
                if (strFrame.Contains("USLT"))
                {
                    //Tell CleanUp that this is a lyrics frame so that it does NOT remove
                    //all non-ascii characters, so lyrics will display in non-english languages
                    strLyricsFrame = "Y";
                    LyricsV2 = CleanUpFrame(strFrame);
                    // Cleared straight away, so later frames in the same tag are filtered
                    // normally.
                    strLyricsFrame = "";
                }

                // Every piece without TLEN sets LengthV2 back to 0, so a TLEN value survives only
                // when its piece is last. SongLength recomputes the length afterwards either way.
                if (strFrame.Contains("TLEN"))
                {
                    strLengthV2 = CleanUpFrame(strFrame);

                    if (System.Text.RegularExpressions.Regex.IsMatch(strLengthV2, @"^\d+$"))
                    {
                        LengthV2 = System.Convert.ToInt32(strLengthV2);
                    }
                    else
                    {
                        LengthV2 = 0;
                    }
                }
                else
                {
                    LengthV2 = 0;
                }

                //Parse the picture only if no embedded picture has been found yet
                if (!HasEmbeddedPicture)
                {
                    if (strFrame.Contains("APIC"))
                    {
                        // Turns the piece back into bytes with the same single-byte code page that
                        // made it, so the array holds the frame from its ID onward.
                        PictureFrameByteArray = this.en1252.GetBytes(strFrame.Substring(strFrame.IndexOf("APIC")));
                        // The bytes are matched as a hex string, two hex chars per byte. An index
                        // in this string is therefore always even when it starts on a byte
                        // boundary, so a match at an odd index is passed over.
                        string strPictureHex = BitConverter.ToString(PictureFrameByteArray).Replace("-", "");
                        // FFD8FFE0 is the JPEG start-of-image marker followed by an APP0 segment
                        // marker, so only pictures that begin that way are found.
                        int intPictureStart = strPictureHex.IndexOf("FFD8FFE0");
                        while (intPictureStart % 2 == 1) intPictureStart = strPictureHex.IndexOf("FFD8FFE0", intPictureStart + 1);

                        if (intPictureStart != -1)
                        {
                            // Everything from the marker to the end of the piece is kept, so any
                            // bytes after the picture inside the piece come along too.
                            string strJpegHex = strPictureHex.Substring(intPictureStart);

                            int intJpegHexLength = strJpegHex.Length;

                            PictureByteArray = new byte[(intJpegHexLength) / 2];

                            // Each pair of hex characters becomes one byte, e.g. "FFD8" gives 0xFF
                            // and then 0xD8.
                            for (int count = 0; count < intJpegHexLength; count += 2)
                            {
                                PictureByteArray[count / 2] = Convert.ToByte(strJpegHex.Substring(count, 2), 16);
                            }

                            // The large and small thumbnails are made from the same decoded bytes.
                            // Both fill fields, AlbumCoverByteArray and AlbumCoverByteArraySmall, which the
                            // insert and update methods read.
                            CreateLargerImage(PictureByteArray);
                            CreateSmallerImage(PictureByteArray);

                            HasEmbeddedPicture = true;
                        }
                        else
                        {
                            // Without a marker the array is empty, and HasEmbeddedPicture stays
                            // false, so a later APIC piece or file can still supply a picture.
                            PictureByteArray = new byte[0];
                        }
                    }
                }

                if (strFrame.Contains("Xing"))
                {
                    // A Xing marker inside the buffered text is parsed here; the later search of
                    // the rest of the file runs only if none was found.
                    VBRByteArray = this.en1252.GetBytes(strFrame.Substring(strFrame.IndexOf("Xing")));
                    ParseVBR(VBRByteArray);
                }
            }
        }

        /// <summary>
        /// Reads the Xing frame count and derives an average bit rate from it, but only when the
        /// first four bytes match the fixed values tested on the next line. The arithmetic is
        /// wrapped, so a zero frame count or an array shorter than 12 bytes leaves AverageBitRate
        /// unchanged while VBRFlag is already true.
        /// </summary>
        private void ParseVBR(byte[] bytVBitRate)
        {
            //Only proceed if the header is a VBR header
            if (bytVBitRate[0] == 88 && bytVBitRate[1] == 105 && bytVBitRate[2] == 110 && bytVBitRate[3] == 103)
            {
                VBRFlag = true;
                try
                {
                    VbrPadded0 = Convert.ToString(bytVBitRate[8], 2).PadLeft(8, '0');
                    VbrPadded1 = Convert.ToString(bytVBitRate[9], 2).PadLeft(8, '0');
                    VbrPadded2 = Convert.ToString(bytVBitRate[10], 2).PadLeft(8, '0');
                    VbrPadded3 = Convert.ToString(bytVBitRate[11], 2).PadLeft(8, '0');
                    VbrFullBytes = VbrPadded0 + VbrPadded1 + VbrPadded2 + VbrPadded3;
                    // Bytes 8 to 11 form a big-endian count, e.g. 00 00 27 10 gives 10,000 frames.
                    NumberOfFrames = Convert.ToInt32(VbrFullBytes, 2);
                    AverageFrameSize = (FileSize / NumberOfFrames);
                    // Example: 4,000,000 bytes over 10,000 frames is 400 bytes per frame, and 400
                    // × 44100 / (1000 × 144) = 122.5, which Convert.ToInt32 rounds to the even 122
                    // kbps.
                    AverageBitRate = Convert.ToInt32(AverageFrameSize * intSampleRateFrequencyIndex / (1000 * DivisorForSongLength));
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns false when any V2 title, artist, album, year or genre is empty or the V2 track
        /// is 0; the single | evaluates every comparison.
        /// </summary>
        private bool HaveAllID3V1Fields()
        {
            if (this.TitleV2 == "" | this.ArtistV2 == "" | this.AlbumV2 == "" | this.YearV2 == "" | this.GenreV2 == "" | this.TrackV2 == 0) return false;
            else return true;
        }

        /// <summary>
        /// Parses the 128-byte trailer: "TAG" at 0; title, artist and album in 30-byte fields at 3,
        /// 33 and 63; the year in 4 bytes at 93; for ID3v1.1, a zero at 125 and the track at 126;
        /// and the genre byte at 127. Without the "TAG" marker only hasV1Tag is cleared.
        /// </summary>
        private void ReadID3V1(byte[] Id3V1bytes1252)
        {
            //Parse the datastring into the fields used by manager
            string Id3V1DataString = this.en1252.GetString(Id3V1bytes1252);

            //each note goes to a field
            if (Id3V1DataString.Substring(0, 3) == "TAG")
            {
                // NUL padding is removed before spaces are trimmed.
                try { TitleV1 = Id3V1DataString.Substring(3, 30).Replace("\0", "").Trim(); }
                catch { }
                try { ArtistV1 = Id3V1DataString.Substring(33, 30).Replace("\0", "").Trim(); }
                catch { }
                try { AlbumV1 = Id3V1DataString.Substring(63, 30).Replace("\0", "").Trim(); }
                catch { }
                try { YearV1 = Id3V1DataString.Substring(93, 4).Replace("\0", "").Trim(); }
                catch { }

                //see if the track number exists in positions 125/126
                if (Id3V1DataString[125] == 0)
                {
                    // A zero at 125 marks the ID3v1.1 layout, in which byte 126 is the track
                    // number.
                    try { TrackV1 = Id3V1bytes1252[126]; }
                    catch { }
                }
                else TrackV1 = 0;

                try { GenreV1 = Convert.ToString(Id3V1bytes1252[127]).PadLeft(2, '0'); }
                catch { }

                // Fills GenreName; this happens only on the V1 path, because only ID3v1 stores the
                // genre as a number.
                GetGenre(GenreV1);

                hasV1Tag = true;
            }
            else
            {
                hasV1Tag = false;
            }
        }

        /// <summary>
        /// Decodes the 2-bit version; an unmatched value leaves MPEGVersion as it was.
        /// </summary>
        private void ParseMPEGVersion()
        {
            switch (MPEGVersionBinary)
            {
                case "00":
                    MPEGVersion = "MPEG Version 2.5";
                    break;
                case "01":
                    MPEGVersion = "Reserved";
                    break;
                case "10":
                    MPEGVersion = "MPEG Version 2";
                    break;
                case "11":
                    MPEGVersion = "MPEG Version 1";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Decodes the layer and sets the divisor that ParseVBR uses. "00" leaves both the name and
        /// DivisorForSongLength from an earlier header.
        /// </summary>
        private void ParseLayerDescription()
        {
            switch (LayerDescriptionBinary)
            {
                case "00":
                    LayerDescription = "Reserved";
                    break;
                case "01":
                    LayerDescription = "Layer III";
                    DivisorForSongLength = 144;
                    break;
                case "10":
                    LayerDescription = "Layer II";
                    DivisorForSongLength = 144;
                    break;
                case "11":
                    LayerDescription = "Layer I";
                    DivisorForSongLength = 12;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Label only; no later calculation here uses the CRC bit.
        /// </summary>
        private void ParseProtectionBit()
        {
            switch (ProtectionBitBinary)
            {
                case "0":
                    ProtectionBit = "Protected by CRC";
                    break;
                case "1":
                    ProtectionBit = "Not Protected";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Picks the table by the combined version and layer name and looks up the index. A missing
        /// key gives null, whose ToString throws and is caught, so BitRateFrequencyIndex keeps its
        /// previous value.
        /// </summary>
        private void ParseBitrateIndex()
        {
            MPEGVersionAndLayer = MPEGVersion + ' ' + LayerDescription;

            switch (MPEGVersionAndLayer)
            {
                case "MPEG Version 1 Layer I":
                    try { BitRateFrequencyIndex = MPEGBitRateV1LI[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 1 Layer II":
                    try { BitRateFrequencyIndex = MPEGBitRateV1LII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 1 Layer III":
                    try { BitRateFrequencyIndex = MPEGBitRateV1LIII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2 Layer I":
                    try { BitRateFrequencyIndex = MPEGBitRateV2LI[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2 Layer II":
                    try { BitRateFrequencyIndex = MPEGBitRateV2LII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2 Layer III":
                    try { BitRateFrequencyIndex = MPEGBitRateV2LIII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2.5 Layer I":
                    try { BitRateFrequencyIndex = MPEGBitRateV25LI[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2.5 Layer II":
                    try { BitRateFrequencyIndex = MPEGBitRateV25LII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2.5 Layer III":
                    try { BitRateFrequencyIndex = MPEGBitRateV25LIII[BitrateIndexBinary].ToString(); }
                    catch { }
                    break;
                default:
                    break;
            }

            // Convert.ToInt32 of a null string returns 0, so before any successful lookup the bit
            // rate is 0 and SongLength reports a length of 0.
            intBitRateFrequencyIndex = System.Convert.ToInt32(BitRateFrequencyIndex);
        }

        /// <summary>
        /// Picks the sampling table by version name; "Reserved" matches no case, and the previous
        /// value stays.
        /// </summary>
        private void ParseSamplingRate()
        {
            switch (MPEGVersion)
            {
                case "MPEG Version 1":
                    try { SampleRateFrequencyIndex = MPEGSamplingRateV1[SamplingRateBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2":
                    try { SampleRateFrequencyIndex = MPEGSamplingRateV2[SamplingRateBinary].ToString(); }
                    catch { }
                    break;
                case "MPEG Version 2.5":
                    try { SampleRateFrequencyIndex = MPEGSamplingRateV25[SamplingRateBinary].ToString(); }
                    catch { }
                    break;
                default:
                    break;
            }

            // A null text gives 0 here, which makes ParseVBR's average bit rate 0.
            intSampleRateFrequencyIndex = System.Convert.ToInt32(SampleRateFrequencyIndex);
        }

        /// <summary>
        /// Label only.
        /// </summary>
        private void ParsePaddingBit()
        {
            switch (PaddingBitBinary)
            {
                case "0":
                    PaddingBit = "Not padded";
                    break;
                case "1":
                    PaddingBit = "Padded";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Label only.
        /// </summary>
        private void ParseChannelMode()
        {
            switch (ChannelModeBinary)
            {
                case "00":
                    ChannelMode = "Stereo";
                    break;
                case "01":
                    ChannelMode = "Joint Stereo(Stereo)";
                    break;
                case "10":
                    ChannelMode = "Dual Channel(Stereo)";
                    break;
                case "11":
                    ChannelMode = "Single Channel(Mono)";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Label only.
        /// </summary>
        private void ParseEmphasis()
        {
            switch (EmphasisBinary)
            {
                case "00":
                    Emphasis = "None";
                    break;
                case "01":
                    Emphasis = "50/15 ms";
                    break;
                case "10":
                    Emphasis = "Reserved";
                    break;
                case "11":
                    Emphasis = "CCIT J.17";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns one frame piece into plain text. It drops the 10-byte frame header, cuts the rest
        /// to the frame size, and removes anything between angle brackets, NUL characters and,
        /// except for lyrics, everything outside printable ASCII plus double quotes. Finally it
        /// trims spaces and tabs and a leading run of the letters e, n and g and spaces.
        /// </summary>
        private string CleanUpFrame(string FrameData)
        {
            //Get the default encoding of the passed data
            FrameByteArray = System.Text.Encoding.Default.GetBytes(FrameData);

            //Now get the frame data excluding header and flags
            byte[] FrameDataByteArray = new byte[FrameByteArray.Length];

            //Copy useful data into new array excluding the 10 byte frame header
            System.Buffer.BlockCopy(FrameByteArray, 10, FrameDataByteArray, 0, FrameByteArray.Length - 10);

            //String created from the data bytes handed in
            strFrameData = en1252.GetString(FrameDataByteArray);

            //Get the frame size
            try { GetFrameLength(FrameByteArray); }
            catch { }

            //Create a working string
            //important to save string length in middle var because
            //altering var while checking the length will slow things down
            int V2FrameIntLength = strFrameData.Length;
            // intFrameLength keeps the previous frame's size if GetFrameLength fails. The size
            // also counts the text-encoding byte, which the NUL and printable filters below remove
            // from non-lyrics text.
            if (V2FrameIntLength > intFrameLength)
            {
                try { strFrameDataCut = strFrameData.Substring(0, intFrameLength); }
                catch { }
            }
            else
            {
                try { strFrameDataCut = strFrameData.Substring(0, V2FrameIntLength); }
                catch { }
            }

            //Remove text with <...> patterns
            System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex("</?(.*)>", System.Text.RegularExpressions.RegexOptions.IgnoreCase
                | System.Text.RegularExpressions.RegexOptions.Multiline);
            // The pattern is greedy, so within one line everything from the first < to the last >
            // is removed.
            FrameData = rex.Replace(strFrameDataCut, string.Empty);

            //Remove null characters
            FrameData = System.Text.RegularExpressions.Regex.Replace(FrameData, "\0", "");

            //Get rid of characters outside printable ASCII, except in lyrics
            if (strLyricsFrame != "Y")
            {
                // A UTF-16 frame of plain ASCII text collapses to that text here, since its NULs
                // went in the previous step and its byte-order mark is outside the printable
                // range.
                FrameData = System.Text.RegularExpressions.Regex.Replace(FrameData, @"[^ -~]", "");
                //Also remove all double quotes
                FrameData = System.Text.RegularExpressions.Regex.Replace(FrameData, "[\"\"]", "");
            }

            // Remove leading and trailing whitespace
            string strPattern = @"^[ \t]+|[ \t]+$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(strPattern, RegexOptions.IgnoreCase);
            FrameData = reg.Replace(FrameData, "");

            //Removes "eng " from 3D-Imager pic tags
            char[] engRemove = new char[] { 'e', 'n', 'g', ' ' };
            // TrimStart removes any leading mix of these four characters, not only the exact text
            // "eng ".
            FrameData = FrameData.TrimStart(engRemove);

            return FrameData;
        }

        /// <summary>
        /// Makes the 300-pixel cover from embedded JPEG bytes and stores the JPEG bytes in
        /// AlbumCoverByteArray.
        /// </summary>
        private void CreateLargerImage(byte[] PictureByteArray)
        {
            // A local copy, so a tall picture does not narrow the covers made after it.
            int widthLarge = this.widthLarge;

            //Create LargerPictureArray
            int LargerPictureArrayLength = PictureByteArray.Length;
            // The picture is decoded from this copy through a MemoryStream.
            PictureByteArrayLarge = new byte[LargerPictureArrayLength];
            Array.Copy(PictureByteArray, PictureByteArrayLarge, LargerPictureArrayLength);

            //Open a stream onto the Byte data
            MemoryStream ImageStream = new MemoryStream(PictureByteArrayLarge);

            //Read image from stream
            System.Drawing.Image img = new Bitmap(ImageStream);

            //Calculate height/width of image
            int Calcimgheight = (img.Height * widthLarge) / img.Width;

            // Too tall: the width is scaled instead, e.g. 600*300/900 = 200.
            if (Calcimgheight > heightLarge)
            {
                // Because the box is square, only pictures taller than they are wide reach this
                // branch; a 400×300 picture skips it and becomes 300×225.
                widthLarge = (img.Width * heightLarge) / img.Height;
                Calcimgheight = heightLarge;
            }

            //Create an image
            System.Drawing.Image smallimg = img.GetThumbnailImage(widthLarge, Calcimgheight, null, IntPtr.Zero);
            // The source image is disposed once the thumbnail exists, and the thumbnail is
            // disposed after it is saved.
            img.Dispose();

            //Save the thumbnail to the memory stream
            MemoryStream m = new MemoryStream();
            // Saved as JPEG whatever the source format, so the database always receives JPEG
            // bytes.
            smallimg.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
            smallimg.Dispose();

            //Create the byte array
            AlbumCoverByteArray = new byte[m.Length];
            // Rewinds before the stream is copied into the exact-size array.
            m.Position = 0;
            m.Read(AlbumCoverByteArray, 0, AlbumCoverByteArray.Length);
            m.Close();
        }

        /// <summary>
        /// Makes the 130-pixel cover from embedded JPEG bytes and stores the JPEG bytes in
        /// AlbumCoverByteArraySmall.
        /// </summary>
        private void CreateSmallerImage(byte[] PictureByteArray)
        {
            // Local copy, for the same reason as in CreateLargerImage.
            int widthSmall = this.widthSmall;

            //Create SmallerPictureArray
            int SmallerPictureArrayLength = PictureByteArray.Length;
            PictureByteArraySmall = new byte[SmallerPictureArrayLength];
            Array.Copy(PictureByteArray, PictureByteArraySmall, SmallerPictureArrayLength);

            //Open a stream onto the Byte data
            MemoryStream ImageStream = new MemoryStream(PictureByteArraySmall);

            //Read image from stream
            System.Drawing.Image img = new Bitmap(ImageStream);

            //Calculate height/width of image
            int Calcimgheight = (img.Height * widthSmall) / img.Width;

            // Too tall: the width is scaled instead. Example: a 600x900 image gives 600*130/900 =
            // 86 wide by 130 high.
            if (Calcimgheight > heightSmall)
            {
                widthSmall = (img.Width * heightSmall) / img.Height;
                Calcimgheight = heightSmall;
            }

            //Create image
            System.Drawing.Image smallimg = img.GetThumbnailImage(widthSmall, Calcimgheight, null, IntPtr.Zero);
            img.Dispose();

            //Save the thumbnail to the memory stream
            MemoryStream m = new MemoryStream();
            // Re-encoded as JPEG, like the large cover.
            smallimg.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
            smallimg.Dispose();

            //Create the byte array
            AlbumCoverByteArraySmall = new byte[m.Length];
            m.Position = 0;
            m.Read(AlbumCoverByteArraySmall, 0, AlbumCoverByteArraySmall.Length);
            m.Close();
        }

        /// <summary>
        /// Looks up the ID3v1 genre text. "255" is skipped, and a missing key throws on ToString
        /// and is caught, so in both cases GenreName stays empty.
        /// </summary>
        private void GetGenre(string Genre)
        {
            if (Genre != "255")
            {
                try { GenreName = GenreTable[Genre].ToString(); }
                catch { }
            }
        }

        /// <summary>
        /// Reads bytes 4 to 7 of the frame as one big-endian 32-bit size, e.g. 00 00 00 0F gives
        /// 15, by way of a binary string and a hex string. Any failure leaves intFrameLength at its
        /// previous value.
        /// </summary>
        private void GetFrameLength(byte[] FrameByteArray)
        {
            try
            {
                //The Frame Size excludes the frame header (10 bytes: The ID, the size and the flags field)
                FrameLengthFirstByte = Convert.ToString(FrameByteArray[4], 2).PadLeft(8, '0');
                FrameLengthSecondByte = Convert.ToString(FrameByteArray[5], 2).PadLeft(8, '0');
                FrameLengthThirdByte = Convert.ToString(FrameByteArray[6], 2).PadLeft(8, '0');
                FrameLengthFourthByte = Convert.ToString(FrameByteArray[7], 2).PadLeft(8, '0');
                FrameLengthFullBytes = FrameLengthFirstByte + FrameLengthSecondByte + FrameLengthThirdByte + FrameLengthFourthByte;
                FrameLengthHex = Convert.ToString(Convert.ToInt32(FrameLengthFullBytes, 2), 16);
                intFrameLength = int.Parse(FrameLengthHex, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch { }
        }

        /// <summary>
        /// Cuts the 32-character bit string into the header fields that the decoders read, and
        /// accepts it when the first 11 bits are all ones and none of version, layer, bit-rate
        /// index, sampling rate or emphasis holds a value excluded below. Example: FF FB 90 64
        /// gives version 11, layer 01, index 1001, sampling 00 and emphasis 00, so it is valid.
        /// </summary>
        private bool IsValidHeader(string FourBytes)
        {
            //Verify the Synch Info (sync) is set to <111111111111>, and is therefore 11 bits of ones
            //Also verify that the the Bitrate Index and Sampling rate fields are not having Reserved values

            try
            {
                FrameSyncBinary = FourBytes.Substring(0, 11);
                MPEGVersionBinary = FourBytes.Substring(11, 2);
                LayerDescriptionBinary = FourBytes.Substring(13, 2);
                ProtectionBitBinary = FourBytes.Substring(15, 1);
                BitrateIndexBinary = FourBytes.Substring(16, 4);
                SamplingRateBinary = FourBytes.Substring(20, 2);
                PaddingBitBinary = FourBytes.Substring(22, 1);
                PrivateBitBinary = FourBytes.Substring(23, 1);
                ChannelModeBinary = FourBytes.Substring(24, 2);
                ModeExtensionBinary = FourBytes.Substring(26, 2);
                // Bits 28 and 29 are skipped.
                EmphasisBinary = FourBytes.Substring(30, 2);
            }
            catch { }

            // On a null or short string the Substring calls throw, the catch keeps the slices from
            // the previous call, and the test runs on those.
            if (FrameSyncBinary == "11111111111" && MPEGVersionBinary != "01" && LayerDescriptionBinary != "00" && BitrateIndexBinary != "0000" 
                && BitrateIndexBinary != "1111" && SamplingRateBinary != "11" && EmphasisBinary != "10")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Clears the dj comment flags before ReadDjComments registers the files on disk again.
        /// </summary>
        private void spdClearDjCommentFlag()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("ClearDjCommentFlag", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Lists the .wav files directly in the comments folder and passes each path to
        /// CheckIfDjCommentExists, with one connection per file.
        /// </summary>
        private void ReadDjComments()
        {
            diDjComments = new DirectoryInfo(strPathToComments);

            FileInfo[] DjComments = diDjComments.GetFiles("*.wav");

            foreach (FileInfo DjCommentFile in DjComments)
            {
                DjCommentsFilename = DjCommentFile.FullName;
                spdCheckIfDjCommentExists();
            }
        }

        /// <summary>
        /// Sends DjCommentsFilename, which the caller sets before each call, to the
        /// CheckIfDjCommentExists procedure.
        /// </summary>
        private void spdCheckIfDjCommentExists()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("CheckIfDjCommentExists", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@PathToDjComment", SqlDbType.Char, 300);
                myCommand.Parameters["@PathToDjComment"].Value = DjCommentsFilename;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Runs the DeleteRemovedSongs procedure after the scan and the dj comment pass.
        /// </summary>
        private void spdDeleteRemovedSongs()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("DeleteRemovedSongs", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Runs after spdDeleteRemovedSongs, in the order btnStart_Click uses.
        /// </summary>
        private void spdDeleteRemovedArtistGenreDecade()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("DeleteRemovedArtistGenreDecade", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Turns file size and bit rate into seconds. With a Xing count it divides by
        /// AverageBitRate, otherwise by the header bit rate, and a zero rate gives 0. Example:
        /// 4,000,000 bytes is 32,000 kilobits, which at 128 kbps is 250 seconds.
        /// </summary>
        private void SongLength()
        {
            try
            {
                //File size in kilobits
                FileSizeInKilobits = (FileSize * 8) / 1000d;
            }
            catch { }

            //VBR calculations
            if (VBRFlag)
            {
                if (AverageBitRate != 0)
                {
                    // The kilobit figure counts the whole file, tags and pictures included.
                    // Example: 32,000 kilobits at an average of 122 kbps gives 262 seconds.
                    try { LengthV2 = Convert.ToInt32(FileSizeInKilobits / AverageBitRate); }
                    catch { }
                }
                else
                {
                    LengthV2 = 0;
                }
            }

            //CBR calculations
            else
            {
                if (intBitRateFrequencyIndex != 0)
                {
                    try { LengthV2 = Convert.ToInt32(FileSizeInKilobits / intBitRateFrequencyIndex); }
                    catch { }
                }
                else
                {
                    LengthV2 = 0;
                }
            }

            //Create string formatted to display minutes and seconds
            TimeSpan t = TimeSpan.FromSeconds(LengthV2);
            // TimeSpan's default text is hh:mm:ss, with a day count in front beyond 24 hours.
            Formattedtime = Convert.ToString(t);
        }

        /// <summary>
        /// Inserts the song row, choosing each value in a fixed order: the ID3v2 value, then the
        /// ID3v1 value, then a placeholder that spdWriteBuildError also logs. The chosen artist,
        /// album, genre and decade stay in the ToUse fields for the artist and album steps, and any
        /// exception is shown in a message box before the scan goes on.
        /// </summary>
        private void BuildSongTable()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                // A parameterised INSERT; the covers are added further down as VarBinary
                // parameters.
                SqlCommand myCommand = new SqlCommand("INSERT INTO Songs (Artist,AlbumTitle,Song,Decade,Year,Genre,Track,Lyrics,PlayCount,LengthInSeconds,FormattedLength,PathToSong, DateAdded, RemoveFromCollection, AlbumCover, AlbumCoverSmall, CreationDate, ModifiedDate, LastAccessedDate)"
                + "VALUES (@Artist,@AlbumTitle,@Song,@Decade,@Year,@Genre,@Track,@Lyrics,@PlayCount,@LengthInSeconds,@FormattedLength,@PathToSong,@DateAdded,@RemoveFromCollection,@AlbumCover,@AlbumCoverSmall,@CreationDate, @ModifiedDate, @LastAccessedDate)", myConnection);

                //Various sections used to build new song records

                //Artist
                myCommand.Parameters.Add("@Artist", SqlDbType.Text);
                if (this.ArtistV2 != "")
                {
                    ArtistToUse = this.ArtistV2.Trim();
                    // Quotes are stripped from the artist, and from the genre below, but not from
                    // the album or title.
                    ArtistToUse = System.Text.RegularExpressions.Regex.Replace(ArtistToUse, "'", "");
                    ArtistToUse = System.Text.RegularExpressions.Regex.Replace(ArtistToUse, "\"", "");
                    foundArtist = true;
                }
                else { foundArtist = false; }
                if (!foundArtist)
                {
                    if (this.ArtistV1 != "")
                    {
                        ArtistToUse = this.ArtistV1.Trim();
                        ArtistToUse = System.Text.RegularExpressions.Regex.Replace(ArtistToUse, "'", "");
                        ArtistToUse = System.Text.RegularExpressions.Regex.Replace(ArtistToUse, "\"", "");
                        foundArtist = true;
                    }
                    else { foundArtist = false; }
                }
                if (!foundArtist)
                {
                    // A missing artist is stored as "Unknown artist" and logged with the file's
                    // path.
                    ArtistToUse = "Unknown artist";
                    spdWriteBuildError(ArtistToUse, filename);
                }
                ArtistToUseLength = ArtistToUse.Length;
                if (ArtistToUseLength > 100)
                {
                    // Cut to 100 characters.
                    ArtistToUse = ArtistToUse.Substring(0, 100);
                }
                myCommand.Parameters["@Artist"].Value = ArtistToUse.Trim();

                //AlbumTitle
                myCommand.Parameters.Add("@AlbumTitle", SqlDbType.Text);
                if (this.AlbumV2 != "")
                {
                    AlbumToUse = this.AlbumV2.Trim();
                    foundAlbum = true;
                }
                else { foundAlbum = false; }
                if (!foundAlbum)
                {
                    if (this.AlbumV1 != "")
                    {
                        AlbumToUse = this.AlbumV1.Trim();
                        foundAlbum = true;
                    }
                    else { foundAlbum = false; }
                }
                if (!foundAlbum)
                {
                    AlbumToUse = "Unknown album";
                    // Albums stored as "Unknown album" are left out of the cover updates in
                    // btnStart_Click.
                    spdWriteBuildError(AlbumToUse, filename);
                }
                AlbumToUseLength = AlbumToUse.Length;
                if (AlbumToUseLength > 100)
                {
                    AlbumToUse = AlbumToUse.Substring(0, 100);
                }
                myCommand.Parameters["@AlbumTitle"].Value = AlbumToUse.Trim();

                //Song
                myCommand.Parameters.Add("@Song", SqlDbType.Text);
                if (this.TitleV2 != "")
                {
                    SongToUse = this.TitleV2.Trim();
                    foundSong = true;
                }
                else { foundSong = false; }
                if (!foundSong)
                {
                    if (this.TitleV1 != "")
                    {
                        SongToUse = this.TitleV1.Trim();
                        foundSong = true;
                    }
                    else { foundSong = false; }
                }
                if (!foundSong)
                {
                    SongToUse = "Unknown song";
                    spdWriteBuildError(SongToUse, filename);
                }
                SongToUseLength = SongToUse.Length;
                if (SongToUseLength > 150)
                {
                    SongToUse = SongToUse.Substring(0, 150);
                }
                myCommand.Parameters["@Song"].Value = SongToUse.Trim();

                //Year and Decade
                myCommand.Parameters.Add("@Year", SqlDbType.Int);
                myCommand.Parameters.Add("@Decade", SqlDbType.Char);
                // Only all-digit years are used. Example: "1987" gives year 1987 and decade
                // "1980s", while "87" gives year 87 and decade "0s" because Substring(0, 3)
                // throws. A digit string too long for Int32 gives year 0 but still a decade from
                // its first three digits.
                if (this.YearV2 != "" && System.Text.RegularExpressions.Regex.IsMatch(YearV2, @"^\d+$"))
                {
                    try
                    {
                        YearToUse = Convert.ToInt32(YearV2);
                    }
                    catch
                    {
                        YearToUse = 0;
                    }
                    try
                    {
                        DecadeToUse = YearV2.Substring(0, 3) + "0s";
                    }
                    catch
                    {
                        DecadeToUse = "0s";
                    }
                    foundYear = true;
                }
                else { foundYear = false; }
                if (!foundYear)
                {
                    if (YearV1 != "" && System.Text.RegularExpressions.Regex.IsMatch(YearV1, @"^\d+$"))
                    {
                        try
                        {
                            YearToUse = Convert.ToInt32(YearV1);
                        }
                        catch
                        {
                            YearToUse = 0;
                        }
                        try
                        {
                            DecadeToUse = YearV1.Substring(0, 3) + "0s";
                        }
                        catch
                        {
                            DecadeToUse = "0s";
                        }
                        foundYear = true;
                    }
                    else { foundYear = false; }
                    if (!foundYear)
                    {
                        // With no usable year, the year is 0 and the decade "0s".
                        YearToUse = 0;
                        DecadeToUse = "0s";
                    }
                }
                myCommand.Parameters["@Year"].Value = YearToUse;
                myCommand.Parameters["@Decade"].Value = DecadeToUse;

                //Genre
                myCommand.Parameters.Add("@Genre", SqlDbType.Text);

                //Since V1 genre is a number, which we're looking up, pass V2 first
                CheckGenre(GenreV2);
                // strValidGenre is "Y" when the CheckGenre procedure knows the name; a DBNull
                // output leaves the result of the previous check in place.
                if (strValidGenre == "Y")
                {
                    GenreNameToUse = this.GenreV2;
                    GenreNameToUse = System.Text.RegularExpressions.Regex.Replace(GenreNameToUse, "'", "");
                    GenreNameToUse = System.Text.RegularExpressions.Regex.Replace(GenreNameToUse, "\"", "");
                    foundGenre = true;
                }
                else { foundGenre = false; }
                if (!foundGenre)
                {
                    // The second try uses the genre name looked up from the ID3v1 byte.
                    CheckGenre(GenreName);
                    if (strValidGenre == "Y")
                    {
                        GenreNameToUse = this.GenreName;
                        GenreNameToUse = System.Text.RegularExpressions.Regex.Replace(GenreNameToUse, "'", "");
                        GenreNameToUse = System.Text.RegularExpressions.Regex.Replace(GenreNameToUse, "\"", "");
                        foundGenre = true;
                    }
                    else { foundGenre = false; }
                    if (!foundGenre)
                    {
                        GenreNameToUse = "Unknown genre";
                        spdWriteBuildError(GenreNameToUse, filename);
                    }
                    // The 20-character cut sits inside this fallback branch, so a GenreV2 accepted
                    // above is used at its full length.
                    GenreNameToUseLength = GenreNameToUse.Length;
                    if (GenreNameToUseLength > 20)
                    {
                        try { GenreNameToUse = GenreNameToUse.Substring(0, 20); }
                        catch { }
                    }
                }
                myCommand.Parameters["@Genre"].Value = GenreNameToUse;

                //Track
                myCommand.Parameters.Add("@Track", SqlDbType.Int);

                //Track #s are integers
                if (this.TrackV2 != 0)
                {
                    TrackToUse = this.TrackV2;
                    foundTrack = true;
                }
                else { foundTrack = false; }
                if (!foundTrack)
                {
                    if (this.TrackV1 != 0)
                    {
                        TrackToUse = this.TrackV1;
                        foundTrack = true;
                    }
                    else { foundTrack = false; }
                }
                if (!foundTrack)
                {
                    TrackToUse = 0;
                }
                myCommand.Parameters["@Track"].Value = TrackToUse;

                //Lyrics
                myCommand.Parameters.Add("@Lyrics", SqlDbType.Text);
                // LyricsV2 starts each file as an empty string, so songs without a USLT frame
                // store empty lyrics.
                if (this.LyricsV2 != null)
                {
                    LyricsToUse = this.LyricsV2;
                }
                else
                {
                    LyricsToUse = "";
                }
                LyricsToUseLength = LyricsToUse.Length;
                // Lyrics are cut to 3500 characters.
                if (LyricsToUseLength > 3500)
                {
                    LyricsToUse = LyricsToUse.Substring(0, 3500);
                }
                myCommand.Parameters["@Lyrics"].Value = LyricsToUse;

                //PlayCount
                myCommand.Parameters.Add("@PlayCount", SqlDbType.Int);
                // New rows start with a play count of 0.
                myCommand.Parameters["@PlayCount"].Value = 0;

                //LengthInSeconds
                myCommand.Parameters.Add("@LengthInSeconds", SqlDbType.Int);
                myCommand.Parameters["@LengthInSeconds"].Value = LengthV2;

                //FormattedLength
                myCommand.Parameters.Add("@FormattedLength", SqlDbType.Text);
                myCommand.Parameters["@FormattedLength"].Value = Formattedtime;

                //PathToSong
                myCommand.Parameters.Add("@PathToSong", SqlDbType.Text);
                myCommand.Parameters["@PathToSong"].Value = filename;

                //DateAdded
                myCommand.Parameters.Add("@DateAdded", SqlDbType.Text);
                myCommand.Parameters["@DateAdded"].Value = CurrentDate;

                //RemoveFromCollection
                myCommand.Parameters.Add("@RemoveFromCollection", SqlDbType.Text);
                // Every inserted row starts with RemoveFromCollection set to "N".
                myCommand.Parameters["@RemoveFromCollection"].Value = "N";

                //AlbumCover (if found)
                if (HasEmbeddedPicture == true || this.FoundPictureInFolder == true)
                {
                    // FoundPictureInFolder is always false at this point, because it is reset per
                    // file and set only after a folder's files. A real cover is therefore used
                    // here only when an embedded picture was found in this file or an earlier file
                    // of the folder; folder JPEGs reach the rows later through UpdateAlbumTable
                    // and UpdateSongTable.
                    SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, AlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArray);
                    myCommand.Parameters.Add(pAlbumCover);

                    SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, AlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArraySmall);
                    myCommand.Parameters.Add(pAlbumCoverSmall);
                }
                //AlbumCover (Not found in folder)
                else
                {
                    // Without a real cover, the placeholder covers made in Load are stored.
                    SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, ImageNotFoundAlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, ImageNotFoundAlbumCoverByteArray);
                    myCommand.Parameters.Add(pAlbumCover);

                    SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, ImageNotFoundAlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, ImageNotFoundAlbumCoverByteArraySmall);
                    myCommand.Parameters.Add(pAlbumCoverSmall);
                }

                //File CreationDate
                myCommand.Parameters.Add("@CreationDate", SqlDbType.Text);
                // The stored file times let the next run tell whether the file has changed.
                myCommand.Parameters["@CreationDate"].Value = strCreationDate;

                //File ModifiedDate
                myCommand.Parameters.Add("@ModifiedDate", SqlDbType.Text);
                myCommand.Parameters["@ModifiedDate"].Value = strModifiedDate;

                //File LastAccessedDate
                myCommand.Parameters.Add("@LastAccessedDate", SqlDbType.Text);
                myCommand.Parameters["@LastAccessedDate"].Value = strLastAccessedDate;

                // The connection opens only after all parameters are built, and the finally block
                // closes it again if the insert throws.
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();

            }
            catch (Exception ex)
            {
                // The message box blocks the scan until it is dismissed. The song's row is then
                // missing, but the artist and album steps still run with the values chosen so far.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Writes one error row: the placeholder text as Char(25) and the file path as Char(300).
        /// </summary>
        private void spdWriteBuildError(string ErrorMessage, string filename)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("WriteBuildErrors", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@BuildErrorMessage", SqlDbType.Char, 25);
                myCommand.Parameters["@BuildErrorMessage"].Value = ErrorMessage;
                myCommand.Parameters.Add("@BuildErrorPath", SqlDbType.Char, 300);
                myCommand.Parameters["@BuildErrorPath"].Value = filename;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Adds the artist through the AddArtist procedure with the load date; it is called only
        /// when CheckIfArtistExists did not return 0.
        /// </summary>
        private void BuildArtistTable()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                SqlCommand myCommand = new SqlCommand("AddArtist", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@Artist", SqlDbType.Text);
                myCommand.Parameters["@Artist"].Value = ArtistToUse;
                myCommand.Parameters.Add("@DateAdded", SqlDbType.Text);
                myCommand.Parameters["@DateAdded"].Value = CurrentDate;
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Inserts one album row with the artist, album, genre and decade chosen for the current
        /// song, and with its covers chosen by the same picture rule as BuildSongTable.
        /// </summary>
        private void BuildAlbumTable()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                SqlCommand myCommand = new SqlCommand("INSERT INTO Albums (Artist,AlbumTitle,AlbumGenre,AlbumDecade,AlbumCover,AlbumCoverSmall,DateAdded)"
                + " VALUES (@Artist,@AlbumTitle,@AlbumGenre,@AlbumDecade,@AlbumCover,@AlbumCoverSmall,@DateAdded)", myConnection);

                myCommand.Parameters.Add("@Artist", SqlDbType.Text);
                myCommand.Parameters["@Artist"].Value = ArtistToUse;

                myCommand.Parameters.Add("@AlbumTitle", SqlDbType.Text);
                myCommand.Parameters["@AlbumTitle"].Value = AlbumToUse;

                myCommand.Parameters.Add("@AlbumGenre", SqlDbType.Text);
                myCommand.Parameters["@AlbumGenre"].Value = GenreNameToUse;

                myCommand.Parameters.Add("@AlbumDecade", SqlDbType.Char);
                myCommand.Parameters["@AlbumDecade"].Value = DecadeToUse;

                if (HasEmbeddedPicture == true || this.FoundPictureInFolder == true)
                {
                    SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, AlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArray);
                    myCommand.Parameters.Add(pAlbumCover);

                    SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, AlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArraySmall);
                    myCommand.Parameters.Add(pAlbumCoverSmall);
                }
                else
                {
                    SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, ImageNotFoundAlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, ImageNotFoundAlbumCoverByteArray);
                    myCommand.Parameters.Add(pAlbumCover);

                    SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, ImageNotFoundAlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, ImageNotFoundAlbumCoverByteArraySmall);
                    myCommand.Parameters.Add(pAlbumCoverSmall);
                }

                myCommand.Parameters.Add("@DateAdded", SqlDbType.Text);
                myCommand.Parameters["@DateAdded"].Value = CurrentDate;

                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Replaces the cover of the album with this artist and title, using the most recent
        /// AlbumCoverByteArray and AlbumCoverByteArraySmall.
        /// </summary>
        private void UpdateAlbumTable()
        {
            try
            {
                SqlConnection myConnection = null;
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                // Matches every album row with this artist and title; since no Char size is given,
                // SqlClient infers it from each value.
                SqlCommand myCommand = new SqlCommand("Update Albums Set AlbumCover = @AlbumCover, AlbumCoverSmall = @AlbumCoverSmall Where Artist = @Artist and AlbumTitle = @AlbumTitle", myConnection);

                myCommand.Parameters.Add("@Artist", SqlDbType.Char);
                myCommand.Parameters["@Artist"].Value = ArtistToUse;

                myCommand.Parameters.Add("@AlbumTitle", SqlDbType.Char);
                myCommand.Parameters["@AlbumTitle"].Value = AlbumToUse;

                // Reads both cover arrays; btnStart_Click calls this only when a picture was found
                // for the folder.
                SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, AlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArray);
                myCommand.Parameters.Add(pAlbumCover);

                SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, AlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArraySmall);
                myCommand.Parameters.Add(pAlbumCoverSmall);

                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the same covers to every song row with this artist and album, including rows
        /// inserted by earlier runs.
        /// </summary>
        private void UpdateSongTable()
        {
            try
            {
                SqlConnection myConnection = null;
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                SqlCommand myCommand = new SqlCommand("Update Songs Set AlbumCover = @AlbumCover, AlbumCoverSmall = @AlbumCoverSmall Where Artist = @Artist and AlbumTitle = @AlbumTitle", myConnection);

                myCommand.Parameters.Add("@Artist", SqlDbType.Char);
                myCommand.Parameters["@Artist"].Value = ArtistToUse;

                myCommand.Parameters.Add("@AlbumTitle", SqlDbType.Char);
                myCommand.Parameters["@AlbumTitle"].Value = AlbumToUse;

                SqlParameter pAlbumCover = new SqlParameter("@AlbumCover", SqlDbType.VarBinary, AlbumCoverByteArray.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArray);
                myCommand.Parameters.Add(pAlbumCover);

                SqlParameter pAlbumCoverSmall = new SqlParameter("@AlbumCoverSmall", SqlDbType.VarBinary, AlbumCoverByteArraySmall.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, AlbumCoverByteArraySmall);
                myCommand.Parameters.Add(pAlbumCoverSmall);

                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns "Y" when the CheckIfArtistExists procedure returns 0 and "N" otherwise, and also
        /// stores the result in ArtistExists.
        /// </summary>
        private string spdCheckIfArtistExists(string strArtistToUse)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("CheckIfArtistExists", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@strArtistToUse", SqlDbType.Char, 100);
                myCommand.Parameters["@strArtistToUse"].Value = strArtistToUse;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.ExecuteNonQuery();
                ArtistExistsReturnedVal = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                if (ArtistExistsReturnedVal == 0)
                {
                    ArtistExists = "Y";
                }
                else
                {
                    ArtistExists = "N";
                }
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
            return ArtistExists;
        }

        /// <summary>
        /// Same return convention as the artist check, for the artist and album pair.
        /// </summary>
        private string spdCheckIfAlbumExists(string strArtistToUse, string strAlbumToUse)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("CheckIfAlbumExists", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@strArtistToUse", SqlDbType.Char, 100);
                myCommand.Parameters["@strArtistToUse"].Value = strArtistToUse;
                myCommand.Parameters.Add("@strAlbumToUse", SqlDbType.Char, 100);
                myCommand.Parameters["@strAlbumToUse"].Value = strAlbumToUse;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.ExecuteNonQuery();
                AlbumExistsReturnedVal = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                if (AlbumExistsReturnedVal == 0)
                {
                    AlbumExists = "Y";
                }
                else
                {
                    AlbumExists = "N";
                }
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
            return AlbumExists;
        }

        /// <summary>
        /// Makes large and small covers from each .jpg directly in the album folder; when there are
        /// several, the last one processed overwrites the others.
        /// </summary>
        private void ProcessJpeg()
        {
            FileInfo[] JpegFilesExt1 = diAlbum.GetFiles("*.jpg");
            FileInfo[] JpegFilesExt2 = diAlbum.GetFiles("*.jpeg");

            foreach (FileInfo jpegFileInfo in JpegFilesExt1)
            {
                PictureFilename = jpegFileInfo.FullName;
                // Each picture is decoded twice, once per size.
                CreateAlbumCover createAlbumCoverLarge = new CreateAlbumCover(PictureFilename, widthLarge, heightLarge);
                AlbumCoverByteArray = createAlbumCoverLarge.PictureByteArray;
                CreateAlbumCover createAlbumCoverSmall = new CreateAlbumCover(PictureFilename, widthSmall, heightSmall);
                AlbumCoverByteArraySmall = createAlbumCoverSmall.PictureByteArray;
                // FullName is never null, so any .jpg sets FoundPictureInFolder. A folder without
                // one does not set it, and the cover arrays keep their earlier values.
                if (PictureFilename != null)
                {
                    FoundPictureInFolder = true;
                }
                else
                {
                    FoundPictureInFolder = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the genre table through the LoadGenreTable procedure, which is separate from
        /// the in-memory GenreTable filled in Load.
        /// </summary>
        private void spdLoadGenreTable()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("LoadGenreTable", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Rebuilds the decade table through its procedure after the removal steps.
        /// </summary>
        private void spdLoadDecadeTable()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("LoadDecadeTable", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Asks the CheckGenre procedure whether a genre name is known; the Char(1) output goes to
        /// strValidGenre, which BuildSongTable reads right after the call.
        /// </summary>
        public void CheckGenre(string Genre)
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("CheckGenre", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@GenreName", SqlDbType.Char, 20);
                myCommand.Parameters["@GenreName"].Value = Genre;
                myCommand.Parameters.Add("@GenreExists", SqlDbType.Char, 1);
                myCommand.Parameters["@GenreExists"].Direction = ParameterDirection.Output;
                myCommand.ExecuteNonQuery();
                if (myCommand.Parameters["@GenreExists"].Value != System.DBNull.Value)
                {
                    strValidGenre = (string)myCommand.Parameters["@GenreExists"].Value;
                }
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Leaves without building. It is reachable only before Start, which disables this button.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the playlist tables through their procedure after the collection is complete.
        /// </summary>
        private void spdLoadPlaylistTables()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("LoadPlaylistTables", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// The last database step of a build, for the auto-dj tables.
        /// </summary>
        private void spdLoadAutoDjTables()
        {
            SqlConnection myConnection = null;
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand("LoadAutoDjTables", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer code: builds the panels, labels, radio buttons and buttons, wires the Load,
        /// Start, Back and radio handlers, and takes the heading text from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildMusicCollection));
            this.pnlBuildMusicCollection = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlBuild = new System.Windows.Forms.Panel();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.grpHowToBuild = new System.Windows.Forms.GroupBox();
            this.rdoFullBuild = new System.Windows.Forms.RadioButton();
            this.rdoUpdate = new System.Windows.Forms.RadioButton();
            this.lblBuildMusicCollection = new System.Windows.Forms.Label();
            this.pnlBuildMusicCollection.SuspendLayout();
            this.pnlBuild.SuspendLayout();
            this.grpHowToBuild.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlBuildMusicCollection
            //
            this.pnlBuildMusicCollection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBuildMusicCollection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBuildMusicCollection.Controls.Add(this.btnBack);
            this.pnlBuildMusicCollection.Controls.Add(this.pnlBuild);
            this.pnlBuildMusicCollection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBuildMusicCollection.Location = new System.Drawing.Point(1, 1);
            this.pnlBuildMusicCollection.Name = "pnlBuildMusicCollection";
            this.pnlBuildMusicCollection.Size = new System.Drawing.Size(1004, 680);
            this.pnlBuildMusicCollection.TabIndex = 0;
            //
            // btnBack
            //
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(11, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            //
            // pnlBuild
            //
            this.pnlBuild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBuild.Controls.Add(this.lblPath);
            this.pnlBuild.Controls.Add(this.btnStart);
            this.pnlBuild.Controls.Add(this.grpHowToBuild);
            this.pnlBuild.Controls.Add(this.lblBuildMusicCollection);
            this.pnlBuild.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBuild.Location = new System.Drawing.Point(11, 11);
            this.pnlBuild.Name = "pnlBuild";
            this.pnlBuild.Size = new System.Drawing.Size(982, 600);
            this.pnlBuild.TabIndex = 0;
            //
            // lblPath
            //
            this.lblPath.BackColor = System.Drawing.Color.Transparent;
            this.lblPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPath.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(13, 359);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(950, 76);
            this.lblPath.TabIndex = 3;
            //
            // btnStart
            //
            this.btnStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(559, 273);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 50);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // grpHowToBuild
            //
            this.grpHowToBuild.BackColor = System.Drawing.Color.Transparent;
            this.grpHowToBuild.Controls.Add(this.rdoFullBuild);
            this.grpHowToBuild.Controls.Add(this.rdoUpdate);
            this.grpHowToBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpHowToBuild.Location = new System.Drawing.Point(326, 210);
            this.grpHowToBuild.Name = "grpHowToBuild";
            this.grpHowToBuild.Size = new System.Drawing.Size(203, 113);
            this.grpHowToBuild.TabIndex = 1;
            this.grpHowToBuild.TabStop = false;
            //
            // rdoFullBuild
            //
            this.rdoFullBuild.AutoSize = true;
            this.rdoFullBuild.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFullBuild.Location = new System.Drawing.Point(5, 73);
            this.rdoFullBuild.Name = "rdoFullBuild";
            this.rdoFullBuild.Size = new System.Drawing.Size(92, 25);
            this.rdoFullBuild.TabIndex = 1;
            this.rdoFullBuild.TabStop = true;
            this.rdoFullBuild.Text = "Full build";
            this.rdoFullBuild.UseVisualStyleBackColor = true;
            this.rdoFullBuild.CheckedChanged += new System.EventHandler(this.rdoFullBuild_CheckedChanged);
            //
            // rdoUpdate
            //
            this.rdoUpdate.AutoSize = true;
            this.rdoUpdate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoUpdate.Location = new System.Drawing.Point(5, 19);
            this.rdoUpdate.Name = "rdoUpdate";
            this.rdoUpdate.Size = new System.Drawing.Size(78, 25);
            this.rdoUpdate.TabIndex = 0;
            this.rdoUpdate.TabStop = true;
            this.rdoUpdate.Text = "Update";
            this.rdoUpdate.UseVisualStyleBackColor = true;
            this.rdoUpdate.CheckedChanged += new System.EventHandler(this.rdoUpdate_CheckedChanged);
            //
            // lblBuildMusicCollection
            //
            this.lblBuildMusicCollection.BackColor = System.Drawing.Color.Transparent;
            this.lblBuildMusicCollection.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildMusicCollection.Location = new System.Drawing.Point(16, 24);
            this.lblBuildMusicCollection.Name = "lblBuildMusicCollection";
            this.lblBuildMusicCollection.Size = new System.Drawing.Size(940, 135);
            this.lblBuildMusicCollection.TabIndex = 0;
            this.lblBuildMusicCollection.Text = resources.GetString("lblBuildMusicCollection.Text");
            //
            // BuildMusicCollection
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBuildMusicCollection);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BuildMusicCollection";
            this.Text = "BuildMusicCollection";
            this.Load += new System.EventHandler(this.BuildMusicCollection_Load);
            this.pnlBuildMusicCollection.ResumeLayout(false);
            this.pnlBuild.ResumeLayout(false);
            this.grpHowToBuild.ResumeLayout(false);
            this.grpHowToBuild.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
