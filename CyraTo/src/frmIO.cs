/*
 * Shows eight PLC words as rows of sixteen bit lamps, four input words above four output words.
 * BitAddr turns a row and bit index into the bit address used both as the lamp's name and for
 * reading. A 250 ms timer reads every bit and paints it red when set and azure when clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// The PLC's input and output words as frmSysMon addresses them (inputs MW20x with bits
    /// MX02x0..F, outputs MW40x with bits MX04x0..F), each bit a lamp, refreshed while open.
    /// </summary>
    public class frmIO : Form
    {
        private const int _cWords = 4;
        private System.ComponentModel.IContainer components;
        private Timer timer1;
        /// <summary>
        /// Rows 0 to 3 are the inputs and rows 4 to 7 the outputs; columns are bits 0 to F.
        /// </summary>
        private Label[,] mlblBit = new Label[_cWords * 2, 16];

        public frmIO()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
        }

        /// <summary>Bit address of a lamp: row 0..3 inputs, 4..7 outputs.</summary>
        private static string BitAddr(int iRow, int iBit)
        {
            // Row 5, bit 10 gives "MX04" + "1" + "A" = "MX041A".
            return (iRow < _cWords ? "MX02" : "MX04") + (iRow % _cWords).ToString() + iBit.ToString("X");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick reads 8 × 16 = 128 bits.
            for (int r = 0; r < mlblBit.GetLength(0); r++)
            {
                for (int b = 0; b < 16; b++)
                {
                    mlblBit[r, b].BackColor = clsHMI.BitRead(BitAddr(r, b)) ? Color.Red : Color.Azure;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Output rows are moved 20 pixels further down through (r / 4) × 20, which leaves room for
        /// the output heading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            for (int r = 0; r < mlblBit.GetLength(0); r++)
            {
                Label lblWord = new Label();
                lblWord.Location = new Point(10, 30 + r * 28 + (r / _cWords) * 20);
                lblWord.Name = "lblWord" + r.ToString();
                lblWord.Size = new Size(50, 22);
                lblWord.Text = (r < _cWords ? "MW2" : "MW4") + (r % _cWords).ToString();
                lblWord.TextAlign = ContentAlignment.MiddleLeft;
                this.Controls.Add(lblWord);
                for (int b = 0; b < 16; b++)
                {
                    Label lbl = new Label();
                    lbl.BorderStyle = BorderStyle.FixedSingle;
                    lbl.Font = new Font("굴림", 7F);
                    lbl.Location = new Point(65 + b * 26, lblWord.Top);
                    lbl.Name = BitAddr(r, b);
                    lbl.Size = new Size(24, 22);
                    lbl.Text = b.ToString("X");
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    mlblBit[r, b] = lbl;
                    this.Controls.Add(lbl);
                }
            }
            Label lblIn = new Label { Location = new Point(10, 8), Size = new Size(200, 20), Text = "입력" };
            Label lblOut = new Label { Location = new Point(10, 30 + _cWords * 28), Size = new Size(200, 20), Text = "출력" };
            this.Controls.Add(lblIn);
            this.Controls.Add(lblOut);
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(490, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "I/O Monitor";
            this.ResumeLayout(false);
        }
    }
}
