/*
 * Shows the rows of the VoiceCommands table (CommandSequence and Command) in a read-only
 * DevExpress grid, styled with colors from GetColorScheme, and lets the user export the grid to a
 * file or close the form. On Load the colors are read first, GridSettings then applies view
 * options, and PopulateVoiceCommandsGrid queries the database through GetVoiceCommands.
 * GetVoiceCommands fills a DataTable that a BindingSource wraps, and the grid control shows that
 * BindingSource. The color fields are state shared by all of these steps, so they must be set
 * before any method reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;

namespace DjJoox
{
    public class VoiceCommands : Form
    {
        /// <summary>
        /// The adapter is rebuilt in GetVoiceCommands, while the table and binding source persist
        /// for the life of the form; dtVoiceCommands.Clear empties the table before each refill.
        /// </summary>
        private SqlDataAdapter daVoiceCommands = new SqlDataAdapter();
        private DataTable dtVoiceCommands = new DataTable();
        private BindingSource bsVoiceCommands = new BindingSource();

        /// <summary>
        /// Replaced by a connection built from the configured connection string each time the grid
        /// is populated; SqlDataAdapter.Fill opens a closed connection and closes it again
        /// afterwards.
        /// </summary>
        private SqlConnection JukeboxDBConnection = new SqlConnection();

        private SqlCommand cmdVoiceCommands;
        private SqlCommandBuilder commandBuilder;

        /// <summary>
        /// Light channel values color the empty grid area, the even rows and the column headers,
        /// while the dark set colors the odd rows. Color.FromArgb throws if any value falls outside
        /// 0 to 255.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;
        private int intDarkRedHex;
        private int intDarkGreenHex;
        private int intDarkBlueHex;

        private GridControl gcVoiceCommands;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoiceCommands;
        private Button btnBack;
        private Button btnExportGrid;

        private IContainer components = null;

        //constructor
        public VoiceCommands()
        {
            InitializeComponent();
        }
        //voicecommands form _Load
        private void VoiceCommands_Load(object sender, EventArgs e)
        {
            // Name is set to "VoiceCommands" in InitializeComponent, so the title reads "Dj Joox
            // (VoiceCommands)". With the control box hidden, the Back button is the way to close
            // the form.
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            // Must run before GridSettings, because until then every color field is 0 and the rows
            // would paint black.
            GetColorScheme();

            this.GridSettings();
            // Runs after GridSettings because the column-level settings need columns, and the grid
            // creates them only once it is bound to data.
            this.PopulateVoiceCommandsGrid();
        }
        // Get the color scheme
        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();

            intRedHex = getColorScheme.intRedHex;
            intGreenHex = getColorScheme.intGreenHex;
            intBlueHex = getColorScheme.intBlueHex;

            intDarkRedHex = getColorScheme.intDarkRedHex;
            intDarkGreenHex = getColorScheme.intDarkGreenHex;
            intDarkBlueHex = getColorScheme.intDarkBlueHex;
        }
        // Grid settings
        public void GridSettings()
        {
            // PopulateVoiceCommandsGrid runs later and sets the indicator and focus appearance
            // options back to false, so those later values are the ones that stay.
            gvVoiceCommands.OptionsView.ShowIndicator = true;
            gvVoiceCommands.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvVoiceCommands.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvVoiceCommands.OptionsSelection.EnableAppearanceHideSelection = true;
            gvVoiceCommands.OptionsBehavior.Editable = false;

            // The 52-pixel rows and headers leave room for the 15-point Segoe UI text set below.
            gvVoiceCommands.RowHeight = 52;
            gvVoiceCommands.ColumnPanelRowHeight = 52;
            gvVoiceCommands.OptionsView.ShowGroupPanel = false;
            gvVoiceCommands.BorderStyle = BorderStyles.Flat;

            gvVoiceCommands.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            gvVoiceCommands.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvVoiceCommands.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvVoiceCommands.Appearance.SelectedRow.Options.UseBackColor = true;
            gvVoiceCommands.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;

            gvVoiceCommands.Appearance.Row.Font = new Font("Segoe UI", 15);

            // The empty area below the last row uses the even-row color, so the grid's background
            // blends with its rows.
            gvVoiceCommands.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            gvVoiceCommands.OptionsFind.SearchInPreview = true;

            // The auto-filter row is shown, but column filter menus are off and the filter panel
            // is never shown.
            gvVoiceCommands.OptionsView.ShowAutoFilterRow = true;
            gvVoiceCommands.OptionsCustomization.AllowFilter = false;
            gvVoiceCommands.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            // Rows alternate between colors: row 0 and every even row use the light color, and odd
            // rows use the dark one.
            gvVoiceCommands.OptionsView.EnableAppearanceEvenRow = true;
            gvVoiceCommands.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvVoiceCommands.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvVoiceCommands.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvVoiceCommands.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvVoiceCommands.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            gvVoiceCommands.OptionsView.EnableAppearanceOddRow = true;
            gvVoiceCommands.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvVoiceCommands.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvVoiceCommands.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvVoiceCommands.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvVoiceCommands.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }
        //Populate the VoiceCommands Grid with data
        public void PopulateVoiceCommandsGrid()
        {
            //Clear the table data for the dtVoiceCommands DataTable
            dtVoiceCommands.Clear();
            // The grid is bound to the binding source here, and its DataSource is set to the table
            // inside GetVoiceCommands.
            gcVoiceCommands.DataSource = bsVoiceCommands;
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // The order of the select list sets Columns[0] to CommandSequence and Columns[1] to
            // Command; the index-based settings below rely on that order.
            cmdVoiceCommands = new SqlCommand("select CommandSequence, Command from VoiceCommands order by CommandSequence Asc", JukeboxDBConnection);
            this.GetVoiceCommands(cmdVoiceCommands);

            // A new subscription to the header painter is added every time this method runs.
            gvVoiceCommands.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gvVoiceCommands_CustomDrawColumnHeader);

            // Grid function parameters
            foreach (GridColumn col in this.gvVoiceCommands.Columns)
            {
                // The header back color set here is the one the custom header painter reads to
                // build its gradient brush.
                col.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                col.AppearanceHeader.BorderColor = Color.Black;
                col.AppearanceCell.Options.UseBorderColor = true;
                col.AppearanceCell.BorderColor = Color.Black;
            }

            // Turns off the indicator and focus highlighting that GridSettings turned on, so rows
            // show only their alternating colors.
            gvVoiceCommands.OptionsView.ShowIndicator = false;
            gvVoiceCommands.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvVoiceCommands.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvVoiceCommands.OptionsSelection.EnableAppearanceHideSelection = false;
            gvVoiceCommands.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            // If the query returned fewer than two columns, these index lookups would throw.
            gvVoiceCommands.Columns[0].Caption = "Number"; // Re-labeling the caption of the first column
            gvVoiceCommands.Columns[0].Width = 50;
            gvVoiceCommands.Columns[1].Width = 450;

            gvVoiceCommands.Columns[0].OptionsColumn.AllowEdit = false;
            gvVoiceCommands.Columns[1].OptionsColumn.AllowEdit = false;

            gvVoiceCommands.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvVoiceCommands.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        }
        //populate the Voice Commands data table
        private void GetVoiceCommands(SqlCommand selectCommand)
        {
            // Instantiate the adapter.
            daVoiceCommands = new SqlDataAdapter(selectCommand);

            // Use the Command builder to create the commands.
            commandBuilder = new SqlCommandBuilder(daVoiceCommands);

            //Set the localization
            dtVoiceCommands.Locale = CultureInfo.InvariantCulture;

            // Fill the DataTable.
            daVoiceCommands.Fill(dtVoiceCommands);

            // Bind the BindingSource to the DataTable.
            bsVoiceCommands.DataSource = dtVoiceCommands;
        }
        /// <summary>
        /// Paints each column header in place of the grid's default drawing. It draws a 3D border
        /// on the full bounds, then fills the bounds shrunk by one pixel on each side, so a 100x52
        /// header gets a 98x50 fill at offset (1,1) and the border stays visible. After that it
        /// draws the caption and any inner elements, such as sort glyphs.
        /// </summary>
        private void gvVoiceCommands_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // When no column is attached, the handler returns without setting Handled, so the grid
            // draws that header area itself.
            if (e.Column == null) return;

            Rectangle bounds = e.Bounds;

            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            // The brush comes from e.Cache and is not disposed here.
            Brush brush = e.Cache.GetGradientBrush(bounds, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            bounds.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, bounds);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }

            // Setting Handled stops the grid from painting over the custom header.
            e.Handled = true;
        }
        //Close the form
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //Export the results to a file
        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once the export finishes or the user cancels.
            using (var fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                // Any result other than Cancel goes on to export.
                if (fileDialog.ShowDialog() == DialogResult.Cancel) return;
                string fileName = fileDialog.FileName;
                // FileInfo.Extension includes the leading dot; it is lowered, so ".XLS" matches
                // ".xls" below whatever case the user typed.
                string fileExtenstion = new FileInfo(fileName).Extension.ToLowerInvariant();

                switch (fileExtenstion)
                {
                    case ".xls":
                        gvVoiceCommands.ExportToXls(fileName);
                        break;
                    case ".xlsx":
                        gvVoiceCommands.ExportToXlsx(fileName);
                        break;
                    case ".rtf":
                        gvVoiceCommands.ExportToRtf(fileName);
                        break;
                    case ".pdf":
                        gvVoiceCommands.ExportToPdf(fileName);
                        break;
                    case ".html":
                        gvVoiceCommands.ExportToHtml(fileName);
                        break;
                    case ".txt":
                        gvVoiceCommands.ExportToText(fileName);
                        break;
                    case ".csv":
                        gvVoiceCommands.ExportToCsv(fileName);
                        break;
                }

            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// BeginInit and EndInit bracket the grid setup so its properties are applied together. The
        /// grid fills the top of the 990x641 client area. Back sits at the bottom left and Export
        /// at the bottom right (906 + 80 = 986, lining up with the grid's right edge). Dpi scaling
        /// from a 96-DPI base resizes everything on other screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcVoiceCommands = new DevExpress.XtraGrid.GridControl();
            this.gvVoiceCommands = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnExportGrid = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoiceCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoiceCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // gcVoiceCommands
            // 
            this.gcVoiceCommands.Location = new System.Drawing.Point(1, 1);
            this.gcVoiceCommands.MainView = this.gvVoiceCommands;
            this.gcVoiceCommands.Name = "gcVoiceCommands";
            this.gcVoiceCommands.Size = new System.Drawing.Size(985, 581);
            this.gcVoiceCommands.TabIndex = 0;
            this.gcVoiceCommands.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoiceCommands});
            // 
            // gvVoiceCommands
            // 
            this.gvVoiceCommands.GridControl = this.gcVoiceCommands;
            this.gvVoiceCommands.Name = "gvVoiceCommands";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(1, 588);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExportGrid
            // 
            this.btnExportGrid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportGrid.Location = new System.Drawing.Point(906, 588);
            this.btnExportGrid.Name = "btnExportGrid";
            this.btnExportGrid.Size = new System.Drawing.Size(80, 50);
            this.btnExportGrid.TabIndex = 2;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // VoiceCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(990, 641);
            this.Controls.Add(this.btnExportGrid);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gcVoiceCommands);
            this.Name = "VoiceCommands";
            this.Text = "VoiceCommands";
            this.Load += new System.EventHandler(this.VoiceCommands_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVoiceCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoiceCommands)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
