namespace DjJoox
{
    partial class Jukebox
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
            // The timers of Jukebox_Load live in containers of their own: without this they go on ticking after Close.
            if (disposing && play_components != null)
            {
                play_components.Dispose(); queue_components.Dispose(); clock_components.Dispose(); seek_components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Jukebox));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlMainControls = new DevExpress.XtraEditors.PanelControl();
            this.scMainControls = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnUserGuide = new System.Windows.Forms.Button();
            this.btnSpeakCommand = new System.Windows.Forms.Button();
            this.btnVoiceCommand = new System.Windows.Forms.Button();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnEditUserPlaylist = new System.Windows.Forms.Button();
            this.btnUserPlaylists = new System.Windows.Forms.Button();
            this.btnPlaylists = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnMakeARequest = new System.Windows.Forms.Button();
            this.btnRecentlyAddedAlbums = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnMostPopularSongs = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnQueue = new System.Windows.Forms.Button();
            this.btnArtists = new System.Windows.Forms.Button();
            this.pnlPlayer = new System.Windows.Forms.Panel();
            this.tbVolume = new System.Windows.Forms.TrackBar();
            this.btnRandom = new System.Windows.Forms.Button();
            this.btnMute = new System.Windows.Forms.Button();
            this.btnSkipForward = new System.Windows.Forms.Button();
            this.btnSkipBack = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.tbSeek = new System.Windows.Forms.TrackBar();
            this.lblTimeRemainingInQueue = new System.Windows.Forms.Label();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.lblSongsInQueue = new System.Windows.Forms.Label();
            this.lblSongsRemaining = new System.Windows.Forms.Label();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.lblTimeRemainingCurrentSong = new System.Windows.Forms.Label();
            this.pnlAlbum = new System.Windows.Forms.Panel();
            this.txtCurrentUser = new System.Windows.Forms.TextBox();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.txtTotalNumberOfSongs = new System.Windows.Forms.TextBox();
            this.lblTotalNumberOfSongs = new System.Windows.Forms.Label();
            this.flpSongInfoText = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSong = new System.Windows.Forms.TextBox();
            this.txtAlbum = new System.Windows.Forms.TextBox();
            this.txtArtist = new System.Windows.Forms.TextBox();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtGenre = new System.Windows.Forms.TextBox();
            this.txtPlayCount = new System.Windows.Forms.TextBox();
            this.flpSongInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSongText = new System.Windows.Forms.TextBox();
            this.txtAlbumText = new System.Windows.Forms.TextBox();
            this.txtArtistText = new System.Windows.Forms.TextBox();
            this.txtYearText = new System.Windows.Forms.TextBox();
            this.txtGenreText = new System.Windows.Forms.TextBox();
            this.txtPlayCountText = new System.Windows.Forms.TextBox();
            this.meLyrics = new DevExpress.XtraEditors.MemoEdit();
            this.picAlbumCover = new System.Windows.Forms.PictureBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblWelcomeMessage = new System.Windows.Forms.Label();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMainControls)).BeginInit();
            this.pnlMainControls.SuspendLayout();
            this.scMainControls.SuspendLayout();
            this.pnlPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.pnlAlbum.SuspendLayout();
            this.flpSongInfoText.SuspendLayout();
            this.flpSongInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meLyrics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlbumCover)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlMainControls);
            this.pnlBackground.Controls.Add(this.pnlPlayer);
            this.pnlBackground.Controls.Add(this.pnlAlbum);
            this.pnlBackground.Controls.Add(this.pnlHeader);
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 679);
            this.pnlBackground.TabIndex = 0;
            // 
            // pnlMainControls
            // 
            this.pnlMainControls.Controls.Add(this.scMainControls);
            this.pnlMainControls.Location = new System.Drawing.Point(11, 62);
            this.pnlMainControls.Name = "pnlMainControls";
            this.pnlMainControls.Size = new System.Drawing.Size(155, 535);
            this.pnlMainControls.TabIndex = 4;
            // 
            // scMainControls
            // 
            this.scMainControls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.scMainControls.Controls.Add(this.btnUserGuide);
            this.scMainControls.Controls.Add(this.btnSpeakCommand);
            this.scMainControls.Controls.Add(this.btnVoiceCommand);
            this.scMainControls.Controls.Add(this.btnLogOut);
            this.scMainControls.Controls.Add(this.btnLogin);
            this.scMainControls.Controls.Add(this.btnEditUserPlaylist);
            this.scMainControls.Controls.Add(this.btnUserPlaylists);
            this.scMainControls.Controls.Add(this.btnPlaylists);
            this.scMainControls.Controls.Add(this.btnBack);
            this.scMainControls.Controls.Add(this.btnOptions);
            this.scMainControls.Controls.Add(this.btnMakeARequest);
            this.scMainControls.Controls.Add(this.btnRecentlyAddedAlbums);
            this.scMainControls.Controls.Add(this.btnHistory);
            this.scMainControls.Controls.Add(this.btnMostPopularSongs);
            this.scMainControls.Controls.Add(this.btnSearch);
            this.scMainControls.Controls.Add(this.btnQueue);
            this.scMainControls.Controls.Add(this.btnArtists);
            this.scMainControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainControls.Font = new System.Drawing.Font("Garamond", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scMainControls.Location = new System.Drawing.Point(2, 2);
            this.scMainControls.Name = "scMainControls";
            this.scMainControls.Size = new System.Drawing.Size(151, 531);
            this.scMainControls.TabIndex = 0;
            // 
            // btnUserGuide
            // 
            this.btnUserGuide.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserGuide.Location = new System.Drawing.Point(3, 752);
            this.btnUserGuide.Name = "btnUserGuide";
            this.btnUserGuide.Size = new System.Drawing.Size(120, 50);
            this.btnUserGuide.TabIndex = 16;
            this.btnUserGuide.Text = "User Guide";
            this.btnUserGuide.UseVisualStyleBackColor = true;
            this.btnUserGuide.Click += new System.EventHandler(this.btnUserGuide_Click);
            // 
            // btnSpeakCommand
            // 
            this.btnSpeakCommand.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeakCommand.Location = new System.Drawing.Point(3, 452);
            this.btnSpeakCommand.Name = "btnSpeakCommand";
            this.btnSpeakCommand.Size = new System.Drawing.Size(120, 50);
            this.btnSpeakCommand.TabIndex = 15;
            this.btnSpeakCommand.Text = "Speak command";
            this.btnSpeakCommand.UseVisualStyleBackColor = true;
            this.btnSpeakCommand.Click += new System.EventHandler(this.btnSpeakCommand_Click);
            // 
            // btnVoiceCommand
            // 
            this.btnVoiceCommand.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVoiceCommand.Location = new System.Drawing.Point(3, 402);
            this.btnVoiceCommand.Name = "btnVoiceCommand";
            this.btnVoiceCommand.Size = new System.Drawing.Size(120, 50);
            this.btnVoiceCommand.TabIndex = 14;
            this.btnVoiceCommand.Text = "Voice commands";
            this.btnVoiceCommand.UseVisualStyleBackColor = true;
            this.btnVoiceCommand.Click += new System.EventHandler(this.btnVoiceCommand_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogOut.Location = new System.Drawing.Point(3, 652);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(120, 50);
            this.btnLogOut.TabIndex = 13;
            this.btnLogOut.Text = "Log out";
            this.btnLogOut.UseVisualStyleBackColor = true;
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(3, 602);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(120, 50);
            this.btnLogin.TabIndex = 12;
            this.btnLogin.Text = "Log in";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnEditUserPlaylist
            // 
            this.btnEditUserPlaylist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditUserPlaylist.Location = new System.Drawing.Point(3, 552);
            this.btnEditUserPlaylist.Name = "btnEditUserPlaylist";
            this.btnEditUserPlaylist.Size = new System.Drawing.Size(120, 50);
            this.btnEditUserPlaylist.TabIndex = 11;
            this.btnEditUserPlaylist.Text = "Edit user playlist";
            this.btnEditUserPlaylist.UseVisualStyleBackColor = true;
            this.btnEditUserPlaylist.Click += new System.EventHandler(this.btnEditUserPlaylist_Click);
            // 
            // btnUserPlaylists
            // 
            this.btnUserPlaylists.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserPlaylists.Location = new System.Drawing.Point(3, 302);
            this.btnUserPlaylists.Name = "btnUserPlaylists";
            this.btnUserPlaylists.Size = new System.Drawing.Size(120, 50);
            this.btnUserPlaylists.TabIndex = 10;
            this.btnUserPlaylists.Text = "User playlists";
            this.btnUserPlaylists.UseVisualStyleBackColor = true;
            this.btnUserPlaylists.Click += new System.EventHandler(this.btnUserPlaylists_Click);
            // 
            // btnPlaylists
            // 
            this.btnPlaylists.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlaylists.Location = new System.Drawing.Point(3, 252);
            this.btnPlaylists.Name = "btnPlaylists";
            this.btnPlaylists.Size = new System.Drawing.Size(120, 50);
            this.btnPlaylists.TabIndex = 9;
            this.btnPlaylists.Text = "Playlists";
            this.btnPlaylists.UseVisualStyleBackColor = true;
            this.btnPlaylists.Click += new System.EventHandler(this.btnPlaylists_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(3, 802);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(120, 50);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Exit";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Location = new System.Drawing.Point(3, 702);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(120, 50);
            this.btnOptions.TabIndex = 7;
            this.btnOptions.Text = "Options";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnMakeARequest
            // 
            this.btnMakeARequest.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeARequest.Location = new System.Drawing.Point(3, 502);
            this.btnMakeARequest.Name = "btnMakeARequest";
            this.btnMakeARequest.Size = new System.Drawing.Size(120, 50);
            this.btnMakeARequest.TabIndex = 16;
            this.btnMakeARequest.Text = "Make a request";
            this.btnMakeARequest.UseVisualStyleBackColor = true;
            this.btnMakeARequest.Click += new System.EventHandler(this.btnMakeARequest_Click);
            // 
            // btnRecentlyAddedAlbums
            // 
            this.btnRecentlyAddedAlbums.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecentlyAddedAlbums.Location = new System.Drawing.Point(3, 202);
            this.btnRecentlyAddedAlbums.Name = "btnRecentlyAddedAlbums";
            this.btnRecentlyAddedAlbums.Size = new System.Drawing.Size(120, 50);
            this.btnRecentlyAddedAlbums.TabIndex = 5;
            this.btnRecentlyAddedAlbums.Text = "Recently added albums";
            this.btnRecentlyAddedAlbums.UseVisualStyleBackColor = true;
            this.btnRecentlyAddedAlbums.Click += new System.EventHandler(this.btnRecentlyAddedAlbums_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.Location = new System.Drawing.Point(3, 152);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(120, 50);
            this.btnHistory.TabIndex = 4;
            this.btnHistory.Text = "History";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnMostPopularSongs
            // 
            this.btnMostPopularSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMostPopularSongs.Location = new System.Drawing.Point(3, 102);
            this.btnMostPopularSongs.Name = "btnMostPopularSongs";
            this.btnMostPopularSongs.Size = new System.Drawing.Size(120, 50);
            this.btnMostPopularSongs.TabIndex = 3;
            this.btnMostPopularSongs.Text = "Most popular songs";
            this.btnMostPopularSongs.UseVisualStyleBackColor = true;
            this.btnMostPopularSongs.Click += new System.EventHandler(this.btnMostPopularSongs_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(3, 52);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 50);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnQueue
            // 
            this.btnQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQueue.Location = new System.Drawing.Point(3, 352);
            this.btnQueue.Name = "btnQueue";
            this.btnQueue.Size = new System.Drawing.Size(120, 50);
            this.btnQueue.TabIndex = 1;
            this.btnQueue.Text = "Queue";
            this.btnQueue.UseVisualStyleBackColor = true;
            this.btnQueue.Click += new System.EventHandler(this.btnQueue_Click);
            // 
            // btnArtists
            // 
            this.btnArtists.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArtists.Location = new System.Drawing.Point(3, 2);
            this.btnArtists.Name = "btnArtists";
            this.btnArtists.Size = new System.Drawing.Size(120, 50);
            this.btnArtists.TabIndex = 0;
            this.btnArtists.Text = "Artists";
            this.btnArtists.UseVisualStyleBackColor = true;
            this.btnArtists.Click += new System.EventHandler(this.btnArtists_Click);
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPlayer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlayer.Controls.Add(this.tbVolume);
            this.pnlPlayer.Controls.Add(this.btnRandom);
            this.pnlPlayer.Controls.Add(this.btnMute);
            this.pnlPlayer.Controls.Add(this.btnSkipForward);
            this.pnlPlayer.Controls.Add(this.btnSkipBack);
            this.pnlPlayer.Controls.Add(this.btnPlay);
            this.pnlPlayer.Controls.Add(this.tbSeek);
            this.pnlPlayer.Controls.Add(this.lblTimeRemainingInQueue);
            this.pnlPlayer.Controls.Add(this.axWindowsMediaPlayer1);
            this.pnlPlayer.Controls.Add(this.lblSongsInQueue);
            this.pnlPlayer.Controls.Add(this.lblSongsRemaining);
            this.pnlPlayer.Controls.Add(this.lblTimeRemaining);
            this.pnlPlayer.Controls.Add(this.lblTimeRemainingCurrentSong);
            this.pnlPlayer.Font = new System.Drawing.Font("Garamond", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPlayer.Location = new System.Drawing.Point(10, 603);
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.Size = new System.Drawing.Size(984, 65);
            this.pnlPlayer.TabIndex = 3;
            // 
            // tbVolume
            // 
            this.tbVolume.Location = new System.Drawing.Point(844, 9);
            this.tbVolume.Maximum = 100;
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Size = new System.Drawing.Size(128, 45);
            this.tbVolume.TabIndex = 12;
            this.tbVolume.TickFrequency = 0;
            this.tbVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbVolume.Scroll += new System.EventHandler(this.tbVolume_Scroll);
            // 
            // btnRandom
            // 
            this.btnRandom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRandom.Location = new System.Drawing.Point(758, 9);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(80, 50);
            this.btnRandom.TabIndex = 11;
            this.btnRandom.Text = "Random (off)";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnMute
            // 
            this.btnMute.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute.Location = new System.Drawing.Point(676, 9);
            this.btnMute.Name = "btnMute";
            this.btnMute.Size = new System.Drawing.Size(80, 50);
            this.btnMute.TabIndex = 10;
            this.btnMute.Text = "Mute";
            this.btnMute.UseVisualStyleBackColor = true;
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // btnSkipForward
            // 
            this.btnSkipForward.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkipForward.Location = new System.Drawing.Point(595, 9);
            this.btnSkipForward.Name = "btnSkipForward";
            this.btnSkipForward.Size = new System.Drawing.Size(80, 50);
            this.btnSkipForward.TabIndex = 9;
            this.btnSkipForward.Text = ">>";
            this.btnSkipForward.UseVisualStyleBackColor = true;
            this.btnSkipForward.Click += new System.EventHandler(this.btnSkipForward_Click);
            // 
            // btnSkipBack
            // 
            this.btnSkipBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkipBack.Location = new System.Drawing.Point(514, 9);
            this.btnSkipBack.Name = "btnSkipBack";
            this.btnSkipBack.Size = new System.Drawing.Size(80, 50);
            this.btnSkipBack.TabIndex = 8;
            this.btnSkipBack.Text = "<<";
            this.btnSkipBack.UseVisualStyleBackColor = true;
            this.btnSkipBack.Click += new System.EventHandler(this.btnSkipBack_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlay.Location = new System.Drawing.Point(433, 9);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(80, 50);
            this.btnPlay.TabIndex = 7;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // tbSeek
            // 
            this.tbSeek.Location = new System.Drawing.Point(293, 9);
            this.tbSeek.Maximum = 100;
            this.tbSeek.Name = "tbSeek";
            this.tbSeek.Size = new System.Drawing.Size(136, 45);
            this.tbSeek.TabIndex = 6;
            this.tbSeek.TickFrequency = 0;
            // 
            // lblTimeRemainingInQueue
            // 
            this.lblTimeRemainingInQueue.AutoSize = true;
            this.lblTimeRemainingInQueue.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemainingInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeRemainingInQueue.Location = new System.Drawing.Point(221, 36);
            this.lblTimeRemainingInQueue.Name = "lblTimeRemainingInQueue";
            this.lblTimeRemainingInQueue.Size = new System.Drawing.Size(70, 21);
            this.lblTimeRemainingInQueue.TabIndex = 5;
            this.lblTimeRemainingInQueue.Text = "00:00:00";
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(-7, 32);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(75, 23);
            this.axWindowsMediaPlayer1.TabIndex = 4;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            // 
            // lblSongsInQueue
            // 
            this.lblSongsInQueue.AutoSize = true;
            this.lblSongsInQueue.BackColor = System.Drawing.Color.Transparent;
            this.lblSongsInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSongsInQueue.Location = new System.Drawing.Point(191, 36);
            this.lblSongsInQueue.Name = "lblSongsInQueue";
            this.lblSongsInQueue.Size = new System.Drawing.Size(19, 21);
            this.lblSongsInQueue.TabIndex = 3;
            this.lblSongsInQueue.Text = "0";
            // 
            // lblSongsRemaining
            // 
            this.lblSongsRemaining.AutoSize = true;
            this.lblSongsRemaining.BackColor = System.Drawing.Color.Transparent;
            this.lblSongsRemaining.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSongsRemaining.Location = new System.Drawing.Point(72, 36);
            this.lblSongsRemaining.Name = "lblSongsRemaining";
            this.lblSongsRemaining.Size = new System.Drawing.Size(117, 21);
            this.lblSongsRemaining.TabIndex = 2;
            this.lblSongsRemaining.Text = "Songs in queue";
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemaining.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeRemaining.Location = new System.Drawing.Point(221, 9);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(70, 21);
            this.lblTimeRemaining.TabIndex = 1;
            this.lblTimeRemaining.Text = "00:00:00";
            // 
            // lblTimeRemainingCurrentSong
            // 
            this.lblTimeRemainingCurrentSong.AutoSize = true;
            this.lblTimeRemainingCurrentSong.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemainingCurrentSong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeRemainingCurrentSong.Location = new System.Drawing.Point(4, 8);
            this.lblTimeRemainingCurrentSong.Name = "lblTimeRemainingCurrentSong";
            this.lblTimeRemainingCurrentSong.Size = new System.Drawing.Size(211, 21);
            this.lblTimeRemainingCurrentSong.TabIndex = 0;
            this.lblTimeRemainingCurrentSong.Text = "Time remaining current song";
            // 
            // pnlAlbum
            // 
            this.pnlAlbum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlbum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAlbum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAlbum.Controls.Add(this.txtCurrentUser);
            this.pnlAlbum.Controls.Add(this.lblCurrentUser);
            this.pnlAlbum.Controls.Add(this.txtTotalNumberOfSongs);
            this.pnlAlbum.Controls.Add(this.lblTotalNumberOfSongs);
            this.pnlAlbum.Controls.Add(this.flpSongInfoText);
            this.pnlAlbum.Controls.Add(this.flpSongInfo);
            this.pnlAlbum.Controls.Add(this.meLyrics);
            this.pnlAlbum.Controls.Add(this.picAlbumCover);
            this.pnlAlbum.Font = new System.Drawing.Font("Garamond", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAlbum.Location = new System.Drawing.Point(170, 62);
            this.pnlAlbum.Name = "pnlAlbum";
            this.pnlAlbum.Size = new System.Drawing.Size(824, 535);
            this.pnlAlbum.TabIndex = 2;
            // 
            // txtCurrentUser
            // 
            this.txtCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentUser.Location = new System.Drawing.Point(116, 502);
            this.txtCurrentUser.Name = "txtCurrentUser";
            this.txtCurrentUser.ReadOnly = true;
            this.txtCurrentUser.Size = new System.Drawing.Size(229, 29);
            this.txtCurrentUser.TabIndex = 7;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.AutoSize = true;
            this.lblCurrentUser.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentUser.Location = new System.Drawing.Point(14, 505);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(100, 21);
            this.lblCurrentUser.TabIndex = 6;
            this.lblCurrentUser.Text = "Current user:";
            // 
            // txtTotalNumberOfSongs
            // 
            this.txtTotalNumberOfSongs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalNumberOfSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalNumberOfSongs.Location = new System.Drawing.Point(573, 505);
            this.txtTotalNumberOfSongs.Name = "txtTotalNumberOfSongs";
            this.txtTotalNumberOfSongs.ReadOnly = true;
            this.txtTotalNumberOfSongs.Size = new System.Drawing.Size(132, 22);
            this.txtTotalNumberOfSongs.TabIndex = 5;
            this.txtTotalNumberOfSongs.Text = "0";
            // 
            // lblTotalNumberOfSongs
            // 
            this.lblTotalNumberOfSongs.AutoSize = true;
            this.lblTotalNumberOfSongs.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalNumberOfSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNumberOfSongs.Location = new System.Drawing.Point(354, 505);
            this.lblTotalNumberOfSongs.Name = "lblTotalNumberOfSongs";
            this.lblTotalNumberOfSongs.Size = new System.Drawing.Size(213, 21);
            this.lblTotalNumberOfSongs.TabIndex = 4;
            this.lblTotalNumberOfSongs.Text = "Number of songs on Jukebox";
            // 
            // flpSongInfoText
            // 
            this.flpSongInfoText.BackColor = System.Drawing.Color.Transparent;
            this.flpSongInfoText.Controls.Add(this.txtSong);
            this.flpSongInfoText.Controls.Add(this.txtAlbum);
            this.flpSongInfoText.Controls.Add(this.txtArtist);
            this.flpSongInfoText.Controls.Add(this.txtYear);
            this.flpSongInfoText.Controls.Add(this.txtGenre);
            this.flpSongInfoText.Controls.Add(this.txtPlayCount);
            this.flpSongInfoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flpSongInfoText.Location = new System.Drawing.Point(90, 310);
            this.flpSongInfoText.Name = "flpSongInfoText";
            this.flpSongInfoText.Size = new System.Drawing.Size(255, 187);
            this.flpSongInfoText.TabIndex = 3;
            // 
            // txtSong
            // 
            this.txtSong.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSong.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSong.Location = new System.Drawing.Point(3, 3);
            this.txtSong.Multiline = true;
            this.txtSong.Name = "txtSong";
            this.txtSong.ReadOnly = true;
            this.txtSong.Size = new System.Drawing.Size(246, 25);
            this.txtSong.TabIndex = 0;
            this.txtSong.DoubleClick += new System.EventHandler(this.txtSong_DoubleClick);
            // 
            // txtAlbum
            // 
            this.txtAlbum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAlbum.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlbum.Location = new System.Drawing.Point(3, 34);
            this.txtAlbum.Multiline = true;
            this.txtAlbum.Name = "txtAlbum";
            this.txtAlbum.ReadOnly = true;
            this.txtAlbum.Size = new System.Drawing.Size(246, 25);
            this.txtAlbum.TabIndex = 1;
            // 
            // txtArtist
            // 
            this.txtArtist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtArtist.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArtist.Location = new System.Drawing.Point(3, 65);
            this.txtArtist.Multiline = true;
            this.txtArtist.Name = "txtArtist";
            this.txtArtist.ReadOnly = true;
            this.txtArtist.Size = new System.Drawing.Size(246, 25);
            this.txtArtist.TabIndex = 2;
            // 
            // txtYear
            // 
            this.txtYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYear.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYear.Location = new System.Drawing.Point(3, 96);
            this.txtYear.Multiline = true;
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = true;
            this.txtYear.Size = new System.Drawing.Size(246, 25);
            this.txtYear.TabIndex = 3;
            // 
            // txtGenre
            // 
            this.txtGenre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGenre.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGenre.Location = new System.Drawing.Point(3, 127);
            this.txtGenre.Multiline = true;
            this.txtGenre.Name = "txtGenre";
            this.txtGenre.ReadOnly = true;
            this.txtGenre.Size = new System.Drawing.Size(246, 25);
            this.txtGenre.TabIndex = 4;
            // 
            // txtPlayCount
            // 
            this.txtPlayCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPlayCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayCount.Location = new System.Drawing.Point(3, 158);
            this.txtPlayCount.Multiline = true;
            this.txtPlayCount.Name = "txtPlayCount";
            this.txtPlayCount.ReadOnly = true;
            this.txtPlayCount.Size = new System.Drawing.Size(246, 20);
            this.txtPlayCount.TabIndex = 5;
            // 
            // flpSongInfo
            // 
            this.flpSongInfo.BackColor = System.Drawing.Color.Transparent;
            this.flpSongInfo.Controls.Add(this.txtSongText);
            this.flpSongInfo.Controls.Add(this.txtAlbumText);
            this.flpSongInfo.Controls.Add(this.txtArtistText);
            this.flpSongInfo.Controls.Add(this.txtYearText);
            this.flpSongInfo.Controls.Add(this.txtGenreText);
            this.flpSongInfo.Controls.Add(this.txtPlayCountText);
            this.flpSongInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flpSongInfo.Location = new System.Drawing.Point(14, 310);
            this.flpSongInfo.Name = "flpSongInfo";
            this.flpSongInfo.Size = new System.Drawing.Size(74, 187);
            this.flpSongInfo.TabIndex = 2;
            // 
            // txtSongText
            // 
            this.txtSongText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSongText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSongText.Location = new System.Drawing.Point(3, 3);
            this.txtSongText.Multiline = true;
            this.txtSongText.Name = "txtSongText";
            this.txtSongText.ReadOnly = true;
            this.txtSongText.Size = new System.Drawing.Size(67, 25);
            this.txtSongText.TabIndex = 0;
            this.txtSongText.Text = "Song:";
            this.txtSongText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSongText.DoubleClick += new System.EventHandler(this.txtSongText_DoubleClick);
            // 
            // txtAlbumText
            // 
            this.txtAlbumText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAlbumText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlbumText.Location = new System.Drawing.Point(3, 34);
            this.txtAlbumText.Multiline = true;
            this.txtAlbumText.Name = "txtAlbumText";
            this.txtAlbumText.ReadOnly = true;
            this.txtAlbumText.Size = new System.Drawing.Size(67, 25);
            this.txtAlbumText.TabIndex = 1;
            this.txtAlbumText.Text = "Album:";
            this.txtAlbumText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtArtistText
            // 
            this.txtArtistText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtArtistText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArtistText.Location = new System.Drawing.Point(3, 65);
            this.txtArtistText.Multiline = true;
            this.txtArtistText.Name = "txtArtistText";
            this.txtArtistText.ReadOnly = true;
            this.txtArtistText.Size = new System.Drawing.Size(67, 25);
            this.txtArtistText.TabIndex = 2;
            this.txtArtistText.Text = "Artist:";
            this.txtArtistText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtYearText
            // 
            this.txtYearText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYearText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYearText.Location = new System.Drawing.Point(3, 96);
            this.txtYearText.Multiline = true;
            this.txtYearText.Name = "txtYearText";
            this.txtYearText.ReadOnly = true;
            this.txtYearText.Size = new System.Drawing.Size(67, 25);
            this.txtYearText.TabIndex = 3;
            this.txtYearText.Text = "Year:";
            this.txtYearText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenreText
            // 
            this.txtGenreText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGenreText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGenreText.Location = new System.Drawing.Point(3, 127);
            this.txtGenreText.Multiline = true;
            this.txtGenreText.Name = "txtGenreText";
            this.txtGenreText.ReadOnly = true;
            this.txtGenreText.Size = new System.Drawing.Size(67, 25);
            this.txtGenreText.TabIndex = 4;
            this.txtGenreText.Text = "Genre:";
            this.txtGenreText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPlayCountText
            // 
            this.txtPlayCountText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPlayCountText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayCountText.Location = new System.Drawing.Point(3, 158);
            this.txtPlayCountText.Multiline = true;
            this.txtPlayCountText.Name = "txtPlayCountText";
            this.txtPlayCountText.ReadOnly = true;
            this.txtPlayCountText.Size = new System.Drawing.Size(67, 20);
            this.txtPlayCountText.TabIndex = 5;
            this.txtPlayCountText.Text = "Played:";
            this.txtPlayCountText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // meLyrics
            // 
            this.meLyrics.Location = new System.Drawing.Point(357, 6);
            this.meLyrics.Name = "meLyrics";
            this.meLyrics.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meLyrics.Properties.Appearance.Options.UseFont = true;
            this.meLyrics.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.meLyrics.Size = new System.Drawing.Size(455, 491);
            this.meLyrics.TabIndex = 1;
            // 
            // picAlbumCover
            // 
            this.picAlbumCover.BackColor = System.Drawing.Color.Transparent;
            this.picAlbumCover.Location = new System.Drawing.Point(29, 7);
            this.picAlbumCover.Name = "picAlbumCover";
            this.picAlbumCover.Size = new System.Drawing.Size(300, 300);
            this.picAlbumCover.TabIndex = 0;
            this.picAlbumCover.TabStop = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeader.Controls.Add(this.lblWelcomeMessage);
            this.pnlHeader.Location = new System.Drawing.Point(10, 10);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(984, 46);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblWelcomeMessage
            // 
            this.lblWelcomeMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcomeMessage.Font = new System.Drawing.Font("Courier New", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeMessage.Location = new System.Drawing.Point(3, 7);
            this.lblWelcomeMessage.Name = "lblWelcomeMessage";
            this.lblWelcomeMessage.Size = new System.Drawing.Size(270, 32);
            this.lblWelcomeMessage.TabIndex = 0;
            this.lblWelcomeMessage.Text = "Welcome message";
            this.lblWelcomeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Jukebox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Name = "Jukebox";
            this.Text = "Jukebox";
            this.Load += new System.EventHandler(this.Jukebox_Load);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMainControls)).EndInit();
            this.pnlMainControls.ResumeLayout(false);
            this.scMainControls.ResumeLayout(false);
            this.pnlPlayer.ResumeLayout(false);
            this.pnlPlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.pnlAlbum.ResumeLayout(false);
            this.pnlAlbum.PerformLayout();
            this.flpSongInfoText.ResumeLayout(false);
            this.flpSongInfoText.PerformLayout();
            this.flpSongInfo.ResumeLayout(false);
            this.flpSongInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meLyrics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlbumCover)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlAlbum;
        private System.Windows.Forms.Label lblWelcomeMessage;
        private System.Windows.Forms.Panel pnlPlayer;
        private System.Windows.Forms.Button btnArtists;
        private System.Windows.Forms.Button btnQueue;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnMostPopularSongs;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Button btnRecentlyAddedAlbums;
        private System.Windows.Forms.Button btnMakeARequest;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnBack;
        private DevExpress.XtraEditors.MemoEdit meLyrics;
        private System.Windows.Forms.PictureBox picAlbumCover;
        private System.Windows.Forms.FlowLayoutPanel flpSongInfo;
        private System.Windows.Forms.TextBox txtSongText;
        private System.Windows.Forms.TextBox txtAlbumText;
        private System.Windows.Forms.TextBox txtArtistText;
        private System.Windows.Forms.TextBox txtYearText;
        private System.Windows.Forms.FlowLayoutPanel flpSongInfoText;
        private System.Windows.Forms.TextBox txtSong;
        private System.Windows.Forms.TextBox txtAlbum;
        private System.Windows.Forms.TextBox txtArtist;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.TextBox txtTotalNumberOfSongs;
        private System.Windows.Forms.Label lblTotalNumberOfSongs;
        private System.Windows.Forms.Label lblSongsInQueue;
        private System.Windows.Forms.Label lblSongsRemaining;
        private System.Windows.Forms.Label lblTimeRemaining;
        private System.Windows.Forms.Label lblTimeRemainingCurrentSong;
        private System.Windows.Forms.Label lblTimeRemainingInQueue;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.TrackBar tbSeek;
        private System.Windows.Forms.TrackBar tbVolume;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.Button btnMute;
        private System.Windows.Forms.Button btnSkipForward;
        private System.Windows.Forms.Button btnSkipBack;
        private System.Windows.Forms.Button btnPlay;
        private DevExpress.XtraEditors.PanelControl pnlMainControls;
        private DevExpress.XtraEditors.XtraScrollableControl scMainControls;
        private System.Windows.Forms.Button btnUserPlaylists;
        private System.Windows.Forms.Button btnPlaylists;
        private System.Windows.Forms.Button btnEditUserPlaylist;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtCurrentUser;
        private System.Windows.Forms.Label lblCurrentUser;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.TextBox txtGenre;
        private System.Windows.Forms.TextBox txtGenreText;
        private System.Windows.Forms.TextBox txtPlayCount;
        private System.Windows.Forms.TextBox txtPlayCountText;
        private System.Windows.Forms.Button btnVoiceCommand;
        private System.Windows.Forms.Button btnSpeakCommand;
        private System.Windows.Forms.Button btnUserGuide;
    }
}
