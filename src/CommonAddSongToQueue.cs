/*
 * Adds one song to a user's queue. Depending on user options and play counts, it also places a
 * spoken DJ comment before the song, saved as a wave file and queued as its own entry.
 * spdAddSongToQueue drives every step: it loads options, the comment folder and the voice, builds
 * the cover images, reads the song's details and two counters, picks a comment, inserts the song
 * and, for comment 2, queues a follow-up. Instance fields carry state between these steps.
 * intGuidSequence rises by one for each queue insert, so entries keep the order comment, song,
 * follow-up. Each database step opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Drawing.Imaging;
using System.IO;

namespace DjJoox
{
    class CommonAddSongToQueue
    {
        //---------------------------------------------
        // Variables
        //-------------------------------------------------
        int intHowManyNumbers;
        int intRandomNumber;
        /// <summary>
        /// Number of the chosen comment. It is set only when a comment is drawn, so otherwise it
        /// keeps any earlier value, 0 on a fresh instance. After the song is added, it also decides
        /// whether the follow-up for comment 2 is queued.
        /// </summary>
        int WhichDJCommentRandomNumber;
        int AddDJCommentRandomNumber;
        int ReturnedVal;
        /// <summary>
        /// Both counters are filled from the database. A null result leaves them at their last
        /// value, 0 on a fresh instance.
        /// </summary>
        int intNumberOfSongsPlayed = 0;
        int intNumberOfDjComments = 0;
        /// <summary>
        /// Position of the played count within the comment cycle. It is computed only when the
        /// cycle length is not zero; otherwise it keeps its last value.
        /// </summary>
        int intNumberOfSongsPlayedRemainder;
        string strCurrentUser;
        int intSongToPlay;

        /// <summary>
        /// Created at the start of each spdAddSongToQueue call and disposed at its end, so
        /// CreateAnnouncement can only speak during that call.
        /// </summary>
        SpeechSynthesizer synthesizer = null;
        /// <summary>
        /// One prompt is reused for every comment, which is why GetDJComment and GetDJCommentPart2
        /// clear it before building new content.
        /// </summary>
        PromptBuilder DJCommentPrompt = new PromptBuilder(new System.Globalization.CultureInfo("en"));

        //------------
        // Song info
        //------------
        string DJSong;
        /// <summary>
        /// Artist, album, genre and decade start empty, and spdGetSongInfo overwrites them. DJSong
        /// has no initial value.
        /// </summary>
        string DJArtist = "";
        string DJAlbum = "";
        int DJYear;
        /// <summary>
        /// Year text captured before a year of 0 is replaced by 2000. Comment 6 speaks this text.
        /// </summary>
        string strDJYear;
        string DJGenre = "";
        string DJDecade = "";
        /// <summary>
        /// Spoken form of the decade, set by the switch in spdGetSongInfo and used by comments 4
        /// and 6.
        /// </summary>
        string strDJDecadeDescription;
        //-------------------------------
        // DJ Comment
        //-------------------------------
        string DJComment = "";
        /// <summary>
        /// Folder for the wave files, read by spdGetPath. strDJCommentPath is the full file path
        /// built by CreateAnnouncementName.
        /// </summary>
        string DJCommentPath = "";
        string strDJCommentPath;
        string DJCommentName;
       
        //---------------
        // picture info
        //---------------
        public string PictureFilename = "";
        /// <summary>
        /// Cover images made by CreatePicture. spdAddDJCommentToQueue reads their Length, so
        /// CreatePicture must run before any comment is queued.
        /// </summary>
        public byte[] PictureByteArray;
        public byte[] PictureByteArraySmall;
        //---------------------
        // picture height and width
        //-------------------
        int heightLarge = 300;
        /// <summary>
        /// The large cover is 300 by 300 and the small one 130 by 130; both pairs are passed to
        /// CreateAlbumCover as width, then height.
        /// </summary>
        int widthLarge = 300;
        //---------------------
        int heightSmall = 130;
        int widthSmall = 130;
        /// <summary>
        /// Taken from dt, which is set when the instance is created. It is therefore the year at
        /// construction time, not at the time of the call.
        /// </summary>
        int currentYear;
        /// <summary>
        /// Option texts are compared with exact values such as "True", "False" and "N"; any other
        /// text counts as neither.
        /// </summary>
        string strUseRandomDjComments;
        /// <summary>
        /// spdGetDjCommentVoice sets this to null when no voice is stored. Null turns off both
        /// comment branches and all speech output.
        /// </summary>
        string strDefaultDJCommentVoice = "";
        string strAllowDuplicateSongsInQueue;
        int intNumberOfRandomDJCommentsSongs;
        int intMaximumNumberOfSongsInQueue;
        string strSetMaximumNumberOfSongsInQueue;
        string strLimitNumberOfSongsByArtistInQueue;
        int intMaximumNumberOfSongsByArtistInQueue;
        /// <summary>
        /// Set to Y when the first comment was queued. GetDJCommentPart2 queues its part only when
        /// this is Y.
        /// </summary>
        string strCommentPart1Added;
        /// <summary>
        /// A comment is built only when this equals N; any other value blocks both parts.
        /// </summary>
        string strBlockDjComments;

        //-------------------
        // Date and Time 
        //-------------------
        DateTime dt = DateTime.Now;

        //---------
        // Guid
        //----------------
        public string stringGuid;
        /// <summary>
        /// Starts at the caller's value and is incremented before each insert, so afterwards it
        /// holds the last sequence number used.
        /// </summary>
        public int intGuidSequence;
        /// <summary>
        /// Result text from AddSongToQueue for the caller to read.
        /// </summary>
        public string strMessage;

        //--------------
        // DJ Comment
        //--------------------
        public string strDjComment = "";
       
        //---------------------------------------------
        // Random Number Generator for Random DJ Comments
        //---------------------------------------------
        private static readonly Random randomNumbers = new Random();
        
        public CommonAddSongToQueue() 
        {
        }

        //--          
        public void spdAddSongToQueue(int SongToPlay, string strGuid, int GuidSequence, string CurrentUser, string BlockDjComments)
        {
            //--------------------
            // Get User Options
            //--------------------
            UserOptions();
            //-----------------------------
            // Get Path for DJ Comment
            //-----------------------------
            spdGetPath();
            // The folder and the voice have to be known before any comment is made, because
            // CreateAnnouncementName and CreateAnnouncement use them and a null voice rules out
            // both comment branches.
            spdGetDjCommentVoice();
            
            //-----------------------
            // Create Picture
            //-------------------------
            CreatePicture();
            //--------------------------
            // Create voice
            //--------------------------
            synthesizer = new SpeechSynthesizer();
          
            currentYear = dt.Year;
            intSongToPlay = SongToPlay;
            
            //----------
            // Guid
            //--------------------
            stringGuid = strGuid;
            // The caller's Guid and sequence are stored before any insert, because every insert
            // increments and sends them.
            intGuidSequence = GuidSequence;
            strCurrentUser = CurrentUser;
            strBlockDjComments = BlockDjComments;

            //------------------
            // Get Song
            //--------------------
            spdGetSongInfo(intSongToPlay);

            // Both counters are needed before the branch below. The played count decides when a
            // comment is due, and the comment count widens the choice to stored comments.
            spdGetNumberOfDjComments();
            spdGetNumberOfSongsPlayed(); 
             
            //-----------------------
            // Get Number of Songs
            //  Played to determine 
            // if DJ Comment gets played
            //-------------------------
            if (intNumberOfRandomDJCommentsSongs != 0)
            {
                // Example: with a cycle of 5, 10 songs played gives remainder 0, so a comment is
                // due; 12 songs gives 2, so none is.
                intNumberOfSongsPlayedRemainder = intNumberOfSongsPlayed % intNumberOfRandomDJCommentsSongs;
            }
            //----------------------------------------------
            // if Use Random DJ Comments option is set
            //-------------------------------------------------
            switch (strUseRandomDjComments)
            {
                // Only the exact text True enables comments; any other option value skips this
                // whole block.
                case "True":
                    //-----------------------
                    // DJ Comment by song count
                    //-----------------------
                    if (intNumberOfSongsPlayedRemainder == 0 && intNumberOfRandomDJCommentsSongs != 0 && strDefaultDJCommentVoice != null && intNumberOfSongsPlayed != 0)
                    {
                        // Fixed cycle: a comment comes every N songs, but never when no songs have
                        // been played yet.
                        if (intNumberOfDjComments > 0)
                        {
                            // Next excludes the upper bound, so 13 yields 1 to 12. Values 1 to 6
                            // are built-in comments, and 7 to 12 fall to the default case, which
                            // reads a stored comment. With no stored comments, 7 yields only 1 to
                            // 6.
                            intHowManyNumbers = 13;
                        }
                        else
                        {
                            intHowManyNumbers = 7;
                        }

                        // The number is drawn even when comments are blocked. It stays in the
                        // field for the comment 2 check after the song has been added.
                        WhichDJCommentRandomNumber = GenerateRandomNumber(intHowManyNumbers);
                        
                        if (strBlockDjComments == "N")
                        {
                            GetDJComment(WhichDJCommentRandomNumber);
                        }
                    }
                    //-----------------------
                    // DJ Comment by song count
                    //-----------------------
                    if (intNumberOfSongsPlayedRemainder == 0 && intNumberOfRandomDJCommentsSongs == 0 && strDefaultDJCommentVoice != null)
                    {
                        // With no cycle set, a comment plays by chance. Next(1, 10) gives 1 to 9,
                        // and only 6 triggers a comment, so about one song in nine gets one.
                        intHowManyNumbers = 10;
                        
                        AddDJCommentRandomNumber = GenerateRandomNumber(intHowManyNumbers);
                        
                        if (AddDJCommentRandomNumber == 6)
                        {
                            if (intNumberOfDjComments > 0)
                            {
                                intHowManyNumbers = 13;
                            }
                            else
                            {
                                intHowManyNumbers = 7;
                            }
                            WhichDJCommentRandomNumber = GenerateRandomNumber(intHowManyNumbers);
                           
                            if (strBlockDjComments == "N")
                            {
                                GetDJComment(WhichDJCommentRandomNumber);
                            }
                        }
                    }
                    // Because GetDJComment runs before AddSongToQueue, a comment entry takes the
                    // next sequence number and the song the one after it.
                    break;
            }
            //--------------
            // Add Song
            //--------------
            AddSongToQueue();
            //------------------------------
            // Get DJ Comment Part 2
            //------------------------------
            if (WhichDJCommentRandomNumber == 2 && strUseRandomDjComments == "True")
            {
                // Part 2 gives the answer to comment 2, so it is queued after the song.
                // GetDJCommentPart2 adds it only if part 1 was queued.
                if (strBlockDjComments == "N")
                {
                    GetDJCommentPart2(2);
                }
            }
            synthesizer.Dispose();
        }
        //---------------------------------------
        //  Add Song To Queue
        //---------------------------------------
        public void AddSongToQueue()
        {
            
            //--------------
            //  Increment Guid
            //--------------------
            intGuidSequence = intGuidSequence + 1;
            // The sequence has already been incremented. Starting from 10 with a comment queued
            // first, the song gets 12; with no comment, it gets 11.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("AddSongToQueue", conn);
                comm.CommandType = CommandType.StoredProcedure;

                comm.Parameters.Add("@SongID", SqlDbType.Int, 8);
                comm.Parameters["@SongID"].Value = intSongToPlay;

                comm.Parameters.Add("@AllowDuplicates", SqlDbType.Char, 5);
                // Option texts are passed through as read, in Char(5) parameters.
                comm.Parameters["@AllowDuplicates"].Value = strAllowDuplicateSongsInQueue;

                comm.Parameters.Add("@MaximumNumberOfSongsInQueue", SqlDbType.Int, 8);
                comm.Parameters["@MaximumNumberOfSongsInQueue"].Value = intMaximumNumberOfSongsInQueue;


                comm.Parameters.Add("@Guid", SqlDbType.Char, 100);
                comm.Parameters["@Guid"].Value = stringGuid.Trim();
                comm.Parameters.Add("@GuidSequence", SqlDbType.Int);
                comm.Parameters["@GuidSequence"].Value = intGuidSequence;
                comm.Parameters.Add("@LimitNumberOfSongsInQueue", SqlDbType.Char, 5);
                comm.Parameters["@LimitNumberOfSongsInQueue"].Value = strSetMaximumNumberOfSongsInQueue;
                comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                comm.Parameters["@CurrentUser"].Value = strCurrentUser;
                comm.Parameters.Add("@MaximumNumberOfSongsByArtistInQueue", SqlDbType.Int, 8);
                comm.Parameters["@MaximumNumberOfSongsByArtistInQueue"].Value = intMaximumNumberOfSongsByArtistInQueue;
                comm.Parameters.Add("@LimitNumberOfSongsByArtist", SqlDbType.Char, 5);
                comm.Parameters["@LimitNumberOfSongsByArtist"].Value = strLimitNumberOfSongsByArtistInQueue;
                comm.Parameters.Add("@Artist", SqlDbType.Char, 100);
                // DJArtist has to be set by spdGetSongInfo first. It is sent with the per-artist
                // limit options and is also named in the code 8 message.
                comm.Parameters["@Artist"].Value = DJArtist;

                comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                comm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                comm.ExecuteNonQuery();

                // Codes 4, 5, 7 and 8 map to messages; any other code leaves strMessage unchanged.
                // Exceptions are not caught: the finally block closes the connection and the
                // exception reaches spdAddSongToQueue.
                ReturnedVal = (int)comm.Parameters["@RETURN_VALUE"].Value;
                if (ReturnedVal == 4)
                {
                    strMessage = "was added to the Queue";
                }
                if (ReturnedVal == 5)
                {
                    strMessage = "Song already exists in the Queue";
                }
                if (ReturnedVal == 7)
                {
                    strMessage = "Queue limit has been reached";
                }
                if (ReturnedVal == 8)
                {
                    strMessage = "Queue limit has been reached for " + DJArtist;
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
        /// Loads options from two GetUserOptions instances: the text flags come from GetOptions,
        /// and the numeric limits and the comment cycle come from GetAdditionalUserOptions.
        /// </summary>
        public void UserOptions()
        {
            GetUserOptions ClassGetUserOptions = new GetUserOptions();

            ClassGetUserOptions.GetOptions();
            strUseRandomDjComments = ClassGetUserOptions.strUseRandomDjComments;
            strAllowDuplicateSongsInQueue = ClassGetUserOptions.strAllowDuplicateSongsInQueue;
            strSetMaximumNumberOfSongsInQueue = ClassGetUserOptions.strSetMaximumNumberOfSongsInQueue;
            strLimitNumberOfSongsByArtistInQueue = ClassGetUserOptions.strLimitNumberOfSongsByArtistInQueue;
            GetUserOptions ClassGetAdditionalUserOptions = new GetUserOptions();

            ClassGetAdditionalUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = ClassGetAdditionalUserOptions.intMaximumNumberOfSongsInQueue;
            intNumberOfRandomDJCommentsSongs = ClassGetAdditionalUserOptions.intNumberOfRandomDJCommentsSongs;
            intMaximumNumberOfSongsByArtistInQueue = ClassGetAdditionalUserOptions.intMaximumNumberOfSongsByArtistInQueue;
        }

        // ---------------------------------------------
        // Get Path
        // ----------------------------------------------
        public void spdGetPath()
        {
            // Asks the GetPath procedure for the path of option 2.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetPath", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@OptionNumber", SqlDbType.Int, 8);
                comm.Parameters["@OptionNumber"].Value = 2;
                comm.Parameters.Add("@Path", SqlDbType.Char, 300);
                comm.Parameters["@Path"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();

                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@Path"].Value != System.DBNull.Value)
                {
                    DJCommentPath = (string)comm.Parameters["@Path"].Value;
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
        // ----------------------------------------------
        // Get DJ Comment Voice
        // ----------------------------------------------
        public void spdGetDjCommentVoice()
        {
            // Reads the voice name used by SelectVoice in CreateAnnouncement.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetDjCommentVoice", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@DjCommentVoice", SqlDbType.Char, 200);
                comm.Parameters["@DjCommentVoice"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();

                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@DjCommentVoice"].Value != System.DBNull.Value)
                {
                    strDefaultDJCommentVoice = (string)comm.Parameters["@DjCommentVoice"].Value;
                    // The Char(200) output is padded, so trimming is needed before the name can
                    // match an installed voice.
                    strDefaultDJCommentVoice = strDefaultDJCommentVoice.Trim();
                }
                // The field starts as empty text, so a null from the database also reaches this
                // check and becomes null, together with a name of only spaces.
                if (strDefaultDJCommentVoice == "")
                {
                    strDefaultDJCommentVoice = null;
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
        //--------------------------------------
        // Create Picture
        //--------------------------------------
        public void CreatePicture()
        {
            //---------------
            // filename
            //---------------
            PictureFilename = "Cd_DJComment.jpg";
            // Builds the same image at two sizes. The resulting byte arrays are sent with every
            // comment queued by spdAddDJCommentToQueue.
            CreateAlbumCover CreateAlbumCoverClass = new CreateAlbumCover(PictureFilename, widthLarge, heightLarge);
            PictureByteArray = CreateAlbumCoverClass.PictureByteArray;
            CreateAlbumCover CreateAlbumCoverClassSmall = new CreateAlbumCover(PictureFilename, widthSmall, heightSmall);
            PictureByteArraySmall = CreateAlbumCoverClassSmall.PictureByteArray;
        }

        // ---------------------------------------------
        // Get Song INfo
        // ----------------------------------------------
        public void spdGetSongInfo(int intSongToPlay)
        {
            // Fills the song fields from output parameters. A null output leaves its field at the
            // previous value, so on a reused instance a field can still hold the last song's data.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetSongInfo", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@SongID", SqlDbType.Int, 8);
                comm.Parameters["@SongID"].Value = intSongToPlay;
                comm.Parameters.Add("@DJArtist", SqlDbType.Char, 100);
                comm.Parameters["@DJArtist"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@DJAlbum", SqlDbType.Char, 100);
                comm.Parameters["@DJAlbum"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@DJSong", SqlDbType.Char, 50);
                comm.Parameters["@DJSong"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@DJYear", SqlDbType.Int);
                comm.Parameters["@DJYear"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@DJGenre", SqlDbType.Char, 20);
                comm.Parameters["@DJGenre"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@DJDecade", SqlDbType.Char, 6);
                comm.Parameters["@DJDecade"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                comm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                comm.ExecuteNonQuery();

                ReturnedVal = (int)comm.Parameters["@RETURN_VALUE"].Value;
                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@DJArtist"].Value != System.DBNull.Value)
                {
                    DJArtist = (string)comm.Parameters["@DJArtist"].Value;
                }
                if (comm.Parameters["@DJAlbum"].Value != System.DBNull.Value)
                {
                    DJAlbum = (string)comm.Parameters["@DJAlbum"].Value;
                }
                if (comm.Parameters["@DJSong"].Value != System.DBNull.Value)
                {
                    DJSong = (string)comm.Parameters["@DJSong"].Value;
                }
                if (comm.Parameters["@DJYear"].Value != System.DBNull.Value)
                {
                    DJYear = (int)comm.Parameters["@DJYear"].Value;
                }
                if (comm.Parameters["@DJGenre"].Value != System.DBNull.Value)
                {
                    DJGenre = (string)comm.Parameters["@DJGenre"].Value;
                }               
                if (comm.Parameters["@DJDecade"].Value != System.DBNull.Value)
                {
                    DJDecade = (string)comm.Parameters["@DJDecade"].Value;
                }   
                // strDJYear is taken before the substitution below. A missing year is therefore
                // spoken as 0, while DJYear becomes 2000 for the age test in comment 6 and the
                // year given in part 2.
                strDJYear = DJYear.ToString();
                if (DJYear == 0)
                {
                    DJYear = 2000;
                }
                // Padded Char(6) output, hence the Trim. A decade not listed is spoken as it is
                // stored, e.g. "1890s". Comments 4 and 6 call Trim on it.
                switch (DJDecade.Trim())
                {
                    // The short form 0s is given the same spoken text as 2000s.
                    case "0s":
                        strDJDecadeDescription = "two thousands";
                        break;
                    case "1910s":
                        strDJDecadeDescription = "nineteen tens";
                        break;
                    case "1920s":
                        strDJDecadeDescription = "twenties";
                        break;
                    case "1930s":
                        strDJDecadeDescription = "thirties";
                        break;
                    case "1940s":
                        strDJDecadeDescription = "forties";
                        break;
                    case "1950s":
                        strDJDecadeDescription = "fifties";
                        break;
                    case "1960s":
                        strDJDecadeDescription = "sixties";
                        break;
                    case "1970s":
                        strDJDecadeDescription = "seventies";
                        break;
                    case "1980s":
                        strDJDecadeDescription = "eighties";
                        break;
                    case "1990s":
                        strDJDecadeDescription = "nineties";
                        break;
                    case "2000s":
                        strDJDecadeDescription = "two thousands";
                        break;
                    case "2010s":
                        strDJDecadeDescription = "twenty tens";
                        break;
                    case "2020s":
                        strDJDecadeDescription = "twenty twenties";
                        break;
                    case "2030s":
                        strDJDecadeDescription = "twenty thirties";
                        break;
                    case "2040s":
                        strDJDecadeDescription = "twenty forties";
                        break;
                    case "2050s":
                        strDJDecadeDescription = "twenty fifties";
                        break;
                    case "2060s":
                        strDJDecadeDescription = "twenty sixties";
                        break;
                    case "2070s":
                        strDJDecadeDescription = "twenty seventies";
                        break;
                    case "2080s":
                        strDJDecadeDescription = "twenty eighties";
                        break;
                    case "2090s":
                        strDJDecadeDescription = "twenty nineties";
                        break;
                    default:
                        strDJDecadeDescription = DJDecade.Trim();
                        break;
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
        /// Draws from the single static Random shared by all instances, which is seeded once. The
        /// result lies between 1 and HowManyNumbers minus 1 and is also stored in intRandomNumber.
        /// Callers pass 7, 10 or 13.
        /// </summary>
        public int GenerateRandomNumber(int HowManyNumbers)
        {
            intRandomNumber = randomNumbers.Next(1, HowManyNumbers);
            
            return intRandomNumber;
        }

        //-------------------------------------------
        //  DJ Comment
        //-------------------------------------------       
        public void GetDJComment(int intWhichDJComment)
        {
            //--------------------
            // Clear everything
            //--------------------
            DJCommentPrompt.ClearContent();
            // The shared prompt and text are cleared first, because the same PromptBuilder may
            // already hold an earlier comment from this instance.
            DJComment = "";

            //--------------------------
            // Prompt Builder
            //--------------------------      
            PromptStyle DJCommentStyle = new PromptStyle();
            //---------------------
            // Style attributes
            //---------------------  
            DJCommentStyle.Rate = PromptRate.Medium;
            // Every case uses one style: medium rate, extra loud, strong emphasis.
            DJCommentStyle.Volume = PromptVolume.ExtraLoud;
            DJCommentStyle.Emphasis = PromptEmphasis.Strong;

            // Each case first names a new wave file, then builds one styled sentence and renders
            // it. Cases 1 to 6 are built-in texts; any other number reads a comment from the
            // database.
            switch (intWhichDJComment)
            {
                case 1:
                    // The name has to be set before CreateAnnouncement writes the file and before
                    // spdAddDJCommentToQueue sends it.
                    CreateAnnouncementName();

                    DJComment = "Here's " + DJSong.Trim() + " by " + DJArtist.Trim();
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
                case 2:
                    CreateAnnouncementName();

                    // This comment promises an answer, which spdAddSongToQueue supplies after the
                    // song by calling GetDJCommentPart2(2).
                    DJComment = "Hey! Who knows this song?  I'll tell you at the end!";
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
                case 3:
                    CreateAnnouncementName();

                    DJComment = "Who played " + DJSong.Trim() + " ?  That's an awesome song!!!";
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
                case 4:
                    CreateAnnouncementName();

                    // Uses the decade text from spdGetSongInfo; a decade the switch does not list
                    // is spoken as stored.
                    DJComment = "Uh oh!!  We have a " + strDJDecadeDescription.Trim() + " fan in the house";
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
                case 5:
                    CreateAnnouncementName();

                    DJComment = "Oh man " + DJArtist.Trim() + " is one of my favorites.  this should be good!";

                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
                case 6:
                    CreateAnnouncementName();

                    // Example: a song 12 years older than currentYear gives 12, so the decade text
                    // is used. A song 3 years older takes the new-school branch, which speaks
                    // strDJYear with a year hint. A missing year counts as 2000.
                    if (currentYear - DJYear >= 10)
                    {
                        // Start a sentence
                        DJComment = "Let's kick it old school.  This one is  from the " + strDJDecadeDescription.Trim();
                        DJCommentPrompt.StartSentence();
                        DJCommentPrompt.StartStyle(DJCommentStyle);
                        DJCommentPrompt.AppendText(DJComment);
                        DJCommentPrompt.AppendBreak();
                        DJCommentPrompt.EndStyle();
                        DJCommentPrompt.EndSentence();
                    }
                    else
                    {
                        // Start a sentence
                        DJComment = "Alright we're going new school here.  This one is  from ";

                        DJCommentPrompt.StartSentence();
                        DJCommentPrompt.StartStyle(DJCommentStyle);
                        DJCommentPrompt.AppendText(DJComment);
                        DJCommentPrompt.AppendTextWithHint(strDJYear, SayAs.Year);
                        DJCommentPrompt.AppendBreak();
                        DJCommentPrompt.EndStyle();
                        DJCommentPrompt.EndSentence();
                    }
                    CreateAnnouncement();
                    break;
                default:
                    //----------------------
                    // Random DJ Comments
                    //----------------------
                    CreateAnnouncementName();
                    //-------------------------------------
                    // Get a random DJ comment from the database
                    //---------------------------------------
                    spdGetRandomDjComment(); 

                    // If the stored comment came back null, strDjComment keeps its earlier value,
                    // empty on a fresh instance, and that text is spoken.
                    DJComment = strDjComment.Trim();
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();

                    CreateAnnouncement();
                    break;
            }
            //--------------------
            // Add DJ Comment
            //--------------------
            if (strSetMaximumNumberOfSongsInQueue == "False")
            {
                // With no queue limit, the comment is always queued. With the limit on, it is
                // queued only while the played-song count is below the maximum queue size.
                // Otherwise, including option texts other than True or False, part 1 is marked as
                // not added, although its wave file has already been written.
                spdAddDJCommentToQueue();
                strCommentPart1Added = "Y";
            }
            else if (strSetMaximumNumberOfSongsInQueue == "True" && intNumberOfSongsPlayed < intMaximumNumberOfSongsInQueue)
            {
                spdAddDJCommentToQueue();
                strCommentPart1Added = "Y";
            }
            else
            {
                strCommentPart1Added = "N";
            }
        }

        //-------------------------------------------
        //  DJ Comment Part 2
        //-------------------------------------------       
        public void GetDJCommentPart2(int intWhichDJComment)
        {
            //--------------------
            // Clear everything
            //--------------------
            DJCommentPrompt.ClearContent();
            // Only number 2 has text here. For any other number the prompt stays empty and nothing
            // is spoken.
            DJComment = "";

            //--------------------------
            // Prompt Builder
            //--------------------------      
            PromptStyle DJCommentStyle = new PromptStyle();
            //---------------------
            // Style attributes
            //---------------------  
            DJCommentStyle.Rate = PromptRate.Medium;
            DJCommentStyle.Volume = PromptVolume.ExtraLoud;
            DJCommentStyle.Emphasis = PromptEmphasis.Strong;

            switch (intWhichDJComment)
            {
                case 2:
                    CreateAnnouncementName();

                    // DJYear here is the value after a missing year was replaced by 2000.
                    DJComment = "Ok that was " + DJSong.Trim() + " by " + DJArtist.Trim() + " .  That song came out in " + DJYear + ". Who got it right?";
                    // Start a sentence
                    DJCommentPrompt.StartSentence();
                    DJCommentPrompt.StartStyle(DJCommentStyle);
                    DJCommentPrompt.AppendText(DJComment);
                    DJCommentPrompt.AppendBreak();
                    DJCommentPrompt.EndStyle();
                    DJCommentPrompt.EndSentence();
                    
                    CreateAnnouncement();
                    break;
            }
            // Queued only when part 1 was queued, so a follow-up never appears without its
            // question.
            if (strCommentPart1Added == "Y")
            {
                spdAddDJCommentToQueue();
            }
        }
        //--------------------------------------
        // Create Announcement Name
        //--------------------------------------
        public void CreateAnnouncementName()
        {
            // Names come from the current time down to the millisecond, including the day and
            // month names. The file name and the queued name therefore change with each call made
            // at least a millisecond apart.
            DJCommentName = System.DateTime.Now.ToString("ddddMMMMddyyyyHHmmssfff");
            // The folder is trimmed because it arrives padded from the Char(300) output.
            strDJCommentPath = DJCommentPath.Trim() + "\\" + DJCommentName + ".wav";
        }
        //--------------------------------------
        // Create Announcement   
        //--------------------------------------
        public void CreateAnnouncement()
        {
            try
            {
                //-----------------------------------------------
                // If no DJ Comment voice, skip and don't create
                // DJ Comment
                //-----------------------------------------------
                if (strDefaultDJCommentVoice != null)
                {
                    // SelectVoice takes the stored name as is. The speech is written at full
                    // volume to the file at strDJCommentPath, and switching the output back to the
                    // audio device releases that file.
                    synthesizer.SelectVoice(strDefaultDJCommentVoice);

                    synthesizer.Volume = 100;

                    // Save the synthesized speech to a wave file.
                    synthesizer.SetOutputToWaveFile(strDJCommentPath);

                    // Create audio for prompt.
                    synthesizer.Speak(DJCommentPrompt);

                    // Finished.
                    synthesizer.SetOutputToDefaultAudioDevice();
                }
            }
            catch (Exception error)
            {
                // Any error, such as a voice that is not installed or a folder that cannot be
                // written, is shown in a message box and absorbed. The caller still goes on to
                // queue the comment entry.
                MessageBox.Show(Convert.ToString(error));
            }
        }

        /// <summary>
        /// Reads one comment through the GetRandomDjComment procedure into strDjComment. The
        /// Char(1000) output is padded and is trimmed by the default case of GetDJComment.
        /// </summary>
        public void spdGetRandomDjComment()
        {
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetRandomDjComment", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@DjComment", SqlDbType.Char, 1000);
                comm.Parameters["@DjComment"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();

                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@DjComment"].Value != System.DBNull.Value)
                {
                    strDjComment = (string)comm.Parameters["@DjComment"].Value;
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
        //---------------------------------------
        //  spdAddDJCommentToQueue
        //---------------------------------------
        public void spdAddDJCommentToQueue()
        {
            //--------------
            //  Increment Guid
            //--------------------
            intGuidSequence = intGuidSequence + 1;

            // The shared sequence was incremented first, so this entry is numbered after anything
            // queued earlier in the call and before the song that follows.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("AddCommentToQueue", conn);
                comm.CommandType = CommandType.StoredProcedure;

                comm.Parameters.Add("@UserCommentName", SqlDbType.Char, 150);
                comm.Parameters["@UserCommentName"].Value = DJCommentName;
                comm.Parameters.Add("@PathToUserComment", SqlDbType.Char, 300);
                comm.Parameters["@PathToUserComment"].Value = strDJCommentPath;
                // The VarBinary sizes come from the arrays, so CreatePicture must have run. The
                // same cover is sent with each comment.
                comm.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                comm.Parameters["@AlbumCover"].Value = PictureByteArray;
                comm.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                comm.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;                
                // @Year is currentYear, the year the instance was created, not the song's year.
                comm.Parameters.Add("@Year", SqlDbType.Int);
                comm.Parameters["@Year"].Value = currentYear;
                comm.Parameters.Add("@Guid", SqlDbType.Char, 100);
                comm.Parameters["@Guid"].Value = stringGuid;
                comm.Parameters.Add("@GuidSequence", SqlDbType.Int);
                comm.Parameters["@GuidSequence"].Value = intGuidSequence;
                comm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                comm.Parameters["@CurrentUser"].Value = strCurrentUser;

                // No return value is read. Errors propagate to the caller once the finally block
                // has closed the connection.
                comm.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }  
        // ---------------------------------------------
        // Get Number of DJ Comments
        // ----------------------------------------------
        private void spdGetNumberOfDjComments()
        {
            // A count above 0 lets GetDJComment choose stored comments as well as the six built-in
            // ones.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetNumberOfDjComments", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@NumberOfDjComments", SqlDbType.Int);
                comm.Parameters["@NumberOfDjComments"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();

                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@NumberOfDjComments"].Value != System.DBNull.Value)
                {
                    intNumberOfDjComments = (int)comm.Parameters["@NumberOfDjComments"].Value;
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

        // ---------------------------------------------
        // Get Number of Songs Played
        // ----------------------------------------------
        private void spdGetNumberOfSongsPlayed()
        {
            // The played count drives the comment cycle in spdAddSongToQueue and the queue-limit
            // check in GetDJComment.
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand comm = new SqlCommand("GetNumberOfSongsPlayed", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@NumberOfSongsPlayed", SqlDbType.Int);
                comm.Parameters["@NumberOfSongsPlayed"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();

                //-------------------
                // Set Variables
                //-------------------
                if (comm.Parameters["@NumberOfSongsPlayed"].Value != System.DBNull.Value)
                {
                    intNumberOfSongsPlayed = (int)comm.Parameters["@NumberOfSongsPlayed"].Value;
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
    }
    //--End Clss     
}
