/*
 * Runs the setup screen. On load it sizes the form to the desktop working area, applies the colors
 * from GetColorScheme, and reads the song folder, the comment folder and the system password from
 * SQL Server stored procedures into labels and a text box. CheckFolderSetup enables the build
 * button only when both stored folders exist, so it must run after spdGetSetup has filled SongPath
 * and DJCommentPath. The folder dialogs change only the labels. Save writes the labels and the
 * password back, reloads the paths and rechecks the folders. Two checkbox-and-confirm actions
 * clear either the comment audio files with their database rows, or the historical play count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace DjJoox
{
    public partial class Setup : System.Windows.Forms.Form
    {
        // form width and height
        private int intScreenHeight;
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        private System.Drawing.Size formsize;
        /// <summary>
        /// Bitmaps taken from GetColorScheme. GetControlColors reuses the inner one for the tab
        /// page, so GetColorScheme has to run first.
        /// </summary>
        public System.Drawing.Bitmap bmOuterBackground;
        public System.Drawing.Bitmap bmInnerBackground;

        // background colors
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;

        // data   
        private string DJCommentPathValid;
        /// <summary>
        /// Holds "Y" or "N", set only by CheckFolderSetup from the paths last loaded from the
        /// database, not from the labels.
        /// </summary>
        private string SongPathValid;
        private string SongPath = "";
        private string DJCommentPath = "";
        /// <summary>
        /// Starts empty, so a DBNull result from GetSystemPassword leaves the password box blank.
        /// </summary>
        private string strInboundPassword = "";
        private string strOutboundPassword;

        // floating windows
        private BuildErrors BuildErrorsForm;

        public Setup()
        {
            InitializeComponent();
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            // Name is "Setup" as set in InitializeComponent, so the title becomes "Dj Joox
            // (Setup)".
            this.Text = "Dj Joox  (" + Name + ")";

            // adjust layout for desktop/surface pro
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);

            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            // The form takes the full working area. For example, a 1920x1040 working area gives a
            // 1920x1040 form, which is then placed at 0,0.
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // With ControlBox off the title bar has no close button, so btnBack is the way to
            // leave the form.
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;

            // set the form position to the top left
            Location = new System.Drawing.Point(0, 0);

            // get color scheme
            GetColorScheme();

            // Alert control settings
            AlertControlSettings();

            // set the colors/backgrounds for the controls place in the panel (if they don't match the panel)
            GetControlColors();

            // These reads must come before CheckFolderSetup, which tests the SongPath and
            // DJCommentPath fields they fill.
            spdGetSetup();
            spdGetSystemPassword();

            GetValidVoices();

            CheckFolderSetup();
        }

        // color schemes to get the background of the setup form
        private void GetColorScheme()
        {
            // The scheme object supplies both backgrounds and the RGB parts that GetControlColors
            // later turns into the password box color.
            GetColorScheme cs = new GetColorScheme();
            cs.GetColors();

            bmOuterBackground = cs.bmOuterBackground;
            bmInnerBackground = cs.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = cs.intRedHex;
            intGreenHex = cs.intGreenHex;
            intBlueHex = cs.intBlueHex;
        }

        // Form Properties not in the UX file
        public void AlertControlSettings()
        {
            // AutoFormDelay is in milliseconds, so each alert closes after about two seconds.
            this.acMessage.AutoFormDelay = 2000; // 2 second delay
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12F);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12F);
            this.acMessage.AllowHotTrack = false;
        }

        // reset colors of each control
        private void GetControlColors()
        {
            // Tab page Background
            this.tabGeneral.BackgroundImage = bmInnerBackground;
            this.tabGeneral.BackgroundImageLayout = ImageLayout.Stretch;

            // Controls
            this.txtSystemPassword.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        // get data from the database
        private void spdGetSetup()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                connection.Open();
                string procedure = "GetSetup";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // Fixed-length char output values can come back padded with spaces, which is
                    // why each value is trimmed after the call. The size of 300 also caps what is
                    // read.
                    command.Parameters.Add("@SongPath", SqlDbType.Char, 300);
                    command.Parameters["@SongPath"].Direction = ParameterDirection.Output;
                    command.Parameters.Add("@DJCommentPath", SqlDbType.Char, 300);
                    command.Parameters["@DJCommentPath"].Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();

                    // A DBNull output leaves the field at its earlier value, which is "" on first
                    // load.
                    if (command.Parameters["@SongPath"].Value != DBNull.Value)
                    {
                        SongPath = (string)command.Parameters["@SongPath"].Value;
                        SongPath = SongPath.Trim();
                    }

                    if (command.Parameters["@DJCommentPath"].Value != DBNull.Value)
                    {
                        DJCommentPath = (string)command.Parameters["@DJCommentPath"].Value;
                        DJCommentPath = DJCommentPath.Trim();
                    }
                }
            }

            // put info on the setup screen
            if (DJCommentPath != "" && DJCommentPath != null)
            {
                lblPathToDJComments.Text = DJCommentPath.Trim();
            }
            else
            {
                lblPathToDJComments.Text = "No Path Entered";
            }

            if (SongPath != "" && SongPath != null)
            {
                lblPathToSongs.Text = SongPath.Trim();
            }
            else
            {
                lblPathToSongs.Text = "No Path Entered";
            }
        }

        public void spdGetSystemPassword()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                connection.Open();
                string procedure = "GetSystemPassword";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // Char of length 30, so the password read back is at most 30 characters and
                    // may carry trailing padding. It is not trimmed here.
                    command.Parameters.Add("@InboundPassword", SqlDbType.Char, 30);
                    command.Parameters["@InboundPassword"].Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();

                    if (command.Parameters["@InboundPassword"].Value != DBNull.Value)
                    {
                        strInboundPassword = (string)command.Parameters["@InboundPassword"].Value;
                    }
                }
                // The text box is filled even when the procedure returned DBNull, in which case it
                // shows the value already held in strInboundPassword.
                txtSystemPassword.Text = strInboundPassword;
            }
        }

        // Get voice properties
        private void GetValidVoices()
        {
            CommonRoutines cr = new CommonRoutines();
            cr.CheckInstalledVoice();
        }

        public void CheckFolderSetup()
        {
            // Both flags reset to "N" on every call. Directory.Exists returns false for an empty
            // or null path, so a path that was never set keeps the build button disabled.
            DJCommentPathValid = "N";
            SongPathValid = "N";

            // Check SongPath variable
            if (System.IO.Directory.Exists(SongPath))
            {
                SongPathValid = "Y";
            }

            //Check DJCommentPath variable
            if (System.IO.Directory.Exists(DJCommentPath))
            {
                DJCommentPathValid = "Y";
            }

            if (SongPathValid == "Y" && DJCommentPathValid == "Y")
            {
                btnBuildMusicCollection.Enabled = true;
            }
            else
            {
                btnBuildMusicCollection.Enabled = false;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region click events
        private void btnSongsDialog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Cancel)
                return;

            // Only the label changes. SongPath itself is updated when Save runs spdGetSetup, so
            // CheckFolderSetup ignores an unsaved choice.
            lblPathToSongs.Text = dialog.SelectedPath.Trim();
        }

        private void btnDJCommentsDialog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Cancel)
                return;

            // Same as the songs dialog: the label holds the choice until Save stores it and
            // reloads DJCommentPath.
            lblPathToDJComments.Text = dialog.SelectedPath.Trim();
        }

        private void btnDJAnnouncementDialog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Cancel)
            {
            }
        }

        private void btnBuildMusicCollection_Click(object sender, EventArgs e)
        {
            // Shown modally, so the setup form stays blocked until the build form closes.
            BuildMusicCollection BuildMusicForm = new BuildMusicCollection();
            BuildMusicForm.StartPosition = FormStartPosition.CenterParent;
            BuildMusicForm.ShowDialog(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Order matters. The save writes the label texts, then spdGetSetup reloads the trimmed
            // paths into the fields, and only then can CheckFolderSetup test the new folders.
            spdSaveSetup();
            spdSaveSystemPassword();

            acMessage.Show(this, "Success", "Changes have been saved.");
            spdGetSetup();
            CheckFolderSetup();
        }
        #endregion

        public void spdSaveSetup()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                connection.Open();
                string procedure = "SaveSetup";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@PathToDJComments", System.Data.SqlDbType.Char, 300);
                    // The label text is trimmed and stored as is, so the placeholder text is saved
                    // if no folder was chosen.
                    command.Parameters["@PathToDJComments"].Value = lblPathToDJComments.Text.Trim();
                    command.Parameters.Add("@PathToSongs", System.Data.SqlDbType.Char, 300);
                    command.Parameters["@PathToSongs"].Value = lblPathToSongs.Text.Trim();
                    command.ExecuteNonQuery();
                }
            }
        }

        public void spdSaveSystemPassword()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                strOutboundPassword = txtSystemPassword.Text;
                connection.Open();
                string procedure = "SaveSystemPassword";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@OutboundPassword", System.Data.SqlDbType.Char, 30);
                    // Trimmed before saving into a 30-character char parameter, so leading and
                    // trailing spaces typed in the box are not stored.
                    command.Parameters["@OutboundPassword"].Value = strOutboundPassword.Trim();
                    command.ExecuteNonQuery();
                }
            }
        }

        private void btnViewBuildErrors_Click(object sender, EventArgs e)
        {
            // A new non-modal window is created on each click, and the field keeps only the latest
            // one.
            BuildErrorsForm = new BuildErrors();
            BuildErrorsForm.Show();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // make sure they made a selection
            // dj comments
            if (chkClearDjComments.Checked == false)
            {
                // With the box unchecked this error shows and the checked branch below is skipped,
                // so nothing is deleted.
                acMessage.Show(this, "Error", "Please make a selection.");
            }

            // dj comments
            if (chkClearDjComments.Checked == true)
            {
                if (MessageBox.Show("Are you sure?", "Delete Dj comments", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // delete audio files (the same folder check as for the Build button)
                    if (System.IO.Directory.Exists(DJCommentPath))
                    {
                        string[] files = System.IO.Directory.GetFiles(DJCommentPath);
                        foreach (string file in files)
                            System.IO.File.Delete(file);
                    }

                    // Runs even when the folder does not exist, so the database rows are cleared
                    // either way.
                    DeleteAllComments();
                    acMessage.Show(this, "Success", "Dj comments deleted.");
                }
            }
        }

        private void DeleteAllComments()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                connection.Open();
                string procedure = "DeleteAllComments";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.ExecuteNonQuery();
                }
            }
        }

        private void btnClearHistoricalPlaycount_Click(object sender, EventArgs e)
        {
            // make sure they made a selection
            if (chkClearHistoricalPlaycount.Checked == false)
            {
                // An unchecked box only raises this alert. The confirmation and the clear below
                // both require the box to be checked.
                acMessage.Show(this, "Error", "Please make a selection.");
            }

            // historical play count
            if (chkClearHistoricalPlaycount.Checked == true)
            {
                if (MessageBox.Show("Are you sure?", "Clear historical play count", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Runs only after the user answers Yes. The procedure takes no parameters, so
                    // it clears the whole historical play count.
                    ClearHistoricalPlaycount();
                    acMessage.Show(this, "Success", "Historical play count cleared.");
                }
            }
        }

        private void ClearHistoricalPlaycount()
        {
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                connection.Open();
                string procedure = "ClearHistoricalPlaycount";
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
