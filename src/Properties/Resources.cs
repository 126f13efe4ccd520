/*
 * Exposes each embedded PNG as a Bitmap property. Every access reads the named manifest resource
 * and builds a new Bitmap, so nothing is cached and each caller gets a separate image.
 */
using System.Drawing;

namespace wintogo.Properties
{
    /// <summary>
    /// The images under Resources/, embedded in the program.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Bitmap_1 => Load("Bitmap_1");
        internal static Bitmap Buy_Now2 => Load("Buy_Now2");
        internal static Bitmap Buy_Now3 => Load("Buy_Now3");
        internal static Bitmap correct_1 => Load("correct_1");
        internal static Bitmap OK12 => Load("OK12");
        internal static Bitmap ok22 => Load("ok22");
        internal static Bitmap OK31 => Load("OK31");
        internal static Bitmap register_1 => Load("register_1");
        internal static Bitmap register_2 => Load("register_2");
        internal static Bitmap register_3 => Load("register_3");
        internal static Bitmap register_blank => Load("register_blank");

        private static Bitmap Load(string name)
        {
            // The resource name is the property name with a namespace prefix and a .png suffix, so
            // OK12 reads wintogo.Resources.OK12.png. A name that is not embedded gives a null
            // stream, which the Bitmap constructor rejects.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("wintogo.Resources." + name + ".png"));
        }
    }
}
