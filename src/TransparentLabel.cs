using System.Drawing;
using System.Windows.Forms;

namespace wintogo.Forms
{
    /// <summary>
    /// Label whose background lets the form show through.
    /// </summary>
    public class TransparentLabel : Label
    {
        public TransparentLabel()
        {
            BackColor = Color.Transparent;
        }
    }
}
