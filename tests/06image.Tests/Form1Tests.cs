/*
 * Tests Form1 by itself. It starts with no image, and the FBP demo's full chain of buttons
 * rebuilds the phantom to an RMSE below 0.2 and unchecks its menu item on close. Reset sets min
 * and max from the data.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    public class Form1Tests : UI
    {
        [Fact]
        public void StartsWithNoImage()
        {
            Assert.Null(form1.imf);
            Assert.Null(form1.pictureBoxDsp.Image);
        }

        [Fact]
        public void FbpDemoReconstructsThePhantom()
        {
            // Opening the demo checks its menu item and leaves the phantom in imf, which is cloned
            // next as the reference.
            Form309reconfbp demo = Open<Form309reconfbp>(form1.menuItemDFBP);
            Assert.True(form1.menuItemDFBP.Checked);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonProjection");
            Click(demo, "button1DFFT");
            Click(demo, "buttonRampFiltering");
            Click(demo, "button1DIFT");
            Click(demo, "buttonBackProjection");
            Timer timer = (Timer)Field(demo, "timer_bp");
            // Back projection advances on timer_bp, so the test waits until that timer stops, with
            // a limit of 60000.
            Pump(() => !timer.Enabled, 60000);
            Assert.True(Rmse(phantom, form1.imf) < 0.2, "RMSE " + Rmse(phantom, form1.imf));
            demo.Close();
            Pump();
            Assert.False(form1.menuItemDFBP.Checked);
        }

        [Fact]
        public void ResetSetsTheWindowToTheImageRange()
        {
            form1.nx = 2; form1.ny = 2;
            form1.imf = new double[] { -1, 3, 2, 0 };
            // The handler is called directly with null arguments on a 2x2 image whose values range
            // from -1 to 3.
            form1.menuItemEReset_Click(null, null);
            Assert.Equal(3, form1.max);
            Assert.Equal(-1, form1.min);
            // The redrawn bitmap shows pure white at the checked pixel under the new window.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 255), ((System.Drawing.Bitmap)form1.pictureBoxDsp.Image).GetPixel(128, 0));
        }
    }
}
