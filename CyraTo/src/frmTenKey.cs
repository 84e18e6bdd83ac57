/*
 * Collects a number from on-screen keys and writes it as an integer to one controller address. The
 * one-argument constructor writes the value as typed. The other two call SetRange, with bounds
 * from IniDataSet.ini or from given strings, which turns on range checking and linear scaling.
 * btnOK_Click parses, checks, scales, rounds and writes the value, then sets DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSCurture;

namespace CyraTo
{
    /// <summary>
    /// Numeric key pad of INPUT_TAG / INPUT_TEMPTAG. With a range the value must lie in
    /// min..max and is written scaled linearly to plcMin..plcMax, as the tag engine reads it back.
    /// </summary>
    public class frmTenKey : PMSSkin.SkinForm
    {
        /// <summary>
        /// Both flags are read only in btnOK_Click, so a caller can set them any time before OK.
        /// The first picks the target of Write, and the second adds an ExtraWrite.
        /// </summary>
        public bool mbExternalPLC = false;
        public bool mbExtraPLC = false;

        private string msAddr;
        private bool mbRange = false;
        private decimal mdMin, mdMax, mdPlcMin, mdPlcMax;

        private Label lblRange;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The entered value is written as it is.
        /// </summary>
        public frmTenKey(string sAddr)
        {
            InitializeComponent();
            CurtureXml.SetXmlCultureText(this);
            msAddr = sAddr;
            lblTitle.Text = sAddr;
            lblRange.Text = "";
        }

        /// <summary>
        /// The ranges come from IniDataSet.ini [sSection], as the tag engine reads them.
        /// </summary>
        public frmTenKey(string sAddr, string sSection) : this(sAddr)
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            // Without a MEM_MIN entry no range is set, and the value is written as typed.
            if (ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, sSection, "MEM_MIN") != "")
            {
                SetRange(ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, sSection, "MEM_MIN"), ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, sSection, "MEM_MAX"),
                         ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, sSection, "PLC_MIN"), ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, sSection, "PLC_MAX"));
            }
        }

        public frmTenKey(string sAddr, string sMin, string sMax, string sPlcMin, string sPlcMax) : this(sAddr)
        {
            SetRange(sMin, sMax, sPlcMin, sPlcMax);
        }

        private void SetRange(string sMin, string sMax, string sPlcMin, string sPlcMax)
        {
            mdMin = clsHMI.ToDecimal(sMin);
            mdMax = clsHMI.ToDecimal(sMax);
            mdPlcMin = clsHMI.ToDecimal(sPlcMin);
            mdPlcMax = clsHMI.ToDecimal(sPlcMax);
            mbRange = true;
            lblRange.Text = mdMin.ToString() + " ~ " + mdMax.ToString();
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string sKey = ((Button)sender).Text;
            if (sKey == "←")
            {
                if (txtValue.Text.Length > 0) txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
            }
            else if (sKey == "C")
            {
                txtValue.Text = "";
            }
            else
            {
                // Keys are appended unchecked, so text such as 1.2.3 or 5- is rejected only later,
                // by the parse in btnOK_Click.
                txtValue.Text += sKey;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal dValue;
            // Empty or malformed text fails the parse and gets the same range message as an
            // out-of-range value. The dialog stays open.
            if (!decimal.TryParse(CurtureXml.ChangeCommaToDot(txtValue.Text), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dValue) ||
                (mbRange && (dValue < mdMin || dValue > mdMax)))
            {
                clsHMI.SkinDialog("입력 범위를 확인 하십시요. " + lblRange.Text, "입력 오류");
                return;
            }
            // 표시값 → PLC값 (tag engine: mem = (plc - PLC_MIN) * (MEM_MAX - MEM_MIN) / (PLC_MAX - PLC_MIN) + MEM_MIN)
            if (mbRange && mdMin != mdMax && mdPlcMin != mdPlcMax)
            {
                // Example: with range 0..100 mapped to 0..4000, an entry of 25 gives (25 - 0) *
                // 4000 / 100 + 0 = 1000. When either span is zero, the scaling is skipped and the
                // value is written unscaled.
                dValue = (dValue - mdMin) * (mdPlcMax - mdPlcMin) / (mdMax - mdMin) + mdPlcMin;
            }
            // Halves round to even, so 2.5 becomes 2 and 3.5 becomes 4. A result outside the int
            // range makes the cast throw.
            int iValue = (int)Math.Round(dValue);
            clsHMI.Write(msAddr, iValue, mbExternalPLC);
            if (mbExtraPLC)
            {
                clsHMI.ExtraWrite(msAddr, iValue);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblRange = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblRange.Location = new Point(25, 55);
            this.lblRange.Size = new Size(170, 18);
            this.lblRange.Name = "lblRange";
            this.txtValue.Location = new Point(25, 75);
            this.txtValue.Size = new Size(170, 21);
            this.txtValue.Name = "txtValue";
            this.txtValue.TextAlign = HorizontalAlignment.Right;
            string[] sKeys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "-", "←", "C" };
            for (int i = 0; i < sKeys.Length; i++)
            {
                Button btn = new Button();
                btn.Name = "btnKey" + i.ToString();
                btn.Text = sKeys[i];
                btn.Location = new Point(25 + (i % 3) * 58, 102 + (i / 3) * 34);
                btn.Size = new Size(54, 30);
                btn.Click += new EventHandler(this.Key_Click);
                this.Controls.Add(btn);
            }
            this.btnOK.Location = new Point(83, 272);
            this.btnOK.Size = new Size(54, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(141, 272);
            this.btnCancel.Size = new Size(54, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(220, 330);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.Name = "frmTenKey";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.pbMin.Visible = false;
            this.pbReSize.Visible = false;
            this.ResumeLayout(false);
        }
    }
}
