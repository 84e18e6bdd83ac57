/*
 * Drives a popup that toggles and shows PLC bits for one or two gates. Each Auto and On button can
 * be clicked through its picture box or its overlaid label, and each click toggles one PLC bit.
 * The click reads the current bit, writes the opposite value, copies the write to an extra PLC
 * link when that is enabled, and logs the change as Set or Reset. A timer paints the labels red
 * while the polled bits are set. The Activated handler sizes the form for one or two gate rows,
 * and losing focus closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSLogMessage;

namespace CyraTo
{
    public partial class frmTurnGate : PMSSkin.SkinForm
    {
        #region Instance ==================================================

        /// <summary>
        /// Returns the shared form, creating it on first use or after Dispose has set frmThisForm
        /// back to null; callers get the same object until it is disposed.
        /// </summary>
        public static frmTurnGate Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmTurnGate();
            }
            return frmThisForm;
        }

        #endregion Instance ==================================================

        #region Form life cycle event ==================================================

        public frmTurnGate()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the controls must exist before their text can
            // be replaced.
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            // Hides the pbMin, pbClose and pbReSize boxes; the form is closed instead through
            // picClose/lblClose, by losing focus, or by an empty title on activation.
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }

        #endregion Form life cycle event ==================================================

        #region 버튼 이벤트 ==================================================

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles the gate #1 Auto bit: a set bit is written to 0 and logged as Reset, and a clear
        /// bit is written to 1 and logged as Set. Both picAuto and lblAuto route here.
        /// </summary>
        private void picAuto_Click(object sender, EventArgs e)
        {
            // With no address configured the click does nothing, so no read, write or log happens.
            if (clsHMI._sTurnGateAutoAddr == null || clsHMI._sTurnGateAutoAddr == "")
            {
                return;
            }

            // The bit is read from the same PLC that the write goes to, chosen by
            // _bTurnGateExternalPLC, so the toggle follows the live bit rather than the label
            // colour.
            if (clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                // Copies the same value to the extra link only when the extra link is enabled, its
                // object exists and turn gate copying is on; otherwise only the primary PLC
                // changes.
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 Auto", clsHMI._sTurnGateAutoAddr, LogMessage.ActType.Reset, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 Auto", clsHMI._sTurnGateAutoAddr, LogMessage.ActType.Set, false);
            }
        }

        /// <summary>
        /// Same toggle as picAuto_Click, on the gate #1 On address. timer1_Tick colours lblOn from
        /// _sTurnGateStatusAddr, not from this address, so the label shows that status bit rather
        /// than the bit written here.
        /// </summary>
        private void picOn_Click(object sender, EventArgs e)
        {
            if (clsHMI._sTurnGateOnAddr == null || clsHMI._sTurnGateOnAddr == "")
            {
                return;
            }

            if (clsHMI.BitRead(clsHMI._sTurnGateOnAddr, clsHMI._bTurnGateExternalPLC))
            {
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 On", clsHMI._sTurnGateOnAddr, LogMessage.ActType.Reset, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 On", clsHMI._sTurnGateOnAddr, LogMessage.ActType.Set, false);
            }
        }

        /// <summary>
        /// Gate #2 copy of picAuto_Click, using _sTurnGate2AutoAddr with the same PLC selection and
        /// copying flags as gate #1.
        /// </summary>
        private void picAuto2_Click(object sender, EventArgs e)
        {
            if (clsHMI._sTurnGate2AutoAddr == null || clsHMI._sTurnGate2AutoAddr == "")
            {
                return;
            }

            if (clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 Auto", clsHMI._sTurnGate2AutoAddr, LogMessage.ActType.Reset, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 Auto", clsHMI._sTurnGate2AutoAddr, LogMessage.ActType.Set, false);
            }
        }

        /// <summary>
        /// Gate #2 copy of picOn_Click; its label colour likewise comes from _sTurnGate2StatusAddr.
        /// </summary>
        private void picOn2_Click(object sender, EventArgs e)
        {
            if (clsHMI._sTurnGate2OnAddr == null || clsHMI._sTurnGate2OnAddr == "")
            {
                return;
            }

            if (clsHMI.BitRead(clsHMI._sTurnGate2OnAddr, clsHMI._bTurnGateExternalPLC))
            {
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 0);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 On", clsHMI._sTurnGate2OnAddr, LogMessage.ActType.Reset, false);
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC) clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 1);
                clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 On", clsHMI._sTurnGate2OnAddr, LogMessage.ActType.Set, false);
            }
        }

        /// <summary>
        /// Gives the pressed picture box a sunken 3D border, which PictureBox_MouseUp sets back to
        /// None. The cast needs sender to be a PictureBox, and the label handlers meet this by
        /// passing the box itself.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }

        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// lblOn lies over the centre of picOn and above it in z-order, so a press on the label is
        /// forwarded to picOn to show the same pressed look; the null event args are never read.
        /// </summary>
        private void lblOn_MouseDown(object sender, MouseEventArgs e)
        {
            //label 마우스 누를때
            PictureBox_MouseDown(picOn, null);
        }

        private void lblOn_MouseUp(object sender, MouseEventArgs e)
        {
            //label 마우스 뗄때
            PictureBox_MouseUp(picOn, null);
        }

        private void lblAuto_MouseDown(object sender, MouseEventArgs e)
        {
            //label 마우스 누를때
            PictureBox_MouseDown(picAuto, null);
        }

        private void lblAuto_MouseUp(object sender, MouseEventArgs e)
        {
            //label 마우스 뗄때
            PictureBox_MouseUp(picAuto, null);
        }

        private void lblOn2_MouseDown(object sender, MouseEventArgs e)
        {
            //label 마우스 누를때
            PictureBox_MouseDown(picOn2, null);
        }

        private void lblOn2_MouseUp(object sender, MouseEventArgs e)
        {
            //label 마우스 뗄때
            PictureBox_MouseUp(picOn2, null);
        }

        private void lblAuto2_MouseDown(object sender, MouseEventArgs e)
        {
            //label 마우스 누를때
            PictureBox_MouseDown(picAuto2, null);
        }

        private void lblAuto2_MouseUp(object sender, MouseEventArgs e)
        {
            //label 마우스 뗄때
            PictureBox_MouseUp(picAuto2, null);
        }

        /// <summary>
        /// Polls the PLC on each tick and paints a label red while its bit is 1 and
        /// SystemColors.Control while it is 0. The timer is enabled in InitializeComponent with no
        /// interval set, so the WinForms default of 100 ms applies.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC))
            {
                lblAuto.BackColor = Color.Red;
            }
            else
            {
                lblAuto.BackColor = SystemColors.Control;
            }

            if (clsHMI.BitRead(clsHMI._sTurnGateStatusAddr, clsHMI._bTurnGateExternalPLC))
            {
                lblOn.BackColor = Color.Red;
            }
            else
            {
                lblOn.BackColor = SystemColors.Control;
            }

            // Gate #2 bits are read only when _iTurnGateTwo is 2, which matches the taller layout
            // chosen in frmTurnGate_Activated; any other value leaves lblAuto2 and lblOn2 as they
            // are.
            if (clsHMI._iTurnGateTwo == 2)
            {
                if (clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC))
                {
                    lblAuto2.BackColor = Color.Red;
                }
                else
                {
                    lblAuto2.BackColor = SystemColors.Control;
                }

                if (clsHMI.BitRead(clsHMI._sTurnGate2StatusAddr, clsHMI._bTurnGateExternalPLC))
                {
                    lblOn2.BackColor = Color.Red;
                }
                else
                {
                    lblOn2.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Runs each time the form gains focus. An empty _sTurnGateTitle closes the form at once
        /// and skips the sizing.
        /// </summary>
        private void frmTurnGate_Activated(object sender, EventArgs e)
        {
            if (clsHMI._sTurnGateTitle == "")
            {
                Close();
                return;
            }
            // A width of 339 matches the designer ClientSize. A height of 262 shows both rows,
            // while 189 trims the form so that most of the gate #2 row falls outside it (its
            // controls start at y 172, and label4 is at y 192).
            Width = 339;
            if (clsHMI._iTurnGateTwo == 2)
            {
                Height = 262;
            }
            else
            {
                Height = 189;
            }
            // Replaces the designer placeholder text with the configured title.
            lblMess.Text = clsHMI._sTurnGateTitle;
        }

        /// <summary>
        /// Closing whenever focus moves elsewhere makes the form act as a popup. For a form shown
        /// with Show, closing also disposes it, and Dispose clears frmThisForm so Instance builds a
        /// new form next time.
        /// </summary>
        private void frmTurnGate_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        #endregion 버튼 이벤트 ==================================================
    }
}
