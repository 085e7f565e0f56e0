namespace DjJoox
{
    partial class Playlist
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
            this.btnExportGrid = new System.Windows.Forms.Button();
            this.btnLike = new System.Windows.Forms.Button();
            this.btnDedicate = new System.Windows.Forms.Button();
            this.btnPlayAll = new System.Windows.Forms.Button();
            this.btnPlaySong = new System.Windows.Forms.Button();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.btnLogIn = new System.Windows.Forms.Button();
            this.txtCurrentUser = new System.Windows.Forms.TextBox();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcPlaylist = new DevExpress.XtraGrid.GridControl();
            this.gvPlaylist = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlaylist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnExportGrid);
            this.pnlBackground.Controls.Add(this.btnLike);
            this.pnlBackground.Controls.Add(this.btnDedicate);
            this.pnlBackground.Controls.Add(this.btnPlayAll);
            this.pnlBackground.Controls.Add(this.btnPlaySong);
            this.pnlBackground.Controls.Add(this.btnLogOut);
            this.pnlBackground.Controls.Add(this.btnLogIn);
            this.pnlBackground.Controls.Add(this.txtCurrentUser);
            this.pnlBackground.Controls.Add(this.lblCurrentUser);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcPlaylist);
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
            this.btnExportGrid.TabIndex = 10;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // btnLike
            // 
            this.btnLike.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLike.Location = new System.Drawing.Point(824, 619);
            this.btnLike.Name = "btnLike";
            this.btnLike.Size = new System.Drawing.Size(80, 50);
            this.btnLike.TabIndex = 9;
            this.btnLike.Text = "Like";
            this.btnLike.UseVisualStyleBackColor = true;
            this.btnLike.Click += new System.EventHandler(this.btnLike_Click);
            // 
            // btnDedicate
            // 
            this.btnDedicate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDedicate.Location = new System.Drawing.Point(733, 619);
            this.btnDedicate.Name = "btnDedicate";
            this.btnDedicate.Size = new System.Drawing.Size(80, 50);
            this.btnDedicate.TabIndex = 8;
            this.btnDedicate.Text = "Dedicate";
            this.btnDedicate.UseVisualStyleBackColor = true;
            this.btnDedicate.Click += new System.EventHandler(this.btnDedicate_Click);
            // 
            // btnPlayAll
            // 
            this.btnPlayAll.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayAll.Location = new System.Drawing.Point(642, 619);
            this.btnPlayAll.Name = "btnPlayAll";
            this.btnPlayAll.Size = new System.Drawing.Size(80, 50);
            this.btnPlayAll.TabIndex = 7;
            this.btnPlayAll.Text = "Play all";
            this.btnPlayAll.UseVisualStyleBackColor = true;
            this.btnPlayAll.Click += new System.EventHandler(this.btnPlayAll_Click);
            // 
            // btnPlaySong
            // 
            this.btnPlaySong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlaySong.Location = new System.Drawing.Point(551, 619);
            this.btnPlaySong.Name = "btnPlaySong";
            this.btnPlaySong.Size = new System.Drawing.Size(80, 50);
            this.btnPlaySong.TabIndex = 6;
            this.btnPlaySong.Text = "Play song";
            this.btnPlaySong.UseVisualStyleBackColor = true;
            this.btnPlaySong.Click += new System.EventHandler(this.btnPlaySong_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogOut.Location = new System.Drawing.Point(460, 619);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(80, 50);
            this.btnLogOut.TabIndex = 5;
            this.btnLogOut.Text = "Log out";
            this.btnLogOut.UseVisualStyleBackColor = true;
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // btnLogIn
            // 
            this.btnLogIn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogIn.Location = new System.Drawing.Point(369, 619);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new System.Drawing.Size(80, 50);
            this.btnLogIn.TabIndex = 4;
            this.btnLogIn.Text = "Log in";
            this.btnLogIn.UseVisualStyleBackColor = true;
            this.btnLogIn.Click += new System.EventHandler(this.btnLogIn_Click);
            // 
            // txtCurrentUser
            // 
            this.txtCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentUser.Location = new System.Drawing.Point(209, 640);
            this.txtCurrentUser.Name = "txtCurrentUser";
            this.txtCurrentUser.ReadOnly = true;
            this.txtCurrentUser.Size = new System.Drawing.Size(150, 29);
            this.txtCurrentUser.TabIndex = 3;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.AutoSize = true;
            this.lblCurrentUser.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentUser.Location = new System.Drawing.Point(103, 643);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(100, 21);
            this.lblCurrentUser.TabIndex = 2;
            this.lblCurrentUser.Text = "Current user:";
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
            // gcPlaylist
            // 
            this.gcPlaylist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPlaylist.Location = new System.Drawing.Point(10, 11);
            this.gcPlaylist.MainView = this.gvPlaylist;
            this.gcPlaylist.Name = "gcPlaylist";
            this.gcPlaylist.Size = new System.Drawing.Size(985, 600);
            this.gcPlaylist.TabIndex = 0;
            this.gcPlaylist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPlaylist});
            // 
            // gvPlaylist
            // 
            this.gvPlaylist.GridControl = this.gcPlaylist;
            this.gvPlaylist.Name = "gvPlaylist";
            this.gvPlaylist.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPlaylist_CustomDrawCell);
            this.gvPlaylist.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPlaylist_CustomColumnDisplayText);
            this.gvPlaylist.Click += new System.EventHandler(this.gvPlaylist_Click);
            // 
            // Playlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Playlist";
            this.Text = "Playlist";
            this.Load += new System.EventHandler(this.Playlist_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlaylist)).EndInit();
            this.ResumeLayout(false);

        }

      

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcPlaylist;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPlaylist;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnLogIn;
        private System.Windows.Forms.TextBox txtCurrentUser;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnLike;
        private System.Windows.Forms.Button btnDedicate;
        private System.Windows.Forms.Button btnPlayAll;
        private System.Windows.Forms.Button btnPlaySong;
        private System.Windows.Forms.Button btnExportGrid;
    }
}
