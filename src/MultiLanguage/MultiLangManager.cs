using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using wintogo.Utility;

namespace wintogo.MultiLanguage
{
    public static class MultiLangManager
    {
        /// <summary>
        /// Applies the form's own resources in the language of the settings file to the form and
        /// to every control in it, by the control's Name.
        /// </summary>
        public static void FormLangConfig(Form form)
        {
            var culture = Language();
            var resources = new ComponentResourceManager(form.GetType());
            resources.ApplyResources(form, "$this", culture);
            ApplyResources(resources, form.Controls, culture);
        }

        /// <summary>
        /// The culture named by Language under [Main], or the neutral texts where it is absent or
        /// empty.
        /// </summary>
        internal static CultureInfo Language()
        {
            var name = IniFile.ReadVal("Main", "Language", Config.settingFilePath);
            return name == "" ? CultureInfo.InvariantCulture : new CultureInfo(name);
        }

        private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                ApplyResources(resources, control.Controls, culture);
            }
        }
    }
}
