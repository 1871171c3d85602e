namespace WICreator
{
    partial class SelectServer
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
            this.m_URL = new System.Windows.Forms.TextBox();
            this.m_Select = new System.Windows.Forms.Button();
            this.m_Refresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_URL
            // 
            this.m_URL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_URL.Location = new System.Drawing.Point(13, 13);
            this.m_URL.Name = "m_URL";
            this.m_URL.Size = new System.Drawing.Size(232, 20);
            this.m_URL.TabIndex = 0;
            this.m_URL.TextChanged += new System.EventHandler(this.URLChanged);
            // 
            // m_Select
            // 
            this.m_Select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_Select.Location = new System.Drawing.Point(282, 11);
            this.m_Select.Name = "m_Select";
            this.m_Select.Size = new System.Drawing.Size(75, 23);
            this.m_Select.TabIndex = 2;
            this.m_Select.Text = "&Select";
            this.m_Select.UseVisualStyleBackColor = true;
            // 
            // m_Refresh
            // 
            this.m_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Refresh.Image = global::WICreator.Properties.Resources.RefreshBtn;
            this.m_Refresh.Location = new System.Drawing.Point(251, 11);
            this.m_Refresh.Name = "m_Refresh";
            this.m_Refresh.Size = new System.Drawing.Size(25, 23);
            this.m_Refresh.TabIndex = 1;
            this.m_Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.m_Refresh.UseVisualStyleBackColor = true;
            this.m_Refresh.Click += new System.EventHandler(this.m_Refresh_Click);
            // 
            // SelectServer
            // 
            this.AcceptButton = this.m_Select;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 47);
            this.Controls.Add(this.m_Refresh);
            this.Controls.Add(this.m_Select);
            this.Controls.Add(this.m_URL);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 74);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(343, 74);
            this.Name = "SelectServer";
            this.ShowIcon = false;
            this.Text = "Select the Work Item Network Solver Server";
            this.Shown += new System.EventHandler(this.SelectServer_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_Select;
        public System.Windows.Forms.TextBox m_URL;
        private System.Windows.Forms.Button m_Refresh;
    }
}
