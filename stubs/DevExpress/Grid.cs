// Stand-in for DevExpress.XtraGrid (GridControl), .Views.Base (BaseView, ColumnView) and .Columns (GridColumn)
// of DevExpress WinForms, on plain Windows Forms: the GridControl hosts a DataGridView bound to a DataView over
// the DataTable behind its DataSource (DataTable, DataView or BindingSource), plus an auto-filter row of text
// boxes (one per visible column, named "filter" + field name) whose text narrows the rows with LIKE 'text%'.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int AutoFilterRowHandle = -2147483646;
        public const int NewItemRowHandle = -2147483647;
        internal const int InvalidRowHandle = -2147483648;
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Panel FilterRow = new Panel { Dock = DockStyle.Top, Visible = false };
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = Grid.AllowUserToDeleteRows = Grid.AllowUserToResizeRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.EnableHeadersVisualStyles = false;
            Controls.Add(Grid);
            Controls.Add(FilterRow);
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) { value.GridControl = this; value.Bind(dataSource); } }
        }
        public object DataSource { get { return dataSource; } set { dataSource = value; mainView?.Bind(value); } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal readonly ColumnView View;
        internal readonly string FieldName;
        internal readonly DataGridViewColumn Col;
        int width = 75;

        internal GridColumn(ColumnView view, DataColumn dc)
        {
            View = view;
            FieldName = dc.ColumnName;
            Col = dc.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn()
                : dc.DataType == typeof(byte[]) ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            Col.DataPropertyName = Col.Name = FieldName;
            // The real grid makes the caption from the field name, one word per capital: "PlaylistName" -> "Playlist Name".
            Col.HeaderText = Regex.Replace(FieldName.Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            width = view.DefaultWidth(dc.DataType);
            OptionsColumn.Changed = view.Sync;
        }

        public string Caption { get { return Col.HeaderText; } set { Col.HeaderText = value; } }
        // Widths are relative, as with the real grid's ColumnAutoWidth: the columns share the grid's width.
        public int Width { get { return width; } set { width = value; View.FitColumns(); } }
        public bool Visible { get { return Col.Visible; } set { Col.Visible = value; View.Sync(); } }
        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }
        public Views.Layout.LayoutViewField LayoutViewField { get; } = new Views.Layout.LayoutViewField();

        public class ColumnOptions
        {
            bool allowEdit = true;
            internal Action Changed;
            public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName); } }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView
    {
        GridControl gc;
        BorderStyles borderStyle;
        public GridControl GridControl { get { return gc; } set { if (gc == value) return; gc = value; if (gc != null) Attach(gc.Grid); } }
        public string Name { get; set; }
        public event EventHandler Click;
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Sync(); } }
        public abstract int DataRowCount { get; }
        public abstract int RowCount { get; }

        protected void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
        internal abstract void Attach(DataGridView grid);
        internal abstract void Bind(object dataSource);
        internal abstract void Sync();
    }

    // Options whose change must reach the DataGridView call Set.
    public abstract class ViewOptions
    {
        internal ColumnView View;
        protected void Set<T>(ref T field, T value) { field = value; View?.Sync(); }
    }

    // The shared base of GridView and LayoutView: rows are the DataView's rows in view order, a row handle is the
    // index in that view (negative = no data row), cells are painted by the DataGridView with this view's events.
    public abstract class ColumnView : BaseView, ISupportInitialize
    {
        object source;
        DataView view;
        int focused = GridControl.InvalidRowHandle;
        List<DataRow> selected = new List<DataRow>();
        bool syncing, settingPrompt;
        string filterLayout;
        readonly Dictionary<string, string> filters = new Dictionary<string, string>();
        static readonly ConditionalWeakTable<byte[], Image> images = new ConditionalWeakTable<byte[], Image>();

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowClickEventHandler RowClick;
        public event EventHandler AsyncCompleted;   // raised by the real grid after asynchronous loads; this grid loads synchronously

        public void BeginInit() { }
        public void EndInit() { }

        public override int DataRowCount { get { return view?.Count ?? 0; } }
        /// <summary>
        /// This grid has no group rows and no new-item row, so RowCount always equals DataRowCount
        /// here, while the real RowCount also counts group rows.
        /// </summary>
        public override int RowCount { get { return DataRowCount; } }

        public int FocusedRowHandle
        {
            get
            {
                if (focused >= DataRowCount) focused = DataRowCount - 1;
                return focused < 0 && focused != GridControl.AutoFilterRowHandle ? GridControl.InvalidRowHandle : focused;
            }
            set { FocusRow(value); }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = RowAt(rowHandle);
            return row != null && row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
        }

        // On the auto-filter row handle this sets the column's filter text, as typing into that cell does.
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            if (rowHandle == GridControl.AutoFilterRowHandle)
            {
                TextBox box = GridControl?.FilterRow.Controls["filter" + fieldName] as TextBox;
                if (box != null) box.Text = Convert.ToString(value); else SetFilter(fieldName, Convert.ToString(value));
                return;
            }
            DataRow row = RowAt(rowHandle);
            if (row != null) row[fieldName] = value ?? DBNull.Value;
        }

        public void SelectAll()
        {
            if (!MultiSelect || view == null) return;
            selected = view.Cast<DataRowView>().Select(r => r.Row).ToList();
            syncing = true;
            try { GridControl?.Grid.SelectAll(); } finally { syncing = false; }
        }

        // Marks the selected rows (with MultiSelect off: the focused row) Deleted in their DataTable.
        public void DeleteSelectedRows()
        {
            EndEdit();
            List<DataRow> rows = MultiSelect ? selected.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached).ToList() : new List<DataRow>();
            if (rows.Count == 0 && RowAt(FocusedRowHandle) != null) rows.Add(RowAt(FocusedRowHandle));
            foreach (DataRow r in rows) r.Delete();
            selected.Clear();
            if (RowAt(FocusedRowHandle) != null) selected.Add(RowAt(FocusedRowHandle));
        }

        internal virtual bool Editable { get { return true; } }
        internal virtual bool ShowHeaders { get { return true; } }
        internal virtual bool ShowIndicator { get { return false; } }
        internal virtual bool MultiSelect { get { return false; } }
        internal virtual bool FilterRowOn { get { return false; } }
        internal virtual int RowHeightPx { get { return -1; } }
        internal virtual int HeaderHeightPx { get { return -1; } }
        internal virtual Color EmptyColor { get { return Color.Empty; } }
        internal virtual AppearanceObject HeaderAppearance(GridColumn c) { return c?.AppearanceHeader ?? new AppearanceObject(); }
        internal abstract AppearanceObject CellAppearance(int row, GridColumn c, bool selectedRow);
        internal virtual int DefaultWidth(Type type) { return 75; }

        internal bool IsFocused(int row) { return row == focused; }
        internal IEnumerable<DataRow> VisibleRows { get { return view == null ? Enumerable.Empty<DataRow>() : view.Cast<DataRowView>().Select(r => r.Row); } }

        DataRow RowAt(int handle) { return view != null && handle >= 0 && handle < view.Count ? view[handle].Row : null; }

        void FocusRow(int handle)
        {
            focused = handle;
            selected.Clear();
            if (RowAt(handle) != null) selected.Add(RowAt(handle));
            DataGridView g = GridControl?.Grid;
            if (g == null || handle < 0 || handle >= g.Rows.Count) return;
            DataGridViewCell cell = g.Rows[handle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            syncing = true;
            try { if (cell != null) g.CurrentCell = cell; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        void FocusFirst() { FocusRow(DataRowCount > 0 ? 0 : GridControl.InvalidRowHandle); }

        internal override void Bind(object dataSource)
        {
            if (source is BindingSource old) old.DataSourceChanged -= OnSourceChanged;
            source = dataSource;
            if (source is BindingSource bs) bs.DataSourceChanged += OnSourceChanged;
            Rebind();
        }

        void OnSourceChanged(object sender, EventArgs e) { Rebind(); }

        void Rebind()
        {
            object s = source;
            while (s is BindingSource bs) s = bs.DataSource;
            DataTable table = s as DataTable ?? (s as DataView)?.Table ?? (s as DataSet)?.Tables.Cast<DataTable>().FirstOrDefault();
            if (view?.Table == table) return;
            if (view != null) view.ListChanged -= OnListChanged;
            // If the source is a DataView, it is replaced by a new DataView over its table, so the
            // given view's RowFilter and Sort are not used, unlike the real grid, which shows the
            // view as it was given.
            view = table == null ? null : new DataView(table);
            if (view != null) view.ListChanged += OnListChanged;
            SyncColumns();
            ApplyFilter();
            if (GridControl != null) GridControl.Grid.DataSource = view;
            FocusFirst();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                SyncColumns();
            // The first row takes the focus once there are rows (e.g. while Fill adds them); a focus past the end moves back.
            if (focused < 0 && focused != GridControl.AutoFilterRowHandle && DataRowCount > 0) focused = 0;
            if (focused >= DataRowCount) focused = DataRowCount > 0 ? DataRowCount - 1 : GridControl.InvalidRowHandle;
            if (selected.Count == 0 && RowAt(focused) != null) selected.Add(RowAt(focused));
        }

        // Columns follow the data: made anew when the data's column names change, kept (with their settings) otherwise.
        void SyncColumns()
        {
            DataColumn[] data = view == null ? new DataColumn[0] : view.Table.Columns.Cast<DataColumn>().ToArray();
            // The real grid keeps the columns it was given and leaves out data fields they don't
            // name. Here every data column gets a grid column, in data order, and any change in
            // the names rebuilds them all and drops their settings.
            if (data.Select(c => c.ColumnName).SequenceEqual(Columns.Select(c => c.FieldName))) return;
            Columns.Clear();
            foreach (DataColumn dc in data) Columns.Add(new GridColumn(this, dc));
            if (GridControl != null) AddGridColumns(GridControl.Grid);
            Sync();
        }

        void AddGridColumns(DataGridView g)
        {
            g.Columns.Clear();
            foreach (GridColumn c in Columns) g.Columns.Add(c.Col);
        }

        internal override void Attach(DataGridView g)
        {
            AddGridColumns(g);
            g.DataSource = view;
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CurrentCellChanged += (s, e) => { if (!syncing && g.CurrentCell != null) focused = g.CurrentCell.RowIndex; };
            g.SelectionChanged += (s, e) => { if (!syncing) selected = g.SelectedRows.Cast<DataGridViewRow>().Select(r => (r.DataBoundItem as DataRowView)?.Row).Where(r => r != null).ToList(); };
            g.Click += (s, e) => OnClick();
            g.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
            // Edits reach the DataTable at once (a check box on click, text when the cell is left), so an
            // SqlDataAdapter.Update that follows sees them.
            g.CurrentCellDirtyStateChanged += (s, e) => { if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            g.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && g.Rows[e.RowIndex].DataBoundItem is DataRowView rv && rv.IsEdit) rv.EndEdit(); };
            g.Leave += (s, e) => EndEdit();
            g.DataError += (s, e) => e.ThrowException = false;
            g.ColumnWidthChanged += (s, e) => LayoutFilterRow();
            g.Scroll += (s, e) => LayoutFilterRow();
            g.RowHeadersWidthChanged += (s, e) => LayoutFilterRow();
            g.SizeChanged += (s, e) => FitColumns();
            foreach (VScrollBar bar in g.Controls.OfType<VScrollBar>()) bar.VisibleChanged += (s, e) => FitColumns();
            Sync();
        }

        void EndEdit()
        {
            DataGridView g = GridControl?.Grid;
            if (g == null) return;
            g.EndEdit();
            if (g.CurrentRow?.DataBoundItem is DataRowView rv && rv.IsEdit) rv.EndEdit();
        }

        internal override void Sync()
        {
            DataGridView g = GridControl?.Grid;
            if (g == null) return;
            g.ColumnHeadersVisible = ShowHeaders;
            g.RowHeadersVisible = ShowIndicator;
            g.MultiSelect = MultiSelect;
            g.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                : BorderStyle == BorderStyles.Office2003 || BorderStyle == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            g.BackgroundColor = EmptyColor.IsEmpty ? SystemColors.Window : EmptyColor;
            Font headerFont = HeaderAppearance(null).Font;
            if (headerFont != null) g.ColumnHeadersDefaultCellStyle.Font = headerFont;
            if (HeaderHeightPx >= 4 && g.ColumnHeadersHeight != HeaderHeightPx)
            {
                g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g.ColumnHeadersHeight = HeaderHeightPx;
            }
            if (RowHeightPx > 0 && g.RowTemplate.Height != RowHeightPx)
            {
                g.RowTemplate.Height = RowHeightPx;
                foreach (DataGridViewRow r in g.Rows) r.Height = RowHeightPx;
            }
            foreach (GridColumn c in Columns) c.Col.ReadOnly = !(Editable && c.OptionsColumn.AllowEdit);
            FitColumns();
            string layout = FilterRowOn && ShowHeaders ? string.Join("|", Columns.Where(c => c.Visible).Select(c => c.FieldName)) : null;
            if (layout != filterLayout) { filterLayout = layout; BuildFilterRow(); }
            g.Invalidate();
        }

        // The visible columns share the grid's client width in proportion to their Width.
        internal void FitColumns()
        {
            DataGridView g = GridControl?.Grid;
            if (g == null) return;
            List<GridColumn> shown = Columns.Where(c => c.Visible).ToList();
            int total = shown.Sum(c => Math.Max(1, c.Width));
            int room = g.ClientSize.Width - (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - 2
                - (g.Controls.OfType<VScrollBar>().Any(b => b.Visible) ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (GridColumn c in shown) c.Col.Width = Math.Max(c.Col.MinimumWidth, room * Math.Max(1, c.Width) / Math.Max(1, total));
        }

        // ---- auto-filter row ----
        class FilterBox : TextBox { internal GridColumn Column; internal bool Prompt; }

        void BuildFilterRow()
        {
            Panel p = GridControl.FilterRow;
            foreach (Control c in p.Controls.Cast<Control>().ToList()) c.Dispose();
            p.Visible = filterLayout != null;
            if (filterLayout == null) return;
            foreach (GridColumn c in Columns.Where(c => c.Visible))
            {
                string text;
                var box = new FilterBox { Name = "filter" + c.FieldName, Column = c, Text = filters.TryGetValue(c.FieldName, out text) ? text : "" };
                box.TextChanged += OnFilterTextChanged;
                box.Enter += (s, e) => { if (box.Prompt) SetBoxText(box, "", false); };
                box.Leave += (s, e) => ShowPrompt(box);
                p.Controls.Add(box);
                p.Height = box.PreferredHeight;
                ShowPrompt(box);
            }
            LayoutFilterRow();
        }

        void LayoutFilterRow()
        {
            if (GridControl == null || filterLayout == null) return;
            DataGridView g = GridControl.Grid;
            int x = (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - g.HorizontalScrollingOffset;
            foreach (FilterBox box in GridControl.FilterRow.Controls)
            {
                box.SetBounds(x, 0, box.Column.Col.Width, box.Height);
                x += box.Column.Col.Width;
            }
        }

        void SetBoxText(FilterBox box, string text, bool prompt)
        {
            settingPrompt = true;
            box.Text = text;
            box.Prompt = prompt;
            box.ForeColor = prompt ? SystemColors.GrayText : SystemColors.WindowText;
            settingPrompt = false;
        }

        // An empty filter cell shows the text the CustomColumnDisplayText handlers give it (Value null).
        void ShowPrompt(FilterBox box)
        {
            if (box.Focused || box.Text.Length > 0) return;
            var e = new CustomColumnDisplayTextEventArgs(GridControl.AutoFilterRowHandle, box.Column, null, "");
            CustomColumnDisplayText?.Invoke(this, e);
            if (!string.IsNullOrEmpty(e.DisplayText)) SetBoxText(box, e.DisplayText, true);
        }

        void OnFilterTextChanged(object sender, EventArgs e)
        {
            var box = (FilterBox)sender;
            if (settingPrompt) return;
            if (box.Prompt) SetBoxText(box, box.Text, false);
            SetFilter(box.Column.FieldName, box.Text);
            ShowPrompt(box);
        }

        void SetFilter(string fieldName, string text)
        {
            filters[fieldName] = text;
            ApplyFilter();
            FocusFirst();
        }

        void ApplyFilter()
        {
            if (view == null) return;
            var parts = new List<string>();
            foreach (KeyValuePair<string, string> f in filters)
            {
                if (string.IsNullOrEmpty(f.Value) || !view.Table.Columns.Contains(f.Key)) continue;
                DataColumn dc = view.Table.Columns[f.Key];
                string name = "[" + dc.ColumnName.Replace("]", "\\]") + "]";
                string pattern = Regex.Replace(f.Value, @"[\[\]*%]", "[$0]").Replace("'", "''");
                // Every filter here matches "begins with", and a non-string column is compared as
                // text. On a number column, typing 1 therefore keeps 1, 10 and 15, while the real
                // auto-filter row matches such columns by equality.
                parts.Add((dc.DataType == typeof(string) ? name : "CONVERT(" + name + ", 'System.String')") + " LIKE '" + pattern + "%'");
            }
            string rowFilter = string.Join(" AND ", parts);
            if ((view.RowFilter ?? "") != rowFilter) view.RowFilter = rowFilter;
        }

        // ---- painting ----
        internal GridColumn ColumnAt(int index) { return index >= 0 && index < Columns.Count ? Columns[index] : null; }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            if (e.Value is byte[] bytes)
            {
                e.Value = images.GetValue(bytes, ImageOf);
                e.FormattingApplied = true;
            }
            else if (CustomColumnDisplayText != null && c.Col is DataGridViewTextBoxColumn)
            {
                var a = new CustomColumnDisplayTextEventArgs(e.RowIndex, c, e.Value, Convert.ToString(e.Value));
                CustomColumnDisplayText(this, a);
                e.Value = a.DisplayText;
                e.FormattingApplied = true;
            }
            AppearanceObject plain = CellAppearance(e.RowIndex, c, false), sel = CellAppearance(e.RowIndex, c, true);
            if (plain.Font != null) e.CellStyle.Font = plain.Font;
            if (!plain.BackColor.IsEmpty) e.CellStyle.BackColor = plain.BackColor;
            e.CellStyle.SelectionBackColor = sel.BackColor.IsEmpty ? SystemColors.Highlight : sel.BackColor;
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = sel.BackColor.IsEmpty ? e.CellStyle.ForeColor : Color.Black;
            int h = plain.TextOptions.HAlignment == HorzAlignment.Center ? 1 : plain.TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = plain.TextOptions.VAlignment == VertAlignment.Top ? 0 : plain.TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
            e.CellStyle.Alignment = (DataGridViewContentAlignment)(1 << (v * 4 + h));
            // Cell text always wraps here, while the real grid wraps only when the appearance's
            // word-wrap option asks for it.
            e.CellStyle.WrapMode = DataGridViewTriState.True;
        }

        static Image ImageOf(byte[] bytes)
        {
            try { using (var ms = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms)); }
            catch (ArgumentException) { return null; }
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            using (var cache = new GraphicsCache(e.Graphics))
            {
                if (e.RowIndex < 0 && CustomDrawColumnHeader != null)
                {
                    GridColumn c = ColumnAt(e.ColumnIndex);
                    var info = new HeaderObjectInfoArgs { Caption = c?.Caption ?? "", CaptionRect = Rectangle.Inflate(e.CellBounds, -4, -2) };
                    var a = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, HeaderAppearance(c), c, info);
                    CustomDrawColumnHeader(this, a);
                    e.Handled = a.Handled;
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex < 0 && CustomDrawRowIndicator != null)
                {
                    var a = new RowIndicatorCustomDrawEventArgs(e.RowIndex, IsFocused(e.RowIndex) ? 0 : -1);
                    CustomDrawRowIndicator(this, a);
                    if (a.Info.ImageIndex < 0) { e.PaintBackground(e.CellBounds, false); e.Handled = true; }
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CustomDrawCell != null)
                {
                    GridColumn c = ColumnAt(e.ColumnIndex);
                    bool isText = c.Col is DataGridViewTextBoxColumn;
                    bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
                    e.PaintBackground(e.CellBounds, sel);
                    var a = new RowCellCustomDrawEventArgs(cache, e.CellBounds, CellAppearance(e.RowIndex, c, sel), e.RowIndex, c, e.Value,
                        isText ? Convert.ToString(e.FormattedValue) : "");
                    CustomDrawCell(this, a);
                    if (a.Handled && !isText) e.PaintContent(e.CellBounds);   // check box or picture still shows
                    e.Handled = a.Handled;
                }
            }
        }
    }
}
