/*
 * Checks and repairs how work items of one team project are chained to their parents, driven by a
 * single click on Go. Each item in the chain is reached from its parent through a first-child link
 * and then from child to child through next links, while each child also holds a parent field. The
 * handler queries every item with a parent set and makes three passes over that result: it cuts
 * cyclic child chains, appends items missing from their parent's chain, and removes children whose
 * parent field names another item. Progress is written to the output box and the status bar
 * between work-item reads and saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

using WIManager;

namespace WICreator
{
    public partial class CheckDB : Form
    {
        /// <summary>
        /// Kept from the constructor.
        /// </summary>
        private MainForm m_Owner;
        private TeamFoundationServer m_TFS;
        private WorkItemStore m_WIS;
        private Project m_Project;

        private WINetworkModel m_NetModel;

        public CheckDB(MainForm owner, TeamFoundationServer tfs, Project proj)
        {
            InitializeComponent();
            Text = String.Format("Checking Work Item database integrity of {0}", proj.Name);

            m_Owner = owner;
            m_TFS = tfs;
            // The as cast leaves this null if the service returned is not a WorkItemStore.
            m_WIS = m_TFS.GetService(typeof(WorkItemStore)) as WorkItemStore;
            // Every chain lookup and link edit below goes through this model, built over the
            // store.
            m_NetModel = new WINetworkModel(m_WIS, null);
            m_Project = proj;
        }

        /// <summary>
        /// Selecting an empty range at the end and pasting into it appends the text and leaves the
        /// caret there, so the box follows the latest line.
        /// </summary>
        private void AddOutput(string str, bool alsostatus)
        {
            m_Output.Select(m_Output.TextLength, 0);
            m_Output.Paste(str);

            if ( alsostatus )
            {
                SetStatusText(str);
            }
        }

        private void SetStatusText(string txt)
        {
            m_StatusText.Text = txt;
            // The handler runs on the UI thread and blocks the message loop, so the strip is
            // repainted at once rather than at the next idle moment.
            m_StatusStrip.Update();
        }

        private void m_Go_Click(object sender, EventArgs e)
        {
            // Read once, so toggling the box mid-run does not change the current run.
            bool bfix = m_AutoFix.Checked;
            m_Go.Enabled = false;

            Hashtable ht = new Hashtable();
            // Supplies the value for the @project macro in the query.
            ht.Add("project", m_Project.Name);

            AddOutput("Query the Work Items supposed to be linked...", true);
            string wiql = "SELECT System.ID from WorkItems where"
                + "[System.TeamProject]=@project"
                + " AND ([ParentWI]<>'' AND [ParentWI]<>'-1' AND [ParentWI]<>'0')";

            // The result set is reused by all three passes; each pass re-fetches the item through
            // the network model by id.
            WorkItemCollection wis = m_WIS.Query(wiql, ht);

            // No status update here, so the status bar keeps the query message.
            AddOutput(String.Format("{0} found.\r\n", wis.Count), false);

            AddOutput("Check for children integrity (cyclic links, will be fixed regardless of the option)\r\n", true);

            m_Progress.Minimum = 1;
            // Math.Max keeps Maximum at least equal to Minimum when the query returns nothing;
            // Increment clamps at Maximum, so the bar fills as the last item is reached.
            m_Progress.Maximum = Math.Max(wis.Count, 1);
            m_Progress.Value = 1;

            foreach (WorkItem wi in wis)
            {
                WorkItem netWI = m_NetModel.GetWorkItem(wi.Id);

                SetStatusText(String.Format("Analyzing Work Item {0}...", netWI.Id));

                // Ids already met in this item's chain; a repeat means a next link points back
                // into the chain.
                List<int> foundWIids = new List<int>();
                WorkItem prevWI = null;

                WorkItem child = m_NetModel.GetFirstChildWorkItem(netWI);
                while (child != null)
                {
                    // Example: chain 5, 7, 9 and then 7 again; ids {5, 7, 9} are recorded, the
                    // second 7 is caught with prevWI on 9, and 9's next link is set to 0, leaving
                    // 5, 7, 9. prevWI is never null here because an id can only repeat after one
                    // child has been recorded.
                    if ( foundWIids.Contains(child.Id))
                    {
                        AddOutput(String.Format("Cyclic link in the Work Item [{0}], fixing...", netWI.Id), false);
                        m_NetModel.SetFieldNextWI(prevWI, 0);
                        if ( prevWI.IsValid())
                        {
                            prevWI.Save();
                            AddOutput("Done!\r\n", false);
                        }
                        else
                        {
                            AddOutput(String.Format("Work Item [{0}] is invalid, can't save it, fix impossible!\r\n", prevWI.Id), false);
                        }
                        // The chain has been cut at the loop, so walking further would only
                        // revisit items.
                        break;
                    }

                    foundWIids.Add(child.Id);

                    prevWI = child;
                    child = m_NetModel.GetNextWorkItem(child);

                }

                m_Progress.Increment(1);
                // Keeps the form painting and the progress bar moving; user input is also handled
                // here, but Go stays disabled until the run ends.
                Application.DoEvents();
            }

            AddOutput("Done\r\n\r\n", true);

            //
            // Second part : compare children of each work item to their associated parent
            //
            AddOutput("Detecting disguised orphans and multiple referenced ones...\r\n", true);

            m_Progress.Minimum = 1;
            m_Progress.Maximum = Math.Max(wis.Count, 1);
            m_Progress.Value = 1;

            foreach (WorkItem wi in wis)
            {
                WorkItem netWI = m_NetModel.GetWorkItem(wi.Id);

                SetStatusText(String.Format("Analyzing Work Item {0}...", netWI.Id));

                // Each item is looked for among the children that its own parent field names.
                WorkItem parent = m_NetModel.WIGetParent(netWI);
                int found = 0;

                WorkItem prevChild = null;

                // After this loop prevChild is the last child of the parent's chain, or null when
                // the chain is empty.
                foreach (WorkItem child in m_NetModel.WIGetChildren(parent))
                {
                    if (child.Id == netWI.Id)
                    {
                        ++found;
                    }

                    prevChild = child;
                }

                if (found == 0)
                {
                    // When fixing, the message ends with "..." so the result of the fix is written
                    // on the same line.
                    AddOutput(
                        String.Format("Work Item [{0}] is not linked into its parent{1}", 
                            netWI.Id,
                            (bfix ? "..." : "\r\n")),
                        true);

                    if (bfix)
                    {
                        // An empty chain starts at the parent's first-child link; otherwise the
                        // item is appended after the last child. Either way prevChild becomes the
                        // item whose link was changed and must be saved.
                        if (prevChild == null)
                        {
                            m_NetModel.SetFieldFirstChildWI(parent, netWI.Id);
                            prevChild = parent;
                        }
                        else
                        {
                            m_NetModel.SetFieldNextWI(prevChild, netWI.Id);

                        }

                        if (prevChild.IsValid())
                        {
                            prevChild.Save();

                            // Also unlink it from the previous parent if so...
                            m_NetModel.SetFieldNextWI(netWI, 0);
                            // Only saved when clearing the next link changed something; an item
                            // that already ended a chain needs no save.
                            if (netWI.IsDirty)
                            {
                                if ( netWI.IsValid())
                                {
                                    netWI.Save();
                                }
                                else
                                {
                                    AddOutput(String.Format("Work Item [{0}] is invalid, can't save it, fix impossible!\r\n", netWI.Id), false);

                                }
                            }

                            // An item left unsaved above is not fixed.
                            if (!netWI.IsDirty)
                            {
                                AddOutput("Fixed!\r\n", false);
                            }
                        }
                        else
                        {
                            AddOutput(String.Format("Work Item [{0}] is invalid, can't save it, fix impossible!\r\n", prevChild.Id), false);
                        }
                    }

                }
                else if (found > 1)
                {
                    // Only reported; no repair is attempted for duplicates, even with auto fix on.
                    AddOutput(
                        String.Format("Work Item [{0}] is referenced multiple times in its parent!\r\n",
                            netWI.Id),
                        true);

                }

                m_Progress.Increment(1);
                Application.DoEvents();
            }

            AddOutput("Done\r\n\r\n", true);

            AddOutput("Check children consistency...\r\n", true);

            m_Progress.Minimum = 1;
            m_Progress.Maximum = Math.Max(wis.Count, 1);
            m_Progress.Value = 1;

            foreach (WorkItem wi in wis)
            {
                WorkItem netWI = m_NetModel.GetWorkItem(wi.Id);

                SetStatusText(String.Format("Analyzing Work Item {0}...", netWI.Id));

                // The child before the current one in this chain, or null while at the first
                // child.
                WorkItem prevW = null;

                WorkItem child = m_NetModel.GetFirstChildWorkItem(netWI);
                while ( child != null)
                {
                    // The child's parent field must name the item whose chain it was reached from.
                    if ( m_NetModel.GetFieldParentWI(child) != netWI.Id)
                    {
                        AddOutput(String.Format("Work Item [{0}] was got from [{1}] but has [{2}] as parent.",
                            child.Id,
                            netWI.Id,
                            m_NetModel.GetFieldParentWI(child)), 
                            false);

                        if (bfix)
                        {
                            AddOutput(" Fixing...", false);
                            
                            WorkItem prevW2 = null;

                            // Skips ahead to the next child whose parent field names netWI; every
                            // mismatched child passed over is cut out together with the current
                            // one. Example: chain of 10 is 11, 12, 13 where 12 names 20 and 13
                            // names 10; at 12 the scan stops at 13 and 11's next link becomes 13.
                            WorkItem child2 = m_NetModel.GetNextWorkItem(child);
                            while ( child2 != null && m_NetModel.GetFieldParentWI(child2) != netWI.Id)
                            {
                                // Unchain the child from the list
                                child2 = m_NetModel.GetNextWorkItem(child2);
                            }

                            // At the head of the chain the parent's first-child link is rewritten;
                            // further on, the previous child's next link is. A link of 0 ends the
                            // chain when no matching child remains.
                            if (prevW == null)
                            {
                                prevW2 = netWI;
                                m_NetModel.SetFieldFirstChildWI(prevW2, child2 == null ? 0 : child2.Id);
                            }
                            else
                            {
                                prevW2 = prevW;
                                m_NetModel.SetFieldNextWI(prevW2, child2 == null ? 0 : child2.Id);
                            }

                            // Setting a link to the value it already holds may leave the item
                            // clean, in which case nothing is saved.
                            if (prevW2.IsDirty)
                            {
                                if (prevW2.IsValid())
                                {
                                    prevW2.Save();
                                }
                                else
                                {
                                    AddOutput(String.Format("Work Item [{0}] is invalid, can't save it, fix impossible!\r\n", prevW2.Id), false);
                                }
                            }

                            // An item still dirty here could not be saved, so "Done." is not
                            // written.
                            if (!prevW2.IsDirty)
                            {
                                AddOutput(" Done.\r\n", false);
                            }

                            prevW = child;
                            // Continues with the first matching child found by the scan, or stops
                            // the walk when there was none.
                            child = child2;
                        }
                        else
                        {
                            // Without auto fix the mismatch is only reported and the walk goes on
                            // down the unchanged chain.
                            AddOutput("\r\n",false);
                            prevW = child;
                            child = m_NetModel.GetNextWorkItem(child);
                        }

                    }
                    else
                    {
                        prevW = child;
                        child = m_NetModel.GetNextWorkItem(child);
                    }

                }



                m_Progress.Increment(1);
                Application.DoEvents();
            }

            AddOutput("Done\r\n\r\n", true);
            // Re-enabled only after all three passes, so a second run cannot start while DoEvents
            // is processing input.
            m_Go.Enabled = true;
        }

        private void CheckDB_Load(object sender, EventArgs e)
        {

        }


    }
}
