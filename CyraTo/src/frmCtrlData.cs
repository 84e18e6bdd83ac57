/*
 * Lays out ten rows of name and value labels for consecutive DW words from a given start address.
 * Each value label carries a Tag string naming its address for both TAG and INPUT_TAG. A ToutchTag
 * built on Load over the whole form then takes over showing and entering those values. Subclasses
 * only fix the title and the start address; the silo screens step 100 words per silo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// A setting screen of ten PLC words from a start address: each word is shown and entered
    /// through its TAG / INPUT_TAG label, run by the form's own ToutchTag.
    /// </summary>
    public class frmCtrlData : Form
    {
        private const int _cWords = 10;
        /// <summary>
        /// Created in Load, once the constructor has added every labelled control.
        /// </summary>
        private ToutchTag tTag;

        public frmCtrlData(string sTitle, int iStartAddr)
        {
            this.SuspendLayout();
            for (int i = 0; i < _cWords; i++)
            {
                // Consecutive addresses, for example start 5600 and row 3 give "DW5603".
                string sAddr = "DW" + (iStartAddr + i).ToString();
                Label lblName = new Label();
                // Rows sit 30 pixels apart, starting at y = 20.
                lblName.Location = new Point(20, 20 + i * 30);
                lblName.Name = "lblName" + i.ToString("00");
                lblName.Size = new Size(120, 24);
                lblName.Text = "설정 " + (i + 1).ToString() + " (" + sAddr + ")";
                lblName.TextAlign = ContentAlignment.MiddleLeft;
                Label lblValue = new Label();
                lblValue.BackColor = Color.Black;
                lblValue.BorderStyle = BorderStyle.Fixed3D;
                lblValue.Cursor = Cursors.Hand;
                lblValue.ForeColor = Color.Lime;
                lblValue.Location = new Point(150, 20 + i * 30);
                lblValue.Name = "lblValue" + i.ToString("00");
                lblValue.Size = new Size(100, 24);
                // For row 3 from 5600 the Tag reads "TAG@DW5603;INPUT_TAG@DW5603": one address
                // both displayed and written.
                lblValue.Tag = "TAG@" + sAddr + ";INPUT_TAG@" + sAddr;
                lblValue.Text = "0";
                lblValue.TextAlign = ContentAlignment.MiddleRight;
                this.Controls.Add(lblName);
                this.Controls.Add(lblValue);
            }
            this.AutoScaleMode = AutoScaleMode.None;
            // Ten rows at 30 pixels plus a 30-pixel margin make the height 330.
            this.ClientSize = new Size(275, 30 + _cWords * 30);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Named after the runtime type, so each subclass form carries its own name, such as
            // "frmC2SiloCtrl".
            this.Name = GetType().Name;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = PMSCurture.CurtureXml.GetXmlCultureText(sTitle);
            this.Load += new EventHandler(this.frmCtrlData_Load);
            this.ResumeLayout(false);
        }

        private void frmCtrlData_Load(object sender, EventArgs e)
        {
            // Built here rather than in the constructor so the form and all its tagged labels are
            // complete when ToutchTag receives it.
            tTag = new ToutchTag(this);
        }
    }

    /// <summary>Setting words of the turn head: DW5600 onward.</summary>
    public class frmTurnHeadCtrl : frmCtrlData
    {
        public frmTurnHeadCtrl() : base("턴헤드 설정", 5600) { }
    }

    /// <summary>Setting words of cement silo n: DW(5200 + 100·(n−1)) onward.</summary>
    public class frmSiloCtrl : frmCtrlData
    {
        /// <summary>
        /// Silo 3 starts at 5200 + 100 × 2 = 5400, covering DW5400 to DW5409.
        /// </summary>
        public frmSiloCtrl(int iSilo) : base("C" + iSilo.ToString() + " 사일로 설정", 5200 + 100 * (iSilo - 1)) { }
    }

    public class frmC1SiloCtrl : frmSiloCtrl
    {
        public frmC1SiloCtrl() : base(1) { }
    }

    public class frmC2SiloCtrl : frmSiloCtrl
    {
        public frmC2SiloCtrl() : base(2) { }
    }

    public class frmC3SiloCtrl : frmSiloCtrl
    {
        public frmC3SiloCtrl() : base(3) { }
    }

    public class frmC4SiloCtrl : frmSiloCtrl
    {
        public frmC4SiloCtrl() : base(4) { }
    }
}
