/*
 * Drives BranchesComparisonForm against a server read from a data file of linked work items and
 * dated changesets. Each test opens the form on a MainForm with checked branch paths and a date
 * range, pumps pending messages, then reads the form's private tree model and tree view, with a
 * node's branch cells taken from its WIBranch fields in the order the branches were checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Microsoft.TeamFoundation.Client;
using Xunit;
using static WICreator.Tests.TestData;

namespace WICreator.Tests
{
    public class BranchesComparisonFormTests
    {
        [Fact]
        public void ParentRollsUpToPartiallyWhereItsChildrenDiffer()
        {
            // Item 2 changes on Main and Dev, and item 3 only on Dev, both children of item 1; the
            // changeset of item 4 falls after the end of the range, so only root item 1 is listed.
            TeamFoundationServer tfs = new TeamFoundationServer(Server(Item(1, 0, 2, 0) + Item(2, 1, 0, 3) + Item(3, 1, 0, 0) + Item(4, 0, 0, 0),
                Changeset("2026-11-02", "2", "$/PROJ/Main/a.cs") + Changeset("2026-11-03", "2 3", "$/PROJ/Dev/a.cs")
                + Changeset("2026-12-05", "4", "$/PROJ/Main/b.cs")));
            ListView branches = new ListView();
            branches.Items.Add("$/PROJ/Main").Checked = true;
            branches.Items.Add("$/PROJ/Dev").Checked = true;

            using (MainForm main = new MainForm())
            using (BranchesComparisonForm form = new BranchesComparisonForm(main, tfs, branches.Items, new DateTime(2026, 11, 1), new DateTime(2026, 11, 30)))
            {
                form.Show();
                Application.DoEvents();

                Node parent = Get<TreeModel>(form, "m_TreeModel").Nodes.Single();
                Assert.Equal("[1] Item 1-Active", parent.Text);
                Node onDevOnly = parent.Nodes.Single(n => n.Text.StartsWith("[3]"));
                Assert.Equal(new[] { "No", "Yes" }, new[] { Branch(onDevOnly, 0), Branch(onDevOnly, 1) });
                // Main holds only one of the two children, so the parent reads Partially there;
                // both children are on Dev.
                Assert.Equal(new[] { "Partially", "Yes" }, new[] { Branch(parent, 0), Branch(parent, 1) });

                TreeViewAdv view = Get<TreeViewAdv>(form, "WITreeView");
                // Expanding is expected to turn the parent's Main cell from Partially into Yes.
                view.Nodes.Cast<TreeNode>().Single(n => n.Tag == parent).Expand();
                Assert.Equal("Yes", Branch(parent, 0));
            }
        }

        [Fact]
        public void BranchesPastTheTwentiethCheckedGetNoColumn()
        {
            TeamFoundationServer tfs = new TeamFoundationServer(Server(Item(1, 0, 0, 0) + Item(2, 0, 0, 0),
                Changeset("2026-11-02", "1", "$/PROJ/B0/a.cs") + Changeset("2026-11-03", "2", "$/PROJ/B20/a.cs")));
            ListView branches = new ListView();
            // Twenty-one branches are checked, B0 to B20; item 2 changed only on B20.
            for (int i = 0; i < 21; i++)
            {
                branches.Items.Add("$/PROJ/B" + i).Checked = true;
            }

            using (MainForm main = new MainForm())
            using (BranchesComparisonForm form = new BranchesComparisonForm(main, tfs, branches.Items, new DateTime(2026, 11, 1), new DateTime(2026, 11, 30)))
            {
                form.Show();
                Application.DoEvents();

                // Headers carry the last path segment, and the last one is B19, so only the first
                // twenty branches get a column and item 2 is not listed.
                Assert.Equal("B19", Get<TreeViewAdv>(form, "WITreeView").Columns.Last().Header);
                Assert.Equal("Yes", Branch(Get<TreeModel>(form, "m_TreeModel").Nodes.Single(), 0));
            }
        }

        private static string Branch(Node node, int index)
        {
            return Get<string>(node, "WIBranch" + index);
        }
    }
}
