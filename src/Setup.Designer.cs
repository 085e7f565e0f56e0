namespace DjJoox
{
    partial class Setup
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
            this.btnSave = new System.Windows.Forms.Button();
            this.tabSetup = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.grpClearHistoricalPlaycount = new System.Windows.Forms.GroupBox();
            this.btnClearHistoricalPlaycount = new System.Windows.Forms.Button();
            this.chkClearHistoricalPlaycount = new System.Windows.Forms.CheckBox();
            this.grpSystemPassword = new System.Windows.Forms.GroupBox();
            this.lblSystemPassword = new System.Windows.Forms.Label();
            this.txtSystemPassword = new System.Windows.Forms.TextBox();
            this.grpClear = new System.Windows.Forms.GroupBox();
            this.chkClearDjComments = new System.Windows.Forms.CheckBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.grpMusicLibrary = new System.Windows.Forms.GroupBox();
            this.btnViewBuildErrors = new System.Windows.Forms.Button();
            this.btnBuildMusicCollection = new System.Windows.Forms.Button();
            this.grpLocationToFiles = new System.Windows.Forms.GroupBox();
            this.lblPathToDJComments = new System.Windows.Forms.Label();
            this.btnDJCommentsDialog = new System.Windows.Forms.Button();
            this.lblDJComment = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblPathToSongs = new System.Windows.Forms.Label();
            this.lblSongsDialog = new System.Windows.Forms.Label();
            this.btnSongsDialog = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pnlBackground.SuspendLayout();
            this.tabSetup.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpClearHistoricalPlaycount.SuspendLayout();
            this.grpSystemPassword.SuspendLayout();
            this.grpClear.SuspendLayout();
            this.grpMusicLibrary.SuspendLayout();
            this.grpLocationToFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnSave);
            this.pnlBackground.Controls.Add(this.tabSetup);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1004, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(911, 619);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 50);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabSetup
            // 
            this.tabSetup.Controls.Add(this.tabGeneral);
            this.tabSetup.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSetup.Location = new System.Drawing.Point(11, 11);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.SelectedIndex = 0;
            this.tabSetup.Size = new System.Drawing.Size(984, 607);
            this.tabSetup.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabGeneral.Controls.Add(this.grpClearHistoricalPlaycount);
            this.tabGeneral.Controls.Add(this.grpSystemPassword);
            this.tabGeneral.Controls.Add(this.grpClear);
            this.tabGeneral.Controls.Add(this.grpMusicLibrary);
            this.tabGeneral.Controls.Add(this.grpLocationToFiles);
            this.tabGeneral.Location = new System.Drawing.Point(4, 30);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(976, 573);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // grpClearHistoricalPlaycount
            // 
            this.grpClearHistoricalPlaycount.Controls.Add(this.btnClearHistoricalPlaycount);
            this.grpClearHistoricalPlaycount.Controls.Add(this.chkClearHistoricalPlaycount);
            this.grpClearHistoricalPlaycount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClearHistoricalPlaycount.Location = new System.Drawing.Point(15, 309);
            this.grpClearHistoricalPlaycount.Name = "grpClearHistoricalPlaycount";
            this.grpClearHistoricalPlaycount.Size = new System.Drawing.Size(477, 125);
            this.grpClearHistoricalPlaycount.TabIndex = 8;
            this.grpClearHistoricalPlaycount.TabStop = false;
            this.grpClearHistoricalPlaycount.Text = "Historical play count";
            // 
            // btnClearHistoricalPlaycount
            // 
            this.btnClearHistoricalPlaycount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearHistoricalPlaycount.Location = new System.Drawing.Point(9, 74);
            this.btnClearHistoricalPlaycount.Name = "btnClearHistoricalPlaycount";
            this.btnClearHistoricalPlaycount.Size = new System.Drawing.Size(80, 50);
            this.btnClearHistoricalPlaycount.TabIndex = 10;
            this.btnClearHistoricalPlaycount.Text = "Submit";
            this.btnClearHistoricalPlaycount.UseVisualStyleBackColor = true;
            this.btnClearHistoricalPlaycount.Click += new System.EventHandler(this.btnClearHistoricalPlaycount_Click);
            // 
            // chkClearHistoricalPlaycount
            // 
            this.chkClearHistoricalPlaycount.AutoSize = true;
            this.chkClearHistoricalPlaycount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClearHistoricalPlaycount.Location = new System.Drawing.Point(9, 29);
            this.chkClearHistoricalPlaycount.Name = "chkClearHistoricalPlaycount";
            this.chkClearHistoricalPlaycount.Size = new System.Drawing.Size(208, 25);
            this.chkClearHistoricalPlaycount.TabIndex = 9;
            this.chkClearHistoricalPlaycount.Text = "Clear historical play count";
            this.chkClearHistoricalPlaycount.UseVisualStyleBackColor = true;
            // 
            // grpSystemPassword
            // 
            this.grpSystemPassword.Controls.Add(this.lblSystemPassword);
            this.grpSystemPassword.Controls.Add(this.txtSystemPassword);
            this.grpSystemPassword.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSystemPassword.Location = new System.Drawing.Point(516, 281);
            this.grpSystemPassword.Name = "grpSystemPassword";
            this.grpSystemPassword.Size = new System.Drawing.Size(444, 101);
            this.grpSystemPassword.TabIndex = 17;
            this.grpSystemPassword.TabStop = false;
            this.grpSystemPassword.Text = "System password";
            // 
            // lblSystemPassword
            // 
            this.lblSystemPassword.AutoSize = true;
            this.lblSystemPassword.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemPassword.Location = new System.Drawing.Point(17, 52);
            this.lblSystemPassword.Name = "lblSystemPassword";
            this.lblSystemPassword.Size = new System.Drawing.Size(77, 21);
            this.lblSystemPassword.TabIndex = 18;
            this.lblSystemPassword.Text = "Password";
            // 
            // txtSystemPassword
            // 
            this.txtSystemPassword.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSystemPassword.Location = new System.Drawing.Point(127, 49);
            this.txtSystemPassword.Name = "txtSystemPassword";
            this.txtSystemPassword.Size = new System.Drawing.Size(301, 29);
            this.txtSystemPassword.TabIndex = 19;
            // 
            // grpClear
            // 
            this.grpClear.Controls.Add(this.chkClearDjComments);
            this.grpClear.Controls.Add(this.btnSubmit);
            this.grpClear.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClear.Location = new System.Drawing.Point(516, 132);
            this.grpClear.Name = "grpClear";
            this.grpClear.Size = new System.Drawing.Size(444, 128);
            this.grpClear.TabIndex = 14;
            this.grpClear.TabStop = false;
            this.grpClear.Text = "Dj comments";
            // 
            // chkClearDjComments
            // 
            this.chkClearDjComments.AutoSize = true;
            this.chkClearDjComments.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClearDjComments.Location = new System.Drawing.Point(7, 24);
            this.chkClearDjComments.Name = "chkClearDjComments";
            this.chkClearDjComments.Size = new System.Drawing.Size(161, 25);
            this.chkClearDjComments.TabIndex = 15;
            this.chkClearDjComments.Text = "Clear Dj comments";
            this.chkClearDjComments.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(10, 68);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(80, 50);
            this.btnSubmit.TabIndex = 16;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // grpMusicLibrary
            // 
            this.grpMusicLibrary.Controls.Add(this.btnViewBuildErrors);
            this.grpMusicLibrary.Controls.Add(this.btnBuildMusicCollection);
            this.grpMusicLibrary.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMusicLibrary.Location = new System.Drawing.Point(516, 10);
            this.grpMusicLibrary.Name = "grpMusicLibrary";
            this.grpMusicLibrary.Size = new System.Drawing.Size(444, 109);
            this.grpMusicLibrary.TabIndex = 11;
            this.grpMusicLibrary.TabStop = false;
            this.grpMusicLibrary.Text = "Music Library";
            // 
            // btnViewBuildErrors
            // 
            this.btnViewBuildErrors.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewBuildErrors.Location = new System.Drawing.Point(152, 36);
            this.btnViewBuildErrors.Name = "btnViewBuildErrors";
            this.btnViewBuildErrors.Size = new System.Drawing.Size(103, 52);
            this.btnViewBuildErrors.TabIndex = 13;
            this.btnViewBuildErrors.Text = "View build errors";
            this.btnViewBuildErrors.UseVisualStyleBackColor = true;
            this.btnViewBuildErrors.Click += new System.EventHandler(this.btnViewBuildErrors_Click);
            // 
            // btnBuildMusicCollection
            // 
            this.btnBuildMusicCollection.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuildMusicCollection.Location = new System.Drawing.Point(10, 36);
            this.btnBuildMusicCollection.Name = "btnBuildMusicCollection";
            this.btnBuildMusicCollection.Size = new System.Drawing.Size(103, 52);
            this.btnBuildMusicCollection.TabIndex = 12;
            this.btnBuildMusicCollection.Text = "Build music collection";
            this.btnBuildMusicCollection.UseVisualStyleBackColor = true;
            this.btnBuildMusicCollection.Click += new System.EventHandler(this.btnBuildMusicCollection_Click);
            // 
            // grpLocationToFiles
            // 
            this.grpLocationToFiles.Controls.Add(this.lblPathToDJComments);
            this.grpLocationToFiles.Controls.Add(this.btnDJCommentsDialog);
            this.grpLocationToFiles.Controls.Add(this.lblDJComment);
            this.grpLocationToFiles.Controls.Add(this.lblLine1);
            this.grpLocationToFiles.Controls.Add(this.lblPathToSongs);
            this.grpLocationToFiles.Controls.Add(this.lblSongsDialog);
            this.grpLocationToFiles.Controls.Add(this.btnSongsDialog);
            this.grpLocationToFiles.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLocationToFiles.Location = new System.Drawing.Point(15, 10);
            this.grpLocationToFiles.Name = "grpLocationToFiles";
            this.grpLocationToFiles.Size = new System.Drawing.Size(477, 281);
            this.grpLocationToFiles.TabIndex = 0;
            this.grpLocationToFiles.TabStop = false;
            this.grpLocationToFiles.Text = "Location to files";
            // 
            // lblPathToDJComments
            // 
            this.lblPathToDJComments.AutoSize = true;
            this.lblPathToDJComments.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathToDJComments.Location = new System.Drawing.Point(12, 236);
            this.lblPathToDJComments.Name = "lblPathToDJComments";
            this.lblPathToDJComments.Size = new System.Drawing.Size(120, 21);
            this.lblPathToDJComments.TabIndex = 7;
            this.lblPathToDJComments.Text = "no path entered";
            // 
            // btnDJCommentsDialog
            // 
            this.btnDJCommentsDialog.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDJCommentsDialog.Location = new System.Drawing.Point(12, 180);
            this.btnDJCommentsDialog.Name = "btnDJCommentsDialog";
            this.btnDJCommentsDialog.Size = new System.Drawing.Size(80, 50);
            this.btnDJCommentsDialog.TabIndex = 6;
            this.btnDJCommentsDialog.Text = "....";
            this.btnDJCommentsDialog.UseVisualStyleBackColor = true;
            this.btnDJCommentsDialog.Click += new System.EventHandler(this.btnDJCommentsDialog_Click);
            // 
            // lblDJComment
            // 
            this.lblDJComment.AutoSize = true;
            this.lblDJComment.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDJComment.Location = new System.Drawing.Point(9, 149);
            this.lblDJComment.Name = "lblDJComment";
            this.lblDJComment.Size = new System.Drawing.Size(158, 21);
            this.lblDJComment.TabIndex = 5;
            this.lblDJComment.Text = "Path to Dj Comments";
            // 
            // lblLine1
            // 
            this.lblLine1.AutoSize = true;
            this.lblLine1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine1.Location = new System.Drawing.Point(47, 122);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(406, 21);
            this.lblLine1.TabIndex = 4;
            this.lblLine1.Text = "------------------------------------------------------------------";
            // 
            // lblPathToSongs
            // 
            this.lblPathToSongs.AutoSize = true;
            this.lblPathToSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathToSongs.Location = new System.Drawing.Point(6, 104);
            this.lblPathToSongs.Name = "lblPathToSongs";
            this.lblPathToSongs.Size = new System.Drawing.Size(120, 21);
            this.lblPathToSongs.TabIndex = 3;
            this.lblPathToSongs.Text = "no path entered";
            // 
            // lblSongsDialog
            // 
            this.lblSongsDialog.AutoSize = true;
            this.lblSongsDialog.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSongsDialog.Location = new System.Drawing.Point(6, 21);
            this.lblSongsDialog.Name = "lblSongsDialog";
            this.lblSongsDialog.Size = new System.Drawing.Size(104, 21);
            this.lblSongsDialog.TabIndex = 1;
            this.lblSongsDialog.Text = "Path to songs";
            // 
            // btnSongsDialog
            // 
            this.btnSongsDialog.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSongsDialog.Location = new System.Drawing.Point(9, 51);
            this.btnSongsDialog.Name = "btnSongsDialog";
            this.btnSongsDialog.Size = new System.Drawing.Size(80, 50);
            this.btnSongsDialog.TabIndex = 2;
            this.btnSongsDialog.Text = "....";
            this.btnSongsDialog.UseVisualStyleBackColor = true;
            this.btnSongsDialog.Click += new System.EventHandler(this.btnSongsDialog_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(11, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 20;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Name = "Setup";
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.Setup_Load);
            this.pnlBackground.ResumeLayout(false);
            this.tabSetup.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.grpClearHistoricalPlaycount.ResumeLayout(false);
            this.grpClearHistoricalPlaycount.PerformLayout();
            this.grpSystemPassword.ResumeLayout(false);
            this.grpSystemPassword.PerformLayout();
            this.grpClear.ResumeLayout(false);
            this.grpClear.PerformLayout();
            this.grpMusicLibrary.ResumeLayout(false);
            this.grpLocationToFiles.ResumeLayout(false);
            this.grpLocationToFiles.PerformLayout();
            this.ResumeLayout(false);
            
        }
        #endregion Windows Form Designer generated code

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TabControl tabSetup;
        private System.Windows.Forms.TabPage tabGeneral;        
        private System.Windows.Forms.GroupBox grpLocationToFiles;        
        private System.Windows.Forms.Label lblPathToDJComments;
        private System.Windows.Forms.Button btnDJCommentsDialog;
        private System.Windows.Forms.Label lblDJComment;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblPathToSongs;        
        private System.Windows.Forms.Label lblSongsDialog;
        private System.Windows.Forms.Button btnSongsDialog;
        private System.Windows.Forms.GroupBox grpMusicLibrary;
        private System.Windows.Forms.Button btnViewBuildErrors;
        private System.Windows.Forms.Button btnBuildMusicCollection;
        private System.Windows.Forms.Button btnSave;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
        private System.Windows.Forms.GroupBox grpClear;
        private System.Windows.Forms.Button btnSubmit;       
        private System.Windows.Forms.GroupBox grpSystemPassword;
        private System.Windows.Forms.Label lblSystemPassword;
        private System.Windows.Forms.TextBox txtSystemPassword;
        private System.Windows.Forms.CheckBox chkClearDjComments;
        private System.Windows.Forms.GroupBox grpClearHistoricalPlaycount;
        private System.Windows.Forms.Button btnClearHistoricalPlaycount;
        private System.Windows.Forms.CheckBox chkClearHistoricalPlaycount;
    }
}
