/*
 * A WinForms popup for four gates lets an operator flip each gate's "auto" and "on" PLC bits and
 * watch their state. Each click handler reads the bit at a configured address, writes its opposite
 * through clsHMI, optionally mirrors the write to an extra PLC, and then logs the action. A
 * designer-enabled timer repaints the eight "자동"/"방출" labels from the auto and status bits. The
 * static field frmThisForm holds the single instance returned by Instance(); Dispose sets it back
 * to null. The form closes itself when it loses focus, or when it is activated while the gate
 * title is empty.
 */
using System;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// 출입문 제어 폼
    /// </summary>
    public partial class frmTurnGate4 : PMSSkin.SkinForm
    {
        /// <summary>
        /// 폼 인스턴스
        /// </summary>
        private static frmTurnGate4 frmThisForm;

        /// <summary>
        /// 폼 인스턴스 가져오기
        /// </summary>
        /// <returns>인스턴스</returns>
        public static frmTurnGate4 Instance()
        {
            // The form is created lazily on first request and reused afterwards. Because Dispose
            // sets frmThisForm to null, the first call after disposal builds a new form instead of
            // handing back a disposed one.
            if (frmThisForm == null)
                frmThisForm = new frmTurnGate4();
            return frmThisForm;
        }
        
        /// <summary>
        /// 폼 생성자
        /// </summary>
        public frmTurnGate4()
        {
            // This must run first: the lines below use pbMin, pbClose and pbReSize, which exist
            // only after the designer code has run.
            InitializeComponent();

            
            // Called after all controls exist, so the culture routine receives the form with its
            // full control tree.
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            // Hides the skin's minimise, close and resize boxes. Without them, the form closes
            // only through picClose/lblClose, by deactivation, or from the Activated check.
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }

        /// <summary>
        /// 폼 화면 닫기
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Shared by picClose and lblClose, so clicking either the button image or the "닫기"
            // label closes the form.
            Close();
        }

        /// <summary>
        /// 출입문 자동 모드 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picAuto_Click(object sender, EventArgs e)
        {
            // If the gate 1 auto address is null or empty, the click does nothing: no read, no
            // write and no log entry.
            if (clsHMI._sTurnGateAutoAddr == null || clsHMI._sTurnGateAutoAddr == "")
                return;

            // Set in the branch below so the log records the value just written: Off after writing
            // 0, On after writing 1.
            PMSLogMessage.LogMessage.ActType ActType;
            // This is a toggle driven by the current PLC value. If the bit reads true, 0 is
            // written and Off is logged. If it reads false, 1 is written and On is logged. Two
            // quick clicks therefore return the bit to where it started.
            if (clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC) == true)
            {
                // The same _bTurnGateExternalPLC flag passed to BitRead is passed here, so the
                // read and the write target the same PLC.
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                // The write is mirrored to the extra PLC only when the extra PLC is enabled, its
                // connection object exists, and gate mirroring is switched on. Because &&
                // short-circuits, ExtraWrite is never reached while _clsExtraENet is null.
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGateAutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateAutoAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log entry is made after the writes. Its text is the shared gate title followed
            // by " Gate#1 Auto", and it records the address and the action just taken.
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 Auto", clsHMI._sTurnGateAutoAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 열림상태 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picOn_Click(object sender, EventArgs e)
        {
            // The same empty-address guard as the auto handler, applied to gate 1's on address.
            if (clsHMI._sTurnGateOnAddr == null || clsHMI._sTurnGateOnAddr == "")
                return;

            // The bit is read once into bValue, and that value alone decides which branch runs.
            bool bValue = clsHMI.BitRead(clsHMI._sTurnGateOnAddr, clsHMI._bTurnGateExternalPLC);
            PMSLogMessage.LogMessage.ActType ActType;
            if (bValue == true)
            {
                // The bit was set, so 0 is written to clear it on the primary PLC.
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                // The bit was clear, so 1 is written to set it on the primary PLC.
                clsHMI.Write(clsHMI._sTurnGateOnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGateOnAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text for this handler ends in " Gate#1 On", which tells it apart from the
            // auto toggle of the same gate.
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#1 On", clsHMI._sTurnGateOnAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 자동 모드 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picAuto2_Click(object sender, EventArgs e)
        {
            // Gate 2's auto toggle follows the same read, invert, mirror and log steps as gate 1,
            // using the gate 2 auto address.
            if (clsHMI._sTurnGate2AutoAddr == null || clsHMI._sTurnGate2AutoAddr == "")
                return;

            PMSLogMessage.LogMessage.ActType ActType;
            // The current gate 2 auto bit decides the new value: true becomes 0, false becomes 1.
            if (clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC) == true)
            {
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate2AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2AutoAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#2 Auto" and the gate 2 auto address.
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 Auto", clsHMI._sTurnGate2AutoAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 열림상태 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picOn2_Click(object sender, EventArgs e)
        {
            // Gate 2's on toggle returns early when its address is null or empty.
            if (clsHMI._sTurnGate2OnAddr == null || clsHMI._sTurnGate2OnAddr == "")
                return;

            // The bit is read once; a true value leads to writing 0 below.
            bool bValue = clsHMI.BitRead(clsHMI._sTurnGate2OnAddr, clsHMI._bTurnGateExternalPLC);
            PMSLogMessage.LogMessage.ActType ActType;
            if (bValue == true)
            {
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate2OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate2OnAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#2 On" with the action that matches the value written.
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#2 On", clsHMI._sTurnGate2OnAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 자동 모드 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picAuto3_Click(object sender, EventArgs e)
        {
            // Gate 3's auto toggle uses the same pattern as the other gates, keyed on
            // _sTurnGate3AutoAddr.
            if (clsHMI._sTurnGate3AutoAddr == null || clsHMI._sTurnGate3AutoAddr == "")
                return;

            PMSLogMessage.LogMessage.ActType ActType;
            // The inverse of this read is what gets written to the primary PLC and, if mirroring
            // is enabled, to the extra PLC.
            if (clsHMI.BitRead(clsHMI._sTurnGate3AutoAddr, clsHMI._bTurnGateExternalPLC) == true)
            {
                clsHMI.Write(clsHMI._sTurnGate3AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3AutoAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate3AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3AutoAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#3 Auto".
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 Auto", clsHMI._sTurnGate3AutoAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 열림상태 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picOn3_Click(object sender, EventArgs e)
        {
            // Gate 3's on toggle does nothing when its address is unset.
            if (clsHMI._sTurnGate3OnAddr == null || clsHMI._sTurnGate3OnAddr == "")
                return;

            // The branch below writes the inverse of this value.
            bool bValue = clsHMI.BitRead(clsHMI._sTurnGate3OnAddr, clsHMI._bTurnGateExternalPLC);
            PMSLogMessage.LogMessage.ActType ActType;
            if (bValue == true)
            {
                clsHMI.Write(clsHMI._sTurnGate3OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3OnAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate3OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate3OnAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#3 On".
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#3 On", clsHMI._sTurnGate3OnAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 자동 모드 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picAuto4_Click(object sender, EventArgs e)
        {
            // Gate 4's auto toggle uses the same guard, toggle, mirror and log steps as the other
            // gates.
            if (clsHMI._sTurnGate4AutoAddr == null || clsHMI._sTurnGate4AutoAddr == "")
                return;

            PMSLogMessage.LogMessage.ActType ActType;
            // Example: if the bit reads false, 1 is written and On is logged.
            if (clsHMI.BitRead(clsHMI._sTurnGate4AutoAddr, clsHMI._bTurnGateExternalPLC) == true)
            {
                clsHMI.Write(clsHMI._sTurnGate4AutoAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate4AutoAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate4AutoAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate4AutoAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#4 Auto".
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#4 Auto", clsHMI._sTurnGate4AutoAddr, ActType, false);
        }

        /// <summary>
        /// 출입문 열림상태 변경 버튼 클릭시
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void picOn4_Click(object sender, EventArgs e)
        {
            // Gate 4's on toggle returns early when _sTurnGate4OnAddr is unset.
            if (clsHMI._sTurnGate4OnAddr == null || clsHMI._sTurnGate4OnAddr == "")
                return;

            // The value read here decides both the value written and the ActType logged.
            bool bValue = clsHMI.BitRead(clsHMI._sTurnGate4OnAddr, clsHMI._bTurnGateExternalPLC);
            PMSLogMessage.LogMessage.ActType ActType;
            if (bValue == true)
            {
                clsHMI.Write(clsHMI._sTurnGate4OnAddr, 0, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate4OnAddr, 0);
                ActType = PMSLogMessage.LogMessage.ActType.Off;
            }
            else
            {
                clsHMI.Write(clsHMI._sTurnGate4OnAddr, 1, clsHMI._bTurnGateExternalPLC);
                if (clsHMI._bExtraEPLC == true && clsHMI._clsExtraENet != null && clsHMI._bTurnGateExtraPLC == true)
                    clsHMI.ExtraWrite(clsHMI._sTurnGate4OnAddr, 1);
                ActType = PMSLogMessage.LogMessage.ActType.On;
            }

            // The log text names " Gate#4 On".
            clsHMI._clsLogMess.Mess(0, clsHMI._sTurnGateTitle + " Gate#4 On", clsHMI._sTurnGate4OnAddr, ActType, false);
        }

        #region 기타 이벤트

        /// <summary>
        /// 버튼 Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast requires sender to be a PictureBox. The label handlers satisfy this by
            // passing the matching picture box explicitly. A Fixed3D border gives a pressed look
            // while the mouse button is held down.
            PictureBox pBox = (PictureBox)sender;
            pBox.BorderStyle = BorderStyle.Fixed3D;
        }
        
        /// <summary>
        /// 버튼 Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pBox = (PictureBox)sender;
            // Restores the flat look. It also runs when the label over the button is released,
            // through the label handlers.
            pBox.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn_MouseDown(object sender, MouseEventArgs e)
        {
            // lblOn sits over picOn (label at 182,98, image at 173,88, 55 by 55). Pressing the
            // label still gives the image the pressed look. Passing null for the mouse arguments
            // is harmless because the shared handler never reads them.
            PictureBox_MouseDown(picOn, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn_MouseUp(object sender, MouseEventArgs e)
        {
            // Undoes the pressed border on picOn when the mouse is released over the label.
            PictureBox_MouseUp(picOn, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on the "자동" label to picAuto, which lies under it.
            PictureBox_MouseDown(picAuto, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases picAuto's pressed border.
            PictureBox_MouseUp(picAuto, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn2_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 2's "방출" label to picOn2.
            PictureBox_MouseDown(picOn2, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn2_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picOn2's pressed border.
            PictureBox_MouseUp(picOn2, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto2_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 2's "자동" label to picAuto2.
            PictureBox_MouseDown(picAuto2, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto2_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picAuto2's pressed border.
            PictureBox_MouseUp(picAuto2, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn3_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 3's "방출" label to picOn3.
            PictureBox_MouseDown(picOn3, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn3_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picOn3's pressed border.
            PictureBox_MouseUp(picOn3, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto3_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 3's "자동" label to picAuto3.
            PictureBox_MouseDown(picAuto3, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto3_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picAuto3's pressed border.
            PictureBox_MouseUp(picAuto3, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn4_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 4's "방출" label to picOn4.
            PictureBox_MouseDown(picOn4, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblOn4_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picOn4's pressed border.
            PictureBox_MouseUp(picOn4, null);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto4_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the press on gate 4's "자동" label to picAuto4.
            PictureBox_MouseDown(picAuto4, null);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void lblAuto4_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears picAuto4's pressed border.
            PictureBox_MouseUp(picAuto4, null);
        }

        /// <summary>
        /// 화면 갱신
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // One flag is reused for all eight reads. Each label is repainted on every tick: red
            // when its bit is true, the default control colour otherwise.
            bool bValue;
            // The auto label shows the same address that picAuto_Click toggles, so a click shows
            // up as a colour change on a later tick.
            bValue = clsHMI.BitRead(clsHMI._sTurnGateAutoAddr, clsHMI._bTurnGateExternalPLC); 
            if (bValue == true) 
                lblAuto.BackColor = System.Drawing.Color.Red; 
            else
                lblAuto.BackColor = System.Drawing.SystemColors.Control;
            // lblOn is painted from _sTurnGateStatusAddr, not from the on address that picOn_Click
            // writes. Its colour therefore follows whatever the PLC reports at the status address.
            bValue = clsHMI.BitRead(clsHMI._sTurnGateStatusAddr, clsHMI._bTurnGateExternalPLC); 
            if (bValue == true) 
                lblOn.BackColor = System.Drawing.Color.Red; 
            else 
                lblOn.BackColor = System.Drawing.SystemColors.Control;

            // Gate 2's auto label follows the gate 2 auto bit.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate2AutoAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true)
                lblAuto2.BackColor = System.Drawing.Color.Red;
            else
                lblAuto2.BackColor = System.Drawing.SystemColors.Control;
            // Gate 2's on label follows gate 2's status bit, not its on address.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate2StatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true) 
                lblOn2.BackColor = System.Drawing.Color.Red; 
            else 
                lblOn2.BackColor = System.Drawing.SystemColors.Control;

            // Gate 3's auto label follows the gate 3 auto bit.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate3AutoAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true)
                lblAuto3.BackColor = System.Drawing.Color.Red;
            else
                lblAuto3.BackColor = System.Drawing.SystemColors.Control;
            // Gate 3's on label follows gate 3's status bit.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate3StatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true)
                lblOn3.BackColor = System.Drawing.Color.Red;
            else
                lblOn3.BackColor = System.Drawing.SystemColors.Control;

            // Gate 4's auto label follows the gate 4 auto bit.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate4AutoAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true)
                lblAuto4.BackColor = System.Drawing.Color.Red;
            else
                lblAuto4.BackColor = System.Drawing.SystemColors.Control;
            // Gate 4's on label follows gate 4's status bit.
            bValue = clsHMI.BitRead(clsHMI._sTurnGate4StatusAddr, clsHMI._bTurnGateExternalPLC);
            if (bValue == true)
                lblOn4.BackColor = System.Drawing.Color.Red;
            else
                lblOn4.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// 화면 Activated 이벤트
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void frmTurnGate4_Activated(object sender, EventArgs e)
        {
            // An empty shared title closes the form as soon as it is activated, and nothing below
            // runs. Only the empty string is checked here.
            if (clsHMI._sTurnGateTitle == "")
            {
                // Close is followed by return so the size and banner text are not set on a form
                // that is closing.
                Close();
                return;
            }
            // The outer size is reset to 339 by 360 on every activation. These are the same
            // numbers the designer gives as the client size.
            Width = 339;
            Height = 360;
            // The yellow banner shows the shared gate title, replacing the designer's placeholder
            // text.
            lblMess.Text = clsHMI._sTurnGateTitle;
        }

        /// <summary>
        /// Form Deactivate Event
        /// Form을 닫는다.
        /// </summary>
        /// <param name="sender">보낸 객체</param>
        /// <param name="e">이벤트</param>
        private void frmTurnGate4_Deactivate(object sender, EventArgs e)
        {
            // Losing focus closes the form, so clicking anywhere else dismisses the panel. Once
            // the form is disposed, Instance() builds a new one on the next request.
            Close();
        }
        #endregion
    }
}
