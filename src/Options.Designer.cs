namespace DjJoox
{
    partial class Options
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
            this.grpUserOptions = new System.Windows.Forms.GroupBox();
            this.chkOption1 = new System.Windows.Forms.CheckBox();
            this.chkOption2 = new System.Windows.Forms.CheckBox();
            this.chkOption3 = new System.Windows.Forms.CheckBox();
            this.chkOption4 = new System.Windows.Forms.CheckBox();
            this.chkOption5 = new System.Windows.Forms.CheckBox();
            this.chkOption6 = new System.Windows.Forms.CheckBox();
            this.chkOption7 = new System.Windows.Forms.CheckBox();
            this.chkOption8 = new System.Windows.Forms.CheckBox();
            this.chkOption9 = new System.Windows.Forms.CheckBox();
            this.chkOption10 = new System.Windows.Forms.CheckBox();
            this.lblOption9 = new System.Windows.Forms.Label();
            this.nudOption9 = new System.Windows.Forms.NumericUpDown();
            this.lblOption3 = new System.Windows.Forms.Label();
            this.nudOption3 = new System.Windows.Forms.NumericUpDown();
            this.lblOption10 = new System.Windows.Forms.Label();
            this.nudOption10 = new System.Windows.Forms.NumericUpDown();
            this.lblOption19 = new System.Windows.Forms.Label();
            this.nudOption19 = new System.Windows.Forms.NumericUpDown();
            this.lblOption46 = new System.Windows.Forms.Label();
            this.nudOption46 = new System.Windows.Forms.NumericUpDown();
            this.grpScreenElements = new System.Windows.Forms.GroupBox();
            this.clbScreenElements = new System.Windows.Forms.CheckedListBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.lblWelcomeMessage = new System.Windows.Forms.Label();
            this.txtWelcomeMessage = new System.Windows.Forms.TextBox();
            this.lblAutoDjMinutes = new System.Windows.Forms.Label();
            this.nudAutoDjMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblAutoDJType = new System.Windows.Forms.Label();
            this.cmbAutoDJType = new System.Windows.Forms.ComboBox();
            this.lblAutoDJPlaylist = new System.Windows.Forms.Label();
            this.cmbAutoDJPlaylist = new System.Windows.Forms.ComboBox();
            this.lblAutoDJUserPlaylist = new System.Windows.Forms.Label();
            this.cmbAutoDJUserPlaylist = new System.Windows.Forms.ComboBox();
            this.lblAutoDJSuggestedSongForUser = new System.Windows.Forms.Label();
            this.cmbAutoDJSuggestedSongForUser = new System.Windows.Forms.ComboBox();
            this.lblDjCommentVoice = new System.Windows.Forms.Label();
            this.cmbDjCommentVoice = new System.Windows.Forms.ComboBox();
            this.lblColorScheme = new System.Windows.Forms.Label();
            this.cmbColorScheme = new System.Windows.Forms.ComboBox();
            this.grpMaintenance = new System.Windows.Forms.GroupBox();
            this.btnUserMaintenance = new System.Windows.Forms.Button();
            this.btnMaintainPlaylists = new System.Windows.Forms.Button();
            this.btnMaintainUserPlaylists = new System.Windows.Forms.Button();
            this.btnMaintainDjComments = new System.Windows.Forms.Button();
            this.btnMaintainRequests = new System.Windows.Forms.Button();
            this.btnMaintainSongHistory = new System.Windows.Forms.Button();
            this.btnAutoDJFilters = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.txtNewPlaylistName = new System.Windows.Forms.TextBox();
            this.btnNewPlaylist = new System.Windows.Forms.Button();
            this.cmbEditPlaylist = new System.Windows.Forms.ComboBox();
            this.btnEditPlaylist = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.grpUserOptions.SuspendLayout();
            this.grpScreenElements.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.grpMaintenance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoDjMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // grpUserOptions
            // 
            this.grpUserOptions.Controls.Add(this.chkOption1);
            this.grpUserOptions.Controls.Add(this.chkOption2);
            this.grpUserOptions.Controls.Add(this.chkOption3);
            this.grpUserOptions.Controls.Add(this.chkOption4);
            this.grpUserOptions.Controls.Add(this.chkOption5);
            this.grpUserOptions.Controls.Add(this.chkOption6);
            this.grpUserOptions.Controls.Add(this.chkOption7);
            this.grpUserOptions.Controls.Add(this.chkOption8);
            this.grpUserOptions.Controls.Add(this.chkOption9);
            this.grpUserOptions.Controls.Add(this.chkOption10);
            this.grpUserOptions.Controls.Add(this.lblOption9);
            this.grpUserOptions.Controls.Add(this.nudOption9);
            this.grpUserOptions.Controls.Add(this.lblOption3);
            this.grpUserOptions.Controls.Add(this.nudOption3);
            this.grpUserOptions.Controls.Add(this.lblOption10);
            this.grpUserOptions.Controls.Add(this.nudOption10);
            this.grpUserOptions.Controls.Add(this.lblOption19);
            this.grpUserOptions.Controls.Add(this.nudOption19);
            this.grpUserOptions.Controls.Add(this.lblOption46);
            this.grpUserOptions.Controls.Add(this.nudOption46);
            this.grpUserOptions.Location = new System.Drawing.Point(10, 10);
            this.grpUserOptions.Name = "grpUserOptions";
            this.grpUserOptions.Size = new System.Drawing.Size(320, 470);
            this.grpUserOptions.TabIndex = 0;
            this.grpUserOptions.Text = "Options";
            // 
            // chkOption1
            // 
            this.chkOption1.Location = new System.Drawing.Point(12, 24);
            this.chkOption1.Name = "chkOption1";
            this.chkOption1.Size = new System.Drawing.Size(300, 24);
            this.chkOption1.TabIndex = 1;
            this.chkOption1.Text = "Auto DJ";
            this.chkOption1.UseVisualStyleBackColor = true;
            // 
            // chkOption2
            // 
            this.chkOption2.Location = new System.Drawing.Point(12, 51);
            this.chkOption2.Name = "chkOption2";
            this.chkOption2.Size = new System.Drawing.Size(300, 24);
            this.chkOption2.TabIndex = 2;
            this.chkOption2.Text = "Clear queue on exit";
            this.chkOption2.UseVisualStyleBackColor = true;
            // 
            // chkOption3
            // 
            this.chkOption3.Location = new System.Drawing.Point(12, 78);
            this.chkOption3.Name = "chkOption3";
            this.chkOption3.Size = new System.Drawing.Size(300, 24);
            this.chkOption3.TabIndex = 3;
            this.chkOption3.Text = "Random DJ comments";
            this.chkOption3.UseVisualStyleBackColor = true;
            // 
            // chkOption4
            // 
            this.chkOption4.Location = new System.Drawing.Point(12, 105);
            this.chkOption4.Name = "chkOption4";
            this.chkOption4.Size = new System.Drawing.Size(300, 24);
            this.chkOption4.TabIndex = 4;
            this.chkOption4.Text = "Show welcome message";
            this.chkOption4.UseVisualStyleBackColor = true;
            // 
            // chkOption5
            // 
            this.chkOption5.Location = new System.Drawing.Point(12, 132);
            this.chkOption5.Name = "chkOption5";
            this.chkOption5.Size = new System.Drawing.Size(300, 24);
            this.chkOption5.TabIndex = 5;
            this.chkOption5.Text = "Scroll welcome message";
            this.chkOption5.UseVisualStyleBackColor = true;
            // 
            // chkOption6
            // 
            this.chkOption6.Location = new System.Drawing.Point(12, 159);
            this.chkOption6.Name = "chkOption6";
            this.chkOption6.Size = new System.Drawing.Size(300, 24);
            this.chkOption6.TabIndex = 6;
            this.chkOption6.Text = "Use system password for Options";
            this.chkOption6.UseVisualStyleBackColor = true;
            // 
            // chkOption7
            // 
            this.chkOption7.Location = new System.Drawing.Point(12, 186);
            this.chkOption7.Name = "chkOption7";
            this.chkOption7.Size = new System.Drawing.Size(300, 24);
            this.chkOption7.TabIndex = 7;
            this.chkOption7.Text = "Allow duplicate songs in queue";
            this.chkOption7.UseVisualStyleBackColor = true;
            // 
            // chkOption8
            // 
            this.chkOption8.Location = new System.Drawing.Point(12, 213);
            this.chkOption8.Name = "chkOption8";
            this.chkOption8.Size = new System.Drawing.Size(300, 24);
            this.chkOption8.TabIndex = 8;
            this.chkOption8.Text = "Save play count history";
            this.chkOption8.UseVisualStyleBackColor = true;
            // 
            // chkOption9
            // 
            this.chkOption9.Location = new System.Drawing.Point(12, 240);
            this.chkOption9.Name = "chkOption9";
            this.chkOption9.Size = new System.Drawing.Size(300, 24);
            this.chkOption9.TabIndex = 9;
            this.chkOption9.Text = "Limit number of songs in queue";
            this.chkOption9.UseVisualStyleBackColor = true;
            // 
            // chkOption10
            // 
            this.chkOption10.Location = new System.Drawing.Point(12, 267);
            this.chkOption10.Name = "chkOption10";
            this.chkOption10.Size = new System.Drawing.Size(300, 24);
            this.chkOption10.TabIndex = 10;
            this.chkOption10.Text = "Limit songs per artist in queue";
            this.chkOption10.UseVisualStyleBackColor = true;
            // 
            // lblOption9
            // 
            this.lblOption9.AutoSize = true;
            this.lblOption9.Location = new System.Drawing.Point(12, 308);
            this.lblOption9.Name = "lblOption9";
            this.lblOption9.TabIndex = 11;
            this.lblOption9.Text = "Maximum songs in queue";
            // 
            // nudOption9
            // 
            this.nudOption9.Location = new System.Drawing.Point(240, 305);
            this.nudOption9.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudOption9.Name = "nudOption9";
            this.nudOption9.Size = new System.Drawing.Size(70, 25);
            this.nudOption9.TabIndex = 12;
            // 
            // lblOption3
            // 
            this.lblOption3.AutoSize = true;
            this.lblOption3.Location = new System.Drawing.Point(12, 340);
            this.lblOption3.Name = "lblOption3";
            this.lblOption3.TabIndex = 13;
            this.lblOption3.Text = "Songs between DJ comments";
            // 
            // nudOption3
            // 
            this.nudOption3.Location = new System.Drawing.Point(240, 337);
            this.nudOption3.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudOption3.Name = "nudOption3";
            this.nudOption3.Size = new System.Drawing.Size(70, 25);
            this.nudOption3.TabIndex = 14;
            // 
            // lblOption10
            // 
            this.lblOption10.AutoSize = true;
            this.lblOption10.Location = new System.Drawing.Point(12, 372);
            this.lblOption10.Name = "lblOption10";
            this.lblOption10.TabIndex = 15;
            this.lblOption10.Text = "Maximum songs per artist";
            // 
            // nudOption10
            // 
            this.nudOption10.Location = new System.Drawing.Point(240, 369);
            this.nudOption10.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudOption10.Name = "nudOption10";
            this.nudOption10.Size = new System.Drawing.Size(70, 25);
            this.nudOption10.TabIndex = 16;
            // 
            // lblOption19
            // 
            this.lblOption19.AutoSize = true;
            this.lblOption19.Location = new System.Drawing.Point(12, 404);
            this.lblOption19.Name = "lblOption19";
            this.lblOption19.TabIndex = 17;
            this.lblOption19.Text = "Number of most popular songs";
            // 
            // nudOption19
            // 
            this.nudOption19.Location = new System.Drawing.Point(240, 401);
            this.nudOption19.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudOption19.Name = "nudOption19";
            this.nudOption19.Size = new System.Drawing.Size(70, 25);
            this.nudOption19.TabIndex = 18;
            // 
            // lblOption46
            // 
            this.lblOption46.AutoSize = true;
            this.lblOption46.Location = new System.Drawing.Point(12, 436);
            this.lblOption46.Name = "lblOption46";
            this.lblOption46.TabIndex = 19;
            this.lblOption46.Text = "Number of recently added albums";
            // 
            // nudOption46
            // 
            this.nudOption46.Location = new System.Drawing.Point(240, 433);
            this.nudOption46.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudOption46.Name = "nudOption46";
            this.nudOption46.Size = new System.Drawing.Size(70, 25);
            this.nudOption46.TabIndex = 20;
            // 
            // grpScreenElements
            // 
            this.grpScreenElements.Controls.Add(this.clbScreenElements);
            this.grpScreenElements.Location = new System.Drawing.Point(340, 10);
            this.grpScreenElements.Name = "grpScreenElements";
            this.grpScreenElements.Size = new System.Drawing.Size(320, 470);
            this.grpScreenElements.TabIndex = 21;
            this.grpScreenElements.Text = "Screen elements";
            // 
            // clbScreenElements
            // 
            this.clbScreenElements.CheckOnClick = true;
            this.clbScreenElements.IntegralHeight = false;
            this.clbScreenElements.Location = new System.Drawing.Point(10, 24);
            this.clbScreenElements.Name = "clbScreenElements";
            this.clbScreenElements.Size = new System.Drawing.Size(300, 436);
            this.clbScreenElements.TabIndex = 22;
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.lblWelcomeMessage);
            this.grpSettings.Controls.Add(this.txtWelcomeMessage);
            this.grpSettings.Controls.Add(this.lblAutoDjMinutes);
            this.grpSettings.Controls.Add(this.nudAutoDjMinutes);
            this.grpSettings.Controls.Add(this.lblAutoDJType);
            this.grpSettings.Controls.Add(this.cmbAutoDJType);
            this.grpSettings.Controls.Add(this.lblAutoDJPlaylist);
            this.grpSettings.Controls.Add(this.cmbAutoDJPlaylist);
            this.grpSettings.Controls.Add(this.lblAutoDJUserPlaylist);
            this.grpSettings.Controls.Add(this.cmbAutoDJUserPlaylist);
            this.grpSettings.Controls.Add(this.lblAutoDJSuggestedSongForUser);
            this.grpSettings.Controls.Add(this.cmbAutoDJSuggestedSongForUser);
            this.grpSettings.Controls.Add(this.lblDjCommentVoice);
            this.grpSettings.Controls.Add(this.cmbDjCommentVoice);
            this.grpSettings.Controls.Add(this.lblColorScheme);
            this.grpSettings.Controls.Add(this.cmbColorScheme);
            this.grpSettings.Location = new System.Drawing.Point(670, 10);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(320, 470);
            this.grpSettings.TabIndex = 23;
            this.grpSettings.Text = "Settings";
            // 
            // lblWelcomeMessage
            // 
            this.lblWelcomeMessage.AutoSize = true;
            this.lblWelcomeMessage.Location = new System.Drawing.Point(10, 24);
            this.lblWelcomeMessage.Name = "lblWelcomeMessage";
            this.lblWelcomeMessage.TabIndex = 24;
            this.lblWelcomeMessage.Text = "Welcome message";
            // 
            // txtWelcomeMessage
            // 
            this.txtWelcomeMessage.Location = new System.Drawing.Point(10, 47);
            this.txtWelcomeMessage.MaxLength = 100;
            this.txtWelcomeMessage.Multiline = true;
            this.txtWelcomeMessage.Name = "txtWelcomeMessage";
            this.txtWelcomeMessage.Size = new System.Drawing.Size(300, 50);
            this.txtWelcomeMessage.TabIndex = 25;
            // 
            // lblAutoDjMinutes
            // 
            this.lblAutoDjMinutes.AutoSize = true;
            this.lblAutoDjMinutes.Location = new System.Drawing.Point(10, 113);
            this.lblAutoDjMinutes.Name = "lblAutoDjMinutes";
            this.lblAutoDjMinutes.TabIndex = 26;
            this.lblAutoDjMinutes.Text = "Auto DJ minutes";
            // 
            // nudAutoDjMinutes
            // 
            this.nudAutoDjMinutes.Location = new System.Drawing.Point(150, 110);
            this.nudAutoDjMinutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nudAutoDjMinutes.Name = "nudAutoDjMinutes";
            this.nudAutoDjMinutes.Size = new System.Drawing.Size(75, 25);
            this.nudAutoDjMinutes.TabIndex = 27;
            // 
            // lblAutoDJType
            // 
            this.lblAutoDJType.AutoSize = true;
            this.lblAutoDJType.Location = new System.Drawing.Point(10, 147);
            this.lblAutoDJType.Name = "lblAutoDJType";
            this.lblAutoDJType.TabIndex = 28;
            this.lblAutoDJType.Text = "Auto DJ type";
            // 
            // cmbAutoDJType
            // 
            this.cmbAutoDJType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoDJType.Location = new System.Drawing.Point(150, 144);
            this.cmbAutoDJType.Name = "cmbAutoDJType";
            this.cmbAutoDJType.Size = new System.Drawing.Size(160, 25);
            this.cmbAutoDJType.TabIndex = 29;
            // 
            // lblAutoDJPlaylist
            // 
            this.lblAutoDJPlaylist.AutoSize = true;
            this.lblAutoDJPlaylist.Location = new System.Drawing.Point(10, 181);
            this.lblAutoDJPlaylist.Name = "lblAutoDJPlaylist";
            this.lblAutoDJPlaylist.TabIndex = 30;
            this.lblAutoDJPlaylist.Text = "Auto DJ playlist";
            // 
            // cmbAutoDJPlaylist
            // 
            this.cmbAutoDJPlaylist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoDJPlaylist.Location = new System.Drawing.Point(150, 178);
            this.cmbAutoDJPlaylist.Name = "cmbAutoDJPlaylist";
            this.cmbAutoDJPlaylist.Size = new System.Drawing.Size(160, 25);
            this.cmbAutoDJPlaylist.TabIndex = 31;
            // 
            // lblAutoDJUserPlaylist
            // 
            this.lblAutoDJUserPlaylist.AutoSize = true;
            this.lblAutoDJUserPlaylist.Location = new System.Drawing.Point(10, 215);
            this.lblAutoDJUserPlaylist.Name = "lblAutoDJUserPlaylist";
            this.lblAutoDJUserPlaylist.TabIndex = 32;
            this.lblAutoDJUserPlaylist.Text = "Auto DJ user playlist";
            // 
            // cmbAutoDJUserPlaylist
            // 
            this.cmbAutoDJUserPlaylist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoDJUserPlaylist.Location = new System.Drawing.Point(150, 212);
            this.cmbAutoDJUserPlaylist.Name = "cmbAutoDJUserPlaylist";
            this.cmbAutoDJUserPlaylist.Size = new System.Drawing.Size(160, 25);
            this.cmbAutoDJUserPlaylist.TabIndex = 33;
            // 
            // lblAutoDJSuggestedSongForUser
            // 
            this.lblAutoDJSuggestedSongForUser.AutoSize = true;
            this.lblAutoDJSuggestedSongForUser.Location = new System.Drawing.Point(10, 249);
            this.lblAutoDJSuggestedSongForUser.Name = "lblAutoDJSuggestedSongForUser";
            this.lblAutoDJSuggestedSongForUser.TabIndex = 34;
            this.lblAutoDJSuggestedSongForUser.Text = "Suggest songs for";
            // 
            // cmbAutoDJSuggestedSongForUser
            // 
            this.cmbAutoDJSuggestedSongForUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoDJSuggestedSongForUser.Location = new System.Drawing.Point(150, 246);
            this.cmbAutoDJSuggestedSongForUser.Name = "cmbAutoDJSuggestedSongForUser";
            this.cmbAutoDJSuggestedSongForUser.Size = new System.Drawing.Size(160, 25);
            this.cmbAutoDJSuggestedSongForUser.TabIndex = 35;
            // 
            // lblDjCommentVoice
            // 
            this.lblDjCommentVoice.AutoSize = true;
            this.lblDjCommentVoice.Location = new System.Drawing.Point(10, 283);
            this.lblDjCommentVoice.Name = "lblDjCommentVoice";
            this.lblDjCommentVoice.TabIndex = 36;
            this.lblDjCommentVoice.Text = "DJ comment voice";
            // 
            // cmbDjCommentVoice
            // 
            this.cmbDjCommentVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDjCommentVoice.Location = new System.Drawing.Point(150, 280);
            this.cmbDjCommentVoice.Name = "cmbDjCommentVoice";
            this.cmbDjCommentVoice.Size = new System.Drawing.Size(160, 25);
            this.cmbDjCommentVoice.TabIndex = 37;
            // 
            // lblColorScheme
            // 
            this.lblColorScheme.AutoSize = true;
            this.lblColorScheme.Location = new System.Drawing.Point(10, 317);
            this.lblColorScheme.Name = "lblColorScheme";
            this.lblColorScheme.TabIndex = 38;
            this.lblColorScheme.Text = "Colour scheme";
            // 
            // cmbColorScheme
            // 
            this.cmbColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorScheme.Location = new System.Drawing.Point(150, 314);
            this.cmbColorScheme.Name = "cmbColorScheme";
            this.cmbColorScheme.Size = new System.Drawing.Size(160, 25);
            this.cmbColorScheme.TabIndex = 39;
            // 
            // grpMaintenance
            // 
            this.grpMaintenance.Controls.Add(this.btnUserMaintenance);
            this.grpMaintenance.Controls.Add(this.btnMaintainPlaylists);
            this.grpMaintenance.Controls.Add(this.btnMaintainUserPlaylists);
            this.grpMaintenance.Controls.Add(this.btnMaintainDjComments);
            this.grpMaintenance.Controls.Add(this.btnMaintainRequests);
            this.grpMaintenance.Controls.Add(this.btnMaintainSongHistory);
            this.grpMaintenance.Controls.Add(this.btnAutoDJFilters);
            this.grpMaintenance.Controls.Add(this.btnSetup);
            this.grpMaintenance.Controls.Add(this.txtNewPlaylistName);
            this.grpMaintenance.Controls.Add(this.btnNewPlaylist);
            this.grpMaintenance.Controls.Add(this.cmbEditPlaylist);
            this.grpMaintenance.Controls.Add(this.btnEditPlaylist);
            this.grpMaintenance.Location = new System.Drawing.Point(10, 490);
            this.grpMaintenance.Name = "grpMaintenance";
            this.grpMaintenance.Size = new System.Drawing.Size(980, 110);
            this.grpMaintenance.TabIndex = 40;
            this.grpMaintenance.Text = "Maintenance";
            // 
            // btnUserMaintenance
            // 
            this.btnUserMaintenance.Location = new System.Drawing.Point(10, 22);
            this.btnUserMaintenance.Name = "btnUserMaintenance";
            this.btnUserMaintenance.Size = new System.Drawing.Size(115, 36);
            this.btnUserMaintenance.TabIndex = 41;
            this.btnUserMaintenance.Text = "Users";
            this.btnUserMaintenance.UseVisualStyleBackColor = true;
            this.btnUserMaintenance.Click += new System.EventHandler(this.btnUserMaintenance_Click);
            // 
            // btnMaintainPlaylists
            // 
            this.btnMaintainPlaylists.Location = new System.Drawing.Point(130, 22);
            this.btnMaintainPlaylists.Name = "btnMaintainPlaylists";
            this.btnMaintainPlaylists.Size = new System.Drawing.Size(115, 36);
            this.btnMaintainPlaylists.TabIndex = 42;
            this.btnMaintainPlaylists.Text = "Playlists";
            this.btnMaintainPlaylists.UseVisualStyleBackColor = true;
            this.btnMaintainPlaylists.Click += new System.EventHandler(this.btnMaintainPlaylists_Click);
            // 
            // btnMaintainUserPlaylists
            // 
            this.btnMaintainUserPlaylists.Location = new System.Drawing.Point(250, 22);
            this.btnMaintainUserPlaylists.Name = "btnMaintainUserPlaylists";
            this.btnMaintainUserPlaylists.Size = new System.Drawing.Size(115, 36);
            this.btnMaintainUserPlaylists.TabIndex = 43;
            this.btnMaintainUserPlaylists.Text = "User playlists";
            this.btnMaintainUserPlaylists.UseVisualStyleBackColor = true;
            this.btnMaintainUserPlaylists.Click += new System.EventHandler(this.btnMaintainUserPlaylists_Click);
            // 
            // btnMaintainDjComments
            // 
            this.btnMaintainDjComments.Location = new System.Drawing.Point(370, 22);
            this.btnMaintainDjComments.Name = "btnMaintainDjComments";
            this.btnMaintainDjComments.Size = new System.Drawing.Size(115, 36);
            this.btnMaintainDjComments.TabIndex = 44;
            this.btnMaintainDjComments.Text = "DJ comments";
            this.btnMaintainDjComments.UseVisualStyleBackColor = true;
            this.btnMaintainDjComments.Click += new System.EventHandler(this.btnMaintainDjComments_Click);
            // 
            // btnMaintainRequests
            // 
            this.btnMaintainRequests.Location = new System.Drawing.Point(490, 22);
            this.btnMaintainRequests.Name = "btnMaintainRequests";
            this.btnMaintainRequests.Size = new System.Drawing.Size(115, 36);
            this.btnMaintainRequests.TabIndex = 45;
            this.btnMaintainRequests.Text = "Requests";
            this.btnMaintainRequests.UseVisualStyleBackColor = true;
            this.btnMaintainRequests.Click += new System.EventHandler(this.btnMaintainRequests_Click);
            // 
            // btnMaintainSongHistory
            // 
            this.btnMaintainSongHistory.Location = new System.Drawing.Point(610, 22);
            this.btnMaintainSongHistory.Name = "btnMaintainSongHistory";
            this.btnMaintainSongHistory.Size = new System.Drawing.Size(115, 36);
            this.btnMaintainSongHistory.TabIndex = 46;
            this.btnMaintainSongHistory.Text = "Song history";
            this.btnMaintainSongHistory.UseVisualStyleBackColor = true;
            this.btnMaintainSongHistory.Click += new System.EventHandler(this.btnMaintainSongHistory_Click);
            // 
            // btnAutoDJFilters
            // 
            this.btnAutoDJFilters.Location = new System.Drawing.Point(730, 22);
            this.btnAutoDJFilters.Name = "btnAutoDJFilters";
            this.btnAutoDJFilters.Size = new System.Drawing.Size(115, 36);
            this.btnAutoDJFilters.TabIndex = 47;
            this.btnAutoDJFilters.Text = "Auto DJ filters";
            this.btnAutoDJFilters.UseVisualStyleBackColor = true;
            this.btnAutoDJFilters.Click += new System.EventHandler(this.btnAutoDJFilters_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(850, 22);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(115, 36);
            this.btnSetup.TabIndex = 48;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // txtNewPlaylistName
            // 
            this.txtNewPlaylistName.Location = new System.Drawing.Point(10, 71);
            this.txtNewPlaylistName.MaxLength = 25;
            this.txtNewPlaylistName.Name = "txtNewPlaylistName";
            this.txtNewPlaylistName.Size = new System.Drawing.Size(200, 25);
            this.txtNewPlaylistName.TabIndex = 49;
            // 
            // btnNewPlaylist
            // 
            this.btnNewPlaylist.Location = new System.Drawing.Point(215, 66);
            this.btnNewPlaylist.Name = "btnNewPlaylist";
            this.btnNewPlaylist.Size = new System.Drawing.Size(130, 36);
            this.btnNewPlaylist.TabIndex = 50;
            this.btnNewPlaylist.Text = "Create playlist";
            this.btnNewPlaylist.UseVisualStyleBackColor = true;
            this.btnNewPlaylist.Click += new System.EventHandler(this.btnNewPlaylist_Click);
            // 
            // cmbEditPlaylist
            // 
            this.cmbEditPlaylist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditPlaylist.Location = new System.Drawing.Point(490, 71);
            this.cmbEditPlaylist.Name = "cmbEditPlaylist";
            this.cmbEditPlaylist.Size = new System.Drawing.Size(200, 25);
            this.cmbEditPlaylist.TabIndex = 51;
            // 
            // btnEditPlaylist
            // 
            this.btnEditPlaylist.Location = new System.Drawing.Point(695, 66);
            this.btnEditPlaylist.Name = "btnEditPlaylist";
            this.btnEditPlaylist.Size = new System.Drawing.Size(130, 36);
            this.btnEditPlaylist.TabIndex = 52;
            this.btnEditPlaylist.Text = "Edit playlist";
            this.btnEditPlaylist.UseVisualStyleBackColor = true;
            this.btnEditPlaylist.Click += new System.EventHandler(this.btnEditPlaylist_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(10, 610);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 40);
            this.btnBack.TabIndex = 53;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(890, 610);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.grpUserOptions);
            this.Controls.Add(this.grpScreenElements);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.grpMaintenance);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Options";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudOption9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoDjMinutes)).EndInit();
            this.grpUserOptions.ResumeLayout(false);
            this.grpUserOptions.PerformLayout();
            this.grpScreenElements.ResumeLayout(false);
            this.grpScreenElements.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpMaintenance.ResumeLayout(false);
            this.grpMaintenance.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpUserOptions;
        private System.Windows.Forms.CheckBox chkOption1;
        private System.Windows.Forms.CheckBox chkOption2;
        private System.Windows.Forms.CheckBox chkOption3;
        private System.Windows.Forms.CheckBox chkOption4;
        private System.Windows.Forms.CheckBox chkOption5;
        private System.Windows.Forms.CheckBox chkOption6;
        private System.Windows.Forms.CheckBox chkOption7;
        private System.Windows.Forms.CheckBox chkOption8;
        private System.Windows.Forms.CheckBox chkOption9;
        private System.Windows.Forms.CheckBox chkOption10;
        private System.Windows.Forms.Label lblOption9;
        private System.Windows.Forms.NumericUpDown nudOption9;
        private System.Windows.Forms.Label lblOption3;
        private System.Windows.Forms.NumericUpDown nudOption3;
        private System.Windows.Forms.Label lblOption10;
        private System.Windows.Forms.NumericUpDown nudOption10;
        private System.Windows.Forms.Label lblOption19;
        private System.Windows.Forms.NumericUpDown nudOption19;
        private System.Windows.Forms.Label lblOption46;
        private System.Windows.Forms.NumericUpDown nudOption46;
        private System.Windows.Forms.GroupBox grpScreenElements;
        private System.Windows.Forms.CheckedListBox clbScreenElements;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Label lblWelcomeMessage;
        private System.Windows.Forms.TextBox txtWelcomeMessage;
        private System.Windows.Forms.Label lblAutoDjMinutes;
        private System.Windows.Forms.NumericUpDown nudAutoDjMinutes;
        private System.Windows.Forms.Label lblAutoDJType;
        private System.Windows.Forms.ComboBox cmbAutoDJType;
        private System.Windows.Forms.Label lblAutoDJPlaylist;
        private System.Windows.Forms.ComboBox cmbAutoDJPlaylist;
        private System.Windows.Forms.Label lblAutoDJUserPlaylist;
        private System.Windows.Forms.ComboBox cmbAutoDJUserPlaylist;
        private System.Windows.Forms.Label lblAutoDJSuggestedSongForUser;
        private System.Windows.Forms.ComboBox cmbAutoDJSuggestedSongForUser;
        private System.Windows.Forms.Label lblDjCommentVoice;
        private System.Windows.Forms.ComboBox cmbDjCommentVoice;
        private System.Windows.Forms.Label lblColorScheme;
        private System.Windows.Forms.ComboBox cmbColorScheme;
        private System.Windows.Forms.GroupBox grpMaintenance;
        private System.Windows.Forms.Button btnUserMaintenance;
        private System.Windows.Forms.Button btnMaintainPlaylists;
        private System.Windows.Forms.Button btnMaintainUserPlaylists;
        private System.Windows.Forms.Button btnMaintainDjComments;
        private System.Windows.Forms.Button btnMaintainRequests;
        private System.Windows.Forms.Button btnMaintainSongHistory;
        private System.Windows.Forms.Button btnAutoDJFilters;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.TextBox txtNewPlaylistName;
        private System.Windows.Forms.Button btnNewPlaylist;
        private System.Windows.Forms.ComboBox cmbEditPlaylist;
        private System.Windows.Forms.Button btnEditPlaylist;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
    }
}
