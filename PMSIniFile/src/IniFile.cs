using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace PMSIniFile
{
    /// <summary>
    /// Every member swallows exceptions, so a null section or key name surfaces as "", 0 or false
    /// rather than an error.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// GetPrivateProfileString returns the number of characters copied, which is ignored here,
        /// so an empty value and a missing key look the same.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string SectionName, string KeyName, string Default, StringBuilder ReturnStr, int Size, string FilePath);
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string SectionName, string KeyName, string Value, string FilePath);

        /// <summary>
        /// Check and create folders
        /// </summary>
        private void Exists(string Dir, string File)
        {
            try
            {
                if (!Directory.Exists(Dir))
                {
                    Directory.CreateDirectory(Dir);
                }
            }
            catch { }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="Path">INI file path</param>
        /// <param name="File">INI file name</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>string</returns>
        public string Read(string Path, string File, string SectionName, string Key)
        {
            try
            {
                // The buffer size and the size passed to the call must stay equal, or the call may
                // write past the buffer.
                StringBuilder s = new StringBuilder(1024);

                // The buffer holds a row of 100 PLC words (PlcData.plc); longer values come back
                // cut off, because the buffer also holds the terminating null.
                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 1024, Path + File);

                return s.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="FileName">File path</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>string</returns>
        public string Read(string FileName, string SectionName, string Key)
        {
            try
            {
                StringBuilder s = new StringBuilder(255);

                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 255, FileName);

                return s.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="Path">INI file path</param>
        /// <param name="File">INI file name</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>int</returns>
        public int IntRead(string Path, string File, string SectionName, string Key)
        {
            try
            {
                StringBuilder s = new StringBuilder(255);

                // Path and File are joined as given with no separator, so Path must end with a
                // backslash; "C:\cfg" plus "app.ini" gives "C:\cfgapp.ini".
                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 255, Path + File);

                // A freshly constructed StringBuilder is never null, so this branch never runs; a
                // missing key yields "" and Convert.ToInt32("") throws, which the catch turns into
                // 0.
                if (s == null)
                {
                    return 0;
                }
                else
                {
                    // Text that is not a whole number, or lies outside the Int32 range, throws
                    // here and also comes back as 0, so 0 cannot be told apart from a real stored
                    // zero.
                    return Convert.ToInt32(s.ToString());
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="FileName">File path</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>int</returns>
        public int IntRead(string FileName, string SectionName, string Key)
        {
            try
            {
                StringBuilder s = new StringBuilder(255);

                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 255, FileName);

                if (s == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(s.ToString());
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="Path">INI file path</param>
        /// <param name="File">INI file name</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>bool</returns>
        public bool BoolRead(string Path, string File, string SectionName, string Key)
        {
            try
            {
                StringBuilder s = new StringBuilder(255);

                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 255, Path + File);

                // Only the exact text "1" counts as yes; "true", "yes", " 1" or "01" all read as
                // false.
                if (s.ToString() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read data from the INI file
        /// </summary>
        /// <param name="FileName">File path</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <returns>bool</returns>
        public bool BoolRead(string FileName, string SectionName, string Key)
        {
            try
            {
                StringBuilder s = new StringBuilder(255);

                GetPrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), "", s, 255, FileName);

                if (s.ToString() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write data to the INI file
        /// </summary>
        /// <param name="Path">INI file path</param>
        /// <param name="File">INI file name</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <param name="Value">Value</param>
        public void Write(string Path, string File, string SectionName, string Key, string Value)
        {
            try
            {
                // The boolean result of WritePrivateProfileString is ignored, so a failed write,
                // such as a missing folder or no permission, passes silently.
                WritePrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), Value, Path + File);
            }
            catch { }
        }

        /// <summary>
        /// Write data to the INI file
        /// </summary>
        /// <param name="FileName">File path</param>
        /// <param name="SectionName">chapter</param>
        /// <param name="Key">key value</param>
        /// <param name="Value">Value</param>
        public void Write(string FileName, string SectionName, string Key, string Value)
        {
            try
            {
                // A null Value removes the key from the section.
                WritePrivateProfileString(SectionName.ToUpper(), Key.ToUpper(), Value, FileName);
            }
            catch { }
        }
    }
}
