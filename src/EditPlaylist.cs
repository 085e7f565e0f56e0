/*
 * Shows the songs of one named playlist in a grid and lets the user remove, reorder, shuffle or
 * add songs. Load sizes the form to the screen's working area, reads the colour scheme, styles the
 * grid and alert control, then fills the grid through PopulatePlaylistGrid, which each edit calls
 * again to reload from the database. Removals go through the data adapter, whose command builder
 * generates the DELETE statements from the select. Moves and the shuffle call stored procedures,
 * each on its own short-lived connection. The move handlers pass the focused song's play order and
 * guid to their procedure wrappers through shared fields, and the procedures' output counts come
 * back through fields that decide which row gets focus after the reload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraBars.Alerter;
using DevExpress.Utils;

namespace DjJoox
{
    public partial class EditPlaylist : Form
    {
        /// <summary>
        /// Each move wrapper builds a new command into its field on every call, so these hold only
        /// the most recently built command.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmdMoveSongDownInPlaylist;
        System.Data.SqlClient.SqlCommand cmdMoveSongUpInPlaylist;
        System.Data.SqlClient.SqlCommand cmdMoveSongToTopOfPlaylist;
        /// <summary>
        /// Rebuilt on every PopulatePlaylistGrid with the playlist name bound as a parameter; it is
        /// also the select command the adapter and command builder work from.
        /// </summary>
        public System.Data.SqlClient.SqlCommand cmdSongs;
        /// <summary>
        /// Kept beside daSongs so that daSongs.Update can generate DELETE commands from the select;
        /// SqlCommandBuilder needs key or unique column information in the select's result to do
        /// this.
        /// </summary>
        System.Data.SqlClient.SqlCommandBuilder commandBuilder;

        /// <summary>
        /// Child forms used to add songs; each is created and shown modally only from
        /// btnAddSongs_Click.
        /// </summary>
        Artists ArtistsForm;
        SongHistory SongHistoryForm;
        PlaylistByArtistGenreDecade PlaylistByArtistGenreDecadeForm;
        MostPopularSongs MostPopularSongsForm;

        /// <summary>
        /// Working-area sizes; the string fields only carry the value through a ToString and
        /// Convert round trip during Load.
        /// </summary>
        int intScreenHeight;
        String strWorkingAreaHeight;
        int intScreenWidth;
        String strWorkingAreaWidth;

        /// <summary>
        /// Output counts from the move-down and move-up procedures, used as the row offset when
        /// refocusing; each is overwritten only when its procedure returns a non-null value, so
        /// until then it keeps its previous value, starting at 0.
        /// </summary>
        int intNumberOfSongsNextGuidOut = 0;
        int intNumberOfSongsPreviousGuidOut = 0;
        /// <summary>
        /// Copy of the form size that is edited and assigned back, because Size is a struct
        /// property and cannot be changed in place.
        /// </summary>
        System.Drawing.Size formsize;

        /// <summary>
        /// Taken from the colour scheme: the outer image is the form's background and the inner
        /// image is the panel's.
        /// </summary>
        public System.Drawing.Bitmap bmOuterBackground;
        public System.Drawing.Bitmap bmInnerBackground;

        /// <summary>
        /// RGB parts of the scheme: the light triple colours even rows, headers, the empty grid
        /// area and the count label; the dark triple colours odd rows.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Set once by the constructor and passed to every query, stored procedure and child form,
        /// so the whole form works on this one playlist.
        /// </summary>
        string strPlaylistName;
        /// <summary>
        /// Choice read back from the AddSongsToPlaylist dialog; strArtistsToShow and strNewPlaylist
        /// are the fixed flags "A" and "N" passed to the child forms.
        /// </summary>
        string strHowToAddSongs;
        string strArtistsToShow;
        string strNewPlaylist;

        /// <summary>
        /// State captured by a move handler from the focused row before its stored procedure
        /// wrapper reads it.
        /// </summary>
        int intTotalRowCount;
        int intSongRowHandle;
        int intPlayOrderSelectedSong;
        string stringGuid;
        string strPlaylistAction;

        /// <summary>
        /// The binding source is created once and stays bound to the grid; GetPlaylist swaps in a
        /// new adapter and table on each load and points this binding source at the new table.
        /// </summary>
        BindingSource bsSongs = new BindingSource();
        SqlDataAdapter daSongs = new SqlDataAdapter();
        public DataTable dtSongs = new DataTable();

        /// <summary>
        /// Replaced with a new connection on each PopulatePlaylistGrid; Fill opens a closed
        /// connection itself and closes it again afterwards.
        /// </summary>
        System.Data.SqlClient.SqlConnection JukeboxDBConnection = new System.Data.SqlClient.SqlConnection();


        /// <summary>
        /// Only stores the playlist name; nothing is read from the database until Load.
        /// </summary>
        public EditPlaylist(String PlaylistName)
        {
            InitializeComponent();
            strPlaylistName = PlaylistName;
        }
        
        //----------------------------------------------------------------------

        private void EditPlaylist_Load(object sender, EventArgs e)
        {
            // This title is replaced further down by the form name plus the playlist name.
            this.Text = "Dj Joox  (" + this.Name + ")";
            // The working area is the screen minus docked bars such as the taskbar.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            // The form is sized to fill the working area and placed at its top-left corner.
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;

            // With the control box hidden the title bar has no close button, so btnBack is the
            // form's own way to close.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);

            this.Text = this.Name + " " + strPlaylistName;

            // The colour scheme must be read first: GetControlColors, GridSettings and the header
            // colouring in PopulatePlaylistGrid all read the int colour fields, which would still
            // be 0 and give black otherwise.
            this.GetColorScheme();

            GetControlColors();
            GridSettings();
            AlertControlSettings();
            // Loading last means the rows arrive into a grid that is already styled.
            PopulatePlaylistGrid();
        }       

        //----------------------------------------------------------------------

        private void GetColorScheme()
        {
            // GetColors must run before the bitmaps and colour values are read from this instance.
            GetColorScheme GetColorScheme = new GetColorScheme();
            GetColorScheme.GetColors();

            bmOuterBackground = GetColorScheme.bmOuterBackground;
            bmInnerBackground = GetColorScheme.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = GetColorScheme.intRedHex;
            intGreenHex = GetColorScheme.intGreenHex;
            intBlueHex = GetColorScheme.intBlueHex;
            intDarkRedHex = GetColorScheme.intDarkRedHex;
            intDarkGreenHex = GetColorScheme.intDarkGreenHex;
            intDarkBlueHex = GetColorScheme.intDarkBlueHex;
        }

        //----------------------------------------------------------------------

        private void GetControlColors()
        {
            // The label and read-only count box use the same light colour as the even rows.
            lblNumberOfSongs.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            txtNumberOfSongs.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        //----------------------------------------------------------------------

        public void GridSettings()
        {
            // The indicator and focus appearance switched on here are switched off again after
            // every load in PopulatePlaylistGrid, and a click on the grid or a move turns the
            // focus appearance back on.
            gvEditPlaylist.OptionsView.ShowIndicator = true;


            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvEditPlaylist.OptionsSelection.EnableAppearanceHideSelection = true;
            // Multi-select lets Remove song delete several selected rows in one DeleteSelectedRows
            // call.
            gvEditPlaylist.OptionsSelection.MultiSelect = true;
            // Read-only cells: all changes go through the buttons and stored procedures, not cell
            // editing.
            gvEditPlaylist.OptionsBehavior.Editable = false;
            // Tall rows and headers, with 15 pt fonts below.
            gvEditPlaylist.RowHeight = 52;
            gvEditPlaylist.ColumnPanelRowHeight = 52;
            gvEditPlaylist.OptionsView.ShowGroupPanel = false;
            gvEditPlaylist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            gvEditPlaylist.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15f);
            // Focused and selected rows share a pale yellow so a selection looks the same whether
            // or not it has focus.
            gvEditPlaylist.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvEditPlaylist.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvEditPlaylist.Appearance.SelectedRow.Options.UseBackColor = true;
            gvEditPlaylist.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvEditPlaylist.Appearance.Row.Font = new Font("Segoe UI", 15f);
            // The area below the last row takes the light scheme colour.
            gvEditPlaylist.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            // The auto-filter row is shown while filtering through column customization is turned
            // off and the filter panel is never shown.
            gvEditPlaylist.OptionsFind.SearchInPreview = true;
            gvEditPlaylist.OptionsView.ShowAutoFilterRow = true;
            gvEditPlaylist.OptionsCustomization.AllowFilter = false;
            gvEditPlaylist.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            
            // Even and odd rows alternate the light and dark scheme colours, both centred, with
            // word trimming for long text.
            gvEditPlaylist.OptionsView.EnableAppearanceEvenRow = true;
            gvEditPlaylist.Appearance.EvenRow.Font = new Font("Segoe UI", 15f);
            gvEditPlaylist.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvEditPlaylist.Appearance.EvenRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvEditPlaylist.Appearance.EvenRow.TextOptions.VAlignment = VertAlignment.Center;
            gvEditPlaylist.Appearance.EvenRow.TextOptions.Trimming = Trimming.Word;
            
            gvEditPlaylist.OptionsView.EnableAppearanceOddRow = true;
            gvEditPlaylist.Appearance.OddRow.Font = new Font("Segoe UI", 15f);
            gvEditPlaylist.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvEditPlaylist.Appearance.OddRow.TextOptions.HAlignment = HorzAlignment.Center;
            gvEditPlaylist.Appearance.OddRow.TextOptions.VAlignment = VertAlignment.Center;
            gvEditPlaylist.Appearance.OddRow.TextOptions.Trimming = Trimming.Word;
        }

        //----------------------------------------------------------------------

        public void AlertControlSettings()
        {
            // Alert popups close by themselves after 2000 ms.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12f);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12f);
            acMessage.AllowHotTrack = false;

        }

        //----------------------------------------------------------------------

        public void PopulatePlaylistGrid()
        {
            // Clears the current table's rows before the reload; GetPlaylist then builds a new
            // table anyway.
            dtSongs.Clear();

            // Binding to the binding source rather than the table lets GetPlaylist swap tables
            // without rebinding the grid.
            gcEditPlaylist.DataSource = bsSongs;


            // Connection string looked up by its settings name on each reload.
            JukeboxDBConnection = new System.Data.SqlClient.SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());

            // The name is sent as a Char parameter, matching the Char parameters given to the
            // stored procedures.
            System.Data.SqlClient.SqlParameter PlaylistNameParm = new System.Data.SqlClient.SqlParameter("@PlaylistNameParm", SqlDbType.Char);
            PlaylistNameParm.Value = strPlaylistName;

            // Returns seven columns in a fixed order: playlist name, unique id, Song, Artist,
            // AlbumTitle, play order, guid. The positional column indexes further down depend on
            // this order, and ordering by DPlayOrder makes row handles follow play order.
            cmdSongs = new System.Data.SqlClient.SqlCommand("SELECT DPlaylistName, DUniqueID, rtrim(DSong) as Song, rtrim(DArtist) as Artist, rtrim(DAlbumTitle) as AlbumTitle, DPlayOrder, DGuid "
                            + " From Playlist where DPlaylistName = @PlaylistNameParm order by DPlayOrder Asc", 
                            JukeboxDBConnection);

            cmdSongs.Parameters.Add(PlaylistNameParm);

            // Fills a new table and points the binding source at it; on a SqlException only a
            // message is shown.
            GetPlaylist(cmdSongs);

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvEditPlaylist.Columns.Count == 0) return;

            // This line runs on every reload, so the handler attached by the previous load is
            // taken off first and the header is drawn once.
            gvEditPlaylist.CustomDrawColumnHeader -=
            new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvEditPlaylist_CustomDrawColumnHeader);
            // Header drawing is taken over by gvEditPlaylist_CustomDrawColumnHeader, which paints
            // with the colours set in this loop.
            gvEditPlaylist.CustomDrawColumnHeader +=
            new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvEditPlaylist_CustomDrawColumnHeader);

            // Each header gets the light scheme colour with a black border, and each cell a black
            // border colour.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvEditPlaylist.Columns)
            {
                column.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = System.Drawing.Color.Black;
                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = System.Drawing.Color.Black;
            }

            // After every reload no row looks focused, until the user clicks the grid or a move
            // handler turns the focus appearance back on.
            gvEditPlaylist.OptionsView.ShowIndicator = false;
            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvEditPlaylist.OptionsSelection.EnableAppearanceHideSelection = false;
            gvEditPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        
            // Only Song, Artist and AlbumTitle stay visible; the hidden play order and guid
            // columns are still read by field name in the move handlers.
            gvEditPlaylist.Columns[2].Width = 300;
            gvEditPlaylist.Columns[3].Width = 150;
            gvEditPlaylist.Columns[4].Width = 225;
            gvEditPlaylist.Columns[0].Visible = false;
            gvEditPlaylist.Columns[1].Visible = false;
            gvEditPlaylist.Columns[5].Visible = false;
            gvEditPlaylist.Columns[6].Visible = false;
            gvEditPlaylist.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvEditPlaylist.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvEditPlaylist.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // Count of data rows in the view after the reload.
            txtNumberOfSongs.Text = gcEditPlaylist.MainView.DataRowCount.ToString();
        }

        //----------------------------------------------------------------------

        private void GetPlaylist(System.Data.SqlClient.SqlCommand selectCommand)
        {
            // Each load creates a new adapter, command builder and table, so later Update calls
            // act on the table that is on screen.
            try
            {
                daSongs = new System.Data.SqlClient.SqlDataAdapter(selectCommand);
                // The builder attaches to daSongs and supplies the commands that daSongs.Update
                // uses for deleted rows.
                commandBuilder = new System.Data.SqlClient.SqlCommandBuilder(daSongs);
                dtSongs = new System.Data.DataTable();
                // Invariant culture keeps the table's comparisons and formatting the same on every
                // machine.
                dtSongs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                daSongs.Fill(dtSongs);
                bsSongs.DataSource = dtSongs;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Only SqlException is caught, with a generic message; the binding source then
                // keeps the table it had before.
                MessageBox.Show("Error has occurred.");
            }
        }
        
        //----------------------------------------------------------------------

        void gvEditPlaylist_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // With no column (for example the empty part of the header panel) the handler leaves
            // Handled false, so default drawing is used.
            if (e.Column == null) return;
            Rectangle bounds = e.Bounds;
            // The 3D border uses the full bounds and the fill is inset by one pixel so the border
            // stays visible: a 100 by 52 header is filled as 98 by 50 starting at 1,1.
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush backBrush = e.Cache.GetGradientBrush(bounds, e.Column.AppearanceHeader.BackColor,
                e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            bounds.Inflate(-1, -1);
            e.Graphics.FillRectangle(backBrush, bounds);
            // After the caption, inner elements such as sort or filter glyphs are painted so they
            // are not lost under the custom fill.
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            // Handled stops the grid from painting the header again over this drawing.
            e.Handled = true;
        }
        
        //----------------------------------------------------------------------

        private void gvEditPlaylist_Click(object sender, EventArgs e)
        {
            // Turns the focus appearance back on after a reload switched it off, so the clicked
            // row is highlighted.
            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvEditPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;

        }

        //----------------------------------------------------------------------

        private void gvEditPlaylist_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 draws no glyph in the row indicator.
            e.Info.ImageIndex = -1;
        }
        
        //----------------------------------------------------------------------

        private void gvEditPlaylist_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            // The cell background is a gradient from the row appearance, so the even and odd
            // colours from GridSettings still show through.
            Rectangle r = e.Bounds;
            e.Graphics.FillRectangle(e.Cache.GetGradientBrush(r, e.Appearance.BackColor, e.Appearance.BackColor2, e.Appearance.GradientMode), r);
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen p = new Pen(Color.Black, 1))
            {
                // The border rectangle is shrunk by one pixel because DrawRectangle draws its
                // right and bottom edges at x plus width: a 300 by 52 cell gets a 299 by 51
                // outline inside its bounds.
                Rectangle rect = e.Bounds;
                rect.Width -= 1; rect.Height -= 1;
                e.Graphics.DrawRectangle(p, rect);
            }

            // Handled skips the default cell painting, so the background and text drawn above are
            // the only content in the cell.
            e.Handled = true;
        }

        //----------------------------------------------------------------------

        void gvEditPlaylist_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // For the row with this handle when it has no value, the prompt text is shown in place
            // of an empty cell.
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        //----------------------------------------------------------------------

        private void btnDeleteSong_Click(object sender, EventArgs e)
        {
            // Order matters: the rows are marked deleted in the table, Update sends the DELETE
            // statements, the stored procedure renumbers the remaining play order, and the reload
            // then shows the new numbers.
            gvEditPlaylist.DeleteSelectedRows();
            daSongs.Update(dtSongs);
            spdRenumberPlaylistPlayOrder();
            PopulatePlaylistGrid();
            txtNumberOfSongs.Text = gcEditPlaylist.MainView.DataRowCount.ToString();
            acMessage.Show(this, "Success", "Song has been deleted.");
        }

        //----------------------------------------------------------------------
        
        private void spdRenumberPlaylistPlayOrder()
        {
            // The renumbering runs on its own connection, opened and closed by the using block.
            using (SqlConnection DJJooxConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                DJJooxConnection.Open();

                using (SqlCommand cmd = new SqlCommand("RenumberPlaylistPlayOrder", DJJooxConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Char of length 25 for the playlist name, the same type the move and shuffle
                    // procedures use.
                    cmd.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                    cmd.Parameters["@PlaylistName"].Value = strPlaylistName;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        //----------------------------------------------------------------------
        
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Every row is selected and deleted through the adapter; no renumbering or reload
            // follows, and the count is read from the now empty view.
            gvEditPlaylist.SelectAll();
            gvEditPlaylist.DeleteSelectedRows();
            daSongs.Update(dtSongs);
            txtNumberOfSongs.Text = gcEditPlaylist.MainView.DataRowCount.ToString();
            acMessage.Show(this, "Success", "All songs have been deleted.");
        }

        //----------------------------------------------------------------------

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing the form returns to whichever form showed it.
            this.Close();
        }

        //----------------------------------------------------------------------

        private void btnAddSongs_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so its strHowToAddSongs choice is only read after it closes.
            AddSongsToPlaylist AddSongsToPlaylist = new AddSongsToPlaylist();
            AddSongsToPlaylist.StartPosition = FormStartPosition.CenterParent;
            AddSongsToPlaylist.ShowDialog(this);
            strHowToAddSongs = AddSongsToPlaylist.strHowToAddSongs;

            // Each case opens a different modal form for the same playlist; a value that matches
            // no case opens nothing, and the grid is reloaded either way.
            switch (strHowToAddSongs)
            {
                case "Select":
                    strArtistsToShow = "A";
                    ArtistsForm = new Artists(strArtistsToShow, strPlaylistName);
                    ArtistsForm.ShowDialog(this);
                    break;

                case "History":
                    SongHistoryForm = new SongHistory(strPlaylistName);
                    SongHistoryForm.ShowDialog(this);
                    break;

                case "ArtistGenreDecade":
                    strNewPlaylist = "N";
                    PlaylistByArtistGenreDecadeForm = new PlaylistByArtistGenreDecade(strPlaylistName, strNewPlaylist);
                    PlaylistByArtistGenreDecadeForm.ShowDialog(this);
                    break;

                case "MostPopularSongs":
                    MostPopularSongsForm = new MostPopularSongs(strPlaylistName);
                    MostPopularSongsForm.ShowDialog(this);
                    break;
            }

            PopulatePlaylistGrid();
        }
        
        //----------------------------------------------------------------------

        private void btnMoveSongDownInPlaylist_Click(object sender, EventArgs e)
        {

            // A negative focused handle means no data row is focused, so no play order or guid is
            // read and no move is made.
            intTotalRowCount = gcEditPlaylist.MainView.DataRowCount;

            intSongRowHandle = gvEditPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            // The last row cannot move down: with 5 rows and handle 4, 4 + 1 < 5 is false and
            // nothing happens.
            if (intSongRowHandle >= 0 && intSongRowHandle + 1 < intTotalRowCount)
            {
                // The procedure runs before the reload so the grid shows the new order, and focus
                // appearance is restored because the reload switched it off.
                spdMoveSongDownInPlaylist();

                PopulatePlaylistGrid();

                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;

                // Focus follows the moved song by the returned count: handle 2 with a count of 1
                // focuses handle 3.
                gvEditPlaylist.FocusedRowHandle = intSongRowHandle + intNumberOfSongsNextGuidOut;

            }
        }

        //----------------------------------------------------------------------

        public void spdMoveSongDownInPlaylist()
        {
            // Reads intPlayOrderSelectedSong and stringGuid, so the click handler must set them
            // first.
            using (SqlConnection DJJooxConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                DJJooxConnection.Open();
                cmdMoveSongDownInPlaylist = new System.Data.SqlClient.SqlCommand("MoveSongDownInPlaylist", DJJooxConnection);
                cmdMoveSongDownInPlaylist.CommandType = System.Data.CommandType.StoredProcedure;
                cmdMoveSongDownInPlaylist.Parameters.Add("@PlayOrderSelectedSong", System.Data.SqlDbType.Int, 8);
                cmdMoveSongDownInPlaylist.Parameters["@PlayOrderSelectedSong"].Value =
                    intPlayOrderSelectedSong;
                cmdMoveSongDownInPlaylist.Parameters.Add("@SelectedSongGuid", System.Data.SqlDbType.Char, 100);
                cmdMoveSongDownInPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid; 
                cmdMoveSongDownInPlaylist.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                cmdMoveSongDownInPlaylist.Parameters["@PlaylistName"].Value = strPlaylistName;

                // Output parameter filled by the procedure; it is copied into
                // intNumberOfSongsNextGuidOut only when it is not DBNull.
                cmdMoveSongDownInPlaylist.Parameters.Add("@NumberOfSongsNextGuidOut", System.Data.SqlDbType.Int);
                cmdMoveSongDownInPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Direction =
                   System.Data.ParameterDirection.Output;

                cmdMoveSongDownInPlaylist.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                cmdMoveSongDownInPlaylist.Parameters["@RETURN_VALUE"].Direction =
                   System.Data.ParameterDirection.ReturnValue;


                // ExecuteNonQuery returns only after the procedure finishes, so output values are
                // ready to read.
                cmdMoveSongDownInPlaylist.ExecuteNonQuery();

                if (cmdMoveSongDownInPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Value != System.DBNull.Value)
                {
                    intNumberOfSongsNextGuidOut = (int)cmdMoveSongDownInPlaylist.Parameters["@NumberOfSongsNextGuidOut"].Value;
                }

            }
        }

        //----------------------------------------------------------------------
        
        private void btnMoveSongUpInPlaylist_Click(object sender, EventArgs e)
        {

            // Same capture as the move-down handler: the focused row's play order and guid go into
            // the fields the wrapper reads.
            intTotalRowCount = gcEditPlaylist.MainView.DataRowCount;

            intSongRowHandle = gvEditPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            // Handle 0 is the first row and cannot move up, so only handles above 0 proceed.
            if (intSongRowHandle > 0)
            {
                spdMoveSongUpInPlaylist();

                PopulatePlaylistGrid();

                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;

                // Focus follows the song upward by the returned count: handle 4 with a count of 1
                // focuses handle 3.
                gvEditPlaylist.FocusedRowHandle = intSongRowHandle - intNumberOfSongsPreviousGuidOut;

            }
        }

        //----------------------------------------------------------------------

        public void spdMoveSongUpInPlaylist()
        {
            // Same parameters as the move-down wrapper, with @NumberOfSongsPreviousGuidOut as the
            // output.
            using (SqlConnection DJJooxConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                DJJooxConnection.Open();
                cmdMoveSongUpInPlaylist = new System.Data.SqlClient.SqlCommand("MoveSongUpInPlaylist", DJJooxConnection);
                cmdMoveSongUpInPlaylist.CommandType = System.Data.CommandType.StoredProcedure;
                cmdMoveSongUpInPlaylist.Parameters.Add("@PlayOrderSelectedSong", System.Data.SqlDbType.Int, 8);
                cmdMoveSongUpInPlaylist.Parameters["@PlayOrderSelectedSong"].Value =
                    intPlayOrderSelectedSong;
                cmdMoveSongUpInPlaylist.Parameters.Add("@SelectedSongGuid", System.Data.SqlDbType.Char, 100);
                cmdMoveSongUpInPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid;
                cmdMoveSongUpInPlaylist.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                cmdMoveSongUpInPlaylist.Parameters["@PlaylistName"].Value = strPlaylistName;

                cmdMoveSongUpInPlaylist.Parameters.Add("@NumberOfSongsPreviousGuidOut", System.Data.SqlDbType.Int);
                cmdMoveSongUpInPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Direction =
                    System.Data.ParameterDirection.Output;

                cmdMoveSongUpInPlaylist.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                cmdMoveSongUpInPlaylist.Parameters["@RETURN_VALUE"].Direction =
                    System.Data.ParameterDirection.ReturnValue;


                cmdMoveSongUpInPlaylist.ExecuteNonQuery();

                // A DBNull output leaves intNumberOfSongsPreviousGuidOut at its previous value.
                if (cmdMoveSongUpInPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Value != System.DBNull.Value)
                {
                    intNumberOfSongsPreviousGuidOut = (int)cmdMoveSongUpInPlaylist.Parameters["@NumberOfSongsPreviousGuidOut"].Value;
                }
            }
        }

        //----------------------------------------------------------------------
        
        private void btnMoveSongToTopOfPlaylist_Click(object sender, EventArgs e)
        {

            // The first row is already at the top, so only handles above 0 are moved; focus then
            // goes to handle 0.
            intTotalRowCount = gcEditPlaylist.MainView.DataRowCount;

            intSongRowHandle = gvEditPlaylist.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DPlayOrder"));
                stringGuid = gvEditPlaylist.GetRowCellValue(intSongRowHandle, "DGuid").ToString().Trim();
            }

            if (intSongRowHandle > 0)
            {
                spdMoveSongToTopOfPlaylist();

                PopulatePlaylistGrid();

                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvEditPlaylist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                gvEditPlaylist.OptionsSelection.EnableAppearanceFocusedRow = true;

                gvEditPlaylist.FocusedRowHandle = 0;
            }
        }
        
        //----------------------------------------------------------------------

        public void spdMoveSongToTopOfPlaylist()
        {
            // Takes the same play order, guid and name inputs as the other moves but has no output
            // count, because the focus always goes to row 0.
            using (SqlConnection DJJooxConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                DJJooxConnection.Open();
                cmdMoveSongToTopOfPlaylist = new System.Data.SqlClient.SqlCommand("MoveSongToTopOfPlaylist", DJJooxConnection);
                cmdMoveSongToTopOfPlaylist.CommandType = System.Data.CommandType.StoredProcedure;
                cmdMoveSongToTopOfPlaylist.Parameters.Add("@PlayOrderSelectedSong", System.Data.SqlDbType.Int, 8);
                cmdMoveSongToTopOfPlaylist.Parameters["@PlayOrderSelectedSong"].Value =
                    intPlayOrderSelectedSong;
                cmdMoveSongToTopOfPlaylist.Parameters.Add("@SelectedSongGuid", System.Data.SqlDbType.Char, 100);
                cmdMoveSongToTopOfPlaylist.Parameters["@SelectedSongGuid"].Value = stringGuid;
                cmdMoveSongToTopOfPlaylist.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                cmdMoveSongToTopOfPlaylist.Parameters["@PlaylistName"].Value = strPlaylistName;

                cmdMoveSongToTopOfPlaylist.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                cmdMoveSongToTopOfPlaylist.Parameters["@RETURN_VALUE"].Direction =
                    System.Data.ParameterDirection.ReturnValue;


                cmdMoveSongToTopOfPlaylist.ExecuteNonQuery();
            }
        }

        //----------------------------------------------------------------------
        
        private void btnShufflePlaylist_Click(object sender, EventArgs e)
        {
            // "SH" is the action code passed to ManagePlaylist; the reload afterwards shows the
            // new order.
            strPlaylistAction = "SH";

            spdManagePlaylist(strPlaylistAction);

            PopulatePlaylistGrid();
        }
        
        //----------------------------------------------------------------------

        public void spdManagePlaylist(string PlaylistAction)
        {
            // Runs ManagePlaylist with a two-character action code and the playlist name on its
            // own connection.
            using (SqlConnection DJJooxConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                DJJooxConnection.Open();
                using (SqlCommand cmd = new SqlCommand("ManagePlaylist", DJJooxConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PlaylistAction", System.Data.SqlDbType.Char, 2);
                    cmd.Parameters["@PlaylistAction"].Value = PlaylistAction;
                    cmd.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                    cmd.Parameters["@PlaylistName"].Value = strPlaylistName;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        //----------------------------------------------------------------------
    }
}
