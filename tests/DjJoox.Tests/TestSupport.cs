using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;

namespace DjJoox.Tests
{
    /// <summary>The test database: the program's own, reset to its seed rows before each test.</summary>
    static class Db
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["DjJoox.Properties.Settings.DjJooxConnectionString"].ConnectionString; }
        }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "src", "Database"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        static MySqlCommand Command(MySqlConnection c, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        /// <summary>Runs SQL; values are passed as @p0, @p1, …</summary>
        public static void Exec(string sql, params object[] args)
        {
            using (var c = new MySqlConnection(ConnectionString)) { c.Open(); Command(c, sql, args).ExecuteNonQuery(); }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var c = new MySqlConnection(ConnectionString)) { c.Open(); return Command(c, sql, args).ExecuteScalar(); }
        }

        public static List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var c = new MySqlConnection(ConnectionString))
            {
                c.Open();
                using (var r = Command(c, sql, args).ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            }
            return rows;
        }

        public static int Count(string table, string where = "1=1", params object[] args)
        {
            return Convert.ToInt32(Scalar("select count(*) from " + table + " where " + where, args));
        }

        /// <summary>Runs act while the table is renamed away, so that every query on it fails.</summary>
        public static void WithoutTable(string table, Action act)
        {
            Exec("RENAME TABLE `" + table + "` TO `" + table + "_away`");
            try { act(); }
            finally { Exec("RENAME TABLE `" + table + "_away` TO `" + table + "`"); }
        }

        /// <summary>Empties every table and loads the seed rows again.</summary>
        public static void Reset()
        {
            Ui.DisposeDialogs();
            var tables = Rows("select table_name from information_schema.tables where table_schema = database() and table_type = 'BASE TABLE'");
            Exec("SET FOREIGN_KEY_CHECKS=0; " + string.Join(" ", tables.Select(t => "DELETE FROM `" + t[0] + "`;")));
            Exec(File.ReadAllText(Path.Combine(Root, "src", "Database", "02-seed.sql")));
        }

        /// <summary>A real JPEG, as the build stores for covers.</summary>
        public static byte[] Cover
        {
            get { return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cd_AlbumCoverNotFound.jpg")); }
        }

        /// <summary>A silent 8 kHz mono WAV of the given length (in a temp folder unless one is given): the player reads its duration from the file.</summary>
        public static string Wav(string name, int seconds, string folder = null)
        {
            folder = folder ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "djjoox")).FullName;
            string path = Path.Combine(folder, name + ".wav");
            int n = 8000 * seconds;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + n); w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(n); w.Write(Enumerable.Repeat((byte)128, n).ToArray());
            }
            return path;
        }

        /// <summary>Adds a song row and returns its UniqueID.</summary>
        public static int AddSong(string song, string artist = "Artist", string album = "Album", string genre = "Rock",
                                  int year = 1985, string path = null, int playCount = 0)
        {
            Exec("insert into Songs (Artist, AlbumTitle, Song, Decade, Year, Genre, Track, Lyrics, PlayCount, LengthInSeconds, FormattedLength, PathToSong, DateAdded, RemoveFromCollection, AlbumCover, AlbumCoverSmall) " +
                 "values (@p0, @p1, @p2, @p3, @p4, @p5, 1, '', @p6, 180, '00:03:00', @p7, '01/01/2026', 'N', @p8, @p8)",
                 artist, album, song, (year / 10 * 10) + "s", year, genre, playCount, path ?? ("/music/" + artist + "/" + album + "/" + song + ".mp3"), Cover);
            return Convert.ToInt32(Scalar("select max(UniqueID) from Songs"));
        }
    }

    /// <summary>Drives the program's forms as a user would: find a control by name, click it.</summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            Application.DoEvents();
            Exception ex = pending;
            pending = null;
            if (ex != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();
        }

        /// <summary>Shows a form so that its Load handler runs.</summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The caption and text of the last alert a form showed through its acMessage control.</summary>
        public static string Alert(Form form)
        {
            object ac = Field(form, "acMessage");
            return ac.GetType().GetProperty("LastCaption").GetValue(ac) + " / " + ac.GetType().GetProperty("LastText").GetValue(ac);
        }

        /// <summary>The alerts (caption / text) that act leaves on screen: X maps them, and the windows they sit in.</summary>
        public static List<string> AlertsLeftBy(Action act)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            act();
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().Where(f => f.Name == "AlertForm" && !before.Contains(f) && Viewable(f))
                .Select(f => f.Text + " / " + f.Controls["lblText"].Text).ToList();
        }

        static bool Viewable(Form f)
        {
            var xwininfo = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xwininfo", "-id 0x" + f.Handle.ToString("x"))
                { RedirectStandardOutput = true, UseShellExecute = false });
            return xwininfo.StandardOutput.ReadToEnd().Contains("Map State: IsViewable");
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Pumps the message loop (timers, player clock) until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, double seconds = 5)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Answers each message box shown while act runs (Mono shows them as forms of type MessageBoxForm) with the
        /// button named by answer, and returns them as "caption / text".
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action act)
        {
            var shown = new List<string>();
            var seen = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible && seen.Add(x)).ToList())
                {
                    shown.Add(f.Text + " / " + Field(f, "msgbox_text"));
                    var buttons = f.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer.ToString()) ?? buttons.First()).PerformClick();
                }
            };
            Application.Idle += idle;
            try { act(); }
            finally { Application.Idle -= idle; }
            return shown;
        }

        static Exception pending;

        static readonly List<Form> dialogs = new List<Form>();

        /// <summary>Disposes the dialogs of earlier tests (Mono may crash finalizing an undisposed form).</summary>
        public static void DisposeDialogs()
        {
            foreach (var f in dialogs) f.Dispose();
            dialogs.Clear();
        }

        /// <summary>
        /// Runs act on the next modal form of type T that the program opens, then closes it if act left it open.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                Application.Idle -= idle;
                dialogs.Add(f);
                // An exception thrown here would stop the run in Mono's error dialog: it is thrown again by Click.
                try { act(f); } catch (Exception ex) { pending = ex; }
                if (!f.IsDisposed && f.Visible) f.Close();
            };
            Application.Idle += idle;
        }
    }
}
