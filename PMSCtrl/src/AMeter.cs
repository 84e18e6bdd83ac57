using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMSCtrl
{
    /// <summary>
    /// Bar gauge shared by the analog meters: the bar shows _Gauge against 0.._Max, the value is
    /// written in _STRFORMAT, and the set points are marked. Setting a member repaints.
    /// </summary>
    public abstract class AMeterBase : Control
    {
        protected string msTitle = "";
        protected int miMax = 100;
        protected int miHigh;
        protected int miLow;
        protected string msFormat = "#0";
        protected double mdGauge;
        protected bool mbAction;

        protected AMeterBase()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
            Size = new Size(60, 150);
        }

        public int _Max { get { return miMax; } set { miMax = value; Invalidate(); } }
        public int _High_EMC { get { return miHigh; } set { miHigh = value; Invalidate(); } }
        public string _STRFORMAT { get { return msFormat; } set { msFormat = value; Invalidate(); } }
        public double _Gauge { get { return mdGauge; } set { mdGauge = value; Invalidate(); } }

        /// <summary>Y of a value on the scale of the bar area.</summary>
        private int ScaleY(Rectangle bar, double value)
        {
            double rate = miMax <= 0 ? 0 : Math.Max(0, Math.Min(1, value / miMax));
            return bar.Bottom - (int)(bar.Height * rate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int top = msTitle == "" ? 2 : Font.Height + 4;
            Rectangle bar = new Rectangle(Width / 4, top, Width / 2, Math.Max(1, Height - top - Font.Height - 6));
            g.FillRectangle(Brushes.DimGray, bar);
            int y = ScaleY(bar, mdGauge);
            g.FillRectangle(mbAction ? Brushes.Lime : Brushes.DodgerBlue, bar.X, y, bar.Width, bar.Bottom - y);
            g.DrawRectangle(Pens.Silver, bar);
            if (miHigh > 0)
            {
                int hy = ScaleY(bar, miHigh);
                g.DrawLine(Pens.Red, bar.X - 4, hy, bar.Right + 4, hy);
            }
            if (miLow > 0)
            {
                int ly = ScaleY(bar, miLow);
                g.DrawLine(Pens.Yellow, bar.X - 4, ly, bar.Right + 4, ly);
            }
            using (Brush text = new SolidBrush(ForeColor))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (msTitle != "")
                    g.DrawString(msTitle, Font, text, new RectangleF(0, 1, Width, Font.Height + 2), center);
                string value;
                try { value = mdGauge.ToString(msFormat); }
                catch (FormatException) { value = mdGauge.ToString(); }
                g.DrawString(value, Font, text, new RectangleF(0, bar.Bottom + 3, Width, Font.Height + 2), center);
            }
        }
    }

    /// <summary>Meter with a title, low set point and a run lamp (the bar turns green while running).</summary>
    public class AMeter3 : AMeterBase
    {
        public string _Title { get { return msTitle; } set { msTitle = value ?? ""; Invalidate(); } }
        public int _Low_EMC { get { return miLow; } set { miLow = value; Invalidate(); } }
        public bool _ActionStatus { get { return mbAction; } set { mbAction = value; Invalidate(); } }
    }

    /// <summary>The same meter as AMeter3, a type of its own so that screens can tell them apart.</summary>
    public class AMeter4 : AMeter3
    {
    }

    /// <summary>Meter without title, low set point or run lamp.</summary>
    public class AMeter5 : AMeterBase
    {
    }
}
