/*
 * Runs the CheckDB form over a project of work items linked by ParentWI, FirstChildWI and NextWI
 * fields, presses Go with or without auto-fix, and checks the output text and the stored links.
 * Link reads a fresh copy from the store, so it sees only what the form saved.
 */
using System.Windows.Forms;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using Xunit;
using static WICreator.Tests.TestData;

namespace WICreator.Tests
{
    public class CheckDBTests
    {
        /// <summary>
        /// Under 2, the chain 3, 4 loops back to 3 and 5 is missing. The chains of 6 and 9 are both
        /// 8, 7, though 8 names 9 and 7 names 6. The chain of the root 1 loops: 2, 6, 9, 2.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GoCutsCyclesAndFixesLinksOnlyWithAutoFix(bool autoFix)
        {
            TeamFoundationServer tfs = new TeamFoundationServer(Server(Item(1, 0, 2, 0) + Item(2, 1, 3, 6) + Item(3, 2, 0, 4)
                + Item(4, 2, 0, 3) + Item(5, 2, 0, 0) + Item(6, 1, 8, 9) + Item(7, 6, 0, 0) + Item(8, 9, 0, 7) + Item(9, 1, 8, 2)));
            WorkItemStore store = (WorkItemStore)tfs.GetService(typeof(WorkItemStore));

            using (MainForm main = new MainForm())
            using (CheckDB form = new CheckDB(main, tfs, store.Projects[0]))
            {
                form.Show();
                Get<CheckBox>(form, "m_AutoFix").Checked = autoFix;
                Get<Button>(form, "m_Go").PerformClick();

                string output = Get<TextBox>(form, "m_Output").Text;
                Assert.Contains("Cyclic link in the Work Item [2], fixing...Done!", output);
                Assert.Contains("Work Item [5] is not linked into its parent", output);
                Assert.Contains("Work Item [8] was got from [6] but has [9] as parent.", output);
                Assert.Contains("Work Item [7] was got from [9] but has [6] as parent.", output);
                // Every item has a Title and a State, so none is reported invalid.
                Assert.DoesNotContain("invalid", output);

                // The loop 3, 4, 3 is cut in both modes, so the NextWI of 4 goes from 3 to 0; only
                // with auto-fix does the unlinked 5 take that place.
                Assert.Equal(autoFix ? "5" : "0", Link(store, 4, "NextWI"));
                // With auto-fix, 6 starts its chain at its real child 7, and 8, whose parent is 9,
                // no longer points on to 7.
                Assert.Equal(autoFix ? "7" : "8", Link(store, 6, "FirstChildWI"));
                Assert.Equal(autoFix ? "0" : "7", Link(store, 8, "NextWI"));
                // The root-level loop 2, 6, 9, 2 is expected to stay as stored in both modes.
                Assert.Equal("2", Link(store, 9, "NextWI"));
            }
        }

        [Fact]
        public void GoEndsOnAProjectWithoutLinks()
        {
            TeamFoundationServer tfs = new TeamFoundationServer(Server(Item(1, 0, 0, 0)));
            WorkItemStore store = (WorkItemStore)tfs.GetService(typeof(WorkItemStore));

            using (MainForm main = new MainForm())
            using (CheckDB form = new CheckDB(main, tfs, store.Projects[0]))
            {
                form.Show();
                Get<Button>(form, "m_Go").PerformClick();

                // Item 1 has no links, so each check after the count is expected to print only its
                // header and Done, with CRLF line ends, as the last output.
                Assert.EndsWith("0 found.\r\nCheck for children integrity (cyclic links, will be fixed regardless of the option)\r\nDone\r\n\r\n"
                    + "Detecting disguised orphans and multiple referenced ones...\r\nDone\r\n\r\nCheck children consistency...\r\nDone\r\n\r\n",
                    Get<TextBox>(form, "m_Output").Text);
            }
        }

        private static string Link(WorkItemStore store, int id, string field)
        {
            return store.GetWorkItem(id).Fields[field].Value.ToString();
        }
    }
}
