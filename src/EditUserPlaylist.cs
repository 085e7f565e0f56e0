/*
 * Shows one user playlist, picked by name, in a grid and lets the user remove songs, move a song
 * down, up or to the top, and shuffle the order. On load the form fills the screen's working area,
 * takes its colors from GetColorScheme, styles the grid and alert, then reads the playlist rows
 * ordered by DPlayOrder. The delete buttons remove grid rows and save them through the data
 * adapter's generated commands. Reordering and shuffling run stored procedures on their own
 * short-lived connections and then re-query the grid. Click handlers store the focused row, play
 * order and guid in fields, and the procedure methods read them from there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Data.SqlClient;

namespace DjJoox
{
    public partial class EditUserPlaylist : Form
    {
        /// <summary>
        /// Working-area size in pixels, read once in Load and used to size the form to fill it.
        /// </summary>
        private int intScreenHeight;
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        private Size formsize;
        /// <summary>
        /// Row offset returned by MoveSongDownInUserPlaylist and added to the old focused row
        /// handle after the reload. It starts at 0 and keeps its last value if the procedure
        /// returns NULL.
        /// </summary>
        private int intNumberOfSongsNextGuidOut = 0;
        /// <summary>
        /// Row offset returned by MoveSongUpInUserPlaylist and subtracted from the old focused row
        /// handle after the reload. It has the same NULL and start rules as the field above.
        /// </summary>
        private int intNumberOfSongsPreviousGuidOut = 0;
        /// <summary>
        /// The grid is bound to this binding source, and each load points it at a freshly filled
        /// table, so the grid itself never needs rebinding.
        /// </summary>
        readonly BindingSource bsSongs = new BindingSource();
        /// <summary>
        /// Replaced by each load. Its command builder supplies the DELETE command that Update uses
        /// in both delete handlers, so the adapter always matches the last SELECT.
        /// </summary>
        SqlDataAdapter daSongs = new SqlDataAdapter();
        /// <summary>
        /// Replaced by a new table on each successful load, so any reference taken before a reload
        /// points at the old, cleared table.
        /// </summary>
        public DataTable dtSongs = new DataTable();
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;
        /// <summary>
        /// These color components come from GetColorScheme and are read by GridSettings,
        /// GetControlColors and PopulateUserPlaylistGrid, so they must be set before those run.
        /// Color.FromArgb throws if any value is outside 0 to 255.
        /// </summary>
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;
        private int intDarkRedHex;
        private int intDarkGreenHex;
        private int intDarkBlueHex;
        /// <summary>
        /// Recreated on each load and never opened here, because SqlDataAdapter.Fill opens a closed
        /// connection itself and closes it again.
        /// </summary>
        SqlConnection JukeboxDBConnection = new SqlConnection();
        /// <summary>
        /// Context that the move handlers capture from the focused row before calling a stored
        /// procedure, which then reads these fields.
        /// </summary>
        private int intTotalRowCount;
        private int intSongRowHandle;
        private int intPlayOrderSelectedSong;
        private string stringGuid;
        /// <summary>
        /// Two-character action code passed to ManageUserPlaylist, set to "SH" by the shuffle
        /// button.
        /// </summary>
        private string strUserPlaylistAction;
        /// <summary>
        /// These are rebuilt on every call with a new connection, so nothing from a previous call
        /// is reused.
        /// </summary>
        private SqlCommand cmdMoveSongDownInUserPlaylist;
        private SqlCommand cmdMoveSongUpInUserPlaylist;
        private SqlCommand cmdMoveSongToTopOfUserPlaylist;
        private string strUserPlaylistName;
        public SqlCommand cmdSongs;
        /// <summary>
        /// Derives INSERT, UPDATE and DELETE commands from the adapter's SELECT on demand. This
        /// needs the result to carry key column information, or Update throws.
        /// </summary>
        private SqlCommandBuilder commandBuilder;

        /// <summary>
        /// Only stores the playlist name that every query and procedure call filters by. No data is
        /// read until the Load event.
        /// </summary>
        public EditUserPlaylist(string UserPlaylistName)
        {
            InitializeComponent();

            strUserPlaylistName = UserPlaylistName;
        }

        private void EditUserPlaylist_Load(object sender, EventArgs e)
        {
            // This caption is replaced further down once the playlist name is known.
            Text = "Dj Joox  (" + Name + ")";


            // WorkingArea is the primary screen's area without the taskbar. The form is sized to
            // it and placed at the top-left corner.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);

            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            Size = formsize;
            // With the control box removed the title bar offers no close, minimize or maximize, so
            // the Back button is the way out.
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            Location = new Point(0, 0);


            Text = Name + " " + strUserPlaylistName;

            // The order matters: the colors must be loaded before the grid and the labels use
            // them, and the grid must be styled before data binding creates its columns.
            GetColorScheme();
            GetControlColors();
            GridSettings();
            AlertControlSettings();
            PopulateUserPlaylistGrid();


        }

        /// <summary>
        /// Copies the two background bitmaps and the light and dark RGB components from a
        /// GetColorScheme object. The outer bitmap stretches over the form and the inner one over
        /// the panel.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme GetColorScheme = new GetColorScheme();
            GetColorScheme.GetColors();
            bmOuterBackground = GetColorScheme.bmOuterBackground;
            bmInnerBackground = GetColorScheme.bmInnerBackground;
            BackgroundImage = bmOuterBackground;
            BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = GetColorScheme.intRedHex;
            intGreenHex = GetColorScheme.intGreenHex;
            intBlueHex = GetColorScheme.intBlueHex;
            intDarkRedHex = GetColorScheme.intDarkRedHex;
            intDarkGreenHex = GetColorScheme.intDarkGreenHex;
            intDarkBlueHex = GetColorScheme.intDarkBlueHex;

        }
        /// <summary>
        /// Gives the song-count label and box the same light color used for even grid rows.
        /// </summary>
        private void GetControlColors()
        {
            lblNumberOfSongs.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtNumberOfSongs.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        /// <summary>
        /// Sets the grid's base look: 52-pixel rows and headers, Segoe UI 15, rows alternating
        /// between the light scheme color (even) and the dark one (odd), and read-only
        /// multi-select. The indicator and focus options set here are turned off again after each
        /// load.
        /// </summary>
        public void GridSettings()
        {
            gvEditUserPlaylist.OptionsView.ShowIndicator = true;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceHideSelection = true;
            // Multi-select lets the Remove song button delete several selected rows at once.
            gvEditUserPlaylist.OptionsSelection.MultiSelect = true;
            gvEditUserPlaylist.OptionsBehavior.Editable = false;
            gvEditUserPlaylist.RowHeight = 52;
            gvEditUserPlaylist.ColumnPanelRowHeight = 52;
            gvEditUserPlaylist.OptionsView.ShowGroupPanel = false;
            gvEditUserPlaylist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            gvEditUserPlaylist.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            gvEditUserPlaylist.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvEditUserPlaylist.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvEditUserPlaylist.Appearance.SelectedRow.Options.UseBackColor = true;
            gvEditUserPlaylist.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvEditUserPlaylist.Appearance.Row.Font = new Font("Segoe UI", 15);

            // Colors the area below the last row so that a short or empty playlist does not show a
            // bare background.
            gvEditUserPlaylist.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvEditUserPlaylist.OptionsFind.SearchInPreview = true;

            // The auto-filter row sits above the data and lets the user type to narrow the list,
            // while the filter menus and filter panel stay hidden.
            gvEditUserPlaylist.OptionsView.ShowAutoFilterRow = true;
            gvEditUserPlaylist.OptionsCustomization.AllowFilter = false;
            gvEditUserPlaylist.OptionsView.ShowFilterPanelMode =
                DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            gvEditUserPlaylist.OptionsView.EnableAppearanceEvenRow = true;
            gvEditUserPlaylist.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvEditUserPlaylist.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvEditUserPlaylist.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvEditUserPlaylist.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvEditUserPlaylist.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            gvEditUserPlaylist.OptionsView.EnableAppearanceOddRow = true;
            gvEditUserPlaylist.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvEditUserPlaylist.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvEditUserPlaylist.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvEditUserPlaylist.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvEditUserPlaylist.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }
        /// <summary>
        /// The alert closes itself after 2000 milliseconds. Hot tracking is off, so hovering does
        /// not keep it open.
        /// </summary>
        public void AlertControlSettings()
        {
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Re-reads this playlist from UserPlaylist ordered by DPlayOrder and rebinds it, then
        /// hides and sizes columns by index. The index follows the SELECT list: 0 DUserName, 1
        /// DUniqueID, 2 Song, 3 Artist, 4 AlbumTitle, 5 DPlayOrder, 6 DGuid. Reordering that list
        /// means changing the indexes below. Every edit button calls this to refresh the grid.
        /// </summary>
        public void PopulateUserPlaylistGrid()
        {
            // Empties the table still bound from the previous load before a new one replaces it.
            // If the query then fails, the grid shows no rows.
            dtSongs.Clear();

            gcEditUserPlaylist.DataSource = bsSongs;
            JukeboxDBConnection =
                new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").
                                      ToString());


            // The name is sent as a fixed-length Char parameter, which matches the Char parameters
            // passed to the stored procedures.
            var UserPlaylistNameParm = new SqlParameter("@UserPlaylistNameParm", SqlDbType.Char);
            UserPlaylistNameParm.Value = strUserPlaylistName;

            // rtrim removes the padding from fixed-length text columns before display. DPlayOrder
            // and DGuid are read by field name in the move handlers, so they must stay in this
            // list even though they are hidden.
            cmdSongs = new SqlCommand("SELECT DUserName, DUniqueID, rtrim(DSong) as Song, rtrim(DArtist) as Artist, rtrim(DAlbumTitle) as AlbumTitle, DPlayOrder, DGuid From UserPlaylist where DUserName = @UserPlaylistNameParm order by DPlayOrder Asc", JukeboxDBConnection);

            cmdSongs.Parameters.Add(UserPlaylistNameParm);

            // On a SqlException this shows a message and returns without binding anything new.
            GetUserPlaylist(cmdSongs);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvEditUserPlaylist.Columns.Count == 0) return;

            // Each reload subscribes the header handler once more, so the copy from the previous
            // load is taken off first.
            gvEditUserPlaylist.CustomDrawColumnHeader -= gvEditUserPlaylist_CustomDrawColumnHeader;
            gvEditUserPlaylist.CustomDrawColumnHeader += gvEditUserPlaylist_CustomDrawColumnHeader;


            // The custom header painter fills each header with this AppearanceHeader.BackColor, so
            // the scheme color shows there.
            foreach (GridColumn col in gvEditUserPlaylist.Columns)
            {
                col.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                col.AppearanceHeader.BorderColor = Color.Black;
                col.AppearanceCell.Options.UseBorderColor = true;
                col.AppearanceCell.BorderColor = Color.Black;
            }

            // After each load no row looks focused or selected until the user clicks the grid or a
            // move handler turns the focus look back on.
            gvEditUserPlaylist.OptionsView.ShowIndicator = false;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceHideSelection = false;
            gvEditUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Widths are in pixels, sized for the song, artist and album title columns.
            gvEditUserPlaylist.Columns[2].Width = 300;
            gvEditUserPlaylist.Columns[3].Width = 150;
            gvEditUserPlaylist.Columns[4].Width = 225;
            gvEditUserPlaylist.Columns[0].Visible = false;
            gvEditUserPlaylist.Columns[1].Visible = false;
            gvEditUserPlaylist.Columns[5].Visible = false;
            gvEditUserPlaylist.Columns[6].Visible = false;
            gvEditUserPlaylist.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvEditUserPlaylist.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvEditUserPlaylist.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // DataRowCount counts the data rows in the view, not the auto-filter row.
            txtNumberOfSongs.Text = gcEditUserPlaylist.MainView.DataRowCount.ToString();

        }

        /// <summary>
        /// Builds a new adapter and command builder for the given SELECT, fills a new
        /// invariant-culture table and binds it. Only SqlException is caught, so any other error
        /// reaches the caller.
        /// </summary>
        private void GetUserPlaylist(SqlCommand selectCommand)
        {
            try
            {
                daSongs = new SqlDataAdapter(selectCommand);
                // The builder has to exist before the delete handlers call Update, because it is
                // what supplies their DELETE command.
                commandBuilder = new SqlCommandBuilder(daSongs);


                dtSongs = new DataTable();
                dtSongs.Locale = CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// Paints each column header itself: a 3D border, a gradient fill from the column's header
        /// colors, the caption, then inner elements such as sort glyphs. Setting Handled stops the
        /// default header drawing.
        /// </summary>
        void gvEditUserPlaylist_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {

            // A null column is the header area with no column, which is left to the default
            // drawing.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinks the rectangle by 1 pixel on each side so the fill does not cover the 3D
            // border just drawn.
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(b, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo q in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, q.ElementPainter, q.ElementInfo);
            }


            e.Handled = true;

        }
        /// <summary>
        /// Brings back the focused row and cell look that PopulateUserPlaylistGrid turns off after
        /// each load.
        /// </summary>
        private void gvEditUserPlaylist_Click(object sender, EventArgs e)
        {
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvEditUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

        /// <summary>
        /// An ImageIndex of -1 draws the row indicator without its glyph.
        /// </summary>
        private void gvEditUserPlaylist_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        private void gvEditUserPlaylist_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            // The background is filled and the text drawn with the row appearance, then a black
            // border is drawn, and Handled suppresses the default cell drawing.
            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);

            using (Pen p = new Pen(Color.Black, 1))
            {// default grid width is 1
                Rectangle rectReduced = e.Bounds;
                rectReduced.Width -= 1;// change back the width since actual screen has incremental rendering of 1 width
                rectReduced.Height -= 1;// change back the height since actual screen has incremental rendering of 1 height
                e.Graphics.DrawRectangle(p,
                                         rectReduced);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Shows a placeholder in each auto-filter cell that has no filter value yet.
        /// </summary>
        private void gvEditUserPlaylist_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Deletes every selected row from the bound table and saves the deletions, then renumbers
        /// the play order in the database and reloads. An error from Update or the procedure is not
        /// caught, so the success alert is shown only after all steps finish.
        /// </summary>
        private void btnDeleteSong_Click(object sender, EventArgs e)
        {
            gvEditUserPlaylist.DeleteSelectedRows();
            // Update runs the builder's DELETE once for each row marked deleted in dtSongs.
            daSongs.Update(dtSongs);
            // Runs after the deletes are saved, so the procedure works only on the songs that
            // remain.
            spdRenumberUserPlaylistPlayOrder();
            PopulateUserPlaylistGrid();
            txtNumberOfSongs.Text = gcEditUserPlaylist.MainView.DataRowCount.ToString();
            acMessage.Show(this, "Success", "Song has been deleted.");

        }
        /// <summary>
        /// Calls RenumberUserPlaylistPlayOrder for this playlist on a new connection. The finally
        /// block closes the connection even if the call throws, and the exception still reaches the
        /// caller.
        /// </summary>
        private void spdRenumberUserPlaylistPlayOrder()
        {
            SqlConnection conn = null;
            try
            {
                // Open a connection.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                // call the stored procedure.
                SqlCommand cmd = new SqlCommand("RenumberUserPlaylistPlayOrder", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // For a Char parameter with a Size, ADO.NET cuts a longer value to 30 characters.
                cmd.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                cmd.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Selects and deletes every row in the view and saves the deletions. Unlike Remove song,
        /// it does not renumber or reload, so the grid stays bound to the now-empty table.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            gvEditUserPlaylist.SelectAll();
            gvEditUserPlaylist.DeleteSelectedRows();
            daSongs.Update(dtSongs);
            txtNumberOfSongs.Text = gcEditUserPlaylist.MainView.DataRowCount.ToString();
            acMessage.Show(this, "Success", "All songs have been deleted.");

        }


        /// <summary>
        /// Closing the form is the only exit, since the control box is hidden.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the focused song one place down. The focused handle is negative when no data row
        /// is focused, for example on the auto-filter row, so nothing runs then. With 5 rows,
        /// handle 4 is the last row and 4 + 1 &lt; 5 fails, so nothing happens. Handle 2 passes the
        /// check, and after the reload focus goes to 2 plus the procedure's offset.
        /// </summary>
        private void btnMoveSongDownInUserPlaylist_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcEditUserPlaylist.MainView.DataRowCount;
            intSongRowHandle = gvEditUserPlaylist.FocusedRowHandle;
            if (intSongRowHandle >= 0)
            {
                // Read by field name, so this works whatever position the hidden columns have.
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            if (intSongRowHandle >= 0 && intSongRowHandle + 1 < intTotalRowCount)
            {
                spdMoveSongDownInUserPlaylist();
                PopulateUserPlaylistGrid();
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
                // Example: from handle 2, an offset of 1 from the procedure focuses handle 3 in
                // the reloaded grid.
                gvEditUserPlaylist.FocusedRowHandle = intSongRowHandle + intNumberOfSongsNextGuidOut;
            }
        }
        /// <summary>
        /// Sends the stored play order, guid and playlist name to MoveSongDownInUserPlaylist, then
        /// reads its output offset. The Size given for the Int parameter is ignored, because Int
        /// has a fixed length.
        /// </summary>
        public void spdMoveSongDownInUserPlaylist()
        {
            SqlConnection conn = null;
            try
            {
                // Open a connection.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                // call the stored procedure.
                cmdMoveSongDownInUserPlaylist = new SqlCommand("MoveSongDownInUserPlaylist", conn);
                cmdMoveSongDownInUserPlaylist.CommandType = CommandType.StoredProcedure;
                cmdMoveSongDownInUserPlaylist.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongDownInUserPlaylist.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;
                cmdMoveSongDownInUserPlaylist.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongDownInUserPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid;
                cmdMoveSongDownInUserPlaylist.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                cmdMoveSongDownInUserPlaylist.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                cmdMoveSongDownInUserPlaylist.Parameters.Add("@NumberOfSongsNextGuidOut", SqlDbType.Int);
                cmdMoveSongDownInUserPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Direction = ParameterDirection.Output;
                cmdMoveSongDownInUserPlaylist.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongDownInUserPlaylist.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                cmdMoveSongDownInUserPlaylist.ExecuteNonQuery();

                // Reads the output only after ExecuteNonQuery. A NULL leaves the offset from the
                // previous move in place.
                if (cmdMoveSongDownInUserPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Value != DBNull.Value)
                {
                    intNumberOfSongsNextGuidOut = (int)cmdMoveSongDownInUserPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Value;
                }
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Moves the focused song one place up. Handle 0 is already the top row, so it requires a
        /// handle above 0. Example: from handle 3 with an offset of 1, the reload focuses handle 2.
        /// </summary>
        private void btnMoveSongUpInUserPlaylist_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcEditUserPlaylist.MainView.DataRowCount;
            intSongRowHandle = gvEditUserPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            if (intSongRowHandle > 0)
            {
                spdMoveSongUpInUserPlaylist();
                PopulateUserPlaylistGrid();
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
                gvEditUserPlaylist.FocusedRowHandle = intSongRowHandle - intNumberOfSongsPreviousGuidOut;
            }
        }
        /// <summary>
        /// Same call pattern as the move-down method, but against MoveSongUpInUserPlaylist and its
        /// output offset, which is kept only when it is not NULL.
        /// </summary>
        public void spdMoveSongUpInUserPlaylist()
        {
            SqlConnection conn = null;
            try
            {
                // Open a connection.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                // call the stored procedure.
                cmdMoveSongUpInUserPlaylist = new SqlCommand("MoveSongUpInUserPlaylist", conn);
                cmdMoveSongUpInUserPlaylist.CommandType = CommandType.StoredProcedure;
                cmdMoveSongUpInUserPlaylist.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongUpInUserPlaylist.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;
                cmdMoveSongUpInUserPlaylist.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongUpInUserPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid;
                cmdMoveSongUpInUserPlaylist.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                cmdMoveSongUpInUserPlaylist.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                cmdMoveSongUpInUserPlaylist.Parameters.Add("@NumberOfSongsPreviousGuidOut", SqlDbType.Int);
                cmdMoveSongUpInUserPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Direction = ParameterDirection.Output;
                cmdMoveSongUpInUserPlaylist.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongUpInUserPlaylist.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                cmdMoveSongUpInUserPlaylist.ExecuteNonQuery();

                if (cmdMoveSongUpInUserPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Value != DBNull.Value)
                {
                    intNumberOfSongsPreviousGuidOut = (int)cmdMoveSongUpInUserPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Value;
                }
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Moves the focused song to the top. Row 0 and negative handles are skipped, and after the
        /// reload focus goes to row 0.
        /// </summary>
        private void btnMoveSongToTopOfUserPlaylist_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcEditUserPlaylist.MainView.DataRowCount;
            intSongRowHandle = gvEditUserPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditUserPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            if (intSongRowHandle > 0)
            {
                spdMoveSongToTopOfUserPlaylist();
                PopulateUserPlaylistGrid();
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditUserPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditUserPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
                gvEditUserPlaylist.FocusedRowHandle = 0;
            }
        }
        /// <summary>
        /// Calls MoveSongToTopOfUserPlaylist with the same three inputs as the other move
        /// procedures. No output offset is read, since the new row is always 0.
        /// </summary>
        public void spdMoveSongToTopOfUserPlaylist()
        {
            SqlConnection conn = null;
            try
            {
                // Open a connection.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                // call the stored procedure.
                cmdMoveSongToTopOfUserPlaylist = new SqlCommand("MoveSongToTopOfUserPlaylist", conn);
                cmdMoveSongToTopOfUserPlaylist.CommandType = CommandType.StoredProcedure;
                cmdMoveSongToTopOfUserPlaylist.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongToTopOfUserPlaylist.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;
                cmdMoveSongToTopOfUserPlaylist.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongToTopOfUserPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid;
                cmdMoveSongToTopOfUserPlaylist.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                cmdMoveSongToTopOfUserPlaylist.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                cmdMoveSongToTopOfUserPlaylist.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongToTopOfUserPlaylist.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                cmdMoveSongToTopOfUserPlaylist.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Asks ManageUserPlaylist to shuffle and then reloads. Focus is not restored, so no row
        /// looks focused afterwards.
        /// </summary>
        private void btnShuffleUserPlaylist_Click(object sender, EventArgs e)
        {
            strUserPlaylistAction = "SH";

            spdManageUserPlaylist(strUserPlaylistAction);
            PopulateUserPlaylistGrid();
        }
        /// <summary>
        /// Passes a two-character action code and the playlist name to ManageUserPlaylist on its
        /// own connection, which the finally block closes. Errors are not caught.
        /// </summary>
        public void spdManageUserPlaylist(string UserPlaylistAction)
        {
            SqlConnection conn = null;
            try
            {
                // Open a connection.
                conn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                conn.Open();
                // call the stored procedure.
                SqlCommand cmd = new SqlCommand("ManageUserPlaylist", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@UserPlaylistAction", SqlDbType.Char, 2);
                cmd.Parameters["@UserPlaylistAction"].Value = UserPlaylistAction;
                cmd.Parameters.Add("@UserPlaylistName", SqlDbType.Char, 30);
                cmd.Parameters["@UserPlaylistName"].Value = strUserPlaylistName;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
    }
}
