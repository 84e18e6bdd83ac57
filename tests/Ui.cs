using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Runs the message loop for UI tests: pumps until a condition holds, or answers a modal box.</summary>
    static class Ui
    {
        public static bool PumpUntil(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>Clicks the named button of the next form that opens modally.</summary>
        public static void ClickLater(Func<Form> form, string button)
        {
            Timer t = new Timer { Interval = 300 };
            t.Tick += delegate
            {
                Form f = form();
                if (f == null || !f.Visible) return;
                t.Stop();
                ((IButtonControl)f.Controls.Find(button, true)[0]).PerformClick();
            };
            t.Start();
        }

        public static Bitmap Paint(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        public static bool Same(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }
    }
}
