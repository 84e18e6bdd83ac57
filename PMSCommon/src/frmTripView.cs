/*
 * Lists the TBL_TRIP rows between two chosen dates in a read-only grid. The search handler also
 * runs on Load, so the form opens on both pickers' default value, today.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PMSCommon
{
    /// <summary>
    /// The trips recorded in TBL_TRIP for a range of dates, read with TblTrip.LoadTbl.
    /// </summary>
    public class frmTripView : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnSearch;
        private PMSDataGridView.DataGridView dgvTrip;

        public frmTripView()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new table on every search, so the grid never mixes the rows of two searches.
            DataTable dt = new DataTable();
            new TblTrip().LoadTbl(clsCommon._SQL, dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), "", ref dt);
            dgvTrip.DataSource = dt;
        }

        private void InitializeComponent()
        {
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.btnSearch = new Button();
            this.dgvTrip = new PMSDataGridView.DataGridView();
            this.SuspendLayout();
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(12, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(120, 21);
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(140, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(120, 21);
            this.btnSearch.Location = new Point(270, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(83, 27);
            this.btnSearch.Text = "조회";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.dgvTrip.AllowUserToAddRows = false;
            this.dgvTrip.Location = new Point(12, 45);
            this.dgvTrip.Name = "dgvTrip";
            this.dgvTrip.ReadOnly = true;
            this.dgvTrip.Size = new Size(660, 400);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(684, 457);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvTrip);
            this.Name = "frmTripView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Trip";
            this.Load += new EventHandler(this.btnSearch_Click);
            this.ResumeLayout(false);
        }
    }
}
