/*
 * Builds and applies a filter over work items by state, type, creator and assignee. Work item
 * values are collected into four root filter items through Update and UpdateField; when shown, the
 * form turns those items into a checkable tree, and UpdateTree later copies the checkboxes back
 * into each item's filtered flag. IsFiltered and IsFiltering then read those flags, so UpdateTree
 * must run after the user edits the tree for their choices to take effect.
 */
using System;
using System.Windows.Forms;

using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace WICreator
{
    public partial class TreeFilterForm : Form
    {
        public TreeFilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The four roots of the filter; their children hold the values seen on work items and
        /// persist between showings until Clear replaces them.
        /// </summary>
        FilterItem State = new FilterItem("State", null);
        FilterItem Type = new FilterItem("Type", null);
        FilterItem CreatedBy = new FilterItem("CreatedBy", null);
        FilterItem AssignedTo = new FilterItem("AssignedTo", null);

        /// <summary>
        /// Setting a child's Checked raises AfterCheck again for that child, so the change spreads
        /// down the whole subtree, not only one level.
        /// </summary>
        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode tn in e.Node.Nodes)
            {
                tn.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Expanded state is stored on the filter item so the tree reopens the same way the next
        /// time it is rebuilt.
        /// </summary>
        private void Tree_Collapse(object sender, TreeViewEventArgs e)
        {
            FilterItem fi = e.Node.Tag as FilterItem;
            if ( fi != null )
            {
                fi.Expanded = false;
            }
        }

        private void Tree_Expand(object sender, TreeViewEventArgs e)
        {
            FilterItem fi = e.Node.Tag as FilterItem;
            if ( fi != null )
            {
                fi.Expanded = true;
            }
        }

        private void TreeFilterForm_Shown(object sender, EventArgs e)
        {
            // The nodes set up by the designer are discarded and the tree is rebuilt from the
            // filter items.
            m_Tree.Nodes.Clear();

            AddItem(State, m_Tree.Nodes);
            AddItem(Type, m_Tree.Nodes);
            AddItem(CreatedBy, m_Tree.Nodes);
            AddItem(AssignedTo, m_Tree.Nodes);
        }

        private void AddItem(FilterItem item, TreeNodeCollection owner)
        {
            TreeNode tn = new TreeNode(item.Value.ToString());

            // A node is checked when its value is shown, so a cleared box means filtered.
            tn.Checked = !item.Filtered;
            tn.Tag = item;

            owner.Add(tn);

            foreach (FilterItem child in item.Children)
            {
                // Values no longer counted on any work item are left out of the tree but kept in
                // the item.
                if (child.UsedCount > 0)
                {
                    AddItem(child, tn.Nodes);
                }
            }

            if (item.Expanded)
            {
                tn.Expand();
            }
        }

        /// <summary>
        /// Records the work item's state, type, creator and assignee in the matching roots; insert
        /// is passed through to UpdateItem. Items without a work item are ignored.
        /// </summary>
        public void Update(WICObject wic, bool insert)
        {
            WorkItem wi = wic.WI;
            if (wi == null)
            {
                return;
            }

            State.UpdateItem(wi.State, insert);
            Type.UpdateItem(wi.Type.Name, insert);
            CreatedBy.UpdateItem(wi.CreatedBy, insert);

            // The assignee is read only when the work item has that field.
            if (wi.Fields.Contains("Assigned To"))
            {
                Field assigned = wi.Fields["Assigned To"];
                if ( assigned != null )
                {
                    AssignedTo.UpdateItem(assigned.Value, insert);
                }
            }
        }

        public void UpdateTree()
        {
            foreach (TreeNode tn in m_Tree.Nodes)
            {
                _Update(tn);
            }
        }

        /// <summary>
        /// Walks the tree depth first, setting each filter item's flag from its node's checkbox.
        /// </summary>
        private void _Update(TreeNode tn)
        {
            FilterItem fi = tn.Tag as FilterItem;
            if ( fi != null )
            {
                fi.Filtered = !tn.Checked;
            }

            foreach (TreeNode child in tn.Nodes)
            {
                _Update(child);
            }
        }

        /// <summary>
        /// A work item is hidden when any one of its values is filtered. With recurse set it stays
        /// visible if any descendant is visible, so filtering a parent does not hide children that
        /// pass. An object with no work item is never filtered.
        /// </summary>
        public bool IsFiltered(WICObject wic, bool recurse)
        {
            bool blocalfiltered = false;

            WorkItem wi = wic.WI;
            if ( wi != null )
            {
                blocalfiltered |= State.IsFiltered(wi.State);
                blocalfiltered |= Type.IsFiltered(wi.Type.Name);
                blocalfiltered |= CreatedBy.IsFiltered(wi.CreatedBy);

                if (wi.Fields.Contains("Assigned To"))
                {
                    Field assigned = wi.Fields["Assigned To"];
                    if (assigned != null)
                    {
                        blocalfiltered |= AssignedTo.IsFiltered(assigned.Value);
                    }
                }
            }

            if (! blocalfiltered)
            {
                return false;
            }

            if (recurse)
            {
                foreach (WICObject child in wic.Children)
                {
                    if (!IsFiltered(child, true))
                    {
                        return false;
                    }
                }

                return true;
            }

            return true;
        }


        /// <summary>
        /// True when any root or any value under it is filtered, checked root by root.
        /// </summary>
        public bool IsFiltering()
        {
            if ( _IsFiltering(State))
            {
                return true;
            }

            if ( _IsFiltering(Type))
            {
                return true;
            }

            if ( _IsFiltering(CreatedBy))
            {
                return true;
            }

            if ( _IsFiltering(AssignedTo))
            {
                return true;
            }

            return false;
        }

        private bool _IsFiltering(FilterItem item)
        {
            if (item.Filtered)
            {
                return true;
            }

            foreach (FilterItem child in item.Children)
            {
                if (_IsFiltering(child))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Drops every collected value and its filter and expanded state.
        /// </summary>
        public void Clear()
        {
            State = new FilterItem("State", null);
            Type = new FilterItem("Type", null);
            CreatedBy = new FilterItem("CreatedBy", null);
            AssignedTo = new FilterItem("AssignedTo", null);
        }

        /// <summary>
        /// Feeds a single changed field into its root by field name, always with insert set; other
        /// field names are ignored.
        /// </summary>
        public void UpdateField(Field f)
        {
            if (f.Name == "State")
            {
                State.UpdateItem(f.Value, true);
            }
            else if (f.Name == "Created By")
            {
                CreatedBy.UpdateItem(f.Value, true);
            }
            else if (f.Name == "Assigned To")
            {
                AssignedTo.UpdateItem(f.Value, true);
            }
            else if (f.Name == "Type")
            {
                Type.UpdateItem(f.Value, true);
            }
        }
    }

}
