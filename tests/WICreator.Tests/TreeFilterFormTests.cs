/*
 * Tests TreeFilterForm. Items are fed in with Update, the dialog is shown through ShowAndAnswer to
 * uncheck a value, and IsFiltered then tells which items are hidden. Item 1 is Closed with the
 * Active child 2, and item 3 is Closed with no children.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using Xunit;
using static WICreator.Tests.TestData;

namespace WICreator.Tests
{
    public class TreeFilterFormTests
    {
        [Fact]
        public void UncheckedValueFiltersItsItemsButKeepsTheParentsOfVisibleOnes()
        {
            WorkItemStore store = (WorkItemStore)new TeamFoundationServer(
                Server(Item(1, 0, 2, 0, "Closed") + Item(2, 1, 0, 0) + Item(3, 0, 0, 0, "Closed"))).GetService(typeof(WorkItemStore));
            WICObject child = new WICObject(store.GetWorkItem(2));
            WICObject parent = new WICObject(store.GetWorkItem(1));
            parent.Children.Add(child);
            WICObject other = new WICObject(store.GetWorkItem(3));

            using (TreeFilterForm filter = new TreeFilterForm())
            {
                foreach (WICObject wic in new[] { parent, child, other })
                {
                    filter.Update(wic, true);
                }
                // Before any value is unchecked, the filter is expected to be inactive.
                Assert.False(filter.IsFiltering());

                // Unchecking Closed among the State values hides Closed items once UpdateTree
                // applies the choice.
                Assert.Equal(DialogResult.OK, ShowAndAnswer(filter, tree => StateNodes(tree).Single(n => n.Text == "Closed").Checked = false));
                filter.UpdateTree();

                Assert.True(filter.IsFiltering());
                Assert.True(filter.IsFiltered(other, true));
                Assert.False(filter.IsFiltered(child, true));
                // Item 1 is Closed and is filtered when passed false, yet not when passed true,
                // which the test name ties to its visible child 2.
                Assert.True(filter.IsFiltered(parent, false));
                Assert.False(filter.IsFiltered(parent, true));

                // No item uses "Closed" any more: its node is gone at the next show, until a
                // field brings the value back.
                filter.Update(parent, false);
                filter.Update(other, false);
                string[] states = null;
                ShowAndAnswer(filter, tree => states = StateNodes(tree).Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Active" }, states);

                // A State field read fresh from the store brings Closed back as a value, listed
                // ahead of Active.
                filter.UpdateField(store.GetWorkItem(3).Fields["State"]);
                ShowAndAnswer(filter, tree => states = StateNodes(tree).Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Closed", "Active" }, states);

                filter.Clear();
                Assert.False(filter.IsFiltering());
                Assert.False(filter.IsFiltered(other, true));
            }
        }

        private static TreeNode[] StateNodes(TreeView tree)
        {
            // The children of the first top-level node, which here hold the State values.
            return tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
        }

        /// <summary>
        /// Shows the filter as the main window does, lets answer act on its tree, then presses OK.
        /// </summary>
        private static DialogResult ShowAndAnswer(TreeFilterForm filter, System.Action<TreeView> answer)
        {
            // Runs once the dialog is on screen. The OK click is posted with BeginInvoke so that
            // it runs on the dialog's own message loop after this handler returns, and ShowDialog
            // then returns.
            System.EventHandler shown = (s, e) =>
            {
                answer(Get<TreeView>(filter, "m_Tree"));
                filter.BeginInvoke(new System.Action(Get<Button>(filter, "m_OkBtn").PerformClick));
            };
            filter.Shown += shown;
            try
            {
                return filter.ShowDialog();
            }
            finally
            {
                // Detached so that a later show does not run this answer again.
                filter.Shown -= shown;
            }
        }
    }
}
