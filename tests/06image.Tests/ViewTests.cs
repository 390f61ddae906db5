/*
 * Tests for Form1's view windows. They cover the original-size view (its value readout, profile
 * copy, image copy, resizing and drag handling in both view classes) and the bird's-eye view (its
 * drawing and the checked state of its menu item and toolbar button).
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    public class ViewTests : UI
    {
        /// <summary>
        /// Pixel (x, y) holds x + y, so (0,0) is the minimum and (nx-1, ny-1) the maximum. The
        /// reset handler then runs as a menu choice would.
        /// </summary>
        void SetImage(int nx, int ny)
        {
            form1.nx = nx;
            form1.ny = ny;
            form1.imf = Enumerable.Range(0, nx * ny).Select(i => (double)(i % nx + i / nx)).ToArray();
            form1.menuItemEReset_Click(null, null);
        }

        [Fact]
        public void OriginalSizeShowsTheImageAndItsValues()
        {
            SetImage(300, 200);
            form1.menuItemVOriginalSize.PerformClick();
            Pump();
            Form205org view = Application.OpenForms.OfType<Form205org>().Single();
            Assert.True(form1.toolStripButtonOriginalSize.Checked);
            Assert.Equal(new Size(300, 200), view.pictureBoxOriginalSize.Size);
            Bitmap bm = (Bitmap)view.pictureBoxOriginalSize.Image;
            // In a 300×200 image the far corner holds the maximum 498 and shows white, while the
            // origin holds 0 and shows black.
            Assert.Equal(Color.FromArgb(255, 255, 255), bm.GetPixel(299, 199));
            Assert.Equal(Color.FromArgb(0, 0, 0), bm.GetPixel(0, 0));

            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view.pictureBoxOriginalSize, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 20, 0) });
            // A move to (10, 20) reads that pixel's value, 10 + 20 = 30.
            Assert.Equal("Val : 30", ((ToolStripStatusLabel)Field(view, "toolStripStatusValue")).Text);
            Click(view, "ToolStripMenuXPro");
            // The x profile through row 20 holds 20 + x for x = 0..299, giving 20 to 319, one
            // value per line.
            Assert.Equal(Enumerable.Range(20, 300).Select(i => i.ToString()), Clipboard.GetText().Split('\n').Where(l => l != ""));
            Click(view, "toolStripMenuCopy");
            // 画像のコピーが断面のテキストを置き換える（Mono のクリップボードは画像を返さない）
            Assert.False(Clipboard.ContainsText());

            SetImage(100, 50);
            // Changing the image and resetting must resize the view that is already open to
            // 100×50.
            Assert.Equal(new Size(100, 50), view.pictureBoxOriginalSize.Size);
        }

        [Fact]
        public void BirdsEyeDrawsAndUnchecksWhenClosed()
        {
            SetImage(512, 512);
            form1.toolStripButtonBev.PerformClick();
            Pump();
            Form5 view = Application.OpenForms.OfType<Form5>().Single();
            // Opening the view from the toolbar button also checks the menu item, and closing the
            // window must clear both.
            Assert.True(form1.menuItemVBev.Checked);
            Assert.NotNull(view.pictureBoxBev.Image);
            view.Close();
            Pump();
            Assert.False(form1.menuItemVBev.Checked);
            Assert.False(form1.toolStripButtonBev.Checked);
        }

        [Fact]
        public void BirdsEyeOfAUniformImageIsAFlatPlane()
        {
            form1.nx = form1.ny = 256;
            form1.imf = Enumerable.Repeat(5.0, 256 * 256).ToArray();
            form1.menuItemEReset_Click(null, null);
            form1.toolStripButtonBev.PerformClick();
            Pump();
            Bitmap bm = (Bitmap)Application.OpenForms.OfType<Form5>().Single().pictureBoxBev.Image;
            // 面の輪郭（黒）が 4 画素おきに描かれ、奥行きの分（縦 127 画素）にだけ並ぶ
            int[] rows = Enumerable.Range(0, 240).Where(y => Enumerable.Range(81, 300).Any(x => bm.GetPixel(x, y).R == 0)).ToArray();
            // The length test comes first, so Max and Min never run on an empty array.
            Assert.True(rows.Length > 60 && rows.Max() - rows.Min() < 127, rows.Length + " rows");
        }

        // 画像の外まで押したまま動かしても、値は最後の画像内の点のまま（Form9 は旧い原寸表示）
        [Theory]
        [InlineData(false, -3, 10)]
        [InlineData(false, 10, 300)]
        [InlineData(true, -3, 10)]
        [InlineData(true, 10, 300)]
        public void OriginalSizeViewKeepsTheLastPointWhenDraggedOutside(bool old, int x, int y)
        {
            SetImage(256, 256);
            form1.imgsize = 256;
            Form view;
            if (old)
            {
                // The older Form9 view is created directly and linked to form1 through its field.
                view = new Form9 { form1 = form1 };
                view.Show();
            }
            else
            {
                form1.menuItemVOriginalSize.PerformClick();
                view = Application.OpenForms.OfType<Form205org>().Single();
            }
            Control box = (Control)Field(view, "pictureBoxOriginalSize");
            MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            move.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 20, 0) });
            // The second move holds the left button at a point outside the 256×256 image, at x =
            // -3 or y = 300.
            move.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 0, x, y, 0) });
            // The value must still be the 30 read at (10, 20).
            Assert.Equal("Val : 30", ((ToolStripStatusLabel)Field(view, "toolStripStatusValue")).Text);
        }
    }
}
