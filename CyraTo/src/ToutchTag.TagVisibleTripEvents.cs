using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Media;
using System.Xml.Serialization;
using PMSXml;
using PMSIniFile;
using PMSDataGridView;
using CyraTo.Properties;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Picks the handling for each record from the first two characters of PLC_ADDR: DW/MW/KW
        /// as a 16-bit word, DD/MD/KD as a double word, DR/MR/KR as a real, and any other prefix as
        /// a bit.
        /// </summary>
        public void TagTag_Event()
        {
            bool mbData;
            int miData, miRange;
            long mlData;
            float msData;
            double mdData;
            // Declared outside the loop so the catch block can still name the control whose record
            // threw.
            string msPlcAdd = "";
            DateTime dTime;
            foreach (clsMonCtrl clsTag in ALIST_TAG)
            {
                try
                {
                    // Taken before any PLC access, so the catch below reports this control even
                    // when the first read fails.
                    msPlcAdd = clsTag.CTRL.Name;

                    // With no network object nothing is read or validated; the record is skipped,
                    // and because mbFirstTagTag is still cleared after the loop, a first call made
                    // in this state never runs the registration check.
                    if (clsHMI._clsENet == null) continue;
                    // First pass only: each unregistered address is logged, and no values are read
                    // or shown during this pass.
                    if (mbFirstTagTag)
                    {
                        if (!clsHMI._clsENet.RegAddrChk(clsTag.PLC_ADDR))
                        {
                            clsHMI._clsLogMess.Mess(msPlcAdd + " 의 테그 주소[" + clsTag.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true); 
                        }
                    }
                    else
                    {
                        // Substring(0, 2) needs an address of at least two characters; a shorter
                        // one throws, which the catch below logs for this control.
                        if (clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "DW" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "MW" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "KW")
                        {
                            // Relay mode: the word at PLC_ADDR is read with the flag set to true
                            // and written unchanged to PLC_ADDR1, and the control is not updated.
                            if (clsTag.RCV_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                miData = clsHMI.WordRead(clsTag.PLC_ADDR, true);
                                clsHMI.WordWrite(clsTag.PLC_ADDR1, miData);
                                continue;
                            }
                            
                            // USIGN_TAG selects the unsigned word read; both reads honour
                            // EXTERNAL_PLC.
                            if(clsTag.USIGN_TAG)
                                miData = clsHMI.Uint_WordRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                            else
                                miData = clsHMI.WordRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);

                            // The reverse relay: the value just read is written to PLC_ADDR1 with
                            // the flag true, and display is skipped.
                            if (clsTag.SEND_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                clsHMI.WordWrite(clsTag.PLC_ADDR1, miData, true);
                                continue;
                            }

                            // When random mode is on for this tag, the PLC value is replaced by
                            // miTempData[RND_NO], and all scaling, display and trending below use
                            // that value.
                            if (RandChk && clsTag.RANDOM) miData = miTempData[clsTag.RND_NO];

                            // Movement mode: the control is placed by linear interpolation between
                            // (START_X, START_Y) and (END_X, END_Y) in proportion to miData /
                            // range. Example: START_X 100, END_X 300, range 200, miData 50 gives X
                            // = 100 + 200 * 50 / 200 = 150. Values below 0 or above the range
                            // leave the control where it is.
                            if (clsTag.MOVE_ACTION || clsTag.MOVE_RANGE > 0)
                            {
                                // With no fixed MOVE_RANGE, the range is read each cycle from the
                                // word at MOVE_ADDR.
                                if (clsTag.MOVE_RANGE == 0 && clsTag.MOVE_ADDR != "")
                                {
                                    // MOVE_ADDR is read with the flag true, not with EXTERNAL_PLC.
                                    miRange = clsHMI.WordRead(clsTag.MOVE_ADDR, true);
                                    if (miData >= 0 && miData <= miRange)
                                    {
                                        clsTag.CTRL.Location = new Point(
                                            clsTag.START_X + (int)((float)(clsTag.END_X - clsTag.START_X) * (float)miData / miRange),
                                            clsTag.START_Y + (int)((float)(clsTag.END_Y - clsTag.START_Y) * (float)miData / miRange));
                                    }
                                }
                                else
                                {
                                    // Fixed-range form of the same interpolation, using MOVE_RANGE
                                    // as the divisor.
                                    if (miData >= 0 && miData <= clsTag.MOVE_RANGE)
                                    {
                                        clsTag.CTRL.Location = new Point(
                                            clsTag.START_X + (int)((float)(clsTag.END_X - clsTag.START_X) * (float)miData / clsTag.MOVE_RANGE),
                                            clsTag.START_Y + (int)((float)(clsTag.END_Y - clsTag.START_Y) * (float)miData / clsTag.MOVE_RANGE));
                                    }
                                }
                            }
                            else
                            {
                                // Non-TEMP words: OFFSET is subtracted first, then the value is
                                // rescaled linearly from PLC_MIN..PLC_MAX to MEM_MIN..MEM_MAX.
                                // Example: PLC 0..4000, MEM 0..100, raw 2000, offset 0 gives (2000
                                // - 0) * 100 / 4000 + 0 = 50. Scaling is skipped when either range
                                // has min equal to max, which avoids a zero divisor, or when both
                                // ranges are identical.
                                if (clsTag.TEMP == false)
                                {
                                    miData -= (int)clsTag.OFFSET;
                                    // In this branch the offset is taken off before scaling; the
                                    // DD and DR branches subtract it after scaling.
                                    if (clsTag.MEM_MIN != clsTag.MEM_MAX && clsTag.PLC_MIN != clsTag.PLC_MAX)
                                        if(clsTag.MEM_MIN != clsTag.PLC_MIN || clsTag.MEM_MAX != clsTag.PLC_MAX)
                                            mdData = (double)(miData - clsTag.PLC_MIN) * (clsTag.MEM_MAX - clsTag.MEM_MIN) / (clsTag.PLC_MAX - clsTag.PLC_MIN) + clsTag.MEM_MIN;
                                        else
                                            mdData = miData;
                                    else
                                        mdData = miData;
                                }
                                else
                                {
                                    // TEMP tags are divided by TempRatio only when it is positive;
                                    // otherwise the raw word is shown.
                                    if(TempRatio > 0)
                                        mdData = (double)(miData / TempRatio);
                                    else
                                        mdData = miData;
                                }

                                // Gauge controls get MEM_MAX, truncated to int, as their maximum
                                // and the scaled value as the needle; a MEM_MAX of 0 zeroes both
                                // max and needle.
                                if (clsTag.AMETER)
                                {
                                    if (clsTag.MEM_MAX != 0)
                                    {
                                        // Exact type match: AMeter3 and AMeter4 are tested
                                        // explicitly, and any other control type is cast to
                                        // AMeter5.
                                        if (clsTag.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                                        {
                                            ((PMSCtrl.AMeter3)clsTag.CTRL)._Max = (int)clsTag.MEM_MAX;
                                            ((PMSCtrl.AMeter3)clsTag.CTRL)._Gauge = mdData;
                                        }
                                        else if (clsTag.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                                        {
                                            ((PMSCtrl.AMeter4)clsTag.CTRL)._Max = (int)clsTag.MEM_MAX;
                                            ((PMSCtrl.AMeter4)clsTag.CTRL)._Gauge = mdData;
                                        }
                                        else
                                        {
                                            ((PMSCtrl.AMeter5)clsTag.CTRL)._Max = (int)clsTag.MEM_MAX;
                                            ((PMSCtrl.AMeter5)clsTag.CTRL)._Gauge = mdData;
                                        }
                                    }
                                    else
                                    {
                                        if (clsTag.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                                        {
                                            ((PMSCtrl.AMeter3)clsTag.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter3)clsTag.CTRL)._Gauge = 0;
                                        }
                                        else if (clsTag.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                                        {
                                            ((PMSCtrl.AMeter4)clsTag.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter4)clsTag.CTRL)._Gauge = 0;
                                        }
                                        else
                                        {
                                            ((PMSCtrl.AMeter5)clsTag.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter5)clsTag.CTRL)._Gauge = 0;
                                        }
                                    }
                                }
                                else if (clsTag.CTRL_TEXT != "")
                                {
                                    // CTRL_TEXT is used as a numeric format string; for example
                                    // "0.0" shows 50 as "50.0".
                                    clsTag.CTRL.Text = mdData.ToString(clsTag.CTRL_TEXT);
                                }
                                else
                                {
                                    // With no format string the value is converted by clsHMI.ToInt
                                    // before it is shown.
                                    clsTag.CTRL.Text = clsHMI.ToInt(mdData).ToString();
                                }

                                // Trend sampling: at most one sample per tag in any window of more
                                // than 10 seconds, measured from TREND_TIME.
                                dTime = DateTime.Now;
                                if (clsTag.TREND && dTime > clsTag.TREND_TIME.AddSeconds(10))
                                {
                                    // When the last sample fell in a different minute, that
                                    // minute's buffer goes to _TrendXml, keyed by PLC_ADDR and the
                                    // last sample's "HHmm", and the buffer is emptied, so each
                                    // buffer only ever holds one minute of samples.
                                    if (clsTag.TREND_TIME.Minute != dTime.Minute)
                                    {
                                        _TrendXml.SetTrendData_1(clsTag.PLC_ADDR, clsTag.TREND_TIME.ToString("HHmm"), clsTag.TREND_TEXT);
                                        clsTag.TREND_TEXT = "";
                                    }

                                    clsTag.TREND_TIME = dTime;
                                    clsTag.TREND_TEXT += clsTag.TREND_TIME.Second.ToString("0#") + "@" + clsTag.CTRL.Text + ";";
                                    // A sampling cycle skips the averaging block below, so
                                    // averages only advance on cycles that take no trend sample.
                                    continue;
                                }

                                // Running max, min and average are kept while the TREND_ACTADDR
                                // bit is on and stored when it drops.
                                if (clsTag.TREND_AVR)   //평균치 사용을 할수도 있으면
                                {
                                    if (clsHMI.BitRead(clsTag.TREND_ACTADDR, clsTag.EXTERNAL_PLC))
                                    {
                                        // On the first on-cycle the three values are seeded from
                                        // the values _TrendXml already holds for this address;
                                        // later cycles update them with the current value.
                                        if (!clsTag.TREND_AVRSET)
                                        {
                                            clsTag.TREND_MAXD = clsHMI.ToDouble(_TrendXml.GetMax(clsTag.PLC_ADDR));
                                            clsTag.TREND_MIND = clsHMI.ToDouble(_TrendXml.GetMin(clsTag.PLC_ADDR));
                                            clsTag.TREND_AVRD = clsHMI.ToDouble(_TrendXml.GetAvr(clsTag.PLC_ADDR));
                                            clsTag.TREND_AVRSET = true;
                                        }
                                        else
                                        {
                                            clsTag.TREND_MAXD = (clsTag.TREND_MAXD < mdData) ? mdData : clsTag.TREND_MAXD;
                                            clsTag.TREND_MIND = (clsTag.TREND_MIND > mdData) ? mdData : clsTag.TREND_MIND;

                                            // The average is a running halving, not an arithmetic
                                            // mean: old 40 with value 60 gives 50, then value 80
                                            // gives 65. A stored average of exactly 0 counts as
                                            // unset and is replaced by the current value.
                                            if (clsTag.TREND_AVRD == 0)
                                                clsTag.TREND_AVRD = mdData;
                                            else
                                                clsTag.TREND_AVRD = (clsTag.TREND_AVRD + mdData) / 2;
                                        }
                                    }
                                    else if (clsTag.TREND_AVRSET)
                                    {
                                        // On the falling edge the seed flag is reset first, so the
                                        // next on-phase reloads from _TrendXml, and the results
                                        // are saved with SetAvrData.
                                        clsTag.TREND_AVRSET = false;
                                        _TrendXml.SetAvrData(clsTag.PLC_ADDR, clsTag.TREND_MAXD, clsTag.TREND_MIND, clsTag.TREND_AVRD);
                                    }
                                }
                            }
                        }
                        else if (clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "DD" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "MD" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "KD")
                        {
                            // Double-word relay; the long value is passed to Write as a float.
                            if (clsTag.RCV_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                mlData = clsHMI.DWordRead(clsTag.PLC_ADDR, true);
                                clsHMI.Write(clsTag.PLC_ADDR1, (float)mlData);
                                continue;
                            }
                            // Unlike the word branch, double words have no unsigned, random,
                            // movement, gauge or trend handling.
                            mlData = clsHMI.DWordRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                            if (clsTag.SEND_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                clsHMI.Write(clsTag.PLC_ADDR1, (float)mlData, true);
                                continue;
                            }
                            // Same linear rescale and the same skip rules as the word branch, but
                            // the offset is subtracted after scaling: PLC 0..1000, MEM 0..10, raw
                            // 500, offset 1 gives 5 - 1 = 4.
                            if (clsTag.MEM_MIN != clsTag.MEM_MAX && clsTag.PLC_MIN != clsTag.PLC_MAX)
                                if (clsTag.MEM_MIN != clsTag.PLC_MIN || clsTag.MEM_MAX != clsTag.PLC_MAX)
                                    mlData = (mlData - clsTag.PLC_MIN) *
                                        (clsTag.MEM_MAX - clsTag.MEM_MIN) / (clsTag.PLC_MAX - clsTag.PLC_MIN) + clsTag.MEM_MIN;

                            mlData -= (long)clsTag.OFFSET;
                            if (clsTag.CTRL_TEXT != "")
                            {
                                clsTag.CTRL.Text = mlData.ToString(clsTag.CTRL_TEXT);
                            }
                            else
                            {
                                // With no format string the value goes through clsHMI.ToSingle
                                // before it is shown.
                                clsTag.CTRL.Text = clsHMI.ToSingle(mlData).ToString();
                            }
                        }
                        else if (clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "DR" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "MR" || clsTag.PLC_ADDR.Substring(0, 2).ToUpper() == "KR")
                        {

                            // Real relay: the float read from PLC_ADDR is written to PLC_ADDR1.
                            if (clsTag.RCV_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                msData = clsHMI.RealRead(clsTag.PLC_ADDR, true);
                                clsHMI.Write(clsTag.PLC_ADDR1, msData);
                                continue;
                            }

                            msData = clsHMI.RealRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                            
                            if (clsTag.SEND_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                clsHMI.Write(clsTag.PLC_ADDR1,msData,true);
                                continue;
                            }

                            // Float version of the rescale; OFFSET is subtracted afterwards, as in
                            // the double-word branch.
                            if (clsTag.MEM_MIN != clsTag.MEM_MAX && clsTag.PLC_MIN != clsTag.PLC_MAX)
                                if (clsTag.MEM_MIN != clsTag.PLC_MIN || clsTag.MEM_MAX != clsTag.PLC_MAX)
                                    msData = (msData - clsTag.PLC_MIN) * (clsTag.MEM_MAX - clsTag.MEM_MIN) / (clsTag.PLC_MAX - clsTag.PLC_MIN) + clsTag.MEM_MIN;

                            msData -= (float)clsTag.OFFSET;
                            if (clsTag.CTRL_TEXT != "")
                            {
                                clsTag.CTRL.Text = msData.ToString(clsTag.CTRL_TEXT);
                            }
                            else
                            {
                                clsTag.CTRL.Text = clsHMI.ToSingle(msData).ToString();
                            }
                        }
                        else
                        {
                            // Bit relay, with the same true-flag pattern as the numeric relays.
                            if (clsTag.RCV_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                mbData = clsHMI.BitRead(clsTag.PLC_ADDR,true);
                                clsHMI.BitWrite(clsTag.PLC_ADDR1, mbData);
                                continue;
                            }
                            mbData = clsHMI.BitRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                            if (clsTag.SEND_EXTERNAL) // PLC_ADDR => PLC_ADDR1
                            {
                                clsHMI.BitWrite(clsTag.PLC_ADDR1, mbData, true);
                                continue;
                            }
                            // The on and off captions come from the culture XML lookup for this
                            // control, using ON_STRING or OFF_STRING as the key.
                            if (mbData) clsTag.CTRL.Text = 
                                PMSCurture.CurtureXml.GetXmlCultureText(
                                    clsTag.CTRL,clsTag.ON_STRING);
                            else clsTag.CTRL.Text = 
                                PMSCurture.CurtureXml.GetXmlCultureText(
                                    clsTag.CTRL,clsTag.OFF_STRING);
                        }                        
                    }
                }
                catch
                {
                    // The record is only logged; the loop carries on with the next record.
                    clsHMI._clsLogMess.Mess(msPlcAdd + " (TAG TAG) 를 확인 하십시요!!!", true, true); 
                }
            }
            // Cleared after the whole list, so the registration check covers every record once and
            // later calls take the processing path.
            mbFirstTagTag = false;
        }

        /// <summary>
        /// For each record with a MOVE_ADDR, the value at PLC_ADDR is copied to MOVE_ADDR, but only
        /// when it differs from the last value written.
        /// </summary>
        public void TagMoveTag_Event()
        {
            bool mbData;
            int miData;
            string msPlcAdd = "";
            string msAddr;
          
            foreach (clsMonCtrl clsTag in ALIST_TAGMOVE)
            {
                try
                {
                    // Kept for the catch block's log message.
                    msPlcAdd = clsTag.CTRL.Name;

                    if (clsHMI._clsENet == null) continue;
                    // First pass only checks registration, as in the other routines.
                    if (mbFirstTagMoveTag)
                    {
                        if (!clsHMI._clsENet.RegAddrChk(clsTag.PLC_ADDR))
                        {
                            clsHMI._clsLogMess.Mess(msPlcAdd + " 의 테그 주소[" + clsTag.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);                            
                        }
                    }
                    else
                    {                       

                        // Records without a target address do nothing after the first pass.
                        if (clsTag.MOVE_ADDR != "")
                        {
                            // Both the source and the target must be a DW, MW or MX address.
                            if ((clsTag.PLC_ADDR.Substring(0, 2).ToUpper() != "DW" && clsTag.PLC_ADDR.Substring(0, 2).ToUpper() != "MW" && clsTag.PLC_ADDR.Substring(0, 2).ToUpper() != "MX") ||
                                (clsTag.MOVE_ADDR.Substring(0, 2).ToUpper() != "DW" && clsTag.MOVE_ADDR.Substring(0, 2).ToUpper() != "MW" && clsTag.MOVE_ADDR.Substring(0, 2).ToUpper() != "MX"))
                                continue;

                            // The second character must match on both sides, so only word to word
                            // (DW or MW, e.g. DW to MW) or bit to bit (MX to MX) copies pass; MW
                            // to MX is skipped.
                            if(clsTag.PLC_ADDR.Substring(1, 1).ToUpper() != clsTag.MOVE_ADDR.Substring(1, 1).ToUpper())
                                continue;

                            // After the checks above, the second character can only be "W" or "X".
                            msAddr = clsTag.PLC_ADDR.Substring(1, 1).ToUpper();
                            if (msAddr == "W")
                            {
                                miData = clsHMI.WordRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                            }
                            else
                            {
                                mbData = clsHMI.BitRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                                // A bit value is carried as 1 or 0 so it can use the same int
                                // write and change check as a word.
                                if (mbData)
                                    miData = 1;
                                else
                                    miData = 0;
                            }

                            // PLC_QTY holds the last written value as a string; a write happens
                            // whenever the current value's text differs from it, so an unchanged
                            // value is not written again.
                            if (miData.ToString() != clsTag.PLC_QTY)
                            {
                                // The target is written with the same EXTERNAL_PLC flag used for
                                // the source read.
                                clsHMI.Write(clsTag.MOVE_ADDR, miData, clsTag.EXTERNAL_PLC);
                                clsTag.PLC_QTY = miData.ToString();
                            }
                        }
                    }
                }
                catch
                {
                    clsHMI._clsLogMess.Mess(msPlcAdd + " (TAGMOVE TAG) 를 확인 하십시요!!!", true, true);
                }
            }            
            // Ends the registration-check pass for ALIST_TAGMOVE.
            mbFirstTagMoveTag = false;
        }

        /// <summary>
        /// Drives each ALIST_VISIBLE record from the bit at PLC_ADDR: image records switch pictures
        /// and log changes, sound records start or stop a looping sound, checkbox records set
        /// Checked, and the rest change visibility. A set TRIP_ADDR bit freezes the record.
        /// </summary>
        public void VisibleTag_Event()
        {
            bool mbData;
            bool mbData1;
            bool mbData2;
            string msPlcAdd = "";
            string msData;
            string msName;
            string msAddr;
            // Set on every path that later reads it, before it is read.
            bool mbFormDisp = false;
            foreach (clsMonCtrl clsTag in ALIST_VISIBLE)
            {
                try
                {
                    // Kept for the catch block's log message.
                    msPlcAdd = clsTag.CTRL.Name;

                    if (clsHMI._clsENet == null) continue;
                    if (mbFirstVisibleTag)
                    {
                        if (!clsHMI._clsENet.RegAddrChk(clsTag.PLC_ADDR))
                        {
                            clsHMI._clsLogMess.Mess(msPlcAdd + " 의 테그 주소[" + clsTag.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                        }

                    }
                    else
                    {

                        // While the TRIP_ADDR bit is on, the record is left exactly as it was on
                        // the previous cycle.
                        if (clsTag.TRIP_ADDR != "")
                        {
                            mbData = clsHMI.BitRead(clsTag.TRIP_ADDR, clsTag.EXTERNAL_PLC);
                            if (mbData) continue;
                        }

                        mbData = clsHMI.BitRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                        // Gauge records only store "True" or "False" in CTRL_TEXT; the control
                        // itself is not changed here.
                        if (clsTag.AMETER)
                        {
                            if (clsTag.CTRL_TEXT != mbData.ToString())
                            {
                                clsTag.CTRL_TEXT = mbData.ToString();
                            }
                        }
                        else if (clsTag.IMG_ACTION)
                        {
                            // Three-level image: PLC_ADDR wins over PLC_ADDR1, which wins over
                            // PLC_ADDR2. An empty address counts as off.
                            mbData1 = (clsTag.PLC_ADDR1 != "") ? clsHMI.BitRead(clsTag.PLC_ADDR1, clsTag.EXTERNAL_PLC) : false;
                            mbData2 = (clsTag.PLC_ADDR2 != "") ? clsHMI.BitRead(clsTag.PLC_ADDR2, clsTag.EXTERNAL_PLC) : false;

                            // An active level uses the "ANI_"-prefixed image name, while the idle
                            // state uses the bare ANI_IMAGE name; SetPicImage receives whichever
                            // name is chosen.
                            if (mbData)
                            {
                                msData = "ANI_" + clsTag.ANI_IMAGE;
                                if (clsTag.TAG_NAME != "")
                                {
                                    msName = clsTag.TAG_NAME;
                                }
                                else
                                {
                                    msName = clsTag.PLC_ADDR;
                                }
                                // The log entry names the tag (or its address) plus a suffix for
                                // the active level.
                                msName = msName + " (1차)";
                                msAddr = clsTag.PLC_ADDR;
                                // Logging gate: the address with its last character replaced by
                                // "E" (e.g. "MX100" becomes "MX10E"). All three levels read this
                                // sibling of PLC_ADDR, not of PLC_ADDR1 or PLC_ADDR2.
                                mbFormDisp = clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC);
                            }
                            else if (mbData1)
                            {
                                msData = "ANI_" + clsTag.ANI_IMAGE1;
                                if (clsTag.TAG_NAME != "")
                                {
                                    msName = clsTag.TAG_NAME;
                                }
                                else
                                {
                                    msName = clsTag.PLC_ADDR1;
                                }
                                msName = msName + " (2차)";
                                msAddr = clsTag.PLC_ADDR1;
                                mbFormDisp = clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC);
                            }
                            else if (mbData2)
                            {
                                msData = "ANI_" + clsTag.ANI_IMAGE2;
                                if (clsTag.TAG_NAME != "")
                                {
                                    msName = clsTag.TAG_NAME;
                                }
                                else
                                {
                                    msName = clsTag.PLC_ADDR2;
                                }
                                msName = msName + " (3차)";
                                msAddr = clsTag.PLC_ADDR2;
                                mbFormDisp = clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC);
                            }
                            else
                            {
                                // With no level active, the plain ANI_IMAGE is shown only when
                                // ANI_DEFAULT is neither empty nor "Blank"; otherwise the name is
                                // empty and the picture is cleared.
                                if (clsTag.ANI_DEFAULT != "" && clsTag.ANI_DEFAULT != "Blank")
                                {
                                    msData = clsTag.ANI_IMAGE;
                                }
                                else msData = "";
                                
                                if (clsTag.TAG_NAME != "")
                                {
                                    msName = clsTag.TAG_NAME;
                                }
                                else
                                {
                                    msName = clsTag.PLC_ADDR;
                                }
                                msName = msName + " (Default)";
                                msAddr = clsTag.PLC_ADDR;
                                // The default state always passes the logging gate.
                                mbFormDisp = true;
                            }

                            // An empty name clears the image on every cycle. The cast needs CTRL
                            // to be a PictureBox; otherwise it throws and the catch logs it.
                            if (msData == "")
                            {
                                ((PictureBox)clsTag.CTRL).Image = null;

                                // Logs only on the transition into the blank state, while
                                // CTRL_TEXT still holds the previous non-empty name.
                                if (clsTag.CTRL_TEXT != msData)
                                    clsHMI._clsLogMess.Mess(0, msName, msAddr,
                                        PMSLogMessage.LogMessage.ActType.ACTION, false, false);
                            }                            
                            else if (clsTag.CTRL_TEXT != msData)
                            {                                
                                // The image is reloaded only when the name changes; an unchanged
                                // name just repaints.
                                clsTag.CTRL_TEXT = msData;
                                MonitorTag.SetPicImage(clsTag.CTRL, msData);
                                if(mbFormDisp)
                                    clsHMI._clsLogMess.Mess(0, msName, msAddr,
                                        PMSLogMessage.LogMessage.ActType.ACTION, false, false);
                            }
                            else
                            {
                                clsTag.CTRL.Refresh();
                            }
                            // CTRL_TEXT keeps the last image name for the next cycle's change
                            // check, including the empty name.
                            clsTag.CTRL_TEXT = msData;
                        }
                        else if (mbData)
                        {
                            if (clsTag.ANI_IMAGE != "")
                            {
                                // Records the start of active time once per on-phase, when the "E"
                                // sibling bit is also on; TREND_ONSET blocks repeats until the off
                                // path records the end.
                                if (clsTag.TREND_ACTTIME && !clsTag.TREND_ONSET &&
                                    clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC))
                                {
                                    _TrendXml.SetOnActTime(clsTag.PLC_ADDR);
                                    clsTag.TREND_ONSET = true;
                                }


                                // ACT_STATUS sets the polarity: when true, an on bit shows the
                                // "ANI_" image labelled ON; when false, it shows the plain image
                                // labelled OFF.
                                if (clsTag.ACT_STATUS)
                                {
                                    msData = "ANI_" + clsTag.ANI_IMAGE;
                                    if (clsTag.TAG_NAME != "")
                                    {
                                        msName = clsTag.TAG_NAME;
                                    }
                                    else
                                    {
                                        msName = clsTag.PLC_ADDR;
                                    }
                                    msName = msName + " (ON)";
                                    msAddr = clsTag.PLC_ADDR;
                                    mbFormDisp = clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC);
                                }
                                else
                                {
                                    msData = clsTag.ANI_IMAGE;
                                    if (clsTag.TAG_NAME != "")
                                    {
                                        msName = clsTag.TAG_NAME;
                                    }
                                    else
                                    {
                                        msName = clsTag.PLC_ADDR;
                                    }
                                    msName = msName + " (OFF)";
                                    msAddr = clsTag.PLC_ADDR;
                                    // For the OFF label the gate is the negated "F" sibling bit,
                                    // made the same way as the "E" address.
                                    mbFormDisp = !clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "F", clsTag.EXTERNAL_PLC);
                                }
                                
                                // On a name change the image is swapped and the change is logged.
                                if (clsTag.CTRL_TEXT != msData)
                                {
                                    clsTag.CTRL_TEXT = msData;
                                    MonitorTag.SetPicImage(clsTag.CTRL, msData);
                                    clsHMI._clsLogMess.Mess(0, msName, msAddr,
                                        PMSLogMessage.LogMessage.ActType.ACTION, false, false);
                                }
                                else
                                {
                                    clsTag.CTRL.Refresh();
                                }
                            }
                            else if (clsTag.SOUND_FILE != "")
                            {
                                // Each of the five sound names has its own player and flag; the
                                // flag stops a sound that is already looping from being restarted
                                // each cycle. Other names do nothing, and records sharing a name
                                // share one player.
                                if (!_IsSoundPlay_Ding && clsTag.SOUND_FILE == "DING")
                                {
                                    _wav1.Stream = Resources.tada;
                                    _wav1.PlayLooping();
                                    _IsSoundPlay_Ding = true;
                                }
                                else if (!_IsSoundPlay_Bell && clsTag.SOUND_FILE == "BELL")
                                {
                                    _wav2.Stream = Resources.Bell_1;
                                    _wav2.PlayLooping();
                                    _IsSoundPlay_Bell = true;
                                }
                                else if (!_IsSoundPlay_Beep1 && clsTag.SOUND_FILE == "BEEP1")
                                {
                                    _wav3.Stream = Resources.Beep1;
                                    _wav3.PlayLooping();
                                    _IsSoundPlay_Beep1 = true;
                                }
                                else if (!_IsSoundPlay_Beep2 && clsTag.SOUND_FILE == "BEEP2")
                                {
                                    _wav4.Stream = Resources.Beep2;
                                    _wav4.PlayLooping();
                                    _IsSoundPlay_Beep2 = true;
                                }
                                else if (!_IsSoundPlay_Beep3 && clsTag.SOUND_FILE == "BEEP3")
                                {
                                    _wav5.Stream = Resources.Beep3;
                                    _wav5.PlayLooping();
                                    _IsSoundPlay_Beep3 = true;
                                }
                            }
                            else if (clsTag.CTRL.GetType() == typeof(CheckBox))
                            {
                                // The checkbox is checked when the bit matches ACT_STATUS being
                                // true; the off path below mirrors this.
                                if (clsTag.ACT_STATUS)
                                {
                                    ((CheckBox)clsTag.CTRL).Checked = true;
                                }
                                else
                                {
                                    ((CheckBox)clsTag.CTRL).Checked = false;
                                }
                            }
                            else if (Admin)
                            {
                                clsTag.CTRL.Visible = true;
                            }
                            else
                            {
                                // Outside admin mode the control is visible only when the bit
                                // state matches ACT_STATUS: bit on with ACT_STATUS true shows it,
                                // bit on with false hides it. An already visible control is just
                                // repainted.
                                if (clsTag.ACT_STATUS)
                                {
                                    if (!clsTag.CTRL.Visible)
                                        clsTag.CTRL.Visible = true;
                                    else
                                        clsTag.CTRL.Refresh();
                                }
                                else
                                {
                                    clsTag.CTRL.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            // Off path for image records, mirroring the on path with the polarity
                            // reversed.
                            if (clsTag.ANI_IMAGE != "")
                            {
                                // Records the end of active time once, after the on path set
                                // TREND_ONSET and the "E" sibling bit has dropped.
                                if (clsTag.TREND_ACTTIME && clsTag.TREND_ONSET &&
                                    !clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC))
                                {
                                    _TrendXml.SetOffActTime(clsTag.PLC_ADDR);
                                    clsTag.TREND_ONSET = false;
                                }

                                // With ACT_STATUS true, an off bit shows the plain image labelled
                                // OFF, gated by the negated "F" sibling; with false, it shows the
                                // "ANI_" image labelled ON.
                                if (clsTag.ACT_STATUS)
                                {
                                    msData = clsTag.ANI_IMAGE;
                                    if (clsTag.TAG_NAME != "")
                                    {
                                        msName = clsTag.TAG_NAME;
                                    }
                                    else
                                    {
                                        msName = clsTag.PLC_ADDR;
                                    }
                                    msName = msName + " (OFF)";
                                    msAddr = clsTag.PLC_ADDR;
                                    mbFormDisp = !clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "F", clsTag.EXTERNAL_PLC);
                                }
                                else
                                {
                                    msData = "ANI_" + clsTag.ANI_IMAGE;
                                    if (clsTag.TAG_NAME != "")
                                    {
                                        msName = clsTag.TAG_NAME;
                                    }
                                    else
                                    {
                                        msName = clsTag.PLC_ADDR;
                                    }
                                    msName = msName + " (ON)";
                                    msAddr = clsTag.PLC_ADDR;
                                    mbFormDisp = clsHMI.BitRead(clsTag.PLC_ADDR.Substring(0, clsTag.PLC_ADDR.Length - 1) + "E", clsTag.EXTERNAL_PLC);
                                }
                                
                                // A name change swaps the image, and the change is logged only if
                                // the gate allows it.
                                if (clsTag.CTRL_TEXT != msData)
                                {
                                    clsTag.CTRL_TEXT = msData;
                                    MonitorTag.SetPicImage(clsTag.CTRL, msData);                                    
                                    if (mbFormDisp)
                                        clsHMI._clsLogMess.Mess(0, msName, msAddr,
                                            PMSLogMessage.LogMessage.ActType.ACTION, false, false);
                                }
                                else
                                {
                                    clsTag.CTRL.Refresh();
                                }
                            }
                            else if (clsTag.SOUND_FILE != "")
                            {
                                // Stops the looping sound for this name only if it is flagged as
                                // playing, then clears the flag so the next on bit can start it
                                // again.
                                if (_IsSoundPlay_Ding && clsTag.SOUND_FILE == "DING")
                                {
                                    _wav1.Stop();
                                    _IsSoundPlay_Ding = false;
                                }
                                else if (_IsSoundPlay_Bell && clsTag.SOUND_FILE == "BELL")
                                {
                                    _wav2.Stop();
                                    _IsSoundPlay_Bell = false;
                                }
                                else if (_IsSoundPlay_Beep1 && clsTag.SOUND_FILE == "BEEP1")
                                {
                                    _wav3.Stop();
                                    _IsSoundPlay_Beep1 = false;
                                }
                                else if (_IsSoundPlay_Beep2 && clsTag.SOUND_FILE == "BEEP2")
                                {
                                    _wav4.Stop();
                                    _IsSoundPlay_Beep2 = false;
                                }
                                else if (_IsSoundPlay_Beep3 && clsTag.SOUND_FILE == "BEEP3")
                                {
                                    _wav5.Stop();
                                    _IsSoundPlay_Beep3 = false;
                                }
                            }
                            else if (clsTag.CTRL.GetType() == typeof(CheckBox))
                            {
                                // Inverted from the on path: with the bit off, the checkbox is
                                // checked when ACT_STATUS is false.
                                if (!clsTag.ACT_STATUS)
                                {
                                    ((CheckBox)clsTag.CTRL).Checked = true;
                                }
                                else
                                {
                                    ((CheckBox)clsTag.CTRL).Checked = false;
                                }
                            }
                            else if (Admin)
                            {
                                clsTag.CTRL.Visible = true;
                            }
                            else
                            {
                                // With the bit off, the control shows when ACT_STATUS is false and
                                // hides when it is true.
                                if (!clsTag.ACT_STATUS)
                                {
                                    if (!clsTag.CTRL.Visible)
                                        clsTag.CTRL.Visible = true;
                                    else
                                        clsTag.CTRL.Refresh();
                                }
                                else
                                {
                                    clsTag.CTRL.Visible = false;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // The record is only logged; the loop continues.
                    clsHMI._clsLogMess.Mess(msPlcAdd + " (VISIBLE TAG) 를 확인 하십시요!!!", true, true);
                }
            }
            // Ends the registration-check pass for ALIST_VISIBLE.
            mbFirstVisibleTag = false;
        }

        /// <summary>
        /// For each ALIST_TRIP bit, the routine logs rising and falling edges, blinks Label
        /// controls and swaps picture images, then refreshes visibility, the summary trip message
        /// and the EOCR indicator after every record.
        /// </summary>
        public void TripTag_Event()
        {
            bool mbData;
            // mbTrip, mbError, msTrip and msTripError start clear on each call and are only ever
            // set inside the loop, so once any record is active they stay set for the rest of the
            // call. msTrip and msTripError hold the latest active trip name seen so far.
            bool mbTrip = false;
            bool mbError = false;
            string msPlcAdd = "";
            string msData;
            string msTrip = "";
            string msTripError = "";
            foreach (clsMonCtrl clsTag in ALIST_TRIP)
            {
                try
                {
                    // Kept for the catch block's log message.
                    msPlcAdd = clsTag.CTRL.Name;
                    
                    if (clsHMI._clsENet == null) continue;
                    if (mbFirstTripTag)
                    {
                        if (!clsHMI._clsENet.RegAddrChk(clsTag.PLC_ADDR))
                        {
                            clsHMI._clsLogMess.Mess(msPlcAdd + " 의 테그 주소[" + clsTag.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true); 
                        }
                    }
                    else
                    {
                        mbData = clsHMI.BitRead(clsTag.PLC_ADDR, clsTag.EXTERNAL_PLC);
                        if (mbData)
                        {
                            // Rising edge: TRIP_STATUS ensures the occurrence is logged and
                            // TripMessage is sent once, not on every cycle.
                            if (!clsTag.TRIP_STATUS)
                            {
                                clsTag.TRIP_STATUS = true;
                                clsHMI._clsLogMess.Mess(0, clsTag.TRIP_NAME + " 이상발생",
                                    clsTag.PLC_ADDR, PMSLogMessage.LogMessage.ActType.ACTION, false);
                                clsHMI.TripMessage(clsTag.TRIP_NAME);
                            }
                            // Exact Label type only: TRIP_DISP flips on every call while the bit
                            // is on, so the label alternates between two fixed _COLOR entries and
                            // its configured off colors, one call each.
                            if (clsTag.CTRL.GetType() == typeof(Label))
                            {
                                if (!clsTag.TRIP_DISP)
                                {                                    
                                    clsTag.CTRL.BackColor = MonitorTag._COLOR[0x13];
                                    clsTag.CTRL.ForeColor = MonitorTag._COLOR[0x11];                                    
                                }
                                else
                                {
                                    // An off color of -1 means the direct Color field
                                    // (OFF_BACK_COLOR_1 or OFF_FORE_COLOR_1) is used; any other
                                    // value is an index into MonitorTag._COLOR.
                                    if (clsTag.OFF_BACK_COLOR == -1)
                                        clsTag.CTRL.BackColor = clsTag.OFF_BACK_COLOR_1;
                                    else
                                        clsTag.CTRL.BackColor = MonitorTag._COLOR[clsTag.OFF_BACK_COLOR];
                                    if (clsTag.OFF_FORE_COLOR == -1)
                                        clsTag.CTRL.ForeColor = clsTag.OFF_FORE_COLOR_1;
                                    else
                                        clsTag.CTRL.ForeColor = MonitorTag._COLOR[clsTag.OFF_FORE_COLOR];
                                }
                                clsTag.TRIP_DISP = !clsTag.TRIP_DISP;
                            }
                            else if (clsTag.CTRL.GetType() == typeof(PictureBox) ||
                                clsTag.CTRL.GetType() == typeof(PMSCtrl.MyPictureBox))
                            {
                                // Picture controls show the "TRIP_"-prefixed image; CTRL_TEXT
                                // makes the swap and its log happen once per change.
                                if (clsTag.ANI_IMAGE != "")
                                {
                                    msData = "TRIP_" + clsTag.ANI_IMAGE;
                                    if (clsTag.CTRL_TEXT != msData)
                                    {
                                        clsTag.CTRL_TEXT = msData;
                                        MonitorTag.SetPicImage(clsTag.CTRL, msData);
                                        clsHMI._clsLogMess.Mess(0, clsTag.TRIP_NAME + " (경보발생)", 
                                            clsTag.PLC_ADDR, PMSLogMessage.LogMessage.ActType.ACTION, false);
                                    }
                                }
                            }
                            // Marks that some trip is active in this call and remembers its name
                            // for the summary and EOCR label.
                            mbTrip = true;
                            msTrip = clsTag.TRIP_NAME;
                            mbError = true;
                            msTripError = msTrip;
                        }
                        else
                        {
                            // Falling edge, handled once through TRIP_STATUS: logged, then the
                            // label colors or the plain image are restored.
                            if (clsTag.TRIP_STATUS)
                            {
                                clsTag.TRIP_STATUS = false;
                                clsHMI._clsLogMess.Mess(0, clsTag.TRIP_NAME + " 이상해제", 
                                    clsTag.PLC_ADDR, PMSLogMessage.LogMessage.ActType.ACTION, false);

                                // The label is restored to its off colors here, whichever blink
                                // phase it was left in.
                                if (clsTag.CTRL.GetType() == typeof(Label))
                                {
                                    if (clsTag.OFF_BACK_COLOR == -1)
                                        clsTag.CTRL.BackColor = clsTag.OFF_BACK_COLOR_1;
                                    else
                                        clsTag.CTRL.BackColor =
                                            MonitorTag._COLOR[clsTag.OFF_BACK_COLOR];
                                    if (clsTag.OFF_FORE_COLOR == -1)
                                        clsTag.CTRL.ForeColor = clsTag.OFF_FORE_COLOR_1;
                                    else
                                        clsTag.CTRL.ForeColor =
                                            MonitorTag._COLOR[clsTag.OFF_FORE_COLOR];
                                }
                                else if (clsTag.CTRL.GetType() == typeof(PictureBox) ||
                                    clsTag.CTRL.GetType() == typeof(PMSCtrl.MyPictureBox))
                                {
                                    if (clsTag.ANI_IMAGE != "")
                                    {
                                        msData = clsTag.ANI_IMAGE;
                                        // The plain image is restored only when the name differs
                                        // from the stored one.
                                        if (clsTag.CTRL_TEXT != msData)
                                        {
                                            clsTag.CTRL_TEXT = msData;
                                            MonitorTag.SetPicImage(clsTag.CTRL, msData);
                                            clsHMI._clsLogMess.Mess(0, clsTag.TRIP_NAME + " (경보해제)", 
                                                clsTag.PLC_ADDR, PMSLogMessage.LogMessage.ActType.ACTION, false);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs on every call, including the first pass, because it sits outside the
                    // if/else. Controls whose Tag text lacks "VISIBLE" take their visibility from
                    // VISIBLE_STS, or are always shown in admin mode.
                    if (clsTag.CTRL.Tag.ToString().IndexOf("VISIBLE") < 0)
                    {
                        if (Admin)
                        {
                            clsTag.CTRL.Visible = true;
                        }
                        else if (clsTag.CTRL.Visible != clsTag.VISIBLE_STS)
                        {
                            clsTag.CTRL.Visible = clsTag.VISIBLE_STS;
                        }
                    }

                    // Checked after each record with the values gathered so far. Example: if the
                    // previous call ended with a trip, and this call's first record is off and a
                    // later one on, TripMessage_1 is sent an empty string and then the trip name
                    // within the same call.
                    if (mbTripChk != mbTrip)
                    {
                        mbTripChk = mbTrip;
                        if (!mbTripChk) msTrip = "";
                        clsHMI.TripMessage_1(msTrip);
                    }

                    // Evaluated after each record as well; after the last record the EOCR label
                    // and picture are shown only if any record in this call was active, and the
                    // label text is the latest active trip name.
                    if (_lblEOCR != null && _picEOCR != null)
                    {
                        _lblEOCR.Visible = _picEOCR.Visible = mbError;
                        if (mbError) _lblEOCR.Text = msTripError;
                    }
                }
                catch
                {
                    // The record is only logged; the loop continues.
                    clsHMI._clsLogMess.Mess(msPlcAdd + " (TRIP TAG) 를 확인 하십시요!!!", true, true);
                }
            }
            // Ends the registration-check pass for ALIST_TRIP.
            mbFirstTripTag = false;
        }
    }
}
