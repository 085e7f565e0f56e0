namespace DjJoox
{
    partial class EditPlaylist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.txtNumberOfSongs = new System.Windows.Forms.TextBox();
            this.lblNumberOfSongs = new System.Windows.Forms.Label();
            this.btnShufflePlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongToTopOfPlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongUpInPlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongDownInPlaylist = new System.Windows.Forms.Button();
            this.btnAddSongs = new System.Windows.Forms.Button();
            this.btnDeleteSong = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcEditPlaylist = new DevExpress.XtraGrid.GridControl();
            this.gvEditPlaylist = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditPlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEditPlaylist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.txtNumberOfSongs);
            this.pnlBackground.Controls.Add(this.lblNumberOfSongs);
            this.pnlBackground.Controls.Add(this.btnShufflePlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongToTopOfPlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongUpInPlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongDownInPlaylist);
            this.pnlBackground.Controls.Add(this.btnAddSongs);
            this.pnlBackground.Controls.Add(this.btnDeleteSong);
            this.pnlBackground.Controls.Add(this.btnDeleteAll);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcEditPlaylist);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // txtNumberOfSongs
            // 
            this.txtNumberOfSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfSongs.Location = new System.Drawing.Point(243, 640);
            this.txtNumberOfSongs.Name = "txtNumberOfSongs";
            this.txtNumberOfSongs.ReadOnly = true;
            this.txtNumberOfSongs.Size = new System.Drawing.Size(70, 29);
            this.txtNumberOfSongs.TabIndex = 18;
            // 
            // lblNumberOfSongs
            // 
            this.lblNumberOfSongs.AutoSize = true;
            this.lblNumberOfSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfSongs.Location = new System.Drawing.Point(106, 648);
            this.lblNumberOfSongs.Name = "lblNumberOfSongs";
            this.lblNumberOfSongs.Size = new System.Drawing.Size(131, 21);
            this.lblNumberOfSongs.TabIndex = 17;
            this.lblNumberOfSongs.Text = "Number of songs";
            // 
            // btnShufflePlaylist
            // 
            this.btnShufflePlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShufflePlaylist.Location = new System.Drawing.Point(733, 619);
            this.btnShufflePlaylist.Name = "btnShufflePlaylist";
            this.btnShufflePlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnShufflePlaylist.TabIndex = 6;
            this.btnShufflePlaylist.Text = "Shuffle";
            this.btnShufflePlaylist.UseVisualStyleBackColor = true;
            this.btnShufflePlaylist.Click += new System.EventHandler(this.btnShufflePlaylist_Click);
            // 
            // btnMoveSongToTopOfPlaylist
            // 
            this.btnMoveSongToTopOfPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongToTopOfPlaylist.Location = new System.Drawing.Point(642, 619);
            this.btnMoveSongToTopOfPlaylist.Name = "btnMoveSongToTopOfPlaylist";
            this.btnMoveSongToTopOfPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongToTopOfPlaylist.TabIndex = 5;
            this.btnMoveSongToTopOfPlaylist.Text = "Move to top";
            this.btnMoveSongToTopOfPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongToTopOfPlaylist.Click += new System.EventHandler(this.btnMoveSongToTopOfPlaylist_Click);
            // 
            // btnMoveSongUpInPlaylist
            // 
            this.btnMoveSongUpInPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongUpInPlaylist.Location = new System.Drawing.Point(551, 619);
            this.btnMoveSongUpInPlaylist.Name = "btnMoveSongUpInPlaylist";
            this.btnMoveSongUpInPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongUpInPlaylist.TabIndex = 4;
            this.btnMoveSongUpInPlaylist.Text = "Move up";
            this.btnMoveSongUpInPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongUpInPlaylist.Click += new System.EventHandler(this.btnMoveSongUpInPlaylist_Click);
            // 
            // btnMoveSongDownInPlaylist
            // 
            this.btnMoveSongDownInPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongDownInPlaylist.Location = new System.Drawing.Point(460, 619);
            this.btnMoveSongDownInPlaylist.Name = "btnMoveSongDownInPlaylist";
            this.btnMoveSongDownInPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongDownInPlaylist.TabIndex = 3;
            this.btnMoveSongDownInPlaylist.Text = "Move down";
            this.btnMoveSongDownInPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongDownInPlaylist.Click += new System.EventHandler(this.btnMoveSongDownInPlaylist_Click);
            // 
            // btnAddSongs
            // 
            this.btnAddSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSongs.Location = new System.Drawing.Point(369, 619);
            this.btnAddSongs.Name = "btnAddSongs";
            this.btnAddSongs.Size = new System.Drawing.Size(80, 50);
            this.btnAddSongs.TabIndex = 2;
            this.btnAddSongs.Text = "Add songs";
            this.btnAddSongs.UseVisualStyleBackColor = true;
            this.btnAddSongs.Click += new System.EventHandler(this.btnAddSongs_Click);
            // 
            // btnDeleteSong
            // 
            this.btnDeleteSong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSong.Location = new System.Drawing.Point(824, 619);
            this.btnDeleteSong.Name = "btnDeleteSong";
            this.btnDeleteSong.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteSong.TabIndex = 7;
            this.btnDeleteSong.Text = "Remove song";
            this.btnDeleteSong.UseVisualStyleBackColor = true;
            this.btnDeleteSong.Click += new System.EventHandler(this.btnDeleteSong_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(915, 619);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteAll.TabIndex = 8;
            this.btnDeleteAll.Text = "Remove all";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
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
            // gcEditPlaylist
            // 
            this.gcEditPlaylist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEditPlaylist.Location = new System.Drawing.Point(10, 11);
            this.gcEditPlaylist.MainView = this.gvEditPlaylist;
            this.gcEditPlaylist.Name = "gcEditPlaylist";
            this.gcEditPlaylist.Size = new System.Drawing.Size(985, 600);
            this.gcEditPlaylist.TabIndex = 0;
            this.gcEditPlaylist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEditPlaylist});
            // 
            // gvEditPlaylist
            // 
            this.gvEditPlaylist.GridControl = this.gcEditPlaylist;
            this.gvEditPlaylist.Name = "gvEditPlaylist";
            this.gvEditPlaylist.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvEditPlaylist_CustomDrawRowIndicator);
            this.gvEditPlaylist.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvEditPlaylist_CustomDrawCell);
            this.gvEditPlaylist.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvEditPlaylist_CustomColumnDisplayText);
            this.gvEditPlaylist.Click += new System.EventHandler(this.gvEditPlaylist_Click);
            // 
            // EditPlaylist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EditPlaylist";
            this.Text = "EditPlaylist";
            this.Load += new System.EventHandler(this.EditPlaylist_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEditPlaylist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcEditPlaylist;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEditPlaylist;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnDeleteSong;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnAddSongs;
        private System.Windows.Forms.Button btnShufflePlaylist;
        private System.Windows.Forms.Button btnMoveSongToTopOfPlaylist;
        private System.Windows.Forms.Button btnMoveSongUpInPlaylist;
        private System.Windows.Forms.Button btnMoveSongDownInPlaylist;
        private System.Windows.Forms.TextBox txtNumberOfSongs;
        private System.Windows.Forms.Label lblNumberOfSongs;
    }
}
