using System;
using System.IO;

namespace wintogo.Utility
{
    public static class Config
    {
        /// <summary>
        /// The settings file, settings.ini beside the program.
        /// </summary>
        public static string settingFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.ini");
    }
}
