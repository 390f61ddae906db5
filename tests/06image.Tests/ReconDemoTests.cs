using System;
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
            Assert.True(Rmse(phantom, form1.imf) < 0.1, "RMSE " + Rmse(phantom, form1.imf));
        }

        [Fact]
        public void MlemStepByHandEqualsOneIteration()
        {
            Form310reconmlem demo = Open<Form310reconmlem>(form1.menuItemDMLEM);
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonMakeProjection");
            Click(demo, "buttonUniform");
            Run(demo, 1);
            double[] auto = form1.imf;
            Click(demo, "buttonUniform");
            foreach (string step in new[] { "buttonProjection", "buttonRatio", "buttonBackproj", "buttonTimes" }) Click(demo, step);
            Assert.Equal(auto, form1.imf);
            Run(demo, 9);
            Assert.True(Rmse(phantom, form1.imf) < 0.35, "RMSE " + Rmse(phantom, form1.imf));
            Assert.Equal(phantom.Average(), form1.imf.Average(), 3);
        }

        [Fact]
        public void FanBeamWeightedBackprojection()
        {
            Form311reconfan demo = Open<Form311reconfan>(form1.menuItemDFan);
            double[] phantom = (double[])form1.imf.Clone();
            foreach (string step in new[] { "buttonProjection", "buttonCorrectProjection", "buttonFiltering", "buttonWBP" }) Click(demo, step);
            int[] inside = Enumerable.Range(0, 256 * 256).Where(i => Math.Pow(i % 256 - 128, 2) + Math.Pow(i / 256 - 128, 2) < 120 * 120).ToArray();
            double rmse = Rmse(inside.Select(i => phantom[i]).ToArray(), inside.Select(i => form1.imf[i]).ToArray());
            Assert.True(rmse < 0.1, "RMSE " + rmse);
        }

        // 作成（と初期画像）→ first 回実行 → between → さらに more 回実行：RMSE が下がる
        double Runs(Form demo, string initial, int first, int more, Action between = null)
        {
            double[] phantom = (double[])form1.imf.Clone();
            Click(demo, "buttonMakeProjection");
            if (initial != null) Click(demo, initial);
            Run(demo, first);
            double r1 = Rmse(phantom, form1.imf);
            between?.Invoke();
            Run(demo, more);
            Assert.True(Rmse(phantom, form1.imf) < r1, r1 + " -> " + Rmse(phantom, form1.imf));
            return r1;
        }

        // 2 回目以降は押しても何も変えず、Form1 の状態表示に「1回目のみ有効」と出る
        Action OnlyFirstTime(Form demo, string button)
        {
            return () =>
            {
                double[] shown = form1.imf;
                Click(demo, button);
                Assert.Equal("1回目のみ有効", form1.toolStripStatusLabel1.Text);
                Assert.Same(shown, form1.imf);
            };
        }

        [Fact]
        public void AdditiveArtOnePassThenMore()
        {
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
            Set(demo, "numericUpDownWeight", 0.005m);
            Runs(demo, "buttonUniform", 1, 1, OnlyFirstTime(demo, "buttonProjection"));
        }

        [Fact]
        public void SteepestDescent()
        {
            Form318reconsdm demo = Open<Form318reconsdm>(form1.menuItemDSDM);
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
            Run(demo, 10);
            Assert.True(Rmse(phantom, form1.imf) < 0.35, "RMSE " + Rmse(phantom, form1.imf));
            ((RadioButton)Field(demo, "radioButton_TV")).Checked = true;
            Set(demo, "numericUpDown_beta", 0.01m);
            Run(demo, 1);
            Assert.All(form1.imf, v => Assert.True(v > 0 && !double.IsInfinity(v), v.ToString()));
        }
    }
}
