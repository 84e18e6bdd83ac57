/*
 * A modal password prompt. The constructor used picks where the expected password comes from: the
 * INI file in admin mode, otherwise the string passed in, or an empty string. OK, or Enter in the
 * text box, sets DialogResult.OK only when the typed text matches. On a mismatch the dialog shows
 * a message and stays open for another try.
 */
using System;
using System.Windows.Forms;
using static PMSSkin.Dlg;
using CyraTo;
using PMSSkin;

namespace PMSCommon
{
    public partial class frmInputPW : SkinForm
    {
        /// <summary>
        /// Stays empty with the parameterless and bool constructors, so in non-admin mode those
        /// accept an empty entry.
        /// </summary>
        private string msPW = "";
        /// <summary>
        /// When true, btnOK_Click compares against the INI value and ignores msPW.
        /// </summary>
        private bool mbAdmin;
        public frmInputPW()
        {
            InitializeComponent();

            PMSCurture.CurtureXml.SetXmlCultureText(this);

            // Hides the skin's window buttons, so the dialog is dismissed through its own OK and
            // Close buttons.
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }

        public frmInputPW(bool bAdmin)
        {
            InitializeComponent();

            mbAdmin = bAdmin;
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }


        public frmInputPW(string strPW)
        {
            InitializeComponent();

            msPW = strPW;
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs the same check as the OK button; the null arguments go unused there.
            if (e.KeyCode == Keys.Return)
            {
                //확인
                btnOK_Click(null, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mbAdmin == true)
            {
                // The admin password is the site's ADMIN_PW in IniApp.ini; left empty, none is taken.
                string sAdminPW = new PMSIniFile.IniFile().Read(clsCommon._sIniPath, clsCommon._sAppIniFile, "FORM DESIGN", "ADMIN_PW");
                if (sAdminPW != "" && sAdminPW == this.textBox1.Text)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    clsHMI.SkinDialog("비밀 번호를 확인 하십시요", "비밀번호", DlgButton.OK, DlgIcon.Information);
                    // Leaves the dialog open and selects the wrong entry so typing replaces it.
                    this.textBox1.Focus();
                    this.textBox1.SelectAll();
                }
            }
            else
            {
                // Exact ordinal comparison, so case and spaces must match.
                if (msPW == this.textBox1.Text)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    clsHMI.SkinDialog("비밀 번호를 확인 하십시요", "비밀번호", DlgButton.OK, DlgIcon.Information);
                    this.textBox1.Focus();
                    this.textBox1.SelectAll();
                }
            }
        }
    }
}
