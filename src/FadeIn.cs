/*
 * Fades a form in from fully transparent to opaque. The constructor sets opacity to zero, Start
 * runs a 15 ms timer, and each tick adds 0.05 until opacity reaches 1.0. The timer is then stopped
 * and disposed.
 */
using System;
using System.Windows.Forms;

namespace NotepadEnhanced
{
    internal class FadeIn : IDisposable
    {
        private readonly Form _form;
        private readonly Timer _tmrFadeIn = new Timer();

        public FadeIn(Form form)
        {
            form.Opacity = 0.0;
            _form = form;
            _tmrFadeIn.Interval = 15;
            _tmrFadeIn.Tick += FadeIn_Tick;
        }

        public void Start()
        {
            _tmrFadeIn.Start();
        }

        void FadeIn_Tick(object sender, EventArgs e)
        {
            // Twenty steps of 0.05 lead from 0 to 1, so the fade lasts about 300 ms of ticks.
            _form.Opacity += 0.05f;
            if (_form.Opacity >= 1.0)
            {
                _tmrFadeIn.Stop();
                // Pins opacity to exactly 1.0 in case the float steps overshoot.
                _form.Opacity = 1.0;
                Dispose();
            }
        }

        public void Dispose()
        {
            _tmrFadeIn.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
