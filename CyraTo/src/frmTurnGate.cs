/*
 * Holds the single-instance field and the disposal that resets it. It also holds the
 * designer-built layout: two gate rows of Auto and On buttons, each a picture box under a label,
 * plus a close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    public partial class frmTurnGate : PMSSkin.SkinForm
    {
        #region Member Variable ==================================================

        /// <summary>
        /// Backing field for Instance; it stays set while the form is alive and is reset in Dispose
        /// so that a disposed form is not handed out again.
        /// </summary>
        private static frmTurnGate frmThisForm = null;

        #endregion ==================================================

        #region Dispose ==================================================

        /// <summary>
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Cleared after base.Dispose so that the next Instance call creates a new form instead
            // of returning this disposed one.
            frmThisForm = null;
        }

        #endregion Dispose ==================================================

        #region Windows Form 디자이너에서 생성한 코드 ==================================================

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblOn = new System.Windows.Forms.Label();
            this.lblMess = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picOn = new System.Windows.Forms.PictureBox();
            this.lblAuto = new System.Windows.Forms.Label();
            this.picAuto = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOn2 = new System.Windows.Forms.Label();
            this.lblAuto2 = new System.Windows.Forms.Label();
            this.picAuto2 = new System.Windows.Forms.PictureBox();
            this.picOn2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Size = new System.Drawing.Size(20, 237);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(78, 13);
            this.lblTitle.Text = "터널 GATE";
            // 
            // pBottom
            // 
            this.pBottom.Location = new System.Drawing.Point(0, 237);
            this.pBottom.Size = new System.Drawing.Size(339, 25);
            // 
            // pRight
            // 
            this.pRight.Location = new System.Drawing.Point(319, 0);
            this.pRight.Size = new System.Drawing.Size(20, 237);
            // 
            // pTop
            // 
            this.pTop.Size = new System.Drawing.Size(299, 51);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(252, 106);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(36, 36);
            this.lblClose.TabIndex = 13;
            this.lblClose.Text = "닫기";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblOn
            // 
            this.lblOn.BackColor = System.Drawing.SystemColors.Control;
            this.lblOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOn.Location = new System.Drawing.Point(182, 107);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(37, 35);
            this.lblOn.TabIndex = 11;
            this.lblOn.Text = "방출";
            this.lblOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOn.Click += new System.EventHandler(this.picOn_Click);
            this.lblOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOn_MouseDown);
            this.lblOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOn_MouseUp);
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.Color.LightYellow;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMess.ForeColor = System.Drawing.Color.Blue;
            this.lblMess.Location = new System.Drawing.Point(20, 53);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(299, 28);
            this.lblMess.TabIndex = 7;
            this.lblMess.Text = "label1";
            this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::CyraTo.Properties.Resources.Button;
            this.picClose.Location = new System.Drawing.Point(243, 97);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(55, 55);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 10;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picOn
            // 
            this.picOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOn.Image = global::CyraTo.Properties.Resources.Button;
            this.picOn.Location = new System.Drawing.Point(173, 97);
            this.picOn.Name = "picOn";
            this.picOn.Size = new System.Drawing.Size(55, 55);
            this.picOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOn.TabIndex = 8;
            this.picOn.TabStop = false;
            this.picOn.Click += new System.EventHandler(this.picOn_Click);
            this.picOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // lblAuto
            // 
            this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAuto.Location = new System.Drawing.Point(112, 106);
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
            this.picAuto.Location = new System.Drawing.Point(103, 97);
            this.picAuto.Name = "picAuto";
            this.picAuto.Size = new System.Drawing.Size(55, 55);
            this.picAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto.TabIndex = 14;
            this.picAuto.TabStop = false;
            this.picAuto.Click += new System.EventHandler(this.picAuto_Click);
            this.picAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(25, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 15);
            this.label4.TabIndex = 23;
            this.label4.Text = "Gate #2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(25, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "Gate #1";
            // 
            // lblOn2
            // 
            this.lblOn2.BackColor = System.Drawing.SystemColors.Control;
            this.lblOn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOn2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOn2.Location = new System.Drawing.Point(182, 182);
            this.lblOn2.Name = "lblOn2";
            this.lblOn2.Size = new System.Drawing.Size(37, 35);
            this.lblOn2.TabIndex = 25;
            this.lblOn2.Text = "방출";
            this.lblOn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOn2.Click += new System.EventHandler(this.picOn2_Click);
            this.lblOn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOn2_MouseDown);
            this.lblOn2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOn2_MouseUp);
            // 
            // lblAuto2
            // 
            this.lblAuto2.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAuto2.Location = new System.Drawing.Point(112, 181);
            this.lblAuto2.Name = "lblAuto2";
            this.lblAuto2.Size = new System.Drawing.Size(36, 36);
            this.lblAuto2.TabIndex = 27;
            this.lblAuto2.Text = "자동";
            this.lblAuto2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuto2.Click += new System.EventHandler(this.picAuto2_Click);
            this.lblAuto2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAuto2_MouseDown);
            this.lblAuto2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblAuto2_MouseUp);
            // 
            // picAuto2
            // 
            this.picAuto2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAuto2.Image = global::CyraTo.Properties.Resources.Button;
            this.picAuto2.Location = new System.Drawing.Point(103, 172);
            this.picAuto2.Name = "picAuto2";
            this.picAuto2.Size = new System.Drawing.Size(55, 55);
            this.picAuto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto2.TabIndex = 26;
            this.picAuto2.TabStop = false;
            this.picAuto2.Click += new System.EventHandler(this.picAuto2_Click);
            this.picAuto2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picAuto2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // picOn2
            // 
            this.picOn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOn2.Image = global::CyraTo.Properties.Resources.Button;
            this.picOn2.Location = new System.Drawing.Point(173, 172);
            this.picOn2.Name = "picOn2";
            this.picOn2.Size = new System.Drawing.Size(55, 55);
            this.picOn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOn2.TabIndex = 24;
            this.picOn2.TabStop = false;
            this.picOn2.Click += new System.EventHandler(this.picOn2_Click);
            this.picOn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picOn2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // frmTurnGate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(339, 262);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.lblOn);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblAuto);
            this.Controls.Add(this.picAuto);
            this.Controls.Add(this.picOn);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblOn2);
            this.Controls.Add(this.lblAuto2);
            this.Controls.Add(this.picAuto2);
            this.Controls.Add(this.picOn2);
            this.Controls.Add(this.label4);
            this.Name = "frmTurnGate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "터널 GATE";
            this.Deactivate += new System.EventHandler(this.frmTurnGate_Deactivate);
            this.Activated += new System.EventHandler(this.frmTurnGate_Activated);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.picOn2, 0);
            this.Controls.SetChildIndex(this.picAuto2, 0);
            this.Controls.SetChildIndex(this.lblAuto2, 0);
            this.Controls.SetChildIndex(this.lblOn2, 0);
            this.Controls.SetChildIndex(this.picClose, 0);
            this.Controls.SetChildIndex(this.picOn, 0);
            this.Controls.SetChildIndex(this.picAuto, 0);
            this.Controls.SetChildIndex(this.lblAuto, 0);
            this.Controls.SetChildIndex(this.lblClose, 0);
            this.Controls.SetChildIndex(this.lblOn, 0);
            this.Controls.SetChildIndex(this.lblMess, 0);
            this.Controls.SetChildIndex(this.pBottom, 0);
            this.Controls.SetChildIndex(this.pRight, 0);
            this.Controls.SetChildIndex(this.btnFormCancel, 0);
            this.Controls.SetChildIndex(this.pLeft, 0);
            this.Controls.SetChildIndex(this.pTop, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer Code ==================================================

        /// <summary>
        /// Owns timer1, so components.Dispose in Dispose stops and frees the timer along with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblOn;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picOn;
        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.Label lblAuto;
        private System.Windows.Forms.PictureBox picAuto;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOn2;
        private System.Windows.Forms.Label lblAuto2;
        private System.Windows.Forms.PictureBox picAuto2;
        private System.Windows.Forms.PictureBox picOn2;
    }
}
