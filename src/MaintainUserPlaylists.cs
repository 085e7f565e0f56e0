/*
 * Shows the rows of UserPlaylistMaster in a grid and lets the user remove one playlist or all of
 * them, export the grid to a file, or close the form. The Load handler runs a fixed sequence: it
 * sizes the form to the working area, loads the colour scheme, styles the grid and alerts, and
 * finally queries the database. Each delete runs in two stages. First the rows are deleted in the
 * shared DataTable and written back through the shared adapter. Then the DeleteUserPlaylist stored
 * procedure is called with the name held in strUserPlaylistSelected. dtUserPlaylists,
 * daUserPlaylists and bsUserPlaylists are replaced or repointed on each fetch, so a delete always
 * acts on the adapter and table from the latest fetch.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DjJoox
{
    public partial class MaintainUserPlaylists : Form
    {
 
        // Internal variables
        private System.Int32 intScreenHeight;
        /// <summary>
        /// Working-area height as text; the Load handler parses it straight back into
        /// intScreenHeight, e.g. a height of 1040 becomes "1040" and then 1040 again.
        /// </summary>
        private System.String strWorkingAreaHeight;
        private System.Int32 intScreenWidth;
        private System.String strWorkingAreaWidth;
        /// <summary>
        /// Size is a struct, so the form's size is copied here, changed, and assigned back to take
        /// effect.
        /// </summary>
        private System.Drawing.Size formsize;
        public System.Drawing.Bitmap bmOuterBackground;
        public System.Drawing.Bitmap bmInnerBackground;
        /// <summary>
        /// Colour components copied from GetColorScheme; the light set colours headers, even rows
        /// and the empty grid area, and the dark set colours odd rows.
        /// </summary>
        private System.Int32 intRedHex;
        private System.Int32 intGreenHex;
        private System.Int32 intBlueHex;
        private System.Int32 intDarkRedHex;
        private System.Int32 intDarkGreenHex;
        private System.Int32 intDarkBlueHex;
        /// <summary>
        /// Parameter for the DeleteUserPlaylist stored procedure: either the trimmed UserName of
        /// the focused row or the marker "*All".
        /// </summary>
        private System.String strUserPlaylistSelected;
        private System.Int32 intUserPlaylistRowHandle;
        public SqlCommand UserPlaylistscommand;


        // Standard Data Controls
        System.Windows.Forms.BindingSource bsUserPlaylists = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Replaced on every fetch; its SqlCommandBuilder-generated delete command is what Update
        /// uses in the two delete handlers.
        /// </summary>
        System.Data.SqlClient.SqlDataAdapter daUserPlaylists = new System.Data.SqlClient.SqlDataAdapter();
        public System.Data.DataTable dtUserPlaylists = new System.Data.DataTable();
        /// <summary>
        /// Replaced in PopulatePlaylistGrid and not opened here; the data adapter opens the closed
        /// connection for Fill and closes it again.
        /// </summary>
        public SqlConnection JukeboxDBConnection = new SqlConnection();
 
        public MaintainUserPlaylists()
        {
            InitializeComponent();
        }
 
        private void MaintainUserPlaylists_Load(object sender, EventArgs e)
        {
 
            // With the form's Name this gives "Dj Joox  (MaintainUserPlaylists)", with two spaces,
            // because both literals contribute one.
            this.Text = "Dj Joox " + " (" + this.Name + ")";

            // Get Screen Height & Width
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
 
            // Format Form
            formsize = this.Size;
            // The form fills the working area, which excludes the taskbar, and the Location set
            // below pins it to the top-left corner.
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            // Hiding the caption buttons leaves Back as the on-form way to close this view.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
 
            // Get and load background color
            this.GetColorScheme();

            // Set up Gridview
            GridSettings();

            // Set up Alert controls
            AlertControlSettings();

            // Populate User Playlist grid
            PopulatePlaylistGrid();

        }
 
        //*************************
        // Color scheme
        //*************************
        private void GetColorScheme()
        {
            // Its GetColors call fills the object's bitmap and colour fields, which are read only
            // after that call returns.
            GetColorScheme objGetColorScheme = new GetColorScheme();

            objGetColorScheme.GetColors();

            bmOuterBackground = objGetColorScheme.bmOuterBackground;
            bmInnerBackground = objGetColorScheme.bmInnerBackground;

            // The outer bitmap is stretched behind the whole form and the inner one behind the
            // panel that holds the grid and buttons.
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = objGetColorScheme.intRedHex;
            intGreenHex = objGetColorScheme.intGreenHex;
            intBlueHex = objGetColorScheme.intBlueHex;
            intDarkRedHex = objGetColorScheme.intDarkRedHex;
            intDarkGreenHex = objGetColorScheme.intDarkGreenHex;
            intDarkBlueHex = objGetColorScheme.intDarkBlueHex;
        }

        //*************************
        // Format gridview
        //*************************
        public void GridSettings()
        {
            //*************************
            // Gridview Behavior
            //*************************
            gvMaintainUserPlaylists.OptionsView.ShowIndicator = true;
            // Focus appearance is switched on here, switched off again once data is loaded, and
            // restored by the first row click.
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceHideSelection = true;
            // Multi-select lets SelectAll and DeleteSelectedRows act on many rows at once.
            gvMaintainUserPlaylists.OptionsSelection.MultiSelect = true;
            gvMaintainUserPlaylists.OptionsBehavior.Editable = false;
            gvMaintainUserPlaylists.RowHeight = 52;
            gvMaintainUserPlaylists.ColumnPanelRowHeight = 52;
            gvMaintainUserPlaylists.OptionsView.ShowGroupPanel = false;
            gvMaintainUserPlaylists.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            //*************************
            // Gridview Header
            //*************************
            gvMaintainUserPlaylists.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15F);
            // Pale yellow (255, 255, 192) marks both the focused and the selected rows.
            gvMaintainUserPlaylists.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvMaintainUserPlaylists.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvMaintainUserPlaylists.Appearance.SelectedRow.Options.UseBackColor = true;


            gvMaintainUserPlaylists.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            //*************************
            // Gridview Rows
            //*************************
            gvMaintainUserPlaylists.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15F);
            // The area below the last row is painted in the same light colour as the even rows.
            gvMaintainUserPlaylists.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            //*************************
            // Gridview Find Panel
            //*************************
            gvMaintainUserPlaylists.OptionsFind.SearchInPreview = true;
            // The auto filter row stays visible for typing a position, while column filter menus
            // and the filter panel are turned off.
            gvMaintainUserPlaylists.OptionsView.ShowAutoFilterRow = true;
            gvMaintainUserPlaylists.OptionsCustomization.AllowFilter = false;
            gvMaintainUserPlaylists.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            //*************************
            // Gridview Custom Even Rows
            //*************************
            gvMaintainUserPlaylists.OptionsView.EnableAppearanceEvenRow = true;
            gvMaintainUserPlaylists.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            // Even rows take the light colour and odd rows the dark one, which gives alternating
            // bands.
            gvMaintainUserPlaylists.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvMaintainUserPlaylists.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvMaintainUserPlaylists.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvMaintainUserPlaylists.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            //*************************
            // Gridview Custom Odd Rows
            //*************************
            gvMaintainUserPlaylists.OptionsView.EnableAppearanceOddRow = true;
            gvMaintainUserPlaylists.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvMaintainUserPlaylists.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvMaintainUserPlaylists.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvMaintainUserPlaylists.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvMaintainUserPlaylists.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

        }

        // Format Alert Controls
        public void AlertControlSettings()
        {
            // Alerts close by themselves after 2000 ms.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AllowHotTrack = false;
        }
 

        //**********************************
        // Populate the User Playlist Grid
        //**********************************
        public void PopulatePlaylistGrid()
        {

            ////////////////////////////////////////
            // Tell the sql command what to look for
            ////////////////////////////////////////
            dtUserPlaylists.Clear();
            // Binding to the binding source rather than the table lets GetUserPlaylistData swap in
            // a new table without rebinding the grid.
            gcMaintainUserPlaylists.DataSource = bsUserPlaylists;
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // UserPlaylistNumber is fetched but hidden below; SqlCommandBuilder can only generate
            // the delete command used by Update when the select returns a primary key or unique
            // column.
            SqlCommand userPlaylistscommand = new SqlCommand("Select UserPlaylistNumber, UserName " +
                                                             "From UserPlaylistMaster " +
                                                             "order by UserName", JukeboxDBConnection);
            GetUserPlaylistData(userPlaylistscommand);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvMaintainUserPlaylists.Columns.Count == 0) return;
 
            //*************************
            // Format Column Headers
            //*************************
            gvMaintainUserPlaylists.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gvMaintainUserPlaylists_CustomDrawColumnHeader);
            // The header colours set in this loop are read back by
            // gvMaintainUserPlaylists_CustomDrawColumnHeader when it builds its gradient brush.
            foreach (GridColumn col in gvMaintainUserPlaylists.Columns)
            {
                col.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                col.AppearanceHeader.BorderColor = Color.Black;
                col.AppearanceCell.Options.UseBorderColor = true;
                col.AppearanceCell.BorderColor = Color.Black;
            }

            // Hide columns
            gvMaintainUserPlaylists.Columns["UserPlaylistNumber"].Visible = false;

            // Format columns
            gvMaintainUserPlaylists.Columns["UserName"].Caption = "User playlist";
            gvMaintainUserPlaylists.Columns["UserName"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvMaintainUserPlaylists.OptionsView.ShowIndicator = false;
            // Focus and selection highlighting stay off until gvMaintainUserPlaylists_RowClick
            // turns them back on.
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceHideSelection = false;

            // Disable selection on first load
            gvMaintainUserPlaylists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

 
        }
 
        //******************
        // Get User Playlist Data
        //******************
        private void GetUserPlaylistData(SqlCommand selectCommand)
        {
            try
            {

                // A new adapter per fetch; the command builder attaches to it and supplies the
                // insert, update and delete commands when Update runs.
                daUserPlaylists = new SqlDataAdapter(selectCommand);
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder(daUserPlaylists);
                // A fresh table replaces the one cleared in PopulatePlaylistGrid and is read with
                // invariant culture rules.
                dtUserPlaylists = new System.Data.DataTable();
                dtUserPlaylists.Locale = CultureInfo.InvariantCulture;
                daUserPlaylists.Fill(dtUserPlaylists);
                bsUserPlaylists.DataSource = dtUserPlaylists;

            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }

        }

 
        /// <summary>
        /// Paints each header itself: a 3D border, a gradient fill from the column's header
        /// colours, the caption, and inner elements such as sort glyphs. Setting Handled stops the
        /// default painting.
        /// </summary>
        private void gvMaintainUserPlaylists_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
 
            if(e.Column == null) return;
            System.Drawing.Rectangle rect = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
 
            Brush brush = e.Cache.GetGradientBrush(rect, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinks the fill by one pixel on every side so the border stays visible, e.g. bounds
            // of 100x52 at (0,0) become 98x50 at (1,1).
            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, rect);
 
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
 
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements) 
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;

        }
 

        //**********************
        // Hide row indicator image
        //**********************
        private void gvMaintainUserPlaylists_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Index -1 removes the glyph from the row indicator; the indicator column itself is
            // hidden after the data loads.
            e.Info.ImageIndex = -1;
        }

        private void gvMaintainUserPlaylists_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            System.Drawing.Rectangle r = e.Bounds;
            // The default painting is skipped below, so the row's background (even, odd, focused
            // or selected colour) is filled here first.
            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            // Text is drawn with the row's appearance, so the alignment and word trimming set in
            // GridSettings still apply.
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle rr = e.Bounds;
                // DrawRectangle draws its right and bottom edges at x+width and y+height, so one
                // is taken off to keep the border inside the cell: a cell 100 wide gets lines at x
                // 0 and 99.
                rr.Width -= 1;
                rr.Height -= 1;
                e.Graphics.DrawRectangle(pen, rr);
            }
            e.Handled = true;
        }
        
        //****************************
        // Format auto filter row
        //****************************
        private void gvMaintainUserPlaylists_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The auto filter row has its own handle; a null value there means nothing has been
            // typed, so the prompt text is shown instead.
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        //*******************
        // Select current row
        //*******************
        private void gvMaintainUserPlaylists_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Restores the highlighting that PopulatePlaylistGrid turned off, and it stays on for
            // the rest of the form's life.
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvMaintainUserPlaylists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvMaintainUserPlaylists.OptionsSelection.EnableAppearanceFocusedRow = true;
        }
 

        //****************************
        // Delete Selected User Playlist
        //****************************
        private void btnDeleteUserPlaylist_Click(object sender, EventArgs e)
        {
            intUserPlaylistRowHandle = gvMaintainUserPlaylists.FocusedRowHandle;
            // A negative handle means no data row is focused, such as the auto filter row, so
            // nothing is deleted: the name of an earlier delete, or "*All", is not sent again.
            if (intUserPlaylistRowHandle >= 0) 
            {
                // Trimmed before it goes to the stored procedure's Char(30) parameter.
                strUserPlaylistSelected = gvMaintainUserPlaylists.GetRowCellValue(intUserPlaylistRowHandle, "UserName").ToString().Trim();
            }
            else return;
            // Deletes every selected row in the DataTable, which with multi-select can be more
            // than the focused row whose name was captured above.
            gvMaintainUserPlaylists.DeleteSelectedRows();
            // Sends one DELETE for each row marked deleted, using the builder's command; if this
            // throws, the stored procedure and the alert do not run.
            daUserPlaylists.Update(dtUserPlaylists);

            // Update user playlist sp
            spdDeleteUserPlaylist();

            // Display message
            acMessage.Show(this, "Success", "User playlist has been deleted.");

        }

        //********************
        // Delete All Playlist
        //********************
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // This marker goes to the stored procedure in place of a playlist name.
            strUserPlaylistSelected = "*All";
            // SelectAll followed by DeleteSelectedRows marks the grid's rows deleted in the table
            // before Update writes the deletes.
            gvMaintainUserPlaylists.SelectAll();
            gvMaintainUserPlaylists.DeleteSelectedRows();
            daUserPlaylists.Update(dtUserPlaylists);
            spdDeleteUserPlaylist();
 
            // Display message
            acMessage.Show(this, "Success", "User playlists have been deleted.");

        }

 
        //*****************************
        // Delete selected user playlist
        //*****************************
        public void spdDeleteUserPlaylist()
        {
            // Starts as null so the finally block can tell whether a connection was ever created.
            SqlConnection conn = null;
            try
            {
                // Opens its own connection, separate from JukeboxDBConnection, and closes it in
                // the finally block.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                SqlCommand myCamand = new SqlCommand("DeleteUserPlaylist", conn);
                myCamand.CommandType = CommandType.StoredProcedure;

                // Fixed-length Char of 30 characters.
                myCamand.Parameters.Add("@UserPlaylistSelected", SqlDbType.Char, 30);
                myCamand.Parameters["@UserPlaylistSelected"].Value = strUserPlaylistSelected;

                // There is no catch block: a failure closes the connection in finally and then
                // propagates to the click handler, so the success alert is not shown.
                myCamand.ExecuteNonQuery();

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        //************************
        // Close View
        //************************
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes the view; the components it owns are disposed through Dispose in the designer
            // partial.
            Close();
        }
 
        //***************************
        // Export grid to file
        //***************************
        private void btnExportGrid_Click(object sender, EventArgs e)
        {
 
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                // Each format appears as a pair of display name and file pattern; the chosen
                // pattern only guides the dialog, and the export is chosen later from the
                // extension of the typed file name.
                saveFileDialog1.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
 
                // Cancelling returns without writing anything.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;
                string fileName = saveFileDialog1.FileName;
 
                string fileExtenstion = new FileInfo(fileName).Extension;
 
                // The extension includes its leading dot and is matched in lower case; any
                // extension not listed writes no file.
                switch (fileExtenstion.ToLowerInvariant())
                {
                    case ".xls":
                        // Each case calls the grid view's export method for that format and writes
                        // to the chosen path.
                        gvMaintainUserPlaylists.ExportToXls(fileName);
                        break;
                    case ".xlsx":
                        gvMaintainUserPlaylists.ExportToXlsx(fileName);
                        break;
                    case ".rtf":
                        gvMaintainUserPlaylists.ExportToRtf(fileName);
                        break;
                    case ".pdf":
                        gvMaintainUserPlaylists.ExportToPdf(fileName);
                        break;
                    case ".html":
                        gvMaintainUserPlaylists.ExportToHtml(fileName);
                        break;
                    case ".txt":
                        gvMaintainUserPlaylists.ExportToText(fileName);
                        break;
                    case ".csv":
                        gvMaintainUserPlaylists.ExportToCsv(fileName);
                        break;
                }
            }
        }

    }
}
