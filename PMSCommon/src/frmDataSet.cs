/*
 * Loads IniDataSet.ini into a grid with one row per section: the address first, then one column
 * per key in _sKeys. Section names come from scanning the file's header lines, and each key's
 * value is read through PMSIniFile.IniFile. Saving has two passes: the first checks every row and
 * stops at the first non-numeric value, and only then does the second write anything. After all
 * writes, clsHMI.ResetTagAddr runs so the reload sees the new values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyraTo;

namespace PMSCommon
{
    /// <summary>
    /// Editor of IniDataSet.ini, the scaling the tag engine reads per address: one row a section.
    /// Saving writes the file and has the screens reload their scaling (clsHMI.ResetTagAddr).
    /// </summary>
    public class frmDataSet : Form
    {
        /// <summary>
        /// The order here sets the column order, and cell index k + 1 maps to key k because column
        /// 0 holds the section.
        /// </summary>
        private static readonly string[] _sKeys = { "MEM_MIN", "MEM_MAX", "PLC_MIN", "PLC_MAX", "OFFSET", "SET_DATA", "LOW_EMC" };
        private PMSDataGridView.DataGridView dgvDataSet;
        private Button btnSave;
        private Button btnClose;

        public frmDataSet()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            dgvDataSet.Columns.Add("SECTION", "ADDR");
            foreach (string sKey in _sKeys)
            {
                dgvDataSet.Columns.Add(sKey, sKey);
            }
            string sFile = clsCommon._sIniPath + clsHMI._sDataSetIniFile;
            // With no file the grid keeps its columns and has no rows.
            if (!File.Exists(sFile)) return;
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                // Only lines that are nothing but a bracketed name count, e.g. "  [D100] " gives
                // section "D100".
                Match m = Regex.Match(sLine, @"^\s*\[(.+)\]\s*$");
                if (!m.Success) continue;
                string sSection = m.Groups[1].Value.Trim();
                object[] values = new object[_sKeys.Length + 1];
                values[0] = sSection;
                for (int k = 0; k < _sKeys.Length; k++)
                {
                    values[k + 1] = ini.Read(clsCommon._sIniPath, clsHMI._sDataSetIniFile, sSection, _sKeys[k]);
                }
                dgvDataSet.Rows.Add(values);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            dgvDataSet.EndEdit();
            int iValue;
            // Every column but the address is a number; one that is not is refused before anything
            // is written.
            foreach (DataGridViewRow row in dgvDataSet.Rows)
            {
                // Rows with a blank address are skipped in both passes, so they are neither
                // checked nor written.
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim() == "") continue;
                for (int k = 0; k < _sKeys.Length; k++)
                {
                    // Convert.ToString turns a null cell into an empty string, so an untouched
                    // cell counts as blank.
                    string sValue = Convert.ToString(row.Cells[k + 1].Value).Trim();
                    // A blank value is allowed and is written as an empty string, while a value
                    // such as "12a" or "1.5" fails int.TryParse and stops the save.
                    if (sValue != "" && !int.TryParse(sValue, out iValue))
                    {
                        clsHMI.SkinDialog("입력값을 확인 하십시요. " + row.Cells[0].Value + " " + _sKeys[k], "입력 오류");
                        return;
                    }
                }
            }
            foreach (DataGridViewRow row in dgvDataSet.Rows)
            {
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim() == "") continue;
                for (int k = 0; k < _sKeys.Length; k++)
                {
                    ini.Write(clsCommon._sIniPath, clsHMI._sDataSetIniFile, row.Cells[0].Value.ToString().Trim(), _sKeys[k], Convert.ToString(row.Cells[k + 1].Value).Trim());
                }
            }
            // This runs only after every key is written, so the reloaded scaling reads the saved
            // file.
            clsHMI.ResetTagAddr();
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.dgvDataSet = new PMSDataGridView.DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.dgvDataSet.Location = new Point(12, 12);
            this.dgvDataSet.Name = "dgvDataSet";
            this.dgvDataSet.Size = new Size(660, 400);
            this.btnSave.Location = new Point(500, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(83, 30);
            this.btnSave.Text = "저장";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(589, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 30);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(684, 460);
            this.Controls.Add(this.dgvDataSet);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Set";
            this.ResumeLayout(false);
        }
    }
}
