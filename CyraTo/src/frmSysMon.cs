/*
 * Shows input and output cards whose LED-like marks follow bits read through clsHMI. The timer
 * repaints every PictureBox with a non-empty Tag every 250 ms, which runs InputCard_Paint or
 * OutputCard_Paint. Each handler compares a word read by address with its entry in a local int
 * array and draws that word's 16 bits only when they differ. Load fills those arrays with the
 * fixed value 7878 first.
 */
namespace CyraTo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 控制柜内面图
    /// </summary>
    public partial class frmSysMon : Form
    {
        // 帧刷新次数计数器
        private int[] miRefreshCnt = new int[20];
        // 字数据
        private int[] miWordData = new int[20];
        // 双字数据
        private int[] miPWData = new int[10];
        // X字数据
        private int[] miXWData = new int[4];
        // Y字数据
        private int[] miYWData = new int[6];
        // 按钮字数据
        private int[] miKeyData = new int[8];

        /// <summary>
        /// 【构  造】
        /// </summary>
        public frmSysMon()
        {
            // Builds the four cards, wires their Paint handlers and starts the timer. The data
            // arrays are filled later, in Load.
            InitializeComponent();
        }

        /// <summary>
        ///【加载】
        /// </summary>
        private void frmSysMon_Load(object sender, EventArgs e)
        {
            int i;
            // miRefreshCnt also has 20 entries, so sharing miWordData's bound stays in range.
            for (i = 0; i < miWordData.Length; i++)
            {
                miWordData[i] = 7878;
                miRefreshCnt[i] = 0;
            }
            for (i = 0; i < miPWData.Length; i++)
            {
                miPWData[i] = 7878;
            }
            for (i = 0; i < miXWData.Length; i++)
            {
                miXWData[i] = 7878;
            }
            for (i = 0; i < miYWData.Length; i++)
            {
                miYWData[i] = 7878;
            }
            for (i = 0; i < miKeyData.Length; i++)
            {
                miKeyData[i] = 7878;
            }
        }
        /// <summary>
        /// 【定时器】
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Pauses the timer while each card is repainted synchronously by Refresh, and restarts
            // it at the end.
            timer1.Enabled = false;
            foreach (Control control in this.Controls)
            {
                //检查控件是不是图片框
                if (control.GetType() == typeof(PictureBox) && control.Tag != null && (string)control.Tag != "")
                {
                    //强制刷新该图片框
                    control.Refresh();
                }
            }
            timer1.Enabled = true;
        }
        /// <summary>
        /// 【输入卡面板】
        /// </summary>
        private void InputCard_Paint(object sender, PaintEventArgs e)
        {
            //准备绘图工具
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;

            //确定是哪块卡
            int iSlot = clsHMI.ToInt(((Control)sender).Name.Substring(((Control)sender).Name.Length - 1, 1)) - 1;

            int i, j, row, x0, y0, x1, y1;
            // The slot comes from the last character of the Name, so for picInput2 iSlot is 1, j
            // reads MW24 to MW27, and it compares against miWordData[4..7].
            for (j = 0; j < 4; j++)
            {
                //如果数据与缓存不符，则重绘该区数据
                if(clsHMI.WordRead("MW2" + (iSlot * 4 + j).ToString()) != miWordData[(iSlot * 4 + j)])
                {
                    // Even words go in the left column and odd words in the right. Words 0 and 1
                    // use y 51/115 and words 2 and 3 use y 74/93.
                    if (j % 2 == 0)
                    {
                        x0 = 15;
                        x1 = 1;
                    }
                    else
                    {
                        x0 = 113;
                        x1 = 131;
                    }
                    if (j < 2)
                    {
                        y0 = 51;
                        y1 = 115;
                    }
                    else
                    {
                        y0 = 74;
                        y1 = 93;
                    }
                    for (i = 0; i < 16; i++)
                    {
                        // The bit address appends i as one hex digit, so word 5, bit 10 becomes
                        // "MX025A". Red marks a set bit and Azure a clear one.
                        if (clsHMI.BitRead("MX02" + (iSlot * 4 + j).ToString() + string.Format("{0:X}", i)))
                        {
                            brush = Brushes.Red;
                        }
                        else
                        {
                            brush = Brushes.Azure;
                        }
                        // Bits 8 to 15 shift the small marks 50 px right, so each byte forms its
                        // own group of eight.
                        if (i >= 0 && i < 8)
                        {
                            row = 0;
                        }
                        else
                        {
                            row = 50;
                        }

                        // The small mark sits at x0+row+(i%8)*5, e.g. i=9 in an even word gives
                        // 15+50+5=70. The second mark steps 8 px per bit from x1.
                        g.FillRectangle(brush, x0 + row + i % 8 * 5, y0, 3, 6);
                        g.FillRectangle(brush, x1 + i * 8, y1, 6, 8);
                    }
                }
            }
        }
        /// <summary>
        /// 【输出卡面板】
        /// </summary>
        private void OutputCard_Paint(object sender, PaintEventArgs e)
        {
            // Tag "O,1" gives slot 0. A Tag without a comma, or whose first part isn't "O", draws
            // nothing.
            string strName = (string)((Control)sender).Tag;
            if (strName.Split(',').Length < 2 || strName.Split(',')[0] != "O")
            {
                return;
            }

            //准备绘图工具
            Graphics g = e.Graphics;
            Brush brush;

            //确定是哪块卡
            int iSlot = clsHMI.ToInt(strName.Split(',')[1]) - 1;

            int i, j, x0, y0, z;
            // Each output card has two words: slot 0 reads MW40 and MW41 and compares against
            // miYWData[0] and [1].
            for (j = 0; j < 2; j++)
            {
                //如果数据与缓存不符，则重绘该区数据
                if (clsHMI.WordRead("MW4" + (iSlot * 2 + j).ToString()) != miYWData[(iSlot * 2 + j)])
                {
                    if (j == 0)
                    {
                        x0 = 39;
                        y0 = 5;
                    }
                    else
                    {
                        x0 = 143;
                        y0 = 138;
                    }
                    for (i = 0; i < 16; i++)
                    {
                        // Only set bits are drawn, so clear bits keep the DimGray background.
                        if (clsHMI.BitRead("MX04" + (iSlot * 2 + j).ToString() + string.Format("{0:X}", i)))
                        {
                            brush = Brushes.Red;
                            // z picks the group of four bits. With i=6, z=1, so the mark lands at
                            // x0+26, y 58+2*6=70.
                            z = i / 4;
                            g.FillRectangle(brush, x0 + z % 4 * 26, 58 + i % 4 * 6, 5, 3);
                            // y0 is used here as the x start of a strip at y 128. With j=0 and
                            // i=3, x is 5+24=29.
                            g.FillRectangle(brush, y0 + i * 8, 128, 6, 5);
                        }
                    }
                }
            }
        }
    }
}
