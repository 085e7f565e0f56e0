/*
 * Shows the rows of the BuildErrors database table (an error message and a song path for each) in
 * a read-only DevExpress grid that fills the screen's working area, with a row count and an export
 * button. On load the form reads the colour scheme first, then applies the base grid settings,
 * then queries and binds the data; the later steps depend on the colour fields filled by the
 * first. PopulateBuildErrorsGrid runs the query through GetBuildErrorsData, which fills a new
 * DataTable and hands it to the BindingSource the grid is bound to. After binding, the grid's
 * columns are styled and captioned, and custom draw handlers paint the headers and cells
 * themselves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;


namespace DjJoox
{
    public partial class BuildErrors : Form
    {
        public BuildErrors()
        {
            // Builds the controls and wires the Load, button and grid event handlers used below.
            InitializeComponent();
        }

        #region Main instantiation

        /// <summary>
        /// Working-area size, read once in BuildErrors_Load and used to size the form.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        /// <summary>
        /// Colour components copied from the scheme: the light triple colours even rows, the empty
        /// grid area and the column headers, and the dark triple colours odd rows.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Visible data rows after binding, shown in lblNumberOfErrors; it is set only in
        /// PopulateBuildErrorsGrid.
        /// </summary>
        int intTotalRowCount;

        /// <summary>
        /// The grid stays bound to this one BindingSource, so each reload only has to point its
        /// DataSource at a new DataTable.
        /// </summary>
        BindingSource bsBuildErrors = new BindingSource();
        SqlDataAdapter daBuildErrors = new SqlDataAdapter();
        DataTable dtBuildErrors = new DataTable();
        public SqlCommand BuildErrorscommand;

        #endregion 

        #region Form functions

        /// <summary>
        /// Sets the title, sizes the form to the screen and then loads colours, grid settings and
        /// data, in that order.
        /// </summary>
        private void BuildErrors_Load(object sender, EventArgs e)
        {
            // For example, with the form named BuildErrors this gives "Dj Joox  (BuildErrors)".
            this.Text = "Dj Joox  (" + this.Name + ")";
            // The working area leaves out the taskbar, so the form covers the usable screen and
            // not the whole display.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);

            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // With no control box the window has no close button, so the Back button is the way
            // out.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);
            // GetColorScheme must run first: GridSettings and PopulateBuildErrorsGrid read the
            // colour fields it fills, and before it runs they are all zero, which gives black.
            GetColorScheme();
            GridSettings();
            PopulateBuildErrorsGrid();
        }

        /// <summary>
        /// Copies both background bitmaps and both colour triples from a GetColorScheme object
        /// after its GetColors call, and stretches the bitmaps behind the form and the inner panel.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme myColorScheme = new GetColorScheme();
            myColorScheme.GetColors();

            bmOuterBackground = myColorScheme.bmOuterBackground;
            bmInnerBackground = myColorScheme.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            this.pnlBackground.BackgroundImage = bmInnerBackground;
            this.pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = myColorScheme.intRedHex;
            intGreenHex = myColorScheme.intGreenHex;
            intBlueHex = myColorScheme.intBlueHex;

            intDarkRedHex = myColorScheme.intDarkRedHex;
            intDarkGreenHex = myColorScheme.intDarkGreenHex;
            intDarkBlueHex = myColorScheme.intDarkBlueHex;
        }

        #endregion

        #region grid functions

        /// <summary>
        /// Applies the view options that do not depend on columns; PopulateBuildErrorsGrid later
        /// turns the indicator and the focus highlighting back off.
        /// </summary>
        public void GridSettings()
        {
            // grid customization
            this.gvBuildErrors.OptionsView.ShowIndicator = true;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceHideSelection = true;
            // Read-only grid: cells cannot enter edit mode.
            this.gvBuildErrors.OptionsBehavior.Editable = false;
            // 52-pixel rows and header leave room for the 15-point Segoe UI text set below.
            this.gvBuildErrors.RowHeight = 52;
            this.gvBuildErrors.ColumnPanelRowHeight = 52;
            this.gvBuildErrors.OptionsView.ShowGroupPanel = false;

            // all grid settings used for customizing a grids colors and other user interface features
            this.gvBuildErrors.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gvBuildErrors.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            this.gvBuildErrors.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gvBuildErrors.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gvBuildErrors.Appearance.SelectedRow.Options.UseBackColor = true;

            // center the header text
            this.gvBuildErrors.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            this.gvBuildErrors.Appearance.Row.Font = new Font("Segoe UI", 15);

            // The area below the last row uses the same light colour as even rows.
            this.gvBuildErrors.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            this.gvBuildErrors.OptionsFind.SearchInPreview = true;
            // The auto filter row is shown for typing filters, while AllowFilter false takes away
            // the column header filter menus.
            this.gvBuildErrors.OptionsView.ShowAutoFilterRow = true;
            this.gvBuildErrors.OptionsCustomization.AllowFilter = false;

            this.gvBuildErrors.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            // Even and odd rows alternate between the light and dark scheme colours, both centred
            // and trimmed at word boundaries.
            this.gvBuildErrors.OptionsView.EnableAppearanceEvenRow = true;
            this.gvBuildErrors.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            this.gvBuildErrors.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            this.gvBuildErrors.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvBuildErrors.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvBuildErrors.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.gvBuildErrors.OptionsView.EnableAppearanceOddRow = true;
            this.gvBuildErrors.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            this.gvBuildErrors.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            this.gvBuildErrors.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvBuildErrors.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvBuildErrors.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }

        /// <summary>
        /// Paints each column header itself: a 3D border, a gradient fill inside it, the caption
        /// and the sort glyphs, then sets Handled so the default header is not drawn over it.
        /// </summary>
        private void gvBuildErrors_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;

            // Get the header button bounds.
            Rectangle r = e.Bounds;

            // Draw the button, using a standard ControlPaint method.
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);

            // Obtain a gradient brush from the column header colors.
            System.Drawing.Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinks the fill area by one pixel on each side so the border stays visible; a
            // 100x52 header is filled as 98x50 starting one pixel in.
            r.Inflate(-1, -1);

            // Fill the header button with the gradient brush.
            e.Graphics.FillRectangle(b, r);

            // Draw the column caption, using the default painter.
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            // Draw sort shapes.
            foreach (DrawElementInfo ei in e.Info.InnerElements)
            {
                // Inner elements include the sort indicator, drawn with their own painters after
                // the caption.
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, ei.ElementPainter, ei.ElementInfo);
            }

            // Set this property to true to prevent the default painter from painting the button.
            e.Handled = true;
        }

        /// <summary>
        /// Loads the table into the grid, then styles the columns that the binding created; it
        /// returns early when no columns exist.
        /// </summary>
        public void PopulateBuildErrorsGrid()
        {
            // Clear the table before we add the data
            dtBuildErrors.Clear();

            // We need to take control of the Grid's DataSource by setting a BindingSource object in charge.
            gcBuildErrors.DataSource = bsBuildErrors;

            // The connection string is read by name through DataAccess; the using block disposes
            // the connection once the adapter has filled the table.
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                // Sorted by path, so errors for the same folder sit next to each other; the column
                // order fixes which index is the message (0) and which is the path (1).
                SqlCommand selectCommand = new SqlCommand("select BuildErrorMessage, " +
                                                          "BuildErrorPath " +       
                                                          "from BuildErrors order by " +
                                                          "BuildErrorPath Asc",
                                                           connection);

                // populate the Grid
                GetBuildErrorsData(selectCommand); 
            }

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvBuildErrors.Columns.Count == 0) return;

            // Attached only after columns exist, so headers are painted by
            // gvBuildErrors_CustomDrawColumnHeader from here on.
            this.gvBuildErrors.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvBuildErrors_CustomDrawColumnHeader);

            // Header back colours set here feed the gradient brush in the custom header painter.
            foreach (GridColumn gCol in this.gvBuildErrors.Columns)
            {
                gCol.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                gCol.AppearanceHeader.BorderColor = Color.Black;
                gCol.AppearanceCell.Options.UseBorderColor = true;
                gCol.AppearanceCell.BorderColor = Color.Black;
            }

            // customize the grid
            this.gvBuildErrors.OptionsView.ShowIndicator = false;
            // Nothing looks focused until the user clicks the grid; gvBuildErrors_Click turns
            // these options back on.
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvBuildErrors.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // set captions for columns in the grid
            this.gvBuildErrors.Columns[0].Caption = "Error Message";
            // Indexes 0 and 1 follow the select list: BuildErrorMessage, then BuildErrorPath.
            this.gvBuildErrors.Columns[1].Caption = "Path to song";

            // set colomn widths
            this.gvBuildErrors.Columns[0].Width = 30;

            // align text in grid to the left
            this.gvBuildErrors.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvBuildErrors.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // total rows in grid
            intTotalRowCount = gcBuildErrors.MainView.DataRowCount;
            // DataRowCount counts data rows only, not the auto filter row; with no rows this shows
            // 0.
            lblNumberOfErrors.Text = Convert.ToString(intTotalRowCount);
        }

        // logic to populate the Grid using the given select command
        private void GetBuildErrorsData(SqlCommand selectCommand)
        {
            // Creates a new adapter and a new table on each call and binds the table through
            // bsBuildErrors.
            try
            {
                this.daBuildErrors = new SqlDataAdapter();
                this.daBuildErrors.SelectCommand = selectCommand;
                // The command builder is tied to the adapter; nothing here calls Update, so only
                // the select command runs.
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder(this.daBuildErrors);

                // The invariant culture keeps string comparisons and formats in the table
                // independent of the user's regional settings.
                this.dtBuildErrors = new DataTable();
                // this tells the schema what kind of data is a valid format
                this.dtBuildErrors.Locale = System.Globalization.CultureInfo.InvariantCulture;
                // this fills the rows in the datatable from the adapter
                daBuildErrors.Fill(this.dtBuildErrors);
                // this tells the datasource the tables are now filled and ready to go
                bsBuildErrors.DataSource = this.dtBuildErrors;
            }

            // if there is an error put up the error message
            catch (SqlException)
            {
                // Only SqlException is caught; the message has no detail, and other exceptions
                // propagate to the caller.
                MessageBox.Show("Error has occurred.");
            }
        }

        #endregion 

        #region Button click event

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            // Closing the form is the only action; nothing is saved.
            this.Close();        
        }

        #endregion 

        #region Grid and FindPanel functions
        /// <summary>
        /// The first click brings back the focused cell and row highlighting that
        /// PopulateBuildErrorsGrid turned off.
        /// </summary>
        private void gvBuildErrors_Click(object sender, EventArgs e)
        {
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedCell = true;
            // Determines what visual style to use when drawing the row that has focus.
            this.gvBuildErrors.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvBuildErrors.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        private void gvBuildErrors_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 draws the row indicator with no glyph.
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Paints each cell as text plus a one-pixel black border and sets Handled, so the default
        /// cell painting is skipped.
        /// </summary>
        private void gvBuildErrors_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);
            // draw a black border around the cell
            using (System.Drawing.Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle r = e.Bounds;
                // DrawRectangle with a 1-pixel pen puts the right and bottom edges at x+Width and
                // y+Height, so shrinking by one keeps them inside the cell; a 200x52 cell is
                // outlined from x to x+199.
                r.Width -= 1;
                r.Height -= 1;
                e.Graphics.DrawRectangle(pen, r);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Only changes text for the new item row, and only while its value is still null; every
        /// other cell keeps its normal display text.
        /// </summary>
        private void gvBuildErrors_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // New row values
            if (e.RowHandle == GridControl.NewItemRowHandle && e.Value == null)
            {
                e.DisplayText = "< position to.....>";
            }
        }
        #endregion 

        #region Other functions

        /// <summary>
        /// Asks for a file name and exports the grid in the format chosen by its extension.
        /// </summary>
        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                // Any result other than Cancel goes on to export.
                if (dialog.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = dialog.FileName;
                    // FileInfo.Extension includes the leading dot, which is why the cases below
                    // start with one.
                    string fileExtenstion = new FileInfo(fileName).Extension;

                    // Matching is exact and case-sensitive; an extension outside these seven
                    // matches no case and no file is written.
                    switch (fileExtenstion)
                    {
                        case ".xls":
                            gvBuildErrors.ExportToXls(fileName);
                            break;
                        case ".xlsx":
                            gvBuildErrors.ExportToXlsx(fileName);
                            break;
                        case ".rtf":
                            gvBuildErrors.ExportToRtf(fileName);
                            break;
                        case ".pdf":
                            gvBuildErrors.ExportToPdf(fileName);
                            break;
                        case ".html":
                            gvBuildErrors.ExportToHtml(fileName);
                            break;
                        case ".txt":
                            gvBuildErrors.ExportToText(fileName);
                            break;
                        case ".csv":
                            gvBuildErrors.ExportToCsv(fileName);
                            break;
                    }
                }
            }
        }
        #endregion 
    }
}
