/*
 * Runs the tray program's message loop, with theService shared for reading the
 * LcdSecureItService's status.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace LcdSecureIt
{
    static class Program
    {
        // The service the tray program shows and talks to
        public static ServiceController theService = new ServiceController("LcdSecureItService");

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LcdSecureItApplicationContext());
        }
    }
}
