using System.Resources;

namespace wintogo.MultiLanguage
{
    public static class MsgManager
    {
        private static readonly ResourceManager Messages = new ResourceManager(typeof(MsgManager));

        /// <summary>
        /// The text of a message in the language of the settings file.
        /// </summary>
        public static string GetResString(string name)
        {
            return Messages.GetString(name, MultiLangManager.Language());
        }
    }
}
