/*
 * Starts the HMI application. It refuses to start when another process with the same name is
 * running, reads IniApp.ini to decide whether the external and extra PLC links are started, opens
 * the application log and prunes old log files, then starts the Ethernet PLC link, the RS232 link
 * and the MDB database before running the main form. Static fields hold these shared objects so
 * the event handlers below can reach them. Log messages, progress updates, tag address resets and
 * trip messages raised elsewhere are forwarded to the form, and dropped while _FRM is still null.
 * Communication events repaint two small lamps per link on the status bar graphics, blinking them
 * by flipping a flag on each Sending or Receiving event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace HMI
{
    static class Program
    {
        #region Enum Declaration
        #region NetEvent 열거형 선언
        /// <summary>
        /// The handlers below switch on GALDEVEL.ENet.NetEvent and GALDEVEL.CNet.CommEvent, not on this
        /// enum.
        /// </summary>
        public enum NetEvent
        {
            /// <summary>
            /// The members take the implicit values 0 to 9 in declaration order, so DisConnection
            /// is 0 and Received is 9.
            /// </summary>
            DisConnection,
            Connection,
            SendErr,
            RecErr,
            NetStart,
            NetEnd,
            Sending,
            Receiving,
            Sended,
            Received,
        }
        #endregion //NetEvent 열거형 선언
        #endregion

        #region Global Parameter
        #region 상수 정의
        /// <summary>
        /// 회사명 -> 프로그램의 저작권등을 표기
        /// </summary>
        public const string _cCompanyName = "샘플건설(본점)";

        /// <summary>
        /// 프로그램버젼
        /// </summary>
        public const string _cProgramVersion = "Make2012.01.04 (Ver.20120104-001)";

        #region MDB정보 정의
        /// <summary>
        /// MDB File Name (여러 프로그램이 공유함)
        /// </summary>
        public const string _sMDBFileName = "HMI.MDB";

        /// <summary>
        /// MDB Path (여러 프로그램이 공유함)
        /// </summary>
        public const string _sMDBPath = @"..\DATABASE\";
        #endregion //MDB정보 정의
        #endregion //상수 정의

        /// <summary>
        ///  Form _Frm
        /// </summary>
        public static frmHMI _FRM = null;
        /// <summary>
        /// Status Bar Height
        /// </summary>
        public static int _STSBAR_HEIGHT = 20;

        /// <summary>
        /// Status Bar Enet Icon Position(X)
        /// </summary>
        public static int _iENETICON_POS = 0;

        /// <summary>
        /// Status Bar Cnet Icon Point(X)
        /// </summary>
        public static int _iCNETICON_POS = 0;
       
        #region Enet Icon 온오프및 Blink 기능
        /// <summary>
        /// Enet 상대측 수신중 임을 표시하기 위해 점등
        /// </summary>
        static bool _bEReceiveChk = false;

        /// <summary>
        /// Enet 상대측에 Send중 임을 표시하기 위해 점등
        /// </summary>
        static bool _bESendChk = false;
        #endregion //Enet Icon 온오프및 Blink 기능

        #region Cnet Icon 온오프및 Blink 기능
        /// <summary>
        /// Cnet 조명기 부터 Receive중 임을 표시하기 위해 점등
        /// </summary>
        static bool _bCReceiveChk = false;

        /// <summary>
        /// Cnet 조명기에 Send중 임을 표시하기 위해 점등
        /// </summary>
        static bool _bCSendChk = false;
        #endregion //Cnet Icon 온오프및 Blink 기능

        
        /// <summary>
        /// Application 시작, 끝 및 주요 진행항목의 메시지를 기록하기 위해 사용한다.
        /// </summary>
        public static PMSLogMessage.LogMessage _LOG_MESS = null;

        /// <summary>
        /// DB에 액세스하기 위한 Object
        /// 간단 접속
        /// </summary>
        public static PMSCommon.Sql _SQL = null;

        /// <summary>
        /// 배치자동 운전하면서 Timer타는 부분
        /// (false면 시간 작동, true면 시간이 정지됨)
        /// </summary>
        public static bool _bAMeterOnOffTime = false;

        /// <summary>
        /// PLC통신을 하기 위한 ENetControl
        /// </summary>
        public static GALDEVEL.ENet _ENet;

        /// <summary>
        /// PLC통신을 하기 위한 ExternalENetControl
        /// </summary>
        public static GALDEVEL.ENet _ExternalENet;

        /// <summary>
        /// PLC RS232 통신 CNetControl
        /// </summary>
        public static GALDEVEL.CNet _CNet;

        /// <summary>
        /// 외부 PLC이용 Event - IniApp.ini 파일내에 EXTERNAL_PLC이용 TRUE
        /// </summary>
        public static bool _bExternalPLC = false;

        /// <summary>
        /// StatusBar에 그림그리기 위한 Graphics
        /// </summary>
        public static System.Drawing.Graphics _STSBAR;
        #endregion //Global Parameter

        #region 메인폼 실행함수
        /// <summary>
        /// 단일 스레드 아파트(STA)로 실행
        /// </summary>
        [STAThread]
        static void Main()
        {
            MyTest();       //개인 로직

            #region XML 화면 구성
            // This runs before the duplicate check, so even a second copy that is about to quit
            // loads the XML screen setup first.
            PMSCurture.CurtureXml.InitXmlCurture();
            #endregion
            #region 중복실행 체크
            // PrevInstance counts the current process too, so true means at least one other
            // process with the same name exists; the second copy shows the warning and returns
            // before it opens any log, link or database.
            if (PrevInstance())	//중복실행 체크
            {
                MessageBox.Show("프로그램이 이미 실행 중입니다.", "중복 실행", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            #endregion

            #region Ini Read (internal, external PLC Use)
            PMSIniFile.IniFile _INI = new PMSIniFile.IniFile();
            // Only the text TRUE in any letter case, such as "true" or "True", turns the external
            // PLC on; any other value leaves it off. The same _INI object is reused below for
            // EXTRA_PLC.
            if (_INI.Read(@"..\INI\", "IniApp.ini", "FORM DESIGN", "EXTERNAL_PLC").ToUpper() == "TRUE")
            {
                _bExternalPLC = true;
            }
            else
            {
                _bExternalPLC = false;
            }
            #endregion
            #region Message Handler 등록
            //Log 처리되어 있는 Message는 StatusBar에 표시하게 된다.
            PMSLogMessage.LogMessage.LOGMSG_EVENT1 += new PMSLogMessage.LogMessage.dgLOGMSG_EVENT(StatusBarMessage);
            //ProgressBar
            PMSLogMessage.LogMessage.PROGRESS_EVENT += new PMSLogMessage.LogMessage.dgPROGRESS_EVENT(StatusBarProgress);
            #endregion

            #region Log Message 객체 생성
            // Both status handlers are already attached to the static LogMessage events when this
            // object is created, but until _FRM is assigned they pass nothing to the form.
            _LOG_MESS = new PMSLogMessage.LogMessage(@"..\LOG\APP\");	//LogMessage_Open
            // Pruning runs once, here at startup, after the log object exists and before any link
            // or the database writes into the ENET, CNET, SQL or EXTERNALENET folders.
            LogFolderCheck();
            _LOG_MESS.Mess("프로그램 시작...", false);
            #endregion //Log Message 객체 생성

            #region PLC통신 시작
            // The handler is attached before NetRun so the first NetStart and Connection events
            // reach ENET_EVENT; if the status bar graphics are not set yet, the drawing fails
            // inside ENET_EVENT's try and is discarded.
            _ENet = new GALDEVEL.ENet("ENet", @"..\LOG\ENET\", "..\\INI\\", "IniEnet.ini");
            //Net Event Handler 등록
            _ENet.ENET_EVENT += new GALDEVEL.ENet.dgENET_EVENT(ENET_EVENT);

            //내부 PLC 시작
            _ENet.NetRun();
            #endregion //PLC통신 시작

            #region 외부 PLC통신 시작
            //IniApp.ini 파일에 EXTERNAL_PLC 항목이 FALSE면 사용하지 않는다.
            if (_bExternalPLC == true)
            {
                // No event handler is attached to the external link, so its events reach neither
                // ENET_EVENT nor the status bar lamps; its log folder is still pruned by
                // LogFolderCheck.
                _ExternalENet = new GALDEVEL.ENet("ExternalENet", @"..\LOG\EXTERNALENET\", "..\\INI\\", "IniExternalEnet.ini");
                //외부 PLC 시작
                _ExternalENet.NetRun();
            }
            #endregion //외부 PLC통신 시작

            #region 추가 PLC통신 시작
            //IniApp.ini 파일에 EXTRA_PLC 항목이 TRUE면 EXTRA_PLC 테그의 쓰기를 추가 PLC에도 보낸다.
            if (_INI.Read(@"..\INI\", "IniApp.ini", "FORM DESIGN", "EXTRA_PLC").ToUpper() == "TRUE")
            {
                // The extra link's object and its flag live on CyraTo.clsHMI, not in this class;
                // the flag is set to true before NetRun starts the link.
                CyraTo.clsHMI._clsExtraENet = new GALDEVEL.ExtraENet("ExtraENet", @"..\LOG\EXTRAENET\", "..\\INI\\", CyraTo.clsHMI._sExtraENetIniFile);
                CyraTo.clsHMI._bExtraEPLC = true;
                CyraTo.clsHMI._clsExtraENet.NetRun();
            }
            #endregion //추가 PLC통신 시작

            #region RS232 통신 시작
            // The RS232 log path and ini name come from CyraTo.clsHMI. The object is stored both
            // here and in clsHMI._clsCNet, and its handler is attached before NetRun so the
            // CommStart event reaches CNET_EVENT.
            _CNet = new GALDEVEL.CNet(CyraTo.clsHMI._sCNetLogPath, "..\\INI\\", CyraTo.clsHMI._sCNetIniFile);
            _CNet.Comm_EVENT += new GALDEVEL.CNet.dgComm_EVENT(CNET_EVENT);
            CyraTo.clsHMI._clsCNet = _CNet;
            _CNet.NetRun();
            #endregion //RS232 통신 시작
            
            #region MDB 파일 정보 연관
            // The database logs into ..\LOG\SQL\, the same folder LogFolderCheck prunes. Like
            // every path in this file it is relative, so it resolves against the current working
            // directory.
            _SQL = new PMSCommon.Sql(@"..\LOG\SQL\", _sMDBPath, _sMDBFileName);
            _SQL.OpenDB();
            #endregion //MDB 파일 정보 연관

            #region HMI Event 처리
            //Main Forma생성 이전
            Application.EnableVisualStyles();
            Application.DoEvents();
            //TAG ADDR Setting
            CyraTo.clsHMI.ResetTagAddr_EVENT += new CyraTo.clsHMI.dgResetTagAddr(ResetTagAddr);
            //Memo : Run,EStop,Vverload 등 자동계량 시작시 타이머 시작, 정지시 타이머 정지..
            CyraTo.clsHMI._blnAMeterOnOffTime = _bAMeterOnOffTime;
            //Trip List Message Reset
            CyraTo.clsHMI.TripMess_EVENT_1 += new CyraTo.clsHMI.dgTripMess_1(TripMessage_1);
            //Trip 발생 기록 (TBL_TRIP)
            CyraTo.clsHMI.TripMess_EVENT += new CyraTo.clsHMI.dgTripMess(TripMessage);
            #endregion //HMI Event 처리

            #region Main Form 시작
            // The form is created only after all links, the database and the HMI event handlers
            // exist; assigning _FRM is what lets the status, progress, tag reset and trip list
            // handlers start forwarding to it.
            _FRM = new frmHMI();
            // This call blocks until the main form closes; only then do the shutdown log lines
            // below run.
            Application.Run(_FRM);
            #endregion

            if (_ENet != null)
            {
                _LOG_MESS.Mess("Enet 연결 해제중...", false);
            }

            if (_ENet != null)
            {
                _LOG_MESS.Mess("Enet 연결 해제", false);
            }

            // These lines are written only after Application.Run returns, so an exception escaping
            // Main skips them.
            _LOG_MESS.Mess("프로그램 종료...", false);
            _LOG_MESS.Mess("**********************************************", false);
        }
        #endregion

        #region 프로그램 중복 실행방지
        //프로그램 중복 실행방지
        public static bool PrevInstance()
        {
            try
            {
                // GetProcessesByName also returns the current process, so one copy already running
                // plus this one gives a count of 2, and the method returns true.
                if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // If the process list cannot be read, the check reports no duplicate and startup
                // continues.
                return false;
            }
        }
        #endregion //프로그램 중복 실행방지

        #region StatusBarMessage
        public static void StatusBarMessage(string strMess)
        {
            // _FRM stays null until Main creates the form, so status messages logged during
            // startup are not shown by this handler.
            if (_FRM != null)
            {
                _FRM.StatusMessage(strMess);
            }
        }
        #endregion //StatusBarMessage

        #region StatusBarProgress
        /// <summary> 
        /// Status Bar Progress Control
        /// </summary>        
        public static void StatusBarProgress(PMSLogMessage.LogMessage.ProgressType pType, int iValue)
        {
            // pType and iValue are passed to the form unchanged, and only once it exists.
            if (_FRM != null)
            {
                _FRM.StatusProgress(pType, iValue);                
            }
        }
        #endregion //StatusBarProgress

        #region ResetTagAddr
        public static void ResetTagAddr()
        {
            // This is raised through CyraTo.clsHMI's ResetTagAddr_EVENT; a reset requested before
            // the form exists is not stored or replayed.
            if (_FRM != null)
            {
                _FRM.ResetTagAddr();
            }
        }
        #endregion //ResetTagAddr

        #region TripMessage
        /// <summary>
        /// TripMess_EVENT comes once when a trip sets (its rising edge); each occurrence is
        /// recorded in TBL_TRIP.
        /// </summary>
        public static void TripMessage(string sMess)
        {
            // Without a database object the trip is dropped, not queued.
            if (_SQL == null)
            {
                return;
            }
            PMSCommon.TblTrip trip = new PMSCommon.TblTrip();
            // Date and time go into separate text fields, and the time keeps milliseconds, e.g.
            // 14:03:07.250, so two trips in the same second still get different times.
            trip.sT_DATE = DateTime.Now.ToString("yyyy-MM-dd");
            trip.sT_TIME = DateTime.Now.ToString("HH:mm:ss.fff");
            // This records the form's Name property, or an empty string when no form exists yet.
            trip.sT_SHOW = _FRM != null ? _FRM.Name : "";
            // The test is case-sensitive and needs the leading space: "PUMP1 EOCR" sets the flag,
            // while "EOCR" alone or "PUMP1 eocr" does not.
            trip.bT_EOCR = sMess.EndsWith(" EOCR");
            trip.sT_MEMO = sMess;
            trip.InsertTbl(_SQL);
        }
        #endregion //TripMessage

        #region TripMessage_1
        public static void TripMessage_1(string sMess)
        {
            // Unlike TripMessage, this handler only updates the form's trip list and writes
            // nothing to the database.
            if (_FRM != null)
            {
                _FRM.TripMessage_1(sMess);
            }
        }
        #endregion //TripMessage_1

        #region LogFolder Check (Logger, Net)
        /// <summary> 
        /// Log 파일을 확인한다.
        /// </summary>
        public static void LogFolderCheck()
        {
            // str is reused by all five folder blocks; each block works out its own cutoff from
            // DateTime.Now.
            string[] str;

            #region LOG
            {
                //시간
                DateTime dtLTime = DateTime.Now;
                string sMajorLTime = "";
                // AddMonths keeps the day of the month where it can and clamps it otherwise: on
                // the 15th the cutoff is the 15th of the previous month, and on the 31st after a
                // 30-day month it becomes the 30th.
                sMajorLTime = dtLTime.AddMonths(-1).ToString("yyyyMMdd");

                // A missing folder is skipped, not created.
                if (Directory.Exists(@"..\LOG\APP\"))
                {
                    // GetFiles lists only files directly in this folder; subfolders and their
                    // contents are left alone.
                    str = Directory.GetFiles(@"..\LOG\APP\");
                    FileInfo di;
                    for (int i = 0; i < str.Length; i++)
                    {
                        di = new FileInfo(str[i]);
                        // The part of the file name before the first dot is read as an all-digit
                        // yyyyMMdd date and compared as a number against the cutoff; other names are kept.
                        // With a cutoff of 20120204, a file 20120204.log is deleted (the
                        // comparison is <=), and 20120205.log is kept.
                        long lFileTime;
                        if (long.TryParse(di.Name.Split('.')[0], out lFileTime) && lFileTime <= Convert.ToInt64(sMajorLTime))
                        {
                            di.Delete();
                        }
                    }
                }
            }
            #endregion //LOG

            #region ENET
            {
                //시간
                DateTime dtETime = DateTime.Now;
                string sMajorETime = "";
                // This folder uses the same one-month cutoff as the APP folder.
                sMajorETime = dtETime.AddMonths(-1).ToString("yyyyMMdd");

                if (Directory.Exists(@"..\LOG\ENET\"))
                {
                    str = Directory.GetFiles(@"..\LOG\ENET\");
                    FileInfo di;
                    for (int i = 0; i < str.Length; i++)
                    {
                        di = new FileInfo(str[i]);
                        // A file whose name starts with "Status" is never deleted and is never
                        // parsed as a date. Every other file in this folder is deleted only when it
                        // carries a numeric date name.
                        if (di.Name.Split('.')[0] != "Status")
                        {
                            long lFileTime;
                            // Past the Status test, the same date rule as the APP folder decides
                            // deletion.
                            if (long.TryParse(di.Name.Split('.')[0], out lFileTime) && lFileTime <= Convert.ToInt64(sMajorETime))
                            {
                                di.Delete();
                            }
                        }
                    }
                }
            }
            #endregion //ENET

            #region CNET
            {
                //시간
                DateTime dtCTime = DateTime.Now;
                string sMajorCTime = "";
                sMajorCTime = dtCTime.AddMonths(-1).ToString("yyyyMMdd");
                if (Directory.Exists(@"..\LOG\CNET\"))
                {
                    str = Directory.GetFiles(@"..\LOG\CNET\");
                    FileInfo di;
                    for (int i = 0; i < str.Length; i++)
                    {
                        di = new FileInfo(str[i]);
                        long lFileTime;
                        // This folder has no Status test; a name that is not all digits fails
                        // TryParse and is kept anyway.
                        if (long.TryParse(di.Name.Split('.')[0], out lFileTime) && lFileTime <= Convert.ToInt64(sMajorCTime))
                        {
                            di.Delete();
                        }
                    }
                }
            }
            #endregion //CNET

            #region SQL
            {
                //시간
                DateTime dtCTime = DateTime.Now;
                string sMajorCTime = "";
                sMajorCTime = dtCTime.AddMonths(-1).ToString("yyyyMMdd");
                // These are the logs written by the _SQL object, which Main creates only after
                // this pruning has run.
                if (Directory.Exists(@"..\LOG\SQL\"))
                {
                    str = Directory.GetFiles(@"..\LOG\SQL\");
                    FileInfo di;
                    for (int i = 0; i < str.Length; i++)
                    {
                        di = new FileInfo(str[i]);
                        long lFileTime;
                        if (long.TryParse(di.Name.Split('.')[0], out lFileTime) && lFileTime <= Convert.ToInt64(sMajorCTime))
                        {
                            di.Delete();
                        }
                    }
                }
            }
            #endregion //SQL

            #region EXTERNALENET
            {
                //시간
                DateTime dtETime = DateTime.Now;
                string sMajorETime = "";
                sMajorETime = dtETime.AddMonths(-1).ToString("yyyyMMdd");

                // This folder is pruned whenever it exists, even when _bExternalPLC is false.
                if (Directory.Exists(@"..\LOG\EXTERNALENET\"))
                {
                    str = Directory.GetFiles(@"..\LOG\EXTERNALENET\");
                    FileInfo di;
                    for (int i = 0; i < str.Length; i++)
                    {
                        di = new FileInfo(str[i]);
                        if (di.Name.Split('.')[0] != "Status")
                        {
                            long lFileTime;
                            if (long.TryParse(di.Name.Split('.')[0], out lFileTime) && lFileTime <= Convert.ToInt64(sMajorETime))
                            {
                                di.Delete();
                            }
                        }
                    }
                }
            }
            #endregion  //EXTERNALENET
        }
        #endregion //LogFolder Check (Logger, Net)

        #region ENET_EVENT
        /// <summary>
        /// PLC 통신 Event처리
        /// </summary>
        /// <param name="e">통신상황</param>
        /// <param name="sName">통신 설정명</param>
        public static void ENET_EVENT(GALDEVEL.ENet.NetEvent e, string sName)
        {
            // Any exception in the branches below, for example while _STSBAR or _LOG_MESS is still
            // null, is swallowed by the empty catch, so the communication library never sees it.
            try
            {
                if (e == GALDEVEL.ENet.NetEvent.DisConnection)
                {
                    _LOG_MESS.Mess("Enet 접속 해제", false);
                    // The receive lamp is a 5x4 rectangle at x offset 8, y 5, and the send lamp is
                    // one at x offset 14, y 10, both measured from _iENETICON_POS; grey shows both
                    // as off.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray),_iENETICON_POS + 8, 5, 5, 4);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray),_iENETICON_POS + 14, 10, 5, 4);
                }
                else if (e == GALDEVEL.ENet.NetEvent.Connection)
                {
                    _LOG_MESS.Mess("Enet 접속 완료", false);
                    // Connected shows a blue receive lamp and a dark cyan send lamp, the same
                    // colours each lamp shows on the non-red half of its blink when there is no
                    // PLC status error.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _iENETICON_POS + 8, 5, 5, 4);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), _iENETICON_POS + 14, 10, 5, 4);
                }
                else if (e == GALDEVEL.ENet.NetEvent.Sending)
                {
                    System.Drawing.SolidBrush brush;
                    // This makes the lamp blink: with the flag false the send lamp becomes
                    // DarkCyan, or Yellow while _ENet reports _PlcStatusError, and the flag turns
                    // true; the next Sending event paints Red and turns it back.
                    if (_bESendChk == true)
                    {
                        brush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                    }
                    else
                    {
                        if (_ENet._PlcStatusError == false)
                        {
                            brush = new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan);
                        }
                        else
                        {
                            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                        }
                    }
                    _STSBAR.FillRectangle(brush, _iENETICON_POS + 14, 10, 5, 4);
                    _bESendChk = !_bESendChk;
                }               
                else if (e == GALDEVEL.ENet.NetEvent.Receiving)
                {
                    System.Drawing.SolidBrush brush;
                    // Receiving blinks the receive lamp at offset 8 the same way, with Blue as its
                    // normal colour.
                    if (_bEReceiveChk == true)
                    {
                        brush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                    }
                    else
                    {
                        if (_ENet._PlcStatusError == false)
                        {
                            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
                        }
                        else
                        {
                            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                        }
                    }
                    _STSBAR.FillRectangle(brush, _iENETICON_POS + 8, 5, 5, 4);
                    // Neither blink flag is reset on Connection or DisConnection, so after a
                    // reconnect the blink goes on in whatever phase it stopped.
                    _bEReceiveChk = !_bEReceiveChk;
                }
                else if (e == GALDEVEL.ENet.NetEvent.Sended)
                {
                }
                else if (e == GALDEVEL.ENet.NetEvent.Received)
                {
                }
                else if (e == GALDEVEL.ENet.NetEvent.NetStart)
                {
                    _LOG_MESS.Mess("Enet 접속 연결중...", false);
                    // NetStart paints the same colours as Connection, so only the log message
                    // tells the two states apart.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _iENETICON_POS + 8, 5, 5, 4);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), _iENETICON_POS + 14, 10, 5, 4);
                }
                else if (e == GALDEVEL.ENet.NetEvent.NetEnd)
                {
                    _LOG_MESS.Mess("Enet 접속 해제중...", false);
                    // NetEnd greys both lamps, just as DisConnection does.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iENETICON_POS + 8, 5, 5, 4);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iENETICON_POS + 14, 10, 5, 4);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region CNET_EVENT
        /// <summary>
        /// Cnet 통신 Event처리
        /// </summary>
        /// <param name="e">통신상황</param>
        public static void CNET_EVENT(GALDEVEL.CNet.CommEvent e)
        {
            // This follows the same pattern for the RS232 link, without the yellow error colour.
            // Its lamps are 6x5 rectangles at x offset 13 from _iCNETICON_POS: receive at y 4 and
            // send at y 13.
            try
            {
                if (e == GALDEVEL.CNet.CommEvent.DisConnection)
                {
                    _LOG_MESS.Mess("Cnet 접속 해제", false);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iCNETICON_POS + 13, 4, 6, 5);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iCNETICON_POS + 13, 13, 6, 5);
                }
                else if (e == GALDEVEL.CNet.CommEvent.Connection)
                {
                    _LOG_MESS.Mess("Cnet 접속 완료", false);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _iCNETICON_POS + 13, 4, 6, 5);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), _iCNETICON_POS + 13, 13, 6, 5);
                }
                else if (e == GALDEVEL.CNet.CommEvent.Sending)
                {
                    // The first Sending event after start paints DarkCyan and sets the flag, the
                    // second paints Red and clears it, and so on for every later event.
                    if (_bCSendChk == true)
                    {
                        _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Red), _iCNETICON_POS + 13, 13, 6, 5);
                    }
                    else
                    {
                        _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), _iCNETICON_POS + 13, 13, 6, 5);
                    }
                    _bCSendChk = !_bCSendChk;
                }               
                else if (e == GALDEVEL.CNet.CommEvent.Receiving)
                {
                    // The receive lamp alternates between Blue and Red on each Receiving event.
                    if (_bCReceiveChk == true)
                    {
                        _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Red), _iCNETICON_POS + 13, 4, 6, 5);
                    }
                    else
                    {
                        _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _iCNETICON_POS + 13, 4, 6, 5);
                    }
                    _bCReceiveChk = !_bCReceiveChk;
                }
                else if (e == GALDEVEL.CNet.CommEvent.Sended)
                {
                }
                else if (e == GALDEVEL.CNet.CommEvent.Received)
                {
                }
                else if (e == GALDEVEL.CNet.CommEvent.CommStart)
                {
                    _LOG_MESS.Mess("Cnet 접속 연결중...", false);
                    // CommStart paints the connected colours before the link is actually up.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _iCNETICON_POS + 13, 4, 6, 5);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), _iCNETICON_POS + 13, 13, 6, 5);

                }
                else if (e == GALDEVEL.CNet.CommEvent.CommEnd)
                {
                    _LOG_MESS.Mess("Cnet 접속 해제중...", false);
                    // CommEnd greys both lamps, just as DisConnection does.
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iCNETICON_POS + 13, 4, 6, 5);
                    _STSBAR.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), _iCNETICON_POS + 13, 13, 6, 5);
                }
            }
            catch
            {
            }
        }
        #endregion

        private static void MyTest()
        {
        }


    }
}
