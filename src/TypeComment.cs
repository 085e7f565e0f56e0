/*
 * Lets the user type a comment, pick a text-to-speech voice, hear it, and save it as a named wave
 * file that is then recorded in the database, either in the play queue or in a named playlist. The
 * constructor only stores the identifiers and playlist name it is given. The Load handler then
 * creates the synthesizer, applies the colour scheme, reads the output folder, builds the large
 * and small cover images, fills the voice list, and reads the current user and the queue limit;
 * the add path depends on all of these. Preview and Add stay disabled until the name box changes.
 * Adding counts the queue, builds the path, writes the wave file, sends audio back to the
 * speakers, and calls one of two stored procedures that take the same parameters except the
 * playlist name.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;

namespace DjJoox
{
    public partial class TypeComment : Form
    {
        /// <summary>
        /// Output folder read from the database by spdGetPath. It stays empty if the procedure
        /// returns DBNull, in which case the saved path becomes just a backslash, the name and
        /// ".wav".
        /// </summary>
        string strDjCommentPath = "";

        /// <summary>
        /// Trimmed user name from spdGetCurrentUser. When it is empty, both add procedures record
        /// the fixed name "DJ Joox" instead.
        /// </summary>
        string strCurrentUser = "";
        int intRedHex;
        int intGreenHex;
        int intBlueHex;

        /// <summary>
        /// Pixel sizes for the two cover images built in CreatePicture: 300 by 300 for the large
        /// one and 140 by 140 for the small one.
        /// </summary>
        int heightLarge = 300;
        int widthLarge = 300;
        int heightSmall = 140;
        int widthSmall = 140;
        public string PictureFilename;
        public byte[] PictureByteArray;
        public byte[] PictureByteArraySmall;
        int currentYear;
        /// <summary>
        /// Captured when the form is constructed, so the year stored with a comment is the year the
        /// form was created, not the year Add was clicked.
        /// </summary>
        DateTime dt = DateTime.Now;

        /// <summary>
        /// Guid and sequence are passed in by the caller and forwarded unchanged to whichever add
        /// procedure runs.
        /// </summary>
        string strGuid;
        int intGuidSequence;

        /// <summary>
        /// An empty string sends the comment to the queue and removes the queue limit check. Any
        /// other value, including null, takes the playlist path, because only string.Empty is
        /// tested.
        /// </summary>
        string strPlaylistName;

        string strDjCommentName;
        string strFullPath;
        string strCurrentUserToUse;

        /// <summary>
        /// Filled by CheckIfSongInQueue. If the procedure returns DBNull, the value from the
        /// previous call is kept (0 before the first call).
        /// </summary>
        int SongsInQueue;
        int SecondsRemainingInQueue;
        int intMaximumNumberOfSongsInQueue;

        int selectedVoice;
        /// <summary>
        /// Stays null until the user commits a choice in the combo box. Both Preview and Add refuse
        /// to run while it is null.
        /// </summary>
        string selectedVoiceName;

        /// <summary>
        /// Created in the Load handler and disposed in Dispose. It is shared by Preview and Add, so
        /// output-device and voice settings made by one carry over to the other.
        /// </summary>
        SpeechSynthesizer synthesizer = null; 
        /// <summary>
        /// One prompt reused across Add attempts; each attempt clears it before building new
        /// content.
        /// </summary>
        PromptBuilder DJCommentPrompt = new PromptBuilder();

        public TypeComment(string Guid, int GuidSequence, string PlaylistName)
        {
            InitializeComponent();
            strGuid = Guid;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;
        }

        /// <summary>
        /// The call order matters: the synthesizer must exist before any button can act, and
        /// CreatePicture must run before either add procedure reads the image byte arrays. Database
        /// errors from these calls are not caught here, so they propagate out of Load.
        /// </summary>
        private void TypeComment_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            txtUserComment.Focus();

            currentYear = dt.Year;

            synthesizer = new SpeechSynthesizer();

            // Both buttons stay off until txtName_TextChanged fires.
            btnAddComment.Enabled = false;
            btnPreview.Enabled = false;

            GetColorScheme();
            AlertControlSettings();
            spdGetPath();
            CreatePicture();
            LoadSelectVoiceMenu();
            spdGetCurrentUser();
            clsGetUserOptions();
        }

        /**************************/
        /*set the colors of the ui*/
        /**************************/
        private void GetColorScheme()
        {
            // Reads the three colour components from the helper's fields after GetColors, then
            // uses them for the form and two controls.
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            intRedHex = getColorScheme.intRedHex;
            intGreenHex = getColorScheme.intGreenHex;
            intBlueHex = getColorScheme.intBlueHex;

            this.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtName.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            cmbVoices.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        //alert control settings
        public void AlertControlSettings()
        {
            // Each alert closes itself after 2000 milliseconds.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        #region GetStoredFilePath
        //spd = sql procedure
        /********************************************/
        //get the default path that is stored in the db 
        //this is where the generated dj comments will be stored
        /********************************************/
        public void spdGetPath()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("GetPath", objConnection);
                objCommand.CommandType = CommandType.StoredProcedure;
                // Option number 2 selects which stored path the procedure returns.
                objCommand.Parameters.Add("@OptionNumber", SqlDbType.Int, 8);
                objCommand.Parameters["@OptionNumber"].Value = 2;

                // A Char output is fixed-length and padded with spaces, which is why
                // btnAddComment_Click trims the path before joining it.
                objCommand.Parameters.Add("@Path", SqlDbType.Char, 300);
                objCommand.Parameters["@Path"].Direction = ParameterDirection.Output;

                objCommand.ExecuteNonQuery();

                if (objCommand.Parameters["@Path"].Value != DBNull.Value)
                {
                    strDjCommentPath = (string)objCommand.Parameters["@Path"].Value;
                }
            }
            finally
            {
                // The connection is closed even when the procedure throws; the exception still
                // reaches the caller.
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }
        #endregion

        #region CreatePicture
        /**************************************************************/
        //format image in dj comment window
        //the displayed image's default size is 140x140 
        /**************************************************************/
        public void CreatePicture()
        {
            // The same source file is used to build both sizes; only the width and height passed
            // in differ.
            PictureFilename = "Cd_DJComment.jpg";

            //create image
            CreateAlbumCover GetByteArrayLarge = new CreateAlbumCover(PictureFilename, widthLarge, heightLarge);
            PictureByteArray = GetByteArrayLarge.PictureByteArray;

            CreateAlbumCover GetByteArraySmall = new CreateAlbumCover(PictureFilename, widthSmall, heightSmall);
            PictureByteArraySmall = GetByteArraySmall.PictureByteArray;
        }
        #endregion

        #region LoadSelectVoiceMenu
        /**************************************************************/
        /*load the users voices into the voices combobox*/
        /**************************************************************/
        private void LoadSelectVoiceMenu()
        {
            //get all the voices from the db
            string strLoadVoices = "select VoiceDescription from Voices";

            using (SqlConnection conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand cmdSelect = new SqlCommand(strLoadVoices, conn);
                conn.Open();

                //fill the combobox if necessary
                SqlDataReader dr = cmdSelect.ExecuteReader();
                // BeginUpdate and EndUpdate stop the combo box from repainting for every added
                // voice description.
                cmbVoices.BeginUpdate();
                while (dr.Read())
                {
                    cmbVoices.Items.Add(Convert.ToString(dr["VoiceDescription"]).Trim());
                }
                cmbVoices.EndUpdate();

                conn.Close();
            }

            // With no voices there is nothing to choose, so the comment box is disabled. A later
            // change to the name box still turns Add on, but Add then stops at the voice check.
            if (cmbVoices.Items.Count == 0)
            {
                btnAddComment.Enabled = false;
                txtUserComment.Enabled = false;
            }
            else
            {
                txtUserComment.Enabled = true;
            }
        }
        #endregion

        #region GetCurrentUser
        /************************************************/
        //get the current user name
        /************************************************/
        private void spdGetCurrentUser()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("GetCurrentUser", objConnection);
                objCommand.CommandType = CommandType.StoredProcedure;

                // Char of length 30 is fixed-length, so the result is trimmed to drop the padding.
                objCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objCommand.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                objCommand.ExecuteNonQuery();

                if (objCommand.Parameters["@CurrentUser"].Value != DBNull.Value)
                {
                    strCurrentUser = (string)objCommand.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }
#endregion

        #region GetUserOptions
        /************************************************/
        /* get user options from the db                 */
        /* - maximumnumberofsongsinqueue                */
        /************************************************/
        public void clsGetUserOptions()
        {
            GetUserOptions getUserOptions = new GetUserOptions();
            getUserOptions.GetAdditionalUserOptions();
            intMaximumNumberOfSongsInQueue = getUserOptions.intMaximumNumberOfSongsInQueue;
        }
        #endregion

        // enable the buttons once the comment name changes
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // This runs on every change, including when the name is cleared, so an empty name is
            // caught later in btnAddComment_Click rather than here.
            btnAddComment.Enabled = true;
            btnPreview.Enabled = true;
        }

        //allow only number keys, letters keys, back space and space into the comment name text box
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, space and backspace (character 8) pass through; any other key
            // is swallowed by setting Handled. For example, typing "Hi!" leaves "Hi" and shows the
            // two-second warning tooltip.
            if ((Char.IsLetterOrDigit(e.KeyChar) != true) && (e.KeyChar != Convert.ToChar(" ")) && (e.KeyChar != Convert.ToChar(8)))
            {
                e.Handled = true;
                ttInvalidText.ToolTipTitle = "Input Rejected";
                ttInvalidText.Show("You can only add numbers or letters into this field.", txtUserComment, 0, txtUserComment.Height + 1, 2000);
            }
        }

         //preview the comment 
         private void btnPreview_Click(object sender, EventArgs e)
        {
            //if a voice hasn't been selected, give an error
            if (selectedVoiceName == null)
            {
                acMessage.Show(this, "Error", "Please select a voice.");
            }
            else
            {
                try
                {
                    // SelectVoice throws if no installed voice has this name; the catch below
                    // reports that as an invalid voice.
                    synthesizer.SelectVoice(selectedVoiceName);
                    synthesizer.Volume = 100;
                    // Volume runs from 0 to 100 and Rate from -10 to 10, so this is full volume at
                    // a slightly faster than normal rate. Speak is synchronous, so the form waits
                    // until the text has been spoken.
                    synthesizer.Rate = 1;
                    synthesizer.Speak(txtUserComment.Text);
                }
                catch
                {
                    acMessage.Show(this, "Error", "Voice is invalid.");
                }
            }
        }


        //create the comment and add it to a playlist or to the queue
        private void btnAddComment_Click(object sender, System.EventArgs e)
        {
            //check how many songs are in the queue
            CheckIfSongInQueue();
            //if the allowed number of songs is in the queue, don't let them add another (a playlist is not limited)
            if (strPlaylistName != string.Empty || SongsInQueue < intMaximumNumberOfSongsInQueue)
            {
                //get the selected comment name
                strDjCommentName = txtName.Text.Trim();
                //put the comment name together with the path to get a full sting path
                strFullPath = strDjCommentPath.Trim() + "\\" + strDjCommentName.Trim() + ".wav";

                //error if the comment name is empty
                if (strDjCommentName == "")
                {
                    // Both checks run on their own, so a missing name and a missing voice can each
                    // show an alert on the same click.
                    acMessage.Show(this, "Error", "Please enter a comment name.");
                }
                //error if a voice hasn't been selected
                if (selectedVoiceName == null)
                {
                    acMessage.Show(this, "Error", "Please select a voice.");
                }

                //save comment
                if ((strDjCommentName != "") && (selectedVoiceName != null))
                {
                    // Any failure, whether from the voice, writing the file or the database call,
                    // lands in the catch below. If the wave file was already written when the
                    // database call fails, the file stays on disk.
                    try
                    {
                        //setting for voice
                        PromptStyle promptStyle = new PromptStyle();
                        promptStyle.Rate = PromptRate.Medium;
                        promptStyle.Volume = PromptVolume.ExtraLoud;
                        promptStyle.Emphasis = PromptEmphasis.Strong;
                        //start from an empty prompt, without the text of an earlier attempt
                        DJCommentPrompt.ClearContent();
                        // StartStyle must be matched by the EndStyle below, or the prompt cannot
                        // be spoken. The style applies medium rate, extra-loud volume and strong
                        // emphasis to all the appended text.
                        DJCommentPrompt.StartStyle(promptStyle);

                        //get the user comment text, the end of sentence pause, program the voice settings 
                        DJCommentPrompt.AppendText(txtUserComment.Text);
                        // The break adds a pause after the text, so the recorded file ends on
                        // silence.
                        DJCommentPrompt.AppendBreak();
                        DJCommentPrompt.EndStyle();
                        synthesizer.SelectVoice(selectedVoiceName); 
                        synthesizer.Volume = 100;

                        //save comment as a wav file  
                        synthesizer.SetOutputToWaveFile(strFullPath);
                        // Speaking while the output is set to the wave file writes the audio to
                        // strFullPath instead of playing it.
                        synthesizer.Speak(DJCommentPrompt);
                        //turn off SetOutputToWaveFile so that we can
                        //play the sound to the output device
                        synthesizer.SetOutputToDefaultAudioDevice();

                        //add comment to the queue or to a playlist
                        if (strPlaylistName == string.Empty)
                        {
                            // Both add procedures read strFullPath, the image arrays and
                            // strCurrentUser, so they must run after the file is written and after
                            // Load has finished.
                            spdAddCommentToQueue();
                        }
                        else
                        {
                            spdAddCommentToPlaylist();
                        }

                        acMessage.Show(this, "Success!", "Your comment was created.");
                        
                        //close the window
                        Close();
                    }
                    catch
                    {
                        // Resetting the output here too means a failure while writing the file
                        // does not leave later previews sending audio to the wave file.
                        synthesizer.SetOutputToDefaultAudioDevice();
                        acMessage.Show(this, "Error", "Couldn't create comment.");
                    }
                }
            }
            else
            {
                acMessage.Show(this, "Error", "Queue limit has been reached.");
            }
        }

        #region spdAddCommentToQueue
        /************************************************/
        /*add dj comment to the queue in the db */
        //spd - sql procedure
        /************************************************/
        public void spdAddCommentToQueue()
        {
            // The same fallback appears in spdAddCommentToPlaylist; both store the chosen name in
            // strCurrentUserToUse.
            if (strCurrentUser.Trim() == "")
            {
                strCurrentUserToUse = "DJ Joox";
            }
            else
            {
                strCurrentUserToUse = strCurrentUser;
            }

            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("AddCommentToQueue", objConnection);
                objCommand.CommandType = CommandType.StoredProcedure;

                objCommand.Parameters.Add("@UserCommentName", SqlDbType.Char, 150);
                // The name is trimmed again here instead of using strDjCommentName, which gives
                // the same value on this path.
                objCommand.Parameters["@UserCommentName"].Value = txtName.Text.Trim();

                objCommand.Parameters.Add("@PathToUserComment", SqlDbType.Char, 300);
                objCommand.Parameters["@PathToUserComment"].Value = strFullPath;

                // Each size is set to its array's length, so a null array from a failed
                // CreatePicture throws here before the procedure runs.
                objCommand.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                objCommand.Parameters["@AlbumCover"].Value = PictureByteArray;

                objCommand.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                objCommand.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;

                objCommand.Parameters.Add("@Year", SqlDbType.Int);
                objCommand.Parameters["@Year"].Value = currentYear;

                // The Guid and sequence are passed through exactly as the constructor received
                // them.
                objCommand.Parameters.Add("@Guid", SqlDbType.Char, 100);
                objCommand.Parameters["@Guid"].Value = strGuid;

                objCommand.Parameters.Add("@GuidSequence", SqlDbType.Int);
                objCommand.Parameters["@GuidSequence"].Value = intGuidSequence;

                objCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objCommand.Parameters["@CurrentUser"].Value = strCurrentUserToUse;

                objCommand.ExecuteNonQuery();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }
#endregion

        #region spdAddCommentToPlaylist
        /************************************************/
        /* add dj comment to a playlist in the db       */
        //spd - sql procedure
        /************************************************/
        public void spdAddCommentToPlaylist()
        {
            // Same user-name fallback as the queue procedure, applied just before this call.
            if (strCurrentUser.Trim() == "")
            {
                strCurrentUserToUse = "DJ Joox";
            }
            else
            {
                strCurrentUserToUse = strCurrentUser;

            }

            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("AddCommentToPlaylist", objConnection);
                objCommand.CommandType = CommandType.StoredProcedure;

                objCommand.Parameters.Add("@UserCommentName", SqlDbType.Char, 150);
                objCommand.Parameters["@UserCommentName"].Value = txtName.Text.Trim();

                objCommand.Parameters.Add("@PathToUserComment", SqlDbType.Char, 300);
                objCommand.Parameters["@PathToUserComment"].Value = strFullPath;

                objCommand.Parameters.Add("@AlbumCover", SqlDbType.VarBinary, PictureByteArray.Length);
                objCommand.Parameters["@AlbumCover"].Value = PictureByteArray;

                objCommand.Parameters.Add("@AlbumCoverSmall", SqlDbType.VarBinary, PictureByteArraySmall.Length);
                objCommand.Parameters["@AlbumCoverSmall"].Value = PictureByteArraySmall;

                objCommand.Parameters.Add("@Year", SqlDbType.Int);
                objCommand.Parameters["@Year"].Value = currentYear;

                objCommand.Parameters.Add("@Guid", SqlDbType.Char, 100);
                objCommand.Parameters["@Guid"].Value = strGuid;

                objCommand.Parameters.Add("@GuidSequence", SqlDbType.Int);
                objCommand.Parameters["@GuidSequence"].Value = intGuidSequence;

                // Char of length 25: a playlist name longer than that is cut to 25 characters when
                // the parameter is sent.
                objCommand.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                objCommand.Parameters["@PlaylistName"].Value = strPlaylistName;

                objCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                objCommand.Parameters["@CurrentUser"].Value = strCurrentUserToUse;

                objCommand.ExecuteNonQuery();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }
        #endregion

        #region CheckIfSongInQueue
        /******************************************************************/
        /*check the db to see how many songs are in the queue*/
        /******************************************************************/
        private void CheckIfSongInQueue()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("CheckIfSongInQueue", objConnection);
                objCommand.CommandType = CommandType.StoredProcedure;

                // Two output parameters are read back after the call. Only SongsInQueue is used by
                // the limit check in btnAddComment_Click.
                objCommand.Parameters.Add("@SongCount", SqlDbType.Int);
                objCommand.Parameters["@SongCount"].Direction = ParameterDirection.Output;

                objCommand.Parameters.Add("@SecondsRemaining", SqlDbType.Int);
                objCommand.Parameters["@SecondsRemaining"].Direction = ParameterDirection.Output;

                objCommand.ExecuteNonQuery();

                if (objCommand.Parameters["@SongCount"].Value != DBNull.Value)
                {
                    // The cast to int relies on the procedure returning an integer whenever the
                    // value is not DBNull.
                    SongsInQueue = (int)objCommand.Parameters["@SongCount"].Value;
                }

                if (objCommand.Parameters["@SecondsRemaining"].Value != DBNull.Value)
                {
                    SecondsRemainingInQueue = (int)objCommand.Parameters["@SecondsRemaining"].Value;
                }
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }
#endregion

        /// <summary>
        /// Closes the form without saving anything; nothing is written to the database here.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when items are filled by code,
        /// so the selection stays empty until the user picks a voice.
        /// </summary>
        private void cmbVoices_SelectionChangeCommitted(object sender, EventArgs e)
        {
            selectedVoice = cmbVoices.SelectedIndex;
            // The displayed description is what gets passed to SelectVoice, so it has to match an
            // installed voice's name exactly.
            selectedVoiceName = (string)cmbVoices.SelectedItem;
        }
    }
}
