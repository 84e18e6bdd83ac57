/*
 * Smoke-tests the skinned UI. It checks that a form shows and is disposed on close, and that a
 * dialog returns Yes or No for the button clicked through Ui.ClickLater. It also checks that two
 * controls paint differently when one property changes.
 */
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
            SkinForm form = new SkinForm();
            form.Show();
            // The condition is never true, so this pumps messages for the full 300 ms to let the
            // form show.
            Ui.PumpUntil(() => false, 300);
            Assert.True(form.Visible);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DlgOkCancelAnswersYesForOkAndNoForCancel()
        {
            Dlg dlg = Dlg.Instance("저장 하시겠습니까?", "확인", Dlg.DlgButton.OkCancel, Dlg.DlgIcon.Question);
            // Schedules a click on the named button while ShowDialog blocks.
            Ui.ClickLater(() => dlg, "btnYes");
            Assert.Equal(DialogResult.Yes, dlg.ShowDialog());
            dlg.Dispose();

            dlg = Dlg.Instance("저장 하시겠습니까?", "확인", Dlg.DlgButton.OkCancel, Dlg.DlgIcon.Information);
            Ui.ClickLater(() => dlg, "btnNo");
            Assert.Equal(DialogResult.No, dlg.ShowDialog());
            dlg.Dispose();
            // After the previous dialog is disposed, Instance gives a new one.
            Dlg next = Dlg.Instance();
            Assert.NotSame(dlg, next);
            next.Dispose();
        }

        [Fact]
        public void AMeterPaintsItsGauge()
        {
            AMeter3 low = new AMeter3 { _Max = 100, _Gauge = 40, _Title = "C1" };
            AMeter3 high = new AMeter3 { _Max = 100, _Gauge = 90, _Title = "C1" };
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
