using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    public class DialogTests : UI
    {
        // ShowDialog の間にダイアログのボタンを押すタイマー
        static void ClickWhenShown<T>(string button) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                ((Button)Field(dialog, button)).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void AddNoiseTwiceLeavesEveryWindowEnabled()
        {
            Form300calc demo = Open<Form300calc>(form1.menuItemDCalc);
            for (int k = 0; k < 2; k++)
            {
                double[] before = (double[])form1.imf.Clone();
                ClickWhenShown<Form390addnoise>("buttonOKGauss");
                Click(demo, "toolStripAddNoise");
                Assert.NotEqual(before, form1.imf);
                Assert.True(demo.Enabled);
                Assert.True(form1.Enabled);
            }
        }

        [Fact]
        public void SizeDialogOkLeavesForm1Enabled()
        {
            ClickWhenShown<Form101size>("buttonOK");
            Click(form1, "menuItemFSize");
            Assert.True(form1.Enabled);
        }
    }
}
