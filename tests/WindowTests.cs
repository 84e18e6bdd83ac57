/*
 * Drives the plant's Windows Forms screens against a simulated PLC, a temporary database or a log
 * directory, and asserts on what the controls show and what gets written back. Each test builds
 * its own fixture through the helpers in CyraToTests, ENetTests, CommonTests or Env, shows the
 * form, acts through Ui, then closes the form and stops the PLC or closes the database. Changes
 * are checked after save, either by rebuilding an object from the same files or by reading the INI
 * or PLC memory.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyraTo;
using GALDEVEL;
using PlcServer;
using PMSCommon;
using Xunit;

namespace Tests
{
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// xUnit calls this after every test in the class, so links opened by a test are ended even
        /// when its assertions fail.
        /// </summary>
        public void Dispose()
        {
            ENetTests.EndLinks();
        }

        [Fact]
        public void IOMonitorShowsAnInputBitOn()
        {
            string root;
            Plc plc = CyraToTests.Plant(out root);
            // 1 << 3 is 8, which sets only bit 3 of word 21; the test expects lamp MX0213 to turn
            // red while MX0212, for the clear bit 2, stays azure.
            plc.M[21] = 1 << 3;
            frmIO frm = new frmIO();
            frm.Show();
            Label lamp = (Label)frm.Controls.Find("MX0213", false)[0];
            Assert.True(Ui.PumpUntil(() => lamp.BackColor == Color.Red));
            Assert.Equal(Color.Azure, frm.Controls.Find("MX0212", false)[0].BackColor);
            frm.Close(); plc.Stop();
        }

        [Fact]
        public void ENetStationSavesThePortForTheNextLink()
        {
            Plc plc = ENetTests.StartPlc();
            ENet net = ENetTests.Link(plc, "DW,0,100", "MW,0,10");
            clsHMI._clsLogMess = net._clsLogMess;
            frmENetStation frm = new frmENetStation(net);
            frm.Show();
            Ui.Set(frm, "txtPort", "2010");
            DataGridView grid = (DataGridView)frm.Controls.Find("dgvBlock", true)[0];
            // Removing the second grid row is what turns off block 1; the reload later expects
            // block 0 still in use and block 1 not.
            grid.Rows.RemoveAt(1);
            Ui.Press(frm, "btnSave");
            frm.Close();
            // A new ENet built from the same log, INI and block-file paths proves the port and
            // blocks were saved to disk, not just held in memory.
            ENet next = new ENet("ENet", net._sLOGPath, net._sINIPath, net._sEnetBlockFile);
            Assert.Equal(2010, next._iIP_Port);
            Assert.True(next._ENET_BLOCK[0].USE);
            Assert.False(next._ENET_BLOCK[1].USE);
            plc.Stop();
        }

        [Fact]
        public void SiloFormWritesTheEnteredSetting()
        {
            string root;
            Plc plc = CyraToTests.Plant(out root);
            frmC2SiloCtrl frm = new frmC2SiloCtrl();
            frm.Show();
            Label value = (Label)frm.Controls.Find("lblValue03", false)[0];
            Assert.Equal("TAG@DW5303;INPUT_TAG@DW5303", value.Tag);
            // Queued before the click because the keypad appears during it; the callback returns
            // false when no frmTenKey is open yet.
            Ui.Later(() =>
            {
                frmTenKey key = Ui.Open<frmTenKey>();
                if (key == null) return false;
                Ui.Set(key, "txtValue", "77");
                Ui.Press(key, "btnOK");
                return true;
            });
            CyraToTests.Click(value);
            Assert.True(Ui.PumpUntil(() => plc.D[5303] == 77));
            frm.Close(); plc.Stop();
        }

        [Fact]
        public void DataSetEditorSavesAScalingTheScreenApplies()
        {
            string root;
            Plc plc = CyraToTests.Plant(out root);
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            CyraToTests.Scaling("DW40");
            Label lbl = new Label { Name = "lblLevel", Tag = "TAG@DW40", Text = "0" };
            Form f = CyraToTests.Screen(lbl);
            // Subscribing the screen's ResetTagAddr handler lets a saved scaling reach the open
            // label; the finally block unsubscribes it so later tests are unaffected.
            ToutchTag tag = new ToutchTag(f);
            clsHMI.dgResetTagAddr reset = tag.ResetTagAddr;
            clsHMI.ResetTagAddr_EVENT += reset;
            try
            {
                plc.D[40] = 500;
                // Before the edit, the raw value 500 in D[40] is shown scaled as "50".
                Assert.True(Ui.PumpUntil(() => lbl.Text == "50"), lbl.Text);
                frmDataSet frm = new frmDataSet();
                frm.Show();
                DataGridView grid = (DataGridView)frm.Controls.Find("dgvDataSet", true)[0];
                Assert.Equal("DW40", grid.Rows[0].Cells[0].Value);
                // A value that is not a number is refused and nothing is written.
                grid.Rows[0].Cells["MEM_MAX"].Value = "1000";
                grid.Rows[0].Cells["PLC_MAX"].Value = "2k";
                bool refused = false;
                // The dialog answer is queued before btnSave, since the refusal box opens during
                // the press.
                Ui.Later(() => clsHMI._clsDlgBox != null && (refused = Ui.Answer(clsHMI._clsDlgBox, "btnOk")));
                Ui.Press(frm, "btnSave");
                Assert.True(refused);
                // MEM_MAX is still "100" although "1000" was entered, so a bad PLC_MAX stops the
                // whole row from being written.
                Assert.Equal("100", ini.Read("..\\INI\\", "IniDataSet.ini", "DW40", "MEM_MAX"));
                grid.Rows[0].Cells["PLC_MAX"].Value = "1000";
                Ui.Press(frm, "btnSave");
                frm.Close();
                Assert.Equal("1000", ini.Read("..\\INI\\", "IniDataSet.ini", "DW40", "MEM_MAX"));
                // With both limits at 1000 the same raw 500 now shows as "500".
                Assert.True(Ui.PumpUntil(() => lbl.Text == "500"), lbl.Text);
            }
            finally
            {
                clsHMI.ResetTagAddr_EVENT -= reset;
                f.Close(); plc.Stop();
            }
        }

        [Fact]
        public void TripViewListsTheChosenDayOnly()
        {
            string root = Env.Fresh();
            clsCommon._SQL = CommonTests.Database(root);
            // One trip today and one three days back; only the memo "오늘" should be listed.
            new TblTrip { sT_DATE = DateTime.Today.ToString("yyyy-MM-dd"), sT_TIME = "10:00:00", sT_SHOW = "frmHMI", sT_MEMO = "오늘" }.InsertTbl(clsCommon._SQL);
            new TblTrip { sT_DATE = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"), sT_TIME = "10:00:00", sT_SHOW = "frmHMI", sT_MEMO = "지난" }.InsertTbl(clsCommon._SQL);
            frmTripView frm = new frmTripView();
            frm.Show();
            DataTable dt = (DataTable)((DataGridView)frm.Controls.Find("dgvTrip", true)[0]).DataSource;
            Assert.Single(dt.Rows);
            Assert.Equal("오늘", dt.Rows[0]["sT_MEMO"]);
            frm.Close();
            clsCommon._SQL.CloseDB();
        }

        [Fact]
        public void LogViewShowsTheDaysLog()
        {
            string root = Env.Fresh();
            clsCommon._LOG_MESS = new PMSLogMessage.LogMessage(root + "LOG/APP/");
            // The message is logged before the form opens, so the view must read it from the day's
            // file under root.
            clsCommon._LOG_MESS.Mess("배합 시작", false);
            frmLogView frm = new frmLogView();
            frm.Show();
            Assert.Contains("배합 시작", frm.Controls.Find("txtLog", true)[0].Text);
            frm.Close();
        }
    }
}
