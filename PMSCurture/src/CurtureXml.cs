/*
 * Translates Windows Forms interface text through a lookup table loaded from an XML file with one
 * section per culture (English, Russian, Chinese), each row keyed by the untranslated text.
 * InitXmlCurture must run first: it opens or creates the file and builds _DS, giving every table a
 * primary key on "Text" so GetValue can find a row by the source string. GetCurture picks the
 * section from a test override or the application's current culture, and an empty result means
 * text stays unchanged, which GetCultureName reports as "ko". SetXmlCultureText walks a form's
 * controls, menus, tool strips, status bars and grid headers, swapping fonts for Russian and
 * Chinese and replacing each text with its lookup. A key that is not found is written into all
 * three sections with an empty value through SetValue, which then reloads _DS.
 */
using System;
using System.Text;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using PMSXml;
using System.Drawing;
using PMSDataGridView;


namespace PMSCurture
{
    public class CurtureXml
    {
        /// <summary>
        /// Wrapper around the culture XML file; null until InitXmlCurture runs, and the
        /// GetXmlCultureText and SetXmlCultureText entry points return early while it is null or
        /// its file does not exist.
        /// </summary>
        public static PMSXml.Xml _clsCurtureXml = null;

        /// <summary>
        /// Relative path, so it resolves against the process's current working directory and not
        /// the executable's folder.
        /// </summary>
        public const string _cIniPath = "..\\INI\\";
        public const string _cCurtureFile = "Culture.xml";

        /// <summary>
        /// Name of the root element; each language section below it becomes one table in _DS when
        /// the file is read.
        /// </summary>
        public const string _cXmlTable = "Culture";
        public const string _cEnStartElement = "EN_Culture";
        public const string _cRuStartElement = "RU_Culture";
        public const string _cZhStartElement = "ZH_Culture";

        /// <summary>
        /// When false and no test override is set, GetCurture returns "", so every lookup returns
        /// its input unchanged.
        /// </summary>
        public static bool _USE_CURTURE = true;

        /// <summary>
        /// In-memory copy of the file, rebuilt by _DataSet after every SetValue; GetValue reads
        /// only this copy, not the file.
        /// </summary>
        public static DataSet _DS = null;

        /// <summary>
        /// Set by GetValue when a lookup throws; static and shared, so callers must read it
        /// immediately after their own GetValue call.
        /// </summary>
        public static bool mbDataErr = false;

        public enum TEST_CURTURE
        {
            None,
            EN_Culture,
            RU_Culture,
            ZH_Culture
        }

        /// <summary>
        /// When not None this overrides the application culture in GetCurture, letting a language
        /// be forced without changing the system culture.
        /// </summary>
        public static TEST_CURTURE meCurtureTest = TEST_CURTURE.None;

        public static void SetCurCurtrue(TEST_CURTURE tc)
        {
            meCurtureTest = tc;
        }

        /// <summary>
        /// Must be called before any lookup; without it _DS stays null and every GetValue call
        /// fails and sets mbDataErr.
        /// </summary>
        public static void InitXmlCurture()
        {
            _clsCurtureXml = new PMSXml.Xml(_cIniPath,_cCurtureFile,_cXmlTable);
            if (!_clsCurtureXml.Exists)
            {
                InitXml();
            }
            _DataSet();
        }

        /// <summary>
        /// Reloads _DS from the file and makes the "Text" column each table's primary key, which
        /// Rows.Find in GetValue depends on.
        /// </summary>
        public static void _DataSet()
        {
            _DS = _clsCurtureXml.ReadXml();

            DataColumn[] dcKey = new DataColumn[1];
            for (int i = 0; i < _DS.Tables.Count; i++)
            {
                dcKey[0] = _DS.Tables[_DS.Tables[i].TableName].Columns["Text"];
                _DS.Tables[i].PrimaryKey = dcKey;
            }
        }

        /// <summary>
        /// Creates the file only when missing, writing the root element with one seed entry per
        /// language section, each holding a Text key and a Culture_Text translation.
        /// </summary>
        public static void InitXml()
        {
            if (_clsCurtureXml.Exists)
            {
                return;
            }
            XmlTextWriter tw = null;
            tw = new XmlTextWriter(_cIniPath + _cCurtureFile, Encoding.UTF8);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteStartElement(_cXmlTable);

            tw.WriteStartElement(_cEnStartElement);
            tw.WriteElementString("Text", "melsafen");
            tw.WriteElementString("Culture_Text", "TelvatiaControl");
            tw.WriteEndElement();

            tw.WriteStartElement(_cRuStartElement);
            tw.WriteElementString("Text", "melsafen");
            tw.WriteElementString("Culture_Text", "TelvatiaControl");
            tw.WriteEndElement();

            tw.WriteStartElement(_cZhStartElement);
            tw.WriteElementString("Text", "melsafen");
            tw.WriteElementString("Culture_Text", "TelvatiaControl");
            tw.WriteEndElement();

            tw.WriteEndElement();
            tw.WriteEndDocument();

            tw.Close();

            // Exists is set by hand after writing so the wrapper treats the new file as present
            // before LoadXml reads it.
            _clsCurtureXml.Exists = true;
            _clsCurtureXml.LoadXml();
        }

        /// <summary>
        /// Finds the row whose Text equals sElement in the current culture's table and returns its
        /// Culture_Text. A missing key makes Find return null, so the indexer throws, the catch
        /// sets mbDataErr and "" comes back; a missing table or null _DS ends the same way.
        /// </summary>
        public static string GetValue(string sElement)
        {
            mbDataErr = false;
            try
            {
                string sCurtureElement = GetCurture();
                // An empty culture name means no translation applies, so the key itself is the
                // answer and mbDataErr stays false.
                if (sCurtureElement == "")
                {
                    return sElement;
                }
                DataRow dr= _DS.Tables[sCurtureElement].Rows.Find(sElement);
                return dr["Culture_Text"].ToString();
            }
            catch
            {
                mbDataErr = true;
                return "";
            }
        }

        /// <summary>
        /// Writes one value into one named section, then rebuilds _DS so the next GetValue sees it;
        /// any exception is swallowed.
        /// </summary>
        public static void SetValue(string sStartElement,string sElement, string sValue)
        {
            try
            {
                _clsCurtureXml.UpdateXml(sStartElement, sElement, sValue);
                _DataSet();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the same value into all three sections and then rebuilds _DS; GetXmlCultureText
        /// uses this with "" to register a key that was not found.
        /// </summary>
        public static void SetValue(string sElement, string sValue)
        {
            try
            {
                _clsCurtureXml.UpdateXml(_cEnStartElement, sElement, sValue);
                _clsCurtureXml.UpdateXml(_cRuStartElement, sElement, sValue);
                _clsCurtureXml.UpdateXml(_cZhStartElement, sElement, sValue);
                _DataSet();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolution order: test override, then the application culture name checked for "ko",
        /// "en", "ru" and "zh" in that order, falling back to English. For example "ru-RU" contains
        /// no "ko" or "en" but contains "ru", so the Russian section is returned; "de-DE" matches
        /// none and gets English.
        /// </summary>
        public static string GetCurture()
        {
            if (meCurtureTest != TEST_CURTURE.None)
            {
                if (meCurtureTest == TEST_CURTURE.EN_Culture)
                {
                    return _cEnStartElement;
                }
                if (meCurtureTest == TEST_CURTURE.RU_Culture)
                {
                    return _cRuStartElement;
                }
                if (meCurtureTest == TEST_CURTURE.ZH_Culture)
                {
                    return _cZhStartElement;
                }
                // None was excluded above, so this is reached only by an enum value outside the
                // three named cultures.
                return "";
            }
            if (_USE_CURTURE)
            {
                if (Application.CurrentCulture.Name.IndexOf("ko") >= 0)
                {
                    return "";
                }
                if (Application.CurrentCulture.Name.IndexOf("en") >= 0)
                {
                    return _cEnStartElement;
                }
                if (Application.CurrentCulture.Name.IndexOf("ru") >= 0)
                {
                    return _cRuStartElement;
                }
                if (Application.CurrentCulture.Name.IndexOf("zh") >= 0)
                {
                    return _cZhStartElement;
                }
                return _cEnStartElement;
            }
            return "";
        }

        /// <summary>
        /// Maps the section name to a short code; "" (no translation) becomes "ko" and anything not
        /// Russian or Chinese becomes "en".
        /// </summary>
        public static string GetCultureName()
        {
            string sCurtureElement = GetCurture();
            if (sCurtureElement == "")
            {
                return "ko";
            }
            if (sCurtureElement == _cRuStartElement)
            {
                return "ru";
            }
            if (sCurtureElement == _cZhStartElement)
            {
                return "zh";
            }
            return "en";
        }

        /// <summary>
        /// Font family for the current culture; SetCultureFormFont and the other font setters use
        /// it only when the culture is Russian or Chinese.
        /// </summary>
        public static string GetCultureFont()
        {
            string sCurtureElement = GetCurture();
            if (sCurtureElement == "")
            {
                return "굴림";
            }
            if (sCurtureElement == _cRuStartElement)
            {
                return "Times New Roman";
            }
            if (sCurtureElement == _cZhStartElement)
            {
                return "SimSun";
            }
            return "gulim";
        }

        /// <summary>
        /// Returns the translation of sName, or sName itself when the table is not loaded, the
        /// input is null or blank, or the stored translation is blank. A failed lookup also
        /// triggers SetValue(sName, ""), adding the key to every section so it can be translated
        /// later.
        /// </summary>
        public static string GetXmlCultureText(string sName)
        {
            if (_clsCurtureXml == null)
            {
                return sName;
            }
            if (!_clsCurtureXml.Exists)
            {
                return sName;
            }
            if (sName == null)
            {
                return sName;
            }
            if (sName.Trim() == "")
            {
                return sName;
            }
            string ret = GetValue(sName);
            // mbDataErr must be checked before ret, because a failed lookup returns "" and would
            // otherwise look like an empty translation.
            if (mbDataErr)
            {
                SetValue(sName, "");
                return sName;
            }
            if (ret == null)
            {
                return sName;
            }
            if (ret.Trim() == "")
            {
                return sName;
            }
            return ret;
        }

        /// <summary>
        /// Same lookup as the string overload, but for a control whose exact type is Label with
        /// AutoSize off, a translation wider than the label may be shortened to fit.
        /// </summary>
        public static string GetXmlCultureText(Control ctrl, string sName)
        {
            if (_clsCurtureXml == null)
            {
                return sName;
            }
            if (_clsCurtureXml.Exists == false)
            {
                return sName;
            }
            if (sName == null)
            {
                return sName;
            }
            if (sName.Trim() == "")
            {
                return sName;
            }
            string ret = GetValue(sName);
            if (mbDataErr)
            {
                SetValue(sName, "");
                return sName;
            }

            // Returns the original text for the "ko" case even though GetValue already returned it
            // unchanged; this also skips the label measuring below.
            if (GetCultureName() == "ko")
            {
                return sName;
            }

            if (ret == null)
            {
                return sName;
            }
            if (ret.Trim() == "")
            {
                return sName;
            }
            // Compares the exact type, so classes derived from Label skip the fitting logic.
            if (ctrl.GetType() == typeof(Label))
            {
                Label lb = (Label)ctrl;
                if (lb.AutoSize == false)
                {
                    using (Graphics g = ctrl.CreateGraphics())
                    {
                        Size sHW = TextRenderer.MeasureText(g, ret, ctrl.Font);
                        if (sHW.Width >= ctrl.Width)
                        {
                            // When the label is at least two text lines tall, the long text is
                            // returned whole and left to wrap inside the label.
                            if (sHW.Height*2 <= ctrl.Height)
                            {
                                return ret;
                            }
                            string sRet = "";
                            // Grows a prefix one character at a time until it reaches the label
                            // width, then drops the last character. For example, with a 100-pixel
                            // label, if "Tempera" measures 95 and "Temperat" measures 102, the
                            // label gets "Tempera".
                            for (int i = 0; i < ret.Length; i++)
                            {
                                sRet += ret.Substring(i, 1);
                                sHW = TextRenderer.MeasureText(g, sRet, ctrl.Font);
                                if (sHW.Width >= ctrl.Width)
                                {
                                    // If even the first character is too wide, the full text is
                                    // returned rather than an empty string.
                                    if (sRet.Length <= 1)
                                    {
                                        return ret;
                                    }
                                    return sRet.Substring(0, sRet.Length - 1);
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the form's font first, then for each top-level control sets its font, translates
        /// its text, and either descends into its children or, for a control with none, handles the
        /// menu, tool strip, status bar or grid types. The form caption is translated last.
        /// </summary>
        public static void SetXmlCultureText(Form frm)
        {
            if (_clsCurtureXml == null)
            {
                return;
            }
            if (_clsCurtureXml.Exists == false)
            {
                return;
            }

            SetCultureFormFont(frm);
            
            for (int i = 0; i < frm.Controls.Count; i++)
            {
                SetCultureControlFont(frm.Controls[i]);
                if (frm.Controls[i].Text != null)
                {
                    if (frm.Controls[i].Text != "")
                    {
                        frm.Controls[i].Text = CurtureXml.GetXmlCultureText(frm.Controls[i], frm.Controls[i].Text);
                    }
                }
                if (frm.Controls[i].HasChildren == true)
                {
                    ChildSetXmlCultureText(frm.Controls[i]);
                }
                else
                {
                    if (frm.Controls[i].GetType() == typeof(MenuStrip))
                    {
                        MenuSetXmlCultureText((MenuStrip)frm.Controls[i]);
                    }
                    else if (frm.Controls[i].GetType() == typeof(ToolStrip))
                    {
                        ToolSetXmlCultureText((ToolStrip)frm.Controls[i]);
                    }
                    else if (frm.Controls[i].GetType() == typeof(StatusBar))
                    {
                        StatusBarSetXmlCultureText((StatusBar)frm.Controls[i]);
                    }
                    else if (frm.Controls[i].GetType() == typeof(PMSDataGridView.DataGridView))
                    {
                        DGVSetXmlCultureText((PMSDataGridView.DataGridView)frm.Controls[i]);
                    }
                }

                // Tag is cast to string, so a non-string Tag on a top-level control throws here.
                if (frm.Controls[i].Tag != null)
                {
                    if (((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("TOUTCH") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("TOUTCH_D") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("CMD_WIN") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("CMD_SELECT_WIN") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("HIGHLOW_SET") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("AMETER_SET") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("AMETER_NEWSET") >= 0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("MAXMIN_SET") >=0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("INPUT_TAG")>=0 ||
                        ((string)(frm.Controls[i].Tag)).ToUpper().IndexOf("HISTORY") >=0 )
                    {
                        SetXmlCultureTag((string)(frm.Controls[i].Tag));
                    }
                }
            }
            frm.Text = CurtureXml.GetXmlCultureText(frm.Text); 

        }

        /// <summary>
        /// Tag format is segments separated by ';', each split by '@' into a name and its texts,
        /// for example "CMD_SELECT_WIN@Start@Stop@Reset". The results are discarded; the calls
        /// register any missing texts through GetXmlCultureText's error path.
        /// </summary>
        private static void SetXmlCultureTag(string sData)
        {
            string[] sDarray = sData.Split(';');
            string[] sDarray1;
            foreach (string s in sDarray)
            {
                if (s != null && s != "")
                {
                    sDarray1 = s.Split('@');
                    // A matching segment needs at least one '@' part after the name, or
                    // sDarray1[1] throws.
                    if (sDarray1[0].ToUpper().IndexOf("HIGHLOW_SET") >= 0 || sDarray1[0].ToUpper().IndexOf("AMETER_SET") >= 0 || sDarray1[0].ToUpper().IndexOf("AMETER_NEWSET") >= 0 || sDarray1[0].ToUpper().IndexOf("MAXMIN_SET")>=0 ||
                        sDarray1[0].ToUpper().IndexOf("CMD_WIN") >= 0 || sDarray1[0].ToUpper().IndexOf("TOUTCH") >= 0 || sDarray1[0].ToUpper().IndexOf("TOUTCH_D") >= 0 )
                    {
                        GetXmlCultureText(sDarray1[1]);
                    }
                    else if (sDarray1[0].ToUpper().IndexOf("CMD_SELECT_WIN") >= 0)
                    {
                        GetXmlCultureText(sDarray1[1]);
                        GetXmlCultureText(sDarray1[2]);
                        GetXmlCultureText(sDarray1[3]);
                    }
                }
            }
        }

        /// <summary>
        /// Translates each non-empty column header; cell contents are left alone.
        /// </summary>
        private static void DGVSetXmlCultureText(PMSDataGridView.DataGridView ctrl)
        {
            for (int i = 0; i < ctrl.Columns.Count; i++)
            {
                if (ctrl.Columns[i].HeaderText != null)
                {
                    if (ctrl.Columns[i].HeaderText != "")
                    {
                        ctrl.Columns[i].HeaderText = CurtureXml.GetXmlCultureText(ctrl.Columns[i].HeaderText);
                    }
                }
            }
       }

        /// <summary>
        /// Recursive walk below a container. A grid is handled entirely by its headers and not
        /// descended into. For each child, exceptions from setting its text are ignored, ComboBox
        /// items are translated instead of recursing, and other controls recurse when they have
        /// children.
        /// </summary>
        private static void ChildSetXmlCultureText(Control ctrl)
        {
            if (ctrl.GetType() == typeof(PMSDataGridView.DataGridView))
            {
                DGVSetXmlCultureText((PMSDataGridView.DataGridView)ctrl);
                return;
            }
            foreach (Control c in ctrl.Controls)
            {
                SetCultureControlFont(c);
                if (c.Text != null)
                {
                    if (c.Text != "")
                    {
                        try
                        {
                            c.Text = CurtureXml.GetXmlCultureText(c, c.Text);
                        }
                        catch (System.ArgumentException)
                        {
                        }
                        catch
                        {
                        }
                    }
                }
                if (c.GetType() == typeof(ComboBox))
                {
                    ComboBox cb=(ComboBox)c;
                    for (int i = 0; i < cb.Items.Count; i++)
                    {
                        // Items are cast to string, so a ComboBox holding non-string items throws
                        // here, outside the try block above.
                        cb.Items[i] = (string)CurtureXml.GetXmlCultureText((string)cb.Items[i]);
                    }
                }
                else
                {
                    if (c.HasChildren == true)
                    {
                        ChildSetXmlCultureText(c);
                    }
                    else
                    {
                        if (c.GetType() == typeof(MenuStrip))
                        {
                            MenuSetXmlCultureText((MenuStrip)c);
                        }
                        else if (c.GetType() == typeof(ToolStrip))
                        {
                            ToolSetXmlCultureText((ToolStrip)c);
                        }
                        else if (ctrl.GetType() == typeof(PMSDataGridView.DataGridView))
                        {
                            DGVSetXmlCultureText((PMSDataGridView.DataGridView)ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The foreach casts every top-level item to ToolStripMenuItem, so the strip must hold only
        /// menu items; each one with sub-items is passed on for one more level.
        /// </summary>
        private static void MenuSetXmlCultureText(MenuStrip ctrl)
        {
            foreach (ToolStripMenuItem m in ctrl.Items)
            {
                if (m.Text != null)
                {
                    if (m.Text != "")
                    {
                        SetCultureTSIFont(m);
                        m.Text = CurtureXml.GetXmlCultureText(m.Text);
                    }
                }
                if (m.DropDownItems.Count > 0)
                {
                    MenuSetXmlCultureText_1(m);
                }
            }
        }

        /// <summary>
        /// Covers one drop-down level only and skips entries that are not ToolStripMenuItem, such
        /// as separators; the translation is also copied into ToolTipText.
        /// </summary>
        private static void MenuSetXmlCultureText_1(ToolStripMenuItem ctrl)
        {
            for (int i = 0; i < ctrl.DropDownItems.Count; i++)
            {
                if (ctrl.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
                {
                    if (ctrl.DropDownItems[i].Text != null)
                    {
                        if (ctrl.DropDownItems[i].Text != "")
                        {
                            SetCultureTSIFont(ctrl.DropDownItems[i]);
                            ctrl.DropDownItems[i].ToolTipText = ctrl.DropDownItems[i].Text = CurtureXml.GetXmlCultureText(ctrl.DropDownItems[i].Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only ToolStripButton items are translated, each also getting the translation as its
        /// tooltip.
        /// </summary>
        private static void ToolSetXmlCultureText(ToolStrip ctrl)
        {
            for (int i = 0; i < ctrl.Items.Count; i++)
            {
                if (ctrl.Items[i].GetType() == typeof(ToolStripButton))
                {
                    if (ctrl.Items[i].Text != null)
                    {
                        if (ctrl.Items[i].Text != "")
                        {
                            SetCultureTSIFont(ctrl.Items[i]);
                            ctrl.Items[i].ToolTipText = ctrl.Items[i].Text = CurtureXml.GetXmlCultureText(ctrl.Items[i].Text);
                        }
                    }
                }
            }
        }

        private static void StatusBarSetXmlCultureText(StatusBar ctrl)
        {
            for (int i = 0; i < ctrl.Panels.Count; i++)
            {
                if (ctrl.Panels[i].Text != null)
                {
                    if (ctrl.Panels[i].Text != "")
                    {
                        ctrl.Panels[i].Text = CurtureXml.GetXmlCultureText(ctrl.Panels[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Writes into the current culture's section but does not call _DataSet, so GetValue keeps
        /// returning the old value until something else reloads _DS.
        /// </summary>
        public static void UpdateXmlCurtureText(string sElement, string sValue)
        {
            _clsCurtureXml.UpdateXml(CurtureXml.GetCurture(), sElement, sValue);
        }

        /// <summary>
        /// Russian writes decimals with a comma; this turns "1,5" into "1.5" only under the Russian
        /// culture.
        /// </summary>
        public static string ChangeCommaToDot(string sData)
        {
            if (GetCultureName() == "ru")
            {
                return sData.Replace(',', '.');
            }
            return sData;

        }

        /// <summary>
        /// Reverse of ChangeCommaToDot: under Russian "1.5" becomes "1,5"; other cultures return
        /// the input unchanged.
        /// </summary>
        public static string ChangeDotToComma(string sData)
        {
            if (GetCultureName() == "ru")
            {
                return sData.Replace('.', ',');
            }
            return sData;
        }

        /// <summary>
        /// Same conversion as ChangeDotToComma.
        /// </summary>
        public static string RussiaChk(string sNum)
        {
            if (GetCultureName() == "ru")
            {
                return sNum.Replace('.', ',');
            }
            return sNum;
        }

        /// <summary>
        /// Replaces only the family name and keeps size, style and unit; other cultures keep the
        /// designer font.
        /// </summary>
        public static void SetCultureFormFont(Form frm)
        {
            string sYu = GetCultureName();
            if (sYu != "ru" && sYu != "zh")
            {
                return;
            }
            frm.Font = new Font(GetCultureFont(), frm.Font.Size, frm.Font.Style,frm.Font.Unit ,0);
        }

        public static void SetCultureControlFont(Control ctrl)
        {
            string sYu = GetCultureName();
            if (sYu != "ru" && sYu != "zh")
            {
                return;
            }
            // For a grid only the header styles change: the column header font is rebuilt and the
            // row headers share that same Font object.
            if (ctrl.GetType() == typeof(PMSDataGridView.DataGridView))
            {
                ((PMSDataGridView.DataGridView)ctrl).ColumnHeadersDefaultCellStyle.Font = new Font(GetCultureFont(), ((PMSDataGridView.DataGridView)ctrl).ColumnHeadersDefaultCellStyle.Font.Size, ((PMSDataGridView.DataGridView)ctrl).ColumnHeadersDefaultCellStyle.Font.Style,((PMSDataGridView.DataGridView)ctrl).ColumnHeadersDefaultCellStyle.Font.Unit,0);
                ((PMSDataGridView.DataGridView)ctrl).RowHeadersDefaultCellStyle.Font = ((PMSDataGridView.DataGridView)ctrl).ColumnHeadersDefaultCellStyle.Font;
            }
            else
            {
                ctrl.Font = new Font(GetCultureFont(), ctrl.Font.Size, ctrl.Font.Style,ctrl.Font.Unit ,0);
            }
        }

        /// <summary>
        /// Tool strip items are not controls, so they get their own font setter using the same
        /// Russian and Chinese rule.
        /// </summary>
        public static void SetCultureTSIFont(ToolStripItem ctrl)
        {
            string sYu = GetCultureName();
            if (sYu != "ru" && sYu != "zh")
            {
                return;
            }
            ctrl.Font = new Font(GetCultureFont(), ctrl.Font.Size, ctrl.Font.Style, ctrl.Font.Unit, 0);
        }
    }
}
