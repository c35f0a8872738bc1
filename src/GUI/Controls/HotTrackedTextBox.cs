using System;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// A text box whose border turns to a plain line while the mouse is over it or it has focus.
    /// </summary>
    public class HotTrackedTextBox : TextBox
    {
        private bool _isMouseOver;

        protected override void OnMouseEnter(EventArgs e)
        {
            _isMouseOver = true;
            UpdateBorder();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseOver = false;
            UpdateBorder();
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            UpdateBorder();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateBorder();
        }

        private void UpdateBorder()
        {
            BorderStyle = _isMouseOver || Focused ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
        }
    }
}
