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
        private PictureBox picInput1;
        private PictureBox picInput2;
        private PictureBox picOutput1;
        private PictureBox picOutput2;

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
            this.picInput1 = new PictureBox();
            this.picInput2 = new PictureBox();
            this.picOutput1 = new PictureBox();
            this.picOutput2 = new PictureBox();
            base.SuspendLayout();
            // Input cards: the slot is the last digit of the name. Output cards: Tag "O,<slot>".
            PictureBox[] cards = { this.picInput1, this.picInput2, this.picOutput1, this.picOutput2 };
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i].BackColor = Color.DimGray;
                cards[i].Location = new Point(20, 20 + i * 175);
                cards[i].Size = new Size(270, 150);
                cards[i].Name = (i < 2 ? "picInput" : "picOutput") + (i % 2 + 1).ToString();
                cards[i].Tag = (i < 2 ? "I," : "O,") + (i % 2 + 1).ToString();
                cards[i].Paint += (i < 2) ? new PaintEventHandler(this.InputCard_Paint) : new PaintEventHandler(this.OutputCard_Paint);
                base.Controls.Add(cards[i]);
            }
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
            base.Load += new EventHandler(this.frmSysMon_Load);
            base.ResumeLayout(false);
        }
    }
}
