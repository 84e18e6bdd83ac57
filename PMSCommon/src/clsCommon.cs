/*
 * Holds process-wide settings and helpers shared by the HMI: fixed relative paths and file names,
 * static slots for the log, SQL and sound objects, working dates, the 24 OP key definitions and
 * two color tables. OPKey_Read fills the OP key array from the INI file, creating the file with
 * defaults on first run. Callers then edit entries, and OPKey_Write saves them back. Both methods
 * use the same group order and index offsets, so a key always maps to the same slot.
 * GetScaleBinColor must run before the color tables are read. The To* helpers turn loosely typed
 * values into numbers, mapping blank text to zero.
 */
using System;
using System.Windows.Forms;
using System.Media;
using PMSXml;
using PMSIniFile;

namespace PMSCommon
{
    public class clsCommon
    {
        /// <summary>
        /// One OP key entry: whether the key is shown and the caption it shows, mirrored from the
        /// VISIBLE and TEXT values of its INI section.
        /// </summary>
        public struct struOPKey
        {
            public bool bVisible;
            public string sText;
        }


        /// <summary>
        /// These paths are relative, so .NET resolves them against the process's current directory
        /// rather than the executable's folder. The trailing backslash matters because file names
        /// are appended by plain concatenation, as in _sIniPath + _sOPIniFile.
        /// </summary>
        public const string _sAPP_LOGPath = @"..\LOG\APP\";
        public const string _sSQL_LOGPath = @"..\LOG\SQL\";
        public const string _sIniPath = @"..\INI\";
        public const string _sOPIniFile = "OP_Key.ini";
        public const string _sScaleIniFile = "ScaleSet.ini";
        public const string _sAppIniFile = "IniApp.ini";

        public const string _sMdbFileName = "HMI.MDB";
        public const string _sDataPath =  @"..\DATABASE\";

        public const string _sSOUND_PATH = @"..\Sound\";
        public const bool _bSoundPlay = false;

        /// <summary>
        /// Slots by group: 0–8 hold AD1–AD9, 9–11 W1–W3, 12–14 G1–G3, 15–17 S1–S3 and 18–23 C1–C6;
        /// for example, W2 lands at 9 + 2 − 1 = 10. Entries hold false and null until OPKey_Read
        /// runs.
        /// </summary>
        public static struOPKey[] _OP_KEY = new struOPKey[24];// AD1 AD2 AD3 AD4 AD5 AD6 AD7 AD8 AD9 W1 W2 W3 G1 G2 G3 S1 S2 S3 C1 C2 C3 C4 C5 C6

        /// <summary>
        /// These start as null and are not assigned in this class, so they must be set before any
        /// use.
        /// </summary>
        public static PMSLogMessage.LogMessage _LOG_MESS = null;
        public static Sql _SQL = null;
        public static clsSound _SOUND = new clsSound();

        /// <summary>
        /// Dates are kept as strings in hyphenated year-month-day form; _sWorkDate1 holds the same
        /// initial day as _sWorkDate in compact digit form without separators.
        /// </summary>
        public static string _sSystemDate = "2007-01-01";
        public static string _sWorkDate = "2007-01-01";
        public static string _sWorkDate1 = "20070101";
        public static string _sSelectDate = "2007-01-01";
        public static bool _bDaily = false;

        /// <summary>
        /// Each table has ten slots, but GetScaleBinColor fills only the first nine scale entries
        /// and the first eight bin entries. The rest keep the default Color value, Color.Empty.
        /// </summary>
        public static System.Drawing.Color[] _SCALECOLOR = new System.Drawing.Color[10];
        public static System.Drawing.Color[] _BINCOLOR = new System.Drawing.Color[10];

        /// <summary>
        /// Blank or whitespace-only strings give 0. Other strings go through Convert.ToInt32 with
        /// the current culture, so text such as "12a" throws FormatException. Non-string values are
        /// converted directly; for example, a double 2.5 becomes 2 and 3.5 becomes 4 by
        /// round-half-to-even.
        /// </summary>
        public static int ToInt(object objData)
        {
            if (objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(objData);
                }
            }
            else
            {
                if (objData == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(objData);
                }
            }
        }

        public static double ToDouble(object objData)
        {
            if (objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(objData);
                }
            }
            else
            {
                if (objData == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(objData);
                }
            }
        }

        /// <summary>
        /// Uses the same blank-to-zero rule. Decimal keeps exact base-10 digits, so "0.1" stays
        /// exactly 0.1 rather than becoming the nearest binary double.
        /// </summary>
        public static decimal ToDecimal(object objData)
        {
            if (objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(objData);
                }
            }
            else
            {
                if (objData == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(objData);
                }
            }
        }

        /// <summary>
        /// 해당 라벨을 읽어온다.
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static string GetCultureText(string sName)
        {
            // The lookup is handed to PMSCurture.CurtureXml by the given name; nothing is cached
            // here.
            return PMSCurture.CurtureXml.GetXmlCultureText(sName);
        }

        /// <summary>
        /// OP_KEY_Read() : OP 공정별 Key 값 읽기
        /// </summary>
        public static void OPKey_Read()
        {            
            // Creates the INI folder if needed, then takes one of two paths. If the file is
            // missing, it seeds the file with defaults, with every key visible and each caption
            // equal to its section name. Otherwise it loads each section into its slot. The five
            // group loops use the same offsets as OPKey_Write.
            int i = 0;
            PMSIniFile.IniFile ifile = new PMSIniFile.IniFile();
            if (System.IO.Directory.Exists(_sIniPath) == false) //폴더 확인
            {
                System.IO.Directory.CreateDirectory(_sIniPath);
            }

            // Presence of the file is the only test: an existing file with missing sections is
            // read as it is and is not filled with defaults.
            if (System.IO.File.Exists(_sIniPath + _sOPIniFile) == false) //파일 확인
            {
                //파일이 없을 경우
                for (i = 1; i <= 9; i++)
                {
                    // Each default is written to disk and mirrored into the array at once, so
                    // after the first run memory and file agree without a second read.
                    ifile.Write(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "VISIBLE", "True");
                    ifile.Write(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "TEXT", "AD" + i.ToString());
                    _OP_KEY[i - 1].bVisible = true;
                    _OP_KEY[i - 1].sText = "AD" + i.ToString();
                }

                for (i = 1; i <= 3; i++)
                {
                    ifile.Write(_sIniPath, _sOPIniFile, "W" + i.ToString(), "VISIBLE", "True");
                    ifile.Write(_sIniPath, _sOPIniFile, "W" + i.ToString(), "TEXT", "W" + i.ToString());
                    // Offset 9 skips the nine AD slots; the G, S and C groups use 12, 15 and 18
                    // the same way.
                    _OP_KEY[9 + i - 1].bVisible = true;
                    _OP_KEY[9 + i - 1].sText = "W" + i.ToString();
                }

                for (i = 1; i <= 3; i++)
                {
                    ifile.Write(_sIniPath, _sOPIniFile, "G" + i.ToString(), "VISIBLE", "True");
                    ifile.Write(_sIniPath, _sOPIniFile, "G" + i.ToString(), "TEXT", "G" + i.ToString());
                    _OP_KEY[12 + i - 1].bVisible = true;
                    _OP_KEY[12 + i - 1].sText = "G" + i.ToString();
                }

                for (i = 1; i <= 3; i++)
                {
                    ifile.Write(_sIniPath, _sOPIniFile, "S" + i.ToString(), "VISIBLE", "True");
                    ifile.Write(_sIniPath, _sOPIniFile, "S" + i.ToString(), "TEXT", "S" + i.ToString());
                    _OP_KEY[15 + i - 1].bVisible = true;
                    _OP_KEY[15 + i - 1].sText = "S" + i.ToString();
                }

                for (i = 1; i <= 6; i++)
                {
                    ifile.Write(_sIniPath, _sOPIniFile, "C" + i.ToString(), "VISIBLE", "True");
                    ifile.Write(_sIniPath, _sOPIniFile, "C" + i.ToString(), "TEXT", "C" + i.ToString());
                    _OP_KEY[18 + i - 1].bVisible = true;
                    _OP_KEY[18 + i - 1].sText = "C" + i.ToString();
                }
            }
            else
            {
                //파일이 있을 경우
                for (i = 1; i <= 9; i++)
                {
                    // Only the exact string "True" counts as visible; "true", blank or any other
                    // value returned by Read sets false.
                    string s = ifile.Read(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "VISIBLE");
                    if (s == "True")
                    {
                        _OP_KEY[i - 1].bVisible = true;
                    }
                    else
                    {
                        _OP_KEY[i - 1].bVisible = false;
                    }
                    // The caption is taken exactly as Read returns it, with no fallback to the
                    // section name.
                    _OP_KEY[i - 1].sText = ifile.Read(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "TEXT");
                }

                for (i = 1; i <= 3; i++)
                {
                    string s = ifile.Read(_sIniPath, _sOPIniFile, "W" + i.ToString(), "VISIBLE");
                    if (s == "True")
                    {
                        _OP_KEY[9 + i - 1].bVisible = true;
                    }
                    else
                    {
                        _OP_KEY[9 + i - 1].bVisible = false;
                    }
                    _OP_KEY[9 + i - 1].sText = ifile.Read(_sIniPath, _sOPIniFile, "W" + i.ToString(), "TEXT");
                }

                for (i = 1; i <= 3; i++)
                {
                    string s = ifile.Read(_sIniPath, _sOPIniFile, "G" + i.ToString(), "VISIBLE");
                    if (s == "True")
                    {
                        _OP_KEY[12 + i - 1].bVisible = true;
                    }
                    else
                    {
                        _OP_KEY[12 + i - 1].bVisible = false;
                    }
                    _OP_KEY[12 + i - 1].sText = ifile.Read(_sIniPath, _sOPIniFile, "G" + i.ToString(), "TEXT");
                }

                for (i = 1; i <= 3; i++)
                {
                    string s = ifile.Read(_sIniPath, _sOPIniFile, "S" + i.ToString(), "VISIBLE");
                    if (s == "True")
                    {
                        _OP_KEY[15 + i - 1].bVisible = true;
                    }
                    else
                    {
                        _OP_KEY[15 + i - 1].bVisible = false;
                    }
                    _OP_KEY[15 + i - 1].sText = ifile.Read(_sIniPath, _sOPIniFile, "S" + i.ToString(), "TEXT");
                }

                for (i = 1; i <= 6; i++)
                {
                    string s = ifile.Read(_sIniPath, _sOPIniFile, "C" + i.ToString(), "VISIBLE");
                    if (s == "True")
                    {
                        _OP_KEY[18 + i - 1].bVisible = true;
                    }
                    else
                    {
                        _OP_KEY[18 + i - 1].bVisible = false;
                    }
                    _OP_KEY[18 + i - 1].sText = ifile.Read(_sIniPath, _sOPIniFile, "C" + i.ToString(), "TEXT");
                }
            }
        }

        /// <summary>
        /// OPKey_Write() : OP 공정별 Key 값 쓰기
        /// </summary>
        public static void OPKey_Write()
        {
            // Writes every slot back to its section in the same group order and offsets as
            // OPKey_Read, so a read after a write restores the same array. Visibility is stored as
            // the literal "True" or "False" to match the exact comparison on read. The folder is
            // not created here, so OPKey_Read normally runs first.
            int i = 0;
            PMSIniFile.IniFile ifile = new PMSIniFile.IniFile();

            for (i = 1; i <= 9; i++)
            {
                string s ;
                if (_OP_KEY[i - 1].bVisible == true)
                {
                    s = "True";
                }
                else
                {
                    s = "False";
                }
                ifile.Write(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "VISIBLE", s);
                ifile.Write(_sIniPath, _sOPIniFile, "AD" + i.ToString(), "TEXT", _OP_KEY[i - 1].sText);
            }

            for (i = 1; i <= 3; i++)
            {
                string s;
                if (_OP_KEY[9 + i - 1].bVisible == true)
                {
                    s = "True";
                }
                else
                {
                    s = "False";
                }
                ifile.Write(_sIniPath, _sOPIniFile, "W" + i.ToString(), "VISIBLE", s);
                ifile.Write(_sIniPath, _sOPIniFile, "W" + i.ToString(), "TEXT", _OP_KEY[9+ i - 1].sText);
            }

            for (i = 1; i <= 3; i++)
            {
                string s;
                if (_OP_KEY[12 + i - 1].bVisible == true)
                {
                    s = "True";
                }
                else
                {
                    s = "False";
                }
                ifile.Write(_sIniPath, _sOPIniFile, "G" + i.ToString(), "VISIBLE", s);
                ifile.Write(_sIniPath, _sOPIniFile, "G" + i.ToString(), "TEXT", _OP_KEY[12 + i - 1].sText);
            }

            for (i = 1; i <= 3; i++)
            {
                string s;
                if (_OP_KEY[15+ i - 1].bVisible == true)
                {
                    s = "True";
                }
                else
                {
                    s = "False";
                }
                ifile.Write(_sIniPath, _sOPIniFile, "S" + i.ToString(), "VISIBLE", s);
                ifile.Write(_sIniPath, _sOPIniFile, "S" + i.ToString(), "TEXT", _OP_KEY[15 + i - 1].sText);
            }

            for (i = 1; i <= 6; i++)
            {
                string s;
                if (_OP_KEY[18 + i - 1].bVisible == true)
                {
                    s = "True";
                }
                else
                {
                    s = "False";
                }
                ifile.Write(_sIniPath, _sOPIniFile, "C" + i.ToString(), "VISIBLE", s);
                ifile.Write(_sIniPath, _sOPIniFile, "C" + i.ToString(), "TEXT", _OP_KEY[18 + i - 1].sText);
            }
        }

        /// <summary>
        /// Assigns a fixed palette by index. Run this once before reading _SCALECOLOR or _BINCOLOR;
        /// scale slot 9 and bin slots 8–9 stay unset.
        /// </summary>
        public static void GetScaleBinColor()
        {
            _SCALECOLOR[0] = System.Drawing.Color.Maroon;
            _SCALECOLOR[1] = System.Drawing.Color.SteelBlue;
            _SCALECOLOR[2] = System.Drawing.Color.OrangeRed;
            _SCALECOLOR[3] = System.Drawing.Color.Lime;
            _SCALECOLOR[4] = System.Drawing.Color.Red;
            _SCALECOLOR[5] = System.Drawing.Color.Blue;
            _SCALECOLOR[6] = System.Drawing.Color.LightCyan;
            _SCALECOLOR[7] = System.Drawing.Color.Blue;
            _SCALECOLOR[8] = System.Drawing.Color.SeaShell;

            _BINCOLOR[0] = System.Drawing.Color.Red;
            _BINCOLOR[1] = System.Drawing.Color.Yellow;
            _BINCOLOR[2] = System.Drawing.Color.Red;
            _BINCOLOR[3] = System.Drawing.Color.DarkCyan;
            _BINCOLOR[4] = System.Drawing.Color.Blue;
            _BINCOLOR[5] = System.Drawing.Color.LightCyan;
            _BINCOLOR[6] = System.Drawing.Color.Blue;
            _BINCOLOR[7] = System.Drawing.Color.SeaShell;
        }
    }

}
