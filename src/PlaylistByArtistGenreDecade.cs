using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DjJoox
{
    public partial class PlaylistByArtistGenreDecade : Form
    {
        public PlaylistByArtistGenreDecade(string PlaylistName, string NewPlaylist)
        {
            InitializeComponent();

            strPlaylistName = PlaylistName;
            strNewPlaylist = NewPlaylist;
        }

        private void PlaylistByArtistGenreDecade_Load(object sender, EventArgs e)
        {
            // Set the title
            Text = "Dj Joox  (" + this.Name + ")";

            ////////////////////////////////////////////////////////
            // Screen Resolution
            ////////////////////////////////////////////////////////
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            // The width and height are turned into strings and back again; the result is the
            // working area size, which excludes the taskbar.
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            formsize = this.Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            // The form fills the whole working area, and the Location set below pins it to the top
            // left corner.
            this.Size = formsize;

            // make form un-minimizable
            MinimizeBox = false;

            // make form un-maximizable
            MaximizeBox = false;

            // make form un-closable (ok, while you can't click it, it can be closed using alt-f4)
            ControlBox = false;

            // set location of form in window
            this.Location = new Point(0, 0);

            // If NewPlaylist = "N", then modify some text
            if (strNewPlaylist == "N")
            {
                lblMaximumNumberOfSongsInPlaylist.Text = "Maximum # of Songs to add";
                btnCreatePlaylist.Text = "Add songs";
            }

            // This must come before GridSettings, because GridSettings reads the red, green and
            // blue values that it sets.
            GetColorScheme();

            // Grids
            GridSettings();

            // Alert control messages
            AlertControlSettings();

            // Procedure to call to clear all Playlist data tables
            spdResetPlaylistTables();

            // Artist grid
            PopulateArtistGrid();

            // Genre grid
            PopulateGenreGrid();

            // Decade grid
            PopulateDecadeGrid();
        }

        ///////////////////////////////////////////////////////////////////////
        // Procedure to set background and admin page colors
        ///////////////////////////////////////////////////////////////////////
        private void GetColorScheme()
        {
            GetColorScheme GetColorScheme = new GetColorScheme();
            GetColorScheme.GetColors();

            //get outer and inner background colors
            bmOuterBackground = GetColorScheme.bmOuterBackground;
            bmInnerBackground = GetColorScheme.bmInnerBackground;

            BackgroundImage = bmOuterBackground;
            BackgroundImageLayout = ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            // Get Colors RGB and Hex numbers
            intRedHex = GetColorScheme.intRedHex;
            intGreenHex = GetColorScheme.intGreenHex;
            intBlueHex = GetColorScheme.intBlueHex;
            intDarkRedHex = GetColorScheme.intDarkRedHex;
            intDarkGreenHex = GetColorScheme.intDarkGreenHex;
            intDarkBlueHex = GetColorScheme.intDarkBlueHex;
        }

        ////////////////////////////////////////////////////////////////////////////
        // Grid Settings
        ////////////////////////////////////////////////////////////////////////////
        public void GridSettings()
        {
            //////Artists//////
            // Enable the Row Indicator
            gvArtists.OptionsView.ShowIndicator = true;

            // Enable the coloring of the Focused and Selected Cell.
            gvArtists.OptionsSelection.EnableAppearanceFocusedCell = true;

            // Enable the coloring of the Focused Row.
            gvArtists.OptionsSelection.EnableAppearanceFocusedRow = true;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be enabled.
            gvArtists.OptionsSelection.EnableAppearanceHideSelection = true;

            // row height
            gvArtists.RowHeight = 52;

            // column panel height
            gvArtists.ColumnPanelRowHeight = 52;

            // Hide the group panel
            gvArtists.OptionsView.ShowGroupPanel = false;

            // border style it is threed style by default 
            gvArtists.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            // header font    
            gvArtists.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);

            // Focused row color
            gvArtists.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);

            //color of row that is clicked
            gvArtists.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvArtists.Appearance.SelectedRow.Options.UseBackColor = true;

            // Center header text
            gvArtists.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // row font 
            gvArtists.Appearance.Row.Font = new Font("Segoe UI", 15);

            // To change the background color of "Free Space" - this is the blank space to the left and right of the columns
            gvArtists.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            // Find panel also searches the preview text
            gvArtists.OptionsFind.SearchInPreview = true;

            // Show Filter row
            gvArtists.OptionsView.ShowAutoFilterRow = true;
            // The auto filter row is still shown, but column header filter menus are turned off.
            gvArtists.OptionsCustomization.AllowFilter = false;

            // Never display the filter panel
            gvArtists.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Alternate the row colors
            //EvenRow
            gvArtists.OptionsView.EnableAppearanceEvenRow = true;
            gvArtists.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            // Even and odd rows use the light and dark versions of the scheme color to produce the
            // striped rows.
            gvArtists.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvArtists.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvArtists.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvArtists.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            //OddRow
            gvArtists.OptionsView.EnableAppearanceOddRow = true;
            gvArtists.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvArtists.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvArtists.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvArtists.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvArtists.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            // END - Gridview settings


            //////Genres//////
            // Enable the Row Indicator
            gvGenres.OptionsView.ShowIndicator = true;

            // Enable the coloring of the Focused and Selected Cell.
            gvGenres.OptionsSelection.EnableAppearanceFocusedCell = true;

            // Enable the coloring of the Focused Row.
            gvGenres.OptionsSelection.EnableAppearanceFocusedRow = true;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be enabled.
            gvGenres.OptionsSelection.EnableAppearanceHideSelection = true;

            // row height
            gvGenres.RowHeight = 52;

            // column panel height
            gvGenres.ColumnPanelRowHeight = 52;

            // Hide the group panel
            gvGenres.OptionsView.ShowGroupPanel = false;

            // border style it is threed style by default 
            gvGenres.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            // header font    
            gvGenres.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);

            // Focused row color
            gvGenres.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);

            //color of row that is clicked
            gvGenres.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvGenres.Appearance.SelectedRow.Options.UseBackColor = true;

            // Center header text
            gvGenres.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // row font 
            gvGenres.Appearance.Row.Font = new Font("Segoe UI", 15);

            // To change the background color of "Free Space" - this is the blank space to the left and right of the columns
            gvGenres.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            // Find panel also searches the preview text
            gvGenres.OptionsFind.SearchInPreview = true;

            // Show Filter row
            gvGenres.OptionsView.ShowAutoFilterRow = true;
            gvGenres.OptionsCustomization.AllowFilter = false;

            // Never display the filter panel
            gvGenres.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Alternate the row colors
            //EvenRow
            gvGenres.OptionsView.EnableAppearanceEvenRow = true;
            gvGenres.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvGenres.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvGenres.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvGenres.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            //OddRow
            gvGenres.OptionsView.EnableAppearanceOddRow = true;
            gvGenres.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvGenres.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvGenres.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvGenres.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            // END - Gridview settings


            //////Decades//////
            // Enable the Row Indicator
            gvDecades.OptionsView.ShowIndicator = true;

            // Enable the coloring of the Focused and Selected Cell.
            gvDecades.OptionsSelection.EnableAppearanceFocusedCell = true;

            // Enable the coloring of the Focused Row.
            gvDecades.OptionsSelection.EnableAppearanceFocusedRow = true;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be enabled.
            gvDecades.OptionsSelection.EnableAppearanceHideSelection = true;

            // row height
            gvDecades.RowHeight = 52;

            // column panel height
            gvDecades.ColumnPanelRowHeight = 52;

            // Hide the group panel
            gvDecades.OptionsView.ShowGroupPanel = false;

            // border style it is threed style by default 
            gvDecades.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            // header font    
            gvDecades.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);

            // Focused row color
            gvDecades.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);

            //color of row that is clicked
            gvDecades.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvDecades.Appearance.SelectedRow.Options.UseBackColor = true;

            // Center header text
            gvDecades.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // row font 
            gvDecades.Appearance.Row.Font = new Font("Segoe UI", 15);

            // To change the background color of "Free Space" - this is the blank space to the left and right of the columns
            gvDecades.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            // Find panel also searches the preview text
            gvDecades.OptionsFind.SearchInPreview = true;

            // Show Filter row
            gvDecades.OptionsView.ShowAutoFilterRow = true;
            gvDecades.OptionsCustomization.AllowFilter = false;

            // Never display the filter panel
            gvDecades.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Alternate the row colors
            //EvenRow
            gvDecades.OptionsView.EnableAppearanceEvenRow = true;
            gvDecades.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvDecades.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDecades.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDecades.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;

            //OddRow
            gvDecades.OptionsView.EnableAppearanceOddRow = true;
            gvDecades.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvDecades.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDecades.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDecades.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            // END - Gridview settings
        }

        ////////////////////////////////////////////////////////////////////////////
        // Alert control settings
        ////////////////////////////////////////////////////////////////////////////
        public void AlertControlSettings()
        {
            // The delay is in milliseconds, so each alert stays open for 2 seconds.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Procedure to Clear Playlist Tables
        ///////////////////////////////////////////////////////////////////////////
        private void spdResetPlaylistTables()
        {
            SqlConnection cnnResetPlaylistTables = null;

            try
            {
                cnnResetPlaylistTables = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnnResetPlaylistTables.Open();

                SqlCommand Command = new SqlCommand("ResetPlaylistTables", cnnResetPlaylistTables);
                Command.CommandType = CommandType.StoredProcedure;
                // ResetPlaylistTables is run with no parameters; on failure the exception rises to
                // Load, and finally still closes the connection.
                Command.ExecuteNonQuery();
            }
            finally
            {
                //close connection
                if (cnnResetPlaylistTables != null)
                {
                    cnnResetPlaylistTables.Close();
                }
            }
        }

        // Populate Artist grid
        public void PopulateArtistGrid()
        {
            // This clears the table made by the previous fill or by the field initializer;
            // GetArtistsData then replaces dtArtists with a new table.
            dtArtists.Clear();
            // The grid binds to the BindingSource and not to the table, so swapping
            // bsArtists.DataSource in GetArtistsData refreshes the grid without rebinding it.
            gcArtists.DataSource = bsArtists;

            //Populate the Artist grid
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Column order matters: index 0 must be ArtistFlag and index 1 Artist, because the
            // code below addresses the columns by position.
            SqlCommand selectCommand = new SqlCommand("Select ArtistFlag, Artist FROM PlaylistArtist order by Artist", JukeboxDBConnection);

            GetArtistsData(selectCommand);
            // This handler is added again on every call, so calling PopulateArtistGrid more than
            // once draws each header more than once.
            gvArtists.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvArtists_CustomDrawColumnHeader);

            //to change header color & border color on each column
            foreach (GridColumn column in gvArtists.Columns)
            {
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;

                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }

            // Column 0 is the flag check box, kept narrow with a blank caption; column 1 is the
            // name and is read-only, so only the flag can be edited.
            gvArtists.Columns[0].Width = 5;
            gvArtists.Columns[0].Caption = " ";

            gvArtists.Columns[1].OptionsColumn.AllowEdit = false;
            gvArtists.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // To hide the Row Indicator
            gvArtists.OptionsView.ShowIndicator = false;

            // To disable the coloring of the Focused and Selected Cell.
            gvArtists.OptionsSelection.EnableAppearanceFocusedCell = false;

            // To disable the coloring of the Focused Row.
            gvArtists.OptionsSelection.EnableAppearanceFocusedRow = false;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be disabled.
            gvArtists.OptionsSelection.EnableAppearanceHideSelection = false;

            // To remove the border around the focused cell, use the GridView.FocusRectStyle property.
            gvArtists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        private void GetArtistsData(SqlCommand selectCommand)
        {
            // The adapter opens and closes the connection itself during Fill, so the command's
            // connection does not need to be opened first.
            daArtists = new SqlDataAdapter(selectCommand);
            ArtistsCommandBuilder = new SqlCommandBuilder(daArtists);
            dtArtists = new DataTable();
            // Invariant culture keeps sorting and comparisons in the table independent of the
            // machine's regional settings.
            dtArtists.Locale = CultureInfo.InvariantCulture;

            daArtists.Fill(dtArtists);
            bsArtists.DataSource = dtArtists;
        }

        /// <summary>
        /// Draw the column header with the column's header colors
        /// </summary>
        private void gvArtists_CustomDrawColumnHeader(object sender,DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // A null column means the header panel's blank area, which is left to default drawing.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // The fill is shrunk by one pixel on each side so the 3D border drawn just before
            // stays visible.
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(b, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            // Handled stops the grid from drawing its own header over this one.
            e.Handled = true;
        }

        //To draw the indicator box as blank 
        private void gvArtists_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 draws the indicator with no arrow or editing glyph.
            e.Info.ImageIndex = -1;
        }

        //place text in the empty auto filter row
        private void gvArtists_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The hint text is shown only in the auto filter row and only while its cell holds no
            // filter value.
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        // Populate Genre grid
        public void PopulateGenreGrid()
        {
            dtGenres.Clear();
            gcGenres.DataSource = bsGenres;

            //Populate the Genre grid
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Column order matters: index 0 must be GenreFlag and index 1 Genre, because the code
            // below addresses the columns by position.
            SqlCommand selectCommand = new SqlCommand("Select GenreFlag, Genre FROM PlaylistGenre order by Genre", JukeboxDBConnection);

            GetGenresData(selectCommand);
            // This is added again on every call, like the artist header handler.
            gvGenres.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvGenre_CustomDrawColumnHeader);

            //to change header color & border color on each column
            foreach (GridColumn column in gvGenres.Columns)
            {
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;

                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }

            gvGenres.Columns[0].Width = 5;
            gvGenres.Columns[0].Caption = " ";

            gvGenres.Columns[1].OptionsColumn.AllowEdit = false;
            gvGenres.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // To hide the Row Indicator
            gvGenres.OptionsView.ShowIndicator = false;

            // To disable the coloring of the Focused and Selected Cell.
            gvGenres.OptionsSelection.EnableAppearanceFocusedCell = false;

            // To disable the coloring of the Focused Row.
            gvGenres.OptionsSelection.EnableAppearanceFocusedRow = false;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be disabled.
            gvGenres.OptionsSelection.EnableAppearanceHideSelection = false;

            // To remove the border around the focused cell, use the GridView.FocusRectStyle property.
            gvGenres.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        private void GetGenresData(SqlCommand selectCommand)
        {
            daGenres = new SqlDataAdapter(selectCommand);
            GenresCommandBuilder = new SqlCommandBuilder(daGenres);
            dtGenres = new DataTable();
            dtGenres.Locale = CultureInfo.InvariantCulture;

            daGenres.Fill(dtGenres);
            bsGenres.DataSource = dtGenres;
        }

        /// <summary>
        /// Draw the column header with the column's header colors
        /// </summary>
        private void gvGenre_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(b, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        //To draw the indicator box as blank 
        private void gvGenres_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        //place text in the empty auto filter row
        private void gvGenres_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        // Populate Decade grid
        public void PopulateDecadeGrid()
        {
            dtDecades.Clear();
            gcDecades.DataSource = bsDecades;

            //Populate the Decade grid
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Column order matters: index 0 must be DecadeFlag and index 1 Decade, because the
            // code below addresses the columns by position.
            SqlCommand selectCommand = new SqlCommand("Select DecadeFlag, Decade FROM PlaylistDecade order by Decade", JukeboxDBConnection);

            GetDecadesData(selectCommand);
            // This is added again on every call, like the artist header handler.
            gvDecades.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvDecade_CustomDrawColumnHeader);

            //to change header color & border color on each column
            foreach (GridColumn column in gvDecades.Columns)
            {
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;

                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }

            gvDecades.Columns[0].Width = 5;
            gvDecades.Columns[0].Caption = " ";

            gvDecades.Columns[1].OptionsColumn.AllowEdit = false;
            gvDecades.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // To hide the Row Indicator
            gvDecades.OptionsView.ShowIndicator = false;

            // To disable the coloring of the Focused and Selected Cell.
            gvDecades.OptionsSelection.EnableAppearanceFocusedCell = false;

            // To disable the coloring of the Focused Row.
            gvDecades.OptionsSelection.EnableAppearanceFocusedRow = false;

            // To make the selection stay visible, when the GridControl doesn't have focus, the OptionsSelection.EnableAppearanceHideSelection option should be disabled.
            gvDecades.OptionsSelection.EnableAppearanceHideSelection = false;

            // To remove the border around the focused cell, use the GridView.FocusRectStyle property.
            gvDecades.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        private void GetDecadesData(SqlCommand selectCommand)
        {
            daDecades = new SqlDataAdapter(selectCommand);
            DecadesCommandBuilder = new SqlCommandBuilder(daDecades);
            dtDecades = new DataTable();
            dtDecades.Locale = CultureInfo.InvariantCulture;

            daDecades.Fill(dtDecades);
            bsDecades.DataSource = dtDecades;
        }

        /// <summary>
        /// Draw the column header with the column's header colors
        /// </summary>
        private void gvDecade_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush b = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(b, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        //To draw the indicator box as blank 
        private void gvDecades_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        //place text in the empty auto filter row
        private void gvDecades_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Back Button - close form
        ////////////////////////////////////////////////////////////////////////////
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        ////////////////////////////////////////////////////////////////////////////
        // Create Playlist
        ////////////////////////////////////////////////////////////////////////////
        private void btnCreatePlaylist_Click(object sender, EventArgs e)
        {
            // convert from string to int; a box that holds no whole number (empty, only spaces,
            // spaces between digits, or a number too large for an int) gets the error
            if (!int.TryParse(txtMaximumNumberOfSongsInPlaylist.Text, out intMaximumNumberOfSongs))
            {
                // Display alert control message
                acMessage.Show(this, "Error", "Please enter maximum number or songs.");
            }
            else
            {
                //Update Artist grid
                daArtists.UpdateCommand = ArtistsCommandBuilder.GetUpdateCommand();
                // The update command is generated from the select, so each table needs a primary
                // key or unique column for SqlCommandBuilder to build it; only changed rows are
                // sent.
                daArtists.Update(dtArtists);

                //Update Genre grid
                daGenres.UpdateCommand = GenresCommandBuilder.GetUpdateCommand();
                daGenres.Update(dtGenres);

                //Update Decade grid
                daDecades.UpdateCommand = DecadesCommandBuilder.GetUpdateCommand();
                daDecades.Update(dtDecades);

                // Get Artists for Playlist
                GetPlaylistArtists();

                // Get Genres for Playlist
                GetPlaylistGenres();

                // Get Decades for Playlist
                GetPlaylistDecades();

                // procedure to find valid songs and create playlist songs
                spdCreatePlaylistByArtistGenreDecade();

                // Any value other than "Y", not only "N", gets the added-songs message.
                if (strNewPlaylist == "Y")
                {
                    acMessage.Show(this, "Success", "Playlist has been created.");
                }
                else
                {
                    acMessage.Show(this, "Success", "Songs were added to Playlist " + strPlaylistName + ".");
                }

                // Close the form
                Close();
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Get Playlist Artists
        ////////////////////////////////////////////////////////////////////////////
        public void GetPlaylistArtists()
        {
            // Retrieve the artists from the PlaylistArtist table where ArtistFlag = "True"
            sbPlaylistArtists.Length = 0;
            strGetPlaylistArtists = "select Artist from PlaylistArtist where ArtistFlag = 'True' ";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand cmd = new SqlCommand(strGetPlaylistArtists, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Each artist becomes a quoted SQL literal with embedded single quotes
                    // doubled, then a trailing comma, so O'Brien is appended as 'O''Brien', and
                    // two ticked artists build 'A','B', before the trailing comma is trimmed off.
                    sbPlaylistArtists.Append('\'' + Convert.ToString(dr["Artist"]).Trim().Replace("'", "''") + '\'' + ',');
                }

                cn.Close();

                strPlaylistArtists = Convert.ToString(sbPlaylistArtists);
                // Trim with a comma array already strips both ends, so the TrimEnd after it
                // changes nothing; the result is a comma-separated list with no leading or
                // trailing comma.
                strPlaylistArtists = strPlaylistArtists.Trim(charComma).TrimEnd(charComma);
            }

            // When no artist is ticked the list is empty, and it is turned into null so the stored
            // procedure receives a null parameter value rather than an empty string.
            if (strPlaylistArtists == "")
            {
                strPlaylistArtists = null;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Get Playlist Genres
        ////////////////////////////////////////////////////////////////////////////
        public void GetPlaylistGenres()
        {
            // Retrieve the Genres from the PlaylistGenre table where GenreFlag = "True"
            sbPlaylistGenres.Length = 0;
            strGetPlaylistGenres = "select Genre from PlaylistGenre where GenreFlag = 'True' ";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand cmd = new SqlCommand(strGetPlaylistGenres, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Genres are quoted and have embedded quotes doubled in the same way as
                    // artists, for example 'Rock','Pop'.
                    sbPlaylistGenres.Append('\'' + Convert.ToString(dr["Genre"]).Trim().Replace("'", "''") + '\'' + ',');
                }

                cn.Close();

                strPlaylistGenres = Convert.ToString(sbPlaylistGenres);
                strPlaylistGenres = strPlaylistGenres.Trim(charComma).TrimEnd(charComma);

                // Same rule as for artists: no ticked genre means a null value is sent for
                // @PlaylistGenres.
                if (strPlaylistGenres == "")
                {
                    strPlaylistGenres = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Get Playlist Decades
        ////////////////////////////////////////////////////////////////////////////
        public void GetPlaylistDecades()
        {
            // Retrieve the Decades from the PlaylistDecade table where DecadeFlag = "True"
            sbPlaylistDecades.Length = 0;
            strGetPlaylistDecades = "select Decade from PlaylistDecade where DecadeFlag = 'True' ";

            using (SqlConnection cn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlCommand cmd = new SqlCommand(strGetPlaylistDecades, cn);
                cn.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Decades are read through Convert.ToString and quoted in the same way, so the
                    // list holds text literals whatever the column type is.
                    sbPlaylistDecades.Append('\'' + Convert.ToString(dr["Decade"]).Trim().Replace("'", "''") + '\'' + ',');
                }

                cn.Close();

                strPlaylistDecades = Convert.ToString(sbPlaylistDecades);
                strPlaylistDecades = strPlaylistDecades.Trim(charComma).TrimEnd(charComma);

                // Same rule as for artists: no ticked decade means a null value is sent for
                // @PlaylistDecades.
                if (strPlaylistDecades == "")
                {
                    strPlaylistDecades = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Procedure to find songs by Artist, Genre, Decade to create playlist
        ////////////////////////////////////////////////////////////////////////////
        public void spdCreatePlaylistByArtistGenreDecade()
        {
            SqlConnection cnnCreatePlaylist = null;

            try
            {
                cnnCreatePlaylist = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnnCreatePlaylist.Open();

                SqlCommand Command = new SqlCommand("CreatePlaylistByArtistGenreDecade", cnnCreatePlaylist);
                Command.CommandType = CommandType.StoredProcedure;

                // The VarChar parameters have no size, so ADO.NET infers the size from each value;
                // a null list is sent as a database null.
                Command.Parameters.Add("@PlaylistArtists", System.Data.SqlDbType.VarChar);
                Command.Parameters["@PlaylistArtists"].Value = strPlaylistArtists;

                Command.Parameters.Add("@PlaylistDecades", System.Data.SqlDbType.VarChar);
                Command.Parameters["@PlaylistDecades"].Value = strPlaylistDecades;

                Command.Parameters.Add("@PlaylistGenres", System.Data.SqlDbType.VarChar);
                Command.Parameters["@PlaylistGenres"].Value = strPlaylistGenres;

                // The playlist name is sent as a fixed-length char(25), so SQL Server pads it with
                // spaces or truncates it to 25 characters.
                Command.Parameters.Add("@PlaylistName", System.Data.SqlDbType.Char, 25);
                Command.Parameters["@PlaylistName"].Value = strPlaylistName;

                Command.Parameters.Add("@MaximumNumberOfSongs", System.Data.SqlDbType.Int);
                // The count is passed as typed; zero is not rejected here, so any limit on it is
                // left to the stored procedure.
                Command.Parameters["@MaximumNumberOfSongs"].Value = intMaximumNumberOfSongs;

                // Any SQL error propagates to the click handler, so the success alert and Close
                // never run; finally still closes the connection.
                Command.ExecuteNonQuery();
            }
            finally
            {
                // close connection
                if (cnnCreatePlaylist != null)
                {
                    cnnCreatePlaylist.Close();
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Edit Box - Numbers Only
        ////////////////////////////////////////////////////////////////////////////
        private void txtMaximumNumberOfSongsInPlaylist_KeyPress(object sender, KeyPressEventArgs e)
        {
            const char Backspace = (char)8;

            // Only digits, space and backspace (char 8) are let through; every other key is
            // swallowed and an alert is shown.
            if (!(char.IsDigit(e.KeyChar)) && (e.KeyChar != ' ') && e.KeyChar != Backspace)
            {
                e.Handled = true;

                // Display alert control message
                acMessage.Show(this, "Error", "Please enter numbers only.");
            }
        }
    }
}
