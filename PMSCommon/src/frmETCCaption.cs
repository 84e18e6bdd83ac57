/*
 * Lets the user pick one of three operating modes and stores the choice in the shared flags
 * clsHMI._blnAdmin and clsHMI._blnAMeterSet. The constructor turns the current flags into exactly
 * one checked radio button. OK copies the buttons back and returns OK. Close returns Cancel and
 * leaves the flags as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyraTo;
using PMSSkin;

namespace PMSCommon
{
    /// <summary>
    /// Operating mode of the screen, chosen after the password: normal, admin (clsHMI._blnAdmin)
    /// or meter-set (clsHMI._blnAMeterSet); never both.
    /// </summary>
    public class frmETCCaption : SkinForm
    {
        private RadioButton rdbNormal;
        private RadioButton rdbAdmin;
        private RadioButton rdbAMeterSet;
        private Button btnOK;
        private Button btnClose;

        public frmETCCaption()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;

            // If both flags are true on entry, admin wins, so a following OK clears the meter-set
            // flag.
            rdbAdmin.Checked = clsHMI._blnAdmin;
            rdbAMeterSet.Checked = !clsHMI._blnAdmin && clsHMI._blnAMeterSet;
            rdbNormal.Checked = !clsHMI._blnAdmin && !clsHMI._blnAMeterSet;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            clsHMI._blnAdmin = rdbAdmin.Checked;
            clsHMI._blnAMeterSet = rdbAMeterSet.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.rdbNormal = new RadioButton();
            this.rdbAdmin = new RadioButton();
            this.rdbAMeterSet = new RadioButton();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTitle.Text = "운전 모드";
            RadioButton[] rdbs = { this.rdbNormal, this.rdbAdmin, this.rdbAMeterSet };
            string[] names = { "rdbNormal", "rdbAdmin", "rdbAMeterSet" };
            string[] texts = { "일반 모드", "관리자 모드 (A)", "계기 설정 모드 (M)" };
            for (int i = 0; i < rdbs.Length; i++)
            {
                rdbs[i].Location = new Point(35, 60 + i * 30);
                rdbs[i].Name = names[i];
                rdbs[i].Size = new Size(200, 24);
                rdbs[i].Text = texts[i];
                this.Controls.Add(rdbs[i]);
            }
            this.btnOK.Location = new Point(82, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(91, 34);
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.Location = new Point(178, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 34);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(293, 242);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "frmETCCaption";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
