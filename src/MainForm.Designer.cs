namespace WICreator
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.TreeIL = new System.Windows.Forms.ImageList(this.components);
            this.m_ServerLabel = new System.Windows.Forms.Label();
            this.m_Server = new System.Windows.Forms.ComboBox();
            this.m_Connect = new System.Windows.Forms.Button();
            this.m_NetServer = new System.Windows.Forms.Button();
            this.m_ProjectLabel = new System.Windows.Forms.Label();
            this.m_Project = new System.Windows.Forms.ComboBox();
            this.m_Filter = new System.Windows.Forms.Button();
            this.m_CheckDB = new System.Windows.Forms.Button();
            this.m_Tree = new System.Windows.Forms.TreeView();
            this.m_Branches = new System.Windows.Forms.ListView();
            this.m_FromLabel = new System.Windows.Forms.Label();
            this.m_From = new System.Windows.Forms.DateTimePicker();
            this.m_ToLabel = new System.Windows.Forms.Label();
            this.m_To = new System.Windows.Forms.DateTimePicker();
            this.m_Compare = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TreeIL
            // 
            this.TreeIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.TreeIL.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // m_ServerLabel
            // 
            this.m_ServerLabel.Location = new System.Drawing.Point(12, 15);
            this.m_ServerLabel.Name = "m_ServerLabel";
            this.m_ServerLabel.Size = new System.Drawing.Size(52, 13);
            this.m_ServerLabel.Text = "Server:";
            // 
            // m_Server
            // 
            this.m_Server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Server.Location = new System.Drawing.Point(70, 12);
            this.m_Server.Name = "m_Server";
            this.m_Server.Size = new System.Drawing.Size(436, 21);
            this.m_Server.TabIndex = 0;
            // 
            // m_Connect
            // 
            this.m_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Connect.Location = new System.Drawing.Point(512, 10);
            this.m_Connect.Name = "m_Connect";
            this.m_Connect.Size = new System.Drawing.Size(90, 23);
            this.m_Connect.TabIndex = 1;
            this.m_Connect.Text = "&Connect";
            this.m_Connect.UseVisualStyleBackColor = true;
            this.m_Connect.Click += new System.EventHandler(this.m_Connect_Click);
            // 
            // m_NetServer
            // 
            this.m_NetServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_NetServer.Location = new System.Drawing.Point(608, 10);
            this.m_NetServer.Name = "m_NetServer";
            this.m_NetServer.Size = new System.Drawing.Size(140, 23);
            this.m_NetServer.TabIndex = 2;
            this.m_NetServer.Text = "&Network server...";
            this.m_NetServer.UseVisualStyleBackColor = true;
            this.m_NetServer.Click += new System.EventHandler(this.m_NetServer_Click);
            // 
            // m_ProjectLabel
            // 
            this.m_ProjectLabel.Location = new System.Drawing.Point(12, 44);
            this.m_ProjectLabel.Name = "m_ProjectLabel";
            this.m_ProjectLabel.Size = new System.Drawing.Size(52, 13);
            this.m_ProjectLabel.Text = "Project:";
            // 
            // m_Project
            // 
            this.m_Project.DisplayMember = "Name";
            this.m_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_Project.Location = new System.Drawing.Point(70, 41);
            this.m_Project.Name = "m_Project";
            this.m_Project.Size = new System.Drawing.Size(200, 21);
            this.m_Project.TabIndex = 3;
            this.m_Project.SelectedIndexChanged += new System.EventHandler(this.m_Project_SelectedIndexChanged);
            // 
            // m_Filter
            // 
            this.m_Filter.Enabled = false;
            this.m_Filter.Location = new System.Drawing.Point(276, 39);
            this.m_Filter.Name = "m_Filter";
            this.m_Filter.Size = new System.Drawing.Size(90, 23);
            this.m_Filter.TabIndex = 4;
            this.m_Filter.Text = "Filter";
            this.m_Filter.UseVisualStyleBackColor = true;
            this.m_Filter.Click += new System.EventHandler(this.m_Filter_Click);
            // 
            // m_CheckDB
            // 
            this.m_CheckDB.Enabled = false;
            this.m_CheckDB.Location = new System.Drawing.Point(372, 39);
            this.m_CheckDB.Name = "m_CheckDB";
            this.m_CheckDB.Size = new System.Drawing.Size(120, 23);
            this.m_CheckDB.TabIndex = 5;
            this.m_CheckDB.Text = "Check &database...";
            this.m_CheckDB.UseVisualStyleBackColor = true;
            this.m_CheckDB.Click += new System.EventHandler(this.m_CheckDB_Click);
            // 
            // m_Tree
            // 
            this.m_Tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Tree.ImageList = this.TreeIL;
            this.m_Tree.Location = new System.Drawing.Point(12, 70);
            this.m_Tree.Name = "m_Tree";
            this.m_Tree.Size = new System.Drawing.Size(480, 398);
            this.m_Tree.TabIndex = 6;
            // 
            // m_Branches
            // 
            this.m_Branches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Branches.CheckBoxes = true;
            this.m_Branches.Location = new System.Drawing.Point(498, 70);
            this.m_Branches.Name = "m_Branches";
            this.m_Branches.Size = new System.Drawing.Size(250, 314);
            this.m_Branches.TabIndex = 7;
            this.m_Branches.View = System.Windows.Forms.View.List;
            // 
            // m_FromLabel
            // 
            this.m_FromLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_FromLabel.Location = new System.Drawing.Point(498, 394);
            this.m_FromLabel.Name = "m_FromLabel";
            this.m_FromLabel.Size = new System.Drawing.Size(40, 13);
            this.m_FromLabel.Text = "From:";
            // 
            // m_From
            // 
            this.m_From.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_From.Location = new System.Drawing.Point(544, 390);
            this.m_From.Name = "m_From";
            this.m_From.Size = new System.Drawing.Size(204, 20);
            this.m_From.TabIndex = 8;
            // 
            // m_ToLabel
            // 
            this.m_ToLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ToLabel.Location = new System.Drawing.Point(498, 420);
            this.m_ToLabel.Name = "m_ToLabel";
            this.m_ToLabel.Size = new System.Drawing.Size(40, 13);
            this.m_ToLabel.Text = "To:";
            // 
            // m_To
            // 
            this.m_To.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_To.Location = new System.Drawing.Point(544, 416);
            this.m_To.Name = "m_To";
            this.m_To.Size = new System.Drawing.Size(204, 20);
            this.m_To.TabIndex = 9;
            // 
            // m_Compare
            // 
            this.m_Compare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Compare.Enabled = false;
            this.m_Compare.Location = new System.Drawing.Point(608, 445);
            this.m_Compare.Name = "m_Compare";
            this.m_Compare.Size = new System.Drawing.Size(140, 23);
            this.m_Compare.TabIndex = 10;
            this.m_Compare.Text = "Co&mpare branches...";
            this.m_Compare.UseVisualStyleBackColor = true;
            this.m_Compare.Click += new System.EventHandler(this.m_Compare_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.m_Connect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.m_Compare);
            this.Controls.Add(this.m_To);
            this.Controls.Add(this.m_ToLabel);
            this.Controls.Add(this.m_From);
            this.Controls.Add(this.m_FromLabel);
            this.Controls.Add(this.m_Branches);
            this.Controls.Add(this.m_Tree);
            this.Controls.Add(this.m_CheckDB);
            this.Controls.Add(this.m_Filter);
            this.Controls.Add(this.m_Project);
            this.Controls.Add(this.m_ProjectLabel);
            this.Controls.Add(this.m_NetServer);
            this.Controls.Add(this.m_Connect);
            this.Controls.Add(this.m_Server);
            this.Controls.Add(this.m_ServerLabel);
            this.Name = "MainForm";
            this.Text = "Work Item Creator";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ImageList TreeIL;
        private System.Windows.Forms.Label m_ServerLabel;
        private System.Windows.Forms.ComboBox m_Server;
        private System.Windows.Forms.Button m_Connect;
        private System.Windows.Forms.Button m_NetServer;
        private System.Windows.Forms.Label m_ProjectLabel;
        private System.Windows.Forms.ComboBox m_Project;
        private System.Windows.Forms.Button m_Filter;
        private System.Windows.Forms.Button m_CheckDB;
        private System.Windows.Forms.TreeView m_Tree;
        private System.Windows.Forms.ListView m_Branches;
        private System.Windows.Forms.Label m_FromLabel;
        private System.Windows.Forms.DateTimePicker m_From;
        private System.Windows.Forms.Label m_ToLabel;
        private System.Windows.Forms.DateTimePicker m_To;
        private System.Windows.Forms.Button m_Compare;
    }
}
