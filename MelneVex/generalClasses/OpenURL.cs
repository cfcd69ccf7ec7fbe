using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MelneVex.generalClasses
{
    public class OpenURL
    {
        /// <summary>
        /// Opens the address in the system's browser; a system with no browser gets a message.
        /// </summary>
        public static void inDefaultBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fail to open " + url + "\n" + e.Message, "Open address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
