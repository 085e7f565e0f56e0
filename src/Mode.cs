using System;
using System.Drawing;
using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// The first window (Program.Main runs it): it opens the jukebox, or Setup for the owner's
    /// first set-up. The application ends when this form closes.
    /// </summary>
    public partial class Mode : Form
    {
        public Mode()
        {
            InitializeComponent();
        }

        private void Mode_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
        }

        /**************************/
        /*set the colors of the ui*/
        /**************************/
        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
        }

        // Jukebox is the only window left open: its Exit closes it and ends the application, and
        // closing it any other way closes Mode, which ends the application too.
        private void btnJukebox_Click(object sender, EventArgs e)
        {
            Jukebox frmJukebox = new Jukebox();
            frmJukebox.FormClosed += (s, a) => Close();
            frmJukebox.Show();
            Hide();
        }

        // The owner's first set-up: the music and DJ comment folders, the build and the system password.
        private void btnSetup_Click(object sender, EventArgs e)
        {
            Setup frmSetup = new Setup();
            frmSetup.StartPosition = FormStartPosition.CenterParent;
            frmSetup.ShowDialog(this);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
