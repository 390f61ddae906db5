/*
 * Drives the image-processing demos 300 to 307, plus Form8, by clicking their controls by name.
 * Each result in form1.imf is compared with a clone of the starting phantom taken right after the
 * demo opens. Each check rests on a property the operation must keep: a sum or mean for filters
 * and convolution, an exact round trip for the FFT, lower total variation for smoothing, and exact
 * picks for resampling. Because DemoUI resets the phantom generator, every test starts from the
 * same image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    // 画像処理のデモ（300〜307）：Demo メニューから開き、利用者と同じ順に押す
    public class ImageDemoTests : DemoUI
    {
        /// <summary>
        /// Adds the absolute differences to the right and lower neighbours over an n×n grid,
        /// skipping the last row and column. For example, 2x2 values {0,1,2,3} give |1-0| + |2-0| =
        /// 3.
        /// </summary>
        static double TotalVariation(double[] f, int n)
        {
            double s = 0;
            for (int j = 0; j < n - 1; j++)
                for (int i = 0; i < n - 1; i++)
                    s += Math.Abs(f[j * n + i + 1] - f[j * n + i]) + Math.Abs(f[(j + 1) * n + i] - f[j * n + i]);
            return s;
        }

        [Fact]
        public void CalcAddsAndDividesByTheZeroImage()
        {
            Form300calc demo = Open<Form300calc>(form1.menuItemDCalc);
            double[] phantom = (double[])form1.imf.Clone();
            // With Ca at 2 and Cb at 1, the default operation maps each pixel v to 2·v+1.
            Set(demo, "numericUpDownCa", 2);
            Set(demo, "numericUpDownCb", 1);
            Click(demo, "buttonCalc"); // 初期値の "+"
            Assert.Equal(phantom.Select(v => 2 * v + 1), form1.imf);
            ((ComboBox)Field(demo, "comboBoxCalc")).SelectedIndex = 3; // "/"
            Click(demo, "buttonCalc");
            // Division must give exactly 0 at every pixel, so no NaN or infinity may appear.
            Assert.All(form1.imf, v => Assert.Equal(0.0, v));
        }

        [Fact]
        public void BinarizeThenContractExpandAndLabel()
        {
            Form301bin demo = Open<Form301bin>(form1.menuItemDBinarize);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonThreshold");
            // With the default threshold of 1, pixels at or above 1 become 1 and the rest become
            // 0.
            Assert.Equal(phantom.Select(v => v >= 1 ? 1.0 : 0.0), form1.imf);
            // 閾値 1 では頭部全体が一つの領域になるので、ラベルが複数できる閾値 2 で
            ((TextBox)Field(demo, "textBoxThreshold")).Text = ((TextBox)Field(demo, "textBoxThreshold2")).Text = "2";
            Click(demo, "buttonThreshold");
            Click(demo, "buttonContraction");
            Click(demo, "buttonExpand");
            // The foreground after contraction and then expansion is kept, because labeling must
            // mark exactly the same pixels.
            bool[] opened = form1.imf.Select(v => v == 1).ToArray();
            Click(demo, "buttonLabeling");
            Assert.Equal(opened, form1.imf.Select(v => v > 0));
            double[] labels = form1.imf.Distinct().OrderBy(v => v).ToArray();
            // The labels must be consecutive from 0, with 0 as background, and more than two
            // values means at least two regions.
            Assert.Equal(Enumerable.Range(0, labels.Length).Select(v => (double)v), labels);
            Assert.True(labels.Length > 2, "labels 0.." + (labels.Length - 1));
        }

        [Fact]
        public void LenaAndResetInBinarize()
        {
            Form301bin demo = Open<Form301bin>(form1.menuItemDBinarize);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonThreshold");
            // Reset brings back the phantom after thresholding, and the Lena tool then gives a
            // 512x512 image holding a single value in this run.
            Click(demo, "toolStripResetImage");
            Assert.Equal(phantom, form1.imf);
            Click(demo, "toolStripLenaImage");
            Assert.Equal(512, form1.nx);
            Assert.Equal(512, form1.ny);
            Assert.Equal(512 * 512, form1.imf.Length);
            Assert.Single(form1.imf.Distinct());
        }

        [Fact]
        public void SpatialFilterSmoothsAndMedianRemovesASpike()
        {
            Form302spfil demo = Open<Form302spfil>(form1.menuItemDSpatialfilter);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "button3x3filter");
            // The 3x3 filter must keep the mean to 9 decimals and lower the total variation, which
            // shows that it smooths.
            Assert.Equal(phantom.Average(), form1.imf.Average(), 9);
            Assert.True(TotalVariation(form1.imf, 256) < TotalVariation(phantom, 256));
            Click(demo, "button3x3reset");
            Assert.Equal(phantom, form1.imf);
            // Pixel k is the centre (128,128) of the 256-wide image. It is set to a spike of 100,
            // and the median filter must restore its original value.
            int k = 128 * 256 + 128;
            form1.imf[k] = 100;
            Click(demo, "buttonMedianFilter");
            Assert.Equal(phantom[k], form1.imf[k]);
        }

        [Fact]
        public void ConvolutionWithGaussLsf()
        {
            Form303conv demo = Open<Form303conv>(form1.menuItemDConvolution);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonLSFgauss");
            Click(demo, "buttonConvolution");
            // Convolving with the Gauss LSF pulls the peak into the range 4.1 to 4.22 while
            // keeping the image sum to 6 decimals.
            Assert.InRange(form1.imf.Max(), 4.1, 4.22);
            Assert.Equal(phantom.Sum(), form1.imf.Sum(), 6);
            // 256×256 で PSF を作り、512×512 の画像にしてから PSF の絵を押す
            Click(demo, "buttonPSFgauss");
            Click(demo, "toolStripLenaImage");
            Click(demo, "pictureBoxImage");
            Assert.Equal(512 * 512, form1.imf.Length);
            Assert.Equal(1.0, form1.imf.Sum(), 9);
            // The index 256*512+256 is row 256, column 256, the centre of the 512x512 grid, and
            // that is where the unit-sum PSF must peak.
            Assert.Equal(form1.imf.Max(), form1.imf[256 * 512 + 256]);
        }

        [Fact]
        public void FourierTransformAndBack()
        {
            Form304fft demo = Open<Form304fft>(form1.menuItemDFourier);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "button2DFFT");
            // 表示画像は float に丸めて書かれる（相対 6e-8）
            Assert.InRange(form1.imf[128 * 256 + 128] / phantom.Sum(), 1 - 1e-7, 1 + 1e-7);
            Click(demo, "button2DIFT");
            // The inverse transform must give back every phantom pixel to within 1e-6.
            Assert.True(phantom.Zip(form1.imf, (a, b) => Math.Abs(a - b)).Max() < 1e-6);
        }

        [Fact]
        public void FourierTakesPartsOfAnotherSize()
        {
            SetImage(16, (x, y) => 1);
            Form304fft demo = Open<Form304fft>(form1.menuItemDFourier);
            SetImage(32, (x, y) => x + y);
            // The demo opened on a 16x16 image, so this checks that the part taken follows the new
            // 32x32 size and that the imaginary picture yields zeros of that size.
            Click(demo, "toolStripGetImagRee");
            Click(demo, "pictureBoxImaginary");
            Assert.Equal(new double[32 * 32], form1.imf);
            SetImage(64, (x, y) => x);
            Click(demo, "toolStripGetImageIm");
            Click(demo, "pictureBoxReal");
            Assert.Equal(new double[64 * 64], form1.imf);
            // 実部を表示したまま、大きい画像に雑音を加えて実部にする
            SetImage(128, (x, y) => 1);
            // Noise goes onto a 128x128 image while the real part is shown, and the imaginary part
            // must then be zeros of the same size.
            AddGaussNoise(demo);
            Click(demo, "pictureBoxImaginary");
            Assert.Equal(new double[128 * 128], form1.imf);
        }

        // Form8（旧い FFT デモ、メニューからは開かない）：表示した実部の FFT は、初めての FFT と同じ
        [Fact]
        public void OldFftDemoTransformsTheShownImageAfterAnEarlierFft()
        {
            // Form1 starts with no image, so both buffers are allocated at 256x256 before Form8
            // uses them.
            form1.imf = new double[256 * 256];
            form1.img = new float[256 * 256];
            Form8 demo = new Form8 { form1 = form1 };
            demo.Show();
            Click(demo, "buttonShepp256");
            Click(demo, "buttonFFT");
            // The real part after the first FFT is saved. The second FFT on the same form must
            // match a fresh Form8 transforming that saved data, so the earlier FFT leaves no state
            // that alters the result.
            float[] real = (float[])form1.img.Clone();
            Click(demo, "buttonFFT");
            double[] again = (double[])form1.imf.Clone();
            Form8 fresh = new Form8 { form1 = form1 };
            fresh.Show();
            real.CopyTo(form1.img, 0);
            Click(fresh, "buttonFFT");
            Assert.Equal(form1.imf, again);
        }

        [Fact]
        public void ButterworthLowPass()
        {
            Form305butfil demo = Open<Form305butfil>(form1.menuItemDButterworth);
            double[] phantom = (double[])form1.imf.Clone();
            Set(demo, "numericUpDownCutOff", 0.05m);
            Set(demo, "numericUpDownOrder", 2);
            // A cutoff of 0.05 with order 2 lowers the peak into the range 3.6 to 3.8. The mean
            // must stay the same, so the zero frequency passes with gain 1.
            Click(demo, "buttonFFT");
            Click(demo, "buttonButterworth");
            Click(demo, "buttonIFT");
            Assert.InRange(form1.imf.Max(), 3.6, 3.8);
            Assert.Equal(phantom.Average(), form1.imf.Average(), 9);
        }

        [Fact]
        public void ResamplingToHalfSize()
        {
            Form307resamp demo = Open<Form307resamp>(form1.menuItemDResampling);
            double[] phantom = (double[])form1.imf.Clone();
            Set(demo, "numericUpDownPixel", 2);
            Set(demo, "numericUpDownImageSize", 128);
            Click(demo, "buttonResampling");
            Assert.Equal(128, form1.nx);
            Assert.Equal(128, form1.ny);
            // Output pixel i takes row (i/128)*2 and column (i%128)*2 of the 256-wide phantom; for
            // example, i = 129 maps to index 2*256+2 = 514.
            double[] every2nd = Enumerable.Range(0, 128 * 128).Select(i => phantom[(i / 128) * 2 * 256 + (i % 128) * 2]).ToArray();
            Assert.Equal(every2nd, form1.imf);
            // sinc 補間で、標本点が元の画素に重なるとき
            SetImage(16, (x, y) => Disks(x, y, 16));
            double[] disks = form1.imf;
            Click(demo, "toolStripGetImage");
            Set(demo, "numericUpDownPixel", 1);
            Set(demo, "numericUpDownImageSize", 16);
            ((RadioButton)Field(demo, "radioButtonSinc")).Checked = true;
            Click(demo, "buttonResampling");
            // Sinc samples at a pixel size of 1 and size 16 fall on the original pixels, so they
            // must equal them to within 1e-9.
            Assert.True(disks.Zip(form1.imf, (a, b) => Math.Abs(a - b)).Max() < 1e-9);
        }
    }
}
