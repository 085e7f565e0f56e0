/*
 * Shows one named user playlist in a full-screen grid and lets the user queue its songs. Load
 * sizes the form to the screen's working area, pulls the color scheme and button-visibility
 * switches from helper classes, styles the grid, reads the logged-in user, then fills a DataTable
 * from the UserPlaylist table filtered by the playlist name and binds it to the grid through a
 * BindingSource. The button handlers read the Song, DSongID and DPathToSong values of the focused
 * row and pass them to queue and user-playlist helper classes or stored procedures, reporting
 * results in a popup alert. strCurrentUser is shared state: empty means nobody is logged in, and
 * it decides whether songs also go to that user's own playlist and whether Like works. The color
 * fields must be filled before the grid is styled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Alerter;
using System.IO;

namespace DjJoox
{
    public partial class UserPlaylist : Form
    {
        /// <summary>
        /// Working-area height and width read in Load; the string copies are converted back into
        /// these ints before the form is sized.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;

        /// <summary>
        /// Bitmaps taken from the color scheme: the outer one is the form's background, the inner
        /// one is pnlBackground's.
        /// </summary>
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        /// <summary>
        /// Color components copied from the scheme. The plain triple colors even rows, column
        /// headers and the empty grid area; the dark triple colors odd rows. They go straight into
        /// Color.FromArgb, so each must lie in 0–255 or that call throws ArgumentException.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Visibility switches from the screen settings; ApplyScreenElements shows a control only
        /// for the exact string "True".
        /// </summary>
        string strShowLogInButton;
        string strShowLogOutButton;
        string strShowAddUserPlaylistToQueueButton;
        string strShowDedicationsButton;
        string strShowLikeButton;
        /// <summary>
        /// An empty string means no user is logged in; Play song and Dedicate then skip the
        /// user-playlist step, and Like refuses with an alert.
        /// </summary>
        string strCurrentUser = "";
        /// <summary>
        /// Set by the constructor; used as the filter of the SELECT and as the parameter of
        /// AddUserPlaylistToQueue.
        /// </summary>
        string strUserPlaylistName;

        /// <summary>
        /// Passed unchanged with every song this form queues.
        /// </summary>
        string strBlockDjComments = "N";

        /// <summary>
        /// Values for the song in the focused row, overwritten by each button handler before use.
        /// </summary>
        int intSongRowHandle;
        int intSongIdSelected;
        string strSongSelectedPath;
        string strSongSelected;
        string strMessage;

        int ReturnedVal;
        public Guid guid;
        public string stringGuid;
        /// <summary>
        /// Dedication identifiers: Dedicate makes a new guid each time and resets the sequence to 0
        /// and then raises it to 1.
        /// </summary>
        public Guid multipleGuid;
        public int intGuidSequence;
        public string stringMultipleGuid = "";
        public SqlCommand cmdSongs;
        SqlCommandBuilder commandBuilder;
        /// <summary>
        /// bsSongs stays the grid's data source for the life of the form; GetUserPlaylist only
        /// swaps the table behind it.
        /// </summary>
        BindingSource bsSongs = new BindingSource();
        SqlDataAdapter daSongs = new SqlDataAdapter();
        public DataTable dtSongs = new DataTable();
        SqlConnection JukeboxDBConnection = new System.Data.SqlClient.SqlConnection();

        public UserPlaylist(string UserPlaylistName)
        {
            // The name is only stored here; nothing is queried until the Load event.
            InitializeComponent();
            strUserPlaylistName = UserPlaylistName;
        }

        private void UserPlaylist_Load(object sender, EventArgs e)
        {

            // Screen Height and Width Settings
            //
            this.Text = "Dj Joox " + " (" + this.Name + ")";

            // The working area excludes the taskbar, so the form fills the usable screen and not
            // the whole monitor.
            strWorkingAreaHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // With the title-bar buttons hidden, Back is the form's own button for closing it.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);

            // Replaces the title set at the top of this method.
            this.Text = this.Name + " " + strUserPlaylistName;

            // Call common functions
            //
            GetColorScheme();
            // Order matters: GetColorScheme, just above, must run before GridSettings and
            // PopulateUserPlaylistGrid because both read the color fields, and
            // clsGetScreenElements must run before ApplyScreenElements, which reads the switches
            // it copies.
            clsGetScreenElements();
            ApplyScreenElements();
            GridSettings();
            AlertControlSettings();

            // Populate Grid Functions
            //

            spdGetCurrentUser();
            // Runs after GridSettings, so its settings win where they overlap: the row indicator
            // and the focus highlighting end up turned off.
            PopulateUserPlaylistGrid();
        }

        private void GetColorScheme()
        {
            // A new scheme object is built on every call; only its two bitmaps and six color
            // values are copied out.
            GetColorScheme clrScheme = new GetColorScheme();

            clrScheme.GetColors();

            bmOuterBackground = clrScheme.bmOuterBackground;
            bmInnerBackground = clrScheme.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = clrScheme.intRedHex;
            intGreenHex = clrScheme.intGreenHex;
            intBlueHex = clrScheme.intBlueHex;

            intDarkRedHex = clrScheme.intDarkRedHex;
            intDarkGreenHex = clrScheme.intDarkGreenHex;
            intDarkBlueHex = clrScheme.intDarkBlueHex;
        }

        public void clsGetScreenElements()
        {
            // Copies the five switches that ApplyScreenElements reads.
            GetScreenElements screenElement = new GetScreenElements();

            screenElement.GetElements();

            strShowAddUserPlaylistToQueueButton = screenElement.strShowAddUserPlaylistToQueueButton;
            strShowLogInButton = screenElement.strShowLogInButton;
            strShowLogOutButton = screenElement.strShowLogOutButton;
            strShowDedicationsButton = screenElement.strShowDedicationsButton;
            strShowLikeButton = screenElement.strShowLikeButton;
        }

        public void ApplyScreenElements()
        {
            // The comparison is exact and case-sensitive, so "true", null or any other value hides
            // the button.
            if (strShowAddUserPlaylistToQueueButton == "True")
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

            // The user label and box are hidden only when both switches are exactly "False"; with
            // log-in "False" and log-out null, for example, they still show.
            if ((strShowLogInButton == "False") && (strShowLogOutButton == "False"))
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

        public void GridSettings()
        {
            gvUserPlaylist.OptionsView.ShowIndicator = true;

            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvUserPlaylist.OptionsSelection.EnableAppearanceHideSelection = true;

            // Several rows can be highlighted at once, but every handler below reads only
            // FocusedRowHandle.
            gvUserPlaylist.OptionsSelection.MultiSelect = true;
            gvUserPlaylist.OptionsBehavior.Editable = false;
            // Data rows and the column header row are both 52 pixels high.
            gvUserPlaylist.RowHeight = 52;
            gvUserPlaylist.ColumnPanelRowHeight = 52;
            gvUserPlaylist.OptionsView.ShowGroupPanel = false;
            gvUserPlaylist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;

            gvUserPlaylist.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvUserPlaylist.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvUserPlaylist.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvUserPlaylist.Appearance.SelectedRow.Options.UseBackColor = true;
            gvUserPlaylist.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gvUserPlaylist.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15F);
            // The area below the last row gets the same color as even rows.
            gvUserPlaylist.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            gvUserPlaylist.OptionsFind.SearchInPreview = true;
            // Shows the auto filter row, while AllowFilter false removes the column filter menus
            // and the filter panel never appears.
            gvUserPlaylist.OptionsView.ShowAutoFilterRow = true;
            gvUserPlaylist.OptionsCustomization.AllowFilter = false;
            gvUserPlaylist.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Even and odd rows alternate the plain and dark scheme colors; both center the text
            // and trim it at word boundaries.
            gvUserPlaylist.OptionsView.EnableAppearanceEvenRow = true;
            gvUserPlaylist.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvUserPlaylist.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvUserPlaylist.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvUserPlaylist.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvUserPlaylist.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            gvUserPlaylist.OptionsView.EnableAppearanceOddRow = true;
            gvUserPlaylist.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvUserPlaylist.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvUserPlaylist.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvUserPlaylist.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvUserPlaylist.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }

        public void AlertControlSettings()
        {
            // Alerts close by themselves after 2000 ms, two seconds, and ignore mouse hover.
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.acMessage.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.acMessage.AllowHotTrack = false;
        }

        public void PopulateUserPlaylistGrid()
        {
            // Empties the current table first; GetUserPlaylist then replaces dtSongs with a new
            // one.
            dtSongs.Clear();

            // The grid is bound to bsSongs; its columns appear once bsSongs receives a table.
            this.gcUserPlaylist.DataSource = bsSongs;

            // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection and
            // closes it again afterwards.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

            // GET SONG LIBRARY
            //
            SqlParameter UserPlaylistNameParm = new SqlParameter("@UserPlaylistNameParm", SqlDbType.Char);
            // Sent as char; SQL Server ignores trailing spaces when comparing char values, so
            // padding does not stop a match.
            UserPlaylistNameParm.Value = strUserPlaylistName;

            // The column positions 0 to 6 follow this list: DUserName, DUniqueID, Song, Artist,
            // AlbumTitle, DPathToSong, DSongID. The index-based settings below depend on that
            // order, so adding or moving a column shifts them. rtrim removes padding from the
            // three shown columns, and the handlers read Song, DSongID and DPathToSong by these
            // names.
            cmdSongs = new SqlCommand("SELECT DUserName, DUniqueID, rtrim(DSong) as Song, rtrim(DArtist) as Artist, rtrim(DAlbumTitle) as AlbumTitle, DPathToSong, DSongID From UserPlaylist where DUserName = @UserPlaylistNameParm", JukeboxDBConnection);

            cmdSongs.Parameters.Add(UserPlaylistNameParm);

            GetUserPlaylist(cmdSongs);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvUserPlaylist.Columns.Count == 0) return;

            // APPLY BORDERED COLUMN HEADERS
            //
            gvUserPlaylist.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvUserPlaylist_CustomDrawColumnHeader);

            // Set Column Background Colors
            //
            foreach (GridColumn Column in gvUserPlaylist.Columns)
            {
                // Every column gets the scheme color header and black header and cell borders; the
                // header itself is painted by gvUserPlaylist_CustomDrawColumnHeader.
                Column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                Column.AppearanceHeader.BorderColor = Color.Black;
                Column.AppearanceCell.Options.UseBorderColor = true;
                Column.AppearanceCell.BorderColor = Color.Black;
            }

            // Turns off the indicator and the focus highlighting that GridSettings turned on, so
            // no row looks selected until the grid is clicked; gvUserPlaylist_Click turns the
            // highlighting back on.
            gvUserPlaylist.OptionsView.ShowIndicator = false;

            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvUserPlaylist.OptionsSelection.EnableAppearanceHideSelection = false;

            gvUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Widths for Song (300), Artist (150) and AlbumTitle (225).
            gvUserPlaylist.Columns[2].Width = 300;
            gvUserPlaylist.Columns[3].Width = 150;
            gvUserPlaylist.Columns[4].Width = 225;

            // Hides DUserName, DUniqueID, DPathToSong and DSongID; the handlers still read DSongID
            // and DPathToSong by field name with GetRowCellValue.
            gvUserPlaylist.Columns[0].Visible = false;
            gvUserPlaylist.Columns[1].Visible = false;
            gvUserPlaylist.Columns[5].Visible = false;
            gvUserPlaylist.Columns[6].Visible = false;

            // The three visible columns are aligned to the near edge.
            gvUserPlaylist.Columns[2].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvUserPlaylist.Columns[3].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gvUserPlaylist.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        }

        private void GetUserPlaylist(SqlCommand selectCommand)
        {
            try
            {
                // A new adapter and table are made on every call, and the command builder is
                // attached to that adapter.
                daSongs = new SqlDataAdapter(selectCommand);
                commandBuilder = new SqlCommandBuilder(daSongs);
                dtSongs = new DataTable();
                // Invariant culture keeps the table's string comparison and sorting independent of
                // the user's regional settings.
                dtSongs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                // Changing the BindingSource's DataSource refreshes the grid, which then creates
                // one column per table column.
                bsSongs.DataSource = dtSongs;
            }
            catch (SqlException)
            {
                // Only SqlException is caught, and the message is generic; other exceptions reach
                // the caller. After a failure bsSongs keeps its earlier source, so on a first load
                // the grid has no columns and the caller returns early.
                MessageBox.Show("Error has occurred.");
            }
        }

        // IMPLEMENT BORDERED COLUMN HEADERS
        //
        private void gvUserPlaylist_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Without a column nothing is drawn here and Handled stays false, so the grid paints
            // that header itself.
            if (e.Column == null) return;
            Rectangle rect = e.Bounds;
            // The 3D border covers the full bounds, then the fill is inset by one pixel so it does
            // not cover the border: a 120 by 52 header gets a 118 by 50 fill starting one pixel
            // in.
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(rect,
            e.Column.AppearanceHeader.BackColor,
            e.Column.AppearanceHeader.BackColor2,
            e.Column.AppearanceHeader.GradientMode);

            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, rect);
            // Caption first, then the header's inner elements such as sort glyphs; Handled true
            // stops the default header painting.
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo el in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, el.ElementPainter, el.ElementInfo);
            }
            e.Handled = true;
        }

        // SET SELECTED ROW COLORS
        //
        private void gvUserPlaylist_Click(object sender, EventArgs e)
        {
            // Focus highlighting is off after loading and is switched on by the first click on the
            // grid; nothing switches it off again.
            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        // DISPLAY CELL WITH BORDERLINES
        //
        private void gvUserPlaylist_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            // Fills the cell with the appearance colors for that row, as set by the even, odd or
            // selected row settings, before drawing its text.
            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);

            using (Pen pen = new Pen(Color.Black, 1f))
            {
                Rectangle rect = e.Bounds;
                // DrawRectangle covers one pixel more than its width and height, so the bounds
                // shrink by one: a 100 by 52 cell gets a border from offset 0 to 99 across and 0
                // to 51 down, inside the cell.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }
            // Handled suppresses the default cell painting, so this handler draws the background,
            // the text and the border.
            e.Handled = true;
        }

        private void gvUserPlaylist_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only a cell with this row handle and a null value gets the placeholder text; every
            // other cell keeps its normal display text.
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, and the button then does nothing.
            intSongRowHandle = gvUserPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {

                // Read by field name from the focused row, including the hidden DSongID and
                // DPathToSong columns.
                strSongSelected = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();


                // STORE SONG IN QUEUE
                //
                guid = System.Guid.NewGuid();
                // Each play gets a new guid; the sequence passed is the current intGuidSequence, 0
                // until a dedication sets it to 1.
                stringGuid = (this.guid.ToString());

                CommonAddSongToQueue clsAddSongToQueue = new CommonAddSongToQueue();

                clsAddSongToQueue.spdAddSongToQueue(intSongIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);

                strMessage = clsAddSongToQueue.strMessage;

                // The song title is the alert caption and the helper's message is its text.
                acMessage.Show(this, strSongSelected, strMessage);
                // Only a logged-in user also gets the song added to their own playlist, with a
                // second alert.
                if (strCurrentUser != "")
                {
                    CommonAddSongToUserPlaylist clsAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();

                    clsAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);

                    strMessage = clsAddSongToUserPlaylist.strMessage;

                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
        }

        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            // Queues the whole playlist in one stored procedure call, not row by row from the
            // grid.
            spdAddUserPlaylistToQueue();
        }

        public void spdAddUserPlaylistToQueue()
        {
            SqlConnection myConnection = new SqlConnection();

            try
            {
                // Exceptions from Open or ExecuteNonQuery are not caught here; finally still
                // closes the connection before they reach the click handler.
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand("AddUserPlaylistToQueue", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                // Fixed-length char of 30 for the playlist name.
                myCommand.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                myCommand.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                myCommand.ExecuteNonQuery();

                // A return value of 0 shows the success alert; any other value shows nothing.
                ReturnedVal = (int)myCommand.Parameters["@RETURN_VALUE"].Value;

                if (ReturnedVal == 0)
                {
                    acMessage.Show(this, strUserPlaylistName + "'s", " playlist was added to the Queue.");
                }
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        private void btnDedicate_Click(object sender, EventArgs e)
        {
            // Same guard as Play song: without a focused data row the button does nothing.
            intSongRowHandle = gvUserPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                strSongSelected = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();

                // GET USER'S COMMENT
                //
                stringMultipleGuid = "";
                // Reset to 0 and raised once, so every dedication uses sequence 1 with a new guid.
                intGuidSequence = 0;

                multipleGuid = System.Guid.NewGuid();   // Each song dedication added to Queue gets a unique number
                stringMultipleGuid = (this.multipleGuid.ToString());

                intGuidSequence = ++intGuidSequence;

                // The dialog gets the guid and sequence 1; it is modal, so the song is queued only
                // after it closes, whatever result it returns.
                TypeOfComment frmTypeOfComment = new TypeOfComment(stringMultipleGuid, intGuidSequence, "");
                frmTypeOfComment.StartPosition = FormStartPosition.CenterParent;
                frmTypeOfComment.ShowDialog();

                // The same guid string given to the dialog goes to spdAddSongToQueue, so both
                // calls share one identifier.
                stringGuid = stringMultipleGuid;

                CommonAddSongToQueue clsAddSongToQueue = new CommonAddSongToQueue();

                clsAddSongToQueue.spdAddSongToQueue(intSongIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);

                strMessage = clsAddSongToQueue.strMessage;

                acMessage.Show(this, strSongSelected, strMessage);
                if (strCurrentUser != "")
                {
                    CommonAddSongToUserPlaylist clsAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();

                    clsAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);

                    strMessage = clsAddSongToUserPlaylist.strMessage;

                    acMessage.Show(this, strSongSelected, strMessage);
                }
            }
        }

        private void btnLike_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvUserPlaylist.FocusedRowHandle;

            // Like needs both a focused data row and a logged-in user.
            if ((intSongRowHandle >= 0) && (strCurrentUser != ""))
            {
                strSongSelected = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvUserPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();

                guid = System.Guid.NewGuid();
                stringGuid = (this.guid.ToString());

                // Like only adds the song to the current user's playlist; nothing is queued.
                CommonAddSongToUserPlaylist clsAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();

                clsAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);

                strMessage = clsAddSongToUserPlaylist.strMessage;

                acMessage.Show(this, strSongSelected, strMessage);
            }
            // Checked separately, so the alert shows for a missing user whether or not a row is
            // focused.
            if (strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            LogIn frmLogIn = new LogIn();
            frmLogIn.StartPosition = FormStartPosition.CenterParent;
            // Modal and owned by this form; the current user is read again after it closes.
            frmLogIn.ShowDialog(this);

            spdGetCurrentUser();
        }

        private void spdGetCurrentUser()
        {
            SqlConnection myConnection = new SqlConnection();

            // GET CURRENT USER
            //
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand("GetCurrentUser", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                // Output as char of 30; the value is trimmed below because fixed-length char comes
                // back padded.
                myCommand.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                myCommand.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                myCommand.ExecuteNonQuery();

                // When the procedure returns NULL, strCurrentUser keeps its previous value, so an
                // earlier user stays shown.
                if (myCommand.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (String)myCommand.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
            // Reached only when no exception was thrown above.
            txtCurrentUser.Text = strCurrentUser;
        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        }

        private void spdLogOffUsers()
        {
            SqlConnection myConnection = new SqlConnection();

            // LOG OFF USERS
            //
            try
            {
                myConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                myConnection.Open();

                // Takes no parameters; the local user is cleared only after the call succeeds.
                SqlCommand myCommand = new SqlCommand("LogOffUsers", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
            // An exception from the procedure skips these two lines, leaving the local user as it
            // was.
            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }

        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block; the filter lists the seven export
            // formats.
            using (SaveFileDialog theDialog = new SaveFileDialog() { Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv" })
            {
                // Cancel leaves without writing anything.
                if (theDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                string file = theDialog.FileName;
                // The extension comes from the name the user typed or picked, not from the
                // selected filter.
                string fileExtenstion = new FileInfo(file).Extension;

                // FileInfo.Extension includes the leading dot and is matched in lower case, so
                // ".XLS" writes an xls file. Any unlisted extension matches no case, and nothing
                // is written.
                switch (fileExtenstion.ToLowerInvariant())
                {
                    case ".xls":
                        gvUserPlaylist.ExportToXls(file);
                        break;
                    case ".xlsx":
                        gvUserPlaylist.ExportToXlsx(file);
                        break;
                    case ".rtf":
                        gvUserPlaylist.ExportToRtf(file);
                        break;
                    case ".pdf":
                        gvUserPlaylist.ExportToPdf(file);
                        break;
                    case ".html":
                        gvUserPlaylist.ExportToHtml(file);
                        break;
                    case ".txt":
                        gvUserPlaylist.ExportToText(file);
                        break;
                    case ".csv":
                        gvUserPlaylist.ExportToCsv(file);
                        break;
                }
            }
        }

    }
}
