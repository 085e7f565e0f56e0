/*
 * Lists song-history rows for a chosen date range in a DevExpress grid, and lets the user remove
 * the selected rows or all of them and export the grid to a file. Load sizes the form to the
 * screen's working area, then reads the colour scheme, sets up the grid and the alert popup, and
 * fills the grid, in that order, because the grid setup and the fill both read the colour fields.
 * PopulateSongGrid builds a stored-procedure command from the two pickers, and GetSongsData runs
 * it into a new DataTable bound through bsSongs. The delete buttons remove rows from that table,
 * push them back through the same adapter and then reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    public partial class MaintainSongHistory : Form
    {
        /// <summary>
        /// Working-area size, read once at load and used only to size the form.
        /// </summary>
        private int intScreenHeight, intScreenWidth;
        private string strWorkingAreaHeight, strWorkingAreaWidth;
        private Size formsize;
        public Bitmap bmOuterBackground, bmInnerBackground;
        /// <summary>
        /// Components of the light colour (empty grid area, even rows, column headers), filled by
        /// GetColorScheme.
        /// </summary>
        private int intRedHex, intGreenHex, intBlueHex;
        /// <summary>
        /// Components of the dark colour used for odd grid rows.
        /// </summary>
        private int intDarkRedHex, intDarkGreenHex, intDarkBlueHex;
        /// <summary>
        /// Rows in the grid after the last reload, shown in lblNumberOfSongsSelected.
        /// </summary>
        private int intTotalRowCount;
        /// <summary>
        /// Date texts sent as the stored procedure's parameters on the last reload.
        /// </summary>
        private string strFromDate, strToDate;

        /// <summary>
        /// Rebuilt on every call to PopulateSongGrid.
        /// </summary>
        public SqlCommand cmdGetSongHistory = new SqlCommand();
        /// <summary>
        /// Stays bound to gcSongs; GetSongsData swaps the table behind it, so the grid follows each
        /// reload.
        /// </summary>
        BindingSource bsSongs = new BindingSource();
        /// <summary>
        /// Must be the adapter that filled dtSongs, because the delete handlers call its Update on
        /// that same table.
        /// </summary>
        SqlDataAdapter daSongs = new SqlDataAdapter();
        DataTable dtSongs = new DataTable();
        SqlConnection JukeboxDBConnection = new SqlConnection();

        public MaintainSongHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The colour scheme is read before GridSettings and PopulateSongGrid, which both build
        /// colours from its fields.
        /// </summary>
        private void MaintainSongHistory_Load(object sender, EventArgs e)
        {
            this.Text = ("Dj Joox  (" + this.Name + ")");

            this.strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            this.strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            // Sized to the working area, placed at the top-left corner, with no close, minimise or
            // maximise buttons, so Back is the form's own way out.
            this.formsize = this.Size;
            this.formsize.Width = intScreenWidth;
            this.formsize.Height = intScreenHeight;
            this.Size = formsize;

            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);

            this.GetColorScheme();
            this.GridSettings();
            this.AlertControlSettings();
            this.PopulateSongGrid();
        }

        /// <summary>
        /// GetColors is called before any field of the helper is read; the fields are copied here
        /// for later use in grid colours.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme GetColorScheme = new GetColorScheme ();
            GetColorScheme.GetColors();
            this.bmOuterBackground = GetColorScheme.bmOuterBackground;
            this.bmInnerBackground = GetColorScheme.bmInnerBackground;
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlBackground.BackgroundImage = bmInnerBackground;
            this.pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;
            this.intRedHex = GetColorScheme.intRedHex;
            this.intGreenHex = GetColorScheme.intGreenHex;
            this.intBlueHex = GetColorScheme.intBlueHex;
            this.intDarkRedHex = GetColorScheme.intDarkRedHex;
            this.intDarkGreenHex = GetColorScheme.intDarkGreenHex;
            this.intDarkBlueHex = GetColorScheme.intDarkBlueHex;
        }

        /// <summary>
        /// The grid is read-only with multi-select, so one Remove song press can delete several
        /// rows. Even and odd rows alternate between the light and dark colours.
        /// </summary>
        public void GridSettings()
        {
            this.gvSongs.OptionsView.ShowIndicator = true;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gvSongs.OptionsSelection.EnableAppearanceHideSelection = true;
            this.gvSongs.OptionsSelection.MultiSelect = true;
            this.gvSongs.OptionsBehavior.Editable = false;
            this.gvSongs.RowHeight = 52;
            this.gvSongs.ColumnPanelRowHeight = 52;
            this.gvSongs.OptionsView.ShowGroupPanel = false;
            this.gvSongs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvSongs.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.gvSongs.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            this.gvSongs.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            this.gvSongs.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvSongs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
             
            this.gvSongs.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15F);            
            this.gvSongs.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            this.gvSongs.OptionsFind.SearchInPreview = true;
            // An auto-filter row stays, while header filter menus and the filter panel are turned
            // off.
            this.gvSongs.OptionsView.ShowAutoFilterRow = true;
            this.gvSongs.OptionsCustomization.AllowFilter = false;
            this.gvSongs.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            this.gvSongs.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSongs.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.gvSongs.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            this.gvSongs.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSongs.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvSongs.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            this.gvSongs.OptionsView.EnableAppearanceOddRow = true;
            this.gvSongs.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.gvSongs.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            this.gvSongs.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSongs.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvSongs.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }


        public void AlertControlSettings()
        {
            // Each alert closes on its own after 2000 milliseconds.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.acMessage.AllowHotTrack = false;
        }


        /// <summary>
        /// Reloads the grid for the picked dates and styles the columns, which exist only once data
        /// is bound. Called at load, on Refresh History and after each delete.
        /// </summary>
        public void PopulateSongGrid()
        {
            // Clears the old table before GetSongsData binds a new one.
            this.dtSongs.Clear();
            // The yyyy/MM/dd text is sent as the stored procedure's date parameters. The invariant
            // culture keeps the "/" separator and the Gregorian calendar on every machine, as the
            // SongHistory table keeps its dates.
            strFromDate = this.dtpFromDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            strToDate = this.dtpToDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            this.gcSongs.DataSource = this.bsSongs;
            // A new connection each call; SqlDataAdapter.Fill opens a closed connection and closes
            // it again.
            this.JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            this.cmdGetSongHistory = new SqlCommand("dbo.GetSongHistory", JukeboxDBConnection);
            this.cmdGetSongHistory.CommandType = CommandType.StoredProcedure;
            // The dates go in as text; the format keeps only the day, so a picker set at 3:45 PM
            // sends just its date.
            cmdGetSongHistory.Parameters.AddWithValue("@FromDate", strFromDate);
            cmdGetSongHistory.Parameters.AddWithValue("@ToDate", strToDate);
            this.GetSongsData(cmdGetSongHistory);
            // Removing before adding keeps exactly one subscription however many times the grid is
            // reloaded.
            this.gvSongs.CustomDrawColumnHeader -= new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);
            this.gvSongs.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);

             // Header BackColor set here is what gvSongs_CustomDrawColumnHeader fills each header
             // with.
             foreach (DevExpress.XtraGrid.Columns.GridColumn c in this.gvSongs.Columns)
			{
				c.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);				
				c.AppearanceHeader.BorderColor = Color.Black;
				c.AppearanceCell.Options.UseBorderColor = true;
				c.AppearanceCell.BorderColor = Color.Black;
			}

            // These undo the GridSettings focus options so no row looks selected after a reload,
            // until gvSongs_Click turns focus drawing back on.
            this.gvSongs.OptionsView.ShowIndicator = false;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSongs.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            
            // Columns are picked by position, so this needs at least ten columns from
            // dbo.GetSongHistory in a fixed order; a changed column list would hide or size the
            // wrong ones.
            this.gvSongs.Columns[0].Visible = false;
            this.gvSongs.Columns[4].Visible = false;
            this.gvSongs.Columns[6].Visible = false;
            this.gvSongs.Columns[7].Visible = false;
            this.gvSongs.Columns[8].Visible = false;
            this.gvSongs.Columns[9].Visible = false;

            this.gvSongs.Columns[1].Width = 150;
            this.gvSongs.Columns[5].Width = 50;
            this.gvSongs.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvSongs.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvSongs.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvSongs.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // Counted after the reload, so the label matches what the fill returned.
            intTotalRowCount = this.gcSongs.MainView.DataRowCount;
            this.lblNumberOfSongsSelected.Text = Convert.ToString(intTotalRowCount);
        }

        /// <summary>
        /// A new adapter and table each call. The command builder is attached so that Update can
        /// derive its delete command from the select command.
        /// </summary>
        private void GetSongsData(SqlCommand selectCommand)
        {
            this.daSongs = new SqlDataAdapter(selectCommand);
            SqlCommandBuilder commandBuilder = new SqlCommandBuilder(this.daSongs);
            this.dtSongs = new DataTable();
            this.dtSongs.Locale = System.Globalization.CultureInfo.InvariantCulture;
            this.daSongs.Fill(this.dtSongs);
            this.bsSongs.DataSource = this.dtSongs;
        }

        /// <summary>
        /// Replaces default header drawing: a 3D border, a gradient fill inset by one pixel so the
        /// border stays visible, then the caption and inner elements such as sort glyphs.
        /// </summary>
        private void gvSongs_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Skips the header area that has no column.
            if (e.Column == null) return;

            Rectangle bounds = e.Bounds;

            System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            System.Drawing.Brush brush = e.Cache.GetGradientBrush(bounds, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            bounds.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, bounds);

            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {

                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }

            // Stops the grid from drawing the header again over this one.
            e.Handled = true;
        }

        /// <summary>
        /// Brings back the focused-row look that PopulateSongGrid switched off.
        /// </summary>
        private void gvSongs_Click(object sender, EventArgs e)
        {
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;            
        }

        private void gvSongs_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 leaves the row indicator without its glyph.
            e.Info.ImageIndex = -1;
        }

        private void gvSongs_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle bounds = e.Bounds;             
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);

            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle rect = e.Bounds;
                rect.Width = rect.Width - 1;
                rect.Height = rect.Height - 1;
                e.Graphics.DrawRectangle(pen, rect);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Shows a prompt in the auto-filter row cells while they hold no filter value.
        /// </summary>
        private void gvSongs_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "< position to.....>";
            }
        }


        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefreshHistory_Click(object sender, EventArgs e)
        {
            this.PopulateSongGrid();
        }

        /// <summary>
        /// DeleteSelectedRows marks the selected rows as deleted in dtSongs, and Update sends those
        /// deletions to the database before the reload. With nothing selected, nothing is deleted
        /// but the alert still shows. If Update throws, the reload and alert are skipped.
        /// </summary>
        private void btnDeleteSong_Click(object sender, EventArgs e)
        {
            this.gvSongs.DeleteSelectedRows();
            this.daSongs.Update(dtSongs);
            this.PopulateSongGrid();

            this.acMessage.Show(this, "Success", "Changes have been saved.");
        }

        /// <summary>
        /// Selects every row, then removes them the same way as btnDeleteSong_Click.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            this.gvSongs.SelectAll();
            this.gvSongs.DeleteSelectedRows();
            this.daSongs.Update(dtSongs);
            this.PopulateSongGrid();

            this.acMessage.Show(this, "Success", "Changes have been saved.");

        }

        /// <summary>
        /// The export format follows the chosen file's extension. An extension outside the switch
        /// writes no file and shows no message.
        /// </summary>
        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = saveFileDialog.FileName;
                    // The extension is matched in lower case, so ".XLS" is written as ".xls" is.
                    string fileExtenstion = new System.IO.FileInfo(exportFilePath).Extension.ToLowerInvariant();

                    switch (fileExtenstion)
                    {
                        case ".xls":
                            gvSongs.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            gvSongs.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            gvSongs.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            gvSongs.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            gvSongs.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            gvSongs.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            gvSongs.ExportToCsv(exportFilePath);
                            break;
                        default:
                            break;
                    }
                }
            }
        }    
    }
}
