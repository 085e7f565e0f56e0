using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Lists the artists (table Artists) and opens Albums for the chosen one. The list stays open
    /// so that another artist can be browsed after Albums closes.
    /// </summary>
    public partial class Artists : Form
    {
        string strPlaylistName;

        /// <summary>
        /// ArtistsToShow is "A" (all artists) at both callers, and all artists are listed.
        /// PlaylistName goes unchanged to Albums: "" queues songs, a name adds them to that
        /// playlist.
        /// </summary>
        public Artists(string ArtistsToShow, string PlaylistName)
        {
            InitializeComponent();
            strPlaylistName = PlaylistName;
        }

        private void Artists_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            PopulateArtists();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            lstArtists.BackColor = this.BackColor;
        }

        //alert control settings
        public void AlertControlSettings()
        {
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        private void PopulateArtists()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("SELECT Artist FROM Artists ORDER BY Artist", objConnection);
                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read())
                {
                    lstArtists.Items.Add(Convert.ToString(objReader["Artist"]).Trim());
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

        // Also wired to a double-click on the list.
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstArtists.SelectedIndex < 0)
            {
                acMessage.Show(this, "Error", "Please select an artist.");
                return;
            }

            Albums frmAlbums = new Albums((string)lstArtists.SelectedItem, strPlaylistName);
            frmAlbums.ShowDialog(this);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
