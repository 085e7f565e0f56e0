namespace DjJoox
{
    partial class AddSongsToPlaylist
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
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnArtistGenreDecade = new System.Windows.Forms.Button();
            this.btnMostPopularSongs = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(16, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(200, 50);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select songs by artist";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.Location = new System.Drawing.Point(226, 12);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(200, 50);
            this.btnHistory.TabIndex = 1;
            this.btnHistory.Text = "From song history";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnArtistGenreDecade
            // 
            this.btnArtistGenreDecade.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArtistGenreDecade.Location = new System.Drawing.Point(16, 72);
            this.btnArtistGenreDecade.Name = "btnArtistGenreDecade";
            this.btnArtistGenreDecade.Size = new System.Drawing.Size(200, 50);
            this.btnArtistGenreDecade.TabIndex = 2;
            this.btnArtistGenreDecade.Text = "By artist, genre and decade";
            this.btnArtistGenreDecade.UseVisualStyleBackColor = true;
            this.btnArtistGenreDecade.Click += new System.EventHandler(this.btnArtistGenreDecade_Click);
            // 
            // btnMostPopularSongs
            // 
            this.btnMostPopularSongs.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMostPopularSongs.Location = new System.Drawing.Point(226, 72);
            this.btnMostPopularSongs.Name = "btnMostPopularSongs";
            this.btnMostPopularSongs.Size = new System.Drawing.Size(200, 50);
            this.btnMostPopularSongs.TabIndex = 3;
            this.btnMostPopularSongs.Text = "From most popular songs";
            this.btnMostPopularSongs.UseVisualStyleBackColor = true;
            this.btnMostPopularSongs.Click += new System.EventHandler(this.btnMostPopularSongs_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(3, 140);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // AddSongsToPlaylist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(442, 193);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnArtistGenreDecade);
            this.Controls.Add(this.btnMostPopularSongs);
            this.Controls.Add(this.btnBack);
            this.Name = "AddSongsToPlaylist";
            this.Text = "AddSongsToPlaylist";
            this.Load += new System.EventHandler(this.AddSongsToPlaylist_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Button btnArtistGenreDecade;
        private System.Windows.Forms.Button btnMostPopularSongs;
        private System.Windows.Forms.Button btnBack;
    }
}
