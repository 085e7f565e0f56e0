namespace DjJoox
{
    partial class MaintainSongHistory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnExportGrid = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDeleteSong = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblNumberOfSongsSelected = new System.Windows.Forms.Label();
            this.lblSongsSelected = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.btnRefreshHistory = new System.Windows.Forms.Button();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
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
            this.pnlBackground.Controls.Add(this.btnExportGrid);
            this.pnlBackground.Controls.Add(this.btnDeleteAll);
            this.pnlBackground.Controls.Add(this.btnDeleteSong);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.lblNumberOfSongsSelected);
            this.pnlBackground.Controls.Add(this.lblSongsSelected);
            this.pnlBackground.Controls.Add(this.lblToDate);
            this.pnlBackground.Controls.Add(this.btnRefreshHistory);
            this.pnlBackground.Controls.Add(this.lblFromDate);
            this.pnlBackground.Controls.Add(this.dtpFromDate);
            this.pnlBackground.Controls.Add(this.dtpToDate);
            this.pnlBackground.Controls.Add(this.gcSongs);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // btnExportGrid
            // 
            this.btnExportGrid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportGrid.Location = new System.Drawing.Point(915, 619);
            this.btnExportGrid.Name = "btnExportGrid";
            this.btnExportGrid.Size = new System.Drawing.Size(80, 50);
            this.btnExportGrid.TabIndex = 7;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(816, 619);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteAll.TabIndex = 6;
            this.btnDeleteAll.Text = "Remove all";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDeleteSong
            // 
            this.btnDeleteSong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSong.Location = new System.Drawing.Point(717, 619);
            this.btnDeleteSong.Name = "btnDeleteSong";
            this.btnDeleteSong.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteSong.TabIndex = 5;
            this.btnDeleteSong.Text = "Remove song";
            this.btnDeleteSong.UseVisualStyleBackColor = true;
            this.btnDeleteSong.Click += new System.EventHandler(this.btnDeleteSong_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblNumberOfSongsSelected
            // 
            this.lblNumberOfSongsSelected.AutoSize = true;
            this.lblNumberOfSongsSelected.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfSongsSelected.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfSongsSelected.Location = new System.Drawing.Point(873, 18);
            this.lblNumberOfSongsSelected.Name = "lblNumberOfSongsSelected";
            this.lblNumberOfSongsSelected.Size = new System.Drawing.Size(19, 21);
            this.lblNumberOfSongsSelected.TabIndex = 32;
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
            this.lblSongsSelected.TabIndex = 31;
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
            this.lblToDate.TabIndex = 28;
            this.lblToDate.Text = "To date:";
            // 
            // btnRefreshHistory
            // 
            this.btnRefreshHistory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshHistory.Location = new System.Drawing.Point(618, 619);
            this.btnRefreshHistory.Name = "btnRefreshHistory";
            this.btnRefreshHistory.Size = new System.Drawing.Size(80, 50);
            this.btnRefreshHistory.TabIndex = 4;
            this.btnRefreshHistory.Text = "Refresh History";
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
            this.lblFromDate.TabIndex = 26;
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
            this.dtpToDate.TabIndex = 2;
            // 
            // gcSongs
            // 
            this.gcSongs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcSongs.Location = new System.Drawing.Point(10, 46);
            this.gcSongs.MainView = this.gvSongs;
            this.gcSongs.Name = "gcSongs";
            this.gcSongs.Size = new System.Drawing.Size(985, 567);
            this.gcSongs.TabIndex = 0;
            this.gcSongs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSongs});
            // 
            // gvSongs
            // 
            this.gvSongs.GridControl = this.gcSongs;
            this.gvSongs.Name = "gvSongs";
            this.gvSongs.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvSongs_CustomDrawRowIndicator);
            this.gvSongs.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSongs_CustomColumnDisplayText);
            this.gvSongs.Click += new System.EventHandler(this.gvSongs_Click);
            // 
            // MaintainSongHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MaintainSongHistory";
            this.Text = "MaintainSongHistory";
            this.Load += new System.EventHandler(this.MaintainSongHistory_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcSongs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSongs;
        private System.Windows.Forms.Label lblNumberOfSongsSelected;
        private System.Windows.Forms.Label lblSongsSelected;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Button btnRefreshHistory;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Button btnBack;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnDeleteSong;
        private System.Windows.Forms.Button btnExportGrid;
    }
}
