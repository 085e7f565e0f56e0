/*
 * Fills a list with every user name from UserPlaylistMaster and opens the chosen user's playlist
 * in a form created by OpenUserPlaylist. On Load the form applies the color scheme, configures
 * alerts and fills the list. Select, or a double-click on the list, checks that an item is chosen,
 * shows that form modally, and closes the picker once it returns. SelectUserPlaylistToEdit reuses
 * all of this and replaces only the form that opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Lists the user playlists (UserPlaylistMaster, one per user, named after the user) and
    /// opens the chosen one in UserPlaylist. The picker closes when that user playlist closes.
    /// </summary>
    public partial class SelectUserPlaylist : Form
    {
        public SelectUserPlaylist()
        {
            InitializeComponent();
        }

        private void SelectUserPlaylist_Load(object sender, EventArgs e)
        {
            // The designer sets Name, but SelectUserPlaylistToEdit overwrites it in its
            // constructor before Load runs, so the caption names whichever picker was opened.
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            PopulateUserPlaylists();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            lstUserPlaylists.BackColor = this.BackColor;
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

        private void PopulateUserPlaylists()
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("SELECT UserName FROM UserPlaylistMaster ORDER BY UserName", objConnection);
                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read())
                {
                    // Names are trimmed and listed alphabetically, and OpenUserPlaylist receives
                    // the trimmed name.
                    lstUserPlaylists.Items.Add(Convert.ToString(objReader["UserName"]).Trim());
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
            // A double-click with no item selected arrives here with SelectedIndex -1 and gets the
            // error alert.
            if (lstUserPlaylists.SelectedIndex < 0)
            {
                acMessage.Show(this, "Error", "Please select a user playlist.");
                return;
            }

            // The modal dialog blocks until the opened form closes, and only then does the picker
            // close itself.
            OpenUserPlaylist((string)lstUserPlaylists.SelectedItem).ShowDialog(this);
            Close();
        }

        // SelectUserPlaylistToEdit opens the editor instead.
        protected virtual Form OpenUserPlaylist(string UserName)
        {
            // This is called once per selection, and btnSelect_Click shows the returned form
            // modally without keeping a reference to it.
            return new UserPlaylist(UserName);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
