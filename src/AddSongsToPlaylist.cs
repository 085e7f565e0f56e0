/*
 * Shows a menu of four ways to add songs, stores the chosen way in a public string field and
 * closes, so the caller can read the choice once the form returns. Each choice button sets the
 * field and then calls Close. On load it sets the title, removes the window buttons and takes its
 * background colour from the saved scheme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// Asks EditPlaylist how songs are to be added; EditPlaylist opens the matching form.
    /// </summary>
    public partial class AddSongsToPlaylist : Form
    {
        /// <summary>
        /// "Select", "History", "ArtistGenreDecade" or "MostPopularSongs"; null after Back.
        /// </summary>
        public string strHowToAddSongs;

        public AddSongsToPlaylist()
        {
            InitializeComponent();
        }

        private void AddSongsToPlaylist_Load(object sender, EventArgs e)
        {
            // The title uses the form's Name, so it reads "Dj Joox  (AddSongsToPlaylist)".
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // With the control box hidden the title bar has no close button, which leaves the
            // buttons on the form to close it.
            this.ControlBox = false;

            GetColorScheme();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            // GetColors is called before the red, green and blue values are read from the same
            // object.
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            strHowToAddSongs = "Select";
            // The field is set before Close, so it already holds the choice when the caller reads
            // it.
            Close();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            strHowToAddSongs = "History";
            Close();
        }

        private void btnArtistGenreDecade_Click(object sender, EventArgs e)
        {
            strHowToAddSongs = "ArtistGenreDecade";
            Close();
        }

        private void btnMostPopularSongs_Click(object sender, EventArgs e)
        {
            strHowToAddSongs = "MostPopularSongs";
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
