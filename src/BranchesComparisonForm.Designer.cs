namespace WICreator
{
    partial class BranchesComparisonForm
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.WITreeView = new Aga.Controls.Tree.TreeViewAdv();
            this.TreeColumn = new Aga.Controls.Tree.TreeColumn();
            this.WIIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.WIName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusText,
            this.StatusProgress});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 353);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(620, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusText
            // 
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(25, 17);
            this.StatusText.Text = "Idle";
            // 
            // StatusProgress
            // 
            this.StatusProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.StatusProgress.Name = "StatusProgress";
            this.StatusProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // WITreeView
            // 
            this.WITreeView.AllowColumnReorder = true;
            this.WITreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WITreeView.BackColor = System.Drawing.SystemColors.Window;
            this.WITreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WITreeView.Columns.Add(this.TreeColumn);
            this.WITreeView.DefaultToolTipProvider = null;
            this.WITreeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.WITreeView.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
            this.WITreeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.WITreeView.Location = new System.Drawing.Point(13, 13);
            this.WITreeView.Model = null;
            this.WITreeView.Name = "WITreeView";
            this.WITreeView.NodeControls.Add(this.WIIcon);
            this.WITreeView.NodeControls.Add(this.WIName);
            this.WITreeView.SelectedNode = null;
            this.WITreeView.ShowNodeToolTips = true;
            this.WITreeView.Size = new System.Drawing.Size(595, 337);
            this.WITreeView.TabIndex = 2;
            this.WITreeView.Text = "treeViewAdv1";
            this.WITreeView.UseColumns = true;
            this.WITreeView.Collapsing += new System.EventHandler<Aga.Controls.Tree.TreeViewAdvEventArgs>(this.WITreeView_Collapsing);
            this.WITreeView.Expanding += new System.EventHandler<Aga.Controls.Tree.TreeViewAdvEventArgs>(this.WITreeView_Expanding);
            // 
            // TreeColumn
            // 
            this.TreeColumn.Header = "Work Item";
            this.TreeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.TreeColumn.TooltipText = null;
            this.TreeColumn.Width = 250;
            // 
            // WIIcon
            // 
            this.WIIcon.DataPropertyName = "Image";
            this.WIIcon.LeftMargin = 1;
            this.WIIcon.ParentColumn = this.TreeColumn;
            // 
            // WIName
            // 
            this.WIName.DataPropertyName = "Text";
            this.WIName.EditEnabled = false;
            this.WIName.IncrementalSearchEnabled = true;
            this.WIName.LeftMargin = 3;
            this.WIName.ParentColumn = this.TreeColumn;
            this.WIName.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.WIName.UseCompatibleTextRendering = true;
            // 
            // BranchesComparisonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 375);
            this.Controls.Add(this.WITreeView);
            this.Controls.Add(this.statusStrip1);
            this.Name = "BranchesComparisonForm";
            this.ShowInTaskbar = false;
            this.Text = "Branches Comparison";
            this.Load += new System.EventHandler(this.BranchesComparisonForm_Load);
            this.Shown += new System.EventHandler(this.BranchesComparisonForm_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusText;
        private System.Windows.Forms.ToolStripProgressBar StatusProgress;
        private Aga.Controls.Tree.TreeViewAdv WITreeView;
        private Aga.Controls.Tree.TreeColumn TreeColumn;
        private Aga.Controls.Tree.NodeControls.NodeIcon WIIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox WIName;
    }
}
