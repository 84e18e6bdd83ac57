/*
 * Registers HMI controls for PLC monitoring and routes their mouse events. SetInputTag and the
 * SetGroupTag overloads parse an '@'-separated tag string into a clsMonCtrl entry and append it to
 * ALIST_TAG or ALIST_GROUP. SetTimer then starts one 200 ms WinForms timer per non-empty list, so
 * it has to run after the lists are filled. Each tick pauses its timer, calls PLC_Check and the
 * matching *_Event method, then restarts the timer. The mouse handlers pass a control's Tag to the
 * ToutchTag_* methods, or its parent's Tag when the control's own Tag is empty or not handled. In
 * Admin mode, double-click and mouse-move instead open the text dialog and move the selection
 * frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSIniFile;
using PMSCurture;
using PMSCtrl;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Builds one clsMonCtrl input entry from sTag. Its '@' parts are ss[0], the kind, and
        /// ss[1], the address as 'plcNo/addr' or 'addr'. Then, depending on the part count, come
        /// either an INI section name (3 parts) or the scaling limits, offset and text (6 to 8
        /// parts). Part counts of 4 or 5 still add an entry, but with no address or limits. Besides
        /// adding to ALIST_TAG, it hooks Click and MouseDown on the control.
        /// </summary>
        private void SetInputTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            // Skips controls with no usable address: a tag like 'K@' or 'K@----' adds nothing and
            // attaches no handlers.
            if (sTag.Split('@').Length < 2 || sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----") return;

            clsMonCtrl item = new clsMonCtrl();
            item.Clear();

            item.CTRL = ctrl;
            item.EXTERNAL_PLC = bExternalPlc;

            // The control's own Tag, not sTag, is checked for 'UINT' in any letter case. Tag must
            // be a non-null string here for the cast and ToUpper to succeed.
            if (((string)ctrl.Tag).ToUpper().IndexOf("UINT") >= 0) item.USIGN_TAG = true;


            string[] ss = sTag.Split('@');
            // Only the first part selects the temp flag, and its comparison ignores case and
            // surrounding spaces.
            if (ss[0].Trim().ToUpper() == "INPUT_TEMPTAG") item.TEMP = true;
            
            switch (ss.Length)
            {
                // Two parts: the text comes from the control, and the loop only reaches index 1,
                // the address.
                case 2:
                    item.CTRL_TEXT = ctrl.Text;

                    for (int i = 1; i < ss.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                // '2/D100' gives PLC_NO 2 and PLC_ADDR 'D100'. A plain 'D100' sets
                                // only the address and leaves PLC_NO as the cleared item had it.
                                if (ss[i].Split('/').Length >= 2)
                                {
                                    item.PLC_NO = clsHMI.ToInt(ss[i].Split('/')[0].Trim());
                                    item.PLC_ADDR = ss[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    item.PLC_ADDR = ss[i].Trim();
                                }
                                break;
                            case 2:
                                item.CTRL_TEXT = ss[i].Trim();
                                break;

                        }
                    }
                    break;
                // Three parts: ss[2] names a section of ..\INI\IniDataSet.ini that holds the
                // scaling limits. Parts equal to EXTRA_PLC are skipped without shifting indexes,
                // so the section is still read from ss[2]. If ss[1] itself is EXTRA_PLC, no
                // address, text or limits are set.
                case 3:
                    for (int i = 1; i < ss.Length; i++)
                    {
                        if (ss[i].Trim().ToUpper() != "EXTRA_PLC")
                        {
                            switch (i)
                            {
                                case 1:
                                    if (ss[i].Split('/').Length >= 2)
                                    {

                                        item.PLC_NO = clsHMI.ToInt16(ss[i].Split('/')[0].Trim());
                                        item.PLC_ADDR = ss[i].Split('/')[1].Trim();
                                    }
                                    else
                                    {
                                        item.PLC_ADDR = ss[i].Trim();
                                    }
                                    item.CTRL_TEXT = ctrl.Text;

                                    PMSIniFile.IniFile objIni = new IniFile();

                                    // MEM_MIN acts as the presence check. When the section has no
                                    // MEM_MIN value, none of the five limits are read and they
                                    // keep their cleared values.
                                    if (objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "MEM_MIN") != "")
                                    {
                                        item.MEM_MIN = clsHMI.ToInt(objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "MEM_MIN"));
                                        item.MEM_MAX = clsHMI.ToInt(objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "MEM_MAX"));
                                        item.PLC_MIN = clsHMI.ToInt(objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "PLC_MIN"));
                                        item.PLC_MAX = clsHMI.ToInt(objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "PLC_MAX"));
                                        // Only OFFSET is guarded, so a failure reading or
                                        // converting it sets 0. A failure on any of the other four
                                        // keys propagates out of SetInputTag.
                                        try
                                        {
                                            item.OFFSET = clsHMI.ToInt(objIni.Read(@"..\INI\", "IniDataSet.ini", ss[2], "OFFSET"));
                                        }
                                        catch
                                        {
                                            item.OFFSET = 0;
                                        }
                                    }

                                    break;
                            }
                        }
                    }
                    break;
                // Six to eight parts: ss[2]..ss[5] are MEM_MIN, MEM_MAX, PLC_MIN and PLC_MAX,
                // ss[6] is OFFSET and ss[7] is replacement text. Parts equal to EXTRA_PLC are
                // skipped in place.
                case 6:
                case 7:
                case 8:
                    decimal decExp = 1;
                    item.CTRL_TEXT = ctrl.Text;

                    // decExp is 10 raised to the number of digits after the first '.' in the
                    // control's current text. A control showing '12.34' gives 5 - 2 - 1 = 2 and
                    // decExp 100; text without a dot keeps 1.
                    if (item.CTRL_TEXT.IndexOf(".") >= 0)
                        decExp = clsHMI.MyPow(10, item.CTRL_TEXT.Length - item.CTRL_TEXT.IndexOf(".") - 1);

                    for (int i = 1; i < ss.Length; i++)
                    {
                        if (ss[i].Trim().ToUpper() != "EXTRA_PLC")
                        {
                            switch (i)
                            {
                                case 1:
                                    if (ss[i].Split('/').Length >= 2)
                                    {
                                        item.PLC_NO = clsHMI.ToInt(ss[i].Split('/')[0].Trim());
                                        item.PLC_ADDR = ss[i].Split('/')[1].Trim();
                                    }
                                    else
                                    {
                                        item.PLC_ADDR = ss[i].Trim();
                                    }
                                    break;
                                case 2:
                                    // A limit longer than two characters that starts with 'DW'
                                    // takes the value clsHMI.WordRead returns for it, multiplies
                                    // it by decExp and truncates to long. With decExp 100, a
                                    // returned 5 gives 500. A literal number is used as is,
                                    // without scaling.
                                    if (ss[i].Trim().Length > 2 && ss[i].Trim().Substring(0, 2) == "DW")
                                        item.MEM_MIN = (long)((decimal)clsHMI.WordRead(ss[i].Trim()) * decExp);
                                    else
                                        item.MEM_MIN = clsHMI.ToInt(ss[i].Trim());
                                    break;
                                case 3:
                                    if (ss[i].Trim().Length > 2 && ss[i].Trim().Substring(0, 2) == "DW")
                                        item.MEM_MAX = (long)((decimal)clsHMI.WordRead(ss[i].Trim()) * decExp);
                                    else
                                        item.MEM_MAX = clsHMI.ToInt(ss[i].Trim());
                                    break;
                                case 4:
                                    if (ss[i].Trim().Length > 2 && ss[i].Trim().Substring(0, 2) == "DW")
                                        item.PLC_MIN = (long)((decimal)clsHMI.WordRead(ss[i].Trim()) * decExp);
                                    else
                                        item.PLC_MIN = clsHMI.ToInt(ss[i].Trim());
                                    break;
                                case 5:
                                    if (ss[i].Trim().Length > 2 && ss[i].Trim().Substring(0, 2) == "DW")
                                        item.PLC_MAX = (long)((decimal)clsHMI.WordRead(ss[i].Trim()) * decExp);
                                    else
                                        item.PLC_MAX = clsHMI.ToInt(ss[i].Trim());
                                    break;
                                case 6:
                                    // OFFSET is always a literal; no DW lookup or decExp scaling
                                    // applies to it.
                                    item.OFFSET = clsHMI.ToInt(ss[i].Trim());
                                    break;
                                case 7:
                                    // An eighth part replaces the text taken from the control, but
                                    // decExp was already derived from the control's own text
                                    // above.
                                    item.CTRL_TEXT = ss[i].Trim();
                                    break;


                            }
                        }
                    }
                    break;

            }

            // Every tag that passed the early return reaches here, whatever its part count, so
            // each call adds exactly one entry.
            ALIST_TAG.Add(item);
            item = null;

            // Removing each handler before adding it keeps a single subscription per control even
            // if SetInputTag runs again for the same control, so one click does not run
            // TOUTCH_TAG_Click twice.
            ctrl.Click -= TOUTCH_TAG_Click;
            ctrl.Click += new EventHandler(TOUTCH_TAG_Click);

            ctrl.MouseDown -= TOUTCH_TAG_MouseDown;
            ctrl.MouseDown += new MouseEventHandler(TOUTCH_TAG_MouseDown);
        }

        /// <summary>
        /// Shorthand for the overload below with a local, non-external PLC.
        /// </summary>
        private void SetGroupTag(Control ctrl, string sGName, string sAddr)
        {
            SetGroupTag(ctrl, sGName, sAddr, false);
        }

        /// <summary>
        /// Adds a Radio-action Master entry for group sGName that watches sAddr directly, with no
        /// tag parsing. Unlike the string-tag overload, it does not upper-case the group name.
        /// </summary>
        private void SetGroupTag(Control ctrl, string sGName, string sAddr, bool bExternalPlc)
        {
            clsMonCtrl item = new clsMonCtrl();
            item.Clear();
            item.CTRL = ctrl;
            item.EXTERNAL_PLC = bExternalPlc;
            item.IMG_ACTION = false;
            item.GROUP_NAME = sGName;
            item.GROUP_ACTION = clsMonCtrl.G_Action.Radio;
            item.GROUP_MASTER = clsMonCtrl.G_Master.Master;
            item.PLC_ADDR = sAddr;

            ALIST_GROUP.Add(item);
            item = null;
        }

        /// <summary>
        /// Shorthand for the string-tag overload with bExternalPlc false.
        /// </summary>
        private void SetGroupTag(Control ctrl, string sTag)
        {
            SetGroupTag(ctrl, sTag, false);
        }

        /// <summary>
        /// Parses a group tag into an ALIST_GROUP entry. With five or more parts the fields come in
        /// order: name, action, master/slave, address, input and output. With three or four parts,
        /// the address in ss[2] selects a short form. Any other shape adds nothing, including five
        /// or more parts with an empty or '----' address. ss[0] is never read.
        /// </summary>
        private void SetGroupTag(Control ctrl, string sTag, bool bExternalPlc)
        {
            clsMonCtrl item = new clsMonCtrl();
            item.Clear();

            if (sTag.Split('@').Length >= 5 && sTag.Split('@')[4] != "" && sTag.Split('@')[4] != "----")
            {
                item.CTRL = ctrl;
                item.EXTERNAL_PLC = bExternalPlc;
                string[] ss = sTag.Split('@');
                item.IMG_ACTION = false;
                for (int i = 1; i < ss.Length; i++)
                {
                    switch (i)
                    {
                        case 1:
                            item.GROUP_NAME = ss[i].Trim().ToUpper();
                            break;
                        case 2:
                            // Unrecognised action, master, input or output words are ignored, and
                            // those fields keep the values Clear() gave them. Every comparison
                            // ignores case and surrounding spaces.
                            if (ss[i].Trim().ToUpper() == "GROUP_ON" || ss[i].Trim().ToUpper() == "GROUPON")
                            {
                                item.GROUP_ACTION = clsMonCtrl.G_Action.Group_On;
                            }
                            else if (ss[i].Trim().ToUpper() == "RADIO")
                            {
                                item.GROUP_ACTION = clsMonCtrl.G_Action.Radio;
                            }

                            break;
                        case 3:
                            if (ss[i].Trim().ToUpper() == "MASTER")
                            {
                                item.GROUP_MASTER = clsMonCtrl.G_Master.Master;
                            }
                            else if (ss[i].Trim().ToUpper() == "SLAVE")
                            {
                                item.GROUP_MASTER = clsMonCtrl.G_Master.Slave;
                            }

                            break;
                        case 4:
                            item.PLC_ADDR = ss[i].Trim();
                            break;
                        case 5:
                            if (ss[i].Trim().ToUpper() == "ON")
                            {
                                item.GROUP_INPUT = clsMonCtrl.G_Input.On;
                            }
                            else if (ss[i].Trim().ToUpper() == "OFF")
                            {
                                item.GROUP_INPUT = clsMonCtrl.G_Input.Off;
                            }

                            break;
                        case 6:
                            if (ss[i].Trim().ToUpper() == "SET")
                            {
                                item.GROUP_OUTPUT = clsMonCtrl.G_Output.Set;
                            }
                            else if (ss[i].Trim().ToUpper() == "RESET")
                            {
                                item.GROUP_OUTPUT = clsMonCtrl.G_Output.Reset;
                            }

                            break;

                    }
                }

                ALIST_GROUP.Add(item);
            }
            else if ((sTag.Split('@').Length == 3 || sTag.Split('@').Length == 4) && sTag.Split('@')[2].Length >= 2)
            {
                string[] ss = sTag.Split('@');

                if (ss[2].Substring(1, 1) == "W")
                {
                    item.CTRL = ctrl;
                    item.IMG_ACTION = false;
                    item.EXTERNAL_PLC = bExternalPlc;
                    // The word address is rewritten as the first character, then 'X', then the
                    // rest from index 2, then 'A', so 'DW100' becomes 'DX100A'. Entries built this
                    // way are enabled.
                    item.PLC_ADDR = ss[2].Substring(0, 1) + "X" + ss[2].Substring(2, ss[2].Length - 2) + "A";

                    item.GROUP_NAME = ss[1].Trim().ToUpper();
                    item.GROUP_ACTION = clsMonCtrl.G_Action.Group_On;
                    // Three parts always make a Slave. A fourth part makes a Master only when it
                    // reads MASTER; any other word gives Slave.
                    if (sTag.Split('@').Length == 3)
                    {
                        item.GROUP_MASTER = clsMonCtrl.G_Master.Slave;
                    }
                    else
                    {
                        if (ss[3].Trim().ToUpper() == "MASTER") item.GROUP_MASTER = clsMonCtrl.G_Master.Master;
                        else item.GROUP_MASTER = clsMonCtrl.G_Master.Slave;
                    }
                    item.GROUP_ENABLE = true;

                    ALIST_GROUP.Add(item);

                }
                else if (ss[2].Substring(1, 1) == "X")
                {
                    // An address whose second character is 'X' is kept unchanged. The entry is set
                    // up like the 'W' form but added disabled.
                    item.CTRL = ctrl;
                    item.IMG_ACTION = false;
                    item.EXTERNAL_PLC = bExternalPlc;
                    item.PLC_ADDR = ss[2];

                    item.GROUP_NAME = ss[1].Trim().ToUpper();
                    item.GROUP_ACTION = clsMonCtrl.G_Action.Group_On;
                    if (sTag.Split('@').Length == 3)
                    {
                        item.GROUP_MASTER = clsMonCtrl.G_Master.Slave;
                    }
                    else
                    {
                        if (ss[3].Trim().ToUpper() == "MASTER") item.GROUP_MASTER = clsMonCtrl.G_Master.Master;
                        else item.GROUP_MASTER = clsMonCtrl.G_Master.Slave;
                    }
                    item.GROUP_ENABLE = item.GROUP_ENABLE = false;

                    ALIST_GROUP.Add(item);

                }
            }

            item = null;
        }


        /// <summary>
        /// Starts one WinForms timer per monitored list that holds entries, so call it after the
        /// Set*Tag methods have filled the lists; an empty list gets no timer. All timers tick
        /// every 200 ms on the UI thread. Each call creates new Timer objects and stores them in
        /// the fields.
        /// </summary>
        public void SetTimer()
        {
            // The color timer also starts when mbSafeAction is set, even with no color entries, as
            // long as ALIST_COLOR is not null.
            if (this.ALIST_COLOR != null && (this.ALIST_COLOR.Count > 0 || this.mbSafeAction))
            {
                this._tmrColor = new Timer();
                this._tmrColor.Enabled = true;
                this._tmrColor.Interval = 200;
                this._tmrColor.Tick -= tmrColor_Tick;
                this._tmrColor.Tick += new System.EventHandler(this.tmrColor_Tick);
            }

            if (this.ALIST_VISIBLE != null && this.ALIST_VISIBLE.Count > 0)
            {
                this._tmrVisible = new Timer();
                this._tmrVisible.Enabled = true;
                this._tmrVisible.Interval = 200;
                this._tmrVisible.Tick -= tmrVisible_Tick;
                this._tmrVisible.Tick += new System.EventHandler(this.tmrVisible_Tick);
            }

            if (this.ALIST_BLINK != null && this.ALIST_BLINK.Count > 0)
            {
                this._tmrBlink = new Timer();
                this._tmrBlink.Enabled = true;
                this._tmrBlink.Interval = 200;
                this._tmrBlink.Tick -= tmrBlink_Tick;
                this._tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            }

            if (this.ALIST_TAG != null && this.ALIST_TAG.Count > 0)
            {
                this._tmrTag = new Timer();
                this._tmrTag.Enabled = true;
                this._tmrTag.Interval = 200;
                this._tmrTag.Tick -= tmrTag_Tick;
                this._tmrTag.Tick += new System.EventHandler(this.tmrTag_Tick);
            }

            if (this.ALIST_FRAME != null && this.ALIST_FRAME.Count > 0)
            {
                this._tmrFrame = new Timer();
                this._tmrFrame.Enabled = true;
                this._tmrFrame.Interval = 200;
                this._tmrFrame.Tick -= tmrFrame_Tick;
                this._tmrFrame.Tick += new System.EventHandler(this.tmrFrame_Tick);
            }

            // Both trip lists share one timer, which starts if either list has entries.
            if ((this.ALIST_TRIP != null && this.ALIST_TRIP.Count > 0) || (this.ALIST_TRIP_1 != null && this.ALIST_TRIP_1.Count > 0))
            {
                this._tmrTrip = new Timer();
                this._tmrTrip.Enabled = true;
                this._tmrTrip.Interval = 200;
                this._tmrTrip.Tick -= new System.EventHandler(this.tmrTrip_Tick);
                this._tmrTrip.Tick += new System.EventHandler(this.tmrTrip_Tick);
            }
            if (this.ALIST_TAGMOVE != null && this.ALIST_TAGMOVE.Count > 0)
            {
                this._tmrTagMove = new Timer();
                this._tmrTagMove.Enabled = true;
                this._tmrTagMove.Interval = 200;
                this._tmrTagMove.Tick -= new System.EventHandler(this.tmrTagMove_Tick);
                this._tmrTagMove.Tick += new System.EventHandler(this.tmrTagMove_Tick);
            }
            if (this.ALIST_SIZE != null && this.ALIST_SIZE.Count > 0)
            {
                this._tmrSize = new Timer();
                this._tmrSize.Enabled = true;
                this._tmrSize.Interval = 200;
                this._tmrSize.Tick -= new System.EventHandler(this.tmrSize_Tick);
                this._tmrSize.Tick += new System.EventHandler(this.tmrSize_Tick);
            }

            if (this.ALIST_GROUP != null && this.ALIST_GROUP.Count > 0)
            {
                this._tmrGroup = new Timer();
                this._tmrGroup.Enabled = true;
                this._tmrGroup.Interval = 200;
                this._tmrGroup.Tick -= new System.EventHandler(this.tmrGroup_Tick);
                this._tmrGroup.Tick += new System.EventHandler(this.tmrGroup_Tick);
            }

        }


        //event blink handler
        private void tmrBlink_Tick(object sender, System.EventArgs e)
        {
            // Every tick handler follows this pattern: disable, refresh via PLC_Check, update its
            // list, re-enable. Disabling keeps a tick from being handled again while the work
            // runs. Re-enabling restarts the 200 ms interval, so ticks are spaced from the end of
            // the work. If the work throws, the timer stays disabled and stops ticking.
            this._tmrBlink.Enabled = false;

            // PLC_Check runs on the tick of every active timer, so with several timers it runs
            // several times per 200 ms.
            this.PLC_Check();
            this.BlinkTag_Event();

            this._tmrBlink.Enabled = true;

        }
        //event visible handler
        private void tmrVisible_Tick(object sender, System.EventArgs e)
        {
            this._tmrVisible.Enabled = false;

            this.PLC_Check();
            this.VisibleTag_Event();

            this._tmrVisible.Enabled = true;

        }
        //event color handler
        private void tmrColor_Tick(object sender, System.EventArgs e)
        {
            this._tmrColor.Enabled = false;

            this.PLC_Check();
            this.ColorTag_Event();

            this._tmrColor.Enabled = true;

        }
        //event tag handler
        private void tmrTag_Tick(object sender, System.EventArgs e)
        {
            this._tmrTag.Enabled = false;

            this.PLC_Check();
            this.TagTag_Event();

            this._tmrTag.Enabled = true;

        }
        //event tag move handler
        private void tmrTagMove_Tick(object sender, System.EventArgs e)
        {
            this._tmrTagMove.Enabled = false;

            this.PLC_Check();
            this.TagMoveTag_Event();

            this._tmrTagMove.Enabled = true;

        }
        //event FrameTag handler
        private void tmrFrame_Tick(object sender, System.EventArgs e)
        {
            this._tmrFrame.Enabled = false;

            this.PLC_Check();
            this.FrameTag_Event();

            this._tmrFrame.Enabled = true;

        }
        //event TripTag handler
        private void tmrTrip_Tick(object sender, System.EventArgs e)
        {
            this._tmrTrip.Enabled = false;

            this.PLC_Check();
            // Both trip lists are updated on the same tick, TripTag_Event first.
            this.TripTag_Event();
            this.TripTag_Event_1();

            this._tmrTrip.Enabled = true;

        }
        //event SizeTag handler
        private void tmrSize_Tick(object sender, System.EventArgs e)
        {
            this._tmrSize.Enabled = false;

            this.PLC_Check();
            this.SizeTag_Event();

            this._tmrSize.Enabled = true;

        }
        //event group handler
        private void tmrGroup_Tick(object sender, System.EventArgs e)
        {
            this._tmrGroup.Enabled = false;

            this.PLC_Check();
            this.GroupTag_Event();

            this._tmrGroup.Enabled = true;

        }

        /// <summary>
        /// Moving over the form itself, away from any tagged control, clears the touch selection.
        /// </summary>
        private void FORM_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Toutchable_UnSelect();

        }


        /// <summary>
        /// Resolves a click to a tag action. The control's own Tag is tried first, then its
        /// parent's Tag, stopping at the first ToutchTag_Click that returns true. The parent's Tag
        /// is still passed with the clicked control as the first argument, together with the
        /// parent's position and height. Clicks are ignored in Admin mode, where double-click edits
        /// instead.
        /// </summary>
        private void TOUTCH_TAG_Click(object sender, System.EventArgs e)
        {
            if (Admin) return;

            // A click flagged by mblnRightButton only clears the selection and runs no action.
            if (mblnRightButton)
            {
                Toutchable_UnSelect();
                return;
            }

            // Tags are cast to string, so a non-string Tag throws here.
            if (((Control)sender).Tag != null && (string)((Control)sender).Tag != "")
            {
                // For a control inside a PictureBox, Label, GroupBox or Panel, the parent's offset
                // is added. A control at Left 10 in a panel at Left 200 therefore reports 210.
                // Only these exact types count, because GetType() equality ignores subclasses.
                if ((((Control)sender).Parent.GetType() != typeof(Form)) &&
                    (((Control)sender).Parent.GetType() == typeof(PictureBox) || ((Control)sender).Parent.GetType() == typeof(Label) || ((Control)sender).Parent.GetType() == typeof(GroupBox) || ((Control)sender).Parent.GetType() == typeof(Panel)))
                {
                    if (ToutchTag_Click((Control)sender, (string)((Control)sender).Tag, ((Control)sender).Left + ((Control)sender).Parent.Left, ((Control)sender).Top + ((Control)sender).Parent.Top, ((Control)sender).Height))
                    {
                        return;
                    }
                }
                else
                {
                    if (ToutchTag_Click((Control)sender, (string)((Control)sender).Tag, ((Control)sender).Left, ((Control)sender).Top, ((Control)sender).Height))
                        return;
                }
                if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "" && ToutchTag_Click((Control)sender, (string)((Control)sender).Parent.Tag, ((Control)sender).Parent.Left, ((Control)sender).Parent.Top, ((Control)sender).Parent.Height))
                {
                    return;
                }



            }
            else if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "")
            {
                // With no Tag of its own, the control uses the parent's Tag directly. The result
                // is not checked because nothing follows.
                ToutchTag_Click((Control)sender, (string)((Control)sender).Parent.Tag, ((Control)sender).Parent.Left, ((Control)sender).Parent.Top, ((Control)sender).Parent.Height);
            }
        }

        /// <summary>
        /// Handles Admin-mode text editing: opens frmSetText_2 for the double-clicked control and
        /// refreshes its tooltip afterwards. Outside Admin mode, only the right-button check has an
        /// effect.
        /// </summary>
        private void TOUTCH_TAG_DoubleClick(object sender, System.EventArgs e)
        {
            if (mblnRightButton)
            {
                Toutchable_UnSelect();
                return;
            }

            if (Admin)
            {
                // Only these exact control types can be edited. Because GetType() equality is
                // used, subclasses of the listed types do not match unless named here.
                if (((Control)sender).GetType() == typeof(Label) || ((Control)sender).GetType() == typeof(PictureBox) || ((Control)sender).GetType() == typeof(CheckBox) || ((Control)sender).GetType() == typeof(AMeter3) || ((Control)sender).GetType() == typeof(AMeter4) || ((Control)sender).GetType() == typeof(AMeter5) || ((Control)sender).GetType() == typeof(MyPictureBox))
                {
                    // The target reaches the dialog through the shared clsHMI._ctrlSetTextCtrl,
                    // which must be set before ShowDialog and is cleared afterwards.
                    clsHMI._ctrlSetTextCtrl = (Control)sender;
                    Form objFrm = null;
                    objFrm = frmSetText_2.Instance();
                    objFrm.Left = Cursor.Position.X;
                    objFrm.Top = Cursor.Position.Y;
                    // The dialog opens at the cursor and is pulled back inside the screen: right
                    // edge first, then bottom, then top, so the top limit wins when the form is
                    // taller than the screen. With miScreenLeft 0, miScreenWidth 1024, a form
                    // width of 300 and cursor X 900, Left becomes 724. The bottom test uses a
                    // 30-pixel margin, but the form is placed above the status bar height.
                    if (objFrm.Left + objFrm.Width > miScreenLeft + miScreenWidth) objFrm.Left = miScreenLeft + miScreenWidth - objFrm.Width;
                    if (objFrm.Top + objFrm.Height > miScreenHeight - 30) objFrm.Top = miScreenHeight - objFrm.Height - clsHMI._iStatusBar_Height;
                    if (objFrm.Top < miScreenTop) objFrm.Top = miScreenTop;
                    // ShowDialog blocks until the dialog closes, so the tooltip below reflects any
                    // change the dialog made to Tag.
                    objFrm.ShowDialog();

                    if (clsHMI._ctrlSetTextCtrl.Tag != null && clsHMI._ctrlSetTextCtrl.Tag.ToString() != "")
                    {
                        // Semicolons in the Tag become line breaks in the tooltip, so 'A;B' shows
                        // on two lines.
                        mCtrlToolTip.SetToolTip(clsHMI._ctrlSetTextCtrl, clsHMI._ctrlSetTextCtrl.Tag.ToString().Replace(';', '\n'));
                    }

                    clsHMI._ctrlSetTextCtrl = null;
                }
            }
        }


        /// <summary>
        /// In Admin mode, hovering an editable control moves the selection frame onto it. Otherwise
        /// the control's Tag, then its parent's Tag, is offered to ToutchTag_MouseMove. When
        /// nothing handles the move, the cursor is reset and the selection cleared; this includes
        /// an Admin-mode hover over any other control type.
        /// </summary>
        private void TOUTCH_TAG_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Admin)
            {
                if (((Control)sender).GetType() == typeof(Label) || ((Control)sender).GetType() == typeof(PictureBox) || ((Control)sender).GetType() == typeof(CheckBox) || ((Control)sender).GetType() == typeof(AMeter3) || ((Control)sender).GetType() == typeof(AMeter4) || ((Control)sender).GetType() == typeof(AMeter5) || ((Control)sender).GetType() == typeof(MyPictureBox))
                {
                    // The placeholder rectangle is fully overwritten in both branches, and its
                    // coordinates follow the same parent-offset rule as TOUTCH_TAG_Click.
                    Rectangle rect = new Rectangle(1, 1, 1, 1);
                    if ((((Control)sender).Parent.GetType() != typeof(Form)) &&
                        (((Control)sender).Parent.GetType() == typeof(PictureBox) || ((Control)sender).Parent.GetType() == typeof(Label) || ((Control)sender).Parent.GetType() == typeof(GroupBox) || ((Control)sender).Parent.GetType() == typeof(Panel)))
                    {
                        rect.X = ((Control)sender).Parent.Left + ((Control)sender).Left;
                        rect.Y = ((Control)sender).Parent.Top + ((Control)sender).Top;
                        rect.Height = ((Control)sender).Height;
                        rect.Width = ((Control)sender).Width;
                    }
                    else
                    {
                        rect.X = ((Control)sender).Left;
                        rect.Y = ((Control)sender).Top;
                        rect.Height = ((Control)sender).Height;
                        rect.Width = ((Control)sender).Width;
                    }
                    MoveSelection(rect);
                    return;
                }
            }
            else
            {
                // A control tagged exactly "DORLELIOCtrl" is left alone. Its cursor and the
                // current selection are not changed.
                if

                    (((Control)sender).Tag != null && (string)((Control)sender).Tag == "DORLELIOCtrl") return;

                if (((Control)sender).Tag != null && (string)((Control)sender).Tag != "")
                {
                    // Unlike the click handler, the parent fallback passes the parent control
                    // itself, not the sender.
                    if (ToutchTag_MouseMove((Control)sender)) return;

                    if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "" && ToutchTag_MouseMove(((Control)sender).Parent)) return;

                }
                else if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "" && ToutchTag_MouseMove(((Control)sender).Parent))
                {
                    return;
                }
            }

            ((Control)sender).Cursor = Cursors.Default;
            // Reached only when no handler returned true, so a tagged control that declines the
            // hover still gets the default cursor.
            Toutchable_UnSelect();
        }

        /// <summary>
        /// SetInputTag attaches this handler alongside TOUTCH_TAG_Click. It uses the same fallback
        /// order, own Tag then parent's Tag, and passes the sender and mouse arguments each time.
        /// Presses are ignored in Admin mode.
        /// </summary>
        private void TOUTCH_TAG_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Admin) return;

            if (((Control)sender).Tag != null && (string)((Control)sender).Tag != "")
            {
                if (ToutchTag_MouseDown((Control)sender, (string)((Control)sender).Tag, e)) return;
                if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "" && ToutchTag_MouseDown((Control)sender, (string)((Control)sender).Parent.Tag, e)) return;
            }
            else if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "")
            {
                ToutchTag_MouseDown((Control)sender, (string)((Control)sender).Parent.Tag, e);
            }
        }

        /// <summary>
        /// Mirrors TOUTCH_TAG_MouseDown for button release, with the same fallback order and Admin
        /// check.
        /// </summary>
        private void TOUTCH_TAG_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Admin) return;

            if (((Control)sender).Tag != null && (string)((Control)sender).Tag != "")
            {
                if (ToutchTag_MouseUp((Control)sender, (string)((Control)sender).Tag, e)) return;
                if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "" && ToutchTag_MouseUp((Control)sender, (string)((Control)sender).Parent.Tag, e)) return;
            }
            else if (((Control)sender).Parent.Tag != null && (string)((Control)sender).Parent.Tag != "")
            {
                ToutchTag_MouseUp((Control)sender, (string)((Control)sender).Parent.Tag, e);
            }
        }
    }
}
