/*
 * Checks the helper libraries in fresh folders: INI reading and writing, the daily log and its
 * static events, XML insert and update, translation by UI culture, and the communication block
 * settings in ComBlock.INI. Tests that attach static event handlers or change the culture undo
 * this in finally. Parallel test runs are turned off, so later tests share this process state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using GALDEVEL;
using PMSCurture;
using PMSIniFile;
using PMSLogMessage;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IniFileWritesAndReadsBack()
        {
            // The returned root is not needed: from the run folder that Env.Fresh makes current,
            // ..\INI\ is its INI folder.
            Env.Fresh();
            IniFile ini = new IniFile();
            ini.Write("..\\INI\\", "Test.ini", "FORM DESIGN", "EXTRA_PLC", "TRUE");
            // This overload takes folder and file name as one path, and the reads below mix both
            // forms on the same file.
            ini.Write("..\\INI\\Test.ini", "SECOND", "KEY", "x");
            // A new key of a section that is not the last one goes into that section.
            ini.Write("..\\INI\\", "Test.ini", "form design", "Other", "7");
            // Rewriting EXTRA_PLC must leave FALSE as the value read back.
            ini.Write("..\\INI\\", "Test.ini", "FORM DESIGN", "EXTRA_PLC", "FALSE");
            IniFile fresh = new IniFile();
            // Section and key names match without regard to case: Form Design and extra_plc find
            // what was written as FORM DESIGN and EXTRA_PLC.
            Assert.Equal("FALSE", fresh.Read("..\\INI\\", "Test.ini", "Form Design", "extra_plc"));
            Assert.Equal(7, fresh.IntRead("..\\INI\\Test.ini", "FORM DESIGN", "OTHER"));
            Assert.Equal("x", fresh.Read("..\\INI\\Test.ini", "SECOND", "KEY"));
            // A missing key and a missing file both read as an empty string.
            Assert.Equal("", fresh.Read("..\\INI\\Test.ini", "SECOND", "MISSING"));
            Assert.Equal("", fresh.Read("..\\INI\\None.ini", "SECOND", "KEY"));
        }

        [Fact]
        public void LogMessageWritesLinesRecordsAndProgress()
        {
            string root = Env.Fresh();
            LogMessage log = new LogMessage(root + "LOG/");
            var seen = new List<string>();
            var seen1 = new List<string>();
            var progress = new List<LogMessage.ProgressType>();
            LogMessage.dgLOGMSG_EVENT h = m => seen.Add(m), h1 = m => seen1.Add(m);
            LogMessage.dgPROGRESS_EVENT hp = (t, v) => progress.Add(t);
            LogMessage.LOGMSG_EVENT += h; LogMessage.LOGMSG_EVENT1 += h1; LogMessage.PROGRESS_EVENT += hp;
            try
            {
                log.Mess("hello", false);
                // The same text logged twice goes into the file once, as the two-line check below
                // shows, yet LOGMSG_EVENT fires for both calls.
                log.Mess("hello", false);
                // This overload writes a semicolon-separated record in which index 0 appears as
                // Enet0, followed by device, ON and address, and raises LOGMSG_EVENT1 as
                // address----device.
                log.Mess(0, "LIFT", "DX100B", LogMessage.ActType.On);
                // Each progress call raises PROGRESS_EVENT once, in the order Show, Value, End.
                log.ProgressStart(10); log.ProgressValue(5); log.ProgressEnd();
            }
            finally
            {
                LogMessage.LOGMSG_EVENT -= h; LogMessage.LOGMSG_EVENT1 -= h1; LogMessage.PROGRESS_EVENT -= hp;
            }
            string[] lines = File.ReadAllLines(root + "LOG/" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("hello", lines[0]);
            Assert.EndsWith(";[정상];Enet0;LIFT;ON;DX100B", lines[1]);
            // Links and screens of other tests may still be logging through the same static events.
            Assert.Equal(2, seen.FindAll(m => m == "hello").Count);
            Assert.Contains("DX100B----LIFT", seen1);
            Assert.Equal(new List<LogMessage.ProgressType> { LogMessage.ProgressType.Show, LogMessage.ProgressType.Value, LogMessage.ProgressType.End }, progress);
        }

        [Fact]
        public void XmlUpdateInsertsThenUpdates()
        {
            string root = Env.Fresh();
            File.WriteAllText(root + "INI/T.xml", "<Tbl><EN><Text>a</Text><Culture_Text>1</Culture_Text></EN></Tbl>");
            var xml = new PMSXml.Xml(root + "INI/", "T.xml", "Tbl");
            // Key b has no entry yet, so it is added as a second row; key a exists, so its
            // Culture_Text becomes 3 where it is.
            xml.UpdateXml("EN", "b", "2");
            xml.UpdateXml("EN", "a", "3");
            // A new Xml object reads the file again, which shows the updates were saved to disk.
            var table = new PMSXml.Xml(root + "INI/", "T.xml", "Tbl").ReadXml().Tables["EN"];
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("3", table.Rows[0]["Culture_Text"]);
            Assert.Equal("2", table.Rows[1]["Culture_Text"]);

            // A sub-element update for a key with no entry yet stores the value under that sub-element.
            xml.UpdateXml("EN", "c", "Note", "4");
            table = new PMSXml.Xml(root + "INI/", "T.xml", "Tbl").ReadXml().Tables["EN"];
            Assert.Equal("4", table.Rows[2]["Note"]);
        }

        [Fact]
        public void CurtureXmlTranslatesUnderEnglishOnly()
        {
            string root = Env.Fresh();
            File.WriteAllText(root + "INI/Culture.xml", "<Culture><EN_Culture><Text>운전</Text><Culture_Text>Run</Culture_Text></EN_Culture></Culture>");
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                CurtureXml.InitXmlCurture();
                // Translation follows Application.CurrentCulture: under en-US the Culture_Text is
                // returned, while under ko-KR the key comes back unchanged.
                System.Windows.Forms.Application.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("Run", CurtureXml.GetXmlCultureText("운전"));
                System.Windows.Forms.Application.CurrentCulture = new CultureInfo("ko-KR");
                Assert.Equal("운전", CurtureXml.GetXmlCultureText("운전"));
            }
            finally
            {
                // Puts back the culture saved from the thread and drops the cached translation
                // instance so the next test reloads it.
                System.Windows.Forms.Application.CurrentCulture = before;
                CurtureXml._clsCurtureXml = null;
            }
        }

        [Fact]
        public void CNetWritesDefaultBlockAndLoadsTwo()
        {
            string root = Env.Fresh();
            CNet net = new CNet(root + "LOG/", root + "INI/", "ComBlock.INI");
            string b = "", t = "", a = "", c = "", r = "";
            // With no ComBlock.INI yet, block 0 comes back with default values and the file gains
            // default settings including COM_PORT=COM1; the values arrive as block, address type,
            // address, word count and read time.
            net.GET_COMMBLOCK(0, ref b, ref t, ref a, ref c, ref r);
            Assert.Equal(new[] { "0", "DW", "0", "100", "5" }, new[] { b, t, a, c, r });
            Assert.Contains("COM_PORT=COM1", File.ReadAllText(root + "INI/ComBlock.INI"));

            var ini = new IniFile();
            ini.Write(root + "INI/", "ComBlock.INI", "1", "ADDR_TYPE", "MW");
            ini.Write(root + "INI/", "ComBlock.INI", "1", "READ_ADDR", "200");
            ini.Write(root + "INI/", "ComBlock.INI", "1", "READ_WORD", "10");
            ini.Write(root + "INI/", "ComBlock.INI", "1", "READ_TIME", "2");
            // A new instance is built after the edits so that section 1 is loaded along with block
            // 0.
            net = new CNet(root + "LOG/", root + "INI/", "ComBlock.INI");
            net.GET_COMMBLOCK(1, ref b, ref t, ref a, ref c, ref r);
            Assert.Equal(new[] { "1", "MW", "200", "10", "2" }, new[] { b, t, a, c, r });
            net.GET_COMMBLOCK(0, ref b, ref t, ref a, ref c, ref r);
            // Block 0 keeps its default address type after block 1 is added.
            Assert.Equal("DW", t);
        }
    }
}
