/*
 * Handles a click on a control by reading the control's tag string and then either writing PLC
 * bits directly or opening a popup window that matches what the tag describes. The tag is split on
 * ';' into keys, and each key is split on '@' into fields. The first field is normally a keyword
 * such as TOUTCH, INPUT_TAG, HIGHLOW_SET, CMD_WIN or CMD_TURN, and that keyword picks the branch;
 * the three AMeter control types skip the keywords and have their own block. Except for the
 * ten-key dialogs, no popup receives data through arguments from this method. Instead, each branch
 * clears and then fills a group of clsHMI fields (title, PLC number, addresses and flags), and
 * then shows a form obtained from its Instance() method. That form is placed at the cursor and
 * pulled back inside the area given by miScreenLeft, miScreenWidth, miScreenTop and
 * miScreenHeight.
 */
using System;

using System.Windows.Forms;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Dispatches one click on ctrl according to strTag and returns whether an action was
        /// taken. The result is true when a CMD_WIN or CMD_SELECT_WIN/CMD_DAMPER key opens its
        /// window, because those return at once. It is also true when a TOUTCH or GROUP_TOUTCH key
        /// on a control that is not a CheckBox performs SET, RESET or TOGGLE. In every other case
        /// the result is false, including checkbox writes, popups for the other keywords and the
        /// AMeter block. Keys are handled in tag order. A key that returns early stops the keys
        /// after it from running.
        /// </summary>
        private bool ToutchTag_Click(Control ctrl, string strTag, int iLeft, int iTop, int iHeight)
        {
            // Clears the current selection before any field is parsed or any window is opened, so
            // this runs even when the tag turns out to contain nothing usable.
            Toutchable_UnSelect();

            bool blnBitValue;

            // Starts false. Only the SET, RESET and TOGGLE cases of the non-checkbox TOUCH path
            // set it to true. Once set, it stays true for the keys that follow and is what the
            // final return reports.
            bool blnResult = false;
            // Holds one flag for the whole tag, not one per key. It is passed to every PLC write
            // and copied into the popup state, so that those writes go to the external PLC.
            bool blnExternal = false;
            string[] spData;
            string[] sp;
            string strAddr = "";
            bool tmpResult;
            Form frm = null;
            decimal tTMin, tTMax;
            frmTenKey frm1;
            string sExMin, sExMax;

            // Splits on ';' only, so each key keeps its '@'-separated fields together. For
            // example, "TOUTCH@Pump@DW10@SET;;INPUT_TAG@Speed" gives three entries, and the empty
            // middle one is skipped by the null-or-empty checks in both loops.
            spData = strTag.Split(';');
            strAddr = "";


            // Searches the whole upper-cased tag, not a single key, so one EXTERNAL_PLC anywhere
            // marks every key in the tag. Because the match is on a substring, a field that merely
            // contains this text also counts.
            if (strTag.ToUpper().IndexOf("EXTERNAL_PLC") >= 0)
            {
                blnExternal = true;
            }

            frm = null;


            // Compares exact runtime types, so a class derived from AMeter3, AMeter4 or AMeter5
            // would fall through to the keyword loop below. For these three types the whole tag is
            // read as meter fields, and no keyword is looked for.
            if (ctrl.GetType() == typeof(PMSCtrl.AMeter3) || ctrl.GetType() == typeof(PMSCtrl.AMeter4) ||
                ctrl.GetType() == typeof(PMSCtrl.AMeter5))
            {

                PMSIniFile.IniFile clsInifile = new PMSIniFile.IniFile();

                // The same frmAMeterSet instance is used by the AMETER_SET keyword branch further
                // down. Both branches fill the same _sAMeter fields before showing it.
                frm = frmAMeterSet.Instance();

                // Runs before any field is assigned. A field that the tag does not supply
                // therefore keeps whatever value this call leaves, rather than a value from an
                // earlier click.
                clsHMI.Clear_AMeterMem();

                foreach (string sCKey in spData)
                {
                    if (sCKey != null && sCKey != "")
                    {
                        // Field layout here has no keyword in front: 0 is the title, 1 is
                        // "plc/actual address", 2 is the set address, 3 is the low set address and
                        // 4 is the format. The AMETER_SET branch uses the same layout shifted up
                        // by one.
                        sp = sCKey.Split('@');

                        // The loop with a switch on the index means missing trailing fields are
                        // simply not assigned, and any fields after index 4 are ignored without an
                        // error.
                        for (int i = 0; i < sp.Length; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    // The title field is stored as the text returned by
                                    // GetXmlCultureText for it, not as the raw field.
                                    clsHMI._sAMeterTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                    break;

                                case 1:
                                    // An optional PLC number can come before a '/'. For example,
                                    // "2/D100" gives PLC number 2 and address "D100". A field with
                                    // no slash is stored as the address, and the PLC number is set
                                    // to 0.
                                    if (sp[i].Split('/').Length >= 2)
                                    {
                                        clsHMI._iAMeterPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                        clsHMI._sAMeterActAddr = sp[i].Split('/')[1].Trim();
                                    }
                                    else
                                    {
                                        clsHMI._iAMeterPlcNo = 0;
                                        clsHMI._sAMeterActAddr = sp[i].Trim();
                                    }
                                    break;

                                case 2:
                                    // "----" is the placeholder for an unused address and is
                                    // stored as an empty string. Any other value is stored
                                    // trimmed.
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterSetAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterSetAddr = sp[i].Trim();
                                    }
                                    break;

                                case 3:
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterLowSetAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterLowSetAddr = sp[i].Trim();
                                    }
                                    break;


                                case 4:
                                    // The format field is kept trimmed but is not checked here.
                                    clsHMI._sAMeterFormat = sp[i].Trim();

                                    break;
                            }
                        }


                        // Positioning and Show sit inside the key loop. A tag with several
                        // non-empty keys therefore places and shows the same form once per key,
                        // and the fields from the last key are the ones left in clsHMI.
                        frm.Left = Cursor.Position.X;
                        frm.Top = Cursor.Position.Y;


                        // Keeps the right edge on screen. For example, with miScreenLeft 0,
                        // miScreenWidth 1280, cursor X 1200 and a form width of 300, 1500 is
                        // greater than 1280, so Left becomes 980.
                        if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                        {
                            frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                        }


                        // The overflow test uses miScreenHeight minus 30, but the corrected
                        // position also subtracts clsHMI._iStatusBar_Height. For example, with
                        // height 1024, form height 200 and cursor Y 900, 1100 is greater than 994,
                        // so Top becomes 824 minus the status bar height.
                        if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                        {
                            frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                        }

                        // This check runs last, so when a form is taller than the available space
                        // its top edge is kept at miScreenTop, even if that pushes the bottom off
                        // screen.
                        if (frm.Top < miScreenTop)
                        {
                            frm.Top = miScreenTop;
                        }

                        // Show is modeless, so this method goes on and returns while the window
                        // stays open. Activate brings the form to the front even when it was
                        // already showing.
                        frm.Show();
                        frm.Activate();
                    }
                }

                // Returns here so the keyword loop never runs for meter controls. No statement in
                // this block sets blnResult, so the value is still false.
                return blnResult;
            }

            // Main dispatch for all other controls. Each non-empty key is matched against the
            // keyword in field 0. A key that matches nothing is ignored, and the next key is
            // tried.
            foreach (string sCKey in spData)
            {
                if (sCKey != null && sCKey != "")
                {
                    sp = sCKey.Split('@');


                    // The keyword is compared exactly after Trim and ToUpper. Field 1 is the label
                    // passed to the log, field 2 is the address, field 3 is the action, and for
                    // GROUP_TOUTCH, field 4 is the group name.
                    if (sp[0].Trim().ToUpper() == "TOUTCH" || sp[0].Trim().ToUpper() == "GROUP_TOUTCH")
                    {


                        // An empty address or the "----" placeholder makes this key do nothing.
                        // Field 2 must exist, because it is indexed without a length check.
                        if (sp[2] != "" && sp[2] != "----")
                        {



                            // A word-style address, where the second character is 'W', becomes a
                            // bit address by changing that character to 'X' and appending "B". For
                            // example, "DW10" becomes "DX10B". The field needs at least two
                            // characters for Substring(1, 1).
                            if (sp[2].Substring(1, 1) == "W")
                            {
                                strAddr = sp[2].Substring(0, 1) + "X" + sp[2].Substring(2, sp[2].Length - 2) + "B";
                            }
                            else
                            {

                                // Any other address may carry a "plc/" prefix, as in the meter
                                // fields. Only the part after the slash is kept in strAddr for the
                                // writes below.
                                if (sp[2].Split('/').Length >= 2)
                                {
                                    clsHMI.ToInt(sp[2].Split('/')[0].Trim());
                                    strAddr = sp[2].Split('/')[1].Trim();
                                }
                                else
                                {
                                    strAddr = sp[2].Trim();
                                }

                            }


                            // A CheckBox writes its own Checked state after the click instead of
                            // following the action in field 3, so SET, RESET and TOGGLE have no
                            // effect for checkboxes.
                            if (ctrl.GetType() == typeof(CheckBox))
                            {

                                // For GROUP_TOUTCH, the group in field 4 is handled by
                                // Group_RadioTag before this bit is written, and only when the box
                                // is being checked. Unchecking writes only this one bit.
                                if (((CheckBox)ctrl).Checked && sp[0].Trim().ToUpper() == "GROUP_TOUTCH")
                                {
                                    Group_RadioTag(sp[4].Trim());
                                }
                                // The checkbox write uses BitWrite with the boolean state. The
                                // button actions below use Write with 1 or 0.
                                clsHMI.BitWrite(strAddr, ((CheckBox)ctrl).Checked, blnExternal);

                                // EXTRA_PLC is tested on this key alone, unlike EXTERNAL_PLC. When
                                // it is present, the same value is also written through
                                // ExtraBitWrite after the normal write.
                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI.ExtraBitWrite(strAddr, ((CheckBox)ctrl).Checked);
                                }


                                // Every checkbox write is logged with the field 1 label and the
                                // bit address. An ON or OFF entry is chosen from the same Checked
                                // state that was just written.
                                if (((CheckBox)ctrl).Checked)
                                {
                                    clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_ON, false);
                                }
                                else
                                {
                                    clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_OFF, false);
                                }


                            }
                            else
                            {
                                // Field 3 must exist here. Its trimmed, upper-cased value selects
                                // the action. An unknown action writes nothing, logs nothing and
                                // leaves blnResult unchanged.
                                switch (sp[3].Trim().ToUpper())
                                {
                                    case "SET":
                                        // SET writes 1 to the bit, mirrors it to the extra PLC
                                        // when the key asks for that, logs ON, and marks the click
                                        // as handled.
                                        clsHMI.Write(strAddr, 1, blnExternal);
                                        if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                        {
                                            clsHMI.ExtraWrite(strAddr, 1);
                                        }
                                        clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_ON, false);
                                        blnResult = true;

                                        break;

                                    case "RESET":
                                        // RESET has the same order of steps as SET but writes 0
                                        // and logs OFF.
                                        clsHMI.Write(strAddr, 0, blnExternal);
                                        if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                        {
                                            clsHMI.ExtraWrite(strAddr, 0);
                                        }
                                        clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_OFF, false);
                                        blnResult = true;

                                        break;

                                    case "TOGGLE":

                                        // TOGGLE reads the current bit from the same PLC that it
                                        // then writes, and writes the opposite value. The read and
                                        // the write are two separate calls.
                                        blnBitValue = clsHMI.BitRead(strAddr, blnExternal);

                                        if (blnBitValue)
                                        {
                                            // The bit was on, so it is switched off. The group is
                                            // not touched on this path.
                                            clsHMI.Write(strAddr, 0, blnExternal);
                                            if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                            {
                                                clsHMI.ExtraWrite(strAddr, 0);
                                            }
                                            clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_OFF, false);
                                        }
                                        else
                                        {

                                            // Only turning a bit on clears the rest of its group
                                            // first, which matches the checked-state rule in the
                                            // checkbox path above.
                                            if (sp[0].Trim().ToUpper() == "GROUP_TOUTCH")
                                            {
                                                Group_RadioTag(sp[4].Trim());
                                            }
                                            clsHMI.Write(strAddr, 1, blnExternal);
                                            if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                            {
                                                clsHMI.ExtraWrite(strAddr, 1);
                                            }
                                            clsHMI._clsLogMess.Mess(0, sp[1], strAddr, PMSLogMessage.LogMessage.ActType.SET08_CONTACT_ON, false);
                                        }
                                        // Set for both toggle directions. The loop still goes on
                                        // to any keys after this one.
                                        blnResult = true;

                                        break;

                                }
                            }

                        }


                    }
                    else if (sp[0].ToUpper().IndexOf("HIGHLOW_SET") >= 0)
                    {

                        // The keyword is matched by substring, so extra text around HIGHLOW_SET
                        // still selects this branch. The fields start at index 1: 1 is the title,
                        // 2 is "plc/actual address", 3 is the high address, 4 is the low address
                        // and 5 is the format.
                        PMSIniFile.IniFile clsInifile = new PMSIniFile.IniFile();

                        // Uses the same Clear_AMeterMem and _sAMeter fields as the meter popups,
                        // but stores the limits in _sAMeterHighAddr and _sAMeterLowAddr instead of
                        // the set addresses.
                        clsHMI.Clear_AMeterMem();

                        frm = frmHighLowSet.Instance();



                        // Starts at 1 so that the keyword in field 0 is never stored as a value.
                        for (int i = 1; i < sp.Length; i++)
                        {


                            switch (i)
                            {
                                case 1:
                                    // The title is stored as the text returned by
                                    // GetXmlCultureText for field 1, as in the other popups.
                                    clsHMI._sAMeterTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                    break;

                                case 2:
                                    // The same "plc/address" split as in the meter block. For
                                    // example, "1/D200" gives PLC number 1 and address "D200".
                                    if (sp[i].Split('/').Length >= 2)
                                    {
                                        clsHMI._iAMeterPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                        clsHMI._sAMeterActAddr = sp[i].Split('/')[1].Trim();
                                    }
                                    else
                                    {
                                        clsHMI._iAMeterPlcNo = 0;
                                        clsHMI._sAMeterActAddr = sp[i].Trim();
                                    }
                                    break;

                                case 3:
                                    // The high address becomes empty when it is the "----"
                                    // placeholder.
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterHighAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterHighAddr = sp[i].Trim();
                                    }
                                    break;

                                case 4:

                                    // The low address is handled the same way as the high address.
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterLowAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterLowAddr = sp[i].Trim();
                                    }

                                    break;


                                case 5:
                                    clsHMI._sAMeterFormat = sp[i].Trim();

                                    break;
                            }



                        }


                        // This branch does not return. After the window is shown, the loop goes on
                        // to the next key, which could open another window.
                        frm.Left = Cursor.Position.X;
                        frm.Top = Cursor.Position.Y;


                        if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                        {
                            frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                        }


                        if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                        {
                            frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                        }

                        if (frm.Top < miScreenTop)
                        {
                            frm.Top = miScreenTop;
                        }


                        frm.Show();
                        frm.Activate();


                    }
                    else if (sp[0].ToUpper().IndexOf("AMETER_SET") >= 0)
                    {
                        // The same popup and the same field meanings as the meter-control block,
                        // shifted by one because field 0 holds the keyword here. The keyword is
                        // matched as a substring.
                        PMSIniFile.IniFile clsInifile = new PMSIniFile.IniFile();

                        frm = frmAMeterSet.Instance();

                        clsHMI.Clear_AMeterMem();

                        // Fields 1 to 5 map to title, "plc/actual address", set address, low set
                        // address and format. Anything past index 5 is ignored.
                        for (int i = 1; i < sp.Length; i++)
                        {

                            switch (i)
                            {
                                case 1:
                                    clsHMI._sAMeterTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                    break;

                                case 2:
                                    // A field with no slash sets the PLC number to 0 and keeps the
                                    // whole trimmed field as the actual-value address.
                                    if (sp[i].Split('/').Length >= 2)
                                    {
                                        clsHMI._iAMeterPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                        clsHMI._sAMeterActAddr = sp[i].Split('/')[1].Trim();
                                    }
                                    else
                                    {
                                        clsHMI._iAMeterPlcNo = 0;
                                        clsHMI._sAMeterActAddr = sp[i].Trim();
                                    }


                                    break;


                                case 3:
                                    // The set address is stored empty for "----".
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterSetAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterSetAddr = sp[i].Trim();
                                    }

                                    break;

                                case 4:
                                    // The low set address follows the same placeholder rule.
                                    if (sp[i].Trim() == "----")
                                    {
                                        clsHMI._sAMeterLowSetAddr = "";
                                    }
                                    else
                                    {
                                        clsHMI._sAMeterLowSetAddr = sp[i].Trim();
                                    }

                                    break;



                                case 5:
                                    clsHMI._sAMeterFormat = sp[i].Trim();

                                    break;
                            }
                        }


                        // The window is placed at the cursor and then pulled back on screen, using
                        // the same three clamps as every other popup in this method.
                        frm.Left = Cursor.Position.X;
                        frm.Top = Cursor.Position.Y;


                        if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                        {
                            frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                        }


                        if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                        {
                            frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                        }

                        if (frm.Top < miScreenTop)
                        {
                            frm.Top = miScreenTop;
                        }

                        frm.Show();
                        frm.Activate();
                    }
                    else if (sp[0].ToUpper().IndexOf("MAXMIN_SET") >= 0)
                    {

                        // When clsHMI._blnAMeterSet is false, a MAXMIN_SET key is skipped without
                        // any message, and no fields are cleared.
                        if (clsHMI._blnAMeterSet)
                        {


                            PMSIniFile.IniFile clsInifile = new PMSIniFile.IniFile();

                            // Shares Clear_AMeterMem and the _sAMeter fields with the set-point
                            // popups, although it uses a different form.
                            frm = frmMaxMin.Instance();

                            clsHMI.Clear_AMeterMem();

                            // Only fields 1 and 2, the title and "plc/actual address", are read
                            // here. Any further fields in the key are ignored.
                            for (int i = 1; i < sp.Length; i++)
                            {

                                switch (i)
                                {
                                    case 1:
                                        clsHMI._sAMeterTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                        break;

                                    case 2:
                                        if (sp[i].Split('/').Length >= 2)
                                        {
                                            clsHMI._iAMeterPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                            clsHMI._sAMeterActAddr = sp[i].Split('/')[1].Trim();
                                        }
                                        else
                                        {
                                            clsHMI._iAMeterPlcNo = 0;
                                            clsHMI._sAMeterActAddr = sp[i].Trim();
                                        }
                                        break;
                                }
                            }


                            // This placement is only reached when the flag above is true, so a
                            // skipped key never moves or shows frmMaxMin.
                            frm.Left = Cursor.Position.X;
                            frm.Top = Cursor.Position.Y;


                            if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                            {
                                frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                            }


                            if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                            {
                                frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                            }

                            if (frm.Top < miScreenTop)
                            {
                                frm.Top = miScreenTop;
                            }

                            frm.Show();
                            frm.Activate();

                        }
                    }

                    else if (sp[0].Trim().ToUpper() == "INPUT_TEMPTAG")
                    {

                        // A fixed range of -50 to 350 is used instead of limits taken from the
                        // tag.
                        tTMin = -50;
                        tTMax = 350;


                        // A positive TempRatio scales the second pair of limits. For example, a
                        // ratio of 10 gives "-500" and "3500", while the first pair stays "-50"
                        // and "350". A zero or negative ratio passes the unscaled values twice.
                        if (this.TempRatio > 0)
                        {
                            // The constructor receives field 1 as its first argument, then the two
                            // unscaled limits, then the two scaled limits, all as strings.
                            frm1 = new frmTenKey(sp[1].Trim(), tTMin.ToString(), tTMax.ToString(), (tTMin * this.TempRatio).ToString(), (tTMax * this.TempRatio).ToString());
                        }
                        else
                        {
                            frm1 = new frmTenKey(sp[1].Trim(), tTMin.ToString(), tTMax.ToString(), tTMin.ToString(), tTMax.ToString());
                        }

                        // The PLC routing flags are set after construction and before ShowDialog,
                        // so the dialog has them before it opens.
                        frm1.mbExternalPLC = blnExternal;
                        // EXTRA_PLC is checked on this key only. The flag is set explicitly either
                        // way.
                        if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                        {
                            frm1.mbExtraPLC = true;
                        }
                        else
                        {
                            frm1.mbExtraPLC = false;
                        }


                        // Ten-key dialogs are positioned with the same cursor-based clamps as the
                        // other popups.
                        frm1.Left = Cursor.Position.X;
                        frm1.Top = Cursor.Position.Y;


                        if ((frm1.Left + frm1.Width) > (miScreenLeft + miScreenWidth))
                        {
                            frm1.Left = (miScreenLeft + miScreenWidth) - frm1.Width;
                        }


                        if ((frm1.Top + frm1.Height) > (miScreenHeight - 30))
                        {
                            frm1.Top = (miScreenHeight - frm1.Height) - clsHMI._iStatusBar_Height;
                        }

                        if (frm1.Top < miScreenTop)
                        {
                            frm1.Top = miScreenTop;
                        }

                        // ShowDialog blocks until the keypad closes. Because a new frmTenKey is
                        // built for every click, it is disposed right after the dialog returns.
                        frm1.ShowDialog();
                        frm1.Dispose();
                    }
                    else if (sp[0].Trim().ToUpper() == "INPUT_TAG")
                    {

                        // The field count picks the constructor. Exactly 6 fields give the
                        // five-argument form, exactly 3 give the two-argument form, and any other
                        // count uses only field 1, which must exist.
                        if (sp.Length == 6)
                        {

                            // Stays 1 when the control text has no decimal point, so values read
                            // from the PLC pass through unchanged.
                            decimal tMultiFactor = 1;

                            // The exponent is the number of digits after the first '.' in the
                            // control's text. For "12.34" that is 5 - 2 - 1 = 2, and clsHMI.MyPow
                            // is called with base 10 and exponent 2.
                            if (ctrl.Text.IndexOf(".") >= 0)
                            {
                                tMultiFactor = clsHMI.MyPow(10, ctrl.Text.Length - ctrl.Text.IndexOf(".") - 1);
                            }


                            string sExValue = sp[2].Trim();
                            string sAddr1 = sp[3].Trim();
                            sExMin = sp[4].Trim();
                            sExMax = sp[5].Trim();

                            // Any of the four fields that starts with "DW" (case-sensitive, and
                            // longer than two characters) is replaced by the word at that address
                            // multiplied by the factor. Other text is passed on unchanged.
                            if (sExValue.Length > 2 && sExValue.Substring(0, 2) == "DW")
                            {
                                // The current value and the second field use the default decimal
                                // format, so a fraction produced by the factor is kept.
                                sExValue = ((decimal)clsHMI.WordRead(sExValue) * tMultiFactor).ToString();
                            }

                            if (sAddr1.Length > 2 && sAddr1.Substring(0, 2) == "DW")
                            {
                                sAddr1 = ((decimal)clsHMI.WordRead(sAddr1) * tMultiFactor).ToString();
                            }

                            if (sExMin.Length > 2 && sExMin.Substring(0, 2) == "DW")
                            {
                                // The limits are formatted with "#0", which rounds to a whole
                                // number. For example, a word of 5 with a factor of 0.5 would give
                                // "3".
                                sExMin = ((decimal)clsHMI.WordRead(sExMin) * tMultiFactor).ToString("#0");
                            }

                            if (sExMax.Length > 2 && sExMax.Substring(0, 2) == "DW")
                            {
                                sExMax = ((decimal)clsHMI.WordRead(sExMax) * tMultiFactor).ToString("#0");
                            }

                            // Field 1 stays as the label. The other four arguments are either
                            // literal text from the tag or the scaled values from the PLC.
                            frm1 = new frmTenKey(sp[1].Trim(), sExValue, sAddr1, sExMin, sExMax);

                        }
                        else if (sp.Length == 3)
                        {
                            // For a three-field key, the second argument is field 2 as written,
                            // and no PLC read takes place.
                            frm1 = new frmTenKey(sp[1].Trim(), sp[2].Trim());
                        }
                        else
                        {
                            // Any other field count uses only field 1, so fields 2 and later are
                            // ignored.
                            frm1 = new frmTenKey(sp[1].Trim());
                        }

                        // The keypad receives the same routing flags as the temperature keypad
                        // above.
                        frm1.mbExternalPLC = blnExternal;

                        if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                        {
                            frm1.mbExtraPLC = true;
                        }
                        else
                        {
                            frm1.mbExtraPLC = false;
                        }


                        frm1.Left = Cursor.Position.X;
                        frm1.Top = Cursor.Position.Y;

                        if ((frm1.Left + frm1.Width) > (miScreenLeft + miScreenWidth))
                        {
                            frm1.Left = (miScreenLeft + miScreenWidth) - frm1.Width;
                        }


                        if ((frm1.Top + frm1.Height) > (miScreenHeight - 30))
                        {
                            frm1.Top = (miScreenHeight - frm1.Height) - clsHMI._iStatusBar_Height;
                        }

                        if (frm1.Top < miScreenTop)
                        {
                            frm1.Top = miScreenTop;
                        }

                        // As with the temperature input, the keypad is modal and is disposed here
                        // once the dialog returns.
                        frm1.ShowDialog();
                        frm1.Dispose();
                    }
                    else
                    {

                        // For CMD_WIN, field 1 names the window kind, and the tests below run in a
                        // fixed order. A kind not named in any earlier test drops into the final
                        // branch, which opens frmM_A_OnOff. A CMD_WIN key therefore always opens a
                        // window and returns true.
                        if (sp[0].Trim().ToUpper() == "CMD_WIN")
                        {

                            // TURNHEAD is matched exactly on field 1. Fields 2 to 23 then carry
                            // the auto address, the off address, three G and three S on-addresses,
                            // their six status addresses, the FW and RW set addresses, and six
                            // display texts.
                            if (sp[1].Trim().ToUpper() == "TURNHEAD")
                            {

                                frm = frmTurnHead.Instance();

                                // Runs before the external and extra flags are set and before any
                                // field is parsed, so these assignments are not undone by the
                                // clear.
                                clsHMI.Clear_TurnHeadMem();

                                clsHMI._bTurnHeadExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bTurnHeadExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bTurnHeadExtraPLC = false;
                                }



                                // Fields are read up to whatever length the key has. A short key
                                // leaves the later addresses at their cleared values.
                                for (int i = 2; i < sp.Length; i++)
                                {
                                    switch (i)
                                    {
                                        case 2:

                                            // A blank field or "----" means there is no auto
                                            // address, and the PLC number is set to 0.
                                            if (sp[2].Trim() == "----" || sp[2].Trim() == "")
                                            {
                                                clsHMI._iTurnHeadPlcNo = 0;
                                                clsHMI._sTurnHeadAutoAddr = "";
                                            }
                                            else
                                            {
                                                // For example, "3/M100" gives PLC number 3 and auto
                                                // address "M100".
                                                if (sp[2].Split('/').Length >= 2)
                                                {
                                                    clsHMI._iTurnHeadPlcNo = clsHMI.ToInt(sp[2].Split('/')[0].Trim());
                                                    clsHMI._sTurnHeadAutoAddr = sp[2].Split('/')[1].Trim();
                                                }
                                                else
                                                {
                                                    clsHMI._iTurnHeadPlcNo = 0;
                                                    clsHMI._sTurnHeadAutoAddr = sp[2].Trim();
                                                }
                                            }

                                            break;


                                        case 3:
                                            // The off address in field 3 uses the "----" rule for
                                            // unused addresses.
                                            if (sp[3].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadOffAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadOffAddr = sp[3].Trim();
                                            }
                                            break;


                                        case 4:
                                            // Fields 4 to 6 are the G1 to G3 on-addresses, and
                                            // fields 7 to 9 are the S1 to S3 on-addresses.
                                            if (sp[4].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG1OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG1OnAddr = sp[4].Trim();
                                            }
                                            break;

                                        case 5:
                                            if (sp[5].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG2OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG2OnAddr = sp[5].Trim();
                                            }
                                            break;


                                        case 6:

                                            if (sp[6].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG3OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG3OnAddr = sp[6].Trim();
                                            }
                                            break;

                                        case 7:

                                            if (sp[7].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS1OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS1OnAddr = sp[7].Trim();
                                            }
                                            break;

                                        case 8:

                                            if (sp[8].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS2OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS2OnAddr = sp[8].Trim();
                                            }
                                            break;


                                        case 9:

                                            if (sp[9].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS3OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS3OnAddr = sp[9].Trim();
                                            }
                                            break;



                                        case 10:
                                            // Fields 10 to 15 are the status addresses, in the
                                            // same G1, G2, G3, S1, S2, S3 order as the
                                            // on-addresses.
                                            if (sp[10].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG1StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG1StatusAddr = sp[10].Trim();
                                            }
                                            break;

                                        case 11:
                                            if (sp[11].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG2StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG2StatusAddr = sp[11].Trim();
                                            }
                                            break;


                                        case 12:

                                            if (sp[12].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadG3StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadG3StatusAddr = sp[12].Trim();
                                            }
                                            break;

                                        case 13:

                                            if (sp[13].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS1StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS1StatusAddr = sp[13].Trim();
                                            }
                                            break;

                                        case 14:

                                            if (sp[14].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS2StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS2StatusAddr = sp[14].Trim();
                                            }
                                            break;


                                        case 15:

                                            if (sp[15].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadS3StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadS3StatusAddr = sp[15].Trim();
                                            }
                                            break;


                                        case 16:
                                            // Fields 16 and 17 are the FW and RW set addresses.
                                            if (sp[16].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadFWSetAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadFWSetAddr = sp[16].Trim();
                                            }

                                            break;

                                        case 17:
                                            if (sp[17].Trim() == "----")
                                            {
                                                clsHMI._sTurnHeadRWSetAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnHeadRWSetAddr = sp[17].Trim();
                                            }


                                            break;

                                        case 18:
                                            // Fields 18 to 23 hold the display texts, in the order
                                            // G1, G2, G3, S1, S2, S3. Each is trimmed but, unlike
                                            // the title fields, is not passed through
                                            // GetXmlCultureText.
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadG1Text = sp[i].Trim();
                                            }
                                            break;

                                        case 19:
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadG2Text = sp[i].Trim();
                                            }
                                            break;

                                        case 20:
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadG3Text = sp[i].Trim();
                                            }
                                            break;

                                        case 21:
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadS1Text = sp[i].Trim();
                                            }
                                            break;

                                        case 22:
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadS2Text = sp[i].Trim();
                                            }
                                            break;


                                        case 23:
                                            if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                            {
                                                clsHMI._sTurnHeadS3Text = sp[i].Trim();
                                            }
                                            break;




                                    }
                                }


                                // The turn-head window is placed at the cursor with the usual
                                // clamps, then shown and activated.
                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();
                            }


                            else if (sp[1].Trim().ToUpper() == "TURNGATE")
                            {

                                // The form is not chosen yet, because how many gates the key
                                // describes is only known once all fields have been read.
                                clsHMI.Clear_TurnGateMem();

                                clsHMI._bTurnGateExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bTurnGateExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bTurnGateExtraPLC = false;
                                }


                                for (int i = 2; i < sp.Length; i++)
                                {
                                    switch (i)
                                    {
                                        case 2:
                                            // Field 2 is the title here, not field 1, because
                                            // field 1 holds the TURNGATE kind.
                                            clsHMI._sTurnGateTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[2]);
                                            break;


                                        case 3:

                                            // A key that reaches field 3 counts as at least one
                                            // gate. The later cases raise this count.
                                            clsHMI._iTurnGateTwo = 1;

                                            // The first gate's auto address can carry a "plc/"
                                            // prefix, and only this one sets _iTurnGatePlcNo.
                                            if (sp[3].Split('/').Length >= 2)
                                            {
                                                clsHMI._iTurnGatePlcNo = clsHMI.ToInt(sp[3].Split('/')[0].Trim());
                                                clsHMI._sTurnGateAutoAddr = sp[3].Split('/')[1].Trim();
                                            }
                                            else
                                            {
                                                clsHMI._iTurnGatePlcNo = 0;
                                                clsHMI._sTurnGateAutoAddr = sp[3].Trim();
                                            }

                                            break;

                                        case 4:
                                            if (sp[4].Trim() == "----")
                                            {
                                                clsHMI._sTurnGateOnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGateOnAddr = sp[4].Trim();
                                            }
                                            break;

                                        case 5:

                                            if (sp[5].Trim() == "----")
                                            {
                                                clsHMI._sTurnGateStatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGateStatusAddr = sp[5].Trim();
                                            }
                                            break;

                                        case 6:

                                            // The gate count becomes 2 only when the key is long
                                            // enough for the second gate's auto, on and status
                                            // fields (indices 6 to 8) to all exist.
                                            if (sp.Length >= 9)
                                            {
                                                clsHMI._iTurnGateTwo = 2;

                                                if (sp[6].Trim() == "----")
                                                {
                                                    clsHMI._sTurnGate2AutoAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sTurnGate2AutoAddr = sp[6].Trim();
                                                }
                                            }
                                            break;

                                        case 7:

                                            if (sp[7].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate2OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate2OnAddr = sp[7].Trim();
                                            }
                                            break;

                                        case 8:

                                            if (sp[8].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate2StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate2StatusAddr = sp[8].Trim();
                                            }
                                            break;
                                        case 9:
                                            // The third gate counts when indices 9 to 11 all
                                            // exist, which means at least 12 fields.
                                            if (sp.Length >= 12)
                                            {
                                                clsHMI._iTurnGateTwo = 3;

                                                if (sp[9].Trim() == "----")
                                                {
                                                    clsHMI._sTurnGate3AutoAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sTurnGate3AutoAddr = sp[9].Trim();
                                                }
                                            }
                                            break;

                                        case 10:

                                            if (sp[10].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate3OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate3OnAddr = sp[10].Trim();
                                            }
                                            break;

                                        case 11:

                                            if (sp[11].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate3StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate3StatusAddr = sp[11].Trim();
                                            }
                                            break;

                                        case 12:
                                            // The fourth gate needs indices 12 to 14, which means
                                            // at least 15 fields. Fields beyond index 14 are
                                            // ignored.
                                            if (sp.Length >= 15)
                                            {
                                                clsHMI._iTurnGateTwo = 4;

                                                if (sp[12].Trim() == "----")
                                                {
                                                    clsHMI._sTurnGate4AutoAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sTurnGate4AutoAddr = sp[12].Trim();
                                                }
                                            }
                                            break;

                                        case 13:

                                            if (sp[13].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate4OnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate4OnAddr = sp[13].Trim();
                                            }
                                            break;

                                        case 14:

                                            if (sp[14].Trim() == "----")
                                            {
                                                clsHMI._sTurnGate4StatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sTurnGate4StatusAddr = sp[14].Trim();
                                            }
                                            break;
                                     
                                     }
                                }

                                // The gate count picks the form. For example, a key with 12 fields
                                // raises the count through 1, 2 and 3, so frmTurnGate3 is used.
                                if (clsHMI._iTurnGateTwo == 4)
                                {
                                    frm = frmTurnGate4.Instance();

                                }
                                else if (clsHMI._iTurnGateTwo == 3)
                                {
                                    frm = frmTurnGate3.Instance();

                                }
                                else if (clsHMI._iTurnGateTwo == 2)
                                {
                                    // Two gates and the one-gate else branch both use frmTurnGate,
                                    // so that form has to handle both counts.
                                    frm = frmTurnGate.Instance();

                                }
                                else
                                {
                                    frm = frmTurnGate.Instance();
                                }

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();
                            }
                            else if (sp[1].Trim().ToUpper() == "MIXER" || sp[1].Trim().ToUpper() == "믹서")
                            {
                                // Accepts either of two field-1 labels for the mixer window. The
                                // window title comes from a fixed key, not from the tag.
                                frm = frmMixOnOff.Instance();

                                clsHMI.Clear_MixOnOffMem();




                                // GetXmlCultureText is called with the fixed key "MIXER", so
                                // whichever label the tag uses, the title is the same.
                                clsHMI._sMixTitle = PMSCurture.CurtureXml.GetXmlCultureText("MIXER");

                                // When field 3 is a word address, the three bit addresses come
                                // from it. For example, "DW30" gives "DX30B" for on, "DX30C" for
                                // off and "DX30D" for status, while the key address is field 2 as
                                // written.
                                if (sp[3].Substring(1, 1) == "W")
                                {
                                    strAddr = sp[3].Substring(0, 1) + "X" + sp[3].Substring(2, sp[3].Length - 2);
                                    clsHMI._iMOnOffPlcNo = 0;
                                    clsHMI._sMixKeyAddr = sp[2].Trim();

                                    clsHMI._sMixOnAddr = strAddr + "B";
                                    clsHMI._sMixOffAddr = strAddr + "C";
                                    clsHMI._sMixStatusAddr = strAddr + "D";
                                }
                                else
                                {


                                    // Otherwise, the fields are read one by one: 2 is "plc/key
                                    // address", then 3, 4 and 5 are the on, off and status
                                    // addresses with the "----" rule.
                                    for (int i = 2; i < sp.Length; i++)
                                    {
                                        switch (i)
                                        {
                                            case 2:
                                                if (sp[2].Split('/').Length >= 2)
                                                {
                                                    clsHMI._iMixPlcNo = clsHMI.ToInt(sp[2].Split('/')[0].Trim());
                                                    clsHMI._sMixKeyAddr = sp[2].Split('/')[1].Trim();
                                                }
                                                else
                                                {
                                                    clsHMI._iMixPlcNo = 0;
                                                    clsHMI._sMixKeyAddr = sp[2].Trim();
                                                }

                                                break;

                                            case 3:
                                                if (sp[3].Trim() == "----")
                                                {
                                                    clsHMI._sMixOnAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sMixOnAddr = sp[3].Trim();
                                                }
                                                break;

                                            case 4:
                                                if (sp[4].Trim() == "----")
                                                {
                                                    clsHMI._sMixOffAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sMixOffAddr = sp[4].Trim();
                                                }
                                                break;

                                            case 5:
                                                if (sp[5].Trim() == "----")
                                                {
                                                    clsHMI._sMixStatusAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sMixStatusAddr = sp[5].Trim();
                                                }
                                                break;



                                        }
                                    }
                                }

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();
                            }
                            else if (sp[1].ToUpper().IndexOf("DAMPER") >= 0)
                            {
                                // Selected when field 1 contains DAMPER in any letter case. Field
                                // 1 is also used below as the title and as the source of the
                                // batcher flag.
                                frm = frmDamper.Instance();

                                clsHMI.Clear_DamperMem();

                                clsHMI._bDamperExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bDamperExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bDamperExtraPLC = false;
                                }


                                for (int i = 1; i < sp.Length; i++)
                                {

                                    switch (i)
                                    {
                                        case 1:
                                            clsHMI._sDamperTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[1]);

                                            // A field 1 that contains DAMPER_1 sets the batcher
                                            // flag. Any other damper name clears it.
                                            if (sp[1].ToUpper().IndexOf("DAMPER_1") >= 0)
                                            {
                                                clsHMI._bDamperBatcher = true;
                                            }
                                            else
                                            {
                                                clsHMI._bDamperBatcher = false;
                                            }
                                            break;

                                        case 2:
                                            // With "----" as the auto address, both the address
                                            // and the PLC number are cleared. Otherwise the usual
                                            // "plc/address" split applies.
                                            if (sp[2].Trim() == "----")
                                            {
                                                clsHMI._iDamperPlcNo = 0;
                                                clsHMI._sDamperAutoAddr = "";
                                            }
                                            else
                                            {
                                                if (sp[2].Split('/').Length >= 2)
                                                {
                                                    clsHMI._iDamperPlcNo = clsHMI.ToInt(sp[2].Split('/')[0].Trim());
                                                    clsHMI._sDamperAutoAddr = sp[2].Split('/')[1].Trim();
                                                }
                                                else
                                                {
                                                    clsHMI._iDamperPlcNo = 0;
                                                    clsHMI._sDamperAutoAddr = sp[2].Trim();
                                                }
                                            }
                                            break;



                                        case 3:
                                            // Fields 3 to 6 are the bin and silo command addresses
                                            // followed by their status addresses, and each follows
                                            // the "----" rule.
                                            if (sp[3].Trim() == "----")
                                            {
                                                clsHMI._sDamperBinAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sDamperBinAddr = sp[3].Trim();
                                            }
                                            break;

                                        case 4:
                                            if (sp[4].Trim() == "----")
                                            {
                                                clsHMI._sDamperSiloAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sDamperSiloAddr = sp[4].Trim();
                                            }
                                            break;


                                        case 5:
                                            if (sp[5].Trim() == "----")
                                            {
                                                clsHMI._sDamperBinStatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sDamperBinStatusAddr = sp[5].Trim();
                                            }
                                            break;

                                        case 6:
                                            if (sp[6].Trim() == "----")
                                            {
                                                clsHMI._sDamperSiloStatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sDamperSiloStatusAddr = sp[6].Trim();
                                            }
                                            break;


                                        case 7:
                                            // Field 7 is the damper type, read as an integer
                                            // through clsHMI.ToInt. The placeholder gives type 0.
                                            if (sp[7].Trim() == "----" || sp[7].Trim() == null)
                                            {
                                                clsHMI._iDamperType = 0;
                                            }
                                            else
                                            {
                                                clsHMI._iDamperType = clsHMI.ToInt(sp[7].Trim());
                                            }

                                            break;
                                    }
                                }

                                // Marks this as the damper variant opened through CMD_WIN. The
                                // CMD_SELECT_WIN/CMD_DAMPER branch sets the same flag to true.
                                clsHMI._bSelectWin = false;

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();

                            }
                            else if (sp[2].Trim().ToUpper() == "FR" || sp[2].Trim().ToUpper() == "FR1")
                            {
                                // Chosen by the value of field 2 rather than field 1, and only
                                // when field 1 matched none of the kinds tested before it.
                                frm = frmFwRv.Instance();

                                clsHMI.Clear_FwRvMem();

                                clsHMI._bFwRvExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bFwRvExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bFwRvExtraPLC = false;
                                }

                                // The length test comes first, so field 3 is read only when it
                                // exists. A word address then gives all six bits, A to F, in the
                                // order auto, forward, reverse, stop, forward status and reverse
                                // status.
                                if (sp.Length >= 4 && sp[3].Substring(1, 1) == "W")
                                {
                                    // For example, "DW40" becomes "DX40", and the six addresses
                                    // become "DX40A" through "DX40F".
                                    strAddr = sp[3].Substring(0, 1) + "X" + sp[3].Substring(2, sp[3].Length - 2);
                                    clsHMI._sFwRvTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[1]);

                                    // FR1 sets _bFwRvUpStatus and FR clears it. This rule is
                                    // repeated in the field loop below.
                                    if ((sp[2].Trim().ToUpper() == "FR1"))
                                    {
                                        clsHMI._bFwRvUpStatus = true;
                                    }
                                    else
                                    {
                                        clsHMI._bFwRvUpStatus = false;
                                    }


                                    clsHMI._iFwRvPlcNo = 0;
                                    clsHMI._sFwRvAutoAddr = strAddr + "A";
                                    clsHMI._sFwRvFwAddr = strAddr + "B";
                                    clsHMI._sFwRvRvAddr = strAddr + "C";
                                    clsHMI._sFwRvStopAddr = strAddr + "D";
                                    clsHMI._sFwRvFwStatusAddr = strAddr + "E";
                                    clsHMI._sFwRvRvStatusAddr = strAddr + "F";
                                }


                                else
                                {

                                    // Without a word address, field 3 is "plc/auto address" and
                                    // fields 4 to 8 are the forward, reverse, stop, forward status
                                    // and reverse status addresses.
                                    for (int i = 1; i < sp.Length; i++)
                                    {

                                        switch (i)
                                        {
                                            case 1:
                                                clsHMI._sFwRvTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                                break;

                                            case 2:
                                                if ((sp[i].Trim().ToUpper() == "FR1"))
                                                {
                                                    clsHMI._bFwRvUpStatus = true;
                                                }
                                                else
                                                {
                                                    clsHMI._bFwRvUpStatus = false;
                                                }
                                                break;

                                            case 3:
                                                // The "----" placeholder is only recognised when
                                                // there is no slash. A slash field is always split
                                                // into a PLC number and an address.
                                                if (sp[i].Split('/').Length >= 2)
                                                {
                                                    clsHMI._iFwRvPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                                    clsHMI._sFwRvAutoAddr = sp[i].Split('/')[1].Trim();
                                                }
                                                else
                                                {
                                                    clsHMI._iFwRvPlcNo = 0;
                                                    if (sp[i].Trim() == "----")
                                                    {
                                                        clsHMI._sFwRvAutoAddr = "";
                                                    }
                                                    else
                                                    {
                                                        clsHMI._sFwRvAutoAddr = sp[i].Trim();
                                                    }
                                                }
                                                break;

                                            case 4:
                                                if (sp[i].Trim() == "----")
                                                {
                                                    clsHMI._sFwRvFwAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sFwRvFwAddr = sp[i].Trim();
                                                }
                                                break;


                                            case 5:
                                                if (sp[i].Trim() == "----")
                                                {
                                                    clsHMI._sFwRvRvAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sFwRvRvAddr = sp[i].Trim();
                                                }
                                                break;

                                            case 6:
                                                if (sp[i].Trim() == "----")
                                                {
                                                    clsHMI._sFwRvStopAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sFwRvStopAddr = sp[i].Trim();
                                                }

                                                break;


                                            case 7:
                                                if (sp[i].Trim() == "----")
                                                {
                                                    clsHMI._sFwRvFwStatusAddr = "";

                                                }
                                                else
                                                {
                                                    clsHMI._sFwRvFwStatusAddr = sp[i].Trim();
                                                }
                                                break;


                                            case 8:
                                                if (sp[i].Trim() == "----")
                                                {
                                                    clsHMI._sFwRvRvStatusAddr = "";
                                                }
                                                else
                                                {
                                                    clsHMI._sFwRvRvStatusAddr = sp[i].Trim();
                                                }
                                                break;
                                        }
                                    }

                                }

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();


                            }

                            else if (sp[2].Substring(1, 1) == "W")
                            {

                                // A word address in field 2 is turned into a bit-address prefix
                                // with no suffix. For example, "DW50" becomes "DX50", and the
                                // suffix letters are added below.
                                strAddr = sp[2].Substring(0, 1) + "X" + sp[2].Substring(2, sp[2].Length - 2);

                                // Bit 9 of that word decides which window opens. For example,
                                // "DX50" + "9" is read as "DX509".
                                blnBitValue = clsHMI.BitRead(strAddr + "9", blnExternal);

                                // With bit 9 set, the on/off window without an auto bit is used.
                                // Its texts and mode flags are reset one by one here, and
                                // Clear_MOnOffMem is not called.
                                if (blnBitValue)
                                {
                                    clsHMI._sMOnOffOnText = "";
                                    clsHMI._sMOnOffOffText = "";
                                    clsHMI._bMOnOffOpen = false;
                                    clsHMI._bMOnOffPush = false;

                                    frm = frmM_OnOff.Instance();

                                    clsHMI._bMOnOffExternalPLC = blnExternal;

                                    if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI._bMOnOffExtraPLC = true;
                                    }
                                    else
                                    {
                                        clsHMI._bMOnOffExtraPLC = false;
                                    }

                                    for (int i = 1; i < sp.Length; i++)
                                    {

                                        switch (i)
                                        {
                                            case 1:
                                                clsHMI._sMOnOffTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[1]);
                                                break;

                                            // Fields 4 and 5 give the on and off button texts,
                                            // translated with GetXmlCultureText.
                                            case 4:
                                                clsHMI._sMOnOffOnText = PMSCurture.CurtureXml.GetXmlCultureText(sp[4]);
                                                break;

                                            case 5:
                                                clsHMI._sMOnOffOffText = PMSCurture.CurtureXml.GetXmlCultureText(sp[5]);
                                                break;

                                            case 6:
                                                // Field 6 is tested for OPEN first and then PUSH,
                                                // each as a substring. A value that contains both
                                                // sets only the open flag.
                                                if (sp[6].ToUpper().Trim().IndexOf("OPEN") >= 0)
                                                {
                                                    clsHMI._bMOnOffOpen = true;
                                                }
                                                else if (sp[6].ToUpper().Trim().IndexOf("PUSH") >= 0)
                                                {
                                                    clsHMI._bMOnOffPush = true;
                                                }
                                                break;
                                        }
                                    }

                                    clsHMI._iMOnOffPlcNo = 0;
                                    // The on, off and status addresses are always the B, C and D
                                    // bits of the word. The PLC number is fixed at 0.
                                    clsHMI._sMOnOffOnAddr = strAddr + "B";
                                    clsHMI._sMOnOffOffAddr = strAddr + "C";
                                    clsHMI._sMOnOffStatusAddr = strAddr + "D";

                                    frm.Left = Cursor.Position.X;
                                    frm.Top = Cursor.Position.Y;


                                    if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                    {
                                        frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                    }


                                    if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                    {
                                        frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                    }

                                    if (frm.Top < miScreenTop)
                                    {
                                        frm.Top = miScreenTop;
                                    }

                                    frm.Show();
                                    frm.Activate();

                                }
                                else
                                {

                                    // With bit 9 clear, the window with an auto bit is used, and
                                    // its texts and mode flags are reset in the same
                                    // field-by-field way.
                                    clsHMI._sMAOnOffOnText = "";
                                    clsHMI._sMAOnOffOffText = "";
                                    clsHMI._bMAOnOffOpen = false;
                                    clsHMI._bMAOnOffPush = false;

                                    frm = frmM_A_OnOff.Instance();

                                    clsHMI._bMAOnOffExternalPLC = blnExternal;

                                    if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI._bMAOnOffExtraPLC = true;
                                    }
                                    else
                                    {
                                        clsHMI._bMAOnOffExtraPLC = false;
                                    }


                                    for (int i = 1; i < sp.Length; i++)
                                    {

                                        switch (i)
                                        {
                                            case 1:
                                                clsHMI._sMAOnOffTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[1]);
                                                break;

                                            case 3:
                                                // In this variant the OPEN/PUSH mode comes from
                                                // field 3, not field 6, and no button texts are
                                                // read.
                                                if (sp[i].ToUpper().Trim().IndexOf("OPEN") >= 0)
                                                {
                                                    clsHMI._bMAOnOffOpen = true;
                                                }
                                                else if (sp[i].ToUpper().Trim().IndexOf("PUSH") >= 0)
                                                {
                                                    clsHMI._bMAOnOffPush = true;
                                                }
                                                break;
                                        }
                                    }

                                    clsHMI._iMAOnOffPlcNo = 0;
                                    // The A bit is the auto address. B, C and D are the on, off
                                    // and status addresses, all derived from the same word.
                                    clsHMI._sMAOnOffAutoAddr = strAddr + "A";
                                    clsHMI._sMAOnOffOnAddr = strAddr + "B";
                                    clsHMI._sMAOnOffOffAddr = strAddr + "C";
                                    clsHMI._sMAOnOffStatusAddr = strAddr + "D";

                                    frm.Left = Cursor.Position.X;
                                    frm.Top = Cursor.Position.Y;


                                    if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                    {
                                        frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                    }


                                    if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                    {
                                        frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                    }

                                    if (frm.Top < miScreenTop)
                                    {
                                        frm.Top = miScreenTop;
                                    }

                                    frm.Show();
                                    frm.Activate();

                                }


                            }
                            else if (sp[2] == "----")
                            {

                                // A "----" field 2 means there is no auto address, so the on/off
                                // window is filled from explicit addresses after its memory is
                                // cleared.
                                clsHMI.Clear_MOnOffMem();

                                frm = frmM_OnOff.Instance();

                                clsHMI._bMOnOffExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bMOnOffExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bMOnOffExtraPLC = false;
                                }

                                for (int i = 1; i < sp.Length; i++)
                                {

                                    switch (i)
                                    {
                                        case 1:
                                            clsHMI._sMOnOffTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                            break;


                                        case 3:
                                            // Field 3 is "plc/on address" here. Fields 4 and 5 are
                                            // the off and status addresses.
                                            if (sp[i].Split('/').Length >= 2)
                                            {
                                                clsHMI._iMOnOffPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                                clsHMI._sMOnOffOnAddr = sp[i].Split('/')[1].Trim();
                                            }
                                            else
                                            {
                                                clsHMI._iMOnOffPlcNo = 0;
                                                clsHMI._sMOnOffOnAddr = sp[i].Trim();
                                            }
                                            break;

                                        case 4:

                                            if (sp[i].Trim() == "----")
                                            {
                                                clsHMI._sMOnOffOffAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sMOnOffOffAddr = sp[i].Trim();
                                            }

                                            break;

                                        case 5:
                                            if (sp[i].Trim() == "----")
                                            {
                                                clsHMI._sMOnOffStatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sMOnOffStatusAddr = sp[i].Trim();
                                            }
                                            break;

                                        case 6:
                                            // The mode is compared exactly, after Trim and
                                            // ToUpper, here. The word-address branches above use a
                                            // substring match instead.
                                            if (sp[i].ToUpper().Trim() == "OPEN")
                                            {
                                                clsHMI._bMOnOffOpen = true;
                                            }
                                            else if (sp[i].ToUpper().Trim() == "PUSH")
                                            {
                                                clsHMI._bMOnOffPush = true;
                                            }
                                            break;

                                    }
                                }

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();
                            }
                            else
                            {
                                // This is the default for CMD_WIN. Field 2 is "plc/auto address",
                                // fields 3 to 5 are the on, off and status addresses, and field 6
                                // is the OPEN or PUSH mode.
                                clsHMI.Clear_MAOnOffMem();

                                frm = frmM_A_OnOff.Instance();

                                clsHMI._bMAOnOffExternalPLC = blnExternal;

                                if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                {
                                    clsHMI._bMAOnOffExtraPLC = true;
                                }
                                else
                                {
                                    clsHMI._bMAOnOffExtraPLC = false;
                                }

                                for (int i = 1; i < sp.Length; i++)
                                {

                                    switch (i)
                                    {
                                        case 1:
                                            clsHMI._sMAOnOffTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                            break;

                                        case 2:
                                            if (sp[i].Split('/').Length >= 2)
                                            {
                                                clsHMI._iMAOnOffPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                                clsHMI._sMAOnOffAutoAddr = sp[i].Split('/')[1].Trim();
                                            }
                                            else
                                            {
                                                clsHMI._iMAOnOffPlcNo = 0;
                                                clsHMI._sMAOnOffAutoAddr = sp[i].Trim();
                                            }
                                            break;


                                        case 3:
                                            if (sp[i].Trim() == "----")
                                            {
                                                clsHMI._sMAOnOffOnAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sMAOnOffOnAddr = sp[i].Trim();
                                            }
                                            break;

                                        case 4:

                                            if (sp[i].Trim() == "----")
                                            {
                                                clsHMI._sMAOnOffOffAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sMAOnOffOffAddr = sp[i].Trim();
                                            }

                                            break;

                                        case 5:
                                            if (sp[i].Trim() == "----")
                                            {
                                                clsHMI._sMAOnOffStatusAddr = "";
                                            }
                                            else
                                            {
                                                clsHMI._sMAOnOffStatusAddr = sp[i].Trim();
                                            }
                                            break;

                                        case 6:
                                            // The OPEN or PUSH mode uses a substring test, with
                                            // OPEN taking priority, as in the word-address
                                            // variant.
                                            if (sp[i].ToUpper().Trim().IndexOf("OPEN") >= 0)
                                            {
                                                clsHMI._bMAOnOffOpen = true;
                                            }
                                            else if (sp[i].ToUpper().Trim().IndexOf("PUSH") >= 0)
                                            {
                                                clsHMI._bMAOnOffPush = true;
                                            }
                                            break;

                                    }
                                }

                                frm.Left = Cursor.Position.X;
                                frm.Top = Cursor.Position.Y;


                                if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                                {
                                    frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                                }


                                if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                                {
                                    frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                                }

                                if (frm.Top < miScreenTop)
                                {
                                    frm.Top = miScreenTop;
                                }

                                frm.Show();
                                frm.Activate();
                            }

                            // Every CMD_WIN sub-branch reaches this point, so a CMD_WIN key always
                            // ends the method with true and skips any keys after it.
                            tmpResult = true;

                            return tmpResult;
                        }
                        else if (sp[0].Trim().ToUpper() == "CMD_TURN")
                        {
                            // Uses the same field layout as the CMD_WIN TURNHEAD branch, starting
                            // at index 2, but opens frmTurnHead_1. It does not return early, so
                            // later keys are still processed.
                            frm = frmTurnHead_1.Instance();

                            clsHMI.Clear_TurnHeadMem();

                            clsHMI._bTurnHeadExternalPLC = blnExternal;

                            if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                            {
                                clsHMI._bTurnHeadExtraPLC = true;

                            }
                            else
                            {
                                clsHMI._bTurnHeadExtraPLC = false;
                            }



                            for (int i = 2; i < sp.Length; i++)
                            {
                                switch (i)
                                {
                                    case 2:

                                        // As in the TURNHEAD branch, a blank field or "----"
                                        // clears both the PLC number and the auto address.
                                        if (sp[2].Trim() == "----" || sp[2].Trim() == "")
                                        {
                                            clsHMI._iTurnHeadPlcNo = 0;
                                            clsHMI._sTurnHeadAutoAddr = "";
                                        }
                                        else
                                        {
                                            if (sp[2].Split('/').Length >= 2)
                                            {
                                                clsHMI._iTurnHeadPlcNo = clsHMI.ToInt(sp[2].Split('/')[0].Trim());
                                                clsHMI._sTurnHeadAutoAddr = sp[2].Split('/')[1].Trim();
                                            }
                                            else
                                            {
                                                clsHMI._iTurnHeadPlcNo = 0;
                                                clsHMI._sTurnHeadAutoAddr = sp[2].Trim();
                                            }
                                        }

                                        break;


                                    case 3:
                                        // Fields 3 to 17 map to the off, on, status and FW/RW set
                                        // addresses in the same order as for TURNHEAD.
                                        if (sp[3].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadOffAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadOffAddr = sp[3].Trim();
                                        }
                                        break;


                                    case 4:
                                        if (sp[4].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG1OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG1OnAddr = sp[4].Trim();
                                        }
                                        break;

                                    case 5:
                                        if (sp[5].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG2OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG2OnAddr = sp[5].Trim();
                                        }
                                        break;


                                    case 6:

                                        if (sp[6].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG3OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG3OnAddr = sp[6].Trim();
                                        }
                                        break;

                                    case 7:

                                        if (sp[7].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS1OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS1OnAddr = sp[7].Trim();
                                        }
                                        break;

                                    case 8:

                                        if (sp[8].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS2OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS2OnAddr = sp[8].Trim();
                                        }
                                        break;


                                    case 9:

                                        if (sp[9].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS3OnAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS3OnAddr = sp[9].Trim();
                                        }
                                        break;



                                    case 10:
                                        if (sp[10].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG1StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG1StatusAddr = sp[10].Trim();
                                        }
                                        break;

                                    case 11:
                                        if (sp[11].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG2StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG2StatusAddr = sp[11].Trim();
                                        }
                                        break;


                                    case 12:

                                        if (sp[12].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadG3StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadG3StatusAddr = sp[12].Trim();
                                        }
                                        break;

                                    case 13:

                                        if (sp[13].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS1StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS1StatusAddr = sp[13].Trim();
                                        }
                                        break;

                                    case 14:

                                        if (sp[14].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS2StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS2StatusAddr = sp[14].Trim();
                                        }
                                        break;


                                    case 15:

                                        if (sp[15].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadS3StatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadS3StatusAddr = sp[15].Trim();
                                        }
                                        break;


                                    case 16:
                                        if (sp[16].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadFWSetAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadFWSetAddr = sp[16].Trim();
                                        }

                                        break;

                                    case 17:
                                        if (sp[17].Trim() == "----")
                                        {
                                            clsHMI._sTurnHeadRWSetAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sTurnHeadRWSetAddr = sp[17].Trim();
                                        }


                                        break;

                                    case 18:
                                        // Fields 18 to 23 hold the six display texts, in the same
                                        // G1 to S3 order as the TURNHEAD branch.
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadG1Text = sp[i].Trim();
                                        }
                                        break;

                                    case 19:
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadG2Text = sp[i].Trim();
                                        }
                                        break;

                                    case 20:
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadG3Text = sp[i].Trim();
                                        }
                                        break;

                                    case 21:
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadS1Text = sp[i].Trim();
                                        }
                                        break;

                                    case 22:
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadS2Text = sp[i].Trim();
                                        }
                                        break;


                                    case 23:
                                        if (((sp.Length >= 24) || (sp[i].Trim() == "")))
                                        {
                                            clsHMI._sTurnHeadS3Text = sp[i].Trim();
                                        }
                                        break;




                                }
                            }


                            // Once the fields are filled, the window is placed at the cursor and
                            // clamped, then the loop goes on.
                            frm.Left = Cursor.Position.X;
                            frm.Top = Cursor.Position.Y;


                            if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                            {
                                frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                            }


                            if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                            {
                                frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                            }

                            if (frm.Top < miScreenTop)
                            {
                                frm.Top = miScreenTop;
                            }

                            frm.Show();
                            frm.Activate();
                        }
                        else if (sp[0].Trim().ToUpper() == "CMD_SELECT_WIN" || sp[0].Trim().ToUpper() == "CMD_DAMPER")
                        {

                            // Fills the same damper fields as the CMD_WIN DAMPER branch, with a
                            // different layout: 1 is the title, 2 and 3 are the two command
                            // titles, 4 is "plc/auto address", 5 and 6 are the bin and silo
                            // addresses, and 7 and 8 are their status addresses.
                            clsHMI.Clear_DamperMem();

                            frm = frmDamper.Instance();

                            clsHMI._bDamperExternalPLC = blnExternal;

                            if (sCKey.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                            {
                                clsHMI._bDamperExtraPLC = true;
                            }
                            else
                            {
                                clsHMI._bDamperExtraPLC = false;
                            }


                            for (int i = 1; i < sp.Length; i++)
                            {

                                switch (i)
                                {
                                    case 1:
                                        clsHMI._sDamperTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                        break;

                                    case 2:
                                        // Both command titles are translated with
                                        // GetXmlCultureText like the main title. They are only
                                        // filled by this branch.
                                        clsHMI._sACmdTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                        break;

                                    case 3:
                                        clsHMI._sBCmdTitle = PMSCurture.CurtureXml.GetXmlCultureText(sp[i]);
                                        break;

                                    case 4:
                                        // "----" clears the PLC number and the auto address
                                        // together, as in the other damper branch.
                                        if (sp[i].Trim() == "----")
                                        {
                                            clsHMI._iDamperPlcNo = 0;
                                            clsHMI._sDamperAutoAddr = "";
                                        }
                                        else
                                        {
                                            if (sp[i].Split('/').Length >= 2)
                                            {
                                                clsHMI._iDamperPlcNo = clsHMI.ToInt(sp[i].Split('/')[0].Trim());
                                                clsHMI._sDamperAutoAddr = sp[i].Split('/')[1].Trim();
                                            }
                                            else
                                            {
                                                clsHMI._iDamperPlcNo = 0;
                                                clsHMI._sDamperAutoAddr = sp[i].Trim();
                                            }
                                        }
                                        break;



                                    case 5:
                                        if (sp[i].Trim() == "----")
                                        {
                                            clsHMI._sDamperBinAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sDamperBinAddr = sp[i].Trim();
                                        }
                                        break;

                                    case 6:
                                        if (sp[i].Trim() == "----")
                                        {
                                            clsHMI._sDamperSiloAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sDamperSiloAddr = sp[i].Trim();
                                        }
                                        break;


                                    case 7:
                                        if (sp[i].Trim() == "----")
                                        {
                                            clsHMI._sDamperBinStatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sDamperBinStatusAddr = sp[i].Trim();
                                        }
                                        break;

                                    case 8:
                                        if (sp[i].Trim() == "----")
                                        {
                                            clsHMI._sDamperSiloStatusAddr = "";
                                        }
                                        else
                                        {
                                            clsHMI._sDamperSiloStatusAddr = sp[i].Trim();
                                        }
                                        break;

                                }
                            }

                            // Set after the loop so the tag cannot change them. The batcher flag
                            // is always off here, and _bSelectWin marks this variant for
                            // frmDamper. The damper type field is not read in this branch.
                            clsHMI._bDamperBatcher = false;
                            clsHMI._bSelectWin = true;


                            frm.Left = Cursor.Position.X;
                            frm.Top = Cursor.Position.Y;


                            if ((frm.Left + frm.Width) > (miScreenLeft + miScreenWidth))
                            {
                                frm.Left = (miScreenLeft + miScreenWidth) - frm.Width;
                            }


                            if ((frm.Top + frm.Height) > (miScreenHeight - 30))
                            {
                                frm.Top = (miScreenHeight - frm.Height) - clsHMI._iStatusBar_Height;
                            }

                            if (frm.Top < miScreenTop)
                            {
                                frm.Top = miScreenTop;
                            }

                            frm.Show();
                            frm.Activate();

                            // Like CMD_WIN, this keyword ends processing with true, and any later
                            // keys are skipped.
                            tmpResult = true;

                            return tmpResult;
                        }
                    }
                }
            }

            // This is reached only when no key returned early. The result is true only if a
            // non-checkbox TOUTCH or GROUP_TOUTCH key ran SET, RESET or TOGGLE.
            return blnResult;

        }
    }
}
