/*
 * Drives the Jukebox form from start to finish against a reset database and a temp folder of
 * generated wav files, checking what it plays and shows. Each test gets a fresh instance, so the
 * constructor resets the database and empties the folder, and Dispose closes whatever jukebox Open
 * stored in jb. Queue gives a song row a generated wav and queues it through CommonAddSongToQueue,
 * so a jukebox that is already open picks it up. Tests then click buttons, raise protected event
 * methods by reflection and check the player state, the text boxes and the tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>Playing on the Jukebox screen: the buttons, the bars, the display, the next song, the auto DJ and DJ comments.</summary>
    [Collection("db")]
    public class PlayerTests : IDisposable
    {
        /// <summary>
        /// The voice name written into Settings wherever a test needs spoken DJ comments; the
        /// start-up test also expects it among the installed voices.
        /// </summary>
        const string Voice = "English (America)";
        /// <summary>
        /// Holds every generated wav and, where DJCommentPath points here, the spoken comment
        /// files, so AutoDjAddsASongWhenIdle can count its files.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "djjoox_play");
        /// <summary>
        /// Set only by Open; stays null in tests that never open a jukebox.
        /// </summary>
        Jukebox jb;

        public PlayerTests()
        {
            Db.Reset();
            // Deleting recursively removes the files of earlier tests, so file counts start from
            // what this test makes.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        /// <summary>A song whose file exists, queued as the browse screens queue it; returns its UniqueID.</summary>
        static int Queue(string song, int seconds = 30, int playCount = 0)
        {
            // The seconds set the generated file's length, which some tests depend on: a 20-second
            // file for the seek bar, a 1-second file that ends by itself.
            int id = Db.AddSong(song, "Artist " + song, "Album " + song, path: Db.Wav(song, seconds, Dir), playCount: playCount);
            // A new guid for each call puts each queued song in its own group, so random order is
            // free to move it alone.
            new CommonAddSongToQueue().spdAddSongToQueue(id, Guid.NewGuid().ToString(), 0, "", "N");
            return id;
        }

        static AxWindowsMediaPlayer Player(Jukebox jb) { return (AxWindowsMediaPlayer)Ui.Field(jb, "axWindowsMediaPlayer1"); }
        static string Text(Jukebox jb, string name) { return Ui.Find<Control>(jb, name).Text; }

        static void Raise(Control c, string onEvent)
        {
            // Control's protected On... methods raise the event as a user action would; DoEvents
            // then runs any queued messages before the test checks the result.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static void Scroll(Jukebox jb, string bar, int value)
        {
            var tb = Ui.Find<TrackBar>(jb, bar);
            // Setting Value does not raise Scroll as a drag does, so OnScroll is invoked next to
            // run any Scroll handler.
            tb.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tb, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Keeps the form in jb so Dispose can close it even when an assertion fails.
        /// </summary>
        Jukebox Open() { return jb = Ui.Open(new Jukebox()); }

        /// <summary>Opens the jukebox and waits until it plays the given song.</summary>
        void OpenPlaying(string song)
        {
            Open();
            Assert.True(Ui.WaitFor(() => Text(jb, "txtSong") == song, 5), "not playing " + song);
        }

        public void Dispose()
        {
            // The null check covers tests that never opened a jukebox; DoEvents lets the close
            // finish before the next test resets the database.
            jb?.Close();
            Application.DoEvents();
        }

        static void Option(int number, bool flag, int value = 0)
        {
            // The arguments bind in order to @p0, @p1 and @p2, so Option(8, false) clears the flag
            // of option 8 and sets its value to 0.
            Db.Exec("update UserOptions set OptionFlag = @p1, OptionValue = @p2 where OptionNumber = @p0", number, flag, value);
        }

        [Fact]
        public void PlayPauseTogglesThePlayer()
        {
            Open();
            var play = Ui.Find<Button>(jb, "btnPlay");
            // With nothing queued the play button is disabled.
            Assert.True(Ui.WaitFor(() => !play.Enabled, 3));   // nothing loaded
            Queue("One");
            Assert.True(Ui.WaitFor(() => Text(jb, "txtSong") == "One", 3));
            // The button names the action on offer, so it reads "Pause" while a song plays.
            Assert.Equal("Pause", play.Text);
            Ui.Click(jb, "btnPlay");
            Assert.Equal("Play", play.Text);
            Assert.Equal(WMPPlayState.wmppsPaused, Player(jb).playState);
            Ui.Click(jb, "btnPlay");
            Assert.Equal("Pause", play.Text);
            Assert.Equal(WMPPlayState.wmppsPlaying, Player(jb).playState);
        }

        [Fact]
        public void RestartGoesBackToTheStart()
        {
            Queue("One");
            OpenPlaying("One");
            // On the 30-second file, 20 seconds is well past the start, so a position under 2
            // proves the restart.
            Player(jb).Ctlcontrols.currentPosition = 20;
            Ui.Click(jb, "btnSkipBack");
            Assert.True(Player(jb).Ctlcontrols.currentPosition < 2);
            Assert.Equal(WMPPlayState.wmppsPlaying, Player(jb).playState);
        }

        [Fact]
        public void SkipPlaysTheNextSongAndStopsOnAnEmptyQueue()
        {
            // A play count of 4 for Two makes the bump to 5 visible later.
            int one = Queue("One"), two = Queue("Two", playCount: 4);
            OpenPlaying("One");
            Ui.Click(jb, "btnSkipForward");
            Assert.Equal("Two", Text(jb, "txtSong"));
            Assert.Equal(Path.Combine(Dir, "Two.wav"), Player(jb).URL);
            // Both songs have left the queue, and SongHistory holds them in the order they played.
            Assert.Equal(0, Db.Count("Queue"));
            Assert.Equal(new[] { one, two }, Db.Rows("select SHSongID from SongHistory order by SHUniqueID").Select(r => Convert.ToInt32(r[0])));
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("select PlayCount from Songs where UniqueID = @p0", two)));   // UO 8 is on

            // Skipping on an empty queue stops the player, clears the song name and disables play,
            // skip and seek.
            Ui.Click(jb, "btnSkipForward");   // the queue is empty now
            Assert.Equal(WMPPlayState.wmppsStopped, Player(jb).playState);
            Assert.Equal("", Text(jb, "txtSong"));
            Assert.False(Ui.Find<Button>(jb, "btnPlay").Enabled);
            Assert.False(Ui.Find<Button>(jb, "btnSkipForward").Enabled);
            Assert.False(Ui.Find<TrackBar>(jb, "tbSeek").Enabled);
        }

        [Fact]
        public void PlayCountIsKeptWhenTheOptionIsOff()
        {
            Option(8, false);
            int one = Queue("One", playCount: 2);
            OpenPlaying("One");
            // The display shows the stored count plus one (2 gives "3 times") while the stored
            // value stays 2 with option 8 off.
            Assert.Equal("3 times", Text(jb, "txtPlayCount"));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select PlayCount from Songs where UniqueID = @p0", one)));
        }

        [Fact]
        public void MuteToggles()
        {
            Queue("One");
            OpenPlaying("One");
            Ui.Click(jb, "btnMute");
            Assert.True(Player(jb).settings.mute);
            Ui.Click(jb, "btnMute");
            Assert.False(Player(jb).settings.mute);
        }

        [Fact]
        public void VolumeBarSetsThePlayerVolume()
        {
            // The stored level is loaded into the bar when the form opens.
            Db.Exec("update Settings set VolumeLevel = 7");
            Open();
            Assert.Equal(7, Ui.Find<TrackBar>(jb, "tbVolume").Value);
            Scroll(jb, "tbVolume", 3);
            Assert.Equal(3, Player(jb).settings.volume);
        }

        [Fact]
        public void SeekBarMovesThePlayer()
        {
            Open();
            Assert.True(Ui.WaitFor(() => !Ui.Find<TrackBar>(jb, "tbSeek").Enabled, 3));   // nothing plays
            Queue("One", 20);
            Assert.True(Ui.WaitFor(() => Text(jb, "txtSong") == "One", 3));
            // Half of the 20-second file is 10 seconds; the range up to 11 leaves room for
            // playback moving on before the check.
            Scroll(jb, "tbSeek", 50);
            Assert.InRange(Player(jb).Ctlcontrols.currentPosition, 10, 11);
            Assert.Equal(WMPPlayState.wmppsPlaying, Player(jb).playState);
        }

        [Fact]
        public void RandomOrderPicksAnyQueuedSongButKeepsCommentGroups()
        {
            Queue("First");
            for (int i = 1; i <= 7; i++) Queue("S" + i);
            OpenPlaying("First");
            // A comment and S1 made one guid group at the head: it plays in its order.
            Db.Exec("update Queue set QGuid = 'g1', QGuidSequence = 2 where QSong = 'S1'");
            Db.Exec("insert into Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QYear, QPathToSong, QAlbumCover, QAlbumCoverSmall) " +
                    "select 1, 'g1', 1, 0, 'Intro', 'DJ Joox', 2026, @p0, AlbumCover, AlbumCover from Songs limit 1", Db.Wav("Intro", 30, Dir));
            // Even with random on, the next two skips must play the group's rows in sequence
            // order: Intro, then S1.
            Ui.Click(jb, "btnRandom");
            Assert.Equal("Random (on)", Text(jb, "btnRandom"));
            Ui.Click(jb, "btnSkipForward");
            Assert.Equal("Intro", Text(jb, "txtSong"));
            Ui.Click(jb, "btnSkipForward");
            Assert.Equal("S1", Text(jb, "txtSong"));

            // S2 to S7 remain. Before each skip the queue has i + 1 rows; afterwards the play
            // orders must be 1..i with no gaps, and at least one pick must differ from the head.
            bool outOfOrder = false;
            for (int i = 5; i > 0; i--)
            {
                string head = (string)Db.Scalar("select QSong from Queue order by QPlayOrder limit 1");
                Ui.Click(jb, "btnSkipForward");
                outOfOrder |= Text(jb, "txtSong") != head;
                Assert.Equal(Enumerable.Range(1, i), Db.Rows("select QPlayOrder from Queue order by QPlayOrder").Select(r => Convert.ToInt32(r[0])));
            }
            Assert.True(outOfOrder);
        }

        [Fact]
        public void NextSongStartsWhenOneEnds()
        {
            // The 1-second file ends by itself, and the jukebox has to start Next without a click.
            Queue("Short", 1);
            Queue("Next");
            OpenPlaying("Short");
            Assert.True(Ui.WaitFor(() => Text(jb, "txtSong") == "Next", 6));
            Assert.Equal(WMPPlayState.wmppsPlaying, Player(jb).playState);
            Assert.Equal(2, Db.Count("SongHistory"));
        }

        [Fact]
        public void ClosedJukeboxPlaysNoMore()
        {
            // The jukebox is closed before anything is queued, so the song must still be waiting
            // in the queue after the delay.
            Open().Close();
            Queue("One");
            // The condition is never true, so this only waits out the time.
            Ui.WaitFor(() => false, 1.5);   // a tick would have taken the song
            Assert.Equal(1, Db.Count("Queue"));
        }

        [Fact]
        public void NowPlayingShowsTheSong()
        {
            // A 20-second file makes the time left read "00:00:1x" shortly after start.
            int one = Queue("One", 20, playCount: 2);
            Db.Exec("update Queue set QLyrics = 'la la la' where QSongID = @p0", one);
            Queue("Two");
            OpenPlaying("One");
            Assert.Equal("Artist One", Text(jb, "txtArtist"));
            Assert.Equal("Album One", Text(jb, "txtAlbum"));
            Assert.Equal("1985", Text(jb, "txtYear"));
            Assert.Equal("Rock", Text(jb, "txtGenre"));
            Assert.Equal("3 times", Text(jb, "txtPlayCount"));
            Assert.Equal("la la la", Text(jb, "meLyrics"));
            Assert.True(Ui.Find<Control>(jb, "meLyrics").Visible);
            Assert.NotNull(Ui.Find<PictureBox>(jb, "picAlbumCover").Image);
            // One song is left in the queue after One starts.
            Assert.True(Ui.WaitFor(() => Text(jb, "lblSongsInQueue") == "1" && Text(jb, "lblTimeRemaining").StartsWith("00:00:1"), 3));
            Assert.Equal("00:03:00", Text(jb, "lblTimeRemainingInQueue"));

            // Two has no lyrics and a play count of 0, so the count reads in the singular and the
            // lyrics box hides.
            Ui.Click(jb, "btnSkipForward");   // no lyrics: the box is hidden
            Assert.Equal("1 time", Text(jb, "txtPlayCount"));
            Assert.False(Ui.Find<Control>(jb, "meLyrics").Visible);
        }

        [Fact]
        public void DoubleClickOnTheSongAddsItToMyPlaylist()
        {
            int one = Queue("One");
            Db.Exec("insert into Users (UserName, Password, CurrentlyLoggedIn) values ('sam', 'pw', false)");
            OpenPlaying("One");
            // While no user is logged in, double-clicking the song name only shows an error.
            Raise(Ui.Find<TextBox>(jb, "txtSong"), "OnDoubleClick");
            Assert.Equal("Error / User not logged in", Ui.Alert(jb));

            // The callback is set up before the click that opens LogIn, and it fills in the user
            // name and password and logs in.
            Ui.WhenShown<LogIn>(f =>
            {
                Ui.Find<TextBox>(f, "txtUserName").Text = "sam";
                Ui.Find<TextBox>(f, "txtPassword").Text = "pw";
                Ui.Click(f, "btnLogIn");
            });
            Ui.Click(jb, "btnLogin");
            Raise(Ui.Find<TextBox>(jb, "txtSong"), "OnDoubleClick");
            Assert.Equal("One / was added to sam's Playlist", Ui.Alert(jb));
            // Exactly one UserPlaylist row links sam to the song.
            Assert.Equal(1, Db.Count("UserPlaylist", "DUserName = 'sam' and DSongID = @p0", one));
        }

        [Fact]
        public void RandomDjCommentIsQueuedAheadOfTheSong()
        {
            // Option 3 with value 1 asks for a comment with every song.
            Option(3, true, 1);   // a comment every song
            Db.Exec("update Settings set DjCommentVoice = @p0, DJCommentPath = @p1, NumberOfSongsPlayed = 1", Voice, Dir);
            int one = Queue("One");
            // The comment comes first with song ID 0, then the song, both in one guid group with
            // sequences 1 and 2.
            var rows = Db.Rows("select QSongID, QPathToSong, QGuid, QGuidSequence from Queue order by QPlayOrder");
            Assert.InRange(rows.Count, 2, 3);   // "Who knows this song" adds a second part after the song
            Assert.Equal(0, Convert.ToInt32(rows[0][0]));
            Assert.Equal(one, Convert.ToInt32(rows[1][0]));
            Assert.Single(rows.Select(r => r[2]).Distinct());
            Assert.Equal(new[] { 1, 2 }, rows.Take(2).Select(r => Convert.ToInt32(r[3])));
            string wav = (string)rows[0][1];
            Assert.EndsWith(".wav", wav);
            // The comment path uses backslashes, turned into forward slashes before FileInfo opens
            // the file; over 1000 bytes means speech was written.
            Assert.True(new FileInfo(wav.Replace('\\', '/')).Length > 1000);
            Assert.Equal(1, Db.Count("DjCommentFiles", "PathToDjComment = @p0", wav));

            // No comment when the queue limit is on and the songs played reached it, or when no voice is set.
            Db.Exec("delete from Queue");
            // The limit is on with value 1 and NumberOfSongsPlayed is already 1, so Two is queued
            // without a comment.
            Option(9, true, 1);
            Queue("Two");
            Option(9, false, 100);   // no limit: only the missing voice stops the comment
            Db.Exec("update Settings set DjCommentVoice = ''");
            Queue("Three");
            // Neither Two nor Three got a comment row, and only the two songs are queued.
            Assert.Equal(0, Db.Count("Queue", "QSongID = 0"));
            Assert.Equal(2, Db.Count("Queue"));

            // The comments that speak the decade (picks 4 and 6) on a decade with no spoken name still queue the song.
            Db.Exec("update Settings set DjCommentVoice = @p0", Voice);
            // A year of 1895 falls in a decade the comment picks 4 and 6 cannot speak.
            int old = Db.AddSong("Old", year: 1895, path: Db.Wav("Old", 30, Dir));
            int pick = 0, tries = 0;
            // Queues the song again, up to 40 times, until the private random pick is 4 or 6;
            // clearing the queue each time leaves only the last attempt to check.
            while (pick != 4 && pick != 6 && tries++ < 40)
            {
                Db.Exec("delete from Queue");
                var q = new CommonAddSongToQueue();
                q.spdAddSongToQueue(old, Guid.NewGuid().ToString(), 0, "", "N");
                pick = (int)Ui.Field(q, "WhichDJCommentRandomNumber");
            }
            Assert.True(pick == 4 || pick == 6, "pick " + pick);
            // Even with a decade comment that has nothing to say, the song itself is queued.
            Assert.Equal(1, Db.Count("Queue", "QSongID = @p0", old));
        }

        [Fact]
        public void AutoDjAddsASongWhenIdle()
        {
            Option(1, true);
            // AutoDjMinutes is left as it is here, which the comment on this line gives as 0, so
            // the auto DJ plays at once with no announcement.
            Db.Exec("update Settings set DjCommentVoice = @p0, DJCommentPath = @p1", Voice, Dir);   // 0 minutes: no announcement
            int one = Db.AddSong("One", path: Db.Wav("One", 30, Dir));
            foreach (string song in new[] { "Two", "Three", "Four" }) Db.AddSong(song, path: Db.Wav(song, 30, Dir));
            Open();
            // The auto DJ reads its source when it fires: here the playlist "Party".
            Db.Exec("update AutoDJType set OptionFlag = (OptionNumber = 2)");
            Db.Exec("update Settings set AutoDJPlaylist = 'Party'");
            Db.Exec("insert into Playlist (DPlaylistName, DSongID) values ('Party', @p0)", one);
            Assert.True(Ui.WaitFor(() => Text(jb, "txtSong") != "", 4));
            Assert.Equal("One", Text(jb, "txtSong"));
            // Only the four wavs made above exist, so no announcement file was written.
            Assert.Equal(4, Directory.GetFiles(Dir).Length);   // no announcement .wav
            Assert.Equal(0, Db.Count("Queue"));
            Assert.Equal(0, Db.Count("SongHistory"));   // an auto-DJ pick is not history
            // The play count still goes from 0 to 1 even though no SongHistory row is written.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select PlayCount from Songs where UniqueID = @p0", one)));
        }

        [Fact]
        public void AutoDjAnnouncesItselfAfterTheWait()
        {
            Option(1, true);
            Db.Exec("update Settings set DjCommentVoice = @p0, DJCommentPath = @p1, AutoDjMinutes = 1", Voice, Dir);
            int one = Db.AddSong("One", path: Db.Wav("One", 30, Dir));
            Open();
            // WaitFor has to return false here: within that time neither the announcement nor the
            // song has started.
            Assert.True(Ui.WaitFor(() => Text(jb, "txtArtist") == "DJ Joox" || Text(jb, "txtSong") == "One", 1.5) == false);   // still waiting
            // Setting the private counter to 61 skips the rest of the one-minute wait.
            typeof(Jukebox).GetField("intElapsedSeconds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(jb, 61);
            Assert.True(Ui.WaitFor(() => Text(jb, "txtArtist") == "DJ Joox", 5));
            string wav = Player(jb).URL.Replace('\\', '/');
            Assert.StartsWith(Dir, wav);
            Assert.True(new FileInfo(wav).Length > 1000);
            var next = Db.Rows("select QSongID, QGuidSequence from Queue").Single();
            Assert.Equal(one, Convert.ToInt32(next[0]));
            // The song waits in the queue behind its announcement as the second part of the same
            // group.
            Assert.Equal(2, Convert.ToInt32(next[1]));   // the song stays with its announcement
        }

        [Fact]
        public void StartUpListsTheInstalledVoices()
        {
            // A voice at index 0 that the system does not have.
            Db.Exec("insert into Voices (VoiceIndex, VoiceDescription) values (0, 'Gone voice')");
            Open();
            var voices = Db.Rows("select VoiceIndex, VoiceDescription from Voices order by VoiceIndex");
            Assert.DoesNotContain(voices, v => (string)v[1] == "Gone voice");
            Assert.Contains(voices, v => (string)v[1] == Voice);
            // After start-up the table lists the installed voices, indexed from 0 with no gaps.
            Assert.Equal(Enumerable.Range(0, voices.Count), voices.Select(v => Convert.ToInt32(v[0])));
        }
    }
}
