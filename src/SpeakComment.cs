/*
 * Records a spoken comment through the Windows MCI interface into a .wav file, then adds it to the
 * play queue or to a named playlist through stored procedures. On load the form reads its colors,
 * the save folder, two cover images, the current user and the queue maximum into fields that later
 * handlers use. The buttons enforce an order: typing enables Record, Record leaves only Stop
 * usable, and a successful save on Stop enables Preview and Add. Add checks the queue count unless
 * a playlist name was given, calls the matching procedure and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Drawing;

using DevExpress.XtraBars.Alerter;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;

namespace DjJoox
{
    public partial class SpeakComment : Form
    {
        //strings used for recording voice
        string strDjCommentPath = "";
        /// <summary>
        /// Holds the trimmed name from GetCurrentUser. It stays empty when the procedure returns
        /// NULL, and the add methods then fall back to a fixed default name.
        /// </summary>
        string strCurrentUser = "";

        //record waveaudio
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern int mciSendString(string lpstrCommand, string lpstrReturnString,
                int uReturnLength, int hwndCallback);

        //values for sizing picture for GUI
        //medium jpg
        Int32 heightLarge = 300;
        Int32 widthLarge = 300;

        //small jpg
        Int32 heightSmall = 140;
        Int32 widthSmall = 140;

        //used to determine year for albums
        DateTime dt = DateTime.Now;

        //color scheme
        int intRedHex;
        int intGreenHex;
        int intBlueHex;

        string strGuid;
        Int32 intGuidSequence;
        /// <summary>
        /// The name and the full .wav path are fixed when Record is clicked. Stop, Preview and both
        /// add procedures reuse them.
        /// </summary>
        string strDjCommentName;
        string strFullPath;
        string strCurrentUserToUse;
        /// <summary>
        /// An empty string selects the queue. Any other value, including null, selects the playlist
        /// branch in btnAddComment_Click.
        /// </summary>
        string strPlaylistName;

        public String PictureFilename;
        /// <summary>
        /// Built once in CreatePicture. Both add procedures take these arrays' lengths as the
        /// VarBinary parameter sizes, so CreatePicture must have run first.
        /// </summary>
        public byte[] PictureByteArray;
        public byte[] PictureByteArraySmall;

        Int32 currentYear;
        /// <summary>
        /// Filled by CheckIfSongInQueue. A NULL output keeps the previous value, which starts at 0.
        /// </summary>
        Int32 SongsInQueue;
        Int32 SecondsRemainingInQueue;
        /// <summary>
        /// Read once at load; the Add check compares SongsInQueue against it.
        /// </summary>
        Int32 intMaximumNumberOfSongsInQueue;

        /// <summary>
        /// InitializeComponent runs before the fields are set. Nothing here reads the database;
        /// that waits for the Load event.
        /// </summary>
        public SpeakComment(String Guid, Int32 GuidSequence, String PlaylistName)
        {
            InitializeComponent();
            strGuid = Guid;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;
        }

        private void SpeakComment_Load(object sender, EventArgs e)
        {
            //set title
            Text = @"Dj Joox" + "  (" + Name + ")";
            MinimizeBox = false;
            MaximizeBox = false;            
            ControlBox = false;

            txtName.Focus();
            currentYear = dt.Year;
            
            //disable buttons at start of app
            btnAddComment.Enabled = false;
            btnStop.Enabled = false;
            btnPreview.Enabled = false;
            btnRecord.Enabled = false;

            // Load runs on the UI thread, so no button handler can run until every read below has
            // finished.
            this.GetColorScheme();
          
            AlertControlSettings();
            spdGetPath();
            CreatePicture();
            spdGetCurrentUser();
            clsGetUserOptions();
        }

        private void GetColorScheme()
        {
            GetColorScheme objGetColorScheme = new GetColorScheme();
            objGetColorScheme.GetColors();

            intRedHex = objGetColorScheme.intRedHex;
            intGreenHex = objGetColorScheme.intGreenHex;
            intBlueHex = objGetColorScheme.intBlueHex;

            // Color.FromArgb throws if any component is outside 0 to 255, so the stored scheme
            // values must stay in that range.
            BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtName.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        //set behavior for notification message
        public void AlertControlSettings()
        {
            // Alerts close on their own after 2000 milliseconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        //get default path
        public void spdGetPath()
        {
            SqlConnection objSqlConnection = null;

            try
            {
                objSqlConnection = new SqlConnection(
                    DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("GetPath", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;


                // The folder comes back through the @Path output for the option number passed
                // here.
                objSqlCommand.Parameters.Add("@OptionNumber", SqlDbType.Int, 8);
                objSqlCommand.Parameters["@OptionNumber"].Value = 2;

                // A Char(300) output comes back padded with spaces, which is why btnRecord_Click
                // trims the path before joining it.
                objSqlCommand.Parameters.Add("@Path", SqlDbType.Char, 300);
                objSqlCommand.Parameters["@Path"].Direction = ParameterDirection.Output;

                objSqlCommand.ExecuteNonQuery();

                // On NULL the path stays empty, so a name of Intro yields the relative path
                // \Intro.wav.
                if (objSqlCommand.Parameters["@Path"].Value != System.DBNull.Value)
                {
                    strDjCommentPath = (String)objSqlCommand.Parameters["@Path"].Value;
                }
            }
            finally
            {
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }
            }
        }
        
        public void CreatePicture()
        {
            // Both sizes come from the same image file: 300 by 300 for PictureByteArray and 140 by
            // 140 for PictureByteArraySmall.
            PictureFilename = "Cd_DJComment.jpg";
            var objCreateAlbumCoverLarge = new CreateAlbumCover(PictureFilename, widthLarge, heightLarge);
            PictureByteArray = objCreateAlbumCoverLarge.PictureByteArray;

            var objCreateAlbumCoverSmall = new CreateAlbumCover(PictureFilename, widthSmall, heightSmall);
            PictureByteArraySmall = objCreateAlbumCoverSmall.PictureByteArray;
        }

        //get current user first or last name
        private void spdGetCurrentUser()
        {
            SqlConnection objSqlConnection = null;

            try
            {
                objSqlConnection = new SqlConnection(
                    DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("GetCurrentUser", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;

                objSqlCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objSqlCommand.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                objSqlCommand.ExecuteNonQuery();

                // On NULL strCurrentUser stays empty. Trimming removes the Char(30) padding so
                // that the emptiness test in the add methods works.
                if (objSqlCommand.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (String)objSqlCommand.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }               
            }
            finally
            {
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }
            }
        }

        //get max number of songs in queue
        public void clsGetUserOptions()
        {
            // Only the numeric maximum is taken. The queue-limit string that the most-popular
            // class also reads is not used here.
            GetUserOptions objGetUserOptions = new GetUserOptions();
            objGetUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = objGetUserOptions.intMaximumNumberOfSongsInQueue;           
        }

        //limiting input
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts letters, digits, space and backspace; any other key is swallowed and the
            // tooltip explains why. Together with the designer's MaxLength of 30, this bounds the
            // name part of the saved file path.
            if (!Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != (char)Keys.Space && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
                //send tool tip warning that only numbers or letters can be entered
                SendTextBoxInputErrorMessage();
            }
        }

        public void SendTextBoxInputErrorMessage()
        {
            ttInvalidText.ToolTipTitle = "Input Rejected";
            // Shown one pixel below the text box's bottom edge for 2000 milliseconds.
            ttInvalidText.Show("You can only add numbers or letters into this field.", txtName, 0, txtName.Height + 1, 2000);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {            
            // Record disables itself, Add and Preview so that only Stop can follow. This keeps a
            // single recsound alias open at a time.
            btnAddComment.Enabled = false;
            btnPreview.Enabled = false;
            btnRecord.Enabled = false;
            btnStop.Enabled = true;

            strDjCommentName = txtName.Text.Trim();
            // Example: a stored path of D:\Dj padded with spaces, plus a name of Intro, gives
            // D:\Dj\Intro.wav.
            strFullPath = strDjCommentPath.Trim() + @"\" + strDjCommentName.Trim() + ".wav";

            //record
            if (strDjCommentName != "")
            {
                // Opens a new waveaudio device under the alias recsound. Stop and Back later refer
                // to it by that alias.
                mciSendString("open new Type waveaudio Alias recsound", "", 0, 0);
                mciSendString("record recsound", "", 0, 0);
            }
            else
            {
                // With an empty name nothing is opened, yet Stop stays enabled. Add and Preview
                // then depend on whether Stop's save returns 0.
                acMessage.Show(this, @"Error", "Please enter a comment name.");
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {            
            // Any double quotes are removed, because the path is wrapped in quotes inside the MCI
            // command string.
            // A save that fails (e.g. the folder is missing) leaves no file to add or preview.
            bool saved = mciSendString("save recsound " + "\"" + strFullPath.Replace("\"", "") + "\"", "", 0, 0) == 0;
            // Closing releases the recsound alias whether or not the save worked, so the next
            // Record can open it again.
            mciSendString("close recsound ", "", 0, 0);

            //Stop
            Computer objStop = new Microsoft.VisualBasic.Devices.Computer();
            // Also stops any preview still playing in the background from btnPreview_Click.
            objStop.Audio.Stop();

            // Record is re-enabled whether or not the save worked, so another take can follow.
            btnAddComment.Enabled = saved;
            btnPreview.Enabled = saved;
            btnRecord.Enabled = true;
            if (!saved)
            {
                acMessage.Show(this, "Error", "Couldn't create comment.");
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            //play from file
            Computer objPlay = new Computer();            
            // Background mode returns at once while the file keeps playing.
            objPlay.Audio.Play(strFullPath, AudioPlayMode.Background);   
        } 
        
        //check if song in queue
        private void btnAddComment_Click(object sender, EventArgs e)
        {            
            // Refreshes SongsInQueue from the database just before the limit test, even when a
            // playlist name makes the count irrelevant.
            CheckIfSongInQueue();
            // Adding is allowed only while the count is strictly below the limit; at a limit of 10
            // it works up to 9 songs already queued. A playlist is not limited.
            if (strPlaylistName != String.Empty || SongsInQueue < intMaximumNumberOfSongsInQueue)
            {
                // An empty name is rejected before either procedure runs, and the form stays open.
                if (strDjCommentName != "")
                {
                    if (strPlaylistName == String.Empty)
                    {
                        spdAddCommentToQueue();
                    }
                    else
                    {
                        spdAddCommentToPlaylist();
                    }

                    // Success is reported and the form closed only after the chosen procedure
                    // returns. An exception from it propagates before this line runs.
                    acMessage.Show(this, "Success!", "Your comment was created.");
                    Close();
                }
                else
                {
                    acMessage.Show(this, @"Error", "Please enter a comment name.");
                }
            }
            else
            {
                acMessage.Show(this, @"Error", "Queue limit has been reached.");
            }
        }

        //add comment to queue
        public void spdAddCommentToQueue()
        {            
            // Falls back to the fixed name when no user was found at load.
            if (strCurrentUser.Trim() == "")
            {
                strCurrentUserToUse = "DJ Joox";
            }
            else
            {
                strCurrentUserToUse = strCurrentUser;
            }

            SqlConnection objSqlConnection = null;
            
            try
            {
                objSqlConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("AddCommentToQueue", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;
               
                objSqlCommand.Parameters.Add("@UserCommentName", SqlDbType.Char, 150);
                // The name the recording was saved under, even if the text box was edited since.
                objSqlCommand.Parameters["@UserCommentName"].Value = strDjCommentName;

                objSqlCommand.Parameters.Add("@PathToUserComment", SqlDbType.Char, 300);
                objSqlCommand.Parameters["@PathToUserComment"].Value = strFullPath;

                // The parameter size is taken from the array itself, so a cover of any length
                // fits.
                objSqlCommand.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                objSqlCommand.Parameters["@AlbumCover"].Value = PictureByteArray;

                objSqlCommand.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                objSqlCommand.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;

                objSqlCommand.Parameters.Add("@Year", SqlDbType.Int);
                // The year of the moment the form was created, read in SpeakComment_Load.
                objSqlCommand.Parameters["@Year"].Value = currentYear;

                objSqlCommand.Parameters.Add("@Guid", SqlDbType.Char, 100);
                objSqlCommand.Parameters["@Guid"].Value = strGuid;

                objSqlCommand.Parameters.Add("@GuidSequence", SqlDbType.Int);
                objSqlCommand.Parameters["@GuidSequence"].Value = intGuidSequence;

                objSqlCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objSqlCommand.Parameters["@CurrentUser"].Value = strCurrentUserToUse;

                objSqlCommand.ExecuteNonQuery();
            }
            finally
            {
                // The connection closes on success or error; an exception still reaches
                // btnAddComment_Click.
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }
            }
        }

        //add comment to playlist
        public void spdAddCommentToPlaylist()
        {
            // Same user fallback as spdAddCommentToQueue.
            if (strCurrentUser.Trim() == "")
            {
                strCurrentUserToUse = "DJ Joox";
            }
            else
            {
                strCurrentUserToUse = strCurrentUser;
            }

            SqlConnection objSqlConnection = null;

            try
            {
                objSqlConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("AddCommentToPlaylist", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;

                objSqlCommand.Parameters.Add("@UserCommentName", SqlDbType.Char, 150);
                // Like the queue version, this sends the name captured at Record.
                objSqlCommand.Parameters["@UserCommentName"].Value = strDjCommentName;

                objSqlCommand.Parameters.Add("@PathToUserComment", SqlDbType.Char, 300);
                objSqlCommand.Parameters["@PathToUserComment"].Value = strFullPath;

                objSqlCommand.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                objSqlCommand.Parameters["@AlbumCover"].Value = PictureByteArray;

                objSqlCommand.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                objSqlCommand.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;

                objSqlCommand.Parameters.Add("@Year", SqlDbType.Int);
                objSqlCommand.Parameters["@Year"].Value = currentYear;

                objSqlCommand.Parameters.Add("@Guid", SqlDbType.Char, 100);
                objSqlCommand.Parameters["@Guid"].Value = strGuid;

                objSqlCommand.Parameters.Add("@GuidSequence", SqlDbType.Int);
                objSqlCommand.Parameters["@GuidSequence"].Value = intGuidSequence;

                // The only parameter the queue version lacks. Both procedures otherwise receive
                // the same values.
                objSqlCommand.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                objSqlCommand.Parameters["@PlaylistName"].Value = strPlaylistName;

                objSqlCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objSqlCommand.Parameters["@CurrentUser"].Value = strCurrentUserToUse;

                objSqlCommand.ExecuteNonQuery();
            }
            finally
            {
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }
            }
        }
       
        //check if song in queue
        private void CheckIfSongInQueue()
        {
            SqlConnection objSqlConnection = null;

            try
            {
                objSqlConnection = new SqlConnection(
                    DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                objSqlConnection.Open();
                SqlCommand objSqlCommand = new SqlCommand("CheckIfSongInQueue", objSqlConnection);
                objSqlCommand.CommandType = CommandType.StoredProcedure;

                // Both values come back as output parameters; the procedure takes no inputs from
                // this form.
                objSqlCommand.Parameters.Add("@SongCount", SqlDbType.Int);
                objSqlCommand.Parameters["@SongCount"].Direction = ParameterDirection.Output;

                objSqlCommand.Parameters.Add("@SecondsRemaining", SqlDbType.Int);
                objSqlCommand.Parameters["@SecondsRemaining"].Direction = ParameterDirection.Output;

                objSqlCommand.ExecuteNonQuery();

                if (objSqlCommand.Parameters["@SongCount"].Value != System.DBNull.Value)
                {
                    SongsInQueue = (Int32)objSqlCommand.Parameters["@SongCount"].Value;
                }

                if (objSqlCommand.Parameters["@SecondsRemaining"].Value != System.DBNull.Value)
                {
                    SecondsRemainingInQueue = (Int32)objSqlCommand.Parameters["@SecondsRemaining"].Value;
                }
            }
            finally
            {
                if (objSqlConnection != null)
                {
                    objSqlConnection.Close();
                }
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Any edit enables Record, including one that empties the box. btnRecord_Click catches
            // the empty case.
            btnRecord.Enabled = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // A recording still running is closed, so the alias can be opened again.
            mciSendString("close recsound", "", 0, 0);
            Close();
        }        
    }
}
