/*
 * Turns the '@'-separated tag strings attached to HMI controls into clsMonCtrl monitor records and
 * adds each to one of the class's lists: ALIST_VISIBLE for visibility, image and sound tags,
 * ALIST_BLINK, ALIST_COLOR, ALIST_TAGMOVE, and ALIST_TAG for meter tags. Each setter follows the
 * same path. It rejects a tag whose address field is missing, empty or "----", then creates and
 * clears a record and binds the control and the external-PLC flag. It then fills fields by their
 * position in the split string, attaches an optional trip address and adds the record. Word
 * addresses of the form "?W..." are rewritten to bit addresses "?X...", with a suffix letter
 * chosen per purpose, and the short overloads pass false for the external-PLC flag. When a
 * control's Tag asks for trend data, the shared _TrendXml is created on first need.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PMSXml;
using GALDEVEL;
using System.Drawing;
using PMSSkin;
using PMSCurture;
using PMSCtrl;
using PMSIniFile;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// Registers a visibility, image, sound or image-action record from sTag; field 0 names the
        /// kind and later fields are read by position. sTrip is "address@name" or a bare address.
        /// Nothing is added when sTag has fewer than two fields or field 1 is empty or "----".
        /// </summary>
        private void SetVisibleTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            if (sTag.Split('@').Length < 2) return;
            if (sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----") return;

            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            // Any tag that mentions TGATEDISC, in any case, blanks the control's current image
            // first. The type checks are exact, so subclasses of PictureBox or MyPictureBox keep
            // their image.
            if (sTag.ToUpper().IndexOf("TGATEDISC") >= 0)
            {
                if (ctrl.GetType() == typeof(PictureBox))
                    ((PictureBox)ctrl).Image = null;
                else if (ctrl.GetType() == typeof(MyPictureBox))
                    ((MyPictureBox)ctrl)._Image = null;
            }
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            string[] sCtrl = sTag.Split('@');
            clstrTag.IMG_ACTION = false;
            // IMG_ACTION layout: field 1 is the default image and field 2 the address; fields 3 to
            // 7 are image, address1, image1, address2, image2. Fields past 7 are ignored.
            if (sTag.Split('@')[0].Trim().ToUpper() == "IMG_ACTION")
            {
                clstrTag.IMG_ACTION = true;
                for (int i = 1; i < sCtrl.Length; i++)
                {
                    switch (i)
                    {
                        case 1:
                            clstrTag.ANI_DEFAULT = sCtrl[i];
                            break;
                        case 2:
                            // A "/" splits a PLC number from the address, e.g. "2/KX100" gives
                            // PLC_NO 2 and PLC_ADDR "KX100". Without it, PLC_NO keeps its cleared
                            // value.
                            if (sCtrl[i].Split('/').Length >= 2)
                            {
                                clstrTag.PLC_NO = clsHMI.ToInt(sCtrl[i].Split('/')[0].Trim());
                                clstrTag.PLC_ADDR = sCtrl[i].Split('/')[1].Trim();
                            }
                            else
                            {
                                clstrTag.PLC_ADDR = sCtrl[i].Trim();
                            }
                            break;
                        case 3:
                            clstrTag.ANI_IMAGE = sCtrl[i];
                            clstrTag.CTRL_TEXT = clstrTag.ANI_IMAGE;
                            break;
                        case 4:
                            clstrTag.PLC_ADDR1 = sCtrl[i].Trim();
                            break;
                        case 5:
                            clstrTag.ANI_IMAGE1 = sCtrl[i];
                            break;
                        case 6:
                            clstrTag.PLC_ADDR2 = sCtrl[i].Trim();
                            break;
                        case 7:
                            clstrTag.ANI_IMAGE2 = sCtrl[i];
                            break;
                    }
                }
            }
            else
            {
                // IMG_VISIBLE with a word address: the "W" in second place becomes "X", so "KW100"
                // gives "KX100". The trip bit is that plus "6" ("KX1006"), registered as an EOCR
                // trip through SetTripTag, and the monitored bit is that plus "D" ("KX100D").
                // Field 2 is taken as the image.
                if (sTag.Split('@')[0].Trim().ToUpper() == "IMG_VISIBLE" && sTag.Split('@')[1].Substring(1, 1) == "W")
                {
                    string strAddr = sTag.Split('@')[1].Substring(0, 1) + "X" + sTag.Split('@')[1].Substring(2,
                        sTag.Split('@')[1].Length - 2);
                    string strTripAddr = strAddr + "6";
                    SetTripTag(ctrl, strTripAddr, "EOCR", false);

                    clstrTag.PLC_ADDR = strAddr + "D";
                    clstrTag.ACT_STATUS = true;
                    clstrTag.ANI_IMAGE = sCtrl[2];
                    clstrTag.CTRL_TEXT = clstrTag.ANI_IMAGE;
                    clstrTag.SOUND_FILE = "";
                }
                else
                {
                    // Generic layout: field 1 is the address and field 2 is read according to the
                    // kind. Field 3 sets ACT_STATUS only when field 2 produced an image.
                    for (int i = 1; i < sCtrl.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                if (sCtrl[i].Split('/').Length >= 2)
                                {
                                    clstrTag.PLC_NO = clsHMI.ToInt(sCtrl[i].Split('/')[0].Trim());
                                    clstrTag.PLC_ADDR = sCtrl[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    clstrTag.PLC_ADDR = sCtrl[i].Trim();
                                }
                                break;
                            case 2:
                                // VISIBLE and CHECK read field 2 as "ON" (active) or anything else
                                // (inactive) and clear the image, so field 3 is then ignored.
                                if (sTag.Split('@')[0].Trim().ToUpper() == "VISIBLE" ||
                                    sTag.Split('@')[0].Trim().ToUpper() == "CHECK")
                                {
                                    if (sCtrl[i].Trim().ToUpper() == "ON")
                                    {
                                        clstrTag.ACT_STATUS = true;
                                    }
                                    else
                                    {
                                        clstrTag.ACT_STATUS = false;
                                    }
                                    clstrTag.ANI_IMAGE = "";
                                    clstrTag.SOUND_FILE = "";
                                }
                                else if (sTag.Split('@')[0].Trim().ToUpper() == "SOUND")
                                {
                                    clstrTag.SOUND_FILE = sCtrl[i];
                                }
                                else
                                {
                                    clstrTag.ACT_STATUS = true;
                                    clstrTag.ANI_IMAGE = sCtrl[i];
                                    clstrTag.CTRL_TEXT = clstrTag.ANI_IMAGE;
                                    clstrTag.SOUND_FILE = "";
                                }
                                break;
                            case 3:
                                if (clstrTag.ANI_IMAGE != "")
                                {
                                    if (sCtrl[i].Trim().ToUpper() == "ON")
                                    {
                                        clstrTag.ACT_STATUS = true;
                                    }
                                    else
                                    {
                                        clstrTag.ACT_STATUS = false;
                                    }
                                }
                                break;
                        }
                    }
                }
                // The trend scan reads ctrl.Tag, not sTag, split on ';'. Any segment whose field 0
                // is TREND_ACTTIME flags the record, and _TrendXml is created once and then shared
                // by later calls. IMG_ACTION tags never reach this scan.
                if (((string)ctrl.Tag).ToUpper().IndexOf("TREND_ACTTIME") >= 0)
                {
                    foreach (String temp in ((string)ctrl.Tag).Split(';'))
                    {
                        if (temp != null && temp != "")
                        {
                            if (temp.Split('@')[0].Trim().ToUpper() == "TREND_ACTTIME")
                            {
                                clstrTag.TREND_ACTTIME = true;
                            }
                        }
                    }
                    if (_TrendXml == null)
                    {
                        _TrendXml = new TrendXml();
                    }
                }
            }

            // With an '@', field 0 becomes TRIP_ADDR and field 1 TAG_NAME. Without one, the whole
            // string is the address. An empty string attaches no trip.
            if (sTrip != "")
            {
                if (sTrip.Split('@').Length >= 2)
                {
                    clstrTag.TRIP_ADDR = sTrip.Split('@')[0];
                    clstrTag.TAG_NAME = sTrip.Split('@')[1];
                }
                else
                {
                    clstrTag.TRIP_ADDR = sTrip;
                }
            }
            // The record joins the list only here, after every field is set.
            ALIST_VISIBLE.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Forwards to the six-argument form with bExternalPlc false.
        /// </summary>
        private void SetVisibleTag(Control ctrl, string sAddr, string sImage, bool bActSts, string sTrip)
        {
            SetVisibleTag(ctrl, sAddr, sImage, bActSts, sTrip, false);
        }
        /// <summary>
        /// Registers a visibility or image record from explicit values instead of a tag string.
        /// Unlike the tag form, sImage must equal TGATEDISC (in any case) to blank the image. The
        /// TREND_ACTTIME scan runs on every call here.
        /// </summary>
        private void SetVisibleTag(Control ctrl, string sAddr, string sImage, bool bActSts, string sTrip, bool bExternalPlc)
        {
            if (sAddr == "" || sAddr == "----") return;
            clsMonCtrl clstrTag = new clsMonCtrl();

            clstrTag.Clear();
            if (sImage.ToUpper() == "TGATEDISC")
            {
                if (ctrl.GetType() == typeof(PictureBox))
                    ((PictureBox)ctrl).Image = null;
                else if (ctrl.GetType() == typeof(MyPictureBox))
                    ((MyPictureBox)ctrl)._Image = null;
            }
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            clstrTag.IMG_ACTION = false;
            clstrTag.PLC_ADDR = sAddr;
            // ACT_STATUS defaults to true; bActSts applies only when an image is given.
            clstrTag.ACT_STATUS = true;
            clstrTag.ANI_IMAGE = sImage;
            clstrTag.CTRL_TEXT = clstrTag.ANI_IMAGE;
            clstrTag.SOUND_FILE = "";
            if (clstrTag.ANI_IMAGE != "")
            {
                if ( bActSts == true)
                {
                    clstrTag.ACT_STATUS = true;
                }
                else
                {
                    clstrTag.ACT_STATUS = false;
                }
            }
            if (sTrip != "")
            {
                if (sTrip.Split('@').Length >= 2)
                {
                    clstrTag.TRIP_ADDR = sTrip.Split('@')[0];
                    clstrTag.TAG_NAME = sTrip.Split('@')[1];
                }
                else
                {
                    clstrTag.TRIP_ADDR = sTrip;
                }
            }
            // Same TREND_ACTTIME scan of ctrl.Tag as in the tag form; it runs after the trip is
            // attached and has no effect on it.
            if (((string)ctrl.Tag).ToUpper().IndexOf("TREND_ACTTIME") >= 0)
            {
                foreach (String temp in ((string)ctrl.Tag).Split(';'))
                {
                    if (temp != null && temp != "")
                    {
                        if (temp.Split('@')[0].Trim().ToUpper() == "TREND_ACTTIME")
                        {
                            clstrTag.TREND_ACTTIME = true;
                        }
                    }
                }
                if (_TrendXml == null)
                {
                    _TrendXml = new TrendXml();
                }
            }

            ALIST_VISIBLE.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Forwards with bExternalPlc false.
        /// </summary>
        private void SetBlinkTag(Control ctrl, string sTag, string sTrip)
        {
            SetBlinkTag(ctrl, sTag, sTrip, false);
        }
        /// <summary>
        /// Registers a blink record from field 1 of sTag. It is accepted only when the field starts
        /// with "KX" or "KW", compared case-sensitively.
        /// </summary>
        private void SetBlinkTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            if (sTag.Split('@').Length < 2) return;
            if (sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----") return;

            if (sTag.Split('@')[1].Substring(0, 2) != "KX" && sTag.Split('@')[1].Substring(0, 2) != "KW") return;
            // Semicolons are stripped so that a ';' separator from the Tag does not end up inside
            // the address.
            string sCtrlAddr = sTag.Split('@')[1].Replace(";", "");
            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            clstrTag.ACT_STATUS = true;
            // "KW300" becomes "KX300D", while a "KX" address is kept as written. The trip string
            // is stored whole, with no name split.
            if (sCtrlAddr.Substring(1, 1) == "W")
            {
                clstrTag.PLC_ADDR = sCtrlAddr.Substring(0, 1) + "X" + sCtrlAddr.Substring(2,
                    sCtrlAddr.Length - 2) + "D";
            }
            else
            {
                clstrTag.PLC_ADDR = sCtrlAddr;
            }
            if (sTrip != "")
            {
                clstrTag.TRIP_ADDR = sTrip;
            }
            ALIST_BLINK.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Reads the control's own Tag and uses field 2 as the color address, with the same KX/KW
        /// rules as SetBlinkTag, e.g. "KW300;" gives "KX300D". No color indexes or trip are set, so
        /// those keep their cleared values.
        /// </summary>
        private void SetColorTag(Control ctrl, bool bExternalPlc)
        {
            String sTag = (string)ctrl.Tag;
            if (sTag.Split('@').Length < 3) return;
            if (sTag.Split('@')[2] == "" || sTag.Split('@')[2] == "----") return;

            if (sTag.Split('@')[2].Substring(0, 2) != "KX" && sTag.Split('@')[2].Substring(0, 2) != "KW") return;
            string sCtrlAddr = sTag.Split('@')[2].Replace(";", "");
            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            clstrTag.ACT_STATUS = true;
            if (sCtrlAddr.Substring(1, 1) == "W")
            {
                clstrTag.PLC_ADDR = sCtrlAddr.Substring(0, 1) + "X" + sCtrlAddr.Substring(2,
                    sCtrlAddr.Length - 2) + "D";
            }
            else
            {
                clstrTag.PLC_ADDR = sCtrlAddr;
            }
            ALIST_COLOR.Add(clstrTag);
            clstrTag = null;
        }
        private void SetColorTag(Control ctrl, string sTag, string sTrip)
        {
            SetColorTag(ctrl, sTag, sTrip, false);
        }
        /// <summary>
        /// Registers a color record from sTag: field 1 is the address (optionally "plcNo/address"),
        /// and fields 2 to 5 are color indexes for on-back, off-back, on-fore and off-fore. Field 6
        /// sets ACT_STATUS ("ON" or not). The control's current colors are first saved in the *_1
        /// fields for both states.
        /// </summary>
        private void SetColorTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            if (sTag.Split('@').Length < 2) return;
            if (sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----") return;

            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            clstrTag.ACT_STATUS = true;
            clstrTag.ON_BACK_COLOR_1 = ctrl.BackColor;
            clstrTag.OFF_BACK_COLOR_1 = ctrl.BackColor;
            clstrTag.ON_FORE_COLOR_1 = ctrl.ForeColor;
            clstrTag.OFF_FORE_COLOR_1 = ctrl.ForeColor;
            string[] sCtrl = sTag.Split('@');
            for (int i = 1; i < sCtrl.Length; i++)
            {
                switch (i)
                {
                    case 1:
                        if (sCtrl[i].Split('/').Length >= 2)
                        {
                            clstrTag.PLC_NO = clsHMI.ToInt(sCtrl[i].Split('/')[0].Trim());
                            clstrTag.PLC_ADDR = sCtrl[i].Split('/')[1].Trim();
                        }
                        else
                        {
                            clstrTag.PLC_ADDR = sCtrl[i].Trim();
                        }
                        break;
                    case 2:
                        // An index is kept only within 0..47: "17" stays 17, and "48" or "-3"
                        // becomes -1. A field missing from the tag keeps its cleared value, not
                        // -1.
                        if (clsHMI.ToInt(sCtrl[i].Trim()) >= 0 && clsHMI.ToInt(sCtrl[i].Trim()) <= 47)
                        {
                            clstrTag.ON_BACK_COLOR = clsHMI.ToInt(sCtrl[i].Trim());
                        }
                        else
                        {
                            clstrTag.ON_BACK_COLOR = -1;
                        }
                        break;
                    case 3:
                        if (clsHMI.ToInt(sCtrl[i].Trim()) >= 0 && clsHMI.ToInt(sCtrl[i].Trim()) <= 47)
                        {
                            clstrTag.OFF_BACK_COLOR = clsHMI.ToInt(sCtrl[i].Trim());
                        }
                        else
                        {
                            clstrTag.OFF_BACK_COLOR = -1;
                        }
                        break;
                    case 4:
                        if (clsHMI.ToInt(sCtrl[i].Trim()) >= 0 && clsHMI.ToInt(sCtrl[i].Trim()) <= 47)
                        {
                            clstrTag.ON_FORE_COLOR = clsHMI.ToInt(sCtrl[i].Trim());
                        }
                        else
                        {
                            clstrTag.ON_FORE_COLOR = -1;
                        }
                        break;
                    case 5:
                        if (clsHMI.ToInt(sCtrl[i].Trim()) >= 0 && clsHMI.ToInt(sCtrl[i].Trim()) <= 47)
                        {
                            clstrTag.OFF_FORE_COLOR = clsHMI.ToInt(sCtrl[i].Trim());
                        }
                        else
                        {
                            clstrTag.OFF_FORE_COLOR = -1;
                        }
                        break;
                    case 6:
                        if (sCtrl[i].Trim().ToUpper() == "ON")
                        {
                            clstrTag.ACT_STATUS = true;
                        }
                        else
                        {
                            clstrTag.ACT_STATUS = false;
                        }
                        break;
                }
            }
            // The trip string is stored whole here, without the name split used for visibility
            // tags.
            if (sTrip != "")
            {
                clstrTag.TRIP_ADDR = sTrip;
            }
            ALIST_COLOR.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Forwards with the external-PLC flag false.
        /// </summary>
        private void SetColorTag(Control ctrl, string sAddr)
        {
            SetColorTag(ctrl, sAddr, false);
        }
        /// <summary>
        /// Registers a color record for a bare address with fixed settings: on-back index 17 and -1
        /// for the other three indexes. The address is only trimmed, not checked for empty or
        /// "----".
        /// </summary>
        private void SetColorTag(Control ctrl, string sAddr, bool bExernalPlc)
        {
            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExernalPlc;
            clstrTag.ACT_STATUS = true;
            clstrTag.ON_BACK_COLOR_1 = ctrl.BackColor;
            clstrTag.OFF_BACK_COLOR_1 = ctrl.BackColor;
            clstrTag.ON_FORE_COLOR_1 = ctrl.ForeColor;
            clstrTag.OFF_FORE_COLOR_1 = ctrl.ForeColor;

            clstrTag.PLC_ADDR = sAddr.Trim();
            clstrTag.ON_BACK_COLOR = 17;
            clstrTag.OFF_BACK_COLOR = -1;
            clstrTag.ON_FORE_COLOR = -1;
            clstrTag.OFF_FORE_COLOR = -1;

            ALIST_COLOR.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Forwards with bExternalPlc false.
        /// </summary>
        private void SetTagMoveTag(Control ctrl, string sTag, string sTrip)
        {
            SetTagMoveTag(ctrl, sTag, sTrip, false);
        }
        /// <summary>
        /// Needs at least four fields: field 1 is text, field 2 the monitored address and field 3
        /// MOVE_ADDR. Either address may carry a "plcNo/" prefix. An empty or "----" field 2 drops
        /// the tag.
        /// </summary>
        private void SetTagMoveTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            if (sTag.Split('@').Length < 4) return;
            if (sTag.Split('@')[2] == "" || sTag.Split('@')[2] == "----") return;

            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;
            string[] sCtrl = sTag.Split('@');
            for (int i = 1; i < sCtrl.Length; i++)
            {
                switch (i)
                {
                    case 1:
                        clstrTag.CTRL_TEXT = sCtrl[i];
                        break;
                    case 2:
                        if (sCtrl[i].Split('/').Length >= 2)
                        {
                            clstrTag.PLC_NO = clsHMI.ToInt(sCtrl[i].Split('/')[0].Trim());
                            clstrTag.PLC_ADDR = sCtrl[i].Split('/')[1].Trim();
                        }
                        else
                        {
                            clstrTag.PLC_ADDR = sCtrl[i].Trim();
                        }
                        break;
                    case 3:
                        if (sCtrl[i].Split('/').Length >= 2)
                        {
                            clstrTag.MOVEPLC_NO1 = clsHMI.ToInt(sCtrl[i].Split('/')[0].Trim());
                            clstrTag.MOVE_ADDR = sCtrl[i].Split('/')[1].Trim();
                        }
                        else
                        {
                            clstrTag.MOVE_ADDR = sCtrl[i].Trim();
                        }
                        break;
                }
            }
            // Hides the control at registration; nothing in this method shows it again.
            ctrl.Visible = false;

            if (sTrip != "")
            {
                clstrTag.TRIP_ADDR = sTrip;
            }
            ALIST_TAGMOVE.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Registers a meter record from the control's Tag, laid out as title@address@...@format.
        /// Scaling comes from IniDataSet.ini in ..\INI\, in the section named by the address. Text
        /// after the first ';' is dropped before fields are read, but the full Tag is still
        /// searched for UINT and TREND_AVR.
        /// </summary>
        private void SetTagTag(Control ctrl, bool bExternalPlc)
        {
            int i;
            string sTag = (string)ctrl.Tag;
            string[] sCtrl;
            clsMonCtrl clstrTag = new clsMonCtrl();
            clstrTag.Clear();
            clstrTag.CTRL = ctrl;
            clstrTag.EXTERNAL_PLC = bExternalPlc;

            if (sTag.Split('@').Length < 2) return;
            if (sTag.Split('@')[1] == "" || sTag.Split('@')[1] == "----") return;
            IniFile SetDataIniFile = new IniFile();
            // "Tank@KW100@x@#0.0;TREND_AVR@KW200" becomes "Tank@KW100@x@#0.0", so sCtrl has four
            // fields and field 3 is the display format.
            if (sTag.IndexOf(";") >= 0)
                sTag = sTag.Remove(sTag.IndexOf(";"));
            sCtrl = sTag.Split('@');
            for (i = 0; i < sCtrl.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        clstrTag.CTRL_TEXT = sCtrl[i].Trim();
                        break;
                    case 1:
                        clstrTag.PLC_ADDR = sCtrl[i].Trim();
                        break;
                }
            }
            // The section name is field 1 before trimming. The ini values are read only when
            // MEM_MIN is present there. A failed OFFSET read falls back to 0.
            if (SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "MEM_MIN") != "")
            {
                clstrTag.MEM_MIN = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "MEM_MIN"));
                clstrTag.MEM_MAX = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "MEM_MAX"));
                clstrTag.PLC_MIN = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "PLC_MIN"));
                clstrTag.PLC_MAX = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "PLC_MAX"));
                try
                {
                    clstrTag.OFFSET = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "OFFSET"));
                }
                catch
                {
                    clstrTag.OFFSET = 0;
                }
                try
                {
                    // HIGH_EMC comes from the SET_DATA key. If either this read or LOW_EMC throws,
                    // both are set to 0.
                    clstrTag.HIGH_EMC = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "SET_DATA"));
                    clstrTag.LOW_EMC = clsHMI.ToInt(SetDataIniFile.Read("..\\INI\\", "IniDataSet.ini", sCtrl[1], "LOW_EMC"));
                }
                catch
                {
                    clstrTag.HIGH_EMC = 0;
                    clstrTag.LOW_EMC = 0;
                }
            }
            // Because && binds tighter than ||, the ranges fall back to 0..4096 when PLC_MAX is 0,
            // or when MEM_MIN, MEM_MAX and PLC_MIN are all 0. For example, MEM 0..100 with PLC
            // 0..0 resets all four values to 0..4096.
            if ((clstrTag.MEM_MIN == 0 && clstrTag.MEM_MAX == 0 && clstrTag.PLC_MIN == 0) ||
                clstrTag.PLC_MAX == 0)
            {
                clstrTag.MEM_MIN = 0;
                clstrTag.MEM_MAX = 4096;
                clstrTag.PLC_MIN = 0;
                clstrTag.PLC_MAX = 4096;
            }
            // AMeter3 and AMeter4 get title, max, high and low limits. Any other control is cast
            // to AMeter5 and gets only max and high. The format is field 3 when exactly four
            // fields remain, otherwise "#0".
            if (ctrl.GetType() == typeof(AMeter3))
            {
                ((AMeter3)ctrl)._Title = clstrTag.CTRL_TEXT;
                ((AMeter3)ctrl)._Max = (int)clstrTag.MEM_MAX;
                ((AMeter3)ctrl)._High_EMC = (int)clstrTag.HIGH_EMC;
                ((AMeter3)ctrl)._Low_EMC = (int)clstrTag.LOW_EMC;
                if (sCtrl.Length == 4)
                {
                    ((AMeter3)ctrl)._STRFORMAT = sCtrl[3].Trim();
                }
                else
                {
                    ((AMeter3)ctrl)._STRFORMAT = "#0";
                }
            }
            else if (ctrl.GetType() == typeof(AMeter4))
            {
                ((AMeter4)ctrl)._Title = clstrTag.CTRL_TEXT;
                ((AMeter4)ctrl)._Max = (int)clstrTag.MEM_MAX;
                ((AMeter4)ctrl)._High_EMC = (int)clstrTag.HIGH_EMC;
                ((AMeter4)ctrl)._Low_EMC = (int)clstrTag.LOW_EMC;
                if (sCtrl.Length == 4)
                {
                    ((AMeter4)ctrl)._STRFORMAT = sCtrl[3].Trim();
                }
                else
                {
                    ((AMeter4)ctrl)._STRFORMAT = "#0";
                }
            }
            else
            {
                ((AMeter5)ctrl)._Max = (int)clstrTag.MEM_MAX;
                ((AMeter5)ctrl)._High_EMC = (int)clstrTag.HIGH_EMC;
                if (sCtrl.Length == 4)
                {
                    ((AMeter5)ctrl)._STRFORMAT = sCtrl[3].Trim();
                }
                else
                {
                    ((AMeter5)ctrl)._STRFORMAT = "#0";
                }
            }
            clstrTag.AMETER = true;

            // "UINT" anywhere in the full Tag, in any case, marks the value as unsigned.
            if (((string)ctrl.Tag).ToUpper().IndexOf("UINT") >= 0)
            {
                clstrTag.USIGN_TAG = true;
            }
            // Each ';' segment whose field 0 is TREND_AVR sets the trend address from its field 1:
            // "KW200" becomes "KX200E", and other addresses are trimmed. TREND_TIME is stamped
            // with the current time for every non-empty segment, whether it matches or not.
            if (((string)ctrl.Tag).ToUpper().IndexOf("TREND_AVR") >= 0)
            {
                foreach (String temp in ((string)ctrl.Tag).Split(';'))
                {
                    if (temp != null && temp != "")
                    {
                        if (temp.Split('@')[0].Trim().ToUpper() == "TREND_AVR")
                        {
                            clstrTag.TREND_AVR = true;
                            if (temp.Split('@')[1].Substring(1, 1) == "W")
                            {
                                clstrTag.TREND_ACTADDR = temp.Split('@')[1].Substring(0, 1) + "X" +
                                    temp.Split('@')[1].Substring(2, temp.Split('@')[1].Length - 2) + "E";
                            }
                            else
                            {
                                clstrTag.TREND_ACTADDR = temp.Split('@')[1].Trim();
                            }
                        }
                        clstrTag.TREND_TIME = DateTime.Now;
                    }
                }
                // _TrendXml is created once here and reused by every later trend tag.
                if (_TrendXml == null)
                {
                    _TrendXml = new TrendXml();
                }
            }
            // The record is added only after the meter control has been configured and all trend
            // flags are set.
            ALIST_TAG.Add(clstrTag);
            clstrTag = null;
        }
        /// <summary>
        /// Forwards to the four-argument form with bExternalPlc false.
        /// </summary>
        private void SetTagTag(Control ctrl, string sTag, string sTrip)
        {
            SetTagTag(ctrl, sTag, sTrip, false);
        }
    }
}
