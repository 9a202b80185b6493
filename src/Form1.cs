/*
 * Shows an OpenTK GL control in a Krypton window and asks it to repaint from a background thread
 * that fires about every 16 ms. Each pass of the loop records the real gap since the previous pass
 * and how long the Tick handlers took. A WinForms timer copies both numbers into the title bar.
 * Disposing the form clears the loop's flag so the thread ends.
 */
using OpenTK.Graphics.OpenGL4;
using OpenTK.WinForms;
using Krypton.Toolkit;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace OpenTkDemo
{
    public class Form1 : KryptonForm
    {
        public GLControl glControl;
        public HighSpeedTimer backgroundTimer;
        public KryptonPalette kPalette;
        public System.Windows.Forms.Timer uiTimer;

        static void Main() => Application.Run(new Form1());

        public Form1()
        {
            glControl = new GLControl { Dock = DockStyle.Fill };
            Controls.Add(glControl);
            backgroundTimer = new HighSpeedTimer { intervalMs = 16 };
            backgroundTimer.Tick += glControl.Invalidate;
            backgroundTimer.Start();
            uiTimer = new System.Windows.Forms.Timer { Enabled = true };
            uiTimer.Tick += (s, e) => Text = $"{backgroundTimer.trueIntervalMs:F2} ms, {backgroundTimer.executionMs:F2} ms";
        }

        protected override void Dispose(bool disposing)
        {
            backgroundTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class HighSpeedTimer
    {
        public delegate void TickDel();
        public event TickDel Tick;

        public string name;

        public int intervalMs;
        public double executionMs;
        public double trueIntervalMs;
        /// <summary>
        /// Volatile, so the loop thread sees the false written by Stop.
        /// </summary>
        volatile bool running;

        public void Dispose()
        {
            Stop();
        }
        public void Start()
        {
            running = true;
            // Threads are foreground by default, so this one keeps the process alive until Stop is
            // called.
            new Thread(Run).Start();
        }
        public void Stop()
        {
            running = false;
        }
        void Run()
        {
            var watch = Stopwatch.StartNew();
            while (running)
            {
                // This is the previous Tick plus its spin, for example 16.03 ms.
                trueIntervalMs = watch.Elapsed.TotalMilliseconds;
                watch.Restart();
                Tick?.Invoke();
                executionMs = watch.Elapsed.TotalMilliseconds;
                // The wait is measured from the Restart above, so a 5 ms Tick leaves about 11 ms
                // of spinning. It also stops early once running turns false.
                SpinWait.SpinUntil(() => !running || watch.Elapsed.TotalMilliseconds >= intervalMs);
            }
        }
    }
}
