/*
 * Tests the spoken-comment forms and the DJ comment list end to end. Each test resets the database
 * and points the comment path in Settings at a fresh temporary folder, where the program writes
 * each comment as a WAV file named after it; Dispose closes leftover dialogs and deletes the
 * folder. A finished comment becomes a Queue or Playlist row with song id 0 and the path of its
 * WAV file, carrying the guid and sequence the form was given, and a dedication puts the comment
 * first and the song second under one guid. The DJ comment tests add, edit and delete DjComments
 * rows through their grid.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DjJoox.Tests
{
    [Collection("db")]
    public class CommentTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance, so a test that counts files sees only its own.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "djc_" + Guid.NewGuid().ToString("N"));

        public CommentTests()
        {
            Db.Reset();
            Directory.CreateDirectory(dir);
            // Settings row 1 holds the folder the program writes comment files to.
            Db.Exec("update Settings set DJCommentPath = @p0 where SettingsID = 1", dir);
        }

        /// <summary>
        /// xUnit calls this after each test, pass or fail, so no dialog or folder outlives it.
        /// </summary>
        public void Dispose() { Ui.DisposeDialogs(); Directory.Delete(dir, true); }

        const string Voice = "English (America)";

        /// <summary>
        /// One voice at index 0 whose description matches Voice, the entry ChooseVoice picks by
        /// default.
        /// </summary>
        static void AddVoice() { Db.Exec("insert into Voices (VoiceIndex, VoiceDescription) values (0, @p0)", Voice); }

        // As a user choosing an entry in the list (SelectionChangeCommitted is raised only by the user).
        static void ChooseVoice(Form f, string voice = Voice)
        {
            var cmb = Ui.Find<ComboBox>(f, "cmbVoices");
            // IndexOf gives -1 for a voice not in the list, which clears the selection.
            cmb.SelectedIndex = cmb.Items.IndexOf(voice);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmb, new object[] { EventArgs.Empty });
        }

        // A key typed into the comment name box: true when the form rejected it.
        static bool Rejects(Form f, char key)
        {
            var e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Find<TextBox>(f, "txtName"), new object[] { e });
            // Handled set by the form's KeyPress handling means the key was dropped.
            return e.Handled;
        }

        static void AssertWav(string path)
        {
            Assert.True(File.Exists(path), path);
            byte[] b = File.ReadAllBytes(path);
            // A canonical PCM WAV header is 44 bytes, so a longer file holds some audio; RIFF at
            // offset 0 and WAVE at 8 are the format's markers.
            Assert.True(b.Length > 44);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(b, 0, 4));
            Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(b, 8, 4));
        }

        [Fact]
        public void DedicateSongWithTypedComment()
        {
            AddVoice();
            int song = Db.AddSong("Jump", "Van Halen");
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values ('sam', 'pw', true)");
            var search = Ui.Open(new SearchSong());
            string alert = null;
            // The dedication opens TypeOfComment, where Type is chosen, then TypeComment, where
            // the comment is written; both callbacks are set before the click.
            Ui.WhenShown<TypeOfComment>(f => Ui.Click(f, "btnType"));
            Ui.WhenShown<TypeComment>(f =>
            {
                Ui.Find<TextBox>(f, "txtName").Text = "ForSam";
                Ui.Find<TextBox>(f, "txtUserComment").Text = "This one goes out to Sam";
                ChooseVoice(f);
                Ui.Click(f, "btnAddComment");
                alert = Ui.Alert(f);
            });
            // AlertsLeftBy gives the alerts still on screen after the click, the comment's success
            // among them.
            var onScreen = Ui.AlertsLeftBy(() => Ui.Click(search, "btnDedicate"));
            Assert.Equal("Jump / was added to sam's Playlist", Ui.Alert(search));
            Assert.Contains("Success! / Your comment was created.", onScreen);
            search.Close();

            Assert.Equal("Success! / Your comment was created.", alert);
            AssertWav(Path.Combine(dir, "ForSam.wav"));
            Assert.Equal(song, Convert.ToInt32(Db.Scalar("select DSongID from UserPlaylist where DUserName = 'sam'")));
            // Two queue rows: the comment first (song id 0, its name, its WAV path, and sam in the
            // artist column), then the song, under one guid with sequence 1 and 2.
            var rows = Db.Rows("select QSongID, QGuid, QGuidSequence, QSong, QPathToSong, QArtist from Queue order by QPlayOrder");
            Assert.Equal(2, rows.Count);
            Assert.Equal(0, Convert.ToInt32(rows[0][0]));
            Assert.Equal("ForSam", rows[0][3]);
            Assert.Equal(dir + "\\ForSam.wav", rows[0][4]);
            Assert.Equal("sam", rows[0][5]);
            Assert.Equal(song, Convert.ToInt32(rows[1][0]));
            Assert.Equal(rows[0][1], rows[1][1]);
            Assert.True(Guid.TryParse((string)rows[0][1], out _));
            Assert.Equal(1, Convert.ToInt32(rows[0][2]));
            Assert.Equal(2, Convert.ToInt32(rows[1][2]));
        }

        // TypeComment's checks, then a comment added to the playlist it was opened for.
        [Fact]
        public void TypeCommentChecksAndPlaylist()
        {
            // With no voices in the table the comment text box is disabled.
            var noVoices = Ui.Open(new TypeComment("g1", 1, "Party"));
            Assert.False(Ui.Find<TextBox>(noVoices, "txtUserComment").Enabled);
            noVoices.Close();

            AddVoice();
            Db.Exec("insert into Voices (VoiceIndex, VoiceDescription) values (1, 'No Such Voice')");
            var f = Ui.Open(new TypeComment("g1", 1, "Party"));
            // '!' is refused with the Input Rejected tooltip; a letter and backspace pass.
            Assert.True(Rejects(f, '!'));
            Assert.Equal("Input Rejected", ((ToolTip)Ui.Field(f, "ttInvalidText")).ToolTipTitle);
            Assert.False(Rejects(f, 'a'));
            Assert.False(Rejects(f, '\b'));

            var name = Ui.Find<TextBox>(f, "txtName");
            Ui.Find<TextBox>(f, "txtUserComment").Text = "Party time";
            name.Text = "Shout";
            Ui.Click(f, "btnAddComment");
            // Checks in turn: no voice chosen, a voice listed in Voices but refused as invalid by
            // Preview and by Add, and an empty name.
            Assert.Equal("Error / Please select a voice.", Ui.Alert(f));
            ChooseVoice(f, "No Such Voice");
            Ui.Click(f, "btnPreview");
            Assert.Equal("Error / Voice is invalid.", Ui.Alert(f));
            Ui.Click(f, "btnAddComment");
            Assert.Equal("Error / Couldn't create comment.", Ui.Alert(f));
            ChooseVoice(f);
            name.Text = "";
            Ui.Click(f, "btnAddComment");
            Assert.Equal("Error / Please enter a comment name.", Ui.Alert(f));
            // None of the failed attempts left a Playlist row or a file.
            Assert.Equal(0, Db.Count("Playlist") + Directory.GetFiles(dir).Length);
            name.Text = "Again";   // saves this text alone, not the failed attempt's too
            Ui.Click(f, "btnAddComment");
            Assert.Equal("Success! / Your comment was created.", Ui.Alert(f));
            // Option 9 at 0 leaves no room in the queue for the next form.
            Db.Exec("update UserOptions set OptionValue = 0 where OptionNumber = 9");

            // The queue limit stops a comment for the queue, not one for a playlist.
            f = Ui.Open(new TypeComment("g1", 1, ""));
            Ui.Find<TextBox>(f, "txtName").Text = "Shout";
            ChooseVoice(f);
            Ui.Click(f, "btnAddComment");
            // With an empty playlist name the comment would go to the queue, so the limit refuses
            // it.
            Assert.Equal("Error / Queue limit has been reached.", Ui.Alert(f));
            f.Close();

            f = Ui.Open(new TypeComment("g1", 1, "Party"));
            Ui.Find<TextBox>(f, "txtUserComment").Text = "Party time";
            Ui.Find<TextBox>(f, "txtName").Text = "Shout";
            ChooseVoice(f);
            Ui.Click(f, "btnAddComment");
            Assert.Equal("Success! / Your comment was created.", Ui.Alert(f));
            AssertWav(Path.Combine(dir, "Shout.wav"));
            // Shout and Again were made from the same text and voice, so equal file sizes show
            // Again's file held just that text.
            Assert.Equal(new FileInfo(Path.Combine(dir, "Shout.wav")).Length, new FileInfo(Path.Combine(dir, "Again.wav")).Length);
            Assert.Equal(0, Db.Count("Queue"));
            var row = Db.Rows("select DSongID, DSong, DPathToSong, DGuid, DGuidSequence from Playlist where DPlaylistName = 'Party' and DSong = 'Shout'").Single();
            // The playlist row carries song id 0, the comment's name and path, and the guid and
            // sequence the form was opened with.
            Assert.Equal(new object[] { 0, "Shout", dir + "\\Shout.wav", "g1", 1 }, new object[] { Convert.ToInt32(row[0]), row[1], row[2], row[3], Convert.ToInt32(row[4]) });
        }

        [Fact]
        public void RecordCommentWithMicrophone()
        {
            // Opened with an empty playlist name, so the comment goes to the queue.
            var type = Ui.Open(new TypeOfComment("g2", 1, ""));
            string empty = null, done = null;
            Ui.WhenShown<SpeakComment>(f =>
            {
                var name = Ui.Find<TextBox>(f, "txtName");
                // Record starts disabled, and '?' is refused as a name key.
                Assert.False(Ui.Find<Button>(f, "btnRecord").Enabled);
                Assert.True(Rejects(f, '?'));
                // Typing a name and clearing it, then Record, gives the empty-name error.
                name.Text = "x";
                name.Text = "";
                Ui.Click(f, "btnRecord");
                empty = Ui.Alert(f);
                name.Text = "Mic";
                // Record, Stop and Add make Mic.wav and its queue row.
                Ui.Click(f, "btnRecord");
                Ui.Click(f, "btnStop");
                Ui.Click(f, "btnAddComment");
                done = Ui.Alert(f);
            });
            // TypeOfComment is closed and disposed after the recording, as History's Dedicate does.
            var onScreen = Ui.AlertsLeftBy(() => Ui.Click(type, "btnSpeak"));
            Assert.True(type.IsDisposed);
            Assert.Contains("Success! / Your comment was created.", onScreen);

            Assert.Equal("Error / Please enter a comment name.", empty);
            Assert.Equal("Success! / Your comment was created.", done);
            AssertWav(Path.Combine(dir, "Mic.wav"));
            var row = Db.Rows("select QSongID, QSong, QPathToSong, QGuid, QGuidSequence from Queue").Single();
            // One queue row: song id 0, the name, the WAV path, and the guid g2 and sequence 1
            // given to TypeOfComment.
            Assert.Equal(new object[] { 0, "Mic", dir + "\\Mic.wav", "g2", 1 }, new object[] { Convert.ToInt32(row[0]), row[1], row[2], row[3], Convert.ToInt32(row[4]) });
        }

        /// <summary>
        /// The comment grid, read from the form's field.
        /// </summary>
        static GridView Grid(MaintainDjComments f) { return (GridView)Ui.Field(f, "gvDjComments"); }

        [Fact]
        public void AddDjCommentText()
        {
            Db.Exec("insert into DjComments (DjComment) values ('Hello party')");
            var f = Ui.Open(new MaintainDjComments());
            string refused = null;
            Ui.WhenShown<DJComment>(d =>
            {
                // Add with an empty text is refused; the padded text is stored trimmed, and the
                // grid refreshes to two rows.
                Ui.Click(d, "btnAdd");
                refused = Ui.Alert(d);
                Ui.Find<TextBox>(d, "txtDjComment").Text = "  Keep dancing  ";
                Ui.Click(d, "btnAdd");
            });
            Ui.Click(f, "btnAddComment");
            Assert.Equal("Error / Please enter a comment.", refused);
            Assert.Equal("Keep dancing", Db.Scalar("select DjComment from DjComments where DjComment like 'Keep%'"));
            Assert.Equal(2, Grid(f).DataRowCount);
            f.Close();

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("DjComments", () =>
            {
                // The error box is answered with OK; the form still shows, with an empty grid.
                Assert.Equal(new[] { " / Error has occurred." }, Ui.Answering(DialogResult.OK, () => f = Ui.Open(new MaintainDjComments())));
                Assert.True(f.Visible);
                Assert.Equal(0, Grid(f).DataRowCount);
                f.Close();
            });
        }

        [Fact]
        public void EditAndDeleteDjCommentTexts()
        {
            foreach (string t in new[] { "Hello party", "Hello world", "Bye now", "Good night" })
                Db.Exec("insert into DjComments (DjComment) values (@p0)", t);
            var f = Ui.Open(new MaintainDjComments());
            GridView gv = Grid(f);
            // Four texts, shown in the order they were inserted, as the row numbers below rely on.
            Assert.Equal(4, gv.DataRowCount);

            // Row 0's text is changed in the grid, and Update writes it back.
            gv.SetRowCellValue(0, "DjComment", "Hello everybody");
            Ui.Click(f, "btnUpdate");
            Assert.Equal("Success / Dj comment has been updated.", Ui.Alert(f));
            Assert.Equal(1, Db.Count("DjComments", "DjComment = 'Hello everybody'"));

            // Row 2 is Bye now, which Delete removes.
            gv.FocusedRowHandle = 2;
            Ui.Click(f, "btnDeleteComment");
            Assert.Equal("Success / Dj comments have been deleted.", Ui.Alert(f));
            Assert.Equal(0, Db.Count("DjComments", "DjComment = 'Bye now'"));

            // Hello in the filter row shows the two Hello rows, and Delete All removes only those,
            // leaving Good night.
            gv.SetRowCellValue(GridControl.AutoFilterRowHandle, "DjComment", "Hello");
            Ui.Click(f, "btnDeleteAll");
            Assert.Equal("Success / All Dj comments have been deleted.", Ui.Alert(f));
            Assert.Equal("Good night", Db.Scalar("select group_concat(DjComment) from DjComments"));
            f.Close();
        }
    }
}
