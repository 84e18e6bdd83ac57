/*
 * Shows the current culture's translation table as an editable grid and writes back only the rows
 * the user changed. The constructor works on a private copy of the shared table and marks every
 * row unchanged, so on save the row state alone picks the edited rows. Each edited row goes to
 * CurtureXml.SetValue, keyed by its Text column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PMSCurture;
using PMSSkin;

namespace PMSCommon
{
    /// <summary>
    /// Translation editor: the current culture's table of Culture.xml (Korean text and its
    /// translation); saved translations go through CurtureXml, so the next form shows them.
    /// </summary>
    public class frmCurtureText : SkinForm
    {
        private PMSDataGridView.DataGridView dgvCulture;
        private Button btnSave;
        private Button btnClose;
        private DataTable mdtCulture;

        public frmCurtureText()
        {
            InitializeComponent();
            CurtureXml.SetXmlCultureText(this);
            pbMin.Visible = false;
            pbReSize.Visible = false;

            // Copy gives the grid its own table, so edits left unsaved never reach the shared
            // DataSet.
            mdtCulture = CurtureXml._DS.Tables[CurtureXml.GetCurture()].Copy();
            // With every row Unchanged here, only rows the user edits become Modified, and the
            // save loop relies on that state.
            mdtCulture.AcceptChanges();
            // Read-only in the table: Mono builds the grid's columns again when the form shows.
            mdtCulture.Columns["Text"].ReadOnly = true;
            dgvCulture.DataSource = mdtCulture;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode, so the last value typed is counted as a change.
            dgvCulture.EndEdit();
            foreach (DataRow dr in mdtCulture.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    // The Korean Text is the key and Culture_Text the new translation for the
                    // current culture.
                    CurtureXml.SetValue(CurtureXml.GetCurture(), dr["Text"].ToString(), dr["Culture_Text"].ToString());
                }
            }
            // Resets the row states so a second save sends only newer edits.
            mdtCulture.AcceptChanges();
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.dgvCulture = new PMSDataGridView.DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTitle.Text = "번역";
            this.dgvCulture.AllowUserToAddRows = false;
            this.dgvCulture.AllowUserToDeleteRows = false;
            this.dgvCulture.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCulture.Location = new Point(20, 51);
            this.dgvCulture.Name = "dgvCulture";
            this.dgvCulture.Size = new Size(460, 340);
            this.btnSave.Location = new Point(290, 397);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 30);
            this.btnSave.Text = "저장";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(389, 397);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 30);
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(500, 455);
            this.Controls.Add(this.dgvCulture);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "frmCurtureText";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
