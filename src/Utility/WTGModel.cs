using System.Windows.Forms;

namespace wintogo.Utility
{
    /// <summary>
    /// State shared by the program's windows.
    /// </summary>
    public static class WTGModel
    {
        public static bool isRegisted;

        /// <summary>
        /// The program's main window.
        /// </summary>
        public static Form menu;
    }
}
