using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMSCtrl
{
    /// <summary>
    /// Button of the skinned dialogs. With Pulse set, the button shows a short press pulse: it
    /// lights up while pressed and for a moment after the click.
    /// </summary>
    public class Button : System.Windows.Forms.Button
    {
        private bool mbPulse;
        private bool mbLit;
        private Timer mtmPulse = new Timer();

        public Button()
        {
            mtmPulse.Interval = 150;
            mtmPulse.Tick += delegate { mtmPulse.Stop(); mbLit = false; Invalidate(); };
        }

        public bool Pulse
        {
            get { return mbPulse; }
            set { mbPulse = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mbPulse) { mbLit = true; mtmPulse.Stop(); }
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            if (mbPulse) { mbLit = true; mtmPulse.Start(); }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (mbLit)
            {
                using (Pen pen = new Pen(Color.Gold, 3))
                    pevent.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mtmPulse.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A button that shows an on/off state: the tag engine sets _ON from a PLC bit, and _TEXT is
    /// its caption.
    /// </summary>
    public class Button2 : Button
    {
        private bool mbOn;

        public string _TEXT
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool _ON
        {
            get { return mbOn; }
            set
            {
                if (mbOn == value) return;
                mbOn = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            using (Brush lamp = new SolidBrush(mbOn ? Color.Lime : Color.DimGray))
                pevent.Graphics.FillEllipse(lamp, 4, (Height - 10) / 2, 10, 10);
        }
    }

    /// <summary>
    /// A PictureBox whose picture is swapped through _Image and which draws a frame in
    /// _SelectColor while _MouseAction is set (the tag engine sets it on hover).
    /// </summary>
    public class MyPictureBox : PictureBox
    {
        private bool mbMouseAction;
        private Color mcSelectColor = Color.Red;

        public Image _Image
        {
            get { return Image; }
            set { Image = value; }
        }

        public bool _MouseAction
        {
            get { return mbMouseAction; }
            set { mbMouseAction = value; Invalidate(); }
        }

        public Color _SelectColor
        {
            get { return mcSelectColor; }
            set { mcSelectColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (mbMouseAction)
            {
                using (Pen pen = new Pen(mcSelectColor, 2))
                    pe.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
            }
        }
    }
}
