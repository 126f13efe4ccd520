/*
 * Swaps a Button's background image as the mouse acts on it. Entering shows the hover image,
 * pressing shows the down image and leaving shows the up image. Releasing shows the hover or up
 * image, depending on where the pointer is. Each override sets the image before calling the base
 * handler, so the base still raises its event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wintogo.Forms
{
    /// <summary>
    /// Button drawn with one image while the pointer is over it, one while pressed and one
    /// otherwise.
    /// </summary>
    public class ImageButton : Button
    {
        /// <summary>
        /// Reads and writes ForeColor and keeps no colour of its own.
        /// </summary>
        public Color DefaultTextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public Image MouseDownImage { get; set; }

        public Image MouseHoverImage { get; set; }

        public Image MouseUpImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            BackgroundImage = MouseHoverImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BackgroundImage = MouseUpImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            BackgroundImage = MouseDownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After a press and a drag off the button, the release falls outside ClientRectangle
            // and shows the up image rather than the hover one.
            BackgroundImage = ClientRectangle.Contains(e.Location) ? MouseHoverImage : MouseUpImage;
            base.OnMouseUp(e);
        }
    }
}
