/*
 * Checks that a dialog answered by a queued button press leaves its owner windows enabled. The
 * noise case runs twice, and each pass must also change form1.imf.
 */
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    public class DialogTests : UI
    {
        [Fact]
        public void AddNoiseTwiceLeavesEveryWindowEnabled()
        {
            Form300calc demo = Open<Form300calc>(form1.menuItemDCalc);
            for (int k = 0; k < 2; k++)
            {
                double[] before = (double[])form1.imf.Clone();
                // The handler is queued before the click that shows Form390addnoise, and it
                // presses the Gauss OK button once the dialog appears.
                WhenShown<Form390addnoise>(d => ((Button)Field(d, "buttonOKGauss")).PerformClick());
                Click(demo, "toolStripAddNoise");
                Assert.NotEqual(before, form1.imf);
                Assert.True(demo.Enabled);
                Assert.True(form1.Enabled);
            }
        }

        [Fact]
        public void SizeDialogOkLeavesForm1Enabled()
        {
            WhenShown<Form101size>(d => ((Button)Field(d, "buttonOK")).PerformClick());
            Click(form1, "menuItemFSize");
            Assert.True(form1.Enabled);
        }
    }
}
