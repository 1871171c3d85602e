/*
 * Shows, for the work items linked to changesets in a chosen date range, which of up to twenty
 * checked version-control branches each item reached, as a tree with one combo-box column per
 * branch. The constructor adds a column per checked branch and binds it to one of the WIBranch
 * fields of WINode. When the form is first shown, it fetches each branch's history, walks every
 * changeset's work items and threads each item with its parent chain into the tree, marking the
 * current branch "Yes". A last bottom-up pass turns parents whose children disagree into
 * "Partially", and the expand and collapse handlers switch a parent between its own value and that
 * summary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using WIManager;

namespace WICreator
{
    public partial class BranchesComparisonForm : Form
    {
        #region internal class BranchInfo
        /// <summary>
        /// m_ColumnID is 1-based, so the WINode slot for a branch is m_ColumnID - 1;
        /// m_ChangesetList stays null until the Shown handler fills it.
        /// </summary>
        private class BranchInfo
        {
            public string m_Path;
            public Changeset[] m_ChangesetList;
            public int m_ColumnID;

            public BranchInfo(string path, int columnid)
            {
                m_Path = path;
                m_ColumnID = columnid;
            }
        }
        #endregion

        #region internal class WINode
        /// <summary>
        /// Each WIBranchN field is what column N displays. The WIBranches array keeps the node's
        /// own per-branch value, so a parent's displayed "Partially" can be swapped back for its
        /// own "Yes" or "No".
        /// </summary>
        private class WINode : Node
        {
            public string WIBranch0 = "No";
            public string WIBranch1 = "No";
            public string WIBranch2 = "No";
            public string WIBranch3 = "No";
            public string WIBranch4 = "No";
            public string WIBranch5 = "No";
            public string WIBranch6 = "No";
            public string WIBranch7 = "No";
            public string WIBranch8 = "No";
            public string WIBranch9 = "No";
            public string WIBranch10 = "No";
            public string WIBranch11 = "No";
            public string WIBranch12 = "No";
            public string WIBranch13 = "No";
            public string WIBranch14 = "No";
            public string WIBranch15 = "No";
            public string WIBranch16 = "No";
            public string WIBranch17 = "No";
            public string WIBranch18 = "No";
            public string WIBranch19 = "No";
            public string[] WIBranches = new string[20];

            public WINode()
            {
                for (int i = 0; i < WIBranches.Length; i++)
                    WIBranches[i] = "No";
            }
            /// <summary>
            /// Reads a field by composed name, e.g. index 3 reads WIBranch3; only indexes 0 to 19
            /// match a field.
            /// </summary>
            public string GetWIBranch(int index)
            {
                var f = typeof(WINode).GetField(string.Format("WIBranch{0}", index), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                return (string)f.GetValue(this);
            }
            public void SetWIBranch(int index, string value)
            {
                var f = typeof(WINode).GetField(string.Format("WIBranch{0}", index), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                f.SetValue(this, value);
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Source of the shared image list used for node icons.
        /// </summary>
        private MainForm m_Owner;
        private TeamFoundationServer m_TFS;
        private WorkItemStore m_WIS;
        private VersionControlServer m_SC;
        /// <summary>
        /// Resolves work items by id and finds each item's parent for building the tree.
        /// </summary>
        private WINetworkModel m_NetModel;
        /// <summary>
        /// m_From and m_To bound the date range of every branch history query.
        /// </summary>
        private DateTime m_From;
        private DateTime m_To;
        private List<BranchInfo> m_BranchesList;
        /// <summary>
        /// Branch whose work items are being added; AddWIToTree reads its column, so it must be set
        /// before that call.
        /// </summary>
        private BranchInfo m_CurBranch;
        private TreeModel m_TreeModel;
        private ImageList m_IL;
        #endregion

        public BranchesComparisonForm(MainForm owner, TeamFoundationServer tfs, ListView.ListViewItemCollection items, DateTime from, DateTime to)
        {
            InitializeComponent();
            m_Owner = owner;
            m_TFS = tfs;
            m_SC = m_TFS.GetService(typeof(VersionControlServer)) as VersionControlServer;
            m_WIS = m_TFS.GetService(typeof(WorkItemStore)) as WorkItemStore;
            m_NetModel = new WINetworkModel(m_WIS, null);
            m_From = from;
            m_To = to;

            m_TreeModel = new TreeModel();
            WITreeView.Model = m_TreeModel;

            m_IL = m_Owner.TreeIL;

            // Add Branches
            m_BranchesList = new List<BranchInfo>();
            int id = 1;
            foreach (ListViewItem lvi in items)
            {
                if (lvi.Checked && id <= 20)
                {
                    // The header is the text after the last '/', e.g. "$/Proj/Main/Dev" becomes
                    // "Dev", 120 pixels wide.
                    var column = new TreeColumn(lvi.Text.Substring(lvi.Text.LastIndexOf('/') + 1), 120);
                    WITreeView.Columns.Add(column);

                    var nbc = new Aga.Controls.Tree.NodeControls.NodeComboBox();
                    nbc.DropDownItems.AddRange(new object[] { "Yes", "No", "Partially" });
                    nbc.EditEnabled = true;
                    nbc.Parent = WITreeView;
                    nbc.ParentColumn = column;
                    nbc.UseCompatibleTextRendering = true;
                    // Binds the column to field WIBranch0 for the first checked branch, WIBranch1
                    // for the second, and so on. Only WIBranch0 to WIBranch19 exist, so branches
                    // checked past the twentieth get no column.
                    nbc.DataPropertyName = string.Format("WIBranch{0}", id - 1);
                    WITreeView.NodeControls.Add(nbc);

                    // id is incremented only for accepted branches, so column ids stay consecutive
                    // from 1.
                    m_BranchesList.Add(new BranchInfo(lvi.Text, id++));
                }
            }
        }

        private void BranchesComparisonForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All loading runs on the UI thread at first display; the DoEvents calls let the status
        /// text and progress bar repaint between steps.
        /// </summary>
        private void BranchesComparisonForm_Shown(object sender, EventArgs e)
        {
            // Branch's changesets
            foreach (BranchInfo bi in m_BranchesList)
            {
                StatusText.Text = string.Format("Getting history of branch {0}...", bi.m_Path);
                Application.DoEvents();
                // Full recursion covers every item under the branch path, limited to changesets
                // dated between m_From and m_To, with no cap on their count.
                IEnumerable history = m_SC.QueryHistory(bi.m_Path, VersionSpec.Latest, 0, RecursionType.Full, null, new DateVersionSpec(m_From), new DateVersionSpec(m_To), int.MaxValue, true, false, false);
                List<Changeset> whole = new List<Changeset>();
                foreach (Changeset cs in history)
                {
                    whole.Add(cs);
                }
                Application.DoEvents();

                bi.m_ChangesetList = whole.ToArray();
                StatusText.Text = "Done.";
            }

            // For each Change, add Work Items
            foreach (BranchInfo bi in m_BranchesList)
            {
                // Branches with no changesets in range add nothing and leave the progress bar
                // untouched.
                if (bi.m_ChangesetList.Length != 0)
                {
                    m_CurBranch = bi;
                    StatusText.Text = string.Format("Getting Work Items of branch {0}...", m_CurBranch.m_Path);
                    StatusProgress.Minimum = 1;
                    StatusProgress.Maximum = m_CurBranch.m_ChangesetList.Length;
                    StatusProgress.Value = 1;
                    foreach (Changeset cs in m_CurBranch.m_ChangesetList)
                    {
                        foreach (WorkItem w in cs.WorkItems)
                        {
                            // The same work item may appear in several changesets or branches;
                            // AddWIToTree reuses existing nodes, so each item appears once per
                            // position in the tree.
                            AddWIToTree(w.Id);
                        }
                        StatusProgress.Increment(1);
                        Application.DoEvents();
                    }
                    StatusProgress.Value = 1;
                    StatusText.Text = "Done";
                }
            }

            // Update WI merge status for All
            StatusText.Text = "Update Branch State...";
            // Only top-level nodes are listed here; UpdateNodeBranchStatus recurses into their
            // descendants.
            foreach (WINode node in m_TreeModel.Nodes)
                UpdateNodeBranchStatus(node);
            WITreeView.Update();
            StatusText.Text = "Branch State updated!";
        }

        /// <summary>
        /// Post-order: children are settled first, so a child already marked "Partially" differs
        /// from a parent's "Yes" and pushes the parent to "Partially" too. E.g. a parent "Yes" with
        /// children "Yes" and "No" in one column shows "Partially". The WIBranches array is left
        /// unchanged.
        /// </summary>
        private void UpdateNodeBranchStatus(WINode node)
        {
            foreach (WINode child in node.Nodes)
                UpdateNodeBranchStatus(child);
            foreach (BranchInfo bi in m_BranchesList)
            {
                int id = bi.m_ColumnID - 1;
                string value = node.GetWIBranch(id);
                foreach (WINode child in node.Nodes)
                {
                    if (value != child.GetWIBranch(id))
                    {
                        node.SetWIBranch(id, "Partially");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the chain root-first by inserting each parent at the front, e.g. task 30 under 20
        /// under 10 gives [10, 20, 30]. It then walks down from the top level, finding or creating
        /// a node at each level, so every ancestor is also marked "Yes" for the current branch.
        /// </summary>
        private void AddWIToTree(int  wiid)
        {
            WorkItem wi = m_NetModel.GetWorkItem(wiid);
            if (wi == null)
                return;
            List<WorkItem> wiList = new List<WorkItem>();
            WorkItem w = wi;
            while (w != null)
            {
                wiList.Insert(0, w);
                w = m_NetModel.WIGetParent(w);
            }
            WINode parentNode = null;
            var owner = m_TreeModel.Nodes;
            int colid = m_CurBranch.m_ColumnID - 1;
            foreach (WorkItem wi2 in wiList)
            {
                parentNode = GetTreeNode(owner, wi2, true);
                // Both the displayed field and the stored array are set, so expanding later
                // restores "Yes".
                parentNode.SetWIBranch(colid, "Yes");
                parentNode.WIBranches[colid] = "Yes";
                owner = parentNode.Nodes;
            }
        }

        /// <summary>
        /// Linear search by work item id among one level's nodes, using the WorkItem kept in Tag.
        /// With create false an absent item yields null; otherwise a new node is appended to that
        /// level.
        /// </summary>
        private WINode GetTreeNode(System.Collections.ObjectModel.Collection<Node> owner, WorkItem wi, bool create)
        {
            foreach (Node node in owner)
            {
                WorkItem w = node.Tag as WorkItem;
                if (w != null && w.Id == wi.Id)
                    return node as WINode;
            }
            if (create == false)
                return null;
            return CreateTreeNode(wi, owner);
        }

        private WINode CreateTreeNode(WorkItem wi, System.Collections.ObjectModel.Collection<Node> owner)
        {
            WINode node = new WINode();
            // Label format is "[id] title-state", e.g. "[42] Fix login-Active".
            node.Text = string.Format("[{0}] {1}-{2}", wi.Id, wi.Title, wi.State);
            owner.Add(node);
            node.Tag = wi;

            // The icon is keyed by work item type name; unknown types fall back to the "Default"
            // entry, which the image list is expected to contain.
            int index = m_IL.Images.IndexOfKey(wi.Type.Name);
            if (index == -1)
                index = m_IL.Images.IndexOfKey("Default");
            node.Image = m_IL.Images[index];

            return node;
        }

        /// <summary>
        /// The view node's Tag holds the model node. On collapse, each column whose children
        /// disagree with the node's own value shows "Partially". Unlike UpdateNodeBranchStatus,
        /// this checks direct children only.
        /// </summary>
        private void WITreeView_Collapsing(object sender, TreeViewAdvEventArgs e)
        {
            WINode node = e.Node.Tag as WINode;
            if (node == null)
                return;

            foreach (BranchInfo bi in m_BranchesList)
            {
                int id = bi.m_ColumnID - 1;
                string value = node.GetWIBranch(id);
                foreach (WINode child in node.Nodes)
                {
                    if (value != child.GetWIBranch(id))
                    {
                        node.SetWIBranch(id, "Partially");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// On expand, each column shows the node's own stored value again, since the children now
        /// show their own states.
        /// </summary>
        private void WITreeView_Expanding(object sender, TreeViewAdvEventArgs e)
        {
            WINode node = e.Node.Tag as WINode;
            if (node == null)
                return;

            foreach (BranchInfo bi in m_BranchesList)
            {
                int id = bi.m_ColumnID - 1;
                node.SetWIBranch(id, node.WIBranches[id]);
            }
        }
    }
}
