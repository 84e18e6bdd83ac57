using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HMI;
using PlcServer;
using PMSCommon;
using Xunit;

namespace Tests
{
    public class ProgramTests : IDisposable
    {
        public void Dispose()
        {
            ENetTests.EndLinks();
        }

        private static readonly Type Program = typeof(frmHMI).Assembly.GetType("HMI.Program");

        /// <summary>
        /// Starts the program through its own Main, with the shipped INI files pointed at a PLC
        /// stand-in, runs body inside its message loop once the main screen shows, then closes it.
        /// </summary>
        private static void RunProgram(Action<frmHMI, Plc, string> body)
        {
            string root = Env.Fresh();
            string shipped = Path.GetDirectoryName(typeof(Env).Assembly.Location) + "/../../INI/";
            File.Copy(shipped + "IniApp.ini", root + "INI/IniApp.ini");
            File.Copy(shipped + "IniEnet.ini", root + "INI/IniEnet.ini");
            // A log folder may hold files other than the dated logs; the start keeps them.
            Directory.CreateDirectory(root + "LOG/APP");
            File.WriteAllText(root + "LOG/APP/readme.txt", "");
            Plc plc = ENetTests.StartPlc();
            new PMSIniFile.IniFile().Write(root + "INI/", "IniEnet.ini", "ENET", "IP_PORT", plc.Port.ToString());
            Exception failure = null;
            Ui.Later(() =>
            {
                frmHMI frm = (frmHMI)Program.GetField("_FRM").GetValue(null);
                if (frm == null || !frm.Visible) return false;
                try { body(frm, plc, root); }
                catch (Exception e) { failure = e; }
                // The links' threads draw their lamps through _STSBAR: no drawing on a closed window.
                Program.GetField("_STSBAR").SetValue(null, null);
                Ui.PumpUntil(() => false, 300);
                frm.Close();
                return true;
            });
            Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            ENetTests.Started.Add((GALDEVEL.ENet)Program.GetField("_ENet").GetValue(null));
            // Main's static handlers stay subscribed; with no form they pass events on.
            Program.GetField("_FRM").SetValue(null, null);
            plc.Stop();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        private static Control Tagged(Form frm, string tag)
        {
            foreach (Control c in frm.Controls)
                if (c.Tag as string == tag) return c;
            throw new ArgumentException(tag);
        }

        /// <summary>A pixel of the screen; Color.Empty while the X server has no image for it yet.</summary>
        private static Color ScreenPixel(Control c, int x, int y)
        {
            using (Bitmap b = new Bitmap(1, 1))
            {
                try
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.CopyFromScreen(c.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                }
                catch (InvalidOperationException)
                {
                    return Color.Empty;
                }
                return b.GetPixel(0, 0);
            }
        }

        /// <summary>Presses the button of the next message box the program shows.</summary>
        private static void AnswerMessageBox()
        {
            Ui.Later(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible) { f.Close(); return true; }
                return false;
            });
        }

        [Fact]
        public void ScreenShowsValuesCommandsLinkAndTrips()
        {
            RunProgram((frm, plc, root) =>
            {
                Label value = (Label)Tagged(frm, "TAG@DW0");
                plc.D[0] = 1234;
                Assert.True(Ui.PumpUntil(() => value.Text == "1234"), value.Text);

                CyraToTests.Click(Tagged(frm, "TOUTCH@운전@KX0010@SET"));
                Assert.True(Ui.PumpUntil(() => (plc.K[1] & 1) == 1));

                StatusBar bar = frm.statusBar1;
                int x = (int)Program.GetField("_iENETICON_POS").GetValue(null) + 10;
                // The receive lamp is drawn Blue or Red (Yellow on a PLC error) once connected; grey before.
                int[] lit = { Color.Blue.ToArgb(), Color.Red.ToArgb(), Color.Yellow.ToArgb() };
                Assert.True(Ui.PumpUntil(() => Array.IndexOf(lit, ScreenPixel(bar, x, 7).ToArgb()) >= 0), ScreenPixel(bar, x, 7).ToString());

                // The Cnet lamp is drawn right of the Enet lamp, in its own panel.
                Assert.True((int)Program.GetField("_iCNETICON_POS").GetValue(null) > x);

                // A resource picture is drawn: the pump's normal fill.
                PictureBox pump = (PictureBox)Tagged(frm, "IMG_VISIBLE@DX0106@Pump1_L");
                Color normal = ((Bitmap)pump.Image).GetPixel(1, 1);
                Assert.True(Ui.PumpUntil(() => ScreenPixel(pump, 16, 16) == normal), ScreenPixel(pump, 16, 16).ToString());

                // A trip that clears and returns within a second is a second occurrence.
                plc.D[10] |= 1 << 3;
                Ui.PumpUntil(() => false, 1000);
                plc.D[10] = 0;
                Ui.PumpUntil(() => false, 500);
                plc.D[10] |= 1 << 3;
                Ui.PumpUntil(() => false, 1000);
                DataTable trips = new DataTable();
                new TblTrip().LoadTbl(clsCommon._SQL, DateTime.Today.ToString("yyyy-MM-dd"), "", ref trips);
                Assert.Equal(2, trips.Rows.Count);
                Assert.Equal("믹서 과부하", trips.Rows[1]["sT_MEMO"]);
                Assert.Equal("frmHMI", trips.Rows[1]["sT_SHOW"]);
            });
        }

        [Fact]
        public void DemoTagsFormatMoveTrendAndOpenTheGatePopups()
        {
            RunProgram((frm, plc, root) =>
            {
                Assert.Equal(Color.SteelBlue, frm.BackColor);
                plc.D[1] = 1234; plc.D[7] = 50; plc.D[14] = 33;
                Control moving = Tagged(frm, "MOVE_ACTION@DW7@20@620@520@620@100");
                Assert.True(Ui.PumpUntil(() => Tagged(frm, "TAG@DW1@0.0").Text == "1234.0" && moving.Left == 270 && Tagged(frm, "TAG@DW14;TREND@DW14@온도").Text == "33"), moving.Left.ToString());
                CyraToTests.Click(Tagged(frm, "CMD_WIN@TURNGATE@턴게이트 3@KX0080@KX0081@DX0170@KX0082@KX0083@DX0171@KX0084@KX0085@DX0172"));
                Assert.True(Ui.PumpUntil(() => Ui.Open<CyraTo.frmTurnGate3>() != null));
                Ui.Open<CyraTo.frmTurnGate3>().Close();
                CyraToTests.Click(Tagged(frm, "CMD_WIN@TURNGATE@턴게이트 4@KX0090@KX0091@DX0180@KX0092@KX0093@DX0181@KX0094@KX0095@DX0182@KX0096@KX0097@DX0183"));
                Assert.True(Ui.PumpUntil(() => Ui.Open<CyraTo.frmTurnGate4>() != null));
                Ui.Open<CyraTo.frmTurnGate4>().Close();
            });
        }

        [Fact]
        public void PlcDataIsSavedAndWrittenBack()
        {
            RunProgram((frm, plc, root) =>
            {
                for (int i = 1; i < 99; i++) plc.D[5200 + i] = (ushort)(10000 + i);
                plc.D[5200] = 11; plc.D[5299] = 22; plc.D[11000] = 33;
                ContextMenuStrip menu = (ContextMenuStrip)typeof(frmHMI).GetField("contextMenuStrip2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                AnswerMessageBox();
                menu.Items["cmnusReadPlcData"].PerformClick();
                Assert.True(Ui.PumpUntil(() => File.Exists(root + "INI/PlcData.plc") && File.ReadAllText(root + "INI/PlcData.plc").Contains("DW11900="), 15000));
                string data = File.ReadAllText(root + "INI/PlcData.plc");
                Assert.Contains("DW5200=11,10001,", data);
                Assert.Contains(",22\r\n", data);
                Assert.Contains("DW11000=33,", data);

                plc.D[5200] = 0; plc.D[5299] = 0; plc.D[11000] = 0;
                // A row the read does not cover, left from an earlier version, is not written.
                new PMSIniFile.IniFile().Write(root + "INI/", "PlcData.plc", "PLC DATA", "DW5700", "77");
                new PMSIniFile.IniFile().Write(root + "INI/", "IniApp.ini", "FORM DESIGN", "ADMIN_PW", "현장 암호");
                Ui.Later(() => { PMSCommon.frmInputPW pw = Ui.Open<PMSCommon.frmInputPW>(); if (pw == null) return false; Ui.Set(pw, "textBox1", "현장 암호"); Ui.Press(pw, "btnOK"); AnswerMessageBox(); return true; });
                menu.Items["cmnusWritePlcData"].PerformClick();
                Assert.True(Ui.PumpUntil(() => plc.D[5200] == 11 && plc.D[5299] == 22 && plc.D[11000] == 33, 15000));
                Assert.Equal(0, plc.D[5700]);
            });
        }
    }
}
