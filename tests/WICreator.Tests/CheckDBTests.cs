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
        /// Under 2, the chain 3, 4 loops back to 3 and 5 is missing; 8 sits in the chain of 6 but
        /// names 9, whose chain holds it too. The chain of the root 1 loops: 2, 6, 9, 2.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GoCutsCyclesAndFixesLinksOnlyWithAutoFix(bool autoFix)
        {
            TeamFoundationServer tfs = new TeamFoundationServer(Server(Item(1, 0, 2, 0) + Item(2, 1, 3, 6) + Item(3, 2, 0, 4)
                + Item(4, 2, 0, 3) + Item(5, 2, 0, 0) + Item(6, 1, 7, 9) + Item(7, 6, 0, 8) + Item(8, 9, 0, 0) + Item(9, 1, 8, 2)));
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
                Assert.DoesNotContain("invalid", output);

                Assert.Equal(autoFix ? "5" : "0", NextWI(store, 4));
                Assert.Equal(autoFix ? "0" : "8", NextWI(store, 7));
                Assert.Equal("2", NextWI(store, 9));
            }
        }

        private static string NextWI(WorkItemStore store, int id)
        {
            return store.GetWorkItem(id).Fields["NextWI"].Value.ToString();
        }
    }
}
