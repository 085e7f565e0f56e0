/*
 * Shows the songs played most often between two dates in a DevExpress grid. It lets the user queue
 * one song, dedicate it, like it or add the whole list. Load sizes the form to the screen, then
 * applies colors, button visibility, the row limit and the logged-in user. It then calls
 * PopulateSongGrid, which runs a stored procedure and binds its table through bsSongs. Button
 * handlers read the focused row's Song, SHSUniqueID and SHSPathToSong values, pass them to helper
 * classes and show each helper's strMessage in an alert. An empty strPlaylistName targets the
 * global queue; any other name targets that playlist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Media;
using System.Windows;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using WMPLib;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using DevExpress.Utils.Drawing;
using System.IO;
using DevExpress.XtraBars.Alerter;

namespace DjJoox
{
    /// <summary>
    /// Form whose state lives in fields: the playlist name, the logged-in user, the last focused
    /// song and the GUID values handed to the add helpers all persist between clicks.
    /// </summary>
    public class MostPopularSongs : Form
    {
        /// <summary>
        /// Container for components that need disposal; acMessage is created in it, so Dispose
        /// releases the alert control through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcSongs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSongs;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtCurrentUser;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnLogIn;
        private System.Windows.Forms.Button btnLike;
        private System.Windows.Forms.Button btnDedicate;
        private System.Windows.Forms.Button btnPlaySong;
        private System.Windows.Forms.Button btnPlayAll;
        private System.Windows.Forms.Button btnRefreshHistory;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label lblSongsSelected;
        private System.Windows.Forms.Label lblNumberOfSongsSelected;

        /// <summary>
        /// Passed unchanged as the last argument of every spdAddSongToQueue call; nothing in this
        /// form changes it.
        /// </summary>
        private string strBlockDjComments = "N";
        /// <summary>
        /// Text form of multipleGuid; btnDedicate_Click clears it and then fills it before opening
        /// the comment dialog.
        /// </summary>
        public string stringMultipleGuid = "";
        /// <summary>
        /// Working-area size read in Load; the form is set to exactly this size.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;

        Size formsize;
        /// <summary>
        /// Images from GetColorScheme: the outer one fills the form and the inner one fills the
        /// panel, both stretched.
        /// </summary>
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        /// <summary>
        /// Base color channels, used for even grid rows, the empty grid area, column headers and
        /// the user text box.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;

        /// <summary>
        /// Darker color channels, used only for odd grid rows, giving alternating stripes against
        /// the base color.
        /// </summary>
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Visibility flags from GetScreenElements; ApplyScreenElements shows a control only when
        /// its flag equals "True" exactly.
        /// </summary>
        string strShowLogInButton;
        string strShowLogOutButton;
        string strShowAddMostPopularSongsButton;
        string strShowDedicationsButton;
        string strShowLikeButton;

        /// <summary>
        /// Empty means no one is logged in. Like needs a name, and Play song, Dedicate and Play all
        /// add to the user's playlist only when it is non-empty.
        /// </summary>
        string strCurrentUser = "";

        /// <summary>
        /// Snapshot of the last focused row, overwritten by each song button click before it is
        /// used.
        /// </summary>
        string strSongSelected;
        int intSongRowHandle;
        int intSongUniqueIdSelected;
        string strSongSelectedPath;

        int intNumberOfMostPopularSongs;

        /// <summary>
        /// "Y" until Load finishes. PopulateSongGrid resets the from-date only while it is "Y", so
        /// later refreshes keep the date the user picked.
        /// </summary>
        string strInitialLoad = "Y";

        /// <summary>
        /// Binding chain gcSongs to bsSongs to dtSongs. GetSongsData replaces dtSongs on each load
        /// and points bsSongs at it only when the fill succeeds; the grid itself stays bound to
        /// bsSongs.
        /// </summary>
        BindingSource bsSongs = new BindingSource();
        SqlDataAdapter daSongs = new SqlDataAdapter();
        DataTable dtSongs = new DataTable();

        /// <summary>
        /// GUID values handed to the add helpers. guid and stringGuid are new on each Play song
        /// click and multipleGuid on each Dedicate click. intGuidSequence becomes 1 after a
        /// dedication and 0 after Play all in playlist mode.
        /// </summary>
        public Guid multipleGuid;
        public int intGuidSequence;
        public Guid guid;
        public string stringGuid;

        /// <summary>
        /// Holds the latest helper's result text until it is shown in an alert.
        /// </summary>
        string strMessage;

        /// <summary>
        /// Data-row count taken at the end of each successful load; it is shown beside "Songs
        /// selected" and passed as the count to the Play all helpers.
        /// </summary>
        int intTotalRowCount;

        /// <summary>
        /// Date bounds as "yyyy/MM/dd" text, rebuilt on every load.
        /// </summary>
        string strFromDate;
        string strToDate;

        /// <summary>
        /// An empty string means the form adds to the global queue. Any other value, null included
        /// since null != string.Empty, puts the form in playlist mode, adding to this playlist.
        /// </summary>
        string strPlaylistName;

        /// <summary>
        /// Command of the latest load; it is replaced on every PopulateSongGrid call, and its
        /// connection is disposed when that call returns.
        /// </summary>
        public System.Data.SqlClient.SqlCommand SongsCommand;

        /// <summary>
        /// Controls are built first; everything that reads settings or the database waits for Load.
        /// Pass string.Empty for the global queue or a playlist name to add to that playlist.
        /// </summary>
        public MostPopularSongs(string PlaylistName)
        {
            InitializeComponent();
            strPlaylistName = PlaylistName;
        }

        /// <summary>
        /// Order matters here. Colors come before GridSettings, which reads the color fields.
        /// ApplyScreenElements comes before HideControls so the playlist-mode hiding wins.
        /// UserOptions comes before PopulateSongGrid so the row limit is set when the query runs.
        /// </summary>
        private void MostPopularSongs_Load(object sender, EventArgs e)
        {

            #region SetScreenProperties
            // The title becomes the fixed prefix followed by the form's Name in brackets, which
            // InitializeComponent sets to MostPopularSongs.
            this.Text = "Dj Joox  (" + this.Name + ")";
            // The working area is the screen minus taskbars. The form fills it exactly, sits at
            // the top-left corner and has no control box, leaving Back as its close button.
            this.strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            this.intScreenHeight = Convert.ToInt32(this.strWorkingAreaHeight);
            this.strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            this.intScreenWidth = Convert.ToInt32(this.strWorkingAreaWidth);
            this.formsize = this.Size;
            this.formsize.Width = this.intScreenWidth;
            this.formsize.Height = this.intScreenHeight;
            this.Size = this.formsize;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);
            this.GetColorScheme();

            clsGetScreenElements();
            ApplyScreenElements();

            GridSettings();
            AlertControlSettings();
            UserOptions();
            #endregion

            // Playlist mode hides the login and like controls and renames the two add buttons,
            // overriding what ApplyScreenElements showed.
            if (this.strPlaylistName != string.Empty)
            {
                this.HideControls();
            }

            // Reads the logged-in user from the database; an exception here is not caught, so it
            // stops Load before the grid is filled.
            this.spdGetCurrentUser();

            //--load grid at startup--
            PopulateSongGrid();

            this.strInitialLoad = "N";
        }

        /// <summary>
        /// Copies the scheme's images and color channels into fields and paints the form, panel and
        /// user box. It must run before GridSettings and PopulateSongGrid, which read the channels.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme GetColorScheme = new GetColorScheme();
            GetColorScheme.GetColors();
            this.bmOuterBackground = GetColorScheme.bmOuterBackground;
            this.bmInnerBackground = GetColorScheme.bmInnerBackground;
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.BackgroundImage = bmInnerBackground;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            intRedHex = GetColorScheme.intRedHex;
            intGreenHex = GetColorScheme.intGreenHex;
            intBlueHex = GetColorScheme.intBlueHex;
            this.intDarkRedHex = GetColorScheme.intDarkRedHex;
            this.intDarkGreenHex = GetColorScheme.intDarkGreenHex;
            this.intDarkBlueHex = GetColorScheme.intDarkBlueHex;
            txtCurrentUser.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        /// <summary>
        /// Copies the five button flags; only ApplyScreenElements reads them.
        /// </summary>
        public void clsGetScreenElements()
        {
            GetScreenElements GetScreenElements = new GetScreenElements();
            GetScreenElements.GetElements();
            this.strShowAddMostPopularSongsButton = GetScreenElements.strShowAddMostPopularSongsButton;
            this.strShowLogInButton = GetScreenElements.strShowLogInButton;
            this.strShowLogOutButton = GetScreenElements.strShowLogOutButton;
            this.strShowDedicationsButton = GetScreenElements.strShowDedicationsButton;
            this.strShowLikeButton = GetScreenElements.strShowLikeButton;
        }

        /// <summary>
        /// Each control is shown only for the exact string "True"; any other value, including null,
        /// hides it.
        /// </summary>
        public void ApplyScreenElements()
        {
            // Play all's visibility is keyed on strShowAddMostPopularSongsButton.
            if (this.strShowAddMostPopularSongsButton == "True")
            {
                this.btnPlayAll.Show();
            }
            else
            {
                this.btnPlayAll.Hide();
            }

            if (this.strShowLogInButton == "True")
            {
                this.btnLogIn.Show();
            }
            else
            {
                this.btnLogIn.Hide();
            }

            if (this.strShowLogOutButton == "True")
            {
                this.btnLogOut.Show();
            }
            else
            {
                this.btnLogOut.Hide();
            }

            // The user label and box hide only when both flags are exactly "False". For example,
            // login "True" with logout "False" shows Log in, hides Log out and keeps the user box.
            // A missing flag also keeps the box shown.
            if (this.strShowLogInButton == "False" && this.strShowLogOutButton == "False")
            {
                this.lblCurrentUser.Hide();
                this.txtCurrentUser.Hide();
            }
            else
            {
                this.lblCurrentUser.Show();
                this.txtCurrentUser.Show();
            }

            if (this.strShowDedicationsButton == "True")
            {
                this.btnDedicate.Show();
            }
            else
            {
                this.btnDedicate.Hide();
            }

            if (this.strShowLikeButton == "True")
            {
                this.btnLike.Show();
            }
            else
            {
                this.btnLike.Hide();
            }
        }


        /// <summary>
        /// Sets the grid's look before any data is bound. The focus highlighting enabled here is
        /// switched off by PopulateSongGrid after a successful load and back on by gvSongs_Click.
        /// </summary>
        public void GridSettings()
        {
            gvSongs.OptionsView.ShowIndicator = true;
            //--highlights gridview when first column is clicked--
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvSongs.OptionsSelection.EnableAppearanceHideSelection = true;
            gvSongs.OptionsBehavior.Editable = false;

            //--make horizontal column lines row spacing--
            gvSongs.RowHeight = 52;
            gvSongs.ColumnPanelRowHeight = 52;
            //--remove the "Drag a column header here to group by that column" text--
            gvSongs.OptionsView.ShowGroupPanel = false;
            gvSongs.BorderStyle = BorderStyles.Flat;

            //--style header text--
            gvSongs.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            
            gvSongs.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvSongs.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvSongs.Appearance.SelectedRow.Options.UseBackColor = true;
            gvSongs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            //--style row text--
            gvSongs.Appearance.Row.Font = new Font("Segoe UI", 15);

            // The area below the last row takes the base color, so a short list blends into the
            // stripes.
            gvSongs.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            //--show text entry field where user can enter filter text--
            gvSongs.OptionsFind.SearchInPreview = true;
            gvSongs.OptionsView.ShowAutoFilterRow = true;
            //--don't allow user to remove the filter row from layout--
            gvSongs.OptionsCustomization.AllowFilter = false;
            //--remove filter attachment to the column header--
            gvSongs.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            //--zebra stripes for rows--
            this.gvSongs.OptionsView.EnableAppearanceEvenRow = true;
            gvSongs.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            // Even rows use the base color and odd rows the dark color; both are centered and
            // trimmed at word boundaries.
            this.gvSongs.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvSongs.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.Trimming = Trimming.Word;
            this.gvSongs.OptionsView.EnableAppearanceOddRow = true;
            gvSongs.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            this.gvSongs.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvSongs.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.Trimming = Trimming.Word;
        }

        public void AlertControlSettings()
        {
            // AutoFormDelay is in milliseconds, so each alert closes after 2 seconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Reads the additional user options and keeps only the most-popular row limit.
        /// </summary>
        public void UserOptions()
        {
            GetUserOptions GetUserOptions = new GetUserOptions();
            GetUserOptions.GetAdditionalUserOptions();
            this.intNumberOfMostPopularSongs = GetUserOptions.intNumberOfMostPopularSongs;
        }

        /// <summary>
        /// Playlist mode hides login, logout and like, and leaves Dedicate as ApplyScreenElements
        /// set it. It renames the add buttons because they add to a playlist instead of playing.
        /// </summary>
        public void HideControls()
        {
            this.lblCurrentUser.Hide();
            this.txtCurrentUser.Hide();
            this.btnLogIn.Hide();
            this.btnLogOut.Hide();
            this.btnLike.Hide();
            this.btnPlaySong.Text = "Select song";
            this.btnPlayAll.Text = "Select all";
        }

        /// <summary>
        /// Reloads the grid from dbo.GetMostPopularSongs with the row limit and date range, then
        /// styles the columns and updates the row count. It runs at Load and on every Refresh; if
        /// the fill fails, the grid keeps the table it already had.
        /// </summary>
        public void PopulateSongGrid()
        {
            // Clear any existing values from the table. 
            dtSongs.Clear();

            // Only the first load sets the from-date to 30 days before today. dtpToDate is never
            // set in code, so it starts at the picker's default, the current date.
            if (strInitialLoad == "Y")
            {
                this.dtpFromDate.Value = System.DateTime.Today.AddDays(-30);
            }

            // Dates are sent as "yyyy/MM/dd" strings, for example 2024/03/05, rather than DateTime
            // values, so the stored procedure gets text and converts it itself. The time of day is
            // dropped on both ends, and the invariant culture keeps the "/" and the Gregorian year.
            strFromDate = dtpFromDate.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            strToDate = dtpToDate.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

            // The grid always binds to bsSongs; the new rows reach it when GetSongsData points
            // bsSongs at the filled table.
            this.gcSongs.DataSource = bsSongs;

            //--get data from SQL Server and apply it to dataset--
            using (SqlConnection conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                // AddWithValue infers the parameter types: an int for the limit and string values
                // for the two dates. The adapter opens and closes conn itself during Fill, and the
                // using block disposes it afterwards.
                SongsCommand = new System.Data.SqlClient.SqlCommand("dbo.GetMostPopularSongs", conn);
                SongsCommand.CommandType = CommandType.StoredProcedure;
                SongsCommand.Parameters.AddWithValue("@NumberOfMostPopularSongs", this.intNumberOfMostPopularSongs);
                SongsCommand.Parameters.AddWithValue("@FromDate", strFromDate);
                SongsCommand.Parameters.AddWithValue("@ToDate", strToDate);
                GetSongsData(this.SongsCommand);

                // The handler is detached first, so a refresh leaves one subscription and the
                // header is custom drawn once.
                gvSongs.CustomDrawColumnHeader -= new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);
                gvSongs.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);

                // The header colors set here are what gvSongs_CustomDrawColumnHeader paints with;
                // cell borders are black to match the rectangles gvSongs_CustomDrawCell draws.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvSongs.Columns)
                {
                    col.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                    col.AppearanceHeader.BorderColor = System.Drawing.Color.Black;
                    col.AppearanceCell.Options.UseBorderColor = true;
                    col.AppearanceCell.BorderColor = System.Drawing.Color.Black;
                }
            }

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvSongs.Columns.Count == 0) return;

            // After each load no row looks focused. The indicator, focus highlight and focus
            // rectangle stay off until gvSongs_Click turns row focus back on.
            gvSongs.OptionsView.ShowIndicator = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvSongs.OptionsSelection.EnableAppearanceHideSelection = false;
            gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Column positions follow the procedure's result order, so it must return at least six
            // columns, or these lines throw. Columns 0 and 5 are hidden, column 4 is renamed and
            // narrowed, and column 1 is widened.
            this.gvSongs.Columns[0].Visible = false;
            this.gvSongs.Columns[5].Visible = false;
            gvSongs.Columns[4].Caption = "Times Played";
            this.gvSongs.Columns[1].Width = 150;
            this.gvSongs.Columns[4].Width = 50;

            //--total number of rows in grid--
            intTotalRowCount = gcSongs.MainView.DataRowCount;
            // The count is taken once per load, so typing in the auto-filter row changes neither
            // the label nor the count Play all sends.
            this.lblNumberOfSongsSelected.Text = System.Convert.ToString(intTotalRowCount);

        }

        /// <summary>
        /// Fills a fresh DataTable through a new adapter and binds it. On SqlException only a
        /// message box appears and bsSongs keeps the previous table, so PopulateSongGrid carries on
        /// with the existing columns. Other exception types propagate.
        /// </summary>
        void GetSongsData(System.Data.SqlClient.SqlCommand selectCommand)
        {
            try
            {
                // Create the SqlDataAdapter using the SqlCommand.
                daSongs = new System.Data.SqlClient.SqlDataAdapter(selectCommand);

                // Create the SqlCommandBuilder to get the update, insert, and delete commands for the SqlDataAdapter
                System.Data.SqlClient.SqlCommandBuilder commandBuilder = new System.Data.SqlClient.SqlCommandBuilder(this.daSongs);

                // Populate a new data table and bind it to the BindingSource.
                dtSongs = new DataTable();
                // The invariant locale makes the table's sorting and string comparisons
                // independent of the machine's culture.
                dtSongs.Locale = CultureInfo.InvariantCulture;
                this.daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }


        #region DevExpress GridView sub-routines
        /// <summary>
        /// Paints every column header itself: a 3D border on the full bounds, then a gradient from
        /// BackColor to BackColor2 one pixel inside it. The caption and the header's inner elements
        /// are drawn next. Handled = true stops the default header painting.
        /// </summary>
        void gvSongs_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Header areas with no column keep the grid's default drawing.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            System.Drawing.Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinking by 1 on each side keeps the 3D border visible; a 150-pixel-wide header is
            // filled 148 pixels wide.
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        /// <summary>
        /// A click anywhere in the grid restores focused-row highlighting with a row focus
        /// rectangle, which PopulateSongGrid turns off after each load.
        /// </summary>
        private void gvSongs_Click(object sender, EventArgs e)
        {
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        /// <summary>
        /// Image index -1 removes the indicator glyph; the rest of the indicator keeps its default
        /// drawing, since Handled stays false.
        /// </summary>
        private void gvSongs_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Draws the cell text with the row's appearance and a 1-pixel black border, then sets
        /// Handled so the grid's own cell painting is skipped.
        /// </summary>
        private void gvSongs_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle rect = e.Bounds;
                // GDI+ DrawRectangle covers width + 1 pixels, so a 100 x 52 cell is drawn as 99 x
                // 51 to keep the right and bottom lines inside the cell.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }
            e.Handled = true;
        }

        private void gvSongs_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Empty auto-filter cells show a hint; once the user types a filter value, Value is no
            // longer null and the typed text shows instead.
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "< position to.....>";
            }
        }
        #endregion


        #region Button sub-routines
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Login happens in a modal dialog. After it closes and is disposed, the user name is read
        /// back from the database rather than from the dialog.
        /// </summary>
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            LogIn LogIn = new LogIn();
            LogIn.StartPosition = FormStartPosition.CenterParent;
            LogIn.ShowDialog(this);
            LogIn.Dispose();
            spdGetCurrentUser();
        }

        /// <summary>
        /// Calls GetCurrentUser with a 30-character Char output parameter; Char values are padded
        /// with spaces, hence the Trim. A DBNull output leaves strCurrentUser as it was, empty on
        /// the first call. The finally block closes the connection even when the call throws, but
        /// the exception still propagates and the text box is not updated.
        /// </summary>
        private void spdGetCurrentUser()
        {

            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                sqlConn.Open();

                SqlCommand sqlComm = new SqlCommand("GetCurrentUser", sqlConn);
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                sqlComm.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                sqlComm.ExecuteNonQuery();
                if (sqlComm.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (string)sqlComm.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (sqlConn != null)
                {
                    sqlConn.Close();
                }
            }
            this.txtCurrentUser.Text = strCurrentUser;

        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        }

        /// <summary>
        /// Runs LogOffUsers with no parameters, then clears the local user. If the procedure
        /// throws, the finally block closes the connection and the exception leaves before the
        /// clearing lines, so the old name stays shown.
        /// </summary>
        private void spdLogOffUsers()
        {
            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                sqlConn.Open();

                SqlCommand sqlComm = new SqlCommand("LogOffUsers", sqlConn);
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.ExecuteNonQuery();
            }
            finally
            {
                if (sqlConn != null)
                {
                    sqlConn.Close();
                }
            }
            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }

        /// <summary>
        /// Adds the focused song. Row handles below zero mean no data row (nothing focused, or the
        /// auto-filter row), so the click does nothing. A new GUID is made per click, while
        /// intGuidSequence is passed as it stands: 0 until a Dedicate or playlist-mode Play all
        /// click sets it.
        /// </summary>
        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            intSongRowHandle = this.gvSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {
                // Values are read by field name, so the procedure's result must include Song,
                // SHSUniqueID and SHSPathToSong.
                strSongSelected = this.gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSUniqueID"));
                strSongSelectedPath = this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSPathToSong").ToString().Trim();

                this.guid = System.Guid.NewGuid();
                stringGuid = guid.ToString();


                // Global mode adds to the queue and, for a logged-in user, also to that user's
                // playlist, with one alert per helper; playlist mode adds only to strPlaylistName.
                if (this.strPlaylistName == string.Empty)
                {
                    //--add song to global queue--
                    CommonAddSongToQueue CommonAddSongToQueue = new CommonAddSongToQueue();
                    CommonAddSongToQueue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = CommonAddSongToQueue.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                    //--add song to user's play list--
                    if (this.strCurrentUser != "")
                    {
                        CommonAddSongToUserPlaylist CommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                        CommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(this.intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = CommonAddSongToUserPlaylist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    //--add song to playlist requested from playlist form--
                    CommonAddSongToPlaylist CommonAddSongToPlaylist = new CommonAddSongToPlaylist();
                    CommonAddSongToPlaylist.spdAddSongToPlaylist(intSongUniqueIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = CommonAddSongToPlaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }

            } //--end if song selected--
        }

        /// <summary>
        /// Same flow as btnPlaySong_Click, but it first opens TypeOfComment modally with a fresh
        /// GUID and sequence 1 (0 + 1), so the dialog and the add call receive the same GUID and
        /// sequence. The dialog's result is not read, so the song is added however the dialog
        /// closes.
        /// </summary>
        private void btnDedicate_Click(object sender, EventArgs e)
        {
            intSongRowHandle = this.gvSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {
                strSongSelected = this.gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSUniqueID"));
                strSongSelectedPath = this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSPathToSong").ToString().Trim();

                stringMultipleGuid = "";
                intGuidSequence = 0;

                //--open form to indicate if dedication is a boast or burned--
                this.multipleGuid = System.Guid.NewGuid();
                stringMultipleGuid = multipleGuid.ToString();
                intGuidSequence = intGuidSequence + 1;
                TypeOfComment TypeOfComment = new TypeOfComment(stringMultipleGuid, intGuidSequence, this.strPlaylistName);
                TypeOfComment.StartPosition = FormStartPosition.CenterParent;
                TypeOfComment.ShowDialog();
                TypeOfComment.Dispose();
                // stringGuid takes the dedication GUID rather than a new one.
                stringGuid = stringMultipleGuid;

                if (this.strPlaylistName == string.Empty)
                {
                    //--add song to global queue--
                    CommonAddSongToQueue CommonAddSongToQueue = new CommonAddSongToQueue();
                    CommonAddSongToQueue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = CommonAddSongToQueue.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                    //--add song to user's play list--
                    if (this.strCurrentUser != "")
                    {
                        CommonAddSongToUserPlaylist CommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                        CommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(this.intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = CommonAddSongToUserPlaylist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    //--add song to playlist requested from playlist form--
                    CommonAddSongToPlaylist CommonAddSongToPlaylist = new CommonAddSongToPlaylist();
                    CommonAddSongToPlaylist.spdAddSongToPlaylist(intSongUniqueIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = CommonAddSongToPlaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }

            } //--end if song selected--
        }

        /// <summary>
        /// Adds the focused song to the logged-in user's playlist. With no user, the alert says the
        /// user is not logged in, whatever row is focused; with a user but no data row focused,
        /// nothing happens.
        /// </summary>
        private void btnLike_Click(object sender, EventArgs e)
        {
            intSongRowHandle = this.gvSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0 && this.strCurrentUser != "")
            {
                strSongSelected = this.gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSUniqueID"));
                strSongSelectedPath = this.gvSongs.GetRowCellValue(intSongRowHandle, "SHSPathToSong").ToString().Trim();

                this.guid = System.Guid.NewGuid();
                stringGuid = guid.ToString();

                //--add song to user's play list--
                CommonAddSongToUserPlaylist CommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                CommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                strMessage = CommonAddSongToUserPlaylist.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);
            }

            if (this.strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }

        /// <summary>
        /// Adds the loaded list as a whole. The helpers receive intTotalRowCount (for example 25
        /// after a load that returned 25 rows) plus the user or playlist name, not individual song
        /// IDs.
        /// </summary>
        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            if (this.strPlaylistName == string.Empty)
            {
                //--add songs to global queue--
                CommonAddMostPopularSongsToQueue CommonAddMostPopularSongsToQueue = new CommonAddMostPopularSongsToQueue();
                // The queue helper gets the count and the user; a logged-in user also gets the
                // list added to their playlist, each step with its own alert.
                CommonAddMostPopularSongsToQueue.spdAddMostPopularSongsToQueue(intTotalRowCount, strCurrentUser);
                strMessage = CommonAddMostPopularSongsToQueue.strMessage;
                acMessage.Show(this, "Most popular songs", strMessage);

                //--add songs to user's play list--
                if (this.strCurrentUser != "")
                {
                    CommonAddMostPopularSongsToUserPlaylist CommonAddMostPopularSongsToUserPlaylist = new CommonAddMostPopularSongsToUserPlaylist();
                    CommonAddMostPopularSongsToUserPlaylist.spdAddMostPopularSongsToUserPlaylist(intTotalRowCount, strCurrentUser);
                    strMessage = CommonAddMostPopularSongsToUserPlaylist.strMessage;
                    acMessage.Show(this, "Most popular songs", strMessage);
                }
            }
            else
            {
                // Playlist mode sends an empty GUID string and sequence 0, and leaves
                // intGuidSequence at 0 for later Play song clicks.
                stringGuid = "";
                intGuidSequence = 0;

                //--add songs to playlist requested from playlist form--
                CommonAddMostPopularSongsToPlaylist CommonAddMostPopularSongsToPlaylist = new CommonAddMostPopularSongsToPlaylist();
                CommonAddMostPopularSongsToPlaylist.spdAddMostPopularSongsToPlaylist(intTotalRowCount, stringGuid, intGuidSequence, strPlaylistName);
                strMessage = CommonAddMostPopularSongsToPlaylist.strMessage;
                acMessage.Show(this, "Most popular songs", strMessage);
            }
        }

        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = sfd.FileName;
                    // The extension is matched in lower case, so ".XLS" is written as ".xls" is; any
                    // extension not listed falls through to default and nothing is written.
                    string fileExtenstion = new FileInfo(exportFilePath).Extension.ToLowerInvariant();

                    switch (fileExtenstion)
                    {
                        case ".xls":
                            this.gvSongs.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            this.gvSongs.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            this.gvSongs.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            this.gvSongs.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            this.gvSongs.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            this.gvSongs.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            this.gvSongs.ExportToCsv(exportFilePath);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads with the current picker dates; strInitialLoad is "N" by now, so the user's
        /// from-date is kept.
        /// </summary>
        private void btnRefreshHistory_Click(object sender, EventArgs e)
        {
            PopulateSongGrid();
        }
        #endregion

        /// <summary>
        /// Disposing components releases acMessage; base.Dispose releases the form and its child
        /// controls.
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
        /// Designer-built layout for a 1008 x 682 client area. The panel is anchored only to the
        /// top, so it keeps its 1006 x 680 size when Load resizes the form to the working area. The
        /// grid's event handlers are wired here, except CustomDrawColumnHeader, which
        /// PopulateSongGrid attaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblNumberOfSongsSelected = new System.Windows.Forms.Label();
            this.lblSongsSelected = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.btnRefreshHistory = new System.Windows.Forms.Button();
            this.btnPlayAll = new System.Windows.Forms.Button();
            this.btnLike = new System.Windows.Forms.Button();
            this.btnDedicate = new System.Windows.Forms.Button();
            this.btnPlaySong = new System.Windows.Forms.Button();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.btnLogIn = new System.Windows.Forms.Button();
            this.txtCurrentUser = new System.Windows.Forms.TextBox();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcSongs = new DevExpress.XtraGrid.GridControl();
            this.gvSongs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.lblNumberOfSongsSelected);
            this.pnlBackground.Controls.Add(this.lblSongsSelected);
            this.pnlBackground.Controls.Add(this.dtpToDate);
            this.pnlBackground.Controls.Add(this.lblToDate);
            this.pnlBackground.Controls.Add(this.dtpFromDate);
            this.pnlBackground.Controls.Add(this.lblFromDate);
            this.pnlBackground.Controls.Add(this.btnRefreshHistory);
            this.pnlBackground.Controls.Add(this.btnPlayAll);
            this.pnlBackground.Controls.Add(this.btnLike);
            this.pnlBackground.Controls.Add(this.btnDedicate);
            this.pnlBackground.Controls.Add(this.btnPlaySong);
            this.pnlBackground.Controls.Add(this.btnLogOut);
            this.pnlBackground.Controls.Add(this.btnLogIn);
            this.pnlBackground.Controls.Add(this.txtCurrentUser);
            this.pnlBackground.Controls.Add(this.lblCurrentUser);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcSongs);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // lblNumberOfSongsSelected
            // 
            this.lblNumberOfSongsSelected.AutoSize = true;
            this.lblNumberOfSongsSelected.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfSongsSelected.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfSongsSelected.Location = new System.Drawing.Point(873, 18);
            this.lblNumberOfSongsSelected.Name = "lblNumberOfSongsSelected";
            this.lblNumberOfSongsSelected.Size = new System.Drawing.Size(19, 21);
            this.lblNumberOfSongsSelected.TabIndex = 5;
            this.lblNumberOfSongsSelected.Text = "0";
            // 
            // lblSongsSelected
            // 
            this.lblSongsSelected.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSongsSelected.AutoSize = true;
            this.lblSongsSelected.BackColor = System.Drawing.Color.Transparent;
            this.lblSongsSelected.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSongsSelected.Location = new System.Drawing.Point(745, 18);
            this.lblSongsSelected.Name = "lblSongsSelected";
            this.lblSongsSelected.Size = new System.Drawing.Size(116, 21);
            this.lblSongsSelected.TabIndex = 4;
            this.lblSongsSelected.Text = "Songs selected:";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(603, 12);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(130, 29);
            this.dtpToDate.TabIndex = 3;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(524, 18);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(64, 21);
            this.lblToDate.TabIndex = 2;
            this.lblToDate.Text = "To date:";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(373, 12);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(130, 29);
            this.dtpFromDate.TabIndex = 1;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(274, 18);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(84, 21);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From date:";
            // 
            // btnRefreshHistory
            // 
            this.btnRefreshHistory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshHistory.Location = new System.Drawing.Point(555, 619);
            this.btnRefreshHistory.Name = "btnRefreshHistory";
            this.btnRefreshHistory.Size = new System.Drawing.Size(80, 50);
            this.btnRefreshHistory.TabIndex = 12;
            this.btnRefreshHistory.Text = "Refresh";
            this.btnRefreshHistory.UseVisualStyleBackColor = true;
            this.btnRefreshHistory.Click += new System.EventHandler(this.btnRefreshHistory_Click);
            // 
            // btnPlayAll
            // 
            this.btnPlayAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayAll.Location = new System.Drawing.Point(735, 619);
            this.btnPlayAll.Name = "btnPlayAll";
            this.btnPlayAll.Size = new System.Drawing.Size(80, 50);
            this.btnPlayAll.TabIndex = 14;
            this.btnPlayAll.Text = "Play all";
            this.btnPlayAll.UseVisualStyleBackColor = true;
            this.btnPlayAll.Click += new System.EventHandler(this.btnPlayAll_Click);
            // 
            // btnLike
            // 
            this.btnLike.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLike.Location = new System.Drawing.Point(915, 619);
            this.btnLike.Name = "btnLike";
            this.btnLike.Size = new System.Drawing.Size(80, 50);
            this.btnLike.TabIndex = 16;
            this.btnLike.Text = "Like";
            this.btnLike.UseVisualStyleBackColor = true;
            this.btnLike.Click += new System.EventHandler(this.btnLike_Click);
            // 
            // btnDedicate
            // 
            this.btnDedicate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDedicate.Location = new System.Drawing.Point(825, 619);
            this.btnDedicate.Name = "btnDedicate";
            this.btnDedicate.Size = new System.Drawing.Size(80, 50);
            this.btnDedicate.TabIndex = 15;
            this.btnDedicate.Text = "Dedicate";
            this.btnDedicate.UseVisualStyleBackColor = true;
            this.btnDedicate.Click += new System.EventHandler(this.btnDedicate_Click);
            // 
            // btnPlaySong
            // 
            this.btnPlaySong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlaySong.Location = new System.Drawing.Point(645, 619);
            this.btnPlaySong.Name = "btnPlaySong";
            this.btnPlaySong.Size = new System.Drawing.Size(80, 50);
            this.btnPlaySong.TabIndex = 13;
            this.btnPlaySong.Text = "Play song";
            this.btnPlaySong.UseVisualStyleBackColor = true;
            this.btnPlaySong.Click += new System.EventHandler(this.btnPlaySong_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogOut.Location = new System.Drawing.Point(455, 619);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(80, 50);
            this.btnLogOut.TabIndex = 11;
            this.btnLogOut.Text = "Log out";
            this.btnLogOut.UseVisualStyleBackColor = true;
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // btnLogIn
            // 
            this.btnLogIn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogIn.Location = new System.Drawing.Point(363, 619);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new System.Drawing.Size(80, 50);
            this.btnLogIn.TabIndex = 10;
            this.btnLogIn.Text = "Log in";
            this.btnLogIn.UseVisualStyleBackColor = true;
            this.btnLogIn.Click += new System.EventHandler(this.btnLogIn_Click);
            // 
            // txtCurrentUser
            // 
            this.txtCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentUser.Location = new System.Drawing.Point(207, 640);
            this.txtCurrentUser.Name = "txtCurrentUser";
            this.txtCurrentUser.ReadOnly = true;
            this.txtCurrentUser.Size = new System.Drawing.Size(150, 29);
            this.txtCurrentUser.TabIndex = 9;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.AutoSize = true;
            this.lblCurrentUser.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentUser.Location = new System.Drawing.Point(101, 643);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(100, 21);
            this.lblCurrentUser.TabIndex = 8;
            this.lblCurrentUser.Text = "Current user:";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcSongs
            // 
            this.gcSongs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcSongs.Location = new System.Drawing.Point(10, 47);
            this.gcSongs.MainView = this.gvSongs;
            this.gcSongs.Name = "gcSongs";
            this.gcSongs.Size = new System.Drawing.Size(985, 565);
            this.gcSongs.TabIndex = 6;
            this.gcSongs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSongs});
            // 
            // gvSongs
            // 
            this.gvSongs.GridControl = this.gcSongs;
            this.gvSongs.Name = "gvSongs";
            this.gvSongs.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvSongs_CustomDrawRowIndicator);
            this.gvSongs.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSongs_CustomDrawCell);
            this.gvSongs.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSongs_CustomColumnDisplayText);
            this.gvSongs.Click += new System.EventHandler(this.gvSongs_Click);
            // 
            // MostPopularSongs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MostPopularSongs";
            this.Text = "MostPopularSongs";
            this.Load += new System.EventHandler(this.MostPopularSongs_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
