// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the WMPLib types
// src/Jukebox.cs uses). This machine has no sound: the control "plays" silently on a clock. currentPosition
// advances in real time while playing; when it reaches currentMedia.duration (read from the file with
// TagLibSharp; 0 for a file it cannot read, which then ends at once) playState becomes wmppsMediaEnded and
// PlayStateChange fires. Events are raised on the UI thread (a Windows Forms timer), state set before.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        /// <summary>
        /// Only five states here; the real WMPPlayState also has buffering, transitioning, ready
        /// and others, which this stub never reports.
        /// </summary>
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3, wmppsMediaEnded = 8
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public class PlayerMedia { public double duration { get; internal set; } }
        public class PlayerSettings { public int volume { get; set; } = 50; public bool mute { get; set; } }

        public class PlayerControls
        {
            readonly AxWindowsMediaPlayer p;
            internal PlayerControls(AxWindowsMediaPlayer p) { this.p = p; }
            public void play() { p.Play(); }
            public void pause() { p.Pause(); }
            public void stop() { p.Stop(); }
            public double currentPosition { get { return p.Position; } set { p.SetPosition(value); } }
        }

        readonly Timer clock = new Timer { Interval = 100 };
        readonly Stopwatch sinceStart = new Stopwatch();
        double startPosition;   // position when the clock last (re)started
        string url = "";

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            currentMedia = new PlayerMedia();
            settings = new PlayerSettings();
            clock.Tick += (s, e) => { if (playState == WMPPlayState.wmppsPlaying && Position >= currentMedia.duration) SetState(WMPPlayState.wmppsMediaEnded); };
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public AxHost.State OcxState { get; set; }
        public bool enableContextMenu { get; set; }
        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsUndefined;
        public PlayerControls Ctlcontrols { get; }
        public PlayerMedia currentMedia { get; }
        public PlayerSettings settings { get; }

        public string URL
        {
            get { return url; }
            // Setting URL here only reads the duration and rewinds; the real control, with
            // settings.autoStart true by default, starts playing at once, while here play() must
            // follow.
            set
            {
                url = value ?? "";
                currentMedia.duration = ReadDuration(url);
                SetPosition(0);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        static double ReadDuration(string path)
        {
            try
            {
                using (var f = TagLib.File.Create(path)) return f.Properties.Duration.TotalSeconds;
            }
            catch (Exception) { return 0; }
        }

        double Position
        {
            get
            {
                double pos = startPosition + (sinceStart.IsRunning ? sinceStart.Elapsed.TotalSeconds : 0);
                return Math.Min(pos, Math.Max(currentMedia.duration, startPosition));
            }
        }

        void SetPosition(double seconds)
        {
            startPosition = Math.Max(0, seconds);
            if (sinceStart.IsRunning) sinceStart.Restart();
        }

        void Play()
        {
            if (url.Length == 0 || playState == WMPPlayState.wmppsPlaying) return;
            if (playState == WMPPlayState.wmppsMediaEnded) startPosition = 0;
            sinceStart.Restart();
            clock.Start();
            SetState(WMPPlayState.wmppsPlaying);
        }

        void Pause()
        {
            if (playState != WMPPlayState.wmppsPlaying) return;
            startPosition = Position;
            SetState(WMPPlayState.wmppsPaused);
        }

        void Stop()
        {
            startPosition = 0;
            if (playState == WMPPlayState.wmppsPlaying || playState == WMPPlayState.wmppsPaused || playState == WMPPlayState.wmppsMediaEnded)
                SetState(WMPPlayState.wmppsStopped);
        }

        void SetState(WMPPlayState state)
        {
            if (state != WMPPlayState.wmppsPlaying)
            {
                if (state == WMPPlayState.wmppsMediaEnded) startPosition = Position;
                sinceStart.Reset();
                clock.Stop();
            }
            playState = state;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) clock.Dispose();
            base.Dispose(disposing);
        }
    }
}
