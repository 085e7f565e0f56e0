/*
 * Drives the program's browsing forms end to end against a shared test database. Each test seeds
 * rows through Db and the small helpers here, opens a form through Ui, clicks its buttons or grid
 * rows, and checks grid cells, alert texts and the rows left in Queue, UserPlaylist, Playlist and
 * SongHistory. A form that a click shows is handled by a callback registered before that click
 * (Expect, FromJukebox, SaveAs), and its failures are rethrown afterwards in the test. The
 * constructor resets the database before every test, and the db collection keeps tests from
 * running at the same time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>Jobs 23, 25-33, 77-79: searching, most popular, history, albums, artists, the guide, export, filter row.</summary>
    [Collection("db")]
    public class BrowseTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the same reset
        /// database whatever the previous one left.
        /// </summary>
        public BrowseTests() { Db.Reset(); }

        /// <summary>
        /// The '/' in the format is the current culture's date separator, so the text depends on
        /// the culture in force when the call runs; day 0 is today.
        /// </summary>
        static string Day(int daysAgo) { return DateTime.Today.AddDays(-daysAgo).ToString("yyyy/MM/dd"); }

        /// <summary>
        /// Adds times SongHistory rows for the song, dated daysAgo days before today and copied
        /// from its Songs row; an id missing from Songs inserts nothing, because the values come
        /// from the select.
        /// </summary>
        static void Played(int songId, int daysAgo, int times = 1)
        {
            for (int i = 0; i < times; i++)
                Db.Exec("insert into SongHistory (SHSong, SHArtist, SHAlbumTitle, SHSongID, SHDatePlayed, SHPathToSong) " +
                        "select Song, Artist, AlbumTitle, UniqueID, @p1, PathToSong from Songs where UniqueID = @p0", songId, Day(daysAgo));
        }

        /// <summary>
        /// Both cover columns get the same Db.Cover value.
        /// </summary>
        static void Album(string artist, string title)
        {
            Db.Exec("insert into Albums (Artist, AlbumTitle, AlbumCover, AlbumCoverSmall) values (@p0, @p1, @p2, @p2)", artist, title, Db.Cover);
        }

        /// <summary>
        /// With a user logged in, the Like, Play All and Play Album buttons also put songs in that
        /// user's UserPlaylist and their alerts name the user's Playlist.
        /// </summary>
        static void LoggedIn(string user)
        {
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values (@p0, 'pw', true)", user);
        }

        /// <summary>
        /// Reads the named grid view field of the form through Ui.Field; the cast fails if that
        /// field is not a ColumnView.
        /// </summary>
        static ColumnView View(Form f, string name) { return (ColumnView)Ui.Field(f, name); }

        /// <summary>Focuses a row of a grid and clicks the grid, as the user does.</summary>
        static void ClickRow(Form f, string grid, string view, int row)
        {
            // Focusing first means the click sees the chosen row, as after a user's click on it.
            View(f, view).FocusedRowHandle = row;
            // The click is sent to the single DataGridView among the grid control's children;
            // Single throws if there is none or more than one.
            DataGridView g = Ui.Find<GridControl>(f, grid).Controls.OfType<DataGridView>().Single();
            // OnClick is protected, so it is called by reflection to raise Click as a real click
            // would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { EventArgs.Empty });
            // Lets messages queued by the click's handlers run before the test checks the form.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act on the next modal form T (as Ui.WhenShown); the returned check, called after the click that opens
        /// it, fails if T was not shown and rethrows what act threw.
        /// </summary>
        static Action Expect<T>(Action<T> act) where T : Form
        {
            bool seen = false;
            Exception error = null;
            // Exceptions from act are kept rather than thrown inside the shown form's callback, so
            // the check can rethrow them in the test after the form is gone.
            Ui.WhenShown<T>(f => { seen = true; try { act(f); } catch (Exception e) { error = e; } });
            return () =>
            {
                Assert.True(seen, typeof(T).Name + " was not shown");
                // ExceptionDispatchInfo rethrows with act's original stack trace kept, so the
                // failure points at the failing assertion.
                if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            };
        }

        /// <summary>Opens Jukebox, runs act on the modal form T its button opens, and closes Jukebox.</summary>
        static void FromJukebox<T>(string button, Action<T> act) where T : Form
        {
            var jukebox = Ui.Open(new Jukebox());
            // The callback has to be registered before the click that shows T.
            Action check = Expect(act);
            Ui.Click(jukebox, button);
            // Jukebox is closed and messages pumped before check runs, so a failed check still
            // leaves no Jukebox open for the next test.
            jukebox.Close();
            Application.DoEvents();
            check();
        }

        [Fact]
        public void Job23_SearchListsEverySongBySong()
        {
            // Added in the order Zebra, Apple, Mango; the grid is expected sorted by song name,
            // and row 0's artist shows Ann stayed with Apple.
            Db.AddSong("Zebra", "Zed");
            Db.AddSong("Apple", "Ann");
            Db.AddSong("Mango", "Max");
            FromJukebox<SearchSong>("btnSearch", f =>
            {
                ColumnView v = View(f, "gvSearchSongs");
                Assert.Equal(3, v.DataRowCount);
                Assert.Equal(new[] { "Apple", "Mango", "Zebra" }, Enumerable.Range(0, 3).Select(i => v.GetRowCellValue(i, "Song")));
                Assert.Equal("Ann", v.GetRowCellValue(0, "Artist"));
            });
        }

        [Fact]
        public void Job25_LikeNeedsAUserThenAddsTheSongOnce()
        {
            var f = Ui.Open(new SearchSong());
            Ui.Click(f, "btnLike");   // no user, and no row to like
            // With nobody logged in the form refuses before anything is added.
            Assert.Equal("Error / User not logged in", Ui.Alert(f));
            f.Close();

            // The second form is opened after this song exists, so its only row is the one the
            // Like clicks act on.
            int id = Db.AddSong("Apple");

            LoggedIn("sam");
            f = Ui.Open(new SearchSong());
            Ui.Click(f, "btnLike");
            Assert.Equal("Apple / was added to sam's Playlist", Ui.Alert(f));
            // A second Like of the same song reports it exists; the count of one row shows no
            // duplicate, and the empty Queue shows Like does not queue.
            Ui.Click(f, "btnLike");
            Assert.Equal("Apple / already exists in sam's Playlist", Ui.Alert(f));
            Assert.Equal(1, Db.Count("UserPlaylist", "DUserName = 'sam' and DSongID = @p0", id));
            Assert.Equal(0, Db.Count("Queue"));
            f.Close();
        }

        [Fact]
        public void Job26_MostPopularSongsCountPlaysBetweenTheDates()
        {
            int a = Db.AddSong("Apple"), b = Db.AddSong("Berry"), c = Db.AddSong("Cherry");
            // Apple has 3 plays today, Berry 1 ten days ago, Cherry 5 forty days ago.
            Played(a, 0, 3);
            Played(b, 10);
            Played(c, 40, 5);
            Db.Exec("update UserOptions set OptionValue = 2 where OptionNumber = 19");
            FromJukebox<MostPopularSongs>("btnMostPopularSongs", f =>
            {
                ColumnView v = View(f, "gvSongs");
                // With the default dates two songs are shown, Apple first with 3 plays.
                Assert.Equal(2, v.DataRowCount);
                Assert.Equal("Apple", v.GetRowCellValue(0, "Song"));
                Assert.Equal(3L, Convert.ToInt64(v.GetRowCellValue(0, "TimesPlayed")));
                Assert.Equal("Times Played", v.Columns[4].Caption);
                Assert.Equal("2", Ui.Find<Label>(f, "lblNumberOfSongsSelected").Text);

                // Widening the range to 50 days puts all three songs in it, yet only two rows come
                // back, Cherry (5) ahead of Apple (3) with Berry (1) dropped: the list is ordered
                // by plays and cut at the 2 set for option 19 above.
                Ui.Find<DateTimePicker>(f, "dtpFromDate").Value = DateTime.Today.AddDays(-50);
                Ui.Click(f, "btnRefreshHistory");
                Assert.Equal(new object[] { "Cherry", "Apple" }, Enumerable.Range(0, v.DataRowCount).Select(i => v.GetRowCellValue(i, "Song")));
                Assert.Equal("2", Ui.Find<Label>(f, "lblNumberOfSongsSelected").Text);
            });
        }

        [Fact]
        public void Job27_PlayAllQueuesTheMostPopularSongsWithinTheQueueLimit()
        {
            LoggedIn("sam");
            int a = Db.AddSong("Apple"), b = Db.AddSong("Berry"), c = Db.AddSong("Cherry");
            Db.AddSong("Never played");
            // Plays: Apple 3, Berry 2, Cherry 1, Never played none; option 9's value 2 is the
            // queue limit the alerts below refer to.
            Played(a, 0, 3);
            Played(b, 1, 2);
            Played(c, 2);
            Db.Exec("update UserOptions set OptionFlag = true, OptionValue = 2 where OptionNumber = 9");
            var f = Ui.Open(new MostPopularSongs(""));
            Ui.Click(f, "btnPlayAll");
            // With sam logged in, Play All fills the queue only up to the limit (Apple, Berry) yet
            // puts all three played songs in sam's UserPlaylist.
            Assert.Equal(new object[] { "Apple", "Berry" }, Db.Rows("select QSong from Queue order by QPlayOrder").Select(r => r[0]));
            Assert.Equal("Most popular songs / were added to sam's Playlist", Ui.Alert(f));
            Assert.Equal(3, Db.Count("UserPlaylist", "DUserName = 'sam'"));
            // A second Play All finds the queue full and adds nothing.
            Ui.Click(f, "btnPlayAll");
            Assert.Equal(2, Db.Count("Queue"));
            f.Close();

            Db.Exec("update Users set CurrentlyLoggedIn = false");
            Db.Exec("delete from Queue");
            f = Ui.Open(new MostPopularSongs(""));
            // Logged out, the first click queues only part of the list and the second reports the
            // limit; at a limit of 100 the three played songs fit, and the song never played is
            // not among them.
            Ui.Click(f, "btnPlayAll");
            Assert.Equal("Most popular songs / were partially added to the Queue due to Queue limit", Ui.Alert(f));
            Ui.Click(f, "btnPlayAll");
            Assert.Equal("Most popular songs / Queue limit has been reached", Ui.Alert(f));
            Db.Exec("update UserOptions set OptionValue = 100 where OptionNumber = 9");
            Db.Exec("delete from Queue");
            Ui.Click(f, "btnPlayAll");
            Assert.Equal("Most popular songs / were added to the Queue", Ui.Alert(f));
            Assert.Equal(3, Db.Count("Queue"));
            f.Close();

            // Playlist-building mode: the list goes to the named playlist, not to the queue.
            f = Ui.Open(new MostPopularSongs("Party"));
            // In this mode the button reads Select all, and the songs go in play order to Playlist
            // rows named Party while the Queue keeps its 3 rows.
            Assert.Equal("Select all", Ui.Find<Button>(f, "btnPlayAll").Text);
            Ui.Click(f, "btnPlayAll");
            Assert.Equal("Most popular songs / were added to Playlist Party", Ui.Alert(f));
            Assert.Equal(new object[] { "Apple", "Berry", "Cherry" },
                Db.Rows("select DSong from Playlist where DPlaylistName = 'Party' order by DPlayOrder").Select(r => r[0]));
            Assert.Equal(3, Db.Count("Queue"));
            f.Close();
        }

        [Fact]
        public void Job28_SongHistoryListsTodaysPlays()
        {
            int a = Db.AddSong("Apple"), b = Db.AddSong("Berry");
            // Apple is played twice today and Berry once three days ago.
            Played(a, 0, 2);
            Played(b, 3);
            FromJukebox<SongHistory>("btnHistory", f =>
            {
                ColumnView v = View(f, "gvSongs");
                // Two rows and a count of 2 for the default range show one row per play, both
                // Apple's; widening to five days adds Berry's play, giving 3.
                Assert.Equal(2, v.DataRowCount);
                Assert.Equal("Apple", v.GetRowCellValue(0, "Song"));
                Assert.Equal(Day(0), v.GetRowCellValue(0, "DatePlayed"));
                Assert.Equal("2", Ui.Find<Label>(f, "lblNumberOfSongsSelected").Text);
                Ui.Find<DateTimePicker>(f, "dtpFromDate").Value = DateTime.Today.AddDays(-5);
                Ui.Click(f, "btnRefreshHistory");
                Assert.Equal("3", Ui.Find<Label>(f, "lblNumberOfSongsSelected").Text);
            });

            // The query fails: the error is shown and the form opens empty; Refresh then lists the songs.
            SongHistory failed = null;
            // WithoutTable makes the query fail while the form opens; Answering presses OK on the
            // error box and returns the messages shown, here one with an empty title.
            Db.WithoutTable("SongHistory", () =>
                Assert.Equal(new[] { " / Error has occurred." }, Ui.Answering(DialogResult.OK, () => failed = Ui.Open(new SongHistory("")))));
            // Refresh runs once WithoutTable has returned, so the same form now lists today's two
            // plays.
            Ui.Click(failed, "btnRefreshHistory");
            Assert.Equal("2", Ui.Find<Label>(failed, "lblNumberOfSongsSelected").Text);
            failed.Close();
        }

        [Fact]
        public void Job29_PlayAllQueuesTheRangeOfTheLastRefresh()
        {
            LoggedIn("sam");
            int a = Db.AddSong("Apple"), b = Db.AddSong("Berry"), c = Db.AddSong("Cherry");
            // Apple twice and Berry once today, Cherry four days ago.
            Played(a, 0, 2);
            Played(b, 0);
            Played(c, 4);
            var f = Ui.Open(new SongHistory(""));
            // The pickers changed without Refresh: the range shown (today) is queued.
            Ui.Find<DateTimePicker>(f, "dtpFromDate").Value = DateTime.Today.AddDays(-5);
            Ui.Click(f, "btnPlayAll");
            // Only today's songs are queued, each once though Apple has two plays, and the queue
            // rows carry sam as the current user.
            Assert.Equal(new object[] { "Apple", "Berry" }, Db.Rows("select QSong from Queue order by QPlayOrder").Select(r => r[0]));
            Assert.Equal("sam", Db.Scalar("select distinct QCurrentUser from Queue"));
            Assert.Equal("Song History / was added to sam's Playlist", Ui.Alert(f));
            Assert.Equal(2, Db.Count("UserPlaylist", "DUserName = 'sam'"));
            f.Close();
        }

        [Fact]
        public void Job30_MaintainSongHistoryDeletesTheSelectedRowThenAllShownByTheFilter()
        {
            int a = Db.AddSong("Apple"), b = Db.AddSong("Berry"), c = Db.AddSong("Cherry");
            // Apple, Berry and Cherry today, and Cherry again nine days ago: four history rows in
            // all.
            Played(a, 0);
            Played(b, 0);
            Played(c, 0);
            Played(c, 9);
            var options = Ui.Open(new Options());
            Action check = Expect<MaintainSongHistory>(f =>
            {
                ColumnView v = View(f, "gvSongs");
                // Three rows: the form's range holds today's plays only.
                Assert.Equal(3, v.DataRowCount);
                v.FocusedRowHandle = 1;
                object gone = v.GetRowCellValue(1, "SHUniqueID");
                // Deleting the focused row removes that one history row, leaving 3 of 4 in the
                // table and 2 in the grid.
                Ui.Click(f, "btnDeleteSong");
                Assert.Equal("Success / Changes have been saved.", Ui.Alert(f));
                Assert.Equal(0, Db.Count("SongHistory", "SHUniqueID = @p0", gone));
                Assert.Equal(3, Db.Count("SongHistory"));
                Assert.Equal("2", Ui.Find<Label>(f, "lblNumberOfSongsSelected").Text);

                // Typing Ch in the filter leaves today's Cherry row alone, and Delete All removes
                // only the rows the filter shows; Apple today and the older Cherry remain, so the
                // row deleted before was Berry's.
                Ui.Find<TextBox>(f, "filterSong").Text = "Ch";
                Assert.Equal(1, v.DataRowCount);
                Ui.Click(f, "btnDeleteAll");
                Assert.Equal(new object[] { "Apple " + Day(0), "Cherry " + Day(9) },
                    Db.Rows("select concat(SHSong, ' ', SHDatePlayed) from SongHistory order by SHSong").Select(r => r[0]));
            });
            // The maintenance form is opened from Options, so its handler was set up beforehand
            // and check runs after Options is closed.
            Ui.Click(options, "btnMaintainSongHistory");
            options.Close();
            check();

            // On a German machine (dots between the parts of a date) the range still lists today's song.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is restored in finally so a failure here cannot leave later tests
            // running under de-DE.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var g = Ui.Open(new MaintainSongHistory());
                Assert.Equal("Apple", View(g, "gvSongs").GetRowCellValue(0, "Song"));
                g.Close();
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Job31_RecentlyAddedAlbumsShowTheNewestAndTheirSongs()
        {
            // Option 46's value 2 is expected to limit the list to the two newest albums, Second
            // and Third.
            Db.Exec("update UserOptions set OptionValue = 2 where OptionNumber = 46");
            Album("Old", "First");
            Album("Ann", "Second");
            Album("Ann", "Third");
            Db.AddSong("Two", "Ann", "Third");
            // The update touches every song present, which is only Two at this point; One and
            // Elsewhere keep what Db.AddSong gives them.
            Db.Exec("update Songs set Track = 2, PlayCount = 7, FormattedLength = '00:04:05'");
            Db.AddSong("One", "Ann", "Third");
            Db.AddSong("Elsewhere", "Ann", "Second");
            var jukebox = Ui.Open(new Jukebox());
            Ui.Click(jukebox, "btnRecentlyAddedAlbums");
            // The Albums form is still open after the click returns, so it is found among the open
            // forms rather than through a callback.
            var f = Application.OpenForms.OfType<Albums>().Single();
            ColumnView albums = View(f, "lvAlbums");
            Assert.Equal(new object[] { "Second", "Third" }, Enumerable.Range(0, albums.DataRowCount).Select(i => albums.GetRowCellValue(i, "AlbumTitle")));
            // Play Album stays hidden until an album row is clicked.
            Assert.False(Ui.Find<Button>(f, "btnPlayAlbum").Visible);

            ClickRow(f, "gcAlbums", "lvAlbums", 1);
            ColumnView songs = View(f, "gvSongs");
            // Each title reads name, (length as mm:ss) and (play count), One listed ahead of Two,
            // whose track is 2; Elsewhere belongs to Second and is not listed.
            Assert.Equal(new object[] { "One (03:00) (0)", "Two (04:05) (7)" }, Enumerable.Range(0, songs.DataRowCount).Select(i => songs.GetRowCellValue(i, "SongTitle")));
            Assert.True(Ui.Find<Button>(f, "btnPlayAlbum").Visible);
            f.Close();
            jukebox.Close();
        }

        [Fact]
        public void Job32_ArtistsOpensTheAlbumsOfTheChosenArtist()
        {
            Db.Exec("insert into Artists (Artist) values ('Ann'), ('Bob')");
            Album("Ann", "First");
            Album("Bob", "Other");
            Album("Ann", "Second");
            FromJukebox<Artists>("btnArtists", f =>
            {
                var list = Ui.Find<ListBox>(f, "lstArtists");
                Assert.Equal(new object[] { "Ann", "Bob" }, list.Items.Cast<object>());
                Ui.Click(f, "btnSelect");
                // Select with nothing chosen is refused with an alert.
                Assert.Equal("Error / Please select an artist.", Ui.Alert(f));
                list.SelectedIndex = 0;
                // Albums opens from inside the Artists form, so its callback is registered within
                // this one and checked before it returns; only Ann's two albums are listed, not
                // Bob's.
                Action albums = Expect<Albums>(a =>
                {
                    ColumnView v = View(a, "lvAlbums");
                    Assert.Equal(new object[] { "First", "Second" }, Enumerable.Range(0, v.DataRowCount).Select(i => v.GetRowCellValue(i, "AlbumTitle")));
                });
                Ui.Click(f, "btnSelect");
                albums();
            });
        }

        [Fact]
        public void Job33_PlayAlbumQueuesItInTrackOrderUpToTheLimit()
        {
            LoggedIn("sam");
            Album("Ann", "Third");
            // Only Two gets track 2, as One is added after the update; option 9 sets a queue limit
            // of 3.
            Db.AddSong("Two", "Ann", "Third");
            Db.Exec("update Songs set Track = 2");
            Db.AddSong("One", "Ann", "Third");
            Db.Exec("update UserOptions set OptionFlag = true, OptionValue = 3 where OptionNumber = 9");
            var f = Ui.Open(new Albums("Ann", ""));
            ClickRow(f, "gcAlbums", "lvAlbums", 0);
            Ui.Click(f, "btnPlayAlbum");
            // Play Album queues the album in track order, One then Two, and adds both to sam's
            // UserPlaylist.
            Assert.Equal(new object[] { "One", "Two" }, Db.Rows("select QSong from Queue order by QPlayOrder").Select(r => r[0]));
            Assert.Equal("Third / was added to sam's Playlist", Ui.Alert(f));
            Assert.Equal(2, Db.Count("UserPlaylist", "DUserName = 'sam'"));
            // The second click fits only one more song under the limit of 3, and the third adds
            // none.
            Ui.Click(f, "btnPlayAlbum");
            Assert.Equal(3, Db.Count("Queue"));
            Ui.Click(f, "btnPlayAlbum");
            Assert.Equal(3, Db.Count("Queue"));
            f.Close();

            Db.Exec("update Users set CurrentlyLoggedIn = false");
            f = Ui.Open(new Albums("Ann", ""));
            ClickRow(f, "gcAlbums", "lvAlbums", 0);
            // Logged out, the full queue is refused; after the rows past play order 1 are deleted,
            // the album is added again.
            Ui.Click(f, "btnPlayAlbum");
            Assert.Equal("Third / Queue limit has been reached", Ui.Alert(f));
            Db.Exec("delete from Queue where QPlayOrder > 1");
            Ui.Click(f, "btnPlayAlbum");
            Assert.Equal("Third / were added to the Queue", Ui.Alert(f));
            f.Close();
        }

        [Fact]
        public void Job77_UserGuideIsWrittenToTheWorkingDirectory()
        {
            // The file is written beforehand so the byte comparison shows the program overwrites
            // an existing guide.
            File.WriteAllText("Dj_Joox_user_guide.pdf", "old");
            var jukebox = Ui.Open(new Jukebox());
            try { Ui.Click(jukebox, "btnUserGuide"); }
            catch (Win32Exception) { }   // no PDF viewer here: Mono cannot open the guide, the program has written it
            jukebox.Close();
            byte[] pdf = File.ReadAllBytes("Dj_Joox_user_guide.pdf");
            // Compared with the embedded resource byte for byte, and checked to begin with the PDF
            // marker %PDF.
            Assert.Equal(DjJoox.Properties.Resources.Dj_Joox_user_guide, pdf);
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }

        /// <summary>Answers the next Save dialog with the file name, as the user types it and presses Save.</summary>
        static void SaveAs(string path)
        {
            EventHandler idle = null;
            // Application.Idle fires whenever the message loop has nothing to do, so the handler
            // checks each time until a dialog is up.
            idle = (s, e) =>
            {
                // The dialog is taken to be the last visible modal form from the Windows Forms
                // assembly, which leaves out the program's own forms.
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && x.GetType().Assembly == typeof(Form).Assembly);
                if (d == null) return;
                // Unhooked before acting, so one call answers one dialog.
                Application.Idle -= idle;
                // The file name box is the only plain ComboBox with no items; Single throws if the
                // dialog has another.
                All(d).OfType<ComboBox>().Single(c => c.Items.Count == 0 && c.GetType() == typeof(ComboBox)).Text = path;
                All(d).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            Application.Idle += idle;
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth first: each control is yielded before its children.
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        [Fact]
        public void Job78_ExportWritesTheVoiceCommandsToCsvAndXlsx()
        {
            // A fresh folder per run, so the file list checked below holds only this test's
            // exports.
            string dir = Path.Combine(Path.GetTempPath(), "djjoox_export_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            FromJukebox<VoiceCommands>("btnVoiceCommand", f =>
            {
                Assert.Equal(Db.Count("VoiceCommands"), View(f, "gvVoiceCommands").DataRowCount);
                string csv = Path.Combine(dir, "commands.csv"), xlsx = Path.Combine(dir, "commands.xlsx"), upper = Path.Combine(dir, "commands.CSV");
                foreach (string path in new[] { csv, xlsx, upper })
                {
                    // SaveAs is armed before each click, since the export button opens the Save
                    // dialog.
                    SaveAs(path);
                    Ui.Click(f, "btnExportGrid");
                }
                string[] lines = File.ReadAllLines(csv);
                // One line per voice command plus a header line.
                Assert.Equal(Db.Count("VoiceCommands") + 1, lines.Length);
                Assert.Contains("Joox play the song <song>", lines[8]);
                using (var s = File.OpenRead(xlsx))
                {
                    var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(s).GetSheetAt(0);
                    // In the workbook row 0 is the header and LastRowNum, zero-based, equals the
                    // number of commands.
                    Assert.Equal("Number", sheet.GetRow(0).GetCell(0).ToString());
                    Assert.Equal("Joox play the song <song>", sheet.GetRow(8).GetCell(1).ToString());
                    Assert.Equal(Db.Count("VoiceCommands"), sheet.LastRowNum);
                }
                // Three files: the test expects a case-sensitive file system, where commands.csv
                // and commands.CSV are distinct names.
                Assert.Equal(new[] { "commands.csv", "commands.CSV", "commands.xlsx" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(File.ReadAllText(csv), File.ReadAllText(upper));   // an upper-case extension writes the same file
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Job79_TypingInTheFilterRowNarrowsTheGrid()
        {
            Db.AddSong("Blue");
            int b = Db.AddSong("Black");
            Db.AddSong("Red");
            var f = Ui.Open(new SearchSong());
            ColumnView v = View(f, "gvSearchSongs");
            var box = Ui.Find<TextBox>(f, "filterSong");
            // The filter box starts with this prompt text.
            Assert.Equal("< position to.....>", box.Text);
            // Bl keeps Blue and Black, Bla only Black; Play Song then queues Black, the one row
            // left, and clearing the box brings back all three.
            box.Text = "Bl";
            Assert.Equal(2, v.DataRowCount);
            box.Text = "Bla";
            Assert.Equal(1, v.DataRowCount);
            Ui.Click(f, "btnPlaySong");
            Assert.Equal(b, Convert.ToInt32(Db.Scalar("select QSongID from Queue")));
            box.Text = "";
            Assert.Equal(3, v.DataRowCount);
            f.Close();
        }
    }
}
