/*
 * Drives the reconstruction demos 308 to 320 step by step or by automatic runs, and scores each
 * image by its RMSE against a clone of the phantom taken right after opening. Runs checks that the
 * error falls from a first run to a second. OnlyFirstTime builds an action that presses a one-shot
 * button and expects a status message and an untouched image. The theories open many demos by menu
 * item name. They cover small images, subset orders, raised projection counts, angle weights,
 * noisy projections and the controls held during an automatic run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    // 画像再構成のデモ（308〜320）：RMSE はデモが開いたときに作った被検体に対して
    public class ReconDemoTests : DemoUI
    {
        [Fact]
        public void FourierMethod()
        {
            Form308reconft demo = Open<Form308reconft>(form1.menuItemDFourierMethod);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonProjection");
            Click(demo, "button1DFFT");
            Click(demo, "buttonOthgonal");
            Click(demo, "button2DIFT");
            // The chain of projection, 1D FFT, placement and 2D inverse transform must come within
            // an RMSE of 0.1.
            Assert.True(Rmse(phantom, form1.imf) < 0.1, "RMSE " + Rmse(phantom, form1.imf));
        }

        [Fact]
        public void MlemStepByHandEqualsOneIteration()
        {
            Form310reconmlem demo = Open<Form310reconmlem>(form1.menuItemDMLEM);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonMakeProjection");
            Click(demo, "buttonUniform");
            // One automatic iteration from a uniform start is then repeated by hand from a new
            // uniform start.
            Run(demo, 1);
            double[] auto = form1.imf;
            Click(demo, "buttonUniform");
            foreach (string step in new[] { "buttonProjection", "buttonRatio", "buttonBackproj", "buttonTimes" }) Click(demo, step);
            // The exact equality requires the manual steps and the automatic iteration to compute
            // bit for bit alike.
            Assert.Equal(auto, form1.imf);
            Run(demo, 9);
            Assert.True(Rmse(phantom, form1.imf) < 0.35, "RMSE " + Rmse(phantom, form1.imf));
            // The mean after further iterations must match the phantom's to 3 decimals.
            Assert.Equal(phantom.Average(), form1.imf.Average(), 3);
        }

        [Fact]
        public void FanBeamWeightedBackprojection()
        {
            Form311reconfan demo = Open<Form311reconfan>(form1.menuItemDFan);
            double[] phantom = (double[])form1.imf.Clone();
            foreach (string step in new[] { "buttonProjection", "buttonCorrectProjection", "buttonFiltering", "buttonWBP" }) Click(demo, step);
            // Only pixels strictly within radius 120 of (128,128) are scored; for example, (8,128)
            // lies exactly at 120 and is left out.
            int[] inside = Enumerable.Range(0, 256 * 256).Where(i => Math.Pow(i % 256 - 128, 2) + Math.Pow(i / 256 - 128, 2) < 120 * 120).ToArray();
            double rmse = Rmse(inside.Select(i => phantom[i]).ToArray(), inside.Select(i => form1.imf[i]).ToArray());
            Assert.True(rmse < 0.1, "RMSE " + rmse);
        }

        // 作成（と初期画像）→ first 回実行 → between → さらに more 回実行：RMSE が下がる
        double Runs(Form demo, string initial, int first, int more, Action between = null)
        {
            // The phantom is cloned before buttonMakeProjection, because that click replaces imf
            // with the projection.
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonMakeProjection");
            // A null initial skips the starting-image button.
            if (initial != null) Click(demo, initial);
            Run(demo, first);
            double r1 = Rmse(phantom, form1.imf);
            between?.Invoke();
            Run(demo, more);
            // The second run must lower the error, and r1 is returned so that callers can also
            // bound the first run.
            Assert.True(Rmse(phantom, form1.imf) < r1, r1 + " -> " + Rmse(phantom, form1.imf));
            return r1;
        }

        // 2 回目以降は押しても何も変えず、Form1 の状態表示に「1回目のみ有効」と出る
        Action OnlyFirstTime(Form demo, string button)
        {
            return () =>
            {
                // The reference is kept so that Same can prove the click left the array untouched.
                double[] shown = form1.imf;
                Click(demo, button);
                Assert.Equal("1回目のみ有効", form1.toolStripStatusLabel1.Text);
                Assert.Same(shown, form1.imf);
            };
        }

        [Fact]
        public void AdditiveArtOnePassThenMore()
        {
            // The first 256 iterations must land in the range 0.09 to 0.115, which is a tighter
            // check than the drop alone.
            Assert.InRange(Runs(Open<Form312reconaart>(form1.menuItemDAart), null, 256, 16), 0.09, 0.115);
        }

        [Fact]
        public void MultiplicativeArtOnePassThenMore()
        {
            Assert.InRange(Runs(Open<Form313reconmart>(form1.menuItemDMart), null, 256, 16), 0.02, 0.04);
        }

        [Fact]
        public void MultiplicativeSirtOneIterationThenMore()
        {
            Runs(Open<Form315reconmsirt>(form1.menuItemDMsirt), null, 1, 1);
        }

        [Fact]
        public void OsemOnePassThenMore()
        {
            Runs(Open<Form316reconosem>(form1.menuItemDOSEM), null, 16, 16);
        }

        [Fact]
        public void GradientMethod()
        {
            Form317recongm demo = Open<Form317recongm>(form1.menuItemDGM);
            // The weight is set before any projection is made.
            Set(demo, "numericUpDownWeight", 0.005m);
            Runs(demo, "buttonUniform", 1, 1, OnlyFirstTime(demo, "buttonProjection"));
        }

        [Fact]
        public void SteepestDescent()
        {
            Form318reconsdm demo = Open<Form318reconsdm>(form1.menuItemDSDM);
            // Between the runs, pressing buttonPrimary again must change nothing.
            Runs(demo, "buttonUniform", 1, 1, OnlyFirstTime(demo, "buttonPrimary"));
        }

        [Fact]
        public void ConjugateGradient()
        {
            Runs(Open<Form319reconcgm>(form1.menuItemDCGM), "buttonUniform", 1, 1);
        }

        [Fact]
        public void MlemWithoutPenaltyThenTv()
        {
            Form320reconmlemL12TV demo = Open<Form320reconmlemL12TV>(form1.menuItemDMLEML12TV);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonMakeProjection");
            // Ten iterations run with the default penalty setting, and then one iteration with TV
            // and a beta of 0.01 must keep every pixel positive and finite.
            Run(demo, 10);
            Assert.True(Rmse(phantom, form1.imf) < 0.35, "RMSE " + Rmse(phantom, form1.imf));
            ((RadioButton)Field(demo, "radioButton_TV")).Checked = true;
            Set(demo, "numericUpDown_beta", 0.01m);
            Run(demo, 1);
            Assert.All(form1.imf, v => Assert.True(v > 0 && !double.IsInfinity(v), v.ToString()));
        }

        [Fact]
        public void FbpFollowsTheCountAndTheImage()
        {
            Form309reconfbp demo = Open<Form309reconfbp>(form1.menuItemDFBP);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonReal"); // 変換前の実部は投影そのもの
            Assert.Equal(phantom, form1.imf);
            SetImage(32, (x, y) => Disks(x, y, 32));
            Click(demo, "toolStripGetImage");
            Set(demo, "numericUpDownProjection", 64);
            Click(demo, "buttonProjection");
            Click(demo, "buttonProjection"); // 行より多い投影の画像を、もう一度投影する
            // The projection's width follows the 32-pixel image, and its rows follow the count of
            // 64.
            Assert.Equal(new[] { 32, 64 }, new[] { form1.nx, form1.ny });
            Click(demo, "button1DFFT");
            Set(demo, "numericUpDownProjection", 128);
            Click(demo, "buttonRampFiltering");
            // Raising the count to 128 before filtering changes the row count to 128.
            Assert.Equal(new[] { 32, 128 }, new[] { form1.nx, form1.ny });
            Click(demo, "button1DFFT");
            Click(demo, "toolStripSheppImage");
            Click(demo, "buttonRampFiltering");
            // The Shepp tool brings the image back to 256x256 before filtering.
            Assert.Equal(new[] { 256, 256 }, new[] { form1.nx, form1.ny });
        }

        // 投影数が画像の行数の 4（10）倍を超えていても、開いたデモは表示画像をそのまま投影として取る
        [Theory]
        [InlineData("menuItemDFourierMethod")]
        [InlineData("menuItemDFBP")]
        [InlineData("menuItemDMLEM")]
        [InlineData("menuItemDFan")]
        [InlineData("menuItemDAart")]
        [InlineData("menuItemDMart")]
        [InlineData("menuItemDMsirt")]
        [InlineData("menuItemDOSEM")]
        [InlineData("menuItemDGM")]
        [InlineData("menuItemDSDM")]
        [InlineData("menuItemDCGM")]
        [InlineData("menuItemDMLEML12TV")]
        public void TakesASmallImageAsTheProjection(string item)
        {
            Form demo = OpenDemo(item);
            Assert.Equal(16, ((NumericUpDown)Field(demo, "numericUpDownProjection")).Value);
            // Both the count of 16 and prj being equal to the shown image are read right after
            // opening, before any click.
            Assert.Equal(form1.imf, (double[])Field(demo, "prj"));
        }

        // 2 のべき乗でない数でも、投影（サブセット）を一度ずつ使う
        [Theory]
        [InlineData("menuItemDAart", "numericUpDownProjection")]
        [InlineData("menuItemDMart", "numericUpDownProjection")]
        [InlineData("menuItemDOSEM", "numericUpDownSubset")]
        public void SubsetOrderUsesEachOnce(string item, string count)
        {
            Form demo = Demo(item);
            Set(demo, count, 12);
            // Sorting sub must give exactly 0 to 11, so each index appears once with none missing
            // or repeated, even though 12 is not a power of two.
            Assert.Equal(Enumerable.Range(0, 12), ((int[])Field(demo, "sub")).OrderBy(v => v));
        }

        // 投影を作った後で投影数を 32 に増やし、作り直さずに一回分を手で進める
        [Theory]
        [InlineData("menuItemDMLEM", "buttonProjection buttonRatio")]
        [InlineData("menuItemDAart", "buttonProjection buttonRatio buttonBackproj buttonTimes buttonProjection buttonRatio")]
        [InlineData("menuItemDMart", "buttonProjection buttonRatio buttonBackproj buttonTimes buttonProjection buttonRatio")]
        [InlineData("menuItemDMsirt", "buttonProjection buttonRatio")]
        [InlineData("menuItemDOSEM", "buttonProjection buttonRatio")]
        [InlineData("menuItemDGM", "buttonProjection buttonRatio")]
        [InlineData("menuItemDSDM", "buttonPrimary")]
        [InlineData("menuItemDCGM", "buttonGradient")]
        [InlineData("menuItemDMLEML12TV", "buttonProjection buttonRatio")]
        public void StepsAfterRaisingTheCount(string item, string steps)
        {
            Form demo = Demo(item);
            Click(demo, "buttonMakeProjection");
            Set(demo, "numericUpDownProjection", 32);
            // The test has no assertion; it passes if every step runs without an exception after
            // the count grows past the projections already made.
            foreach (string step in steps.Split(' ')) Click(demo, step);
        }

        // 投影数（32）のまま別の大きさの画像を取り、0〜2π にする：重みによる投影が作成した投影と一致する
        [Theory]
        [InlineData("menuItemDMLEM")]
        [InlineData("menuItemDOSEM")]
        [InlineData("menuItemDMLEML12TV")]
        public void WeightsFollowTheImageAndTheAngles(string item)
        {
            Form demo = Demo(item);
            Set(demo, "numericUpDownProjection", 32);
            SetImage(32, (x, y) => 1);
            Click(demo, "toolStripGetImage");
            // Only OSEM has a subset count, and it is set to 1 here.
            if (demo is Form316reconosem) Set(demo, "numericUpDownSubset", 1);
            ((RadioButton)Field(demo, "radioButton2Pi")).Checked = true;
            Click(demo, "buttonMakeProjection");
            double[] made = form1.imf;
            Click(demo, "buttonProjection");
            // Projecting through the weights must reproduce the made projection to within 1e-9, so
            // the weights follow the 32x32 size and the 0 to 2π angles.
            Assert.True(Rmse(made, form1.imf) < 1e-9, "RMSE " + Rmse(made, form1.imf));
        }

        // 乗算型の方法：投影に雑音を加えてから、そのまま繰り返す
        [Theory]
        [InlineData("menuItemDMLEM")]
        [InlineData("menuItemDMart")]
        [InlineData("menuItemDMsirt")]
        [InlineData("menuItemDOSEM")]
        public void IteratesAfterNoiseOnTheProjections(string item)
        {
            Form demo = Demo(item);
            Click(demo, "buttonMakeProjection");
            AddGaussNoise(demo);
            Run(demo, 1);
            // One run on the noisy projections must not reduce the image to all zeros.
            Assert.True(form1.imf.Max() > 0, "all zero");
        }

        // 自動実行の間は、作業中の配列を変える投影数・画像・一段ずつのボタンが使えず、終われば戻る
        [Theory]
        [InlineData("menuItemDMLEM", "buttonProjection")]
        [InlineData("menuItemDMsirt", "buttonProjection")]
        [InlineData("menuItemDGM", "buttonProjection")]
        [InlineData("menuItemDSDM", "buttonPrimary")]
        [InlineData("menuItemDCGM", "buttonGradient")]
        [InlineData("menuItemDMLEML12TV", "buttonProjection")]
        public void AutoRunHoldsTheControls(string item, string step)
        {
            Form demo = Demo(item);
            Click(demo, "buttonMakeProjection");
            Set(demo, "numericUpDownIteration", 100);
            Button auto = (Button)Field(demo, "buttonAuto");
            BackgroundWorker worker = (BackgroundWorker)Field(demo, "backgroundWorker1");
            // The step button, the tool strip and the projection count are the controls that must
            // be disabled while the run is busy.
            Control[] held = new[] { step, "toolStrip1", "numericUpDownProjection" }.Select(name => (Control)Field(demo, name)).ToArray();
            auto.PerformClick();
            // IsBusy is checked right after the click, which relies on the worker being started
            // inside the click handler.
            Assert.True(worker.IsBusy);
            Assert.All(held, c => Assert.False(c.Enabled, c.Name));
            Pump(() => auto.Enabled && !worker.IsBusy, 120000);
            // Once the button is enabled and the worker is idle, all three controls must be
            // enabled again.
            Assert.All(held, c => Assert.True(c.Enabled, c.Name));
        }
    }
}
