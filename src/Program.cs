/*
 * Runs a Registration window as the message loop's main window, storing it in WTGModel.menu before
 * Run starts.
 */
using System;
using System.Windows.Forms;
using wintogo.Forms;
using wintogo.Utility;

namespace wintogo
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            WTGModel.menu = new Registration();
            Application.Run(WTGModel.menu);
        }
    }
}
