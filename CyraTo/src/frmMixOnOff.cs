/*
 * Shows a small mixer panel that sends one-shot On and Off commands and polls two lamp bits.
 * Instance() keeps one form in a static field, and Dispose clears it, so after a close the next
 * call builds a new form. Both buttons go through Press, which writes 1 and logs the action. A 200
 * ms timer recolours the lamps, and Load runs one tick at once so the lamps are right before the
 * first interval. Losing focus closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSCurture;
using PMSLogMessage;

namespace CyraTo
{
    /// <summary>
    /// Mixer on/off (CMD_WIN@MIXER): On and Off write 1 to _sMixOnAddr / _sMixOffAddr; the lamps
    /// show _sMixStatusAddr (running) and _sMixKeyAddr (key).
    /// </summary>
    public class frmMixOnOff : PMSSkin.SkinForm
    {
        private static frmMixOnOff frmThisForm;
        private System.ComponentModel.IContainer components;
        private Label lblStatus;
        private Label lblKey;
        private Button btnOn;
        private Button btnOff;
        private Button btnClose;
        private Timer timer1;

        public static frmMixOnOff Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmMixOnOff();
            }
            return frmThisForm;
        }

        public frmMixOnOff()
        {
            InitializeComponent();
            CurtureXml.SetXmlCultureText(this);
            this.pbMin.Visible = false;
            this.pbClose.Visible = false;
            this.pbReSize.Visible = false;
        }

        private void Press(string sAddr, string sAction)
        {
            // An unconfigured address makes the button do nothing and log nothing. Only 1 is ever
            // written, and nothing in this form resets the bit.
            if (sAddr == null || sAddr == "") return;
            clsHMI.Write(sAddr, 1);
            clsHMI._clsLogMess.Mess(clsHMI._iMixPlcNo, clsHMI._sMixTitle + " " + sAction, sAddr, LogMessage.ActType.Write);
        }

        private void btnOn_Click(object sender, EventArgs e)
        {
            Press(clsHMI._sMixOnAddr, "On");
        }

        private void btnOff_Click(object sender, EventArgs e)
        {
            Press(clsHMI._sMixOffAddr, "Off");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private static Color Lamp(string sAddr, Color cOn)
        {
            // The empty-address check short-circuits, so BitRead is never called without an
            // address and that lamp stays DimGray.
            return sAddr != null && sAddr != "" && clsHMI.BitRead(sAddr) ? cOn : Color.DimGray;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblStatus.BackColor = Lamp(clsHMI._sMixStatusAddr, Color.Lime);
            lblKey.BackColor = Lamp(clsHMI._sMixKeyAddr, Color.Yellow);
        }

        private void frmMixOnOff_Load(object sender, EventArgs e)
        {
            lblTitle.Text = clsHMI._sMixTitle;
            timer1_Tick(null, null);
        }

        private void frmMixOnOff_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Cleared so that the next Instance() call builds a fresh form.
            frmThisForm = null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new Label();
            this.lblKey = new Label();
            this.btnOn = new Button();
            this.btnOff = new Button();
            this.btnClose = new Button();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.lblStatus.BorderStyle = BorderStyle.Fixed3D;
            this.lblStatus.Location = new Point(20, 55);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(110, 24);
            this.lblStatus.Text = "운전";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblKey.BorderStyle = BorderStyle.Fixed3D;
            this.lblKey.Location = new Point(140, 55);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(110, 24);
            this.lblKey.Text = "KEY";
            this.lblKey.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOn.Location = new Point(20, 90);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new Size(70, 36);
            this.btnOn.Text = "기동";
            this.btnOn.Click += new EventHandler(this.btnOn_Click);
            this.btnOff.Location = new Point(100, 90);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new Size(70, 36);
            this.btnOff.Text = "정지";
            this.btnOff.Click += new EventHandler(this.btnOff_Click);
            this.btnClose.Location = new Point(180, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 36);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(270, 160);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.btnOn);
            this.Controls.Add(this.btnOff);
            this.Controls.Add(this.btnClose);
            this.Name = "frmMixOnOff";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.frmMixOnOff_Load);
            this.Deactivate += new EventHandler(this.frmMixOnOff_Deactivate);
            this.ResumeLayout(false);
        }
    }
}
