using System;
using System.Windows.Forms;
using UninstallFeedback.Forms;

namespace UninstallReason
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until FormMain closes, which also ends the process.
            Application.Run(new FormMain());
        }
    }
}
