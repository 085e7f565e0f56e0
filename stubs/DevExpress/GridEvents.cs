// Stand-in for the event handlers, event arguments and enums of DevExpress.XtraGrid.Views.Base / .Views.Grid
// (DevExpress WinForms) that the forms' grid handlers use; raised by ColumnView (Grid.cs) while the grid paints.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDisplayTextEventArgs : System.EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        { RowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : System.EventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string displayText)
        { Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = displayText; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : System.EventArgs
    {
        internal ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column, HeaderObjectInfoArgs info)
        { Cache = cache; Bounds = bounds; Appearance = appearance; Column = column; Info = info; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public GridColumn Column { get; }
        public HeaderObjectInfoArgs Info { get; }
        public bool Handled { get; set; }
    }

    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public int ImageIndex { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    /// <summary>
    /// Unlike the DevExpress class, this one has no Graphics, Cache, Bounds or Handled members, so
    /// a handler can only read the row handle and change Info.ImageIndex.
    /// </summary>
    public class RowIndicatorCustomDrawEventArgs : System.EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle, int imageIndex) { RowHandle = rowHandle; Info = new IndicatorObjectInfoArgs { ImageIndex = imageIndex }; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class RowClickEventArgs : MouseEventArgs
    {
        internal RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Card { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal class Placeholder { } }
