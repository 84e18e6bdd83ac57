/*
 * Shows the application log of the day chosen in the date picker as read-only text. The same
 * handler runs on Load and on every date change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PMSCommon
{
    /// <summary>
    /// The application log of a chosen day, read with LogMessage.ReadMess.
    /// </summary>
    public class frmLogView : Form
    {
        private DateTimePicker dtpDate;
        private TextBox txtLog;

        public frmLogView()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            StreamReader sr = clsCommon._LOG_MESS.ReadMess(dtpDate.Value.ToString("yyyyMMdd"));
            // When ReadMess gives null, as for a day with no log, the box is left empty instead of
            // keeping the previous day's text.
            if (sr == null)
            {
                txtLog.Text = "";
                return;
            }
            txtLog.Text = sr.ReadToEnd();
            sr.Close();
        }

        private void InitializeComponent()
        {
            this.dtpDate = new DateTimePicker();
            this.txtLog = new TextBox();
            this.SuspendLayout();
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new Point(12, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(120, 21);
            this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            this.txtLog.Location = new Point(12, 42);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Both;
            this.txtLog.Size = new Size(660, 400);
            this.txtLog.WordWrap = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(684, 454);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.txtLog);
            this.Name = "frmLogView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Log";
            this.Load += new EventHandler(this.dtpDate_ValueChanged);
            this.ResumeLayout(false);
        }
    }
}
