/*
 * Edits one ENet link's connection settings and read blocks and shows its live state. The
 * constructor reads IP and port from the link's INI file and fills the grid from the link's
 * in-memory block table, skipping unused blocks. A 500 ms timer redraws the connection state and
 * the total, good and failed counts. Save writes address, port and the grid rows, renumbered from
 * block 0, back to the INI file, then ends the dialog with OK; Close ends it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALDEVEL;

namespace CyraTo
{
    /// <summary>
    /// Settings of an ENet link as it reads them from its INI file (PLC address, port, read
    /// blocks), with its connection state and counts. Saved settings apply from the link's next
    /// start.
    /// </summary>
    public class frmENetStation : Form
    {
        /// <summary>
        /// Both the grid column names and the INI keys of a block section; the column index matches
        /// the key index.
        /// </summary>
        private static readonly string[] _sKeys = { "ADDR_TYPE", "READ_ADDR", "READ_WORD", "READ_TIME" };
        private ENet mENet;
        private System.ComponentModel.IContainer components;
        private TextBox txtIP;
        private TextBox txtPort;
        private PMSDataGridView.DataGridView dgvBlock;
        private Label lblState;
        private Button btnSave;
        private Button btnClose;
        private Timer timer1;

        public frmENetStation(ENet clsENet)
        {
            mENet = clsENet;
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            txtIP.Text = ini.Read(mENet._sINIPath, mENet._sEnetBlockFile, "ENET", "IP_ADDR");
            txtPort.Text = ini.Read(mENet._sINIPath, mENet._sEnetBlockFile, "ENET", "IP_PORT");
            foreach (string sKey in _sKeys)
            {
                dgvBlock.Columns.Add(sKey, sKey);
            }
            // Rows come from the blocks in memory, not from the INI sections, so unused blocks
            // leave no gap.
            for (int i = 0; i < mENet._ENET_BLOCK.Length; i++)
            {
                if (!mENet._ENET_BLOCK[i].USE) continue;
                // The block's INTERVAL fills the READ_TIME column.
                dgvBlock.Rows.Add(mENet._ENET_BLOCK[i].ADDR_TYPE, mENet._ENET_BLOCK[i].READ_ADDR.ToString(),
                    mENet._ENET_BLOCK[i].READ_WORD.ToString(), mENet._ENET_BLOCK[i].INTERVAL.ToString());
            }
            // Fills the state line at once instead of after the first 500 ms.
            timer1_Tick(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ENet.Net_Count cnt = mENet.NET_COUNT;
            lblState.Text = (mENet.NetConnection ? "접속" : "접속 해제") + (mENet._PlcStatusError ? " / PLC 에러" : "") +
                "   통신: " + cnt.NetCount.ToString() + "  정상: " + cnt.NetOk.ToString() + "  이상: " + cnt.NetNg.ToString();
        }

        /// <summary>
        /// Writes the address, port and the grid's rows as blocks "0".. to the link's INI file; a
        /// block no longer in the grid gets READ_ADDR -1, which the link skips.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            // Commits the cell still being edited so its text is part of the save.
            dgvBlock.EndEdit();
            ini.Write(mENet._sINIPath, mENet._sEnetBlockFile, "ENET", "IP_ADDR", txtIP.Text.Trim());
            ini.Write(mENet._sINIPath, mENet._sEnetBlockFile, "ENET", "IP_PORT", txtPort.Text.Trim());
            int iBlock = 0;
            foreach (DataGridViewRow row in dgvBlock.Rows)
            {
                // Rows with an empty first column are skipped and not numbered; rows A, blank, B
                // are saved as blocks 0 and 1.
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim() == "") continue;
                for (int k = 0; k < _sKeys.Length; k++)
                {
                    // A cell with no value is written as an empty string.
                    ini.Write(mENet._sINIPath, mENet._sEnetBlockFile, iBlock.ToString(), _sKeys[k], Convert.ToString(row.Cells[k].Value).Trim());
                }
                iBlock++;
            }
            // Goes from the first unused block number up to the size of the link's block table,
            // touching only sections that already have a READ_ADDR.
            for (; iBlock < mENet._ENET_BLOCK.Length; iBlock++)
            {
                if (ini.Read(mENet._sINIPath, mENet._sEnetBlockFile, iBlock.ToString(), "READ_ADDR") != "")
                {
                    ini.Write(mENet._sINIPath, mENet._sEnetBlockFile, iBlock.ToString(), "READ_ADDR", "-1");
                }
            }
            clsHMI._clsLogMess.Mess("ENet 설정 저장 (" + txtIP.Text + ":" + txtPort.Text + ")", false);
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtIP = new TextBox();
            this.txtPort = new TextBox();
            this.dgvBlock = new PMSDataGridView.DataGridView();
            this.lblState = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            Label lblIP = new Label { Location = new Point(12, 15), Size = new Size(70, 20), Text = "IP 주소" };
            Label lblPort = new Label { Location = new Point(250, 15), Size = new Size(50, 20), Text = "포트" };
            this.txtIP.Location = new Point(85, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(150, 21);
            this.txtPort.Location = new Point(305, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(70, 21);
            this.dgvBlock.Location = new Point(12, 45);
            this.dgvBlock.Name = "dgvBlock";
            this.dgvBlock.Size = new Size(460, 260);
            this.lblState.BorderStyle = BorderStyle.Fixed3D;
            this.lblState.Location = new Point(12, 312);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(460, 22);
            this.lblState.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(300, 342);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(83, 30);
            this.btnSave.Text = "저장";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(389, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 30);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(484, 382);
            this.Controls.Add(lblIP);
            this.Controls.Add(lblPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.dgvBlock);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmENetStation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ENet Station";
            this.ResumeLayout(false);
        }
    }
}
