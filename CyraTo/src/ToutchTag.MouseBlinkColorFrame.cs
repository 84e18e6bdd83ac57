/*
 * Turns mouse presses on tagged controls into PLC bit writes through clsHMI, draws a hover frame
 * around operable controls, and refreshes blink, colour and gauge controls from PLC reads. A
 * control's Tag holds ';'-separated entries of '@'-separated fields, and ToutchTag_MouseDown and
 * ToutchTag_MouseUp parse it again on each event to write set and clear pairs for PUSH and
 * TOUTCH_D entries. SAFE entries are not written at press. MouseDown stores the entry and a
 * timestamp in shared fields, MouseUp clears them, and SafeToutchTagAction, polled from
 * ColorTag_Event, writes once the press has lasted over half a second. The three update methods
 * walk their control lists and only check address registration on their first pass; after that the
 * blink and colour updates skip any control whose trip bit is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Handles a press. In each entry, field 0 is the kind, field 1 the name passed to the log,
        /// field 2 an address, and field 3 either a mode (TOUTCH) or a second address (TOUTCH_D). A
        /// right press always returns true. Any other press returns true only when some PUSH or
        /// TOUTCH_D entry wrote a value; arming a SAFE entry alone returns false.
        /// </summary>
        private bool ToutchTag_MouseDown(System.Windows.Forms.Control ctrl, string strTag, System.Windows.Forms.MouseEventArgs e)
        {
            bool _ActIndication = false;
            bool _ExternalPlc = false;
            // Empty pieces, such as the one after a trailing ';', are skipped in the loops below.
            // A TOUTCH or TOUTCH_D entry with fewer than four fields can throw
            // IndexOutOfRangeException when field 2 or 3 is indexed.
            string[] strBuf = strTag.Split(new char[] { ';' });

            string strAct = "";

            // EXTERNAL_PLC is searched for in the whole tag, ignoring case, so it routes the Write
            // of every entry. EXTRA_PLC is searched for in each entry separately and adds an
            // ExtraWrite only for that entry.
            if (strTag.ToUpper().IndexOf("EXTERNAL_PLC") >= 0)
            {
                _ExternalPlc = true;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right) // 우측 버튼이면
            {
                mblnRightButton = true;
                // The hover frame is hidden before any write is made.
                Toutchable_UnSelect();

                foreach (string strTemp in strBuf)
                {
                    if (strTemp != null && strTemp != "")
                    {
                        string[] strTemp1 = strTemp.Split(new char[] { '@' });
                        // A right press acts only on TOUTCH_D entries; TOUTCH entries, whether
                        // PUSH or SAFE, are ignored here.
                        if (strTemp1[0].Trim().ToUpper() == "TOUTCH_D")
                        {
                            // An empty field or "----" marks an unused address, and both addresses
                            // must be set or the entry is skipped.
                            if (strTemp1[2] != "" && strTemp1[2] != "----")
                            {
                                if (strTemp1[3] != "" && strTemp1[3] != "----")
                                {
                                    // With a '/', the address is the second '/'-separated piece,
                                    // so "3/MX0010" gives "MX0010"; without one, the whole trimmed
                                    // field is used. The same parse recurs for every address
                                    // below.
                                    if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                    {
                                        clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                        strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                    }
                                    else
                                        strAct = strTemp1[2].Trim();

                                    // A right press clears the field-2 address first and then sets
                                    // the field-3 address to 1. A left press does the opposite
                                    // pair, so the two addresses act as complementary outputs.
                                    clsHMI.Write(strAct, 0, _ExternalPlc);

                                    if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI.ExtraWrite(strAct, 0);
                                    }

                                    if (strTemp1[3].Split(new char[] { '/' }).Length >= 2)
                                    {
                                        clsHMI.ToInt(strTemp1[3].Split(new char[] { '/' })[0].Trim());
                                        strAct = strTemp1[3].Split(new char[] { '/' })[1].Trim();
                                    }
                                    else
                                        strAct = strTemp1[3].Trim();

                                    clsHMI.Write(strAct, 1, _ExternalPlc);

                                    if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI.ExtraWrite(strAct, 1);
                                    }
                                    // Only the field-3 address reaches the log, because strAct was
                                    // overwritten by the second parse.
                                    clsHMI._clsLogMess.Mess(0, strTemp1[1], strAct, PMSLogMessage.LogMessage.ActType.Toutch);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else
            {
                // Every non-right button takes this branch. TOUTCH_D entries react only to Left,
                // while PUSH and SAFE entries react to any of these buttons.
                Toutchable_UnSelect();
                mblnRightButton = false;
                foreach (string strTemp in strBuf)
                {
                    if (strTemp != null && strTemp != "")
                    {
                        string[] strTemp1 = strTemp.Split(new char[] { '@' });
                        if (strTemp1[0].Trim().ToUpper() == "TOUTCH")
                        {
                            if (strTemp1[2] != "" && strTemp1[2] != "----")
                            {
                                // Any mode containing SAFE writes nothing here; it arms the
                                // delayed action in SafeToutchTagAction instead. Only one entry is
                                // held, so a later SAFE entry in the same tag replaces an earlier
                                // one.
                                if (strTemp1[3].Trim().ToUpper().IndexOf("SAFE") >= 0)
                                {
                                    // The whole entry text is stored and parsed again when the
                                    // action fires.
                                    msSafeCtrlTag = strTemp;
                                    mbSafeTagExternalPlc = _ExternalPlc;
                                    // This timestamp starts the half-second hold measured in
                                    // SafeToutchTagAction.
                                    mdtSafeTime = DateTime.Now;
                                    mbSafeTimeChk = true;
                                }
                                else
                                {
                                    // Modes other than PUSH and SAFE do nothing on press.
                                    switch (strTemp1[3].Trim().ToUpper())
                                    {
                                        case "PUSH":
                                            // A word address whose second character is W becomes a
                                            // bit address: W is swapped for X and B is appended,
                                            // so "MW0100" gives "MX0100B". The address needs at
                                            // least two characters or Substring throws.
                                            if (strTemp1[2].Substring(1, 1) == "W")
                                                strAct = strTemp1[2].Substring(0, 1) + "X" + strTemp1[2].Substring(2, strTemp1[2].Length - 2) + "B";
                                            else if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                            {
                                                clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                                strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                            }
                                            else
                                                strAct = strTemp1[2].Trim();

                                            // PUSH sets the bit on press, and ToutchTag_MouseUp
                                            // writes 0 to the same derived address on release, so
                                            // the bit stays set only while the button is held.
                                            clsHMI.Write(strAct, 1, _ExternalPlc);

                                            if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                            {
                                                clsHMI.ExtraWrite(strAct, 1);
                                            }
                                            clsHMI._clsLogMess.Mess(0, strTemp1[1], strAct, PMSLogMessage.LogMessage.ActType.Toutch);
                                            _ActIndication = true;
                                            break;
                                    }
                                }
                            }
                        }
                        else if (strTemp1[0].Trim().ToUpper() == "TOUTCH_D")
                        {
                            if (strTemp1[2] != "" && strTemp1[2] != "----")
                            {
                                if (strTemp1[3] != "" && strTemp1[3] != "----")
                                {
                                    // Only the Left button acts on TOUTCH_D entries in this
                                    // branch.
                                    switch (e.Button)
                                    {
                                        case System.Windows.Forms.MouseButtons.Left:
                                            if (strTemp1[3].Split(new char[] { '/' }).Length >= 2)
                                            {
                                                clsHMI.ToInt(strTemp1[3].Split(new char[] { '/' })[0].Trim());
                                                strAct = strTemp1[3].Split(new char[] { '/' })[1].Trim();
                                            }
                                            else
                                                strAct = strTemp1[3].Trim();

                                            // A left press clears the field-3 address first and
                                            // then sets the field-2 address, the reverse of the
                                            // right-press pair.
                                            clsHMI.Write(strAct, 0, _ExternalPlc);

                                            if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                            {
                                                clsHMI.ExtraWrite(strAct, 0);
                                            }

                                            if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                            {
                                                clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                                strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                            }
                                            else
                                                strAct = strTemp1[2].Trim();

                                            clsHMI.Write(strAct, 1, _ExternalPlc);

                                            if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                            {
                                                clsHMI.ExtraWrite(strAct, 1);
                                            }
                                            clsHMI._clsLogMess.Mess(0, strTemp1[1], strAct, PMSLogMessage.LogMessage.ActType.Toutch);
                                            _ActIndication = true;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                return _ActIndication;
            }
        }

        /// <summary>
        /// Handles a release of the same tag format. A right release clears both TOUTCH_D addresses
        /// without logging and returns true. Any other release clears PUSH bits, cancels a pending
        /// SAFE action and clears both TOUTCH_D addresses, and it returns true only if a PUSH entry
        /// was released.
        /// </summary>
        private bool ToutchTag_MouseUp(System.Windows.Forms.Control ctrl, string strTag, System.Windows.Forms.MouseEventArgs e)
        {
            // The frame is hidden on every release, before the tag is parsed.
            Toutchable_UnSelect();

            string[] strBuf = strTag.Split(new char[] { ';' });

            bool _ActIndication = false;
            bool _ExternalPlc = false;

            string strAct = "";

            if (strTag.ToUpper().IndexOf("EXTERNAL_PLC") >= 0)
            {
                _ExternalPlc = true;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right) // 우측 버튼이면
            {
                foreach (string strTemp in strBuf)
                {
                    if (strTemp != null && strTemp != "")
                    {
                        string[] strTemp1 = strTemp.Split(new char[] { '@' });
                        if (strTemp1[0].Trim().ToUpper() == "TOUTCH_D")
                        {
                            if (strTemp1[2] != "" && strTemp1[2] != "----")
                            {
                                if (strTemp1[3] != "" && strTemp1[3] != "----")
                                {
                                    if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                    {
                                        clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                        strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                    }
                                    else
                                        strAct = strTemp1[2].Trim();

                                    // Both writes use 0, so releasing a TOUTCH_D entry leaves both
                                    // complementary addresses off, whichever of them the press had
                                    // set.
                                    clsHMI.Write(strAct, 0, _ExternalPlc);
                                    if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI.ExtraWrite(strAct, 0);
                                    }

                                    if (strTemp1[3].Split(new char[] { '/' }).Length >= 2)
                                    {
                                        clsHMI.ToInt(strTemp1[3].Split(new char[] { '/' })[0].Trim());
                                        strAct = strTemp1[3].Split(new char[] { '/' })[1].Trim();
                                    }
                                    else
                                        strAct = strTemp1[3].Trim();

                                    clsHMI.Write(strAct, 0, _ExternalPlc);
                                    if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                    {
                                        clsHMI.ExtraWrite(strAct, 0);
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else
            {
                // Unlike the press, TOUTCH_D here does not test for Left, so a middle-button
                // release also clears both addresses.
                foreach (string strTemp in strBuf)
                {
                    if (strTemp != null && strTemp != "")
                    {
                        string[] strTemp1 = strTemp.Split(new char[] { '@' });
                        switch (strTemp1[0].Trim().ToUpper())
                        {
                            case "TOUTCH":
                                if (strTemp1[2] != "" && strTemp1[2] != "----")
                                {
                                    // A release before SafeToutchTagAction fires disarms it, so a
                                    // tap shorter than half a second writes nothing. If the action
                                    // has already fired, these fields are already cleared and
                                    // nothing further happens.
                                    if (strTemp1[3].Trim().ToUpper().IndexOf("SAFE") >= 0)
                                    {
                                        msSafeCtrlTag = "";
                                        mdtSafeTime = DateTime.Now;
                                        mbSafeTimeChk = false;
                                    }
                                    else
                                    {
                                        switch (strTemp1[3].Trim().ToUpper())
                                        {
                                            case "PUSH":
                                                // The conversion is the same as at press, so the
                                                // release clears exactly the bit the press set.
                                                if (strTemp1[2].Substring(1, 1) == "W")
                                                    strAct = strTemp1[2].Substring(0, 1) + "X" + strTemp1[2].Substring(2, strTemp1[2].Length - 2) + "B";
                                                else if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                                {
                                                    clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                                    strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                                }
                                                else
                                                    strAct = strTemp1[2].Trim();

                                                clsHMI.Write(strAct, 0, _ExternalPlc);
                                                if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                                {
                                                    clsHMI.ExtraWrite(strAct, 0);
                                                }
                                                clsHMI._clsLogMess.Mess(0, strTemp1[1], strAct, PMSLogMessage.LogMessage.ActType.Untoutch);
                                                _ActIndication = true;
                                                break;
                                        }
                                    }
                                }
                                break;
                            case "TOUTCH_D":
                                // A TOUTCH_D release does not set _ActIndication, so the return
                                // value reflects only PUSH entries.
                                if (strTemp1[2] != "" && strTemp1[2] != "----")
                                {
                                    if (strTemp1[3] != "" && strTemp1[3] != "----")
                                    {
                                        if (strTemp1[2].Split(new char[] { '/' }).Length >= 2)
                                        {
                                            clsHMI.ToInt(strTemp1[2].Split(new char[] { '/' })[0].Trim());
                                            strAct = strTemp1[2].Split(new char[] { '/' })[1].Trim();
                                        }
                                        else
                                            strAct = strTemp1[2].Trim();

                                        clsHMI.Write(strAct, 0, _ExternalPlc);
                                        if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                        {
                                            clsHMI.ExtraWrite(strAct, 0);
                                        }

                                        if (strTemp1[3].Split(new char[] { '/' }).Length >= 2)
                                        {
                                            clsHMI.ToInt(strTemp1[3].Split(new char[] { '/' })[0].Trim());
                                            strAct = strTemp1[3].Split(new char[] { '/' })[1].Trim();
                                        }
                                        else
                                            strAct = strTemp1[3].Trim();

                                        clsHMI.Write(strAct, 0, _ExternalPlc);
                                        if (strTemp.ToUpper().IndexOf("EXTRA_PLC") >= 0)
                                        {
                                            clsHMI.ExtraWrite(strAct, 0);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                return _ActIndication;
            }
        }

        /// <summary>
        /// Performs the SAFE action armed by ToutchTag_MouseDown once it is more than half a second
        /// old. Because it is polled from ColorTag_Event, the real delay is 0.5 s rounded up to the
        /// next update. For example, if the action is armed at 10.0 s and updates run every 0.3 s,
        /// the check at 10.3 s fails and the check at 10.6 s fires. It fires on elapsed time alone,
        /// whether or not the button is still held.
        /// </summary>
        private void SafeToutchTagAction()
        {
            // Returns when nothing is armed, or when the armed action has already fired or been
            // cancelled.
            if (!mbSafeTimeChk || msSafeCtrlTag == "")
                return;

            bool _BITBuf;
            string strAddress = "";
            string[] strTempTag = msSafeCtrlTag.Split(new char[] { '@' });
            // EXTRA_PLC is read from the stored entry. The external-PLC choice comes from
            // mbSafeTagExternalPlc instead, saved at press because it was taken from the whole tag
            // and not from this entry.
            bool _ExtraPlc = msSafeCtrlTag.ToUpper().IndexOf("EXTRA_PLC") >= 0;
            if (strTempTag[0].Trim().ToUpper() == "TOUTCH" && strTempTag[3].Trim().ToUpper().IndexOf("SAFE") >= 0)
            {
                // The comparison is strict, so an age of exactly 0.5 s is not yet enough.
                if (mdtSafeTime.AddSeconds(0.5) < DateTime.Now)
                {
                    // The action is disarmed before writing, so later polls cannot repeat it for
                    // the same press.
                    mbSafeTimeChk = false;
                    msSafeCtrlTag = "";
                    // A word address becomes its bit B, as for PUSH ("KW002" gives "KX002B").
                    strAddress = strTempTag[2].Trim();
                    if (strAddress.Substring(1, 1) == "W")
                        strAddress = strAddress.Substring(0, 1) + "X" + strAddress.Substring(2) + "B";

                    // SAFE modes other than these three are disarmed without any write.
                    switch (strTempTag[3].Trim().ToUpper())
                    {
                        case "SAFE_SET":
                            clsHMI.Write(strAddress, 1, mbSafeTagExternalPlc);
                            if (_ExtraPlc)
                            {
                                clsHMI.ExtraWrite(strAddress, 1);
                            }
                            clsHMI._clsLogMess.Mess(0, strTempTag[1], strAddress, PMSLogMessage.LogMessage.ActType.Toutch);
                            break;
                        case "SAFE_RESET":
                            clsHMI.Write(strAddress, 0, mbSafeTagExternalPlc);
                            if (_ExtraPlc)
                            {
                                clsHMI.ExtraWrite(strAddress, 0);
                            }
                            clsHMI._clsLogMess.Mess(0, strTempTag[1], strAddress, PMSLogMessage.LogMessage.ActType.Untoutch);
                            break;
                        case "SAFE_TOGGLE":
                            // The toggle reads the current bit from the same PLC and writes its
                            // inverse: 1 becomes 0 (logged as Untoutch) and 0 becomes 1 (logged as
                            // Toutch).
                            _BITBuf = clsHMI.BitRead(strAddress, mbSafeTagExternalPlc);
                            if (_BITBuf)
                            {
                                clsHMI.Write(strAddress, 0, mbSafeTagExternalPlc);
                                if (_ExtraPlc)
                                {
                                    clsHMI.ExtraWrite(strAddress, 0);
                                }
                                clsHMI._clsLogMess.Mess(0, strTempTag[1], strAddress, PMSLogMessage.LogMessage.ActType.Untoutch);
                            }
                            else
                            {
                                if (strTempTag[0].Trim().ToUpper() == "GROUP_TOUTCH")
                                {
                                    Group_RadioTag(strTempTag[4].Trim());
                                }
                                clsHMI.Write(strAddress, 1, mbSafeTagExternalPlc);
                                if (_ExtraPlc)
                                {
                                    clsHMI.ExtraWrite(strAddress, 1);
                                }
                                clsHMI._clsLogMess.Mess(0, strTempTag[1], strAddress, PMSLogMessage.LogMessage.ActType.Toutch);
                            }
                            break;
                    }
                }
            }
        }

        #region 사용자 이벤트/문자열 체크
        /// <summary>
        /// Runs on hover. It returns true, sets the hand cursor and shows a selection mark when any
        /// non-empty entry has an operable kind, or when the control is an AMeter3, AMeter4 or
        /// AMeter5 whatever its entries say. Otherwise it returns false and leaves the cursor
        /// unchanged. The Tag must be a non-null string, or the Split call throws.
        /// </summary>
        private bool ToutchTag_MouseMove(System.Windows.Forms.Control ctrl)
        {
            string[] strBuf = ((string)ctrl.Tag).Split(new char[] { ';' });
            // This starting value is overwritten in both branches before MoveSelection uses it.
            Rectangle _Rectangle = new Rectangle(1, 1, 1, 1);
            Form _Form = ctrl.FindForm();

            foreach (string strTemp in strBuf)
            {
                if (strTemp != null && strTemp != "")
                {
                    string[] strTemp1 = strTemp.Split(new char[] { '@' });
                    // The control-type tests sit inside the loop, so an AMeter control still needs
                    // at least one non-empty entry to match.
                    if (strTemp1[0].Trim().ToUpper() == "TOUTCH" ||
                        strTemp1[0].Trim().ToUpper() == "GROUP_TOUTCH" ||
                        strTemp1[0].Trim().ToUpper() == "TOUTCH_D" ||
                        strTemp1[0].Trim().ToUpper() == "CMD_WIN" ||
                        strTemp1[0].Trim().ToUpper() == "CMD_TURN" ||
                        strTemp1[0].Trim().ToUpper() == "CMD_SELECT_WIN" ||
                        strTemp1[0].Trim().ToUpper() == "CMD_DAMPER" ||
                        strTemp1[0].Trim().ToUpper() == "HIGHLOW_SET" ||
                        strTemp1[0].Trim().ToUpper() == "AMETER_SET" ||
                        strTemp1[0].Trim().ToUpper() == "MAXMIN_SET" ||
                        strTemp1[0].Trim().ToUpper() == "INPUT_TAG" ||
                        strTemp1[0].Trim().ToUpper() == "INPUT_TEMPTAG" ||
                        strTemp1[0].Trim().ToUpper() == "HISTORY" ||
                        strTemp1[0].Trim().ToUpper() == "ETC_CTRL" ||
                        ctrl.GetType() == typeof(PMSCtrl.AMeter3) ||
                        ctrl.GetType() == typeof(PMSCtrl.AMeter4) ||
                        ctrl.GetType() == typeof(PMSCtrl.AMeter5))
                    {
                        ctrl.Cursor = System.Windows.Forms.Cursors.Hand;

                        // This is an exact type match. A MyPictureBox draws its own selection in
                        // the _lblDown colour instead of the label frame; subclasses take the
                        // frame path.
                        if (ctrl.GetType() == typeof(PMSCtrl.MyPictureBox))
                        {
                            ((PMSCtrl.MyPictureBox)ctrl)._MouseAction = true;
                            ((PMSCtrl.MyPictureBox)ctrl)._SelectColor = _lblDown.BackColor;
                        }
                        else
                        {
                            // These are exact type comparisons. A parent derived from Form, or a
                            // container that is not exactly one of the four listed types, gives
                            // the control's own bounds. Only a direct PictureBox, Label, GroupBox
                            // or Panel parent adds its offset, and only one level deep. For
                            // example, a control at (10,5) inside a Panel at (200,100) is framed
                            // at (210,105).
                            if (ctrl.Parent.GetType() == typeof(Form) ||
                                (ctrl.Parent.GetType() != typeof(PictureBox) &&
                                ctrl.Parent.GetType() != typeof(Label) &&
                                ctrl.Parent.GetType() != typeof(GroupBox) &&
                                ctrl.Parent.GetType() != typeof(Panel)))
                            {
                                _Rectangle.X = ctrl.Left;
                                _Rectangle.Y = ctrl.Top;
                                _Rectangle.Height = ctrl.Height;
                                _Rectangle.Width = ctrl.Width;
                            }
                            else
                            {
                                _Rectangle.X = ctrl.Parent.Left + ctrl.Left;
                                _Rectangle.Y = ctrl.Parent.Top + ctrl.Top;
                                _Rectangle.Height = ctrl.Height;
                                _Rectangle.Width = ctrl.Width;
                            }
                            MoveSelection(_Rectangle);
                        }
                        // The method returns at the first matching entry.
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Only _lblUp is checked for null; the other three labels are used whenever it exists.
        /// </summary>
        private void Toutchable_UnSelect()
        {
            if (_lblUp != null)
            {
                _lblUp.Visible = false;
                _lblDown.Visible = false;
                _lblLeft.Visible = false;
                _lblRight.Visible = false;
            }
        }

        /// <summary>
        /// Builds a 3-pixel frame around rect from the four labels. The top and bottom bars are
        /// rect.Width + 6 wide and start at X - 3; the side bars are rect.Height + 6 tall and start
        /// at Y - 3. For example, rect (100,50,40,20) puts the top bar at (97,47) with size 46×3,
        /// the bottom bar at (97,70), the left bar at (97,47) with size 3×26, and the right bar at
        /// (140,47).
        /// </summary>
        private void MoveSelection(Rectangle rect)
        {
            if (_lblUp != null)
            {
                // When the position or size differs from the current frame, the labels are hidden
                // while they move and shown again at the end. When the frame is unchanged, they
                // stay visible throughout.
                if (rect.X - 3 != _lblUp.Left || rect.Y - 3 != _lblUp.Top || rect.Height + 6 != _lblLeft.Height || rect.Width + 6 != _lblDown.Width)
                {
                    _lblUp.Visible = false;
                    _lblDown.Visible = false;
                    _lblLeft.Visible = false;
                    _lblRight.Visible = false;
                }
                this._lblUp.Left = rect.X - 3;
                this._lblUp.Top = rect.Y - 3;
                this._lblUp.Height = 3;
                this._lblUp.Width = rect.Width + 6;

                this._lblDown.Left = rect.X - 3;
                this._lblDown.Top = rect.Y + rect.Height;
                this._lblDown.Height = 3;
                this._lblDown.Width = rect.Width + 6;

                this._lblLeft.Left = rect.X - 3;
                this._lblLeft.Top = rect.Y - 3;
                this._lblLeft.Width = 3;
                this._lblLeft.Height = rect.Height + 6;

                this._lblRight.Left = rect.X + rect.Width;
                this._lblRight.Top = rect.Y - 3;
                this._lblRight.Height = rect.Height + 6;
                this._lblRight.Width = 3;

                this._lblUp.Visible = true;
                this._lblDown.Visible = true;
                this._lblLeft.Visible = true;
                this._lblRight.Visible = true;
            }
        }

        #region 사용자 이벤트 체크
        /// <summary>
        /// Flashes each control in ALIST_BLINK by flipping its Visible on every call, so the blink
        /// rate equals the call rate. The method does nothing in Admin mode, and there
        /// mbFirstBlinkTag is not cleared either.
        /// </summary>
        public void BlinkTag_Event()
        {
            bool _BITBuf;

            string strName = "";
            if (this.Admin)
                return;
            foreach (clsMonCtrl _monCtrl in ALIST_BLINK)
            {
                try
                {
                    strName = _monCtrl.CTRL.Name;

                    // With no _clsENet the entry is skipped, yet mbFirstBlinkTag is still cleared
                    // after the loop.
                    if (clsHMI._clsENet != null)
                    {
                        // The first pass only checks that each address lies in a registered area
                        // and logs any that does not; visibility is not changed.
                        if (mbFirstBlinkTag)
                        {
                            if (!clsHMI._clsENet.RegAddrChk(_monCtrl.PLC_ADDR))
                            {
                                clsHMI._clsLogMess.Mess(strName + " 의 테그 주소[" + _monCtrl.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                            }
                        }
                        else
                        {
                            // A set trip bit freezes the control at its current visibility.
                            if (_monCtrl.TRIP_ADDR != "")
                            {
                                if (clsHMI.BitRead(_monCtrl.TRIP_ADDR, _monCtrl.EXTERNAL_PLC))
                                    continue;
                            }
                            _BITBuf = clsHMI.BitRead(_monCtrl.PLC_ADDR, _monCtrl.EXTERNAL_PLC);
                            // The control blinks while the bit equals ACT_STATUS and stays hidden
                            // otherwise. Bit 1 with ACT_STATUS true, or bit 0 with it false,
                            // toggles Visible; the other two cases set it to false.
                            if (_BITBuf)
                            {
                                if (_monCtrl.ACT_STATUS)
                                    _monCtrl.CTRL.Visible = !_monCtrl.CTRL.Visible;
                                else
                                    _monCtrl.CTRL.Visible = false;
                            }
                            else
                            {
                                if (!_monCtrl.ACT_STATUS)
                                    _monCtrl.CTRL.Visible = !_monCtrl.CTRL.Visible;
                                else
                                    _monCtrl.CTRL.Visible = false;
                            }
                        }
                    }
                }
                catch
                {
                    // A failure on one control is logged with its name, and the loop goes on to
                    // the next control.
                    clsHMI._clsLogMess.Mess(strName + " (BLINK TAG) 를 확인 하십시요!!!", true, true);
                }
            }
            mbFirstBlinkTag = false;
        }

        /// <summary>
        /// Sets state colours for ALIST_COLOR and also polls the pending SAFE action. It follows
        /// the same first-pass and trip rules as BlinkTag_Event but has no Admin check.
        /// </summary>
        public void ColorTag_Event()
        {
            bool _BITBuf;

            string strName = "";

            // Once per update, so a pending SAFE action runs even with no colour entries.
            if (clsHMI._clsENet != null) SafeToutchTagAction();

            foreach (clsMonCtrl _monCtrl in ALIST_COLOR)
            {
                try
                {
                    strName = _monCtrl.CTRL.Name;

                    if (clsHMI._clsENet != null)
                    {
                        if (mbFirstColorTag)
                        {
                            if (!clsHMI._clsENet.RegAddrChk(_monCtrl.PLC_ADDR))
                            {
                                clsHMI._clsLogMess.Mess(strName + " 의 테그 주소[" + _monCtrl.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                            }
                        }
                        else
                        {
                            if (_monCtrl.TRIP_ADDR != "")
                            {
                                if (clsHMI.BitRead(_monCtrl.TRIP_ADDR, _monCtrl.EXTERNAL_PLC))
                                    continue;
                            }

                            _BITBuf = clsHMI.BitRead(_monCtrl.PLC_ADDR, _monCtrl.EXTERNAL_PLC);
                            // Controls whose exact type is Button2, AMeter3 or AMeter4 take the
                            // raw bit as their own state property, and ACT_STATUS and the colour
                            // fields are ignored for them.
                            if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.Button2))
                            {
                                ((PMSCtrl.Button2)_monCtrl.CTRL)._ON = _BITBuf;
                            }
                            else if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                            {
                                ((PMSCtrl.AMeter3)_monCtrl.CTRL)._ActionStatus = _BITBuf;
                            }
                            else if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                            {
                                ((PMSCtrl.AMeter4)_monCtrl.CTRL)._ActionStatus = _BITBuf;
                            }
                            else if (_BITBuf)
                            {
                                // The "on" colours apply when the bit equals ACT_STATUS, and the
                                // "off" colours otherwise. A colour index of -1 selects the stored
                                // *_1 Color; any other value indexes MonitorTag._COLOR, and an
                                // index outside that array throws and is logged by the catch.
                                if (_monCtrl.ACT_STATUS)
                                {
                                    if (_monCtrl.ON_BACK_COLOR == -1) _monCtrl.CTRL.BackColor = _monCtrl.ON_BACK_COLOR_1;
                                    else _monCtrl.CTRL.BackColor = MonitorTag._COLOR[_monCtrl.ON_BACK_COLOR];

                                    if (_monCtrl.ON_FORE_COLOR == -1) _monCtrl.CTRL.ForeColor = _monCtrl.ON_FORE_COLOR_1;
                                    else _monCtrl.CTRL.ForeColor = MonitorTag._COLOR[_monCtrl.ON_FORE_COLOR];
                                }
                                else
                                {
                                    if (_monCtrl.OFF_BACK_COLOR == -1) _monCtrl.CTRL.BackColor = _monCtrl.OFF_BACK_COLOR_1;
                                    else _monCtrl.CTRL.BackColor = MonitorTag._COLOR[_monCtrl.OFF_BACK_COLOR];

                                    if (_monCtrl.OFF_FORE_COLOR == -1) _monCtrl.CTRL.ForeColor = _monCtrl.OFF_FORE_COLOR_1;
                                    else _monCtrl.CTRL.ForeColor = MonitorTag._COLOR[_monCtrl.OFF_FORE_COLOR];
                                }
                            }
                            else
                            {
                                // This branch mirrors the one above with the bit at 0: ACT_STATUS
                                // true now selects the "off" colours.
                                if (_monCtrl.ACT_STATUS)
                                {
                                    if (_monCtrl.OFF_BACK_COLOR == -1) _monCtrl.CTRL.BackColor = _monCtrl.OFF_BACK_COLOR_1;
                                    else _monCtrl.CTRL.BackColor = MonitorTag._COLOR[_monCtrl.OFF_BACK_COLOR];

                                    if (_monCtrl.OFF_FORE_COLOR == -1) _monCtrl.CTRL.ForeColor = _monCtrl.OFF_FORE_COLOR_1;
                                    else _monCtrl.CTRL.ForeColor = MonitorTag._COLOR[_monCtrl.OFF_FORE_COLOR];
                                }
                                else
                                {
                                    if (_monCtrl.ON_BACK_COLOR == -1) _monCtrl.CTRL.BackColor = _monCtrl.ON_BACK_COLOR_1;
                                    else _monCtrl.CTRL.BackColor = MonitorTag._COLOR[_monCtrl.ON_BACK_COLOR];

                                    if (_monCtrl.ON_FORE_COLOR == -1) _monCtrl.CTRL.ForeColor = _monCtrl.ON_FORE_COLOR_1;
                                    else _monCtrl.CTRL.ForeColor = MonitorTag._COLOR[_monCtrl.ON_FORE_COLOR];
                                }
                            }
                        }
                    }
                }
                catch
                {
                    clsHMI._clsLogMess.Mess(strName + " (COLOR TAG) 를 확인 하십시요!!!", true, true);
                }
            }
            mbFirstColorTag = false;
        }

        /// <summary>
        /// Updates gauge controls in ALIST_FRAME from word addresses. It follows the same
        /// first-pass rule but has no trip or Admin check.
        /// </summary>
        public void FrameTag_Event()
        {
            double _INTBuf;

            string strName = "";

            foreach (clsMonCtrl _monCtrl in ALIST_FRAME)
            {
                try
                {
                    strName = _monCtrl.CTRL.Name;

                    if (clsHMI._clsENet != null)
                    {
                        if (mbFirstFrameTag)
                        {
                            if (!clsHMI._clsENet.RegAddrChk(_monCtrl.PLC_ADDR))
                            {
                                clsHMI._clsLogMess.Mess(strName + " 의 테그 주소[" + _monCtrl.PLC_ADDR + "]는 등록 되지 않은 영역입니다!!!", true, true);
                            }
                        }
                        else
                        {
                            // Only addresses beginning with DW, MW or KW, in any case, are read,
                            // and all others are skipped. An address shorter than two characters
                            // throws and is logged.
                            if (_monCtrl.PLC_ADDR.Substring(0, 2).ToUpper() == "DW" ||
                                _monCtrl.PLC_ADDR.Substring(0, 2).ToUpper() == "MW" ||
                                _monCtrl.PLC_ADDR.Substring(0, 2).ToUpper() == "KW")
                            {
                                _INTBuf = clsHMI.WordRead(_monCtrl.PLC_ADDR, _monCtrl.EXTERNAL_PLC);
                                // Rescales the raw word from PLC_MIN..PLC_MAX to MEM_MIN..MEM_MAX
                                // when both ranges are non-empty and they differ; equal ranges or
                                // a zero-width range leave the raw value unchanged. For example,
                                // PLC 0..4000 and MEM 0..100 with a raw value of 2000 give (2000 -
                                // 0) * 100 / 4000 + 0 = 50.
                                if (_monCtrl.MEM_MIN != _monCtrl.MEM_MAX && _monCtrl.PLC_MIN != _monCtrl.PLC_MAX && (_monCtrl.MEM_MIN != _monCtrl.PLC_MIN || _monCtrl.MEM_MAX != _monCtrl.PLC_MAX))
                                    _INTBuf = (_INTBuf - _monCtrl.PLC_MIN) * (_monCtrl.MEM_MAX - _monCtrl.MEM_MIN) / (_monCtrl.PLC_MAX - _monCtrl.PLC_MIN) + _monCtrl.MEM_MIN;

                                if (_monCtrl.AMETER)
                                {
                                    // A MEM_MAX of 0 blanks the gauge by setting both its maximum
                                    // and its value to 0. Otherwise the maximum is MEM_MAX
                                    // converted to int, which drops any fractional part.
                                    if (_monCtrl.MEM_MAX != 0)
                                    {
                                        // Any AMETER control that is not exactly an AMeter3 or
                                        // AMeter4 is cast to AMeter5. Any other type throws
                                        // InvalidCastException, which the catch logs.
                                        if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                                        {
                                            ((PMSCtrl.AMeter3)_monCtrl.CTRL)._Max = (int)_monCtrl.MEM_MAX;
                                            ((PMSCtrl.AMeter3)_monCtrl.CTRL)._Gauge = _INTBuf;
                                        }
                                        else if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                                        {
                                            ((PMSCtrl.AMeter4)_monCtrl.CTRL)._Max = (int)_monCtrl.MEM_MAX;
                                            ((PMSCtrl.AMeter4)_monCtrl.CTRL)._Gauge = _INTBuf;
                                        }
                                        else
                                        {
                                            ((PMSCtrl.AMeter5)_monCtrl.CTRL)._Max = (int)_monCtrl.MEM_MAX;
                                            ((PMSCtrl.AMeter5)_monCtrl.CTRL)._Gauge = _INTBuf;
                                        }
                                    }
                                    else
                                    {
                                        if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter3))
                                        {
                                            ((PMSCtrl.AMeter3)_monCtrl.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter3)_monCtrl.CTRL)._Gauge = 0;
                                        }
                                        else if (_monCtrl.CTRL.GetType() == typeof(PMSCtrl.AMeter4))
                                        {
                                            ((PMSCtrl.AMeter4)_monCtrl.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter4)_monCtrl.CTRL)._Gauge = 0;
                                        }
                                        else
                                        {
                                            ((PMSCtrl.AMeter5)_monCtrl.CTRL)._Max = 0;
                                            ((PMSCtrl.AMeter5)_monCtrl.CTRL)._Gauge = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    clsHMI._clsLogMess.Mess(strName + " (FRAME TAG) 를 확인 하십시요!!!", true, true);
                }
            }
            mbFirstFrameTag = false;
        }
        #endregion

    }
}
