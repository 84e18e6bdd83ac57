/*
 * Colour picker that lays the palette out as clickable swatches in rows of eight. A click stores
 * the swatch's index as text and copies its colour and number into the selection label. OK keeps
 * the last choice, None sets "-1", and both end with DialogResult OK; Cancel ends with Cancel. One
 * instance is cached until Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// Colour picker of the tag editor: the palette MonitorTag._COLOR. OK returns the chosen
    /// index as text in _ColorNo, "-1" for none.
    /// </summary>
    public class frmGetObjColor : PMSSkin.SkinForm
    {
        private static frmGetObjColor frmThisForm;
        private Label lblSelect;
        private Button btnOK;
        private Button btnNone;
        private Button btnCancel;

        /// <summary>
        /// Not reset by Instance, so a reused form keeps the previous choice; OK with no click
        /// returns it, or "-1" the first time.
        /// </summary>
        public string _ColorNo = "-1";

        public static frmGetObjColor Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmGetObjColor();
            }
            return frmThisForm;
        }

        public frmGetObjColor()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            this.pbMin.Visible = false;
            this.pbReSize.Visible = false;
        }

        private void Color_Click(object sender, EventArgs e)
        {
            // The Tag holds the swatch's palette index, set when the swatch is built.
            _ColorNo = ((Control)sender).Tag.ToString();
            lblSelect.BackColor = ((Control)sender).BackColor;
            lblSelect.Text = _ColorNo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            _ColorNo = "-1";
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Clears the cache without checking which instance is being disposed.
            frmThisForm = null;
        }

        /// <summary>
        /// Swatches are 28 pixels apart, eight per row; the rows are rounded up, so 20 colours make
        /// 3 rows and the buttons sit at 51 + 84 + 6 = 141.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelect = new Label();
            this.btnOK = new Button();
            this.btnNone = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < MonitorTag._COLOR.Length; i++)
            {
                Label lbl = new Label();
                lbl.BackColor = MonitorTag._COLOR[i];
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Cursor = Cursors.Hand;
                lbl.Location = new Point(20 + (i % 8) * 28, 51 + (i / 8) * 28);
                lbl.Name = "lblColor" + i.ToString("00");
                lbl.Size = new Size(26, 26);
                lbl.Tag = i.ToString();
                lbl.Click += new EventHandler(this.Color_Click);
                this.Controls.Add(lbl);
            }
            int iBottom = 51 + (MonitorTag._COLOR.Length + 7) / 8 * 28 + 6;
            this.lblSelect.BorderStyle = BorderStyle.Fixed3D;
            this.lblSelect.Location = new Point(20, iBottom);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new Size(40, 28);
            this.lblSelect.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOK.Location = new Point(66, iBottom);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 28);
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnNone.Location = new Point(122, iBottom);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new Size(52, 28);
            this.btnNone.Text = "없음";
            this.btnNone.Click += new EventHandler(this.btnNone_Click);
            this.btnCancel.Location = new Point(178, iBottom);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(66, 28);
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(264, iBottom + 60);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmGetObjColor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
