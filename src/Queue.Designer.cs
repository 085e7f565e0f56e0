namespace DjJoox
{
    partial class Queue
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlBackground;
        private DevExpress.XtraGrid.GridControl gcQueue;
        private DevExpress.XtraGrid.Views.Grid.GridView gvQueue;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnClearQueue;
        private System.Windows.Forms.Button btnShuffleQueue;
        private System.Windows.Forms.Button btnRemoveSongFromQueue;
        private System.Windows.Forms.Button btnPlayNow;
        private System.Windows.Forms.Button btnMoveSongToTopOfQueue;
        private System.Windows.Forms.Button btnMoveSongUpInQueue;
        private System.Windows.Forms.Button btnMoveSongDownInQueue;
        private System.Windows.Forms.Label lblTimeRemainingInQueue;
        private System.Windows.Forms.Label lblSongsInQueue;
        private System.Windows.Forms.Label lblSongsRemaining;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblTimeRemainingInQueue = new System.Windows.Forms.Label();
            this.lblSongsInQueue = new System.Windows.Forms.Label();
            this.lblSongsRemaining = new System.Windows.Forms.Label();
            this.btnClearQueue = new System.Windows.Forms.Button();
            this.btnShuffleQueue = new System.Windows.Forms.Button();
            this.btnRemoveSongFromQueue = new System.Windows.Forms.Button();
            this.btnPlayNow = new System.Windows.Forms.Button();
            this.btnMoveSongToTopOfQueue = new System.Windows.Forms.Button();
            this.btnMoveSongUpInQueue = new System.Windows.Forms.Button();
            this.btnMoveSongDownInQueue = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.gcQueue = new DevExpress.XtraGrid.GridControl();
            this.gvQueue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueue)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.lblTimeRemainingInQueue);
            this.pnlBackground.Controls.Add(this.lblSongsInQueue);
            this.pnlBackground.Controls.Add(this.lblSongsRemaining);
            this.pnlBackground.Controls.Add(this.btnClearQueue);
            this.pnlBackground.Controls.Add(this.btnShuffleQueue);
            this.pnlBackground.Controls.Add(this.btnRemoveSongFromQueue);
            this.pnlBackground.Controls.Add(this.btnPlayNow);
            this.pnlBackground.Controls.Add(this.btnMoveSongToTopOfQueue);
            this.pnlBackground.Controls.Add(this.btnMoveSongUpInQueue);
            this.pnlBackground.Controls.Add(this.btnMoveSongDownInQueue);
            this.pnlBackground.Controls.Add(this.btnBack);
            this.pnlBackground.Controls.Add(this.gcQueue);
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1006, 680);
            this.pnlBackground.TabIndex = 0;
            // 
            // lblTimeRemainingInQueue
            // 
            this.lblTimeRemainingInQueue.AutoSize = true;
            this.lblTimeRemainingInQueue.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemainingInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeRemainingInQueue.Location = new System.Drawing.Point(271, 646);
            this.lblTimeRemainingInQueue.Name = "lblTimeRemainingInQueue";
            this.lblTimeRemainingInQueue.Size = new System.Drawing.Size(70, 21);
            this.lblTimeRemainingInQueue.TabIndex = 4;
            this.lblTimeRemainingInQueue.Text = "00:00:00";
            // 
            // lblSongsInQueue
            // 
            this.lblSongsInQueue.AutoSize = true;
            this.lblSongsInQueue.BackColor = System.Drawing.Color.Transparent;
            this.lblSongsInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSongsInQueue.Location = new System.Drawing.Point(242, 646);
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
            this.lblSongsRemaining.Location = new System.Drawing.Point(96, 646);
            this.lblSongsRemaining.Name = "lblSongsRemaining";
            this.lblSongsRemaining.Size = new System.Drawing.Size(120, 21);
            this.lblSongsRemaining.TabIndex = 2;
            this.lblSongsRemaining.Text = "Songs in Queue";
            // 
            // btnClearQueue
            // 
            this.btnClearQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearQueue.Location = new System.Drawing.Point(915, 617);
            this.btnClearQueue.Name = "btnClearQueue";
            this.btnClearQueue.Size = new System.Drawing.Size(80, 50);
            this.btnClearQueue.TabIndex = 10;
            this.btnClearQueue.Text = "Clear queue";
            this.btnClearQueue.UseVisualStyleBackColor = true;
            this.btnClearQueue.Click += new System.EventHandler(this.btnClearQueue_Click);
            // 
            // btnShuffleQueue
            // 
            this.btnShuffleQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShuffleQueue.Location = new System.Drawing.Point(731, 617);
            this.btnShuffleQueue.Name = "btnShuffleQueue";
            this.btnShuffleQueue.Size = new System.Drawing.Size(80, 50);
            this.btnShuffleQueue.TabIndex = 8;
            this.btnShuffleQueue.Text = "Shuffle queue";
            this.btnShuffleQueue.UseVisualStyleBackColor = true;
            this.btnShuffleQueue.Click += new System.EventHandler(this.btnShuffleQueue_Click);
            // 
            // btnRemoveSongFromQueue
            // 
            this.btnRemoveSongFromQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveSongFromQueue.Location = new System.Drawing.Point(823, 617);
            this.btnRemoveSongFromQueue.Name = "btnRemoveSongFromQueue";
            this.btnRemoveSongFromQueue.Size = new System.Drawing.Size(80, 50);
            this.btnRemoveSongFromQueue.TabIndex = 9;
            this.btnRemoveSongFromQueue.Text = "Remove song";
            this.btnRemoveSongFromQueue.UseVisualStyleBackColor = true;
            this.btnRemoveSongFromQueue.Click += new System.EventHandler(this.btnRemoveSongFromQueue_Click);
            // 
            // btnPlayNow
            // 
            this.btnPlayNow.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayNow.Location = new System.Drawing.Point(639, 617);
            this.btnPlayNow.Name = "btnPlayNow";
            this.btnPlayNow.Size = new System.Drawing.Size(80, 50);
            this.btnPlayNow.TabIndex = 8;
            this.btnPlayNow.Text = "Play now!";
            this.btnPlayNow.UseVisualStyleBackColor = true;
            this.btnPlayNow.Click += new System.EventHandler(this.btnPlayNow_Click);
            // 
            // btnMoveSongToTopOfQueue
            // 
            this.btnMoveSongToTopOfQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongToTopOfQueue.Location = new System.Drawing.Point(547, 617);
            this.btnMoveSongToTopOfQueue.Name = "btnMoveSongToTopOfQueue";
            this.btnMoveSongToTopOfQueue.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongToTopOfQueue.TabIndex = 7;
            this.btnMoveSongToTopOfQueue.Text = "Move to top";
            this.btnMoveSongToTopOfQueue.UseVisualStyleBackColor = true;
            this.btnMoveSongToTopOfQueue.Click += new System.EventHandler(this.btnMoveSongToTopOfQueue_Click);
            // 
            // btnMoveSongUpInQueue
            // 
            this.btnMoveSongUpInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongUpInQueue.Location = new System.Drawing.Point(455, 617);
            this.btnMoveSongUpInQueue.Name = "btnMoveSongUpInQueue";
            this.btnMoveSongUpInQueue.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongUpInQueue.TabIndex = 6;
            this.btnMoveSongUpInQueue.Text = "Move up";
            this.btnMoveSongUpInQueue.UseVisualStyleBackColor = true;
            this.btnMoveSongUpInQueue.Click += new System.EventHandler(this.btnMoveSongUpInQueue_Click);
            // 
            // btnMoveSongDownInQueue
            // 
            this.btnMoveSongDownInQueue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSongDownInQueue.Location = new System.Drawing.Point(363, 617);
            this.btnMoveSongDownInQueue.Name = "btnMoveSongDownInQueue";
            this.btnMoveSongDownInQueue.Size = new System.Drawing.Size(80, 50);
            this.btnMoveSongDownInQueue.TabIndex = 5;
            this.btnMoveSongDownInQueue.Text = "Move down";
            this.btnMoveSongDownInQueue.UseVisualStyleBackColor = true;
            this.btnMoveSongDownInQueue.Click += new System.EventHandler(this.btnMoveSongDownInQueue_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(10, 617);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 50);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gcQueue
            // 
            this.gcQueue.Font = new System.Drawing.Font("Garamond", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcQueue.Location = new System.Drawing.Point(10, 11);
            this.gcQueue.MainView = this.gvQueue;
            this.gcQueue.Name = "gcQueue";
            this.gcQueue.Size = new System.Drawing.Size(985, 600);
            this.gcQueue.TabIndex = 0;
            this.gcQueue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvQueue});
            // 
            // gvQueue
            // 
            this.gvQueue.GridControl = this.gcQueue;
            this.gvQueue.Name = "gvQueue";
            this.gvQueue.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvQueue_RowClick);
            this.gvQueue.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvQueue_CustomDrawRowIndicator);
            this.gvQueue.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvQueue_CustomDrawCell);
            this.gvQueue.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvQueue_CustomColumnDisplayText);
            // 
            // Queue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Queue";
            this.Text = "Queue";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Queue_FormClosed);
            this.Load += new System.EventHandler(this.Queue_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueue)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
