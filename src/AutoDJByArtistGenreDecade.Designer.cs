namespace DjJoox
{
    partial class AutoDJByArtistGenreDecade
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
            this.btnBack = new System.Windows.Forms.Button();
            this.gcDecades = new DevExpress.XtraGrid.GridControl();
            this.gvDecades = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGenres = new DevExpress.XtraGrid.GridControl();
            this.gvGenres = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcArtists = new DevExpress.XtraGrid.GridControl();
            this.gvArtists = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acMessage = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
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
            this.pnlBackground.Controls.Add(this.btnSave);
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
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(912, 619);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 50);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 619);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 3;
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
            this.gcDecades.TabIndex = 2;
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
            this.gcGenres.TabIndex = 1;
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
            this.gcArtists.TabIndex = 0;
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
            // AutoDJByArtistGenreDecade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AutoDJByArtistGenreDecade";
            this.Text = "AutoDJByArtistGenreDecade";
            this.Load += new System.EventHandler(this.AutoDJByArtistGenreDecade_Load);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDecades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDecades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGenres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGenres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcArtists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArtists)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcArtists;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArtists;
        private DevExpress.XtraGrid.GridControl gcGenres;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGenres;
        private DevExpress.XtraGrid.GridControl gcDecades;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDecades;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private DevExpress.XtraBars.Alerter.AlertControl acMessage;
    }
}
