/*
 * Edits the 24 entries of clsCommon._OP_KEY through checkbox/textbox pairs in four group boxes:
 * AD1–AD9 map to indices 0–8, W1–W3 to 9–11, G1–G3 to 12–14, S1–S3 to 15–17 and C1–C6 to 18–23. On
 * load the textboxes are cleared, then each checkbox and its textbox's enabled state take the
 * entry's bVisible, and the stored text is shown only for visible entries. While the form is open,
 * toggling a checkbox enables its textbox or clears and disables it. The save button copies every
 * pair back into the array and calls clsCommon.OPKey_Write. The close button just closes the form.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Windows.Forms;
using PMSIniFile;
using PMSSkin;
using System.Drawing;

namespace PMSCommon
{
	public class frmInit : Form
	{
		/// <summary>
		/// Container for designer components; it is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// The AD pairs sit in groupBox1 and are read and written as _OP_KEY[0] to _OP_KEY[8].
        /// </summary>
        private CheckBox chkAD1;
        private TextBox txtAD1;
        private Label label1;
        private Label label2;
        private TextBox txtAD2;
        private CheckBox chkAD2;
        private TextBox txtAD3;
        private CheckBox chkAD3;
        private TextBox txtAD4;
        private CheckBox chkAD4;
        private TextBox txtAD5;
        private CheckBox chkAD5;
        private TextBox txtAD6;
        private CheckBox chkAD6;
        private TextBox txtAD7;
        private CheckBox chkAD7;
        private TextBox txtAD8;
        private CheckBox chkAD8;
        private TextBox txtAD9;
        private CheckBox chkAD9;
        /// <summary>
        /// The W pairs sit in groupBox2 and use _OP_KEY[9] to _OP_KEY[11].
        /// </summary>
        private TextBox txtW1;
        private CheckBox chkW1;
        private TextBox txtW2;
        private CheckBox chkW2;
        private TextBox txtW3;
        private CheckBox chkW3;
        /// <summary>
        /// The C pairs sit in groupBox4 and use _OP_KEY[18] to _OP_KEY[23].
        /// </summary>
        private TextBox txtC6;
        private CheckBox chkC6;
        private TextBox txtC5;
        private CheckBox chkC5;
        private TextBox txtC4;
        private CheckBox chkC4;
        private TextBox txtC3;
        private CheckBox chkC3;
        private TextBox txtC2;
        private CheckBox chkC2;
        private TextBox txtC1;
        private CheckBox chkC1;
        /// <summary>
        /// The S pairs share groupBox3 with the G pairs and use _OP_KEY[15] to _OP_KEY[17].
        /// </summary>
        private TextBox txtS3;
        private CheckBox chkS3;
        private TextBox txtS2;
        private CheckBox chkS2;
        private TextBox txtS1;
        private CheckBox chkS1;
        /// <summary>
        /// The G pairs use _OP_KEY[12] to _OP_KEY[14].
        /// </summary>
        private TextBox txtG3;
        private CheckBox chkG3;
        private TextBox txtG2;
        private CheckBox chkG2;
        private Label label3;
        private Label label4;
        private TextBox txtG1;
        private CheckBox chkG1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Stays false until frmInit_Load has finished setting the checkboxes, so the
        /// CheckedChanged handlers do nothing while the form is being filled.
        /// </summary>
        private bool mbReady = false;

		/// <summary>
		/// Releases the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chkAD1 = new System.Windows.Forms.CheckBox();
            this.txtAD1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAD2 = new System.Windows.Forms.TextBox();
            this.chkAD2 = new System.Windows.Forms.CheckBox();
            this.txtAD3 = new System.Windows.Forms.TextBox();
            this.chkAD3 = new System.Windows.Forms.CheckBox();
            this.txtAD4 = new System.Windows.Forms.TextBox();
            this.chkAD4 = new System.Windows.Forms.CheckBox();
            this.txtAD5 = new System.Windows.Forms.TextBox();
            this.chkAD5 = new System.Windows.Forms.CheckBox();
            this.txtAD6 = new System.Windows.Forms.TextBox();
            this.chkAD6 = new System.Windows.Forms.CheckBox();
            this.txtAD7 = new System.Windows.Forms.TextBox();
            this.chkAD7 = new System.Windows.Forms.CheckBox();
            this.txtAD8 = new System.Windows.Forms.TextBox();
            this.chkAD8 = new System.Windows.Forms.CheckBox();
            this.txtAD9 = new System.Windows.Forms.TextBox();
            this.chkAD9 = new System.Windows.Forms.CheckBox();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.chkW1 = new System.Windows.Forms.CheckBox();
            this.txtW2 = new System.Windows.Forms.TextBox();
            this.chkW2 = new System.Windows.Forms.CheckBox();
            this.txtW3 = new System.Windows.Forms.TextBox();
            this.chkW3 = new System.Windows.Forms.CheckBox();
            this.txtC6 = new System.Windows.Forms.TextBox();
            this.chkC6 = new System.Windows.Forms.CheckBox();
            this.txtC5 = new System.Windows.Forms.TextBox();
            this.chkC5 = new System.Windows.Forms.CheckBox();
            this.txtC4 = new System.Windows.Forms.TextBox();
            this.chkC4 = new System.Windows.Forms.CheckBox();
            this.txtC3 = new System.Windows.Forms.TextBox();
            this.chkC3 = new System.Windows.Forms.CheckBox();
            this.txtC2 = new System.Windows.Forms.TextBox();
            this.chkC2 = new System.Windows.Forms.CheckBox();
            this.txtC1 = new System.Windows.Forms.TextBox();
            this.chkC1 = new System.Windows.Forms.CheckBox();
            this.txtS3 = new System.Windows.Forms.TextBox();
            this.chkS3 = new System.Windows.Forms.CheckBox();
            this.txtS2 = new System.Windows.Forms.TextBox();
            this.chkS2 = new System.Windows.Forms.CheckBox();
            this.txtS1 = new System.Windows.Forms.TextBox();
            this.chkS1 = new System.Windows.Forms.CheckBox();
            this.txtG3 = new System.Windows.Forms.TextBox();
            this.chkG3 = new System.Windows.Forms.CheckBox();
            this.txtG2 = new System.Windows.Forms.TextBox();
            this.chkG2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtG1 = new System.Windows.Forms.TextBox();
            this.chkG1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAD1
            // 
            this.chkAD1.AutoSize = true;
            this.chkAD1.Location = new System.Drawing.Point(27, 23);
            this.chkAD1.Name = "chkAD1";
            this.chkAD1.Size = new System.Drawing.Size(15, 14);
            this.chkAD1.TabIndex = 0;
            this.chkAD1.UseVisualStyleBackColor = true;
            this.chkAD1.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD1
            // 
            this.txtAD1.Location = new System.Drawing.Point(14, 44);
            this.txtAD1.Name = "txtAD1";
            this.txtAD1.Size = new System.Drawing.Size(39, 21);
            this.txtAD1.TabIndex = 1;
            this.txtAD1.Text = "AD1";
            this.txtAD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "사용";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "명칭";
            // 
            // txtAD2
            // 
            this.txtAD2.Location = new System.Drawing.Point(59, 44);
            this.txtAD2.Name = "txtAD2";
            this.txtAD2.Size = new System.Drawing.Size(39, 21);
            this.txtAD2.TabIndex = 5;
            this.txtAD2.Text = "AD2";
            this.txtAD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD2
            // 
            this.chkAD2.AutoSize = true;
            this.chkAD2.Location = new System.Drawing.Point(71, 23);
            this.chkAD2.Name = "chkAD2";
            this.chkAD2.Size = new System.Drawing.Size(15, 14);
            this.chkAD2.TabIndex = 4;
            this.chkAD2.UseVisualStyleBackColor = true;
            this.chkAD2.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD3
            // 
            this.txtAD3.Location = new System.Drawing.Point(104, 44);
            this.txtAD3.Name = "txtAD3";
            this.txtAD3.Size = new System.Drawing.Size(39, 21);
            this.txtAD3.TabIndex = 7;
            this.txtAD3.Text = "AD3";
            this.txtAD3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD3
            // 
            this.chkAD3.AutoSize = true;
            this.chkAD3.Location = new System.Drawing.Point(116, 23);
            this.chkAD3.Name = "chkAD3";
            this.chkAD3.Size = new System.Drawing.Size(15, 14);
            this.chkAD3.TabIndex = 6;
            this.chkAD3.UseVisualStyleBackColor = true;
            this.chkAD3.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD4
            // 
            this.txtAD4.Location = new System.Drawing.Point(149, 44);
            this.txtAD4.Name = "txtAD4";
            this.txtAD4.Size = new System.Drawing.Size(39, 21);
            this.txtAD4.TabIndex = 9;
            this.txtAD4.Text = "AD4";
            this.txtAD4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD4
            // 
            this.chkAD4.AutoSize = true;
            this.chkAD4.Location = new System.Drawing.Point(161, 23);
            this.chkAD4.Name = "chkAD4";
            this.chkAD4.Size = new System.Drawing.Size(15, 14);
            this.chkAD4.TabIndex = 8;
            this.chkAD4.UseVisualStyleBackColor = true;
            this.chkAD4.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD5
            // 
            this.txtAD5.Location = new System.Drawing.Point(194, 44);
            this.txtAD5.Name = "txtAD5";
            this.txtAD5.Size = new System.Drawing.Size(39, 21);
            this.txtAD5.TabIndex = 11;
            this.txtAD5.Text = "AD5";
            this.txtAD5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD5
            // 
            this.chkAD5.AutoSize = true;
            this.chkAD5.Location = new System.Drawing.Point(206, 23);
            this.chkAD5.Name = "chkAD5";
            this.chkAD5.Size = new System.Drawing.Size(15, 14);
            this.chkAD5.TabIndex = 10;
            this.chkAD5.UseVisualStyleBackColor = true;
            this.chkAD5.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD6
            // 
            this.txtAD6.Location = new System.Drawing.Point(239, 44);
            this.txtAD6.Name = "txtAD6";
            this.txtAD6.Size = new System.Drawing.Size(39, 21);
            this.txtAD6.TabIndex = 13;
            this.txtAD6.Text = "AD6";
            this.txtAD6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD6
            // 
            this.chkAD6.AutoSize = true;
            this.chkAD6.Location = new System.Drawing.Point(251, 23);
            this.chkAD6.Name = "chkAD6";
            this.chkAD6.Size = new System.Drawing.Size(15, 14);
            this.chkAD6.TabIndex = 12;
            this.chkAD6.UseVisualStyleBackColor = true;
            this.chkAD6.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD7
            // 
            this.txtAD7.Location = new System.Drawing.Point(284, 44);
            this.txtAD7.Name = "txtAD7";
            this.txtAD7.Size = new System.Drawing.Size(39, 21);
            this.txtAD7.TabIndex = 15;
            this.txtAD7.Text = "AD7";
            this.txtAD7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD7
            // 
            this.chkAD7.AutoSize = true;
            this.chkAD7.Location = new System.Drawing.Point(296, 23);
            this.chkAD7.Name = "chkAD7";
            this.chkAD7.Size = new System.Drawing.Size(15, 14);
            this.chkAD7.TabIndex = 14;
            this.chkAD7.UseVisualStyleBackColor = true;
            this.chkAD7.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD8
            // 
            this.txtAD8.Location = new System.Drawing.Point(329, 44);
            this.txtAD8.Name = "txtAD8";
            this.txtAD8.Size = new System.Drawing.Size(39, 21);
            this.txtAD8.TabIndex = 17;
            this.txtAD8.Text = "AD8";
            this.txtAD8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD8
            // 
            this.chkAD8.AutoSize = true;
            this.chkAD8.Location = new System.Drawing.Point(341, 23);
            this.chkAD8.Name = "chkAD8";
            this.chkAD8.Size = new System.Drawing.Size(15, 14);
            this.chkAD8.TabIndex = 16;
            this.chkAD8.UseVisualStyleBackColor = true;
            this.chkAD8.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtAD9
            // 
            this.txtAD9.Location = new System.Drawing.Point(374, 44);
            this.txtAD9.Name = "txtAD9";
            this.txtAD9.Size = new System.Drawing.Size(39, 21);
            this.txtAD9.TabIndex = 19;
            this.txtAD9.Text = "AD9";
            this.txtAD9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAD9
            // 
            this.chkAD9.AutoSize = true;
            this.chkAD9.Location = new System.Drawing.Point(386, 23);
            this.chkAD9.Name = "chkAD9";
            this.chkAD9.Size = new System.Drawing.Size(15, 14);
            this.chkAD9.TabIndex = 18;
            this.chkAD9.UseVisualStyleBackColor = true;
            this.chkAD9.CheckedChanged += new System.EventHandler(this.chkAD_CheckedChanged);
            // 
            // txtW1
            // 
            this.txtW1.Location = new System.Drawing.Point(11, 45);
            this.txtW1.Name = "txtW1";
            this.txtW1.Size = new System.Drawing.Size(39, 21);
            this.txtW1.TabIndex = 21;
            this.txtW1.Text = "W1";
            this.txtW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkW1
            // 
            this.chkW1.AutoSize = true;
            this.chkW1.Location = new System.Drawing.Point(23, 24);
            this.chkW1.Name = "chkW1";
            this.chkW1.Size = new System.Drawing.Size(15, 14);
            this.chkW1.TabIndex = 20;
            this.chkW1.UseVisualStyleBackColor = true;
            this.chkW1.CheckedChanged += new System.EventHandler(this.chkW_CheckedChanged);
            // 
            // txtW2
            // 
            this.txtW2.Location = new System.Drawing.Point(56, 45);
            this.txtW2.Name = "txtW2";
            this.txtW2.Size = new System.Drawing.Size(39, 21);
            this.txtW2.TabIndex = 23;
            this.txtW2.Text = "W2";
            this.txtW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkW2
            // 
            this.chkW2.AutoSize = true;
            this.chkW2.Location = new System.Drawing.Point(68, 24);
            this.chkW2.Name = "chkW2";
            this.chkW2.Size = new System.Drawing.Size(15, 14);
            this.chkW2.TabIndex = 22;
            this.chkW2.UseVisualStyleBackColor = true;
            this.chkW2.CheckedChanged += new System.EventHandler(this.chkW_CheckedChanged);
            // 
            // txtW3
            // 
            this.txtW3.Location = new System.Drawing.Point(101, 45);
            this.txtW3.Name = "txtW3";
            this.txtW3.Size = new System.Drawing.Size(39, 21);
            this.txtW3.TabIndex = 25;
            this.txtW3.Text = "W3";
            this.txtW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkW3
            // 
            this.chkW3.AutoSize = true;
            this.chkW3.Location = new System.Drawing.Point(113, 24);
            this.chkW3.Name = "chkW3";
            this.chkW3.Size = new System.Drawing.Size(15, 14);
            this.chkW3.TabIndex = 24;
            this.chkW3.UseVisualStyleBackColor = true;
            this.chkW3.CheckedChanged += new System.EventHandler(this.chkW_CheckedChanged);
            // 
            // txtC6
            // 
            this.txtC6.Location = new System.Drawing.Point(238, 45);
            this.txtC6.Name = "txtC6";
            this.txtC6.Size = new System.Drawing.Size(39, 21);
            this.txtC6.TabIndex = 51;
            this.txtC6.Text = "C6";
            this.txtC6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC6
            // 
            this.chkC6.AutoSize = true;
            this.chkC6.Location = new System.Drawing.Point(250, 24);
            this.chkC6.Name = "chkC6";
            this.chkC6.Size = new System.Drawing.Size(15, 14);
            this.chkC6.TabIndex = 50;
            this.chkC6.UseVisualStyleBackColor = true;
            this.chkC6.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtC5
            // 
            this.txtC5.Location = new System.Drawing.Point(193, 45);
            this.txtC5.Name = "txtC5";
            this.txtC5.Size = new System.Drawing.Size(39, 21);
            this.txtC5.TabIndex = 49;
            this.txtC5.Text = "C5";
            this.txtC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC5
            // 
            this.chkC5.AutoSize = true;
            this.chkC5.Location = new System.Drawing.Point(205, 24);
            this.chkC5.Name = "chkC5";
            this.chkC5.Size = new System.Drawing.Size(15, 14);
            this.chkC5.TabIndex = 48;
            this.chkC5.UseVisualStyleBackColor = true;
            this.chkC5.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtC4
            // 
            this.txtC4.Location = new System.Drawing.Point(148, 45);
            this.txtC4.Name = "txtC4";
            this.txtC4.Size = new System.Drawing.Size(39, 21);
            this.txtC4.TabIndex = 47;
            this.txtC4.Text = "C4";
            this.txtC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC4
            // 
            this.chkC4.AutoSize = true;
            this.chkC4.Location = new System.Drawing.Point(160, 24);
            this.chkC4.Name = "chkC4";
            this.chkC4.Size = new System.Drawing.Size(15, 14);
            this.chkC4.TabIndex = 46;
            this.chkC4.UseVisualStyleBackColor = true;
            this.chkC4.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtC3
            // 
            this.txtC3.Location = new System.Drawing.Point(102, 45);
            this.txtC3.Name = "txtC3";
            this.txtC3.Size = new System.Drawing.Size(39, 21);
            this.txtC3.TabIndex = 45;
            this.txtC3.Text = "C3";
            this.txtC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC3
            // 
            this.chkC3.AutoSize = true;
            this.chkC3.Location = new System.Drawing.Point(114, 24);
            this.chkC3.Name = "chkC3";
            this.chkC3.Size = new System.Drawing.Size(15, 14);
            this.chkC3.TabIndex = 44;
            this.chkC3.UseVisualStyleBackColor = true;
            this.chkC3.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtC2
            // 
            this.txtC2.Location = new System.Drawing.Point(57, 45);
            this.txtC2.Name = "txtC2";
            this.txtC2.Size = new System.Drawing.Size(39, 21);
            this.txtC2.TabIndex = 43;
            this.txtC2.Text = "C2";
            this.txtC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC2
            // 
            this.chkC2.AutoSize = true;
            this.chkC2.Location = new System.Drawing.Point(69, 24);
            this.chkC2.Name = "chkC2";
            this.chkC2.Size = new System.Drawing.Size(15, 14);
            this.chkC2.TabIndex = 42;
            this.chkC2.UseVisualStyleBackColor = true;
            this.chkC2.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtC1
            // 
            this.txtC1.Location = new System.Drawing.Point(12, 45);
            this.txtC1.Name = "txtC1";
            this.txtC1.Size = new System.Drawing.Size(39, 21);
            this.txtC1.TabIndex = 41;
            this.txtC1.Text = "C1";
            this.txtC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkC1
            // 
            this.chkC1.AutoSize = true;
            this.chkC1.Location = new System.Drawing.Point(24, 24);
            this.chkC1.Name = "chkC1";
            this.chkC1.Size = new System.Drawing.Size(15, 14);
            this.chkC1.TabIndex = 40;
            this.chkC1.UseVisualStyleBackColor = true;
            this.chkC1.CheckedChanged += new System.EventHandler(this.chkC_CheckedChanged);
            // 
            // txtS3
            // 
            this.txtS3.Location = new System.Drawing.Point(235, 44);
            this.txtS3.Name = "txtS3";
            this.txtS3.Size = new System.Drawing.Size(39, 21);
            this.txtS3.TabIndex = 39;
            this.txtS3.Text = "S3";
            this.txtS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkS3
            // 
            this.chkS3.AutoSize = true;
            this.chkS3.Location = new System.Drawing.Point(247, 23);
            this.chkS3.Name = "chkS3";
            this.chkS3.Size = new System.Drawing.Size(15, 14);
            this.chkS3.TabIndex = 38;
            this.chkS3.UseVisualStyleBackColor = true;
            this.chkS3.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // txtS2
            // 
            this.txtS2.Location = new System.Drawing.Point(190, 44);
            this.txtS2.Name = "txtS2";
            this.txtS2.Size = new System.Drawing.Size(39, 21);
            this.txtS2.TabIndex = 37;
            this.txtS2.Text = "S2";
            this.txtS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkS2
            // 
            this.chkS2.AutoSize = true;
            this.chkS2.Location = new System.Drawing.Point(202, 23);
            this.chkS2.Name = "chkS2";
            this.chkS2.Size = new System.Drawing.Size(15, 14);
            this.chkS2.TabIndex = 36;
            this.chkS2.UseVisualStyleBackColor = true;
            this.chkS2.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // txtS1
            // 
            this.txtS1.Location = new System.Drawing.Point(145, 44);
            this.txtS1.Name = "txtS1";
            this.txtS1.Size = new System.Drawing.Size(39, 21);
            this.txtS1.TabIndex = 35;
            this.txtS1.Text = "S1";
            this.txtS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkS1
            // 
            this.chkS1.AutoSize = true;
            this.chkS1.Location = new System.Drawing.Point(157, 23);
            this.chkS1.Name = "chkS1";
            this.chkS1.Size = new System.Drawing.Size(15, 14);
            this.chkS1.TabIndex = 34;
            this.chkS1.UseVisualStyleBackColor = true;
            this.chkS1.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // txtG3
            // 
            this.txtG3.Location = new System.Drawing.Point(100, 44);
            this.txtG3.Name = "txtG3";
            this.txtG3.Size = new System.Drawing.Size(39, 21);
            this.txtG3.TabIndex = 33;
            this.txtG3.Text = "G3";
            this.txtG3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkG3
            // 
            this.chkG3.AutoSize = true;
            this.chkG3.Location = new System.Drawing.Point(112, 23);
            this.chkG3.Name = "chkG3";
            this.chkG3.Size = new System.Drawing.Size(15, 14);
            this.chkG3.TabIndex = 32;
            this.chkG3.UseVisualStyleBackColor = true;
            this.chkG3.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // txtG2
            // 
            this.txtG2.Location = new System.Drawing.Point(55, 44);
            this.txtG2.Name = "txtG2";
            this.txtG2.Size = new System.Drawing.Size(39, 21);
            this.txtG2.TabIndex = 31;
            this.txtG2.Text = "G2";
            this.txtG2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkG2
            // 
            this.chkG2.AutoSize = true;
            this.chkG2.Location = new System.Drawing.Point(67, 23);
            this.chkG2.Name = "chkG2";
            this.chkG2.Size = new System.Drawing.Size(15, 14);
            this.chkG2.TabIndex = 30;
            this.chkG2.UseVisualStyleBackColor = true;
            this.chkG2.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "명칭";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "사용";
            // 
            // txtG1
            // 
            this.txtG1.Location = new System.Drawing.Point(10, 44);
            this.txtG1.Name = "txtG1";
            this.txtG1.Size = new System.Drawing.Size(39, 21);
            this.txtG1.TabIndex = 27;
            this.txtG1.Text = "G1";
            this.txtG1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkG1
            // 
            this.chkG1.AutoSize = true;
            this.chkG1.Location = new System.Drawing.Point(23, 23);
            this.chkG1.Name = "chkG1";
            this.chkG1.Size = new System.Drawing.Size(15, 14);
            this.chkG1.TabIndex = 26;
            this.chkG1.UseVisualStyleBackColor = true;
            this.chkG1.CheckedChanged += new System.EventHandler(this.chkG_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtAD9);
            this.groupBox1.Controls.Add(this.chkAD1);
            this.groupBox1.Controls.Add(this.txtAD1);
            this.groupBox1.Controls.Add(this.chkAD2);
            this.groupBox1.Controls.Add(this.txtAD2);
            this.groupBox1.Controls.Add(this.chkAD3);
            this.groupBox1.Controls.Add(this.txtAD3);
            this.groupBox1.Controls.Add(this.chkAD4);
            this.groupBox1.Controls.Add(this.txtAD4);
            this.groupBox1.Controls.Add(this.chkAD5);
            this.groupBox1.Controls.Add(this.txtAD5);
            this.groupBox1.Controls.Add(this.chkAD6);
            this.groupBox1.Controls.Add(this.txtAD6);
            this.groupBox1.Controls.Add(this.chkAD7);
            this.groupBox1.Controls.Add(this.txtAD7);
            this.groupBox1.Controls.Add(this.chkAD8);
            this.groupBox1.Controls.Add(this.txtAD8);
            this.groupBox1.Controls.Add(this.chkAD9);
            this.groupBox1.Location = new System.Drawing.Point(41, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 76);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "혼화제";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtW1);
            this.groupBox2.Controls.Add(this.chkW1);
            this.groupBox2.Controls.Add(this.chkW2);
            this.groupBox2.Controls.Add(this.txtW2);
            this.groupBox2.Controls.Add(this.chkW3);
            this.groupBox2.Controls.Add(this.txtW3);
            this.groupBox2.Location = new System.Drawing.Point(475, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(147, 76);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "물";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtG1);
            this.groupBox3.Controls.Add(this.chkG1);
            this.groupBox3.Controls.Add(this.chkG2);
            this.groupBox3.Controls.Add(this.txtG2);
            this.groupBox3.Controls.Add(this.txtS3);
            this.groupBox3.Controls.Add(this.chkG3);
            this.groupBox3.Controls.Add(this.chkS3);
            this.groupBox3.Controls.Add(this.txtG3);
            this.groupBox3.Controls.Add(this.txtS2);
            this.groupBox3.Controls.Add(this.chkS1);
            this.groupBox3.Controls.Add(this.chkS2);
            this.groupBox3.Controls.Add(this.txtS1);
            this.groupBox3.Location = new System.Drawing.Point(41, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 76);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "골재";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtC1);
            this.groupBox4.Controls.Add(this.chkC1);
            this.groupBox4.Controls.Add(this.chkC2);
            this.groupBox4.Controls.Add(this.txtC2);
            this.groupBox4.Controls.Add(this.txtC6);
            this.groupBox4.Controls.Add(this.chkC3);
            this.groupBox4.Controls.Add(this.chkC6);
            this.groupBox4.Controls.Add(this.txtC3);
            this.groupBox4.Controls.Add(this.txtC5);
            this.groupBox4.Controls.Add(this.chkC4);
            this.groupBox4.Controls.Add(this.chkC5);
            this.groupBox4.Controls.Add(this.txtC4);
            this.groupBox4.Location = new System.Drawing.Point(338, 90);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(284, 76);
            this.groupBox4.TabIndex = 55;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "시멘트";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(371, 175);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 31);
            this.button1.TabIndex = 56;
            this.button1.Text = "저장";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(508, 175);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 31);
            this.button2.TabIndex = 57;
            this.button2.Text = "닫기";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 214);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "설정";
            this.Load += new System.EventHandler(this.frmInit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// InitializeComponent creates the controls and wires the CheckedChanged, Click and Load
		/// handlers, so it must run before the form is shown.
		/// </summary>
		public frmInit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Fills the form from the current clsCommon._OP_KEY values each time the form loads.
        /// </summary>
        private void frmInit_Load(object sender, EventArgs e)
        {
            // Clears every textbox first, including the designer's default captions, so an entry
            // that is not visible shows as blank.
            foreach (Control Ctl in groupBox1.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    Ctl.Text = "";
                }
            }

            foreach (Control Ctl in groupBox2.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    Ctl.Text = "";
                }
            }

            foreach (Control Ctl in groupBox3.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    Ctl.Text = "";
                }
            }

            foreach (Control Ctl in groupBox4.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    Ctl.Text = "";
                }
            }

            //혼화제
            txtAD1.Enabled = chkAD1.Checked = clsCommon._OP_KEY[0].bVisible;
            // Each entry's bVisible sets both the checkbox and whether its textbox can be edited.
            // The stored text is copied in only when the entry is visible, so a hidden entry keeps
            // the empty text from the clearing loops.
            if (chkAD1.Checked == true) txtAD1.Text = clsCommon._OP_KEY[0].sText;
            
            txtAD2.Enabled = chkAD2.Checked = clsCommon._OP_KEY[1].bVisible;
            if (chkAD2.Checked == true) txtAD2.Text = clsCommon._OP_KEY[1].sText;

            txtAD3.Enabled = chkAD3.Checked = clsCommon._OP_KEY[2].bVisible;
            if (chkAD3.Checked == true) txtAD3.Text = clsCommon._OP_KEY[2].sText;

            txtAD4.Enabled = chkAD4.Checked = clsCommon._OP_KEY[3].bVisible;
            if (chkAD4.Checked == true) txtAD4.Text = clsCommon._OP_KEY[3].sText;

            txtAD5.Enabled = chkAD5.Checked = clsCommon._OP_KEY[4].bVisible;
            if (chkAD5.Checked == true) txtAD5.Text = clsCommon._OP_KEY[4].sText;

            txtAD6.Enabled = chkAD6.Checked = clsCommon._OP_KEY[5].bVisible;
            if (chkAD6.Checked == true) txtAD6.Text = clsCommon._OP_KEY[5].sText;

            txtAD7.Enabled = chkAD7.Checked = clsCommon._OP_KEY[6].bVisible;
            if (chkAD7.Checked == true) txtAD7.Text = clsCommon._OP_KEY[6].sText;

            txtAD8.Enabled = chkAD8.Checked = clsCommon._OP_KEY[7].bVisible;
            if (chkAD8.Checked == true) txtAD8.Text = clsCommon._OP_KEY[7].sText;

            txtAD9.Enabled = chkAD9.Checked = clsCommon._OP_KEY[8].bVisible;
            if (chkAD9.Checked == true) txtAD9.Text = clsCommon._OP_KEY[8].sText;

            //물
            txtW1.Enabled = chkW1.Checked = clsCommon._OP_KEY[9].bVisible;
            if (chkW1.Checked == true) txtW1.Text = clsCommon._OP_KEY[9].sText;

            txtW2.Enabled = chkW2.Checked = clsCommon._OP_KEY[10].bVisible;
            if (chkW2.Checked == true) txtW2.Text = clsCommon._OP_KEY[10].sText;

            txtW3.Enabled = chkW3.Checked = clsCommon._OP_KEY[11].bVisible;
            if (chkW3.Checked == true) txtW3.Text = clsCommon._OP_KEY[11].sText;

            //골재
            txtG1.Enabled = chkG1.Checked = clsCommon._OP_KEY[12].bVisible;
            if (chkG1.Checked == true) txtG1.Text = clsCommon._OP_KEY[12].sText;

            txtG2.Enabled = chkG2.Checked = clsCommon._OP_KEY[13].bVisible;
            if (chkG2.Checked == true) txtG2.Text = clsCommon._OP_KEY[13].sText;

            txtG3.Enabled = chkG3.Checked = clsCommon._OP_KEY[14].bVisible;
            if (chkG3.Checked == true) txtG3.Text = clsCommon._OP_KEY[14].sText;

            txtS1.Enabled = chkS1.Checked = clsCommon._OP_KEY[15].bVisible;
            if (chkS1.Checked == true) txtS1.Text = clsCommon._OP_KEY[15].sText;

            txtS2.Enabled = chkS2.Checked = clsCommon._OP_KEY[16].bVisible;
            if (chkS2.Checked == true) txtS2.Text = clsCommon._OP_KEY[16].sText;

            txtS3.Enabled = chkS3.Checked = clsCommon._OP_KEY[17].bVisible;
            if (chkS3.Checked == true) txtS3.Text = clsCommon._OP_KEY[17].sText;

            //시멘트
            txtC1.Enabled = chkC1.Checked = clsCommon._OP_KEY[18].bVisible;
            if (chkC1.Checked == true) txtC1.Text = clsCommon._OP_KEY[18].sText;

            txtC2.Enabled = chkC2.Checked = clsCommon._OP_KEY[19].bVisible;
            if (chkC2.Checked == true) txtC2.Text = clsCommon._OP_KEY[19].sText;

            txtC3.Enabled = chkC3.Checked = clsCommon._OP_KEY[20].bVisible;
            if (chkC3.Checked == true) txtC3.Text = clsCommon._OP_KEY[20].sText;

            txtC4.Enabled = chkC4.Checked = clsCommon._OP_KEY[21].bVisible;
            if (chkC4.Checked == true) txtC4.Text = clsCommon._OP_KEY[21].sText;

            txtC5.Enabled = chkC5.Checked = clsCommon._OP_KEY[22].bVisible;
            if (chkC5.Checked == true) txtC5.Text = clsCommon._OP_KEY[22].sText;

            txtC6.Enabled = chkC6.Checked = clsCommon._OP_KEY[23].bVisible;
            if (chkC6.Checked == true) txtC6.Text = clsCommon._OP_KEY[23].sText;

            // Set last, so the Checked assignments above do not run the handlers'
            // clear-and-disable logic.
            mbReady = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back, so edits made since the last save are dropped
            // and _OP_KEY keeps its earlier values.
            this.Close();
        }

        /// <summary>
        /// Saves every pair, checked or not. An unchecked entry usually has empty text, because
        /// loading and unchecking both clear it, so its sText is stored as an empty string.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Each index must match the index that frmInit_Load reads from for the same pair, or
            // entries would be swapped between loading and saving.
            clsCommon._OP_KEY[0].bVisible = chkAD1.Checked;
            clsCommon._OP_KEY[0].sText = txtAD1.Text;

            clsCommon._OP_KEY[1].bVisible = chkAD2.Checked;
            clsCommon._OP_KEY[1].sText = txtAD2.Text;

            clsCommon._OP_KEY[2].bVisible = chkAD3.Checked;
            clsCommon._OP_KEY[2].sText = txtAD3.Text;

            clsCommon._OP_KEY[3].bVisible = chkAD4.Checked;
            clsCommon._OP_KEY[3].sText = txtAD4.Text;

            clsCommon._OP_KEY[4].bVisible = chkAD5.Checked;
            clsCommon._OP_KEY[4].sText = txtAD5.Text;

            clsCommon._OP_KEY[5].bVisible = chkAD6.Checked;
            clsCommon._OP_KEY[5].sText = txtAD6.Text;

            clsCommon._OP_KEY[6].bVisible = chkAD7.Checked;
            clsCommon._OP_KEY[6].sText = txtAD7.Text;

            clsCommon._OP_KEY[7].bVisible = chkAD8.Checked;
            clsCommon._OP_KEY[7].sText = txtAD8.Text;

            clsCommon._OP_KEY[8].bVisible = chkAD9.Checked;
            clsCommon._OP_KEY[8].sText = txtAD9.Text;

            //물
            clsCommon._OP_KEY[9].bVisible = chkW1.Checked;
            clsCommon._OP_KEY[9].sText = txtW1.Text;

            clsCommon._OP_KEY[10].bVisible = chkW2.Checked;
            clsCommon._OP_KEY[10].sText = txtW2.Text;

            clsCommon._OP_KEY[11].bVisible = chkW3.Checked;
            clsCommon._OP_KEY[11].sText = txtW3.Text;


            //골재
            clsCommon._OP_KEY[12].bVisible = chkG1.Checked;
            clsCommon._OP_KEY[12].sText = txtG1.Text;

            clsCommon._OP_KEY[13].bVisible = chkG2.Checked;
            clsCommon._OP_KEY[13].sText = txtG2.Text;

            clsCommon._OP_KEY[14].bVisible = chkG3.Checked;
            clsCommon._OP_KEY[14].sText = txtG3.Text;

            clsCommon._OP_KEY[15].bVisible = chkS1.Checked;
            clsCommon._OP_KEY[15].sText = txtS1.Text;

            clsCommon._OP_KEY[16].bVisible = chkS2.Checked;
            clsCommon._OP_KEY[16].sText = txtS2.Text;

            clsCommon._OP_KEY[17].bVisible = chkS3.Checked;
            clsCommon._OP_KEY[17].sText = txtS3.Text;

            //시멘트
            clsCommon._OP_KEY[18].bVisible = chkC1.Checked;
            clsCommon._OP_KEY[18].sText = txtC1.Text;

            clsCommon._OP_KEY[19].bVisible = chkC2.Checked;
            clsCommon._OP_KEY[19].sText = txtC2.Text;

            clsCommon._OP_KEY[20].bVisible = chkC3.Checked;
            clsCommon._OP_KEY[20].sText = txtC3.Text;

            clsCommon._OP_KEY[21].bVisible = chkC4.Checked;
            clsCommon._OP_KEY[21].sText = txtC4.Text;

            clsCommon._OP_KEY[22].bVisible = chkC5.Checked;
            clsCommon._OP_KEY[22].sText = txtC5.Text;

            clsCommon._OP_KEY[23].bVisible = chkC6.Checked;
            clsCommon._OP_KEY[23].sText = txtC6.Text;

            // Runs only after all 24 entries have been updated from the form.
            clsCommon.OPKey_Write();
        }

        #region 팔터 체크
        /// <summary>
        /// Handles all nine AD checkboxes. It finds the textbox in groupBox1 that has the same
        /// suffix as the checkbox and syncs it.
        /// </summary>
        private void chkAD_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes made by frmInit_Load.
            if (mbReady == false) return;

            bool bCheck = ((CheckBox)sender).Checked;
            // Drops the three-letter "chk" prefix. For example, "chkAD3" has length 6, so
            // Substring(3, 3) gives "AD3" and the match sought is "txtAD3".
            string str = ((Control)sender).Name.Substring(3, ((Control)sender).Name.Length - 3);
            // Only groupBox1 is searched, so this handler only works for checkboxes whose textbox
            // is in that box.
            foreach (Control Ctl in groupBox1.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    if (("txt" + str) == Ctl.Name)
                    {
                        // Unchecking discards the text, and checking again does not bring it back.
                        // The textbox is re-enabled empty.
                        if (bCheck == false) Ctl.Text = "";
                        Ctl.Enabled = bCheck;
                        // Control names are unique within the box, so the search stops at the
                        // first match.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as chkAD_CheckedChanged, but searches groupBox2 for the W pairs.
        /// </summary>
        private void chkW_CheckedChanged(object sender, EventArgs e)
        {
            if (mbReady == false) return;

            bool bCheck = ((CheckBox)sender).Checked;
            string str = ((Control)sender).Name.Substring(3, ((Control)sender).Name.Length - 3);
            foreach (Control Ctl in groupBox2.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    if (("txt" + str) == Ctl.Name)
                    {
                        if (bCheck == false) Ctl.Text = "";
                        Ctl.Enabled = bCheck;
                        break;
                    }
                }
            }         
        }

        /// <summary>
        /// Wired to both the G and S checkboxes, since all six of their textboxes are in groupBox3.
        /// </summary>
        private void chkG_CheckedChanged(object sender, EventArgs e)
        {
            if (mbReady == false) return;

            bool bCheck = ((CheckBox)sender).Checked;
            string str = ((Control)sender).Name.Substring(3, ((Control)sender).Name.Length - 3);
            foreach (Control Ctl in groupBox3.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    if (("txt" + str) == Ctl.Name)
                    {
                        if (bCheck == false) Ctl.Text = "";
                        Ctl.Enabled = bCheck;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same matching, searching groupBox4 for the C pairs. Unchecking clears and disables the
        /// matching textbox.
        /// </summary>
        private void chkC_CheckedChanged(object sender, EventArgs e)
        {
            if (mbReady == false) return;

            bool bCheck = ((CheckBox)sender).Checked;
            string str = ((Control)sender).Name.Substring(3, ((Control)sender).Name.Length - 3);
            foreach (Control Ctl in groupBox4.Controls)
            {
                if (Ctl.GetType() == typeof(TextBox))
                {
                    if (("txt" + str) == Ctl.Name)
                    {
                        if (bCheck == false) Ctl.Text = "";
                        Ctl.Enabled = bCheck;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
