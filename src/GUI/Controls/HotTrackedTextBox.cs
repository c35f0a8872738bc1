using System;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// A text box framed in the highlight colour while the mouse is over it or it has focus. The
    /// frame is drawn on the parent around the box, so the box's own window stays as it is.
    /// </summary>
    public class HotTrackedTextBox : TextBox
    {
        private Control _framedParent;
        private bool _isMouseOver;

        protected override void OnParentChanged(EventArgs e)
        {
            if (_framedParent != null)
                _framedParent.Paint -= Parent_Paint;

            _framedParent = Parent;
            if (_framedParent != null)
                _framedParent.Paint += Parent_Paint;

            base.OnParentChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isMouseOver = true;
            InvalidateFrame();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseOver = false;
            InvalidateFrame();
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            InvalidateFrame();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            InvalidateFrame();
            base.OnLostFocus(e);
        }

        private void InvalidateFrame()
        {
            if (Parent != null)
                Parent.Invalidate(Rectangle.Inflate(Bounds, 2, 2));
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            if (!Visible || (!_isMouseOver && !Focused))
                return;

            var frame = Rectangle.Inflate(Bounds, 1, 1);
            e.Graphics.DrawRectangle(SystemPens.Highlight, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
        }
    }
}
