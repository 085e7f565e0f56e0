/*
 * Shows the song library in a full-screen grid and lets the user queue, dedicate or like the
 * focused song, and log in or out. On load, the form sizes itself to the screen's working area,
 * reads color and button-visibility settings from helper objects, reads the current user from the
 * database and fills the grid from the Songs table. The color fields filled first are reused later
 * by the grid, header and text-box styling, so the load order matters. Each row action reads the
 * focused row's UniqueID, Song and PathToSong and passes them, with strCurrentUser, to the queue
 * and playlist helpers, showing each result in a short alert.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using UtilityMethods;
namespace DjJoox
{
    public partial class SearchSong : Form
    {
        /// <summary>
        /// The working-area size is first read as text, then converted back to int; these four
        /// fields are only used to size the form in SearchSong_Load.
        /// </summary>
        private int intScreenHeight;
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        private System.Drawing.Size formsize;
        public System.Drawing.Bitmap bmOuterBackground;
        public System.Drawing.Bitmap bmInnerBackground;
        /// <summary>
        /// Light and dark RGB parts copied from GetColorScheme; the light set colors even rows,
        /// empty grid space, headers and the user box, and the dark set colors odd rows.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;
        private int intDarkRedHex;
        private int intDarkGreenHex;
        private int intDarkBlueHex;
        /// <summary>
        /// Passed unchanged to every spdAddSongToQueue call; nothing in this form changes it.
        /// </summary>
        private string strBlockDjComments = "N";
        /// <summary>
        /// Visibility flags copied from GetScreenElements; ApplyScreenElements shows a control only
        /// when its flag is exactly "True".
        /// </summary>
        private string strShowLogInButton;
        private string strShowLogOutButton;
        private string strShowDedicationsButton;
        private string strShowLikeButton;
        private string strSongSelected;
        /// <summary>
        /// Focused grid row and the values read from it; each button handler overwrites these
        /// before use.
        /// </summary>
        private int intSongRowHandle;
        private int intSongUniqueIdSelected;
        private string strSongSelectedPath;
        /// <summary>
        /// Shared by a dedication: btnDedicate_Click sets a new guid and sequence 1, gives both to
        /// TypeOfComment, then queues the song under the same guid.
        /// </summary>
        public System.Guid multipleGuid;
        public string stringMultipleGuid = "";
        public int intGuidSequence;
        public System.Guid guid;
        public string stringGuid;
        private string strMessage;
        /// <summary>
        /// Empty string means nobody is logged in; the playlist and like actions run only when it
        /// is non-empty.
        /// </summary>
        private string strCurrentUser = "";
        public System.Data.SqlClient.SqlCommand Songscommand;
        /// <summary>
        /// The binding source stays attached to the grid while GetSongsData swaps in a new
        /// DataTable behind it.
        /// </summary>
        System.Windows.Forms.BindingSource bsSongs = new System.Windows.Forms.BindingSource();
        System.Data.SqlClient.SqlDataAdapter daSongs = new System.Data.SqlClient.SqlDataAdapter();
        System.Data.DataTable dtSongs = new System.Data.DataTable();
        public SearchSong()
        {
            InitializeComponent();
        }
        private void SearchSong_Load(object sender, EventArgs e)
        {
            // With Name "SearchSong" the caption becomes "Dj Joox  (SearchSong)".
            this.Text = "Dj Joox  (" + this.Name + ")";
            strWorkingAreaHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            // The form fills the working area, so the taskbar stays visible, and sits at the
            // top-left corner with no control box; btnBack is the way to close it.
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
            // Must run before GridSettings and PopulateSongGrid, which read the color fields it
            // sets; run later, those colors would still be 0, giving black rows and headers.
            GetColorScheme();
            GridSettings();
            AlertControlSettings();
            clsGetScreenElements();
            ApplyScreenElements();
            // Runs before the grid loads so txtCurrentUser already shows any logged-in user.
            spdGetCurrentUser();
            PopulateSongGrid();
        }
        private void GetColorScheme()
        {
            // Copies the helper's bitmaps and colors into this form so later styling steps can use
            // them without creating the helper again.
            GetColorScheme objGetColorSettings = new GetColorScheme();
            objGetColorSettings.GetColors();
            bmOuterBackground = objGetColorSettings.bmOuterBackground;
            bmInnerBackground = objGetColorSettings.bmInnerBackground;
            BackgroundImage = bmOuterBackground;
            BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;
            intRedHex = objGetColorSettings.intRedHex;
            intGreenHex = objGetColorSettings.intGreenHex;
            intBlueHex = objGetColorSettings.intBlueHex;
            intDarkRedHex = objGetColorSettings.intDarkRedHex;
            intDarkGreenHex = objGetColorSettings.intDarkGreenHex;
            intDarkBlueHex = objGetColorSettings.intDarkBlueHex;
            // The read-only user box uses the same light color as the even grid rows.
            txtCurrentUser.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }
        public void GridSettings()
        {
            this.gvSearchSongs.OptionsView.ShowIndicator = true;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceHideSelection = true;
            this.gvSearchSongs.OptionsBehavior.Editable = false;
            // Rows and headers are 52 pixels high with 15-point text, sized for touch use.
            this.gvSearchSongs.RowHeight = 52;
            this.gvSearchSongs.ColumnPanelRowHeight = 52;
            this.gvSearchSongs.OptionsView.ShowGroupPanel = false;
            this.gvSearchSongs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gvSearchSongs.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15);
            this.gvSearchSongs.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gvSearchSongs.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gvSearchSongs.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvSearchSongs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSearchSongs.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15);
            this.gvSearchSongs.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            this.gvSearchSongs.OptionsFind.SearchInPreview = true;
            // The auto filter row is kept as a search box while the filter menus and filter panel
            // are turned off; gvSearchSongs_CustomColumnDisplayText fills its blank cells with a
            // prompt.
            this.gvSearchSongs.OptionsView.ShowAutoFilterRow = true;
            this.gvSearchSongs.OptionsCustomization.AllowFilter = false;
            this.gvSearchSongs.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            // Even rows use the light color and odd rows the dark one, so neighboring songs
            // alternate shades.
            this.gvSearchSongs.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSearchSongs.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15);
            this.gvSearchSongs.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            this.gvSearchSongs.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSearchSongs.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvSearchSongs.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.gvSearchSongs.OptionsView.EnableAppearanceOddRow = true;
            this.gvSearchSongs.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15);
            this.gvSearchSongs.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            this.gvSearchSongs.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSearchSongs.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gvSearchSongs.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }
        public void AlertControlSettings()
        {
            // Each alert closes by itself after 2000 milliseconds.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }
        public void clsGetScreenElements()
        {
            GetScreenElements objGetScreenElements = new GetScreenElements();
            objGetScreenElements.GetElements();
            strShowLogInButton = objGetScreenElements.strShowLogInButton;
            strShowLogOutButton = objGetScreenElements.strShowLogOutButton;
            strShowDedicationsButton = objGetScreenElements.strShowDedicationsButton;
            strShowLikeButton = objGetScreenElements.strShowLikeButton;
        }
        public void ApplyScreenElements()
        {
            // Any value other than exactly "True", including an unset null, hides the button.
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
            // The user label and box are hidden only when both flags are exactly "False"; any
            // other pair, such as "True" and "False" or unset values, shows them.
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
        public void PopulateSongGrid()
        {
            // Clears the table from the last load before GetSongsData replaces it with a new one.
            dtSongs.Clear();
            this.gcSearchSongs.DataSource = bsSongs;
            // The using block disposes the connection; SqlDataAdapter.Fill opens and closes it by
            // itself, so the code never calls Open here.
            using (System.Data.SqlClient.SqlConnection connection =
           new System.Data.SqlClient.SqlConnection(
           DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                // Column order matters: index 0 is UniqueID, 1 Song, 2 Artist and 3 PathToSong,
                // and the index-based settings below rely on it; Song and Artist are trimmed in
                // SQL.
                System.Data.SqlClient.SqlCommand songsCommand = new System.Data.SqlClient.SqlCommand(
                    "SELECT UniqueID, ltrim(rtrim(Song)) as Song, ltrim(rtrim(Artist)) as Artist, PathToSong FROM Songs order by Song", connection);
                GetSongsData(songsCommand);
                this.gvSearchSongs.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvSearchSongs_CustomDrawColumnHeader);
                // Columns exist only after the grid has bound to the filled table, so header and
                // border colors are set here and not in GridSettings.
                foreach (GridColumn column in this.gvSearchSongs.Columns)
                {
                    column.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                    column.AppearanceHeader.BorderColor = System.Drawing.Color.Black;
                    column.AppearanceCell.Options.UseBorderColor = true;
                    column.AppearanceCell.BorderColor = System.Drawing.Color.Black;
                }
            }
            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvSearchSongs.Columns.Count == 0) return;
            // The indicator and focus highlight stay off until the first click on the grid, so no
            // row looks chosen when the form opens; gvSearchSongs_Click turns them back on.
            this.gvSearchSongs.OptionsView.ShowIndicator = false;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvSearchSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            // Hides UniqueID and PathToSong, so only Song and Artist show while the handlers can
            // still read the hidden values by field name.
            this.gvSearchSongs.Columns[0].Visible = false;
            this.gvSearchSongs.Columns[3].Visible = false;
            // Left-aligns the song and artist text, overriding the centering set for even and odd
            // rows.
            this.gvSearchSongs.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvSearchSongs.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        }
        private void GetSongsData(System.Data.SqlClient.SqlCommand selectCommand)
        {
            try
            {
                // A new adapter and table are made on every call; the binding source is pointed at
                // the new table only after Fill succeeds.
                daSongs = new System.Data.SqlClient.SqlDataAdapter(selectCommand);
                System.Data.SqlClient.SqlCommandBuilder commandBuilder = new System.Data.SqlClient.SqlCommandBuilder(daSongs);
                dtSongs = new System.Data.DataTable();
                // The invariant locale keeps sorting and string comparison in the table the same
                // on every machine.
                dtSongs.Locale = CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }
        void gvSearchSongs_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Headers without a column, such as the indicator corner, keep the grid's default
            // drawing.
            if (e.Column == null)
                return;
            System.Drawing.Rectangle r = e.Bounds;
            // Draws the 3D border on the full bounds, then shrinks the rectangle by one pixel on
            // each side so the fill leaves it visible; a 120x52 header is filled as 118x50
            // starting at (1,1).
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            System.Drawing.Brush brush = e.Cache.GetGradientBrush(
            r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            // Inner elements, such as sort glyphs, are drawn after the caption so they sit on top
            // of the fill.
            foreach (DevExpress.Utils.Drawing.DrawElementInfo element in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, element.ElementPainter, element.ElementInfo);
            }
            // Marks the header as drawn so the grid skips its own header painting.
            e.Handled = true;
        }
        private void gvSearchSongs_Click(object sender, EventArgs e)
        {
            // Turns back on the focus look that PopulateSongGrid turned off, so a clicked row is
            // highlighted.
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvSearchSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvSearchSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
        }
        private void gvSearchSongs_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Index -1 means the indicator shows no glyph.
            e.Info.ImageIndex = -1;
        }
        private void gvSearchSongs_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            System.Drawing.Rectangle bounds = e.Bounds;
            // Draws only the text, then a one-pixel black frame around the cell.
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1))
            {
                System.Drawing.Rectangle tempBounds = e.Bounds;
                // DrawRectangle with a one-pixel pen paints the right and bottom edges at x+Width
                // and y+Height, so both are cut by one to stay inside the cell; a 200x52 cell at
                // (0,0) is framed from (0,0) to (199,51).
                tempBounds.Width = tempBounds.Width - 1;
                tempBounds.Height = tempBounds.Height - 1;
                e.Graphics.DrawRectangle(pen, tempBounds);
            }
            // Setting Handled stops the grid from drawing the cell again over this output.
            e.Handled = true;
        }
        private void gvSearchSongs_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Applies only to the auto filter row while its cell has no value; once the user
            // types, the typed text shows.
            if ((e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                    && (e.Value == null))
            {
                e.DisplayText = "< position to.....>";
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            // The login dialog is modal, so spdGetCurrentUser runs only after it has closed and
            // re-reads the user from the database.
            LogIn objLogIn = new LogIn();
            objLogIn.StartPosition = FormStartPosition.CenterParent;
            objLogIn.ShowDialog(this);
            objLogIn.Dispose();
            spdGetCurrentUser();
        }
        private void spdGetCurrentUser()
        {
            System.Data.SqlClient.SqlConnection connection = null;
            try
            {
                connection = new System.Data.SqlClient.SqlConnection(
                DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                connection.Open();
                // Calls the stored procedure GetCurrentUser, which returns the name in an output
                // parameter rather than a result set.
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("GetCurrentUser", connection);
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // A Char(30) parameter comes back padded with spaces to 30 characters, so the
                // value is trimmed below.
                sqlCommand.Parameters.Add("@CurrentUser", System.Data.SqlDbType.Char, 30);
                sqlCommand.Parameters["@CurrentUser"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.ExecuteNonQuery();
                // When the procedure returns NULL, strCurrentUser keeps its earlier value, which
                // is "" if nobody has logged in on this form.
                if (sqlCommand.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (string)sqlCommand.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
            // Runs only after a call without error, so the box shows the trimmed name or the
            // unchanged earlier value.
            txtCurrentUser.Text = strCurrentUser;
        }
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        }
        private void spdLogOffUsers()
        {
            System.Data.SqlClient.SqlConnection connection = null;
            try
            {
                connection = new System.Data.SqlClient.SqlConnection(
                DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                connection.Open();
                // Calls the stored procedure LogOffUsers with no parameters.
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("LogOffUsers", connection);
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
            // The local user is cleared only when the procedure ran without error; a thrown error
            // skips these two lines, so the form still shows the old user.
            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }
        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            // FocusedRowHandle is negative when no data row is focused, for example when the auto
            // filter row has focus, so the handler does nothing then.
            intSongRowHandle = gvSearchSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {
                strSongSelected = gvSearchSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSearchSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSearchSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();
                // Each play gets a fresh guid; intGuidSequence is passed as it stands, which is 0
                // until a dedication sets it to 1.
                guid = System.Guid.NewGuid();
                stringGuid = guid.ToString();
                CommonAddSongToQueue objCommonAddSongToQueue = new CommonAddSongToQueue();
                objCommonAddSongToQueue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                strMessage = objCommonAddSongToQueue.strMessage;
                // One alert shows the queue result, with the song title as caption.
                acMessage.Show(this,strSongSelected, strMessage);
                // Logged-in users also get the song added to their playlist, with a second alert
                // for that result.
                if (strCurrentUser != "")
                {
                    CommonAddSongToUserPlaylist objCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                    objCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                    strMessage = objCommonAddSongToUserPlaylist.strMessage;
                    acMessage.Show(this,strSongSelected, strMessage);
                }
            }
        }
        private void btnLike_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvSearchSongs.FocusedRowHandle;
            // The like is recorded only with both a data row focused and a user logged in.
            if (intSongRowHandle >= 0 && strCurrentUser !="")
            {
                strSongSelected = gvSearchSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSearchSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSearchSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();
                guid = System.Guid.NewGuid();
                stringGuid = guid.ToString();
                CommonAddSongToUserPlaylist objCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                objCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                strMessage = objCommonAddSongToUserPlaylist.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);
            }
            // Checked separately, so a user who is not logged in gets this alert whether or not a
            // row is focused; when logged in with no row focused, nothing happens.
            if(strCurrentUser =="")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }
        private void btnDedicate_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvSearchSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {
                strSongSelected = gvSearchSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSearchSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSearchSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();
                //Instantiate the multipleGuid
                stringMultipleGuid = "";
                // Every dedication starts a new guid with sequence 0, raised to 1 before the
                // comment dialog gets it.
                intGuidSequence = 0;
                multipleGuid = System.Guid.NewGuid();
                stringMultipleGuid = multipleGuid.ToString();
                intGuidSequence++;
                //Select the type of comment
                TypeOfComment objTypeOfComment = new TypeOfComment(stringMultipleGuid, intGuidSequence, "");
                objTypeOfComment.StartPosition = FormStartPosition.CenterParent;
                // Modal: the song is queued only after the comment dialog closes; since
                // intGuidSequence is an int passed by value, the dialog cannot change it, so the
                // queue call receives 1.
                objTypeOfComment.ShowDialog();
                objTypeOfComment.Dispose();
                // The song is queued under the same guid given to the comment dialog.
                stringGuid = stringMultipleGuid;
                CommonAddSongToQueue objCommonAddSongToQueue = new CommonAddSongToQueue();
                objCommonAddSongToQueue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                strMessage = objCommonAddSongToQueue.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);
                // As with Play song, logged-in users also get the song added to their playlist,
                // with a second alert.
                if (strCurrentUser != "")
                {
                    CommonAddSongToUserPlaylist objCommonAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                    objCommonAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                    strMessage = objCommonAddSongToUserPlaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
        }
    }
}
