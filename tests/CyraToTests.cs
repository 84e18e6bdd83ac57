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
            ENet net = ENetTests.Link(plc, "DW,0,200", "KW,0,10");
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

        public static void Raise(Control c, string sEvent, EventArgs e)
        {
            typeof(Control).GetMethod("On" + sEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static void Click(Control c)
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
    }
}
