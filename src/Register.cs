/*
 * Checks the entered name and password, adds the user if the name is free, then reports the result
 * in an alert. The checks run in order (name, password, then the existence check inside
 * spdAddUser), and the first failure shows its message and keeps the form open. A successful add
 * sets the public flag, optionally logs the user in, and closes the form so the caller can read
 * the flag. Each database step opens its own connection and closes it in a finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// Adds a user (Users and the user's UserPlaylistMaster row, which the voice commands read).
    /// strUserAddedSuccessfully is "Y" when the user was added. With MakeUserActive "Y" (from
    /// LogIn) the new user is also logged in.
    /// </summary>
    public partial class Register : Form
    {
        /// <summary>
        /// Stays "N" after every failed attempt and after Back; only a completed add changes it.
        /// </summary>
        public string strUserAddedSuccessfully = "N";

        /// <summary>
        /// Compared with "Y" exactly; any other value skips the log-in.
        /// </summary>
        string strMakeUserActive;

        public Register(string MakeUserActive)
        {
            InitializeComponent();
            strMakeUserActive = MakeUserActive;
        }

        private void Register_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // With no control box, Back and a successful add are the only ways to close the form.
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            // Puts the cursor in the user name box when the form opens.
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

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string strUserName = txtUserName.Text.Trim();
            // Trimmed, so a password of only spaces is refused and leading or trailing spaces are
            // never stored.
            string strPassword = txtPassword.Text.Trim();

            if (strUserName == "")
            {
                acMessage.Show(this, "Error", "Please enter a user name.");
            }
            // LogIn refuses an empty password, so a user without one could never log in
            else if (strPassword == "")
            {
                acMessage.Show(this, "Error", "Please enter a password.");
            }
            else if (!spdAddUser(strUserName, strPassword))
            {
                // spdAddUser returns false only when the name is taken; a database error throws
                // instead of reaching this message.
                acMessage.Show(this, "Error", "User name " + strUserName + " already exists.");
            }
            else
            {
                strUserAddedSuccessfully = "Y";
                if (strMakeUserActive == "Y")
                {
                    // Runs only after both rows were inserted, so the log-in always targets an
                    // existing user.
                    LogIn.spdLogInUser(strUserName);
                }
                acMessage.Show(this, "Success", "User " + strUserName + " has been added.");
                Close();
            }
        }

        /************************************************/
        //add the user and the user's playlist master row;
        //false when the name is already taken
        /************************************************/
        private bool spdAddUser(string UserName, string Password)
        {
            // The check uses its own connection and runs before any insert, so a taken name
            // returns false with nothing written.
            if (UserExists(UserName))
            {
                return false;
            }

            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                // New users start with CurrentlyLoggedIn set to 0.
                SqlCommand objCommand = new SqlCommand("insert into Users (UserName, Password, CurrentlyLoggedIn) values (@UserName, @Password, 0)", objConnection);
                objCommand.Parameters.AddWithValue("@UserName", UserName);
                objCommand.Parameters.AddWithValue("@Password", Password);
                objCommand.ExecuteNonQuery();

                // the playlist row may already be there
                objCommand = new SqlCommand("insert into UserPlaylistMaster (UserName) select UserName from Users where UserName = @UserName " +
                    "and UserName not in (select UserName from UserPlaylistMaster)", objConnection);
                objCommand.Parameters.AddWithValue("@UserName", UserName);
                // The insert-select adds the row only when the user exists and has no playlist row
                // yet, so it never creates a second one.
                objCommand.ExecuteNonQuery();
                return true;
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }

        private bool UserExists(string UserName)
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("select UserName from Users where UserName = @UserName", objConnection);
                objCommand.Parameters.AddWithValue("@UserName", UserName);
                // Read() returns true when at least one row has this name.
                return objCommand.ExecuteReader().Read();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
