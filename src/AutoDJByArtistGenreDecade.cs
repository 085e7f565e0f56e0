/*
 * Lets the user edit the auto-DJ filter flags for artists, genres and decades, each shown in its
 * own grid and saved back to its own table. On load the form fills the screen's working area,
 * takes its colours from a shared colour scheme and styles the three grids. It then loads each
 * grid through a Populate method that builds a SqlDataAdapter, a SqlCommandBuilder and a fresh
 * DataTable. Save later uses those adapter, builder and table fields to write the edited rows
 * back, one table at a time. Each grid's name column is read-only, leaving the flag column as the
 * editable one, and Back closes the form without writing anything.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid;

namespace DjJoox
{
    public partial class AutoDJByArtistGenreDecade : Form
    {
        // Class Properties.
        private int intScreenHeight;
        /// <summary>
        /// The working-area size is read as text and converted back to an integer, so each string
        /// and its int hold the same pixel count.
        /// </summary>
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        /// <summary>
        /// Working copy of the form size. It is edited field by field and then assigned back to
        /// Size, because Size returns a value-type copy.
        /// </summary>
        private Size formsize;
        //
        public Bitmap bmOuterBackground;
        /// <summary>
        /// Bitmaps taken from the colour scheme: the outer one fills the form and the inner one
        /// fills pnlBackground.
        /// </summary>
        public Bitmap bmInnerBackground;
        //
        private int intRedHex, intGreenHex, intBlueHex;
        /// <summary>
        /// The normal channels paint even rows, headers and the empty grid area, and the dark
        /// channels paint odd rows, so rows alternate. They stay 0, which means black, until
        /// GetColorScheme runs.
        /// </summary>
        private int intDarkRedHex, intDarkGreenHex, intDarkBlueHex;
        //
        private SqlCommandBuilder ArtistsCommandBuilder;
        /// <summary>
        /// Kept as fields because btnSave_Click asks each builder for the UPDATE command of its
        /// adapter.
        /// </summary>
        private SqlCommandBuilder GenresCommandBuilder;
        private SqlCommandBuilder DecadesCommandBuilder;
        //
        public SqlConnection JukeboxDBConnection = new SqlConnection();
        /// <summary>
        /// One BindingSource, adapter and table per grid. The adapter and table are replaced on
        /// every load, while the binding source stays attached to its grid and is pointed at the
        /// new table.
        /// </summary>
        private BindingSource bsArtists = new BindingSource();
        private SqlDataAdapter daArtists = new SqlDataAdapter();
        private DataTable dtArtists = new DataTable();
        private BindingSource bsGenres = new BindingSource();
        private SqlDataAdapter daGenres = new SqlDataAdapter();
        private DataTable dtGenres = new DataTable();
        private BindingSource bsDecades = new BindingSource();
        private SqlDataAdapter daDecades = new SqlDataAdapter();
        private DataTable dtDecades = new DataTable();

        public AutoDJByArtistGenreDecade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here: GetColorScheme must fill the colour fields before GridSettings
        /// and the Populate methods read them. The Populate methods must run after GridSettings,
        /// because they set some of the same grid options the other way and the last assignment is
        /// the one that holds.
        /// </summary>
        private void AutoDJByArtistGenreDecade_Load(object sender, EventArgs e)
        {
            // With the designer's Name the caption reads "Dj Joox  (AutoDJByArtistGenreDecade)",
            // with two spaces before the bracket.
            this.Text = "Dj Joox" + "  " + "(" + this.Name + ")";
            //
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            //
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);
            //
            formsize = this.Size;
            // The form takes the whole working area, the screen minus the taskbar. For example, a
            // 1920 x 1080 screen with a 40-pixel taskbar gives a 1920 x 1040 form.
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            this.Size = formsize;
            // The title-bar buttons are removed and the form is pinned at the top-left, which
            // leaves Back as the form's own way to close.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.Location = new Point(0, 0);
            //
            GetColorScheme();
            //
            GridSettings();
            //
            AlertControlSettings();
            //
            // Populate Artists Grid.
            PopulateArtistGrid();
            //
            // Populate Genres Grid.
            PopulateGenreGrid();
            //
            // Populate Decades Grid.
            PopulateDecadeGrid();
        }

        /// <summary>
        /// Copies the scheme's bitmaps and colour channels into this form's fields and applies the
        /// bitmaps as stretched backgrounds.
        /// </summary>
        private void GetColorScheme()
        {
            // Set the colors for this form.
            GetColorScheme clsGetColorScheme = new GetColorScheme();
            // GetColors must run before any of the scheme's fields are read, since it is what
            // fills them.
            clsGetColorScheme.GetColors();
            //
            bmOuterBackground = clsGetColorScheme.bmOuterBackground;
            bmInnerBackground = clsGetColorScheme.bmInnerBackground;
            //
            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            //
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;
            //
            intRedHex = clsGetColorScheme.intRedHex;
            intGreenHex = clsGetColorScheme.intGreenHex;
            intBlueHex = clsGetColorScheme.intBlueHex;
            intDarkRedHex = clsGetColorScheme.intDarkRedHex;
            intDarkGreenHex = clsGetColorScheme.intDarkGreenHex;
            intDarkBlueHex = clsGetColorScheme.intDarkBlueHex;
        }

        /// <summary>
        /// Applies the same styling to all three views: 52-pixel rows and headers, 15-point Segoe
        /// UI text, a pale yellow focused and selected row, and alternating normal and dark row
        /// colours. It also shows an auto-filter row while hiding the filter panel and column
        /// filter menus. The indicator and the focus appearance set here are later turned off by
        /// the Populate methods.
        /// </summary>
        public void GridSettings()
        {
            // Settings for Artists Grid.
            gvArtists.OptionsView.ShowIndicator = true;
            gvArtists.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvArtists.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvArtists.OptionsSelection.EnableAppearanceHideSelection = true;
            gvArtists.RowHeight = 52;
            gvArtists.ColumnPanelRowHeight = 52;
            gvArtists.OptionsView.ShowGroupPanel = false;
            gvArtists.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            //
            gvArtists.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            // RGB 255,255,192 is the pale yellow used for focused and selected rows in every grid.
            gvArtists.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvArtists.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvArtists.Appearance.SelectedRow.Options.UseBackColor = true;
            gvArtists.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvArtists.Appearance.Row.Font = new Font("Segoe UI", 15);
            // The blank area below the last row takes the scheme's normal colour, so a short list
            // blends with the row colours.
            gvArtists.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            //
            gvArtists.OptionsFind.SearchInPreview = true;
            // The auto-filter row remains the only filter the user gets, because header filter
            // menus and the filter panel are switched off.
            gvArtists.OptionsView.ShowAutoFilterRow = true;
            gvArtists.OptionsCustomization.AllowFilter = false;
            gvArtists.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            //
            // even rows.
            gvArtists.OptionsView.EnableAppearanceEvenRow = true;
            gvArtists.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            // Even rows use the normal colour and odd rows the dark one. Text is centred and
            // trimmed with an ellipsis when it is too long for the cell.
            gvArtists.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvArtists.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvArtists.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvArtists.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            //
            // odd rows.
            gvArtists.OptionsView.EnableAppearanceOddRow = true;
            gvArtists.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvArtists.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvArtists.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvArtists.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvArtists.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            //
            // Settings for Genres Grid.
            gvGenres.OptionsView.ShowIndicator = true;
            // Same settings as the artists view, repeated for the genres view.
            gvGenres.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvGenres.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvGenres.OptionsSelection.EnableAppearanceHideSelection = true;
            gvGenres.RowHeight = 52;
            gvGenres.ColumnPanelRowHeight = 52;
            gvGenres.OptionsView.ShowGroupPanel = false;
            gvGenres.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            //
            gvGenres.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvGenres.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvGenres.Appearance.SelectedRow.Options.UseBackColor = true;
            gvGenres.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvGenres.Appearance.Row.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            //
            gvGenres.OptionsFind.SearchInPreview = true;
            gvGenres.OptionsView.ShowAutoFilterRow = true;
            gvGenres.OptionsCustomization.AllowFilter = false;
            gvGenres.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            //            
            // even rows.
            gvGenres.OptionsView.EnableAppearanceEvenRow = true;
            gvGenres.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvGenres.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvGenres.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvGenres.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            //
            // odd rows.
            gvGenres.OptionsView.EnableAppearanceOddRow = true;
            gvGenres.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvGenres.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvGenres.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvGenres.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvGenres.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            //
            // Settings for Decades Grid.
            gvDecades.OptionsView.ShowIndicator = true;
            // Same settings again, this time for the decades view.
            gvDecades.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvDecades.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvDecades.OptionsSelection.EnableAppearanceHideSelection = true;
            gvDecades.RowHeight = 52;
            gvDecades.ColumnPanelRowHeight = 52;
            gvDecades.OptionsView.ShowGroupPanel = false;
            gvDecades.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            //
            gvDecades.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvDecades.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvDecades.Appearance.SelectedRow.Options.UseBackColor = true;
            gvDecades.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDecades.Appearance.Row.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            //
            gvDecades.OptionsFind.SearchInPreview = true;
            gvDecades.OptionsView.ShowAutoFilterRow = true;
            gvDecades.OptionsCustomization.AllowFilter = false;
            gvDecades.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            //
            // even rows.
            gvDecades.OptionsView.EnableAppearanceEvenRow = true;
            gvDecades.Appearance.EvenRow.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvDecades.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDecades.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDecades.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            //
            // odd rows.
            gvDecades.OptionsView.EnableAppearanceOddRow = true;
            gvDecades.Appearance.OddRow.Font = new Font("Segoe UI", 15);
            gvDecades.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvDecades.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvDecades.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvDecades.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
        }

        /// <summary>
        /// AutoFormDelay is in milliseconds, so the save alert closes itself after about two
        /// seconds. Caption and text both use 12-point Segoe UI.
        /// </summary>
        public void AlertControlSettings()
        {
            // Settings for alertControl.
            acMessage.AutoFormDelay = 2000;
            acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// Loads AutoDJFilterArtists into the artists grid and then styles the columns the grid
        /// generated. The column styling can only happen after GetArtistsData, because the grid
        /// builds its columns from the filled table.
        /// </summary>
        public void PopulateArtistGrid()
        {
            // Clear out Artists DataTable.
            dtArtists.Clear();
            // Hook the BindingSource to the Grid Control.
            gcArtists.DataSource = bsArtists;
            //
            // Create the JukeboxDBConnection SQLConnection object.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Create the Artists SqlCommand object.
            SqlCommand selectArtistsCommand = new SqlCommand("Select ArtistFlag, Artist FROM AutoDJFilterArtists order by Artist", JukeboxDBConnection);
            // Get the Artists Data.
            GetArtistsData(selectArtistsCommand);
            //
            gvArtists.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.gvArtists_CustomDrawColumnHeader);

            // Set the header and border colors of each column.
            foreach (GridColumn column in gvArtists.Columns)
            {
                // The custom header painter fills with AppearanceHeader.BackColor, so the colour
                // set here is the one the user sees.
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;
                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }
            //
            gvArtists.Columns[0].Width = 5;
            // Columns[0] is ArtistFlag and Columns[1] is Artist, because the columns follow the
            // SELECT's column order. If that order changes, these indexes point at different
            // fields. The flag column is narrowed to 5 pixels on the previous line, and here its
            // caption is blanked.
            gvArtists.Columns[0].Caption = " ";
            //
            // Set editing on and off for various columns.
            gvArtists.Columns[1].OptionsColumn.AllowEdit = false;
            //
            gvArtists.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            //
            // Set various grid appearance settings.
            gvArtists.OptionsView.ShowIndicator = false;
            // These lines reverse the indicator and focus settings from GridSettings, so no row
            // arrow or focus highlight is drawn.
            gvArtists.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvArtists.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvArtists.OptionsSelection.EnableAppearanceHideSelection = false;
            gvArtists.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Builds the adapter and its command builder from the select command, then fills a new
        /// invariant-culture table and binds it. btnSave_Click needs the adapter, builder and table
        /// stored here.
        /// </summary>
        private void GetArtistsData(SqlCommand selectCommand)
        {
            // The SqlCommandBuilder registers with this adapter and derives UPDATE, INSERT and
            // DELETE statements from the select's columns and key information.
            daArtists = new SqlDataAdapter(selectCommand);
            //
            // Create the Artists command builder object.
            ArtistsCommandBuilder = new SqlCommandBuilder(daArtists);
            //
            dtArtists = new DataTable();
            dtArtists.Locale = CultureInfo.InvariantCulture;
            // Fill opens the connection if it is closed and closes it again afterwards, so no
            // connection stays open between loads and saves.
            daArtists.Fill(dtArtists);
            // Pointing the existing binding source at the new table moves the grid onto the
            // freshly filled rows.
            bsArtists.DataSource = dtArtists;
        }

        /// <summary>
        /// Paints each artists column header by hand: a 3D border, a gradient fill inside it, the
        /// caption, and then the header's inner elements.
        /// </summary>
        private void gvArtists_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // With no column there is nothing to paint, so the handler returns without setting
            // Handled and the grid draws that area itself.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // Shrinking by one pixel on each side keeps the fill off the border. For example,
            // bounds of 100 x 52 at (0,0) become 98 x 50 at (1,1).
            r.Inflate(-1, -1); // the border excluded
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            // Inner elements, such as sort or filter glyphs, are drawn after the caption so they
            // sit on top of the fill.
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            // Handled stops the grid from drawing its default header over this custom painting.
            e.Handled = true;
        }

        private void gvArtists_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 means no glyph is drawn in the row indicator cell.
            e.Info.ImageIndex = -1;
        }

        private void gvArtists_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // For the row handle -999997, a cell with no value shows a placeholder prompt instead
            // of staying blank.
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Loads AutoDJFilterGenres into the genres grid. It follows the same steps as
        /// PopulateArtistGrid, so Columns[0] is GenreFlag and Columns[1] is Genre.
        /// </summary>
        public void PopulateGenreGrid()
        {
            // Clear out Genres DataTable.
            dtGenres.Clear();
            // Hook the BindingSource to the Grid Control.
            gcGenres.DataSource = bsGenres;
            //
            // Create the JukeboxDBConnection SQLConnection object.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Create the Genres SqlCommand object.
            SqlCommand selectGenresCommand = new SqlCommand("Select GenreFlag, Genre FROM AutoDJFilterGenres order by Genre", JukeboxDBConnection);
            // Get the Genres Data.
            GetGenresData(selectGenresCommand);
            //
            gvGenres.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.gvGenre_CustomDrawColumnHeader);

            // Set the header and border colors of each column.
            foreach (GridColumn column in gvGenres.Columns)
            {
                // Sets the header colour that gvGenre_CustomDrawColumnHeader fills with.
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;
                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }
            //
            gvGenres.Columns[0].Width = 5;
            gvGenres.Columns[0].Caption = " ";
            //
            // Set editing on and off for various columns.
            gvGenres.Columns[1].OptionsColumn.AllowEdit = false;
            //
            gvGenres.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            //
            // Set various grid appearance settings.
            gvGenres.OptionsView.ShowIndicator = false;
            // This overrides GridSettings for the genres view, in the same way as for artists.
            gvGenres.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvGenres.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvGenres.OptionsSelection.EnableAppearanceHideSelection = false;
            gvGenres.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Genres counterpart of GetArtistsData. It stores the adapter, builder and table that the
        /// save step uses.
        /// </summary>
        private void GetGenresData(SqlCommand selectCommand)
        {
            daGenres = new SqlDataAdapter(selectCommand);
            //
            // Create the Genres command builder object.
            GenresCommandBuilder = new SqlCommandBuilder(daGenres);
            //
            dtGenres = new DataTable();
            dtGenres.Locale = CultureInfo.InvariantCulture;
            daGenres.Fill(dtGenres);
            bsGenres.DataSource = dtGenres;
        }

        /// <summary>
        /// Same hand-drawn header as the artists grid, applied to the genres view.
        /// </summary>
        private void gvGenre_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            // The fill rectangle is one pixel inside the border on every side.
            r.Inflate(-1, -1); // the border excluded
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        private void gvGenres_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        private void gvGenres_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Same placeholder rule as the artists grid, for the genres view.
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Loads AutoDJFilterDecades into the decades grid, following the same steps as
        /// PopulateArtistGrid. Columns[0] is DecadeFlag and Columns[1] is Decade, ordered by
        /// Decade.
        /// </summary>
        public void PopulateDecadeGrid()
        {
            // Clear out Decades DataTable.
            dtDecades.Clear();
            // Hook the BindingSource to the Grid Control.
            gcDecades.DataSource = bsDecades;
            //
            // Create the JukeboxDBConnection SQLConnection object.
            JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
            // Create the Decades SqlCommand object.
            SqlCommand selectDecadesCommand = new SqlCommand("Select DecadeFlag, Decade FROM AutoDJFilterDecades order by Decade", JukeboxDBConnection);
            // Get the Decades Data.
            GetDecadesData(selectDecadesCommand);
            //
            gvDecades.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.gvDecade_CustomDrawColumnHeader);

            // Set the header and border colors of each column.
            foreach (GridColumn column in gvDecades.Columns)
            {
                // Sets the header colour that gvDecade_CustomDrawColumnHeader fills with.
                column.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                column.AppearanceHeader.BorderColor = Color.Black;
                column.AppearanceCell.Options.UseBorderColor = true;
                column.AppearanceCell.BorderColor = Color.Black;
            }
            //
            gvDecades.Columns[0].Width = 5;
            // The flag column gets a blank caption, and the Decade column below is read-only and
            // left-aligned.
            gvDecades.Columns[0].Caption = " ";
            //
            // Set editing on and off for various columns.
            gvDecades.Columns[1].OptionsColumn.AllowEdit = false;
            //
            gvDecades.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            //
            // Set various grid appearance settings.
            gvDecades.OptionsView.ShowIndicator = false;
            gvDecades.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvDecades.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvDecades.OptionsSelection.EnableAppearanceHideSelection = false;
            gvDecades.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Decades counterpart of GetArtistsData. It stores the adapter, builder and table that the
        /// save step uses.
        /// </summary>
        private void GetDecadesData(SqlCommand selectCommand)
        {
            daDecades = new SqlDataAdapter(selectCommand);
            //
            // Create the Decades command builder object.
            DecadesCommandBuilder = new SqlCommandBuilder(daDecades);
            //
            dtDecades = new DataTable();
            dtDecades.Locale = CultureInfo.InvariantCulture;
            daDecades.Fill(dtDecades);
            bsDecades.DataSource = dtDecades;
        }

        /// <summary>
        /// Same hand-drawn header as the other two grids, applied to the decades view.
        /// </summary>
        private void gvDecade_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1); // the border excluded
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        private void gvDecades_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Same placeholder rule as the other grids, for the decades view.
        /// </summary>
        private void gvDecades_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.RowHandle == -999997 && e.Value == null)
            {
                e.DisplayText = "<position to.....>";
            }
        }

        /// <summary>
        /// Closes the form without calling any adapter's Update, so unsaved flag edits are not
        /// written.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes all three tables in turn: artists, then genres, then decades. If one Update
        /// throws, the later tables are not written and the success alert is not shown, because
        /// nothing here catches the exception. There is also no transaction spanning the three
        /// tables, so one that was already written stays written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Update and Save Artists Table.
            daArtists.UpdateCommand = ArtistsCommandBuilder.GetUpdateCommand();
            // Update sends only rows changed since the last Fill or save, then accepts those
            // changes. Pressing Save a second time with no new edits sends nothing.
            daArtists.Update(dtArtists);

            // Update and Save Genres Table.
            daGenres.UpdateCommand = GenresCommandBuilder.GetUpdateCommand();
            // Same step for genres, using the builder made in GetGenresData.
            daGenres.Update(dtGenres);

            // Update and Save Decades Table.
            daDecades.UpdateCommand = DecadesCommandBuilder.GetUpdateCommand();
            // Same step for decades. The alert below is reached only when all three updates have
            // returned.
            daDecades.Update(dtDecades);

            // Display alert.
            acMessage.Show(this, "Success", "Changes have been saved.");
        }
    }
}
