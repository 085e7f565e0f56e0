/*
 * Drives start-up and session flows through real forms on a freshly reset database: Mode opening
 * the jukebox, the welcome label, LogIn, LogOut, Register, exit through Back, and Options behind
 * SystemLogin. Dialogs opened by a click are handled by callbacks registered with Ui.WhenShown
 * before the click; these fill fields, press buttons and record alerts. The assertions run once
 * the click returns. Each test checks both the visible controls and the Users, Queue, Settings and
 * option rows, so form state and stored state must agree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxWMPLib;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>Start-up, log in/out, exit, and the owner's Options behind the system password (jobs 1-6, 71-74).</summary>
    [Collection("db")]
    public class StartupTests
    {
        public StartupTests() { Db.Reset(); }

        static void AddUser(string name, string password)
        {
            // Users start logged out, and the password is stored exactly as given, which the
            // register test reads back.
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values (@p0, @p1, false)", name, password);
        }

        static string Text(Form f, string name) { return Ui.Find<Control>(f, name).Text; }
        static bool Visible(Form f, string name) { return Ui.Find<Control>(f, name).Visible; }

        static void Type(Form f, string user, string password)
        {
            // A null user keeps whatever name is already in the box; the password is always
            // overwritten.
            if (user != null) Ui.Find<TextBox>(f, "txtUserName").Text = user;
            Ui.Find<TextBox>(f, "txtPassword").Text = password;
        }

        // Jukebox's Log in button, with the LogIn dialog filled in and sent
        static void LogInAs(Jukebox jb, string user, string password)
        {
            Ui.WhenShown<LogIn>(f => { Type(f, user, password); Ui.Click(f, "btnLogIn"); });
            Ui.Click(jb, "btnLogin");
        }

        [Fact]
        public void ModeOpensTheJukeboxWithTheLibraryTheSavedVolumeAndNoUser()
        {
            Db.AddSong("One");
            Db.AddSong("Two");
            Db.Exec("update Settings set VolumeLevel = 7");
            // sam is flagged as logged in beforehand, so the test can see start-up clear the flag.
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values ('sam', 'pw', true)");
            // A, at play order 5, should become 1, and B, at 8, should become 2.
            Db.Exec("insert into Queue (QPlayOrder, QSong) values (8, 'B'), (5, 'A')");

            var mode = Ui.Open(new Mode());
            Ui.Click(mode, "btnJukebox");
            var jb = Application.OpenForms.OfType<Jukebox>().Single();
            Assert.True(jb.Visible);
            Assert.False(mode.Visible);
            Assert.Equal("2", Text(jb, "txtTotalNumberOfSongs"));
            Assert.Equal(7, Ui.Find<TrackBar>(jb, "tbVolume").Value);
            // The saved level 7 reaches both the track bar and the player's own volume setting.
            Assert.Equal(7, ((AxWindowsMediaPlayer)Ui.Field(jb, "axWindowsMediaPlayer1")).settings.volume);
            Assert.Equal("", Text(jb, "txtCurrentUser"));
            Assert.Equal(0, Db.Count("Users", "CurrentlyLoggedIn"));
            // ManageQueue 'RE' numbers the queue 1..n in its order
            Assert.Equal(new[] { "A", "B" }, Db.Rows("select QSong from Queue where QPlayOrder in (1, 2) order by QPlayOrder").Select(r => (string)r[0]));

            jb.Close();
            // DoEvents lets the close messages run before the check that Mode was disposed along
            // with the jukebox.
            Application.DoEvents();
            Assert.True(mode.IsDisposed);
        }

        [Fact]
        public void WelcomeMessageIsCentredOrOffAndScrollsOnlyWhenShown()
        {
            var jb = Ui.Open(new Jukebox());
            try
            {
                var lbl = Ui.Find<Label>(jb, "lblWelcomeMessage");
                Assert.Equal("Welcome to Dj Joox", lbl.Text);
                Assert.Equal(ContentAlignment.MiddleCenter, lbl.TextAlign);

                // Sets option 5 on and option 4 off in one statement. With 4 off the label is
                // blank and no scroll thread exists, even though 5 is on. The Options test shows
                // that 5 on, with 4 left as reset, gives scrolling text.
                Db.Exec("update UserOptions set OptionFlag = (OptionNumber = 5) where OptionNumber in (4, 5)");
                jb.GetWelcomeMessage();
                Assert.Equal("", lbl.Text);
                Assert.Null(Ui.Field(jb, "ScrollTextboxthread"));
            }
            finally
            {
                Ui.Click(jb, "btnBack");   // stops a scrolling thread, if one was started
            }
        }

        [Fact]
        public void LogInRefusesAWrongOrEmptyEntryAndLogsOnlyTheRightUserIn()
        {
            AddUser("sam", "pw");
            AddUser("amy", "pw2");
            AddUser("eve", "");   // UserMaintenance accepts an empty password
            var jb = Ui.Open(new Jukebox());
            // amy is flagged after the jukebox opens, so start-up's logout does not clear her flag
            // and a later successful log-in must.
            Db.Exec("update Users set CurrentlyLoggedIn = true where UserName = 'amy'");
            var alerts = new List<string>();
            bool stayedOpen = true;
            int loggedInMeanwhile = -1;
            Ui.WhenShown<LogIn>(f =>
            {
                // Four refusals: a password in the wrong case, an empty password even though eve's
                // stored one is empty, an empty name, and an unknown user.
                foreach (var entry in new[] { new[] { "sam", "PW" }, new[] { "eve", "" }, new[] { "", "pw" }, new[] { "bob", "pw" } })
                {
                    Type(f, entry[0], entry[1]);
                    Ui.Click(f, "btnLogIn");
                    alerts.Add(Ui.Alert(f));
                    stayedOpen &= f.Visible;
                }
                loggedInMeanwhile = Db.Count("Users", "CurrentlyLoggedIn and UserName = 'sam'");
                // Spaces around the name are ignored, so this entry logs sam in and the dialog
                // closes.
                Type(f, " sam ", "pw");
                Ui.Click(f, "btnLogIn");
            });
            Ui.Click(jb, "btnLogin");

            Assert.All(alerts, a => Assert.Equal("Error / Invalid user name or password", a));
            Assert.Equal(4, alerts.Count);
            Assert.True(stayedOpen);
            Assert.Equal(0, loggedInMeanwhile);
            Assert.Equal("sam", Text(jb, "txtCurrentUser"));
            // Only sam is flagged afterwards, so logging in cleared amy.
            Assert.Equal(new object[] { "sam" }, Db.Rows("select UserName from Users where CurrentlyLoggedIn").Select(r => r[0]));
            jb.Close();
        }

        [Fact]
        public void LogOutClearsTheCurrentUser()
        {
            AddUser("sam", "pw");
            var jb = Ui.Open(new Jukebox());
            LogInAs(jb, "sam", "pw");
            Assert.Equal("sam", Text(jb, "txtCurrentUser"));

            Ui.Click(jb, "btnLogOut");
            Assert.Equal("", Text(jb, "txtCurrentUser"));
            Assert.Equal(0, Db.Count("Users", "CurrentlyLoggedIn"));
            jb.Close();
        }

        [Fact]
        public void ExitSavesTheVolumeLogsOffAndClearsTheQueueOnlyWhenAsked()
        {
            AddUser("sam", "pw");
            // Runs once with option 2 off and once with it on; only the pass with it on may empty
            // the queue.
            foreach (bool clear in new[] { false, true })
            {
                Db.Exec("update UserOptions set OptionFlag = @p0 where OptionNumber = 2", clear);
                Db.Exec("update Settings set NumberOfSongsPlayed = 4");
                Db.Exec("delete from Queue; insert into Queue (QPlayOrder, QSong) values (1, 'A')");
                var jb = Ui.Open(new Jukebox());
                // Flagged after opening, so the exit itself has to clear it.
                Db.Exec("update Users set CurrentlyLoggedIn = true");
                var tb = Ui.Find<TrackBar>(jb, "tbVolume");
                tb.Value = clear ? 30 : 20;
                // Setting Value alone does not raise Scroll, so OnScroll is invoked by reflection,
                // as a drag would; Back then saves 20 or 30.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tb, new object[] { EventArgs.Empty });

                Ui.Click(jb, "btnBack");
                Assert.True(jb.IsDisposed);
                Assert.Equal(clear ? 0 : 1, Db.Count("Queue"));
                Assert.Equal(clear ? 30 : 20, Convert.ToInt32(Db.Scalar("select VolumeLevel from Settings")));
                Assert.Equal(0, Db.Count("Users", "CurrentlyLoggedIn"));
                // On both passes Back also resets the played-song counter from 4 to 0.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select NumberOfSongsPlayed from Settings")));
            }
        }

        [Fact]
        public void OptionsOpenOnlyWithTheSystemPasswordWhileItIsInUse()
        {
            Db.Exec("update UserOptions set OptionFlag = true where OptionNumber = 6");
            Db.Exec("update Settings set SystemPassword = 'secret'");
            var jb = Ui.Open(new Jukebox());
            int opened = 0;
            Ui.WhenShown<Options>(f => { opened++; Ui.Find<CheckBox>(f, "chkOption6").Checked = false; Ui.Click(f, "btnSave"); });
            string alert = null;
            // A password in the wrong case is refused with an alert, and Options never opens.
            Ui.WhenShown<SystemLogin>(f => { Ui.Find<TextBox>(f, "txtPassword").Text = "Secret"; Ui.Click(f, "btnOk"); alert = Ui.Alert(f); });
            Ui.Click(jb, "btnOptions");
            Assert.Equal("Error / Invalid password", alert);
            Assert.Equal(0, opened);

            // Spaces around the right password are ignored, so Options opens, and its callback
            // saves option 6 off.
            Ui.WhenShown<SystemLogin>(f => { Ui.Find<TextBox>(f, "txtPassword").Text = " secret "; Ui.Click(f, "btnOk"); });
            Ui.Click(jb, "btnOptions");
            Assert.Equal(1, opened);

            // option 6 was switched off in Options: the next time no password is asked
            bool asked = false;
            // Any SystemLogin that shows up is closed on the next idle and recorded, so an
            // unwanted prompt cannot leave the click waiting.
            EventHandler guard = (s, e) => { foreach (var f in Application.OpenForms.OfType<SystemLogin>().ToList()) { asked = true; f.Close(); } };
            Application.Idle += guard;
            Ui.WhenShown<Options>(f => opened++);
            Ui.Click(jb, "btnOptions");
            Application.Idle -= guard;
            Assert.False(asked);
            Assert.Equal(2, opened);
            jb.Close();
        }

        [Fact]
        public void OptionsChangesAreWhatTheJukeboxAppliesAfterwards()
        {
            var jb = Ui.Open(new Jukebox());
            try
            {
                Ui.WhenShown<Options>(f =>
                {
                    Ui.Find<CheckBox>(f, "chkOption5").Checked = true;
                    Ui.Find<TextBox>(f, "txtWelcomeMessage").Text = "Hello there";
                    var clb = Ui.Find<CheckedListBox>(f, "clbScreenElements");
                    // Looks up the screen-element item whose text starts with "20 ". FindIndex
                    // gives -1 if there is none, which SetItemChecked rejects. Unchecking the item
                    // hides btnSearch, as asserted below.
                    clb.SetItemChecked(clb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("20 ")), false);
                    Ui.Click(f, "btnSave");
                });
                Ui.Click(jb, "btnOptions");

                Assert.False(Visible(jb, "btnSearch"));
                Assert.True(Visible(jb, "btnMostPopularSongs"));
                var lbl = Ui.Find<Label>(jb, "lblWelcomeMessage");
                // The scrolling text drops one leading character per step, so "Hello there" shows
                // "llo there" and then "lo there".
                Assert.True(Ui.WaitFor(() => lbl.Text.StartsWith("llo there"), 3));
                Assert.True(Ui.WaitFor(() => lbl.Text.StartsWith("lo there"), 3));
                // what was not touched is saved as it was
                Assert.Equal(new object[] { 100, 3, "Blue" }, Db.Rows("select (select OptionValue from UserOptions where OptionNumber = 9), " +
                    "(select OptionNumber from AutoDJType where OptionFlag), ColorSchemeName from Settings").Single());
            }
            finally
            {
                Ui.Click(jb, "btnBack");   // stops the scrolling thread
            }
        }

        [Fact]
        public void UserBoxHidesOnlyWhenLogInAndLogOutAreBothHidden()
        {
            // Element 41 hides only btnLogin; with log-out still shown, the user box stays.
            Db.Exec("update ScreenElements set OptionFlag = false where OptionNumber = 41");
            var jb = Ui.Open(new Jukebox());
            Assert.False(Visible(jb, "btnLogin"));
            Assert.True(Visible(jb, "btnLogOut") && Visible(jb, "txtCurrentUser") && Visible(jb, "lblCurrentUser"));
            jb.Close();

            // With every element off the user box goes too, but the four buttons checked next stay
            // visible regardless.
            Db.Exec("update ScreenElements set OptionFlag = false");
            jb = Ui.Open(new Jukebox());
            Assert.False(Visible(jb, "txtCurrentUser") || Visible(jb, "lblCurrentUser") || Visible(jb, "btnOptions"));
            Assert.True(new[] { "btnSpeakCommand", "btnVoiceCommand", "btnUserGuide", "btnBack" }.All(n => Visible(jb, n)));
            jb.Close();
        }

        [Fact]
        public void RegisterRefusesAnEmptyOrTakenNameAndFromLogInLogsTheNewUserIn()
        {
            AddUser("sam", "pw");
            var um = Ui.Open(new UserMaintenance());
            var alerts = new List<string>();
            Ui.WhenShown<Register>(r =>
            {
                // Three refusals, in order: an empty name, SAM clashing with sam regardless of
                // case, and an empty password. None of them adds a user.
                foreach (var entry in new[] { new[] { "", "x" }, new[] { "SAM", "x" }, new[] { "amy", "" } })
                {
                    Type(r, entry[0], entry[1]);
                    Ui.Click(r, "btnRegister");
                    alerts.Add(Ui.Alert(r));
                }
            });
            Ui.Click(um, "btnAddUser");
            Assert.Equal(new[] { "Error / Please enter a user name.", "Error / User name SAM already exists.", "Error / Please enter a password." }, alerts);
            Assert.Equal(1, Db.Count("Users"));
            um.Close();

            var jb = Ui.Open(new Jukebox());
            Ui.WhenShown<LogIn>(f =>
            {
                // Registering from inside LogIn closes LogIn and logs amy straight in, with one
                // UserPlaylistMaster row created for her.
                Ui.WhenShown<Register>(r => { Type(r, "amy", "pw1"); Ui.Click(r, "btnRegister"); });
                Ui.Click(f, "btnRegister");
            });
            Ui.Click(jb, "btnLogin");
            Assert.Empty(Application.OpenForms.OfType<LogIn>());
            Assert.Equal("amy", Text(jb, "txtCurrentUser"));
            Assert.Equal("pw1", Db.Scalar("select Password from Users where UserName = 'amy' and CurrentlyLoggedIn"));
            Assert.Equal(1, Db.Count("UserPlaylistMaster", "UserName = 'amy'"));
            jb.Close();
        }
    }
}
