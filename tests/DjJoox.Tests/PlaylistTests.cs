/*
 * Covers the playlist screens: opening fixed playlists and user playlists from the Jukebox or
 * Options, queuing a whole list, deleting songs, reordering and shuffling, adding songs four ways,
 * building a playlist by artist, genre and decade, and deleting playlists. Fill seeds a master row
 * and its songs. Order, Queued and Songs read table and grid state back as comma-joined strings,
 * so one Assert.Equal checks both content and order. Dialogs opened by a click are handled by
 * Ui.WhenShown callbacks set up before that click; the callbacks store alerts and texts in locals,
 * which are checked once the outer form closes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>
    /// Shares the "db" collection with PlayerTests, so xUnit runs the two classes one after the
    /// other against the one database.
    /// </summary>
    [Collection("db")]
    public class PlaylistTests
    {
        /// <summary>
        /// Each test gets a new instance, so every test starts from a reset database.
        /// </summary>
        public PlaylistTests() { Db.Reset(); }

        // table "Playlist" (by DPlaylistName) or "UserPlaylist" (by DUserName): one new song per title, in order, each its own guid
        static int[] Fill(string table, string name, params string[] titles)
        {
            // Fill("Playlist", "Party", "Jump", "Africa") adds a PlaylistMaster row named Party,
            // then Jump with play order 1 and Africa with 2, each with its own uuid(), and returns
            // the two new song IDs.
            string key = table == "Playlist" ? "DPlaylistName" : "DUserName";
            Db.Exec("insert into " + table + "Master (" + (table == "Playlist" ? "PlaylistName" : "UserName") + ") values (@p0)", name);
            return titles.Select((t, i) =>
            {
                int id = Db.AddSong(t);
                Db.Exec("insert into " + table + " (" + key + ", DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DPathToSong) " +
                        "select @p0, UniqueID, Song, Artist, AlbumTitle, @p1, uuid(), PathToSong from Songs where UniqueID = @p2", name, i + 1, id);
                return id;
            }).ToArray();
        }

        // "songs in play order | play orders"
        static string Order(string table, string name)
        {
            string key = table == "Playlist" ? "DPlaylistName" : "DUserName";
            // Returns, for example, "B,A,C | 1,2,3": song names and play orders, both sorted by
            // play order.
            return Convert.ToString(Db.Scalar("select concat(group_concat(DSong order by DPlayOrder), ' | ', group_concat(DPlayOrder order by DPlayOrder)) from " + table + " where " + key + " = @p0", name));
        }

        /// <summary>
        /// Song IDs in queue order, such as "12,13", for comparison with the IDs Fill returned.
        /// </summary>
        static string Queued() { return Convert.ToString(Db.Scalar("select group_concat(QSongID order by QPlayOrder) from Queue")); }

        // after a shuffle: the same songs, numbered 1..n, shown in the new order; returns the order
        static string Shuffled(string table, string name, string songs, GridView gv)
        {
            // Splits "C,A,B | 1,2,3" into names and orders; the names sorted must equal the
            // expected list, so callers pass it sorted.
            string[] order = Order(table, name).Split(new[] { " | " }, StringSplitOptions.None);
            Assert.Equal(songs, string.Join(",", order[0].Split(',').OrderBy(x => x)));
            // The orders must be 1..n with no gaps after the shuffle.
            Assert.Equal(string.Join(",", Enumerable.Range(1, songs.Split(',').Length)), order[1]);
            // The grid must already show the new order without being reopened.
            Assert.Equal(order[0], Songs(gv));
            return order[0];
        }

        static GridView Grid(Form f, string name) { return (GridView)Ui.Field(f, name); }

        static string Songs(ColumnView gv, string field = "Song")
        {
            // Reads one column of every data row; passing "ArtistFlag" gives the ticks, such as
            // "False,False".
            return string.Join(",", Enumerable.Range(0, gv.DataRowCount).Select(i => Convert.ToString(gv.GetRowCellValue(i, field))));
        }

        // As the user selecting several rows with Ctrl+click.
        static void SelectRows(Form f, string gridControl, params int[] rows)
        {
            // Selects on the DataGridView held inside the GridControl; ClearSelection makes sure
            // only the given rows are selected.
            DataGridView dgv = Ui.Find<GridControl>(f, gridControl).Controls.OfType<DataGridView>().Single();
            dgv.ClearSelection();
            foreach (int r in rows) dgv.Rows[r].Selected = true;
        }

        // A key typed into a text box: true when the form rejected it.
        static bool Rejects(TextBox box, char key)
        {
            var e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
            // Handled is true only if a KeyPress handler swallowed the key.
            return e.Handled;
        }

        // Opens a form whose query fails: the error box is all that shows, and Load throws nothing (Mono only prints that).
        static T OpenAfterError<T>(T form) where T : Form
        {
            var thrown = new System.Collections.Generic.List<Exception>();
            // Collects any exception that reaches Application.ThreadException while the form
            // loads, so an exception thrown by Load fails the test instead of only being printed.
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += caught;
            // The single message box is answered with OK, and its text must be the generic error;
            // the handler comes off in finally so later tests are not affected.
            try { Assert.Equal(new[] { " / Error has occurred." }, Ui.Answering(DialogResult.OK, () => Ui.Open(form))); }
            finally { Application.ThreadException -= caught; }
            Assert.Empty(thrown);
            return form;
        }

        static void ClickView(BaseView view)
        {
            // Invokes the view's parameterless protected OnClick to simulate a click on it.
            typeof(BaseView).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
            Application.DoEvents();
        }

        [Fact]
        public void OpenPlaylistFromJukebox()
        {
            Fill("Playlist", "Party", "Jump", "Africa");
            Fill("Playlist", "Chill", "Angel");
            var jukebox = Ui.Open(new Jukebox());
            string[] listed = null;
            string none = null, title = null, songs = null;
            // Both dialogs open from clicks made inside these callbacks, so each callback is set
            // up before the click that opens its form.
            Ui.WhenShown<SelectPlaylist>(s =>
            {
                var lst = Ui.Find<ListBox>(s, "lstPlaylists");
                listed = lst.Items.Cast<string>().ToArray();
                // Pressing select with no playlist chosen shows an error and keeps the dialog
                // open.
                Ui.Click(s, "btnSelect");
                none = Ui.Alert(s);
                Ui.WhenShown<Playlist>(p => { title = p.Text; songs = Songs(Grid(p, "gvPlaylist")); });
                lst.SelectedItem = "Party";
                Ui.Click(s, "btnSelect");
            });
            Ui.Click(jukebox, "btnPlaylists");
            jukebox.Close();
            // The list is sorted by name, not by the order of insertion.
            Assert.Equal(new[] { "Chill", "Party" }, listed);
            Assert.Equal("Error / Please select a playlist.", none);
            Assert.Equal("Playlist Party", title);
            Assert.Equal("Jump,Africa", songs);
        }

        [Fact]
        public void QueueWholePlaylist()
        {
            int[] ids = Fill("Playlist", "Party", "Jump", "Africa");
            var f = Ui.Open(new Playlist("Party"));
            Ui.Click(f, "btnPlayAll");
            // The alert text, double space included, is matched exactly.
            Assert.Equal("Party /   was added to the Queue.", Ui.Alert(f));
            f.Close();
            Assert.Equal(string.Join(",", ids), Queued());
            // an empty playlist queues nothing and shows nothing
            var empty = Ui.Open(new Playlist("Nothing"));
            Ui.Click(empty, "btnPlayAll");
            // An empty playlist produces only an empty alert and leaves the queue at two songs.
            Assert.Equal(" / ", Ui.Alert(empty));
            empty.Close();
            Assert.Equal(2, Db.Count("Queue"));

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("Playlist", () =>
            {
                var failed = OpenAfterError(new Playlist("Party"));
                Assert.Equal(0, Grid(failed, "gvPlaylist").DataRowCount);
                failed.Close();
            });
        }

        [Fact]
        public void OpenUserPlaylistFromJukebox()
        {
            Fill("UserPlaylist", "sam", "Jump", "Africa");
            Fill("UserPlaylist", "ann", "Angel");
            var jukebox = Ui.Open(new Jukebox());
            string title = null, songs = null;
            Ui.WhenShown<SelectUserPlaylist>(s =>
            {
                Ui.WhenShown<UserPlaylist>(p => { title = p.Text; songs = Songs(Grid(p, "gvUserPlaylist")); });
                Ui.Find<ListBox>(s, "lstUserPlaylists").SelectedItem = "sam";
                Ui.Click(s, "btnSelect");
            });
            Ui.Click(jukebox, "btnUserPlaylists");
            jukebox.Close();
            Assert.Equal("UserPlaylist sam", title);
            Assert.Equal("Jump,Africa", songs);
        }

        [Fact]
        public void QueueWholeUserPlaylist()
        {
            int[] ids = Fill("UserPlaylist", "sam", "Jump", "Africa");
            var f = Ui.Open(new UserPlaylist("sam"));
            Ui.Click(f, "btnPlayAll");
            Assert.Equal("sam's /  playlist was added to the Queue.", Ui.Alert(f));
            f.Close();
            Assert.Equal(string.Join(",", ids), Queued());
        }

        [Fact]
        public void RemoveSongsFromUserPlaylist()
        {
            Fill("UserPlaylist", "sam", "A", "B", "C", "D");
            var jukebox = Ui.Open(new Jukebox());
            string one = null, left = null, count = null, all = null;
            Ui.WhenShown<SelectUserPlaylistToEdit>(s =>
            {
                Ui.WhenShown<EditUserPlaylist>(f =>
                {
                    // Selects B and C; the songs left are renumbered 1 and 2 and the song count
                    // drops to 2.
                    SelectRows(f, "gcEditUserPlaylist", 1, 2);
                    Ui.Click(f, "btnDeleteSong");
                    one = Ui.Alert(f);
                    left = Order("UserPlaylist", "sam");
                    count = Ui.Find<TextBox>(f, "txtNumberOfSongs").Text;
                    // Delete all empties the list and the count shows 0.
                    Ui.Click(f, "btnDeleteAll");
                    all = Ui.Alert(f) + " " + Ui.Find<TextBox>(f, "txtNumberOfSongs").Text;
                });
                Ui.Find<ListBox>(s, "lstUserPlaylists").SelectedItem = "sam";
                Ui.Click(s, "btnSelect");
            });
            Ui.Click(jukebox, "btnEditUserPlaylist");
            jukebox.Close();
            Assert.Equal("Success / Song has been deleted.", one);
            Assert.Equal("A,D | 1,2", left);
            Assert.Equal("2", count);
            Assert.Equal("Success / All songs have been deleted. 0", all);
            Assert.Equal(0, Db.Count("UserPlaylist"));
        }

        // Rows of one guid (a comment and its song) move together; the moves that have no room do nothing.
        [Fact]
        public void ReorderAndShuffleUserPlaylist()
        {
            Fill("UserPlaylist", "sam", "A", "B", "C", "D");
            // C and D share guid g, so they move as one block.
            Db.Exec("update UserPlaylist set DGuid = 'g' where DSong in ('C', 'D')");
            var f = Ui.Open(new EditUserPlaylist("sam"));
            GridView gv = Grid(f, "gvEditUserPlaylist");
            Func<string, int, string> move = (button, row) =>
            {
                gv.FocusedRowHandle = row;
                Ui.Click(f, button);
                return Order("UserPlaylist", "sam") + " @" + gv.FocusedRowHandle;
            };
            // Down from A at row 0 swaps it with B, and the focus follows to row 1.
            Assert.Equal("B,A,C,D | 1,2,3,4 @1", move("btnMoveSongDownInUserPlaylist", 0));
            // Down from A at row 1 jumps over the whole C,D group to the end, focus 3.
            Assert.Equal("B,C,D,A | 1,2,3,4 @3", move("btnMoveSongDownInUserPlaylist", 1));
            // A is already last, so nothing changes.
            Assert.Equal("B,C,D,A | 1,2,3,4 @3", move("btnMoveSongDownInUserPlaylist", 3));
            // Up from A at row 3 jumps back over the C,D group, focus 1.
            Assert.Equal("B,A,C,D | 1,2,3,4 @1", move("btnMoveSongUpInUserPlaylist", 3));
            Assert.Equal("B,A,C,D | 1,2,3,4 @0", move("btnMoveSongUpInUserPlaylist", 0));
            // To-top from D brings its group with it: C,D come first and the others keep their
            // order.
            Assert.Equal("C,D,B,A | 1,2,3,4 @0", move("btnMoveSongToTopOfUserPlaylist", 3));
            Ui.Click(f, "btnShuffleUserPlaylist");
            string shuffled = Shuffled("UserPlaylist", "sam", "A,B,C,D", gv);
            // The shuffle keeps the group together and in sequence.
            Assert.Contains("C,D", shuffled);
            f.Close();
        }

        [Fact]
        public void RemoveSongsFromPlaylistOpenedFromOptions()
        {
            Fill("Playlist", "Party", "A", "B", "C", "D");
            Fill("Playlist", "Chill", "E");
            var options = Ui.Open(new Options());
            string one = null, left = null, all = null;
            Ui.WhenShown<EditPlaylist>(f =>
            {
                // Selects A and C; only Party's rows change, and Chill's E is untouched.
                SelectRows(f, "gcEditPlaylist", 0, 2);
                Ui.Click(f, "btnDeleteSong");
                one = Ui.Alert(f);
                left = Order("Playlist", "Party") + " " + Ui.Find<TextBox>(f, "txtNumberOfSongs").Text;
                Ui.Click(f, "btnDeleteAll");
                all = Ui.Alert(f) + " " + Ui.Find<TextBox>(f, "txtNumberOfSongs").Text;
            });
            Ui.Find<ComboBox>(options, "cmbEditPlaylist").SelectedItem = "Party";
            Ui.Click(options, "btnEditPlaylist");
            options.Close();
            Assert.Equal("Success / Song has been deleted.", one);
            Assert.Equal("B,D | 1,2 2", left);
            Assert.Equal("Success / All songs have been deleted. 0", all);
            Assert.Equal("E", Convert.ToString(Db.Scalar("select group_concat(DSong) from Playlist")));
        }

        [Fact]
        public void ReorderAndShufflePlaylist()
        {
            Fill("Playlist", "Party", "A", "B", "C");
            var f = Ui.Open(new EditPlaylist("Party"));
            GridView gv = Grid(f, "gvEditPlaylist");
            Func<string, int, string> move = (button, row) =>
            {
                gv.FocusedRowHandle = row;
                Ui.Click(f, button);
                return Order("Playlist", "Party") + " @" + gv.FocusedRowHandle;
            };
            // Down from A swaps A and B, focus 1; up from C at row 2 puts it above A, focus 1;
            // to-top from A at row 2 gives A,B,C again.
            Assert.Equal("B,A,C | 1,2,3 @1", move("btnMoveSongDownInPlaylist", 0));
            Assert.Equal("B,C,A | 1,2,3 @1", move("btnMoveSongUpInPlaylist", 2));
            Assert.Equal("A,B,C | 1,2,3 @0", move("btnMoveSongToTopOfPlaylist", 2));
            Ui.Click(f, "btnShufflePlaylist");
            Shuffled("Playlist", "Party", "A,B,C", gv);
            f.Close();
        }

        [Fact]
        public void AddSongsToPlaylistFourWays()
        {
            Db.Exec("insert into PlaylistMaster (PlaylistName) values ('Mix')");
            Db.Exec("insert into Artists (Artist) values ('Queen')");
            Db.Exec("insert into Albums (Artist, AlbumTitle, AlbumCover, AlbumCoverSmall) values ('Queen', 'The Works', @p0, @p0)", Db.Cover);
            Db.AddSong("Radio Ga Ga", "Queen", "The Works");
            Db.AddSong("Hammer to Fall", "Queen", "The Works");
            int jump = Db.AddSong("Jump", "Van Halen", "1984");
            Db.AddSong("Africa", "Toto", "Toto IV");
            int angel = Db.AddSong("Angel", "Aerosmith", "Permanent Vacation");
            Db.Exec("insert into PlaylistArtist (Artist) values ('Aerosmith'), ('Queen'), ('Toto'), ('Van Halen')");
            // Jump was played today and Angel twice, ten days ago: history for today finds only
            // Jump, while Angel leads the popular songs of the last 30 days.
            Db.Exec("insert into SongHistory (SHSong, SHSongID, SHDatePlayed) values ('Jump', @p0, @p1), ('Angel', @p2, @p3), ('Angel', @p2, @p3)",
                    jump, DateTime.Today.ToString("yyyy/MM/dd"), angel, DateTime.Today.AddDays(-10).ToString("yyyy/MM/dd"));
            var edit = Ui.Open(new EditPlaylist("Mix"));
            var alerts = new System.Collections.Generic.List<string>();

            // "Select": an artist, one of its albums, a song (twice), then the whole album
            Ui.WhenShown<AddSongsToPlaylist>(f => Ui.Click(f, "btnSelect"));
            Ui.WhenShown<Artists>(a =>
            {
                Ui.WhenShown<Albums>(al =>
                {
                    // Clicking the album list picks the Queen album so its songs fill gvSongs.
                    ClickView((BaseView)Ui.Field(al, "lvAlbums"));
                    GridView songs = Grid(al, "gvSongs");
                    // Focuses the row of Radio Ga Ga, whatever position the grid gives it.
                    songs.FocusedRowHandle = Songs(songs).Split(',').ToList().IndexOf("Radio Ga Ga");
                    Ui.Click(al, "btnPlaySong");
                    alerts.Add(Ui.Alert(al));
                    // The second add is refused because the song is already in Mix.
                    Ui.Click(al, "btnPlaySong");
                    alerts.Add(Ui.Alert(al));
                    // Adding the whole album adds only Hammer to Fall, since Radio Ga Ga is
                    // already there.
                    Ui.Click(al, "btnPlayAlbum");
                    alerts.Add(Ui.Alert(al));
                });
                Ui.Find<ListBox>(a, "lstArtists").SelectedItem = "Queen";
                Ui.Click(a, "btnSelect");
            });
            Ui.Click(edit, "btnAddSongs");

            // "History": the songs played in the range shown (today)
            Ui.WhenShown<AddSongsToPlaylist>(f => Ui.Click(f, "btnHistory"));
            Ui.WhenShown<SongHistory>(h => { Ui.Click(h, "btnPlayAll"); alerts.Add(Ui.Alert(h)); });
            Ui.Click(edit, "btnAddSongs");

            // "ArtistGenreDecade": the ticked artist's songs
            Ui.WhenShown<AddSongsToPlaylist>(f => Ui.Click(f, "btnArtistGenreDecade"));
            Ui.WhenShown<PlaylistByArtistGenreDecade>(p =>
            {
                // Ticks row 2 of the artist grid, which the final list shows to be Toto, adding
                // Africa.
                Grid(p, "gvArtists").SetRowCellValue(2, "ArtistFlag", true);
                Ui.Find<TextBox>(p, "txtMaximumNumberOfSongsInPlaylist").Text = "5";
                Ui.Click(p, "btnCreatePlaylist");
                alerts.Add(Ui.Alert(p));
            });
            Ui.Click(edit, "btnAddSongs");

            // "MostPopularSongs": as many of the most popular songs as the grid shows (last 30 days)
            Ui.WhenShown<AddSongsToPlaylist>(f => Ui.Click(f, "btnMostPopularSongs"));
            // Jump is already in Mix, so the popular songs add only Angel.
            Ui.WhenShown<MostPopularSongs>(m => { Ui.Click(m, "btnPlayAll"); alerts.Add(Ui.Alert(m)); });
            Ui.Click(edit, "btnAddSongs");

            Assert.Equal(new[]
            {
                "Radio Ga Ga / was added to Playlist Mix", "Radio Ga Ga / already exists in Playlist Mix", "The Works / was added to Playlist Mix",
                "Song History / All songs were added to the playlist Mix", "Success / Songs were added to Playlist Mix.",
                "Most popular songs / were added to Playlist Mix"
            }, alerts);
            // Each route appends to the end: the grid and the play orders 1..5 agree.
            Assert.Equal("Radio Ga Ga,Hammer to Fall,Jump,Africa,Angel", Songs(Grid(edit, "gvEditPlaylist")));
            Assert.Equal("Radio Ga Ga,Hammer to Fall,Jump,Africa,Angel | 1,2,3,4,5", Order("Playlist", "Mix"));
            edit.Close();
        }

        [Fact]
        public void CreatePlaylistByArtistGenreDecade()
        {
            Fill("Playlist", "Party", "Jump");
            foreach (string s in new[] { "Radio Ga Ga", "Hammer to Fall", "Bohemian Rhapsody" }) Db.AddSong(s, "Queen");
            Db.AddSong("Waterloo", "Abba", year: 1974);
            Db.Exec("insert into PlaylistArtist (ArtistFlag, Artist) values (true, 'Abba'), (false, 'Queen')");
            Db.Exec("insert into PlaylistGenre (GenreFlag, Genre) values (false, 'Rock')");
            Db.Exec("insert into PlaylistDecade (DecadeFlag, Decade) values (false, '1970s'), (false, '1980s')");
            var options = Ui.Open(new Options());
            TextBox name = Ui.Find<TextBox>(options, "txtNewPlaylistName");
            // An empty name and then an existing name each stop the dialog from opening.
            Ui.Click(options, "btnNewPlaylist");
            Assert.Equal("Error / Please enter a playlist name.", Ui.Alert(options));
            name.Text = "Party";
            Ui.Click(options, "btnNewPlaylist");
            Assert.Equal("Error / Playlist Party already exists.", Ui.Alert(options));

            string empty = null, spaces = null, letter = null, done = null, ticksAfterLoad = null;
            bool rejectsLetter = false, rejectsDigit = true;
            Ui.WhenShown<PlaylistByArtistGenreDecade>(p =>
            {
                // Abba was saved ticked, yet the grid loads with every tick cleared.
                ticksAfterLoad = Songs(Grid(p, "gvArtists"), "ArtistFlag");
                TextBox max = Ui.Find<TextBox>(p, "txtMaximumNumberOfSongsInPlaylist");
                Ui.Click(p, "btnCreatePlaylist");
                empty = Ui.Alert(p);
                // Spaces (the key filter lets them in) or a number past the largest int: the same error, no crash.
                spaces = string.Join(",", new[] { " ", "1 0", "99999999999" }.Select(t => { max.Text = t; Ui.Click(p, "btnCreatePlaylist"); return Ui.Alert(p); }));
                // A letter is swallowed and raises an alert; a digit goes through.
                rejectsLetter = Rejects(max, 'x');
                letter = Ui.Alert(p);
                rejectsDigit = Rejects(max, '2');
                // Ticks Queen and the 1980s, the second row of each grid.
                Grid(p, "gvArtists").SetRowCellValue(1, "ArtistFlag", true);
                Grid(p, "gvDecades").SetRowCellValue(1, "DecadeFlag", true);
                max.Text = "2";
                Ui.Click(p, "btnCreatePlaylist");
                // Appends " (open)" only if the dialog is still visible after success.
                done = Ui.Alert(p) + (p.Visible ? " (open)" : "");
            });
            name.Text = "Rock80s";
            Ui.Click(options, "btnNewPlaylist");
            options.Close();
            Assert.Equal("False,False", ticksAfterLoad);
            Assert.Equal("Error / Please enter maximum number or songs.", empty);
            Assert.Equal(string.Join(",", Enumerable.Repeat(empty, 3)), spaces);
            Assert.True(rejectsLetter);
            Assert.Equal("Error / Please enter numbers only.", letter);
            Assert.False(rejectsDigit);
            Assert.Equal("Success / Playlist has been created.", done);
            // The ticks are also saved, replacing Abba with Queen.
            Assert.Equal("Queen", Db.Scalar("select group_concat(Artist) from PlaylistArtist where ArtistFlag"));
            Assert.Equal("1980s", Db.Scalar("select group_concat(Decade) from PlaylistDecade where DecadeFlag"));
            Assert.Equal(1, Db.Count("PlaylistMaster", "PlaylistName = 'Rock80s'"));
            var rows = Db.Rows("select DArtist, DPlayOrder from Playlist where DPlaylistName = 'Rock80s' order by DPlayOrder");
            // A maximum of 2 keeps two of the three Queen songs, numbered 1 and 2.
            Assert.Equal("Queen 1,Queen 2", string.Join(",", rows.Select(r => r[0] + " " + r[1])));
        }

        [Fact]
        public void DeletePlaylists()
        {
            Fill("Playlist", "Chill", "Angel");
            Fill("Playlist", "Party", "Jump");
            Fill("Playlist", "Rock", "Africa");
            var f = Ui.Open(new MaintainPlaylists());
            // Row 1 is Party in name order; it goes with its songs.
            Grid(f, "gvMaintainPlaylists").FocusedRowHandle = 1;
            Ui.Click(f, "btnDeletePlaylist");
            Assert.Equal("Success / Playlist has been deleted.", Ui.Alert(f));
            Assert.Equal("Chill,Rock", Db.Scalar("select group_concat(PlaylistName order by PlaylistName) from PlaylistMaster"));
            Assert.Equal("Angel,Africa", Db.Scalar("select group_concat(DSong order by DUniqueID) from Playlist"));
            Ui.Click(f, "btnDeleteAll");
            Assert.Equal("Success / Playlists have been deleted.", Ui.Alert(f));
            Assert.Equal(0, Db.Count("PlaylistMaster") + Db.Count("Playlist"));

            // A playlist made since, then Remove playlist with no data row left to focus: nothing is deleted.
            Fill("Playlist", "Jazz", "Take Five");
            // The open grid was not refreshed after delete all, so no data row is focused and
            // Jazz's master and song rows (two in total) survive.
            Ui.Click(f, "btnDeletePlaylist");
            f.Close();
            Assert.Equal(2, Db.Count("PlaylistMaster") + Db.Count("Playlist"));

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("PlaylistMaster", () =>
            {
                // The master table is missing, so the form shows the error and an empty grid.
                var failed = OpenAfterError(new MaintainPlaylists());
                Assert.Equal(0, Grid(failed, "gvMaintainPlaylists").DataRowCount);
                failed.Close();
            });
        }

        [Fact]
        public void DeleteUserPlaylists()
        {
            Fill("UserPlaylist", "ann", "Angel");
            Fill("UserPlaylist", "sam", "Jump");
            Fill("UserPlaylist", "zoe", "Africa");
            var f = Ui.Open(new MaintainUserPlaylists());
            // Row 1 is sam in name order; only sam's rows are removed.
            Grid(f, "gvMaintainUserPlaylists").FocusedRowHandle = 1;
            Ui.Click(f, "btnDeleteUserPlaylist");
            Assert.Equal("Success / User playlist has been deleted.", Ui.Alert(f));
            Assert.Equal("ann,zoe", Db.Scalar("select group_concat(UserName order by UserName) from UserPlaylistMaster"));
            Assert.Equal("Angel,Africa", Db.Scalar("select group_concat(DSong order by DUniqueID) from UserPlaylist"));
            Ui.Click(f, "btnDeleteAll");
            Assert.Equal("Success / User playlists have been deleted.", Ui.Alert(f));
            Assert.Equal(0, Db.Count("UserPlaylistMaster") + Db.Count("UserPlaylist"));

            // A user playlist made since, then Delete with no data row left to focus: nothing is deleted.
            Fill("UserPlaylist", "bob", "Take Five");
            // The grid still has no data row after delete all, so bob's two rows remain.
            Ui.Click(f, "btnDeleteUserPlaylist");
            f.Close();
            Assert.Equal(2, Db.Count("UserPlaylistMaster") + Db.Count("UserPlaylist"));

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("UserPlaylistMaster", () =>
            {
                // The failed query leaves one error and an empty grid.
                var failed = OpenAfterError(new MaintainUserPlaylists());
                Assert.Equal(0, Grid(failed, "gvMaintainUserPlaylists").DataRowCount);
                failed.Close();
            });
        }

        [Fact]
        public void AutoDjFiltersSavedThenUsed()
        {
            Db.Exec("insert into AutoDJFilterArtists (Artist) values ('Abba'), ('Queen'), ('Toto')");
            Db.Exec("insert into AutoDJFilterGenres (Genre) values ('Pop'), ('Rock')");
            Db.Exec("insert into AutoDJFilterDecades (Decade) values ('1970s'), ('1980s')");
            Db.AddSong("Radio Ga Ga", "Queen");
            Db.AddSong("Body Language", "Queen", genre: "Pop");
            Db.AddSong("Killer Queen", "Queen", year: 1974);
            for (int i = 0; i < 12; i++) Db.AddSong("Song " + i, i % 2 == 0 ? "Abba" : "Toto");
            var f = Ui.Open(new AutoDJByArtistGenreDecade());
            // Ticks Queen, Rock and the 1980s, the second row of each grid.
            Grid(f, "gvArtists").SetRowCellValue(1, "ArtistFlag", true);
            Grid(f, "gvGenres").SetRowCellValue(1, "GenreFlag", true);
            Grid(f, "gvDecades").SetRowCellValue(1, "DecadeFlag", true);
            Ui.Click(f, "btnSave");
            Assert.Equal("Success / Changes have been saved.", Ui.Alert(f));
            f.Close();
            Assert.Equal("Queen Rock 1980s", Db.Scalar("select concat((select group_concat(Artist) from AutoDJFilterArtists where ArtistFlag), ' ', " +
                "(select group_concat(Genre) from AutoDJFilterGenres where GenreFlag), ' ', (select group_concat(Decade) from AutoDJFilterDecades where DecadeFlag))"));

            // the auto DJ, on at once (0 minutes), by artist, genre and decade
            Db.Exec("update UserOptions set OptionFlag = true where OptionNumber = 1");
            // The comparison is true only for type 1, so the auto DJ chooses by artist, genre and
            // decade.
            Db.Exec("update AutoDJType set OptionFlag = (OptionNumber = 1)");
            var jukebox = Ui.Open(new Jukebox());
            // Reads the queue head, and if the queue is empty, the jukebox's private Song field,
            // in case the pick has already left the queue to play.
            Func<string> picked = () => Convert.ToString(Db.Scalar("select QSong from Queue limit 1") ?? Ui.Field(jukebox, "Song"));
            bool got = Ui.WaitFor(() => picked() != "", 10);
            string song = picked();
            jukebox.Close();
            Assert.True(got);
            // Radio Ga Ga is the only match: Body Language is Pop, Killer Queen is from 1974 and
            // the other twelve songs are by Abba or Toto.
            Assert.Equal("Radio Ga Ga", song);
        }
    }
}
