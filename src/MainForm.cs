/*
 * Connects to a Team Foundation server and shows one team project's work items as a tree, next to
 * the project's top-level version-control folders. Connecting sets the four service fields and
 * fills the project box. Choosing a project, including the choice Connect makes itself, saves that
 * choice, calls LoadTree and enables the three buttons that need those services. LoadTree rebuilds
 * m_Roots from the ParentWI, FirstChildWI and NextWI links and hands every item to m_TreeFilter.
 * FillTree then draws from m_Roots, so a filter change redraws the tree without a new query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

using WIManager;

namespace WICreator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// These four stay null until the first Connect. Every handler but Connect and Network
        /// server reads them, which is why the buttons that use them start disabled.
        /// </summary>
        private TeamFoundationServer m_TFS;
        private WorkItemStore m_WIS;
        private VersionControlServer m_SC;
        private WINetworkModel m_NetModel;

        /// <summary>
        /// One instance is kept for the window's life. LoadTree calls Clear on it before feeding it
        /// the newly loaded items.
        /// </summary>
        private TreeFilterForm m_TreeFilter = new TreeFilterForm();
        /// <summary>
        /// Work items without a parent from the last load, each holding its subtree. FillTree
        /// redraws from these without querying the store.
        /// </summary>
        private List<WICObject> m_Roots = new List<WICObject>();

        public MainForm()
        {
            InitializeComponent();

            // No art ships with the program: every work item type falls back to this blank icon.
            TreeIL.Images.Add("Default", new Bitmap(16, 16));

            FillServers();
        }

        /// <summary>
        /// The address box lists Settings.MRU, the most recent address first and selected.
        /// </summary>
        private void FillServers()
        {
            m_Server.Items.Clear();
            if (Properties.Settings.Default.MRU != null)
            {
                foreach (string address in Properties.Settings.Default.MRU)
                {
                    m_Server.Items.Add(address);
                }
            }
            if (m_Server.Items.Count > 0)
            {
                // Connect inserts the address it used at position 0, so this selects the most
                // recent server.
                m_Server.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The address goes to the top of the most recently used list, and the projects of the
        /// server are listed, starting on the last one chosen.
        /// </summary>
        private void m_Connect_Click(object sender, EventArgs e)
        {
            string address = m_Server.Text;

            m_TFS = new TeamFoundationServer(address);
            m_WIS = m_TFS.GetService(typeof(WorkItemStore)) as WorkItemStore;
            m_SC = m_TFS.GetService(typeof(VersionControlServer)) as VersionControlServer;
            m_NetModel = new WINetworkModel(m_WIS, null);

            Properties.Settings settings = Properties.Settings.Default;
            if (settings.MRU == null)
            {
                settings.MRU = new StringCollection();
            }
            // Removing before inserting keeps each address once, at the front. For example, [a, b,
            // c] becomes [c, a, b] after connecting to c.
            settings.MRU.Remove(address);
            settings.MRU.Insert(0, address);
            settings.Save();
            FillServers();

            string last = settings.LastTeamProject;
            m_Project.Items.Clear();
            // Setting SelectedIndex raises SelectedIndexChanged, so the tree loads here, inside
            // Connect, once a project is chosen.
            foreach (Project proj in m_WIS.Projects)
            {
                int index = m_Project.Items.Add(proj);
                if (proj.Name == last)
                {
                    m_Project.SelectedIndex = index;
                }
            }
            // If no project matches the saved name, the first project is chosen. If there are no
            // projects, nothing is selected and no tree loads.
            if (m_Project.SelectedIndex == -1 && m_Project.Items.Count > 0)
            {
                m_Project.SelectedIndex = 0;
            }
        }

        private void m_Project_SelectedIndexChanged(object sender, EventArgs e)
        {
            Project proj = m_Project.SelectedItem as Project;

            Properties.Settings settings = Properties.Settings.Default;
            settings.LastTeamProject = proj.Name;
            settings.Save();

            LoadTree();

            // The folders one level under the project are its branches.
            m_Branches.Items.Clear();
            foreach (Item item in m_SC.GetItems(String.Format("$/{0}/*", proj.Name), RecursionType.OneLevel).Items)
            {
                m_Branches.Items.Add(item.ServerItem);
            }

            // This is the only place these buttons are enabled, because each of them needs a
            // selected project.
            m_Filter.Enabled = m_CheckDB.Enabled = m_Compare.Enabled = true;
        }

        /// <summary>
        /// The items without a parent are the roots; the filter is given every item again.
        /// </summary>
        private void LoadTree()
        {
            Hashtable ht = new Hashtable();
            // Supplies the value of @project in the query below.
            ht.Add("project", (m_Project.SelectedItem as Project).Name);

            m_TreeFilter.Clear();
            m_Roots.Clear();
            foreach (WorkItem wi in m_WIS.Query("SELECT System.ID FROM WorkItems WHERE [System.TeamProject]=@project", ht))
            {
                // GetWorkItem returns null both for "none" and for an id the store cannot load, so
                // an item whose parent is missing also becomes a root.
                if (m_NetModel.WIGetParent(wi) == null)
                {
                    m_Roots.Add(CreateWIC(wi));
                }
            }

            FillTree();
        }

        private WICObject CreateWIC(WorkItem wi)
        {
            WICObject wic = new WICObject(wi);
            // Each item reaches the filter once for every place it takes in the tree.
            m_TreeFilter.Update(wic, true);

            foreach (WorkItem child in m_NetModel.WIGetChildren(wi))
            {
                wic.Children.Add(CreateWIC(child));
            }
            return wic;
        }

        private void FillTree()
        {
            m_Tree.BeginUpdate();
            m_Tree.Nodes.Clear();
            AddToTree(m_Roots, m_Tree.Nodes);
            m_Tree.EndUpdate();

            // The button caption shows whether the filter currently hides anything.
            m_Filter.Text = m_TreeFilter.IsFiltering() ? "Filter (on)" : "Filter";
        }

        /// <summary>
        /// An item stays while it or one of its descendants passes the filter.
        /// </summary>
        private void AddToTree(List<WICObject> wics, TreeNodeCollection owner)
        {
            foreach (WICObject wic in wics)
            {
                if (m_TreeFilter.IsFiltered(wic, true))
                {
                    continue;
                }

                // The node text is, for example, "[42] Fix login".
                TreeNode tn = owner.Add(String.Format("[{0}] {1}", wic.WI.Id, wic.WI.Title));
                tn.Tag = wic;
                tn.ImageKey = TreeIL.Images.ContainsKey(wic.WI.Type.Name) ? wic.WI.Type.Name : "Default";
                tn.SelectedImageKey = tn.ImageKey;

                AddToTree(wic.Children, tn.Nodes);
            }
        }

        private void m_Filter_Click(object sender, EventArgs e)
        {
            if (m_TreeFilter.ShowDialog(this) == DialogResult.OK)
            {
                // The tree is redrawn only on OK. Cancelling leaves both the filter and the tree
                // as they were.
                m_TreeFilter.UpdateTree();
                FillTree();
            }
        }

        private void m_CheckDB_Click(object sender, EventArgs e)
        {
            new CheckDB(this, m_TFS, m_Project.SelectedItem as Project).ShowDialog(this);
            // Reloads from the store after the modal dialog closes, so the tree shows the database
            // as it is now.
            LoadTree();
        }

        private void m_Compare_Click(object sender, EventArgs e)
        {
            // .Date drops the time of day, so a picker at 14:30 passes midnight of that day. The
            // whole branch list is passed, checked or not.
            new BranchesComparisonForm(this, m_TFS, m_Branches.Items, m_From.Value.Date, m_To.Value.Date).Show(this);
        }

        private void m_NetServer_Click(object sender, EventArgs e)
        {
            SelectServer dlg = new SelectServer();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Properties.Settings settings = Properties.Settings.Default;
                // The URL is only saved. Nothing in this window uses XmlConfig when connecting.
                settings.XmlConfig = dlg.m_URL.Text;
                settings.Save();
            }
        }
    }
}
