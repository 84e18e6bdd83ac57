/*
 * Shows an operator panel for three gates, each with an Auto toggle, an On toggle and a lamp label
 * for each. Each click handler reads the current bit at that gate's configured address through
 * clsHMI and writes the opposite value (1 becomes 0, 0 becomes 1). When the extra-PLC conditions
 * hold, it mirrors the same value with ExtraWrite, then logs the change under the gate title. A
 * timer polls the Auto and status bits of all three gates and paints the matching labels red while
 * a bit is set. One shared instance is handed out by Instance() and cleared on Dispose, and the
 * form closes itself when it loses focus or when no gate title is configured.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// Popup form built on the skinned base form, whose pLeft, pTop, pBottom, pRight, lblTitle and
    /// pb* boxes are resized and hidden here.
    /// </summary>
    public class frmTurnGate3 : PMSSkin.SkinForm
    {
        /// <summary>
        /// Owns timer1, so disposing it in Dispose also stops the polling timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblClose;
        private Label lblOn;
        private PictureBox picClose;
        private PictureBox picOn;
        private Label lblMess;
        private Label lblAuto;
        private PictureBox picAuto;
        /// <summary>
        /// Enabled in InitializeComponent with no Interval set, so it ticks at the Windows Forms
        /// default of 100 ms from construction onward.
        /// </summary>
        private Timer timer1;
        private Label label4;
        private Label label3;
        private Label lblOn2;
        private Label lblAuto2;
        private PictureBox picAuto2;
        private PictureBox picOn2;
        private Label lblOn3;
        private Label lblAuto3;
        private PictureBox picAuto3;
        private PictureBox picOn3;
        private Label label5;

        /// <summary>
        /// Single shared instance returned by Instance(); reset to null in Dispose so a closed form
        /// is never handed out again.
        /// </summary>
        private static frmTurnGate3 frmThisForm;

        /// <summary>
        /// Releases the designer components, then clears the shared instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing after base.Dispose means the next Instance() call builds a fresh form
            // instead of returning a disposed one that would throw when shown.
            frmThisForm = null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.lblOn3 = new System.Windows.Forms.Label();
            this.lblAuto3 = new System.Windows.Forms.Label();
            this.picAuto3 = new System.Windows.Forms.PictureBox();
            this.picOn3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn3)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Size = new System.Drawing.Size(20, 270);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(78, 13);
            this.lblTitle.Text = "터널 GATE";
            // 
            // pBottom
            // 
            this.pBottom.Location = new System.Drawing.Point(0, 270);
            this.pBottom.Size = new System.Drawing.Size(339, 25);
            // 
            // pRight
            // 
            this.pRight.Location = new System.Drawing.Point(319, 0);
            this.pRight.Size = new System.Drawing.Size(20, 270);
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
            this.lblClose.Location = new System.Drawing.Point(252, 97);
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
            this.lblOn.Location = new System.Drawing.Point(182, 98);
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
            this.picClose.Location = new System.Drawing.Point(243, 88);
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
            this.picOn.Location = new System.Drawing.Point(173, 88);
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
            this.lblAuto.Location = new System.Drawing.Point(112, 97);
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
            this.picAuto.Location = new System.Drawing.Point(103, 88);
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
            this.label4.Location = new System.Drawing.Point(25, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 15);
            this.label4.TabIndex = 23;
            this.label4.Text = "Gate #2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(25, 110);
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
            this.lblOn2.Location = new System.Drawing.Point(182, 160);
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
            this.lblAuto2.Location = new System.Drawing.Point(112, 159);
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
            this.picAuto2.Location = new System.Drawing.Point(103, 150);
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
            this.picOn2.Location = new System.Drawing.Point(173, 150);
            this.picOn2.Name = "picOn2";
            this.picOn2.Size = new System.Drawing.Size(55, 55);
            this.picOn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOn2.TabIndex = 24;
            this.picOn2.TabStop = false;
            this.picOn2.Click += new System.EventHandler(this.picOn2_Click);
            this.picOn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picOn2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // lblOn3
            // 
            this.lblOn3.BackColor = System.Drawing.SystemColors.Control;
            this.lblOn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOn3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOn3.Location = new System.Drawing.Point(182, 221);
            this.lblOn3.Name = "lblOn3";
            this.lblOn3.Size = new System.Drawing.Size(37, 35);
            this.lblOn3.TabIndex = 30;
            this.lblOn3.Text = "방출";
            this.lblOn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOn3.Click += new System.EventHandler(this.picOn3_Click);
            this.lblOn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOn3_MouseDown);
            this.lblOn3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOn3_MouseUp);
            // 
            // lblAuto3
            // 
            this.lblAuto3.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAuto3.Location = new System.Drawing.Point(112, 220);
            this.lblAuto3.Name = "lblAuto3";
            this.lblAuto3.Size = new System.Drawing.Size(36, 36);
            this.lblAuto3.TabIndex = 32;
            this.lblAuto3.Text = "자동";
            this.lblAuto3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuto3.Click += new System.EventHandler(this.picAuto3_Click);
            this.lblAuto3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAuto3_MouseDown);
            this.lblAuto3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblAuto3_MouseUp);
            // 
            // picAuto3
            // 
            this.picAuto3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAuto3.Image = global::CyraTo.Properties.Resources.Button;
            this.picAuto3.Location = new System.Drawing.Point(103, 211);
            this.picAuto3.Name = "picAuto3";
            this.picAuto3.Size = new System.Drawing.Size(55, 55);
            this.picAuto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto3.TabIndex = 31;
            this.picAuto3.TabStop = false;
            this.picAuto3.Click += new System.EventHandler(this.picAuto3_Click);
            this.picAuto3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picAuto3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // picOn3
            // 
            this.picOn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOn3.Image = global::CyraTo.Properties.Resources.Button;
            this.picOn3.Location = new System.Drawing.Point(173, 211);
            this.picOn3.Name = "picOn3";
            this.picOn3.Size = new System.Drawing.Size(55, 55);
            this.picOn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOn3.TabIndex = 29;
            this.picOn3.TabStop = false;
            this.picOn3.Click += new System.EventHandler(this.picOn3_Click);
            this.picOn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picOn3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(25, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 15);
            this.label5.TabIndex = 28;
            this.label5.Text = "Gate #3";
            // 
            // frmTurnGate3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(339, 295);
            this.Controls.Add(this.lblOn3);
            this.Controls.Add(this.lblAuto3);
            this.Controls.Add(this.picAuto3);
            this.Controls.Add(this.picOn3);
            this.Controls.Add(this.label5);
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
            this.Name = "frmTurnGate3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "터널 GATE";
            this.Deactivate += new System.EventHandler(this.frmTurnGate3_Deactivate);
            this.Activated += new System.EventHandler(this.frmTurnGate3_Activated);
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
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.picOn3, 0);
            this.Controls.SetChildIndex(this.picAuto3, 0);
            this.Controls.SetChildIndex(this.lblAuto3, 0);
            this.Controls.SetChildIndex(this.lblOn3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Lazily creates the one form on first call and returns the same object until it is
        /// disposed; there is no locking, so it is meant for the UI thread.
        /// </summary>
        public static frmTurnGate3 Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmTurnGate3();
            }
            return frmThisForm;
        }
        // -------------------------------------------------------------
        public frmTurnGate3()
        {
            // Controls must exist before the form is passed on for culture text, so
            // InitializeComponent runs first.
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            // Hides the base form's minimize, close and resize boxes; the form is closed only by
            // the close button or by losing focus.
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }
        // ------------------------------------------------------------------
        // 닫기
        private void picClose_Click(object sender, EventArgs e)
        {
            // When the form was shown modelessly, Close also disposes it, which resets the shared
            // instance through Dispose.
            Close();
        }
        // ------------------------------------------------------------------
        // Auto
        private void picAuto_Click(object sender, EventArgs e)
        {
            // With no Gate #1 Auto address configured the click does nothing: no read, no write,
            // no log.
            if (clsHMI._sTurnGateAutoAddr == null || clsHMI._sTurnGateAutoAddr == "") return;
            // Toggle: a set bit is written back as 0, a clear bit as 1. For example, BitRead true
            // gives Write(addr, 0).
            if (clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                // The external-PLC flag passed to BitRead is passed to Write as well, so the value
                // is written to the same target it was read from.
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                // The value is mirrored to the extra PLC only when all three flags agree: extra
                // PLC enabled, its connection object present, and turn gates assigned to it. If
                // any is off, only the main write happens.
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 0);
                // Logged after the write, with the gate title prefixed and the address attached.
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 Auto"
                                    , clsHMI._sTurnGateAutoAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                // Bit was clear, so 1 is written and mirrored under the same three conditions.
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 Auto"
                                    , clsHMI._sTurnGateAutoAddr, PMSLogMessage.LogMessage.ActType.Auto, false);
            }
        }
        // --------------------------------------------------------------------
        // On
        private void picOn_Click(object sender, EventArgs e)
        {
            // Same empty-address guard as the Auto handler, applied to the Gate #1 On address.
            if (clsHMI._sTurnGateOnAddr == null || clsHMI._sTurnGateOnAddr == "") return;
            // The current On bit decides the direction of the toggle; the lamp drawn by the timer
            // follows the status address instead.
            bool bOn = clsHMI.BitRead(clsHMI._sTurnGateOnAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn)
            {
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 On"
                                    , clsHMI._sTurnGateOnAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                // Bit was clear, so 1 is written to the On address and optionally mirrored.
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 On"
                                    , clsHMI._sTurnGateOnAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
        }
        // ------------------------------------------------------------------
        // Auto
        private void picAuto2_Click(object sender, EventArgs e)
        {
            // Gate #2 Auto follows the Gate #1 pattern with the Gate #2 address; an empty address
            // aborts before any PLC access.
            if (clsHMI._sTurnGate2AutoAddr == null || clsHMI._sTurnGate2AutoAddr == "") return;
            if (clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                // Set bit turns into 0 on the main PLC and, under the extra-PLC conditions, on the
                // extra one.
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 Auto"
                                    , clsHMI._sTurnGate2AutoAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 Auto"
                                    , clsHMI._sTurnGate2AutoAddr, PMSLogMessage.LogMessage.ActType.Auto, false);
            }
        }
        // --------------------------------------------------------------------
        // On
        private void picOn2_Click(object sender, EventArgs e)
        {
            // Gate #2 On toggle; it uses the same external-PLC flag as every other gate on this
            // form.
            if (clsHMI._sTurnGate2OnAddr == null || clsHMI._sTurnGate2OnAddr == "") return;
            bool bOn = clsHMI.BitRead(clsHMI._sTurnGate2OnAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn)
            {
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 On"
                                    , clsHMI._sTurnGate2OnAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                // Clear bit becomes 1, then the change is logged.
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 On"
                                    , clsHMI._sTurnGate2OnAddr, PMSLogMessage.LogMessage.ActType.Auto, false);
            }
        }
        // ------------------------------------------------------------------
        // Auto
        private void picAuto3_Click(object sender, EventArgs e)
        {
            // Gate #3 Auto toggle with its own address; the rest mirrors the Gate #1 handler.
            if (clsHMI._sTurnGate3AutoAddr == null || clsHMI._sTurnGate3AutoAddr == "") return;
            if (clsHMI.BitRead(clsHMI._sTurnGate3AutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                clsHMI.Write(clsHMI._sTurnGate3AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3AutoAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 Auto"
                                    , clsHMI._sTurnGate3AutoAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate3AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3AutoAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 Auto"
                                    , clsHMI._sTurnGate3AutoAddr, PMSLogMessage.LogMessage.ActType.Auto, false);
            }
        }
        // --------------------------------------------------------------------
        // On
        private void picOn3_Click(object sender, EventArgs e)
        {
            // Gate #3 On toggle; an empty address ends the click with nothing written.
            if (clsHMI._sTurnGate3OnAddr == null || clsHMI._sTurnGate3OnAddr == "") return;
            bool bOn = clsHMI.BitRead(clsHMI._sTurnGate3OnAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn)
            {
                clsHMI.Write(clsHMI._sTurnGate3OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3OnAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 On"
                                    , clsHMI._sTurnGate3OnAddr, PMSLogMessage.LogMessage.ActType.Manual, false);
            }
            else
            {
                // Writes 1 when the bit was clear, mirrors it if allowed, and logs it.
                clsHMI.Write(clsHMI._sTurnGate3OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC &&    // Extra EPlc 사용여부
                    clsHMI._clsExtraENet != null &&    // Extra EPlc Class
                    clsHMI._bTurnGateExtraPLC)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3OnAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 On"
                                    , clsHMI._sTurnGate3OnAddr, PMSLogMessage.LogMessage.ActType.Auto, false);
            }
        }
        // --------------------------------------------------------------------
        // --------------------------------------------------------------------
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed look for a picture button. The cast needs sender to be a PictureBox, which
            // the label forwarders satisfy by passing the matching box; e is not read, so they
            // pass null.
            PictureBox objPict = (PictureBox)sender;
            objPict.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }
        /// <summary>
        /// Removes the 3D border set on mouse down, restoring the flat button.
        /// </summary>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox objPict = (PictureBox)sender;
            objPict.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        // --------------------------------------------------------------------
        private void lblOn_MouseDown(object sender, MouseEventArgs e)
        {
            // Each label sits on top of its picture button, so a press on the label is forwarded
            // to give the button underneath the same pressed border.
            PictureBox_MouseDown(picOn, null);
        }
        private void lblOn_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picOn, null);
        }
        private void lblAuto_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox_MouseDown(picAuto, null);
        }
        private void lblAuto_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picAuto, null);
        }
        // --------------------------------------------------------------------
        private void lblOn2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same forwarding for the Gate #2 On label and picture box.
            PictureBox_MouseDown(picOn2, null);
        }
        private void lblOn2_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picOn2, null);
        }
        private void lblAuto2_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox_MouseDown(picAuto2, null);
        }
        private void lblAuto2_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picAuto2, null);
        }
        // --------------------------------------------------------------------
        private void lblOn3_MouseDown(object sender, MouseEventArgs e)
        {
            // Same forwarding for the Gate #3 On label and picture box.
            PictureBox_MouseDown(picOn3, null);
        }
        private void lblOn3_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picOn3, null);
        }
        private void lblAuto3_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox_MouseDown(picAuto3, null);
        }
        private void lblAuto3_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox_MouseUp(picAuto3, null);
        }
        // ----------------------------------------------------------
        // TIMER
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on every tick whether or not the form is focused, reading six bits in turn.
            // Unlike the click handlers, there is no empty-address check before these reads.
            bool bOn = clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC);
            // Red marks a set bit, and the system control colour marks a clear one, so the lamp is
            // repainted on every tick even when nothing changed.
            if (bOn) lblAuto.BackColor = Color.Red;
            else lblAuto.BackColor = SystemColors.Control;

            // The On lamp reads the Gate #1 status address, not the On address the button writes,
            // so the lamp reflects whatever that status bit reports.
            bOn = clsHMI.BitRead(clsHMI._sTurnGateStatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn) lblOn.BackColor = Color.Red;
            else lblOn.BackColor = SystemColors.Control;

            // Gate #2 lamps: the Auto bit, then the status bit.
            bOn = clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn) lblAuto2.BackColor = Color.Red;
            else lblAuto2.BackColor = SystemColors.Control;

            bOn = clsHMI.BitRead(clsHMI._sTurnGate2StatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn) lblOn2.BackColor = Color.Red;
            else lblOn2.BackColor = SystemColors.Control;

            // Gate #3 lamps in the same order.
            bOn = clsHMI.BitRead(clsHMI._sTurnGate3AutoAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn) lblAuto3.BackColor = Color.Red;
            else lblAuto3.BackColor = SystemColors.Control;

            bOn = clsHMI.BitRead(clsHMI._sTurnGate3StatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bOn) lblOn3.BackColor = Color.Red;
            else lblOn3.BackColor = SystemColors.Control;
        }
        // --------------------------------------------------------------------
        // Form이 활성화 되면
        private void frmTurnGate3_Activated(object sender, EventArgs e)
        {
            // An empty title closes the form as soon as it is activated; return skips the resize
            // and text update on a form that is closing. The check compares against "" only.
            if (clsHMI._sTurnGateTitle == "")
            {
                Close();
                return;
            }
            // Restores the designed 339 by 295 size on every activation, undoing any size change
            // made while the form was open.
            this.Width = 339;
            this.Height = 295;
            // The banner label shows the configured gate title, which also prefixes every log
            // message from this form.
            lblMess.Text = clsHMI._sTurnGateTitle;
        }
        // --------------------------------------------------------------------
        // Form 비활성화 되면
        private void frmTurnGate3_Deactivate(object sender, EventArgs e)
        {
            // Losing focus closes the panel, so clicking anywhere else dismisses it like a popup;
            // together with Dispose this yields a fresh instance next time.
            Close();
        }
    }
}
