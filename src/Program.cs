using System;
using System.Windows.Forms;

namespace WICreator
{
    static class Program
    {
        /// <summary>
        /// The main window connects to the server and opens every other form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
