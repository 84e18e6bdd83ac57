/*
 * Shows one damper's state in a small popup form and sends its commands through clsHMI. A timer
 * reads the auto, bin-status and silo-status bits and turns the matching label red when a bit is
 * 1. Clicking auto flips its bit. Clicking bin or silo writes 1 to that command address. Each
 * write is copied to the extra PLC link when it is enabled, and then logged. One static instance
 * is handed out by Instance(). Each activation sets the title, button texts and auto visibility
 * from clsHMI settings, and losing focus closes the form; Dispose clears the static reference so
 * the next Instance() builds a new form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PMSIniFile;
using PMSLogMessage;
using PMSCurture;
using PMSSkin;

namespace CyraTo
{
    /// <summary>
    /// Damper
    /// </summary>
    public class frmDamper : SkinForm
    {
        #region Designer code
        /// <summary>
        /// Designer 변수
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// lblAuto
        /// </summary>
        private System.Windows.Forms.Label lblAuto;

        /// <summary>
        /// picAuto
        /// </summary>
        private System.Windows.Forms.PictureBox picAuto;

        /// <summary>
        /// timer1 
        /// 상태표시 갱신
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// lblClose
        /// </summary>
        private System.Windows.Forms.Label lblClose;

        /// <summary>
        /// lblSilo
        /// SILO
        /// </summary>
        private System.Windows.Forms.Label lblSilo;

        /// <summary>
        /// lblBin
        /// </summary>
        private System.Windows.Forms.Label lblBin;

        /// <summary>
        /// picClose
        /// </summary>
        private System.Windows.Forms.PictureBox picClose;

        /// <summary>
        /// picSilo
        /// </summary>
        private System.Windows.Forms.PictureBox picSilo;

        /// <summary>
        /// picBin
        /// </summary>
        private System.Windows.Forms.PictureBox picBin;

        /// <summary>
        /// lblMess
        /// </summary>
        private System.Windows.Forms.Label lblMess;

        /// <summary>
        /// frmThisForm 
        /// 클래스 내에서 사용되는 폼
        /// </summary>
        private static frmDamper frmThisForm;

    /// <summary>
    /// Form 정리
    /// </summary>
    /// <param name="disposing">Dispose가 진행중인지에 대한 여부</param>
    protected override void Dispose(bool disposing)
    {
      // components, which owns timer1, is disposed only on an explicit Dispose, not from the
      // finalizer path.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
      // Without this reset, Instance() would keep handing back the closed, disposed form.
      frmThisForm = null;
    }

    /// <summary>
    /// Each picture button has a label on top of it, and the label routes its click and mouse
    /// events to the same handlers. timer1 is enabled here, so polling starts as soon as the form
    /// is built, at the default timer interval.
    /// </summary>
    private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAuto = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblClose = new System.Windows.Forms.Label();
            this.lblSilo = new System.Windows.Forms.Label();
            this.lblBin = new System.Windows.Forms.Label();
            this.lblMess = new System.Windows.Forms.Label();
            this.picAuto = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picSilo = new System.Windows.Forms.PictureBox();
            this.picBin = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSilo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBin)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Size = new System.Drawing.Size(20, 153);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(67, 13);
            this.lblTitle.Text = "DAMPER";
            // 
            // pBottom
            // 
            this.pBottom.Location = new System.Drawing.Point(0, 153);
            this.pBottom.Size = new System.Drawing.Size(290, 25);
            // 
            // pRight
            // 
            this.pRight.Location = new System.Drawing.Point(270, 0);
            this.pRight.Size = new System.Drawing.Size(20, 153);
            // 
            // pTop
            // 
      this.pTop.Size = new System.Drawing.Size(250, 51);
      // 
            // lblAuto
            // 
            this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAuto.Location = new System.Drawing.Point(30, 106);
            this.lblAuto.Name = "lblAuto";
            this.lblAuto.Size = new System.Drawing.Size(36, 36);
            this.lblAuto.TabIndex = 24;
            this.lblAuto.Text = "자동";
            this.lblAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuto.Click += new System.EventHandler(this.picAuto_Click);
            this.lblAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAuto_MouseDown);
            this.lblAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblAuto_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(223, 106);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(36, 36);
            this.lblClose.TabIndex = 22;
            this.lblClose.Text = "닫기";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblSilo
            // 
            this.lblSilo.BackColor = System.Drawing.SystemColors.Control;
            this.lblSilo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSilo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSilo.Location = new System.Drawing.Point(160, 106);
            this.lblSilo.Name = "lblSilo";
            this.lblSilo.Size = new System.Drawing.Size(36, 36);
            this.lblSilo.TabIndex = 21;
            this.lblSilo.Text = "SILO";
            this.lblSilo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSilo.Click += new System.EventHandler(this.picSilo_Click);
            this.lblSilo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSilo_MouseDown);
            this.lblSilo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSilo_MouseUp);
            // 
            // lblBin
            // 
            this.lblBin.BackColor = System.Drawing.SystemColors.Control;
            this.lblBin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBin.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBin.Location = new System.Drawing.Point(98, 106);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(36, 36);
            this.lblBin.TabIndex = 20;
            this.lblBin.Text = "BIN";
            this.lblBin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBin.Click += new System.EventHandler(this.picBin_Click);
            this.lblBin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBin_MouseDown);
            this.lblBin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblBin_MouseUp);
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.Color.LightYellow;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMess.ForeColor = System.Drawing.Color.Blue;
            this.lblMess.Location = new System.Drawing.Point(20, 53);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(249, 28);
            this.lblMess.TabIndex = 16;
            this.lblMess.Text = "label1";
            this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picAuto
            // 
            this.picAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAuto.Image = global::CyraTo.Properties.Resources.Button;
            this.picAuto.Location = new System.Drawing.Point(21, 97);
            this.picAuto.Name = "picAuto";
            this.picAuto.Size = new System.Drawing.Size(55, 55);
            this.picAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto.TabIndex = 23;
            this.picAuto.TabStop = false;
            this.picAuto.Click += new System.EventHandler(this.picAuto_Click);
            this.picAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::CyraTo.Properties.Resources.Button;
            this.picClose.Location = new System.Drawing.Point(214, 97);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(55, 55);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 19;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picSilo
            // 
            this.picSilo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSilo.Image = global::CyraTo.Properties.Resources.Button;
            this.picSilo.Location = new System.Drawing.Point(151, 97);
            this.picSilo.Name = "picSilo";
            this.picSilo.Size = new System.Drawing.Size(55, 55);
            this.picSilo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSilo.TabIndex = 18;
            this.picSilo.TabStop = false;
            this.picSilo.Click += new System.EventHandler(this.picSilo_Click);
            this.picSilo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picSilo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // picBin
            // 
            this.picBin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBin.Image = global::CyraTo.Properties.Resources.Button;
            this.picBin.Location = new System.Drawing.Point(89, 97);
            this.picBin.Name = "picBin";
            this.picBin.Size = new System.Drawing.Size(55, 55);
            this.picBin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBin.TabIndex = 17;
            this.picBin.TabStop = false;
            this.picBin.Click += new System.EventHandler(this.picBin_Click);
            this.picBin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.picBin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // frmDamper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(247, 243, 239);
            this.ClientSize = new System.Drawing.Size(290, 178);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.lblBin);
            this.Controls.Add(this.lblAuto);
            this.Controls.Add(this.picAuto);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblSilo);
            this.Controls.Add(this.picBin);
            this.Controls.Add(this.picSilo);
            this.Controls.Add(this.picClose);
            this.Name = "frmDamper";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "DAMPER";
            this.Deactivate += new System.EventHandler(this.frmDamper_Deactivate);
            this.Activated += new System.EventHandler(this.frmDamper_Activated);
            this.Controls.SetChildIndex(this.picClose, 0);
            this.Controls.SetChildIndex(this.picSilo, 0);
            this.Controls.SetChildIndex(this.picBin, 0);
            this.Controls.SetChildIndex(this.lblSilo, 0);
            this.Controls.SetChildIndex(this.lblClose, 0);
            this.Controls.SetChildIndex(this.picAuto, 0);
            this.Controls.SetChildIndex(this.lblAuto, 0);
            this.Controls.SetChildIndex(this.lblBin, 0);
            this.Controls.SetChildIndex(this.lblMess, 0);
            this.Controls.SetChildIndex(this.pBottom, 0);
            this.Controls.SetChildIndex(this.pRight, 0);
            this.Controls.SetChildIndex(this.btnFormCancel, 0);
            this.Controls.SetChildIndex(this.pLeft, 0);
            this.Controls.SetChildIndex(this.pTop, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSilo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    /// <summary>
    /// 전체 화면에서 보여질 폼
    /// </summary>
    /// <returns>frmDamper (폼 띄울 화면)</returns>
    public static frmDamper Instance()
    {
      // Lazy single instance: the first call builds the form, and later calls return that same
      // form until Dispose sets the field back to null.
      if (frmThisForm == null)
      {
        frmThisForm = new frmDamper();
      }
      return frmThisForm;
    }

    /// <summary>
    /// 생성자
    /// </summary>
    public frmDamper()
    {
      //
      // Windows Form 디자이너 지원에 필요합니다.
      //
      InitializeComponent();
      // Must run after InitializeComponent, because it rewrites the text of controls that already
      // exist.
      CurtureXml.SetXmlCultureText(this);

      // The skin's minimize, close and resize buttons are hidden, so the form closes only through
      // the close button or by losing focus.
      pbMin.Visible = false;
      pbClose.Visible = false;
      pbReSize.Visible = false;
    }

    #region 이벤트
    /// <summary>
    /// PictureBox 버튼
    /// 
    /// 
    /// </summary>
    /// <param name="sender">Object (PictureBox)</param>
    /// <param name="e">EventArgs (MouseEventHandler : 마우스 아래로)</param>
    private void PictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      ((PictureBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    }

    /// <summary>
    /// PictureBox 버튼
    /// 
    /// 
    /// </summary>
    /// <param name="sender">Object (PictureBox)</param>
    /// <param name="e">EventArgs (MouseEventHandler : 마우스 위로)</param>
    private void PictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      ((PictureBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;
    }

    /// <summary>
    /// Auto 라벨 MouseDown
    /// picAuto의 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseDown)</param>
    private void lblAuto_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Passes picAuto rather than the label, so the picture under the label shows the pressed
      // border; the null args are safe because the handler never reads e.
      PictureBox_MouseDown(picAuto, null);
    }

    /// <summary>
    /// Auto 라벨 MouseUp
    /// picAuto의 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseUp)</param>
    private void lblAuto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PictureBox_MouseUp(picAuto, null);
    }

    /// <summary>
    /// BIN 라벨 MouseDown
    /// picBin의 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseDown)</param>
    private void lblBin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Same routing as for auto: the press border goes onto picBin.
      PictureBox_MouseDown(picBin, null);
    }

    /// <summary>
    /// BIN 라벨 MouseUp
    /// picBin의 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseUp)</param>
    private void lblBin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PictureBox_MouseUp(picBin, null);
    }

    /// <summary>
    /// SILO 라벨 MouseDown
    /// picSilo 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseDown)</param>
    private void lblSilo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Same routing as for auto: the press border goes onto picSilo.
      PictureBox_MouseDown(picSilo, null);
    }

    /// <summary>
    /// SILO 라벨 MouseUp
    /// picSilo 이벤트 수행
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs (MouseUp)</param>
    private void lblSilo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PictureBox_MouseUp(picSilo, null);
    }

    /// <summary>
    /// 자동 라벨 클릭시
    /// 주소가 빈 상태면 종료
    /// </summary>
    /// <param name="sender">Object (라벨)</param>
    /// <param name="e">EventArgs</param>
    private void picAuto_Click(object sender, EventArgs e)
    {
      //-----------
      // 1. 자동버튼 확인
      //-----------
      if (clsHMI._sDamperAutoAddr == null || clsHMI._sDamperAutoAddr == "")
      {
        // With no auto address configured, the click does nothing; Activated also hides the auto
        // button in that case.
        return;
      }

      // 2. 주소가 있으면 Read
      // 1인 경우 Write(0) & Log 
      if (clsHMI.BitRead(clsHMI._sDamperAutoAddr, clsHMI._bDamperExternalPLC))
      {
        // Toggle: the current bit is read and its opposite is written. For example, a bit that
        // reads 1 gets 0 written and a log entry with ActType.Set, and a bit that reads 0 gets 1
        // and ActType.ReSet.
        clsHMI.Write(clsHMI._sDamperAutoAddr, 0, clsHMI._bDamperExternalPLC);
        // The mirror write needs all three: extra PLC enabled, a link object present, and this
        // damper flagged for the extra PLC.
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bDamperExtraPLC)
        {
          clsHMI.ExtraWrite(clsHMI._sDamperAutoAddr, 0);
        }
        clsHMI._clsLogMess.Mess(0, clsHMI._sDamperTitle + " Auto", clsHMI._sDamperAutoAddr, LogMessage.ActType.Set);
      }
      // 0인 경우 Write(1) & Log
      else
      {
        clsHMI.Write(clsHMI._sDamperAutoAddr, 1, clsHMI._bDamperExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bDamperExtraPLC)
        {
          clsHMI.ExtraWrite(clsHMI._sDamperAutoAddr, 1);
        }
        clsHMI._clsLogMess.Mess(0, clsHMI._sDamperTitle + " Auto", clsHMI._sDamperAutoAddr, LogMessage.ActType.ReSet);
      }
    }

    /// <summary>
    /// Bin 라벨 클릭시
    /// </summary>
    /// <param name="sender">Object (라벨)</param>
    /// <param name="e">EventArgs</param>
    private void picBin_Click(object sender, EventArgs e)
    {
        if (clsHMI._sDamperBinAddr == null || clsHMI._sDamperBinAddr == "")
        {
            return;
        }

        // Bin always writes 1 instead of toggling; nothing in this form writes it back to 0.
        clsHMI.Write(clsHMI._sDamperBinAddr, 1, clsHMI._bDamperExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bDamperExtraPLC)
        {
            clsHMI.ExtraWrite(clsHMI._sDamperBinAddr, 1);
        }
        // The log uses the label text, so it records the name shown at the time, such as C1 or the
        // A command title.
        clsHMI._clsLogMess.Mess(0, clsHMI._sDamperTitle + " " + lblBin.Text, clsHMI._sDamperBinAddr, LogMessage.ActType.ReSet);
    }

    /// <summary>
    /// Silo 라벨 클릭시
    /// </summary>
    /// <param name="sender">Object (라벨)</param>
    /// <param name="e">EventArgs</param>
    private void picSilo_Click(object sender, EventArgs e)
    {
      if (clsHMI._sDamperSiloAddr == null || clsHMI._sDamperSiloAddr == "")
      {
        return;
      }

      // Silo follows the same rules as bin: it writes 1, mirrors the write under the same three
      // conditions, and logs the current label text.
      clsHMI.Write(clsHMI._sDamperSiloAddr, 1, clsHMI._bDamperExternalPLC);
        if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bDamperExtraPLC)
        {
            clsHMI.ExtraWrite(clsHMI._sDamperSiloAddr, 1);
        }
        clsHMI._clsLogMess.Mess(0, clsHMI._sDamperTitle + " " + lblSilo.Text, clsHMI._sDamperSiloAddr, LogMessage.ActType.ReSet);
    }

    /// <summary>
    /// 닫기 라벨 클릭시 
    /// 폼 Close
    /// </summary>
    /// <param name="sender">Object (라벨)</param>
    /// <param name="e">EventArgs</param>
    private void picClose_Click(object sender, EventArgs e)
    {
      // Close disposes this modeless form, and Dispose then resets the shared instance.
      Close();
    }

    /// <summary>
    /// timer Tick
    /// 데이터 읽기 갱신
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs</param>
    private void timer1_Tick(object sender, EventArgs e)
    {
      //====================
      // PLC 값 읽기 후 갱신
      //====================

      //Auto
      //ON(자동), OFF(수동) 일 때 색상변경
      //ReadOnly 일 경우 색상변경 X
      if (clsHMI._sDamperAutoAddr != null && clsHMI._sDamperAutoAddr != "")
      {
        // Auto is read only when its address is set, but the bin and silo status bits are read on
        // every tick. A bit of 1 paints red, and 0 restores the default color.
        if (clsHMI.BitRead(clsHMI._sDamperAutoAddr, clsHMI._bDamperExternalPLC))
        {
          lblAuto.BackColor = Color.Red;
        }
        else
        {
          lblAuto.BackColor = SystemColors.Control;
        }
      }

      //BIN 레벨링
      if (clsHMI.BitRead(clsHMI._sDamperBinStatusAddr, clsHMI._bDamperExternalPLC))
      {
        // This reads the bin status address, which is separate from the command address that
        // picBin_Click writes.
        lblBin.BackColor = Color.Red;
      }
      else
      {
        lblBin.BackColor = SystemColors.Control;
      }

      //SILO 열림
      if (clsHMI.BitRead(clsHMI._sDamperSiloStatusAddr, clsHMI._bDamperExternalPLC))
      {
        lblSilo.BackColor = Color.Red;
      }
      else
      {
        lblSilo.BackColor = SystemColors.Control;
      }
    }
    #endregion

    #region 이벤트
    /// <summary>
    /// 폼 Activated
    /// </summary>
    /// <param name="sender">Object (frmDamper)</param>
    /// <param name="e">EventArgs</param>
    private void frmDamper_Activated(object sender, System.EventArgs e)
    {
      // An empty title closes the form at once, before any of the layout below is applied.
      if (clsHMI._sDamperTitle == "")
      {
        Close();
        return;
      }

      // Size is set again on each activation, which matches the designer's ClientSize of 290x178.
      Width = 290;
      Height = 178;

      lblMess.Text = clsHMI._sDamperTitle;

      if (clsHMI._sDamperAutoAddr == null || clsHMI._sDamperAutoAddr == "")
      {
        // Nothing here sets these back to visible, so within one instance the auto button stays
        // hidden once it has been hidden.
        picAuto.Visible = lblAuto.Visible = false;
      }

      // When _bSelectWin is set it overrides the damper-type naming, and the A/B command titles
      // are used.
      if(clsHMI._bSelectWin)
      {
        lblBin.Text = clsHMI._sACmdTitle;
        lblSilo.Text = clsHMI._sBCmdTitle;
      }
      else
      {
        if (clsHMI._bDamperBatcher)
        {
          // _iDamperType picks a culture-translated pair: 0 gives the "본체"/"다른호기" keys, 1 gives
          // C1/C2 and 2 gives #1/#2. Any other value leaves both labels as they already are.
          switch (clsHMI._iDamperType)
          {
            case 0:
              lblBin.Text = CurtureXml.GetXmlCultureText("본체");
              lblSilo.Text = CurtureXml.GetXmlCultureText("다른호기");
              break;
            case 1:
              lblBin.Text = CurtureXml.GetXmlCultureText("C1");
              lblSilo.Text = CurtureXml.GetXmlCultureText("C2");
              break;
            case 2:
              lblBin.Text = CurtureXml.GetXmlCultureText("#1");
              lblSilo.Text = CurtureXml.GetXmlCultureText("#2");
              break;
            default:
              break;
          }
        }
        else
        {
          // Without the batcher flag the labels fall back to the fixed BIN/SILO texts, which are
          // not translated.
          lblBin.Text = "BIN";
          lblSilo.Text = "SILO";
        }
      }
    }

    /// <summary>
    /// 폼 Deactivate
    /// 폼 Close
    /// </summary>
    /// <param name="sender">Object (frmDamper)</param>
    /// <param name="e">EventArgs</param>
    private void frmDamper_Deactivate(object sender, System.EventArgs e)
    {
      // Losing focus closes the form, so it behaves as a popup that goes away once the user clicks
      // elsewhere.
      Close();
    }
    #endregion
  }
}
