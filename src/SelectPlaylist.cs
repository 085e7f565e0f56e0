/*
 * Fills a list with every playlist name from PlaylistMaster and opens the chosen one in the
 * Playlist form. On Load the form applies the color scheme, configures alerts and fills the list.
 * Select, or a double-click on the list, checks that an item is chosen, shows Playlist modally,
 * and closes this picker once Playlist returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Lists the playlists (PlaylistMaster) and opens the chosen one in Playlist. The picker
    /// closes when that playlist closes.
    /// </summary>
    public partial class SelectPlaylist : Form
    {
        public SelectPlaylist()
        {
            InitializeComponent();
        }

        private void SelectPlaylist_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            PopulatePlaylists();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            // The list takes the scheme color too, matching the form.
            lstPlaylists.BackColor = this.BackColor;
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

        private void PopulatePlaylists()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                // Names come back in alphabetical order, and the list shows them in that order.
                SqlCommand objCommand = new SqlCommand("SELECT PlaylistName FROM PlaylistMaster ORDER BY PlaylistName", objConnection);
                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read())
                {
                    // The trimmed names are what later reach Playlist. A NULL name becomes an
                    // empty entry, because Convert.ToString turns DBNull into an empty string.
                    lstPlaylists.Items.Add(Convert.ToString(objReader["PlaylistName"]).Trim());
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
            // SelectedIndex is -1 when nothing is chosen, including a double-click on an empty
            // list.
            if (lstPlaylists.SelectedIndex < 0)
            {
                acMessage.Show(this, "Error", "Please select a playlist.");
                return;
            }

            Playlist frmPlaylist = new Playlist((string)lstPlaylists.SelectedItem);
            // ShowDialog blocks until Playlist closes, so the Close below runs only after that.
            frmPlaylist.ShowDialog(this);
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
