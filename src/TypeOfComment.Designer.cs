namespace DjJoox
{
    partial class TypeOfComment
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
            this.lblTypeOfComment = new System.Windows.Forms.Label();
            this.btnType = new System.Windows.Forms.Button();
            this.btnSpeak = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTypeOfComment
            // 
            this.lblTypeOfComment.AutoSize = true;
            this.lblTypeOfComment.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeOfComment.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeOfComment.Location = new System.Drawing.Point(12, 12);
            this.lblTypeOfComment.Name = "lblTypeOfComment";
            this.lblTypeOfComment.Size = new System.Drawing.Size(280, 21);
            this.lblTypeOfComment.TabIndex = 0;
            this.lblTypeOfComment.Text = "Add a comment to your dedication?";
            // 
            // btnType
            // 
            this.btnType.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnType.Location = new System.Drawing.Point(16, 48);
            this.btnType.Name = "btnType";
            this.btnType.Size = new System.Drawing.Size(150, 50);
            this.btnType.TabIndex = 1;
            this.btnType.Text = "Type a comment";
            this.btnType.UseVisualStyleBackColor = true;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // btnSpeak
            // 
            this.btnSpeak.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeak.Location = new System.Drawing.Point(176, 48);
            this.btnSpeak.Name = "btnSpeak";
            this.btnSpeak.Size = new System.Drawing.Size(150, 50);
            this.btnSpeak.TabIndex = 2;
            this.btnSpeak.Text = "Record a comment";
            this.btnSpeak.UseVisualStyleBackColor = true;
            this.btnSpeak.Click += new System.EventHandler(this.btnSpeak_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(3, 116);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(120, 50);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "No comment";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // TypeOfComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(342, 169);
            this.Controls.Add(this.lblTypeOfComment);
            this.Controls.Add(this.btnType);
            this.Controls.Add(this.btnSpeak);
            this.Controls.Add(this.btnBack);
            this.Name = "TypeOfComment";
            this.Text = "TypeOfComment";
            this.Load += new System.EventHandler(this.TypeOfComment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTypeOfComment;
        private System.Windows.Forms.Button btnType;
        private System.Windows.Forms.Button btnSpeak;
        private System.Windows.Forms.Button btnBack;
    }
}
