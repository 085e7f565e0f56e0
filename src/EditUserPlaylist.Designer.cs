namespace DjJoox
{
    partial class EditUserPlaylist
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
            this.btnShuffleUserPlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongToTopOfUserPlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongUpInUserPlaylist = new System.Windows.Forms.Button();
            this.btnMoveSongDownInUserPlaylist = new System.Windows.Forms.Button();
            this.btnDeleteSong = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcEditUserPlaylist = new DevExpress.XtraGrid.GridControl();
            this.gvEditUserPlaylist = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditUserPlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEditUserPlaylist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.txtNumberOfSongs);
            this.pnlBackground.Controls.Add(this.lblNumberOfSongs);
            this.pnlBackground.Controls.Add(this.btnShuffleUserPlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongToTopOfUserPlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongUpInUserPlaylist);
            this.pnlBackground.Controls.Add(this.btnMoveSongDownInUserPlaylist);
            this.pnlBackground.Controls.Add(this.btnDeleteSong);
            this.pnlBackground.Controls.Add(this.btnDeleteAll);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcEditUserPlaylist);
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
            this.txtNumberOfSongs.Size = new System.Drawing.Size(80, 29);
            this.txtNumberOfSongs.TabIndex = 20;
            // 
            // lblNumberOfSongs
            // 
            this.lblNumberOfSongs.AutoSize = true;
            this.lblNumberOfSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfSongs.Location = new System.Drawing.Point(106, 648);
            this.lblNumberOfSongs.Name = "lblNumberOfSongs";
            this.lblNumberOfSongs.Size = new System.Drawing.Size(131, 21);
            this.lblNumberOfSongs.TabIndex = 19;
            this.lblNumberOfSongs.Text = "Number of songs";
            // 
            // btnShuffleUserPlaylist
            // 
            this.btnShuffleUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShuffleUserPlaylist.Location = new System.Drawing.Point(729, 619);
            this.btnShuffleUserPlaylist.Name = "btnShuffleUserPlaylist";
            this.btnShuffleUserPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnShuffleUserPlaylist.TabIndex = 5;
            this.btnShuffleUserPlaylist.Text = "Shuffle";
            this.btnShuffleUserPlaylist.UseVisualStyleBackColor = true;
            this.btnShuffleUserPlaylist.Click += new System.EventHandler(this.btnShuffleUserPlaylist_Click);
            // 
            // btnMoveSongToTopOfUserPlaylist
            // 
            this.btnMoveSongToTopOfUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongToTopOfUserPlaylist.Location = new System.Drawing.Point(636, 619);
            this.btnMoveSongToTopOfUserPlaylist.Name = "btnMoveSongToTopOfUserPlaylist";
            this.btnMoveSongToTopOfUserPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongToTopOfUserPlaylist.TabIndex = 4;
            this.btnMoveSongToTopOfUserPlaylist.Text = "Move to top";
            this.btnMoveSongToTopOfUserPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongToTopOfUserPlaylist.Click += new System.EventHandler(this.btnMoveSongToTopOfUserPlaylist_Click);
            // 
            // btnMoveSongUpInUserPlaylist
            // 
            this.btnMoveSongUpInUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongUpInUserPlaylist.Location = new System.Drawing.Point(543, 619);
            this.btnMoveSongUpInUserPlaylist.Name = "btnMoveSongUpInUserPlaylist";
            this.btnMoveSongUpInUserPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongUpInUserPlaylist.TabIndex = 3;
            this.btnMoveSongUpInUserPlaylist.Text = "Move up";
            this.btnMoveSongUpInUserPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongUpInUserPlaylist.Click += new System.EventHandler(this.btnMoveSongUpInUserPlaylist_Click);
            // 
            // btnMoveSongDownInUserPlaylist
            // 
            this.btnMoveSongDownInUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongDownInUserPlaylist.Location = new System.Drawing.Point(450, 619);
            this.btnMoveSongDownInUserPlaylist.Name = "btnMoveSongDownInUserPlaylist";
            this.btnMoveSongDownInUserPlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongDownInUserPlaylist.TabIndex = 2;
            this.btnMoveSongDownInUserPlaylist.Text = "Move down";
            this.btnMoveSongDownInUserPlaylist.UseVisualStyleBackColor = true;
            this.btnMoveSongDownInUserPlaylist.Click += new System.EventHandler(this.btnMoveSongDownInUserPlaylist_Click);
            // 
            // btnDeleteSong
            // 
            this.btnDeleteSong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSong.Location = new System.Drawing.Point(822, 619);
            this.btnDeleteSong.Name = "btnDeleteSong";
            this.btnDeleteSong.Size = new System.Drawing.Size(80, 50);
            this.btnDeleteSong.TabIndex = 6;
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
            this.btnDeleteAll.TabIndex = 7;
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
            // gcEditUserPlaylist
            // 
            this.gcEditUserPlaylist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEditUserPlaylist.Location = new System.Drawing.Point(10, 11);
            this.gcEditUserPlaylist.MainView = this.gvEditUserPlaylist;
            this.gcEditUserPlaylist.Name = "gcEditUserPlaylist";
            this.gcEditUserPlaylist.Size = new System.Drawing.Size(985, 600);
            this.gcEditUserPlaylist.TabIndex = 0;
            this.gcEditUserPlaylist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEditUserPlaylist});
            // 
            // gvEditUserPlaylist
            // 
            this.gvEditUserPlaylist.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvEditUserPlaylist_CustomDrawRowIndicator);
            this.gvEditUserPlaylist.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvEditUserPlaylist_CustomDrawCell);
            this.gvEditUserPlaylist.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvEditUserPlaylist_CustomColumnDisplayText);
            this.gvEditUserPlaylist.GridControl = this.gcEditUserPlaylist;
            this.gvEditUserPlaylist.Name = "gvEditUserPlaylist";
            this.gvEditUserPlaylist.Click += new System.EventHandler(this.gvEditUserPlaylist_Click);
            // 
            // EditUserPlaylist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EditUserPlaylist";
            this.Text = "EditUserPlaylist";
            this.Load += new System.EventHandler(this.EditUserPlaylist_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditUserPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEditUserPlaylist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcEditUserPlaylist;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEditUserPlaylist;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDeleteSong;
        private System.Windows.Forms.Button btnDeleteAll;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnMoveSongDownInUserPlaylist;
        private System.Windows.Forms.Button btnMoveSongUpInUserPlaylist;
        private System.Windows.Forms.Button btnMoveSongToTopOfUserPlaylist;
        private System.Windows.Forms.Button btnShuffleUserPlaylist;
        private System.Windows.Forms.TextBox txtNumberOfSongs;
        private System.Windows.Forms.Label lblNumberOfSongs;
    }
}
