/*
 * Builds one monitoring record (clsMonCtrl) per screen control from that control's '@'-separated
 * tag string and appends it to a shared list. Value, trend and input tags go to ALIST_TAG, size
 * tags to ALIST_SIZE and needle meters to ALIST_FRAME. Each setter splits sTag on '@' and maps
 * fields by their position and count. An address field may carry a PLC number before a '/'.
 * Scaling ranges come from the tag or from a section of IniDataSet.ini named after the address
 * field, and when that section has MEM_MIN its values replace the tag's. Tags whose address field
 * is empty or "----" add nothing.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Data.OleDb;
using System.Windows.Forms;
using PMSIniFile;

namespace CyraTo
{
    public partial class ToutchTag
    {
        /// <summary>
        /// ToutchTag：対象ｺﾝﾄﾛｰﾙ,TagームをALIST_TAGで取得する。ｺﾝﾄﾛｰﾙをINIﾌｧｲﾙから設定する
        ///            SetTrendTag、SetAMeterTag、SetInputTag、SetSizeTagがある
        /// </summary>
        /// <param name="ctrl">対象ｺﾝﾄﾛｰﾙ;</param>
        /// <param name="sTag">
        ///        0:Tag名
        ///        ALIST_TAG
        ///           argList[0] = ctrl.Tag.ToString();
        ///           argList[1] = ctrl.Text;
        ///           argList[2] = on色,ctrl.BackColor;
        ///           argList[3] = off色,ctrl.BackColor;
        ///           argList[4] = レジスタ,0;
        ///           argList[5] = 上位下位,0;
        ///           argList[6] = アドレスタブ,null,0;
        /// </param>
        /// <param name="sTrip">ﾄﾘｯﾌﾟ</param>
        /// 
        private void SetTagTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            // i and str are shared by the MOVE_ACTION branch and the standard path; str is split
            // from sTag again each time it is needed.
            int i;
            string[] str;
            //ﾒﾓ1  MEM_MIN     MEM_MAX     PLC_MIN     PLC_MAX  
            clsMonCtrl clMonCtrl = new clsMonCtrl();
            // Clear runs right after construction, so every field not set below keeps its reset
            // value. The record is built before the address checks, and the early returns further
            // down drop it without adding it to any list.
            clMonCtrl.Clear();
            clMonCtrl.CTRL = ctrl;
            // EXTERNAL_PLC is set once here, so it applies to whichever branch below adds the
            // record.
            clMonCtrl.EXTERNAL_PLC = bExternalPlc;
            //符号なし整数設定
            if (((string)ctrl.Tag).ToUpper().IndexOf("UINT") >= 0)
            {
                // The test looks at the whole ctrl.Tag, not at sTag, and ignores case, so "uint"
                // anywhere in the Tag marks the record unsigned. ctrl.Tag must be a non-null
                // string, or the cast or ToUpper throws.
                clMonCtrl.USIGN_TAG = true;
            }
            //赤外線
            if (sTag.Split('@')[0].Trim().ToUpper() == "MOVE_ACTION")
            {
                // MOVE_ACTION needs at least seven '@' fields and a real address in field 1. The
                // "----" test compares the untrimmed field, so " ----" passes. A shorter
                // MOVE_ACTION tag does not return here; it falls through to the external and
                // standard checks below, which may still add it.
                if (sTag.Split('@').Length >= 7 && sTag.Split('@')[1] != "" && sTag.Split('@')[1] != "----")
                {
                    str = sTag.Split('@');

                    // Fields are mapped by position: 1 is the address, 2 to 5 are the start and
                    // end coordinates, and 6 is the movement target. The switch ignores any field
                    // after index 6.
                    for (i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    // An address written as "PLC/address" selects a PLC. For
                                    // example, "2/r17[3]" gives PLC_NO from clsHMI.ToInt("2") and
                                    // PLC_ADDR "r17[3]". Without a slash, PLC_NO keeps the value
                                    // Clear gave it. With more than one slash, only the second
                                    // part is kept as the address.
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }
                                break;
                            case 2:
                                // The coordinates are passed through clsHMI.ToInt exactly as
                                // written in fields 2 to 5, in the order start X, start Y, end X,
                                // end Y.
                                clMonCtrl.START_X = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 3:
                                clMonCtrl.START_Y = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 4:
                                clMonCtrl.END_X = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 5:
                                clMonCtrl.END_Y = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 6:
                                // A field 6 that starts with an upper-case "D" is treated as a
                                // register that holds the movement: "D100" sets MOVE_ADDR to
                                // "D100". Anything else, such as "50", is read as a fixed
                                // MOVE_RANGE number. An empty field 6 makes Substring(0, 1) throw.
                                if (str[i].Trim().Substring(0, 1) == "D")
                                {
                                    clMonCtrl.MOVE_ADDR = str[i].Trim();
                                }
                                else
                                {
                                    clMonCtrl.MOVE_RANGE = clsHMI.ToInt(str[i].Trim());
                                }
                                // MOVE_ACTION is set only when field 6 is reached, which the
                                // seven-field minimum above guarantees.
                                clMonCtrl.MOVE_ACTION = true;
                                break;
                        }
                    }

                    if (sTrip != "")
                    {
                        // The trip address is attached only when sTrip is non-empty; every setter
                        // below repeats this rule.
                        clMonCtrl.TRIP_ADDR = sTrip;
                    }
                    ALIST_TAG.Add(clMonCtrl);

                    // A move-action record returns here, so the TEMP_TAG, RND and TREND handling
                    // of the standard path never applies to it.
                    return;
                }
            }

            //外部ＰＬＣ
            if (sTag.Split('@')[0].Trim().ToUpper() == "SEND_EXTERNAL"
            || sTag.Split('@')[0].Trim().ToUpper() == "RCV_EXTERNAL")
            {
                // Both the send and receive forms need two real addresses, in fields 1 and 2. A
                // tag that fails this check falls through to the standard path, where a valid
                // field 1 alone is enough to add a record.
                if (sTag.Split('@').Length >= 3 && sTag.Split('@')[1] != "" && sTag.Split('@')[1] != "----" && sTag.Split('@')[2] != "" && sTag.Split('@')[2] != "----")
                {
                    // The head is upper-cased and trimmed again here, so exactly one of
                    // SEND_EXTERNAL or RCV_EXTERNAL ends up true.
                    if (sTag.Split('@')[0].Trim().ToUpper() == "SEND_EXTERNAL")
                    {
                        clMonCtrl.SEND_EXTERNAL = true;
                    }
                    else if (sTag.Split('@')[0].Trim().ToUpper() == "RCV_EXTERNAL")
                    {
                        clMonCtrl.RCV_EXTERNAL = true;
                    }

                    // No "PLC/" split is done here, unlike the other branches, so a slash stays
                    // inside PLC_ADDR and PLC_ADDR1 as written.
                    clMonCtrl.PLC_ADDR = sTag.Split('@')[1].Trim();
                    clMonCtrl.PLC_ADDR1 = sTag.Split('@')[2].Trim();

                    ALIST_TAG.Add(clMonCtrl);

                    return;
                }
            }
        //標準
           if (sTag.Split('@').Length >= 2
            && sTag.Split('@')[1] != "" && sTag.Split('@')[1] != "----")
            {
            }
            else
            {
                // A tag without a real address in field 1, including one with only a head and no
                // '@', ends here and adds nothing to ALIST_TAG.
                return;
            }

            // The INI reader lets a section named after the raw address field replace the scaling
            // values set from the tag.
            IniFile ini = new IniFile();
            //①符号整数値の場合
            //sTag = "SIGN= @r17[6] @D432"
            //str[0]="　SIGN@ ”
            //str[1]="　r17[6] ”
            //str[2]="　D432 ”
            str = sTag.Split('@');
            // TEMP_TAG is recognised only from the trimmed, upper-cased head of sTag; otherwise it
            // is handled like any other standard tag.
            if (str[0].Trim().ToUpper() == "TEMP_TAG")
            {
                clMonCtrl.TEMP = true;
            }

            // The field count selects the layout: 2 or 3 fields give an address with optional
            // text, 4 give on and off strings, and 6 to 8 carry explicit scaling. Any other count,
            // such as 5, skips the switch, and the record is still added with only the control,
            // flags and trip address.
            switch (str.Length)
            {
                case 2:
                case 3:
                    //文字設定ctrl.Text;
                    clMonCtrl.CTRL_TEXT = ctrl.Text;

                    // Field 1 gives the address. With three fields, field 2 replaces the control
                    // text copied just above. For example, "DATA@r17[3]@RUN" gives PLC_ADDR
                    // "r17[3]" and CTRL_TEXT "RUN".
                    for (i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();

                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }
                                break;
                            case 2:
                                //文字設定
                                clMonCtrl.CTRL_TEXT = str[i].Trim();
                                break;
                        }
                    }
                    // The section name is str[1] untrimmed, so it keeps any spaces and any "PLC/"
                    // prefix. For "DATA@ r17[6]", the section is " r17[6]" while PLC_ADDR is
                    // "r17[6]". The block runs only when that section yields a non-empty MEM_MIN.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MAX"));
                       
                        // OFFSET has its own try, so if its read or conversion throws, OFFSET
                        // becomes 0 and the four range values already set are kept.
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "OFFSET"));
                           
                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;

                        }
                        try
                        {
                            // HIGH_EMC is read from the SET_DATA key, not from a key named
                            // HIGH_EMC. If either read throws, both values fall back to 0, even
                            // when HIGH_EMC had already been assigned.
                            clMonCtrl.HIGH_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "SET_DATA"));
                            clMonCtrl.LOW_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "LOW_EMC"));
                        }
                        catch
                        {
                            clMonCtrl.HIGH_EMC = 0;
                            clMonCtrl.LOW_EMC = 0;

                        }

                    }



                    break;
                // With four fields there is an address and then the on and off strings, which are
                // kept untrimmed. No INI lookup is done and the control text is not copied in this
                // layout.
                case 4: //入力文字色で色分けをする時
                    for (i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }
                                break;
                            case 2:
                                //閉Hｺﾝﾄﾛｰﾙへのﾊﾟﾗﾒｰﾀをtag属性に設定する
                                //on色設定
                                clMonCtrl.ON_STRING = str[i];
                                break;
                            case 3:
                                //off色設定
                                clMonCtrl.OFF_STRING = str[i];
                                break;
                        }
                    }

                    break;

                // Six to eight fields carry the scaling in the tag itself: 2 is MEM_MIN, 3
                // MEM_MAX, 4 PLC_MIN, 5 PLC_MAX, 6 OFFSET and 7 the control text. With six fields,
                // OFFSET keeps its cleared value. Only an eight-field tag replaces the control
                // text copied from ctrl.Text.
                case 6:
                case 7:
                case 8:
                    //色分け
                    //閉Hｺﾝﾄﾛｰﾙへのﾊﾟﾗﾒｰﾀをtag属性に設定する
                    //str[0]=このFORM名               
                    //str[1]="　r17[6] ”
                    //str[2]="　D432 ”
                    //Memory上のMIN値
                    //str[3]="1000/FFFF/0/FFFF ”

                    //文字設定ctrl.Text;
                    clMonCtrl.CTRL_TEXT = ctrl.Text;

                    for (i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();

                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }
                                break;
                            case 2:
                                //Memory上のMIN値1000"
                                clMonCtrl.MEM_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 3:
                                //Memory上のMax値5000
                                clMonCtrl.MEM_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 4:
                                //入力PLC上のＭＩＮ値
                                clMonCtrl.PLC_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 5:
                                //入力PLC上のMax値
                                clMonCtrl.PLC_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 6:
                                //入力PLC上のoffset値
                                clMonCtrl.OFFSET = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 7:
                                //文字設定
                                clMonCtrl.CTRL_TEXT = str[i].Trim();
                                break;
                        }
                    }
                    // When the section named by the raw str[1] has a non-empty MEM_MIN, its values
                    // overwrite the ranges and offset read from the tag, so the INI file wins for
                    // that address. If the OFFSET read throws, the tag's offset is lost and OFFSET
                    // becomes 0.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MAX"));
                       
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "OFFSET"));
                           
                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;

                        }
                        try
                        {
                            clMonCtrl.HIGH_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "SET_DATA"));
                            clMonCtrl.LOW_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "LOW_EMC"));
                        }
                        catch
                        {
                            clMonCtrl.HIGH_EMC = 0;
                            clMonCtrl.LOW_EMC = 0;

                        }

                    }
                    break;
            }

            //乱数
            if (ctrl.Tag.ToString().IndexOf("RND") >= 0)
            {
                int nP;
                nP = ctrl.Tag.ToString().IndexOf("RND");
                // The RND test is case-sensitive and looks at ctrl.Tag. RND_NO is taken from the
                // single character four positions after the start of "RND", so "RND_3" or "RND@3"
                // gives clsHMI.ToInt("3"). A Tag that ends fewer than five characters after "RND"
                // makes Substring throw.
                clMonCtrl.RND_NO = clsHMI.ToInt(ctrl.Tag.ToString().Substring(nP + 4, 1));
                clMonCtrl.RANDOM = true;

            }



            if (sTrip != "")
            {
                clMonCtrl.TRIP_ADDR = sTrip;
            }
            //ﾄﾚﾝﾄﾞｶｳﾝﾀXML
            if (((string)ctrl.Tag).ToUpper().IndexOf("TREND") >= 0)
            {
                // Every ';'-separated part of the Tag is examined, not only sTag, so trend
                // settings can sit in a segment other than the one being registered.
                foreach (string zTmp in ((string)ctrl.Tag).Split(';'))
                {
                    if (zTmp != null && zTmp != "")
                    {
                        // Only the trimmed, upper-cased head before '@' decides the case; segments
                        // with any other head fall to default and change no flag.
                        switch (zTmp.Split('@')[0].Trim().ToUpper())
                        {
                            case "TREND":
                                clMonCtrl.TREND = true;
                                break;
                            case "TREND_AVR":
                                clMonCtrl.TREND_AVR = true;
                                //２進表示
                                if (zTmp.Split('@')[1].Trim().Substring(1, 1) == "W")
                                {
                                    // Rewrites a word address as a bit address: the second
                                    // character "W" becomes "X" and "E" is appended. For example
                                    // "DW100" becomes "DX100E". This branch trims the
                                    // field, like the else branch. A field shorter than two
                                    // characters makes Substring(1, 1) throw, and a TREND_AVR
                                    // segment with no '@' throws on Split('@')[1].
                                    clMonCtrl.TREND_ACTADDR = zTmp.Split('@')[1].Trim().Substring(0, 1) + "X"
                                    + zTmp.Split('@')[1].Trim().Substring(2, zTmp.Split('@')[1].Trim().Length - 2) + "E";
                                }
                                else
                                {
                                    // Addresses without "W" as their second character are stored
                                    // trimmed as written; for example, "D200" stays "D200".
                                    clMonCtrl.TREND_ACTADDR = zTmp.Split('@')[1].Trim();
                                }
                                break;
                            default:
                                break;
                        }

                        // TREND_TIME is stamped for every non-empty segment once the Tag contains
                        // TREND anywhere, whatever that segment's head is, so the last segment
                        // processed sets the final time.
                        clMonCtrl.TREND_TIME = DateTime.Now;
                    }
                }

                // _TrendXml is a field shared by the whole class. The first trend-tagged control
                // creates it, and later controls reuse the same instance.
                if (_TrendXml == null)
                {
                    _TrendXml = new TrendXml();
                }
            }

            // The record is added only after all flags are set. The list holds the lasting
            // reference, so setting the local to null on the next line does not remove it.
            ALIST_TAG.Add(clMonCtrl);

            clMonCtrl = null;
            
        }

        /// <summary>
        /// SetSizeTag：対象ｺﾝﾄﾛｰﾙ、
        /// </summary>
        /// <param name="ctrl">対象ｺﾝﾄﾛｰﾙ</param>
        /// <param name="sTag">
        ///        0:SIZE @ r1[0]
        ///        ALIST_SIZE
        ///           argList[0] = ctrl.Tag.ToString();
        ///           argList[1] = ctrl.Text;
        ///           argList[2] = on色,ctrl.BackColor;
        ///           argList[3] = off色,ctrl.BackColor;
        ///           argList[4] = レジスタ,0;
        ///           argList[5] = 上位下位,0;
        ///           argList[6] = アドレスタブ,null,0;
        /// </param>
        /// <param name="sTrip">ﾄﾘｯﾌﾟ</param>
        private void SetSizeTag(Control ctrl, string sTag, string sTrip)
        {
            // The three-argument form registers the size control as not being on an external PLC.
            SetSizeTag(ctrl, sTag, sTrip, false);
        }
        private void SetSizeTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            // Only field 1 is checked, and there is no length check first, so a tag without '@'
            // throws on Split('@')[1] instead of returning.
            if (sTag.Split('@')[1] != "" && sTag.Split('@')[1] != "----")
            {
            }
            else
            {
                return;
            }

            IniFile ini = new IniFile();
            clsMonCtrl clMonCtrl = new clsMonCtrl();
            clMonCtrl.Clear();
            clMonCtrl.CTRL = ctrl;
            clMonCtrl.EXTERNAL_PLC = bExternalPlc;

            //標準表示
            //@SIZE@r1[0]
            //名前付き
            //@SIZE@Bit_INFO@r1[0]
            string[] str = sTag.Split('@');
            // Size layouts are: 2 fields for an address only, 3 for an address plus a name used as
            // the INI section, and 6 or 7 with scaling in the tag. Other counts, such as 4 or 5,
            // still add a record with size geometry but no address.
            switch (str.Length)
            {
                case 2:
                    //色はコントロールで指定する色にする
                    clMonCtrl.ON_BACK_COLOR_1 = ctrl.BackColor;
                    clMonCtrl.OFF_BACK_COLOR_1 = ctrl.BackColor;
                    clMonCtrl.ON_FORE_COLOR_1 = ctrl.ForeColor;
                    clMonCtrl.OFF_FORE_COLOR_1 = ctrl.ForeColor;
                    if (str[1].Split('/').Length >= 2)
                    {
                        clMonCtrl.PLC_NO = clsHMI.ToInt(str[1].Split('/')[0].Trim());
                        clMonCtrl.PLC_ADDR = str[1].Split('/')[1].Trim();
                    }
                    else //標準対応
                    {
                        clMonCtrl.PLC_ADDR = str[1].Trim();
                    }

                    // As in SetTagTag, the raw str[1] names the section, and the block runs only
                    // when MEM_MIN there is non-empty. SET_DATA and LOW_EMC are not read in this
                    // layout.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MAX"));
                        
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "OFFSET"));

                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;
                        }

                    }
                    break;
                case 3:    //名前付き
                    //色はコントロールで指定する色にする
                    clMonCtrl.ON_BACK_COLOR_1 = ctrl.BackColor;
                    clMonCtrl.OFF_BACK_COLOR_1 = ctrl.BackColor;
                    clMonCtrl.ON_FORE_COLOR_1 = ctrl.ForeColor;
                    clMonCtrl.OFF_FORE_COLOR_1 = ctrl.ForeColor;
                    if (str[1].Split('/').Length >= 2)
                    {
                        clMonCtrl.PLC_NO = clsHMI.ToInt(str[1].Split('/')[0].Trim());
                        clMonCtrl.PLC_ADDR = str[1].Split('/')[1].Trim();
                    }
                    else //標準対応
                    {
                        clMonCtrl.PLC_ADDR = str[1].Trim();
                    }
                    // In the named layout, the address still comes from field 1, but the INI
                    // section is field 2. For "SIZE@r1[0]@Bit_INFO", the address is "r1[0]" and
                    // the section is "Bit_INFO".
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MAX"));
                        
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "OFFSET"));

                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;
                        }

                    }
                    break;
                case 6:
                case 7:
                    for (int i = 1; i < str.Length; i++)
                    {
                        // The colours are reassigned on each pass of the loop; the result is the
                        // same as setting them once.
                        clMonCtrl.ON_BACK_COLOR_1 = ctrl.BackColor;
                        clMonCtrl.OFF_BACK_COLOR_1 = ctrl.BackColor;
                        clMonCtrl.ON_FORE_COLOR_1 = ctrl.ForeColor;
                        clMonCtrl.OFF_FORE_COLOR_1 = ctrl.ForeColor;

                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();


                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }
                               
                                break;
                            case 2:
                                //Memory上のMIN値1000"
                                clMonCtrl.MEM_MIN = clsHMI.ToInt32(str[i].Trim());
                                break;
                            case 3:
                                //Memory上のMax値5000
                                clMonCtrl.MEM_MAX = clsHMI.ToInt32(str[i].Trim());
                                break;
                            case 4:
                                //入力PLC上のＭＩＮ値
                                clMonCtrl.PLC_MIN = clsHMI.ToInt32(str[i].Trim());
                                break;
                            case 5:
                                //入力PLC上のMax値
                                clMonCtrl.PLC_MAX = clsHMI.ToInt32(str[i].Trim());
                                break;
                            case 6:
                                //生産中LEFT
                                if (str[i].Trim().ToUpper() == "LEFT")
                                {
                                    // Field 6 exists only in seven-field tags. "left" in any case
                                    // sets HSIZE_LEFT_DISP; any other value leaves it as Clear set
                                    // it.
                                    clMonCtrl.HSIZE_LEFT_DISP = true;
                                }
                                break;
                        }
                    }
                    // The INI override here matches the one in SetTagTag, including SET_DATA
                    // feeding HIGH_EMC. Only this size layout reads the EMC keys.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "PLC_MAX"));
                        
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "OFFSET"));
                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;

                        }
                        try
                        {
                            clMonCtrl.HIGH_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "SET_DATA"));
                            clMonCtrl.LOW_EMC = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[1], "LOW_EMC"));
                        }
                        catch
                        {
                            clMonCtrl.HIGH_EMC = 0;
                            clMonCtrl.LOW_EMC = 0;

                        }
                    }

                    break;
            }

            // Only a head of exactly "VSIZE" (trimmed, any case) selects vertical sizing; every
            // other head, such as "SIZE", is treated as horizontal. The height and top, or the
            // width and left, are captured as they are at the moment of the call and kept as the
            // baseline.
            if (sTag.Split('@')[0].Trim().ToUpper() == "VSIZE")
            {
                clMonCtrl.VSIZE_DISP = true;
                clMonCtrl.VSIZE = ctrl.Height;
                //VSIZEの時のオリジナル現在位置
                clMonCtrl.TOP = ctrl.Top;
            }
            else
            {
                clMonCtrl.VSIZE_DISP = false;
                clMonCtrl.HSIZE = ctrl.Width;
                //HSIZEの時のオリジナル現在位置
                clMonCtrl.LEFT = ctrl.Left;
            }

            if (sTrip != "")
            {
                clMonCtrl.TRIP_ADDR = sTrip;
            }


            // Size records go to ALIST_SIZE rather than ALIST_TAG.
            ALIST_SIZE.Add(clMonCtrl);
            clMonCtrl = null;
        }


        /// <summary>
        /// SetTrendTag：対象ｺﾝﾄﾛｰﾙ：ﾄﾚﾝﾄﾞ用風景が一つのﾌｫｰﾑ
        /// </summary>
        /// <param name="ctrl">対象ｺﾝﾄﾛｰﾙ</param>
        /// <param name="sTag">
        ///        0:CHART@ r1[0]
        ///        ALIST_TAG
        ///           argList[0] = ctrl.Tag.ToString();
        ///           argList[1] = ctrl.Text;
        ///           argList[2] = on色,ctrl.BackColor;
        ///           argList[3] = off色,ctrl.BackColor;
        ///           argList[4] = レジスタ,0;
        ///           argList[5] = 上位下位,0;
        ///           argList[6] = アドレスタブ,null,0;
        /// </param>
        /// <param name="sTrip">ﾄﾘｯﾌﾟ</param>
        private void SetTrendTag(Control ctrl, string sTag, string sTrip)
        {
            // Trend tags need at least three fields because the address is field 2. Field 1 is
            // never read by this method.
            if (sTag.Split('@').Length >= 3 && sTag.Split('@')[2] != "" && sTag.Split('@')[2] != "----")
            {
            }
            else
            {
                return;
            }

            IniFile ini = new IniFile();
            clsMonCtrl clMonCtrl = new clsMonCtrl();
            clMonCtrl.Clear();

            // EXTERNAL_PLC is not set here, so trend records keep the value Clear gives it.
            clMonCtrl.CTRL = ctrl;
            //符号なし整数設定
            if (((string)ctrl.Tag).ToUpper().IndexOf("UINT") >= 0)
            {
                clMonCtrl.USIGN_TAG = true;

            }



            string[] str = sTag.Split('@');
            // Layouts are 3 fields for an address only and 7 or 8 fields for scaling. Other
            // counts, such as 4 to 6, still add a record with no address.
            switch (str.Length)
            {
                case 3:
                    for (int i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 2:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }


                                //文字設定ctrl.Text;
                                clMonCtrl.CTRL_TEXT = ctrl.Text;
                                break;
                        }
                    }
                    // The INI section is str[2] untrimmed, the same field used as the address in
                    // this method.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MAX"));
                        
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "OFFSET"));

                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;

                        }

                    }
                    break;

                case 7:
                case 8:    //≪XML化≫◆計画数・生産中表示の入力制定
                    // Fields 3 to 7 hold MEM_MIN, MEM_MAX, PLC_MIN, PLC_MAX and OFFSET. With seven
                    // fields, OFFSET keeps its cleared value, because index 7 exists only in
                    // eight-field tags.
                    for (int i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 2:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();

                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }


                                //文字設定ctrl.Text;
                                
                                clMonCtrl.CTRL_TEXT = ctrl.Text;
                                break;

                            case 3:
                                //Memory上のMIN値1000"
                                clMonCtrl.MEM_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 4:
                                //Memory上のMax値5000
                                clMonCtrl.MEM_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 5:
                                //入力PLC上のＭＩＮ値
                                clMonCtrl.PLC_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 6:
                                //入力PLC上のMax値
                                clMonCtrl.PLC_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 7:
                                //入力PLC上のoffset値
                                clMonCtrl.OFFSET = clsHMI.ToInt(str[i].Trim());
                                break;

                        }
                    }
                    // A non-empty MEM_MIN in the str[2] section replaces the ranges and offset
                    // taken from the tag above.
                    if (ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN") != "")
                    {
                        clMonCtrl.MEM_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MIN"));
                        clMonCtrl.MEM_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "MEM_MAX"));
                        clMonCtrl.PLC_MIN = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MIN"));
                        clMonCtrl.PLC_MAX = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "PLC_MAX"));
                        
                        try
                        {
                            clMonCtrl.OFFSET = clsHMI.ToInt(ini.Read("..\\INI\\", "IniDataSet.ini", str[2], "OFFSET"));

                        }
                        catch
                        {
                            clMonCtrl.OFFSET = 0;

                        }

                    }
                    break;

            }



            if (sTrip != "")
            {
                clMonCtrl.TRIP_ADDR = sTrip;
            }
            // Trend records share ALIST_TAG with standard tags. This method neither creates
            // _TrendXml nor sets any TREND flag.
            ALIST_TAG.Add(clMonCtrl);
            clMonCtrl = null;

        }
        /// <summary>
        /// SetAMeterTag：対象ｺﾝﾄﾛｰﾙ；針ﾒｰﾀ
        /// </summary>
        /// <param name="ctrl">対象ｺﾝﾄﾛｰﾙ</param>
        /// <param name="sTag">
        ///        0:METER@C1
        ///        ALIST_FRAME
        ///           argList[0] = ctrl.Tag.ToString();
        ///           argList[1] = ctrl.Text;
        ///           argList[2] = on色,ctrl.BackColor;
        ///           argList[3] = off色,ctrl.BackColor;
        ///           argList[4] = レジスタ,0;
        ///           argList[5] = 上位下位,0;
        ///           argList[6] = アドレスタブ,null,0;
        /// </param>
        /// <param name="sTrip">ﾄﾘｯﾌﾟ</param>
        private void SetAMeterTag(Control ctrl, string sTag, string sTrip)
        {
            // The three-argument form registers the meter as not being on an external PLC.
            SetAMeterTag(ctrl, sTag, sTrip, false);
        }
        private void SetAMeterTag(Control ctrl, string sTag, string sTrip, bool bExternalPlc)
        {
            // A meter needs at least two fields and a real address in field 1; otherwise no record
            // is made.
            if (sTag.Split('@').Length >= 2 && sTag.Split('@')[1] != "" && sTag.Split('@')[1] != "----")
            {
            }
            else
            {
                return;
            }

            clsMonCtrl clMonCtrl = new clsMonCtrl();
            clMonCtrl.Clear();
            clMonCtrl.CTRL = ctrl;
            clMonCtrl.EXTERNAL_PLC = bExternalPlc;

            string[] str = sTag.Split('@');
            // Meters take 2 fields for an address only, or 6 or 7 fields with scaling in the tag.
            // There is no INI lookup, so the tag is the only source of ranges. Other counts, 3 to
            // 5, add a record with no address.
            switch (str.Length)
            {
                case 2:
                    for (int i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();
                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }

                                break;
                        }
                    }
                    break;
                //≪計画数位置補正≫
                case 6:
                case 7:    //≪XML化≫◆計画数・生産中表示の入力制定
                    for (int i = 1; i < str.Length; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                //r17[3]
                                if (str[i].Split('/').Length >= 2)
                                {
                                    clMonCtrl.PLC_NO = clsHMI.ToInt(str[i].Split('/')[0].Trim());
                                    clMonCtrl.PLC_ADDR = str[i].Split('/')[1].Trim();

                                }
                                else
                                {
                                    clMonCtrl.PLC_ADDR = str[i].Trim();
                                }

                                break;
                            case 2:
                                //Memory上のMIN値1000"
                                clMonCtrl.MEM_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 3:
                                //Memory上のMax値5000
                                clMonCtrl.MEM_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 4:
                                //入力PLC上のＭＩＮ値
                                clMonCtrl.PLC_MIN = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 5:
                                //入力PLC上のMax値
                                clMonCtrl.PLC_MAX = clsHMI.ToInt(str[i].Trim());
                                break;
                            case 6:
                                //入力PLC上のoffset値
                                clMonCtrl.OFFSET = clsHMI.ToInt(str[i].Trim());
                                break;

                        }
                    }
                    break;
            }

            if (sTrip != "")
            {
                clMonCtrl.TRIP_ADDR = sTrip;
            }


            // Meter records go to ALIST_FRAME, apart from the value and size lists.
            ALIST_FRAME.Add(clMonCtrl);
            clMonCtrl = null;

        }
        /// <summary>
        /// SetInputTag：入力用ｺﾝﾄﾛｰﾙのﾃﾞｰﾀをALIST_TAGに格納する
        /// <remarks></remarks>
        /// </summary>
        /// <param name="ctrl">入力ｺﾝﾄﾛｰﾙを取得する</param>
        /// <param name="sTag">
        ///        0:_DATA  @r1[0]  @D300
        ///        ALIST_TAG
        ///           argList[0] = ctrl.Tag.ToString();
        ///           argList[1] = ctrl.Text;
        ///           argList[2] = on色,ctrl.BackColor;
        ///           argList[3] = off色,ctrl.BackColor;
        ///           argList[4] = レジスタ,0;
        ///           argList[5] = 上位下位,0;
        ///           argList[6] = アドレスタブ,null,0;
        /// </param>
        /// <param name="sTrip">ﾄﾘｯﾌﾟ</param>
        private void SetInputTag(Control ctrl, string sTag, string sTrip)
        {
            // Input tags are forwarded to the four-argument overload with bExternalPlc set to
            // false.
            SetInputTag(ctrl, sTag, sTrip, false);
        }

    }
}
