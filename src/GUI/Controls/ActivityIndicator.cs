using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// A row of CircleCount circles in StaticCircleColor, one of which is drawn in
    /// MovingCircleColor and moves on every AnimateInterval milliseconds while the control is
    /// visible.
    /// </summary>
    public class ActivityIndicator : Control
    {
        private readonly Timer _tmrAnimate = new Timer();
        private int _movingCircle;

        public ActivityIndicator()
        {
            // AllPaintingInWmPaint with OptimizedDoubleBuffer keeps the repaint on every tick from
            // flickering. SupportsTransparentBackColor lets BackColor be transparent.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            CircleCount = 6;
            CircleDiameter = 8;
            StaticCircleColor = Color.Gray;
            MovingCircleColor = Color.YellowGreen;
            _tmrAnimate.Interval = 200;
            _tmrAnimate.Tick += tmrAnimate_Tick;
        }

        /// <summary>
        /// Milliseconds between two steps of the moving circle.
        /// </summary>
        [DefaultValue(200)]
        public int AnimateInterval
        {
            get { return _tmrAnimate.Interval; }
            set { _tmrAnimate.Interval = value; }
        }

        /// <summary>
        /// The number of circles in the row.
        /// </summary>
        [DefaultValue(6)]
        public int CircleCount { get; set; }

        /// <summary>
        /// The diameter of each circle in pixels.
        /// </summary>
        [DefaultValue(8)]
        public int CircleDiameter { get; set; }

        public Color StaticCircleColor { get; set; }

        public Color MovingCircleColor { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The timer runs only while the control is visible, so a hidden indicator stops
            // ticking and repainting.
            _tmrAnimate.Enabled = Visible;
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CircleCount <= 0)
                return;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Example: Width 100 with six circles of 8 gives (100 - 48) / 5 = 10 pixels. One
            // circle gets gap 0, which avoids dividing by zero. A Width narrower than the circles
            // gives a negative gap, and the circles overlap.
            var gap = CircleCount > 1 ? (Width - CircleCount * CircleDiameter) / (CircleCount - 1) : 0;
            var top = (Height - CircleDiameter) / 2;
            using (var staticBrush = new SolidBrush(StaticCircleColor))
            using (var movingBrush = new SolidBrush(MovingCircleColor))
            {
                for (var i = 0; i < CircleCount; i++)
                {
                    // The modulo keeps the highlight on a drawn circle if CircleCount shrank since
                    // the last tick.
                    var brush = i == _movingCircle % CircleCount ? movingBrush : staticBrush;
                    e.Graphics.FillEllipse(brush, i * (CircleDiameter + gap), top, CircleDiameter, CircleDiameter);
                }
            }
        }

        private void tmrAnimate_Tick(object sender, EventArgs e)
        {
            // Math.Max keeps the modulo from dividing by zero when CircleCount is zero or
            // negative.
            _movingCircle = (_movingCircle + 1) % Math.Max(CircleCount, 1);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed only on the disposing path.
            if (disposing)
                _tmrAnimate.Dispose();

            base.Dispose(disposing);
        }
    }
}
