/*
 * Keeps a TCP link to a PLC and a local copy of four of its memory areas. NetRun starts a
 * background worker that connects with a 2-second timeout and retries every second. On each pass
 * it sends queued write frames, runs any one-off extra read, then polls each configured block
 * whose interval has passed, copying the answered words into _MEMORY. The Read methods answer only
 * from that copy, so they never wait on the network. The Write methods only build frames and queue
 * them for the worker. Settings come from the INI file when the object is constructed.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PMSIniFile;
using PMSLogMessage;

namespace GALDEVEL
{
    /// <summary>
    /// XGT ENET object: the Ethernet link to an LS XGT PLC over the XGT dedicated protocol (TCP).
    /// A worker polls the read blocks of the settings file into a memory image, which the Read
    /// functions answer from, and sends the queued writes.
    /// </summary>
    public class ENet
    {
        public enum NetEvent
        {
            DisConnection = 0,
            Connection = 1,
            SendErr = 2,
            RecErr = 3,
            NetStart = 4,
            NetEnd = 5,
            Sending = 6,
            Receiving = 7,
            Sended = 8,
            Received = 9,
        }
        /// <summary>
        /// Running totals of exchanges, successes and failures.
        /// </summary>
        public struct Net_Count
        {
            /// <summary>
            /// NetCount goes up before each request is sent. NetOk or NetNg goes up only when an
            /// answer arrives, so an exchange that throws counts in NetCount alone.
            /// </summary>
            public long NetCount;
            public long NetOk;
            public long NetNg;
        }
        /// <summary>
        /// Configuration of one read block as loaded from the settings file, as CNet.STRU_CBLOCK.
        /// </summary>
        public struct STRU_EBLOCK
        {
            public bool USE;
            public int BLOCK;
            public string ADDR_TYPE;
            public int READ_ADDR;
            public int READ_WORD;
            public int INTERVAL;
        }
        /// <summary>
        /// The instance name is passed with every event so one handler can serve several links,
        /// such as an ExtraENet next to the main one.
        /// </summary>
        public delegate void dgENET_EVENT(NetEvent e, string sName);
        public event dgENET_EVENT ENET_EVENT;

        public LogMessage _clsLogMess;

        /// <summary>XGT areas held in the image, one word array each.</summary>
        private const string _cAreas = "DMKP";
        /// <summary>
        /// ParseAddr accepts words 0..65534, so the second word of a double-word read, iWord + 1,
        /// is at most 65535 and stays inside an area array.
        /// </summary>
        private const int _cAreaWords = 65536;
        /// <summary>Largest continuous read in one request, in words.</summary>
        private const int _cMaxReadWord = 500;

        /// <summary>
        /// Indexed by the position of the area letter in _cAreas: D=0, M=1, K=2, P=3. The worker
        /// writes into it and callers read from it.
        /// </summary>
        private ushort[][] _MEMORY = new ushort[_cAreas.Length][];
        private Thread _THReadNet;
        private TcpClient _Client;
        private NetworkStream _Stream;
        private bool _RunCommand;
        private bool _bNetConnection;
        /// <summary>
        /// The frame header gets this value and then it is incremented, so the first frame carries
        /// 0. As a ushort it wraps from 65535 back to 0.
        /// </summary>
        private ushort _iInvokeID;
        private Net_Count _Count;
        /// <summary>
        /// Entries start at DateTime.MinValue, so every used block is due on the worker's first
        /// pass.
        /// </summary>
        private DateTime[] _LastRead = new DateTime[31];
        /// <summary>
        /// Write calls on the caller's thread enqueue into this queue and the worker dequeues from
        /// it, which is why it is wrapped by Queue.Synchronized.
        /// </summary>
        private System.Collections.Queue _WRITE_MES = System.Collections.Queue.Synchronized(new System.Collections.Queue());

        public string _sName = "ENet";
        public string _sLOGPath = @"..\LOG\ENET\";
        public string _sINIPath = @"..\INI\";
        public string _sEnetBlockFile = "IniEnet.ini";
        public string _sIP_Addr = "127.0.0.1";
        public int _iIP_Port = 2004;
        /// <summary>
        /// 31 slots, indexed by the numeric section names "0" to "30" in the settings file.
        /// </summary>
        public ENet.STRU_EBLOCK[] _ENET_BLOCK = new ENet.STRU_EBLOCK[31];

        /// <summary>
        /// True while the PLC answers with an error status.
        /// </summary>
        public bool _PlcStatusError = false;

        /// <summary>
        /// Setting _ETC_Read asks the worker to read _ETC_EA words from DW_ETC_Addr once into the
        /// image; the worker clears it when done.
        /// </summary>
        public int _ETC_Addr = 0;
        public int _ETC_EA = 0;
        public bool _ETC_Read = false;

        /// <summary>
        /// The image is allocated and the paths are stored before INIT_ENETBLOCK runs. The
        /// constructor does not connect; that starts only with NetRun.
        /// </summary>
        public ENet(string Name, string LogPath, string IniPath, string IniFile)
        {
            _sName = Name;
            _sLOGPath = LogPath;
            _sINIPath = IniPath;
            _sEnetBlockFile = IniFile;
            _clsLogMess = new LogMessage(LogPath);
            for (int i = 0; i < _MEMORY.Length; i++)
            {
                _MEMORY[i] = new ushort[_cAreaWords];
            }

            ///통신 블럭 설정 초기화
            INIT_ENETBLOCK();

            _clsLogMess.Mess("-----------------------------------", false);
            _clsLogMess.Mess("ENET 통신 엔진을 생성 하였습니다.", false);
            _clsLogMess.Mess("-----------------------------------", false);
        }

        public bool NetConnection
        {
            get
            {
                return _bNetConnection;
            }
        }

        /// <summary>
        /// The getter returns a copy of the struct, so the caller sees the counters as they were at
        /// the moment of the call.
        /// </summary>
        public Net_Count NET_COUNT
        {
            get
            {
                return _Count;
            }
        }

        /// <summary>
        /// A second call while running returns at once, as CNet.NetRun.
        /// </summary>
        public void NetRun()
        {
            if (_RunCommand)
            {
                return;
            }
            _RunCommand = true;

            _clsLogMess.Mess("IP Address : " + _sIP_Addr + ":" + _iIP_Port.ToString(), false);
            _clsLogMess.Mess("ENET 통신을 시작 하였습니다.", false);
            // NetStart comes before any event of the worker.
            RaiseEvent(NetEvent.NetStart);

            // No connection is opened here. The worker connects on its first pass, so NetRun
            // returns at once.
            _THReadNet = new Thread(new ThreadStart(Thread_ENet));
            _THReadNet.Name = _sName + "Run";
            _THReadNet.IsBackground = true;
            _THReadNet.Start();
        }

        /// <summary>
        /// Handlers run on the raising thread. During an exchange that is the worker, so an
        /// exception thrown by a handler is caught in the worker loop and drops the connection.
        /// </summary>
        private void RaiseEvent(NetEvent e)
        {
            if (ENET_EVENT != null)
            {
                ENET_EVENT(e, _sName);
            }
        }

        #region Worker
        /// <summary>
        /// Each pass runs in order: connect if needed, drain the write queue, run the extra read,
        /// poll due blocks, sleep 10 ms. Queued writes therefore go out before that pass's polls.
        /// </summary>
        private void Thread_ENet()
        {
            while (_RunCommand)
            {
                if (!_bNetConnection)
                {
                    if (!Connect())
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                }
                try
                {
                    while (_WRITE_MES.Count > 0)
                    {
                        // The frame is peeked and removed only after Exchange returns. If the link
                        // fails mid-send, the frame stays queued and is resent after reconnecting.
                        // A PLC error reply returns normally, so that frame is dropped and not
                        // retried.
                        Exchange((byte[])_WRITE_MES.Peek(), null, 0);
                        _WRITE_MES.Dequeue();
                    }
                    if (_ETC_Read)
                    {
                        // Area index 0 is D, so the extra read always fills the D image. The flag
                        // is cleared only if the read completes; on an exception it stays set and
                        // is retried after reconnecting.
                        ReadArea(0, _ETC_Addr, _ETC_EA);
                        _ETC_Read = false;
                    }
                    for (int i = 0; i < _ENET_BLOCK.Length; i++)
                    {
                        if (!_ENET_BLOCK[i].USE) continue;
                        // READ_TIME is counted in 100 ms steps.
                        if ((DateTime.Now - _LastRead[i]).TotalMilliseconds < _ENET_BLOCK[i].INTERVAL * 100) continue;
                        // The time is stamped before the read, so a block whose read fails still
                        // waits a full interval before its next try.
                        _LastRead[i] = DateTime.Now;
                        // The first letter of ADDR_TYPE, upper-cased, picks the area: "DW" gives
                        // 0. An unknown letter gives -1, which ReadArea ignores. USE is true only
                        // with a non-empty ADDR_TYPE, so [0] always exists here.
                        ReadArea(_cAreas.IndexOf(_ENET_BLOCK[i].ADDR_TYPE.ToUpper()[0]), _ENET_BLOCK[i].READ_ADDR, _ENET_BLOCK[i].READ_WORD);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the pass, such as a stream timeout or a closed socket, is
                    // logged and the link is closed. Continue skips the 10 ms sleep, so
                    // reconnecting starts at once.
                    _clsLogMess.Mess("ENET 통신 이상 : " + ex.Message, true);
                    Disconnect();
                    continue;
                }
                Thread.Sleep(10);
            }
        }

        private bool Connect()
        {
            try
            {
                _Client = new TcpClient();
                IAsyncResult ar = _Client.BeginConnect(_sIP_Addr, _iIP_Port, null, null);
                // A connect that does not finish within 2000 ms, or that finishes unconnected,
                // closes the client. The worker then sleeps a second before trying again.
                if (!ar.AsyncWaitHandle.WaitOne(2000) || !_Client.Connected)
                {
                    _Client.Close();
                    return false;
                }
                _Client.EndConnect(ar);
                _Stream = _Client.GetStream();
                // With these timeouts a silent PLC makes Read or Write throw after 2 seconds, and
                // the worker turns that into a disconnect.
                _Stream.ReadTimeout = 2000;
                _Stream.WriteTimeout = 2000;
                _bNetConnection = true;
                _clsLogMess.Mess("ENET 접속 : " + _sIP_Addr + ":" + _iIP_Port.ToString(), false);
                RaiseEvent(NetEvent.Connection);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void Disconnect()
        {
            try
            {
                _Client.Close();
            }
            catch { }
            _bNetConnection = false;
            RaiseEvent(NetEvent.DisConnection);
        }

        /// <summary>
        /// Reads iCount words of an area from word iAddr into the image, in requests of at most
        /// _cMaxReadWord words.
        /// </summary>
        private void ReadArea(int iArea, int iAddr, int iCount)
        {
            // Example: iCount 1200 from word 0 sends three requests, for 500, 500 and 200 words,
            // starting at words 0, 500 and 1000. A count of zero or less sends nothing.
            if (iArea < 0) return;
            for (int done = 0; done < iCount; done += _cMaxReadWord)
            {
                int iWords = Math.Min(_cMaxReadWord, iCount - done);
                // The variable is named by byte offset, twice the word address: word 100 becomes
                // "%DB200".
                string sVar = "%" + _cAreas[iArea] + "B" + ((iAddr + done) * 2).ToString();
                // The tail is the byte count to read, as a ushort: 500 words asks for 1000 bytes.
                byte[] body = Instruction(0x54, 0x14, sVar, BitConverter.GetBytes((ushort)(iWords * 2)));
                Exchange(Frame(body), _MEMORY[iArea], iAddr + done);
            }
        }

        /// <summary>
        /// Sends one request and reads its answer; read data goes to dest from word iDestAddr.
        /// </summary>
        private void Exchange(byte[] request, ushort[] dest, int iDestAddr)
        {
            _Count.NetCount++;
            RaiseEvent(NetEvent.Sending);
            _Stream.Write(request, 0, request.Length);
            RaiseEvent(NetEvent.Sended);

            RaiseEvent(NetEvent.Receiving);
            // The body length is the little-endian ushort at offset 16 of the 20-byte answer
            // header. ReadExact loops until the whole body has arrived.
            byte[] head = ReadExact(20);
            byte[] body = ReadExact(BitConverter.ToUInt16(head, 16));
            RaiseEvent(NetEvent.Received);

            // 명령어(2) 데이터타입(2) 예약(2) 에러상태(2) 블록수 또는 에러코드(2)
            if (BitConverter.ToUInt16(body, 6) != 0)
            {
                _Count.NetNg++;
                if (!_PlcStatusError)
                {
                    _clsLogMess.Mess("PLC 에러 응답 : 0x" + BitConverter.ToUInt16(body, 8).ToString("X4"), true);
                }
                _PlcStatusError = true;
                return;
            }
            _PlcStatusError = false;
            _Count.NetOk++;
            // Only a read answer (0x55) carries data. Write answers pass the status check and stop
            // here. The data byte count is at offset 10 and the words start at offset 12.
            if (dest != null && BitConverter.ToUInt16(body, 0) == 0x55)
            {
                int iBytes = BitConverter.ToUInt16(body, 10);
                // The copy stops at the end of dest, so a block reaching past word 65535 is cut
                // short. An odd trailing byte is ignored.
                for (int i = 0; i < iBytes / 2 && iDestAddr + i < dest.Length; i++)
                {
                    dest[iDestAddr + i] = BitConverter.ToUInt16(body, 12 + i * 2);
                }
            }
        }

        private byte[] ReadExact(int iCount)
        {
            byte[] buf = new byte[iCount];
            int iRead = 0;
            while (iRead < iCount)
            {
                int n = _Stream.Read(buf, iRead, iCount - iRead);
                // A Read that returns 0 means the peer closed the connection. This becomes an
                // IOException for the worker's catch.
                if (n <= 0) throw new IOException("접속 끊김");
                iRead += n;
            }
            return buf;
        }
        #endregion

        #region XGT Frame
        /// <summary>
        /// Instruction of one block: command, data type, reserved, block count 1, the variable
        /// name and what follows it (byte count, data).
        /// </summary>
        private byte[] Instruction(ushort iCommand, ushort iDataType, string sVar, byte[] tail)
        {
            // BinaryWriter writes little-endian. For "%DB200" with a read tail the bytes are 54 00
            // 14 00 00 00 01 00 06 00, then the six ASCII characters, then the tail.
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(iCommand);
            bw.Write(iDataType);
            bw.Write((ushort)0);
            bw.Write((ushort)1);
            bw.Write((ushort)sVar.Length);
            bw.Write(Encoding.ASCII.GetBytes(sVar));
            bw.Write(tail);
            return ms.ToArray();
        }

        /// <summary>
        /// 20-byte header ("LSIS-XGT", client frame 0x33, invoke id, length, checksum) and body.
        /// </summary>
        private byte[] Frame(byte[] body)
        {
            byte[] frame = new byte[20 + body.Length];
            Encoding.ASCII.GetBytes("LSIS-XGT").CopyTo(frame, 0);
            // Bytes 8 to 12 and byte 18 stay zero.
            frame[13] = 0x33;
            BitConverter.GetBytes(_iInvokeID++).CopyTo(frame, 14);
            BitConverter.GetBytes((ushort)body.Length).CopyTo(frame, 16);
            int iSum = 0;
            // The checksum is the low byte of the sum of header bytes 0 to 18, so it is computed
            // only after the invoke id and length are in place.
            for (int i = 0; i < 19; i++) iSum += frame[i];
            frame[19] = (byte)iSum;
            body.CopyTo(frame, 20);
            return frame;
        }
        #endregion

        #region Address
        /// <summary>
        /// "DW100": area D, type W, word 100. "DX100B": bit 11 of DW100 (the last digit is the
        /// bit in hex). Types: X bit, W word, D double word, R real. Returns false for another
        /// form.
        /// </summary>
        private bool ParseAddr(string sAddr, out int iArea, out char cType, out int iWord, out int iBit)
        {
            // The outputs are set first so that every false return leaves them defined. iBit stays
            // 0 for types other than X.
            iArea = -1; cType = ' '; iWord = 0; iBit = 0;
            if (sAddr == null) return false;
            // Trim and ToUpper let "dw100" match as "DW100".
            sAddr = sAddr.Trim().ToUpper();
            if (sAddr.Length < 3) return false;
            iArea = _cAreas.IndexOf(sAddr[0]);
            cType = sAddr[1];
            if (iArea < 0 || "XWDR".IndexOf(cType) < 0) return false;
            string sNum = sAddr.Substring(2);
            if (cType == 'X')
            {
                // An X address needs at least a word digit and a bit digit, so "MX5" is refused. A
                // last character that is not hex fails Convert and returns false.
                if (sNum.Length < 2) return false;
                try
                {
                    iBit = Convert.ToInt32(sNum.Substring(sNum.Length - 1), 16);
                }
                catch
                {
                    return false;
                }
                sNum = sNum.Substring(0, sNum.Length - 1);
            }
            if (!int.TryParse(sNum, out iWord) || iWord < 0 || iWord >= _cAreaWords - 1) return false;
            return true;
        }

        /// <summary>
        /// True when the address lies inside a configured read block.
        /// </summary>
        public bool RegAddrChk(string sAddr)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return false;
            // A D or R value spans two words, so its second word must also lie inside the block.
            // Example: with block READ_ADDR 0 and READ_WORD 100, "DW99" is true but "DD99" is
            // false, because iLast is 100.
            int iLast = iWord + ((cType == 'D' || cType == 'R') ? 1 : 0);
            for (int i = 0; i < _ENET_BLOCK.Length; i++)
            {
                if (_ENET_BLOCK[i].USE && _ENET_BLOCK[i].ADDR_TYPE.ToUpper()[0] == _cAreas[iArea] &&
                    iWord >= _ENET_BLOCK[i].READ_ADDR && iLast < _ENET_BLOCK[i].READ_ADDR + _ENET_BLOCK[i].READ_WORD)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Read (memory image)
        public bool BitRead(string sAddr)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return false;
            // An invalid address returns false, the same as a cleared bit. A W address tests bit
            // 0, since ParseAddr leaves iBit at 0.
            return (_MEMORY[iArea][iWord] & (1 << iBit)) != 0;
        }

        public int WordRead(string sAddr)
        {
            // The cast makes the word signed: 0xFFFF reads as -1.
            return (short)Uint_WordRead(sAddr);
        }

        public int Uint_WordRead(string sAddr)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return 0;
            // Values are only as new as the last poll. Words outside every block read 0 until
            // something fills them, and RegAddrChk tells whether an address is polled. A queued
            // write does not change the image until the block is read again.
            return _MEMORY[iArea][iWord];
        }

        /// <summary>
        /// Two words, low word first.
        /// </summary>
        public long DWordRead(string sAddr)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return 0;
            // The cast to int makes the result signed. Example: low word 0x0000 and high word
            // 0x8000 give -2147483648.
            return (int)(_MEMORY[iArea][iWord] | ((uint)_MEMORY[iArea][iWord + 1] << 16));
        }

        public float RealRead(string sAddr)
        {
            // The 32 bits are reinterpreted as an IEEE single, not converted: low word 0x0000 and
            // high word 0x3F80 give 1.0.
            return BitConverter.ToSingle(BitConverter.GetBytes((int)DWordRead(sAddr)), 0);
        }
        #endregion

        #region Write (queued for the worker)
        /// <summary>
        /// Queues a continuous write of bytes from word iWord of an area.
        /// </summary>
        private void QueueWords(int iArea, int iWord, byte[] data)
        {
            // The tail is the byte count as a ushort followed by the data. Example:
            // WordWrite("DW10", 5) names "%DB20" with tail 02 00 05 00.
            byte[] tail = new byte[2 + data.Length];
            BitConverter.GetBytes((ushort)data.Length).CopyTo(tail, 0);
            data.CopyTo(tail, 2);
            _WRITE_MES.Enqueue(Frame(Instruction(0x58, 0x14, "%" + _cAreas[iArea] + "B" + (iWord * 2).ToString(), tail)));
        }

        public void BitWrite(string sAddr, int iValue)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return;
            // 개별 쓰기: 비트 주소는 워드*16+비트, 데이터 크기 1바이트
            byte[] tail = new byte[] { 1, 0, (byte)(iValue != 0 ? 1 : 0) };
            // The bit is named by its index from the start of the area: DX100B, word 100 bit 11,
            // becomes "%DX1611". The tail is a one-byte size, then 1 or 0.
            _WRITE_MES.Enqueue(Frame(Instruction(0x58, 0x00, "%" + _cAreas[iArea] + "X" + (iWord * 16 + iBit).ToString(), tail)));
        }

        public void WordWrite(string sAddr, int iValue)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return;
            // Only the low 16 bits are kept, so -1 writes 0xFFFF. A D address passed here writes a
            // single word.
            QueueWords(iArea, iWord, BitConverter.GetBytes((ushort)iValue));
        }

        /// <summary>
        /// A bit for an X address, a word for a W address, the double word for a D address.
        /// </summary>
        public void Write(string sAddr, int iValue)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return;
            if (cType == 'X')
            {
                // BitWrite parses the address again. The second parse gives the same result.
                BitWrite(sAddr, iValue);
            }
            else if (cType == 'D')
            {
                // Four bytes go out low word first, matching the order DWordRead expects.
                QueueWords(iArea, iWord, BitConverter.GetBytes(iValue));
            }
            else if (cType == 'R')
            {
                // The integer is converted to a float, so 3 writes the IEEE pattern of 3.0 across
                // two words.
                Write(sAddr, (float)iValue);
            }
            else
            {
                QueueWords(iArea, iWord, BitConverter.GetBytes((ushort)iValue));
            }
        }

        public void Write(string sAddr, float fValue)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return;
            // Four bytes are always written whatever the type letter, so "DW10" also overwrites
            // DW11.
            QueueWords(iArea, iWord, BitConverter.GetBytes(fValue));
        }

        public void Write(string sAddr, byte[] Value)
        {
            int iArea, iWord, iBit;
            char cType;
            if (!ParseAddr(sAddr, out iArea, out cType, out iWord, out iBit)) return;
            byte[] data = Value;
            // An odd length is padded with one zero byte, because writes go whole words at a time.
            // Three bytes become two words.
            if (data.Length % 2 != 0)
            {
                data = new byte[Value.Length + 1];
                Value.CopyTo(data, 0);
            }
            QueueWords(iArea, iWord, data);
        }

        public void Write(string sAddr, int[] Value)
        {
            byte[] data = new byte[Value.Length * 2];
            for (int i = 0; i < Value.Length; i++)
            {
                // Each value keeps only its low 16 bits and fills the next word.
                BitConverter.GetBytes((ushort)Value[i]).CopyTo(data, i * 2);
            }
            Write(sAddr, data);
        }

        /// <summary>
        /// The text as ASCII, two characters a word.
        /// </summary>
        public void Write(string sAddr, string Value)
        {
            // The first character goes in the low byte of each word: "ABC" gives 0x4241 then
            // 0x0043. Characters outside ASCII become '?'.
            Write(sAddr, Encoding.ASCII.GetBytes(Value));
        }

        /// <summary>
        /// Each text a word value, in consecutive words.
        /// </summary>
        public void Write(string sAddr, string[] Value)
        {
            int[] iValue = new int[Value.Length];
            for (int i = 0; i < Value.Length; i++)
            {
                // TryParse sets the value to 0 on failure, so text that is not a number writes 0.
                int.TryParse(Value[i], out iValue[i]);
            }
            Write(sAddr, iValue);
        }

        /// <summary>
        /// One value to each address.
        /// </summary>
        public void Write(string[] sAddr, int[] Value)
        {
            // Pairs stop at the shorter array. Each pair goes through Write(string, int), so each
            // address's type letter picks its own width.
            for (int i = 0; i < sAddr.Length && i < Value.Length; i++)
            {
                Write(sAddr[i], Value[i]);
            }
        }
        #endregion

        #region 설정 INI파일 READ/WRITE
        public void CLEAR_ENETBLOCK()
        {
            for (int i = 0; i < _ENET_BLOCK.Length; i++)
            {
                _ENET_BLOCK[i].USE = false;
                _ENET_BLOCK[i].BLOCK = 0;
                _ENET_BLOCK[i].ADDR_TYPE = "";
                _ENET_BLOCK[i].READ_ADDR = 0;
                _ENET_BLOCK[i].READ_WORD = 0;
                _ENET_BLOCK[i].INTERVAL = 0;
            }
        }

        /// <summary>
        /// As CNet.INIT_COMMBLOCK: a missing file, or one without IP_ADDR, gets the defaults (the
        /// PLC on this machine, port 2004, block 0 reading DW0..DW99).
        /// </summary>
        public void INIT_ENETBLOCK()
        {
            PMSIniFile.IniFile IniFile = new PMSIniFile.IniFile();
            string sMemAddr;

            CLEAR_ENETBLOCK();

            if (!Directory.Exists(_sINIPath))
            {
                Directory.CreateDirectory(_sINIPath);
            }
            // An empty IP_ADDR counts as an unusable file. The return skips any stored blocks, so
            // only the default block 0 is loaded.
            if (!File.Exists(_sINIPath + _sEnetBlockFile) || IniFile.Read(_sINIPath, _sEnetBlockFile, "ENET", "IP_ADDR") == "")
            {
                IniFile.Write(_sINIPath, _sEnetBlockFile, "ENET", "PLC_TYPE", "LGXGT");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "ENET", "IP_ADDR", "127.0.0.1");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "ENET", "IP_PORT", "2004");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "0", "ADDR_TYPE", "DW");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "0", "READ_ADDR", "0");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "0", "READ_WORD", "100");
                IniFile.Write(_sINIPath, _sEnetBlockFile, "0", "READ_TIME", "5");
                _sIP_Addr = "127.0.0.1";
                _iIP_Port = 2004;
                SET_ENETBLOCK(0, "DW", "0", "100", "5");
                return;
            }
            _sIP_Addr = IniFile.Read(_sINIPath, _sEnetBlockFile, "ENET", "IP_ADDR");
            _iIP_Port = IniFile.IntRead(_sINIPath, _sEnetBlockFile, "ENET", "IP_PORT");
            // A zero port falls back to 2004.
            if (_iIP_Port == 0)
            {
                _iIP_Port = 2004;
            }
            for (int i = 0; i <= 30; i++)
            {
                sMemAddr = IniFile.Read(_sINIPath, _sEnetBlockFile, i.ToString(), "READ_ADDR");
                // A non-numeric READ_ADDR throws FormatException here and out of the constructor.
                if (sMemAddr != "" && System.Convert.ToInt32(sMemAddr) >= 0)
                {
                    SET_ENETBLOCK(i, IniFile.Read(_sINIPath, _sEnetBlockFile, i.ToString(), "ADDR_TYPE"), sMemAddr,
                        IniFile.Read(_sINIPath, _sEnetBlockFile, i.ToString(), "READ_WORD"),
                        IniFile.Read(_sINIPath, _sEnetBlockFile, i.ToString(), "READ_TIME"));
                }
            }
        }

        public void SET_ENETBLOCK(int Block, string AddrType, string MemAddress, string ReadCount, string ReadTime)
        {
            _ENET_BLOCK[Block].BLOCK = Block;
            _ENET_BLOCK[Block].ADDR_TYPE = AddrType;
            // A non-numeric address, count or time throws FormatException. BLOCK and ADDR_TYPE
            // keep their new values and USE keeps its old one.
            _ENET_BLOCK[Block].READ_ADDR = System.Convert.ToInt32(MemAddress);
            _ENET_BLOCK[Block].READ_WORD = System.Convert.ToInt32(ReadCount);
            _ENET_BLOCK[Block].INTERVAL = System.Convert.ToInt32(ReadTime);
            // The block is enabled only when ADDR_TYPE is non-empty, so a section without
            // ADDR_TYPE is loaded but never polled. Unlike CNet there is no block counter, so the
            // same slot can be set any number of times.
            _ENET_BLOCK[Block].USE = _ENET_BLOCK[Block].ADDR_TYPE != "";
        }
        #endregion
    }

    /// <summary>
    /// The same link to a further PLC, which the EXTRA_PLC tag option mirrors its writes to.
    /// </summary>
    public class ExtraENet : ENet
    {
        /// <summary>
        /// All four arguments go to ENet unchanged, so each instance loads its own settings file
        /// and keeps its own image, queue, counters and worker.
        /// </summary>
        public ExtraENet(string Name, string LogPath, string IniPath, string IniFile)
            : base(Name, LogPath, IniPath, IniFile)
        {
        }
    }
}
