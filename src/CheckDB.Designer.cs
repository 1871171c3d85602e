namespace WICreator
{
    partial class CheckDB
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_StatusStrip = new System.Windows.Forms.StatusStrip();
            this.m_StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_Output = new System.Windows.Forms.TextBox();
            this.m_Progress = new System.Windows.Forms.ProgressBar();
            this.m_Go = new System.Windows.Forms.Button();
            this.m_AutoFix = new System.Windows.Forms.CheckBox();
            this.m_StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_StatusStrip
            // 
            this.m_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_StatusText});
            this.m_StatusStrip.Location = new System.Drawing.Point(0, 276);
            this.m_StatusStrip.Name = "m_StatusStrip";
            this.m_StatusStrip.Size = new System.Drawing.Size(618, 22);
            this.m_StatusStrip.TabIndex = 0;
            this.m_StatusStrip.Text = "statusStrip1";
            // 
            // m_StatusText
            // 
            this.m_StatusText.AutoSize = false;
            this.m_StatusText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_StatusText.Name = "m_StatusText";
            this.m_StatusText.Size = new System.Drawing.Size(350, 17);
            this.m_StatusText.Text = "Idle.";
            this.m_StatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_Output
            // 
            this.m_Output.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Output.Location = new System.Drawing.Point(12, 41);
            this.m_Output.Multiline = true;
            this.m_Output.Name = "m_Output";
            this.m_Output.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_Output.Size = new System.Drawing.Size(594, 231);
            this.m_Output.TabIndex = 1;
            // 
            // m_Progress
            // 
            this.m_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Progress.Location = new System.Drawing.Point(406, 280);
            this.m_Progress.Name = "m_Progress";
            this.m_Progress.Size = new System.Drawing.Size(191, 16);
            this.m_Progress.TabIndex = 2;
            // 
            // m_Go
            // 
            this.m_Go.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Go.Location = new System.Drawing.Point(531, 11);
            this.m_Go.Name = "m_Go";
            this.m_Go.Size = new System.Drawing.Size(75, 23);
            this.m_Go.TabIndex = 5;
            this.m_Go.Text = "Go !";
            this.m_Go.UseVisualStyleBackColor = true;
            this.m_Go.Click += new System.EventHandler(this.m_Go_Click);
            // 
            // m_AutoFix
            // 
            this.m_AutoFix.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_AutoFix.Location = new System.Drawing.Point(12, 12);
            this.m_AutoFix.Name = "m_AutoFix";
            this.m_AutoFix.Size = new System.Drawing.Size(132, 23);
            this.m_AutoFix.TabIndex = 6;
            this.m_AutoFix.Text = "Auto fix errors";
            this.m_AutoFix.UseVisualStyleBackColor = true;
            // 
            // CheckDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 298);
            this.Controls.Add(this.m_AutoFix);
            this.Controls.Add(this.m_Go);
            this.Controls.Add(this.m_Progress);
            this.Controls.Add(this.m_Output);
            this.Controls.Add(this.m_StatusStrip);
            this.Name = "CheckDB";
            this.Text = "CheckDB";
            this.Load += new System.EventHandler(this.CheckDB_Load);
            this.m_StatusStrip.ResumeLayout(false);
            this.m_StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip m_StatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel m_StatusText;
        private System.Windows.Forms.TextBox m_Output;
        private System.Windows.Forms.ProgressBar m_Progress;
        private System.Windows.Forms.Button m_Go;
        private System.Windows.Forms.CheckBox m_AutoFix;
    }
}
