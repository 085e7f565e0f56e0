/*
 * Drives the user and request maintenance forms through their buttons and checks the database rows
 * they leave. The constructor resets the database to its seed rows before each test, and teardown
 * disposes the dialogs the test captured. Classes in the same xUnit "db" collection do not run in
 * parallel, so they never share the database at the same time. A modal dialog is handled by a
 * Ui.WhenShown or Ui.Answering handler registered before the click that opens it, because that
 * click blocks until the dialog closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DjJoox.Tests
{
    [Collection("db")]
    public class UserTests : IDisposable
    {
        public UserTests() { Db.Reset(); }

        public void Dispose() { Ui.DisposeDialogs(); }

        /// <summary>
        /// Gives a user the three rows the forms work with: a logged-out Users row, a playlist
        /// master row and one playlist entry for song ID 1. Deletions can then be checked by
        /// counting UserPlaylist rows.
        /// </summary>
        static void AddUser(string name, string password)
        {
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values (@p0, @p1, false)", name, password);
            Db.Exec("insert into UserPlaylistMaster (UserName) values (@p0)", name);
            Db.Exec("insert into UserPlaylist (DUserName, DSongID) values (@p0, 1)", name);
        }

        /// <summary>
        /// Reads the form's private GridView field by name through reflection, so the test sees the
        /// same view the form binds.
        /// </summary>
        static GridView Grid(Form f, string name) { return (GridView)Ui.Field(f, name); }

        static string[] Column(GridView gv, string field)
        {
            // Row handles 0 to DataRowCount-1 follow the view's displayed order, so the result
            // reflects its sorting: requests inserted as Zed, Abba, Moby come back as Abba, Moby,
            // Zed.
            return Enumerable.Range(0, gv.DataRowCount).Select(i => Convert.ToString(gv.GetRowCellValue(i, field))).ToArray();
        }

        [Fact]
        public void MakeARequest()
        {
            var jukebox = Ui.Open(new Jukebox());
            string refused = null, done = null;
            // Registered before the click, because the Requests dialog opens modally. The first
            // submit lacks the album and must be refused; the second fills it in and must succeed.
            Ui.WhenShown<Requests>(f =>
            {
                Ui.Find<TextBox>(f, "txtSong").Text = "Africa";
                Ui.Find<TextBox>(f, "txtArtist").Text = "Toto";
                Ui.Click(f, "btnSubmit");
                refused = Ui.Alert(f);
                Ui.Find<TextBox>(f, "txtAlbum").Text = "Toto IV";
                Ui.Click(f, "btnSubmit");
                done = Ui.Alert(f);
            });
            // Returns once the dialog has closed; any exception raised inside the handler above is
            // thrown again here.
            Ui.Click(jukebox, "btnMakeARequest");
            jukebox.Close();
            Assert.Equal("Error / Please enter the song, artist and album.", refused);
            Assert.Equal("Success / Request added", done);
            var row = Db.Rows("select Song, Artist, AlbumTitle, DateAdded from Requests").Single();
            Assert.Equal(new object[] { "Africa", "Toto", "Toto IV" }, row.Take(3).ToArray());
            // DateAdded is filled in by the form, not by the test, so only its presence is
            // checked.
            Assert.NotEqual("", row[3]);
        }

        [Fact]
        public void ReviewAndDeleteRequests()
        {
            foreach (string a in new[] { "Zed", "Abba", "Moby" })
                Db.Exec("insert into Requests (Song, Artist, AlbumTitle, DateAdded) values ('Song', @p0, 'Album', '1/1/2026')", a);
            var f = Ui.Open(new MaintainRequests());
            GridView gv = Grid(f, "gvRequests");
            Assert.Equal(new[] { "Abba", "Moby", "Zed" }, Column(gv, "Artist"));

            // Row 1 of the sorted view is Moby, the request that must go.
            gv.FocusedRowHandle = 1;
            Ui.Click(f, "btnDeleteRequest");
            Assert.Equal("Abba,Zed", Db.Scalar("select group_concat(Artist order by Artist) from Requests"));

            Ui.Click(f, "btnDeleteAll");
            Assert.Equal(0, Db.Count("Requests"));
            f.Close();

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("Requests", () =>
            {
                // Nothing precedes the slash because the message box has no caption. Open runs
                // inside Answering so that the box shown during Load is answered with OK.
                Assert.Equal(new[] { " / Error has occurred." }, Ui.Answering(DialogResult.OK, () => f = Ui.Open(new MaintainRequests())));
                Assert.True(f.Visible);
                f.Close();
            });
        }

        [Fact]
        public void ChangeAPassword()
        {
            AddUser("amy", "pw1");
            AddUser("bob", "pw2");
            var f = Ui.Open(new UserMaintenance());
            GridView gv = Grid(f, "gvUsers");
            Assert.Equal(new[] { "amy", "bob" }, Column(gv, "UserName"));
            // Row 1 is bob. The edit goes through the view, so btnUpdate must carry it to Users
            // and leave amy's pw1 untouched.
            gv.SetRowCellValue(1, "Password", "secret");
            Ui.Click(f, "btnUpdate");
            Assert.Equal("Success / Changes have been saved.", Ui.Alert(f));
            Assert.Equal("pw1,secret", Db.Scalar("select group_concat(Password order by UserName) from Users"));
            f.Close();
        }

        [Fact]
        public void DeleteAUserThenAll()
        {
            AddUser("amy", "pw1");
            AddUser("bob", "pw2");
            AddUser("cid", "pw3");
            var f = Ui.Open(new UserMaintenance());
            GridView gv = Grid(f, "gvUsers");
            // Row 1 is bob. His master row and playlist entry must go with him, leaving the two
            // entries of amy and cid.
            gv.FocusedRowHandle = 1;
            Ui.Click(f, "btnDeleteUser");
            Assert.Equal("Success / Changes have been saved.", Ui.Alert(f));
            Assert.Equal("amy,cid", Db.Scalar("select group_concat(UserName order by UserName) from Users"));
            Assert.Equal(0, Db.Count("UserPlaylistMaster", "UserName = 'bob'"));
            Assert.Equal(0, Db.Count("UserPlaylist", "DUserName = 'bob'"));
            Assert.Equal(2, Db.Count("UserPlaylist"));

            Ui.Click(f, "btnDeleteAll");
            Assert.Equal(0, Db.Count("Users") + Db.Count("UserPlaylistMaster") + Db.Count("UserPlaylist"));
            // The grid must be emptied as well as the tables.
            Assert.Equal(0, gv.DataRowCount);

            // A guest registers meanwhile; Delete user with no user row focused (the filter row) deletes no one.
            AddUser("dan", "pw4");
            // This handle is not a data row, so there is no user to resolve.
            gv.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
            Ui.Click(f, "btnDeleteUser");
            Assert.Equal(1, Db.Count("Users", "UserName = 'dan'"));
            f.Close();
        }

        [Fact]
        public void AddAUserReloadsTheGrid()
        {
            AddUser("bob", "pw2");
            var f = Ui.Open(new UserMaintenance());
            // Handles the Register dialog that btnAddUser opens modally, registering amy with
            // password pw1.
            Ui.WhenShown<Register>(r =>
            {
                Ui.Find<TextBox>(r, "txtUserName").Text = "amy";
                Ui.Find<TextBox>(r, "txtPassword").Text = "pw1";
                Ui.Click(r, "btnRegister");
            });
            // AlertsLeftBy keeps only new alert windows that are mapped on screen, so the success
            // message must really be displayed.
            Assert.Contains("Success / User amy has been added.", Ui.AlertsLeftBy(() => Ui.Click(f, "btnAddUser")));
            // amy comes first in the reloaded view even though bob was inserted earlier.
            Assert.Equal(new[] { "amy", "bob" }, Column(Grid(f, "gvUsers"), "UserName"));
            // The where clause is the boolean column itself: registering from this form must leave
            // every user, amy included, logged out.
            Assert.Equal(0, Db.Count("Users", "CurrentlyLoggedIn"));
            f.Close();
        }
    }
}
