/*
 * Tests MainForm and SelectServer. The first test connects to a server given by the path of its
 * data file and then reads the form's private controls and the saved settings. The second runs a
 * local HTTP listener that answers with a WIModel or another root element depending on the request
 * path, and checks what CheckURL makes of each answer.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using Xunit;
using static WICreator.Tests.TestData;

namespace WICreator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ConnectListsProjectTreeAndBranchesAndRemembersThem()
        {
            string path = Server(Item(1, 0, 2, 0) + Item(2, 1, 0, 0) + Item(3, 0, 0, 0),
                Changeset("2026-11-02", "2", "$/PROJ/Main/a.cs") + Changeset("2026-11-03", "2", "$/PROJ/Dev/src/a.cs"));
            using (MainForm form = new MainForm())
            {
                form.Show();
                // The server's address is the path of the data file just written.
                Get<ComboBox>(form, "m_Server").Text = path;
                Get<Button>(form, "m_Connect").PerformClick();

                Assert.Equal("PROJ", ((Project)Get<ComboBox>(form, "m_Project").SelectedItem).Name);
                TreeView tree = Get<TreeView>(form, "m_Tree");
                // Item 2, whose ParentWI is 1, is expected under item 1 and not among the
                // top-level nodes.
                Assert.Equal(new[] { "[1] Item 1", "[3] Item 3" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("[2] Item 2", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                // Dev/src/a.cs still gives $/PROJ/Dev: only the folders directly under $/PROJ that
                // the changed paths pass through are listed.
                Assert.Equal(new[] { "$/PROJ/Main", "$/PROJ/Dev" },
                    Get<ListView>(form, "m_Branches").Items.Cast<ListViewItem>().Select(i => i.Text));

                Assert.Equal(path, Properties.Settings.Default.MRU[0]);
                Assert.Equal("PROJ", Properties.Settings.Default.LastTeamProject);
            }
        }

        [Fact]
        public void CheckURLWantsAWIModelDocument()
        {
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Thread server = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext throws once the finally block calls Stop(), which ends this
                    // thread.
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    // Only paths under /good/ get the WIModel root; the URLs passed below have no
                    // trailing slash.
                    string root = ctx.Request.Url.AbsolutePath.StartsWith("/good/") ? "WIModel" : "Other";
                    byte[] body = Encoding.UTF8.GetBytes("<" + root + " />");
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            server.Start();
            try
            {
                // Refreshed more often than a host takes connections at once: each answer is released.
                for (int i = 0; i < 3; i++)
                {
                    Assert.True(SelectServer.CheckURL(string.Format("http://127.0.0.1:{0}/good", port)));
                }
                Assert.False(SelectServer.CheckURL(string.Format("http://127.0.0.1:{0}/bad", port)));
                // A newly found free port has no listener, so the connection fails and CheckURL is
                // expected to return false rather than throw.
                Assert.False(SelectServer.CheckURL(string.Format("http://127.0.0.1:{0}/good", FreePort())));
            }
            finally
            {
                listener.Stop();
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port, read back from the bound endpoint before
            // the listener is stopped.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
