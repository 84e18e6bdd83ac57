/*
 * Shows a small panel that sends On, Off and Auto commands to controller bit addresses and shows
 * their state. All of its addresses, texts and mode flags are static settings read from clsHMI, so
 * the panel itself holds no state except its cached instance. Each command writes a bit with
 * clsHMI.Write, repeats the write with ExtraWrite when the secondary controller is configured, and
 * logs the action. In push mode the On and Off writes happen on mouse press and release; otherwise
 * they happen on Click. A timer polls the bits and paints the matching labels red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSCurture;
using PMSDataGridView;
using PMSSkin;
using PMSLogMessage;

namespace CyraTo
{
  public class frmM_A_OnOff : SkinForm
  {
    private System.ComponentModel.IContainer components = null;
    private Label lblClose;
    private Label lblOff;
    private Label lblOn;
    private Label lblMess;
    private PictureBox picClose;
    private PictureBox picOff;
    private PictureBox picOn;
    private Label lblAuto;
    private PictureBox picAuto;
    private Timer timer1;
    /// <summary>
    /// Cached single panel; Instance() hands it out and Dispose resets it to null.
    /// </summary>
    private static frmM_A_OnOff frmThisForm;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
      // Clearing the cached instance here lets Instance() build a new form after this one is
      // closed and disposed.
      frmThisForm = null;
    }

    /// <summary>
    /// Each button is a picture box with a label drawn over it, and both carry the same Click
    /// handler, so clicking the image or the text acts the same. Close has no press effect. The
    /// timer is enabled here with the default WinForms interval of 100 ms, so polling starts as
    /// soon as the form is built.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblClose = new System.Windows.Forms.Label();
      this.lblOff = new System.Windows.Forms.Label();
      this.lblOn = new System.Windows.Forms.Label();
      this.lblMess = new System.Windows.Forms.Label();
      this.picClose = new System.Windows.Forms.PictureBox();
      this.picOff = new System.Windows.Forms.PictureBox();
      this.picOn = new System.Windows.Forms.PictureBox();
      this.lblAuto = new System.Windows.Forms.Label();
      this.picAuto = new System.Windows.Forms.PictureBox();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picOff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
      this.SuspendLayout();
      //
      // pLeft
      // 
      this.pLeft.Size = new System.Drawing.Size(20, 151);
      // 
      // lblTitle
      // 
      this.lblTitle.Size = new System.Drawing.Size(62, 13);
      this.lblTitle.Text = "ON/OFF";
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
      // lblClose
      // 
      this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.lblClose.ForeColor = System.Drawing.Color.White;
      this.lblClose.Location = new System.Drawing.Point(223, 104);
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
      this.lblOff.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.lblOff.Location = new System.Drawing.Point(160, 104);
      this.lblOff.Name = "lblOff";
      this.lblOff.Size = new System.Drawing.Size(36, 36);
      this.lblOff.TabIndex = 12;
      this.lblOff.Text = "정지";
      this.lblOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblOff.Click += new System.EventHandler(this.picOff_Click);
      this.lblOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseDown);
      this.lblOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOff_MouseUp);
      // 
      // lblOn
      // 
      this.lblOn.BackColor = System.Drawing.SystemColors.Control;
      this.lblOn.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblOn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.lblOn.Location = new System.Drawing.Point(98, 104);
      this.lblOn.Name = "lblOn";
      this.lblOn.Size = new System.Drawing.Size(36, 36);
      this.lblOn.TabIndex = 11;
      this.lblOn.Text = "기동";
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
      this.lblMess.Location = new System.Drawing.Point(20, 51);
      this.lblMess.Name = "lblMess";
      this.lblMess.Size = new System.Drawing.Size(249, 34);
      this.lblMess.TabIndex = 7;
      this.lblMess.Text = "label1";
      this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // picClose
      // 
      this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.picClose.Image = global::CyraTo.Properties.Resources.Button;
      this.picClose.Location = new System.Drawing.Point(214, 95);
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
      this.picOff.Image = global::CyraTo.Properties.Resources.Button;
      this.picOff.Location = new System.Drawing.Point(151, 95);
      this.picOff.Name = "picOff";
      this.picOff.Size = new System.Drawing.Size(55, 55);
      this.picOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picOff.TabIndex = 9;
      this.picOff.TabStop = false;
      this.picOff.Click += new System.EventHandler(this.picOff_Click);
      this.picOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOff_MouseDown);
      this.picOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOff_MouseUp);
      // 
      // picOn
      // 
      this.picOn.Cursor = System.Windows.Forms.Cursors.Hand;
      this.picOn.Image = global::CyraTo.Properties.Resources.Button;
      this.picOn.Location = new System.Drawing.Point(89, 95);
      this.picOn.Name = "picOn";
      this.picOn.Size = new System.Drawing.Size(55, 55);
      this.picOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picOn.TabIndex = 8;
      this.picOn.TabStop = false;
      this.picOn.Click += new System.EventHandler(this.picOn_Click);
      this.picOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOn_MouseDown);
      this.picOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOn_MouseUp);
      // 
      // lblAuto
      // 
      this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
      this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.lblAuto.Location = new System.Drawing.Point(30, 104);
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
      this.picAuto.Location = new System.Drawing.Point(21, 95);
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
      // frmM_A_OnOff
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(239)))));
      this.ClientSize = new System.Drawing.Size(290, 176);
      this.Controls.Add(this.lblMess);
      this.Controls.Add(this.lblOff);
      this.Controls.Add(this.lblClose);
      this.Controls.Add(this.lblAuto);
      this.Controls.Add(this.lblOn);
      this.Controls.Add(this.picOn);
      this.Controls.Add(this.picOff);
      this.Controls.Add(this.picClose);
      this.Controls.Add(this.picAuto);
      this.Name = "frmM_A_OnOff";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "ON_OFF";
      this.Deactivate += new System.EventHandler(this.frmM_A_OnOff_Deactivate);
      this.Activated += new System.EventHandler(this.frmM_A_OnOff_Activated);
      this.Controls.SetChildIndex(this.picAuto, 0);
      this.Controls.SetChildIndex(this.picClose, 0);
      this.Controls.SetChildIndex(this.picOff, 0);
      this.Controls.SetChildIndex(this.picOn, 0);
      this.Controls.SetChildIndex(this.lblOn, 0);
      this.Controls.SetChildIndex(this.lblAuto, 0);
      this.Controls.SetChildIndex(this.lblClose, 0);
      this.Controls.SetChildIndex(this.lblOff, 0);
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
      ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Returns the one open panel, creating it when none exists, so only one panel is open at a
    /// time.
    /// </summary>
    public static frmM_A_OnOff Instance()
    {
      if (frmThisForm == null)
        frmThisForm = new frmM_A_OnOff();
      return frmThisForm;
    }

    public frmM_A_OnOff()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so the controls it receives through this already exist.
      CurtureXml.SetXmlCultureText(this);
      // The panel is fixed-size and closes itself, so the skin's minimise, close and resize
      // buttons are hidden.
      this.pbMin.Visible = false;
      this.pbClose.Visible = false;
      this.pbReSize.Visible = false;
    }

    private void picClose_Click(object sender, EventArgs e)
    {
      // When the form was shown modelessly, Close also disposes it, and Dispose then clears the
      // cached instance.
      this.Close();
    }

    private void picAuto_Click(object sender, EventArgs e)
    {
      // Auto is a toggle: the current bit is read first and its inverse is written. Clearing it is
      // logged as Away and setting it as Send.
      if (clsHMI._sMAOnOffAutoAddr == null || clsHMI._sMAOnOffAutoAddr == "") return;

      string sAdr = clsHMI._sMAOnOffAutoAddr;
      // Worked case: if the bit reads 1, the first branch writes 0 and logs Away; if it reads 0,
      // the second branch writes 1 and logs Send.
      if (clsHMI.BitRead(sAdr, clsHMI._bMAOnOffExternalPLC))
      {
        clsHMI.Write(sAdr, 0, clsHMI._bMAOnOffExternalPLC);
        // The secondary controller gets the same write only when it is enabled, its connection
        // object exists and this panel's mirror flag is set.
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 0);
        clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Auto", sAdr, LogMessage.ActType.Away, false);
      }
      else
      {
        clsHMI.Write(sAdr, 1, clsHMI._bMAOnOffExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 1);
        clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Auto", sAdr, LogMessage.ActType.Send, false);
      }
    }

    private void picOn_Click(object sender, EventArgs e)
    {
      // In push mode the MouseDown and MouseUp handlers write the bit. Click still fires after
      // them, so it must do nothing here or the bit would be set again and left on.
      if (clsHMI._bMAOnOffPush) return;
      if (clsHMI._sMAOnOffOnAddr == null || clsHMI._sMAOnOffOnAddr == "") return;
      string sAdr = clsHMI._sMAOnOffOnAddr;
      // Click mode only sets the bit. Nothing on this panel clears it except Off, and only when no
      // Off address is set.
      clsHMI.Write(sAdr, 1, clsHMI._bMAOnOffExternalPLC);
      if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 1);
      clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " On", sAdr, LogMessage.ActType.Send, false);
    }

    private void picOn_MouseDown(object sender, MouseEventArgs e)
    {
      // The pressed look applies in both modes. The write below happens only in push mode and
      // holds the bit at 1 until MouseUp clears it.
      PictureBox_MouseDown(picOn, null);
      if (!clsHMI._bMAOnOffPush) return;
      if (clsHMI._sMAOnOffOnAddr == null || clsHMI._sMAOnOffOnAddr == "") return;
      string sAdr = clsHMI._sMAOnOffOnAddr;
      // The bit goes to 1 on press, and the matching MouseUp writes 0, so the command lasts only
      // as long as the button is held.
      clsHMI.Write(sAdr, 1, clsHMI._bMAOnOffExternalPLC);
      if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 1);
      clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " On", sAdr, LogMessage.ActType.Send, false);
    }

    private void picOn_MouseUp(object sender, MouseEventArgs e)
    {
      PictureBox_MouseUp(picOn, null);
      if (!clsHMI._bMAOnOffPush) return;
      if (clsHMI._sMAOnOffOnAddr == null || clsHMI._sMAOnOffOnAddr == "") return;
      string sAdr = clsHMI._sMAOnOffOnAddr;
      // The control captures the mouse on press, so this release handler runs even when the
      // pointer is let go outside the button, and the bit is still cleared.
      clsHMI.Write(sAdr, 0, clsHMI._bMAOnOffExternalPLC);
      if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 0);
      clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " On", sAdr, LogMessage.ActType.Away, false);
    }

    private void picOff_Click(object sender, EventArgs e)
    {
      if (clsHMI._bMAOnOffPush) return;
      // Returns when neither address is set, which leaves nothing to write.
      if ((clsHMI._sMAOnOffOnAddr == null || clsHMI._sMAOnOffOnAddr == "") && (clsHMI._sMAOnOffOffAddr == null || clsHMI._sMAOnOffOffAddr == "")) return;
      // With an empty Off address, Off clears the On bit instead of setting a separate Off bit.
      if (clsHMI._sMAOnOffOnAddr != null && (clsHMI._sMAOnOffOffAddr == null || clsHMI._sMAOnOffOffAddr == ""))
      {
        string sAdr = clsHMI._sMAOnOffOnAddr;
        clsHMI.Write(sAdr, 0, clsHMI._bMAOnOffExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 0);
        clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Off", sAdr, LogMessage.ActType.Away, false);
      }
      else
      {
        // In click mode the Off bit is only set to 1 here and is never cleared by this panel.
        string sAdr = clsHMI._sMAOnOffOffAddr;
        clsHMI.Write(sAdr, 1, clsHMI._bMAOnOffExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 1);
        clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Off", sAdr, LogMessage.ActType.Send, false);
      }
    }
    private void picOff_MouseDown(object sender, MouseEventArgs e)
    {
      PictureBox_MouseDown(picOff, null);
      if (!clsHMI._bMAOnOffPush) return;
      // Push mode has no fallback to the On bit, so without an Off address Off does nothing.
      if (clsHMI._sMAOnOffOffAddr == null || clsHMI._sMAOnOffOffAddr == "") return;
      string sAdr = clsHMI._sMAOnOffOffAddr;
      clsHMI.Write(sAdr, 1, clsHMI._bMAOnOffExternalPLC);
      if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 1);
      clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Off", sAdr, LogMessage.ActType.Send, false);
    }

    private void picOff_MouseUp(object sender, MouseEventArgs e)
    {
      PictureBox_MouseUp(picOff, null);
      if (!clsHMI._bMAOnOffPush) return;
      if (clsHMI._sMAOnOffOffAddr == null || clsHMI._sMAOnOffOffAddr == "") return;
      string sAdr = clsHMI._sMAOnOffOffAddr;
      clsHMI.Write(sAdr, 0, clsHMI._bMAOnOffExternalPLC);
      if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bMAOnOffExtraPLC) clsHMI.ExtraWrite(sAdr, 0);
      clsHMI._clsLogMess.Mess(0, clsHMI._sMAOnOffTitle + " Off", sAdr, LogMessage.ActType.Away, false);
    }

    /// <summary>
    /// The cast holds only because every caller passes a picture box, including the label handlers
    /// that forward one. The event args are unused, which is why callers pass null.
    /// </summary>
    private void PictureBox_MouseDown(object sender, MouseEventArgs e)
    {
      ((PictureBox)sender).BorderStyle = BorderStyle.Fixed3D;
    }

    private void PictureBox_MouseUp(object sender, MouseEventArgs e)
    {
      ((PictureBox)sender).BorderStyle = BorderStyle.None;
    }

    private void lblOn_MouseDown(object sender, MouseEventArgs e)
    {
      // Label presses are forwarded with the picture box as sender, so they get the same border
      // effect and push writes.
      picOn_MouseDown(picOn, null);
    }

    private void lblOn_MouseUp(object sender, MouseEventArgs e)
    {
      picOn_MouseUp(picOn, null);
    }

    private void lblOff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      picOff_MouseUp(picOff, null);
    }

    private void lblOff_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      picOff_MouseDown(picOff, null);
    }

    private void lblAuto_MouseDown(object sender, MouseEventArgs e)
    {
      // Auto acts on Click, so the label only forwards the pressed look.
      PictureBox_MouseDown(picAuto, null);
    }
    private void lblAuto_MouseUp(object sender, MouseEventArgs e)
    {
      PictureBox_MouseUp(picAuto, null);
    }

    /// <summary>
    /// Each tick reads the bits again, so the colours follow changes made outside this panel within
    /// one interval.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      // The Auto colour always follows the Auto address, whichever mode or other addresses are
      // set.
      if (clsHMI.BitRead(clsHMI._sMAOnOffAutoAddr, clsHMI._bMAOnOffExternalPLC))
        lblAuto.BackColor = Color.Red;
      else
        lblAuto.BackColor = SystemColors.Control;

      // A status address takes precedence: it alone drives the On colour, and the Off colour is
      // then never updated. Red means the bit is set.
      if (clsHMI._sMAOnOffStatusAddr != null && clsHMI._sMAOnOffStatusAddr != "")
      {
        if (clsHMI.BitRead(clsHMI._sMAOnOffStatusAddr, clsHMI._bMAOnOffExternalPLC))
          lblOn.BackColor = Color.Red;
        else
          lblOn.BackColor = SystemColors.Control;
      }
      else
      {
        // Without a status address, On and Off each follow their own bit. A missing address leaves
        // that label's colour as it was.
        if (clsHMI._sMAOnOffOnAddr != null && clsHMI._sMAOnOffOnAddr != "")
        {
          if (clsHMI.BitRead(clsHMI._sMAOnOffOnAddr, clsHMI._bMAOnOffExternalPLC))
            lblOn.BackColor = Color.Red;
          else
            lblOn.BackColor = SystemColors.Control;
        }
        if (clsHMI._sMAOnOffOffAddr != null && clsHMI._sMAOnOffOffAddr != "")
        {
          if (clsHMI.BitRead(clsHMI._sMAOnOffOffAddr, clsHMI._bMAOnOffExternalPLC))
            lblOff.BackColor = Color.Red;
          else
            lblOff.BackColor = SystemColors.Control;
        }
      }
    }

    /// <summary>
    /// Activated fires every time the panel regains focus, so the texts below are applied again on
    /// each activation.
    /// </summary>
    private void frmM_A_OnOff_Activated(object sender, EventArgs e)
    {
      // The caller must set the title before showing the panel. Without one the panel closes at
      // once.
      if (clsHMI._sMAOnOffTitle == "")
      {
        this.Close();
        return;
      }
      // Restores the fixed designer size on each activation.
      this.Width = 290;
      this.Height = 176;
      // Custom texts are used only when both are set. Otherwise the open and close wording is used
      // when that flag is set, and if neither applies the designer texts stay.
      if (clsHMI._sMAOnOffOnText != "" && clsHMI._sMAOnOffOffText != "")
      {
        lblOn.Text = clsHMI._sMAOnOffOnText;
        lblOff.Text = clsHMI._sMAOnOffOffText;
      }
      else if (clsHMI._bMAOnOffOpen)
      {
        lblOn.Text = CurtureXml.GetXmlCultureText("열림");
        lblOff.Text = CurtureXml.GetXmlCultureText("닫힘");
      }
      // Shows the title in the message bar.
      lblMess.Text = clsHMI._sMAOnOffTitle;
    }

    private void frmM_A_OnOff_Deactivate(object sender, EventArgs e)
    {
      // The panel closes as soon as it loses focus.
      this.Close();
    }
  }
}
