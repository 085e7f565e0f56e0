/*
 * Shows the jukebox queue table from SQL Server in a DevExpress grid and lets the user reorder,
 * remove, shuffle, clear or immediately play songs. On load the form fills the screen's working
 * area, takes its colours from GetColorScheme and its button visibility from GetScreenElements,
 * then fills the grid. Each button handler copies values from the focused row (QPlayOrder and
 * QGuid, or QUniqueID) into fields, and the matching spd method reads those fields as
 * stored-procedure parameters on a short-lived connection. The handler then calls
 * PopulateQueueGrid, because the grid is never edited locally, and refocuses a row computed from
 * the old row handle. The owner is notified through PlayNowButtonClicked and QueueClosed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace DjJoox
{
    public partial class Queue : Form
    {
        /// <summary>
        /// Raised by btnPlayNow_Click after the database reorder and the grid reload. It is invoked
        /// without a null check, so a handler must be attached before Play now is clicked.
        /// </summary>
        public event PlayNowButtonClickedEventHandler PlayNowButtonClicked;
        public delegate void PlayNowButtonClickedEventHandler();

        /// <summary>
        /// Raised from Queue_FormClosed, also without a null check, so the owner must subscribe
        /// before the form closes.
        /// </summary>
        public event QueueClosedEventHandler QueueClosed;
        public delegate void QueueClosedEventHandler();

        /// <summary>
        /// Working-area size, read as a string and converted back to int. Used only in Queue_Load
        /// to size the form.
        /// </summary>
        int intScreenHeight;
        string strWorkingAreaHeight;
        int intScreenWidth;
        string strWorkingAreaWidth;
        Size formsize;

        /// <summary>
        /// Stretched background images for the form and the inner panel, copied from
        /// GetColorScheme.
        /// </summary>
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;

        /// <summary>
        /// RGB components from GetColorScheme. The light set colours even rows, the empty grid area
        /// and the column headers. The dark set colours odd rows. They stay 0 (black) until
        /// GetColorScheme runs.
        /// </summary>
        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        /// <summary>
        /// Visibility flags copied from GetScreenElements. ApplyScreenElements shows a control only
        /// when its flag is exactly "True". Any other text, or null, hides it.
        /// </summary>
        string strShowShuffleButton;
        string strShowMoveDownInQueueButton;
        string strShowMoveUpInQueueButton;
        string strShowMoveToTopQueueButton;
        string strShowRemoveSongFromQueueButton;
        string strShowPlayNowButton;
        string strShowClearQueueButton;
        string strShowTimeRemainingInQueue;
        string strShowSongsRemainingInQueue;

        /// <summary>
        /// Selection state shared by the click handlers and the spd methods: a handler writes these
        /// fields from the focused row and the stored-procedure call reads them. intSongRowHandle
        /// is a DevExpress row handle, and a negative value means no data row is focused.
        /// </summary>
        int intSongRowHandle;
        int intPlayOrderSelectedSong;
        int intUniqueIDRemoveSong;
        string stringGuid;
        int intTotalRowCount;

        /// <summary>
        /// Two-character action code passed to ManageQueue. btnClearQueue_Click sets "CL".
        /// </summary>
        string queueAction;
        /// <summary>
        /// Totals filled by CheckIfSongInQueue. If the procedure returns NULL, the previous values
        /// are kept and shown again.
        /// </summary>
        int SongsInQueue;
        int SecondsRemainingInQueue;
        string QueueFormattedtime;
        
        /// <summary>
        /// bsQueue stays bound to gcQueue, while GetQueueData swaps a new DataTable into it on each
        /// reload.
        /// </summary>
        private BindingSource bsQueue = new BindingSource();
        private SqlDataAdapter daQueue = new SqlDataAdapter();
        public DataTable dtQueue = new DataTable();
        public SqlConnection JukeboxDBConnection = new SqlConnection();
        public SqlCommand Queuecommand;
        /// <summary>
        /// Rebuilt on every spdMoveSongDownInQueue call. Public, so the last command stays
        /// reachable after the call.
        /// </summary>
        public SqlCommand cmdMoveSongDownInQueue;
        /// <summary>
        /// Row offset returned by MoveSongDownInQueue. The handler adds it to the old row handle to
        /// refocus the moved song. It starts at 0 and keeps its last value when the procedure
        /// returns NULL.
        /// </summary>
        int intNumberOfSongsNextGuidOut = 0;
        /// <summary>
        /// Reused by both spdMoveSongUpInQueue and spdMoveSongToTopOfQueue_PlayNow, so it holds
        /// whichever command ran last.
        /// </summary>
        public SqlCommand cmdMoveSongUpInQueue;
        /// <summary>
        /// Row offset returned by MoveSongUpInQueue. It is subtracted from the old row handle to
        /// refocus the moved song.
        /// </summary>
        int intNumberOfSongsPreviousGuidOut = 0;


        /// <summary>
        /// Builds only the designer controls. Colours, layout and data are applied later in
        /// Queue_Load.
        /// </summary>
        public Queue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters. GetColorScheme must run before GridSettings, which reads the
        /// colour fields (otherwise rows and the empty area would be black). clsGetScreenElements
        /// must run before ApplyScreenElements, which reads the flags it sets. PopulateQueueGrid
        /// runs last, so the columns it styles already have their colours.
        /// </summary>
        private void Queue_Load(object sender, EventArgs e)
        {
            // With the designer Name "Queue" the caption becomes "Dj Joox  (Queue)", with two
            // spaces before the parenthesis.
            this.Text = "Dj Joox  (" + this.Name + ")";

            // WorkingArea excludes the taskbar. On a 1920x1080 screen with a 40-pixel taskbar, the
            // form becomes 1920x1040.
            strWorkingAreaHeight = SystemInformation.WorkingArea.Height.ToString();
            intScreenHeight = Convert.ToInt32(strWorkingAreaHeight);
            strWorkingAreaWidth = SystemInformation.WorkingArea.Width.ToString();
            intScreenWidth = Convert.ToInt32(strWorkingAreaWidth);

            formsize = this.Size;

            formsize.Width = intScreenWidth;
            formsize.Height = intScreenHeight;

            this.Size = formsize;

            // Without the control box the title bar has no buttons, so the Back button is the
            // on-screen way to close the form.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            // Pins the form to the top-left corner so that, at working-area size, it covers the
            // usable screen.
            this.Location = new Point(0, 0);

            GetColorScheme();
            GridSettings();
            clsGetScreenElements();
            ApplyScreenElements();

            PopulateQueueGrid();
        }

        /// <summary>
        /// Copies the backgrounds and both RGB triples from a GetColorScheme instance and applies
        /// the images, stretched, to the form and the panel.
        /// </summary>
        private void GetColorScheme()
        {
            GetColorScheme gcs = new GetColorScheme();
            gcs.GetColors();

            bmOuterBackground = gcs.bmOuterBackground;
            bmInnerBackground = gcs.bmInnerBackground;

            this.BackgroundImage = bmOuterBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            pnlBackground.BackgroundImage = bmInnerBackground;
            pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;

            intRedHex = gcs.intRedHex;
            intGreenHex = gcs.intGreenHex;
            intBlueHex = gcs.intBlueHex;
            intDarkRedHex = gcs.intDarkRedHex;
            intDarkGreenHex = gcs.intDarkGreenHex;
            intDarkBlueHex = gcs.intDarkBlueHex;
        }

        /// <summary>
        /// Sets the grid's base look. PopulateQueueGrid later turns the indicator and focus
        /// appearance back off after every load, and RowClick and the move buttons turn focus
        /// appearance on again.
        /// </summary>
        public void GridSettings()
        {
            gvQueue.OptionsView.ShowIndicator = true;
            gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;
            gvQueue.OptionsSelection.EnableAppearanceHideSelection = true;
            gvQueue.OptionsBehavior.Editable = false;
            // A row height of 52 pixels leaves room for the 15-point Segoe UI text set below.
            gvQueue.RowHeight = 52;
            gvQueue.ColumnPanelRowHeight = 52;
            gvQueue.OptionsView.ShowGroupPanel = false;
            gvQueue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            gvQueue.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvQueue.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvQueue.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvQueue.Appearance.SelectedRow.Options.UseBackColor = true;
            gvQueue.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvQueue.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvQueue.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvQueue.OptionsFind.SearchInPreview = true;
            // The auto-filter row is shown, but AllowFilter is false and the filter panel is never
            // displayed. gvQueue_CustomColumnDisplayText gives that row its placeholder text.
            gvQueue.OptionsView.ShowAutoFilterRow = true;
            gvQueue.OptionsCustomization.AllowFilter = false;
            gvQueue.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvQueue.OptionsView.EnableAppearanceEvenRow = true;
            gvQueue.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            // Even rows use the light colour and odd rows (395) the dark one, giving alternating
            // bands. Both are centred and word-trimmed.
            gvQueue.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            gvQueue.Appearance.EvenRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvQueue.Appearance.EvenRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvQueue.Appearance.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            gvQueue.OptionsView.EnableAppearanceOddRow = true;
            gvQueue.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 15F);
            gvQueue.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            gvQueue.Appearance.OddRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvQueue.Appearance.OddRow.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gvQueue.Appearance.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
        }
        
        /// <summary>
        /// Copies every visibility flag from a new GetScreenElements instance into this form's
        /// fields.
        /// </summary>
        public void clsGetScreenElements()
        {
            GetScreenElements gse = new GetScreenElements();
            gse.GetElements();

            strShowShuffleButton = gse.strShowShuffleButton;
            strShowMoveDownInQueueButton = gse.strShowMoveDownInQueueButton;
            strShowMoveUpInQueueButton = gse.strShowMoveUpInQueueButton;
            strShowMoveToTopQueueButton = gse.strShowMoveToTopQueueButton;
            strShowRemoveSongFromQueueButton = gse.strShowRemoveSongFromQueueButton;
            strShowPlayNowButton = gse.strShowPlayNowButton;
            strShowClearQueueButton = gse.strShowClearQueueButton;
            strShowTimeRemainingInQueue = gse.strShowTimeRemainingInQueue;
            strShowSongsRemainingInQueue = gse.strShowSongsRemainingInQueue;
        }

        /// <summary>
        /// Shows or hides each optional control according to its flag. The Back button and the grid
        /// have no flag and are always visible.
        /// </summary>
        public void ApplyScreenElements()
        {
            if (strShowShuffleButton == "True")
            {
                btnShuffleQueue.Show();
            }
            else
            {
                btnShuffleQueue.Hide();
            }

            if (strShowMoveDownInQueueButton == "True")
            {
                btnMoveSongDownInQueue.Show();
            }
            else
            {
                btnMoveSongDownInQueue.Hide();
            }

            if (strShowMoveUpInQueueButton == "True")
            {
                btnMoveSongUpInQueue.Show();
            }
            else
            {
                btnMoveSongUpInQueue.Hide();
            }

            if (strShowMoveToTopQueueButton == "True")
            {
                btnMoveSongToTopOfQueue.Show();
            }
            else
            {
                btnMoveSongToTopOfQueue.Hide();
            }

            if (strShowRemoveSongFromQueueButton == "True")
            {
                btnRemoveSongFromQueue.Show();
            }
            else
            {
                btnRemoveSongFromQueue.Hide();
            }

            if (strShowPlayNowButton == "True")
            {
                btnPlayNow.Show();
            }
            else
            {
                btnPlayNow.Hide();
            }

            if (strShowClearQueueButton == "True")
            {
                btnClearQueue.Show();
            }
            else
            {
                btnClearQueue.Hide();
            }

            if (strShowTimeRemainingInQueue == "True")
            {
                lblTimeRemainingInQueue.Show();
            }
            else
            {
                lblTimeRemainingInQueue.Hide();
            }

            // One flag controls both the "Songs in Queue" caption and the count label next to it,
            // so they appear and disappear together.
            if (strShowSongsRemainingInQueue == "True")
            {
                lblSongsRemaining.Show();
                lblSongsInQueue.Show();
            }
            else
            {
                lblSongsRemaining.Hide();
                lblSongsInQueue.Hide();
            }
        }
        
        /// <summary>
        /// Reloads the whole queue from the database and restyles the grid. Every change handler
        /// calls it after its stored procedure, and it ends by refreshing the count and time
        /// labels. Column settings use positions that follow the SELECT list: 0 QUniqueID, 1 QGuid,
        /// 2 QGuidSequence, 3 QSongID, 4 QPlayOrder, 5 QSong, 6 QArtist, 7 QAlbumTitle. Reordering
        /// that list means updating every index below.
        /// </summary>
        public void PopulateQueueGrid()
        {
            // Empties the table currently bound to the grid. GetQueueData then replaces dtQueue
            // with a fresh table.
            dtQueue.Clear();
            
                gcQueue.DataSource = bsQueue;

            // The using block disposes this connection. SqlDataAdapter.Fill opens and closes a
            // closed connection by itself, so no Open call is needed.
            using (SqlConnection JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString()))
            {
                    // Sorting by QPlayOrder makes grid row order equal play order. The handlers
                    // rely on this: row handle 0 is treated as the top of the queue, and
                    // neighbouring rows as neighbouring songs.
                    string SQL = "select QUniqueID,QGuid,QGuidSequence,QSongID,QPlayOrder,QSong,QArtist,QAlbumTitle from Queue order by QPlayOrder Asc";
        
                    SqlCommand selectCommand = new SqlCommand(SQL, JukeboxDBConnection);
            
            GetQueueData(selectCommand);
            }

            // Nothing was ever loaded (the error has been shown): there are no columns to set up.
            if (this.gvQueue.Columns.Count == 0) return;

            // Every queue button reloads the grid, so the handler is detached first and attached once.
            gvQueue.CustomDrawColumnHeader -= new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvQueue_CustomDrawColumnHeader);
            gvQueue.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gvQueue_CustomDrawColumnHeader);

            foreach (GridColumn c in gvQueue.Columns)
            {
                // Header colours feed gvQueue_CustomDrawColumnHeader, which paints its gradient
                // from AppearanceHeader.BackColor and BackColor2.
                c.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
                c.AppearanceHeader.BorderColor = Color.Black;
                c.AppearanceCell.Options.UseBorderColor = true;
                c.AppearanceCell.BorderColor = Color.Black;
            }
            
            // After each reload no row looks focused. The row indicator and focus highlight stay
            // off until RowClick or a move handler turns them back on.
            gvQueue.OptionsView.ShowIndicator = false;
            gvQueue.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvQueue.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvQueue.OptionsSelection.EnableAppearanceHideSelection = false;
            gvQueue.FocusRectStyle = DrawFocusRectStyle.None;
            
            // The ID, GUID, sequence and song ID columns stay in the table for the handlers to
            // read, but are hidden from the user.
            gvQueue.Columns[0].Visible = false;
            gvQueue.Columns[1].Visible = false;
            gvQueue.Columns[2].Visible = false;
            
            gvQueue.Columns[3].Visible = false;
            gvQueue.Columns[4].Caption = "Order";
            gvQueue.Columns[6].Caption = "Artist";
            gvQueue.Columns[7].Caption = "Album";
            gvQueue.Columns[5].Caption = "Song";
            gvQueue.Columns[4].Width = 50;
            gvQueue.Columns[6].Width = 150;
            gvQueue.Columns[7].Width = 225;
            gvQueue.Columns[5].Width = 300;

            // Text columns are left-aligned, overriding the centring set for even and odd rows.
            // The Order column stays centred.
            gvQueue.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvQueue.Columns[6].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvQueue.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // Runs after the reload so the count and time labels describe the same state as the
            // grid.
            CheckIfSongInQueue();
        }

        /// <summary>
        /// Creates a new adapter and DataTable on each call and binds the table to bsQueue. Only
        /// SqlException is caught. In that case a message box appears and bsQueue keeps its
        /// previous table, which PopulateQueueGrid has already emptied. Any other exception reaches
        /// the caller.
        /// </summary>
        private void GetQueueData(SqlCommand selectCommand)
        {
            try
            {
                daQueue = new SqlDataAdapter(selectCommand);

                SqlCommandBuilder commandBuilder = new SqlCommandBuilder(daQueue);

                dtQueue = new DataTable();
                // The invariant culture keeps formatting and comparisons inside the table
                // independent of the machine's regional settings.
                dtQueue.Locale = CultureInfo.InvariantCulture;

                daQueue.Fill(dtQueue);

                bsQueue.DataSource = dtQueue;
            }
            catch (SqlException)
            {
                MessageBox.Show("Error has occurred.");
            }
        }

        /// <summary>
        /// Runs the CheckIfSongInQueue stored procedure, which returns the song count and total
        /// seconds through output parameters, then writes both to the labels. SQL errors are not
        /// caught here. The finally block closes the connection, and the exception passes on to
        /// PopulateQueueGrid's caller.
        /// </summary>
        private void CheckIfSongInQueue()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                SqlCommand cmdCheckIfSongInQueue = new SqlCommand("CheckIfSongInQueue", JukeboxDBConnection);

                cmdCheckIfSongInQueue.CommandType = CommandType.StoredProcedure;

                cmdCheckIfSongInQueue.Parameters.Add("@SongCount", SqlDbType.Int);
                cmdCheckIfSongInQueue.Parameters["@SongCount"].Direction = ParameterDirection.Output;

                cmdCheckIfSongInQueue.Parameters.Add("@SecondsRemaining", SqlDbType.Int);
                cmdCheckIfSongInQueue.Parameters["@SecondsRemaining"].Direction = ParameterDirection.Output;

                cmdCheckIfSongInQueue.ExecuteNonQuery();

                if (cmdCheckIfSongInQueue.Parameters["@SongCount"].Value != System.DBNull.Value)
                {
                    SongsInQueue = (int)cmdCheckIfSongInQueue.Parameters["@SongCount"].Value;
                }

                if (cmdCheckIfSongInQueue.Parameters["@SecondsRemaining"].Value != System.DBNull.Value)
                {
                    SecondsRemainingInQueue = (int)cmdCheckIfSongInQueue.Parameters["@SecondsRemaining"].Value;
                }
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }

            lblSongsInQueue.Text = Convert.ToString(SongsInQueue);

            // TimeSpan.ToString formats the total as hh:mm:ss. For example, 3725 seconds shows
            // "01:02:05". From one day upward a day count is prefixed, so 90061 seconds shows
            // "1.01:01:01".
            TimeSpan queuespan = TimeSpan.FromSeconds(SecondsRemainingInQueue);
            QueueFormattedtime = Convert.ToString(queuespan);

            lblTimeRemainingInQueue.Text = QueueFormattedtime;
        }

        /// <summary>
        /// Paints each header itself. It draws a 3D border, fills the area inside it (inset by one
        /// pixel) with the header's gradient, draws the caption, then paints inner elements such as
        /// sort glyphs. Setting Handled stops the grid's default header painting from drawing over
        /// this.
        /// </summary>
        void gvQueue_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Column is null for areas that belong to no column, such as the empty header space to
            // the right of the last column. Those are left to the default painting.
            if (e.Column == null) return;
            Rectangle r = e.Bounds;
            System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            Brush brush = e.Cache.GetGradientBrush(r, e.Column.AppearanceHeader.BackColor, e.Column.AppearanceHeader.BackColor2, e.Column.AppearanceHeader.GradientMode);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DrawElementInfo info in e.Info.InnerElements)
            {
                ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }

            e.Handled = true;
        }

        void gvQueue_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // An image index of -1 removes the focused-row arrow from the indicator cell, though
            // the indicator itself is hidden after each load.
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Draws the cell's display text with its appearance settings, then a 1-pixel black border.
        /// Handled prevents the default cell painting.
        /// </summary>
        void gvQueue_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            e.Appearance.DrawString(e.Cache, e.DisplayText, r);
            using (Pen pen = new Pen(Color.Black, 1.0f))
            {
                Rectangle rect = e.Bounds;
                // GDI+ DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps
                // the right and bottom edges inside the cell.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(pen, rect);
            }

            e.Handled = true;
        }

        void gvQueue_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Shows placeholder text in the auto-filter row's cells until the row has a value.
            if ((e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) && (e.Value == null))
                e.DisplayText = "<position to...>";
        }

        /// <summary>
        /// Turns the focus appearance back on after PopulateQueueGrid disabled it, so the clicked
        /// song is highlighted, and records its row handle.
        /// </summary>
        private void gvQueue_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
            gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
    }

        /// <summary>
        /// Moves the focused song later in the queue. With 5 rows, handle 4 fails the 4 + 1 &lt; 5
        /// test and nothing happens. With handle 2 and a returned offset of 1, the procedure runs,
        /// the grid reloads and row 3 is focused. If no row is focused, the fields keep their old
        /// values, but the second test blocks the call.
        /// </summary>
        private void btnMoveSongDownInQueue_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcQueue.MainView.DataRowCount;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                // QPlayOrder and QGuid identify the song to the stored procedure. They must be
                // read before the reload, which replaces the rows.
                intPlayOrderSelectedSong = Convert.ToInt32(gvQueue.GetRowCellValue(intSongRowHandle, "QPlayOrder"));//Ok
                stringGuid = gvQueue.GetRowCellValue(intSongRowHandle, "QGuid").ToString().Trim();
            }

            if (intSongRowHandle >= 0 && intSongRowHandle + 1 < intTotalRowCount)//There is a song to move down, not the last song in the queue
            {
                spdMoveSongDownInQueue();
                PopulateQueueGrid();

                // Re-enables the focus look that PopulateQueueGrid turned off, so the new focused
                // row is visible.
                gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
                gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;
                
                gvQueue.FocusedRowHandle = intSongRowHandle + intNumberOfSongsNextGuidOut;
            }
        }

        public void spdMoveSongDownInQueue()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                cmdMoveSongDownInQueue = new SqlCommand("MoveSongDownInQueue", JukeboxDBConnection);

                cmdMoveSongDownInQueue.CommandType = CommandType.StoredProcedure;

                cmdMoveSongDownInQueue.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongDownInQueue.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;

                // A Char(100) parameter pads the trimmed GUID text with spaces to 100 characters.
                cmdMoveSongDownInQueue.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongDownInQueue.Parameters["@SelectedSongGuid"].Value = stringGuid;

                cmdMoveSongDownInQueue.Parameters.Add("@NumberOfSongsNextGuidOut", SqlDbType.Int);
                cmdMoveSongDownInQueue.Parameters["@NumberOfSongsNextGuidOut"].Direction = ParameterDirection.Output;

                cmdMoveSongDownInQueue.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongDownInQueue.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                cmdMoveSongDownInQueue.ExecuteNonQuery();

                if (cmdMoveSongDownInQueue.Parameters["@NumberOfSongsNextGuidOut"].Value != System.DBNull.Value)
                {
                    intNumberOfSongsNextGuidOut = (int)cmdMoveSongDownInQueue.Parameters["@NumberOfSongsNextGuidOut"].Value;
                }
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Moves the focused song earlier in the queue. A handle above 0 is required, so the top
        /// row never moves up. For example, handle 4 with a returned offset of 2 refocuses row 2
        /// after the reload.
        /// </summary>
        private void btnMoveSongUpInQueue_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcQueue.MainView.DataRowCount;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvQueue.GetRowCellValue(intSongRowHandle, "QPlayOrder"));//Ok
                stringGuid = gvQueue.GetRowCellValue(intSongRowHandle, "QGuid").ToString().Trim();
            }

            if (intSongRowHandle > 0)//There is a song to move up, not the first song in the queue
            {
                spdMoveSongUpInQueue();
                PopulateQueueGrid();

                gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
                gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;

                gvQueue.FocusedRowHandle = intSongRowHandle - intNumberOfSongsPreviousGuidOut;
            }
        }

        public void spdMoveSongUpInQueue()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                
                cmdMoveSongUpInQueue = new SqlCommand("MoveSongUpInQueue", JukeboxDBConnection);

                cmdMoveSongUpInQueue.CommandType = CommandType.StoredProcedure;

                cmdMoveSongUpInQueue.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongUpInQueue.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;

                cmdMoveSongUpInQueue.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongUpInQueue.Parameters["@SelectedSongGuid"].Value = stringGuid;

                cmdMoveSongUpInQueue.Parameters.Add("@NumberOfSongsPreviousGuidOut", SqlDbType.Int);
                cmdMoveSongUpInQueue.Parameters["@NumberOfSongsPreviousGuidOut"].Direction = ParameterDirection.Output;

                cmdMoveSongUpInQueue.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongUpInQueue.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                cmdMoveSongUpInQueue.ExecuteNonQuery();

                if (cmdMoveSongUpInQueue.Parameters["@NumberOfSongsPreviousGuidOut"].Value != System.DBNull.Value)
                {
                    intNumberOfSongsPreviousGuidOut = (int)cmdMoveSongUpInQueue.Parameters["@NumberOfSongsPreviousGuidOut"].Value;
                }
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Moves the focused song to the top, using the same procedure as Play now but without
        /// raising the event. Row 0 is excluded because it is already first, and focus returns to
        /// row 0 after the reload.
        /// </summary>
        private void btnMoveSongToTopOfQueue_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcQueue.MainView.DataRowCount;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvQueue.GetRowCellValue(intSongRowHandle, "QPlayOrder"));
                stringGuid = gvQueue.GetRowCellValue(intSongRowHandle, "QGuid").ToString().Trim();
            }

            if (intSongRowHandle > 0)//NOT the first song in the queue
            {
                spdMoveSongToTopOfQueue_PlayNow();
                PopulateQueueGrid();

                gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
                gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;
                
                gvQueue.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// Runs MoveSongToTopOfQueue_PlayNow for the song in intPlayOrderSelectedSong and
        /// stringGuid. It is shared by the Move to top and Play now handlers. The command is stored
        /// in cmdMoveSongUpInQueue.
        /// </summary>
        public void spdMoveSongToTopOfQueue_PlayNow()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();

                cmdMoveSongUpInQueue = new SqlCommand("MoveSongToTopOfQueue_PlayNow", JukeboxDBConnection);

                cmdMoveSongUpInQueue.CommandType = CommandType.StoredProcedure;

                cmdMoveSongUpInQueue.Parameters.Add("@PlayOrderSelectedSong", SqlDbType.Int, 8);
                cmdMoveSongUpInQueue.Parameters["@PlayOrderSelectedSong"].Value = intPlayOrderSelectedSong;

                cmdMoveSongUpInQueue.Parameters.Add("@SelectedSongGuid", SqlDbType.Char, 100);
                cmdMoveSongUpInQueue.Parameters["@SelectedSongGuid"].Value = stringGuid;

                cmdMoveSongUpInQueue.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                cmdMoveSongUpInQueue.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                cmdMoveSongUpInQueue.ExecuteNonQuery();
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Unlike Move to top, this also accepts row 0. The song is moved to the top and the grid
        /// reloaded before PlayNowButtonClicked is raised, so the owner finds the song already
        /// first in the Queue table.
        /// </summary>
        private void btnPlayNow_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcQueue.MainView.DataRowCount;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                intPlayOrderSelectedSong = Convert.ToInt32(gvQueue.GetRowCellValue(intSongRowHandle, "QPlayOrder"));
                stringGuid = gvQueue.GetRowCellValue(intSongRowHandle, "QGuid").ToString().Trim();
            }

            if (intSongRowHandle >= 0)
            {
                spdMoveSongToTopOfQueue_PlayNow();
                PopulateQueueGrid();
                PlayNowButtonClicked();

                gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
                gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;

                gvQueue.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// Forwards the close to the owner through QueueClosed, whichever way the form was closed.
        /// </summary>
        private void Queue_FormClosed(object sender, FormClosedEventArgs e)
        {
            QueueClosed();
        }

        /// <summary>
        /// Deletes the focused song by its QUniqueID, the only field spdDeleteFromQueue reads.
        /// Focus then moves to the first row, because the removed row no longer exists.
        /// </summary>
        private void btnRemoveSongFromQueue_Click(object sender, EventArgs e)
        {
            intTotalRowCount = gcQueue.MainView.DataRowCount;

            intSongRowHandle = gvQueue.FocusedRowHandle;
            if (intSongRowHandle >= 0) //Song has been clicked
            {
                intUniqueIDRemoveSong = Convert.ToInt32(gvQueue.GetRowCellValue(intSongRowHandle, "QUniqueID"));
            }

            if (intSongRowHandle >= 0)
            {
                spdDeleteFromQueue();
                PopulateQueueGrid();

                gvQueue.OptionsSelection.EnableAppearanceFocusedCell = true;
                gvQueue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
                gvQueue.OptionsSelection.EnableAppearanceFocusedRow = true;

                gvQueue.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// Runs DeleteSongFromQueue for intUniqueIDRemoveSong. SQL errors are not caught, so they
        /// skip the reload in the handler.
        /// </summary>
        private void spdDeleteFromQueue()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                SqlCommand cmdDeleteQueueSong = new SqlCommand("DeleteSongFromQueue", JukeboxDBConnection);

                cmdDeleteQueueSong.CommandType = CommandType.StoredProcedure;

                cmdDeleteQueueSong.Parameters.Add("@UniqueID", SqlDbType.Int, 8);
                cmdDeleteQueueSong.Parameters["@UniqueID"].Value = intUniqueIDRemoveSong;

                cmdDeleteQueueSong.ExecuteNonQuery();
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Needs no selection. The ShuffleQueue procedure reorders the table on the server, and the
        /// reload shows the new order with no row focused.
        /// </summary>
        private void btnShuffleQueue_Click(object sender, EventArgs e)
        {
            spdShuffleQueue();
            PopulateQueueGrid();
        }

        public void spdShuffleQueue()
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                SqlCommand cmdShuffleQueue = new SqlCommand("ShuffleQueue", JukeboxDBConnection);

                cmdShuffleQueue.CommandType = CommandType.StoredProcedure;

                cmdShuffleQueue.ExecuteNonQuery();
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Runs ManageQueue with a two-character action code. In this form only "CL", from the
        /// Clear button, is passed.
        /// </summary>
        public void spdManageQueue(string QueueAction)
        {
            SqlConnection JukeboxDBConnection = null;

            try
            {
                JukeboxDBConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                JukeboxDBConnection.Open();
                SqlCommand cmdManageQueue = new SqlCommand("ManageQueue", JukeboxDBConnection);

                cmdManageQueue.CommandType = CommandType.StoredProcedure;

                cmdManageQueue.Parameters.Add("@QueueAction", SqlDbType.Char, 2);
                cmdManageQueue.Parameters["@QueueAction"].Value = QueueAction;

                cmdManageQueue.ExecuteNonQuery();
            }
            finally
            {
                if (JukeboxDBConnection != null)
                {
                    JukeboxDBConnection.Close();
                }
            }
        }

        private void btnClearQueue_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the database unless the user answers Yes. After clearing, the
            // reload refreshes the grid and the labels.
            if (MessageBox.Show("Are you sure?", "Clear the Queue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                queueAction = "CL";
                spdManageQueue(queueAction);
                PopulateQueueGrid();
            }
        }

    }
}
