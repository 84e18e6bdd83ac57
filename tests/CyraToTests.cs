using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyraTo;
using GALDEVEL;
using PlcServer;
using PMSLogMessage;
using Xunit;

namespace Tests
{
    /// <summary>CyraTo's internal resource manager, by name.</summary>
    static class CyraToResources
    {
        public static object Get(string name)
        {
            return new System.Resources.ResourceManager("CyraTo.Properties.Resources", typeof(ToutchTag).Assembly).GetObject(name);
        }
    }

    public class CyraToTests
    {
        /// <summary>The PLC stand-in, an ENet on it and the HMI's shared objects, as frmHMI sets them.</summary>
        public static Plc Plant(out string root)
        {
            Plc plc = ENetTests.StartPlc();
            ENet net = ENetTests.Link(plc, "DW,0,200", "KW,0,10", "MW,0,100");
            root = Path.GetDirectoryName(Path.GetDirectoryName(Environment.CurrentDirectory + "/")) + "/";
            net.NetRun();
            MonitorTag.InitColor();
            clsHMI._clsENet = net;
            clsHMI._clsLogMess = new LogMessage(root + "LOG/APP/");
            return plc;
        }

        public static Form Screen(params Control[] ctrls)
        {
            Form f = new Form { Name = "frmTest", Size = new Size(600, 400) };
            f.Controls.AddRange(ctrls);
            f.Show();
            return f;
        }

        [Fact]
        public void TagLabelShowsTheScaledWord()
        {
            string root;
            Plc plc = Plant(out root);
            Label lbl = new Label { Name = "lblTag", Tag = "TAG@DW10@0@1000@0@100", Text = "0" };
            Form f = Screen(lbl);
            new ToutchTag(f);
            plc.D[10] = 50;
            Assert.True(Ui.PumpUntil(() => lbl.Text == "500"), lbl.Text);
            f.Close(); plc.Stop();
        }

        /// <summary>IniDataSet.ini scaling of a section: 0..100 on the screen for 0..1000 in the PLC.</summary>
        internal static void Scaling(string section)
        {
            foreach (string kv in new[] { "MEM_MIN=0", "MEM_MAX=100", "PLC_MIN=0", "PLC_MAX=1000" })
                new PMSIniFile.IniFile().Write("..\\INI\\", "IniDataSet.ini", section, kv.Split('=')[0], kv.Split('=')[1]);
        }

        internal static void Raise(Control c, string sEvent, EventArgs e)
        {
            typeof(Control).GetMethod("On" + sEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        internal static void Click(Control c)
        {
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            Raise(c, "MouseDown", m);
            Raise(c, "MouseUp", m);
            Raise(c, "Click", m);
        }

        [Fact]
        public void ToggleClickFlipsTheBitAndLogsTheAction()
        {
            string root;
            Plc plc = Plant(out root);
            Label lbl = new Label { Name = "lblPump", Tag = "TOUTCH@펌프@DX10B@TOGGLE", Text = "펌프" };
            Form f = Screen(lbl);
            new ToutchTag(f);
            Ui.PumpUntil(() => false, 500);
            Click(lbl);
            Assert.True(Ui.PumpUntil(() => plc.D[10] == 0x800));
            Assert.Contains(";Enet0;펌프;", File.ReadAllText(root + "LOG/APP/" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Ui.PumpUntil(() => false, 500);
            Click(lbl);
            Assert.True(Ui.PumpUntil(() => plc.D[10] == 0));
            f.Close(); plc.Stop();
        }

        [Fact]
        public void ImgVisibleShowsTheAnimationWhileTheBitIsOn()
        {
            string root;
            Plc plc = Plant(out root);
            PictureBox pic = new PictureBox { Name = "picPump", Tag = "IMG_VISIBLE@DX10D@Pump1_L", Size = new Size(32, 32) };
            Form f = Screen(pic);
            new ToutchTag(f);
            Color ani = ((Bitmap)CyraToResources.Get("ANI_Pump1_L")).GetPixel(1, 1), normal = ((Bitmap)CyraToResources.Get("Pump1_L")).GetPixel(1, 1);
            plc.D[10] = 0x2000;
            Assert.True(Ui.PumpUntil(() => pic.Image != null && ((Bitmap)pic.Image).GetPixel(1, 1) == ani));
            plc.D[10] = 0;
            Assert.True(Ui.PumpUntil(() => pic.Image != null && ((Bitmap)pic.Image).GetPixel(1, 1) == normal));
            f.Close(); plc.Stop();
        }

        [Fact]
        public void TripLogsOnceAndReportsRiseAndFall()
        {
            string root;
            Plc plc = Plant(out root);
            Label lbl = new Label { Name = "lblTrip", Tag = "TRIP@DX10B@믹서 과부하", Text = "믹서" };
            System.Collections.Generic.List<string> trips = new System.Collections.Generic.List<string>();
            clsHMI.dgTripMess_1 h = m => trips.Add(m);
            clsHMI.TripMess_EVENT_1 += h;
            try
            {
                Form f = Screen(lbl);
                new ToutchTag(f);
                Ui.PumpUntil(() => false, 600);
                plc.D[10] = 0x800;
                Assert.True(Ui.PumpUntil(() => trips.Contains("믹서 과부하")));
                plc.D[10] = 0;
                Assert.True(Ui.PumpUntil(() => trips.Count > 0 && trips[trips.Count - 1] == ""));
                string log = File.ReadAllText(root + "LOG/APP/" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                Assert.Equal(1, log.Split(new[] { "이상발생" }, StringSplitOptions.None).Length - 1);
                f.Close();
            }
            finally
            {
                clsHMI.TripMess_EVENT_1 -= h;
                plc.Stop();
            }
        }

        [Fact]
        public void VSizeScalesAndBlinkToggles()
        {
            string root;
            Plc plc = Plant(out root);
            Label bar = new Label { Name = "lblBar", Tag = "VSIZE@DW12@0@100@0@100", Size = new Size(20, 100), Location = new Point(10, 10), BackColor = Color.Blue };
            Label blink = new Label { Name = "lblBlink", Tag = "BLINK@KX0001", Text = "경보", Location = new Point(100, 10) };
            Form f = Screen(bar, blink);
            new ToutchTag(f);
            plc.D[12] = 40;
            plc.K[0] = 2;
            Assert.True(Ui.PumpUntil(() => bar.Height == 40), bar.Height.ToString());
            Assert.True(Ui.PumpUntil(() => !blink.Visible));
            Assert.True(Ui.PumpUntil(() => blink.Visible));
            f.Close(); plc.Stop();
        }
    
        [Fact]
        public void TenKeyWritesTheScaledValueAndRefusesOutOfRange()
        {
            string root;
            Plc plc = Plant(out root);
            // As ToutchTag opens it for INPUT_TAG@DW20@0@100@0@1000.
            frmTenKey key = new frmTenKey("DW20", "0", "100", "0", "1000");
            key.Show();
            Ui.Set(key, "txtValue", "150");
            Ui.Later(() => clsHMI._clsDlgBox != null && Ui.Answer(clsHMI._clsDlgBox, "btnOk"));
            Ui.Press(key, "btnOK");
            Assert.Equal(DialogResult.None, key.DialogResult);
            Ui.Set(key, "txtValue", "50");
            Ui.Press(key, "btnOK");
            Assert.Equal(DialogResult.OK, key.DialogResult);
            Assert.True(Ui.PumpUntil(() => plc.D[20] == 500));
            Assert.DoesNotContain("WRITE(1500)", File.ReadAllText(root + "LOG/APP/" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            key.Close(); plc.Stop();
        }

        [Fact]
        public void MaxMinSavesTheRangeAndTheScreenFollows()
        {
            string root;
            Plc plc = Plant(out root);
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            Scaling("DW30");
            Label lbl = new Label { Name = "lblLevel", Tag = "TAG@DW30;MAXMIN_SET@레벨@DW30", Text = "0" };
            Form f = Screen(lbl);
            ToutchTag tag = new ToutchTag(f);
            clsHMI.dgResetTagAddr reset = tag.ResetTagAddr;
            clsHMI.ResetTagAddr_EVENT += reset;
            clsHMI._blnAMeterSet = true;
            try
            {
                plc.D[30] = 500;
                Assert.True(Ui.PumpUntil(() => lbl.Text == "50"), lbl.Text);
                Click(lbl);
                frmMaxMin frm = null;
                Assert.True(Ui.PumpUntil(() => (frm = Ui.Open<frmMaxMin>()) != null));
                Ui.Set(frm, "txtSet0", "200");
                Ui.Press(frm, "btnOK");
                Assert.Equal("200", ini.Read("..\\INI\\", "IniDataSet.ini", "DW30", "MEM_MAX"));
                Assert.True(Ui.PumpUntil(() => lbl.Text == "100"), lbl.Text);
            }
            finally
            {
                clsHMI._blnAMeterSet = false;
                clsHMI.ResetTagAddr_EVENT -= reset;
                f.Close(); plc.Stop();
            }
        }

        [Fact]
        public void DesignModeMovesAndEditsControlsAndSavesThem()
        {
            string root;
            Plc plc = Plant(out root);
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            ini.Write("..\\INI\\", "IniApp.ini", "FORM DESIGN", "GRAPHIC_DESIGN", "True");
            Label lbl = new Label { Name = "lblMove", Tag = "TAG@DW10", Text = "원래", Location = new Point(50, 60) };
            Form f = Screen(lbl);
            new ToutchTag(f);
            f.Activate();
            Raise(lbl, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Ui.Key(lbl, Keys.Right);
            Assert.True(Ui.PumpUntil(() => lbl.Left == 51), lbl.Left.ToString());
            Assert.Equal("51", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblMove", "LEFT"));

            clsHMI._ctrlSetTextCtrl = lbl;
            frmSetText_2 edit = frmSetText_2.Instance();
            edit.Show();
            Ui.Set(edit, "textBox1", "새 이름");
            Ui.Set(edit, "txt04_01", "DW40");
            Ui.Press(edit, "btnApply");
            Assert.Equal("새 이름", lbl.Text);
            Assert.Equal("TAG@DW40;", lbl.Tag);
            Assert.Equal("TAG@DW40;", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblMove", "Tag"));
            edit.Close();
            f.Close();

            ini.Write("..\\INI\\", "IniApp.ini", "FORM DESIGN", "GRAPHIC_DESIGN", "False");
            Label again = new Label { Name = "lblMove", Tag = "TAG@DW10", Text = "원래", Location = new Point(50, 60) };
            Form f2 = Screen(again);
            new ToutchTag(f2);
            Assert.Equal(51, again.Left);
            f2.Close(); plc.Stop();
        }
    }
}
