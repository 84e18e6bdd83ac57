/*
 * Connects a form control to the monitoring and touch logic. It reads the control's Text and Tag
 * overrides from an INI file, attaches its event handlers and parses its Tag into monitor
 * registrations. The Tag is a list of ';'-separated commands, and each command's '@'-separated
 * fields give a command name, a label and PLC addresses. SetCtrlTag makes two passes over that
 * list. The first pass registers trip monitors through the SetTripTag overloads and leaves the
 * last trip address in a local variable; the second hands each command, together with that
 * address, to a per-command setter. TRIP and WARNING entries go to ALIST_TRIP on the control
 * itself, while addresses derived from touch commands go to ALIST_TRIP_1 with a hidden alarm
 * picture placed above the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSCtrl;
using PMSIniFile;
using PMSCurture;
using PMSLogMessage;

namespace CyraTo
{
    public partial class ToutchTag
    {
        #region [Set Ctrl Tag]
        /// <summary>
        /// The detach-then-attach handler pairs below keep repeated calls from stacking duplicate
        /// subscriptions, but each call still appends new monitor entries. Six controls are
        /// recognized by name alone. They are stored in the direction and EOCR fields, and the
        /// method returns before any INI read, handler wiring or Tag parsing is done for them.
        /// </summary>
        private void SetCtrlTag(System.Windows.Forms.Control ctrl)
        {
            string sText;
            string sImage;
            PMSIniFile.IniFile mIni = new PMSIniFile.IniFile();
            bool bExternalPlc;
            string sTemp, sTemp1;
            switch (ctrl.Name)
            {
                case "lblShapeUp":
                    _lblUp = (Label)ctrl;
                    return;
                case "lblShapeDown":
                    _lblDown = (Label)ctrl;
                    return;
                case "lblShapeLeft":
                    _lblLeft = (Label)ctrl;
                    return;
                case "lblShapeRight":
                    _lblRight = (Label)ctrl;
                    return;
                case "lblEOCR":
                    _lblEOCR = (Label)ctrl;
                    return;
                case "picEOCR":
                    _picEOCR = (PictureBox)ctrl;
                    return;
            }
            // The type test is exact (GetType() ==), so subclasses of these types skip the INI
            // read and double-click wiring. They still get the MouseMove handler and the Tag
            // parsing below.
            if (ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(PictureBox) || ctrl.GetType() == typeof(CheckBox) || ctrl.GetType() == typeof(PMSCtrl.Button2) || ctrl.GetType() == typeof(PMSCtrl.AMeter3) || ctrl.GetType() == typeof(PMSCtrl.AMeter4) || ctrl.GetType() == typeof(PMSCtrl.AMeter5) || ctrl.GetType() == typeof(PMSCtrl.MyPictureBox))
            {
                #region Prop Read & Set

                // The section name is the form name, a hyphen and the control name, e.g.
                // 'frmMain-lblPump1' in IniETC.ini in the INI folder one level up. The result of
                // FindForm() is dereferenced, so the control must already sit on a form.
                sText = mIni.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Text");
                // An empty value keeps the designer text.
                if (sText != "")
                {
                    ctrl.Text = sText;
                }

                sText = mIni.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Tag");

                if (sText != "")
                {
                    // An empty INI value leaves the designer Tag unchanged, so the literal EMPTY
                    // is used to clear it. It is compared trimmed and in any case, and clearing
                    // the Tag also skips all Tag parsing below.
                    if (sText.Trim().ToUpper() == "EMPTY")
                    {
                        ctrl.Tag = "";
                    }
                    else
                    {
                        ctrl.Tag = sText;
                    }
                }

                #region [한국어,영어,베트남어 처리 OR Text Value Null 처리시 기본 Text Value Setting 처리]

                if (ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(System.Windows.Forms.Button))
                {
                    if (ctrl.Text != null && ctrl.Text != "")
                    {
                        ctrl.Text = ctrl.Text;
                    }
                }
                if (ctrl.GetType() == typeof(PMSCtrl.Button2))
                {
                    if (((PMSCtrl.Button2)ctrl)._TEXT != null && ((PMSCtrl.Button2)ctrl)._TEXT != "")
                    {
                        ((PMSCtrl.Button2)ctrl)._TEXT = ((PMSCtrl.Button2)ctrl)._TEXT;
                    }
                }

                #endregion

                #region [Ctrl DoubleClick Event]

                // Removing a handler that is not attached does nothing, so after this pair the
                // control has exactly one double-click subscription however often it is passed in.
                ctrl.DoubleClick -= new System.EventHandler(TOUTCH_TAG_DoubleClick);
                ctrl.DoubleClick += new System.EventHandler(TOUTCH_TAG_DoubleClick);

                #endregion
                #endregion
            }

            #region [Mouse Move Event(Toutch Cmmand Desc.)]

            // MouseMove is wired for every control that gets past the name switch, whatever its
            // type.
            ctrl.MouseMove -= new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseMove);
            ctrl.MouseMove += new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseMove);
            #endregion
        


            #region [Tag Prop Set]
            
            // Tag is cast to string, so a non-string Tag here throws. An empty Tag leaves the
            // control without monitors or click handlers.
            if (ctrl.Tag != null && ((string)ctrl.Tag) != "")
            {
                bExternalPlc = false;
                // E.g. 'TOUTCH@Pump@MW120@ON;COLOR@...' yields two commands. The fields of each
                // are split on '@' where they are needed.
                string[] sCmd = ((string)ctrl.Tag).Split(';');

                // EXTERNAL_PLC anywhere in the Tag, as a command or inside any field, marks every
                // registration made from this control as external.
                if (((string)ctrl.Tag).ToUpper().IndexOf("EXTERNAL_PLC") >= 0)
                {
                    bExternalPlc = true;
                }

                // The tooltip shows the raw Tag with one command per line.
                mCtrlToolTip.SetToolTip(ctrl, ((string)ctrl.Tag).ToString().Replace (';', '\n'));

                // sTemp carries the trip address from the first pass into every setter call of the
                // second. It ends as the address of the last matching command, so with several
                // trip-bearing commands all setters get that last one. It stays empty when nothing
                // matches.
                sTemp = "";
                // First pass: only trip monitors are registered here.
                foreach (string sCmds in sCmd)
                {
                    if (sCmds != null && sCmds != "")
                    {
                        #region [TRIP POSITION Setting]

                        // A touch command whose third field is a word address (second character W)
                        // also has a trip bit. The W is replaced by X and the digit 6 is appended,
                        // so 'MW120' becomes 'MX120' and the trip address 'MX1206'.
                        if ((sCmds.Split('@')[0].Trim().ToUpper() == "CMD_WIN" ||
                             sCmds.Split('@')[0].Trim().ToUpper() == "CMD_TURN" ||
                             sCmds.Split('@')[0].Trim().ToUpper() == "TOUTCH") &&
                            sCmds.Split('@')[2].Substring(1, 1) == "W")
                        {
                            sTemp1 = sCmds.Split('@')[2].Substring(0, 1) + "X" + sCmds.Split('@')[2].Substring(2, sCmds.Split('@')[2].Length - 2);
                            sTemp = sTemp1 + "6";

                            // When the Tag contains IMG_VISIBLE anywhere, the trip is registered
                            // only if some command is actually named IMG_VISIBLE. Even then it is
                            // registered once, labelled with this command's second field.
                            if (((string)ctrl.Tag).ToUpper().IndexOf("IMG_VISIBLE") >= 0)
                            {
                                foreach (string sActions in sCmd)
                                {
                                    if (sActions != null && sActions != "")
                                    {
                                        if (sActions.Split('@')[0].Trim().ToUpper() == "IMG_VISIBLE")
                                        {
                                            SetTripTag(ctrl, sTemp, sCmds.Split('@')[1], bExternalPlc);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (sCmds.Split('@').Length < 3)
                                    continue;

                                // The alarm picture is labelled with the command's second field.
                                SetTripTag(ctrl, sTemp, sCmds.Split('@')[1], bExternalPlc);
                            }
                        }
                        else if (sCmds.Split('@')[0].Trim().ToUpper() == "CMD_WIN" && sCmds.Split('@')[1].Trim() == "MIXER" &&
                             sCmds.Split('@')[3].Substring(1, 1) == "W")
                        {
                            // CMD_WIN commands for MIXER carry the word address in the fourth
                            // field instead, converted the same way: 'DW7' gives trip 'DX76'.
                            sTemp1 = sCmds.Split('@')[3].Substring(0, 1) + "X" + sCmds.Split('@')[3].Substring(2, sCmds.Split('@')[3].Length - 2);
                            sTemp = sTemp1 + "6";

                            SetTripTag(ctrl, sTemp, sCmds.Split('@')[1], bExternalPlc);
                        }
                        else if (
                                 (sCmds.Split('@')[0].Trim().ToUpper() == "CMD_WIN" || sCmds.Split('@')[0].Trim().ToUpper() == "CMD_TURN") &&
                                 sCmds.Split('@')[2].Trim().ToUpper().IndexOf("FR") >= 0 &&
                                 sCmds.Split('@')[3].Substring(1, 1) == "W" &&
                                 sCmds.Split('@').Length == 6 //[2014.6.19] 추가(FRAME명령중 PMS_TEXT_UVI 함수는 표시 대상아님)
                                )
                        {
                            // Frame windows are CMD_WIN or CMD_TURN commands with FR in the third
                            // field and exactly six fields. They also take the address from the
                            // fourth field.
                            sTemp1 = sCmds.Split('@')[3].Substring(0, 1) + "X" + sCmds.Split('@')[3].Substring(2, sCmds.Split('@')[3].Length - 2);
                            sTemp = sTemp1 + "6";

                            SetTripTag(ctrl, sTemp, sCmds.Split('@')[1], bExternalPlc);
                        }
                        else if (sCmds.Split('@')[0].Trim().ToUpper() == "TRIP" || sCmds.Split('@')[0].Trim().ToUpper() == "WARNING")
                        {
                            // TRIP and WARNING register the whole command on the control itself.
                            // Only TRIP updates sTemp, using its raw address field, which may
                            // still carry a 'plc/' prefix.
                            if (sCmds.Split('@')[0].Trim().ToUpper() == "TRIP")
                            {
                                sTemp = sCmds.Split('@')[1];
                            }
                            // This overload parses the command text itself and adds to ALIST_TRIP,
                            // not ALIST_TRIP_1.
                            SetTripTag(ctrl, sCmds, bExternalPlc);
                        }
                        #endregion
                    }
                }


                #region [Gauge Ctrl Prop Set]

                // Second pass. AMeter gauges ignore the command names: each nonempty command gets
                // the same colour and tag registration and click handlers. The name tooltip is
                // overwritten each time, so the culture text of the last command's first field is
                // what shows.
                if (ctrl.GetType() == typeof(PMSCtrl.AMeter3) || ctrl.GetType() == typeof(PMSCtrl.AMeter4) || ctrl.GetType() == typeof(PMSCtrl.AMeter5))
                {
                    foreach (string sCmds in sCmd)
                    {
                        if (sCmds != null && sCmds != "")
                        {
                            SetColorTag(ctrl, bExternalPlc);
                            SetTagTag(ctrl, bExternalPlc);
                            ctrl.Click -= new System.EventHandler(TOUTCH_TAG_Click);
                            ctrl.Click += new System.EventHandler(TOUTCH_TAG_Click);
                            ctrl.MouseDown -= new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseDown);
                            ctrl.MouseDown += new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseDown);
                            ctrl.MouseUp -= new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseUp);
                            ctrl.MouseUp += new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseUp);

                            //2016_11_07 Amter Label Name 표시
                            mCtrlNameToolTip.SetToolTip(ctrl, PMSCurture.CurtureXml.GetXmlCultureText(sCmds.Split('@')[0]));
                        }
                    }
                }
                else
                {
                    foreach (string sCmds in sCmd)
                    {
                        if (sCmds != null && sCmds != "")
                        {
                            #region [Command Parsing]

                            // Command names match after trimming and upper-casing, so ' visible '
                            // dispatches like VISIBLE. Each setter receives the whole command text
                            // plus the first-pass trip address.
                            switch (sCmds.Split('@')[0].Trim().ToUpper())
                            {
                                #region [Parser Cmd => 2012/12/29 을 기준으로 파서 속도 단축을 위해  Ver값을 리턴하는 Cmd => Ext_ctrl, Analog, Digital, Number, Empty 을 위로 올림]
                                case "CHECK":
                                case "VISIBLE":
                                case "IMG_VISIBLE":
                                case "IMG_ACTION":
                                case "SOUND":
                                    SetVisibleTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;

                                case "BLINK":
                                    SetBlinkTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;
                                    
                                case "COLOR":
                                    SetColorTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;
                                    
                                case "TAG_MOVE":
                                    SetTagMoveTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;

                                case "TAG":
                                case "TEMP_TAG":
                                case "HIGHLOW_TAG":
                                case "MOVE_ACTION":
                                case "SEND_EXTERNAL":
                                case "RCV_EXTERNAL":
                                    SetTagTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;

                                case "VSIZE":
                                case "HSIZE":
                                    SetSizeTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;

                                case "FRAME":
                                    SetAMeterTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;
                                    
                                case "INPUT_TAG":
                                case "INPUT_TEMPTAG":
                                    SetInputTag(ctrl, sCmds, sTemp, bExternalPlc);
                                    break;

                                // GROUP is the only dispatched command that does not receive the
                                // trip address.
                                case "GROUP":
                                    SetGroupTag(ctrl, sCmds, bExternalPlc);
                                    break;

                                case "TOUTCH":
                                case "GROUP_TOUTCH":
                                case "TOUTCH_D":
                                case "CMD_WIN":
                                case "CMD_TURN":
                                case "CMD_SELECT_WIN":
                                case "CMD_DAMPER":
                                case "HIGHLOW_SET":
                                case "AMETER_SET":
                                case "MAXMIN_SET":
                                case "HISTORY":
                                case "ETC_CTRL":
                                    // GROUP_TOUTCH joins the group named by its fifth field, using
                                    // the address from its third field.
                                    if (sCmds.Split('@')[0].Trim().ToUpper() == "GROUP_TOUTCH")
                                    {
                                        // A word address is its bit B, as the click writes it.
                                        sTemp1 = sCmds.Split('@')[2];
                                        if (sTemp1.Substring(1, 1) == "W") sTemp1 = sTemp1.Substring(0, 1) + "X" + sTemp1.Substring(2) + "B";
                                        SetGroupTag(ctrl, sCmds.Split('@')[4], sTemp1, bExternalPlc);
                                    }

                                    // A TOUTCH whose fourth field contains SAFE_ sets the
                                    // form-wide mbSafeAction flag. Nothing in this method clears
                                    // it again.
                                    if (sCmds.Split('@')[0].Trim().ToUpper() == "TOUTCH" && sCmds.Split('@').Length > 3 && sCmds.Split('@')[3].Trim().ToUpper().IndexOf("SAFE_") >= 0)
                                    {
                                        mbSafeAction = true;
                                    }

                                    // For word-addressed touch commands the W-to-X conversion is
                                    // repeated without the 6. The read-back address used below is
                                    // that value plus D, so 'MW120' gives 'MX120D'.
                                    if ((sCmds.Split('@')[0].Trim().ToUpper() == "CMD_WIN" ||
                                         sCmds.Split('@')[0].Trim().ToUpper() == "CMD_TURN" ||
                                         sCmds.Split('@')[0].Trim().ToUpper() == "TOUTCH") &&
                                        sCmds.Split('@')[2].Substring(1, 1) == "W")
                                    {
                                        sTemp1 = sCmds.Split('@')[2].Substring(0, 1) + "X" + sCmds.Split('@')[2].Substring(2, sCmds.Split('@')[2].Length - 2);

                                        // No read-back is registered when the Tag contains
                                        // IMG_VISIBLE or when the command has fewer than four
                                        // fields.
                                        if (((string)ctrl.Tag).ToUpper().IndexOf("IMG_VISIBLE") >= 0 || sCmds.Split('@').Length < 4)
                                        {
                                        }
                                        else
                                        {
                                            #region [Write Tag Toutch Setting]

                                            // bWriteBit starts true. Only CMD_WIN or CMD_TURN with
                                            // five or more fields can clear it.
                                            bool bWriteBit = true;

                                            if (sCmds.Split('@')[0].Trim().ToUpper() == "TOUTCH")
                                            {
                                                // A TOUTCH with a fifth field other than EXTRA_PLC
                                                // shows that field according to the read-back bit,
                                                // with bWriteBit left true. The second field
                                                // prefixed with '@' is passed as the label.
                                                if (sCmds.Split('@').Length > 4 && sCmds.Split('@')[4].Trim().ToUpper() != "EXTRA_PLC")
                                                {
                                                    SetVisibleTag(ctrl, sTemp1 + "D", sCmds.Split('@')[4].Trim(), bWriteBit, "@" + sCmds.Split('@')[1].Trim(), bExternalPlc);//readonlytag
                                                }
                                                else if (ctrl.GetType() == typeof(System.Windows.Forms.Label) && ((string)ctrl.Tag).ToUpper().IndexOf("COLOR") < 0)
                                                {
                                                    // Otherwise a plain Label whose Tag has no COLOR
                                                    // command takes its colours from the read-back bit
                                                    // instead.
                                                    SetColorTag(ctrl, sTemp1 + "D", bExternalPlc);
                                                }
                                            }
                                            else
                                            {
                                                // With exactly four fields bWriteBit stays true.
                                                // E.g. 'CMD_WIN@Fan@MW50@OFF@x' registers 'MX50D'
                                                // with value OFF, bWriteBit false and label '@Fan'.
                                                if (sCmds.Split('@').Length >= 5)
                                                {
                                                    if (sCmds.Split('@')[3].Trim().ToUpper() != "ON")
                                                    {
                                                        bWriteBit = false;
                                                    }
                                                }

                                                SetVisibleTag(ctrl, sTemp1 + "D", sCmds.Split('@')[3].Trim(), bWriteBit, "@" + sCmds.Split('@')[1].Trim(), bExternalPlc);//readonlytag
                                            }
                                            #endregion
                                        }
                                    }
                                    else if ((sCmds.Split('@')[0].Trim().ToUpper() == "CMD_WIN" ||
                                              sCmds.Split('@')[0].Trim().ToUpper() == "CMD_TURN") &&
                                             sCmds.Split('@')[2].Trim().ToUpper().IndexOf("FR") >= 0 &&
                                             sCmds.Split('@')[3].Substring(1, 1) == "W" &&
                                             sCmds.Split('@').Length == 6 //[2014.6.19] 추가(FRAME명령중 PMS_TEXT_UVI 함수는 표시 대상아님)
                                            )
                                    {
                                        // The image action uses the fifth field for both states,
                                        // switched by the E and F bits of the converted address,
                                        // with the sixth field last. E.g. fourth field 'MW7',
                                        // fifth 'img' and sixth 'p' give
                                        // 'IMG_ACTION@img@MX7E@img@MX7F@p'.
                                        sTemp1 = sCmds.Split('@')[3].Substring(0, 1) + "X" + sCmds.Split('@')[3].Substring(2, sCmds.Split('@')[3].Length - 2);

                                        sImage = "IMG_ACTION@{0}@{1}@{2}@{3}@{4}";
                                        sImage = string.Format(sImage,
                                                                sCmds.Split('@')[4].Trim(), sTemp1 + "E",
                                                                sCmds.Split('@')[4].Trim(), sTemp1 + "F",
                                                                sCmds.Split('@')[5].Trim()
                                                                );

                                        // The trip address is the one derived from this command,
                                        // as registered in the first pass.
                                        SetVisibleTag(ctrl, sImage, sTemp1 + "6" + "@" + sCmds.Split('@')[1].Trim(), bExternalPlc);
                                    }

                                    // Every touch-type command gets the click, press and release
                                    // handlers, whichever branch ran above.
                                    ctrl.Click -= new System.EventHandler(TOUTCH_TAG_Click);
                                    ctrl.Click += new System.EventHandler(TOUTCH_TAG_Click);
                                    ctrl.MouseDown -= new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseDown);
                                    ctrl.MouseDown += new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseDown);
                                    ctrl.MouseUp -= new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseUp);
                                    ctrl.MouseUp += new System.Windows.Forms.MouseEventHandler(TOUTCH_TAG_MouseUp);

                                    if (sCmds.Split('@')[0].Trim().ToUpper() == "HISTORY")
                                    {
                                        // Each HISTORY command stores its second field at slot
                                        // miHistoryCnt and advances the count, so entries
                                        // accumulate in Tag order across calls.
                                        if (sCmds.Split('@').Length >= 2) msHistory[miHistoryCnt++] = sCmds.Split('@')[1].Trim();
                                    }

                                    // && binds tighter than ||, so this admits any PictureBox or
                                    // MyPictureBox, or a Label whose command is AMETER_SET. The
                                    // name tooltip then shows the culture text of the second
                                    // field, except for ETC_CTRL.
                                    if (ctrl.GetType() == typeof(PictureBox) || ctrl.GetType() == typeof(MyPictureBox)
                                        || sCmds.Split('@')[0].Trim().ToUpper() == "AMETER_SET" && ctrl.GetType() == typeof(Label))
                                    {
                                        if (sCmds.Split('@')[0].Trim().ToUpper() != "ETC_CTRL")
                                        {
                                            mCtrlNameToolTip.SetToolTip(ctrl, PMSCurture.CurtureXml.GetXmlCultureText(sCmds.Split('@')[1]));
                                        }
                                    }
                                    break;

                                // EMPTY and unknown command names are ignored.
                                case "EMPTY":
                                    break;
                                default:
                                    break;
                                #endregion
                            }

                            #endregion 
                        }
                    }
                }
                #endregion //Gauge Ctrl Prop Set
            } 
            #endregion //Tag Prop Set
        }
        #endregion

        #region [Trip, Warning Parser]
        /// <summary>
        /// Registers a TRIP or WARNING command as not external.
        /// </summary>
        private void SetTripTag(System.Windows.Forms.Control ctrl, string sTag)
        {
            SetTripTag(ctrl, sTag, false);
        }
        /// <summary>
        /// Parses a full command of the form 'TRIP@plc/addr@name@image'. E.g. 'WARNING@2/MX10@Low
        /// oil' gives PLC_NO from '2', PLC_ADDR 'MX10', TRIP_NAME 'Low oil' and WARNING_CHK true,
        /// with no image. Without '/', the whole second field is the address.
        /// </summary>
        private void SetTripTag(System.Windows.Forms.Control ctrl, string sTag, bool bExternalPlc)
        {
            // A second field that is missing, empty or '----' registers nothing.
            if (sTag.Split('@').Length < 2 || sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----")
            {
                return;
            }

            clsMonCtrl mMonCtrl;
            mMonCtrl = new clsMonCtrl();
            mMonCtrl.Clear();
            mMonCtrl.CTRL = ctrl;
            mMonCtrl.EXTERNAL_PLC = bExternalPlc;
            // The control's visibility and its back and fore colours at this moment are stored in
            // the entry, with the colours in the OFF fields.
            mMonCtrl.VISIBLE_STS = ctrl.Visible;
            mMonCtrl.OFF_BACK_COLOR_1 = ctrl.BackColor;
            mMonCtrl.OFF_FORE_COLOR_1 = ctrl.ForeColor;

            if (sTag.Split('@')[0].Trim().ToUpper() == "WARNING")
            {
                mMonCtrl.WARNING_CHK = true; 
            }

            string[] sCmd = sTag.Split('@');

            // The switch maps field positions to properties, so only the second to fourth fields
            // are used and any later ones are ignored.
            for (int i = 1; i < sCmd.Length; i++)
            {
                switch (i)
                {
                    case 1:
                        if (sCmd[i].Split('/').Length >= 2)
                        {
                            // The text before the slash is the PLC number, converted by
                            // clsHMI.ToInt.
                            mMonCtrl.PLC_NO = clsHMI.ToInt(sCmd[i].Split('/')[0].Trim());
                            mMonCtrl.PLC_ADDR = sCmd[i].Split('/')[1].Trim();
                        }
                        else
                        {
                            mMonCtrl.PLC_ADDR = sCmd[i].Trim();
                        }
                        break;
                    case 2:
                        mMonCtrl.TRIP_NAME = sCmd[i];
                        break;
                    case 3:
                        mMonCtrl.ANI_IMAGE = sCmd[i].Trim();
                        break;
                }
            }

            // The entry refers to the control itself, unlike the ALIST_TRIP_1 entries, which refer
            // to a separate alarm picture.
            ALIST_TRIP.Add(mMonCtrl);
            mMonCtrl = null;
        }

        /// <summary>
        /// Adds an ALIST_TRIP entry from an address, name and image that are already split. The
        /// external flag and all other fields are left as Clear() sets them.
        /// </summary>
        private void SetTripTag(System.Windows.Forms.Control ctrl, string sAddr, string sName, string sImage)
        {
            if (sAddr == "" || sAddr == "----")
            {
                return;
            }

            clsMonCtrl mMonCtrl;
            mMonCtrl = new clsMonCtrl();
            mMonCtrl.Clear();
            mMonCtrl.CTRL = ctrl;
            mMonCtrl.PLC_ADDR = sAddr;
            mMonCtrl.TRIP_NAME = sName;
            mMonCtrl.ANI_IMAGE = sImage;

            ALIST_TRIP.Add(mMonCtrl);
            mMonCtrl = null;
        }

        /// <summary>
        /// Registers a derived trip address as not external.
        /// </summary>
        private void SetTripTag(System.Windows.Forms.Control ctrl, string sAddr, string sName)
        {
            SetTripTag(ctrl, sAddr, sName, false);
        }
        /// <summary>
        /// Registers a derived trip address by creating a hidden 34 by 34 alarm picture just above
        /// the control, on the same parent. The monitor entry watches that picture rather than the
        /// control.
        /// </summary>
        private void SetTripTag(System.Windows.Forms.Control ctrl, string sAddr, string sName, bool bExternalPlc)
        {
            if (sAddr == "" || sAddr == "----")
            {
                return;
            }

            PictureBox pic = new PictureBox();
            // The alarm animation comes from the project resources and is stretched to the fixed
            // size.
            pic.Image = Properties.Resources.ANI_Alarm10;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            pic.Height = pic.Width = 34;
            pic.Left = ctrl.Left;
            pic.Top = ctrl.Top - pic.Height;

            // Keeps the picture within the screen width: with a width of 1024 and ctrl.Left 1000,
            // Left becomes 990.
            if (pic.Left + pic.Width > miScreenWidth)
            {
                pic.Left = miScreenWidth - pic.Width;
            }

            // If the picture's bottom would fall within 30 pixels of the screen bottom, it is
            // moved up to end the status-bar height above the bottom.
            if (pic.Top + pic.Height > miScreenHeight - 30)
            {
                pic.Top = miScreenHeight - pic.Height - clsHMI._iStatusBar_Height;
            }

            pic.Visible = false;
            // Setting Parent adds the picture to the same container as the control, so its Left
            // and Top use the same coordinates.
            pic.Parent = ctrl.Parent;

            clsMonCtrl mMonCtrl = new clsMonCtrl();
            mMonCtrl.Clear();
            mMonCtrl.CTRL = pic;
            mMonCtrl.EXTERNAL_PLC = bExternalPlc;
            mMonCtrl.PLC_ADDR = sAddr;
            mMonCtrl.TRIP_NAME = sName;

            // These entries are kept in ALIST_TRIP_1, apart from the TRIP and WARNING entries in
            // ALIST_TRIP.
            ALIST_TRIP_1.Add(mMonCtrl);
            mMonCtrl = null;
        }
        #endregion

        #region [Set Visible Tag]
        /// <summary>
        /// Shorthand for the SetVisibleTag overload that takes a bool fourth argument, passing
        /// false.
        /// </summary>
        private void SetVisibleTag(System.Windows.Forms.Control ctrl, string sTag, string sTrip)
        {
            SetVisibleTag(ctrl, sTag, sTrip, false);
        }
        #endregion

    }
}
