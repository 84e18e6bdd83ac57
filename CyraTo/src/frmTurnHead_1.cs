/*
 * Runs a turn-head pop-up that drives PLC bits from on-screen buttons and shows their state as
 * coloured labels. G1 to G3, S1 to S3, forward and reverse write 1 on MouseDown and 0 on MouseUp,
 * Auto reads its bit and writes the inverse, and Stop writes 1. Every write can be mirrored to an
 * extra PLC and is then logged. Addresses, captions and the link choice come from static clsHMI
 * fields, which Activated also uses to set captions and hide unconfigured buttons. timer1_Tick
 * repaints the lamps from PLC reads, and Instance() hands out one cached form that Dispose clears.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PMSLogMessage;

namespace CyraTo
{
    /// <summary>
    /// Summary description for frmTurnHead_1.
    /// </summary>
    public class frmTurnHead_1 : PMSSkin.SkinForm
    {
        //-----------------------------------------------------------------------
        // ThisForm
        //
        private static frmTurnHead_1  frmThisForm;
        //-----------------------------------------------------------------------
        // public 메서드
        //
        //-----------------------------------------------------------------------
        // Instance
        // 자신의 Instance를 반환한다.
        //
        public static frmTurnHead_1 Instance()
        {
            // The form is cached in a static field so only one panel exists at a time. The cache
            // is only valid until the form is disposed; Dispose sets it back to null.
            if(frmThisForm == null)
            {
                // Building the form runs InitializeComponent, which enables timer1, and then hides
                // the skin's window buttons, all before the caller shows the form.
                frmThisForm = new frmTurnHead_1();
            }
            
            // While the form is alive, repeated calls return the same object, so anything the
            // caller sets on it carries over between calls. StartPosition is Manual, so the form's
            // position is whatever Location the caller gives it.
            return frmThisForm;
        }

        //-----------------------------------------------------------------------
        // Constructor
        //
        public frmTurnHead_1()
        {
            // Windows Form Designer Support
            InitializeComponent();
            // Curture XML Service
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            // 사이즈 변경 버튼과 최소화, 종료 버튼 숨기기
            this.pbMin.Visible = false;
            // The skin's own window buttons are hidden. The panel is closed through picClose or
            // lblClose instead, or by losing focus.
            this.pbClose.Visible = false;
            // SetXmlCultureText runs before Activated, so a non-empty caption from clsHMI, set
            // later in Activated, replaces whatever text the culture step put on lblG1 to lblS3.
            this.pbReSize.Visible = false;
        }

        //-----------------------------------------------------------------------
        // frmTurnHead_Activated 이벤트
        //
        private void frmTurnHead_1_Activated(object sender, System.EventArgs e)
        {
            // The size is forced back to 405 by 243 on every activation, which matches ClientSize
            // in the designer. This holds because the resize, minimise and close buttons are
            // hidden in the constructor.
            this.Width = 405;
            // The skin panels add up to this size: pLeft 20, pTop 365 and pRight 20 give 405 wide,
            // and 218 for the side panels plus 25 for pBottom give 243 high.
            this.Height = 243;

            // Each button is hidden when its address is not configured, and its handlers also
            // return early on an empty address. Hiding the control keeps operators from pressing a
            // button that has no effect.
            if((clsHMI._sTurnHeadAutoAddr == null) || (clsHMI._sTurnHeadAutoAddr == ""))
            {
                // timer1_Tick also skips the Auto lamp when this address is empty, so a hidden
                // lblAuto is never recoloured.
                this.picAuto.Visible = this.lblAuto.Visible = false;
            }

            // Configured captions replace the designer captions G1 to S3. A null or empty caption
            // leaves the default text in place.
            if((clsHMI._sTurnHeadG1Text != null) && (clsHMI._sTurnHeadG1Text != ""))
            {
                // Activated runs on every activation, so the caption is applied again each time
                // the form gets focus. For example, a configured G1 text of "Low" replaces "G1" on
                // lblG1 for as long as this instance lives.
                this.lblG1.Text = clsHMI._sTurnHeadG1Text;
            }

            if((clsHMI._sTurnHeadG2Text != null) && (clsHMI._sTurnHeadG2Text != ""))
            {
                this.lblG2.Text = clsHMI._sTurnHeadG2Text;
            }
            
            if((clsHMI._sTurnHeadG3Text != null) && (clsHMI._sTurnHeadG3Text != ""))
            {
                this.lblG3.Text = clsHMI._sTurnHeadG3Text;
            }

            if((clsHMI._sTurnHeadS1Text != null) && (clsHMI._sTurnHeadS1Text != ""))
            {
                this.lblS1.Text = clsHMI._sTurnHeadS1Text;
            }
            
            if((clsHMI._sTurnHeadS2Text != null) && (clsHMI._sTurnHeadS2Text != ""))
            {
                this.lblS2.Text = clsHMI._sTurnHeadS2Text;
            }
            
            if((clsHMI._sTurnHeadS3Text != null) && (clsHMI._sTurnHeadS3Text != ""))
            {
                this.lblS3.Text = clsHMI._sTurnHeadS3Text;
            }
            
            // Visibility is only ever switched off here and is never set back to true. Because the
            // form is rebuilt after each close, a control hidden here stays hidden until the next
            // time the form is opened.
            if((clsHMI._sTurnHeadG1OnAddr == null) || (clsHMI._sTurnHeadG1OnAddr == ""))
            {
                // Hiding comes after the caption step, so a button with a configured caption but
                // no On address gets its text set and is then hidden.
                this.picG1.Visible = this.lblG1.Visible = false;
            }
            
            if((clsHMI._sTurnHeadG2OnAddr == null) || (clsHMI._sTurnHeadG2OnAddr == ""))
            {
                this.picG2.Visible = this.lblG2.Visible = false;
            }
            
            if((clsHMI._sTurnHeadG3OnAddr == null) || (clsHMI._sTurnHeadG3OnAddr == ""))
            {
                this.picG3.Visible = this.lblG3.Visible = false;
            }
            
            if((clsHMI._sTurnHeadS1OnAddr == null) || (clsHMI._sTurnHeadS1OnAddr == ""))
            {
                this.picS1.Visible = this.lblS1.Visible = false;
            }
            
            if((clsHMI._sTurnHeadS2OnAddr == null) || (clsHMI._sTurnHeadS2OnAddr == ""))
            {
                this.picS2.Visible = this.lblS2.Visible = false;
            }
            
            if((clsHMI._sTurnHeadS3OnAddr == null) || (clsHMI._sTurnHeadS3OnAddr == ""))
            {
                this.picS3.Visible = this.lblS3.Visible = false;
            }
            
            if((clsHMI._sTurnHeadFWSetAddr == null) || (clsHMI._sTurnHeadFWSetAddr == ""))
            {
                // Stop has no check in this method, so picOff and lblOff stay visible even when
                // _sTurnHeadOffAddr is empty. Clicking them then returns at once from
                // picOff_Click.
                this.picFW.Visible = this.lblFW.Visible = false;
            }
            
            if((clsHMI._sTurnHeadRWSetAddr == null) || (clsHMI._sTurnHeadRWSetAddr == ""))
            {
                this.picRW.Visible = this.lblRW.Visible = false;
            }
        }
        //-----------------------------------------------------------------------
        // frmTurnHead_Deactivate 이벤트
        //
        private void frmTurnHead_1_Deactivate(object sender, System.EventArgs e)
        {
            // Losing focus closes the pop-up, and closing disposes it, which clears frmThisForm
            // through Dispose. Any click outside the panel therefore ends the session, and the
            // next Instance() call creates a new form. A jog still held gets its release write first.
            picFW_MouseUp(this, null);
            // The MouseUp handlers are called with this and a null MouseEventArgs, and neither
            // handler reads its arguments. Each call writes 0 and logs an OFF entry whenever its
            // Set address is configured, even if that button was not pressed.
            picRW_MouseUp(this, null);
            // Only forward and reverse get a release write here. The G and S outputs keep the last
            // value their own MouseDown or MouseUp wrote.
            this.Close();
        }

        //-----------------------------------------------------------------------
        // picClose_Click 이벤트
        // 
        private void picClose_Click(object sender, System.EventArgs e)
        {
            // lblClose is drawn in front of picClose. Its 36 by 36 square at (337,172) and the 55
            // by 55 image at (328,163) share a centre near (355,190), so both targets call this
            // handler.
            this.Close();
        }

        //-----------------------------------------------------------------------
        // picAuto_Click 이벤트
        // Auto 버튼
        //
        private void picAuto_Click(object sender, System.EventArgs e)
        {
            // An empty Auto address makes the toggle do nothing, with no write and no log. This
            // check matches the hiding of the button in the Activated handler.
            if((clsHMI._sTurnHeadAutoAddr == null)||(clsHMI._sTurnHeadAutoAddr == "")) return;

            // Auto is a toggle rather than a hold-to-run output. The current bit is read from the
            // PLC, the opposite value is written back, and the form keeps no copy of the state of
            // its own.
            if(clsHMI.BitRead(clsHMI._sTurnHeadAutoAddr,clsHMI._bTurnHeadExternalPLC))
            {
                // Each write goes first to the primary PLC, with _bTurnHeadExternalPLC selecting
                // which link is used.
                clsHMI.Write(clsHMI._sTurnHeadAutoAddr,0,clsHMI._bTurnHeadExternalPLC);

                // Extra PLC
                if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
                {
                    // Writes are mirrored to the extra PLC only when all three conditions hold:
                    // the extra link is enabled, its connection object exists, and this panel is
                    // set to mirror. The null check on _clsExtraENet comes before ExtraWrite is
                    // called.
                    clsHMI.ExtraWrite(clsHMI._sTurnHeadAutoAddr,0);
                }

                // Every state change is logged with the address and the direction ON or OFF. The
                // log entry is written after the PLC writes, whether or not those writes took
                // effect.
                clsHMI._clsLogMess.Mess(0,"TurnHead Auto",clsHMI._sTurnHeadAutoAddr,LogMessage.ActType.OFF);
            }
            else
            {
                // The bit read as off, so 1 is written. A second quick click reads the PLC again
                // and acts on whatever the PLC reports by then, not on a value kept by the form.
                clsHMI.Write(clsHMI._sTurnHeadAutoAddr,1,clsHMI._bTurnHeadExternalPLC);

                // Extra PLC
                if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
                {
                    clsHMI.ExtraWrite(clsHMI._sTurnHeadAutoAddr,1);
                }

                // Both directions log the same tag, "TurnHead Auto", and only the ActType argument
                // tells ON from OFF.
                clsHMI._clsLogMess.Mess(0,"TurnHead Auto",clsHMI._sTurnHeadAutoAddr,LogMessage.ActType.ON);
            }
        }

        //-----------------------------------------------------------------------
        // picG1_MouseDown 이벤트
        // G1 Down
        //
        private void picG1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // An empty G1 On address makes the press return before any write or log. The release
            // handler has the same guard, so the pair always acts together.
            if((clsHMI._sTurnHeadG1OnAddr == null)||(clsHMI._sTurnHeadG1OnAddr == "")) return;

            // The output is held only while the button is pressed. MouseUp writes 0 to the same
            // address, so if a MouseUp is missed the bit stays at 1 until the next release. Both
            // the picture and its label are wired to this pair of handlers.
            clsHMI.Write(clsHMI._sTurnHeadG1OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                // This mirror check is repeated in every handler on this form. A change to the
                // mirror condition has to be made in each copy.
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG1OnAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead G1",clsHMI._sTurnHeadG1OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picG1_MouseUp 이벤트
        // G1 Up
        //
        private void picG1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadG1OnAddr == null)||(clsHMI._sTurnHeadG1OnAddr == "")) return;

            // This releases the hold-to-run output set by MouseDown. Order of steps: primary PLC,
            // then the extra PLC, then the log. The same order is used in every handler on this
            // form.
            clsHMI.Write(clsHMI._sTurnHeadG1OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG1OnAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead G1",clsHMI._sTurnHeadG1OnAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picG2_MouseDown 이벤트
        // G2 Down
        //
        private void picG2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // G2 through S3 repeat the G1 pattern, and only the address field and the log tag
            // differ. Any change to one pair has to be repeated in the others.
            if((clsHMI._sTurnHeadG2OnAddr == null)||(clsHMI._sTurnHeadG2OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadG2OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG2OnAddr,1);
            }
   
            clsHMI._clsLogMess.Mess(0,"TurnHead G2",clsHMI._sTurnHeadG2OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picG2_MouseUp 이벤트
        // G2 Up
        //
        private void picG2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadG2OnAddr == null)||(clsHMI._sTurnHeadG2OnAddr == "")) return;

            // WinForms gives the pressed control mouse capture, so this handler receives MouseUp
            // even when the pointer is released outside the button.
            clsHMI.Write(clsHMI._sTurnHeadG2OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG2OnAddr,0);
            }
   
            clsHMI._clsLogMess.Mess(0,"TurnHead G2",clsHMI._sTurnHeadG2OnAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picG3_MouseDown 이벤트
        // G3 Down
        //
        private void picG3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadG3OnAddr == null)||(clsHMI._sTurnHeadG3OnAddr == "")) return;

            // e.Button is not checked, so a left, right or middle press all write 1.
            clsHMI.Write(clsHMI._sTurnHeadG3OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG3OnAddr,1);
            }
   
            clsHMI._clsLogMess.Mess(0,"TurnHead G3",clsHMI._sTurnHeadG3OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picG3_MouseUp 이벤트
        // G3 Up
        //
        private void picG3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadG3OnAddr == null)||(clsHMI._sTurnHeadG3OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadG3OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadG3OnAddr,0);
            }
   
            clsHMI._clsLogMess.Mess(0,"TurnHead G3",clsHMI._sTurnHeadG3OnAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picS1_MouseDown 이벤트
        // S1 Down
        //
        private void picS1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // S1 reads _sTurnHeadS1OnAddr for its write and a separate status address for its lamp
            // in timer1_Tick.
            if((clsHMI._sTurnHeadS1OnAddr == null)||(clsHMI._sTurnHeadS1OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS1OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS1OnAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S1",clsHMI._sTurnHeadS1OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picS1_MouseUp 이벤트
        // S1 Up
        //
        private void picS1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadS1OnAddr == null)||(clsHMI._sTurnHeadS1OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS1OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS1OnAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S1",clsHMI._sTurnHeadS1OnAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picS2_MouseDown 이벤트
        // S2 Down
        //
        private void picS2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadS2OnAddr == null)||(clsHMI._sTurnHeadS2OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS2OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS2OnAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S2",clsHMI._sTurnHeadS2OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picS2_MouseUp 이벤트
        // S2 Up
        //
        private void picS2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadS2OnAddr == null)||(clsHMI._sTurnHeadS2OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS2OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS2OnAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S2",clsHMI._sTurnHeadS2OnAddr,LogMessage.ActType.OFF);
        }

        /// <summary>
        /// Both the picture and the label for S3 are wired to this empty click handler as well as
        /// to MouseDown and MouseUp.
        /// </summary>
        private void picS3_Click(object sender, System.EventArgs e)
        {
        
        }
        //-----------------------------------------------------------------------
        // picS3_MouseDown 이벤트
        // S3 Down
        //
        private void picS3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // picS3_Click also fires during a normal click but does nothing, so S3 writes the same
            // 1-then-0 sequence as S1 and S2.
            if((clsHMI._sTurnHeadS3OnAddr == null)||(clsHMI._sTurnHeadS3OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS3OnAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS3OnAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S3",clsHMI._sTurnHeadS3OnAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picS3_MouseUp 이벤트
        // S3 Up
        //
        private void picS3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadS3OnAddr == null)||(clsHMI._sTurnHeadS3OnAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadS3OnAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadS3OnAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead S3",clsHMI._sTurnHeadS3OnAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picOff_Click 이벤트
        // Off 버튼
        //
        private void picOff_Click(object sender, System.EventArgs e)
        {
            // An empty Off address means the click returns here without writing or logging, even
            // though the button is still visible.
            if((clsHMI._sTurnHeadOffAddr == null)||(clsHMI._sTurnHeadOffAddr == "")) return;

            // Stop only ever writes 1; nothing on this form writes 0 to the Off address. Clearing
            // that bit is left to the PLC side.
            clsHMI.Write(clsHMI._sTurnHeadOffAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadOffAddr,1);
            }

            // Stop is logged only as ON, matching the single write of 1. No OFF entry for Stop is
            // produced on this form.
            clsHMI._clsLogMess.Mess(0,"TurnHead Stop",clsHMI._sTurnHeadOffAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picFW_MouseDown 이벤트
        // FW Down
        //
        private void picFW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Forward writes only its own Set bit. It does not clear the reverse bit or any G or S
            // bit, and each output is changed only by its own handlers, plus Deactivate for FW and
            // RW.
            if((clsHMI._sTurnHeadFWSetAddr == null)||(clsHMI._sTurnHeadFWSetAddr == "")) return;

            clsHMI.Write(clsHMI._sTurnHeadFWSetAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadFWSetAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead 정방향",clsHMI._sTurnHeadFWSetAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picFW_MouseUp 이벤트
        // FW Up
        //
        private void picFW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadFWSetAddr == null)||(clsHMI._sTurnHeadFWSetAddr == "")) return;

            // Deactivate also calls this handler, with a null e, and nothing here reads e.
            clsHMI.Write(clsHMI._sTurnHeadFWSetAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadFWSetAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead 정방향",clsHMI._sTurnHeadFWSetAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // picRW_MouseDown 이벤트
        // RW Down
        //
        private void picRW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadRWSetAddr == null)||(clsHMI._sTurnHeadRWSetAddr == "")) return;

            // Reverse follows the same press-and-hold pattern as forward on its own Set address.
            // Only the log tag differs.
            clsHMI.Write(clsHMI._sTurnHeadRWSetAddr,1,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadRWSetAddr,1);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead 역방향",clsHMI._sTurnHeadRWSetAddr,LogMessage.ActType.ON);
        }

        //-----------------------------------------------------------------------
        // picRW_MouseUp 이벤트
        // RW Up
        //
        private void picRW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if((clsHMI._sTurnHeadRWSetAddr == null)||(clsHMI._sTurnHeadRWSetAddr == "")) return;

            // As with forward, Deactivate calls this release with a null e whenever the form loses
            // focus.
            clsHMI.Write(clsHMI._sTurnHeadRWSetAddr,0,clsHMI._bTurnHeadExternalPLC);

            // Extra PLC
            if((clsHMI._bExtraEPLC)&&(clsHMI._clsExtraENet != null)&&(clsHMI._bTurnHeadExtraPLC))
            {
                clsHMI.ExtraWrite(clsHMI._sTurnHeadRWSetAddr,0);
            }

            clsHMI._clsLogMess.Mess(0,"TurnHead 역방향",clsHMI._sTurnHeadRWSetAddr,LogMessage.ActType.OFF);
        }

        //-----------------------------------------------------------------------
        // timer1_Tick 이벤트
        //
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The lamps poll the PLC on every timer tick, so they show the live PLC state and not
            // the last button pressed here. Red means the bit is on and the system control colour
            // means it is off. A lamp is left as it is whenever its address is empty.
            if((clsHMI._sTurnHeadAutoAddr != null)&&(clsHMI._sTurnHeadAutoAddr != ""))
            {
                // Up to nine BitRead calls run per tick: Auto, six status bits, FW and RW. timer1
                // has no Interval set, so the WinForms default of 100 ms applies, which gives up
                // to 90 reads per second.
                if(clsHMI.BitRead(clsHMI._sTurnHeadAutoAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    // Only the label is recoloured. picAuto keeps its image, and lblAuto is drawn
                    // in front of it.
                    this.lblAuto.BackColor = Color.Red;
                }
                else
                {
                    this.lblAuto.BackColor = SystemColors.Control;
                }
            }

            // The gear and speed lamps read a separate status address, not the On address that the
            // buttons write. Both addresses must be set before the lamp is updated. If the status
            // address is empty, the lamp never changes even though the button still works.
            if((clsHMI._sTurnHeadG1OnAddr != null)&&(clsHMI._sTurnHeadG1OnAddr != "")&&(clsHMI._sTurnHeadG1StatusAddr != null)&&(clsHMI._sTurnHeadG1StatusAddr != ""))
            {
                // The lamp follows the status bit, not the press. lblG1 turns red only once the
                // PLC sets the status bit, and it stays red after release for as long as that bit
                // remains on.
                if(clsHMI.BitRead(clsHMI._sTurnHeadG1StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblG1.BackColor = Color.Red;
                }
                else
                {
                    this.lblG1.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadG2OnAddr != null)&&(clsHMI._sTurnHeadG2OnAddr != "")&&(clsHMI._sTurnHeadG2StatusAddr != null)&&(clsHMI._sTurnHeadG2StatusAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadG2StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblG2.BackColor = Color.Red;
                }
                else
                {
                    this.lblG2.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadG3OnAddr != null)&&(clsHMI._sTurnHeadG3OnAddr != "")&&(clsHMI._sTurnHeadG3StatusAddr != null)&&(clsHMI._sTurnHeadG3StatusAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadG3StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblG3.BackColor = Color.Red;
                }
                else
                {
                    this.lblG3.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadS1OnAddr != null)&&(clsHMI._sTurnHeadS1OnAddr != "")&&(clsHMI._sTurnHeadS1StatusAddr != null)&&(clsHMI._sTurnHeadS1StatusAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadS1StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblS1.BackColor = Color.Red;
                }
                else
                {
                    this.lblS1.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadS2OnAddr != null)&&(clsHMI._sTurnHeadS2OnAddr != "")&&(clsHMI._sTurnHeadS2StatusAddr != null)&&(clsHMI._sTurnHeadS2StatusAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadS2StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblS2.BackColor = Color.Red;
                }
                else
                {
                    this.lblS2.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadS3OnAddr != null)&&(clsHMI._sTurnHeadS3OnAddr != "")&&(clsHMI._sTurnHeadS3StatusAddr != null)&&(clsHMI._sTurnHeadS3StatusAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadS3StatusAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblS3.BackColor = Color.Red;
                }
                else
                {
                    this.lblS3.BackColor = SystemColors.Control;
                }
            }

            // Forward and reverse have no separate status address, so their lamps read back the
            // same Set bit that the buttons write.
            if((clsHMI._sTurnHeadFWSetAddr != null)&&(clsHMI._sTurnHeadFWSetAddr != ""))
            {
                // This lamp reads the same bit that MouseDown writes. lblFW turns red within one
                // tick of the press and returns to Control within one tick of the PLC clearing it.
                if(clsHMI.BitRead(clsHMI._sTurnHeadFWSetAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblFW.BackColor = Color.Red;
                }
                else
                {
                    this.lblFW.BackColor = SystemColors.Control;
                }
            }

            if((clsHMI._sTurnHeadRWSetAddr != null)&&(clsHMI._sTurnHeadRWSetAddr != ""))
            {
                if(clsHMI.BitRead(clsHMI._sTurnHeadRWSetAddr,clsHMI._bTurnHeadExternalPLC))
                {
                    this.lblRW.BackColor = Color.Red;
                }
                else
                {
                    this.lblRW.BackColor = SystemColors.Control;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    // timer1 was created with this container in InitializeComponent, so disposing
                    // the container also disposes the timer and stops further Tick events.
                    components.Dispose();
                }
            }
            
            // base.Dispose runs before the static field is cleared. Until that field is set to
            // null, Instance() would still return this form.
            base.Dispose(disposing);

            // Clearing the cached instance lets Instance() build a fresh form next time; without
            // it Instance() would hand back a disposed form. The static field is cleared even when
            // disposing is false.
            frmThisForm = null;
        }
        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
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
            this.lblClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.lblOff.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOff.Location = new System.Drawing.Point(253, 172);
            this.lblOff.Name = "lblOff";
            this.lblOff.Size = new System.Drawing.Size(36, 36);
            this.lblOff.TabIndex = 12;
            this.lblOff.Text = "정지";
            this.lblOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOff.Click += new System.EventHandler(this.picOff_Click);
            // 
            // lblG1
            // 
            this.lblG1.BackColor = System.Drawing.SystemColors.Control;
            this.lblG1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblG1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblG1.Location = new System.Drawing.Point(27, 101);
            this.lblG1.Name = "lblG1";
            this.lblG1.Size = new System.Drawing.Size(36, 36);
            this.lblG1.TabIndex = 11;
            this.lblG1.Text = "G1";
            this.lblG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblG1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG1_MouseDown);
            this.lblG1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG1_MouseUp);
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.Color.LightYellow;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMess.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.picClose.Image = global::CyraTo.Properties.Resources.Button;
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
            this.picOff.Image = global::CyraTo.Properties.Resources.Button;
            this.picOff.Location = new System.Drawing.Point(244, 163);
            this.picOff.Name = "picOff";
            this.picOff.Size = new System.Drawing.Size(55, 55);
            this.picOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOff.TabIndex = 9;
            this.picOff.TabStop = false;
            this.picOff.Click += new System.EventHandler(this.picOff_Click);
            // 
            // picG1
            // 
            this.picG1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picG1.Image = global::CyraTo.Properties.Resources.Button;
            this.picG1.Location = new System.Drawing.Point(18, 92);
            this.picG1.Name = "picG1";
            this.picG1.Size = new System.Drawing.Size(55, 55);
            this.picG1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picG1.TabIndex = 8;
            this.picG1.TabStop = false;
            this.picG1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG1_MouseDown);
            this.picG1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG1_MouseUp);
            // 
            // lblAuto
            // 
            this.lblAuto.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAuto.Location = new System.Drawing.Point(28, 172);
            this.lblAuto.Name = "lblAuto";
            this.lblAuto.Size = new System.Drawing.Size(36, 36);
            this.lblAuto.TabIndex = 15;
            this.lblAuto.Text = "자동";
            this.lblAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuto.Click += new System.EventHandler(this.picAuto_Click);
            // 
            // picAuto
            // 
            this.picAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAuto.Image = global::CyraTo.Properties.Resources.Button;
            this.picAuto.Location = new System.Drawing.Point(19, 163);
            this.picAuto.Name = "picAuto";
            this.picAuto.Size = new System.Drawing.Size(55, 55);
            this.picAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAuto.TabIndex = 14;
            this.picAuto.TabStop = false;
            this.picAuto.Click += new System.EventHandler(this.picAuto_Click);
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
            this.lblG2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblG2.Location = new System.Drawing.Point(88, 101);
            this.lblG2.Name = "lblG2";
            this.lblG2.Size = new System.Drawing.Size(36, 36);
            this.lblG2.TabIndex = 17;
            this.lblG2.Text = "G2";
            this.lblG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblG2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG2_MouseDown);
            this.lblG2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG2_MouseUp);
            // 
            // picG2
            // 
            this.picG2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picG2.Image = global::CyraTo.Properties.Resources.Button;
            this.picG2.Location = new System.Drawing.Point(79, 92);
            this.picG2.Name = "picG2";
            this.picG2.Size = new System.Drawing.Size(55, 55);
            this.picG2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picG2.TabIndex = 16;
            this.picG2.TabStop = false;
            this.picG2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG2_MouseDown);
            this.picG2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG2_MouseUp);
            // 
            // lblG3
            // 
            this.lblG3.BackColor = System.Drawing.SystemColors.Control;
            this.lblG3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblG3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblG3.Location = new System.Drawing.Point(150, 101);
            this.lblG3.Name = "lblG3";
            this.lblG3.Size = new System.Drawing.Size(36, 36);
            this.lblG3.TabIndex = 19;
            this.lblG3.Text = "G3";
            this.lblG3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblG3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG3_MouseDown);
            this.lblG3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG3_MouseUp);
            // 
            // picG3
            // 
            this.picG3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picG3.Image = global::CyraTo.Properties.Resources.Button;
            this.picG3.Location = new System.Drawing.Point(141, 92);
            this.picG3.Name = "picG3";
            this.picG3.Size = new System.Drawing.Size(55, 55);
            this.picG3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picG3.TabIndex = 18;
            this.picG3.TabStop = false;
            this.picG3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picG3_MouseDown);
            this.picG3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picG3_MouseUp);
            // 
            // lblS1
            // 
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblS1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblS1.Location = new System.Drawing.Point(212, 101);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(36, 36);
            this.lblS1.TabIndex = 21;
            this.lblS1.Text = "S1";
            this.lblS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblS1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS1_MouseDown);
            this.lblS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS1_MouseUp);
            // 
            // picS1
            // 
            this.picS1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picS1.Image = global::CyraTo.Properties.Resources.Button;
            this.picS1.Location = new System.Drawing.Point(203, 92);
            this.picS1.Name = "picS1";
            this.picS1.Size = new System.Drawing.Size(55, 55);
            this.picS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picS1.TabIndex = 20;
            this.picS1.TabStop = false;
            this.picS1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS1_MouseDown);
            this.picS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS1_MouseUp);
            // 
            // lblS2
            // 
            this.lblS2.BackColor = System.Drawing.SystemColors.Control;
            this.lblS2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblS2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblS2.Location = new System.Drawing.Point(274, 101);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(36, 36);
            this.lblS2.TabIndex = 23;
            this.lblS2.Text = "S2";
            this.lblS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS2_MouseDown);
            this.lblS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS2_MouseUp);
            // 
            // picS2
            // 
            this.picS2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picS2.Image = global::CyraTo.Properties.Resources.Button;
            this.picS2.Location = new System.Drawing.Point(265, 92);
            this.picS2.Name = "picS2";
            this.picS2.Size = new System.Drawing.Size(55, 55);
            this.picS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picS2.TabIndex = 22;
            this.picS2.TabStop = false;
            this.picS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS2_MouseDown);
            this.picS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS2_MouseUp);
            // 
            // lblS3
            // 
            this.lblS3.BackColor = System.Drawing.SystemColors.Control;
            this.lblS3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblS3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblS3.Location = new System.Drawing.Point(337, 101);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(36, 36);
            this.lblS3.TabIndex = 25;
            this.lblS3.Text = "S3";
            this.lblS3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblS3.Click += new System.EventHandler(this.picS3_Click);
            this.lblS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS3_MouseDown);
            this.lblS3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS3_MouseUp);
            // 
            // picS3
            // 
            this.picS3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picS3.Image = global::CyraTo.Properties.Resources.Button;
            this.picS3.Location = new System.Drawing.Point(328, 92);
            this.picS3.Name = "picS3";
            this.picS3.Size = new System.Drawing.Size(55, 55);
            this.picS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picS3.TabIndex = 24;
            this.picS3.TabStop = false;
            this.picS3.Click += new System.EventHandler(this.picS3_Click);
            this.picS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picS3_MouseDown);
            this.picS3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picS3_MouseUp);
            // 
            // lblRW
            // 
            this.lblRW.BackColor = System.Drawing.SystemColors.Control;
            this.lblRW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRW.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.picRW.Image = global::CyraTo.Properties.Resources.Button;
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
            this.lblFW.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.picFW.Image = global::CyraTo.Properties.Resources.Button;
            this.picFW.Location = new System.Drawing.Point(100, 163);
            this.picFW.Name = "picFW";
            this.picFW.Size = new System.Drawing.Size(55, 55);
            this.picFW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFW.TabIndex = 30;
            this.picFW.TabStop = false;
            this.picFW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseDown);
            this.picFW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFW_MouseUp);
            // 
            // frmTurnHead_1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(239)))));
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
            this.Name = "frmTurnHead_1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TURNHEAD";
            this.Deactivate += new System.EventHandler(this.frmTurnHead_1_Deactivate);
            this.Activated += new System.EventHandler(this.frmTurnHead_1_Activated);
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
        /// This container owns timer1 and is disposed in Dispose, which also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblClose;
        /// <summary>
        /// lblOff is never hidden or recoloured, and it only forwards clicks to picOff_Click.
        /// </summary>
        private System.Windows.Forms.Label lblOff;
        /// <summary>
        /// lblG1 is the G1 caption and lamp. Activated may replace its text, timer1_Tick sets its
        /// BackColor from the G1 status bit, and it forwards MouseDown and MouseUp just like picG1.
        /// </summary>
        private System.Windows.Forms.Label lblG1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picOff;
        /// <summary>
        /// This 55 by 55 image at (18,92) sits behind lblG1. The 36 by 36 label at (27,101) is
        /// centred on it, since 18 + (55 - 36) / 2 is about 27.
        /// </summary>
        private System.Windows.Forms.PictureBox picG1;
        /// <summary>
        /// lblMess is a fixed heading. No handler here changes its text or colour.
        /// </summary>
        private System.Windows.Forms.Label lblMess;
        /// <summary>
        /// lblAuto is the Auto caption and lamp. Its Click goes to picAuto_Click, and its colour
        /// comes from reading the Auto bit itself.
        /// </summary>
        private System.Windows.Forms.Label lblAuto;
        private System.Windows.Forms.PictureBox picAuto;
        /// <summary>
        /// timer1 is enabled inside InitializeComponent, so it starts with the form, and its Tick
        /// sets every lamp colour on the form.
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
        /// <summary>
        /// lblS3 forwards Click to the empty picS3_Click and forwards MouseDown and MouseUp to the
        /// S3 press-and-hold handlers.
        /// </summary>
        private System.Windows.Forms.Label lblS3;
        private System.Windows.Forms.PictureBox picS3;
        /// <summary>
        /// lblRW is the reverse lamp, coloured from the RW Set bit. It is hidden together with
        /// picRW when that address is empty.
        /// </summary>
        private System.Windows.Forms.Label lblRW;
        private System.Windows.Forms.PictureBox picRW;
        /// <summary>
        /// lblFW is the forward lamp, coloured from the FW Set bit. It is hidden together with
        /// picFW when that address is empty.
        /// </summary>
        private System.Windows.Forms.Label lblFW;
        /// <summary>
        /// picFW sits behind lblFW and sends the same MouseDown and MouseUp to the forward
        /// handlers.
        /// </summary>
        private System.Windows.Forms.PictureBox picFW;
        #endregion
    }
}
