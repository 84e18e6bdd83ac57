/*
 * Holds xUnit tests that run CyraTo's screen logic against the in-process PLC server. Each test
 * starts a Plc on loopback, links an ENet to it, and builds a bare form whose controls carry tag
 * strings. Then new ToutchTag(form) reads those tags and polls or writes the PLC. Assertions wait
 * with Ui.PumpUntil until PLC words, control properties, INI entries or the daily application log
 * change. Plant publishes the shared objects in clsHMI statics, and tests that change static flags
 * or events put them back in finally blocks. Dispose ends the links after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
            // Looks resources up by name in the assembly that defines ToutchTag, under
            // CyraTo.Properties.Resources, so tests can compare pixels with the bitmaps CyraTo
            // itself uses.
            return new System.Resources.ResourceManager("CyraTo.Properties.Resources", typeof(ToutchTag).Assembly).GetObject(name);
        }
    }

    public class CyraToTests : IDisposable
    {
        public void Dispose()
        {
            // xUnit builds this class for each test and disposes it afterwards, so the ENet links
            // made by Plant never outlive their test.
            ENetTests.EndLinks();
        }

        /// <summary>The PLC stand-in, an ENet on it and the HMI's shared objects, as frmHMI sets them.</summary>
        public static Plc Plant(out string root)
        {
            // Links an ENet to the server with DW, KW and MW entries. The tests below use only D,
            // K and M addresses.
            Plc plc = ENetTests.StartPlc();
            ENet net = ENetTests.Link(plc, "DW,0,200", "KW,0,10", "MW,0,100");
            // Two GetDirectoryName steps on the working directory plus a slash give its parent.
            // For example, /a/b/bin becomes /a/b/bin/, then /a/b/bin, then /a/b, and finally
            // /a/b/, where the LOG and INI folders are found.
            root = Path.GetDirectoryName(Path.GetDirectoryName(Environment.CurrentDirectory + "/")) + "/";
            net.NetRun();
            MonitorTag.InitColor();
            // These statics are overwritten by every test that calls Plant, so each test runs on
            // its own link and log.
            clsHMI._clsENet = net;
            clsHMI._clsLogMess = new LogMessage(root + "LOG/APP/");
            return plc;
        }

        public static Form Screen(params Control[] ctrls)
        {
            // The form is named frmTest. Design-mode saves use it as the first part of the
            // IniETC.ini section, as in frmTest-lblMove.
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
            // After the address, the first pair is the shown range and the second the PLC range.
            // So 0..100 in the PLC becomes 0..1000 on screen, and D10 = 50 should show 500.
            Label lbl = new Label { Name = "lblTag", Tag = "TAG@DW10@0@1000@0@100", Text = "0" };
            Form f = Screen(lbl);
            new ToutchTag(f);
            // D10 is set only after the screen starts, so the label must pick up a change and not
            // just an initial read.
            plc.D[10] = 50;
            // The second argument is the message xUnit reports on failure, here the label's
            // current text.
            Assert.True(Ui.PumpUntil(() => lbl.Text == "500"), lbl.Text);
            f.Close(); plc.Stop();
        }

        /// <summary>IniDataSet.ini scaling of a section: 0..100 on the screen for 0..1000 in the PLC.</summary>
        internal static void Scaling(string section)
        {
            // With this scaling, a raw 500 in the PLC is shown as 50, as the MaxMin test expects
            // before it changes the range.
            foreach (string kv in new[] { "MEM_MIN=0", "MEM_MAX=100", "PLC_MIN=0", "PLC_MAX=1000" })
                new PMSIniFile.IniFile().Write("..\\INI\\", "IniDataSet.ini", section, kv.Split('=')[0], kv.Split('=')[1]);
        }

        internal static void Raise(Control c, string sEvent, EventArgs e)
        {
            // Invokes Control's protected On<event> method through reflection, so handlers run as
            // for real input. A name with no such method makes GetMethod return null and the call
            // throw.
            typeof(Control).GetMethod("On" + sEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        internal static void Click(Control c)
        {
            // Mouse-down, mouse-up, then click: the order real input gives, with the left button
            // at client point (2,2).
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
            // DX10B is bit B (11) of word D10. TOGGLE flips it, so the first click should make D10
            // 0x800 (1 << 11) and the second should clear it back to 0.
            Label lbl = new Label { Name = "lblPump", Tag = "TOUTCH@펌프@DX10B@TOGGLE", Text = "펌프" };
            Form f = Screen(lbl);
            new ToutchTag(f);
            Ui.PumpUntil(() => false, 500);
            Click(lbl);
            Assert.True(Ui.PumpUntil(() => plc.D[10] == 0x800));
            // The click must appear in today's application log with the link name Enet0 and the
            // label's caption between semicolons.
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
            // DX10D is bit 13 of D10, so 0x2000 sets it. While it is set, the picture is expected
            // to show the ANI_ version of Pump1_L, and once cleared the plain one.
            PictureBox pic = new PictureBox { Name = "picPump", Tag = "IMG_VISIBLE@DX10D@Pump1_L", Size = new Size(32, 32) };
            Form f = Screen(pic);
            new ToutchTag(f);
            // Pixel (1,1) of each resource bitmap is the reference compared with the same pixel of
            // pic.Image.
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
            Label lbl = new Label { Name = "lblTrip", Tag = "TRIP@DX10B@믹서 과부하", Text = "믹서", BackColor = Color.Khaki, ForeColor = Color.Navy };
            System.Collections.Generic.List<string> trips = new System.Collections.Generic.List<string>();
            // Collects every message the static trip event sends. The rise should send the trip
            // text and the fall an empty string.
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
                // Cleared, the label is back in its own colours.
                Assert.True(Ui.PumpUntil(() => lbl.BackColor == Color.Khaki && lbl.ForeColor == Color.Navy), lbl.BackColor.ToString());
                string log = File.ReadAllText(root + "LOG/APP/" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Splitting on the word gives n + 1 parts for n occurrences, so exactly one trip
                // entry must be logged for one rise, however many polls see the bit set.
                Assert.Equal(1, log.Split(new[] { "이상발생" }, StringSplitOptions.None).Length - 1);
                f.Close();
            }
            finally
            {
                // The static handler must be removed, or later tests would add to this test's
                // list.
                clsHMI.TripMess_EVENT_1 -= h;
                plc.Stop();
            }
        }

        [Fact]
        public void VSizeScalesAndBlinkToggles()
        {
            string root;
            Plc plc = Plant(out root);
            // Shown range 0..100 over PLC 0..100 on a 100-pixel label, so a raw 40 is expected to
            // give a height of 40.
            Label bar = new Label { Name = "lblBar", Tag = "VSIZE@DW12@0@100@0@100", Size = new Size(20, 100), Location = new Point(10, 10), BackColor = Color.Blue };
            // KX0001 is bit 1 of K0, which K0 = 2 sets. The label is then expected to go invisible
            // and visible again.
            Label blink = new Label { Name = "lblBlink", Tag = "BLINK@KX0001", Text = "경보", Location = new Point(100, 10) };
            // PLC 0..100 shown as 100..500: the bar starts at the memory minimum.
            Label offset = new Label { Name = "lblOffset", Tag = "VSIZE@DW13@100@500@0@100", Size = new Size(20, 100), Location = new Point(40, 10) };
            Form f = Screen(bar, blink, offset);
            new ToutchTag(f);
            plc.D[12] = 40;
            // For the offset bar, raw 50 of 0..100 is 300 in 100..500. (300 − 100) / (500 − 100)
            // of 100 pixels gives the expected height of 50.
            plc.D[13] = 50;
            plc.K[0] = 2;
            Assert.True(Ui.PumpUntil(() => bar.Height == 40 && offset.Height == 50), bar.Height + " " + offset.Height);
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
            // Every key is the control under its own middle.
            foreach (Control b in key.Controls)
                if (b is Button && b.Text != "") Assert.Same(b, key.GetChildAtPoint(new Point(b.Left + b.Width / 2, b.Top + b.Height / 2)));
            Ui.Set(key, "txtValue", "150");
            // The refusal opens a message box. Ui.Later answers it, and the keypad must stay open
            // with DialogResult None.
            Ui.Later(() => clsHMI._clsDlgBox != null && Ui.Answer(clsHMI._clsDlgBox, "btnOk"));
            Ui.Press(key, "btnOK");
            Assert.Equal(DialogResult.None, key.DialogResult);
            Ui.Set(key, "txtValue", "50");
            Ui.Press(key, "btnOK");
            Assert.Equal(DialogResult.OK, key.DialogResult);
            Assert.True(Ui.PumpUntil(() => plc.D[20] == 500));
            // The refused 150 would scale to 1500, so no write of that value may be logged.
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
            // ResetTagAddr is hooked to the static event here and removed in finally, so later
            // screens are not reset through this one.
            clsHMI.dgResetTagAddr reset = tag.ResetTagAddr;
            clsHMI.ResetTagAddr_EVENT += reset;
            // MAXMIN_SET is clicked with meter-set mode on. The flag is shared, so finally clears
            // it.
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
                // txtSet0 holds the new shown maximum. With MEM_MAX 200 over PLC 0..1000, the same
                // raw 500 should now read 100.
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
            // GRAPHIC_DESIGN True in IniApp.ini puts the screen built next into design mode.
            ini.Write("..\\INI\\", "IniApp.ini", "FORM DESIGN", "GRAPHIC_DESIGN", "True");
            Label lbl = new Label { Name = "lblMove", Tag = "TAG@DW10", Text = "원래", Location = new Point(50, 60) };
            Form f = Screen(lbl);
            new ToutchTag(f);
            f.Activate();
            // A mouse-down selects the label, and the Right key then moves it one pixel, from 50
            // to 51. The new Left is expected in IniETC.ini right away, under the section
            // form-control.
            Raise(lbl, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Ui.Key(lbl, Keys.Right);
            Assert.True(Ui.PumpUntil(() => lbl.Left == 51), lbl.Left.ToString());
            Assert.Equal("51", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblMove", "LEFT"));

            // frmSetText_2 edits the control held in clsHMI._ctrlSetTextCtrl. Apply changes the
            // caption and the tag and saves the tag, which gains a trailing semicolon.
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

            // With design mode off, a new label of the same form and name should take the saved
            // Left of 51 instead of its own 50.
            ini.Write("..\\INI\\", "IniApp.ini", "FORM DESIGN", "GRAPHIC_DESIGN", "False");
            Label again = new Label { Name = "lblMove", Tag = "TAG@DW10", Text = "원래", Location = new Point(50, 60) };
            Form f2 = Screen(again);
            new ToutchTag(f2);
            Assert.Equal(51, again.Left);
            f2.Close(); plc.Stop();
        }
            /// <summary>Holds the left button down on the control for a second, with no release.</summary>
        private static void Hold(Control c)
        {
            Raise(c, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Ui.PumpUntil(() => false, 1200);
        }

        [Fact]
        public void SafeSetWritesAfterTheHoldOnItsOwnBitAlone()
        {
            string root;
            Plc plc = Plant(out root);
            // No colour-watched control on the screen: the hold still writes.
            Label safe = new Label { Name = "lblSafe", Tag = "TOUTCH@안전 운전@KX0013@SAFE_SET", Text = "운전" };
            Form f = Screen(safe);
            new ToutchTag(f);
            Ui.PumpUntil(() => false, 500);
            Hold(safe);
            Assert.True(Ui.PumpUntil(() => plc.K[1] == 0x8), plc.K[1].ToString());
            f.Close();

            // A word address writes its bit B, as PUSH does.
            plc.K[2] = 0x0011;
            Label word = new Label { Name = "lblWord", Tag = "TOUTCH@안전 운전@KW002@SAFE_SET", Text = "운전" };
            Form f2 = Screen(word);
            new ToutchTag(f2);
            Ui.PumpUntil(() => false, 500);
            Hold(word);
            Assert.True(Ui.PumpUntil(() => plc.K[2] == 0x0811), plc.K[2].ToString("X"));
            f2.Close(); plc.Stop();
        }

        [Fact]
        public void GroupToutchOnWordsChangesOnlyBitB()
        {
            string root;
            Plc plc = Plant(out root);
            // Both words belong to group G2. Clicking A should set bit B of K6, 0x0011 to 0x0811,
            // and clear bit B of B's word, 0x0902 to 0x0102, leaving the other bits alone.
            plc.K[6] = 0x0011; plc.K[7] = 0x0902;
            Label a = new Label { Name = "lblA", Tag = "GROUP_TOUTCH@A@KW006@TOGGLE@G2", Text = "A" };
            Label b = new Label { Name = "lblB", Tag = "GROUP_TOUTCH@B@KW007@TOGGLE@G2", Text = "B", Location = new Point(0, 40) };
            Form f = Screen(a, b);
            new ToutchTag(f);
            Ui.PumpUntil(() => false, 500);
            Click(a);
            Assert.True(Ui.PumpUntil(() => plc.K[6] == 0x0811 && plc.K[7] == 0x0102), plc.K[6].ToString("X") + " " + plc.K[7].ToString("X"));
            // Another bit of the master's word is not the master's bit.
            plc.K[6] = 0x0001;
            Ui.PumpUntil(() => false, 800);
            Assert.Equal(0x0102, plc.K[7]);
            f.Close(); plc.Stop();
        }

        [Fact]
        public void TagMoveCopiesBetweenDwMwMxOnly()
        {
            string root;
            Plc plc = Plant(out root);
            // TAG_MOVE copies its first address to the second, so D20 = 5 should reach D21.
            Label word = new Label { Name = "lblMove1", Tag = "TAG_MOVE@이동@DW20@DW21", Text = "1" };
            Label bit = new Label { Name = "lblMove2", Tag = "TAG_MOVE@이동@MX0100@KX0070", Text = "2", Location = new Point(0, 40) };
            Form f = Screen(word, bit);
            new ToutchTag(f);
            // M10 = 1 sets MX0100, bit 0 of M10. K7 must still be 0 after 600 ms, because a KX
            // target is not written.
            plc.D[20] = 5; plc.M[10] = 1;
            Assert.True(Ui.PumpUntil(() => plc.D[21] == 5));
            Ui.PumpUntil(() => false, 600);
            Assert.Equal(0, plc.K[7]);
            f.Close(); plc.Stop();
        }

        [Fact]
        public void OnOffPopupShowsTheHeldKeyPressed()
        {
            string root;
            Plc plc = Plant(out root);
            plc.D[20] = 1 << 9;
            Label motor = new Label { Name = "lblMotor", Tag = "CMD_WIN@모터@DW20", Text = "모터" };
            Form f = Screen(motor);
            new ToutchTag(f);
            Ui.PumpUntil(() => false, 500);
            Click(motor);
            frmM_OnOff pop = null;
            Assert.True(Ui.PumpUntil(() => (pop = Ui.Open<frmM_OnOff>()) != null));
            PictureBox on = (PictureBox)pop.Controls.Find("picOn", true)[0], off = (PictureBox)pop.Controls.Find("picOff", true)[0];
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            // Mouse-down should sink picOn (Fixed3D). Pressing picOff should flatten picOn and
            // sink picOff, and each mouse-up should flatten its own picture.
            Raise(on, "MouseDown", m);
            Assert.Equal(BorderStyle.Fixed3D, on.BorderStyle);
            Raise(on, "MouseUp", m);
            Raise(off, "MouseDown", m);
            Assert.Equal(BorderStyle.None, on.BorderStyle);
            Assert.Equal(BorderStyle.Fixed3D, off.BorderStyle);
            Raise(off, "MouseUp", m);
            Assert.Equal(BorderStyle.None, off.BorderStyle);
            pop.Close(); f.Close(); plc.Stop();
        }
        [Fact]
        public void TurnHeadJogIsReleasedWhenThePanelLosesFocus()
        {
            string root;
            Plc plc = Plant(out root);
            // Fields 2 to 15 unused, then the forward and reverse jog bits.
            Label head = new Label { Name = "lblHead", Tag = "CMD_WIN@TURNHEAD@" + string.Concat(Enumerable.Repeat("----@", 14)) + "KX0050@KX0051", Text = "턴헤드" };
            Form f = Screen(head);
            new ToutchTag(f);
            Click(head);
            frmTurnHead pop = null;
            Assert.True(Ui.PumpUntil(() => (pop = Ui.Open<frmTurnHead>()) != null));
            Raise(pop.Controls.Find("picFW", true)[0], "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.True(Ui.PumpUntil(() => plc.K[5] == 1));
            // Another window takes the focus (Xvfb has no window manager to move it).
            typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pop, new object[] { EventArgs.Empty });
            Assert.True(Ui.PumpUntil(() => Ui.Open<frmTurnHead>() == null && plc.K[5] == 0), plc.K[5].ToString());
            f.Close(); plc.Stop();
        }

            [Fact]
        public void AMeterSetRefusesANonNumberAndWritesNothing()
        {
            string root;
            Plc plc = Plant(out root);
            plc.D[31] = 5;
            Label lbl = new Label { Name = "lblSet", Tag = "AMETER_SET@C1@DW30@DW31@DW32@#0", Text = "설정" };
            Form f = Screen(lbl);
            new ToutchTag(f);
            Click(lbl);
            frmAMeterSet frm = null;
            Assert.True(Ui.PumpUntil(() => (frm = Ui.Open<frmAMeterSet>()) != null));
            // "12x" is not a number, so a message box must appear and D31 must keep its 5.
            Ui.Set(frm, "txtSet0", "12x");
            bool refused = false;
            // refused becomes true only when a box was found and answered, which the assertion
            // below needs.
            Ui.Later(() => clsHMI._clsDlgBox != null && (refused = Ui.Answer(clsHMI._clsDlgBox, "btnOk")));
            Ui.Press(frm, "btnOK");
            Assert.True(refused);
            Ui.PumpUntil(() => false, 500);
            Assert.Equal(5, plc.D[31]);
            f.Close(); plc.Stop();
        }

        [Fact]
        public void MaxMinOfAMeterWithoutPlcRangeShowsTheSameAfterARestart()
        {
            string root;
            Plc plc = Plant(out root);
            plc.D[30] = 77;
            PMSCtrl.AMeter3 meter = new PMSCtrl.AMeter3 { Name = "aMeter1", Tag = "C1@DW30@DW31@DW32@#0", Size = new Size(70, 180) };
            // The name C1 matches the meter's first tag field. No PLC range is saved for it,
            // because Scaling is not called in this test.
            Label set = new Label { Name = "lblMaxMin", Tag = "MAXMIN_SET@C1@DW30", Text = "범위", Location = new Point(100, 0) };
            Form f = Screen(meter, set);
            ToutchTag tag = new ToutchTag(f);
            clsHMI.dgResetTagAddr reset = tag.ResetTagAddr;
            clsHMI.ResetTagAddr_EVENT += reset;
            clsHMI._blnAMeterSet = true;
            try
            {
                Assert.True(Ui.PumpUntil(() => meter._Gauge == 77));
                Click(set);
                frmMaxMin frm = null;
                Assert.True(Ui.PumpUntil(() => (frm = Ui.Open<frmMaxMin>()) != null));
                Ui.Set(frm, "txtSet0", "100");
                Ui.Set(frm, "txtSet1", "0");
                Ui.Press(frm, "btnOK");
                // The meter's _Max should follow the new 100 while its gauge stays at the raw 77.
                Assert.True(Ui.PumpUntil(() => meter._Max == 100 && meter._Gauge == 77), meter._Max + " " + meter._Gauge);
            }
            finally
            {
                clsHMI._blnAMeterSet = false;
                clsHMI.ResetTagAddr_EVENT -= reset;
                f.Close();
            }
            // The restart: a new screen on the same INI files.
            PMSCtrl.AMeter3 again = new PMSCtrl.AMeter3 { Name = "aMeter1", Tag = "C1@DW30@DW31@DW32@#0", Size = new Size(70, 180) };
            Form f2 = Screen(again);
            new ToutchTag(f2);
            // The saved range must be read at load time: the new meter starts with _Max 100 and
            // the gauge still at 77.
            Assert.True(Ui.PumpUntil(() => again._Max == 100 && again._Gauge == 77), again._Max + " " + again._Gauge);
            f2.Close(); plc.Stop();
        }

        /// <summary>
        /// Opens the tag editor on the control as design mode does (modally), runs act on it, then
        /// closes it with the button; message boxes it shows are answered and counted.
        /// </summary>
        private static int Edit(Control c, Action<frmSetText_2> act, string button)
        {
            clsHMI._ctrlSetTextCtrl = c;
            frmSetText_2 edit = frmSetText_2.Instance();
            Exception fault = null;
            int boxes = 0;
            bool done = false;
            // The first watcher closes and counts every visible MessageBoxForm, found by type
            // name, until done is set after ShowDialog returns. Looping over a copy of OpenForms
            // lets forms close during the loop.
            Ui.Later(() =>
            {
                foreach (Form b in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                    if (b.GetType().Name == "MessageBoxForm" && b.Visible) { b.Close(); boxes++; }
                return done;
            });
            // The second watcher waits until the editor is visible, runs act, then returns true.
            // An exception from act is kept in fault instead of being thrown inside the message
            // loop, and is rethrown after ShowDialog.
            Ui.Later(() =>
            {
                if (!edit.Visible) return false;
                try { act(edit); } catch (Exception x) { fault = x; }
                // act may already have closed the editor, so the button is pressed only while the
                // editor is still visible.
                if (edit.Visible) Ui.Press(edit, button);
                return true;
            });
            // ShowDialog blocks until the button closes the editor, so the two watchers do all the
            // work meanwhile.
            edit.ShowDialog();
            done = true;
            if (fault != null) throw new Exception(fault.Message, fault);
            return boxes;
        }

        [Fact]
        public void TagEditorKeepsEachControlsOwnTicksAndSavesEveryPanel()
        {
            string root;
            Plc plc = Plant(out root);
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            Label grp = new Label { Name = "lblGrp", Tag = "GROUP_TOUTCH@그룹 운전@KX0016@TOGGLE@G1", Text = "그룹" };
            Label mix = new Label { Name = "lblMix", Tag = "CMD_WIN@MIXER@KX0030@DW202", Text = "믹서", Location = new Point(0, 40) };
            Label tgl = new Label { Name = "lblTgl", Tag = "TOUTCH@토글@KX0011@TOGGLE", Text = "토글", Location = new Point(0, 80) };
            Label col = new Label { Name = "lblCol", Tag = "COLOR@KX0002@1@9", Text = "색", Location = new Point(0, 120) };
            Form f = Screen(grp, mix, tgl, col);
            // Edit returns the number of message boxes, so 0 means the change went through without
            // a warning.
            Assert.Equal(0, Edit(grp, e => Ui.Set(e, "txt12_02", "KX0017"), "btnOK"));
            // txt13_01 holds the whole CMD_WIN tag. It is saved as typed plus a semicolon.
            Assert.Equal(0, Edit(mix, e => Ui.Set(e, "txt13_01", "CMD_WIN@MIXER@KX0036@DW202"), "btnOK"));
            string ticked = "";
            Assert.Equal(0, Edit(tgl, e =>
            {
                // For a TOGGLE TOUTCH tag only box 2 should be ticked, and ticks from the controls
                // edited before must not carry over.
                for (int i = 1; i <= 13; i++)
                    if (((CheckBox)e.Controls.Find("chk" + i.ToString("00"), true)[0]).Checked) ticked += i + " ";
            }, "btnOK"));
            Assert.Equal("2 ", ticked);
            Assert.Equal(0, Edit(col, e =>
            {
                // The colour picker opens from the click on pic05_02, so its answer (colour 03
                // then OK) is queued before that click.
                Ui.Later(() =>
                {
                    frmGetObjColor pick = Ui.Open<frmGetObjColor>();
                    if (pick == null) return false;
                    Raise(pick.Controls.Find("lblColor03", true)[0], "Click", EventArgs.Empty);
                    Ui.Press(pick, "btnOK");
                    return true;
                });
                Raise(e.Controls.Find("pic05_02", true)[0], "Click", EventArgs.Empty);
            }, "btnOK"));
            // Saved tags end with a semicolon. The TOGGLE label, closed with no change, leaves no
            // Tag entry, and the COLOR tag comes back with the picked 3 and two -1 fields added.
            Assert.Equal("GROUP_TOUTCH@그룹 운전@KX0017@TOGGLE@G1;", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblGrp", "Tag"));
            Assert.Equal("CMD_WIN@MIXER@KX0036@DW202;", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblMix", "Tag"));
            Assert.Equal("", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblTgl", "Tag"));
            Assert.Equal("COLOR@KX0002@3@9@-1@-1;", ini.Read("..\\INI\\", "IniETC.ini", "frmTest-lblCol", "Tag"));
            // RCV_EXTERNAL reads its first address from the other PLC, as the radio button labels it.
            Label rcv = new Label { Name = "lblRcv", Tag = "RCV_EXTERNAL@KW0001@KW0002", Text = "수신", Location = new Point(0, 160) };
            f.Controls.Add(rcv);
            string first = "";
            Edit(rcv, e => first = e.Controls.Find("label51", true)[0].Text, "btnCancel");
            Assert.Equal("타 PLC 주소", first);
            f.Close(); plc.Stop();
        }

        [Fact]
        public void TagEditorStaysOpenOnABadAddressAndEnterInDamperField8GoesOn()
        {
            string root;
            Plc plc = Plant(out root);
            Label tgl = new Label { Name = "lblTgl", Tag = "TOUTCH@토글@KX0011@TOGGLE", Text = "토글" };
            Label damper = new Label { Name = "lblDamper", Tag = "CMD_WIN@DAMPER2@KX0031@KX0032@KX0033@KX0038@KX0039", Text = "댐퍼", Location = new Point(0, 40) };
            Form f = Screen(tgl, damper);
            bool open = false;
            string entry = "";
            Assert.Equal(1, Edit(tgl, e =>
            {
                // "AB" is not an address. OK should show one box (so Edit returns 1), keep the
                // editor open with the text, and leave the label's tag unchanged until Cancel
                // closes it.
                Ui.Set(e, "txt02_02", "AB");
                Ui.Press(e, "btnOK");
                open = e.Visible;
                entry = e.Controls.Find("txt02_02", true)[0].Text;
            }, "btnCancel"));
            Assert.True(open);
            Assert.Equal("AB", entry);
            Assert.Equal("TOUTCH@토글@KX0011@TOGGLE", tgl.Tag);
            // Enter in the damper's eighth field must raise no message box, so Edit returns 0.
            Assert.Equal(0, Edit(damper, e => Raise(e.Controls.Find("txt08_08", true)[0], "KeyDown", new KeyEventArgs(Keys.Enter)), "btnCancel"));
            f.Close(); plc.Stop();
        }
    }
}
