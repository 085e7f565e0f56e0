/*
 * Checks that the comment is not blank, inserts the trimmed text as one new row of DjComments,
 * then sets the public flag and closes. On load it builds its title from the form's Name, hides
 * the window buttons, paints itself and the text box in the plain colour from GetColorScheme and
 * sets up the alert popup. Back closes without touching the database, so the flag stays null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds one DJ comment text to DjComments; these texts are spoken later as random DJ comments.
    /// </summary>
    public partial class DJComment : Form
    {
        /// <summary>
        /// "Y" once a comment has been added; MaintainDjComments then reloads its grid.
        /// </summary>
        public string strDjCommentAddedSuccessfully;

        public DJComment()
        {
            InitializeComponent();
        }

        private void DJComment_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // With ControlBox off the title bar has no close button, so Add and Back are the ways
            // to leave.
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            // Only the plain colour triple is used here; the dark values and bitmaps that
            // GetColors also builds are ignored.
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            txtDjComment.BackColor = this.BackColor;
        }

        //alert control settings
        public void AlertControlSettings()
        {
            // AutoFormDelay is in milliseconds, so each alert stays about two seconds.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty and is refused before any database work.
            if (txtDjComment.Text.Trim() == "")
            {
                acMessage.Show(this, "Error", "Please enter a comment.");
                return;
            }

            // Declared outside the try so that the finally block can close it even when Open or
            // the insert throws; the exception is not caught, so the flag is not set and the form
            // stays open.
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("INSERT INTO DjComments (DjComment) VALUES (@DjComment)", objConnection);
                // GetRandomDjComment reads the text back as Char(1000), the box's MaxLength.
                objCommand.Parameters.Add("@DjComment", SqlDbType.VarChar, 1000);
                objCommand.Parameters["@DjComment"].Value = txtDjComment.Text.Trim();
                objCommand.ExecuteNonQuery();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }

            // Reached only when the insert did not throw.
            strDjCommentAddedSuccessfully = "Y";
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
