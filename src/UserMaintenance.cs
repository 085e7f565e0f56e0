/*
 * Shows the rows of the Users table in a DevExpress grid and lets the operator edit, add, delete
 * and export them. On Load the form reads a colour scheme, styles the grid and alert control, then
 * PopulateUsersGrid opens a fresh select and GetUsers fills the shared dtUsers through daUsers,
 * exposing it via bsUsers. Saving and single deletes go back through daUsers with commands from
 * the SqlCommandBuilder made in GetUsers, so that method must have run first, which Load ensures.
 * Deletes also call the DeleteUser stored procedure with the name held in strUserSelected, and
 * adding a user reloads the grid when the Register dialog reports success.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing.Drawing2D;
using Microsoft.SqlServer;
namespace DjJoox
{
    public class UserMaintenance : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers;
        private System.Windows.Forms.Button btnBack;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDeleteUser;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Button btnExportGrid;

        /// <summary>
        /// bsUsers sits between gcUsers and dtUsers; dtUsers is one table kept for the form's
        /// lifetime and refilled on each reload, while daUsers and commandBuilder are replaced by
        /// every GetUsers call.
        /// </summary>
        BindingSource bsUsers = new BindingSource();
        SqlDataAdapter daUsers = new SqlDataAdapter();
        DataTable dtUsers = new DataTable();
        SqlConnection JukeboxDBConnection = new SqlConnection();

        /// <summary>
        /// Set by GetColorScheme; the light triple colours even rows, the empty grid area and
        /// column headers, the dark triple colours odd rows.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Handed to the Register dialog; this form always passes "N".
        /// </summary>
        public string strMakeUserActive;
        /// <summary>
        /// Value sent to DeleteUser: a trimmed user name, empty when no data row is focused, or
        /// "*All" from the delete-all button.
        /// </summary>
        string strUserSelected;
        int intUserRowHandle;

        SqlCommand cmdUsers;
        SqlCommandBuilder commandBuilder;
        /// <summary>
        /// Copied from the Register dialog after it closes; only "Y" causes the grid to reload.
        /// </summary>
        public string strUserAddedSuccessfully;

        public UserMaintenance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The components container owns acMessage, which was created with it, so disposing it here
        /// releases the alert control too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcUsers = new DevExpress.XtraGrid.GridControl();
            this.gvUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnBack = new System.Windows.Forms.Button();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDeleteUser = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.btnExportGrid = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // gcUsers
            // 
            this.gcUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcUsers.Location = new System.Drawing.Point(1, 1);
            this.gcUsers.MainView = this.gvUsers;
            this.gcUsers.Name = "gcUsers";
            this.gcUsers.Size = new System.Drawing.Size(606, 330);
            this.gcUsers.TabIndex = 0;
            this.gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsers});
            // 
            // gvUsers
            // 
            this.gvUsers.GridControl = this.gcUsers;
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvUsers_CustomDrawRowIndicator);
            this.gvUsers.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvUsers_CustomDrawCell);
            this.gvUsers.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvUsers_CustomColumnDisplayText);
            this.gvUsers.Click += new System.EventHandler(this.gvUsers_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(3, 335);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(245, 335);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 50);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteUser.Location = new System.Drawing.Point(339, 335);
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteUser.TabIndex = 4;
            this.btnDeleteUser.Text = "Delete User";
            this.btnDeleteUser.UseVisualStyleBackColor = true;
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(433, 335);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteAll.TabIndex = 5;
            this.btnDeleteAll.Text = "Delete all";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnAddUser
            // 
            this.btnAddUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(151, 335);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(80, 50);
            this.btnAddUser.TabIndex = 2;
            this.btnAddUser.Text = "Add user";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnExportGrid
            // 
            this.btnExportGrid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportGrid.Location = new System.Drawing.Point(527, 335);
            this.btnExportGrid.Name = "btnExportGrid";
            this.btnExportGrid.Size = new System.Drawing.Size(80, 50);
            this.btnExportGrid.TabIndex = 6;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // UserMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(611, 386);
            this.Controls.Add(this.btnExportGrid);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDeleteUser);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gcUsers);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UserMaintenance";
            this.Text = "UserMaintenance";
            this.Load += new System.EventHandler(this.UserMaintenance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: GridSettings reads the colour fields, so GetColorScheme must run first or
        /// the rows get the fields' default 0 values, and PopulateUsersGrid then overrides some of
        /// GridSettings' focus options.
        /// </summary>
        private void UserMaintenance_Load(object sender, EventArgs e)
        {
            // With Name "UserMaintenance" the title becomes "Dj Joox  (UserMaintenance)"; hiding
            // the control box leaves Back as the way to close the form.
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            GetColorScheme();
            GridSettings();
            AlertControlSettings();
            PopulateUsersGrid();
        }

        /// <summary>
        /// Asks the GetColorScheme helper to load its colours, then copies its six components into
        /// this form's fields.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme clsGetColorScheme = new GetColorScheme();
            clsGetColorScheme.GetColors();
            intRedHex = clsGetColorScheme.intRedHex;
            intGreenHex = clsGetColorScheme.intGreenHex;
            intBlueHex = clsGetColorScheme.intBlueHex;
            intDarkRedHex = clsGetColorScheme.intDarkRedHex;
            intDarkGreenHex = clsGetColorScheme.intDarkGreenHex;
            intDarkBlueHex = clsGetColorScheme.intDarkBlueHex;
        }

        /// <summary>
        /// ShowIndicator and the focused-cell and focused-row settings chosen here are switched off
        /// again at the end of PopulateUsersGrid, which Load calls afterwards.
        /// </summary>
        public void GridSettings()
        {
            this.gvUsers.OptionsView.ShowIndicator = true;
            this.gvUsers.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvUsers.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gvUsers.OptionsSelection.EnableAppearanceHideSelection = true;
            this.gvUsers.RowHeight = 52;
            this.gvUsers.ColumnPanelRowHeight = 52; // header height
            this.gvUsers.OptionsView.ShowGroupPanel = false;
            this.gvUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            gvUsers.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            // RGB 255, 255, 192 gives focused and selected rows a pale yellow background once
            // focus appearance is re-enabled by a click.
            gvUsers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xC0);
            gvUsers.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xC0);
            gvUsers.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvUsers.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvUsers.Appearance.Row.Font = new Font("Segoe UI", 15);
            this.gvUsers.Appearance.Empty.BackColor = Color.FromArgb(
            intRedHex, intGreenHex, intBlueHex);
            this.gvUsers.OptionsFind.SearchInPreview = true;
            // The auto-filter row is shown while filter customisation is off;
            // gvUsers_CustomColumnDisplayText fills its empty cells with placeholder text.
            this.gvUsers.OptionsView.ShowAutoFilterRow = true;
            this.gvUsers.OptionsCustomization.AllowFilter = false;
            this.gvUsers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvUsers.OptionsView.EnableAppearanceEvenRow = true;
            this.gvUsers.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            this.gvUsers.Appearance.EvenRow.BackColor = Color.FromArgb(
            intRedHex, intGreenHex, intBlueHex);
            this.gvUsers.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvUsers.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvUsers.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gvUsers.OptionsView.EnableAppearanceOddRow = true;
            this.gvUsers.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            this.gvUsers.Appearance.OddRow.BackColor = Color.FromArgb(
            intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            this.gvUsers.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvUsers.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvUsers.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
        }

        public void AlertControlSettings()
        {
            // Alerts close themselves after 2000 ms.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Can be called repeatedly (Load, delete all, after adding a user); Clear empties the rows
        /// first because Fill adds to what dtUsers already holds, and the column styling runs after
        /// GetUsers because the grid's columns come from the bound data.
        /// </summary>
        public void PopulateUsersGrid()
        {
            dtUsers.Clear();
            this.gcUsers.DataSource = bsUsers;
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            cmdUsers = new SqlCommand("select UserName, Password, CurrentlyLoggedIn from Users order by UserName Asc", JukeboxDBConnection);
            GetUsers(cmdUsers);
            // Removing before adding keeps the header handler attached once, however many times
            // the grid is reloaded.
            gvUsers.CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(gvUsers_CustomDrawColumnHeader);
            gvUsers.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvUsers_CustomDrawColumnHeader);

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gvUsers.Columns)
            {
                col.AppearanceHeader.BackColor = Color.FromArgb(
                intRedHex, intGreenHex, intBlueHex);
                col.AppearanceHeader.BorderColor = Color.Black;
                col.AppearanceCell.Options.UseBorderColor = true;
                col.AppearanceCell.BorderColor = Color.Black;
            }

            // Hides the indicator and any focus highlight so no row looks selected after loading,
            // until gvUsers_Click turns the highlight back on.
            this.gvUsers.OptionsView.ShowIndicator = false;
            this.gvUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvUsers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvUsers.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvUsers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            // Column indexes follow the select list: 0 is UserName, kept read-only; 1 is Password;
            // 2 is CurrentlyLoggedIn, hidden.
            this.gvUsers.Columns[0].OptionsColumn.AllowEdit = false;
            this.gvUsers.Columns[2].Visible = false;
            this.gvUsers.Columns[0].AppearanceCell.TextOptions.HAlignment =  DevExpress.Utils.HorzAlignment.Near;
            this.gvUsers.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        }

        /// <summary>
        /// A new adapter per call, with a SqlCommandBuilder that derives update and delete commands
        /// from the select; Fill then loads the rows into dtUsers, which bsUsers exposes to the
        /// grid.
        /// </summary>
        private void GetUsers(SqlCommand selectCommand)
        {
            daUsers = new SqlDataAdapter(selectCommand);
            commandBuilder = new SqlCommandBuilder(daUsers);
            dtUsers.Locale = System.Globalization.CultureInfo.InvariantCulture;
            daUsers.Fill(dtUsers);
            bsUsers.DataSource = dtUsers;
        }
 
        /// <summary>
        /// Paints each header itself: a 3D border, the header's gradient fill inside it, the
        /// caption, then the inner elements, and sets Handled so the default header is not drawn
        /// over it. A null Column is left to default drawing.
        /// </summary>
        private void gvUsers_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;

            Rectangle r = e.Bounds;

            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush backBrush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor,
                e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinking by one pixel per side keeps the border visible, so a 100 x 52 header gets
            // a 98 x 50 fill.
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(backBrush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Restores the focus highlighting that PopulateUsersGrid turned off.
        /// </summary>
        private void gvUsers_Click(object sender, EventArgs e)
        {
            gvUsers.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvUsers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvUsers.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        private void gvUsers_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Draws each cell's text and a 1 pixel black frame, then sets Handled to skip default cell
        /// drawing.
        /// </summary>
        private void gvUsers_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;

            e.Appearance.DrawString(e.Cache, e.DisplayText, r);

            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle rect = e.Bounds;
                // DrawRectangle covers Width + 1 by Height + 1 pixels, so trimming one keeps the
                // frame inside the cell, e.g. a 120 x 52 cell is framed at 119 x 51.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }

            e.Handled = true;
        }

        private void gvUsers_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Shows a hint in auto-filter row cells that hold no value; data rows are untouched.
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "< position to.....>";
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The update command comes from the builder made in GetUsers, and Update writes
            // dtUsers' pending changes; the alert appears only if Update returns without throwing.
            daUsers.UpdateCommand = commandBuilder.GetUpdateCommand();
            daUsers.Update(dtUsers);
            acMessage.Show(this, "Success", "Changes have been saved.");
        }

        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            // Auto-filter and other non-data rows have negative handles, so only a handle of 0 or
            // more names a user.
            intUserRowHandle = this.gvUsers.FocusedRowHandle;
            // No user row focused: no one is named, rather than the user (or "*All") of an earlier delete.
            strUserSelected = "";
            if (intUserRowHandle >= 0)
            {
                // The name is read before DeleteSelectedRows removes the row, after which it could
                // no longer be looked up.
                strUserSelected = this.gvUsers.GetRowCellValue(intUserRowHandle, "UserName").ToString().Trim();
            }
            this.gvUsers.DeleteSelectedRows();
            // Sends the removed row to the database through the builder's delete command;
            // DeleteUser is then called with the captured name.
            daUsers.Update(dtUsers);
            spdDeleteUser();
            acMessage.Show(this, "Success", "Changes have been saved.");

        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            strUserSelected = "*All";
            // The procedure receives "*All"; dtUsers is not changed locally, so the grid is
            // reloaded from the database afterwards.
            spdDeleteUser();
            PopulateUsersGrid();
            acMessage.Show(this, "Success", "Changes have been saved.");
        }

        /// <summary>
        /// Opens its own connection, runs the DeleteUser stored procedure with strUserSelected as a
        /// fixed-length char parameter of size 30, and closes the connection in finally even when
        /// execution throws; the exception still reaches the caller.
        /// </summary>
        public void spdDeleteUser()
        {
            {
                SqlConnection AccessConnection = null;
                try
                {
                    AccessConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                    AccessConnection.Open();
                    SqlCommand myCommand = new SqlCommand("DeleteUser", AccessConnection);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@UserSelected", SqlDbType.Char, 30);
                    myCommand.Parameters["@UserSelected"].Value = strUserSelected;
                    myCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (AccessConnection != null)
                    {
                        AccessConnection.Close();
                    }
                }
            }
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // Register is shown modally with "N", and its strUserAddedSuccessfully is read only
            // after ShowDialog returns.
            strMakeUserActive = "N";
            Register Register = new Register(strMakeUserActive);
            Register.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Register.ShowDialog(this);
            strUserAddedSuccessfully = Register.strUserAddedSuccessfully;
            if (strUserAddedSuccessfully == "Y")
            {
                PopulateUsersGrid();
            }
        }

        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            // The chosen file's extension, not the selected filter, decides the format:
            // "Users.XLSX" lowercases to ".xlsx" and goes to ExportToXlsx.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter =
                 "Excel (2003)(.xls)|*.xls|" +
                 "Excel (2010) (.xlsx)|*.xlsx |" +
                 "RichText File (.rtf)|*.rtf |" +
                 "Pdf File (.pdf)|*.pdf |" +
                 "Html File (.html)|*.html|" +
                 "Text File (.txt)|*.txt|" +
                 "Comma Separated File (.csv)|*.csv";
                // Any result other than Cancel goes ahead with the export.
                if (dialog.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = dialog.FileName;
                    FileInfo fileInfo = new FileInfo(exportFilePath);
                    // An extension matching no case, or none at all, writes nothing.
                    switch (fileInfo.Extension.ToLowerInvariant())
                    {
                        case ".xls":
                            this.gvUsers.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            this.gvUsers.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            this.gvUsers.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            this.gvUsers.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            this.gvUsers.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            this.gvUsers.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            this.gvUsers.ExportToCsv(exportFilePath);
                            break;
                    }
                }
            }
        }




   }
}
