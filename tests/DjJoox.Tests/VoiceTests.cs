/*
 * Speaks commands to Jukebox by writing a phrase to the file named by SPEECH_INPUT_FILE, pressing
 * the speak button and waiting for it to be enabled again. Each test then checks the alert left
 * behind and the Queue rows. The constructor resets the database and empties that file. Each test
 * seeds songs and lookup tables before opening Jukebox, because Jukebox builds its vocabulary from
 * the tables when it opens. An unrecognised phrase leaves the previous alert in place, which is
 * how the tests detect that nothing happened.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>
    /// Jobs 56-62: spoken commands through the speech stand-in (its microphone is the file SPEECH_INPUT_FILE).
    /// Job 61's list (opened from Jukebox) is read by BrowseTests.Job78_ExportWritesTheVoiceCommandsToCsvAndXlsx.
    /// </summary>
    [Collection("db")]
    public class VoiceTests
    {
        /// <summary>
        /// Every test uses the same path, and each phrase overwrites the file's contents.
        /// </summary>
        readonly string mic = Path.Combine(Path.GetTempPath(), "djjoox-voice-tests.txt");

        public VoiceTests()
        {
            Db.Reset();
            // Emptied, so the file holds no phrase until Speak writes one.
            File.WriteAllText(mic, "");
            // Set for the whole process before any Jukebox is opened.
            Environment.SetEnvironmentVariable("SPEECH_INPUT_FILE", mic);
        }

        // Opens Jukebox (which builds the vocabulary from the tables); unless the player runs, its song timer is
        // stopped so what was queued stays in the queue.
        static Jukebox Open(bool player = false)
        {
            var j = Ui.Open(new Jukebox());
            if (!player) ((Timer)Ui.Field(j, "CheckSong")).Stop();
            return j;
        }

        // Says one phrase into the microphone, clicks "Speak command" and waits for the button to come back.
        string Speak(Jukebox j, string phrase)
        {
            // WriteAllText overwrites the file, so it holds only this phrase.
            File.WriteAllText(mic, phrase + Environment.NewLine);
            var b = Ui.Find<Button>(j, "btnSpeakCommand");
            b.PerformClick();
            // The button is disabled as soon as it is clicked, which shows recognition has
            // started. WaitFor then pumps messages for up to five seconds until it is enabled
            // again.
            Assert.False(b.Enabled);
            Assert.True(Ui.WaitFor(() => b.Enabled));
            // If the alert is unchanged, the phrase was not acted on.
            return Ui.Alert(j);
        }

        /// <summary>
        /// Queued song IDs, in the order they will play.
        /// </summary>
        static int[] Queued() { return Db.Rows("select QSongID from Queue order by QPlayOrder").Select(r => Convert.ToInt32(r[0])).ToArray(); }

        /// <summary>
        /// Unlike UserTests.AddUser, this copies each song's ID, title and path into the playlist
        /// and creates no Users row.
        /// </summary>
        static void AddUser(string user, params int[] songs)
        {
            Db.Exec("insert into UserPlaylistMaster (UserName) values (@p0)", user);
            foreach (int id in songs)
                Db.Exec("insert into UserPlaylist (DUserName, DSongID, DSong, DPathToSong) select @p0, UniqueID, Song, PathToSong from Songs where UniqueID = @p1", user, id);
        }

        [Fact]
        public void UnknownPhraseIsIgnoredAndTheButtonComesBack()
        {
            // Alpha is the only song, so "the song Omega" is not acted on. Unlike an unmatched
            // genre below, it raises no alert at all.
            Db.AddSong("Alpha");
            var j = Open();
            string before = Ui.Alert(j);
            Assert.Equal(before, Speak(j, "Joox dance for me"));
            Assert.Equal(before, Speak(j, "Joox play the song Omega"));
            Assert.Empty(Queued());
            j.Close();
        }

        [Fact]
        public void PlaySongForUserQueuesASongOfTheirPlaylist()
        {
            Db.AddSong("Alpha");
            // sam's playlist holds only Beta, so Beta is the only possible pick even though Alpha
            // exists.
            int beta = Db.AddSong("Beta");
            AddUser("sam", beta);
            var j = Open();
            Assert.Equal("Beta / was added to the Queue", Speak(j, "Joox play a song for sam"));
            Assert.Equal(new[] { beta }, Queued());
            j.Close();
        }

        // The decade (spoken as its description, trimmed), the most popular song (no spoken value) and a spoken
        // value that no song matches.
        [Fact]
        public void SongPhraseBranchesAndSongNotFound()
        {
            // Spoken decade names come from DecadeDescription. AddSong stores Decade as year/10*10
            // plus "s", so 1984 gives "1980s" and only Beta matches the Eighties.
            Db.Exec("insert into Decade (Decade, DecadeDescription) values ('1970s', 'Seventies'), ('1980s', 'Eighties')");
            Db.Exec("insert into Genre (GenreName) values ('Rock'), ('Jazz')");
            Db.AddSong("Alpha", year: 1975);
            int eighties = Db.AddSong("Beta", year: 1984);
            Db.AddSong("Gamma", year: 1977, playCount: 3);
            // Play counts of 0, 0, 3 and 9 make Delta the most popular song.
            int popular = Db.AddSong("Delta", year: 1979, playCount: 9);
            var j = Open();
            Assert.Equal("Beta / was added to the Queue", Speak(j, "Joox play a song from the Eighties"));
            Assert.Equal("Delta / was added to the Queue", Speak(j, "Joox play the most popular song"));
            // Jazz is a known genre, but every song was added as Rock, so nothing matches and
            // nothing is queued.
            Assert.Equal("Error! / Couldn't find song.", Speak(j, "Joox play some Jazz"));
            Assert.Equal(new[] { eighties, popular }, Queued());
            j.Close();
        }

        [Fact]
        public void PlayTheAlbumQueuesItsSongsInTrackOrder()
        {
            int one = Db.AddSong("One", "Blondie", "Parallel Lines");
            int two = Db.AddSong("Two", "Blondie", "Parallel Lines");
            Db.AddSong("Other", "Blondie", "Eat to the Beat");
            // One gets track 2 and every other song gets track 1, so Two must be queued before One
            // even though it was added later.
            Db.Exec("update Songs set Track = if(UniqueID = @p0, 2, 1)", one);
            // Album titles are loaded for the vocabulary. The song from Eat to the Beat must stay
            // out of the queue.
            Db.Exec("insert into Albums (Artist, AlbumTitle) values ('Blondie', 'Parallel Lines'), ('Blondie', 'Eat to the Beat')");
            var j = Open();
            Assert.Equal("Parallel Lines / were added to the Queue", Speak(j, "Joox play the album Parallel Lines"));
            Assert.Equal(new[] { two, one }, Queued());
            j.Close();
        }

        // The spoken number is the fourth word; the by-artist phrase splits off the artist after it.
        [Fact]
        public void PlayTheTwentyMostPopularSongsQueuesTwenty()
        {
            // Song i has play count i; songs 1 to 12 are by Abba and 13 to 25 by Cure.
            for (int i = 1; i <= 25; i++) Db.AddSong("Song " + i, i <= 12 ? "Abba" : "Cure", playCount: i);
            Db.Exec("insert into Artists (Artist) values ('Abba'), ('Cure')");
            var j = Open();
            Assert.Equal("Most popular songs / were added to the Queue", Speak(j, "Joox play the Twenty most popular songs"));
            Assert.Equal(20, Queued().Length);
            // The top twenty of counts 1 to 25 are 6 to 25, so the lowest queued count is 6.
            Assert.Equal(6, Convert.ToInt32(Db.Scalar("select min(s.PlayCount) from Queue q join Songs s on s.UniqueID = q.QSongID")));
            Db.Exec("delete from Queue");
            Assert.Equal("Most popular songs / were added to the Queue", Speak(j, "Joox play the Twenty most popular songs by Abba"));
            Assert.Equal(12, Db.Count("Queue", "QArtist = 'Abba'"));
            // Abba has only 12 songs, so asking for twenty by Abba queues 12.
            Assert.Equal(12, Queued().Length);
            j.Close();
        }

        [Fact]
        public void PlayThisSongAgainRestartsAndSkipThisSongPlaysTheNext()
        {
            // Thirty seconds leaves room to seek to 20 and back; both songs play the same file.
            string wav = Db.Wav("30s", 30);
            Db.AddSong("Alpha", path: wav);
            Db.AddSong("Beta", path: wav);
            // The player runs here, so the CheckSong timer keeps moving queued songs into the
            // player.
            var j = Open(player: true);
            var song = Ui.Find<TextBox>(j, "txtSong");
            Speak(j, "Joox play the song Alpha");
            // Waits for the timer to take Alpha from the queue and start playing it.
            Assert.True(Ui.WaitFor(() => song.Text == "Alpha"));
            var player = (AxWMPLib.AxWindowsMediaPlayer)Ui.Field(j, "axWindowsMediaPlayer1");
            player.Ctlcontrols.currentPosition = 20;
            Speak(j, "Joox Play this song again");
            // Restarting must bring the position back near zero and keep the player playing.
            Assert.True(player.Ctlcontrols.currentPosition < 5);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            Speak(j, "Joox play the song Beta");
            Speak(j, "Joox Skip this song");
            // Skipping starts the queued Beta at once and takes it off the queue.
            Assert.Equal("Beta", song.Text);
            Assert.Empty(Queued());
            j.Close();
        }

        // A user registered from the log-in dialog is in the vocabulary once it closes; being logged in, the
        // suggested song also goes to their playlist.
        [Fact]
        public void VocabularyIsRebuiltAfterLogIn()
        {
            int alpha = Db.AddSong("Alpha");
            var j = Open();
            string before = Ui.Alert(j);
            // zoe is not in the vocabulary yet, so this phrase is ignored.
            Assert.Equal(before, Speak(j, "Joox suggest a song for zoe"));
            Form logIn = null, register = null;
            // The Register handler is armed inside the LogIn handler, just before LogIn's Register
            // button opens that dialog modally.
            Ui.WhenShown<LogIn>(f =>
            {
                logIn = f;
                Ui.WhenShown<Register>(r =>
                {
                    register = r;
                    Ui.Find<TextBox>(r, "txtUserName").Text = "zoe";
                    Ui.Find<TextBox>(r, "txtPassword").Text = "pw";
                    Ui.Click(r, "btnRegister");
                });
                Ui.Click(f, "btnRegister");
            });
            // Returns once LogIn has closed, after both handlers have run.
            Ui.Click(j, "btnLogin");
            register.Dispose(); logIn.Dispose();   // closed dialogs left to the finalizer crash Mono's GDI+ at exit
            // Alpha is the only song, so it is the only possible suggestion.
            Assert.StartsWith("Alpha / ", Speak(j, "Joox suggest a song for zoe"));
            Assert.Equal(new[] { alpha }, Queued());
            Assert.Equal(1, Db.Count("UserPlaylist", "DUserName = 'zoe' and DSongID = @p0", alpha));
            j.Close();
        }
    }
}
