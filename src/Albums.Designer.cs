namespace DjJoox
{
    partial class Albums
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
            this.btnPlaySong = new System.Windows.Forms.Button();
            this.btnPlayAlbum = new System.Windows.Forms.Button();
            this.btnDedicate = new System.Windows.Forms.Button();
            this.btnLike = new System.Windows.Forms.Button();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.btnLogIn = new System.Windows.Forms.Button();
            this.txtCurrentUser = new System.Windows.Forms.TextBox();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.gcSongs = new DevExpress.XtraGrid.GridControl();
            this.gvSongs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAlbums = new DevExpress.XtraGrid.GridControl();
            this.lvAlbums = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.btnBack = new System.Windows.Forms.Button();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAlbums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAlbums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnPlaySong);
            this.pnlBackground.Controls.Add(this.btnPlayAlbum);
            this.pnlBackground.Controls.Add(this.btnDedicate);
            this.pnlBackground.Controls.Add(this.btnLike);
            this.pnlBackground.Controls.Add(this.btnLogOut);
            this.pnlBackground.Controls.Add(this.btnLogIn);
            this.pnlBackground.Controls.Add(this.txtCurrentUser);
            this.pnlBackground.Controls.Add(this.lblCurrentUser);
            this.pnlBackground.Controls.Add(this.gcSongs);
            this.pnlBackground.Controls.Add(this.gcAlbums);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // btnPlaySong
            // 
            this.btnPlaySong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlaySong.Location = new System.Drawing.Point(657, 619);
            this.btnPlaySong.Name = "btnPlaySong";
            this.btnPlaySong.Size = new System.Drawing.Size(80, 50);
            this.btnPlaySong.TabIndex = 4;
            this.btnPlaySong.Text = "Play song";
            this.btnPlaySong.UseVisualStyleBackColor = true;
            this.btnPlaySong.Click += new System.EventHandler(this.btnPlaySong_Click);
            // 
            // btnPlayAlbum
            // 
            this.btnPlayAlbum.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayAlbum.Location = new System.Drawing.Point(743, 619);
            this.btnPlayAlbum.Name = "btnPlayAlbum";
            this.btnPlayAlbum.Size = new System.Drawing.Size(80, 50);
            this.btnPlayAlbum.TabIndex = 5;
            this.btnPlayAlbum.Text = "Play album";
            this.btnPlayAlbum.UseVisualStyleBackColor = true;
            this.btnPlayAlbum.Click += new System.EventHandler(this.btnPlayAlbum_Click);
            // 
            // btnDedicate
            // 
            this.btnDedicate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDedicate.Location = new System.Drawing.Point(829, 619);
            this.btnDedicate.Name = "btnDedicate";
            this.btnDedicate.Size = new System.Drawing.Size(80, 50);
            this.btnDedicate.TabIndex = 6;
            this.btnDedicate.Text = "Dedicate";
            this.btnDedicate.UseVisualStyleBackColor = true;
            this.btnDedicate.Click += new System.EventHandler(this.btnDedicate_Click);
            // 
            // btnLike
            // 
            this.btnLike.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLike.Location = new System.Drawing.Point(915, 619);
            this.btnLike.Name = "btnLike";
            this.btnLike.Size = new System.Drawing.Size(80, 50);
            this.btnLike.TabIndex = 7;
            this.btnLike.Text = "Like";
            this.btnLike.UseVisualStyleBackColor = true;
            this.btnLike.Click += new System.EventHandler(this.btnLike_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogOut.Location = new System.Drawing.Point(455, 619);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(80, 50);
            this.btnLogOut.TabIndex = 3;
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
            this.btnLogIn.TabIndex = 2;
            this.btnLogIn.Text = "Log in";
            this.btnLogIn.UseVisualStyleBackColor = true;
            this.btnLogIn.Click += new System.EventHandler(this.btnLogIn_Click);
            // 
            // txtCurrentUser
            // 
            this.txtCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentUser.Location = new System.Drawing.Point(202, 640);
            this.txtCurrentUser.Name = "txtCurrentUser";
            this.txtCurrentUser.ReadOnly = true;
            this.txtCurrentUser.Size = new System.Drawing.Size(150, 29);
            this.txtCurrentUser.TabIndex = 1;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.AutoSize = true;
            this.lblCurrentUser.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentUser.Location = new System.Drawing.Point(96, 647);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(100, 21);
            this.lblCurrentUser.TabIndex = 3;
            this.lblCurrentUser.Text = "Current user:";
            // 
            // gcSongs
            // 
            this.gcSongs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcSongs.Location = new System.Drawing.Point(536, 11);
            this.gcSongs.MainView = this.gvSongs;
            this.gcSongs.Name = "gcSongs";
            this.gcSongs.Size = new System.Drawing.Size(459, 600);
            this.gcSongs.TabIndex = 2;
            this.gcSongs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSongs});
            // 
            // gvSongs
            // 
            this.gvSongs.GridControl = this.gcSongs;
            this.gvSongs.Name = "gvSongs";
            this.gvSongs.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvSongs_RowClick);
            this.gvSongs.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvSongs_CustomDrawRowIndicator);
            this.gvSongs.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSongs_CustomDrawCell);
            this.gvSongs.AsyncCompleted += new System.EventHandler(this.gvSongs_AsyncCompleted);
            this.gvSongs.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSongs_CustomColumnDisplayText);
            this.gvSongs.Click += new System.EventHandler(this.gvSongs_Click);
            // 
            // gcAlbums
            // 
            this.gcAlbums.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcAlbums.Location = new System.Drawing.Point(10, 11);
            this.gcAlbums.MainView = this.lvAlbums;
            this.gcAlbums.Name = "gcAlbums";
            this.gcAlbums.Size = new System.Drawing.Size(520, 600);
            this.gcAlbums.TabIndex = 1;
            this.gcAlbums.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lvAlbums});
            // 
            // lvAlbums
            // 
            this.lvAlbums.CardMinSize = new System.Drawing.Size(350, 350);
            this.lvAlbums.GridControl = this.gcAlbums;
            this.lvAlbums.Name = "lvAlbums";
            this.lvAlbums.TemplateCard = this.layoutViewCard1;
            this.lvAlbums.Click += new System.EventHandler(this.lvAlbums_Click);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // Albums
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Albums";
            this.Text = "Albums";
            this.Load += new System.EventHandler(this.Albums_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSongs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSongs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAlbums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAlbums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.BindingSource bsAlbums = new System.Windows.Forms.BindingSource();
        private System.Data.SqlClient.SqlDataAdapter daAlbums = new System.Data.SqlClient.SqlDataAdapter();
        private System.Windows.Forms.BindingSource bsSongs = new System.Windows.Forms.BindingSource();
        private System.Data.SqlClient.SqlDataAdapter daSongs = new System.Data.SqlClient.SqlDataAdapter();
        private System.Data.DataTable dtAlbums = new System.Data.DataTable();
        private System.Data.DataTable dtSongs = new System.Data.DataTable();
        private DevExpress.XtraGrid.GridControl gcAlbums;
        private DevExpress.XtraGrid.Views.Layout.LayoutView lvAlbums;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraGrid.GridControl gcSongs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSongs;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private int intScreenHeight;
        private string strWorkingAreaHeight;
        private int intScreenWidth;
        private string strWorkingAreaWidth;
        private System.Drawing.Size formsize;
        public System.Drawing.Bitmap bmOuterBackground;
        private string strBlockDjComments = "N";
        public System.Drawing.Bitmap bmInnerBackground;
        private int intRedHex;
        private int intGreenHex;
        private int intBlueHex;
        private int intDarkRedHex;
        private int intDarkGreenHex;
        private int intDarkBlueHex;
        public System.Data.SqlClient.SqlCommand Albumscommand;
        public System.Data.SqlClient.SqlCommand Songscommand;
        private string strArtistSelected;
        private string strAlbumSelected;
        private int intAlbumRowHandle;
        private string strSongSelected;
        private string strPlaylistName;
        private int intSongRowHandle;
        private int intSongUniqueIdSelected;
        private string strSongSelectedPath;
        private string strShowLogInButton;
        private string strShowLogOutButton;
        private string strShowAddAlbumToQueueButton;
        private string strShowDedicationsButton;
        private string strShowLikeButton;
        public System.Guid guid;
        public string stringGuid;
        public System.Guid multipleGuid;
        public string stringMultipleGuid = "";
        public int intGuidSequence;
        private string strCurrentUser = "";
        private string strMessage;
        private int intNumberOfRecentlyAddedAlbums;
        private System.Windows.Forms.TextBox txtCurrentUser;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnLogIn;
        private System.Windows.Forms.Button btnLike;
        private System.Windows.Forms.Button btnDedicate;
        private System.Windows.Forms.Button btnPlayAlbum;
        private System.Windows.Forms.Button btnPlaySong;
    }
}
