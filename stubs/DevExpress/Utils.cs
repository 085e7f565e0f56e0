// Stand-in for DevExpress.Utils and DevExpress.Utils.Drawing (DevExpress WinForms): appearance objects,
// alignment enums and the small drawing helpers the grids' custom-draw handlers use, on System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        Font font; Color backColor;
        internal Action Changed;   // the owner re-applies or repaints
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(); } }
        public Color BackColor2 { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Color BorderColor { get; set; }
        internal Color ForeColor = Color.Black;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal StringFormat Format()
        {
            var f = new StringFormat();
            f.Alignment = Align(TextOptions.HAlignment == HorzAlignment.Near ? 0 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : TextOptions.HAlignment == HorzAlignment.Center ? 1 : -1);
            f.LineAlignment = Align(TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1);
            switch (TextOptions.Trimming)
            {
                case Trimming.None: f.Trimming = StringTrimming.None; break;
                case Trimming.Character: f.Trimming = StringTrimming.Character; break;
                case Trimming.Word: f.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: f.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: f.Trimming = StringTrimming.EllipsisPath; break;
                default: f.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return f;
        }
        static StringAlignment Align(int i) { return i == 1 ? StringAlignment.Center : i == 2 ? StringAlignment.Far : StringAlignment.Near; }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            if (cache == null || string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0) return;
            using (var f = Format())
            using (var b = new SolidBrush(ForeColor))
                cache.Graphics.DrawString(text, font ?? SystemFonts.DefaultFont, b, bounds, f);
        }

        // A copy with the values of 'over' that were set on it laid over this one.
        internal AppearanceObject Merge(AppearanceObject over)
        {
            // "Set" here means a non-null font, a non-empty back color or a non-Default text
            // option. The Options.Use... flags, which DevExpress reads when it combines
            // appearances, are ignored, and BackColor2, GradientMode, BorderColor and ForeColor
            // always come from this object.
            var a = new AppearanceObject { font = over?.font ?? font, backColor = over != null && !over.backColor.IsEmpty ? over.backColor : backColor,
                BackColor2 = BackColor2, GradientMode = GradientMode, BorderColor = BorderColor, ForeColor = ForeColor };
            a.TextOptions.HAlignment = over != null && over.TextOptions.HAlignment != HorzAlignment.Default ? over.TextOptions.HAlignment : TextOptions.HAlignment;
            a.TextOptions.VAlignment = over != null && over.TextOptions.VAlignment != VertAlignment.Default ? over.TextOptions.VAlignment : TextOptions.VAlignment;
            a.TextOptions.Trimming = over != null && over.TextOptions.Trimming != Trimming.Default ? over.TextOptions.Trimming : TextOptions.Trimming;
            return a;
        }
    }
}

namespace DevExpress.Utils.Paint { internal class Placeholder { } }
namespace DevExpress.Data { internal class Placeholder { } }

namespace DevExpress.Utils.Drawing
{
    // Wraps the Graphics of one paint event; brushes it hands out are disposed with it.
    public class GraphicsCache : IDisposable
    {
        readonly List<IDisposable> owned = new List<IDisposable>();
        internal GraphicsCache(Graphics g) { Graphics = g; }
        internal Graphics Graphics { get; }

        public Brush GetGradientBrush(Rectangle rect, Color color1, Color color2, LinearGradientMode mode)
        {
            Brush b = rect.Width > 0 && rect.Height > 0 && !color2.IsEmpty && color2 != color1
                ? (Brush)new LinearGradientBrush(rect, color1, color2, mode) : new SolidBrush(color1);
            owned.Add(b);
            return b;
        }
        public void Dispose() { foreach (var d in owned) d.Dispose(); owned.Clear(); }
    }

    public class ObjectInfoArgs { }

    /// <summary>
    /// DrawObject has an empty body here, whereas in DevExpress it paints the element described by
    /// info with the given painter, such as a header's sort or filter glyph.
    /// </summary>
    public class ObjectPainter
    {
        // The stand-in's headers carry no inner elements (glyphs), so there is never anything to paint here.
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info) { }
    }

    public class DrawElementInfo
    {
        public ObjectPainter ElementPainter { get; set; }
        public ObjectInfoArgs ElementInfo { get; set; }
    }

    public class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; internal set; }
        public Rectangle CaptionRect { get; internal set; }
        public List<DrawElementInfo> InnerElements { get; } = new List<DrawElementInfo>();
    }
}
