/*
 * Takes a song, artist and album from three text boxes and inserts them as one row in the Requests
 * table, stamped with the current short date. On Load the form is styled from the shared color
 * scheme and the alert control is set up. Submit checks the fields, inserts the row, confirms with
 * an alert and closes the form. Back closes it without saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// A user asks for a song that is not in the collection. The request goes into Requests,
    /// which the owner reviews in MaintainRequests.
    /// </summary>
    public partial class Requests : Form
    {
        public Requests()
        {
            InitializeComponent();
        }

        private void Requests_Load(object sender, EventArgs e)
        {
            // The designer sets Name to "Requests", so the caption reads "Dj Joox  (Requests)".
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // With the control box hidden, the title bar has no close button, so Submit and Back
            // are the form's buttons for leaving.
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            // The text boxes take the scheme color as well, so they blend into the themed form.
            txtSong.BackColor = this.BackColor;
            txtArtist.BackColor = this.BackColor;
            txtAlbum.BackColor = this.BackColor;
        }

        //alert control settings
        public void AlertControlSettings()
        {
            // Alerts close by themselves after 2000 ms.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Trimming first means a field that holds only spaces counts as empty, and all three
            // fields are required.
            if (txtSong.Text.Trim() == "" || txtArtist.Text.Trim() == "" || txtAlbum.Text.Trim() == "")
            {
                acMessage.Show(this, "Error", "Please enter the song, artist and album.");
                return;
            }

            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("INSERT INTO Requests (Song, Artist, AlbumTitle, DateAdded) " +
                    "VALUES (@Song, @Artist, @AlbumTitle, @DateAdded)", objConnection);
                // The parameter sizes of 150, 100 and 100 match the MaxLength of txtSong,
                // txtArtist and txtAlbum, so trimmed input fits. Because the values go in as
                // parameters, quotes in a title cannot change the SQL.
                objCommand.Parameters.Add("@Song", SqlDbType.VarChar, 150);
                objCommand.Parameters["@Song"].Value = txtSong.Text.Trim();
                objCommand.Parameters.Add("@Artist", SqlDbType.VarChar, 100);
                objCommand.Parameters["@Artist"].Value = txtArtist.Text.Trim();
                objCommand.Parameters.Add("@AlbumTitle", SqlDbType.VarChar, 100);
                objCommand.Parameters["@AlbumTitle"].Value = txtAlbum.Text.Trim();
                // The culture's short date, as BuildMusicCollection stores DateAdded.
                objCommand.Parameters.Add("@DateAdded", SqlDbType.Text);
                objCommand.Parameters["@DateAdded"].Value = DateTime.Now.ToString("d");
                objCommand.ExecuteNonQuery();
            }
            finally
            {
                // The finally block closes the connection even if Open or the insert throws. The
                // exception is not caught here, so in that case the success alert and Close are
                // skipped.
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }

            // The alert is shown before the form closes, as TypeComment does after an add.
            acMessage.Show(this, "Success", "Request added");
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
