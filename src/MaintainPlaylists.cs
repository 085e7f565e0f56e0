/*
 * Shows the rows of the PlaylistMaster table in a full-screen DevExpress grid and lets the user
 * remove one playlist or all of them, or export the grid to a file. On Load the form sizes itself
 * to the working area, takes its colours from GetColorScheme, sets up the grid and alert popup,
 * then loads the data. Rows flow from a SqlDataAdapter into dtPlaylists, then through bsPlaylists
 * into the grid. Each delete button first sets strPlaylistSelected, then runs the DeletePlaylist
 * stored procedure through spdDeletePlaylist. It then removes rows from the grid and calls the
 * adapter's Update, so that order of calls must be kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.IO;

namespace DjJoox
{
    public class MaintainPlaylists : Form
    {
        /// <summary>
        /// Working-area size, read as text and parsed back to int. It is used only in
        /// MaintainPlaylists_Load to size the form.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        //Main Screen Colors
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        /// <summary>
        /// The dark triple paints odd rows. The triple above paints even rows, the empty grid area
        /// and the column headers. All six are copied in GetColorScheme and must be set before
        /// GridSettings reads them.
        /// </summary>
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Value sent to the stored procedure: either a trimmed playlist name or "*All". It keeps
        /// its last value between clicks, so each delete handler sets it before calling
        /// spdDeletePlaylist.
        /// </summary>
        string strPlaylistSelected;
        int intPlaylistRowHandle;

        /// <summary>
        /// GetPlaylistData replaces this table rather than refilling it, so the instance created
        /// here is only used until the first load.
        /// </summary>
        public DataTable dtPlaylists = new DataTable();

        /// <summary>
        /// Sits between the table and the grid. The grid always binds to this object, and
        /// GetPlaylistData points it at each new table.
        /// </summary>
        BindingSource bsPlaylists = new BindingSource();

        public SqlConnection JukeboxDBConnection = new SqlConnection();
        /// <summary>
        /// Replaced on each load. The SqlCommandBuilder attached in GetPlaylistData lets Update
        /// turn rows deleted in dtPlaylists into database deletes.
        /// </summary>
        SqlDataAdapter daPlaylists = new SqlDataAdapter();
        public SqlCommand Playlistscommand;

        private Panel pnlBackground;
        private GridControl gcMaintainPlaylists;
        private GridView gvMaintainPlaylists;
        private Button btnBack;
        private Button btnDeleteAll;
        private Button btnDeletePlaylist;
        private AlertControl acMessage;
        private Button btnExportGrid;
        private IContainer components = null;

        public MaintainPlaylists()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: GetColorScheme must run before GridSettings and PopulatePlaylistGrid,
        /// which read the colour fields. If it ran later, every Color.FromArgb call would get zeros
        /// and paint black.
        /// </summary>
        private void MaintainPlaylists_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";

            // The form fills the working area, not the whole screen. With the control box removed,
            // the Back button is the on-screen way to close it.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);

            GetColorScheme();

            GridSettings();

            AlertControlSettings();

            PopulatePlaylistGrid();
        }

        private void GetColorScheme()
        {
            // Fields are read only after GetColors has run on the helper.
            GetColorScheme clsColorScheme = new GetColorScheme();
            clsColorScheme.GetColors();

            bmOuterBackground = clsColorScheme.bmOuterBackground;
            bmInnerBackground = clsColorScheme.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = clsColorScheme.intRedHex;
            intGreenHex = clsColorScheme.intGreenHex;
            intBlueHex = clsColorScheme.intBlueHex;
            intDarkRedHex = clsColorScheme.intDarkRedHex;
            intDarkGreenHex = clsColorScheme.intDarkGreenHex;
            intDarkBlueHex = clsColorScheme.intDarkBlueHex;
        }

        /// <summary>
        /// Several focus options are turned on here, then turned off in PopulatePlaylistGrid once
        /// data loads, and turned on again by RowClick. As a result, focus highlighting appears
        /// only after a row is clicked.
        /// </summary>
        public void GridSettings()
        {
            gvMaintainPlaylists.OptionsView.ShowIndicator = true;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceHideSelection = true;
            // MultiSelect lets SelectAll in btnDeleteAll_Click select every row, so
            // DeleteSelectedRows removes them all.
            gvMaintainPlaylists.OptionsSelection.MultiSelect = true;
            gvMaintainPlaylists.OptionsBehavior.Editable = false;
            gvMaintainPlaylists.RowHeight = 52;
            gvMaintainPlaylists.ColumnPanelRowHeight = 52;
            gvMaintainPlaylists.OptionsView.ShowGroupPanel = false;

            //formats the form
            gvMaintainPlaylists.BorderStyle = BorderStyles.Flat; //makes the form completely flat
            gvMaintainPlaylists.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15); //sets the heading font
            gvMaintainPlaylists.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvMaintainPlaylists.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192); ;
            gvMaintainPlaylists.Appearance.SelectedRow.Options.UseBackColor = true;
            gvMaintainPlaylists.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvMaintainPlaylists.Appearance.Row.Font = new Font("Segoe UI", 15); //sets the body font
            gvMaintainPlaylists.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvMaintainPlaylists.OptionsFind.SearchInPreview = true;
            // The auto filter row is shown, and CustomColumnDisplayText puts a prompt in its empty
            // cells. Column filter menus and the filter panel stay hidden.
            gvMaintainPlaylists.OptionsView.ShowAutoFilterRow = true;
            gvMaintainPlaylists.OptionsCustomization.AllowFilter = false;
            gvMaintainPlaylists.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            //Format the gridview
            gvMaintainPlaylists.OptionsView.EnableAppearanceEvenRow = true; //sets only color
            gvMaintainPlaylists.Appearance.EvenRow.Font = new Font("Segoe UI", 15); ; //sets the body font
            gvMaintainPlaylists.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvMaintainPlaylists.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvMaintainPlaylists.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvMaintainPlaylists.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            gvMaintainPlaylists.OptionsView.EnableAppearanceOddRow = true;
            gvMaintainPlaylists.Appearance.OddRow.Font = new Font("Segoe UI", 15); ; //sets the body font
            gvMaintainPlaylists.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvMaintainPlaylists.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvMaintainPlaylists.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvMaintainPlaylists.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }

        public void AlertControlSettings()
        {
            // AutoFormDelay is in milliseconds, so each popup closes after two seconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Binds the grid to bsPlaylists before loading, so the grid builds its columns from the
        /// table that GetPlaylistData attaches. The header-drawing handler is attached here, so if
        /// the load fails the default headers are left in place.
        /// </summary>
        public void PopulatePlaylistGrid()
        {
            // Empties the current table before GetPlaylistData builds a new one.
            dtPlaylists.Clear();
            gcMaintainPlaylists.DataSource = bsPlaylists;

            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            SqlCommand command = new SqlCommand("Select PlaylistNumber, PlaylistName From PlaylistMaster order by PlaylistName", JukeboxDBConnection);
            GetPlaylistData(command);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvMaintainPlaylists.Columns.Count == 0) return;

            #region Datagrid Formatting

            gvMaintainPlaylists.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvMaintainPlaylists_CustomDrawColumnHeader);
            foreach (GridColumn GridColumnPlaylist in gvMaintainPlaylists.Columns)
            {
                GridColumnPlaylist.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                GridColumnPlaylist.AppearanceHeader.BorderColor = System.Drawing.Color.Black;
                GridColumnPlaylist.AppearanceCell.Options.UseBorderColor = true;
                GridColumnPlaylist.AppearanceCell.BorderColor = System.Drawing.Color.Black;
            }
            // Columns are reached by index, so this depends on the select order: 0 is
            // PlaylistNumber and 1 is PlaylistName.
            gvMaintainPlaylists.Columns[0].Visible = false;
            gvMaintainPlaylists.Columns[1].Caption = "Playlist";

            // Hides the indicator column and the focus highlight after loading, so no row looks
            // chosen until one is clicked.
            gvMaintainPlaylists.OptionsView.ShowIndicator = false;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceHideSelection = false;
            gvMaintainPlaylists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gvMaintainPlaylists.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;

            #endregion

        }

        /// <summary>
        /// Fill opens and closes the adapter's connection itself. On a SqlException only a message
        /// is shown: the new empty table is kept, but bsPlaylists still points at the earlier one.
        /// Other exception types propagate to the caller.
        /// </summary>
        private void GetPlaylistData(SqlCommand selectCommand)
        {
            try
            {
                //Formats the data grid to what we need
                daPlaylists = new SqlDataAdapter(selectCommand);
                // The builder is never read again, but it stays attached to the adapter. It
                // generates the delete command that daPlaylists.Update uses.
                SqlCommandBuilder builder = new SqlCommandBuilder(daPlaylists);

                this.dtPlaylists = new DataTable();
                this.dtPlaylists.Locale = System.Globalization.CultureInfo.InvariantCulture;
                daPlaylists.Fill(this.dtPlaylists);
                this.bsPlaylists.DataSource = this.dtPlaylists;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// Runs for every header. A null Column is the empty header area right of the last column
        /// and is left to default drawing. For real columns it draws a 3D border, fills the inside
        /// one pixel smaller with the header colour, then the caption and inner elements such as
        /// sort glyphs. Handled stops the default painting.
        /// </summary>
        private void gvMaintainPlaylists_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle rect = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(rect, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, rect);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        private void gvMaintainPlaylists_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Clearing the image index removes the focus glyph from the indicator. The indicator
            // column is hidden once data has loaded.
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Fills the background in the row's colour and draws the text and a one-pixel black cell
        /// border itself, replacing the default cell painting.
        /// </summary>
        private void gvMaintainPlaylists_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            // Uses the row appearance, so the even/odd colours from GridSettings fill the cell.
            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle rect = e.Bounds;
                // DrawRectangle with a one-pixel pen puts the right and bottom edges at x+Width
                // and y+Height. For a cell 100 wide at x 0, shrinking the width puts the edge at
                // 99, inside the cell.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }
            e.Handled = true;
        }

        private void gvMaintainPlaylists_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the auto filter row with no typed value gets the prompt; every other cell keeps
            // its normal text.
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Turns the focus appearance back on after PopulatePlaylistGrid switched it off.
        /// </summary>
        private void gvMaintainPlaylists_RowClick(object sender, RowClickEventArgs e)
        {
            //Used when you want to select the entire row
            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedCell = true;

            //Used to give it the dotted lines base on the appearacefocuscell
            gvMaintainPlaylists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;

            gvMaintainPlaylists.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        private void btnDeletePlaylist_Click(object sender, EventArgs e)
        {
            intPlaylistRowHandle = gvMaintainPlaylists.FocusedRowHandle;
            //Can't pass a negative row handle to the datatable. With no data row focused nothing is
            //deleted: the name of an earlier delete, or "*All", is not sent again.
            if (intPlaylistRowHandle >= 0)
            {
                strPlaylistSelected = gvMaintainPlaylists.GetRowCellValue(intPlaylistRowHandle, "PlaylistName").ToString().Trim();
            }
            else return;

            // The stored procedure runs first. If it throws, the grid rows stay and no success
            // alert is shown.
            spdDeletePlaylist();
            // Removing rows in the grid marks them deleted in dtPlaylists through the binding
            // source. Update then sends those deletes through the builder's command.
            gvMaintainPlaylists.DeleteSelectedRows();
            daPlaylists.Update(dtPlaylists);
            acMessage.Show(this, "Success", "Playlist has been deleted.");
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            //supplies the deletion stored procedure with the All argument
            strPlaylistSelected = "*All";

            spdDeletePlaylist();
            gvMaintainPlaylists.SelectAll();
            gvMaintainPlaylists.DeleteSelectedRows();
            daPlaylists.Update(dtPlaylists);
            acMessage.Show(this, "Success", "Playlists have been deleted.");
        }

        /// <summary>
        /// Opens a new connection on each call and runs DeletePlaylist with strPlaylistSelected as
        /// its only parameter. The finally block closes the connection even when ExecuteNonQuery
        /// throws. Exceptions are not caught here, so they reach the calling click handler.
        /// </summary>
        public void spdDeletePlaylist()
        {
            SqlConnection connection = null;
            try
            {
                connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                connection.Open();
                SqlCommand command = new SqlCommand("DeletePlaylist", connection);
                command.CommandType = CommandType.StoredProcedure;
                // A Char parameter of size 25 sends at most 25 characters, and shorter values are
                // space-padded by the char type. "*All" is four characters.
                command.Parameters.Add("@PlaylistSelected", SqlDbType.Char, 25);
                command.Parameters["@PlaylistSelected"].Value = strPlaylistSelected;
                command.ExecuteNonQuery();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                // Anything but Cancel continues, so the file name is used as the user chose it.
                if (saveDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = saveDialog.FileName;
                    // Extension includes the dot: a name ending "List.PDF" gives ".PDF", which is
                    // lowered to ".pdf" and goes to ExportToPdf.
                    string fileExtenstion = new FileInfo(exportFilePath).Extension;

                    // Matching ignores case. An extension that is not listed writes no file.
                    switch (fileExtenstion.ToLowerInvariant())
                    {
                        case ".xls":
                            gvMaintainPlaylists.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            gvMaintainPlaylists.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            gvMaintainPlaylists.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            gvMaintainPlaylists.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            gvMaintainPlaylists.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            gvMaintainPlaylists.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            gvMaintainPlaylists.ExportToCsv(exportFilePath);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The components container holds the alert control. The base call disposes the panel, grid
        /// and buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1006 by 680 panel holding the grid and four buttons, and wires the click,
        /// grid and Load handlers. The panel is anchored only to the top, so when Load widens the
        /// form it keeps its size and stays horizontally centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnExportGrid = new System.Windows.Forms.Button();
            this.btnDeletePlaylist = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcMaintainPlaylists = new DevExpress.XtraGrid.GridControl();
            this.gvMaintainPlaylists = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintainPlaylists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintainPlaylists)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnExportGrid);
            this.pnlBackground.Controls.Add(this.btnDeletePlaylist);
            this.pnlBackground.Controls.Add(this.btnDeleteAll);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcMaintainPlaylists);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // btnExportGrid
            // 
            this.btnExportGrid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportGrid.Location = new System.Drawing.Point(914, 619);
            this.btnExportGrid.Name = "btnExportGrid";
            this.btnExportGrid.Size = new System.Drawing.Size(80, 50);
            this.btnExportGrid.TabIndex = 4;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // btnDeletePlaylist
            // 
            this.btnDeletePlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeletePlaylist.Location = new System.Drawing.Point(720, 619);
            this.btnDeletePlaylist.Name = "btnDeletePlaylist";
            this.btnDeletePlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnDeletePlaylist.TabIndex = 2;
            this.btnDeletePlaylist.Text = "Remove playlist";
            this.btnDeletePlaylist.UseVisualStyleBackColor = true;
            this.btnDeletePlaylist.Click += new System.EventHandler(this.btnDeletePlaylist_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(817, 619);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteAll.TabIndex = 3;
            this.btnDeleteAll.Text = "Remove all";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(7, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcMaintainPlaylists
            // 
            this.gcMaintainPlaylists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcMaintainPlaylists.Location = new System.Drawing.Point(10, 11);
            this.gcMaintainPlaylists.MainView = this.gvMaintainPlaylists;
            this.gcMaintainPlaylists.Name = "gcMaintainPlaylists";
            this.gcMaintainPlaylists.Size = new System.Drawing.Size(985, 600);
            this.gcMaintainPlaylists.TabIndex = 0;
            this.gcMaintainPlaylists.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaintainPlaylists});
            // 
            // gvMaintainPlaylists
            // 
            this.gvMaintainPlaylists.GridControl = this.gcMaintainPlaylists;
            this.gvMaintainPlaylists.Name = "gvMaintainPlaylists";
            this.gvMaintainPlaylists.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvMaintainPlaylists_RowClick);
            this.gvMaintainPlaylists.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvMaintainPlaylists_CustomDrawRowIndicator);
            this.gvMaintainPlaylists.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvMaintainPlaylists_CustomDrawCell);
            this.gvMaintainPlaylists.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMaintainPlaylists_CustomColumnDisplayText);
            // 
            // MaintainPlaylists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MaintainPlaylists";
            this.Text = "MaintainPlaylists";
            this.Load += new System.EventHandler(this.MaintainPlaylists_Load);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintainPlaylists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintainPlaylists)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
