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
            Later(() => form() != null && Answer(form(), button));
        }

        /// <summary>Clicks a button of a shown modal form; true once the form has its answer (a click before its buttons are ready is lost).</summary>
        public static bool Answer(Form f, string button)
        {
            if (!f.Visible) return false;
            Press(f, button);
            return f.DialogResult != DialogResult.None;
        }

        /// <summary>Runs act on each timer tick until it returns true (for windows opened modally).</summary>
        public static void Later(Func<bool> act)
        {
            Timer t = new Timer { Interval = 300 };
            // Stopped while act runs: act may open a modal window, whose loop would tick again.
            t.Tick += delegate { t.Stop(); if (!act()) t.Start(); };
            t.Start();
        }

        public static T Open<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) return (T)f;
            return null;
        }

        public static void Set(Form f, string name, string text)
        {
            f.Controls.Find(name, true)[0].Text = text;
        }

        public static void Press(Form f, string name)
        {
            ((IButtonControl)f.Controls.Find(name, true)[0]).PerformClick();
        }

        /// <summary>Posts a key-down message to the control, as the X server's key press would arrive (SendKeys does not reach Mono's queue here).</summary>
        public static void Key(Control c, Keys key)
        {
            System.Reflection.Assembly swf = typeof(Form).Assembly;
            Type msg = swf.GetType("System.Windows.Forms.Msg");
            swf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)key, IntPtr.Zero });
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
