/*
 * Entry point runs a Windows Forms message loop until the paymoney form closes.
 */
using System;
using System.Windows.Forms;
using HelloCsharp;

namespace Startup
{
    class NoOpHolder
    {
        private static Boolean isReady = false;

        internal static void DoNothing()
        {
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new paymoney());
        }
    }
}
