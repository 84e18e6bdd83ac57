/*
 * A small pop-up panel drives one forward/reverse or up/down device through PLC addresses held in
 * static fields of clsHMI. Each function is a picture-box button with a label on top; both raise
 * the same click handler, and the label's mouse events are redirected so the picture box shows a
 * pressed border. Auto toggles its bit, while Forward, Stop and Reverse write 1; each write is
 * mirrored to the extra PLC when configured, then logged. A timer paints labels red from status
 * bits, and the form closes when it loses focus or has no title.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// frmFwRv에 대한 요약 설명입니다.
    /// </summary>
    public class frmFwRv : PMSSkin.SkinForm
    {
        #region 사용중인 리소스
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each lbl label sits on top of the matching pic picture box and carries the button text
        /// and the red status colour.
        /// </summary>
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblFw;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picStop;
        private System.Windows.Forms.PictureBox picFw;
        /// <summary>
        /// Shows clsHMI._sFwRvTitle, which is set again on each activation.
        /// </summary>
        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.Label lblAuto;
        private System.Windows.Forms.PictureBox picAuto;
        /// <summary>
        /// Enabled in InitializeComponent with no interval set, so it ticks at the Windows Forms
        /// default of 100 ms and polls PLC bits on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblRv;
        private System.Windows.Forms.PictureBox picRv;
        #endregion

        /// <summary>
        /// The single shared instance returned by Instance(); it is cleared on dispose so that the
        /// next call creates a fresh form.
        /// </summary>
        private static frmFwRv frmThisForm = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            
            base.Dispose( disposing );
            // Cleared after base.Dispose so that Instance() never hands out a disposed form.
            frmThisForm = null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblFw = new System.Windows.Forms.Label();
            this.lblMess = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picFw = new System.Windows.Forms.PictureBox();
            this.lblAuto = new System.Windows.Forms.Label();
            this.picAuto = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblRv = new System.Windows.Forms.Label();
            this.picRv = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRv)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Size = new System.Drawing.Size(20, 151);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(132, 13);
            this.lblTitle.Text = "Forward_Reverse";
            // 
            // pBottom
            // 
            this.pBottom.Location = new System.Drawing.Point(0, 151);
            this.pBottom.Size = new System.Drawing.Size(351, 25);
            // 
            // pRight
            // 
            this.pRight.Location = new System.Drawing.Point(331, 0);
            this.pRight.Size = new System.Drawing.Size(20, 151);
            // 
            // pTop
            // 
            this.pTop.Size = new System.Drawing.Size(311, 51);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(284, 102);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(36, 36);
            this.lblClose.TabIndex = 13;
            this.lblClose.Text = "닫기";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblStop
            // 
            this.lblStop.BackColor = System.Drawing.SystemColors.Control;
            this.lblStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStop.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblStop.Location = new System.Drawing.Point(160, 102);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(36, 36);
            this.lblStop.TabIndex = 12;
            this.lblStop.Text = "정지";
            this.lblStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStop.Click += new System.EventHandler(this.picStop_Click);
            this.lblStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblStop_MouseDown);
            this.lblStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblStop_MouseUp);
            // 
            // lblFw
            // 
            this.lblFw.BackColor = System.Drawing.SystemColors.Control;
            this.lblFw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFw.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblFw.Location = new System.Drawing.Point(98, 102);
            this.lblFw.Name = "lblFw";
            this.lblFw.Size = new System.Drawing.Size(36, 36);
            this.lblFw.TabIndex = 11;
            this.lblFw.Text = "정";
            this.lblFw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFw.Click += new System.EventHandler(this.picFw_Click);
            this.lblFw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFw_MouseDown);
            this.lblFw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFw_MouseUp);
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.Color.LightYellow;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblMess.ForeColor = System.Drawing.Color.Blue;
            this.lblMess.Location = new System.Drawing.Point(20, 51);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(311, 34);
            this.lblMess.TabIndex = 7;
            this.lblMess.Text = "label1";
            this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::CyraTo.Properties.Resources.Button;
            this.picClose.Location = new System.Drawing.Point(275, 93);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(55, 55);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 10;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picStop
            // 
            this.picStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStop.Image = global::CyraTo.Properties.Resources.Button;
            this.picStop.Location = new System.Drawing.Point(151, 93);
            this.picStop.Name = "picStop";
            this.picStop.Size = new System.Drawing.Size(55, 55);
            this.picStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStop.TabIndex = 9;
            this.picStop.TabStop = false;
            this.picStop.Click += new System.EventHandler(this.picStop_Click);
            this.picStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseDown);
            this.picStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseUp);
            // 
            // picFw
            // 
            this.picFw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFw.Image = global::CyraTo.Properties.Resources.Button;
            this.picFw.Location = new System.Drawing.Point(89, 93);
            this.picFw.Name = "picFw";
            this.picFw.Size = new System.Drawing.Size(55, 55);
            this.picFw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFw.TabIndex = 8;
            this.picFw.TabStop = false;
            this.picFw.Click += new System.EventHandler(this.picFw_Click);
            this.picFw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFw_MouseDown);
            this.picFw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFw_MouseUp);
            // 
            // lblAuto
            // 
            this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblAuto.Location = new System.Drawing.Point(30, 102);
            this.lblAuto.Name = "lblAuto";
            this.lblAuto.Size = new System.Drawing.Size(36, 36);
            this.lblAuto.TabIndex = 15;
            this.lblAuto.Text = "자동";
            this.lblAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuto.Click += new System.EventHandler(this.picAuto_Click);
            this.lblAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAuto_MouseDown);
            this.lblAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblAuto_MouseUp);
            // 
            // picAuto
            // 
            this.picAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAuto.Image = global::CyraTo.Properties.Resources.Button;
            this.picAuto.Location = new System.Drawing.Point(21, 93);
            this.picAuto.Name = "picAuto";
            this.picAuto.Size = new System.Drawing.Size(55, 55);
            this.picAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto.TabIndex = 14;
            this.picAuto.TabStop = false;
            this.picAuto.Click += new System.EventHandler(this.picAuto_Click);
            this.picAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAuto_MouseDown);
            this.picAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAuto_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblRv
            // 
            this.lblRv.BackColor = System.Drawing.SystemColors.Control;
            this.lblRv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRv.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
            this.lblRv.Location = new System.Drawing.Point(222, 102);
            this.lblRv.Name = "lblRv";
            this.lblRv.Size = new System.Drawing.Size(36, 36);
            this.lblRv.TabIndex = 17;
            this.lblRv.Text = "역";
            this.lblRv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRv.Click += new System.EventHandler(this.picRv_Click);
            this.lblRv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRv_MouseDown);
            this.lblRv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblRv_MouseUp);
            // 
            // picRv
            // 
            this.picRv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRv.Image = global::CyraTo.Properties.Resources.Button;
            this.picRv.Location = new System.Drawing.Point(213, 93);
            this.picRv.Name = "picRv";
            this.picRv.Size = new System.Drawing.Size(55, 55);
            this.picRv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRv.TabIndex = 16;
            this.picRv.TabStop = false;
            this.picRv.Click += new System.EventHandler(this.picRv_Click);
            this.picRv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRv_MouseDown);
            this.picRv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRv_MouseUp);
            // 
            // frmFwRv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(239)));
            this.ClientSize = new System.Drawing.Size(351, 176);
            this.Controls.Add(this.lblRv);
            this.Controls.Add(this.picRv);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblAuto);
            this.Controls.Add(this.lblFw);
            this.Controls.Add(this.picFw);
            this.Controls.Add(this.picStop);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.picAuto);
            this.Name = "frmFwRv";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Forward_Reverse";
            this.Deactivate += new System.EventHandler(this.frmFwRv_Deactivate);
            this.Activated += new System.EventHandler(this.frmFwRv_Activated);
            this.Controls.SetChildIndex(this.picAuto, 0);
            this.Controls.SetChildIndex(this.picClose, 0);
            this.Controls.SetChildIndex(this.picStop, 0);
            this.Controls.SetChildIndex(this.picFw, 0);
            this.Controls.SetChildIndex(this.lblFw, 0);
            this.Controls.SetChildIndex(this.lblAuto, 0);
            this.Controls.SetChildIndex(this.lblClose, 0);
            this.Controls.SetChildIndex(this.lblStop, 0);
            this.Controls.SetChildIndex(this.lblMess, 0);
            this.Controls.SetChildIndex(this.pBottom, 0);
            this.Controls.SetChildIndex(this.pRight, 0);
            this.Controls.SetChildIndex(this.btnFormCancel, 0);
            this.Controls.SetChildIndex(this.pLeft, 0);
            this.Controls.SetChildIndex(this.pTop, 0);
            this.Controls.SetChildIndex(this.picRv, 0);
            this.Controls.SetChildIndex(this.lblRv, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Creates the form lazily; callers get the same object until it is disposed.
        /// </summary>
        public static frmFwRv Instance()
        {
            if( frmThisForm == null )
            {  
                frmThisForm = new frmFwRv();
            }
            return frmThisForm;
        }

        public frmFwRv()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it is given already exist.
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            // Hides the base skin form's minimize, close and resize boxes, which leaves the Close
            // button and loss of focus as the ways to dismiss the panel.
            this.pbMin.Visible = false;
            this.pbClose.Visible = false;
            this.pbReSize.Visible = false;
        }

        private void picClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void picAuto_Click(object sender, System.EventArgs e)
        {
            // An empty address makes this button do nothing; frmFwRv_Activated also disables the
            // Auto controls in that case.
            if (clsHMI._sFwRvAutoAddr == null || clsHMI._sFwRvAutoAddr == "") { return; }

            string sAddr = clsHMI._sFwRvAutoAddr;

            // Reads the current bit and writes its opposite: a set bit becomes 0 and is logged
            // OFF, a clear bit becomes 1 and is logged ON. The same boolean picks the external PLC
            // for both the read and the write.
            if (clsHMI.BitRead(sAddr, clsHMI._bFwRvExternalPLC))
            {
                clsHMI.Write(sAddr, 0, clsHMI._bFwRvExternalPLC);

                // The extra PLC gets the same address and value only when it is enabled, its
                // connection object exists, and this panel is flagged to use it.
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bFwRvExtraPLC)
                {
                    clsHMI.ExtraWrite(sAddr, 0);
                }
                clsHMI._clsLogMess.Mess(0, clsHMI._sFwRvTitle + " " + "Auto",
                                sAddr, PMSLogMessage.LogMessage.ActType.OFF, false);
            }
            else
            {
                clsHMI.Write(sAddr, 1, clsHMI._bFwRvExternalPLC);

                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bFwRvExtraPLC)
                {
                    clsHMI.ExtraWrite(sAddr, 1);
                }
                clsHMI._clsLogMess.Mess(0, clsHMI._sFwRvTitle + " " + "Auto",
                                sAddr, PMSLogMessage.LogMessage.ActType.ON, false);
            }
        }

        private void picAuto_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the picture box itself as sender because PictureBox_MouseDown casts sender to
            // PictureBox.
            PictureBox_MouseDown(picAuto, null);
        }

        private void picAuto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseUp(picAuto, null);
        }

        private void picFw_Click(object sender, System.EventArgs e)
        {
            if (clsHMI._sFwRvFwAddr == null || clsHMI._sFwRvFwAddr == "") { return; }
            string sAddr = clsHMI._sFwRvFwAddr;

            // Unlike Auto, this button always writes 1 and logs ON without reading the bit first.
            clsHMI.Write(sAddr, 1, clsHMI._bFwRvExternalPLC);

            if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bFwRvExtraPLC)
            {
                clsHMI.ExtraWrite(sAddr, 1);
            }
            // "정방향" means forward direction.
            clsHMI._clsLogMess.Mess(0, clsHMI._sFwRvTitle + " " + "정방향",
                                sAddr, PMSLogMessage.LogMessage.ActType.ON, false);
        }
        private void picFw_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseDown(picFw, null);
        }

        private void picFw_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseUp(picFw, null);
        }

        private void picStop_Click(object sender, System.EventArgs e)
        {
            if (clsHMI._sFwRvStopAddr == null || clsHMI._sFwRvStopAddr == "") { return; }
            string sAddr = clsHMI._sFwRvStopAddr;

            clsHMI.Write(sAddr, 1, clsHMI._bFwRvExternalPLC);

            if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bFwRvExtraPLC)
            {
                clsHMI.ExtraWrite(sAddr, 1);
            }
            // "정지" means stop; it is logged as an ON action like the other momentary buttons.
            clsHMI._clsLogMess.Mess(0, clsHMI._sFwRvTitle + " " + "정지",
                                sAddr, PMSLogMessage.LogMessage.ActType.ON, false);
        }

        private void picStop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseDown(picStop, null);
        }

        private void picStop_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseUp(picStop, null);
        }

        private void picRv_Click(object sender, System.EventArgs e)
        {
            if (clsHMI._sFwRvRvAddr == null || clsHMI._sFwRvRvAddr == "") { return; }
            string sAddr = clsHMI._sFwRvRvAddr;

            clsHMI.Write(sAddr, 1, clsHMI._bFwRvExternalPLC);

            if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bFwRvExtraPLC)
            {
                clsHMI.ExtraWrite(sAddr, 1);
            }

            // "역방향" means reverse direction.
            clsHMI._clsLogMess.Mess(0, clsHMI._sFwRvTitle + " " + "역방향",
                                sAddr, PMSLogMessage.LogMessage.ActType.ON, false);
        }
        private void picRv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseDown(picRv, null);
        }

        private void picRv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox_MouseUp(picRv, null);
        }


        /// <summary>
        /// Sets a sunken border as pressed feedback, and MouseUp sets it back to none. The sender
        /// must be a PictureBox or the cast throws, which is why every caller passes the picture
        /// box.
        /// </summary>
        private void PictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((PictureBox)sender).BorderStyle = BorderStyle.Fixed3D;
        }

        private void PictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((PictureBox)sender).BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Label presses are forwarded to the picture box underneath, so the pressed look appears
        /// whichever of the two the user hits.
        /// </summary>
        private void lblFw_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picFw_MouseDown(picFw, null);
        }

        private void lblFw_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picFw_MouseUp(picFw, null);
        }

        private void lblStop_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picStop_MouseUp(picStop, null);
        }

        private void lblStop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picStop_MouseDown(picStop, null);
        }

        private void lblRv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picRv_MouseDown(picRv, null);
        }

        private void lblRv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picRv_MouseUp(picRv, null);
        }

        private void lblAuto_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picAuto_MouseDown(picAuto, null);
        }

        private void lblAuto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picAuto_MouseUp(picAuto, null);
        }

        /// <summary>
        /// A label turns red when its bit is set and returns to the default control colour when it
        /// is clear; an empty address leaves its label untouched. Auto reads its own command
        /// address as status, Forward and Reverse read separate status addresses, and Stop has no
        /// status check.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (clsHMI._sFwRvAutoAddr != null && clsHMI._sFwRvAutoAddr != "")
            {
                if (clsHMI.BitRead(clsHMI._sFwRvAutoAddr, clsHMI._bFwRvExternalPLC))
                {
                    lblAuto.BackColor = Color.Red;
                }
                else
                {
                    lblAuto.BackColor = SystemColors.Control;
                }
            }

            if (clsHMI._sFwRvFwStatusAddr != null && clsHMI._sFwRvFwStatusAddr != "")
            {
                if (clsHMI.BitRead(clsHMI._sFwRvFwStatusAddr, clsHMI._bFwRvExternalPLC))
                {
                    lblFw.BackColor = Color.Red;
                }
                else
                {
                    lblFw.BackColor = SystemColors.Control;
                }
            }

            if (clsHMI._sFwRvRvStatusAddr != null && clsHMI._sFwRvRvStatusAddr != "")
            {
                if (clsHMI.BitRead(clsHMI._sFwRvRvStatusAddr, clsHMI._bFwRvExternalPLC))
                {
                    lblRv.BackColor = Color.Red;
                }
                else
                {
                    lblRv.BackColor = SystemColors.Control;
                }
            }
        }

        private void frmFwRv_Activated(object sender, System.EventArgs e)
        {
            // A panel opened without a title closes at once instead of showing the designer text.
            if (clsHMI._sFwRvTitle == "")
            {
                this.Close();
                return;
            }

            // Restores the designed 351×176 size each time the form is activated.
            this.Width = 351;
            this.Height = 176;

            lblMess.Text = clsHMI._sFwRvTitle;

            // 기본은 정.역방향이다.
            //
            if (clsHMI._bFwRvUpStatus)
            {
                // Up-status devices relabel Forward as "상승" (rise) and Reverse as "하강" (fall); the
                // addresses written stay the same.
                lblFw.Text = "상승";
                lblRv.Text = "하강";
            }

            if (clsHMI._sFwRvAutoAddr == null || clsHMI._sFwRvAutoAddr == "")
            {
                // Disables both the picture box and its label, so neither can raise picAuto_Click
                // when no Auto address exists.
                this.lblAuto.Enabled = this.picAuto.Enabled = false;
            }
        }

        private void frmFwRv_Deactivate(object sender, System.EventArgs e)
        {
            // Closing on deactivation makes the panel act like a pop-up that vanishes when another
            // window takes focus.
            Close();
        }
    }
}
