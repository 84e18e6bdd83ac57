/*
 * A pop-up that sends on and off commands to controller bit addresses held in clsHMI's static
 * fields, and shows those bits as caption colours. The caller fills clsHMI's title, addresses,
 * captions and mode flags, then gets the shared form from Instance(). Activated copies the title
 * and captions in, and the timer, which is enabled from construction, polls the bits. The On and
 * Off handlers write through clsHMI.Write, repeat the value to the second controller when that is
 * enabled, and log the action. The form closes when it loses focus, and Dispose clears the cached
 * instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PMSCurture;
using PMSLogMessage;

namespace CyraTo
{
	public class frmM_OnOff : PMSSkin.SkinForm
	{
		/// <summary>
		/// The one cached form returned by Instance(). Dispose sets it back to null so the next
		/// call builds a new form.
		/// </summary>
		private static frmM_OnOff frmThisForm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMess;
		private System.Windows.Forms.PictureBox picOn;
		private System.Windows.Forms.PictureBox picOff;
		private System.Windows.Forms.PictureBox picClose;
		private System.Windows.Forms.Label lblOn;
		private System.Windows.Forms.Label lblOff;
		private System.Windows.Forms.Label lblClose;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Gives one shared form. It is rebuilt only after the previous one was disposed.
		/// </summary>
		public static frmM_OnOff Instance()
		{
			if(frmThisForm == null)
			{
				frmThisForm = new frmM_OnOff();
			}
			return frmThisForm;
		}		
		
		public frmM_OnOff()
		{
			InitializeComponent();
			// This runs after InitializeComponent because it needs the controls to exist before
			// their designer texts can be replaced with culture texts.
			CurtureXml.SetXmlCultureText(this);
			// The skin's own minimise, close and resize boxes are hidden; the form closes through
			// picClose or on deactivation.
			this.pbMin.Visible = false;
			this.pbClose.Visible = false;
			this.pbReSize.Visible = false;
		}

		private void picClose_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		private void picOn_Click(object sender, System.EventArgs e)
		{	
			// In push mode the click is ignored because MouseDown writes 1 and MouseUp writes 0.
			// In latched mode only this click writes, and it only ever sets the bit to 1.
			if(clsHMI._bMOnOffPush) return;
			if(clsHMI._sMOnOffOnAddr == null || clsHMI._sMOnOffOnAddr =="")return;
			string sAddr = clsHMI._sMOnOffOnAddr;				
			// The third argument passes the pop-up's external-controller flag. The timer passes
			// the same flag to BitRead, so writes and read-backs go to the same controller.
			clsHMI.Write(sAddr, 1, clsHMI._bMOnOffExternalPLC);

			// The second controller gets the same value only when the extra link is enabled, its
			// connection object exists, and this pop-up has opted in.
			if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
			{
				clsHMI.ExtraWrite(sAddr,1);
			}
			// The log entry combines the title with " On" and records the address as a write.
			clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" On", sAddr, PMSLogMessage.LogMessage.ActType.Write, false);
		}

		private void picOn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The pressed border is drawn in both modes, so in latched mode the button still looks
			// pressed while the Click handler does the writing.
			this.PictureBox_MouseDown(this.picOn, null);
			if(clsHMI._bMOnOffPush) 
			{
				// With no On address, a push-mode press only changes the border and writes
				// nothing.
				if(clsHMI._sMOnOffOnAddr == null || clsHMI._sMOnOffOnAddr =="")return;
				string sAddr = clsHMI._sMOnOffOnAddr;				
				clsHMI.Write(sAddr, 1, clsHMI._bMOnOffExternalPLC);
				if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
				{
					clsHMI.ExtraWrite(sAddr,1);
				}
				clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" On", sAddr, PMSLogMessage.LogMessage.ActType.Write, false);
				return;
			}
		}

		private void picOn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.PictureBox_MouseUp(this.picOn, null);
			if(clsHMI._bMOnOffPush) 
			{
				if(clsHMI._sMOnOffOnAddr == null || clsHMI._sMOnOffOnAddr =="")return;
				string sAddr = clsHMI._sMOnOffOnAddr;				
				// Writing 0 on release makes the On bit a pulse that lasts as long as the button
				// is held: the press writes 1 and the release writes 0.
				clsHMI.Write(sAddr, 0, clsHMI._bMOnOffExternalPLC);
				if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
				{
					clsHMI.ExtraWrite(sAddr,0);
				}
				clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" On", sAddr, PMSLogMessage.LogMessage.ActType.Read, false);
				return;
			}
		}

		private void picOff_Click(object sender, System.EventArgs e)
		{
			if(clsHMI._bMOnOffPush) return;
			// Off needs at least one of the two addresses. Both empty means nothing is written.
			if(clsHMI._sMOnOffOnAddr == null || clsHMI._sMOnOffOnAddr =="")
			{
				if(clsHMI._sMOnOffOffAddr == null || clsHMI._sMOnOffOffAddr =="")return;
			}
			string sAddr;
			// With an On address but no Off address, Off clears the On bit. Otherwise Off sets its
			// own bit to 1 and leaves the On bit alone.
			if(clsHMI._sMOnOffOnAddr != null && clsHMI._sMOnOffOnAddr != "" && (clsHMI._sMOnOffOffAddr == null || clsHMI._sMOnOffOffAddr == ""))
			{
				sAddr = clsHMI._sMOnOffOnAddr;
				clsHMI.Write(sAddr, 0, clsHMI._bMOnOffExternalPLC);
				if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
				{
					clsHMI.ExtraWrite(sAddr,0);
				}
				clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" Off", sAddr, PMSLogMessage.LogMessage.ActType.Read, false);
				return;
			}
			
			// Execution reaches here only when the Off address is set. Example: with On = A and
			// Off = B, this writes 1 to B and leaves A unchanged. With On = A and no Off address,
			// the branch above writes 0 to A instead.
			sAddr = clsHMI._sMOnOffOffAddr;						
			clsHMI.Write(sAddr, 1, clsHMI._bMOnOffExternalPLC);
			if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
			{
				clsHMI.ExtraWrite(sAddr,1);
			}
			clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" Off", sAddr, PMSLogMessage.LogMessage.ActType.Write, false);
		}

		private void picOff_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.PictureBox_MouseDown(this.picOff, null);
			if(clsHMI._bMOnOffPush) 
			{
				// Push-mode Off uses only the Off address and has no fallback that clears the On
				// bit. With no Off address, pressing Off writes nothing.
				if(clsHMI._sMOnOffOffAddr == null || clsHMI._sMOnOffOffAddr =="")return;
				string sAddr = clsHMI._sMOnOffOffAddr;				
				clsHMI.Write(sAddr, 1, clsHMI._bMOnOffExternalPLC);
				if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
				{
					clsHMI.ExtraWrite(sAddr,1);
				}
				clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" Off", sAddr, PMSLogMessage.LogMessage.ActType.Write, false);
				return;
			}
		}

		private void picOff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.PictureBox_MouseUp(this.picOff, null);
			if(clsHMI._bMOnOffPush) 
			{
				if(clsHMI._sMOnOffOffAddr == null || clsHMI._sMOnOffOffAddr =="")return;
				string sAddr = clsHMI._sMOnOffOffAddr;				
				// Releasing Off writes 0 back to the Off bit, matching the 1 written on the press.
				clsHMI.Write(sAddr, 0, clsHMI._bMOnOffExternalPLC);
				if(clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMOnOffExtraPLC)
				{
					clsHMI.ExtraWrite(sAddr,0);
				}
				clsHMI._clsLogMess.Mess((int)PMSLogMessage.LogMessage.MessageLevel.Nomal, clsHMI._sMOnOffTitle +" Off", sAddr, PMSLogMessage.LogMessage.ActType.Read, false);
				return;
			}
		}

		#region 마우스

		/// <summary>
		/// This only changes the border. It casts sender to PictureBox, so every caller passes
		/// picOn or picOff, and e is never read.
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
		/// Label presses are forwarded to the button handlers, so a press on the caption drives the
		/// same bits as the button behind it.
		/// </summary>
		private void lblOn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The forwarded handler styles picOn itself, so the button under the caption shows the
			// pressed border too.
			this.picOn_MouseDown(this.picOn, null);
		}

		private void lblOn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.picOn_MouseUp(this.picOn, null);
		}

		private void lblOff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.picOff_MouseUp(this.picOff, null);
		}

		private void lblOff_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.picOff_MouseDown(this.picOff, null);
		}


		#endregion
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A status address takes precedence. It colours only the On caption, and the Off
			// caption keeps its last colour. Without one, each caption shows its own command bit.
			if(clsHMI._sMOnOffStatusAddr != null && clsHMI._sMOnOffStatusAddr != "")
			{
				// A set bit turns the caption red, and a clear bit restores the control colour. In
				// this branch lblOff is never recoloured.
				if(clsHMI.BitRead(clsHMI._sMOnOffStatusAddr, clsHMI._bMOnOffExternalPLC))
				{
					lblOn.BackColor = Color.Red;
				}
				else
				{
					lblOn.BackColor = System.Drawing.SystemColors.Control;
				}
				return;
			}
			// If the On address is empty, lblOn keeps whatever colour it already has.
			if(clsHMI._sMOnOffOnAddr !=  null && clsHMI._sMOnOffOnAddr !="")
			{
				if(clsHMI.BitRead(clsHMI._sMOnOffOnAddr, clsHMI._bMOnOffExternalPLC))
				{
					lblOn.BackColor = Color.Red;
				}
				else
				{
					lblOn.BackColor = System.Drawing.SystemColors.Control;
				}
			}
			// This check is independent of the On branch, so an Off-only setup still recolours
			// lblOff.
			if(clsHMI._sMOnOffOffAddr !=  null && clsHMI._sMOnOffOffAddr !="")
			{
				if(clsHMI.BitRead(clsHMI._sMOnOffOffAddr, clsHMI._bMOnOffExternalPLC))
				{	
					lblOff.BackColor = Color.Red;
				}
				else
				{
					lblOff.BackColor = System.Drawing.SystemColors.Control;
				}
			}
		}

		private void frmM_OnOff_Activated(object sender, System.EventArgs e)
		{
			// Callers must set the title before showing the form; an empty title closes it at
			// once.
			if(clsHMI._sMOnOffTitle == "")
			{
				this.Close();
				return;
			}
			// The size is reset on every activation, so any resize is discarded.
			this.Width = 290;
			this.Height = 176;			
			// Custom captions are used only as a pair. If either is empty, the designer captions
			// stay unless the open flag swaps in culture-table texts.
			if(clsHMI._sMOnOffOnText != "" && clsHMI._sMOnOffOffText != "")
			{
				lblOn.Text = clsHMI._sMOnOffOnText;
				lblOff.Text = clsHMI._sMOnOffOffText;
			}
			else
			{
				// This branch changes the captions only when the open flag is set. Otherwise they
				// keep their current texts.
				if(clsHMI._bMOnOffOpen)
				{
					lblOn.Text = CurtureXml.GetXmlCultureText("열림");
					lblOff.Text = CurtureXml.GetXmlCultureText("닫힘");
				}
			}
			// The title is copied on every activation, so a title changed while the form is hidden
			// appears the next time it is activated.
			lblMess.Text = clsHMI._sMOnOffTitle;
		}

		/// <summary>
		/// Losing focus closes the pop-up, so a press can never stay latched on a hidden form.
		/// </summary>
		private void frmM_OnOff_Deactivate(object sender, System.EventArgs e)
		{
			// Close runs on every deactivation, including after a button handler has just written
			// a value.
			this.Close();	
		}

		protected override void Dispose( bool disposing )
		{
			// The timer was created inside components, so disposing components also disposes the
			// timer and ends the polling.
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Clearing the cached instance lets Instance() build a new form next time, since a
			// disposed form cannot be shown again.
			frmThisForm = null;
		}

		/// <summary>
		/// The labels are layered above the button images through the child-index calls. The
		/// labels' Click events are wired to the same handlers as the pictures, and both close
		/// controls call picClose_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMess = new System.Windows.Forms.Label();
			this.lblOn = new System.Windows.Forms.Label();
			this.lblOff = new System.Windows.Forms.Label();
			this.lblClose = new System.Windows.Forms.Label();
			this.picClose = new System.Windows.Forms.PictureBox();
			this.picOff = new System.Windows.Forms.PictureBox();
			this.picOn = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
			this.SuspendLayout();
			// 
			// pLeft
			// 
			this.pLeft.Size = new System.Drawing.Size(20, 151);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(63, 13);
			this.lblTitle.Text = "ON_OFF";
			// 
			// pBottom
			// 
			this.pBottom.Location = new System.Drawing.Point(0, 151);
			this.pBottom.Size = new System.Drawing.Size(290, 25);
			// 
			// pRight
			// 
			this.pRight.Location = new System.Drawing.Point(270, 0);
			this.pRight.Size = new System.Drawing.Size(20, 151);
			// 
			// pTop
			// 
			this.pTop.Size = new System.Drawing.Size(250, 51);
			// 
			// lblMess
			// 
			this.lblMess.BackColor = System.Drawing.Color.LightYellow;
			this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblMess.ForeColor = System.Drawing.Color.Blue;
			this.lblMess.Location = new System.Drawing.Point(20, 51);
			this.lblMess.Name = "lblMess";
			this.lblMess.Size = new System.Drawing.Size(249, 33);
			this.lblMess.TabIndex = 0;
			this.lblMess.Text = "label1";
			this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOn
			// 
			this.lblOn.BackColor = System.Drawing.SystemColors.Control;
			this.lblOn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblOn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblOn.Location = new System.Drawing.Point(29, 104);
			this.lblOn.Name = "lblOn";
			this.lblOn.Size = new System.Drawing.Size(36, 36);
			this.lblOn.TabIndex = 4;
			this.lblOn.Text = "기동";
			this.lblOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOn.Click += new System.EventHandler(this.picOn_Click);
			this.lblOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOn_MouseDown);
			this.lblOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOn_MouseUp);
			// 
			// lblOff
			// 
			this.lblOff.BackColor = System.Drawing.SystemColors.Control;
			this.lblOff.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblOff.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblOff.Location = new System.Drawing.Point(105, 104);
			this.lblOff.Name = "lblOff";
			this.lblOff.Size = new System.Drawing.Size(36, 36);
			this.lblOff.TabIndex = 5;
			this.lblOff.Text = "정지";
			this.lblOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOff.Click += new System.EventHandler(this.picOff_Click);
			this.lblOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseDown);
			this.lblOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseUp);
			// 
			// lblClose
			// 
			this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lblClose.ForeColor = System.Drawing.Color.White;
			this.lblClose.Location = new System.Drawing.Point(223, 104);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new System.Drawing.Size(36, 36);
			this.lblClose.TabIndex = 6;
			this.lblClose.Text = "닫기";
			this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// picClose
			// 
			this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picClose.Image = global::CyraTo.Properties.Resources.Button;
			this.picClose.Location = new System.Drawing.Point(214, 95);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(55, 55);
			this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picClose.TabIndex = 3;
			this.picClose.TabStop = false;
			this.picClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// picOff
			// 
			this.picOff.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picOff.Image = global::CyraTo.Properties.Resources.Button;
			this.picOff.Location = new System.Drawing.Point(96, 95);
			this.picOff.Name = "picOff";
			this.picOff.Size = new System.Drawing.Size(55, 55);
			this.picOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picOff.TabIndex = 2;
			this.picOff.TabStop = false;
			this.picOff.Click += new System.EventHandler(this.picOff_Click);
			this.picOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOff_MouseDown);
			this.picOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOff_MouseUp);
			// 
			// picOn
			// 
			this.picOn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picOn.Image = global::CyraTo.Properties.Resources.Button;
			this.picOn.Location = new System.Drawing.Point(20, 95);
			this.picOn.Name = "picOn";
			this.picOn.Size = new System.Drawing.Size(55, 55);
			this.picOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picOn.TabIndex = 1;
			this.picOn.TabStop = false;
			this.picOn.Click += new System.EventHandler(this.picOn_Click);
			this.picOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOn_MouseDown);
			this.picOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOn_MouseUp);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmM_OnOff
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(239)));
			this.ClientSize = new System.Drawing.Size(290, 176);
			this.Controls.Add(this.lblMess);
			this.Controls.Add(this.lblOn);
			this.Controls.Add(this.lblClose);
			this.Controls.Add(this.lblOff);
			this.Controls.Add(this.picOn);
			this.Controls.Add(this.picOff);
			this.Controls.Add(this.picClose);
			this.Name = "frmM_OnOff";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ON/OFF";
			this.Deactivate += new System.EventHandler(this.frmM_OnOff_Deactivate);
			this.Activated += new System.EventHandler(this.frmM_OnOff_Activated);
			this.Controls.SetChildIndex(this.picClose, 0);
			this.Controls.SetChildIndex(this.picOff, 0);
			this.Controls.SetChildIndex(this.picOn, 0);
			this.Controls.SetChildIndex(this.lblOff, 0);
			this.Controls.SetChildIndex(this.lblClose, 0);
			this.Controls.SetChildIndex(this.lblOn, 0);
			this.Controls.SetChildIndex(this.lblMess, 0);
			this.Controls.SetChildIndex(this.pBottom, 0);
			this.Controls.SetChildIndex(this.pRight, 0);
			this.Controls.SetChildIndex(this.btnFormCancel, 0);
			this.Controls.SetChildIndex(this.pLeft, 0);
			this.Controls.SetChildIndex(this.pTop, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
