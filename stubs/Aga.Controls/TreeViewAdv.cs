// Stand-in for the TreeViewAdv multi-column tree control: a TreeView that draws its own rows. The
// first row shows the column headers; each other row shows one node of the model, each column
// holding the values of the node controls placed in it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class Node
    {
        public Node()
        {
            Nodes = new NodeCollection(this);
        }

        public string Text { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public Collection<Node> Nodes { get; }
        internal Node Parent { get; private set; }
        internal TreeModel Model { get; set; }

        private class NodeCollection : Collection<Node>
        {
            private Node m_Owner;

            public NodeCollection(Node owner) { m_Owner = owner; }

            /// <summary>
            /// Only inserts reach the model here. Removing, replacing or clearing nodes raises
            /// nothing, so their rows stay, whereas Aga's TreeModel reports removals through
            /// NodesRemoved.
            /// </summary>
            protected override void InsertItem(int index, Node item)
            {
                base.InsertItem(index, item);
                item.Parent = m_Owner;
                Node root = m_Owner;
                while (root.Parent != null)
                    root = root.Parent;
                if (root.Model != null)
                    root.Model.OnNodeInserted(item);
            }
        }
    }

    public class TreeModel
    {
        private Node m_Root = new Node();

        public TreeModel() { m_Root.Model = this; }

        public Collection<Node> Nodes { get { return m_Root.Nodes; } }

        internal event Action<Node> NodeInserted;

        internal void OnNodeInserted(Node node)
        {
            if (NodeInserted != null)
                NodeInserted(node);
        }
    }

    [Flags]
    public enum GridLineStyle { None = 0, Horizontal = 1, Vertical = 2 }

    public class TreeColumn
    {
        public TreeColumn() { }
        public TreeColumn(string header, int width) { Header = header; Width = width; }
        public string Header { get; set; }
        public int Width { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
    }

    /// <summary>
    /// Aga's arguments carry a TreeNodeAdv; this stub passes a WinForms TreeNode.
    /// </summary>
    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeViewAdvEventArgs(TreeNode node) { Node = node; }
        /// <summary>
        /// The row; its Tag is the model's Node.
        /// </summary>
        public TreeNode Node { get; }
    }

    /// <summary>
    /// Derives from the WinForms TreeView, unlike Aga's TreeViewAdv, which is its own Control.
    /// Inherited TreeView members therefore also work on this stub.
    /// </summary>
    public class TreeViewAdv : TreeView
    {
        private TreeModel m_Model;
        private Dictionary<Node, TreeNode> m_Rows = new Dictionary<Node, TreeNode>();

        public TreeViewAdv()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            Columns = new List<TreeColumn>();
            NodeControls = new List<NodeControl>();
            // This blank row is drawn as the column header. The Model setter keeps it as row 0, so
            // every model row sits below it. The real TreeViewAdv draws its header outside the
            // rows.
            Nodes.Add(new TreeNode());
        }

        public List<TreeColumn> Columns { get; }
        public List<NodeControl> NodeControls { get; }
        public bool UseColumns { get; set; }
        public bool AllowColumnReorder { get; set; }
        public object DefaultToolTipProvider { get; set; }
        public Color DragDropMarkColor { get; set; }
        public GridLineStyle GridLineStyle { get; set; }

        /// <summary>
        /// Raised before a node collapses or expands; the rows then show the values as the handler
        /// left them.
        /// </summary>
        public event EventHandler<TreeViewAdvEventArgs> Collapsing;
        public event EventHandler<TreeViewAdvEventArgs> Expanding;

        public TreeModel Model
        {
            get { return m_Model; }
            set
            {
                if (m_Model != null)
                    m_Model.NodeInserted -= AddRow;
                m_Model = value;
                m_Rows.Clear();
                while (Nodes.Count > 1)
                    Nodes.RemoveAt(1);
                if (m_Model != null)
                {
                    m_Model.NodeInserted += AddRow;
                    foreach (Node node in m_Model.Nodes)
                        AddRow(node);
                }
            }
        }

        private void AddRow(Node node)
        {
            TreeNode parent;
            TreeNode row = new TreeNode();
            row.Tag = node;
            (m_Rows.TryGetValue(node.Parent, out parent) ? parent.Nodes : Nodes).Add(row);
            m_Rows[node] = row;
            foreach (Node child in node.Nodes)
                AddRow(child);
        }

        /// <summary>
        /// Repaints every row, so that values changed in the nodes show.
        /// </summary>
        public new void Update()
        {
            Invalidate();
            base.Update();
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            if (Collapsing != null)
                Collapsing(this, new TreeViewAdvEventArgs(e.Node));
            base.OnBeforeCollapse(e);
            Invalidate();
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (Expanding != null)
                Expanding(this, new TreeViewAdvEventArgs(e.Node));
            base.OnBeforeExpand(e);
            Invalidate();
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle row = new Rectangle(0, e.Bounds.Y, ClientSize.Width, e.Bounds.Height);
            Node node = e.Node.Tag as Node;
            bool selected = node != null && (e.State & TreeNodeStates.Selected) != 0;
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : node == null ? SystemColors.Control : BackColor))
                e.Graphics.FillRectangle(back, row);

            int x = 0;
            foreach (TreeColumn column in Columns)
            {
                Rectangle cell = new Rectangle(x, row.Y, column.Width, row.Height);
                if (node == null)
                {
                    TextRenderer.DrawText(e.Graphics, column.Header, Font, cell, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                else
                {
                    int left = x;
                    if (column == Columns[0])
                        left += DrawGlyph(e.Graphics, e.Node, row, fore);
                    foreach (NodeControl control in NodeControls)
                    {
                        if (control.ParentColumn == column)
                            left = control.Draw(e.Graphics, node, new Rectangle(left, row.Y, cell.Right - left, row.Height), Font, fore);
                    }
                }
                x += column.Width;
                if ((GridLineStyle & GridLineStyle.Vertical) != 0)
                    e.Graphics.DrawLine(SystemPens.ControlDark, x - 1, row.Top, x - 1, row.Bottom);
            }
            if ((GridLineStyle & GridLineStyle.Horizontal) != 0)
                e.Graphics.DrawLine(SystemPens.ControlDark, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
        }

        /// <summary>
        /// Draws the expand box of a row that has children and gives the indent of its first column.
        /// </summary>
        private int DrawGlyph(Graphics g, TreeNode row, Rectangle bounds, Color fore)
        {
            int left = row.Level * Indent;
            if (row.Nodes.Count > 0)
            {
                int y = bounds.Y + bounds.Height / 2;
                using (Pen pen = new Pen(fore))
                {
                    g.DrawRectangle(pen, left + 4, y - 4, 8, 8);
                    g.DrawLine(pen, left + 6, y, left + 10, y);
                    if (!row.IsExpanded)
                        g.DrawLine(pen, left + 8, y - 2, left + 8, y + 2);
                }
            }
            return left + 16;
        }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    public class NodeControl
    {
        public string DataPropertyName { get; set; }
        public TreeColumn ParentColumn { get; set; }
        public int LeftMargin { get; set; }
        // Kept as the forms set them; the stand-in neither edits nor searches.
        public TreeViewAdv Parent { get; set; }
        public bool EditEnabled { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public bool IncrementalSearchEnabled { get; set; }
        public StringTrimming Trimming { get; set; }

        /// <summary>
        /// Draws the value of the node's property or field named DataPropertyName at the left of
        /// cell, and gives where the next control of the column starts.
        /// </summary>
        internal int Draw(Graphics g, Node node, Rectangle cell, Font font, Color fore)
        {
            Type type = node.GetType();
            var property = type.GetProperty(DataPropertyName);
            var field = type.GetField(DataPropertyName);
            object value = property != null ? property.GetValue(node) : field != null ? field.GetValue(node) : null;

            int left = cell.Left + LeftMargin;
            Image image = value as Image;
            if (image != null)
            {
                g.DrawImage(image, left, cell.Top + (cell.Height - image.Height) / 2, image.Width, image.Height);
                return left + image.Width;
            }
            string text = Convert.ToString(value);
            TextRenderer.DrawText(g, text, font, new Rectangle(left, cell.Top, Math.Max(0, cell.Right - left), cell.Height), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            return left + TextRenderer.MeasureText(g, text, font).Width;
        }
    }

    public class NodeIcon : NodeControl
    {
    }

    public class NodeTextBox : NodeControl
    {
    }

    public class NodeComboBox : NodeControl
    {
        public NodeComboBox() { DropDownItems = new List<object>(); }
        /// <summary>
        /// The list is only stored. This stub never edits, so the items are never offered, unlike
        /// Aga's NodeComboBox, which shows them in its edit drop-down.
        /// </summary>
        public List<object> DropDownItems { get; }
    }
}
