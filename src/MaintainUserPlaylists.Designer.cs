namespace DjJoox
{
    partial class MaintainUserPlaylists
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
            this.btnDeleteUserPlaylist = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcMaintainUserPlaylists = new DevExpress.XtraGrid.GridControl();
            this.gvMaintainUserPlaylists = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintainUserPlaylists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintainUserPlaylists)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnExportGrid);
            this.pnlBackground.Controls.Add(this.btnDeleteAll);
            this.pnlBackground.Controls.Add(this.btnDeleteUserPlaylist);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcMaintainUserPlaylists);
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
            this.btnExportGrid.TabIndex = 4;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(812, 619);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteAll.TabIndex = 3;
            this.btnDeleteAll.Text = "Remove all";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDeleteUserPlaylist
            // 
            this.btnDeleteUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteUserPlaylist.Location = new System.Drawing.Point(709, 619);
            this.btnDeleteUserPlaylist.Name = "btnDeleteUserPlaylist";
            this.btnDeleteUserPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteUserPlaylist.TabIndex = 2;
            this.btnDeleteUserPlaylist.Text = "Remove playlist";
            this.btnDeleteUserPlaylist.UseVisualStyleBackColor = true;
            this.btnDeleteUserPlaylist.Click += new System.EventHandler(this.btnDeleteUserPlaylist_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcMaintainUserPlaylists
            // 
            this.gcMaintainUserPlaylists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcMaintainUserPlaylists.Location = new System.Drawing.Point(10, 11);
            this.gcMaintainUserPlaylists.MainView = this.gvMaintainUserPlaylists;
            this.gcMaintainUserPlaylists.Name = "gcMaintainUserPlaylists";
            this.gcMaintainUserPlaylists.Size = new System.Drawing.Size(985, 600);
            this.gcMaintainUserPlaylists.TabIndex = 0;
            this.gcMaintainUserPlaylists.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaintainUserPlaylists});
            // 
            // gvMaintainUserPlaylists
            // 
            this.gvMaintainUserPlaylists.GridControl = this.gcMaintainUserPlaylists;
            this.gvMaintainUserPlaylists.Name = "gvMaintainUserPlaylists";
            this.gvMaintainUserPlaylists.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvMaintainUserPlaylists_RowClick);
            this.gvMaintainUserPlaylists.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvMaintainUserPlaylists_CustomDrawRowIndicator);
            this.gvMaintainUserPlaylists.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvMaintainUserPlaylists_CustomDrawCell);
            this.gvMaintainUserPlaylists.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMaintainUserPlaylists_CustomColumnDisplayText);
            // 
            // MaintainUserPlaylists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MaintainUserPlaylists";
            this.Text = "MaintainUserPlaylists";
            this.Load += new System.EventHandler(this.MaintainUserPlaylists_Load);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintainUserPlaylists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintainUserPlaylists)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcMaintainUserPlaylists;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaintainUserPlaylists;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnDeleteUserPlaylist;
        private System.Windows.Forms.Button btnExportGrid;
    }
}
