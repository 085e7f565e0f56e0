/*
 * Looks up the stored password for the entered user name, compares it in code after trimming both,
 * and on a match runs one update that sets CurrentlyLoggedIn to 1 for that user and 0 for everyone
 * else. Load builds the title from the form's Name, hides the window buttons, colours the form and
 * boxes, sets up alerts and puts focus in the user name box. Register opens the Register form and
 * closes this one when it reports a new user; Back closes with Users unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Checks a user name and password against Users and marks that user logged in, so that the
    /// GetCurrentUser procedure returns it. The callers read nothing back.
    /// </summary>
    public partial class LogIn : Form
    {
        public LogIn()
        {
            InitializeComponent();
        }

        private void LogIn_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            // Typing starts in the user name box, and the designer's AcceptButton lets Enter run
            // Log in.
            this.ActiveControl = txtUserName;
        }

        /**************************/
        /*set the colors of the ui*/
        /**************************/
        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            txtUserName.BackColor = this.BackColor;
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

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            string strUserName = txtUserName.Text.Trim();
            // The checks short-circuit, so an empty field never reaches the database; a blank
            // field, an unknown user and a wrong password all show the same message.
            if (strUserName == "" || txtPassword.Text.Trim() == "" || !PasswordMatches(strUserName, txtPassword.Text.Trim()))
            {
                acMessage.Show(this, "Error", "Invalid user name or password");
                return;
            }
            // Runs only after a match; an exception from either database call leaves the click
            // handler and the form stays open.
            spdLogInUser(strUserName);
            Close();
        }

        /************************************************/
        //the stored password is compared here, not in the
        //query, so that the comparison is case sensitive
        /************************************************/
        private bool PasswordMatches(string UserName, string Password)
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("select Password from Users where UserName = @UserName", objConnection);
                objCommand.Parameters.AddWithValue("@UserName", UserName);

                SqlDataReader objReader = objCommand.ExecuteReader();
                // No row gives false; with several rows for one name only the first read is
                // compared. A NULL stored password becomes an empty string, which never equals the
                // non-blank entry, and case matters: stored "Abc" against entered "abc" fails.
                return objReader.Read() && Convert.ToString(objReader["Password"]).Trim() == Password;
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }

        /************************************************/
        //log everyone off and mark this user logged in
        //(also used by Register)
        /************************************************/
        public static void spdLogInUser(string UserName)
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                // One statement touches every row, so an unknown name leaves nobody logged in; the
                // name match itself follows the column's SQL collation.
                SqlCommand objCommand = new SqlCommand("update Users set CurrentlyLoggedIn = case when UserName = @UserName then 1 else 0 end", objConnection);
                objCommand.Parameters.AddWithValue("@UserName", UserName);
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

        // a new user is logged in by Register itself, so this form has nothing left to do
        private void btnRegister_Click(object sender, EventArgs e)
        {
            Register frmRegister = new Register("Y");
            frmRegister.StartPosition = FormStartPosition.CenterParent;
            frmRegister.ShowDialog(this);
            // Any other value, null included, leaves this form open for another try.
            if (frmRegister.strUserAddedSuccessfully == "Y")
            {
                Close();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing here changes nothing in Users.
            Close();
        }
    }
}
