using System;
using System.Windows.Forms;
using System.Management;

namespace DjJoox
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any form is created, so this comes first.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mode is the first window; the application exits when it closes.
            Application.Run(new Mode());
        }
    }
}
