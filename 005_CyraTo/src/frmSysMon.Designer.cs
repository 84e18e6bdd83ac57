namespace CyraTo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CyraTo.Properties;

    public partial class frmSysMon
    {
        private IContainer components = null;
        private Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            base.SuspendLayout();
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.Inside_MCC;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(310, 727);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSysMon";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "System Monitor";
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
