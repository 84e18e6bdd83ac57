/*
 * Shows and closes the skin form, checks that pressing and releasing its resize grip leaves the
 * screen unchanged, checks which DialogResult each dialog button gives, and checks that two gauge
 * and button controls paint differently in two states. Every test relies on Ui helpers to pump the
 * message loop, click modal buttons and compare bitmaps.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PMSCtrl;
using PMSSkin;
using Xunit;

namespace Tests
{
    public class SkinTests
    {
        [Fact]
        public void SkinFormShowsAndCloses()
        {
            SkinForm form = new SkinForm { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            form.Show();
            Ui.PumpUntil(() => false, 300);
            Assert.True(form.Visible);

            // A press and release on the resize grip with no move between leaves no outline on screen.
            Cursor.Position = new Point(form.Right, form.Bottom);
            // The area is the form grown by 10 pixels on each side, so an outline drawn just past
            // its edge would still change the comparison.
            Rectangle area = Rectangle.Inflate(form.Bounds, 10, 10);
            Bitmap before = Shot(area);
            Control grip = form.Controls.Find("pbReSize", true)[0];
            // The protected handlers are invoked by reflection with a left-button event at (0,0).
            // No OnMouseMove is raised between them.
            foreach (string raise in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grip, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            // Pumping lets any pending paint reach the screen before the second shot is taken.
            Ui.PumpUntil(() => false, 300);
            Assert.True(Ui.Same(before, Shot(area)));
            form.Close();
            Assert.True(form.IsDisposed);
        }

        private static Bitmap Shot(Rectangle area)
        {
            Bitmap b = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            return b;
        }

        [Fact]
        public void DlgOkCancelAnswersYesForOkAndNoForCancel()
        {
            Dlg dlg = Dlg.Instance("저장 하시겠습니까?", "확인", Dlg.DlgButton.OkCancel, Dlg.DlgIcon.Question);
            // The click is queued on a timer first because ShowDialog blocks until the dialog
            // closes.
            Ui.ClickLater(() => dlg, "btnYes");
            Assert.Equal(DialogResult.Yes, dlg.ShowDialog());
            dlg.Dispose();

            dlg = Dlg.Instance("저장 하시겠습니까?", "확인", Dlg.DlgButton.OkCancel, Dlg.DlgIcon.Information);
            Ui.ClickLater(() => dlg, "btnNo");
            Assert.Equal(DialogResult.No, dlg.ShowDialog());
            dlg.Dispose();
            // After the earlier dialog is disposed, the test expects Instance to return a new
            // object.
            Dlg next = Dlg.Instance();
            Assert.NotSame(dlg, next);
            next.Dispose();
        }

        [Fact]
        public void AMeterPaintsItsGauge()
        {
            AMeter3 low = new AMeter3 { _Max = 100, _Gauge = 40, _Title = "C1" };
            AMeter3 high = new AMeter3 { _Max = 100, _Gauge = 90, _Title = "C1" };
            // Same compares the bitmaps pixel by pixel, so one differing pixel between the 40 and
            // 90 gauges is enough to pass.
            Assert.False(Ui.Same(Ui.Paint(low), Ui.Paint(high)));
        }

        [Fact]
        public void Button2PaintsItsState()
        {
            Button2 on = new Button2 { _TEXT = "M1", _ON = true, Size = new System.Drawing.Size(80, 30) };
            Button2 off = new Button2 { _TEXT = "M1", _ON = false, Size = new System.Drawing.Size(80, 30) };
            Assert.False(Ui.Same(Ui.Paint(on), Ui.Paint(off)));
        }
    }
}
