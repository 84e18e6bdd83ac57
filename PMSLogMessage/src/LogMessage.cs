/*
 * Writes timestamped lines to .log files under a configurable directory and passes messages to
 * subscribers through three static events. Each instance keeps its own log path and last-written
 * text, but the events and their delegate fields are static, so every instance shares the same
 * subscribers. The text overloads write to a per-day or caller-named file and then raise the main
 * or second-screen event. The device-action overloads all lead to one method that builds a
 * semicolon-separated record. ReadMess reopens a day's file, and the Progress methods send Show,
 * Value and End notifications.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace PMSLogMessage
{
    public class LogMessage
    {
        /// <summary>
        /// Set, Reset, Push, Toggle and Read are written as fixed words; every other member is
        /// written as its upper-cased name. So Reset and ReSet both log as RESET, and ON and On
        /// both log as ON.
        /// </summary>
        public enum ActType { Set, Reset, Push , Toggle , Read, Toutch, Untoutch, Write, ON, OFF, On, Off, SetSet, SetReset, Manual, Auto, Send, Away, ACTION, Event, ReSet, SET08_CONTACT_ON, SET08_CONTACT_OFF };
        public enum MessageLevel { Nomal };
        /// <summary>
        /// Show carries the maximum, Value carries the current position, and End always carries
        /// zero.
        /// </summary>
        public enum ProgressType { Show, Value, End };

        public delegate void dgLOGMSG_EVENT(string MESS);
        public delegate void dgPROGRESS_EVENT(ProgressType pType , Int32 iValue);
        /// <summary>
        /// These fields are null while nothing is subscribed, which is why every raise checks for
        /// null first.
        /// </summary>
        static dgLOGMSG_EVENT m_EVENT_LOGMSG;
        static dgLOGMSG_EVENT m_EVENT_LOGMSG1; //2자리(작업상황표시) 이벤트
        static dgPROGRESS_EVENT m_EVENT_PROGRESS;

        ////로그
        private string _LOG_PATH = "..\\LOG\\APP\\";
        ///이전로그
        private string _BEFORE_MESS = "";

        /// <summary>
        /// The relative default path resolves against the process's current working directory.
        /// </summary>
        public LogMessage()
        {
            _LOG_PATH = "..\\LOG\\APP\\";
        }

        public LogMessage(string strLogPath )
        {
            // File names are appended directly to this path, so it needs a trailing separator. For
            // example, "logs" with file name "run" gives "logsrun.log".
            _LOG_PATH = strLogPath;
        }

        public static event dgLOGMSG_EVENT LOGMSG_EVENT
        {
            // A synchronized static accessor locks on the type, so concurrent add and remove calls
            // cannot lose a subscriber.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EVENT_LOGMSG += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_EVENT_LOGMSG -= value;
            }
        }
        
        public static event dgLOGMSG_EVENT LOGMSG_EVENT1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EVENT_LOGMSG1 += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_EVENT_LOGMSG1 -= value;
            }
        }

        public static event dgPROGRESS_EVENT PROGRESS_EVENT
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EVENT_PROGRESS += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_EVENT_PROGRESS -= value;
            }
        }

        //1(메인) 메뉴 기본로그
        public void Mess(string sMessage, bool bErr)
        {
            try
            {
                // This skips a message identical to the last one this instance wrote. The event
                // below is still raised for the skipped message.
                if (this._BEFORE_MESS != sMessage)
                {
                    if (Directory.Exists(this._LOG_PATH) == false)
                        Directory.CreateDirectory(this._LOG_PATH);
                    StreamWriter fp;
                    // Frame 1 is the caller of Mess. Its file name and line number come from debug
                    // symbols and may be null or zero without them.
                    StackFrame frame = new StackFrame(1, true);
                    string cmess;
                    if (bErr == false)
                        cmess = " [정상] ";
                    else
                        cmess = " [이상] ";
                    // The record is the status tag, then the caller's source path, then "(n
                    // Line)", then the message. The timestamp is added at write time.
                    cmess = cmess + frame.GetFileName() + "(" + frame.GetFileLineNumber() + " Line) " + sMessage;

                    // The file is chosen by the date at the moment of the call, so entries after
                    // midnight go into the next day's file.
                    string sFileName = this._LOG_PATH  + DateTime.Now.ToString("yyyyMMdd") + ".log";
                    fp = File.AppendText(sFileName);
                    fp.Write(DateTime.Now.ToString("HH:mm:ss") + cmess + "\r\n");
                    fp.Close();

                    this._BEFORE_MESS = sMessage;
                }

                // Subscribers see every call here, including duplicates that were not written to
                // the file.
                if (m_EVENT_LOGMSG != null)
                    m_EVENT_LOGMSG(sMessage);
            }

            catch
            {
            }
        }
        //2자리 MES 로그
        public void Mess(string sMessage, bool bErr, bool bSecodScreen)
        {
            try
            {
                if (this._BEFORE_MESS != sMessage)
                {
                    if (Directory.Exists(this._LOG_PATH) == false)
                        Directory.CreateDirectory(this._LOG_PATH);
                    StreamWriter fp;
                    StackFrame frame = new StackFrame(1, true);
                    string cmess;
                    if (bErr == false)
                        cmess = " [정상] ";
                    else
                        cmess = " [이상] ";
                    cmess = cmess + frame.GetFileName() + "(" + frame.GetFileLineNumber() + " Line) " + sMessage;

                    string sFileName = this._LOG_PATH + DateTime.Now.ToString("yyyyMMdd") + ".log";
                    fp = File.AppendText(sFileName);
                    fp.Write(DateTime.Now.ToString("HH:mm:ss") + cmess + "\r\n");
                    fp.Close();

                    this._BEFORE_MESS = sMessage;
                }

                // File handling matches the two-argument overload. The only difference is that
                // this flag picks LOGMSG_EVENT1 instead of LOGMSG_EVENT.
                if (bSecodScreen == true)
                {
                    if (m_EVENT_LOGMSG1 != null)
                        m_EVENT_LOGMSG1(sMessage);
                }
                else
                {
                    if (m_EVENT_LOGMSG != null)
                        m_EVENT_LOGMSG(sMessage);
                }
            }

            catch
            {
            }
        }

        public void Mess(string sFileName , string sMessage)
        {
            try
            {
                if (this._BEFORE_MESS != sMessage)
                {
                    if (Directory.Exists(this._LOG_PATH) == false)
                        Directory.CreateDirectory(this._LOG_PATH);
                   
                    StackFrame frame = new StackFrame(1, true);
                   
                    // The caller's name becomes the file name. Because of that, each line carries
                    // the date itself, in the form "yyyyMMdd  HH:mm:ss  message".
                    StreamWriter fp = File.AppendText(this._LOG_PATH+sFileName+ ".log");
                    fp.Write(DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("  HH:mm:ss  ") + sMessage + "\r\n");
                    fp.Close();

                    this._BEFORE_MESS = sMessage;
                }

                if (m_EVENT_LOGMSG != null)
                    m_EVENT_LOGMSG(sMessage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This overload does no duplicate check and leaves _BEFORE_MESS unchanged. The caller's
        /// time text is written verbatim before " --- ".
        /// </summary>
        public void Mess(string sFileName , string sTime, string sMessage )
        {  
            try
            {
                if (Directory.Exists(this._LOG_PATH) == false)
                    Directory.CreateDirectory(this._LOG_PATH);
                StackFrame frame = new StackFrame(1, true);
                StreamWriter fp = File.AppendText(this._LOG_PATH + sFileName + ".log");
                fp.Write(sTime + " --- " +  sMessage + "\r\n");
                fp.Close();
               
                if (m_EVENT_LOGMSG != null)
                    m_EVENT_LOGMSG(sMessage);
            }
            catch
            {
            }
        }

        public void Mess(bool bExternal, string sName, string sAddr, ActType aType, bool bErr)
        {
            // An external flag of true becomes PLC number 1 and false becomes 0, which shows up as
            // "Enet1" or "Enet0" in the record.
            if (bExternal == true)
                Mess(1, sName, sAddr, aType, bErr);
            else
                Mess(0, sName, sAddr, aType, bErr);
        }

        public void Mess(int iPlcNo, string sName, string sAddr, ActType aType)
        {
            // The defaults mark the entry as normal and send it to the second-screen event.
            Mess(iPlcNo, sName, sAddr, aType, false, true);
        }

        public void Mess(int iPlcNo, string sName, string sAddr, ActType aType, bool bErr)
        {
            Mess(iPlcNo, sName, sAddr, aType, bErr, true);
        }

        public void Mess(int iPlcNo, string sName, string sAddr, ActType aType, bool bErr , bool bDisp)
        {
            try
            {
                if (Directory.Exists(this._LOG_PATH) == false)
                    Directory.CreateDirectory(this._LOG_PATH);
                StreamWriter fp;
                string cmess;


                if (bErr == false)
                    cmess = ";[정상]";
                else
                    cmess = ";[이상]";

                // Example: PLC 2, name "Pump", Push, address "M100", no error. The result is
                // "HH:mm:ss;[tag];Enet2;Pump;PUSH;M100", and the display text is "M100----Pump".
                cmess = cmess +";Enet"+iPlcNo.ToString() + ";" + sName;

                switch (aType)
                {
                    case ActType.Set:
                        cmess = cmess + ";SET";
                        break;
                    case ActType.Reset:
                        cmess = cmess + ";RESET";
                        break;
                    case ActType.Push:
                        cmess = cmess + ";PUSH";
                        break;
                    case ActType.Toggle:
                        cmess = cmess + ";TOGGLE";
                        break;
                    case ActType.Read:
                        cmess = cmess + ";GET";
                        break;
                    default:
                        cmess = cmess + ";" + aType.ToString().ToUpper();
                        break;
                }
                cmess = cmess + ";" + sAddr;

                string sFileName = this._LOG_PATH  + DateTime.Now.ToString("yyyyMMdd") + ".log";
                fp = File.AppendText(sFileName);
                fp.Write(DateTime.Now.ToString("HH:mm:ss") + cmess + "\r\n");
                fp.Close();

                // Clearing the last message means the next text overload writes its message even
                // if it repeats the text logged before this entry.
                this._BEFORE_MESS = "";
                // This overload only ever raises the second-screen event, and only when bDisp is
                // true.
                if (bDisp == true)
                {
                    if (m_EVENT_LOGMSG1 != null)
                        m_EVENT_LOGMSG1(sAddr + "----" + sName);
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// This overload raises the main event only and writes nothing to disk.
        /// </summary>
        public void Mess(string sMessage)
        {
            try
            {
                if (m_EVENT_LOGMSG != null)
                    m_EVENT_LOGMSG(sMessage);
            }

            catch
            {
            }
        }

        //로그를 주어진 날짜에 리턴
        public StreamReader ReadMess(string sDate)
        {
            StreamReader SB = null;
            // Dashes are removed, so a date written as year-month-day with dashes maps to the same
            // yyyyMMdd file name the writers use.
            string sFileName = this._LOG_PATH + sDate.Replace("-", "") + ".log";
            try
            {
                SB = new StreamReader(sFileName );
            }
            catch
            {
            }
            // The result is null when the file cannot be opened. A non-null reader belongs to the
            // caller, who must dispose it.
            return SB;
        }

        //ProgressBar Start ( 전체라인수 )
        public void ProgressStart(int iMax)
        {
            try
            {
                // The total passed here reaches subscribers as the value of the Show notification.
                if (m_EVENT_PROGRESS != null)
                    m_EVENT_PROGRESS(LogMessage.ProgressType.Show, iMax);
            }
            catch
            {
            }
        }

        //ProgressBar Update
        public void ProgressValue(int iValue)
        {
            try
            {
                // The value is forwarded as given, with no check against the total sent by
                // ProgressStart.
                if (m_EVENT_PROGRESS != null)
                    m_EVENT_PROGRESS(LogMessage.ProgressType.Value, iValue);
            }
            catch
            {
            }
        }

        //ProgressBar End
        public void ProgressEnd()
        {
            try
            {
                if (m_EVENT_PROGRESS != null)
                    m_EVENT_PROGRESS(LogMessage.ProgressType.End, 0);
            }
            catch
            {
            }
        }

    }
}
