using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// A button that shows MouseEnterImage while the mouse is over it and MouseLeaveImage after.
    /// </summary>
    public class RolloverButton : Button
    {
        /// <summary>
        /// The image shown while the mouse is over the button.
        /// </summary>
        [Category("Appearance")]
        public Image MouseEnterImage { get; set; }

        /// <summary>
        /// The image shown once the mouse has left the button.
        /// </summary>
        [Category("Appearance")]
        public Image MouseLeaveImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (MouseEnterImage != null)
                Image = MouseEnterImage;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (MouseLeaveImage != null)
                Image = MouseLeaveImage;

            base.OnMouseLeave(e);
        }
    }
}
