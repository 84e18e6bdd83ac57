/*
 * Holds the settings for an RS232 link and a table of up to 31 read blocks, and runs a background
 * worker that reports progress through the Comm_EVENT event. The constructor loads the port
 * settings and blocks from an INI file through INIT_COMMBLOCK. When the file or its COM_PORT key
 * is missing, it writes a default file with one block instead. NetRun starts the worker once and
 * raises CommStart; the worker loops while _RunCommand is true, raising Sending and Receiving a
 * second apart. NetEnd clears _RunCommand and waits for the worker to set _THEnd, so these two
 * flags are the handshake between the caller's thread and the worker.
 */
using System;
using System.IO;
using PMSIniFile;
using PMSLogMessage;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GALDEVEL
{
    public class CNet
    {
        /// <summary>
        /// Codes passed to Comm_EVENT subscribers; in this class NetRun raises CommStart and the
        /// worker raises Sending and Receiving.
        /// </summary>
        public enum CommEvent
        {
            DisConnection = 0,
            Connection = 1,
            SendErr = 2,
            RecErr = 3,
            CommStart = 4,
            CommEnd = 5,
            Sending = 6,
            Receiving = 7,
            Sended = 8,
            Received = 9,
        }
        public struct Comm_Count
        {
            public long CommCount;
            public long CommOk;
            public long CommNg;
        }
        private enum Comm_Mode
        {
            DisConnection = 0,
            ConnectionRun = 1,
            CommOK = 2,
            ReadWrite
        }
        public enum DeviceName
        {
            D = 0,
            K = 1,
            M = 2,
            P = 3,
        }
        public enum DeviceType
        {
            BIT = 0,
            BYTE = 1,
            WORD = 2,
            DWORD = 3,
        }
        private struct READ_BLOCK
        {
            public bool USE;
            public int INTERVAL;
            public int REAL_INTERVAL;
            public byte[] SEND_DATA;
            public string ADD_TYPE;
            public int START_ADD;
            public int DATA_COUNT;
            public int SAVE_ADD;
            public byte INVOKEID;
        }
        public struct STRU_CBLOCK
        {
            public bool USE;
            public int BLOCK;
            public string ADDR_TYPE;
            public int READ_ADDR;
            public int READ_WORD;
            public int INTERVAL;
        }
        /// <summary>
        /// Handlers run on the thread that raises the event: CommStart on the caller of NetRun,
        /// Sending and Receiving on the background worker, so a Windows Forms handler must marshal
        /// to its UI thread before touching controls.
        /// </summary>
        public delegate void dgComm_EVENT(CommEvent C_CODE);
        public event dgComm_EVENT Comm_EVENT;

        private SerialPort _COM_PORT = new SerialPort();
        private Thread _THReadComm;

        public LogMessage _clsLogMess;

        /// <summary>
        /// Unmanaged block of 4,000,000 bytes from Marshal.AllocHGlobal in the three-argument
        /// constructor; it stays IntPtr.Zero when the parameterless constructor is used.
        /// </summary>
        private IntPtr mptrMemory;
        /// <summary>
        /// Set by NetRun and cleared by NetEnd; the worker tests it at the top of each pass to
        /// decide whether to keep looping.
        /// </summary>
        private bool _RunCommand;
        /// <summary>
        /// Set by the worker as its last act; NetEnd waits for it, then resets it to false for the
        /// next run.
        /// </summary>
        private bool _THEnd;
        private Comm_Mode _CommMode;
        private int _iCommErrCount;
        private long _lCommRunCount;
        private long _lCommOkCount;
        private long _lCommNgCount;
        /// <summary>
        /// Count of successful SET_COMMBLOCK calls since the last CLEAR_COMMBLOCK; it caps the
        /// table at 31 entries.
        /// </summary>
        private int _BlockCnt;

        /// <summary>
        /// Path prefixes are joined to file names by plain string concatenation, so they must end
        /// with a separator as the defaults do.
        /// </summary>
        public string _sLOGPath = @"..\LOG\CNET\";
        public string _sINIPath = @"..\INI\";
        public string _sCnetBlockFile = "ComBlock.INI";
        /// <summary>
        /// One entry per block number 0..30, matching INI sections "0" to "30"; the index is the
        /// block number, not an insertion order.
        /// </summary>
        public CNet.STRU_CBLOCK[] _COMM_BLOCK = new CNet.STRU_CBLOCK[31];
        private System.Collections.Queue _WRITE_MES = new System.Collections.Queue();

        private READ_BLOCK[] _READ_BLOCK = new READ_BLOCK[31];

        private int _iSendBufferSize = 4096;
        private int _iSendTimeout = 2000;
        private int _iReceiveBufferSize = 4096;
        private int _iReceiveTimeout = 2000;
        private string _sCOM_PortNo = "COM1";
        private int _iCOM_Baudrate = 9600;
        private int _iCOM_DataBit = 8;
        private int _iCOM_StopBit = 1;
        private string _sCOM_Parity = "None";

        private bool _bCommDisConnection = true;
        private int _iWriteID = 1;

        /// <summary>
        /// Sets up no log writer, loads no blocks and allocates no buffer; the caller must assign
        /// _clsLogMess before NetRun, which logs through it.
        /// </summary>
        public CNet()
        {
        }
        public CNet(string LogPath, string IniPath, string IniFile)
        {
            _sLOGPath = LogPath;
            _sINIPath = IniPath;
            _sCnetBlockFile = IniFile;
            _clsLogMess = new LogMessage(LogPath);
            
            ///통신 베럭 설정 초기화
            INIT_COMMBLOCK();

            // Reached only after the INI load; if INIT_COMMBLOCK throws on a non-numeric value,
            // the constructor stops before this allocation.
            mptrMemory = Marshal.AllocHGlobal(4000000);

            _clsLogMess.Mess("-----------------------------------" ,false);
            _clsLogMess.Mess("RS232 통신 엔진을 생성 하였습니다." ,false);
            _clsLogMess.Mess("-----------------------------------" ,false);
        }
        #region COM 설정 값 PROPERTY
        public string SET_PORTNO
        {
            get
            {
                return _sCOM_PortNo;
            }
            set
            {
                _sCOM_PortNo = value;
            }
        }
        public int SET_BAUDRATE
        {
            get
            {
                return _iCOM_Baudrate;
            }
            set
            {
                _iCOM_Baudrate = value;
            }
        }
        public int SET_DATABIT
        {
            get
            {
                return _iCOM_DataBit;
            }
            set
            {
                _iCOM_DataBit = value;
            }
        }
        public int SET_STOPBIT
        {
            get
            {
                return _iCOM_StopBit;
            }
            set
            {
                _iCOM_StopBit = value;
            }
        }
        public string SET_PARITY
        {
            get
            {
                return _sCOM_Parity;
            }
            set
            {
                _sCOM_Parity = value;
            }
        }
        #endregion

        #region Send\Receive 설정값 PROPERTY
        public int SendBufferSize
        {
            get
            {
                return _iSendBufferSize;
            }
            set
            {
                _iSendBufferSize = value;
            }
        }
        public int ReceiveBufferSize
        {
            get
            {
                return _iReceiveBufferSize;
            }
            set
            {
                _iReceiveBufferSize = value;
            }
        }
        public int SendTimeout
        {
            get
            {
                return _iSendTimeout;
            }
            set
            {
                _iSendTimeout = value;
            }
        }
        public int ReceiveTimeout
        {
            get
            {
                return _iReceiveTimeout;
            }
            set
            {
                _iReceiveTimeout = value;
            }
        }
        #endregion
        /// <summary>
        /// Read-only view of _bCommDisConnection, which starts true.
        /// </summary>
        public bool NetDisConnection
        {
            get
            {
                return _bCommDisConnection;
            }
        }
        /// <summary>
        /// A second call while running returns at once, so only one worker and one CommStart event
        /// are produced. The worker is created only while _THReadComm is null. NetEnd clears it once
        /// the worker has exited, so a later run starts a new thread.
        /// </summary>
        public void NetRun()
        {
            if (_RunCommand)
            {
                return;
            }
            _RunCommand = true;

            if (_THReadComm == null)
            {
                _THReadComm = new Thread(new ThreadStart(Thread_CNet));
                _THReadComm.Name = "CNetRun";
                _THReadComm.IsBackground = true;
                _THReadComm.Start();
            }
            // Logs the values held at call time; changing the SET_ properties afterwards does not
            // log them again.
            _clsLogMess.Mess("Comm Port : " + _sCOM_PortNo ,false);
            _clsLogMess.Mess("BaudRate : " + _iCOM_Baudrate.ToString() ,false);
            _clsLogMess.Mess("DataBit : " + _iCOM_DataBit.ToString() ,false);
            _clsLogMess.Mess("StopBits : " + _iCOM_StopBit.ToString() ,false);
            _clsLogMess.Mess("Parity : " + _sCOM_Parity.ToString(), false);
            _clsLogMess.Mess("RS232 통신을 시작 하였습니다." ,false);
            
            if (Comm_EVENT != null)
            {
                Comm_EVENT(CommEvent.CommStart);
            }

        }
        /// <summary>
        /// Blocks the caller until the worker exits, pumping Windows messages with
        /// Application.DoEvents so a UI thread keeps responding. The worker sleeps two 1-second
        /// steps per pass, so the wait can last about two seconds. Returns true in every path, and
        /// at once when not running.
        /// </summary>
        public bool NetEnd()
        {
            if (_RunCommand == false)
            {
                return true;
            }
            while (!_THEnd)
            {
                _RunCommand = false;
                Application.DoEvents();
            }
            // Resetting the flag makes the next NetEnd wait for the next worker; dropping the
            // thread reference lets NetRun create a new one.
            _THEnd = false;
            _THReadComm = null;

            return true;
        }

        /// <summary>
        /// Worker body: each pass sleeps 1 s, raises Sending, sleeps 1 s, raises Receiving, then
        /// rechecks _RunCommand, so a stop request is seen only between passes.
        /// </summary>
        private void Thread_CNet()
        {
            while (_RunCommand)
            {
                Thread.Sleep(1000);
                if (Comm_EVENT != null)
                {
                    Comm_EVENT(CommEvent.Sending);
                }
                Thread.Sleep(1000);
                if (Comm_EVENT != null)
                {
                    Comm_EVENT(CommEvent.Receiving);
                }
            }
            // Signals NetEnd that the loop has ended.
            _THEnd = true;
        }
        #region 설정 INI파일 READ/WRITE

        /// <summary>
        /// Marks all 31 entries unused and zeroes the counter, so SET_COMMBLOCK accepts a fresh set
        /// of up to 31 blocks.
        /// </summary>
        public void CLEAR_COMMBLOCK()
        {
            _BlockCnt = 0;	///통신 블럭갯수 
            ///통신 베럭 설정
            for (int i = 0; i < _COMM_BLOCK.Length; i++)
            {
                _COMM_BLOCK[i].USE = false;
                _COMM_BLOCK[i].BLOCK = 0;
                _COMM_BLOCK[i].ADDR_TYPE = "";
                _COMM_BLOCK[i].READ_ADDR = 0;
                _COMM_BLOCK[i].READ_WORD = 0;
                _COMM_BLOCK[i].INTERVAL = 0;
            }
        }

        /// <summary>
        /// Three cases: directory or file missing, file present without COM_PORT, or file complete.
        /// The first two write the same defaults to the file and apply them in memory: COM1, 9600,
        /// 8, 1, None, and block 0 as DW, address 0, 100 words, interval 5.
        /// </summary>
        public void INIT_COMMBLOCK()
        {
            PMSIniFile.IniFile IniFile = new PMSIniFile.IniFile();

            string sBlock, sAddrType, sMemAddr, sReadWord, sReadTime;

            CLEAR_COMMBLOCK();

            if(!Directory.Exists(_sINIPath) || !File.Exists(_sINIPath + _sCnetBlockFile))
            {
                if(!Directory.Exists(_sINIPath))
                {
                    Directory.CreateDirectory(_sINIPath);
                }
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "PLC_TYPE", "LGXGT");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_PORT", "COM1");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_BAUDRATE", "9600");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_DATABIT", "8");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_STOPBIT", "1");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_PARITY", "None");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "ADDR_TYPE", "DW");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_ADDR", "0");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_WORD", "100");
                IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_TIME", "5");
                SET_PORTNO		= "COM1"; 
                SET_BAUDRATE	= 9600;
                SET_DATABIT		= 8;
                SET_STOPBIT		= 1;
                SET_PARITY		= "None";
                SET_COMMBLOCK(0, "DW", "0", "100", "5");
            }
            else
            {
                // An empty COM_PORT counts as an unconfigured file; defaults are written over the
                // CNET and "0" keys, and any other block sections already in the file are neither
                // removed nor loaded.
                if(IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_PORT") == "")
                {
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "PLC_TYPE", "LGXGT");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_PORT", "COM1");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_BAUDRATE", "9600");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_DATABIT", "8");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_STOPBIT", "1");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "CNET", "COM_PARITY", "None");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "ADDR_TYPE", "DW");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_ADDR", "0");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_WORD", "100");
                    IniFile.Write(_sINIPath, _sCnetBlockFile, "0", "READ_TIME", "5");
                    SET_PORTNO = "COM1";
                    SET_BAUDRATE = 9600;
                    SET_DATABIT = 8;
                    SET_STOPBIT = 1;
                    SET_PARITY = "None";
                    SET_COMMBLOCK(0, "DW", "0", "100", "5");
                }
                else
                {
                    SET_PORTNO		= IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_PORT"); 
                    sBlock			= IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_BAUDRATE");
                    // An empty key yields 0 rather than a default; a non-numeric value makes
                    // Convert throw and stops the load.
                    if(sBlock == "")
                    {
                        SET_BAUDRATE = 0;
                    }
                    else
                    {
                        SET_BAUDRATE	= System.Convert.ToInt32(sBlock);
                    }
                    sBlock			= IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_DATABIT");
                    if(sBlock == "")
                    {
                        SET_DATABIT = 0;
                    }
                    else
                    {
                        // ToInt16 accepts only -32768..32767, and the result widens into the int
                        // property.
                        SET_DATABIT	= System.Convert.ToInt16(sBlock);
                    }
                    sBlock			= IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_STOPBIT");
                    if(sBlock == "")
                    {
                        SET_STOPBIT = 0;
                    }
                    else
                    {
                        SET_STOPBIT	= System.Convert.ToInt16(sBlock);
                    }
                    SET_PARITY		= IniFile.Read(_sINIPath, _sCnetBlockFile, "CNET", "COM_PARITY");
                    
                    // Sections "0" to "30" cover all 31 table slots. For example, section "3" with
                    // READ_ADDR=200, ADDR_TYPE=DW, READ_WORD=50 and READ_TIME=5 becomes entry 3
                    // with USE true; a section with an empty or negative READ_ADDR leaves its
                    // entry unused.
                    for(int i = 0; i <= 30; i++)
                    {
                        sMemAddr = IniFile.Read(_sINIPath, _sCnetBlockFile, i.ToString(), "READ_ADDR");
                        if(sMemAddr != "")
                        {
                            if(System.Convert.ToInt32(sMemAddr) >= 0)
                            {
                                sAddrType = IniFile.Read(_sINIPath, _sCnetBlockFile, i.ToString(), "ADDR_TYPE");
                                sReadWord = IniFile.Read(_sINIPath, _sCnetBlockFile, i.ToString(), "READ_WORD");			
                                sReadTime = IniFile.Read(_sINIPath, _sCnetBlockFile, i.ToString(), "READ_TIME");
                                // Empty READ_WORD or READ_TIME strings make Convert.ToInt32 throw
                                // FormatException inside SET_COMMBLOCK.
                                SET_COMMBLOCK(i, sAddrType, sMemAddr, sReadWord, sReadTime);				
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a block at index Block, which must be 0..30. The limit counts calls, not distinct
        /// blocks: setting one block twice uses two of the 31 allowed, and once _BlockCnt reaches
        /// 31 every call returns false until CLEAR_COMMBLOCK. BLOCK and ADDR_TYPE are written
        /// before the conversions, so a bad number leaves those two fields changed.
        /// </summary>
        public bool SET_COMMBLOCK(int Block, string AddrType, string MemAddress, string ReadCount, string ReadTime)
        {
            if (_BlockCnt >= _COMM_BLOCK.Length)
            {
                return false;
            }
            _COMM_BLOCK[Block].BLOCK		= Block;
            _COMM_BLOCK[Block].ADDR_TYPE	= AddrType;
            _COMM_BLOCK[Block].READ_ADDR	= System.Convert.ToInt32(MemAddress);
            _COMM_BLOCK[Block].READ_WORD	= System.Convert.ToInt32(ReadCount);
            _COMM_BLOCK[Block].INTERVAL		= System.Convert.ToInt32(ReadTime);
            // Set last, so an entry is marked used only after all three conversions succeed.
            _COMM_BLOCK[Block].USE			= true;
            _BlockCnt++;
            return true;
        }
        /// <summary>
        /// Returns one entry as strings through the ref parameters; an unused entry yields "-1" for
        /// every numeric field and an empty address type, so callers can test Block == "-1". Index
        /// must be 0..30.
        /// </summary>
        public void GET_COMMBLOCK( int Index, ref string Block, ref string AddrType, ref string MemAddr, ref string ReadCnt, ref string ReadTime)
        {
            if (_COMM_BLOCK[Index].USE)
            {
                Block		= _COMM_BLOCK[Index].BLOCK.ToString();
                AddrType	= _COMM_BLOCK[Index].ADDR_TYPE.ToString();
                MemAddr		= _COMM_BLOCK[Index].READ_ADDR.ToString();
                ReadCnt		= _COMM_BLOCK[Index].READ_WORD.ToString();
                ReadTime	= _COMM_BLOCK[Index].INTERVAL.ToString();			
            }
            else
            {
                Block		= "-1";
                AddrType	= "";
                MemAddr		= "-1";
                ReadCnt		= "-1";
                ReadTime	= "-1";
            }
        }

        #endregion
    }
}
