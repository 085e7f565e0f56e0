/*
 * Tests the queue screen and the Search screen's Play Song against a freshly reset database. Each
 * test seeds Queue rows directly through Enqueue, opens the form and drives buttons and focused
 * grid rows. It then checks both the Queue table order and the grid's rows, so screen and storage
 * must agree. Songs that share one QGuid form a group, and moving, shuffling and focus all treat
 * that group as one block. The jukebox tests open Queue through btnQueue, so their checks sit
 * inside the callback given to Ui.WhenShown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>
    /// The "db" collection keeps these tests from running in parallel with other classes in that
    /// collection, since they share one database that the constructor resets before each test.
    /// </summary>
    [Collection("db")]
    public class QueueTests
    {
        public QueueTests() { Db.Reset(); }

        /// <summary>Adds a song and puts it at the end of the queue; rows sharing a guid form one group.</summary>
        static int Enqueue(string song, string guid = null, int seq = 1, string artist = "Artist", string path = null)
        {
            int id = Db.AddSong(song, artist, path: path);
            // The play order is one past the current maximum, so an empty queue starts at 1 and A,
            // B, C get 1, 2, 3. The song columns are copied from the Songs row just added. A null
            // guid gets a fresh one, so each such song is a group of its own.
            Db.Exec("insert into Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QLengthInSeconds, QPathToSong, QAlbumCover, QAlbumCoverSmall) " +
                    "select (select ifnull(max(QPlayOrder), 0) + 1 from Queue), @p1, @p2, UniqueID, Song, Artist, AlbumTitle, LengthInSeconds, PathToSong, AlbumCover, AlbumCoverSmall " +
                    "from Songs where UniqueID = @p0", id, guid ?? Guid.NewGuid().ToString(), seq);
            return id;
        }

        static string QueueSongs()
        {
            // Comma-joined song names in stored play order; tests compare it with GridSongs to
            // check that grid and table agree.
            return string.Join(",", Db.Rows("select QSong from Queue order by QPlayOrder").Select(r => r[0]));
        }

        static GridView Grid(Form f, string name) { return (GridView)Ui.Field(f, name); }

        static string GridSongs(GridView g, string field = "QSong")
        {
            // Reads the grid's data rows in display order, by row handle 0 to DataRowCount-1.
            return string.Join(",", Enumerable.Range(0, g.DataRowCount).Select(i => g.GetRowCellValue(i, field)));
        }

        /// <summary>The queue screen on its own, with the handlers the jukebox attaches.</summary>
        static Queue OpenQueue(Action playNow = null)
        {
            var q = new Queue();
            // The playNow callback lets a test see whether Play Now raised PlayNowButtonClicked;
            // QueueClosed gets an empty handler.
            q.PlayNowButtonClicked += () => playNow?.Invoke();
            q.QueueClosed += () => { };
            return Ui.Open(q);
        }

        /// <summary>A jukebox playing A (a 60-second file) with B and C still queued.</summary>
        static Jukebox PlayingJukebox()
        {
            Enqueue("A", path: Db.Wav("60s", 60));
            Enqueue("B", path: Db.Wav("60s", 60));
            Enqueue("C", path: Db.Wav("60s", 60));
            var jukebox = Ui.Open(new Jukebox());
            // A leaves the queue once it starts playing, so B,C is what the queue screen should
            // list. WaitFor polls until that state is reached.
            Assert.True(Ui.WaitFor(() => Ui.Find<Control>(jukebox, "txtSong").Text == "A" && QueueSongs() == "B,C"), "A should be playing");
            return jukebox;
        }

        [Fact]
        public void JukeboxQueueButtonShowsQueuedSongsCountAndTime()
        {
            var jukebox = PlayingJukebox();
            string seen = null;
            Ui.WhenShown<Queue>(q =>
            {
                GridView g = Grid(q, "gvQueue");
                // Rows, visible column captions and both labels are gathered into one string so a
                // single assertion can check them after the click returns.
                seen = GridSongs(g) + "|" + string.Join(",", g.Columns.Where(c => c.Visible).Select(c => c.Caption)) +
                       "|" + Ui.Find<Label>(q, "lblSongsInQueue").Text + "|" + Ui.Find<Label>(q, "lblTimeRemainingInQueue").Text;
            });
            Ui.Click(jukebox, "btnQueue");
            Assert.Equal("B,C|Order,Song,Artist,Album|2|00:06:00", seen);
            jukebox.Close();
        }

        [Fact]
        public void MoveButtonsMoveGuidGroupsAsOneBlockAndFocusFollows()
        {
            // A and D are alone and B1, B2 share guid g-b, so the screen holds three movable
            // blocks.
            Enqueue("A");
            Enqueue("B1", "g-b", 1);
            Enqueue("B2", "g-b", 2);
            Enqueue("D");
            var q = OpenQueue();
            GridView g = Grid(q, "gvQueue");

            g.FocusedRowHandle = 0;
            // Moving A down jumps the whole B group, so A lands at row 2 and the focus follows it
            // there.
            Ui.Click(q, "btnMoveSongDownInQueue");
            Assert.Equal("B1,B2,A,D", QueueSongs());
            Assert.Equal("B1,B2,A,D", GridSongs(g));
            Assert.Equal(2, g.FocusedRowHandle);

            // Moving up from row 2 hops A back above the two-row group to row 0.
            Ui.Click(q, "btnMoveSongUpInQueue");
            Assert.Equal("A,B1,B2,D", QueueSongs());
            Assert.Equal(0, g.FocusedRowHandle);

            g.FocusedRowHandle = 3;
            Ui.Click(q, "btnMoveSongToTopOfQueue");
            Assert.Equal("D,A,B1,B2", QueueSongs());
            Assert.Equal(0, g.FocusedRowHandle);

            // Row 3 is B2, the second member of its group. Moving it to the top carries B1 along
            // and keeps their order.
            g.FocusedRowHandle = 3;
            Ui.Click(q, "btnMoveSongToTopOfQueue");
            Assert.Equal("B1,B2,D,A", QueueSongs());
            Assert.Equal("B1,B2,D,A", GridSongs(g));
            q.Close();
        }

        [Fact]
        public void QueueButtonsDoNothingAtTheEndsOrWithNoRow()
        {
            Enqueue("A");
            Enqueue("B");
            Enqueue("C");
            bool played = false;
            var q = OpenQueue(() => played = true);
            GridView g = Grid(q, "gvQueue");

            // Down on the last row, up on the first and to-top on the first are all ends with
            // nothing to move.
            g.FocusedRowHandle = 2;
            Ui.Click(q, "btnMoveSongDownInQueue");
            g.FocusedRowHandle = 0;
            Ui.Click(q, "btnMoveSongUpInQueue");
            g.FocusedRowHandle = 0;
            Ui.Click(q, "btnMoveSongToTopOfQueue");
            foreach (string button in new[] { "btnMoveSongDownInQueue", "btnMoveSongUpInQueue", "btnMoveSongToTopOfQueue", "btnRemoveSongFromQueue", "btnPlayNow" })
            {
                // AutoFilterRowHandle is the filter row, not a data row, so every button,
                // including Remove and Play Now, must ignore it.
                g.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                Ui.Click(q, button);
            }
            Assert.Equal("A,B,C", QueueSongs());
            // Play orders stay 1,2,3, so none of the clicks renumbered the rows.
            Assert.Equal("1,2,3", string.Join(",", Db.Rows("select QPlayOrder from Queue order by QPlayOrder").Select(r => r[0])));
            Assert.False(played);
            q.Close();
        }

        [Fact]
        public void PlayNowInTheJukeboxQueuePlaysTheChosenSong()
        {
            var jukebox = PlayingJukebox();
            string grid = null;
            Ui.WhenShown<Queue>(q =>
            {
                GridView g = Grid(q, "gvQueue");
                // Row 1 is C, because A is already playing and the queue holds B,C.
                g.FocusedRowHandle = 1;
                Ui.Click(q, "btnPlayNow");
                grid = GridSongs(g);
            });
            Ui.Click(jukebox, "btnQueue");
            // C starts playing in place of A and leaves the queue, which keeps only B. The grid
            // already matches when the callback reads it.
            Assert.Equal("C", Ui.Find<Control>(jukebox, "txtSong").Text);
            Assert.Equal("B", QueueSongs());
            Assert.Equal("B", grid);
            jukebox.Close();
        }

        [Fact]
        public void RemoveSongDeletesOnlyTheFocusedRow()
        {
            Enqueue("A");
            Enqueue("B");
            Enqueue("C");
            var q = OpenQueue();
            GridView g = Grid(q, "gvQueue");
            g.FocusedRowHandle = 1;
            // Row 1 is B. Only that row goes, and the count label drops from 3 to 2.
            Ui.Click(q, "btnRemoveSongFromQueue");
            Assert.Equal("A,C", QueueSongs());
            Assert.Equal("A,C", GridSongs(g));
            Assert.Equal("2", Ui.Find<Label>(q, "lblSongsInQueue").Text);
            q.Close();
        }

        [Fact]
        public void ShuffleReordersTheQueueKeepingGuidGroupsTogether()
        {
            // Six single songs plus one two-song group make seven blocks. A shuffle that keeps
            // groups together therefore has 5040 orders, so getting the original order back ten
            // times running is very unlikely.
            foreach (string s in new[] { "A", "B", "C", "D", "E", "F" }) Enqueue(s);
            Enqueue("G1", "g-g", 1);
            Enqueue("G2", "g-g", 2);
            var q = OpenQueue();
            GridView g = Grid(q, "gvQueue");
            bool changed = false;
            for (int i = 0; i < 10 && !changed; i++)
            {
                Ui.Click(q, "btnShuffleQueue");
                string order = QueueSongs();
                Assert.Equal(order, GridSongs(g));
                // G1 must stay right before G2, and the sorted names show that no song was lost or
                // duplicated.
                Assert.Contains("G1,G2", order);
                Assert.Equal("A,B,C,D,E,F,G1,G2", string.Join(",", order.Split(',').OrderBy(x => x)));
                changed = order != "A,B,C,D,E,F,G1,G2";
            }
            Assert.True(changed);
            q.Close();
        }

        [Fact]
        public void ClearQueueAsksFirstAndClearsOnYes()
        {
            Enqueue("A");
            Enqueue("B");
            var q = OpenQueue();
            // The returned list holds the one confirmation shown; answering No must leave the
            // queue as it was.
            Assert.Equal(new[] { "Clear the Queue? / Are you sure?" }, Ui.Answering(DialogResult.No, () => Ui.Click(q, "btnClearQueue")));
            Assert.Equal("A,B", QueueSongs());

            Ui.Answering(DialogResult.Yes, () => Ui.Click(q, "btnClearQueue"));
            // Answering Yes empties the table, the grid and the count label.
            Assert.Equal(0, Db.Count("Queue"));
            Assert.Equal(0, Grid(q, "gvQueue").DataRowCount);
            Assert.Equal("0", Ui.Find<Label>(q, "lblSongsInQueue").Text);
            q.Close();
        }

        static void PlaySong(SearchSong s, string song)
        {
            GridView g = Grid(s, "gvSearchSongs");
            // Single throws when no row, or more than one row, has that song name, so the names in
            // these tests must be unique in the library.
            g.FocusedRowHandle = Enumerable.Range(0, g.DataRowCount).Single(i => (string)g.GetRowCellValue(i, "Song") == song);
            Ui.Click(s, "btnPlaySong");
        }

        [Fact]
        public void PlaySongOnSearchQueuesTheSelectedSong()
        {
            Db.AddSong("Alpha");
            int id = Db.AddSong("Beta", "Band");
            var s = Ui.Open(new SearchSong());
            PlaySong(s, "Beta");
            Assert.Equal("Beta / was added to the Queue", Ui.Alert(s));
            // The queued row carries Beta's id, name and artist, and the empty queue gives it play
            // order 1.
            Assert.Equal(new object[] { id, "Beta", "Band", 1 }, Db.Rows("select QSongID, QSong, QArtist, QPlayOrder from Queue").Single());
            s.Close();
        }

        [Fact]
        public void PlaySongKeepsToTheQueueLimits()
        {
            Db.AddSong("X1", "Xband");
            Db.AddSong("X2", "Xband");
            Db.AddSong("Y", "Yband");
            var s = Ui.Open(new SearchSong());
            PlaySong(s, "X1");

            PlaySong(s, "X1");
            // With option 7 off, a song already queued is refused. Switching it on lets the same
            // X1 in a second time.
            Assert.Equal("X1 / Song already exists in the Queue", Ui.Alert(s));
            Db.Exec("update UserOptions set OptionFlag = true where OptionNumber = 7");
            PlaySong(s, "X1");
            Assert.Equal("X1 / was added to the Queue", Ui.Alert(s));

            // Options 9 and 10 are both set to 2. With X1 queued twice the queue already holds 2
            // songs, so Y is refused on the total.
            Db.Exec("update UserOptions set OptionFlag = true, OptionValue = 2 where OptionNumber in (9, 10)");
            PlaySong(s, "Y");
            Assert.Equal("Y / Queue limit has been reached", Ui.Alert(s));

            // A total limit of 3 leaves room, but Xband already has two songs, which reaches
            // option 10's value of 2. So X2 is refused by artist, while Y from Yband fills the
            // third place.
            Db.Exec("update UserOptions set OptionValue = 3 where OptionNumber = 9");
            PlaySong(s, "X2");
            Assert.Equal("X2 / Queue limit has been reached for Xband", Ui.Alert(s));
            PlaySong(s, "Y");
            Assert.Equal("Y / was added to the Queue", Ui.Alert(s));

            // With the filter row focused nothing is queued, and the last alert is still the one
            // for Y.
            Grid(s, "gvSearchSongs").FocusedRowHandle = GridControl.AutoFilterRowHandle;
            Ui.Click(s, "btnPlaySong");
            Assert.Equal("Y / was added to the Queue", Ui.Alert(s));
            Assert.Equal("X1,X1,Y", QueueSongs());
            s.Close();
        }
    }
}
