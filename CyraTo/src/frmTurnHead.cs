/*
 * Drives a turn head from a pop-up panel of image buttons with labels laid over them. Every
 * command reads its address from clsHMI and does nothing when that address is empty. Otherwise it
 * writes to the controller chosen by _bTurnHeadExternalPLC, mirrors the write to the extra
 * controller when that is enabled, and logs it. Auto toggles; gear, speed and stop set a bit; the
 * two jogs set on press and clear on release. A timer polls bits to colour the labels, Activated
 * hides unconfigured buttons and applies configured captions, and Deactivate releases both jogs
 * before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyraTo
{
	/// <summary>
	/// A modeless turn-head operator panel reached through Instance(). Each button writes to the
	/// address configured in clsHMI and logs the action.
	/// </summary>
	public class frmTurnHead : PMSSkin.SkinForm
	{
		private System.ComponentModel.IContainer components;
		private static frmTurnHead frmThisForm;
		/// <summary>
		/// Each command has a PictureBox as the button face and a Label laid on its centre. Both
		/// are wired to the same command handler, and the label forwards press feedback to its
		/// image.
		/// </summary>
		private System.Windows.Forms.Label lblClose;
		private System.Windows.Forms.Label lblOff;
		private System.Windows.Forms.Label lblG1;
		private System.Windows.Forms.PictureBox picClose;
		private System.Windows.Forms.PictureBox picOff;
		private System.Windows.Forms.PictureBox picG1;
		private System.Windows.Forms.Label lblMess;
		private System.Windows.Forms.Label lblAuto;
		private System.Windows.Forms.PictureBox picAuto;
		/// <summary>
		/// Drives the label colours. It keeps the default WinForms interval of 100 ms, since
		/// InitializeComponent sets only Enabled.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblG2;
		private System.Windows.Forms.PictureBox picG2;
		private System.Windows.Forms.Label lblG3;
		private System.Windows.Forms.PictureBox picG3;
		private System.Windows.Forms.Label lblS1;
		private System.Windows.Forms.PictureBox picS1;
		private System.Windows.Forms.Label lblS2;
		private System.Windows.Forms.PictureBox picS2;
		private System.Windows.Forms.Label lblS3;
		private System.Windows.Forms.PictureBox picS3;
		private System.Windows.Forms.Label lblRW;
		private System.Windows.Forms.PictureBox picRW;
		private System.Windows.Forms.Label lblFW;
		private System.Windows.Forms.PictureBox picFW;

		protected override void Dispose( bool disposing )
		{
			// timer1 was created inside components, so disposing components also disposes the
			// timer, and no tick runs on a closed panel.
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
			// Clearing the static reference lets the next Instance() call build a fresh form,
			// because a disposed form cannot be shown again.
			frmThisForm=null;
		}

		/// <summary>
		/// Each 36-pixel label is placed 9 pixels in from its 55-pixel image, for example picG1 at
		/// (18, 92) and lblG1 at (27, 101), so the caption sits centred on the button. Each
		/// SetChildIndex(x, 0) moves x to the front, so a label moved after its image is drawn over
		/// it. The timer is enabled here, so polling does not wait for Show. Close and the two jogs
		/// get no pressed border, because neither their images nor their labels are wired to
		/// PictureBox_MouseDown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblClose = new System.Windows.Forms.Label();
			this.lblOff = new System.Windows.Forms.Label();
			this.lblG1 = new System.Windows.Forms.Label();
			this.lblMess = new System.Windows.Forms.Label();
			this.picClose = new System.Windows.Forms.PictureBox();
			this.picOff = new System.Windows.Forms.PictureBox();
			this.picG1 = new System.Windows.Forms.PictureBox();
			this.lblAuto = new System.Windows.Forms.Label();
			this.picAuto = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblG2 = new System.Windows.Forms.Label();
			this.picG2 = new System.Windows.Forms.PictureBox();
			this.lblG3 = new System.Windows.Forms.Label();
			this.picG3 = new System.Windows.Forms.PictureBox();
			this.lblS1 = new System.Windows.Forms.Label();
			this.picS1 = new System.Windows.Forms.PictureBox();
			this.lblS2 = new System.Windows.Forms.Label();
			this.picS2 = new System.Windows.Forms.PictureBox();
			this.lblS3 = new System.Windows.Forms.Label();
			this.picS3 = new System.Windows.Forms.PictureBox();
			this.lblRW = new System.Windows.Forms.Label();
			this.picRW = new System.Windows.Forms.PictureBox();
			this.lblFW = new System.Windows.Forms.Label();
			this.picFW = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picG1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picG2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picG3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picS2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picS3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFW)).BeginInit();
			this.SuspendLayout();
			// 
			// pLeft
			// 
			this.pLeft.Size = new System.Drawing.Size(20, 218);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(84, 13);
			this.lblTitle.Text = "TURNHEAD";
			// 
			// pBottom
			// 
			this.pBottom.Location = new System.Drawing.Point(0, 218);
			this.pBottom.Size = new System.Drawing.Size(405, 25);
			// 
			// pRight
			// 
			this.pRight.Location = new System.Drawing.Point(385, 0);
			this.pRight.Size = new System.Drawing.Size(20, 218);
			// 
			// pTop
			// 
			this.pTop.Size = new System.Drawing.Size(365, 51);
			// 
			// lblClose
			// 
			this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblClose.ForeColor = System.Drawing.Color.White;
			this.lblClose.Location = new System.Drawing.Point(337, 172);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new System.Drawing.Size(36, 36);
			this.lblClose.TabIndex = 13;
			this.lblClose.Text = "닫기";
			this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// lblOff
			// 
			this.lblOff.BackColor = System.Drawing.SystemColors.Control;
			this.lblOff.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblOff.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblOff.Location = new System.Drawing.Point(253, 172);
			this.lblOff.Name = "lblOff";
			this.lblOff.Size = new System.Drawing.Size(36, 36);
			this.lblOff.TabIndex = 12;
			this.lblOff.Text = "정지";
			this.lblOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOff.Click += new System.EventHandler(this.picOff_Click);
			this.lblOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseDown);
			this.lblOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseUp);
			// 
			// lblG1
			// 
			this.lblG1.BackColor = System.Drawing.SystemColors.Control;
			this.lblG1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblG1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblG1.Location = new System.Drawing.Point(27, 101);
			this.lblG1.Name = "lblG1";
			this.lblG1.Size = new System.Drawing.Size(36, 36);
			this.lblG1.TabIndex = 11;
			this.lblG1.Text = "G1";
			this.lblG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblG1.Click += new System.EventHandler(this.picG1_Click);
			this.lblG1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblG1_MouseDown);
			this.lblG1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblG1_MouseUp);
			// 
			// lblMess
			// 
			this.lblMess.BackColor = System.Drawing.Color.LightYellow;
			this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblMess.ForeColor = System.Drawing.Color.Blue;
			this.lblMess.Location = new System.Drawing.Point(20, 52);
			this.lblMess.Name = "lblMess";
			this.lblMess.Size = new System.Drawing.Size(363, 28);
			this.lblMess.TabIndex = 7;
			this.lblMess.Text = "턴 헤드";
			this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picClose
			// 
			this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picClose.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picClose.Location = new System.Drawing.Point(328, 163);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(55, 55);
			this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picClose.TabIndex = 10;
			this.picClose.TabStop = false;
			this.picClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// picOff
			// 
			this.picOff.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picOff.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picOff.Location = new System.Drawing.Point(244, 163);
			this.picOff.Name = "picOff";
			this.picOff.Size = new System.Drawing.Size(55, 55);
			this.picOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picOff.TabIndex = 9;
			this.picOff.TabStop = false;
			this.picOff.Click += new System.EventHandler(this.picOff_Click);
			this.picOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// picG1
			// 
			this.picG1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picG1.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picG1.Location = new System.Drawing.Point(18, 92);
			this.picG1.Name = "picG1";
			this.picG1.Size = new System.Drawing.Size(55, 55);
			this.picG1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picG1.TabIndex = 8;
			this.picG1.TabStop = false;
			this.picG1.Click += new System.EventHandler(this.picG1_Click);
			this.picG1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picG1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblAuto
			// 
			this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
			this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblAuto.Location = new System.Drawing.Point(28, 172);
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
			this.picAuto.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picAuto.Location = new System.Drawing.Point(19, 163);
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
			// lblG2
			// 
			this.lblG2.BackColor = System.Drawing.SystemColors.Control;
			this.lblG2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblG2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblG2.Location = new System.Drawing.Point(88, 101);
			this.lblG2.Name = "lblG2";
			this.lblG2.Size = new System.Drawing.Size(36, 36);
			this.lblG2.TabIndex = 17;
			this.lblG2.Text = "G2";
			this.lblG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblG2.Click += new System.EventHandler(this.picG2_Click);
			this.lblG2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblG2_MouseDown);
			this.lblG2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblG2_MouseUp);
			// 
			// picG2
			// 
			this.picG2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picG2.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picG2.Location = new System.Drawing.Point(79, 92);
			this.picG2.Name = "picG2";
			this.picG2.Size = new System.Drawing.Size(55, 55);
			this.picG2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picG2.TabIndex = 16;
			this.picG2.TabStop = false;
			this.picG2.Click += new System.EventHandler(this.picG2_Click);
			this.picG2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picG2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblG3
			// 
			this.lblG3.BackColor = System.Drawing.SystemColors.Control;
			this.lblG3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblG3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblG3.Location = new System.Drawing.Point(150, 101);
			this.lblG3.Name = "lblG3";
			this.lblG3.Size = new System.Drawing.Size(36, 36);
			this.lblG3.TabIndex = 19;
			this.lblG3.Text = "G3";
			this.lblG3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblG3.Click += new System.EventHandler(this.picG3_Click);
			this.lblG3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblG3_MouseDown);
			this.lblG3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblG3_MouseUp);
			// 
			// picG3
			// 
			this.picG3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picG3.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picG3.Location = new System.Drawing.Point(141, 92);
			this.picG3.Name = "picG3";
			this.picG3.Size = new System.Drawing.Size(55, 55);
			this.picG3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picG3.TabIndex = 18;
			this.picG3.TabStop = false;
			this.picG3.Click += new System.EventHandler(this.picG3_Click);
			this.picG3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picG3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblS1
			// 
			this.lblS1.BackColor = System.Drawing.SystemColors.Control;
			this.lblS1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblS1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblS1.Location = new System.Drawing.Point(212, 101);
			this.lblS1.Name = "lblS1";
			this.lblS1.Size = new System.Drawing.Size(36, 36);
			this.lblS1.TabIndex = 21;
			this.lblS1.Text = "S1";
			this.lblS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblS1.Click += new System.EventHandler(this.picS1_Click);
			this.lblS1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblS1_MouseDown);
			this.lblS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblS1_MouseUp);
			// 
			// picS1
			// 
			this.picS1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picS1.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picS1.Location = new System.Drawing.Point(203, 92);
			this.picS1.Name = "picS1";
			this.picS1.Size = new System.Drawing.Size(55, 55);
			this.picS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picS1.TabIndex = 20;
			this.picS1.TabStop = false;
			this.picS1.Click += new System.EventHandler(this.picS1_Click);
			this.picS1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblS2
			// 
			this.lblS2.BackColor = System.Drawing.SystemColors.Control;
			this.lblS2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblS2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblS2.Location = new System.Drawing.Point(274, 101);
			this.lblS2.Name = "lblS2";
			this.lblS2.Size = new System.Drawing.Size(36, 36);
			this.lblS2.TabIndex = 23;
			this.lblS2.Text = "S2";
			this.lblS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblS2.Click += new System.EventHandler(this.picS2_Click);
			this.lblS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblS2_MouseDown);
			this.lblS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblS2_MouseUp);
			// 
			// picS2
			// 
			this.picS2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picS2.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picS2.Location = new System.Drawing.Point(265, 92);
			this.picS2.Name = "picS2";
			this.picS2.Size = new System.Drawing.Size(55, 55);
			this.picS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picS2.TabIndex = 22;
			this.picS2.TabStop = false;
			this.picS2.Click += new System.EventHandler(this.picS2_Click);
			this.picS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblS3
			// 
			this.lblS3.BackColor = System.Drawing.SystemColors.Control;
			this.lblS3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblS3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblS3.Location = new System.Drawing.Point(337, 101);
			this.lblS3.Name = "lblS3";
			this.lblS3.Size = new System.Drawing.Size(36, 36);
			this.lblS3.TabIndex = 25;
			this.lblS3.Text = "S3";
			this.lblS3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblS3.Click += new System.EventHandler(this.picS3_Click);
			this.lblS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblS3_MouseDown);
			this.lblS3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblS3_MouseUp);
			// 
			// picS3
			// 
			this.picS3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picS3.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picS3.Location = new System.Drawing.Point(328, 92);
			this.picS3.Name = "picS3";
			this.picS3.Size = new System.Drawing.Size(55, 55);
			this.picS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picS3.TabIndex = 24;
			this.picS3.TabStop = false;
			this.picS3.Click += new System.EventHandler(this.picS3_Click);
			this.picS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.picS3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// lblRW
			// 
			this.lblRW.BackColor = System.Drawing.SystemColors.Control;
			this.lblRW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRW.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblRW.Location = new System.Drawing.Point(173, 172);
			this.lblRW.Name = "lblRW";
			this.lblRW.Size = new System.Drawing.Size(36, 36);
			this.lblRW.TabIndex = 33;
			this.lblRW.Text = "역";
			this.lblRW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblRW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRW_MouseDown);
			this.lblRW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRW_MouseUp);
			// 
			// picRW
			// 
			this.picRW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picRW.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picRW.Location = new System.Drawing.Point(164, 163);
			this.picRW.Name = "picRW";
			this.picRW.Size = new System.Drawing.Size(55, 55);
			this.picRW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picRW.TabIndex = 32;
			this.picRW.TabStop = false;
			this.picRW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRW_MouseDown);
			this.picRW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRW_MouseUp);
			// 
			// lblFW
			// 
			this.lblFW.BackColor = System.Drawing.SystemColors.Control;
			this.lblFW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFW.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblFW.Location = new System.Drawing.Point(109, 172);
			this.lblFW.Name = "lblFW";
			this.lblFW.Size = new System.Drawing.Size(36, 36);
			this.lblFW.TabIndex = 31;
			this.lblFW.Text = "정";
			this.lblFW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseDown);
			this.lblFW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseUp);
			// 
			// picFW
			// 
			this.picFW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picFW.Image = ((System.Drawing.Image)(CyraTo.Properties.Resources.Button));
			this.picFW.Location = new System.Drawing.Point(100, 163);
			this.picFW.Name = "picFW";
			this.picFW.Size = new System.Drawing.Size(55, 55);
			this.picFW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFW.TabIndex = 30;
			this.picFW.TabStop = false;
			this.picFW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseDown);
			this.picFW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseUp);
			// 
			// frmTurnHead
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(239)));
			this.ClientSize = new System.Drawing.Size(405, 243);
			this.Controls.Add(this.lblRW);
			this.Controls.Add(this.picRW);
			this.Controls.Add(this.lblFW);
			this.Controls.Add(this.picFW);
			this.Controls.Add(this.lblMess);
			this.Controls.Add(this.lblG1);
			this.Controls.Add(this.lblS3);
			this.Controls.Add(this.picS3);
			this.Controls.Add(this.lblS2);
			this.Controls.Add(this.picS2);
			this.Controls.Add(this.lblS1);
			this.Controls.Add(this.picS1);
			this.Controls.Add(this.lblG3);
			this.Controls.Add(this.picG3);
			this.Controls.Add(this.lblG2);
			this.Controls.Add(this.picG2);
			this.Controls.Add(this.lblAuto);
			this.Controls.Add(this.picAuto);
			this.Controls.Add(this.lblClose);
			this.Controls.Add(this.lblOff);
			this.Controls.Add(this.picG1);
			this.Controls.Add(this.picOff);
			this.Controls.Add(this.picClose);
			this.Name = "frmTurnHead";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TURNHEAD";
			this.Deactivate += new System.EventHandler(this.frmTurnHead_Deactivate);
			this.Activated += new System.EventHandler(this.frmTurnHead_Activated);
			this.Controls.SetChildIndex(this.picClose, 0);
			this.Controls.SetChildIndex(this.picOff, 0);
			this.Controls.SetChildIndex(this.picG1, 0);
			this.Controls.SetChildIndex(this.lblOff, 0);
			this.Controls.SetChildIndex(this.lblClose, 0);
			this.Controls.SetChildIndex(this.picAuto, 0);
			this.Controls.SetChildIndex(this.lblAuto, 0);
			this.Controls.SetChildIndex(this.picG2, 0);
			this.Controls.SetChildIndex(this.lblG2, 0);
			this.Controls.SetChildIndex(this.picG3, 0);
			this.Controls.SetChildIndex(this.lblG3, 0);
			this.Controls.SetChildIndex(this.picS1, 0);
			this.Controls.SetChildIndex(this.lblS1, 0);
			this.Controls.SetChildIndex(this.picS2, 0);
			this.Controls.SetChildIndex(this.lblS2, 0);
			this.Controls.SetChildIndex(this.picS3, 0);
			this.Controls.SetChildIndex(this.lblS3, 0);
			this.Controls.SetChildIndex(this.lblG1, 0);
			this.Controls.SetChildIndex(this.lblMess, 0);
			this.Controls.SetChildIndex(this.pBottom, 0);
			this.Controls.SetChildIndex(this.pRight, 0);
			this.Controls.SetChildIndex(this.btnFormCancel, 0);
			this.Controls.SetChildIndex(this.pLeft, 0);
			this.Controls.SetChildIndex(this.pTop, 0);
			this.Controls.SetChildIndex(this.picFW, 0);
			this.Controls.SetChildIndex(this.lblFW, 0);
			this.Controls.SetChildIndex(this.picRW, 0);
			this.Controls.SetChildIndex(this.lblRW, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picG1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picG2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picG3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picS2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picS3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFW)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Returns one shared panel and builds it only when none is cached. The cache is cleared in
		/// Dispose, so after a close the next call creates a new form.
		/// </summary>
		public static frmTurnHead Instance()
		{
			if(frmThisForm==null)
			{
				frmThisForm=new frmTurnHead();
			}
			return frmThisForm;
		}

		/// <summary>
		/// The base skin's minimise, close and resize boxes are hidden. The panel is closed by its
		/// own close button or by losing focus.
		/// </summary>
		public frmTurnHead()
		{
			InitializeComponent();

			// This runs after InitializeComponent so it can replace the designer captions. The
			// Activated handler may then override the gear and speed captions again.
			PMSCurture.CurtureXml.SetXmlCultureText(this);
			this.pbMin.Visible=false;
			this.pbClose.Visible=false;
			this.pbReSize.Visible=false;
		}

		/// <summary>
		/// Both the close image and its label call this. It writes no bit.
		/// </summary>
		private void picClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Auto is a toggle. The current bit is read first, then its opposite is written, so two
		/// quick clicks that both read the same old state write the same value twice.
		/// </summary>
		private void picAuto_Click(object sender, System.EventArgs e)
		{
			// An unconfigured address makes the handler do nothing. This guard also covers clicks
			// on the label, which calls the same handler.
			if( clsHMI._sTurnHeadAutoAddr == null || clsHMI._sTurnHeadAutoAddr == "") return;

			// BitRead and Write take the same external-PLC flag, so the toggle reads and writes
			// one controller. The extra controller is only written to, never read.
			if( clsHMI.BitRead( clsHMI._sTurnHeadAutoAddr , clsHMI._bTurnHeadExternalPLC ) == true )
			{
				clsHMI.Write( clsHMI._sTurnHeadAutoAddr , 0 , clsHMI._bTurnHeadExternalPLC );
				// The mirror write to the extra controller happens only when extra-controller mode
				// is on, its connection object exists and the turn head is flagged for it. Only
				// the primary write's target depends on the external-PLC flag.
				if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadAutoAddr , 0  );
				// Every log entry from this panel passes 0 as the first argument and false as the
				// last, whichever controller was written.
				clsHMI._clsLogMess.Mess( 0 , "TurnHead Auto" , clsHMI._sTurnHeadAutoAddr , PMSLogMessage.LogMessage.ActType.SetReset ,false );
			}
			else
			{
				clsHMI.Write( clsHMI._sTurnHeadAutoAddr , 1 , clsHMI._bTurnHeadExternalPLC );
				if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadAutoAddr , 1  );
				clsHMI._clsLogMess.Mess( 0 , "TurnHead Auto" , clsHMI._sTurnHeadAutoAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
			}

		}

		/// <summary>
		/// The gear and speed buttons only set their bit to 1 and never reset it. The state shown
		/// comes from a separate status address read by the timer.
		/// </summary>
		private void picG1_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadG1OnAddr == null || clsHMI._sTurnHeadG1OnAddr == "") return;

			// Both picG1 and lblG1 call this on Click, so a click on either sends the same single
			// write.
			clsHMI.Write( clsHMI._sTurnHeadG1OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadG1OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead G1" , clsHMI._sTurnHeadG1OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picG2_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadG2OnAddr == null || clsHMI._sTurnHeadG2OnAddr == "") return;

			// Same pattern as G1 on the G2 command address. The timer colours lblG2 from
			// _sTurnHeadG2StatusAddr instead.
			clsHMI.Write( clsHMI._sTurnHeadG2OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadG2OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead G2" , clsHMI._sTurnHeadG2OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picG3_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadG3OnAddr == null || clsHMI._sTurnHeadG3OnAddr == "") return;

			clsHMI.Write( clsHMI._sTurnHeadG3OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadG3OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead G3" , clsHMI._sTurnHeadG3OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picS1_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadS1OnAddr == null || clsHMI._sTurnHeadS1OnAddr == "") return;

			// The speed buttons follow the gear pattern: they only set their bit and are coloured
			// from their own status address.
			clsHMI.Write( clsHMI._sTurnHeadS1OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadS1OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead S1" , clsHMI._sTurnHeadS1OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picS2_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadS2OnAddr == null || clsHMI._sTurnHeadS2OnAddr == "") return;

			clsHMI.Write( clsHMI._sTurnHeadS2OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadS2OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead S2" , clsHMI._sTurnHeadS2OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picS3_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadS3OnAddr == null || clsHMI._sTurnHeadS3OnAddr == "") return;

			clsHMI.Write( clsHMI._sTurnHeadS3OnAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadS3OnAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead S3" , clsHMI._sTurnHeadS3OnAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		/// <summary>
		/// Stop is a set-only write like the gear buttons. Its label is never coloured by the
		/// timer, so it gives no active-state feedback.
		/// </summary>
		private void picOff_Click(object sender, System.EventArgs e)
		{
			if( clsHMI._sTurnHeadOffAddr == null || clsHMI._sTurnHeadOffAddr == "") return;

			// Stop writes 1 to its own address only. It clears no gear, speed or jog bit from this
			// panel.
			clsHMI.Write( clsHMI._sTurnHeadOffAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadOffAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead Stop" , clsHMI._sTurnHeadOffAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		/// <summary>
		/// The forward jog is a hold-to-run button: the bit is set on press and cleared on release.
		/// It has no Click handler, so a press with no matching release leaves the bit set until
		/// some later release on the same button.
		/// </summary>
		private void picFW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( clsHMI._sTurnHeadFWSetAddr == null || clsHMI._sTurnHeadFWSetAddr == "") return;

			// MouseDown fires once per press, so a held button writes 1 once, not repeatedly.
			clsHMI.Write( clsHMI._sTurnHeadFWSetAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadFWSetAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead 정방향" , clsHMI._sTurnHeadFWSetAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picFW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The same empty-address guard as on press, so when Deactivate calls this with this
			// and null, nothing is written while the forward jog is unconfigured. Neither argument
			// is used.
			if( clsHMI._sTurnHeadFWSetAddr == null || clsHMI._sTurnHeadFWSetAddr == "") return;

			// Release writes 0 and logs a reset, ending the jog started on mouse down.
			clsHMI.Write( clsHMI._sTurnHeadFWSetAddr , 0 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadFWSetAddr , 0  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead 정방향" , clsHMI._sTurnHeadFWSetAddr , PMSLogMessage.LogMessage.ActType.SetReset ,false );

		}

		/// <summary>
		/// The reverse jog is hold-to-run in the same way as forward. The bit is set on press and
		/// cleared on release, and the timer lights the label red while the bit reads true.
		/// </summary>
		private void picRW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( clsHMI._sTurnHeadRWSetAddr == null || clsHMI._sTurnHeadRWSetAddr == "") return;

			// Same as the forward press, on _sTurnHeadRWSetAddr and with its own log caption.
			clsHMI.Write( clsHMI._sTurnHeadRWSetAddr , 1 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadRWSetAddr , 1  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead 역방향" , clsHMI._sTurnHeadRWSetAddr , PMSLogMessage.LogMessage.ActType.SetSet ,false );
		}

		private void picRW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The control that received MouseDown captures the mouse and gets the MouseUp even
			// when the pointer was dragged off it, so an ordinary press and release pair up.
			if( clsHMI._sTurnHeadRWSetAddr == null || clsHMI._sTurnHeadRWSetAddr == "") return;

			clsHMI.Write( clsHMI._sTurnHeadRWSetAddr , 0 , clsHMI._bTurnHeadExternalPLC );
			if( clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnHeadExtraPLC ) clsHMI.ExtraWrite( clsHMI._sTurnHeadRWSetAddr , 0  );
			clsHMI._clsLogMess.Mess( 0 , "TurnHead 역방향" , clsHMI._sTurnHeadRWSetAddr , PMSLogMessage.LogMessage.ActType.SetReset ,false );

		}

		/// <summary>
		/// Shared press feedback for the button images. The label handlers call it with the
		/// matching PictureBox, so the cast relies on the sender always being a PictureBox.
		/// </summary>
		private void PictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((PictureBox)sender).BorderStyle = BorderStyle.Fixed3D;
		}

		/// <summary>
		/// Restores the flat border. It is called from the image's own MouseUp and from the label
		/// forwarders.
		/// </summary>
		private void PictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((PictureBox)sender).BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// The label sits on top of its image and takes the mouse events, so it forwards the press
		/// to the image underneath to show the same pressed look.
		/// </summary>
		private void lblG1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picG1 , null );
		}

		private void lblG1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picG1 , null );
		}

		private void lblG2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picG2 , null );
		}

		private void lblG2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picG2 , null );
		}

		private void lblG3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picG3 , null );
		}

		private void lblG3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picG3 , null );
		}

		private void lblS1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picS1 , null );
		}

		private void lblS1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picS1 , null );
		}

		private void lblS2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picS2 , null );
		}

		private void lblS2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picS2 , null );
		}

		private void lblS3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picS3 , null );
		}

		private void lblS3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picS3 , null );
		}

		private void lblOff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picOff , null );
		}

		private void lblOff_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picOff , null );
		}

		private void lblAuto_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseDown( this.picAuto , null );
		}

		private void lblAuto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox_MouseUp( this.picAuto , null );
		}

		/// <summary>
		/// Each tick polls the controller and colours a label red while its bit is true. A section
		/// is skipped when its address is empty or null, so that label keeps its last colour.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			 // Auto needs only its one address, because the same bit the click toggles decides its
			 // colour.
			 if( clsHMI._sTurnHeadAutoAddr != null && clsHMI._sTurnHeadAutoAddr != "")
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadAutoAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblAuto.BackColor = Color.Red;
				 }
				 else
				 {
					 // SystemColors.Control is the designer colour, so an off bit restores the
					 // label's original look.
					 lblAuto.BackColor = SystemColors.Control;
				 }
			 }

			 // Gear and speed labels need both the command address and the status address set. The
			 // colour comes from the status bit, not from the bit the button writes.
			 if( clsHMI._sTurnHeadG1OnAddr != null && clsHMI._sTurnHeadG1OnAddr != "" && clsHMI._sTurnHeadG1StatusAddr != null && clsHMI._sTurnHeadG1StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadG1StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblG1.BackColor = Color.Red;
				 }
				 else
				 {
					 lblG1.BackColor = SystemColors.Control;
				 }
			 }

			 // Example: G2 with a command address but no status address stays visible but is never
			 // coloured, so it keeps SystemColors.Control.
			 if( clsHMI._sTurnHeadG2OnAddr != null && clsHMI._sTurnHeadG2OnAddr != "" && clsHMI._sTurnHeadG2StatusAddr != null && clsHMI._sTurnHeadG2StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadG2StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblG2.BackColor = Color.Red;
				 }
				 else
				 {
					 lblG2.BackColor = SystemColors.Control;
				 }
			 }

			 if( clsHMI._sTurnHeadG3OnAddr != null && clsHMI._sTurnHeadG3OnAddr != "" && clsHMI._sTurnHeadG3StatusAddr != null && clsHMI._sTurnHeadG3StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadG3StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblG3.BackColor = Color.Red;
				 }
				 else
				 {
					 lblG3.BackColor = SystemColors.Control;
				 }
			 }

			 if( clsHMI._sTurnHeadS1OnAddr != null && clsHMI._sTurnHeadS1OnAddr != "" && clsHMI._sTurnHeadS1StatusAddr != null && clsHMI._sTurnHeadS1StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadS1StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblS1.BackColor = Color.Red;
				 }
				 else
				 {
					 lblS1.BackColor = SystemColors.Control;
				 }
			 }

			 if( clsHMI._sTurnHeadS2OnAddr != null && clsHMI._sTurnHeadS2OnAddr != "" && clsHMI._sTurnHeadS2StatusAddr != null && clsHMI._sTurnHeadS2StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadS2StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblS2.BackColor = Color.Red;
				 }
				 else
				 {
					 lblS2.BackColor = SystemColors.Control;
				 }
			 }

			 if( clsHMI._sTurnHeadS3OnAddr != null && clsHMI._sTurnHeadS3OnAddr != "" && clsHMI._sTurnHeadS3StatusAddr != null && clsHMI._sTurnHeadS3StatusAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadS3StatusAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblS3.BackColor = Color.Red;
				 }
				 else
				 {
					 lblS3.BackColor = SystemColors.Control;
				 }
			 }

			 // The jog labels are coloured from the same bit the button writes, so the red shows
			 // the commanded state, not a confirmed one.
			 if( clsHMI._sTurnHeadFWSetAddr != null && clsHMI._sTurnHeadFWSetAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadFWSetAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblFW.BackColor = Color.Red;
				 }
				 else
				 {
					 lblFW.BackColor = SystemColors.Control;
				 }
			 }

			 if( clsHMI._sTurnHeadRWSetAddr != null && clsHMI._sTurnHeadRWSetAddr != "" )
			 {
				 if( clsHMI.BitRead( clsHMI._sTurnHeadRWSetAddr , clsHMI._bTurnHeadExternalPLC ) == true )
				 {
					 lblRW.BackColor = Color.Red;
				 }
				 else
				 {
					 lblRW.BackColor = SystemColors.Control;
				 }
			 }
		}

		/// <summary>
		/// The size is set again on every activation so the panel stays at its designed 405 by 243
		/// even if the base skin changed it.
		/// </summary>
		private void frmTurnHead_Activated(object sender, System.EventArgs e)
		{
			this.Width = 405;
			this.Height = 243;


			// Controls whose address is not configured are hidden here. Nothing sets them visible
			// again, so a hidden button stays hidden for the life of this instance.
			if( clsHMI._sTurnHeadAutoAddr == null || clsHMI._sTurnHeadAutoAddr == "" )
			{
				this.picAuto.Visible = this.lblAuto.Visible = false;
			}

			// A label is replaced by configured text only when that text is non-empty. Otherwise
			// the designer caption stays.
			if( clsHMI._sTurnHeadG1Text != null && clsHMI._sTurnHeadG1Text != "") lblG1.Text = clsHMI._sTurnHeadG1Text;
			if( clsHMI._sTurnHeadG2Text != null && clsHMI._sTurnHeadG2Text != "") lblG2.Text = clsHMI._sTurnHeadG2Text;
			if( clsHMI._sTurnHeadG3Text != null && clsHMI._sTurnHeadG3Text != "") lblG3.Text = clsHMI._sTurnHeadG3Text;
			if( clsHMI._sTurnHeadS1Text != null && clsHMI._sTurnHeadS1Text != "") lblS1.Text = clsHMI._sTurnHeadS1Text;
			if( clsHMI._sTurnHeadS2Text != null && clsHMI._sTurnHeadS2Text != "") lblS2.Text = clsHMI._sTurnHeadS2Text;
			if( clsHMI._sTurnHeadS3Text != null && clsHMI._sTurnHeadS3Text != "") lblS3.Text = clsHMI._sTurnHeadS3Text;

			// Each check hides an image and its label together. The chained assignment sets the
			// label's Visible first, then the image's Visible to the same false.
			if( clsHMI._sTurnHeadG1OnAddr == null || clsHMI._sTurnHeadG1OnAddr == "" )
			{
				this.picG1.Visible = this.lblG1.Visible = false;
			}

			if( clsHMI._sTurnHeadG2OnAddr == null || clsHMI._sTurnHeadG2OnAddr == "" )
			{
				this.picG2.Visible = this.lblG2.Visible = false;
			}

			if( clsHMI._sTurnHeadG3OnAddr == null || clsHMI._sTurnHeadG3OnAddr == "" )
			{
				this.picG3.Visible = this.lblG3.Visible = false;
			}

			if( clsHMI._sTurnHeadS1OnAddr == null || clsHMI._sTurnHeadS1OnAddr == "" )
			{
				this.picS1.Visible = this.lblS1.Visible = false;
			}
			if( clsHMI._sTurnHeadS2OnAddr == null || clsHMI._sTurnHeadS2OnAddr == "" )
			{
				this.picS2.Visible = this.lblS2.Visible = false;
			}
			if( clsHMI._sTurnHeadS3OnAddr == null || clsHMI._sTurnHeadS3OnAddr == "" )
			{
				this.picS3.Visible = this.lblS3.Visible = false;
			}

			// The jogs are hidden based on their set addresses. Deactivate still calls their
			// release handlers, which return at once for an empty address.
			if( clsHMI._sTurnHeadFWSetAddr == null || clsHMI._sTurnHeadFWSetAddr == "" )
			{
				this.picFW.Visible = this.lblFW.Visible = false;
			}
			if( clsHMI._sTurnHeadRWSetAddr == null || clsHMI._sTurnHeadRWSetAddr == "" )
			{
				this.picRW.Visible = this.lblRW.Visible = false;
			}

		}

		/// <summary>
		/// Losing focus closes the panel, so it behaves like a pop-up. Close disposes a modeless
		/// form, and Dispose then clears the cached instance.
		/// </summary>
		private void frmTurnHead_Deactivate(object sender, System.EventArgs e)
		{
			// A jog still held when focus moves away gets its release write before the panel closes.
			picFW_MouseUp( this , null );
			picRW_MouseUp( this , null );
			this.Close();
		}
	}
}
