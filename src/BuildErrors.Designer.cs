namespace DjJoox
{
    partial class BuildErrors
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnExportGrid = new System.Windows.Forms.Button();
            this.lblNumberOfErrors = new System.Windows.Forms.Label();
            this.lblErrors = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcBuildErrors = new DevExpress.XtraGrid.GridControl();
            this.gvBuildErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcBuildErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBuildErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.btnExportGrid);
            this.pnlBackground.Controls.Add(this.lblNumberOfErrors);
            this.pnlBackground.Controls.Add(this.lblErrors);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcBuildErrors);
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
            this.btnExportGrid.TabIndex = 2;
            this.btnExportGrid.Text = "Export";
            this.btnExportGrid.UseVisualStyleBackColor = true;
            this.btnExportGrid.Click += new System.EventHandler(this.btnExportGrid_Click);
            // 
            // lblNumberOfErrors
            // 
            this.lblNumberOfErrors.AutoSize = true;
            this.lblNumberOfErrors.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfErrors.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfErrors.Location = new System.Drawing.Point(300, 647);
            this.lblNumberOfErrors.Name = "lblNumberOfErrors";
            this.lblNumberOfErrors.Size = new System.Drawing.Size(19, 21);
            this.lblNumberOfErrors.TabIndex = 3;
            this.lblNumberOfErrors.Text = "0";
            // 
            // lblErrors
            // 
            this.lblErrors.AutoSize = true;
            this.lblErrors.BackColor = System.Drawing.Color.Transparent;
            this.lblErrors.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrors.Location = new System.Drawing.Point(146, 647);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(135, 21);
            this.lblErrors.TabIndex = 2;
            this.lblErrors.Text = "Number of Errors:";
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
            // gcBuildErrors
            // 
            this.gcBuildErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcBuildErrors.Location = new System.Drawing.Point(10, 11);
            this.gcBuildErrors.MainView = this.gvBuildErrors;
            this.gcBuildErrors.Name = "gcBuildErrors";
            this.gcBuildErrors.Size = new System.Drawing.Size(985, 600);
            this.gcBuildErrors.TabIndex = 0;
            this.gcBuildErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBuildErrors});
            // 
            // gvBuildErrors
            // 
            this.gvBuildErrors.GridControl = this.gcBuildErrors;
            this.gvBuildErrors.Name = "gvBuildErrors";
            this.gvBuildErrors.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvBuildErrors_CustomDrawRowIndicator);
            this.gvBuildErrors.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvBuildErrors_CustomDrawCell);
            this.gvBuildErrors.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvBuildErrors_CustomColumnDisplayText);
            this.gvBuildErrors.Click += new System.EventHandler(this.gvBuildErrors_Click);
            // 
            // BuildErrors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BuildErrors";
            this.Text = "BuildErrors";
            this.Load += new System.EventHandler(this.BuildErrors_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcBuildErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBuildErrors)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcBuildErrors;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBuildErrors;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Label lblNumberOfErrors;
        private System.Windows.Forms.Button btnExportGrid;


    }
}
