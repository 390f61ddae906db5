/*
 * xUnit tests that drive Form1's demo windows through the UI helpers. Each test puts a small
 * synthetic image into Form1, opens a reconstruction or filtering demo from its menu, and sets
 * counts and presses buttons by field name. It then checks Form1's shared imf array, its labels or
 * the demo's pictures. Several tests change a setting between steps without repeating the earlier
 * steps. Two tests have no assertion and pass as long as no step throws.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    // デモ画面の小さな誤り
    public class SlipTests : UI
    {
        /// <summary>
        /// Setting Value outside the control's Minimum..Maximum throws ArgumentOutOfRangeException.
        /// The 200 ms pump that follows lets the demo's change handlers run before the next step.
        /// </summary>
        static void SetValue(Form demo, string name, int value)
        {
            ((NumericUpDown)Field(demo, name)).Value = value;
            Pump();
        }

        /// <summary>
        /// Slices row j out of a row-major array whose rows are w wide; for w=64 and j=4 it returns
        /// elements 256..319.
        /// </summary>
        static double[] Row(double[] a, int w, int j)
        {
            return a.Skip(j * w).Take(w).ToArray();
        }

        [Fact]
        public void ConvolutionFollowsTheImageSize()
        {
            // A single 1 at the centre pixel, because SetImage passes coordinates shifted by n/2;
            // for n=16 this is index 8*16+8 = 136.
            SetImage(16, (x, y) => x == 0 && y == 0 ? 1 : 0);
            Form303conv demo = Open<Form303conv>(form1.menuItemDConvolution);
            SetValue(demo, "numericUpDownLSF", 4);
            Click(demo, "buttonPSFgauss");
            // The PSF was built while the image was 16×16, and the image is now replaced by a
            // 32×32 impulse. toolStripGetImage makes the open demo take the new image.
            SetImage(32, (x, y) => x == 0 && y == 0 ? 1 : 0);
            Click(demo, "toolStripGetImage");
            Click(demo, "buttonConvolution");
            // Convolving a unit impulse keeps the sum at about 1, to two decimals, and puts the
            // maximum at the impulse, index 16*32+16 = 528.
            Assert.Equal(1.0, form1.imf.Sum(), 2);
            Assert.Equal(form1.imf.Max(), form1.imf[16 * 32 + 16]);
            Click(demo, "toolStripLenaImage");
            Click(demo, "buttonPSFgauss");
            // After the toolStripLenaImage step and a rebuilt Gaussian PSF, pixel (64, 64) of the
            // demo's picture must have a red value of 255.
            Assert.Equal(255, ((Bitmap)((PictureBox)Field(demo, "pictureBoxImage")).Image).GetPixel(64, 64).R);
        }

        [Fact]
        public void FanBeamProjectsFewerAnglesThanRows()
        {
            SetImage(64, (x, y) => Disks(x, y, 64));
            Form311reconfan demo = Open<Form311reconfan>(form1.menuItemDFan);
            // The first projection uses the demo's default count, and its sinogram is kept in all
            // for the comparison below.
            Click(demo, "buttonProjection");
            double[] all = (double[])form1.imf.Clone();
            SetValue(demo, "numericUpDownProjection", 16);
            Click(demo, "buttonProjection");
            Assert.Equal(16, form1.ny);
            // With 16 angles the sinogram has 16 rows of 64. Row j must match row 4j of the
            // earlier sinogram to within 1e-9 RMSE; for example, row 3 is compared with row 12.
            for (int j = 0; j < 16; j++) Assert.True(Rmse(Row(all, 64, 4 * j), Row(form1.imf, 64, j)) < 1e-9, "row " + j);
        }

        [Fact]
        public void FanBeamFbpTwiceInARow()
        {
            SetImage(64, (x, y) => Disks(x, y, 64));
            double[] phantom = (double[])form1.imf.Clone();
            Form311reconfan demo = Open<Form311reconfan>(form1.menuItemDFan);
            Click(demo, "buttonProjection");
            Click(demo, "buttonFanPara");
            Click(demo, "buttonFBP");
            double[] first = (double[])form1.imf.Clone();
            // The first fan-to-parallel plus FBP result must come within 0.2 RMSE of the two-disk
            // phantom, whose pixels are 0, 1 or 2.
            Assert.True(Rmse(phantom, first) < 0.2, "RMSE " + Rmse(phantom, first));
            Click(demo, "buttonFBP");
            // Pressing FBP again without a new projection must reproduce the first result exactly,
            // element by element.
            Assert.Equal(first, form1.imf);
        }

        [Fact]
        public void FbpSecondProjectionWithAnotherCount()
        {
            Form309reconfbp demo = Open<Form309reconfbp>(form1.menuItemDFBP);
            // The back projection advances on this timer. The test therefore waits for the timer
            // to stop, for up to 30 s, before reading imf.
            Timer timer = (Timer)Field(demo, "timer_bp");
            SetValue(demo, "numericUpDownProjection", 32);
            foreach (string b in new[] { "buttonProjection", "button1DFFT", "buttonRampFiltering", "button1DIFT", "buttonBackProjection" }) Click(demo, b);
            Pump(() => !timer.Enabled, 30000);
            // Next comes a new image with 16 projections, back-projected without the FFT and
            // ramp-filter steps of the first pass.
            Click(demo, "toolStripSheppImage");
            SetValue(demo, "numericUpDownProjection", 16);
            Click(demo, "buttonProjection");
            Click(demo, "buttonBackProjection");
            Pump(() => !timer.Enabled, 30000);
            // フィルタなしの逆投影は負にならない
            Assert.True(form1.imf.Min() >= 0, "min " + form1.imf.Min());
            Assert.True(form1.imf.Max() > 0);
        }

        [Fact]
        public void ArtWith64ProjectionsStaysBounded()
        {
            Form312reconaart demo = Open<Form312reconaart>(form1.menuItemDAart);
            // The phantom is whatever image Open left in imf, since no SetImage comes before it.
            double[] phantom = (double[])form1.imf.Clone();
            SetValue(demo, "numericUpDownProjection", 64);
            Click(demo, "buttonMakeProjection");
            SetValue(demo, "numericUpDownIteration", 64);
            Click(demo, "buttonAuto");
            Assert.True(form1.imf.Max() < 10 && form1.imf.Min() > -10, "range " + form1.imf.Min() + ".." + form1.imf.Max());
            // The baseline is the RMSE between the phantom and an all-ones image; 64 iterations
            // must at least halve it.
            double start = Rmse(phantom, phantom.Select(v => 1.0).ToArray());
            Assert.True(Rmse(phantom, form1.imf) < start / 2, "RMSE " + Rmse(phantom, form1.imf) + " from " + start);
        }

        [Fact]
        public void OsemCounterRestartsAfterNewProjection()
        {
            SetImage(32, (x, y) => Disks(x, y, 32));
            Form316reconosem demo = Open<Form316reconosem>(form1.menuItemDOSEM);
            Click(demo, "buttonMakeProjection");
            SetValue(demo, "numericUpDownIteration", 19);
            Click(demo, "buttonAuto");
            // After 19 iterations the two labels must show the counts 1 and 3. Making a new
            // projection must reset both counts to 0.
            Label iteration = (Label)Field(demo, "labelIteration"), subset = (Label)Field(demo, "labelProjection");
            Assert.Equal("回数 - 1 セット - 3", iteration.Text + " " + subset.Text);
            Click(demo, "buttonMakeProjection");
            Assert.Equal("回数 - 0 セット - 0", iteration.Text + " " + subset.Text);
        }

        [Fact]
        public void MlemAfterNoiseOnTheProjections()
        {
            SetImage(32, (x, y) => Disks(x, y, 32));
            Form320reconmlemL12TV demo = Open<Form320reconmlemL12TV>(form1.menuItemDMLEML12TV);
            Click(demo, "buttonMakeProjection");
            // Noise is added to the projections through the noise dialog before the run.
            AddGaussNoise(demo);
            Button run = (Button)Field(demo, "buttonAuto");
            run.PerformClick();
            // The test waits up to 10 s for the run button to be enabled again. It then requires
            // the button enabled and a positive maximum.
            Pump(() => run.Enabled, 10000);
            Assert.True(run.Enabled);
            Assert.True(form1.imf.Max() > 0, "all zero");
        }

        // before を押した後で投影数を 32 に増やし、投影を作り直さずに after を押す
        [Theory]
        [InlineData("menuItemDFan", "buttonProjection", "buttonCorrectProjection buttonFiltering buttonWBP")]
        [InlineData("menuItemDFan", "buttonProjection", "buttonFanPara buttonFBP")]
        [InlineData("menuItemDFourierMethod", "buttonProjection", "button1DFFT buttonOthgonal button2DIFT")]
        [InlineData("menuItemDFourierMethod", "buttonProjection button1DFFT", "buttonOthgonal")]
        public void StepsAfterRaisingTheCount(string item, string before, string after)
        {
            // There is no assertion here. Each case passes if the after steps throw nothing when
            // the projections were made with 16 angles but the count now reads 32.
            Form demo = Demo(item);
            foreach (string step in before.Split(' ')) Click(demo, step);
            SetValue(demo, "numericUpDownProjection", 32);
            foreach (string step in after.Split(' ')) Click(demo, step);
        }

        [Fact]
        public void FourierMethodOrthogonalTwice()
        {
            Form demo = Demo("menuItemDFourierMethod");
            foreach (string step in new[] { "buttonProjection", "button1DFFT", "buttonOthgonal" }) Click(demo, step);
            ((RadioButton)Field(demo, "radioButtonNearest")).Checked = true;
            // There is no assertion. A second orthogonal step after switching to nearest
            // interpolation only has to not throw.
            Click(demo, "buttonOthgonal");
        }

        // 各行が ±1 の交互の並び：1次元フーリエ変換では各行の先頭（ナイキスト周波数）だけが値を持つ。
        // 3次補間の直交変換で、上半分の画素はどれも行の先頭を使わない
        [Fact]
        public void FourierMethodCubicStaysInTheRow()
        {
            SetImage(16, (x, y) => x % 2 == 0 ? 1 : -1);
            Form308reconft demo = Open<Form308reconft>(form1.menuItemDFourierMethod);
            SetValue(demo, "numericUpDownProjection", 16);
            Click(demo, "toolStripGetImage");                    // 表示画像を 16 投影として取る
            SetValue(demo, "numericUpDownZeroPadding", 1);
            SetValue(demo, "numericUpDownZeroPadding", 1);       // 4 → 2 → 1：ゼロ詰めなし
            ((RadioButton)Field(demo, "radioButtonPoly")).Checked = true;
            Click(demo, "button1DFFT");
            Assert.True(Math.Abs(form1.imf[0]) > 1 && Math.Abs(form1.imf[1]) < 1e-9, "row " + string.Join(" ", form1.imf.Take(16)));
            Click(demo, "buttonOthgonal");
            // The upper half is the first 8 of the 16 rows, i.e. 128 values, and every one of them
            // must be near zero.
            double[] upper = form1.imf.Take(8 * 16).ToArray();
            Assert.True(upper.All(v => Math.Abs(v) < 1e-9), "max " + upper.Max(v => Math.Abs(v)));
        }

        [Fact]
        public void ButterworthNamesTheInverseTransform()
        {
            Form305butfil demo = Open<Form305butfil>(form1.menuItemDButterworth);
            Click(demo, "buttonFFT");
            Click(demo, "buttonIFT");
            // After FFT and then IFT, Form1's file-name label must carry the inverse-transform
            // title.
            Assert.Equal("2次元フーリエ逆変換（実部画像）", form1.labelFname.Text);
        }
    }
}
