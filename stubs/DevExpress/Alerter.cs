// Stand-in for DevExpress.XtraBars.Alerter.AlertControl (DevExpress WinForms): a small non-blocking pop-up
// window with a caption and a text that closes itself after AutoFormDelay milliseconds.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars { internal class Placeholder { } }

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        public AlertControl(IContainer container) { container?.Add(this); }

        public int AutoFormDelay { get; set; } = 7000;
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        /// <summary>
        /// AllowHotTrack is only stored and changes nothing in this stub, while in DevExpress it
        /// turns on hover highlighting in the alert window.
        /// </summary>
        public bool AllowHotTrack { get; set; }

        // What the last Show displayed (not DevExpress API; for tests).
        public string LastCaption { get; private set; }
        public string LastText { get; private set; }

        public void Show(Form owner, string caption, string text)
        {
            LastCaption = caption;
            LastText = text;
            var form = new Form
            {
                Name = "AlertForm", Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, Size = new Size(320, 120), TopMost = true, BackColor = Color.White
            };
            var lblText = new Label { Name = "lblText", Text = text, Dock = DockStyle.Fill, Padding = new Padding(8), Font = AppearanceText.Font ?? form.Font };
            var lblCaption = new Label { Name = "lblCaption", Text = caption, Dock = DockStyle.Top, Height = 30, Padding = new Padding(8, 6, 8, 0), Font = AppearanceCaption.Font ?? new Font(form.Font, FontStyle.Bold) };
            form.Controls.Add(lblText);
            form.Controls.Add(lblCaption);
            Rectangle area = Screen.FromPoint(owner != null && owner.Visible ? owner.Location : Point.Empty).WorkingArea;
            // Every alert goes to the same bottom-right spot of the owner's screen, so alerts
            // shown close together overlap here, where DevExpress stacks them.
            form.Location = new Point(area.Right - form.Width - 10, area.Bottom - form.Height - 10);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => timer.Dispose();
            if (owner != null && !owner.IsDisposed && owner.Visible) form.Show(owner); else form.Show();
            timer.Start();
        }
    }
}
