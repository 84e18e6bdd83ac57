/*
 * Polls lists of tag controls that are bound to PLC addresses and updates the form from what they
 * read. Trip tags show or hide a control and log each change of their bit. Size tags read a word,
 * scale it from the PLC range to the memory range and turn it into a bar length. Group tags let a
 * master bit drive its slaves, or clear the other members of a radio group. On the first pass, the
 * trip and size handlers only check that each address is registered; their first-pass flags are
 * then cleared, so later passes do the reading. ResetTagAddr reloads the scaling limits from an
 * INI file, and PLC_Check toggles bit KX0000 about once a second.
 */
using System;
using System.Windows.Forms;
using PMSIniFile;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Every trip tag is handled inside its own try block, so an exception logs that tag's name
        /// and the loop goes on with the next tag. On the first call, the controls are not touched
        /// at all.
        /// </summary>
        public void TripTag_Event_1()
        {
            bool bStatus;
            // This is assigned before anything else that can throw, so the catch message can name
            // the tag.
            string sName = "";

            foreach (clsMonCtrl clsMon in ALIST_TRIP_1)
            {
                try
                {
                    sName = clsMon.CTRL.Name;

                    // With no connection the tag is skipped. The first-pass flag is still cleared
                    // at the end, so if the connection is absent on the first call, the
                    // registration check does not run later.
                    if (clsHMI._clsENet == null)
                        continue;

                    if (mbFirstTripTag_1)
                    {
                        if (clsHMI._clsENet.RegAddrChk(clsMon.PLC_ADDR) == false)
                        {
                            clsHMI._clsLogMess.Mess(sName + " 의 테그 주소[" + clsMon.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                        }
                    }
                    else
                    {
                        // EXTERNAL_PLC picks which controller the bit is read from.
                        bStatus = clsHMI.BitRead(clsMon.PLC_ADDR, clsMon.EXTERNAL_PLC);

                        if (bStatus)
                        {
                            // TRIP_STATUS keeps edge state, so the occurrence and clear events are
                            // each logged and the trip message sent once per transition.
                            if (clsMon.TRIP_STATUS == false)
                            {
                                clsMon.TRIP_STATUS = true;
                                clsHMI._clsLogMess.Mess(0, clsMon.TRIP_NAME + " 이상발생", clsMon.PLC_ADDR, PMSLogMessage.LogMessage.ActType.Event, false);
                                clsHMI.TripMessage(clsMon.TRIP_NAME + " EOCR");
                            }
                        }
                        else
                        {
                            if (clsMon.TRIP_STATUS)
                            {
                                clsMon.TRIP_STATUS = false;
                                clsHMI._clsLogMess.Mess(0, clsMon.TRIP_NAME + " 이상해제", clsMon.PLC_ADDR, PMSLogMessage.LogMessage.ActType.Event, false);
                            }
                        }

                        // Visibility follows the bit on every pass, not only on transitions, so a
                        // control hidden elsewhere reappears while its trip bit is set.
                        clsMon.CTRL.Visible = bStatus;
                        // trip 이 표시가 될때 터치를 할 수 있도록 앞으로 가져온다.
                        if (bStatus)
                            clsMon.CTRL.BringToFront();
                    }
                }
                catch
                {
                    clsHMI._clsLogMess.Mess(sName + " (TRIP TAG) 를 확인 하십시요!!!", true, true);
                }
            }

            // This is cleared only after the whole list has been walked, so every tag gets its
            // registration check in the same first call.
            mbFirstTripTag_1 = false;
        }

        /// <summary>
        /// Works in two passes like the trip handler: the first call checks the addresses, and
        /// later calls resize each control as a bar that is proportional to its scaled PLC word.
        /// </summary>
        public void SizeTag_Event()
        {
            string sName = "";
            int nReadData;
            int nSetData;
            double dResult;

            foreach (clsMonCtrl clsMon in ALIST_SIZE)
            {
                try
                {
                    sName = clsMon.CTRL.Name;

                    if (clsHMI._clsENet == null)
                        continue;

                    if (mbFirstSizeTag)
                    {
                        if (clsHMI._clsENet.RegAddrChk(clsMon.PLC_ADDR) == false)
                        {
                            clsHMI._clsLogMess.Mess(sName + " 의 테그 주소[" + clsMon.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                        }
                    }
                    else
                    {
                        // Only addresses with the word prefixes DW, MW or KW are processed, in any
                        // letter case; other tags are silently left as they are. An address
                        // shorter than two characters throws here and lands in the catch below.
                        if (clsMon.PLC_ADDR.Substring(0, 2).ToUpper() == "DW" ||
                            clsMon.PLC_ADDR.Substring(0, 2).ToUpper() == "MW" ||
                            clsMon.PLC_ADDR.Substring(0, 2).ToUpper() == "KW")
                        {
                            nReadData = clsHMI.WordRead(clsMon.PLC_ADDR, clsMon.EXTERNAL_PLC);
                            // The offset is removed before scaling. For example, a raw value of
                            // 1050 with OFFSET 50 is scaled as 1000.
                            nReadData -= (int)clsMon.OFFSET;

                            // The raw value is used unscaled when either range has zero width,
                            // which also avoids dividing by zero, or when both ranges are
                            // identical. Otherwise the mapping is linear: with PLC 0..4000 and MEM
                            // 0..100, a reading of 2000 gives (2000-0)*100/4000+0 = 50.
                            if (clsMon.MEM_MIN == clsMon.MEM_MAX || clsMon.PLC_MIN == clsMon.PLC_MAX ||
                                (clsMon.MEM_MIN == clsMon.PLC_MIN && clsMon.MEM_MAX == clsMon.PLC_MAX))
                                dResult = nReadData;
                            else
                                dResult = (double)(nReadData - clsMon.PLC_MIN) * (clsMon.MEM_MAX - clsMon.MEM_MIN) / (clsMon.PLC_MAX - clsMon.PLC_MIN) + clsMon.MEM_MIN;

                            // The clamp is against MEM_MAX. With MEM_MIN 100 and MEM_MAX 500, any
                            // result above 500 becomes 500. No lower clamp exists, so a reading
                            // below PLC_MIN gives a result below MEM_MIN and a negative bar length.
                            if (dResult > clsMon.MEM_MAX)
                                dResult = clsMon.MEM_MAX;

                            if (clsMon.VSIZE_DISP)
                            {
                                // The bar length is the control size scaled by (result - MEM_MIN)/span.
                                // For example, with VSIZE 200, MEM_MIN 0, a result of 25 and a span of
                                // 100, the length is 50. The cast truncates toward zero. A zero memory
                                // span gives a length of 0.
                                nSetData = (clsMon.MEM_MAX == clsMon.MEM_MIN) ? 0 : (int)((double)clsMon.VSIZE * (dResult - clsMon.MEM_MIN) / (clsMon.MEM_MAX - clsMon.MEM_MIN));

                                // 컨트롤/메모리맵 편집 Admin 화면에서는 미리보기가 컨트롤 크기의 바가 나오도록 처리
                                if (Admin)
                                {
                                    // In Admin mode the bar is drawn at its full stored size,
                                    // whatever value was read.
                                    clsMon.CTRL.Top = clsMon.TOP;
                                    clsMon.CTRL.Height = clsMon.VSIZE;
                                }
                                else
                                {
                                    // The bar grows upward from a fixed bottom edge at TOP+VSIZE.
                                    // With TOP 10, VSIZE 200 and a length of 50, Top becomes 160
                                    // and Height becomes 50, so the bottom edge stays at 210.
                                    clsMon.CTRL.Top = clsMon.TOP + clsMon.VSIZE - nSetData;
                                    clsMon.CTRL.Height = nSetData;
                                }
                            }
                            else
                            {
                                // This is the same proportional length as the vertical case, using
                                // HSIZE. With HSIZE 300, MEM 0..100 and a result of 50, the width
                                // is 150.
                                nSetData = (clsMon.MEM_MAX == clsMon.MEM_MIN) ? 0 : (int)((double)clsMon.HSIZE * (dResult - clsMon.MEM_MIN) / (clsMon.MEM_MAX - clsMon.MEM_MIN));

                                // 컨트롤/메모리맵 편집 Admin 화면에서는 미리보기가 컨트롤 크기의 바가 나오도록 처리
                                if (Admin)
                                {
                                    clsMon.CTRL.Left = clsMon.LEFT;
                                    clsMon.CTRL.Width = clsMon.HSIZE;
                                }
                                else
                                {
                                    // When HSIZE_LEFT_DISP is set, the left edge moves so that the
                                    // right edge stays at LEFT+HSIZE and the bar grows leftward.
                                    // Otherwise Left is not written, and the bar grows to the
                                    // right from wherever the control already sits.
                                    if (clsMon.HSIZE_LEFT_DISP)
                                    {
                                        clsMon.CTRL.Left = clsMon.LEFT + (clsMon.HSIZE - nSetData);
                                    }
                                    clsMon.CTRL.Width = nSetData;
                                }
                            }

                            // Every processed word tag is raised on each pass, so the bar stays
                            // above other controls that overlap it.
                            clsMon.CTRL.BringToFront();
                        }
                    }
                }
                catch
                {
                    clsHMI._clsLogMess.Mess(sName + " (SIZE TAG) 를 확인 하십시요!!!", true);
                }
            }

            // From here on, calls read and resize the bars instead of checking the addresses.
            mbFirstSizeTag = false;
        }

        /// <summary>
        /// Writes 0 to every radio member of the named group, with no exceptions. A name that
        /// matches no tag writes nothing, and the method returns quietly when there is no
        /// connection.
        /// </summary>
        public void Group_RadioTag(string sGName)
        {
            if (clsHMI._clsENet == null) return;

            foreach (clsMonCtrl clsMon in ALIST_GROUP)
            {
                if (clsMon.GROUP_ACTION == clsMonCtrl.G_Action.Radio && clsMon.GROUP_NAME == sGName)
                    clsHMI.Write(clsMon.PLC_ADDR, 0, clsMon.EXTERNAL_PLC);
            }
        }

        /// <summary>
        /// Only master tags are read. Slaves are only written, and only when their master's bit
        /// changes, because GROUP_STATUS keeps the master's last seen bit between calls.
        /// </summary>
        public void GroupTag_Event()
        {
            bool bStatus;
            string sAddr;
            

            foreach (clsMonCtrl clsMon in ALIST_GROUP)
            {
                // This is a break, not a continue, so a missing connection ends the whole pass.
                if (clsHMI._clsENet == null) break;

                if (clsMon.GROUP_MASTER == clsMonCtrl.G_Master.Master)
                {
                    bStatus = clsHMI.BitRead(clsMon.PLC_ADDR, clsMon.EXTERNAL_PLC);

                    // ON | OFF 그룹
                    if (clsMon.GROUP_ACTION == clsMonCtrl.G_Action.Group_On)
                    {
                        // 그룹 동작
                        if (bStatus != clsMon.GROUP_STATUS)
                        {
                            // The new bit is stored before the slaves are written, so the next
                            // pass sees no change and does not write the slaves again.
                            clsMon.GROUP_STATUS = bStatus;

                            // For masters with any other input mode, the change is recorded but no
                            // slave is written.
                            if (clsMon.GROUP_INPUT == clsMonCtrl.G_Input.On || clsMon.GROUP_INPUT == clsMonCtrl.G_Input.Off)
                            {
                                foreach (clsMonCtrl clsSlave in ALIST_GROUP)
                                {
                                    if (clsSlave.GROUP_ACTION == clsMonCtrl.G_Action.Group_On &&
                                        clsMon.GROUP_NAME == clsSlave.GROUP_NAME &&
                                        clsSlave.GROUP_MASTER == clsMonCtrl.G_Master.Slave)
                                    {
                                        // 셀렉터 상태 체크
                                        if (clsSlave.GROUP_ENABLE)
                                        {
                                            // The selector bit is found by replacing the last
                                            // character of the slave's address with "8". For
                                            // example, "MX0012" becomes "MX0018". When that bit
                                            // reads true, the slave is skipped and its output is
                                            // left alone. It is read from the slave's controller.
                                            sAddr = clsSlave.PLC_ADDR.Substring(0, clsSlave.PLC_ADDR.Length - 1) + "8";
                                            // 슬레이브 제어 금지 상태
                                            if (clsHMI.BitRead(sAddr, clsSlave.EXTERNAL_PLC) == true)
                                                continue;
                                        }

                                        // The active case is an On input with the bit true, or an
                                        // Off input with the bit false. Set then writes 1 and
                                        // Reset writes 0, and the inactive case writes the
                                        // opposite. For example, Input Off with Output Reset and a
                                        // bit that falls to false writes 0 to each enabled slave.
                                        if ((clsMon.GROUP_INPUT == clsMonCtrl.G_Input.On && bStatus != false ||
                                             clsMon.GROUP_INPUT == clsMonCtrl.G_Input.Off && bStatus == false))
                                        {
                                            if (clsMon.GROUP_OUTPUT == clsMonCtrl.G_Output.Set)
                                                clsHMI.Write(clsSlave.PLC_ADDR, 1, clsSlave.EXTERNAL_PLC);
                                            else if (clsMon.GROUP_OUTPUT == clsMonCtrl.G_Output.Reset)
                                                clsHMI.Write(clsSlave.PLC_ADDR, 0, clsSlave.EXTERNAL_PLC);
                                        }
                                        else if ((clsMon.GROUP_INPUT == clsMonCtrl.G_Input.On && bStatus == false ||
                                             clsMon.GROUP_INPUT == clsMonCtrl.G_Input.Off && bStatus != false))
                                        {
                                            if (clsMon.GROUP_OUTPUT == clsMonCtrl.G_Output.Set)
                                                clsHMI.Write(clsSlave.PLC_ADDR, 0, clsSlave.EXTERNAL_PLC);
                                            else if (clsMon.GROUP_OUTPUT == clsMonCtrl.G_Output.Reset)
                                                clsHMI.Write(clsSlave.PLC_ADDR, 1, clsSlave.EXTERNAL_PLC);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (clsMon.GROUP_ACTION == clsMonCtrl.G_Action.Radio)
                    {
                        // Acts only on a rising edge. Every other member of the same group,
                        // matched by group name and told apart by address, is written 0, while the
                        // master's own bit is left set. GROUP_STATUS is cleared once the bit
                        // drops, so the next rise triggers again.
                        if (bStatus && clsMon.GROUP_STATUS == false)
                        {
                            clsMon.GROUP_STATUS = true;

                            foreach (clsMonCtrl clsSlave in ALIST_GROUP)
                            {
                                if (clsSlave.GROUP_ACTION == clsMonCtrl.G_Action.Radio &&
                                        clsMon.GROUP_NAME == clsSlave.GROUP_NAME &&
                                    clsMon.PLC_ADDR != clsSlave.PLC_ADDR)
                                {
                                    clsHMI.Write(clsSlave.PLC_ADDR, 0, clsSlave.EXTERNAL_PLC);
                                }
                            }
                        }
                        else if (!bStatus) clsMon.GROUP_STATUS = false;
                    }
                }
            }
        }

        /// <summary>
        /// The section name is the tag's PLC address in ..\INI\IniDataSet.ini. That relative path
        /// resolves against the process working directory. A tag is reloaded only when its MEM_MIN
        /// entry is non-empty, so tags without an entry keep their current limits.
        /// </summary>
        public void ResetTagAddr()
        {
            PMSIniFile.IniFile clsIni = new PMSIniFile.IniFile();

            foreach (clsMonCtrl clsMon in ALIST_TAG)
            {
                if (clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MIN") != "")
                {
                    clsMon.MEM_MIN = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MIN"));
                    clsMon.MEM_MAX = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MAX"));
                    clsMon.PLC_MIN = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "PLC_MIN"));
                    clsMon.PLC_MAX = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "PLC_MAX"));

                    // If reading or converting OFFSET throws, the offset falls back to 0, and the
                    // other limits already loaded are kept.
                    try
                    { clsMon.OFFSET = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "OFFSET")); }
                    catch { clsMon.OFFSET = 0; }

                    try
                    {
                        // HIGH_EMC comes from the SET_DATA key. If the LOW_EMC step throws, both
                        // values are set back to 0, even when HIGH_EMC had loaded.
                        clsMon.HIGH_EMC = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "SET_DATA"));
                        clsMon.LOW_EMC = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "LOW_EMC"));
                    }
                    catch { clsMon.HIGH_EMC = 0; clsMon.LOW_EMC = 0; }
                }

                // The meter limits are pushed even when the INI had no entry, so the meter shows
                // whatever values the tag already holds.
                if (clsMon.AMETER)
                {
                    // Types are compared exactly, so a subclass of AMeter3 or AMeter4 does not
                    // match these branches. Any other meter type is cast to AMeter5, which gets
                    // only the maximum and the high limit, with no low limit.
                    if (clsMon.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                    {
                        ((PMSCtrl.AMeter3)clsMon.CTRL)._Max = (int)clsMon.MEM_MAX;
                        ((PMSCtrl.AMeter3)clsMon.CTRL)._High_EMC = (int)clsMon.HIGH_EMC;
                        ((PMSCtrl.AMeter3)clsMon.CTRL)._Low_EMC = (int)clsMon.LOW_EMC;
                    }
                    else if (clsMon.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                    {
                        ((PMSCtrl.AMeter4)clsMon.CTRL)._Max = (int)clsMon.MEM_MAX;
                        ((PMSCtrl.AMeter4)clsMon.CTRL)._High_EMC = (int)clsMon.HIGH_EMC;
                        ((PMSCtrl.AMeter4)clsMon.CTRL)._Low_EMC = (int)clsMon.LOW_EMC;
                    }
                    else
                    {
                        ((PMSCtrl.AMeter5)clsMon.CTRL)._Max = (int)clsMon.MEM_MAX;
                        ((PMSCtrl.AMeter5)clsMon.CTRL)._High_EMC = (int)clsMon.HIGH_EMC;
                    }
                }
            }

            // Size tags are reloaded with the same keys and fallbacks, but they have no meter
            // controls to update.
            foreach (clsMonCtrl clsMon in ALIST_SIZE)
            {
                if (clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MIN") != "")
                {
                    clsMon.MEM_MIN = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MIN"));
                    clsMon.MEM_MAX = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "MEM_MAX"));
                    clsMon.PLC_MIN = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "PLC_MIN"));
                    clsMon.PLC_MAX = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "PLC_MAX"));

                    try
                    {
                        clsMon.OFFSET = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "OFFSET"));
                    }
                    catch { clsMon.OFFSET = 0; }

                    try
                    {
                        clsMon.HIGH_EMC = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "SET_DATA"));
                        clsMon.LOW_EMC = clsHMI.ToInt(clsIni.Read("..\\INI\\", "IniDataSet.ini", clsMon.PLC_ADDR, "LOW_EMC"));
                    }
                    catch { clsMon.HIGH_EMC = 0; clsMon.LOW_EMC = 0; }
                }
            }
        }

        /// <summary>
        /// Does nothing until _FIRST_ACTION is true. After that, it toggles KX0000 each time more
        /// than one second has passed since the last toggle, so the bit's state flips at most once
        /// a second.
        /// </summary>
        private void PLC_Check()
        {
            DateTime dtNow = DateTime.Now;

            if (_FIRST_ACTION == true)
            {
                if (dtNow > mdtSystemCheck.AddSeconds(1))
                {
                    // The timestamp is taken before the toggle, so the one-second spacing is
                    // measured from this call and not from when the write finishes.
                    mdtSystemCheck = dtNow;

                    if (clsHMI.BitRead("KX0000") == true)
                        clsHMI.BitWrite("KX0000", false);
                    else
                        clsHMI.BitWrite("KX0000", true);
                }
            }
        }
    }
}
