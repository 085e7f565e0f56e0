using System;
using System.Drawing;
using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// Guards the owner's Options screen (Jukebox, when option 6 is on). strSystemPasswordOk
    /// becomes "Y" only when the typed password matches the stored one; there is no other way
    /// past it.
    /// </summary>
    public partial class SystemLogin : Form
    {
        public string strSystemPasswordOk = "N";

        // the GetPassword output, Char(30): compared trimmed
        string strPassword;

        public SystemLogin(string Password)
        {
            InitializeComponent();
            strPassword = (Password ?? "").Trim();
        }

        private void SystemLogin_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            this.ActiveControl = txtPassword;
        }

        /**************************/
        /*set the colors of the ui*/
        /**************************/
        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            txtPassword.BackColor = this.BackColor;
        }

        //alert control settings
        public void AlertControlSettings()
        {
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        // an empty entry never passes, even when no password has been stored
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strTyped = txtPassword.Text.Trim();
            if (strTyped != "" && strTyped == strPassword)
            {
                strSystemPasswordOk = "Y";
                Close();
            }
            else
            {
                acMessage.Show(this, "Error", "Invalid password");
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
