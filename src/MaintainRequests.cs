/*
 * Shows the rows of the Requests table in a DevExpress grid, lets the user delete the selected
 * rows or all rows from the database, and exports the grid to a file. On load the form fills the
 * screen's working area, copies its colours from GetColorScheme, applies the grid options and then
 * queries the data. GetRequestsData keeps the SqlDataAdapter (with a SqlCommandBuilder attached)
 * and the filled DataTable in fields, and both delete buttons rely on that pair to write removed
 * rows back with daRequests.Update(dtRequests). The custom draw handlers paint column headers and
 * cells themselves, each with black borders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;

namespace DjJoox
{
    public partial class MaintainRequests : Form
    {
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;
        public Bitmap bmOuterBackground, bmInnerBackground;
        /// <summary>
        /// Light scheme colour components, used for even rows, the empty grid area and the column
        /// headers; the dark set below is used for odd rows.
        /// </summary>
        int intRedHex, intGreenHex, intBlueHex;
        int intDarkRedHex, intDarkGreenHex, intDarkBlueHex;
        public SqlCommand Requestscommand;
        /// <summary>
        /// Stays the grid's data source for the form's lifetime; each load only swaps its
        /// DataSource to the newly filled table.
        /// </summary>
        readonly BindingSource bsRequests = new BindingSource();
        /// <summary>
        /// Replaced on every load, so the delete buttons always update through the adapter built by
        /// the most recent query.
        /// </summary>
        SqlDataAdapter daRequests = new SqlDataAdapter();

        /// <summary>
        /// Replaced by GetRequestsData on every load; the delete buttons pass it to the adapter so
        /// rows removed in the grid reach the database.
        /// </summary>
        public DataTable dtRequests = new DataTable();
        public SqlConnection JukeboxDBConnection = new SqlConnection();
        
        public MaintainRequests()
        {
            InitializeComponent();
        }

        private void MaintainRequests_Load(object sender, EventArgs e)
        {
            Text = "Dj Joox  (" + Name + ")";
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            // The form is stretched to the whole working area at 0,0, and its title-bar buttons
            // are hidden, which leaves the Back button as the on-form way to close it.
            formsize = Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            Size = formsize;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            Location = new Point(0, 0);
            // Order matters: the colour fields must be set before GridSettings and
            // PopulateRequestGrid read them, and PopulateRequestGrid must run last because it
            // switches off the indicator and focus appearance that GridSettings switches on.
            GetColorScheme();
            GridSettings();
            PopulateRequestGrid();
        }
        
        private void GetColorScheme()
        {
            var objColorScheme = new GetColorScheme();
            objColorScheme.GetColors();
            bmOuterBackground = objColorScheme.bmOuterBackground;
            bmInnerBackground = objColorScheme.bmInnerBackground;                            
            BackgroundImage = bmOuterBackground;
            BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;
            intRedHex = objColorScheme.intRedHex;
            intGreenHex = objColorScheme.intGreenHex;
            intBlueHex = objColorScheme.intBlueHex;
            intDarkRedHex = objColorScheme.intDarkRedHex;
            intDarkGreenHex = objColorScheme.intDarkGreenHex;
            intDarkBlueHex = objColorScheme.intDarkBlueHex;
        }

        public void GridSettings()
        {
            gvRequests.OptionsView.ShowIndicator = true;
            gvRequests.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvRequests.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvRequests.OptionsSelection.EnableAppearanceHideSelection = true;
            gvRequests.OptionsSelection.MultiSelect = true;
            gvRequests.OptionsBehavior.Editable = false;
            gvRequests.RowHeight = 52;
            gvRequests.ColumnPanelRowHeight = 52;
            gvRequests.OptionsView.ShowGroupPanel = false;
            gvRequests.BorderStyle = BorderStyles.Simple;
            gvRequests.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            gvRequests.Appearance.FocusedRow.BackColor = (Color.FromArgb(255, 255, 192));
            gvRequests.Appearance.SelectedRow.BackColor = (Color.FromArgb(255, 255, 192));

            gvRequests.Appearance.SelectedRow.Options.UseBackColor = true;
            gvRequests.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvRequests.Appearance.Row.Font = new Font("Segoe UI", 15);
            // The area below the last row takes the same light colour as even rows, so a short
            // list does not show a different background.
            gvRequests.Appearance.Empty.BackColor = (Color.FromArgb(intRedHex, intGreenHex, intBlueHex));
            gvRequests.OptionsFind.SearchInPreview = true;
            // The auto-filter row is the one gvRequests_CustomColumnDisplayText fills with a
            // prompt when its cells are empty.
            gvRequests.OptionsView.ShowAutoFilterRow = true;

            gvRequests.OptionsCustomization.AllowFilter = false;

            //Top set even and odd rows with colors and text and text alignment
            gvRequests.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gvRequests.OptionsView.EnableAppearanceEvenRow = true;
            gvRequests.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            // Even rows use the light colour and odd rows the dark one, so the colours alternate
            // down the list.
            gvRequests.Appearance.EvenRow.BackColor = (Color.FromArgb(intRedHex, intGreenHex, intBlueHex));
            gvRequests.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvRequests.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvRequests.Appearance.EvenRow.TextOptions.Trimming = Trimming.Word;

            gvRequests.OptionsView.EnableAppearanceOddRow = true;
            gvRequests.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvRequests.Appearance.OddRow.BackColor = (Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex));
            gvRequests.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvRequests.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvRequests.Appearance.OddRow.TextOptions.Trimming = Trimming.Word;
            //Bottom set even and odd rows with colors and text and text alignment
        }
        
        public void PopulateRequestGrid() {
            // Empties the table from the previous load; GetRequestsData then replaces dtRequests
            // with a new table anyway.
            dtRequests.Clear();
            gcRequests.DataSource = bsRequests;
            // The connection is not opened here; Fill opens a closed connection for the query and
            // closes it again.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // The columns come back as UniqueID, Song, Artist, Album, DateAdded, which is the
            // order behind the index-based settings below. SqlCommandBuilder needs a key or unique
            // column in the SELECT to generate a DELETE, so UniqueID is queried even though it is
            // hidden.
            var selectCommand = new SqlCommand("SELECT UniqueID, ltrim(rtrim(Song)) as Song, ltrim(rtrim(Artist)) as Artist, " +
                    "ltrim(rtrim(AlbumTitle)) as Album, DateAdded FROM " +
                    "Requests order by Artist", JukeboxDBConnection);
                // Columns are created from the filled table, so the column loop and the
                // index-based settings below must come after this call.
                GetRequestsData(selectCommand);

                // Nothing was ever loaded (the error has been shown): there are no columns to set up.
                if (this.gvRequests.Columns.Count == 0) return;
                // Attached only once the columns exist; the handler reads each column's header
                // BackColor, which the loop below sets.
                gvRequests.CustomDrawColumnHeader += gvRequests_CustomDrawColumnHeader;
                
                foreach (GridColumn thisColumn in gvRequests.Columns)
                {
                    thisColumn.AppearanceHeader.BackColor = (Color.FromArgb(intRedHex, intGreenHex, intBlueHex));
                    thisColumn.AppearanceHeader.BorderColor = Color.Black;
                    thisColumn.AppearanceCell.Options.UseBorderColor = true;
                    thisColumn.AppearanceCell.BorderColor = Color.Black;
                }

            // Indexes follow the SELECT order: 0 UniqueID, 1 Song, 2 Artist, 3 Album, 4 DateAdded.
            gvRequests.Columns[0].Visible = false; //UniqueID
            gvRequests.Columns[1].Width = 150; //Song
            gvRequests.Columns[4].Width = 50; //Date
            gvRequests.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvRequests.Columns[2].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvRequests.Columns[3].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvRequests.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            
            // Nothing looks focused until the user clicks a row; gvRequests_RowClick turns these
            // options back on.
            gvRequests.OptionsView.ShowIndicator = false;
            gvRequests.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvRequests.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvRequests.OptionsSelection.EnableAppearanceHideSelection = false;
            gvRequests.FocusRectStyle = DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Only SqlException is caught. When it is raised, the message is shown and bsRequests
        /// keeps its earlier DataSource; on the first load that leaves the grid with no columns,
        /// which is the case PopulateRequestGrid checks for.
        /// </summary>
        private void GetRequestsData(SqlCommand selectCommand)
        {
            try
            {
                //Call the constructor of the SqlDataAdapter and pass it the selectCommand
                daRequests = new SqlDataAdapter(selectCommand);
                //Create a SqlCommandBuilder object -this automatically
                //generates INSERT, UPDATE and DELETE commands based on the SELECT command
                var cmdb = new SqlCommandBuilder(daRequests);
                // A fresh table is created for every load, so columns from an earlier result never
                // mix with the new ones.
                dtRequests = new DataTable();
                //Set the local,of the DataTable object to fix a known problem
                //Then you call the Fill method of the data adapter.  This both runs the
                //SELECT command and places the results it returns, into the memory-based table.
                dtRequests.Locale = CultureInfo.InvariantCulture;
                daRequests.Fill(dtRequests);

                //Set your BindingSource's DataSource property to the
                //source of the data in the grid
                bsRequests.DataSource = dtRequests;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// Draws each header without the default painter: a 3D border around the full bounds, then
        /// a gradient from the column's header colours inset by one pixel so the border stays
        /// visible, then the caption and any inner elements such as sort or filter glyphs. Headers
        /// with no column (the empty area) are left to default drawing.
        /// </summary>
        private void gvRequests_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(b, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            // Setting Handled stops the grid from painting the header again over this drawing.
            e.Handled = true;
        }

        private void gvRequests_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 means no glyph is drawn in the row indicator.
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Draws the cell text with the cell's appearance, then a one-pixel black border; Handled
        /// stops the default cell painting.
        /// </summary>
        private void gvRequests_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (var pen = new Pen(Color.Black, 1))
            {
                Rectangle rect = e.Bounds;
                // A one-pixel pen drawing a rectangle reaches one pixel past its width and height,
                // so shrinking by one keeps the border inside the cell; for a 100 by 52 cell the
                // rectangle is 99 by 51.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }
            e.Handled = true;
        }
        
        private void gvRequests_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The handle -999997 is the auto-filter row's handle; an empty filter cell there shows
            // a prompt in place of blank text.
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDeleteRequest_Click(object sender, EventArgs e)
        {
            // Multi-select is on, so every selected row is removed from the bound table and marked
            // deleted; Update then sends a DELETE for each of those rows through the commands
            // built by SqlCommandBuilder.
            gvRequests.DeleteSelectedRows();
            daRequests.Update(dtRequests);
        }

        private void gvRequests_RowClick(object sender, RowClickEventArgs e)
        {
            // Restores the focus look that PopulateRequestGrid switched off, so it appears from
            // the first click on a row onward.
            gvRequests.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvRequests.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvRequests.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Selecting every row first makes DeleteSelectedRows mark the whole table deleted, so
            // Update removes every loaded request from the database.
            gvRequests.SelectAll();
            gvRequests.DeleteSelectedRows();
            daRequests.Update(dtRequests);
        }

        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            using (var saveFile = new SaveFileDialog())
            {
                saveFile.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                // Any result other than Cancel goes on to export, using the name and extension
                // from the dialog.
                if (saveFile.ShowDialog() != DialogResult.Cancel)
                {
                    var exportFilePath = saveFile.FileName;
                    // Extension includes the leading dot, in lower case whatever was typed in the
                    // dialog. A name like "x.htm" matches no case, and nothing is written.
                    string fileExtenstion = new FileInfo(exportFilePath).Extension.ToLowerInvariant();

                    // Each known extension calls the grid's matching export method for that
                    // format; the file is written from the grid view rather than from the table.
                    switch (fileExtenstion)
                    {
                        case ".xls":
                            gvRequests.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            gvRequests.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            gvRequests.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            gvRequests.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            gvRequests.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            gvRequests.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            gvRequests.ExportToCsv(exportFilePath);
                            break;
                    }
                }
            }
        }
    }
}
