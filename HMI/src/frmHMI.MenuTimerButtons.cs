/*
 * Drives the main HMI form's menu, clock timer and screen buttons, and saves or restores two PLC
 * word ranges through an INI file. The read menu item does not read anything itself. It sets a
 * flag and a timestamp, and timer1_Tick calls ReadPlcData five seconds later. ReadPlcData reads
 * DW5200–DW5699 and DW11000–DW11999 and stores each 100-word block as one comma-separated line,
 * and WritePlcData, after a password dialog, writes those lines back to the same addresses. The
 * Admin and AMeterSet menu modes share the clsHMI flags and tTag, and turning either one on turns
 * the other off.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using PMSCommon;
using PMSIniFile;
using PMSCurture;
using GALDEVEL;
using PMSCtrl;
using CyraTo;
using PMSXml;
using PMSLogMessage;

namespace HMI
{
    public partial class frmHMI : Form
    {
        //*********************************************************************
        // 메뉴메니저
        //*********************************************************************
        private void cmenuStripItem_Click(object sender, EventArgs e)
        {
            // Every exception raised by a menu action is caught here and reported in a message
            // box, so a failed dialog or PLC call leaves the screen running.
            try
            {
                // Holds the dialog a case creates, so the single block after the switch can
                // dispose it; cases that open no form leave it null.
                Form frmWork = null;

                // The item name is upper-cased before matching, so the case labels must be in
                // capitals.
                switch (((ToolStripMenuItem)sender).Name.ToUpper())
                {
                    case "CMNUSLANGUAGE":
                        {
                            // The text-editing dialog opens only when the culture name is not "ko"
                            // and the culture XML object is present and exists; otherwise the
                            // click does nothing.
                            if (CurtureXml.GetCultureName() != "ko" && CurtureXml._clsCurtureXml != null && CurtureXml._clsCurtureXml.Exists)
                            {
                                frmWork = new PMSCommon.frmCurtureText();
                                frmWork.ShowDialog();
                            }
                        }
                        break;

                    case "CMNUSSETCOMM":
                        {
                            // The station dialog is given the shared Program._ENet object.
                            frmWork = new frmENetStation(Program._ENet);
                            frmWork.ShowInTaskbar = false;
                            frmWork.ShowDialog();
                        }
                        break;

                    case "CMNUSLOGVIEW":
                        {                            
                            frmWork = new frmLogView();
                            frmWork.ShowInTaskbar = false;
                            frmWork.ShowDialog();
                        }
                        break;


                    case "CMNUSREADPLCDATA":
                        {
                            // Nothing is read here. The case sets _ETC_Addr to 11000, _ETC_EA to
                            // 1000 and _ETC_Read on Program._ENet, resets the bar and stamps
                            // mdtReadPlc. timer1_Tick then runs ReadPlcData once five seconds have
                            // passed since that stamp.
                            Cursor.Current = Cursors.WaitCursor;
                            // The progress range of 5 is advanced one step per tick by the timer
                            // until the delayed read starts.
                            Program._LOG_MESS.ProgressStart(5);
                            this.progressBar1.Value = 0;
                            Program._ENet._ETC_Addr = 11000;
                            Program._ENet._ETC_EA = 1000;
                            Program._ENet._ETC_Read = true;
                            mdtReadPlc = DateTime.Now;
                            mbReadPlcChk = true;
                        }
                        break;

                    case "CMNUSWRITEPLCDATA":
                        {
                            WritePlcData();
                        }
                        break;


                    case "CMNUSADMIN":
                        {
                            // Toggles admin mode. Turning it on also clears and unchecks
                            // AMeterSet, while turning it off leaves AMeterSet unchanged.
                            clsHMI._blnAdmin= !clsHMI._blnAdmin;
                            if (clsHMI._blnAdmin)
                            {
                                cmnusAdmin.Checked = true;

                                clsHMI._blnAMeterSet = false;
                                cmnusAMeterSet.Checked = false;
                            }
                            else
                            {
                                cmnusAdmin.Checked = false;
                            }
                            // tTag.Admin mirrors _blnAdmin, and the caption shows "A" only while
                            // admin mode is on.
                            tTag.Admin = clsHMI._blnAdmin;
                            if (clsHMI._blnAdmin)
                            {
                                Caption.Text = "A";
                            }
                            else
                            {
                                Caption.Text = "";
                            }

                        }
                        break;

                    case "CMNUSAMETERSET":
                        {
                            // Works like the admin case. Turning meter-set on clears admin, so the
                            // tTag.Admin assignment below is false in that branch, and the caption
                            // shows "M".
                            clsHMI._blnAMeterSet = !clsHMI._blnAMeterSet;
                            if (clsHMI._blnAMeterSet)
                            {
                                cmnusAMeterSet.Checked = true;

                                clsHMI._blnAdmin = false;
                                cmnusAdmin.Checked = false;
                            }
                            else
                            {
                                cmnusAMeterSet.Checked = false;
                            }
                            tTag.Admin = clsHMI._blnAdmin;
                            if (clsHMI._blnAMeterSet)
                            {
                                Caption.Text = "M";
                            }
                            else
                            {
                                Caption.Text = "";
                            }

                        }
                        break;

                }
                if (frmWork != null)
                {
                    frmWork.Dispose();
                    frmWork = null;
                }

            }
            catch (Exception ex)
            {
                // The read case may have started the progress display and wait cursor before
                // failing, so both are reset before the error is shown.
                Program._LOG_MESS.ProgressEnd();
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        //*********************************************************************
        // 타이머
        //*********************************************************************
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off for the whole tick, so no new tick can start while this one
            // shows a MessageBox, which keeps pumping messages.
            timer1.Enabled = false;

            try
            {
                // Panels 3 (date) and 4 (time) are written only when their text differs, so they
                // are not repainted on every tick.
                if (statusBar1.Panels[3].Text != DateTime.Now.ToLongDateString())
                {
                    statusBar1.Panels[3].Text = DateTime.Now.ToLongDateString();
                }
                if (statusBar1.Panels[4].Text != DateTime.Now.ToShortTimeString())
                {
                    statusBar1.Panels[4].Text = DateTime.Now.ToShortTimeString();
                }


                if (mblnMsgChk)
                {
                    // The post-increment compares the old value. With the counter starting at
                    // zero, panel 6 is cleared on the 16th tick after mblnMsgChk is set (old
                    // values 0 to 15).
                    if (miMsgCnt++ == 15)
                    {
                        miMsgCnt = 0;
                        mblnMsgChk = false;

                        statusBar1.Panels[6].Text = "";
                    }
                }

                if (mbProgressChk)
                {
                    // Hides the progress bar once 120 seconds have passed since mdtProgress.
                    if (mdtProgress.AddSeconds(120) < DateTime.Now)
                    {
                        mdtProgress = DateTime.Now;
                        mbProgressChk = false;
                        progressBar1.Visible = false;
                    }
                }

                if (mbReadPlcChk)
                {
                    // Example: if the read menu was clicked at 10:00:00, ticks before 10:00:05
                    // only advance the bar, and the first tick after that runs the read.
                    if (mdtReadPlc.AddSeconds(5) < DateTime.Now)
                    {
                        // The flag is cleared before the call, so a failing read runs once and is
                        // not retried on every tick.
                        mbReadPlcChk = false;

                        try
                        {
                            ReadPlcData();
                        }
                        catch (Exception ex)
                        {
                            Program._LOG_MESS.ProgressEnd();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(ex.Message, "HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // The bar's Value is incremented first, and the new value is then reported
                        // to the log progress.
                        Program._LOG_MESS.ProgressValue(++progressBar1.Value);
                    }
                }
            }
            catch
            { }

            // Reached even after an exception, because the outer catch is empty, so the timer
            // always resumes.
            timer1.Enabled = true;
        }

        public void ResetTagAddr()
        {
            tTag.ResetTagAddr();
        }
        
    

        //*********************************************************************
        //트립표시
        //*********************************************************************
        public void TripMessage_1(string sMess)
        {
            // Only emptiness matters here; the message text is not displayed. A null argument also
            // differs from "" and shows the alarm picture.
            if (sMess != "")
            {
                picAlarm.Visible = true;
            }
            else
            {
                picAlarm.Visible = false;
            }
        }


        //*********************************************************************
        //PLC 데이타 읽기
        //*********************************************************************

        public void ReadPlcData()
        {
                        // Reads the two PLC ranges word by word through Program._ENet and stores
                        // them in PlcData.plc. It catches nothing itself, so exceptions go to the
                        // caller; from timer1_Tick that is the inner catch.
                        IniFile ini = new IniFile();
                        string sAddr = "";
                        string sData = "";

             Cursor.Current = Cursors.WaitCursor;

                        // The range of 500 matches the 5 × 100 words of the first pass, where
                        // ProgressValue receives i*100+j from 0 to 499.
                        Program._LOG_MESS.ProgressStart(500);

                        for (int i = 0; i < 5; i++)
                        {
                           sData = "";

                           for (int j = 0; j < 100; j++)
                            {

                                // A comma goes before every value except the first, so each line
                                // holds 100 values separated by 99 commas.
                                if (j != 0) { sData += ","; }

                                //이곳에서 PLC 에서 데이타를 Read 하여 저장하면됨.
                                sAddr = string.Format("DW{0}", 5200 + i * 100 + j);
                                // The address is 5200 + i*100 + j, so i = 2 and j = 7 reads
                                // DW5407.
                                sData += Program._ENet.WordRead(sAddr).ToString();

                                Program._LOG_MESS.ProgressValue(i * 100 + j);

                            }
                           // Each line is keyed by its block's first address, for example DW5400
                           // for i = 2. These are the keys that WritePlcData reads back.
                           sAddr = string.Format("DW{0}", 5200 + i * 100);
                           ini.Write("..\\INI\\", "PlcData.plc", "PLC DATA", sAddr, sData);
                        }

                        // Restarts the progress display with range 1000 for the ten blocks DW11000
                        // to DW11999, keyed DW11000 up to DW11900.
                        Program._LOG_MESS.ProgressStart(1000);
                        for (int i = 0; i < 10; i++)
                        {
                            sData = "";

                            for (int j = 0; j < 100; j++)
                            {
                                if (j != 0) { sData += ","; }

                                //이곳에서 PLC 에서 데이타를 Read 하여 저장하면됨.
                                sAddr = string.Format("DW{0}", 11000 + i * 100 + j);
                                // The address is 11000 + i*100 + j, so i = 3 and j = 5 reads
                                // DW11305.
                                sData += Program._ENet.WordRead(sAddr).ToString();

                                Program._LOG_MESS.ProgressValue(i * 100 + j);

                            }
                            sAddr = string.Format("DW{0}", 11000 + i * 100);
                            ini.Write("..\\INI\\", "PlcData.plc", "PLC DATA", sAddr, sData);
                        }

                        // The progress display and cursor are reset only on this success path;
                        // after an exception the caller's catch resets them.
                        Program._LOG_MESS.ProgressEnd();
                        Cursor.Current = Cursors.Default;

                        MessageBox.Show("PLC 데이타 읽기가 완료 되었습니다.", "Plc Read", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
        }

        public void WritePlcData()
        {
            // Any result other than OK from the password dialog returns before the file or the PLC
            // is touched.
            Form dlg = new PMSCommon.frmInputPW(true);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            IniFile ini = new IniFile();
            string sAddr = "";
            string sData = "";

            Cursor.Current = Cursors.WaitCursor;

            Program._LOG_MESS.ProgressStart(500);

            for (int i = 0; i < 5; i++)
            {
                sAddr = string.Format("DW{0}", 5200 + i * 100);
                // Reads the line that ReadPlcData stored under this block's first address. An
                // empty result skips the whole block.
                sData = ini.Read("..\\INI\\", "PlcData.plc", "PLC DATA", sAddr);
                
                if (sData != "")
                {
                    // The number of comma-separated entries decides how many consecutive words are
                    // written. For example, a three-value line with i = 0 writes DW5200 to DW5202.
                    // Each entry is converted with clsCommon.ToInt before the write.
                    for (int j = 0; j < sData.Split(',').Length; j++)
                    {
                        sAddr = string.Format("DW{0}", 5200 + i * 100 + j);
                        Program._ENet.Write(sAddr, clsCommon.ToInt(sData.Split(',')[j]));

                        Program._LOG_MESS.ProgressValue(i * 100 + j);
                    }
                }

            }

            // The second pass uses range 1000 and the ten keys DW11000 to DW11900 that ReadPlcData
            // writes.
            Program._LOG_MESS.ProgressStart(1000);
            for (int i = 0; i < 10; i++)
            {
                sAddr = string.Format("DW{0}", 11000 + i * 100);
                sData = ini.Read("..\\INI\\", "PlcData.plc", "PLC DATA", sAddr);

                if (sData != "")
                {
                    for (int j = 0; j < sData.Split(',').Length; j++)
                    {
                        sAddr = string.Format("DW{0}", 11000 + i * 100 + j);
                        // With i = 4 and j = 12, entry 12 of the DW11400 line goes to DW11412.
                        Program._ENet.Write(sAddr, clsCommon.ToInt(sData.Split(',')[j]));

                        Program._LOG_MESS.ProgressValue(i * 100 + j);
            }
        }
            }

            Program._LOG_MESS.ProgressEnd();
            Cursor.Current = Cursors.Default;

            MessageBox.Show("PLC 데이타 쓰기가 완료 되었습니다.", "Plc Write", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
        


        
        //*********************************************************************
        //프로젝트별 설치화면
        //*********************************************************************

        private void btnDataSet_Click(object sender, EventArgs e)
        {
            // Opens the dialog modally and disposes it after it closes; the silo, turn-head and
            // trip buttons below do the same.
            frmDataSet frm = new frmDataSet();
            frm.ShowDialog();
            frm.Dispose();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Closes the main form, the same action as picClose_Click.
            this.Close();
        }

        

        private void btnC1SiloCtrlData_Click(object sender, EventArgs e)
        {
            frmC1SiloCtrl frm = new frmC1SiloCtrl();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnC2SiloCtrlData_Click(object sender, EventArgs e)
        {
            frmC2SiloCtrl frm = new frmC2SiloCtrl();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnC3SiloCtrlData_Click(object sender, EventArgs e)
        {
            frmC3SiloCtrl frm = new frmC3SiloCtrl();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnC4SiloCtrlData_Click(object sender, EventArgs e)
        {
            frmC4SiloCtrl frm = new frmC4SiloCtrl();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnTrend_Click(object sender, EventArgs e)
        {
            
        }

        private void btnTurnHeader_Click(object sender, EventArgs e)
        {
            CyraTo.frmTurnHeadCtrl frm = new CyraTo.frmTurnHeadCtrl();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            frmTripView frm = new frmTripView();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (CurtureXml.GetCultureName() != "ko" && CurtureXml._clsCurtureXml != null && CurtureXml._clsCurtureXml.Exists)
            {
                PMSCommon.frmCurtureText frm = new PMSCommon.frmCurtureText();
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picClose_MouseEnter(object sender, EventArgs e)
        {
            // Shows the hover image while the pointer is over the close button; MouseLeave
            // restores the normal image.
            this.picClose.Image = global::HMI.Properties.Resources.ANI_Close;
        }

        private void picClose_MouseLeave(object sender, EventArgs e)
        {
            this.picClose.Image = global::HMI.Properties.Resources.Close;
        }

        private void picMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void picMinimize_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for minimize, restored by picMinimize_MouseLeave.
            this.picMinimize.Image = global::HMI.Properties.Resources.ANI_Minimize;
        }

        private void picMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.picMinimize.Image = global::HMI.Properties.Resources.Minimize;
        }

        private void btnRSup_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens an external web page with the system's default handler. Every exception,
                // including Win32Exception, is ignored, so the click does nothing if the page
                // cannot be opened.
                Process.Start("http://rsup.net/telvatia");
            }
            catch (Win32Exception) { }
            catch { }

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the form's designer component container, then lets the base Form dispose
            // its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
