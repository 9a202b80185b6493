using OpenTK.Graphics.OpenGL4;
using OpenTK.WinForms;
using Krypton.Toolkit;

namespace OpenTkDemo
{
    public class Form1 : KryptonForm
    {
        public GLControl glControl;
        public HighSpeedTimer backgroundTimer;
        public KryptonPalette kPalette;
        public System.Windows.Forms.Timer uiTimer;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class HighSpeedTimer
    {
        public delegate void TickDel();
        /// <summary>
        /// The event is null until a handler is attached, so any raiser must check for subscribers
        /// first.
        /// </summary>
        public event TickDel Tick;

        public string name;

        /// <summary>
        /// The requested interval is an int, so it is whole milliseconds only, while the measured
        /// tick duration and actual spacing below are doubles and can hold fractions.
        /// </summary>
        public int intervalMs;
        public double executionMs;
        public double trueIntervalMs;

        public void Dispose()
        {
        }
        public void Start()
        {
        }
        public void Stop()
        {
        }
    }
}
