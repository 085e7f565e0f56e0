/*
 * Loads the DjComments rows into a DataTable through a SqlDataAdapter and shows them in a
 * DevExpress grid, which is bound through a BindingSource. The Remove, Remove all and Update
 * buttons write changes back with that same adapter. Load sizes the form, reads the colour scheme,
 * styles the grid and alert control, then fills the grid, and it must keep that order because the
 * styling and header code read the colour fields. The adapter, its SqlCommandBuilder and the table
 * are rebuilt on every reload, and a reload follows each successful add from the DJComment dialog.
 * Custom-draw handlers paint the headers as gradients and give each cell a black border.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DjJoox
{
    // This form displays DJ Joox comments that have been created.  Users can edit, delete and add comments.
    public partial class MaintainDjComments : Form
    {
        /// <summary>
        /// The grid stays bound to this one BindingSource, and each reload only points it at the
        /// newly filled table.
        /// </summary>
        private BindingSource bsDjComments = new BindingSource();
        /// <summary>
        /// Replaced on every load, so the button handlers always write through the adapter that
        /// filled the current dtDjComments.
        /// </summary>
        private SqlDataAdapter daDjComments = new SqlDataAdapter();
        /// <summary>
        /// GetDjComments replaces this with a new table on every load, so any reference kept to an
        /// older table goes stale.
        /// </summary>
        public System.Data.DataTable dtDjComments = new System.Data.DataTable();
        /// <summary>
        /// Replaced in PopulateDjCommentsGrid, and Fill and Update open and close it as needed.
        /// </summary>
        private SqlConnection JukeboxDBConnection = new SqlConnection();
        // form variables
        private int intScreenHeight;
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        /// <summary>
        /// Copied from Size, then given the working-area width and height before being assigned
        /// back.
        /// </summary>
        private Size formsize;
        // colorscheme information
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;
        /// <summary>
        /// The plain components colour the even rows, the empty grid area and the column headers,
        /// and the dark ones colour the odd rows.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;
        private int intDarkRedHex;
        private int intDarkGreenHex;
        private int intDarkBlueHex;

        //DJ variables
        public String strDjCommentAddedSuccessfully;
        /// <summary>
        /// Rebuilt with the same SELECT every time the grid is populated.
        /// </summary>
        public SqlCommand cmdDjComments;
        /// <summary>
        /// Generates INSERT, UPDATE and DELETE commands for daDjComments from its SELECT, which it
        /// can only do when the result includes a primary key or unique column.
        /// </summary>
        SqlCommandBuilder commandBuilder;
        public MaintainDjComments()
        {
            // Creates the controls and wires their events, while Load does all sizing, styling and
            // data loading.
            InitializeComponent();
        }
        // loads when the form opens
        private void MaintainDjComments_Load(object sender, EventArgs e)
        {
            //
            // Sets the forms title
            //
            Text = "Dj Joox  (" + this.Name + ")";

            //
            // Sets form position and size
            //
            strWorkingAreaHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height.ToString();
            // The working area is the screen less the taskbar, so the form fills it from the
            // top-left corner, and with no control box Back is its on-form way out.
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);

            //
            //Call functions responsible for setting up colors
            //
            GetColorScheme();

            //
            //Call grid settings
            //
            GridSettings();

            //
            //Call alert control settings
            //
            AlertControlSettings();

            //
            //Call function responsible for populating database
            //
            PopulateDjCommentsGrid();
        }
        // this function calls the 'colors' class, which returns the information needed for providing the forms colors.
        private void GetColorScheme()
        {
            // GetColors must run before the fields are read, because it is what fills them.
            var openColors = new GetColorScheme();
            openColors.GetColors();

            bmOuterBackground = openColors.bmOuterBackground;
            bmInnerBackground = openColors.bmInnerBackground;

            //
            // Sets outer backround
            //
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            //
            // Sets inner background
            //
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            // GridSettings and PopulateDjCommentsGrid build colours from these fields, which is
            // why Load calls this method first.
            intRedHex = openColors.intRedHex;
            intGreenHex = openColors.intGreenHex;
            intBlueHex = openColors.intBlueHex;

            intDarkRedHex = openColors.intDarkRedHex;
            intDarkGreenHex = openColors.intDarkGreenHex;
            intDarkBlueHex = openColors.intDarkBlueHex;
        }

        //************************************************************************
        //************************************************************************
        //*************************   Grid Display Settings   ********************
        //************************************************************************
        //************************************************************************
        //Responsible for settings the appearance of the dj_comment grid
        public void GridSettings()
        {
            //show indicator is the column beside of the grid that identifies the row you have selected
            gvDjComments.OptionsView.ShowIndicator = true;
            // PopulateDjCommentsGrid turns these focus appearances off again after loading, and
            // gvDjComments_Click turns them back on, so no row looks focused until the user clicks
            // the grid.
            gvDjComments.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvDjComments.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvDjComments.OptionsSelection.EnableAppearanceHideSelection = true;
            // Lets Remove delete several selected rows at once, and Remove all relies on it for
            // SelectAll.
            gvDjComments.OptionsSelection.MultiSelect = true;

            // A 52-pixel height fits the 15pt Segoe UI used for the rows and headers.
            gvDjComments.RowHeight = 52;
            gvDjComments.ColumnPanelRowHeight = 52;

            gvDjComments.OptionsView.ShowGroupPanel = false;
            gvDjComments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            gvDjComments.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvDjComments.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvDjComments.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvDjComments.Appearance.SelectedRow.Options.UseBackColor = true;
            gvDjComments.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDjComments.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvDjComments.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvDjComments.OptionsFind.SearchInPreview = true;
            //this displays the filter row under the grid header, so the user can type into the cells and filter the results
            gvDjComments.OptionsView.ShowAutoFilterRow = true;
            //this stops the user from using the column header to display the filter row, because we made it permenantly visible it is not needed
            gvDjComments.OptionsCustomization.AllowFilter = false;
            //hides the filter panel under the grid
            gvDjComments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            //
            // EvenRow Customization
            //
            // setting EnableAppearanceEvenRow property to false disables banded row appearance
            gvDjComments.OptionsView.EnableAppearanceEvenRow = true;
            gvDjComments.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            // Even rows take the plain colour and odd rows the dark one, which gives the grid its
            // banding.
            gvDjComments.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvDjComments.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDjComments.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDjComments.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            //
            // OddRow Customization
            //
            gvDjComments.OptionsView.EnableAppearanceOddRow = true;
            gvDjComments.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvDjComments.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvDjComments.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDjComments.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDjComments.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }
        //Responsible for settings the appearance of the messages that show up across the screen.
        public  void AlertControlSettings()
        {
            // The delay is in milliseconds, so each alert closes by itself after about two
            // seconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12F);
            acMessage.AllowHotTrack = false;
        }


        //Responsible for populating the "DJ_Comments" table on the screen. 
        public void PopulateDjCommentsGrid()
        {
            // Empties the table currently bound before GetDjComments swaps in a new one.
            dtDjComments.Clear();
            gcDjComments.DataSource = bsDjComments;

            //Open database connection strings
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // The key column must come first, because the last line of this method hides
            // Columns[0].
            cmdDjComments = new SqlCommand("SELECT DjCommentNumber, DjComment From DjComments", JukeboxDBConnection);
            // If Fill fails, the grid never gets columns on the first load, and the check below
            // relies on that.
            GetDjComments(cmdDjComments);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvDjComments.Columns.Count == 0) return;

            // PopulateDjCommentsGrid runs again after each successful add, so the handler is
            // detached first and attached once.
            gvDjComments.CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(gvDjComments_CustomDrawColumnHeader);
            gvDjComments.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvDjComments_CustomDrawColumnHeader);
            foreach (GridColumn column in gvDjComments.Columns)
            {
                // gvDjComments_CustomDrawColumnHeader reads these header colours when it paints
                // the gradient.
                column.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = System.Drawing.Color.Black;
                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = System.Drawing.Color.Black;
            }
            // Turns off the indicator that GridSettings enabled, once the data is in place.
            gvDjComments.OptionsView.ShowIndicator = false;

            // Hides any focused-row look after a load until the grid is clicked.
            gvDjComments.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvDjComments.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvDjComments.OptionsSelection.EnableAppearanceHideSelection = false;
            gvDjComments.FocusRectStyle = DrawFocusRectStyle.None;

            // Hides DjCommentNumber from view while keeping it in the table, so the generated
            // commands can still locate rows by it.
            this.gvDjComments.Columns[0].Visible = false;
         }

        private void GetDjComments(SqlCommand selectCommand)
        {
            try
            {
                // A new adapter and builder for each load keep the generated commands matched to
                // the new SELECT.
                daDjComments = new SqlDataAdapter(selectCommand);
                commandBuilder = new SqlCommandBuilder(daDjComments);

                dtDjComments = new DataTable();
                // Fixes the table's culture-sensitive comparisons, such as sorting and filtering,
                // to the invariant culture.
                dtDjComments.Locale = System.Globalization.CultureInfo.InvariantCulture;
                // Fill opens the closed connection itself and closes it again afterwards.
                daDjComments.Fill(dtDjComments);
                bsDjComments.DataSource = dtDjComments;
            }
            catch (SqlException)
            {
                // Only SqlException is caught here, and on failure bsDjComments keeps whatever
                // source it had before.
                MessageBox.Show("Error has occurred.");
            }
        }
        private void gvDjComments_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Header areas that belong to no column are left to the grid's default painting.
            if (e.Column == null) return;

            System.Drawing.Rectangle bounds = e.Bounds;

            // The 3D border is drawn over the full bounds, and the fill is then inset by one pixel
            // so the border stays visible, for example a 100x52 header gets a 98x50 fill at offset
            // (1,1).
            System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);

            System.Drawing.Brush br = e.Cache.GetGradientBrush(bounds, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            bounds.Inflate(-1, -1);
            e.Graphics.FillRectangle(br, bounds);


            // Draws the caption in the header's appearance, inside the caption rectangle the grid
            // computed.
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            // Paints the header's inner elements, such as sort and filter glyphs, which would
            // otherwise vanish because default drawing is suppressed.
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }

            // Tells the grid not to paint the header itself, so only the drawing above appears.
            e.Handled = true;
        }

        void gvDjComments_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 draws no glyph in the row indicator.
            e.Info.ImageIndex = -1;
        }

        private void gvDjComments_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            System.Drawing.Rectangle bounds = e.Bounds;
            // Draws the text with the row's even or odd appearance, including its font, centring
            // and word trimming.
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);

            // Draw cell borders.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1))
            {
                System.Drawing.Rectangle rect = e.Bounds;
                // A one-pixel pen covers width+1 by height+1 pixels, so shrinking by one keeps the
                // border inside the cell, for example a 100x52 cell draws a 99x51 rectangle
                // covering exactly 100x52.
                rect.Width = rect.Width - 1;
                rect.Height = rect.Height - 1;
                e.Graphics.DrawRectangle(pen, rect);
            }

            // Suppresses default cell painting, so only this text and border are drawn.
            e.Handled = true;
        }

        private void gvDjComments_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Shows a prompt in empty cells of the always-visible auto-filter row, and once the
            // user types, the value is no longer null and the prompt disappears.
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
                e.DisplayText = "<position to.....>";
        }

        private void gvDjComments_Click(object sender, EventArgs e)
        {

            // Restores the focus look that PopulateDjCommentsGrid switched off, and it stays on
            // until the next reload.
            gvDjComments.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvDjComments.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvDjComments.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        //*********************************
        //*********************************
        //   Buttons
        //*********************************
        //*********************************

        //
        // DELETE comment
        //
        private void btnDeleteComment_Click(object sender, EventArgs e)
        {
            // Deleting through the grid marks the bound DataRows as deleted, and Update then sends
            // the DELETE commands the builder generates.
            gvDjComments.DeleteSelectedRows();
            daDjComments.Update(dtDjComments);
            acMessage.Show(this, "Success", "Dj comments have been deleted.");
        }
        //
        // DELETE ALL
        //
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // SelectAll covers only the rows in the view, so a value typed in the auto-filter row
            // limits which comments are removed.
            gvDjComments.SelectAll();
            gvDjComments.DeleteSelectedRows();
            daDjComments.Update(dtDjComments);
            acMessage.Show(this, "Success", "All Dj comments have been deleted.");
        }
        //
        // UPDATE
        //
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Update writes every modified row in dtDjComments, including edits typed directly
            // into grid cells, not only the focused row.
            daDjComments.UpdateCommand = commandBuilder.GetUpdateCommand();
            daDjComments.Update(dtDjComments);
            acMessage.Show(this, "Success", "Dj comment has been updated.");
        }
        //
        // ADD
        //
        private void btnAddComment_Click(object sender, EventArgs e)
        {
            var djCommentForm = new DJComment();
            djCommentForm.StartPosition = FormStartPosition.CenterParent;
            djCommentForm.ShowDialog(this);
            // The flag is read after ShowDialog returns and before Dispose, and only "Y" reloads,
            // which rebuilds the table, adapter and builder.
            strDjCommentAddedSuccessfully = djCommentForm.strDjCommentAddedSuccessfully;
            djCommentForm.Dispose();
            if (strDjCommentAddedSuccessfully == "Y")
            {
                PopulateDjCommentsGrid();
            }
        }
        //
        // BACK
        //
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing the form runs the Dispose in the Designer part, which releases the
            // components container and the alert control.
            Close();
        }
    }
}
