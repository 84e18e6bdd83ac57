/*
 * Shows a meter's live actual value in a single-instance popup and lets the operator edit two
 * stored values, writing only the ones that changed. The base form gets its captions, addresses
 * and read/write behaviour through virtual members. frmHighLowSet swaps in the alarm addresses,
 * and frmMaxMin sends reads and writes to the INI file and reloads tag scaling in Saved. Load
 * fills both boxes, a 200 ms timer keeps the actual value current, and OK checks both boxes before
 * writing anything, then calls Saved and closes. Dispose clears the cached instance so the next
 * Instance call builds a new form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSCurture;
using PMSLogMessage;

namespace CyraTo
{
    /// <summary>
    /// Set values of a meter (AMeter click, AMETER_SET): the title and the actual value at
    /// _sAMeterActAddr, and the set value (_sAMeterSetAddr) and low set value
    /// (_sAMeterLowSetAddr, when given) written to the PLC. frmHighLowSet and frmMaxMin edit
    /// other pairs in the same window.
    /// </summary>
    public class frmAMeterSet : PMSSkin.SkinForm
    {
        /// <summary>
        /// Cached form of this class only; each subclass hides it with its own field, so a meter
        /// popup and an alarm popup can exist side by side.
        /// </summary>
        private static frmAMeterSet frmThisForm;
        private System.ComponentModel.IContainer components;
        private Label lblAct;
        /// <summary>
        /// Index 0 is the first value of Captions and Addrs, index 1 the second; the two arrays,
        /// the captions, the addresses and the INI keys all share this order.
        /// </summary>
        private Label[] lblCap = new Label[2];
        private TextBox[] txtSet = new TextBox[2];
        private Button btnOK;
        private Button btnClose;
        private Timer timer1;

        public static frmAMeterSet Instance()
        {
            // Built on first use and then reused until Dispose sets the field back to null.
            if (frmThisForm == null)
            {
                frmThisForm = new frmAMeterSet();
            }
            return frmThisForm;
        }

        public frmAMeterSet()
        {
            InitializeComponent();
            CurtureXml.SetXmlCultureText(this);
            // With the skin's close box hidden, the form closes only through its buttons or by
            // losing focus.
            this.pbMin.Visible = false;
            this.pbClose.Visible = false;
            this.pbReSize.Visible = false;
        }

        /// <summary>Captions of the two values.</summary>
        protected virtual string[] Captions
        {
            get { return new string[] { "설정값", "하한 설정값" }; }
        }

        /// <summary>PLC addresses of the two values; "" leaves a value out.</summary>
        protected virtual string[] Addrs
        {
            // Built anew on every read, so the meter fields of clsHMI as they stand at Load and at
            // OK decide the addresses.
            get { return new string[] { clsHMI._sAMeterSetAddr, clsHMI._sAMeterLowSetAddr }; }
        }

        protected virtual string ReadValue(int i)
        {
            // Returned as text so btnOK_Click can compare it directly with the box text.
            return clsHMI.WordRead(Addrs[i], clsHMI._bAMeterExternalPLC).ToString();
        }

        protected virtual void WriteValue(int i, string sValue)
        {
            clsHMI.Write(Addrs[i], clsHMI.ToInt(sValue), clsHMI._bAMeterExternalPLC);
            // The log entry carries the PLC number, the meter title, the caption and the new
            // value, filed under the written address.
            clsHMI._clsLogMess.Mess(clsHMI._iAMeterPlcNo, clsHMI._sAMeterTitle + " " + Captions[i] + "(" + sValue + ")", Addrs[i], LogMessage.ActType.Write);
        }

        /// <summary>Runs after the values are written.</summary>
        protected virtual void Saved()
        {
        }

        private void frmAMeterSet_Load(object sender, EventArgs e)
        {
            lblTitle.Text = clsHMI._sAMeterTitle;
            for (int i = 0; i < 2; i++)
            {
                lblCap[i].Text = CurtureXml.GetXmlCultureText(Captions[i]);
                // A box with no address stays disabled and empty, and is skipped by both loops in
                // btnOK_Click.
                txtSet[i].Enabled = Addrs[i] != null && Addrs[i] != "";
                txtSet[i].Text = txtSet[i].Enabled ? ReadValue(i) : "";
            }
            // One tick at once, so the actual value shows without waiting the first 200 ms.
            timer1_Tick(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no actual address the label keeps whatever text it had.
            if (clsHMI._sAMeterActAddr == null || clsHMI._sAMeterActAddr == "") return;
            // An empty format falls back to "#0", a whole number with at least one digit.
            string sFormat = clsHMI._sAMeterFormat == null || clsHMI._sAMeterFormat == "" ? "#0" : clsHMI._sAMeterFormat;
            lblAct.Text = clsHMI.WordRead(clsHMI._sAMeterActAddr, clsHMI._bAMeterExternalPLC).ToString(sFormat);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int iValue;
            // First pass only validates, so one bad box stops the save before either value is
            // written; a blank box passes.
            for (int i = 0; i < 2; i++)
            {
                // A value that is not a number is refused before anything is written.
                if (txtSet[i].Enabled && txtSet[i].Text.Trim() != "" && !int.TryParse(txtSet[i].Text, out iValue))
                {
                    clsHMI.SkinDialog("입력값을 확인 하십시요. " + lblCap[i].Text, "입력 오류");
                    return;
                }
            }
            for (int i = 0; i < 2; i++)
            {
                // The value is read again here and compared as text, so an unchanged box causes no
                // write and no log entry.
                if (txtSet[i].Enabled && txtSet[i].Text != ReadValue(i))
                {
                    WriteValue(i, txtSet[i].Text);
                }
            }
            // Saved runs even when neither value changed.
            Saved();
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAMeterSet_Deactivate(object sender, EventArgs e)
        {
            // Clicking outside the popup closes it and discards the edits.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Only clears the field when this form is the one cached by this class, so a subclass
            // instance leaves it alone.
            if (frmThisForm == this) frmThisForm = null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAct = new Label();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.lblAct.BackColor = Color.LightYellow;
            this.lblAct.BorderStyle = BorderStyle.Fixed3D;
            this.lblAct.Font = new Font("굴림", 14.25F, FontStyle.Bold);
            this.lblAct.ForeColor = Color.Blue;
            this.lblAct.Location = new Point(20, 51);
            this.lblAct.Name = "lblAct";
            this.lblAct.Size = new Size(220, 33);
            this.lblAct.TextAlign = ContentAlignment.MiddleRight;
            for (int i = 0; i < 2; i++)
            {
                this.lblCap[i] = new Label();
                this.lblCap[i].Location = new Point(20, 94 + i * 28);
                this.lblCap[i].Name = "lblCap" + i.ToString();
                this.lblCap[i].Size = new Size(100, 21);
                this.txtSet[i] = new TextBox();
                this.txtSet[i].Location = new Point(125, 92 + i * 28);
                this.txtSet[i].Name = "txtSet" + i.ToString();
                this.txtSet[i].Size = new Size(115, 21);
                this.txtSet[i].TextAlign = HorizontalAlignment.Right;
                this.Controls.Add(this.lblCap[i]);
                this.Controls.Add(this.txtSet[i]);
            }
            this.btnOK.Location = new Point(90, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 28);
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.Location = new Point(170, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 28);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(260, 210);
            this.Controls.Add(this.lblAct);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "frmAMeterSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.frmAMeterSet_Load);
            this.Deactivate += new EventHandler(this.frmAMeterSet_Deactivate);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// High and low alarm levels of a meter (HIGHLOW_SET): _sAMeterHighAddr, _sAMeterLowAddr.
    /// </summary>
    public class frmHighLowSet : frmAMeterSet
    {
        private static frmHighLowSet frmThisForm;

        /// <summary>
        /// Hides the base Instance, which would build a plain frmAMeterSet instead.
        /// </summary>
        public new static frmHighLowSet Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmHighLowSet();
            }
            return frmThisForm;
        }

        protected override string[] Captions
        {
            get { return new string[] { "상한 경보", "하한 경보" }; }
        }

        protected override string[] Addrs
        {
            get { return new string[] { clsHMI._sAMeterHighAddr, clsHMI._sAMeterLowAddr }; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The base Dispose leaves this field untouched, so the subclass clears its own.
            if (frmThisForm == this) frmThisForm = null;
        }
    }

    /// <summary>
    /// Display range of a meter (MAXMIN_SET, meter-set mode): MEM_MAX and MEM_MIN of the meter's
    /// section of IniDataSet.ini, named by _sAMeterActAddr; the screen reloads its scaling after.
    /// </summary>
    public class frmMaxMin : frmAMeterSet
    {
        private static frmMaxMin frmThisForm;
        /// <summary>
        /// INI key per index, in the same order as Captions.
        /// </summary>
        private static readonly string[] _sKeys = { "MEM_MAX", "MEM_MIN" };

        public new static frmMaxMin Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmMaxMin();
            }
            return frmThisForm;
        }

        protected override string[] Captions
        {
            get { return new string[] { "최대값", "최소값" }; }
        }

        protected override string[] Addrs
        {
            // Both entries are the actual address, so both boxes are enabled whenever it is set;
            // the writes themselves go to the INI file.
            get { return new string[] { clsHMI._sAMeterActAddr, clsHMI._sAMeterActAddr }; }
        }

        protected override string ReadValue(int i)
        {
            // The meter's section in the data-set INI file is named after its actual address.
            return new PMSIniFile.IniFile().Read("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, _sKeys[i]);
        }

        protected override void WriteValue(int i, string sValue)
        {
            new PMSIniFile.IniFile().Write("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, _sKeys[i], sValue);
            clsHMI._clsLogMess.Mess(clsHMI._sAMeterTitle + " " + _sKeys[i] + "(" + sValue + ")", false);
        }

        /// <summary>
        /// With no PLC range the start falls back to 0..4096 for both ranges, which the reload
        /// does not; the PLC range is set to the display range so both show the same.
        /// </summary>
        protected override void Saved()
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            // Only when PLC_MAX reads as 0 are the PLC limits filled.
            if (clsHMI.ToInt(ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, "PLC_MAX")) == 0)
            {
                // Minimum first, then maximum; for example MEM_MIN 0 and MEM_MAX 500 become
                // PLC_MIN 0 and PLC_MAX 500.
                ini.Write("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, "PLC_MIN", ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, "MEM_MIN"));
                ini.Write("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, "PLC_MAX", ini.Read("..\\INI\\", clsHMI._sDataSetIniFile, clsHMI._sAMeterActAddr, "MEM_MAX"));
            }
            // Called last, after every INI write, so the reload sees the new values.
            clsHMI.ResetTagAddr();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (frmThisForm == this) frmThisForm = null;
        }
    }
}
