/*
 * Lets the user enter the address of a server that serves work item network models, and enables
 * Select only after that address answers with a valid model file. When shown it loads the saved
 * address and checks it; the refresh button repeats the check on whatever is typed.
 */
using System;
using System.Windows.Forms;

namespace WICreator
{
    public partial class SelectServer : Form
    {
        public SelectServer()
        {
            InitializeComponent();
        }

        private void URLChanged(object sender, EventArgs e)
        {
        }

        private void SelectServer_Shown(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            // The address comes from the application settings each time the form is shown.
            m_URL.Text = settings.XmlConfig;

            m_Select.Enabled = CheckURL(m_URL.Text);
        }

        /// <summary>
        /// Fetches NetworkModels.xml under the given address with the current user's default
        /// credentials and returns true only if it parses as XML whose root element is WIModel. Any
        /// failure, such as a bad address, a network error, a non-HTTP response or malformed XML,
        /// returns false.
        /// </summary>
        public static bool CheckURL(string url)
        {
            string complete = url + "/NetworkModels.xml";

            try
            {
                System.Xml.XmlDocument doc = null;

                System.Net.WebRequest request = System.Net.WebRequest.Create(complete);
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    doc = new System.Xml.XmlDocument();
                    doc.Load(response.GetResponseStream());
                }

                System.Xml.XmlElement model = doc.SelectSingleNode("/WIModel") as System.Xml.XmlElement;
                return model != null;

            }
            catch (System.Exception )
            {
                return false;
            }
        }

        private void m_Refresh_Click(object sender, EventArgs e)
        {
            m_Select.Enabled = CheckURL(m_URL.Text);
        }

    }
}
