using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;

namespace DjJoox
{
    public partial class PlaylistByArtistGenreDecade : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnCreatePlaylist = new System.Windows.Forms.Button();
            this.lblMaximumNumberOfSongsInPlaylist = new System.Windows.Forms.Label();
            this.txtMaximumNumberOfSongsInPlaylist = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcDecades = new DevExpress.XtraGrid.GridControl();
            this.gvDecades = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGenres = new DevExpress.XtraGrid.GridControl();
            this.gvGenres = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcArtists = new DevExpress.XtraGrid.GridControl();
            this.gvArtists = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDecades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDecades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGenres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGenres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcArtists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArtists)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnCreatePlaylist);
            this.pnlBackground.Controls.Add(this.lblMaximumNumberOfSongsInPlaylist);
            this.pnlBackground.Controls.Add(this.txtMaximumNumberOfSongsInPlaylist);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcDecades);
            this.pnlBackground.Controls.Add(this.gcGenres);
            this.pnlBackground.Controls.Add(this.gcArtists);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // btnCreatePlaylist
            // 
            this.btnCreatePlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreatePlaylist.Location = new System.Drawing.Point(912, 619);
            this.btnCreatePlaylist.Name = "btnCreatePlaylist";
            this.btnCreatePlaylist.Size = new System.Drawing.Size(80, 50);
            this.btnCreatePlaylist.TabIndex = 7;
            this.btnCreatePlaylist.Text = "Create Playlist";
            this.btnCreatePlaylist.UseVisualStyleBackColor = true;
            this.btnCreatePlaylist.Click += new System.EventHandler(this.btnCreatePlaylist_Click);
            // 
            // lblMaximumNumberOfSongsInPlaylist
            // 
            this.lblMaximumNumberOfSongsInPlaylist.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMaximumNumberOfSongsInPlaylist.AutoSize = true;
            this.lblMaximumNumberOfSongsInPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.lblMaximumNumberOfSongsInPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumNumberOfSongsInPlaylist.Location = new System.Drawing.Point(562, 643);
            this.lblMaximumNumberOfSongsInPlaylist.Name = "lblMaximumNumberOfSongsInPlaylist";
            this.lblMaximumNumberOfSongsInPlaylist.Size = new System.Drawing.Size(228, 21);
            this.lblMaximumNumberOfSongsInPlaylist.TabIndex = 5;
            this.lblMaximumNumberOfSongsInPlaylist.Text = "Maximum # of Songs in playlist";
            // 
            // txtMaximumNumberOfSongsInPlaylist
            // 
            this.txtMaximumNumberOfSongsInPlaylist.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaximumNumberOfSongsInPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximumNumberOfSongsInPlaylist.Location = new System.Drawing.Point(796, 640);
            this.txtMaximumNumberOfSongsInPlaylist.Name = "txtMaximumNumberOfSongsInPlaylist";
            this.txtMaximumNumberOfSongsInPlaylist.Size = new System.Drawing.Size(73, 29);
            this.txtMaximumNumberOfSongsInPlaylist.TabIndex = 6;
            this.txtMaximumNumberOfSongsInPlaylist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumNumberOfSongsInPlaylist_KeyPress);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcDecades
            // 
            this.gcDecades.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDecades.Location = new System.Drawing.Point(669, 11);
            this.gcDecades.MainView = this.gvDecades;
            this.gcDecades.Name = "gcDecades";
            this.gcDecades.Size = new System.Drawing.Size(323, 600);
            this.gcDecades.TabIndex = 3;
            this.gcDecades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDecades});
            // 
            // gvDecades
            // 
            this.gvDecades.GridControl = this.gcDecades;
            this.gvDecades.Name = "gvDecades";
            this.gvDecades.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvDecades_CustomDrawRowIndicator);
            this.gvDecades.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvDecades_CustomColumnDisplayText);
            // 
            // gcGenres
            // 
            this.gcGenres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcGenres.Location = new System.Drawing.Point(340, 11);
            this.gcGenres.MainView = this.gvGenres;
            this.gcGenres.Name = "gcGenres";
            this.gcGenres.Size = new System.Drawing.Size(323, 600);
            this.gcGenres.TabIndex = 2;
            this.gcGenres.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGenres});
            // 
            // gvGenres
            // 
            this.gvGenres.GridControl = this.gcGenres;
            this.gvGenres.Name = "gvGenres";
            this.gvGenres.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvGenres_CustomDrawRowIndicator);
            this.gvGenres.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvGenres_CustomColumnDisplayText);
            // 
            // gcArtists
            // 
            this.gcArtists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcArtists.Location = new System.Drawing.Point(10, 11);
            this.gcArtists.MainView = this.gvArtists;
            this.gcArtists.Name = "gcArtists";
            this.gcArtists.Size = new System.Drawing.Size(323, 600);
            this.gcArtists.TabIndex = 1;
            this.gcArtists.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArtists});
            // 
            // gvArtists
            // 
            this.gvArtists.GridControl = this.gcArtists;
            this.gvArtists.Name = "gvArtists";
            this.gvArtists.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvArtists_CustomDrawRowIndicator);
            this.gvArtists.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvArtists_CustomColumnDisplayText);
            // 
            // PlaylistByArtistGenreDecade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PlaylistByArtistGenreDecade";
            this.Text = "PlaylistByArtistGenreDecade";
            this.Load += new System.EventHandler(this.PlaylistByArtistGenreDecade_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDecades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDecades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGenres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGenres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcArtists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArtists)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcDecades;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDecades;
        private DevExpress.XtraGrid.GridControl gcGenres;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGenres;
        private DevExpress.XtraGrid.GridControl gcArtists;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArtists;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblMaximumNumberOfSongsInPlaylist;
        private System.Windows.Forms.TextBox txtMaximumNumberOfSongsInPlaylist;
        private System.Windows.Forms.Button btnCreatePlaylist;

        private System.ComponentModel.IContainer components = null;

        //////////////////
        // Integers
        //////////////////
        int intScreenHeight;
        int intScreenWidth;

        int intRedHex;
        int intGreenHex;
        int intBlueHex;
        int intDarkRedHex;
        int intDarkGreenHex;
        int intDarkBlueHex;

        int intMaximumNumberOfSongs;

        //////////////////
        // Strings
        //////////////////
        string strWorkingAreaHeight;
        string strWorkingAreaWidth;

        string strPlaylistName;

        private char[] charComma = new char[] { ',' };

        private string strPlaylistArtists = "";
        public StringBuilder sbPlaylistArtists = new StringBuilder();

        private string strPlaylistGenres = "";
        public StringBuilder sbPlaylistGenres = new StringBuilder();

        private string strPlaylistDecades = "";
        public StringBuilder sbPlaylistDecades = new StringBuilder();

        string strNewPlaylist;

        string strGetPlaylistArtists;
        string strGetPlaylistGenres;
        string strGetPlaylistDecades;

        Size formsize;

        //////////////////
        // DataTables and DataAdapters
        //////////////////
        public SqlConnection JukeboxDBConnection = new SqlConnection();

        // Artist grid
        BindingSource bsArtists = new BindingSource();
        SqlDataAdapter daArtists = new SqlDataAdapter();
        SqlCommandBuilder ArtistsCommandBuilder;
        DataTable dtArtists = new DataTable();

        // Genre grid
        BindingSource bsGenres = new BindingSource();
        SqlDataAdapter daGenres = new SqlDataAdapter();
        SqlCommandBuilder GenresCommandBuilder;
        DataTable dtGenres = new DataTable();

        // Decade grid
        BindingSource bsDecades = new BindingSource();
        SqlDataAdapter daDecades = new SqlDataAdapter();
        SqlCommandBuilder DecadesCommandBuilder;
        DataTable dtDecades = new DataTable();

        //////////////////
        // Bitmap
        //////////////////
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;
    }
}
