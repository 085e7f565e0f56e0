/*
 * Shows the songs of one named playlist, read from the Playlist table, in a DevExpress grid, and
 * lets the user queue one song or the whole playlist, dedicate or like a song, log in or out, and
 * export the grid. On Load the form sizes itself to the screen's working area, reads a colour
 * scheme and button-visibility flags from helper classes, styles the grid, reads the current user
 * and then fills the grid. The song handlers read the Song, DSongID and DPathToSong cells of the
 * focused row and pass them to queue and user-playlist helper classes, showing each returned
 * message in an alert popup. The shared field strCurrentUser, where "" means nobody is logged in,
 * decides whether songs are also added to the user's playlist and whether Like works.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Media;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;

namespace DjJoox
{
    public partial class Playlist : Form
    {
        /// <summary>
        /// Working-area size of the screen, held both as text and as integers, used once in
        /// Playlist_Load to size the form.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;

        /// <summary>
        /// Background images taken from GetColorScheme: the outer one fills the form and the inner
        /// one fills pnlBackground.
        /// </summary>
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        /// <summary>
        /// Red, green and blue components of the light and dark scheme colours. They are passed to
        /// Color.FromArgb, which throws ArgumentException for any value outside 0 to 255.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Logged-in user name; "" means no user. Set by spdGetCurrentUser and cleared by
        /// spdLogOffUsers.
        /// </summary>
        string strCurrentUser = "";
        string strShowLogInButton;
        string strShowLogOutButton;

        /// <summary>
        /// Visibility flags read from GetScreenElements. ApplyScreenElements treats only the exact
        /// string "True" as visible.
        /// </summary>
        string strShowAddPlaylistToQueueButton;
        string strShowDedicationsButton;
        string strShowLikeButton;

        /// <summary>
        /// Playlist name given to the constructor. It filters the grid query, is shown in the title
        /// and is passed to AddPlaylistToQueue.
        /// </summary>
        string strPlaylistName;

        /// <summary>
        /// Values of the last focused row used by a song button. They are overwritten on every
        /// click.
        /// </summary>
        int intSongRowHandle;
        int intSongIdSelected;
        string strSongSelectedPath;
        string strSongSelected;
        string strMessage;
        /// <summary>
        /// Passed unchanged, as "N", on every call to spdAddSongToQueue.
        /// </summary>
        string strBlockDjComments = "N";
        int ReturnedVal;
        /// <summary>
        /// Identifier for one queue entry. It is a fresh Guid for Play song, and for Dedicate it is
        /// copied from stringMultipleGuid.
        /// </summary>
        public Guid guid;
        public string stringGuid;
        /// <summary>
        /// Identifier that btnDedicate_Click gives to both the comment dialog and the queue call,
        /// so both carry the same value.
        /// </summary>
        public Guid multipleGuid;
        public string stringMultipleGuid = "";
        /// <summary>
        /// Sequence number sent with the queue call. btnDedicate_Click resets it to 0 and then sets
        /// it to 1; btnPlaySong_Click sends whatever value it currently holds.
        /// </summary>
        public int intGuidSequence;


        /// <summary>
        /// Grid data chain: the adapter fills dtSongs and bsSongs exposes it to gcPlaylist.
        /// GetPlaylist replaces the adapter, builder and table on each load.
        /// </summary>
        BindingSource bsSongs = new System.Windows.Forms.BindingSource();
        SqlDataAdapter daSongs = new SqlDataAdapter();
        public DataTable dtSongs = new DataTable();
        public SqlCommand cmdSongs;
        SqlCommandBuilder commandBuilder;
        SqlConnection JukeboxDBConnection = new SqlConnection();

        /// <summary>
        /// The form shows nothing from the database until Load runs; the constructor only stores
        /// the playlist name.
        /// </summary>
        public Playlist(string PlaylistName)
        {
            InitializeComponent(); //Always first in these forms
            strPlaylistName = PlaylistName;
        }

        /// <summary>
        /// The order of calls matters: GetColorScheme must set the colour fields before
        /// GridSettings and PopulatePlaylistGrid use them, and GridSettings runs before the columns
        /// exist, while PopulatePlaylistGrid styles them after they are loaded.
        /// </summary>
        private void Playlist_Load(object sender, EventArgs e)
        {
            // This caption is replaced again further down, once the form has been sized.
            this.Text = "Dj Joox  (" + this.Name + ")";

            // The working area is the screen minus the taskbar, so the form at (0, 0) with this
            // size covers the usable desktop.
            strWorkingAreaHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // Without a control box the user cannot close the form from its title bar, so the Back
            // button is the way out.
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;

            this.Location = new Point(0, 0);

            this.Text = this.Name + " " + strPlaylistName;

            // Fills the colour fields and background images that the grid styling below reads.
            GetColorScheme();
            clsGetScreenElements();
            ApplyScreenElements();
            GridSettings();
            AlertControlSettings();
            spdGetCurrentUser();
            PopulatePlaylistGrid();

        }

        /// <summary>
        /// Copies the scheme's background images onto the form and the panel, both stretched, and
        /// keeps the six colour components for the grid styling.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme colorscheme = new GetColorScheme();
            colorscheme.GetColors();
            bmOuterBackground = colorscheme.bmOuterBackground;
            bmInnerBackground = colorscheme.bmInnerBackground;

            BackgroundImage = bmOuterBackground;
            BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = colorscheme.intRedHex;
            intGreenHex = colorscheme.intGreenHex;
            intBlueHex = colorscheme.intBlueHex;
            intDarkRedHex = colorscheme.intDarkRedHex;
            intDarkGreenHex = colorscheme.intDarkGreenHex;
            intDarkBlueHex = colorscheme.intDarkBlueHex;
        }


        /// <summary>
        /// Reads the visibility flags once into fields. ApplyScreenElements then acts on these
        /// stored copies.
        /// </summary>
        public void clsGetScreenElements()
        {
        GetScreenElements objGetScreenElements = new GetScreenElements();

        objGetScreenElements.GetElements();

        strShowAddPlaylistToQueueButton = objGetScreenElements.strShowAddPlaylistToQueueButton;
        strShowLogInButton = objGetScreenElements.strShowLogInButton;
        strShowLogOutButton = objGetScreenElements.strShowLogOutButton;
        strShowDedicationsButton = objGetScreenElements.strShowDedicationsButton;
        strShowLikeButton = objGetScreenElements.strShowLikeButton;
       }

       /// <summary>
       /// A flag that is "True" shows its button, and any other value, including null, hides it.
       /// </summary>
       public void ApplyScreenElements()
       {

          if (strShowAddPlaylistToQueueButton == "True")
          {
             btnPlayAll.Show();
          }else { btnPlayAll.Hide(); }

          if (strShowLogInButton == "True")
          {
             btnLogIn.Show();
          }else { btnLogIn.Hide(); }

          if (strShowLogOutButton == "True")
          {
             btnLogOut.Show();
          }else { btnLogOut.Hide(); }

          // The user label and box are hidden only when both flags are exactly "False". For
          // example, if both are null the buttons are hidden but the label and box still show.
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
          }else { btnDedicate.Hide(); }

          if (strShowLikeButton == "True")
          {
             btnLike.Show();
          }else { btnLike.Hide(); }

        }

        /// <summary>
        /// View options that do not depend on the data. The focus settings turned on here are
        /// turned off again by PopulatePlaylistGrid once rows are loaded.
        /// </summary>
        public void GridSettings()
        {

            gvPlaylist.OptionsView.ShowIndicator = true;
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvPlaylist.OptionsSelection.EnableAppearanceHideSelection = true;
            gvPlaylist.OptionsSelection.MultiSelect = true;

            gvPlaylist.OptionsBehavior.Editable = false;
            // Rows and headers are 52 pixels high, the cell height that the CustomDrawCell outline
            // is drawn to.
            gvPlaylist.RowHeight = 52;
            gvPlaylist.ColumnPanelRowHeight = 52;
            gvPlaylist.OptionsView.ShowGroupPanel = false;
            gvPlaylist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            //Set highlighting for rows selected
            gvPlaylist.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15f);
            // The same pale yellow is used for focused and selected rows, so they look alike.
            gvPlaylist.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvPlaylist.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvPlaylist.Appearance.SelectedRow.Options.UseBackColor = true;
            gvPlaylist.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvPlaylist.Appearance.Row.Font = new Font("Segoe UI", 15f);

            //Set the background color for the grid's empty space
            gvPlaylist.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            //Set search field visible
            gvPlaylist.OptionsFind.SearchInPreview = true;
            // Shows the auto-filter row. Its empty cells get the placeholder text set in
            // gvPlaylist_CustomColumnDisplayText.
            gvPlaylist.OptionsView.ShowAutoFilterRow = true;

            //Set autofilter fields
            gvPlaylist.OptionsCustomization.AllowFilter = false;
            // The filter panel is never shown and column filter menus are off, so the auto-filter
            // row is the only way to filter.
            gvPlaylist.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Set the appearance of even rows in the grid
            gvPlaylist.OptionsView.EnableAppearanceEvenRow = true;
            gvPlaylist.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15f);
            // Even rows use the light scheme colour and odd rows the dark one.
            // gvPlaylist_CustomDrawCell fills each cell with the row's BackColor, so these colours
            // are what gets painted.
            gvPlaylist.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            gvPlaylist.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvPlaylist.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvPlaylist.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            // Set the appearance of odd rows in the grid
            gvPlaylist.OptionsView.EnableAppearanceOddRow = true;
            gvPlaylist.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15f);
            gvPlaylist.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);

            gvPlaylist.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvPlaylist.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvPlaylist.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }

        /// <summary>
        /// Popups close by themselves after 2000 ms, and hot tracking is off.
        /// </summary>
        public void AlertControlSettings()
        {
            //Set message window delay
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12f);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12f);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Loads the playlist's rows, then styles the columns by their position. This only works if
        /// the SELECT keeps its column order: 0 DPlaylistName, 1 DUniqueID, 2 Song, 3 Artist, 4
        /// AlbumTitle, 5 DPathToSong, 6 DSongID.
        /// </summary>
        public void PopulatePlaylistGrid()
        {
            dtSongs.Clear();
            gcPlaylist.DataSource = bsSongs;

            // The connection is only created here. SqlDataAdapter.Fill opens and closes a closed
            // connection by itself.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // The playlist name is sent as a parameter, not joined into the SQL text.
            SqlParameter PlaylistNameParm = new SqlParameter("@PlaylistNameParm", SqlDbType.Char);
            PlaylistNameParm.Value = strPlaylistName;
            // The aliases Song, Artist and AlbumTitle, together with DSongID and DPathToSong, are
            // the field names the button handlers read with GetRowCellValue. rtrim removes the
            // padding that fixed-width columns carry.
            cmdSongs = new SqlCommand("SELECT DPlaylistName, DUniqueID, rtrim(DSong) as Song, rtrim(DArtist) as Artist, rtrim(DAlbumTitle) as AlbumTitle, DPathToSong, DSongID From Playlist where DPlaylistName = @PlaylistNameParm", JukeboxDBConnection);
            cmdSongs.Parameters.Add(PlaylistNameParm);

                GetPlaylist(cmdSongs);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvPlaylist.Columns.Count == 0) return;

            // The header handler is attached only after columns exist.
            gvPlaylist.CustomDrawColumnHeader += gvPlaylist_CustomDrawColumnHeader;

            // Every column, hidden ones included, gets the light scheme colour in its header and
            // black borders.
            foreach (DevExpress.XtraGrid.Columns.GridColumn Song in gvPlaylist.Columns)
            {
                Song.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                Song.AppearanceHeader.BorderColor = Color.Black;
                Song.AppearanceCell.Options.UseBorderColor = true;
                Song.AppearanceCell.BorderColor = Color.Black;
            }

            // Focus highlighting is turned off so no row looks selected right after loading.
            // gvPlaylist_Click turns it back on with the first click.
            gvPlaylist.OptionsView.ShowIndicator = false;
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvPlaylist.OptionsSelection.EnableAppearanceHideSelection = false;
            gvPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Widths in pixels for Song, Artist and AlbumTitle.
            gvPlaylist.Columns[2].Width = 300;
            gvPlaylist.Columns[3].Width = 150;
            gvPlaylist.Columns[4].Width = 225;
            // The name, unique ID, path and song ID columns stay in the data for the handlers but
            // are not shown.
            gvPlaylist.Columns[0].Visible = false;
            gvPlaylist.Columns[1].Visible = false;
            gvPlaylist.Columns[5].Visible = false;
            gvPlaylist.Columns[6].Visible = false;

            gvPlaylist.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvPlaylist.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvPlaylist.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

        }

        /// <summary>
        /// Builds a new adapter and table for the command and binds the table to bsSongs. A
        /// SqlException only shows a message box, which leaves the grid without columns.
        /// </summary>
        private void GetPlaylist(SqlCommand selectCommand)
        {
            try
            {
                daSongs = new SqlDataAdapter(selectCommand);
                commandBuilder = new SqlCommandBuilder(daSongs);
                dtSongs = new DataTable();
                // The invariant culture makes sorting and comparing in the table the same on every
                // machine.
                dtSongs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (SqlException)
            {
                // Other exception types are not caught here and reach the caller.
                MessageBox.Show("Error has occurred.");
            }
        }


        /// <summary>
        /// Paints each column header: a 3D border, a gradient from the header colours filling the
        /// area inside it, the caption, then the header's inner elements such as the sort and
        /// filter glyphs.
        /// </summary>
        private void gvPlaylist_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // The area with no column has no AppearanceHeader, so default painting is kept for it.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush br = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor,
                e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinking by one pixel on each side keeps the 3D border visible around the fill.
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(br, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            // Marks the header as painted so the grid does not draw its default header over this
            // one.
            e.Handled = true;
        }


        /// <summary>
        /// Turns the focus highlighting back on after PopulatePlaylistGrid turned it off, so the
        /// focused row shows once the user has clicked the grid.
        /// </summary>
        private void gvPlaylist_Click(object sender, EventArgs e)
        {
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        /// <summary>
        /// This fully replaces the default cell painting: the background is filled in the row's
        /// colour, the text is drawn, then a black border.
        /// Width and height are reduced by one because DrawRectangle paints one pixel beyond the
        /// given size. For a 100 by 52 cell, the outline covers exactly 100 by 52 pixels.
        /// </summary>
        private void gvPlaylist_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;

            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen p = new Pen(Color.Black, 1)) // Black grid lines
            {
                Rectangle lineRect = e.Bounds;
                lineRect.Width -= 1;
                lineRect.Height -= 1;
                e.Graphics.DrawRectangle(p, lineRect);
            }
            e.Handled = true;

        }


        /// <summary>
        /// Shows a placeholder in empty cells of the auto-filter row only. Data cells keep their
        /// text.
        /// </summary>
        private void gvPlaylist_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // AutoFilterRowHandle is a special negative handle, and a null value means nothing has
            // been typed in that filter cell.
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Queues the focused song under a new Guid. If a user is logged in, the song is also added
        /// to that user's playlist, which gives a second popup.
        /// </summary>
        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            // The focused handle is negative when no data row is focused, for example when the
            // auto-filter row has focus, and then nothing happens.
            intSongRowHandle = gvPlaylist.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {

                // These reads use the SELECT aliases. Changing the query's aliases would make
                // these lookups fail.
                strSongSelected = gvPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();
                // Each Play song click gets its own identifier.
                guid = Guid.NewGuid();
                stringGuid = guid.ToString();
                CommonAddSongToQueue clsAddSongToQueue = new CommonAddSongToQueue();
                // intGuidSequence is sent as it stands: 0 until Dedicate has run, then 1.
                clsAddSongToQueue.spdAddSongToQueue(intSongIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                strMessage = clsAddSongToQueue.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);

                // An empty name means no one is logged in, so the user-playlist step is skipped.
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
            spdAddPlaylistToQueue();
        }



        /// <summary>
        /// Runs the AddPlaylistToQueue stored procedure for this playlist and shows a popup only
        /// when it returns 0. There is no catch here, so the finally block closes the connection
        /// and any exception then goes to the caller.
        /// </summary>
        public void spdAddPlaylistToQueue()
        {
            SqlConnection SongsDBConnection = null;

            try
            {
                SongsDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                SongsDBConnection.Open();

                SqlCommand cmd = new SqlCommand("AddPlaylistToQueue", SongsDBConnection);

                cmd.CommandType = CommandType.StoredProcedure;

                // The name is sent as Char(25).
                cmd.Parameters.Add("@PlaylistName", SqlDbType.Char, 25);
                cmd.Parameters["@PlaylistName"].Value = strPlaylistName;

                // Receives the procedure's RETURN value after ExecuteNonQuery. Any value other
                // than 0 shows no message.
                cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);

                cmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                ReturnedVal = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                if (ReturnedVal == 0)
                {
                    acMessage.Show(this, strPlaylistName, "  was added to the Queue.");
                }
            }
            finally
            {
                // The connection is null only if the constructor threw, so Close is skipped in
                // that case.
                if (SongsDBConnection != null)
                {
                    SongsDBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Opens the comment dialog with a new Guid and sequence 1, then queues the song under that
        /// same Guid once the dialog closes. The rest of the steps match btnPlaySong_Click.
        /// </summary>
        private void btnDedicate_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvPlaylist.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {

                strSongSelected = gvPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();
                // The reset to 0 followed by the increment always leaves intGuidSequence at 1 for
                // each dedication.
                stringMultipleGuid = "";
                intGuidSequence = 0;
                multipleGuid = Guid.NewGuid();
                stringMultipleGuid = multipleGuid.ToString();
                intGuidSequence = intGuidSequence + 1;

                // ShowDialog blocks, so the song is queued only after the comment dialog closes,
                // however it was closed.
                TypeOfComment frmTypeOfComment = new TypeOfComment(stringMultipleGuid, intGuidSequence, "");
                frmTypeOfComment.StartPosition = FormStartPosition.CenterParent;
                frmTypeOfComment.ShowDialog();

                // The queue call uses the same Guid string that was given to the comment dialog.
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

        /// <summary>
        /// Adds the focused song to the logged-in user's playlist only. With no user, the error
        /// popup shows. With a user but no focused row, nothing happens.
        /// </summary>
        private void btnLike_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvPlaylist.FocusedRowHandle;

            // Both checks are needed: a data row must be focused and a user must be logged in.
            if (intSongRowHandle >= 0 && strCurrentUser != "")
            {
                strSongSelected = gvPlaylist.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongIdSelected = Convert.ToInt32(gvPlaylist.GetRowCellValue(intSongRowHandle, "DSongID"));
                strSongSelectedPath = gvPlaylist.GetRowCellValue(intSongRowHandle, "DPathToSong").ToString().Trim();
                guid = Guid.NewGuid();
                stringGuid = guid.ToString();
                CommonAddSongToUserPlaylist clsAddSongToUserPlaylist = new CommonAddSongToUserPlaylist();
                clsAddSongToUserPlaylist.spdAddSongToUserPlaylist(intSongIdSelected, strCurrentUser, strSongSelectedPath);
                strMessage = clsAddSongToUserPlaylist.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);
            }

            // This check is separate from the one above, so the error shows even when a row is
            // focused.
            if (strCurrentUser == "")
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
        }

        /// <summary>
        /// After the login dialog closes, the current user is read back from the database rather
        /// than from the dialog.
        /// </summary>
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            LogIn frmLogIn = new LogIn();
            frmLogIn.StartPosition = FormStartPosition.CenterParent;
            frmLogIn.ShowDialog(this);

            // Updates strCurrentUser and the text box.
            spdGetCurrentUser();
        }

        /// <summary>
        /// Reads the current user from the GetCurrentUser stored procedure into strCurrentUser and
        /// the text box. If the procedure returns NULL, strCurrentUser keeps its previous value.
        /// </summary>
        private void spdGetCurrentUser()
        {
            SqlConnection SongsDBConnection = null;

            try
            {
                SongsDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                SongsDBConnection.Open();

                SqlCommand cmd = new SqlCommand("GetCurrentUser", SongsDBConnection);

                cmd.CommandType = CommandType.StoredProcedure;

                // Char(30) output. A fixed-width char value comes back padded with spaces, which
                // is why it is trimmed below.
                cmd.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                cmd.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // A NULL output arrives as DBNull, and casting it to string would throw.
                if (cmd.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (string)cmd.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (SongsDBConnection != null)
                {
                    SongsDBConnection.Close();
                }
            }

            // Runs after the finally block, so it is reached only if no exception was thrown.
            txtCurrentUser.Text = strCurrentUser;
        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        }

        /// <summary>
        /// Runs the LogOffUsers stored procedure, which takes no parameters, and then clears the
        /// user locally.
        /// </summary>
        private void spdLogOffUsers()
        {
            SqlConnection SongsDBConnection = null;

            try
            {
                SongsDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

                SongsDBConnection.Open();

                SqlCommand cmd = new SqlCommand("LogOffUsers", SongsDBConnection);

                cmd.CommandType = CommandType.StoredProcedure;

                // The local state is cleared only after this call succeeds. If it throws, the
                // finally block closes the connection and the statements after it do not run.
                cmd.ExecuteNonQuery();

            }
            finally
            {
                if (SongsDBConnection != null)
                {
                    SongsDBConnection.Close();
                }
            }

            // Clearing the name makes the song handlers skip the user-playlist step and makes Like
            // show its error.
            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }

        /// <summary>
        /// Closing this form is the only way out because the control box is hidden.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The export format is chosen from the file extension, compared in lower case. A name
        /// with any other extension writes no file.
        /// </summary>
        private void btnExportGrid_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html|Text File (.txt)|*.txt|Comma Separated File (.csv)|*.csv";
                // Any result other than Cancel is treated as a chosen file name.
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = saveFileDialog.FileName;
                    // FileInfo.Extension includes the dot, which the case labels also include.
                    string fileExtenstion = new FileInfo(exportFilePath).Extension;

                    switch (fileExtenstion.ToLowerInvariant())
                    {
                        case ".xls":
                            gvPlaylist.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            gvPlaylist.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            gvPlaylist.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            gvPlaylist.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            gvPlaylist.ExportToHtml(exportFilePath);
                            break;
                        case ".txt":
                            gvPlaylist.ExportToText(exportFilePath);
                            break;
                        case ".csv":
                            gvPlaylist.ExportToCsv(exportFilePath);
                            break;
                    }

               
                }
            }
        }
    }
}
