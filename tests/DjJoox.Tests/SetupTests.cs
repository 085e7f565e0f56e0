/*
 * Tests the setup screen end to end against the shared database. Each test resets the seed rows
 * and makes its own temp folder holding a music and a comment subfolder, and OpenSetup points
 * Settings at them before Setup is opened. Mp3 and Jpeg write small files byte by byte, so the
 * collection build has real tags, frame headers and pictures to read. Build drives the modal build
 * dialog through Ui.WhenShown, which must be registered before the click that opens it. The
 * assertions then read the tables directly through Db, and Dispose removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>Setup: folders and system password, the collection build from MP3 files made here, build errors, clearing.</summary>
    [Collection("db")]
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance its own folder, so files from one test are never seen
        /// by the next build.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "djjoox_setup_" + Guid.NewGuid().ToString("N"));
        string Music { get { return Path.Combine(dir, "music"); } }
        string Comments { get { return Path.Combine(dir, "comments"); } }

        public SetupTests()
        {
            // Reset comes first: it disposes the dialogs of earlier tests and reloads the seed
            // rows, including the Settings row that OpenSetup updates.
            Db.Reset();
            Directory.CreateDirectory(Music);
            Directory.CreateDirectory(Comments);
        }

        public void Dispose()
        {
            // An IOException while deleting is ignored, so cleanup never fails a test whose
            // assertions passed; the folder is then left in the temp directory.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A solid red picture saved as JPEG; callers pick width and height to get a wide or a tall
        /// cover.
        /// </summary>
        static byte[] Jpeg(int width, int height)
        {
            using (var b = new Bitmap(width, height))
            using (var m = new MemoryStream())
            {
                using (var g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.Save(m, ImageFormat.Jpeg);
                return m.ToArray();
            }
        }

        /// <summary>
        /// An MP3: an ID3v2.3 tag (a null artist leaves TPE1 out; v1 puts an ID3v1 tag at the end instead), then silent
        /// MPEG-1 Layer III frames of the given bitrate byte (0x90: 128 kbps, 0x50: 64 kbps), the first holding a Xing
        /// block that counts xing frames when xing is not 0.
        /// </summary>
        static void Mp3(string path, string title, string artist, string album, byte[] picture = null,
                        int frames = 3, byte bitrate = 0x90, int xing = 0, bool v1 = false)
        {
            var tag = new MemoryStream();
            // Writes one ID3v2.3 frame: a 4-byte ID, a plain big-endian 4-byte size, two zero flag
            // bytes, then the data. For "Song A" the text body is 7 bytes, so the size bytes are
            // 0, 0, 0, 7.
            Action<string, byte[]> frame = (id, data) =>
            {
                tag.Write(Encoding.ASCII.GetBytes(id), 0, 4);
                tag.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length, (byte)0, (byte)0 }, 0, 6);
                tag.Write(data, 0, data.Length);
            };
            // A text frame body: encoding byte 0 (ISO-8859-1), then the ASCII text with no
            // terminator.
            Func<string, byte[]> text = t => new byte[] { 0 }.Concat(Encoding.ASCII.GetBytes(t)).ToArray();
            frame("TIT2", text(title));
            if (artist != null) frame("TPE1", text(artist));
            frame("TALB", text(album));
            frame("TYER", text("1985"));
            frame("TCON", text("Rock"));
            frame("TRCK", text("1"));
            // APIC body: encoding 0, the MIME type ending in 0, picture type 3 (front cover), an
            // empty description ending in 0, then the JPEG bytes.
            if (picture != null) frame("APIC", new byte[] { 0 }.Concat(Encoding.ASCII.GetBytes("image/jpeg\0")).Concat(new byte[] { 3, 0 }).Concat(picture).ToArray());
            // n is the tag body without the 10-byte header, which is what the header's size field
            // counts.
            int n = (int)tag.Length;
            var file = new MemoryStream();
            // With v1 the ID3v2 frames built above are never written; the tag stream is simply
            // dropped.
            if (!v1)
            {
                // "ID3", version 3.0, no flags, then n as four synchsafe 7-bit bytes. For example,
                // n = 200 gives 0, 0, 1, 72, since 200 = 128 + 72.
                file.Write(new byte[] { (byte)'I', (byte)'D', (byte)'3', 3, 0, 0, (byte)(n >> 21 & 127), (byte)(n >> 14 & 127), (byte)(n >> 7 & 127), (byte)(n & 127) }, 0, 10);
                tag.WriteTo(file);
            }
            for (int i = 0; i < frames; i++)
            {
                // FF FB marks MPEG-1 Layer III without CRC. The third byte's high nibble is the
                // bitrate index (9 gives 128 kbps, 5 gives 64 kbps), with 44.1 kHz and no padding;
                // 0x64 is joint stereo, original. Every frame stays 417 bytes whatever the bitrate
                // byte, so files of equal frame count have equal size.
                var f = new byte[417]; // 128 kbps, 44.1 kHz: 144 * 128000 / 44100 bytes
                f[0] = 0xFF; f[1] = 0xFB; f[2] = bitrate; f[3] = 0x64;
                // Offset 36 follows the 4-byte header and the 32 bytes of MPEG-1 stereo side
                // information. Flags 1 means only the frame count is present, stored big-endian:
                // 1600 becomes 00 00 06 40.
                if (i == 0 && xing != 0) Encoding.ASCII.GetBytes("Xing\0\0\0\x01").Concat(new[] { (byte)(xing >> 24), (byte)(xing >> 16), (byte)(xing >> 8), (byte)xing }).ToArray().CopyTo(f, 36);
                file.Write(f, 0, f.Length);
            }
            if (v1)
            {
                // ID3v1.1 layout: 30-byte title, artist and album fields from offsets 3, 33 and
                // 63, a 4-byte year at 93, a zero byte at 125, then track and genre. The artist
                // must not be null here.
                var t = new byte[128];
                Encoding.ASCII.GetBytes("TAG").CopyTo(t, 0);
                Encoding.ASCII.GetBytes(title).CopyTo(t, 3);
                Encoding.ASCII.GetBytes(artist).CopyTo(t, 33);
                Encoding.ASCII.GetBytes(album).CopyTo(t, 63);
                Encoding.ASCII.GetBytes("1985").CopyTo(t, 93);
                t[126] = 1; t[127] = 17; // track 1, Rock
                file.Write(t, 0, t.Length);
            }
            // Files sit at Music/Artist/Album/name, so the folder chain is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file.ToArray());
        }

        Setup OpenSetup()
        {
            // Settings is updated before the form exists, so Setup's Load reads these folders.
            Db.Exec("update Settings set SongPath = @p0, DJCommentPath = @p1", Music, Comments);
            return Ui.Open(new Setup());
        }

        /// <summary>Setup's build button, then Start on BuildMusicCollection ("Update", or "Full build"); no message box may show.</summary>
        static void Build(Setup setup, bool full = false)
        {
            // The build dialog is modal and the click below does not return until it closes, so
            // the handler must already be waiting.
            Ui.WhenShown<BuildMusicCollection>(f =>
            {
                if (full) Ui.Find<RadioButton>(f, "rdoFullBuild").Checked = true;
                Ui.Click(f, "btnStart");
            });
            // Any message box during the build is recorded and answered OK; a non-empty list fails
            // the test.
            Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Click(setup, "btnBuildMusicCollection")));
        }

        /// <summary>"WxH" of a stored JPEG, or "cut" when it does not end with the JPEG end marker.</summary>
        static string Size(object jpeg)
        {
            var b = (byte[])jpeg;
            // A complete JPEG ends with the FF D9 end marker, so "cut" reveals a cover stored
            // shorter than it was written.
            if (b[b.Length - 2] != 0xFF || b[b.Length - 1] != 0xD9) return "cut";
            using (var img = new Bitmap(new MemoryStream(b))) return img.Width + "x" + img.Height;
        }

        // Jobs 63-64: Mode opens Setup; the folders (the folder pickers only change these labels) and the password are
        // saved, and the Jukebox reads back the same values.
        [Fact]
        public void ModeOpensSetupWhichSavesFoldersAndPassword()
        {
            // These are filled inside the WhenShown callback, which runs while the btnSetup click
            // is still inside modal Setup; the assertions run after it returns.
            string before = null, alert = null;
            bool enabledBefore = true, enabledAfter = false;
            var mode = Ui.Open(new Mode());
            Ui.WhenShown<Setup>(s =>
            {
                before = Ui.Find<Label>(s, "lblPathToSongs").Text + "|" + Ui.Find<Label>(s, "lblPathToDJComments").Text;
                enabledBefore = Ui.Find<Button>(s, "btnBuildMusicCollection").Enabled;
                Ui.Find<Label>(s, "lblPathToSongs").Text = Music;
                Ui.Find<Label>(s, "lblPathToDJComments").Text = Comments;
                // The spaces are deliberate: the asserts expect "s3cret", so saving must trim the
                // password.
                Ui.Find<TextBox>(s, "txtSystemPassword").Text = "  s3cret  ";
                Ui.Click(s, "btnSave");
                alert = Ui.Alert(s);
                enabledAfter = Ui.Find<Button>(s, "btnBuildMusicCollection").Enabled;
            });
            Ui.Click(mode, "btnSetup");
            mode.Close();

            Assert.Equal("No Path Entered|No Path Entered", before);
            Assert.False(enabledBefore);
            Assert.Equal("Success / Changes have been saved.", alert);
            Assert.True(enabledAfter);
            using (var jukebox = new Jukebox())
            {
                // The Jukebox is never shown; its loaders are called directly and its fields read
                // by reflection.
                jukebox.spdGetPath();
                jukebox.spdGetPassword();
                Assert.Equal(Comments, Ui.Field(jukebox, "DJCommentPath"));
                Assert.Equal("s3cret", Ui.Field(jukebox, "Password"));
            }
            Assert.Equal(Music, Db.Scalar("select SongPath from Settings"));

            // A fresh Setup proves the values come back from the database, not from the closed
            // form.
            var setup = Ui.Open(new Setup());
            Assert.Equal(Music, Ui.Find<Label>(setup, "lblPathToSongs").Text);
            Assert.Equal("s3cret", Ui.Find<TextBox>(setup, "txtSystemPassword").Text);
            setup.Close();
        }

        // Job 65 and the covers: an embedded tall and wide picture, a folder .jpg, none (Cd_AlbumCoverNotFound);
        // then "Update" after a file is added and one removed, and "Full build", which keeps the play counts.
        [Fact]
        public void BuildMusicCollectionFromMp3Files()
        {
            // The expected sizes show each cover scaled to fit 300 and 130 while keeping its
            // shape: 90x60 becomes 300x200 and 130x86, and 60x90 becomes 200x300 and 86x130.
            Mp3(Path.Combine(Music, "B", "Wide", "01.mp3"), "Song B", "Artist B", "Album B", Jpeg(90, 60));
            Mp3(Path.Combine(Music, "A", "Tall", "01.mp3"), "Song A", "Artist A", "Album A", Jpeg(60, 90));
            Mp3(Path.Combine(Music, "C", "Folder", "01.mp3"), "Song C", "Artist C", "Album C");
            // Album C has no embedded picture, so its cover must come from this folder image.
            File.WriteAllBytes(Path.Combine(Music, "C", "Folder", "cover.jpg"), Jpeg(90, 60));
            Mp3(Path.Combine(Music, "D", "None", "01.mp3"), "Song D", "Artist D", "Album D");
            var setup = OpenSetup();
            Assert.True(Ui.Find<Button>(setup, "btnBuildMusicCollection").Enabled);
            Build(setup);

            Assert.Equal(new[] { "Artist A|Album A|Song A|1985|1980s|Rock|1", "Artist B|Album B|Song B|1985|1980s|Rock|1",
                                 "Artist C|Album C|Song C|1985|1980s|Rock|1", "Artist D|Album D|Song D|1985|1980s|Rock|1" },
                Db.Rows("select Artist, AlbumTitle, Song, Year, Decade, Genre, Track from Songs order by Artist").Select(r => string.Join("|", r)));
            Assert.Equal(new[] { "Album A 200x300 86x130", "Album B 300x200 130x86", "Album C 300x200 130x86", "Album D 300x300 130x130" },
                Db.Rows("select AlbumTitle, AlbumCover, AlbumCoverSmall from Albums order by AlbumTitle").Select(r => r[0] + " " + Size(r[1]) + " " + Size(r[2])));
            // Album D has neither picture, so its cover must equal, byte for byte, the fallback
            // image made at 300x300.
            Assert.Equal(new CreateAlbumCover(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cd_AlbumCoverNotFound.jpg"), 300, 300).PictureByteArray,
                Db.Scalar("select AlbumCover from Albums where AlbumTitle = 'Album D'"));
            // Every song row must carry the same large and small cover bytes as its album row.
            Assert.Equal(4, Db.Count("Songs s join Albums a on a.Artist = s.Artist and a.AlbumTitle = s.AlbumTitle", "s.AlbumCover = a.AlbumCover and s.AlbumCoverSmall = a.AlbumCoverSmall"));
            Assert.Equal(4, Db.Count("Artists"));
            Assert.Equal(1, Db.Count("Genre"));

            // Keeping the UniqueID shows that Update leaves existing rows in place rather than
            // inserting them again.
            int songA = Convert.ToInt32(Db.Scalar("select UniqueID from Songs where Song = 'Song A'"));
            Mp3(Path.Combine(Music, "D", "None", "02.mp3"), "Song D2", "Artist D", "Album D");
            // Deleting the only file of B must remove its song, its artist and its album on
            // Update.
            File.Delete(Path.Combine(Music, "B", "Wide", "01.mp3"));
            Build(setup);
            Assert.Equal(new[] { "Song A", "Song C", "Song D", "Song D2" }, Db.Rows("select Song from Songs order by Song").Select(r => r[0]));
            Assert.Equal(new[] { "Artist A", "Artist C", "Artist D" }, Db.Rows("select Artist from Artists order by Artist").Select(r => r[0]));
            Assert.Equal(0, Db.Count("Albums", "AlbumTitle = 'Album B'"));
            Assert.Equal(songA, Convert.ToInt32(Db.Scalar("select UniqueID from Songs where Song = 'Song A'")));

            // The play count is set in the database only, so keeping 7 across the full build shows
            // it is carried over, while the new UniqueID shows the row itself was rebuilt.
            Db.Exec("update Songs set PlayCount = 7 where Song = 'Song A'");
            Build(setup, full: true);
            Assert.Equal(4, Db.Count("Songs"));
            Assert.Equal(3, Db.Count("Albums"));
            Assert.Equal(7, Convert.ToInt32(Db.Scalar("select PlayCount from Songs where Song = 'Song A'")));
            Assert.NotEqual(songA, Convert.ToInt32(Db.Scalar("select UniqueID from Songs where Song = 'Song A'")));
            setup.Close();
        }

        // Job 65 on several files: each file's own frame header, Xing block and ID3v1 tag give its length and fields.
        // Folders A and B hold the same two names the other way round, so in either directory order a constant-bitrate
        // file is read after a Xing (variable bitrate) one.
        [Fact]
        public void BuildReadsEachFilesOwnHeaderAndTags()
        {
            // Each file has 400 frames of 417 bytes, 166,800 bytes plus its tag. The two Xing
            // files declare 1600 frames, four times as many as they hold, so a reader using the
            // byte count instead gets 10, not 42.
            Mp3(Path.Combine(Music, "A", "A", "1.mp3"), "Vbr A", "A", "A", frames: 400, xing: 1600);
            Mp3(Path.Combine(Music, "A", "A", "2.mp3"), "Cbr 128", "A", "A", frames: 400);
            Mp3(Path.Combine(Music, "B", "B", "1.mp3"), "Cbr 64", "B", "B", frames: 400, bitrate: 0x50);
            Mp3(Path.Combine(Music, "B", "B", "2.mp3"), "Vbr B", "B", "B", frames: 400, xing: 1600);
            // Without an ID3v2 tag the first audio frame starts at byte 0, and all fields must
            // come from the 128-byte tag at the end.
            Mp3(Path.Combine(Music, "C", "C", "1.mp3"), "Old tag", "Artist C", "Album C", frames: 400, v1: true);
            var setup = OpenSetup();
            Build(setup);

            // 166,8xx bytes: 1,335 kbit at 128 kbps, 64 kbps, and the Xing average of 32 kbps.
            Assert.Equal(new[] { "Cbr 128|10", "Cbr 64|21", "Old tag|10", "Vbr A|42", "Vbr B|42" },
                Db.Rows("select Song, LengthInSeconds from Songs order by Song").Select(r => r[0] + "|" + r[1]));
            Assert.Equal("Artist C|Album C|1985|Rock|1", string.Join("|", Db.Rows("select Artist, AlbumTitle, Year, Genre, Track from Songs where Song = 'Old tag'").Single()));
            // Every file here has an artist, so nothing may be listed as a build error.
            Assert.Equal(0, Db.Count("BuildErrors"));
            setup.Close();
        }

        // Job 66: a file without an artist is built as "Unknown artist" and listed by BuildErrors, opened modeless
        // (several copies may be open).
        [Fact]
        public void BuildErrorsShowsSongWithoutArtist()
        {
            string path = Path.Combine(Music, "X", "Y", "01.mp3");
            // A null artist leaves the TPE1 frame out.
            Mp3(path, "Nameless", null, "Album Y");
            var setup = OpenSetup();
            Build(setup);
            Assert.Equal("Unknown artist", Db.Scalar("select Artist from Songs"));

            // Clicked twice with no WhenShown waiting: a modal form would block the first Click,
            // so two open copies show it is modeless.
            Ui.Click(setup, "btnViewBuildErrors");
            Ui.Click(setup, "btnViewBuildErrors");
            var errors = Application.OpenForms.OfType<BuildErrors>().ToList();
            Assert.Equal(2, errors.Count);
            Assert.Equal("1", Ui.Find<Label>(errors[0], "lblNumberOfErrors").Text);
            // The first column is the artist the build stored and the second the file's path.
            var row = ((System.Data.DataTable)Ui.Field(errors[0], "dtBuildErrors")).Rows[0];
            Assert.Equal("Unknown artist|" + path, row[0] + "|" + row[1]);
            errors.ForEach(f => f.Close());

            // The query fails: the error is shown and the form opens empty.
            Db.WithoutTable("BuildErrors", () =>
            {
                BuildErrors failed = null;
                // The form is kept through the assignment in the lambda, since Answering returns
                // only the shown messages.
                Assert.Equal(new[] { " / Error has occurred." }, Ui.Answering(DialogResult.OK, () => failed = Ui.Open(new BuildErrors())));
                Assert.Equal("0", Ui.Find<Label>(failed, "lblNumberOfErrors").Text);
                failed.Close();
            });
            setup.Close();
        }

        // Job 67: nothing ticked is refused; ticked and confirmed, the play counts are cleared.
        [Fact]
        public void ClearHistoricalPlaycount()
        {
            Db.AddSong("Song", playCount: 5);
            Db.Exec("insert into PlayCountHistory (PathToSong, PlayCount) values ('/music/Artist/Album/Song.mp3', 5)");
            var setup = OpenSetup();
            // With the box unticked, no confirmation may appear, only the alert, and the count
            // stays 5.
            Assert.Empty(Ui.Answering(DialogResult.Yes, () => Ui.Click(setup, "btnClearHistoricalPlaycount")));
            Assert.Equal("Error / Please make a selection.", Ui.Alert(setup));
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("select PlayCount from Songs")));

            Ui.Find<CheckBox>(setup, "chkClearHistoricalPlaycount").Checked = true;
            Assert.Equal(new[] { "Clear historical play count / Are you sure?" },
                Ui.Answering(DialogResult.Yes, () => Ui.Click(setup, "btnClearHistoricalPlaycount")));
            Assert.Equal("Success / Historical play count cleared.", Ui.Alert(setup));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select PlayCount from Songs")));
            Assert.Equal(0, Db.Count("PlayCountHistory"));
            setup.Close();
        }

        // Job 53: nothing ticked is refused, "No" keeps everything; "Yes" deletes the files of the comment folder and
        // the comment rows, the comment texts stay.
        [Fact]
        public void ClearDjComments()
        {
            // Only the WAV is registered; the text file is not, so an empty folder afterwards
            // shows that every file in it is deleted.
            string wav = Path.Combine(Comments, "hello.wav");
            File.WriteAllBytes(wav, new byte[44]);
            File.WriteAllText(Path.Combine(Comments, "note.txt"), "x");
            Db.Exec("insert into DjCommentFiles (PathToDjComment, FoundFlag) values (@p0, 'Y')", wav);
            // This queue row points at the comment file and must go with it.
            Db.Exec("insert into Queue (QPlayOrder, QSongID, QSong, QPathToSong) values (1, 0, 'hello', @p0)", wav);
            Db.Exec("insert into DjComments (DjComment) values ('Hello')");
            var setup = OpenSetup();
            Ui.Click(setup, "btnSubmit");
            Assert.Equal("Error / Please make a selection.", Ui.Alert(setup));

            Ui.Find<CheckBox>(setup, "chkClearDjComments").Checked = true;
            // Answering No must leave both files and the row untouched.
            Assert.Equal(new[] { "Delete Dj comments / Are you sure?" }, Ui.Answering(DialogResult.No, () => Ui.Click(setup, "btnSubmit")));
            Assert.Equal(2, Directory.GetFiles(Comments).Length);
            Assert.Equal(1, Db.Count("DjCommentFiles"));

            Ui.Answering(DialogResult.Yes, () => Ui.Click(setup, "btnSubmit"));
            Assert.Equal("Success / Dj comments deleted.", Ui.Alert(setup));
            Assert.Empty(Directory.GetFiles(Comments));
            Assert.Equal(0, Db.Count("DjCommentFiles"));
            Assert.Equal(0, Db.Count("Queue"));
            // The comment texts are not touched by the clear.
            Assert.Equal(1, Db.Count("DjComments"));
            setup.Close();

            // With no comment folder set there are no files to delete; the rows still go.
            Db.Exec("insert into DjCommentFiles (PathToDjComment, FoundFlag) values (@p0, 'Y')", wav);
            // Setup is reopened after blanking the path so its Load reads the empty comment
            // folder.
            Db.Exec("update Settings set DJCommentPath = ''");
            setup = Ui.Open(new Setup());
            Ui.Find<CheckBox>(setup, "chkClearDjComments").Checked = true;
            Ui.Answering(DialogResult.Yes, () => Ui.Click(setup, "btnSubmit"));
            Assert.Equal("Success / Dj comments deleted.", Ui.Alert(setup));
            Assert.Equal(0, Db.Count("DjCommentFiles"));
            setup.Close();
        }
    }
}
