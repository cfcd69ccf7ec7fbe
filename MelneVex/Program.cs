using System;
using System.Windows.Forms;

namespace MelneVex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Creates or merges Properties.bin before any setting is read.
            new iProperties().appLoadSetup();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFRM());
        }
    }
}
