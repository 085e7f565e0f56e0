// Stand-in for DevExpress.XtraEditors (PanelControl, XtraScrollableControl, MemoEdit), .Controls (enums)
// and .Repository (RepositoryItem, RepositoryItemPictureEdit) of DevExpress WinForms, on plain Windows Forms.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
}

namespace DevExpress.XtraEditors.DXErrorProvider { internal class Placeholder { } }

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem { }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    // A multi-line, vertically scrolling text box.
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            Properties = new MemoProperties(this);
        }
        public MemoProperties Properties { get; }

        public class MemoProperties : ISupportInitialize
        {
            readonly MemoEdit owner;
            internal MemoProperties(MemoEdit owner)
            {
                this.owner = owner;
                Appearance.Changed = () => { if (Appearance.Font != null) owner.Font = Appearance.Font; };
            }
            public AppearanceObject Appearance { get; } = new AppearanceObject();
            public BorderStyles BorderStyle
            {
                // Only NoBorder and Style3D keep a look of their own here, and every other style
                // (Flat, HotFlat and Office2003 among them) draws a single line; this property
                // also has no getter, unlike the one in DevExpress.
                set { owner.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
            }
            public bool ReadOnly { get { return owner.ReadOnly; } set { owner.ReadOnly = value; } }
            public void BeginInit() { }
            public void EndInit() { }
        }
    }
}
