/*
 * Adds synthetic noise in place to the image array form1.imf, which holds nx*ny doubles indexed as
 * y*nx+x, then closes itself after any OK button. When the form is shown it scans the image for
 * its minimum, maximum, sum and mean absolute value, and these set the defaults and the scale of
 * each noise type. Each tab applies one kind: additive Gaussian or uniform noise sized in dB
 * against the mean absolute value, salt-and-pepper values at random pixels, Poisson counts for
 * emission data, or Poisson counts passed through exp and log for transmission data. All
 * randomness comes from ran1, whose seed is shared with form1.idum so a fixed pattern can be
 * replayed; gasdev and poidev both draw from it.
 */
namespace _06image
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form390addnoise : Form
    {
        public Form1 form1;
        private IContainer components;
        /// <summary>
        /// Generator state: a value of zero or below makes the next ran1 call reseed from its
        /// magnitude, and a positive value means the sequence is running.
        /// </summary>
        private int idum = -999;
        /// <summary>
        /// Constants of the congruential step in ran1. IA*IQ+IR equals IM, which lets the step
        /// compute IA*idum modulo IM without overflowing int.
        /// </summary>
        private int IA = 0x41a7;
        private int IM = 0x7fffffff;
        private double AM = 4.656612875245797E-10;
        private int IQ = 0x1f31d;
        private int IR = 0xb14;
        private int NTAB = 0x20;
        /// <summary>
        /// Bucket width for the shuffle table: with iy below 2^31, iy/NDIV always falls in 0..31,
        /// the range of iv.
        /// </summary>
        private int NDIV = 0x4000000;
        /// <summary>
        /// Upper bound on ran1's output, so callers can rely on a result strictly below 1.0.
        /// </summary>
        private double RNMX = 0.99999988;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        /// <summary>
        /// Shuffle table and the last value drawn from it; ran1 fills both on reseed.
        /// </summary>
        private int[] iv = new int[0x20];
        private int iy;
        /// <summary>
        /// gasdev produces deviates in pairs; iset is 1 while gset holds the unused second one.
        /// </summary>
        private int iset;
        private double gset;
        private double sq;
        private double alxm;
        private double g;
        /// <summary>
        /// Cache for poidev: oldm is the last mean seen, and sq, alxm and g are the terms derived
        /// from it. Starting at -1 forces the first call to compute them.
        /// </summary>
        private double oldm = -1.0;
        private int nx;
        private int ny;
        private double sum;
        private double ave;
        /// <summary>
        /// Sum of absolute pixel values and its mean; aave is the 0 dB reference for the Gaussian
        /// amplitude.
        /// </summary>
        private double asum;
        private double aave;
        private double max;
        private double min;
        private double smax;
        private double smin;
        /// <summary>
        /// Range for uniform noise (umax, umin) and for salt-and-pepper values (smax, smin), kept
        /// in step with their NumericUpDown controls.
        /// </summary>
        private double umax;
        private double umin;
        private TabControl tabControlNoise;
        private TabPage tabPageGauss;
        private Button buttonOKGauss;
        private Button buttonCancelGauss;
        private TabPage tabPageSaltPepper;
        private Button buttonOKSaltPepper;
        private Button buttonCancelSaltPepper;
        private CheckBox checkBoxPoissonT;
        private TextBox textBoxPoissonT;
        private NumericUpDown numericUpDownPoissonT;
        private TabPage tabPagePoissonT;
        private Button buttonOKPoissonT;
        private Button buttonCancelPoissonT;
        private CheckBox checkBoxGUniform;
        private CheckBox checkBoxGUMiniMax;
        private TabPage tabPagePoissonE;
        private TextBox textBoxPoissonE;
        private CheckBox checkBoxPoissonE;
        private NumericUpDown numericUpDownPoissonE;
        private Button buttonOKPoissonE;
        private Button buttonCancelPoissonE;
        private NumericUpDown numericUpDownSaltPepper;
        private NumericUpDown numericUpDownGauss;
        private NumericUpDown numericUpDownPoissonTMax;
        private NumericUpDown numericUpDownSMin;
        private NumericUpDown numericUpDownSMax;
        private CheckBox checkBoxSMiniMax;
        private NumericUpDown numericUpDownGUMin;
        private NumericUpDown numericUpDownGUMax;
        private TabPage tabPageSetting;
        private NumericUpDown numericUpDownNPNum;
        private Label label5;
        private CheckBox checkBoxNPat;

        public Form390addnoise()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared by every Cancel button. Close leaves the image untouched, and the Dispose
        /// override then returns focus to form1.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            base.Dispose();
        }

        private void buttonOKGauss_Click(object sender, EventArgs e)
        {
            double amp;
            double db;
            int i;
            if (!this.checkBoxGUniform.Checked)
            {
                // The dB value is an attenuation below aave: amp = aave*10^(-db/20). For example,
                // aave 100 and 20 dB give a standard deviation of 10 for the added Gaussian noise.
                db = decimal.ToDouble(this.numericUpDownGauss.Value);
                amp = this.aave * Math.Pow(10.0, -db / 20.0);
                i = 0;
                while (i < (this.nx * this.ny))
                {
                    this.form1.imf[i] += amp * this.gasdev();
                    i++;
                }
            }
            else
            {
                for (i = 0; i < (this.nx * this.ny); i++)
                {
                    // Uniform noise is drawn in [umin, umax) and added to every pixel.
                    this.form1.imf[i] += ((this.umax - this.umin) * this.ran1()) + this.umin;
                }
            }
            this.Close();
            base.Dispose();
        }

        private void buttonOKPoissonE_Click(object sender, EventArgs e)
        {
            double scale = 1.0;
            // Without the checkbox the pixel values are used directly as Poisson means. With it
            // they are scaled so their total equals the requested count; for example, a sum of
            // 5000 with 10000 requested gives scale 2.
            if (this.checkBoxPoissonE.Checked)
            {
                scale = decimal.ToDouble(this.numericUpDownPoissonE.Value) / this.sum;
            }
            for (int i = 0; i < (this.nx * this.ny); i++)
            {
                // Negative means are clamped to zero first; poidev(0) returns 0, because the first
                // product of uniforms is already below exp(0).
                if (this.form1.imf[i] < 0.0)
                {
                    this.form1.imf[i] = 0.0;
                }
                this.form1.imf[i] = this.poidev(this.form1.imf[i] * scale);
            }
            this.Close();
            base.Dispose();
        }

        private void buttonOKPoissonT_Click(object sender, EventArgs e)
        {
            double xm;
            double cnt;
            double scale = 1.0;
            // Initial intensity i0: each pixel is treated as a line integral, attenuated to a mean
            // count i0*exp(-p), then turned back into ln(i0/count).
            double i0 = decimal.ToDouble(this.numericUpDownPoissonT.Value);
            if (this.checkBoxPoissonT.Checked)
            {
                // Optional rescale so the image maximum becomes the value entered in the max
                // control before the exponential is taken.
                scale = decimal.ToDouble(this.numericUpDownPoissonTMax.Value) / this.max;
            }
            for (int i = 0; i < (this.nx * this.ny); i++)
            {
                xm = i0 * Math.Exp(-this.form1.imf[i] * scale);
                cnt = this.poidev(xm);
                // A zero count would make i0/cnt infinite, so counts are floored at 1, which caps
                // the output at ln(i0).
                if (cnt < 1.0)
                {
                    cnt = 1.0;
                }
                this.form1.imf[i] = Math.Log(i0 / cnt);
            }
            this.Close();
            base.Dispose();
        }

        private void buttonOKSaltPepper_Click(object sender, EventArgs e)
        {
            int px;
            double range = this.smax - this.smin;
            // The count is a number of draws, not of distinct pixels; the same pixel can be hit
            // more than once, and the last write wins.
            for (int i = 0; i < ((int)this.numericUpDownSaltPepper.Value); i++)
            {
                // ran1 is below 1.0, so px stays in 0..nx-1 and py in 0..ny-1.
                px = (int)(this.nx * this.ran1());
                int py = (int)(this.ny * this.ran1());
                this.form1.imf[(py * this.nx) + px] = (range * this.ran1()) + this.smin;
            }
            this.Close();
            base.Dispose();
        }

        private void checkBoxGUMinimax_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownGUMax.Enabled = this.checkBoxGUMiniMax.Checked;
            this.numericUpDownGUMin.Enabled = this.checkBoxGUMiniMax.Checked;
            this.numericUpDownGauss.Enabled = !this.checkBoxGUMiniMax.Checked;
            // Unchecking resets the uniform range to the image's own min and max. The opposite
            // limits are moved first so that the new Values fall inside them.
            if (!this.checkBoxGUMiniMax.Checked)
            {
                this.umax = this.max;
                this.umin = this.min;
                this.numericUpDownGUMin.Maximum = (decimal)this.max;
                this.numericUpDownGUMax.Minimum = (decimal)this.min;
                this.numericUpDownGUMax.Value = (decimal)this.max;
                this.numericUpDownGUMin.Value = (decimal)this.min;
            }
        }

        private void checkBoxGUniform_CheckedChanged(object sender, EventArgs e)
        {
            // The min/max checkbox only matters in uniform mode. The dB box is disabled only while
            // both boxes are checked, because the explicit range then replaces it.
            this.checkBoxGUMiniMax.Enabled = this.checkBoxGUniform.Checked;
            if (this.checkBoxGUMiniMax.Checked)
            {
                this.numericUpDownGUMax.Enabled = this.checkBoxGUniform.Checked;
                this.numericUpDownGUMin.Enabled = this.checkBoxGUniform.Checked;
            }
            if (this.checkBoxGUniform.Checked && this.checkBoxGUMiniMax.Checked)
            {
                this.numericUpDownGauss.Enabled = false;
            }
            else
            {
                this.numericUpDownGauss.Enabled = true;
            }
        }

        private void checkBoxNPat_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the fixed-pattern choice on form1 and reseeds the generator right away.
            this.form1.noise_fixed = this.checkBoxNPat.Checked;
            this.set_noisepattern();
        }

        private void checkBoxPoissonE_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxPoissonE.Enabled = this.checkBoxPoissonE.Checked;
            this.numericUpDownPoissonE.Enabled = this.checkBoxPoissonE.Checked;
        }

        private void checkBoxPoissonT_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxPoissonT.Enabled = this.checkBoxPoissonT.Checked;
            this.numericUpDownPoissonTMax.Enabled = this.checkBoxPoissonT.Checked;
        }

        private void checkBoxSMiniMax_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownSMax.Enabled = this.checkBoxSMiniMax.Checked;
            this.numericUpDownSMin.Enabled = this.checkBoxSMiniMax.Checked;
            if (!this.checkBoxSMiniMax.Checked)
            {
                this.smax = this.max;
                this.smin = this.min;
                this.numericUpDownSMin.Maximum = (decimal)this.max;
                this.numericUpDownSMax.Minimum = (decimal)this.min;
                this.numericUpDownSMax.Value = (decimal)this.max;
                this.numericUpDownSMin.Value = (decimal)this.min;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after every close path, so focus goes back to form1.
            this.form1.Activate();
        }

        /// <summary>
        /// Approximates the natural log of the gamma function for positive xx with a fixed series.
        /// poidev calls it with n+1 to get ln(n!).
        /// </summary>
        private double gammln(double xx)
        {
            double x = xx;
            double y = x;
            double tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double ser = 1.000000000190015;
            for (int i = 0; i <= 5; i++)
            {
                ser += new double[] { 
                    76.180091729471460, -86.505320329416780, 24.014098240830910, -1.2317395724501550, 0.0012086509738661790, -5.3952393849530008E-06
                 }[i] / (y = y + 1.0);
            }
            return (-tmp + Math.Log((2.5066282746310007 * ser) / x));
        }

        /// <summary>
        /// Polar method: a random point is drawn in the unit disk, rejecting the edge and the
        /// origin, and its radius gives two independent standard normal deviates. One is returned
        /// and the other is cached for the next call.
        /// </summary>
        private double gasdev()
        {
            double fac;
            if (this.iset == 0)
            {
                double rsq;
                double v1;
                double v2;
                do
                {
                    v1 = (2.0 * this.ran1()) - 1.0;
                    v2 = (2.0 * this.ran1()) - 1.0;
                    rsq = (v1 * v1) + (v2 * v2);
                }
                while ((rsq >= 1.0) || (rsq == 0.0));
                fac = Math.Sqrt((-2.0 * Math.Log(rsq)) / rsq);
                this.gset = v1 * fac;
                this.iset = 1;
                return (v2 * fac);
            }
            this.iset = 0;
            return this.gset;
        }

        /// <summary>
        /// Runs once on display: it takes the image size and statistics from form1, then fills the
        /// controls. Assigning those values raises their ValueChanged handlers, which sync umax,
        /// umin, smax and smin.
        /// </summary>
        private void Form390addnoise_Shown(object sender, EventArgs e)
        {
            this.nx = this.form1.nx;
            this.ny = this.form1.ny;
            // A pixel that sets a new max cannot also be below the min, so the else-if misses no
            // minimum.
            this.sum = this.max = this.min = this.form1.imf[0];
            this.asum = Math.Abs(this.form1.imf[0]);
            for (int i = 1; i < (this.nx * this.ny); i++)
            {
                if (this.max < this.form1.imf[i])
                {
                    this.max = this.form1.imf[i];
                }
                else if (this.min > this.form1.imf[i])
                {
                    this.min = this.form1.imf[i];
                }
                this.sum += this.form1.imf[i];
                this.asum += Math.Abs(this.form1.imf[i]);
            }
            this.ave = this.sum / (this.nx * this.ny);
            this.aave = this.asum / (this.nx * this.ny);
            this.umax = this.smax = this.max;
            this.umin = this.smin = this.min;
            // The checkbox is assigned first and set_noisepattern is called explicitly, because
            // CheckedChanged does not fire when the stored value matches the current state.
            this.checkBoxNPat.Checked = this.form1.noise_fixed;
            this.set_noisepattern();
            // Derives the default uniform range from the default dB value.
            this.numericUpDownGauss_ValueChanged(sender, e);
            this.numericUpDownSMax.Value = (decimal)this.max;
            this.numericUpDownSMin.Value = (decimal)this.min;
            this.numericUpDownSMax.Minimum = (decimal)this.min;
            this.numericUpDownSMin.Maximum = (decimal)this.max;
            this.textBoxPoissonT.Text = this.max.ToString();
            this.numericUpDownPoissonTMax.Value = (decimal)this.max;
            this.textBoxPoissonE.Text = this.sum.ToString();
            this.tabControlNoise.SelectTab(this.tabPageGauss);
        }

        /// <summary>
        /// Designer layout. It creates the tabs and controls, wires every handler, and starts the
        /// range boxes and the Poisson override boxes disabled until their checkboxes enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPoissonE = new TextBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.textBoxPoissonT = new TextBox();
            this.numericUpDownPoissonTMax = new NumericUpDown();
            this.checkBoxPoissonT = new CheckBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.numericUpDownPoissonT = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDownPoissonE = new NumericUpDown();
            this.checkBoxPoissonE = new CheckBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.numericUpDownSaltPepper = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownGauss = new NumericUpDown();
            this.label1 = new Label();
            this.tabControlNoise = new TabControl();
            this.tabPageSetting = new TabPage();
            this.groupBox5 = new GroupBox();
            this.numericUpDownNPNum = new NumericUpDown();
            this.label5 = new Label();
            this.checkBoxNPat = new CheckBox();
            this.tabPageGauss = new TabPage();
            this.groupBox1 = new GroupBox();
            this.buttonOKGauss = new Button();
            this.buttonCancelGauss = new Button();
            this.tabPageSaltPepper = new TabPage();
            this.groupBox2 = new GroupBox();
            this.numericUpDownSMin = new NumericUpDown();
            this.numericUpDownSMax = new NumericUpDown();
            this.label13 = new Label();
            this.label8 = new Label();
            this.checkBoxSMiniMax = new CheckBox();
            this.buttonOKSaltPepper = new Button();
            this.buttonCancelSaltPepper = new Button();
            this.tabPagePoissonT = new TabPage();
            this.groupBox3 = new GroupBox();
            this.buttonOKPoissonT = new Button();
            this.buttonCancelPoissonT = new Button();
            this.tabPagePoissonE = new TabPage();
            this.groupBox4 = new GroupBox();
            this.buttonOKPoissonE = new Button();
            this.buttonCancelPoissonE = new Button();
            this.checkBoxGUniform = new CheckBox();
            this.checkBoxGUMiniMax = new CheckBox();
            this.numericUpDownGUMin = new NumericUpDown();
            this.numericUpDownGUMax = new NumericUpDown();
            this.label14 = new Label();
            this.label15 = new Label();
            this.numericUpDownPoissonTMax.BeginInit();
            this.numericUpDownPoissonT.BeginInit();
            this.numericUpDownPoissonE.BeginInit();
            this.numericUpDownSaltPepper.BeginInit();
            this.numericUpDownGauss.BeginInit();
            this.tabControlNoise.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.numericUpDownNPNum.BeginInit();
            this.tabPageGauss.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageSaltPepper.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.numericUpDownSMin.BeginInit();
            this.numericUpDownSMax.BeginInit();
            this.tabPagePoissonT.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPagePoissonE.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.numericUpDownGUMin.BeginInit();
            this.numericUpDownGUMax.BeginInit();
            base.SuspendLayout();
            this.textBoxPoissonE.Enabled = false;
            this.textBoxPoissonE.Location = new Point(0x91, 0x34);
            this.textBoxPoissonE.Name = "textBoxPoissonE";
            this.textBoxPoissonE.Size = new Size(120, 0x13);
            this.textBoxPoissonE.TabIndex = 2;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x23, 0x4f);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x5e, 12);
            this.label12.TabIndex = 0x17;
            this.label12.Text = "指定全カウント数：";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x23, 0x37);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x68, 12);
            this.label11.TabIndex = 0x16;
            this.label11.Text = "現在の全カウント数：";
            this.textBoxPoissonT.Enabled = false;
            this.textBoxPoissonT.Location = new Point(0x86, 0x52);
            this.textBoxPoissonT.Name = "textBoxPoissonT";
            this.textBoxPoissonT.Size = new Size(120, 0x13);
            this.textBoxPoissonT.TabIndex = 3;
            this.numericUpDownPoissonTMax.DecimalPlaces = 4;
            this.numericUpDownPoissonTMax.Enabled = false;
            int[] bits = new int[4];
            bits[0] = 0x540be400;
            bits[1] = 2;
            this.numericUpDownPoissonTMax.Maximum = new decimal(bits);
            this.numericUpDownPoissonTMax.Location = new Point(0x86, 0x6b);
            this.numericUpDownPoissonTMax.Name = "numericUpDownPoissonTMax";
            this.numericUpDownPoissonTMax.Size = new Size(120, 0x13);
            this.numericUpDownPoissonTMax.TabIndex = 4;
            this.numericUpDownPoissonTMax.Value = 1M;
            this.checkBoxPoissonT.AutoSize = true;
            this.checkBoxPoissonT.Location = new Point(0x11, 0x37);
            this.checkBoxPoissonT.Name = "checkBoxPoissonT";
            this.checkBoxPoissonT.Size = new Size(0xe8, 0x10);
            this.checkBoxPoissonT.TabIndex = 2;
            this.checkBoxPoissonT.Text = "最大値を調整する（線減弱係数×最大長）";
            this.checkBoxPoissonT.UseVisualStyleBackColor = true;
            this.checkBoxPoissonT.CheckedChanged += new EventHandler(this.checkBoxPoissonT_CheckedChanged);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x23, 0x6d);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x5d, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "変換後の最大値：";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x23, 0x55);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x51, 12);
            this.label9.TabIndex = 0x13;
            this.label9.Text = "現在の最大値：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xa6, 0x19);
            this.label7.Name = "label7";
            this.label7.Size = new Size(40, 12);
            this.label7.TabIndex = 0x11;
            this.label7.Text = "カウント";
            this.numericUpDownPoissonT.Location = new Point(80, 0x17);
            int[] numArray2 = new int[4];
            numArray2[0] = 0x540be400;
            numArray2[1] = 2;
            this.numericUpDownPoissonT.Maximum = new decimal(numArray2);
            int[] numArray3 = new int[4];
            numArray3[0] = 1;
            this.numericUpDownPoissonT.Minimum = new decimal(numArray3);
            this.numericUpDownPoissonT.Name = "numericUpDownPoissonT";
            this.numericUpDownPoissonT.Size = new Size(80, 0x13);
            this.numericUpDownPoissonT.TabIndex = 1;
            int[] numArray4 = new int[4];
            numArray4[0] = 0x3e8;
            this.numericUpDownPoissonT.Value = new decimal(numArray4);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 0x19);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3b, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "初期強度：";
            this.numericUpDownPoissonE.Enabled = false;
            this.numericUpDownPoissonE.Location = new Point(0x91, 0x4d);
            int[] numArray5 = new int[4];
            numArray5[0] = 0x540be400;
            numArray5[1] = 2;
            this.numericUpDownPoissonE.Maximum = new decimal(numArray5);
            int[] numArray6 = new int[4];
            numArray6[0] = 1;
            this.numericUpDownPoissonE.Minimum = new decimal(numArray6);
            this.numericUpDownPoissonE.Name = "numericUpDownPoissonE";
            this.numericUpDownPoissonE.Size = new Size(120, 0x13);
            this.numericUpDownPoissonE.TabIndex = 3;
            int[] numArray7 = new int[4];
            numArray7[0] = 0x989680;
            this.numericUpDownPoissonE.Value = new decimal(numArray7);
            this.checkBoxPoissonE.AutoSize = true;
            this.checkBoxPoissonE.Location = new Point(0x11, 0x19);
            this.checkBoxPoissonE.Name = "checkBoxPoissonE";
            this.checkBoxPoissonE.Size = new Size(0x87, 0x10);
            this.checkBoxPoissonE.TabIndex = 1;
            this.checkBoxPoissonE.Text = "全カウント数を指定する";
            this.checkBoxPoissonE.UseVisualStyleBackColor = true;
            this.checkBoxPoissonE.CheckedChanged += new EventHandler(this.checkBoxPoissonE_CheckedChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xa6, 0x19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x11, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "個";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xa6, 0x19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x13, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "dB";
            this.numericUpDownSaltPepper.Location = new Point(80, 0x17);
            int[] numArray8 = new int[4];
            numArray8[0] = 0x540be400;
            numArray8[1] = 2;
            this.numericUpDownSaltPepper.Maximum = new decimal(numArray8);
            int[] numArray9 = new int[4];
            numArray9[0] = 1;
            this.numericUpDownSaltPepper.Minimum = new decimal(numArray9);
            this.numericUpDownSaltPepper.Name = "numericUpDownSaltPepper";
            this.numericUpDownSaltPepper.Size = new Size(80, 0x13);
            this.numericUpDownSaltPepper.TabIndex = 1;
            int[] numArray10 = new int[4];
            numArray10[0] = 0x3e8;
            this.numericUpDownSaltPepper.Value = new decimal(numArray10);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 0x19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3b, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "雑音個数：";
            this.numericUpDownGauss.DecimalPlaces = 6;
            this.numericUpDownGauss.Location = new Point(80, 0x17);
            int[] numArray11 = new int[4];
            numArray11[0] = 0x3b9aca00;
            this.numericUpDownGauss.Maximum = new decimal(numArray11);
            int[] numArray12 = new int[4];
            numArray12[0] = 0x3b9aca00;
            numArray12[3] = -2147483648;
            this.numericUpDownGauss.Minimum = new decimal(numArray12);
            this.numericUpDownGauss.Name = "numericUpDownGauss";
            this.numericUpDownGauss.Size = new Size(80, 0x13);
            this.numericUpDownGauss.TabIndex = 2;
            int[] numArray13 = new int[4];
            numArray13[0] = 10;
            this.numericUpDownGauss.Value = new decimal(numArray13);
            this.numericUpDownGauss.ValueChanged += new EventHandler(this.numericUpDownGauss_ValueChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "雑音強度：";
            this.tabControlNoise.Controls.Add(this.tabPageSetting);
            this.tabControlNoise.Controls.Add(this.tabPageGauss);
            this.tabControlNoise.Controls.Add(this.tabPageSaltPepper);
            this.tabControlNoise.Controls.Add(this.tabPagePoissonT);
            this.tabControlNoise.Controls.Add(this.tabPagePoissonE);
            this.tabControlNoise.Location = new Point(0, 0);
            this.tabControlNoise.Name = "tabControlNoise";
            this.tabControlNoise.SelectedIndex = 0;
            this.tabControlNoise.Size = new Size(0x145, 0xe1);
            this.tabControlNoise.TabIndex = 12;
            this.tabPageSetting.Controls.Add(this.groupBox5);
            this.tabPageSetting.Location = new Point(4, 0x16);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Size = new Size(0x13d, 0xc7);
            this.tabPageSetting.TabIndex = 4;
            this.tabPageSetting.Text = "設定";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            this.groupBox5.Controls.Add(this.numericUpDownNPNum);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.checkBoxNPat);
            this.groupBox5.Location = new Point(10, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(300, 150);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ノイズパターンの初期設定";
            this.numericUpDownNPNum.Location = new Point(0x80, 0x34);
            int[] numArray14 = new int[4];
            numArray14[0] = 0x989680;
            this.numericUpDownNPNum.Maximum = new decimal(numArray14);
            int[] numArray15 = new int[4];
            numArray15[0] = 1;
            this.numericUpDownNPNum.Minimum = new decimal(numArray15);
            this.numericUpDownNPNum.Name = "numericUpDownNPNum";
            this.numericUpDownNPNum.Size = new Size(120, 0x13);
            this.numericUpDownNPNum.TabIndex = 2;
            int[] numArray16 = new int[4];
            numArray16[0] = 1;
            this.numericUpDownNPNum.Value = new decimal(numArray16);
            this.numericUpDownNPNum.ValueChanged += new EventHandler(this.numericUpDownNPNum_ValueChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(13, 0x36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x6d, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "ノイズパターンの数値：";
            this.checkBoxNPat.AutoSize = true;
            this.checkBoxNPat.Location = new Point(15, 0x19);
            this.checkBoxNPat.Name = "checkBoxNPat";
            this.checkBoxNPat.Size = new Size(0x98, 0x10);
            this.checkBoxNPat.TabIndex = 0;
            this.checkBoxNPat.Text = "ノイズパターンを固定化する";
            this.checkBoxNPat.UseVisualStyleBackColor = true;
            this.checkBoxNPat.CheckedChanged += new EventHandler(this.checkBoxNPat_CheckedChanged);
            this.tabPageGauss.Controls.Add(this.groupBox1);
            this.tabPageGauss.Controls.Add(this.buttonOKGauss);
            this.tabPageGauss.Controls.Add(this.buttonCancelGauss);
            this.tabPageGauss.Location = new Point(4, 0x16);
            this.tabPageGauss.Name = "tabPageGauss";
            this.tabPageGauss.Padding = new Padding(3);
            this.tabPageGauss.Size = new Size(0x13d, 0xc7);
            this.tabPageGauss.TabIndex = 0;
            this.tabPageGauss.Text = "ガウス型";
            this.tabPageGauss.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.numericUpDownGUMin);
            this.groupBox1.Controls.Add(this.numericUpDownGUMax);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.checkBoxGUMiniMax);
            this.groupBox1.Controls.Add(this.checkBoxGUniform);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownGauss);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 150);
            this.groupBox1.TabIndex = 0x11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ガウス型雑音";
            this.buttonOKGauss.Location = new Point(0x91, 170);
            this.buttonOKGauss.Name = "buttonOKGauss";
            this.buttonOKGauss.Size = new Size(0x4b, 0x17);
            this.buttonOKGauss.TabIndex = 15;
            this.buttonOKGauss.Text = "OK";
            this.buttonOKGauss.UseVisualStyleBackColor = true;
            this.buttonOKGauss.Click += new EventHandler(this.buttonOKGauss_Click);
            this.buttonCancelGauss.Location = new Point(0xe2, 170);
            this.buttonCancelGauss.Name = "buttonCancelGauss";
            this.buttonCancelGauss.Size = new Size(0x4b, 0x17);
            this.buttonCancelGauss.TabIndex = 0x10;
            this.buttonCancelGauss.Text = "キャンセル";
            this.buttonCancelGauss.UseVisualStyleBackColor = true;
            this.buttonCancelGauss.Click += new EventHandler(this.buttonCancel_Click);
            this.tabPageSaltPepper.Controls.Add(this.groupBox2);
            this.tabPageSaltPepper.Controls.Add(this.buttonOKSaltPepper);
            this.tabPageSaltPepper.Controls.Add(this.buttonCancelSaltPepper);
            this.tabPageSaltPepper.Location = new Point(4, 0x16);
            this.tabPageSaltPepper.Name = "tabPageSaltPepper";
            this.tabPageSaltPepper.Padding = new Padding(3);
            this.tabPageSaltPepper.Size = new Size(0x13d, 0xc7);
            this.tabPageSaltPepper.TabIndex = 1;
            this.tabPageSaltPepper.Text = "ごま塩";
            this.tabPageSaltPepper.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.numericUpDownSMin);
            this.groupBox2.Controls.Add(this.numericUpDownSMax);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.checkBoxSMiniMax);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numericUpDownSaltPepper);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new Point(10, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(300, 150);
            this.groupBox2.TabIndex = 0x11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ごま塩雑音";
            this.numericUpDownSMin.DecimalPlaces = 6;
            this.numericUpDownSMin.Enabled = false;
            this.numericUpDownSMin.Location = new Point(0x53, 0x6b);
            int[] numArray17 = new int[4];
            numArray17[0] = 0x3b9aca00;
            numArray17[3] = -2147483648;
            this.numericUpDownSMin.Minimum = new decimal(numArray17);
            this.numericUpDownSMin.Name = "numericUpDownSMin";
            this.numericUpDownSMin.Size = new Size(120, 0x13);
            this.numericUpDownSMin.TabIndex = 0x12;
            this.numericUpDownSMin.ValueChanged += new EventHandler(this.numericUpDownSMin_ValueChanged);
            this.numericUpDownSMax.DecimalPlaces = 6;
            this.numericUpDownSMax.Enabled = false;
            this.numericUpDownSMax.Location = new Point(0x53, 0x52);
            int[] numArray18 = new int[4];
            numArray18[0] = 0x3b9aca00;
            this.numericUpDownSMax.Maximum = new decimal(numArray18);
            this.numericUpDownSMax.Name = "numericUpDownSMax";
            this.numericUpDownSMax.Size = new Size(120, 0x13);
            this.numericUpDownSMax.TabIndex = 0x12;
            this.numericUpDownSMax.ValueChanged += new EventHandler(this.numericUpDownSMax_ValueChanged);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x1e, 0x6d);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x2f, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "最小値：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x1e, 0x55);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x2f, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "最大値：";
            this.checkBoxSMiniMax.AutoSize = true;
            this.checkBoxSMiniMax.Location = new Point(0x11, 0x37);
            this.checkBoxSMiniMax.Name = "checkBoxSMiniMax";
            this.checkBoxSMiniMax.Size = new Size(0xc1, 0x10);
            this.checkBoxSMiniMax.TabIndex = 10;
            this.checkBoxSMiniMax.Text = "ノイズの最大値と最小値を指定する";
            this.checkBoxSMiniMax.UseVisualStyleBackColor = true;
            this.checkBoxSMiniMax.CheckedChanged += new EventHandler(this.checkBoxSMiniMax_CheckedChanged);
            this.buttonOKSaltPepper.Location = new Point(0x91, 170);
            this.buttonOKSaltPepper.Name = "buttonOKSaltPepper";
            this.buttonOKSaltPepper.Size = new Size(0x4b, 0x17);
            this.buttonOKSaltPepper.TabIndex = 15;
            this.buttonOKSaltPepper.Text = "OK";
            this.buttonOKSaltPepper.UseVisualStyleBackColor = true;
            this.buttonOKSaltPepper.Click += new EventHandler(this.buttonOKSaltPepper_Click);
            this.buttonCancelSaltPepper.Location = new Point(0xe2, 170);
            this.buttonCancelSaltPepper.Name = "buttonCancelSaltPepper";
            this.buttonCancelSaltPepper.Size = new Size(0x4b, 0x17);
            this.buttonCancelSaltPepper.TabIndex = 0x10;
            this.buttonCancelSaltPepper.Text = "キャンセル";
            this.buttonCancelSaltPepper.UseVisualStyleBackColor = true;
            this.buttonCancelSaltPepper.Click += new EventHandler(this.buttonCancel_Click);
            this.tabPagePoissonT.Controls.Add(this.groupBox3);
            this.tabPagePoissonT.Controls.Add(this.buttonOKPoissonT);
            this.tabPagePoissonT.Controls.Add(this.buttonCancelPoissonT);
            this.tabPagePoissonT.Location = new Point(4, 0x16);
            this.tabPagePoissonT.Name = "tabPagePoissonT";
            this.tabPagePoissonT.Size = new Size(0x13d, 0xc7);
            this.tabPagePoissonT.TabIndex = 2;
            this.tabPagePoissonT.Text = "統計（透過型）";
            this.tabPagePoissonT.UseVisualStyleBackColor = true;
            this.groupBox3.Controls.Add(this.numericUpDownPoissonTMax);
            this.groupBox3.Controls.Add(this.textBoxPoissonT);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.checkBoxPoissonT);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.numericUpDownPoissonT);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(300, 150);
            this.groupBox3.TabIndex = 0x15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "統計（ポワソン）雑音\u3000（透過型CT用）";
            this.buttonOKPoissonT.Location = new Point(0x91, 170);
            this.buttonOKPoissonT.Name = "buttonOKPoissonT";
            this.buttonOKPoissonT.Size = new Size(0x4b, 0x17);
            this.buttonOKPoissonT.TabIndex = 13;
            this.buttonOKPoissonT.Text = "OK";
            this.buttonOKPoissonT.UseVisualStyleBackColor = true;
            this.buttonOKPoissonT.Click += new EventHandler(this.buttonOKPoissonT_Click);
            this.buttonCancelPoissonT.Location = new Point(0xe2, 170);
            this.buttonCancelPoissonT.Name = "buttonCancelPoissonT";
            this.buttonCancelPoissonT.Size = new Size(0x4b, 0x17);
            this.buttonCancelPoissonT.TabIndex = 14;
            this.buttonCancelPoissonT.Text = "キャンセル";
            this.buttonCancelPoissonT.UseVisualStyleBackColor = true;
            this.buttonCancelPoissonT.Click += new EventHandler(this.buttonCancel_Click);
            this.tabPagePoissonE.Controls.Add(this.groupBox4);
            this.tabPagePoissonE.Controls.Add(this.buttonOKPoissonE);
            this.tabPagePoissonE.Controls.Add(this.buttonCancelPoissonE);
            this.tabPagePoissonE.Location = new Point(4, 0x16);
            this.tabPagePoissonE.Name = "tabPagePoissonE";
            this.tabPagePoissonE.Size = new Size(0x13d, 0xc7);
            this.tabPagePoissonE.TabIndex = 3;
            this.tabPagePoissonE.Text = "統計（放射型）";
            this.tabPagePoissonE.UseVisualStyleBackColor = true;
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.textBoxPoissonE);
            this.groupBox4.Controls.Add(this.checkBoxPoissonE);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.numericUpDownPoissonE);
            this.groupBox4.Location = new Point(10, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(300, 150);
            this.groupBox4.TabIndex = 0x1c;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "統計（ポワソン）雑音\u3000（放射型CT用）";
            this.buttonOKPoissonE.Location = new Point(0x91, 170);
            this.buttonOKPoissonE.Name = "buttonOKPoissonE";
            this.buttonOKPoissonE.Size = new Size(0x4b, 0x17);
            this.buttonOKPoissonE.TabIndex = 0x1a;
            this.buttonOKPoissonE.Text = "OK";
            this.buttonOKPoissonE.UseVisualStyleBackColor = true;
            this.buttonOKPoissonE.Click += new EventHandler(this.buttonOKPoissonE_Click);
            this.buttonCancelPoissonE.Location = new Point(0xe2, 170);
            this.buttonCancelPoissonE.Name = "buttonCancelPoissonE";
            this.buttonCancelPoissonE.Size = new Size(0x4b, 0x17);
            this.buttonCancelPoissonE.TabIndex = 0x1b;
            this.buttonCancelPoissonE.Text = "キャンセル";
            this.buttonCancelPoissonE.UseVisualStyleBackColor = true;
            this.buttonCancelPoissonE.Click += new EventHandler(this.buttonCancel_Click);
            this.checkBoxGUniform.AutoSize = true;
            this.checkBoxGUniform.Location = new Point(0x11, 0x37);
            this.checkBoxGUniform.Name = "checkBoxGUniform";
            this.checkBoxGUniform.Size = new Size(100, 0x10);
            this.checkBoxGUniform.TabIndex = 13;
            this.checkBoxGUniform.Text = "一様雑音にする";
            this.checkBoxGUniform.UseVisualStyleBackColor = true;
            this.checkBoxGUniform.CheckedChanged += new EventHandler(this.checkBoxGUniform_CheckedChanged);
            this.checkBoxGUMiniMax.AutoSize = true;
            this.checkBoxGUMiniMax.Enabled = false;
            this.checkBoxGUMiniMax.Location = new Point(0x11, 0x4d);
            this.checkBoxGUMiniMax.Name = "checkBoxGUMiniMax";
            this.checkBoxGUMiniMax.Size = new Size(0xd6, 0x10);
            this.checkBoxGUMiniMax.TabIndex = 0x12;
            this.checkBoxGUMiniMax.Text = "一様雑音の最大値と最小値を指定する";
            this.checkBoxGUMiniMax.UseVisualStyleBackColor = true;
            this.checkBoxGUMiniMax.CheckedChanged += new EventHandler(this.checkBoxGUMinimax_CheckedChanged);
            this.numericUpDownGUMin.DecimalPlaces = 6;
            this.numericUpDownGUMin.Enabled = false;
            this.numericUpDownGUMin.Location = new Point(0x53, 0x7a);
            int[] numArray19 = new int[4];
            numArray19[0] = 0x3b9aca00;
            numArray19[3] = -2147483648;
            this.numericUpDownGUMin.Minimum = new decimal(numArray19);
            this.numericUpDownGUMin.Name = "numericUpDownGUMin";
            this.numericUpDownGUMin.Size = new Size(120, 0x13);
            this.numericUpDownGUMin.TabIndex = 0x15;
            this.numericUpDownGUMin.ValueChanged += new EventHandler(this.numericUpDownGUMin_ValueChanged);
            this.numericUpDownGUMax.DecimalPlaces = 6;
            this.numericUpDownGUMax.Enabled = false;
            this.numericUpDownGUMax.Location = new Point(0x53, 0x61);
            int[] numArray20 = new int[4];
            numArray20[0] = 0x3b9aca00;
            this.numericUpDownGUMax.Maximum = new decimal(numArray20);
            this.numericUpDownGUMax.Name = "numericUpDownGUMax";
            this.numericUpDownGUMax.Size = new Size(120, 0x13);
            this.numericUpDownGUMax.TabIndex = 0x16;
            this.numericUpDownGUMax.ValueChanged += new EventHandler(this.numericUpDownGUMax_ValueChanged);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x1e, 0x7c);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x2f, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "最小値：";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x1e, 100);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x2f, 12);
            this.label15.TabIndex = 0x13;
            this.label15.Text = "最大値：";
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x144, 0xe3);
            base.Controls.Add(this.tabControlNoise);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "Form390addnoise";
            this.Text = "ノイズの追加";
            base.Shown += new EventHandler(this.Form390addnoise_Shown);
            this.numericUpDownPoissonTMax.EndInit();
            this.numericUpDownPoissonT.EndInit();
            this.numericUpDownPoissonE.EndInit();
            this.numericUpDownSaltPepper.EndInit();
            this.numericUpDownGauss.EndInit();
            this.tabControlNoise.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.numericUpDownNPNum.EndInit();
            this.tabPageGauss.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageSaltPepper.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.numericUpDownSMin.EndInit();
            this.numericUpDownSMax.EndInit();
            this.tabPagePoissonT.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPagePoissonE.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.numericUpDownGUMin.EndInit();
            this.numericUpDownGUMax.EndInit();
            base.ResumeLayout(false);
        }

        private void numericUpDownGauss_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the uniform range at the same standard deviation as the Gaussian setting: a
            // uniform spread on [-a, a] has a standard deviation of a/√3, so a = amp*√3. For
            // example, amp 10 gives a range of ±17.32.
            if (!this.checkBoxGUMiniMax.Checked)
            {
                double db = decimal.ToDouble(this.numericUpDownGauss.Value);
                double amp = this.aave * Math.Pow(10.0, -db / 20.0);
                this.umax = amp * Math.Sqrt(3.0);
                this.umin = -this.umax;
                this.numericUpDownGUMax.Value = (decimal)this.umax;
                this.numericUpDownGUMin.Value = (decimal)this.umin;
            }
        }

        /// <summary>
        /// Reverse of numericUpDownGauss_ValueChanged: the standard deviation of the range,
        /// (umax-umin)/(2√3), is turned back into dB against aave. Setting the dB box raises its
        /// handler, which rewrites the range only while checkBoxGUMiniMax is unchecked. Raising the
        /// Minimum of the other box keeps max ≥ min.
        /// </summary>
        private void numericUpDownGUMax_ValueChanged(object sender, EventArgs e)
        {
            this.umax = decimal.ToDouble(this.numericUpDownGUMax.Value);
            this.numericUpDownGUMin.Maximum = this.numericUpDownGUMax.Value;
            double amp = (this.umax - this.umin) / (2.0 * Math.Sqrt(3.0));
            double db = (amp == 0.0) ? 0.0 : (20.0 * Math.Log10(this.aave / amp));
            this.numericUpDownGauss.Value = (decimal)db;
        }

        private void numericUpDownGUMin_ValueChanged(object sender, EventArgs e)
        {
            this.umin = decimal.ToDouble(this.numericUpDownGUMin.Value);
            this.numericUpDownGUMax.Minimum = this.numericUpDownGUMin.Value;
            double amp = (this.umax - this.umin) / (2.0 * Math.Sqrt(3.0));
            double db = (amp == 0.0) ? 0.0 : (20.0 * Math.Log10(this.aave / amp));
            this.numericUpDownGauss.Value = (decimal)db;
        }

        private void numericUpDownNPNum_ValueChanged(object sender, EventArgs e)
        {
            // The control holds the positive seed. idum is stored negated so the next ran1 call
            // reseeds, and form1 keeps the positive value for replay.
            this.idum = (int)-this.numericUpDownNPNum.Value;
            this.form1.idum = -this.idum;
        }

        private void numericUpDownSMax_ValueChanged(object sender, EventArgs e)
        {
            this.smax = decimal.ToDouble(this.numericUpDownSMax.Value);
            this.numericUpDownSMin.Maximum = this.numericUpDownSMax.Value;
        }

        private void numericUpDownSMin_ValueChanged(object sender, EventArgs e)
        {
            this.smin = decimal.ToDouble(this.numericUpDownSMin.Value);
            this.numericUpDownSMax.Minimum = this.numericUpDownSMin.Value;
        }

        private double poidev(double xm)
        {
            double em;
            // For small means, uniforms are multiplied until the product drops to exp(-xm) or
            // below, and the count of extra factors is the deviate.
            if (xm < 12.0)
            {
                if (xm != this.oldm)
                {
                    this.oldm = xm;
                    this.g = Math.Exp(-xm);
                }
                em = -1.0;
                double t = 1.0;
                do
                {
                    em += 1.0;
                    t *= this.ran1();
                }
                while (t > this.g);
            }
            else
            {
                // For larger means, rejection sampling is used: candidates come from a Lorentzian
                // around xm with width sq, and each is accepted with probability proportional to
                // the Poisson probability over that envelope, using the cached g, alxm and sq.
                if (xm != this.oldm)
                {
                    this.oldm = xm;
                    this.sq = Math.Sqrt(2.0 * xm);
                    this.alxm = Math.Log(xm);
                    this.g = (xm * this.alxm) - this.gammln(xm + 1.0);
                }
                while (true)
                {
                    double y = Math.Tan(Math.PI * this.ran1());
                    em = (this.sq * y) + xm;
                    if (em >= 0.0)
                    {
                        em = Math.Floor(em);
                        double t = (0.9 * (1.0 + (y * y))) * Math.Exp(((em * this.alxm) - this.gammln(em + 1.0)) - this.g);
                        if (this.ran1() <= t)
                        {
                            break;
                        }
                    }
                }
            }
            return em;
        }

        private double ran1()
        {
            // Reseed path, taken when idum is zero or below or on the first call. It makes idum
            // positive (at least 1), runs 8 warm-up steps, then fills iv from the next 32 steps.
            if ((this.idum <= 0) || (this.iy == 0))
            {
                if (-this.idum < 1)
                {
                    this.idum = 1;
                }
                else
                {
                    this.idum = -this.idum;
                }
                for (int i = this.NTAB + 7; i >= 0; i--)
                {
                    int kk = this.idum / this.IQ;
                    this.idum = (this.IA * (this.idum - (kk * this.IQ))) - (this.IR * kk);
                    if (this.idum < 0)
                    {
                        this.idum += this.IM;
                    }
                    if (i < this.NTAB)
                    {
                        this.iv[i] = this.idum;
                    }
                }
                this.iy = this.iv[0];
            }
            int k = this.idum / this.IQ;
            this.idum = (this.IA * (this.idum - (k * this.IQ))) - (this.IR * k);
            if (this.idum < 0)
            {
                this.idum += this.IM;
            }
            // Shuffle step: the previous output chooses a table slot, that slot's value is
            // returned, and the fresh generator value takes its place. This breaks up serial
            // correlation in the plain congruential sequence.
            int index = this.iy / this.NDIV;
            this.iy = this.iv[index];
            this.iv[index] = this.idum;
            // AM is about 1/IM, which maps iy into (0, 1), capped at RNMX.
            double temp = this.AM * this.iy;
            return ((temp > this.RNMX) ? this.RNMX : temp);
        }

        private void set_noisepattern()
        {
            if (this.checkBoxNPat.Checked)
            {
                // Fixed pattern: reuses form1's stored seed, negated so that ran1 reseeds and
                // replays the same sequence.
                this.idum = -this.form1.idum;
            }
            else
            {
                // Otherwise the seed comes from the clock, at most 999*3600+59*60+59 = 3,599,999.
                // For example, 500 ms, minute 2 and second 3 give 1,800,123.
                this.idum = -(((DateTime.Now.Millisecond * 0xe10) + (DateTime.Now.Minute * 60)) + DateTime.Now.Second);
                this.form1.idum = -this.idum;
            }
            this.numericUpDownNPNum.Enabled = this.checkBoxNPat.Checked;
            // Assigning the control raises numericUpDownNPNum_ValueChanged when the value changes,
            // which rewrites idum and form1.idum from it.
            this.numericUpDownNPNum.Value = this.form1.idum;
        }
    }
}
