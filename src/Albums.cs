/*
 * Lets a user browse albums as carousel cards, pick one to list its songs, and send a song or a
 * whole album to the queue, the user's playlist or a named playlist. Albums_Load sizes the form to
 * the screen's working area, reads colors, user options and button flags from helper classes, then
 * fills the album grid with one artist's albums or with the recently added ones. Clicking a card
 * stores its title and artist in fields and fills the song grid. The play, dedicate and like
 * handlers read the focused song row, pass its id and path to the Common* helpers and show each
 * helper's strMessage in the alert control. A non-empty playlist name sends songs and albums to
 * that playlist instead of the queue.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace DjJoox
{
    public partial class Albums : Form
    {
        /// <summary>
        /// ArtistSelected of "" makes PopulateAlbumGrid list recently added albums instead of one
        /// artist's; an empty PlaylistName keeps the form in queue mode, anything else makes the
        /// buttons add to that playlist.
        /// </summary>
        public Albums(String ArtistSelected, String PlaylistName)
        {
            InitializeComponent();
            // InitializeComponent runs first; the arguments are only stored here and used later by
            // Albums_Load and the click handlers.
            strArtistSelected = ArtistSelected;
            strPlaylistName = PlaylistName;
        }

        private void Albums_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";

            // WorkingArea leaves out the taskbar. Converting the height to a string and back to an
            // int gives the same number, which becomes the form height.
            strWorkingAreaHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);

            strWorkingAreaWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            // Size is a struct, so it is copied, changed and assigned back; changing Size.Width
            // directly would not compile.
            formsize = Size;
            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;
            Size = formsize;

            MinimizeBox = false;
            MaximizeBox = false;

            ControlBox = false;

            // Together with the working-area size, placing the form at the top-left corner makes
            // it cover the usable screen.
            this.Location = new System.Drawing.Point(0, 0);
            
            // The order matters: GetColorScheme fills the color fields that GridSettings reads,
            // UserOptions sets the count PopulateAlbumGrid passes to its stored procedure, and
            // clsGetScreenElements loads the flags that ApplyScreenElements checks.
            GetColorScheme();
            GridSettings();
            UserOptions();
            AlertControlSettings();
            clsGetScreenElements();
            ApplyScreenElements();
            // Runs after ApplyScreenElements so playlist mode hides the user and like controls
            // even when the flags would show them.
            if (strPlaylistName != String.Empty)
            {
                HideControls();
            }
            // Loads the logged-in user before any button that passes strCurrentUser can be
            // clicked.
            spdGetCurrentUser();
            PopulateAlbumGrid();
            // Song-related controls stay hidden until a card is clicked; lvAlbums_Click shows them
            // again according to the same flags.
            this.gcSongs.Hide();
            btnDedicate.Hide();
            btnLike.Hide();
            btnPlayAlbum.Hide();
            btnPlaySong.Hide();
        }

        /// <summary>
        /// Copies the two background bitmaps and two RGB triples from the helper. The light triple
        /// colors the user box, even song rows, empty grid area and column headers; the dark triple
        /// colors the carousel background and odd song rows.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme colorscheme = new GetColorScheme();
            colorscheme.GetColors();

            bmOuterBackground = colorscheme.bmOuterBackground;
            bmInnerBackground = colorscheme.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            intRedHex = colorscheme.intRedHex;
            intGreenHex = colorscheme.intGreenHex;
            intBlueHex = colorscheme.intBlueHex;

            intDarkRedHex = colorscheme.intDarkRedHex;
            intDarkGreenHex = colorscheme.intDarkGreenHex;
            intDarkBlueHex = colorscheme.intDarkBlueHex;

            this.txtCurrentUser.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
        }

        /// <summary>
        /// The album view is a read-only carousel with no header, filter or captions, and the song
        /// grid alternates light and dark rows. The 52-pixel rows fit the 15-point fonts used
        /// throughout, and the auto filter row gets its prompt text from
        /// gvSongs_CustomColumnDisplayText.
        /// </summary>
        public void GridSettings()
        {
            lvAlbums.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;

            lvAlbums.CardHorzInterval = 10;
            lvAlbums.CardVertInterval = 6;

            lvAlbums.FieldCaptionFormat = "{0}";

            lvAlbums.OptionsBehavior.Editable = false;
            lvAlbums.OptionsBehavior.ReadOnly = true;

            lvAlbums.OptionsCarouselMode.BottomCardAlphaLevel = 5.0f;

            lvAlbums.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;

            lvAlbums.OptionsView.ShowHeaderPanel = false;
            // Carousel mode shows one focused card in front, with the rest fading according to
            // BottomCardAlphaLevel.
            lvAlbums.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            lvAlbums.OptionsView.CardsAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Center;
            lvAlbums.OptionsView.ShowCardCaption = false;
            lvAlbums.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            lvAlbums.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            lvAlbums.OptionsView.ShowCardCaption = false;
            lvAlbums.OptionsView.ShowCardExpandButton = false;

            lvAlbums.OptionsFilter.AllowFilterEditor = false;
            lvAlbums.OptionsCustomization.AllowFilter = false;

            lvAlbums.Appearance.ViewBackground.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);

            lvAlbums.Appearance.FieldValue.Font = new Font("Segoe UI", 15F);
            lvAlbums.Appearance.FieldCaption.Font = new Font("Segoe UI", 15F);

            lvAlbums.Appearance.FieldCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lvAlbums.Appearance.FieldCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lvAlbums.Appearance.FieldCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;

            lvAlbums.Appearance.FieldValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lvAlbums.Appearance.FieldValue.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lvAlbums.Appearance.FieldValue.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            
            gvSongs.OptionsBehavior.Editable = false;

            gvSongs.RowHeight = 52;
            gvSongs.ColumnPanelRowHeight = 52;

            gvSongs.OptionsView.ShowGroupPanel = false;

            gvSongs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;

            gvSongs.Appearance.HeaderPanel.Font = new Font("Segoe UI", 15F);
            gvSongs.Appearance.Row.Font = new Font("Segoe UI", 15F);

            gvSongs.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 255, 192);
            gvSongs.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 192);

            gvSongs.Appearance.SelectedRow.Options.UseBackColor = true;

            gvSongs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gvSongs.Appearance.Row.Font = new Font("Segoe UI", 15F);
            gvSongs.Appearance.Empty.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);

            gvSongs.OptionsFind.SearchInPreview = true;
            // The auto filter row sits above the data rows, so song row handles start below it;
            // handlers only act on handles of zero or more.
            gvSongs.OptionsView.ShowAutoFilterRow = true;
            gvSongs.OptionsCustomization.AllowFilter = false;
            gvSongs.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            gvSongs.OptionsView.EnableAppearanceEvenRow = true;

            gvSongs.Appearance.EvenRow.Font = new Font("Segoe UI", 15F);
            gvSongs.Appearance.EvenRow.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvSongs.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvSongs.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            
            gvSongs.OptionsView.EnableAppearanceOddRow = true;

            gvSongs.Appearance.OddRow.Font = new Font("Segoe UI", 15F);
            gvSongs.Appearance.OddRow.BackColor = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvSongs.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvSongs.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
        }

        /// <summary>
        /// Only the number of recently added albums is kept; spdFlagRecentlyAddedAlbums passes it
        /// to the stored procedure.
        /// </summary>
        public void UserOptions()
        {
            GetUserOptions clsgetuseroptions = new GetUserOptions();
            clsgetuseroptions.GetAdditionalUserOptions();

            intNumberOfRecentlyAddedAlbums = clsgetuseroptions.intNumberOfRecentlyAddedAlbums;
        }

        public void AlertControlSettings()
        {
            // AutoFormDelay is in milliseconds, so each alert window closes after two seconds.
            acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12F);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12F);
            this.acMessage.AllowHotTrack = false;
        }

        /// <summary>
        /// The flags arrive as strings, and ApplyScreenElements and lvAlbums_Click compare them
        /// with the literal "True" and "False".
        /// </summary>
        public void clsGetScreenElements()
        {
            GetScreenElements clsgetscreenelements = new GetScreenElements();
            clsgetscreenelements.GetElements();

            strShowLogInButton = clsgetscreenelements.strShowLogInButton;
            strShowLogOutButton = clsgetscreenelements.strShowLogOutButton;
            strShowAddAlbumToQueueButton = clsgetscreenelements.strShowAddAlbumToQueueButton;
            strShowDedicationsButton = clsgetscreenelements.strShowDedicationsButton;
            strShowLikeButton = clsgetscreenelements.strShowLikeButton;


        }

        /// <summary>
        /// A button shows only when its flag is exactly "True"; any other value, including null,
        /// hides it.
        /// </summary>
        public void ApplyScreenElements()
        {
            //
            // Show/Hide Log in button
            //
            if (strShowLogInButton == "True")
            {
                btnLogIn.Show();
            }
            else
            {
                btnLogIn.Hide();
            }

            //
            // Show/Hide Log out button
            //
            if (strShowLogOutButton == "True")
            {
                btnLogOut.Show();
            }
            else
            {
                btnLogOut.Hide();
            }

            //
            // Show/Hide Current user text box and labels
            //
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

            //
            // Show/Hide Play album button
            //
            if (strShowAddAlbumToQueueButton == "True")
            {
                btnPlayAlbum.Show();
            }
            else
            {
                btnPlayAlbum.Hide();
            }

            //
            // Show/Hide Dedicate button
            //
            if (strShowDedicationsButton == "True")
            {
                btnDedicate.Show();
            }
            else
            {
                btnDedicate.Hide();
            }

            //
            // Show/Hide Like button
            //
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
        /// In playlist mode songs go to a named playlist rather than to a person, so the user and
        /// like controls are hidden. The two buttons are renamed because they add to the playlist
        /// instead of playing. Dedicate and album buttons keep their flag-based visibility.
        /// </summary>
        public void HideControls()
        {

            lblCurrentUser.Hide();
            txtCurrentUser.Hide();
            btnLogIn.Hide();
            btnLogOut.Hide();
            btnLike.Hide();
            

            btnPlaySong.Text = "Select song";
            btnPlayAlbum.Text = "Select all";

        }

        /// <summary>
        /// e.Column is null for header space that belongs to no column; returning leaves it to
        /// default drawing. Otherwise it draws a 3D border, fills the rectangle shrunk by one pixel
        /// per side with the column's header gradient, draws the caption and then inner elements
        /// such as sort glyphs. Handled stops the grid drawing over it.
        /// </summary>
        private void gvSongs_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;
            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache,
                e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Both branches build the select on the same connection and pass it to GetAlbumData.
        /// SqlDataAdapter.Fill opens and closes a closed connection itself, so the using block only
        /// ensures disposal.
        /// </summary>
        public void PopulateAlbumGrid()
        {
            // Clears the current table; GetAlbumData then replaces it with a new one and rebinds
            // bsAlbums.
            dtAlbums.Clear();

            gcAlbums.DataSource = bsAlbums;

            SqlParameter paramArtist;

            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                //
                // User entered a search string
                //  If the user specified an Artist, it gets *all* the albums for that artist.
                //  All other criterion are ignored
                //
                if (strArtistSelected != "")
                {
                    // The artist name is passed as a parameter, not joined into the SQL text.
                    paramArtist = new SqlParameter("@AlbumsParm", SqlDbType.Char);
                    paramArtist.Value = strArtistSelected;
                    // The select order AlbumCover, AlbumTitle, Artist fixes the auto-created
                    // column indexes 0, 1 and 2 used below. Titles are trimmed so the value read
                    // in lvAlbums_Click is compared unpadded in the song query.
                    Albumscommand = new SqlCommand("select AlbumCover, ltrim(rtrim(AlbumTitle)) as AlbumTitle, Artist from Albums WHERE Artist = @AlbumsParm order by AlbumTitle", connection);
                    Albumscommand.Parameters.Add(paramArtist);
                    GetAlbumData(Albumscommand);
                }
                //
                // User did not enter a search string(s).
                // Return the most most recently added albums
                //

                if (strArtistSelected == "")
                {
                    // Runs before the select that reads rows whose RecentlyAddedAlbum is 'Y',
                    // passing the count from UserOptions.
                    spdFlagRecentlyAddedAlbums();

                    Albumscommand = new SqlCommand(
                            "select AlbumCover, ltrim(rtrim(AlbumTitle)) as AlbumTitle, Artist from Albums WHERE RecentlyAddedAlbum = 'Y' order by AlbumTitle",
                        connection);

                    GetAlbumData(Albumscommand);
                }
            }


            // Index 0 is the cover and 1 the title, so cards show the image and title without
            // caption labels.
            lvAlbums.Columns[0].LayoutViewField.TextVisible = false;
            lvAlbums.Columns[1].LayoutViewField.TextVisible = false;

            // Squeeze shrinks covers larger than the card field to fit and keeps smaller ones at
            // their own size.
            RepositoryItemPictureEdit riPictureEditor = new RepositoryItemPictureEdit();
            riPictureEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            gcAlbums.RepositoryItems.Add(riPictureEditor);
            lvAlbums.Columns[0].ColumnEdit = riPictureEditor;

            // The Artist column is hidden but stays in the data, so lvAlbums_Click can still read
            // it by field name.
            lvAlbums.Columns[2].Visible = false;
        }

        /// <summary>
        /// Each call builds a new adapter and table. Because the grid is bound to bsAlbums, which
        /// is kept, only its DataSource changes. On a SqlException the user gets a generic message
        /// and bsAlbums keeps its previous table.
        /// </summary>
        private void GetAlbumData(SqlCommand selectCommand)
        {
            try
            {
                this.daAlbums = new SqlDataAdapter(selectCommand);

                SqlCommandBuilder builder = new SqlCommandBuilder(daAlbums);

                this.dtAlbums = new DataTable();

                // The invariant locale keeps the table's sorting and comparisons independent of
                // the machine's culture.
                this.dtAlbums.Locale = CultureInfo.InvariantCulture;

                this.daAlbums.Fill(dtAlbums);

                this.bsAlbums.DataSource = dtAlbums;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// There is no catch, so a connection or procedure error reaches Albums_Load; the finally
        /// block still closes the connection.
        /// </summary>
        public void spdFlagRecentlyAddedAlbums()
        {
            SqlConnection cnn = null;

            try
            {
                cnn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnn.Open();

                System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand("GetMostRecentlyAddedAlbums", cnn);
                cmd1.CommandType = CommandType.StoredProcedure;
                cmd1.Parameters.Add("@NumberOfRecentlyAddedAlbums", SqlDbType.Int);
                cmd1.Parameters["@NumberOfRecentlyAddedAlbums"].Value = intNumberOfRecentlyAddedAlbums;

                cmd1.ExecuteNonQuery();
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
            }

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// A negative focused handle means no card row is focused, for example when the album list
        /// is empty, so nothing changes.
        /// </summary>
        private void lvAlbums_Click(object sender, EventArgs e)
        {
            intAlbumRowHandle = lvAlbums.FocusedRowHandle;

            if (intAlbumRowHandle < 0)
            {
                return;
            }

            strAlbumSelected = lvAlbums.GetRowCellValue(intAlbumRowHandle, "AlbumTitle").ToString().Trim();
            // Overwrites the artist given to the constructor with the card's artist. In
            // recent-albums mode this is the only source of the artist used by the song query and
            // btnPlayAlbum.
            strArtistSelected = lvAlbums.GetRowCellValue(intAlbumRowHandle, "Artist").ToString().Trim();
        

            PopulateSongGrid();

            gcSongs.Show();

            // Buttons hidden in Albums_Load are shown again here, still following the
            // screen-element flags.
            if (strShowDedicationsButton == "True")
            {
                btnDedicate.Show();
            }
            else
            {
                btnDedicate.Hide();
            }
            
            if (strShowAddAlbumToQueueButton == "True")
            {
                btnPlayAlbum.Show();
            }
            else
            {
                btnPlayAlbum.Hide();
            }
            btnPlaySong.Show();

            // Like is offered only in queue mode, matching HideControls hiding it in playlist
            // mode.
            if(strPlaylistName == String.Empty && strShowLikeButton == "True")
            {
                btnLike.Show();
            }
            
            
        }

        /// <summary>
        /// Lists the songs of strArtistSelected and strAlbumSelected ordered by Track. Only the
        /// built title column stays visible; UniqueID, Song and PathToSong are hidden but read by
        /// the button handlers through GetRowCellValue.
        /// </summary>
        public void PopulateSongGrid()
        {
            gcSongs.DataSource = bsSongs;
            
            using (SqlConnection connection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                SqlParameter paramArtist = new SqlParameter("@ArtistParm", SqlDbType.Char);
                 
                paramArtist.Value = strArtistSelected;
            
                SqlParameter paramAlbumCover = new SqlParameter("@AlbumCoverParm", SqlDbType.Char);
                paramAlbumCover.Value = strAlbumSelected;

                // SongTitle joins the trimmed song name, five characters of FormattedLength
                // starting at position 4, and the play count. For a length of "00:03:45", a song
                // "Intro" and a count of 12 it gives "Intro (03:45) (12)". This local is separate
                // from the Songscommand field.
                SqlCommand Songscommand = new SqlCommand("SELECT ltrim(rtrim(Song)) + ' (' + Substring(FormattedLength,4,5) + ')'  + ' (' + CONVERT(VARCHAR(4),PlayCount, 4) + ')' as SongTitle, UniqueID, Song, PathToSong  FROM Songs WHERE Artist = @ArtistParm and AlbumTitle = @AlbumCoverParm order by Track", connection);

                Songscommand.Parameters.Add(paramArtist);
                Songscommand.Parameters.Add(paramAlbumCover);

                GetSongsData(Songscommand);
                
                gvSongs.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gvSongs_CustomDrawColumnHeader);
    
                // Set the border color for all cells
                foreach (GridColumn gc in this.gvSongs.Columns)
                {
                    gc.AppearanceHeader.BackColor = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                    gc.AppearanceHeader.BorderColor = Color.Black;
                    gc.AppearanceCell.Options.UseBorderColor = true;
                    gc.AppearanceCell.BorderColor = Color.Black;
                }

            }
    
            // Focus and selection highlighting stays off until the user clicks the grid, so no row
            // looks chosen when the list first appears.
            gvSongs.OptionsView.ShowIndicator = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvSongs.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvSongs.OptionsSelection.EnableAppearanceHideSelection = false;
            gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Indexes follow the select list: 1 UniqueID, 2 Song, 3 PathToSong.
            gvSongs.Columns[1].Visible = false;

            gvSongs.Columns[2].Visible = false;
            gvSongs.Columns[3].Visible = false;

        }

        /// <summary>
        /// Mirrors GetAlbumData for songs: each call gets a new adapter and table, and bsSongs,
        /// already bound to gcSongs, gets the new table. On a SqlException the previous song table
        /// stays bound.
        /// </summary>
        private void GetSongsData(SqlCommand selectCommand)
        {
            try
            {
                this.daSongs = new SqlDataAdapter(selectCommand);

                SqlCommandBuilder builder = new SqlCommandBuilder(daSongs);

                this.dtSongs = new DataTable();

                this.dtSongs.Locale = CultureInfo.InvariantCulture;

                this.daSongs.Fill(dtSongs);

                this.bsSongs.DataSource = dtSongs;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// Turns the focused row and cell appearance back on, undoing what PopulateSongGrid turned
        /// off, once the user clicks the grid.
        /// </summary>
        private void gvSongs_Click(object sender, EventArgs e)
        {
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gvSongs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvSongs.OptionsSelection.EnableAppearanceFocusedRow = true;
        }

         private void gvSongs_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
         {
            // An image index of -1 draws no indicator glyph.
            e.Info.ImageIndex = -1;
         }

         private void gvSongs_AsyncCompleted(object sender, EventArgs e)
         {
        
         }

        private void gvSongs_RowClick(object sender, RowClickEventArgs e)
        {
  

        }

        /// <summary>
        /// Draws the display text over the full cell with the row's appearance, then a one-pixel
        /// black border. Width and height drop by one because DrawRectangle with a one-pixel pen
        /// paints the right and bottom edges one pixel past them. Handled stops the default cell
        /// drawing.
        /// </summary>
        private void gvSongs_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;

            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen p = new Pen(Color.Black, 1))
            {
                Rectangle rb = e.Bounds;
                rb.Width -= 1;
                rb.Height -= 1;
                e.Graphics.DrawRectangle(p, rb);
            }
            e.Handled = true;
        }

        private void gvSongs_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the auto filter row is changed; while no search text is typed its value is null
            // and the prompt shows instead.
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) return;
            if (e.Value == null)
            {
                e.DisplayText = "<type song name to position to.....>";
            }
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            LogIn loginform = new LogIn();
            loginform.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the log-in form closes, so the user is read back only after
            // it finishes.
            loginform.ShowDialog(this);

            spdGetCurrentUser();
        }

        /// <summary>
        /// The stored procedure returns the user in a 30-character Char output parameter, which is
        /// padded, so it is trimmed. If it returns DBNull, strCurrentUser keeps its earlier value
        /// and the box shows that. Errors are not caught here.
        /// </summary>
        private void spdGetCurrentUser()
        {
            SqlConnection cnn = null;

            try
            {
                cnn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnn.Open();


                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("GetCurrentUser", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CurrentUser", SqlDbType.Char, 30);
                cmd.Parameters["@CurrentUser"].Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                if (cmd.Parameters["@CurrentUser"].Value != System.DBNull.Value)
                {
                    strCurrentUser = (String)cmd.Parameters["@CurrentUser"].Value;
                    strCurrentUser = strCurrentUser.Trim();
                }
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
            }

            this.txtCurrentUser.Text = strCurrentUser;
        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            spdLogOffUsers();
        }

        /// <summary>
        /// The local user is cleared only after the procedure runs without error; if it throws, the
        /// box and strCurrentUser keep the old name.
        /// </summary>
        private void spdLogOffUsers()
        {
            SqlConnection cnn = null;

            try
            {
                cnn = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                cnn.Open();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("LogOffUsers", cnn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
            }

            txtCurrentUser.Text = "";
            strCurrentUser = "";
        }

        /// <summary>
        /// Does nothing unless a song row is focused. Each click gets a new guid, and
        /// intGuidSequence is whatever btnDedicate last set (0 before any dedication). In queue
        /// mode the song goes to the queue and, when a user is logged in, to that user's playlist
        /// too, with one alert each; otherwise it goes only to the named playlist.
        /// </summary>
        private void btnPlaySong_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvSongs.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();


                guid = Guid.NewGuid();
                stringGuid = guid.ToString();

                if (strPlaylistName == String.Empty)
                {
                    CommonAddSongToQueue queue = new CommonAddSongToQueue();
                    queue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = queue.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                    if (strCurrentUser != "")
                    {
                        CommonAddSongToUserPlaylist playlist = new CommonAddSongToUserPlaylist();
                        playlist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = playlist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    CommonAddSongToPlaylist commonaddsongtoplaylist = new CommonAddSongToPlaylist();
                    commonaddsongtoplaylist.spdAddSongToPlaylist(intSongUniqueIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = commonaddsongtoplaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                }
            }
        }

        /// <summary>
        /// Adds the focused song to the logged-in user's playlist. If no user is logged in it only
        /// shows the error alert; if a user is logged in but no song row is focused, nothing
        /// happens.
        /// </summary>
        private void btnLike_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvSongs.FocusedRowHandle;
            if (intSongRowHandle >= 0 && strCurrentUser != "")
            {
            
                strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();


                guid = Guid.NewGuid();
                stringGuid = guid.ToString();

                CommonAddSongToUserPlaylist song = new CommonAddSongToUserPlaylist();
                song.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                strMessage = song.strMessage;
                acMessage.Show(this, strSongSelected, strMessage);
            }

            if (strCurrentUser == "")  // User did not log in
            {
                acMessage.Show(this, "Error", "User not logged in");
            }
            
        }

        /// <summary>
        /// Each dedication starts a new guid with sequence 1. The guid and sequence go to the modal
        /// TypeOfComment dialog and, after it closes, to the same add calls as btnPlaySong, so
        /// comment and song share that guid. intGuidSequence stays 1 afterwards and later
        /// btnPlaySong calls pass it.
        /// </summary>
        private void btnDedicate_Click(object sender, EventArgs e)
        {
            intSongRowHandle = gvSongs.FocusedRowHandle;

            if (intSongRowHandle >= 0)
            {
                strSongSelected = gvSongs.GetRowCellValue(intSongRowHandle, "Song").ToString().Trim();
                intSongUniqueIdSelected = Convert.ToInt32(gvSongs.GetRowCellValue(intSongRowHandle, "UniqueID"));
                strSongSelectedPath = gvSongs.GetRowCellValue(intSongRowHandle, "PathToSong").ToString().Trim();

                stringMultipleGuid = "";
                intGuidSequence = 0;

                multipleGuid = Guid.NewGuid();
                stringMultipleGuid = multipleGuid.ToString();

                intGuidSequence = intGuidSequence + 1;
                TypeOfComment typeofcomment = new TypeOfComment(stringMultipleGuid, intGuidSequence, strPlaylistName);
                typeofcomment.StartPosition = FormStartPosition.CenterParent;
                typeofcomment.ShowDialog();

                stringGuid = stringMultipleGuid;


                if (strPlaylistName == String.Empty)
                {
                    CommonAddSongToQueue queue = new CommonAddSongToQueue();
                    queue.spdAddSongToQueue(intSongUniqueIdSelected, stringGuid, intGuidSequence, strCurrentUser, strBlockDjComments);
                    strMessage = queue.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);


                    if (strCurrentUser != "")
                    {
                        CommonAddSongToUserPlaylist playlist = new CommonAddSongToUserPlaylist();
                        playlist.spdAddSongToUserPlaylist(intSongUniqueIdSelected, strCurrentUser, strSongSelectedPath);
                        strMessage = playlist.strMessage;
                        acMessage.Show(this, strSongSelected, strMessage);
                    }
                }
                else
                {
                    CommonAddSongToPlaylist commonaddsongtoplaylist = new CommonAddSongToPlaylist();
                    commonaddsongtoplaylist.spdAddSongToPlaylist(intSongUniqueIdSelected, stringGuid, intGuidSequence, strPlaylistName, strSongSelectedPath);
                    strMessage = commonaddsongtoplaylist.strMessage;
                    acMessage.Show(this, strSongSelected, strMessage);

                }
            }
        }

        /// <summary>
        /// Uses the artist and title stored by the last card click; the button stays hidden until a
        /// card is clicked. Queue mode also adds the album to the logged-in user's playlist, while
        /// playlist mode adds it only to the named playlist.
        /// </summary>
        private void btnPlayAlbum_Click(object sender, EventArgs e)
        {
            if (strPlaylistName == String.Empty)
            {
                CommonAddAlbumToQueue queue = new CommonAddAlbumToQueue();
                queue.spdAddAlbumToQueue(strArtistSelected, strAlbumSelected, strCurrentUser);
                strMessage = queue.strMessage;
                acMessage.Show(this, strAlbumSelected, strMessage);

                if (strCurrentUser != "")
                {
                    CommonAddAlbumToUserPlaylist playlist = new CommonAddAlbumToUserPlaylist();
                    playlist.spdAddAlbumToUserPlaylist(strCurrentUser, strArtistSelected, strAlbumSelected);
                    strMessage = playlist.strMessage;
                    acMessage.Show(this, strAlbumSelected, strMessage);
                }

            }
            else
            {
                CommonAddAlbumToPlaylist commonaddalbumtoplaylist = new CommonAddAlbumToPlaylist();
                commonaddalbumtoplaylist.spdAddAlbumToPlaylist(strPlaylistName, strArtistSelected, strAlbumSelected);
                strMessage = commonaddalbumtoplaylist.strMessage;
                acMessage.Show(this, strAlbumSelected, strMessage);
            }
        }
    }
}
