// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView and DevExpress.XtraGrid.Views.Layout (LayoutView,
// LayoutViewCard) of DevExpress WinForms: their options and appearances, on the shared ColumnView (Grid.cs).
// The LayoutView (the albums carousel) is shown simply: one row per card, the cover picture beside its fields.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsCustomization { public bool AllowFilter { get; set; } = true; }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed)
        {
            foreach (AppearanceObject a in new[] { HeaderPanel, FocusedRow, SelectedRow, Row, Empty, EvenRow, OddRow }) a.Changed = changed;
        }
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class GridOptionsView : ViewOptions
    {
        bool showIndicator = true, showAutoFilterRow;
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { Set(ref showAutoFilterRow, value); } }
        public bool ShowGroupPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridOptionsSelection : ViewOptions
    {
        bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class GridOptionsBehavior : ViewOptions
    {
        bool editable = true;
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
    }

    public class GridOptionsFind { public bool SearchInPreview { get; set; } }

    public class GridView : ColumnView
    {
        int rowHeight = -1, columnPanelRowHeight = -1;

        public GridView()
        {
            Appearance = new GridViewAppearances(Sync);
            OptionsView = new GridOptionsView { View = this };
            OptionsSelection = new GridOptionsSelection { View = this };
            OptionsBehavior = new GridOptionsBehavior { View = this };
        }

        public GridViewAppearances Appearance { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; Sync(); } }
        public int ColumnPanelRowHeight { get { return columnPanelRowHeight; } set { columnPanelRowHeight = value; Sync(); } }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        // Exports write the visible columns (captions as the header) of the rows the view shows.
        public void ExportToXls(string filePath) { GridExport.Write(this, filePath, "xls"); }
        public void ExportToXlsx(string filePath) { GridExport.Write(this, filePath, "xlsx"); }
        public void ExportToRtf(string filePath) { GridExport.Write(this, filePath, "rtf"); }
        public void ExportToPdf(string filePath) { GridExport.Write(this, filePath, "pdf"); }
        public void ExportToHtml(string filePath) { GridExport.Write(this, filePath, "html"); }
        public void ExportToText(string filePath) { GridExport.Write(this, filePath, "txt"); }
        public void ExportToCsv(string filePath) { GridExport.Write(this, filePath, "csv"); }

        internal override bool Editable { get { return OptionsBehavior.Editable; } }
        internal override bool ShowIndicator { get { return OptionsView.ShowIndicator; } }
        internal override bool MultiSelect { get { return OptionsSelection.MultiSelect; } }
        internal override bool FilterRowOn { get { return OptionsView.ShowAutoFilterRow; } }
        internal override int RowHeightPx { get { return rowHeight; } }
        internal override int HeaderHeightPx { get { return columnPanelRowHeight; } }
        internal override Color EmptyColor { get { return Appearance.Empty.BackColor; } }
        internal override AppearanceObject HeaderAppearance(GridColumn c) { return Appearance.HeaderPanel.Merge(c?.AppearanceHeader); }

        internal override AppearanceObject CellAppearance(int row, GridColumn c, bool selectedRow)
        {
            AppearanceObject a = Appearance.Row;
            if (OptionsView.EnableAppearanceEvenRow && row % 2 == 0) a = a.Merge(Appearance.EvenRow);
            else if (OptionsView.EnableAppearanceOddRow && row % 2 == 1) a = a.Merge(Appearance.OddRow);
            a = a.Merge(c.AppearanceCell);
            if (selectedRow)
            {
                // Only the back color of the selected or focused row appearance is laid over the
                // cell, with SystemColors.Highlight used when that color is empty, whereas
                // DevExpress applies the whole appearance, fore color and font included. A focused
                // row with EnableAppearanceFocusedRow off keeps its ordinary cell colors.
                AppearanceObject s = !IsFocused(row) ? Appearance.SelectedRow : OptionsSelection.EnableAppearanceFocusedRow ? Appearance.FocusedRow : null;
                a.BackColor = s == null ? a.BackColor : s.BackColor.IsEmpty ? SystemColors.Highlight : s.BackColor;
            }
            return a;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public enum CardsAlignment { Near, Center, Far }

    public class LayoutViewField { public bool TextVisible { get; set; } = true; }

    public class LayoutViewCard : ISupportInitialize
    {
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
    }

    public class LayoutViewOptionsBehavior : ViewOptions
    {
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
    }

    public class LayoutViewOptionsCarouselMode { public float BottomCardAlphaLevel { get; set; } }
    public class LayoutViewOptionsFilter { public bool AllowFilterEditor { get; set; } = true; }

    public class LayoutViewOptionsView
    {
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
        public CardsAlignment CardsAlignment { get; set; }
        public bool ShowCardCaption { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GridAnimationType AnimationType { get; set; }
        public bool ShowCardExpandButton { get; set; } = true;
    }

    public class LayoutView : ColumnView
    {
        Size cardMinSize = new Size(200, 200);

        public LayoutView() { OptionsBehavior = new LayoutViewOptionsBehavior { View = this }; Appearance.ViewBackground.Changed = Sync; }

        public LayoutViewCard TemplateCard { get; set; }
        public Size CardMinSize { get { return cardMinSize; } set { cardMinSize = value; Sync(); } }
        public int CardHorzInterval { get; set; }
        public int CardVertInterval { get; set; }
        public string FieldCaptionFormat { get; set; }
        public LayoutViewOptionsBehavior OptionsBehavior { get; }
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsFilter OptionsFilter { get; } = new LayoutViewOptionsFilter();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();

        internal override bool Editable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }
        internal override bool ShowHeaders { get { return false; } }
        /// <summary>
        /// Each card becomes one grid row as tall as CardMinSize.Height plus CardVertInterval, so
        /// 200 px with the defaults. Its picture column is as wide as CardMinSize.Width and other
        /// columns are 150 px, where DevExpress instead lays out whole cards in the chosen
        /// ViewMode.
        /// </summary>
        internal override int RowHeightPx { get { return cardMinSize.Height + CardVertInterval; } }
        internal override Color EmptyColor { get { return Appearance.ViewBackground.BackColor; } }
        internal override int DefaultWidth(Type type) { return type == typeof(byte[]) ? cardMinSize.Width : 150; }
        internal override AppearanceObject CellAppearance(int row, GridColumn c, bool selectedRow)
        {
            AppearanceObject a = Appearance.ViewBackground.Merge(Appearance.FieldValue);
            if (selectedRow) a.BackColor = SystemColors.Highlight;
            return a;
        }
    }
}
