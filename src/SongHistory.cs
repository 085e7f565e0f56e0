/*
 * Shows a date-bounded list of songs from the history table in a full-screen grid, and lets the
 * user send one song, or the whole date range, to the play queue or to a named playlist. Load
 * sizes the form to the screen's working area and pulls colors and button visibility from helper
 * classes. It then styles the grid, reads the logged-in user and fills the grid through the
 * GetSongHistory stored procedure. The playlist name given to the constructor picks the mode for
 * the add actions: when it is empty, songs go to the queue, and also to the current user's
 * playlist if someone is logged in; otherwise they go to that playlist. The date strings built
 * when the grid is filled are shared with Play all, and the user name read from the database is
 * shared by every add handler.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// Form whose fields carry the screen size, the color scheme, the visibility flags and the
    /// selected-song and guid values that the click handlers pass on to the Common* helper classes.
    /// </summary>
    public class SongHistory : Form
    {
    /// <summary>
    /// The working-area size is read as a string and converted back to int, and the int pair sets
    /// the form size in Load.
    /// </summary>
    int intScreenHeight;
    string strWorkingAreaHeight;
    int intScreenWidth;
    string strWorkingAreaWidth;
    Size formsize;
    public Bitmap bmOuterBackground;
    public Bitmap bmInnerBackground;
    /// <summary>
    /// RGB components copied from GetColorScheme. The light triple colors headers, even rows and
    /// the empty grid area, and the dark triple colors odd rows.
    /// </summary>
    int intRedHex;
    int intGreenHex;
    int intBlueHex;
    int intDarkRedHex;
    int intDarkGreenHex;
    int intDarkBlueHex;
    /// <summary>
    /// Visibility flags copied from GetScreenElements and compared as exact strings in
    /// ApplyScreenElements.
    /// </summary>
    string strShowLogInButton;
    string strShowLogOutButton;
    string strShowAddSongHistoryToQueueButton;
    string strShowDedicationsButton;
    string strShowLikeButton;
    /// <summary>
    /// Values of the focused row, overwritten by each Play song, Dedicate or Like click before
    /// being passed on.
    /// </summary>
    string strSongSelected;
    int intSongRowHandle;
    int intSongIdSelected;
    string strSongSelectedPath;
    /// <summary>
    /// Play song and Like make a fresh guid per click. Dedicate makes one guid for both the comment
    /// dialog and the added song, with sequence 1. Play all in playlist mode sends an empty guid
    /// with sequence 0.
    /// </summary>
    public Guid multipleGuid;
    public int intGuidSequence;
    public Guid guid;
    public string stringGuid;
    public string stringMultipleGuid = "";
    string strMessage;
    int intTotalRowCount;
    /// <summary>
    /// Set only by PopulateSongGrid, so Play all uses the range of the last load or refresh, not
    /// what the pickers show now.
    /// </summary>
    string strFromDate;
    string strToDate;
    /// <summary>
    /// Empty means queue mode; any other value is the target playlist.
    /// </summary>
    string strPlaylistName;
    /// <summary>
    /// Trimmed name from GetCurrentUser. Empty means nobody is logged in, which the add and like
    /// handlers test.
    /// </summary>
    string strCurrentUser = "";
    /// <summary>
    /// Passed unchanged to every queue add; nothing in this form changes it.
    /// </summary>
    string strBlockDjComments = "N";
        /// <summary>
        /// Rebuilt on every PopulateSongGrid call.
        /// </summary>
        public SqlCommand cmdGetSongHistory;
        /// <summary>
        /// The grid is bound to this BindingSource, so pointing it at a new table in GetSongsData
        /// is what refreshes the grid.
        /// </summary>
        private BindingSource bsSongs = new System.Windows.Forms.BindingSource();
        private SqlDataAdapter daSongs = new SqlDataAdapter();
        /// <summary>
        /// Replaced by a new table on every load, so the Clear in PopulateSongGrid empties the
        /// table currently on screen before the new one arrives.
        /// </summary>
        private DataTable dtSongs = new System.Data.DataTable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcSongs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSongs;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnLogIn;
        private System.Windows.Forms.TextBox txtCurrentUser;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblNumberOfSongsSelected;
        private System.Windows.Forms.Label lblSongsSelected;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Button btnRefreshHistory;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Button btnLike;
        private System.Windows.Forms.Button btnDedicate;
        private System.Windows.Forms.Button btnPlaySong;
        private System.Windows.Forms.Button btnPlayAll;

        /// <summary>
        /// The playlist name is stored after InitializeComponent, and Load, which runs later when
        /// the form is shown, reads it to choose the mode.
        /// </summary>
        public SongHistory(string PlaylistName)
        {
            InitializeComponent();
            strPlaylistName = PlaylistName;
        }

        /// <summary>
        /// Order matters here. Colors must be read before GridSettings and PopulateSongGrid use the
        /// RGB fields. ApplyScreenElements must run before HideControls so that the playlist-mode
        /// hiding wins. The current user must be known before any add button is pressed.
        /// </summary>
        private void SongHistory_Load(object sender, EventArgs e)
        {
            // Form settings
            this.Text = "Dj Joox" + "  " + "(" + this.Name + ")";
            // Example: a working area of 1920 by 1040 gives a 1920 by 1040 form placed at 0,0, so
            // the form covers the screen minus the taskbar, and the title-bar buttons are removed.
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
            clsGetScreenElements();
            ApplyScreenElements();
            GridSettings();
            AlertControlSettings();

            // If the strPlaylistName variable is populated, then SongHistory is
            // called from the Playlist Index form, and controls are hidden.
            if (strPlaylistName != string.Empty)
            {
                // HideControls runs after ApplyScreenElements, so its hides override the
                // screen-element flags, while Dedicate and Play all keep their flag-based
                // visibility.
                HideControls();
            }
            // The user is read before the grid is filled, and since spdGetCurrentUser catches
            // nothing, a SqlException there leaves Load before the grid is populated.
            spdGetCurrentUser();
            
            // Populate the gcSongs grid with Song data
            PopulateSongGrid();            
        }

        /// <summary>
        /// Copies the background bitmaps and the two RGB triples out of a fresh GetColorScheme
        /// after its GetColors call. The outer bitmap stretches over the form and the inner one
        /// over pnlBackground, which holds every other control.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme ColorInfo = new GetColorScheme();
            // Methods
            ColorInfo.GetColors();

            // Backgrounds
            bmOuterBackground = ColorInfo.bmOuterBackground;
            bmInnerBackground = ColorInfo.bmInnerBackground;
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            // Color hex values
            intRedHex = ColorInfo.intRedHex;
            intGreenHex = ColorInfo.intGreenHex;
            intBlueHex = ColorInfo.intBlueHex;
            intDarkRedHex = ColorInfo.intDarkRedHex;
            intDarkGreenHex = ColorInfo.intDarkGreenHex;
            intDarkBlueHex = ColorInfo.intDarkBlueHex;
        }

        /// <summary>
        /// Copies the five visibility strings out of GetScreenElements after GetElements, and
        /// ApplyScreenElements reads them, so this call has to come first.
        /// </summary>
        public void clsGetScreenElements()
        {
            GetScreenElements ScreenElements = new GetScreenElements();
            // Methods
            ScreenElements.GetElements();

            // Screen elements
            strShowAddSongHistoryToQueueButton = ScreenElements.strShowAddSongHistoryToQueueButton;
            strShowLogInButton = ScreenElements.strShowLogInButton;
            strShowLogOutButton = ScreenElements.strShowLogOutButton;
            strShowDedicationsButton = ScreenElements.strShowDedicationsButton;
            strShowLikeButton = ScreenElements.strShowLikeButton;
        }

        /// <summary>
        /// Each button is shown only for the exact string "True"; any other value, including null
        /// or "true", hides it.
        /// </summary>
        public void ApplyScreenElements()
        {
            if (strShowAddSongHistoryToQueueButton == "True")
            {
                btnPlayAll.Show();
            }
            else
            {
                btnPlayAll.Hide();
            }

            if (strShowLogInButton == "True")
            {
                btnLogIn.Show();
            }
            else
            {
                btnLogIn.Hide();
            }

            if (strShowLogOutButton == "True")
            {
                btnLogOut.Show();
            }
            else
            {
                btnLogOut.Hide();
            }

            // The user label and box are hidden only when both log buttons are explicitly "False".
            // For example, "True" and "False", or an unexpected value on either flag, keeps them
            // shown.
            if (strShowLogInButton == "False" && strShowLogOutButton == "False")
            {
                lblCurrentUser.Hide();
                txtCurrentUser.Hide();
            }
            else
            {
                lblCurrentUser.Show();
                txtCurrentUser.Show();
            }            

            if (strShowDedicationsButton == "True")
            {
                btnDedicate.Show();
            }
            else
            {
                btnDedicate.Hide();
            }

            if (strShowLikeButton == "True")
            {
                btnLike.Show();
            }
            else
            {
                btnLike.Hide();
            }
        }

        /// <summary>
        /// Sets the base look of the view. PopulateSongGrid later turns the indicator and focus
        /// highlighting off once data is loaded, and a click on the grid turns focus highlighting
        /// back on.
        /// </summary>
        public void GridSettings()
        {
            gvSongs.OptionsView.ShowIndicator = true;
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvSongs.OptionsSelection.EnableAppearanceHideSelection = true;
            gvSongs.OptionsBehavior.Editable = false;
            gvSongs.RowHeight = 52;
            gvSongs.ColumnPanelRowHeight = 52;
            gvSongs.OptionsView.ShowGroupPanel = false;
            gvSongs.BorderStyle = BorderStyles.Flat;
            gvSongs.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15.00F);
            gvSongs.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvSongs.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvSongs.Appearance.SelectedRow.Options.UseBackColor = true;
            gvSongs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvSongs.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15.00F);
            // The area below the last row uses the light color, matching the even rows.
            gvSongs.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            // Search box properties
            gvSongs.OptionsFind.SearchInPreview = true;
            // The auto-filter row is shown while the filter panel and column filter menus are off,
            // and its empty cells are labelled by gvSongs_CustomColumnDisplayText.
            gvSongs.OptionsView.ShowAutoFilterRow = true;
            gvSongs.OptionsCustomization.AllowFilter = false;
            gvSongs.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Alternating row styles
            gvSongs.OptionsView.EnableAppearanceEvenRow = true;
            gvSongs.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15.00F);
            // Even rows take the light RGB triple and odd rows the dark one, giving alternating
            // bands of centered, word-trimmed text.
            gvSongs.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvSongs.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.Trimming = Trimming.Word;
            gvSongs.OptionsView.EnableAppearanceOddRow = true;
            gvSongs.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15.00F);
            gvSongs.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvSongs.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.Trimming = Trimming.Word;
        } // GridSettings

        public void AlertControlSettings()
        {
            // Alerts close on their own after 2000 ms, that is two seconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        } // AlertControlSettings

        /// <summary>
        /// Playlist-mode layout: the user and log controls and Like are hidden, and the two add
        /// buttons are relabelled because here they pick songs for the playlist.
        /// </summary>
        public void HideControls()
        {
            lblCurrentUser.Hide();
            txtCurrentUser.Hide();
            btnLogIn.Hide();
            btnLogOut.Hide();
            btnLike.Hide();
            btnPlaySong.Text = "Select song";
            btnPlayAll.Text = "Select all";
        }

        /// <summary>
        /// Clears the shown rows, builds the date strings, runs the stored procedure through
        /// GetSongsData, then styles the headers and columns. Load and Refresh both call it.
        /// </summary>
        public void PopulateSongGrid()
        {
            dtSongs.Clear();
            // The invariant culture keeps the "/" separator and the Gregorian calendar, so the
            // procedure receives strings such as "2024/03/05", as the SongHistory table keeps them.
            strFromDate = dtpFromDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            strToDate = dtpToDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            // Set grid data source
            gcSongs.DataSource = bsSongs;

            // Call music database to get data

            using (SqlConnection connection = new SqlConnection(
                       DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                // The connection is handed to the command unopened. SqlDataAdapter.Fill opens and
                // closes it itself, and the using block disposes it afterwards.
                cmdGetSongHistory = new SqlCommand("dbo.GetSongHistory", connection);
                cmdGetSongHistory.CommandType = CommandType.StoredProcedure;
                //define parameters used in command object
                cmdGetSongHistory.Parameters.AddWithValue("@FromDate", strFromDate);
                cmdGetSongHistory.Parameters.AddWithValue("@ToDate", strToDate);

                // Call the above connection, select command, dataadapter, sqlcommandbuilder and datatable     
                GetSongsData(cmdGetSongHistory);
                // Special column headers

                gvSongs.CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);
                gvSongs.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);
                foreach (GridColumn column in gvSongs.Columns)
                {
                    // gvSongs_CustomDrawColumnHeader reads these header colors when it paints each
                    // header.
                    column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                    column.AppearanceHeader.BorderColor = Color.Black;
                    column.AppearanceCell.Options.UseBorderColor = true;
                    column.AppearanceCell.BorderColor = Color.Black;
                }

            }

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvSongs.Columns.Count == 0) return;

            // Grid settings 
            gvSongs.OptionsView.ShowIndicator = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvSongs.OptionsSelection.EnableAppearanceHideSelection = false;
            gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Hide columns
            gvSongs.Columns[0].Visible = false;
            gvSongs.Columns[4].Visible = false;
            gvSongs.Columns[6].Visible = false;
            gvSongs.Columns[7].Visible = false;
            gvSongs.Columns[8].Visible = false;
            gvSongs.Columns[9].Visible = false;

            // Set column widths
            gvSongs.Columns[1].Width = 150;
            gvSongs.Columns[5].Width = 50;

            // Left-align columns
            gvSongs.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvSongs.Columns[2].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvSongs.Columns[3].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvSongs.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;

            // Get total row count
            intTotalRowCount = gcSongs.MainView.DataRowCount;
            lblNumberOfSongsSelected.Text = Convert.ToString(intTotalRowCount);
            
        } // PopulateSongGrid

        /// <summary>
        /// Builds a fresh adapter and table for the given command and points bsSongs at the new
        /// table. A SqlException only shows a message box, leaving bsSongs on its previous table,
        /// which PopulateSongGrid has already cleared; other exception types reach the caller.
        /// </summary>
        private void GetSongsData(SqlCommand selectCommand)
        {
            try
            {
                daSongs = new SqlDataAdapter(selectCommand);
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder(daSongs);
                // Populate a new data table and bind it to the BindingSource       
                dtSongs = new System.Data.DataTable();
                // The invariant locale makes the table's string comparison and sorting independent
                // of the machine's culture.
                dtSongs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        } // GetSongsData

        /// <summary>
        /// Owner-draws each column header. It paints a 3D border on the full bounds, fills the
        /// header back color one pixel inside it, then draws the caption and inner elements such as
        /// sort glyphs. Example: bounds of 100 by 52 at 10,0 shrink to 98 by 50 at 11,1, so the
        /// border ring stays visible. Setting Handled stops the grid's default header paint.
        /// </summary>
        void gvSongs_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // A null column is the header area outside any column, which is left to the grid's own
            // painting since Handled stays false.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        } // gvSongs_CustomDrawColumnHeader

        /// <summary>
        /// Restores the focused-cell and focused-row highlighting that PopulateSongGrid switched
        /// off, so the focused row shows the pale yellow FocusedRow color from GridSettings.
        /// </summary>
        private void gvSongs_Click(object sender, EventArgs e)
        {
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        private void gvSongs_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Image index -1 removes the indicator glyph, leaving the indicator cell empty.
            e.Info.ImageIndex = -1;
        } // gvSongs_CustomDrawRowIndicator

        /// <summary>
        /// Draws each cell's text, then a 1-pixel black outline. Width and height drop by one
        /// because DrawRectangle paints one pixel past the given size; for example, a 100 by 52
        /// cell gets a 99 by 51 rectangle that ends on its own last pixel.
        /// </summary>
        private void gvSongs_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle rect = e.Bounds;
            e.Appearance.DrawString(e.Cache, e.DisplayText, rect);
            using (Pen pen = new Pen(Color.Black, 1f))
            {
                Rectangle cellBoundRect = e.Bounds;
                cellBoundRect.Width -= 1;
                cellBoundRect.Height -= 1;
                e.Graphics.DrawRectangle(pen, cellBoundRect);
            }
            e.Handled = true;
        } // gvSongs_CustomDrawCell

        private void gvSongs_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // "Position to" blank row...prompt
            if (e.RowHandle == -999997 && e.Value == null)
            {
                // -999997 is the grid's auto-filter row handle, so empty filter cells show this
                // prompt in place of a blank.
                e.DisplayText = "< position to.....>";
            }
        } // gvSongs_CustomColumnDisplayText

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the log-in dialog modally and disposes it, then re-reads the current user from the
        /// database so the box and the add handlers reflect whoever is now logged in.
        /// </summary>
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            LogIn LogIn = new LogIn();
            LogIn.StartPosition = FormStartPosition.CenterParent;
            LogIn.ShowDialog(this);
            LogIn.Dispose();
            spdGetCurrentUser();
        } // btnLogIn_Click

        /// <summary>
        /// Reads the logged-in user through the GetCurrentUser procedure's output parameter. The
        /// connection is closed in finally, but a SqlException is not caught and reaches the
        /// caller.
        /// </summary>
        private void spdGetCurrentUser()
        {
            SqlConnection con = null;
            try
            {
                con = new SqlConnection(
                    DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                con.Open();
                SqlCommand myCommand = new SqlCommand("GetCurrentUser", con);
                myCommand.CommandType = CommandType.StoredProcedure;
                // A char(30) output comes back padded to 30 characters, hence the Trim; for
                // example, a six-letter name arrives with 24 trailing spaces.
                myCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                myCommand.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;
                myCommand.ExecuteNonQuery();
                // Only a non-null output replaces strCurrentUser; a DBNull result leaves the value
                // it already held, which starts as empty.
                if (myCommand.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (string)myCommand.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            txtCurrentUser.Text = strCurrentUser;
        } // spdGetCurrentUser

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        } // btnLogOut

        // Stored procedure to log off any currently logged in users
        private void spdLogOffUsers()
        {
            // The local name is cleared only after the procedure returns, so if it throws, the box
            // and strCurrentUser still show the old user.
            SqlConnection con = null;
            try
            {
                con = new SqlConnection(
                    DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                con.Open();
                SqlCommand myCommand = new SqlCommand("LogOffUsers", con);
                myCommand.CommandType = CommandType.StoredProcedure;

                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            txtCurrentUser.Text = "";
            strCurrentUser = "";
        } // spdLogOffUsers

        /// <summary>
        /// Adds the focused song once. In queue mode it goes to the queue and, when a user is
        /// logged in, also to that user's playlist, with one alert per add; in playlist mode it
        /// goes to strPlaylistName. Each click gets a new guid, while intGuidSequence is passed as
        /// it stands, since Dedicate and Play all are what set it.
        /// </summary>
        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            // Get currently focused row and assign to variable
            intSongRowHandle = gvSongs.FocusedRowHandle;

            // Handles below 0 cover having no focused row and the auto-filter row, so a click with
            // nothing selected does nothing.
            if (intSongRowHandle >= 0)
            {
                // Get values from selected rows and assign to variables
                strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "SHSongID"));
                strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "SHPathToSong").ToString().Trim();

                // Generate guid
                guid = Guid.NewGuid();
                stringGuid = guid.ToString();

                // If the playlist name variable is empty, then add to queue
                if (strPlaylistName == string.Empty)
                {
                    // Add song to queue table
                    CommonAddSongToQueue AddSong = new CommonAddSongToQueue();
                    AddSong.spdAddSongToQueue(intSongIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = AddSong.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                    // If there is a current user logged in, add to their playlist
                    if (strCurrentUser != "")
                    {
                        // Add song to user playlist
                        CommonAddSongToUserPlaylist AddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                        AddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = AddSongToUserPlaylist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    // Add song to playlist table
                    CommonAddSongToPlaylist AddSong = new CommonAddSongToPlaylist();
                    AddSong.spdAddSongToPlaylist(intSongIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = AddSong.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
        } // btnPlaySong_Click

        /// <summary>
        /// Makes the same adds as Play song, but first opens TypeOfComment with a new guid and
        /// sequence 1. The song is then added under that same guid and sequence, so the dialog and
        /// the add receive matching values.
        /// </summary>
        private void btnDedicate_Click(object sender, EventArgs e)
        {
            // Get currently focused row and assign to variable
            intSongRowHandle = gvSongs.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                // Get values from selected rows and assign to variables
                strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "SHSongID"));
                strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "SHPathToSong").ToString().Trim();

                // Go to TypeOfComment form
                stringMultipleGuid = "";
                // The sequence is reset and then incremented, so it is always 1 here. For example,
                // guid g with sequence 1 goes both to the dialog and to the add call.
                intGuidSequence = 0;
                multipleGuid = Guid.NewGuid();
                stringMultipleGuid = multipleGuid.ToString();
                intGuidSequence++;
                TypeOfComment TypeOfComment = new TypeOfComment(stringMultipleGuid, intGuidSequence, strPlaylistName);
                TypeOfComment.StartPosition = FormStartPosition.CenterParent;
                TypeOfComment.ShowDialog();
                TypeOfComment.Dispose();
                // stringGuid is copied once the dialog closes, and the add runs whatever result
                // the dialog returns.
                stringGuid = stringMultipleGuid;

                // If the playlist name variable is empty, then add to queue
                if (strPlaylistName == string.Empty)
                {
                    // Add song to queue table
                    CommonAddSongToQueue AddSong = new CommonAddSongToQueue();
                    AddSong.spdAddSongToQueue(intSongIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = AddSong.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                    // If there is a current user logged in, add to their playlist
                    if (strCurrentUser != "")
                    {
                        // Add song to user playlist
                        CommonAddSongToUserPlaylist AddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                        AddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = AddSongToUserPlaylist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    // Add song to playlist table
                    CommonAddSongToPlaylist AddSong = new CommonAddSongToPlaylist();
                    AddSong.spdAddSongToPlaylist(intSongIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = AddSong.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
        } // btnDedicate_Click

        /// <summary>
        /// Like needs both a focused row and a logged-in user, and it adds only to the user's
        /// playlist, never to the queue.
        /// </summary>
        private void btnLike_Click(object sender, EventArgs e)
        {
            // Get currently focused row and assign to variable
            intSongRowHandle = gvSongs.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                if (strCurrentUser != "")
                {
                    // Get values from selected rows and assign to variables
                    strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                    intSongIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "SHSongID"));
                    strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "SHPathToSong").ToString().Trim();

                    // Generate guid
                    guid = Guid.NewGuid();
                    stringGuid = guid.ToString();

                    // Add song to user playlist
                    CommonAddSongToUserPlaylist AddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                    AddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);
                    strMessage = AddSongToUserPlaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
            
            // Checked apart from the row test: with no user the error shows even when no row is
            // focused, and with a user but no row nothing happens.
            if (strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        } // btnLike_Click

        /// <summary>
        /// Re-runs the query with the pickers' current dates, which also updates strFromDate and
        /// strToDate for Play all.
        /// </summary>
        private void btnRefreshHistory_Click(object sender, EventArgs e)
        {
            // Populate the song grid
            PopulateSongGrid();
        } // btnRefreshHistory_Click

        /// <summary>
        /// Adds the whole date range from the last load. The grid's filter and focused row play no
        /// part; only strFromDate, strToDate and the user or playlist name go to the helpers.
        /// </summary>
        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            // If the playlist name variable is empty, then add to queue
            if (strPlaylistName == string.Empty)
            {
                // Add songs to queue
                CommonAddSongHistoryToQueue AddSongHistory = new CommonAddSongHistoryToQueue();
                AddSongHistory.spdAddSongHistoryToQueue(strFromDate, strToDate, strCurrentUser);
                strMessage = AddSongHistory.strMessage;
                acMessage.Show(this, "Song History", strMessage);

                // If there is a current user logged in, add to their playlist
                if (strCurrentUser != "")
                {
                    // Add song to user playlist
                    CommonAddSongHistoryToUserPlaylist AddSongHistoryToUserPlaylist = new CommonAddSongHistoryToUserPlaylist();
                    AddSongHistoryToUserPlaylist.spdAddSongHistoryToUserPlaylist(strFromDate, strToDate, strCurrentUser);
                    strMessage = AddSongHistoryToUserPlaylist.strMessage;
                    acMessage.Show(this, "Song History", strMessage);
                }
            }
            else
            {
                // Add songs to playlist
                stringGuid = "";
                intGuidSequence = 0;
                CommonAddSongHistoryToPlaylist AddSongHistoryToPlaylist = new CommonAddSongHistoryToPlaylist();
                AddSongHistoryToPlaylist.spdAddSongHistoryToPlaylist(strFromDate, strToDate, stringGuid, intGuidSequence, strPlaylistName);
                strMessage = AddSongHistoryToPlaylist.strMessage;
                acMessage.Show(this, "Song History", strMessage);
            }
        } // btnPlayAll_Click

        /// <summary>
        /// components holds the alert control, so disposing it also releases acMessage, while the
        /// form's child controls are released by base.Dispose.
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
        /// Builds and lays out the controls at a design size of 1008 by 682 and wires the load,
        /// click and grid draw handlers. Load later resizes the form to the screen, while
        /// pnlBackground, anchored to the top only, keeps its 1006 by 680 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnPlayAll = new System.Windows.Forms.Button();
            this.lblNumberOfSongsSelected = new System.Windows.Forms.Label();
            this.lblSongsSelected = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.btnRefreshHistory = new System.Windows.Forms.Button();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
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
            this.pnlBackground.Controls.Add(this.btnPlayAll);
            this.pnlBackground.Controls.Add(this.lblNumberOfSongsSelected);
            this.pnlBackground.Controls.Add(this.lblSongsSelected);
            this.pnlBackground.Controls.Add(this.lblToDate);
            this.pnlBackground.Controls.Add(this.btnRefreshHistory);
            this.pnlBackground.Controls.Add(this.lblFromDate);
            this.pnlBackground.Controls.Add(this.dtpFromDate);
            this.pnlBackground.Controls.Add(this.dtpToDate);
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
            // dtpFromDate
            // 
            this.dtpFromDate.CalendarFont = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(373, 12);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(130, 29);
            this.dtpFromDate.TabIndex = 1;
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
            this.btnLogOut.Location = new System.Drawing.Point(465, 619);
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
            this.btnLogIn.Location = new System.Drawing.Point(375, 619);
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
            this.txtCurrentUser.Location = new System.Drawing.Point(208, 640);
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
            this.lblCurrentUser.Location = new System.Drawing.Point(102, 643);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(100, 21);
            this.lblCurrentUser.TabIndex = 8;
            this.lblCurrentUser.Text = "Current user:";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(11, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcSongs
            // 
            this.gcSongs.Font = new System.Drawing.Font("Garamond", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // SongHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SongHistory";
            this.Text = "SongHistory";
            this.Load += new System.EventHandler(this.SongHistory_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
