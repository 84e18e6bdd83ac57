using System;
using System.Collections.Generic;
using System.Reflection;
using GALDEVEL;
using PMSIniFile;
using PlcServer;
using Xunit;

namespace Tests
{
    public class ENetTests : IDisposable
    {
        /// <summary>
        /// The links the tests started. Each test class ends them after every test: under Mono a
        /// link thread still running when the runner exits can keep the process from ending.
        /// </summary>
        internal static readonly List<ENet> Started = new List<ENet>();

        /// <summary>
        /// Stops each recorded link by setting its private _RunCommand flag to false through
        /// reflection. It then pumps for up to 5000 ms until the private _THReadNet thread has
        /// ended. A link whose thread field is null is skipped. The list is cleared so the next
        /// test starts with none.
        /// </summary>
        internal static void EndLinks()
        {
            foreach (ENet net in Started)
            {
                typeof(ENet).GetField("_RunCommand", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(net, false);
                System.Threading.Thread t = (System.Threading.Thread)typeof(ENet).GetField("_THReadNet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(net);
                if (t != null) Ui.PumpUntil(() => !t.IsAlive, 5000);
            }
            Started.Clear();
        }

        public void Dispose()
        {
            EndLinks();
        }

        /// <summary>A PLC stand-in on a free loopback port and an ENet whose INI points at it, with the given blocks.</summary>
        public static ENet Link(Plc plc, params string[] blocks)
        {
            // Each block string is "type,address,words". Its entry goes into an INI section named
            // after its position, with READ_TIME fixed at 1. For example, "DW,0,200" becomes
            // section 0 with ADDR_TYPE=DW, READ_ADDR=0 and READ_WORD=200. A string with fewer than
            // three parts fails at b[2].
            string root = Env.Fresh();
            IniFile ini = new IniFile();
            ini.Write(root + "INI/", "IniEnet.ini", "ENET", "IP_ADDR", "127.0.0.1");
            ini.Write(root + "INI/", "IniEnet.ini", "ENET", "IP_PORT", plc.Port.ToString());
            for (int i = 0; i < blocks.Length; i++)
            {
                string[] b = blocks[i].Split(',');
                ini.Write(root + "INI/", "IniEnet.ini", i.ToString(), "ADDR_TYPE", b[0]);
                ini.Write(root + "INI/", "IniEnet.ini", i.ToString(), "READ_ADDR", b[1]);
                ini.Write(root + "INI/", "IniEnet.ini", i.ToString(), "READ_WORD", b[2]);
                ini.Write(root + "INI/", "IniEnet.ini", i.ToString(), "READ_TIME", "1");
            }
            ENet net = new ENet("ENet", root + "LOG/ENET/", root + "INI/", "IniEnet.ini");
            Started.Add(net);
            return net;
        }

        public static Plc StartPlc()
        {
            Plc plc = new Plc();
            // Port 0 is passed here, and Link reads the port actually in use back from plc.Port.
            plc.Start(0);
            return plc;
        }

        [Fact]
        public void WritesComeBackThroughThePoll()
        {
            Plc plc = StartPlc();
            ENet net = Link(plc, "DW,0,200");
            net.NetRun();
            // Writes show up in WordRead and BitRead only after a later poll, hence the wait. The
            // block DW,0,200 covers both D10 and D100.
            net.Write("DW10", -5);
            net.Write("DX100B", 1);
            Assert.True(Ui.PumpUntil(() => net.WordRead("DW10") == -5 && net.BitRead("DX100B")));
            // The bit suffix B is 11, so setting DX100B leaves D100 at 1 << 11 = 0x800.
            Assert.Equal(0x800, plc.D[100]);
            // The same word read as unsigned gives 65536 - 5 = 65531.
            Assert.Equal(65531, net.Uint_WordRead("DW10"));
            net.Write("DX100B", 0);
            Assert.True(Ui.PumpUntil(() => !net.BitRead("DX100B")));
            plc.Stop();
        }

        [Fact]
        public void DoubleWordsAndRealsComeFromTwoWords()
        {
            Plc plc = StartPlc();
            byte[] real = System.BitConverter.GetBytes(12.5f);
            // DD20 joins D20 as the low word and D21 as the high word: 0x1234 << 16 | 0x5678 =
            // 0x12345678. The float's two halves go into D22 and D23 the same way for DR22.
            plc.D[20] = 0x5678; plc.D[21] = 0x1234;
            plc.D[22] = System.BitConverter.ToUInt16(real, 0); plc.D[23] = System.BitConverter.ToUInt16(real, 2);
            // 40000 is above the signed 16-bit range, so it is checked through Uint_WordRead.
            plc.M[5] = 40000;
            ENet net = Link(plc, "DW,0,100", "MW,0,10");
            net.NetRun();
            Assert.True(Ui.PumpUntil(() => net.Uint_WordRead("MW5") == 40000));
            Assert.Equal(0x12345678L, net.DWordRead("DD20"));
            Assert.Equal(12.5f, net.RealRead("DR22"));
            // The DW block covers D0 to D99. DW99 passes but DW100 fails. DD99 fails because its
            // second word would be D100. KW has no block at all.
            Assert.True(net.RegAddrChk("DW99"));
            Assert.True(net.RegAddrChk("MX0009"));
            Assert.False(net.RegAddrChk("DW100"));
            Assert.False(net.RegAddrChk("DD99"));
            Assert.False(net.RegAddrChk("KW0"));
            plc.Stop();
        }

        [Fact]
        public void EtcReadFillsTheImageOnceAndClears()
        {
            Plc plc = StartPlc();
            plc.D[11000] = 7; plc.D[11999] = 9;
            ENet net = Link(plc, "DW,0,10");
            // Asks for a one-off read of 1000 words from D11000, outside the polled block. The
            // link clears _ETC_Read when done, which the test waits for before checking both ends,
            // D11000 and D11999.
            net._ETC_Addr = 11000; net._ETC_EA = 1000; net._ETC_Read = true;
            net.NetRun();
            Assert.True(Ui.PumpUntil(() => !net._ETC_Read));
            Assert.Equal(7, net.WordRead("DW11000"));
            Assert.Equal(9, net.WordRead("DW11999"));
            plc.Stop();
        }

        [Fact]
        public void EventsTellTheLinkStateAndErrors()
        {
            Plc plc = StartPlc();
            // The test expects the second block, at D40000, to raise _PlcStatusError.
            ENet net = Link(plc, "DW,0,10", "DW,40000,10");
            List<ENet.NetEvent> events = new List<ENet.NetEvent>();
            // The handler runs on the link's thread, so adding and searching lock the list.
            net.ENET_EVENT += (e, name) => { lock (events) events.Add(e); };
            net.NetRun();
            Assert.True(Ui.PumpUntil(() => net._PlcStatusError));
            // Stopping the Plc is expected to produce the DisConnection event.
            plc.Stop();
            Assert.True(Ui.PumpUntil(() => { lock (events) return events.Contains(ENet.NetEvent.DisConnection); }));
            Assert.Equal(ENet.NetEvent.NetStart, events[0]);
            Assert.Contains(ENet.NetEvent.Connection, events);
            Assert.Contains(ENet.NetEvent.Received, events);
        }
    }
}
