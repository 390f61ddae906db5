/*
 * A Windows Forms panel that demonstrates ML-EM image reconstruction with an optional penalty,
 * using `form1` both as the image source and as the display. A source image (from `form1`, a
 * generated Shepp phantom or an embedded bitmap) is forward-projected into a sinogram `prj` of
 * `px` detector bins by `pa` angles. `make_cij` precomputes, for every angle and pixel, three
 * detector bins and their weights. Each iteration projects the estimate `im0` into `pr0`, divides
 * `prj` by it into `rt1`, backprojects that ratio into `im1` and multiplies `im0` by `im1` over
 * `pa` times one plus `beta` times an L1, L2 or TV term in `amg`. The steps run one button at a
 * time or in a loop on a `BackgroundWorker`. The weight arrays must be rebuilt whenever `nx`,
 * `ny`, `pa` or the angle range changes, before any projection or backprojection step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image {
    public class Form320reconmlemL12TV : Form {
        /// <summary>
        /// Must be set by the caller before the form is shown. Its image fields are read as input
        /// and overwritten by every `draw_image` call.
        /// </summary>
        public Form1 form1;
        Form390addnoise form390 = null;
        /// <summary>
        /// `nx`,`ny` are the image width and height, `px` the detector bins per angle (always set
        /// to `nx`), `pa` the number of angles, `ni` the iteration count, and `rx`,`ry` the size of
        /// `org` kept for reset.
        /// </summary>
        int nx, ny, ni, px, pa, rx, ry;
        /// <summary>
        /// `fre` is the image to project, `prj` the measured sinogram (`px*pa`), `org` the original
        /// image, `im0` the current estimate, `pr0` its projection, `rt1` the ratio `prj/pr0`,
        /// `im1` the backprojected ratio and `amg` the penalty term.
        /// </summary>
        double[] fre, prj, org, im0, pr0, rt1, im1, amg;
        /// <summary>
        /// Indexed `[angle*nx*ny + pixel]`: `cx` is the leftmost of three adjacent bins hit by that
        /// pixel, and `c0`,`c1`,`c2` are the weights for bins `cx`, `cx+1` and `cx+2`. For 256x256
        /// with 256 angles each array holds 16,777,216 entries.
        /// </summary>
        int[] cx;
        double[] c0, c1, c2;

        private IContainer components = null;
        private GroupBox groupBoxInitialImage;
        private GroupBox groupBoxIteration;
        private Button buttonTimes;
        private Button buttonBackproj;
        private Button buttonRatio;
        private Button buttonProjection;
        private Button buttonAuto;
        private Label label1;
        private NumericUpDown numericUpDownIteration;
        private GroupBox groupBoxProjection;
        private NumericUpDown numericUpDownProjection;
        private Label label5;
        private RadioButton radioButton2Pi;
        private RadioButton radioButton1Pi;
        private Button buttonMakeProjection;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripGetImage;
        private ToolStripButton toolStripResetImage;
        private ToolStripButton toolStripSheppImage;
        private ToolStripButton toolStripLenaImage;
        private ToolStripButton toolStripAddNoise;
        private Label label2;
        private Label labelIteration;
        private BackgroundWorker backgroundWorker1;
        private RadioButton radioButton_TV;
        private RadioButton radioButton_L2;
        private RadioButton radioButton_L1;
        private RadioButton radioButton_No;
        private Button buttonL12TV;
        private NumericUpDown numericUpDown_beta;
        private Label label4;

        /// <summary>
        /// 1 spreads the angles over π, 2 over 2π.
        /// </summary>
        int pi2pi = 1;

        public Form320reconmlemL12TV() {
            InitializeComponent();
        }

        /// <summary>
        /// With no image in `form1`, the Shepp phantom is generated. Otherwise `form1`'s image is
        /// copied in. The weights are built here in both cases.
        /// </summary>
        private void Form320reconmlemL12TV_Shown(object sender, EventArgs e) {
            form1.Text = "デモ - [ML-EM法]";
            if (form1.imf == null) {
                toolStripSheppImage_Click(sender, e);
            }
            else {
                // The detector gets one bin per image column, and the first angle count equals the
                // row count, so `prj` (`px*pa`) has exactly `nx*ny` entries and can take a
                // straight copy of the image below.
                rx = px = nx = form1.nx;
                ry = pa = ny = form1.ny; // 投影数=縦数
                org = new double[nx * ny];
                reset_array();
                for (int j = 0; j < nx * ny; j++) {
                    // Until 作成 is pressed, `prj` holds the image itself rather than a sinogram.
                    // The estimate starts uniform at 1.
                    org[j] = prj[j] = fre[j] = form1.imf[j];
                    im0[j] = 1.0;
                }
            }
            cx = new int[pa * nx * ny];
            c0 = new double[pa * nx * ny];
            c1 = new double[pa * nx * ny];
            c2 = new double[pa * nx * ny];
            make_cij();
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            // The spinner limit is ten times the image height, e.g. 256 rows allow up to 2560
            // angles.
            numericUpDownProjection.Maximum = pa * 10;
            // This fires `ValueChanged`, and so reallocates and rebuilds the weights, only when
            // the value actually differs from the current one.
            numericUpDownProjection.Value = pa;
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e) {
            // Gives the tool strip focus as soon as the pointer enters it.
            toolStrip1.Focus();
        }

        /// <summary>
        /// Takes whatever `form1` currently shows as the new original. After a sinogram has been
        /// drawn, that is the sinogram with its `px` by `pa` size.
        /// </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e) {
            rx = px = nx = form1.nx;
            ry = pa = ny = form1.ny; // 投影数=縦数
            org = new double[rx * ry];
            reset_array();
            for (int j = 0; j < nx * ny; j++) {
                org[j] = prj[j] = fre[j] = form1.imf[j];
                im0[j] = 1.0;
            }
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        /// <summary>
        /// Restores the size saved in `rx`,`ry` to both this form and `form1`, puts `org` back into
        /// `fre` and `prj`, and redisplays it.
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e) {
            px = nx = form1.nx = rx;
            pa = ny = form1.ny = ry; // 投影数=縦数
            reset_array();
            for (int j = 0; j < nx * ny; j++) {
                prj[j] = fre[j] = org[j];
                im0[j] = 1.0;
            }
            draw_image(sender, e, org, nx, ny);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        /// <summary>
        /// Builds a 256x256 Shepp phantom into `fre` and makes it the original and `form1`'s image.
        /// `fileLen` counts 4 bytes per value.
        /// </summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e) {
            form1.n0 = 0; // 先頭のからのサイズ（byte単位）
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256; // 横画素数
            org = new double[rx * ry];
            reset_array();
            ClassMakePhantom cMP = new ClassMakePhantom();
            cMP.make_shepp(fre, nx, ny);
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int j = 0; j < nx * ny; j++) {
                form1.imf[j] = org[j] = prj[j] = fre[j];
                im0[j] = 1.0;
            }

            // Disables `form1`'s file update and endian menu and toolbar items.
            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";
            form1.menuItemEReset_Click(sender, e);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        /// <summary>
        /// Loads the embedded bitmap as a 512x512 gray image, taking each pixel's red channel as
        /// its value. `GetPixel` throws if the bitmap is smaller than 512 in either direction.
        /// </summary>
        private void toolStripLenaImage_Click(object sender, EventArgs e) {
            form1.n0 = 0; // 先頭のからのサイズ（byte単位）
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512; // 横画素数
            org = new double[rx * ry];
            reset_array();
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            Bitmap lena = Properties.Resources.lena_std;
            Bitmap bitmap = new Bitmap(lena);
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    fre[j * nx + i] = bitmap.GetPixel(i, j).R;
                }
            }
            bitmap.Dispose();
            lena.Dispose();
            for (int j = 0; j < nx * ny; j++) {
                form1.imf[j] = org[j] = prj[j] = fre[j];
                im0[j] = 1.0;
            }

            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            form1.filename = "レナ画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 512x512 float ]";
            form1.menuItemEReset_Click(sender, e);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }


        /// <summary>
        /// The modal noise dialog changes `form1.imf`. Afterwards that noisy image is copied into
        /// `fre` and `prj`, but `org` is not touched, so reset returns to the image without the
        /// added noise.
        /// </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e) {
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();
            px = nx = form1.nx; pa = ny = form1.ny; // 投影数=縦数
            reset_array();
            for (int j = 0; j < nx * ny; j++) {
                prj[j] = fre[j] = form1.imf[j];
                im0[j] = 1.0;
            }
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
            form1.menuItemEReset_Click(sender, e);
        }

        //..........//
        // 投影数設定 //
        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e) {
            // This one handler covers both radio buttons, because unchecking the 180 degree button
            // also fires it. `prj` keeps the sinogram of the earlier angle range until 作成 is
            // pressed again.
            if (radioButton1Pi.Checked == true) pi2pi = 1; else pi2pi = 2;
            make_cij();
        }

        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e) {
            // A new angle count reallocates `pr0`, `rt1` and the weights. `prj` is replaced by a
            // zeroed array only when its length changes, e.g. 256 columns with 180 angles need
            // 46080 entries.
            pa = (int)numericUpDownProjection.Value;
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            if (prj.Length != px * pa) prj = new double[px * pa];
            cx = new int[pa * nx * ny];
            c0 = new double[pa * nx * ny];
            c1 = new double[pa * nx * ny];
            c2 = new double[pa * nx * ny];
            make_cij();
        }


        //..........//
        // 投影の作成 //
        private void buttonMakeProjection_Click(object sender, EventArgs e) {
            // Builds the sinogram from `fre`, then restarts the reconstruction from a uniform
            // estimate with the counter at 0.
            forward_projection(sender, e);
            draw_image(sender, e, prj, px, pa);
            for (int j = 0; j < nx * ny; j++) im0[j] = 1.0;
            ni = 0; draw_iteration_number();
        }

        //..........//
        // 初期画像の作成 //
        private void buttonUniform_Click(object sender, EventArgs e) {
            for (int i = 0; i < nx * ny; i++) im0[i] = 1.0;
            form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);
            ni = 0; draw_iteration_number();
        }
        private void buttonCircle_Click(object sender, EventArgs e) {
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    // Integer arithmetic: for 256x256 the bound is 16384, a radius of 128, so
                    // pixels inside the circle start at 1 and corners at 0.
                    if ((i - nx / 2) * (i - nx / 2) + (j - ny / 2) * (j - ny / 2) < nx * ny / 4) {
                        im0[j * nx + i] = 1;
                    }
                    else {
                        im0[j * nx + i] = 0;
                    }
                }
            }
            form1.labelFname.Text = "初期画像（内接円）";
            draw_image(sender, e, im0, nx, ny);
            ni = 0; draw_iteration_number();
        }

        //..........//
        // 投影画像の作成 //
        private void buttonProjection_Click(object sender, EventArgs e) {
            // Projects the current estimate at every angle with the precomputed weights.
            // `make_cij` must have run for the current `pa`, `nx` and `ny`.
            for (int i0 = 0; i0 < pa; i0++) {
                f0_projection1(i0);
            }
            draw_image(sender, e, pr0, px, pa);
        }

        //..........//
        // 比画像の作成 //
        private void buttonRatio_Click(object sender, EventArgs e) {
            for (int i = 0; i < px * pa; i++) {
                // A zero projected value would divide by zero, so there `prj` is taken as is. For
                // example, `prj` 5 with `pr0` 0 gives a ratio of 5.
                if (pr0[i] != 0.0) {
                    rt1[i] = prj[i] / pr0[i];
                }
                else {
                    rt1[i] = prj[i];  // 仮フィルタ
                }
            }
            draw_image(sender, e, rt1, px, pa);
        }

        //..........//
        // 逆投影画像の作成 //
        private void buttonBackproj_Click(object sender, EventArgs e) {
            // `f1_backproj1` adds into `im1`, so it must start at zero for each backprojection.
            for (int i = 0; i < nx * ny; i++) im1[i] = 0;
            for (int i0 = 0; i0 < pa; i0++) {
                f1_backproj1(i0);
            }
            draw_image(sender, e, im1, nx, ny);
        }

        //..........//
        // 正則化項の作成 //
        private void buttonL12TV_Click(object sender, EventArgs e) {
            // Cleared first so that with なし selected the penalty stays zero and the update is
            // plain ML-EM.
            for (int i = 0; i < nx * ny; i++) amg[i] = 0;
            if (radioButton_L1.Checked) {
                make_L1(amg, im0, nx, ny);
            }
            else if (radioButton_L2.Checked) {
                make_L2(amg, im0, nx, ny);
            }
            else if (radioButton_TV.Checked) {
                make_tv(amg, im0, nx, ny);
            }
            draw_image(sender, e, amg, nx, ny);
        }

        //..........//
        // 仮定画像の修正 //
        private void buttonTimes_Click(object sender, EventArgs e) {
            // `beta` ranges from 0 to 1 as set on the spinner.
            double beta = (double)numericUpDown_beta.Value;
            for (int i = 0; i < nx * ny; i++) {
                // For each pixel at each angle `c0+c1+c2` is 1, so a ratio of 1 everywhere
                // backprojects to `pa` and leaves the pixel unchanged. Example: `pa` 256, `im1`
                // 256, `beta` 0.001 and `amg` 2 give 256/256.512, a factor of about 0.998. Pixels
                // outside the detector get `im1` 0 and become 0.
                im0[i] *= im1[i] / (pa + (pa * beta * amg[i])); // for正則化
            }
            draw_image(sender, e, im0, nx, ny);
            ni++; draw_iteration_number();
        }

        //..........//
        // 正則化項ルーチン //
        private void make_L1(double[] aimg, double[] img, int nx, int ny) {
            //  L1ノルム正則化項
            int i, j, k;
            // The 3x3 neighbourhood is stored row by row in `sub`, with index 4 the centre.
            // Indices wrap around the image edges.
            int[] x = new int[3], y = new int[3];
            double[] sub = new double[9];
            double gos, aaa;
            // Edge neighbours weigh 1, diagonal ones 1/√2, and the centre 0.
            double[] p = { 1.0 / Math.Sqrt(2.0), 1.0, 1.0 / Math.Sqrt(2.0), 1.0, 0, 1.0, 1.0 / Math.Sqrt(2.0), 1.0, 1.0 / Math.Sqrt(2.0) };
            for (j = 0; j < ny; j++) {
                for (i = 0; i < nx; i++) {
                    // Adding `nx` before the modulo keeps the operand non-negative, since C# `%`
                    // keeps the sign of the left side: `i` 0 gives `nx-1`.
                    x[0] = (i + nx - 1) % nx;  // 左
                    x[1] = (i) % nx;    // 真中
                    x[2] = (i + 1) % nx;  // 右
                    y[0] = (j + ny - 1) % ny;  // 上
                    y[1] = (j) % ny; // 真中
                    y[2] = (j + 1) % ny; // 下
                    for (k = 0; k < 9; k++) sub[k] = img[y[k / 3] * nx + x[k % 3]];

                    gos = 0;
                    for (k = 0; k < 9; k++) {
                        if (sub[4] - sub[k] > 0.0) aaa = 1.0;
                        else if (sub[4] - sub[k] < 0.0) aaa = -1.0;
                        else aaa = 0;
                        // Sums the weighted signs of centre minus neighbour. A centre above all
                        // eight neighbours scores 4 + 4/√2 ≈ 6.83; equal values add nothing.
                        gos += p[k] * aaa;
                    }
                    aimg[j * nx + i] = gos;
                }
            }
        }
        private void make_L2(double[] aimg, double[] img, int nx, int ny) {
            //  L2ノルム正則化項
            int i, j, k;
            int[] x = new int[3], y = new int[3];
            double[] sub = new double[9];
            double gos;
            double[] p = { 1.0 / Math.Sqrt(2.0), 1.0, 1.0 / Math.Sqrt(2.0), 1.0, 0, 1.0, 1.0 / Math.Sqrt(2.0), 1.0, 1.0 / Math.Sqrt(2.0) };
            for (j = 0; j < ny; j++) {
                for (i = 0; i < nx; i++) {
                    x[0] = (i + nx - 1) % nx;  // 左
                    x[1] = (i) % nx;    // 真中
                    x[2] = (i + 1) % nx;  // 右
                    y[0] = (j + ny - 1) % ny;  // 上
                    y[1] = (j) % ny; // 真中
                    y[2] = (j + 1) % ny; // 下
                    for (k = 0; k < 9; k++) sub[k] = img[y[k / 3] * nx + x[k % 3]];

                    gos = 0;
                    for (k = 0; k < 9; k++) {
                        // This is the derivative of the weighted squared differences. Example:
                        // centre 10 with all neighbours 8 gives 2·2·6.83 ≈ 27.3.
                        gos += 2 * p[k] * (sub[4] - sub[k]);
                    }
                    aimg[j * nx + i] = gos;
                }
            }
        }
        private void make_tv(double[] aimg, double[] img, int nx, int ny) {
            //	TV正則化項
            int i, j, k;
            int[] x = new int[3], y = new int[3];
            double[] sub = new double[9];
            // Keeps each square root at least 0.0001, so a flat patch gives 0/0.0001 = 0 instead
            // of dividing by zero.
            double eps = 0.0001;
            double gos, aaa, bbb;
            for (j = 0; j < ny; j++) {
                for (i = 0; i < nx; i++) {
                    x[0] = (i + nx - 1) % nx;  // 左
                    x[1] = (i) % nx;    // 真中
                    x[2] = (i + 1) % nx;  // 右
                    y[0] = (j + ny - 1) % ny;  // 上
                    y[1] = (j) % ny; // 真中
                    y[2] = (j + 1) % ny; // 下
                    // `aaa` differentiates, with respect to the centre, a TV sum whose gradients
                    // use right and lower neighbours, evaluated at the left, upper and centre
                    // pixels. `bbb` does the same with left and lower neighbours at the upper,
                    // right and centre pixels. The result averages the two.
                    for (k = 0; k < 9; k++) sub[k] = img[y[k / 3] * nx + x[k % 3]];
                    /*
                        0	1	2
                        3	4	5
                        6	7	8
                    */

                    // └型
                    aaa = (sub[4] - sub[3]) /
                        Math.Sqrt((sub[4] - sub[3]) * (sub[4] - sub[3]) + (sub[6] - sub[3]) * (sub[6] - sub[3]) + eps * eps)
                        + (sub[4] - sub[1]) /
                        Math.Sqrt((sub[2] - sub[1]) * (sub[2] - sub[1]) + (sub[4] - sub[1]) * (sub[4] - sub[1]) + eps * eps)
                        - (sub[5] + sub[7] - 2.0 * sub[4]) /
                        Math.Sqrt((sub[5] - sub[4]) * (sub[5] - sub[4]) + (sub[7] - sub[4]) * (sub[7] - sub[4]) + eps * eps);
                    // ┐型
                    bbb = (sub[4] - sub[1]) /
                        Math.Sqrt((sub[4] - sub[1]) * (sub[4] - sub[1]) + (sub[0] - sub[1]) * (sub[0] - sub[1]) + eps * eps)
                        + (sub[4] - sub[5]) /
                        Math.Sqrt((sub[8] - sub[5]) * (sub[8] - sub[5]) + (sub[4] - sub[5]) * (sub[4] - sub[5]) + eps * eps)
                        - (sub[7] + sub[3] - 2.0 * sub[4]) /
                        Math.Sqrt((sub[7] - sub[4]) * (sub[7] - sub[4]) + (sub[3] - sub[4]) * (sub[3] - sub[4]) + eps * eps);

                    // 全体
                    gos = (aaa + bbb) / 2.0;
                    // Stored per pixel for the update; positive where the centre stands above its
                    // surroundings, which raises the denominator and lowers the pixel.
                    aimg[j * nx + i] = gos;
                }
            }
        }


        //..........//
        // 繰返し演算 //
        private void buttonAuto_Click(object sender, EventArgs e) {
            // 初期化
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            // 非同期動作が走っていなければ起動する
            if (!backgroundWorker1.IsBusy) {
                // A run starts only when none is in progress.
                buttonAuto.Enabled = false;
                foreach (Control c in Controls) c.Enabled = false; // 実行中は作業中の配列を変える操作をさせない
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            BackgroundWorker worker = sender as BackgroundWorker;
            // `beta` is read once per run; the iteration count and regularisation choice come from
            // the controls, which stay disabled during the run.
            double beta = (double)numericUpDown_beta.Value;

            // 非同期で時間のかかる処理をする
            for (int iter = 0; iter < (int)numericUpDownIteration.Value; iter++) {

                // Repeats the manual buttons' steps in order: project, ratio, backproject,
                // penalty, update. Each step needs the previous one's array.
                for (int i0 = 0; i0 < pa; i0++) {
                    f0_projection1(i0);
                }
                for (int i = 0; i < px * pa; i++) {
                    if (pr0[i] != 0.0) {
                        rt1[i] = prj[i] / pr0[i];
                    }
                    else {
                        rt1[i] = prj[i];  // 仮フィルタ
                    }
                }
                for (int i = 0; i < nx * ny; i++) {
                    im1[i] = 0;
                }
                for (int i0 = 0; i0 < pa; i0++) {
                    f1_backproj1(i0);
                }

                for (int i = 0; i < nx * ny; i++) amg[i] = 0;
                if (radioButton_L1.Checked) {
                    make_L1(amg, im0, nx, ny);
                }
                else if (radioButton_L2.Checked) {
                    make_L2(amg, im0, nx, ny);
                }
                else if (radioButton_TV.Checked) {
                    make_tv(amg, im0, nx, ny);
                }

                for (int i = 0; i < nx * ny; i++) {
                    im0[i] *= im1[i] / (pa + (pa * beta * amg[i]));
                }
                // `ni` carries on from earlier manual or automatic steps. A copy of `im0` is
                // reported because this loop keeps changing `im0` while the UI thread draws.
                ni++;

                // 進捗状況を報告する
                worker.ReportProgress(ni, im0.Clone());
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // 進捗状況を受け取って適切に表示する
            draw_image(sender, e, (double[])e.UserState, nx, ny);
            draw_iteration_number();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // 処理が完了していればUIを操作可能に戻す
            buttonAuto.Enabled = true;
            foreach (Control c in Controls) c.Enabled = true;
            // An exception thrown in `DoWork` arrives here through `e.Error` and is shown after
            // the controls are re-enabled.
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー");
        }


        //............//
        // 配列の準備 //
        private void reset_array() {
            // Every work array is replaced with a zeroed one sized from the current `nx`, `ny`,
            // `px` and `pa`. `org` and the weight arrays are not touched, so callers set the sizes
            // first and rebuild the weights afterwards.
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            amg = new double[nx * ny];
        }

        private void draw_image(object s, EventArgs e, double[] img, int x, int y) {
            // Copies `img` into a new `form1` image of `x` by `y`, with 4 bytes per value in
            // `fileLen`, and calls `form1`'s reset handler to display it.
            form1.nx = x; form1.ny = y;
            form1.fileLen = x * y * 4;
            form1.imf = new double[x * y];
            for (int i = 0; i < x * y; i++) {
                form1.imf[i] = img[i];
            }
            form1.menuItemEReset_Click(s, e);
        }
        private void draw_iteration_number() {
            labelIteration.Text = "回数 ： " + ni.ToString();
            // Repaints at once, so the count updates even while a long step is running.
            labelIteration.Refresh();
        }
        private void make_cij() {
            int ix;
            double xc, y0, dx, d0, d2, cs, ss, absc, abss;
            double[] cwt = new double[3];
            for (int ia = 0; ia < pa; ia++) {
                // Example: `pa` 256 with `pi2pi` 1 steps the angle by π/256. `absc` is the larger
                // of \|cos\| and \|sin\|, `abss` the smaller.
                double thtrd = (pi2pi * Math.PI * ia) / pa;
                ss = Math.Sin(thtrd);
                cs = Math.Cos(thtrd);
                if (Math.Abs(ss) > Math.Abs(cs)) {
                    absc = Math.Abs(ss);
                    abss = Math.Abs(cs);
                }
                else {
                    absc = Math.Abs(cs);
                    abss = Math.Abs(ss);
                }

                for (int iy = 0; iy < ny; iy++) {
                    // `y0` counts upward from the centre row; for `ny` 256, row 0 gives 128.
                    y0 = ny / 2 - iy;
                    for (int ie = 0; ie < nx; ie++) {
                        cwt[0] = cwt[1] = cwt[2] = 0;
                        // Each pixel is a unit square centred on detector coordinate `xc`. Its
                        // shadow is a trapezoid of area 1 with a base `absc+abss`, a flat top
                        // `absc-abss` and height `1/absc`. `ix` is the nearest bin.
                        xc = (ie - nx / 2) * cs + y0 * ss;
                        ix = (int)(Math.Floor(xc + 0.5));
                        // The three bins `ix-1` to `ix+1`, shifted by `px/2`, must all lie inside
                        // 0 to `px-1`.
                        if (ix + px / 2 >= 1 && ix + px / 2 <= px - 2) {
                            dx = ix - 0.5;
                            d0 = dx - (xc - (absc - abss) / 2.0);
                            if (d0 > 0.0) {
                                // `cwt[0]` is the trapezoid area left of the bin edge `ix-0.5`:
                                // either a whole ramp, `abss/(2·absc)`, plus a flat strip
                                // `d0/absc`, or, if the edge cuts the ramp, a triangle
                                // `d0²/(2·absc·abss)`.
                                cwt[0] = abss / (2.0 * absc) + d0 / absc;
                            }
                            else if ((d0 = dx - (xc - (absc + abss) / 2.0)) > 0.0) {
                                cwt[0] = d0 * d0 / (2.0 * absc * abss);
                            }
                            dx = ix + 0.5;
                            if ((d2 = xc + (absc - abss) / 2.0 - dx) > 0.0) {
                                // `cwt[2]` is the mirror-image area right of `ix+0.5`.
                                cwt[2] = abss / (2.0 * absc) + d2 / absc;
                            }
                            else if ((d2 = xc + (absc + abss) / 2.0 - dx) > 0.0) {
                                cwt[2] = d2 * d2 / (2.0 * absc * abss);
                            }
                            // The centre bin gets the rest. At angle 0, `xc` is an integer, both
                            // sides are 0 and `cwt[1]` is 1.
                            cwt[1] = 1.0 - cwt[0] - cwt[2];

                            // Stores the leftmost bin index. When a pixel falls outside, `cx`
                            // stays as before with zero weights, so it adds nothing.
                            cx[ia * nx * ny + iy * nx + ie] = ix + px / 2 - 1;
                            c0[ia * nx * ny + iy * nx + ie] = cwt[0];
                            c1[ia * nx * ny + iy * nx + ie] = cwt[1];
                            c2[ia * nx * ny + iy * nx + ie] = cwt[2];
                        }
                        else { // 検出器の外：前の角度範囲の重みを残さない
                            c0[ia * nx * ny + iy * nx + ie] = c1[ia * nx * ny + iy * nx + ie] = c2[ia * nx * ny + iy * nx + ie] = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same geometry as `make_cij`, computed on the fly and applied to `fre`, adding
        /// into a new zeroed `prj`.
        /// </summary>
        private void forward_projection(object sender, EventArgs e) {
            int ix;
            double xc, y0, dx, d0, d2, cs, ss, absc, abss;
            double[] cwt = new double[3];
            prj = null;
            prj = new double[px * pa];
            for (int i = 0; i < px * pa; i++) prj[i] = 0;
            for (int ia = 0; ia < pa; ia++) {
                double thtrd = (pi2pi * Math.PI * ia) / pa;
                ss = Math.Sin(thtrd);
                cs = Math.Cos(thtrd);
                if (Math.Abs(ss) > Math.Abs(cs)) {
                    absc = Math.Abs(ss);
                    abss = Math.Abs(cs);
                }
                else {
                    absc = Math.Abs(cs);
                    abss = Math.Abs(ss);
                }

                for (int iy = 0; iy < ny; iy++) {
                    y0 = ny / 2 - iy;
                    for (int ie = 0; ie < nx; ie++) {
                        cwt[0] = cwt[1] = cwt[2] = 0;
                        xc = (ie - nx / 2) * cs + y0 * ss;
                        ix = (int)(Math.Floor(xc + 0.5));
                        if (ix + px / 2 >= 1 && ix + px / 2 <= px - 2) {
                            dx = ix - 0.5;
                            d0 = dx - (xc - (absc - abss) / 2.0);
                            if (d0 > 0.0) {
                                cwt[0] = abss / (2.0 * absc) + d0 / absc;
                            }
                            else if ((d0 = dx - (xc - (absc + abss) / 2.0)) > 0.0) {
                                cwt[0] = d0 * d0 / (2.0 * absc * abss);
                            }
                            dx = ix + 0.5;
                            if ((d2 = xc + (absc - abss) / 2.0 - dx) > 0.0) {
                                cwt[2] = abss / (2.0 * absc) + d2 / absc;
                            }
                            else if ((d2 = xc + (absc + abss) / 2.0 - dx) > 0.0) {
                                cwt[2] = d2 * d2 / (2.0 * absc * abss);
                            }
                            cwt[1] = 1.0 - cwt[0] - cwt[2];

                            prj[ia * px + ix + px / 2 - 1] += fre[iy * nx + ie] * cwt[0];
                            prj[ia * px + ix + px / 2] += fre[iy * nx + ie] * cwt[1];
                            prj[ia * px + ix + px / 2 + 1] += fre[iy * nx + ie] * cwt[2];
                        }
                    }
                }
            
                // After each angle, the rows finished so far are shown in `form1`, so the sinogram
                // is seen growing.
                form1.n0 = 0;
                form1.nx = px;
                form1.ny = ia + 1;
                form1.fileLen = px * (ia + 1) * 4;
                form1.imf = new double[px * (ia + 1)];
                for (int i = 0; i < (ia + 1) * px; i++) {
                    form1.imf[i] = prj[i];
                }
                form1.menuItemEReset_Click(sender, e);
            }
        }
        /// <summary>
        /// Zeroes row `k` of `pr0`, then adds each estimate pixel into its three bins with their
        /// weights.
        /// </summary>
        private void f0_projection1(int k) {
            for (int i = 0; i < px; i++) {
                pr0[k * px + i] = 0.0;
            }
            for (int i = 0; i < nx * ny; i++) {
                pr0[k * px + cx[k * nx * ny + i]] += c0[k * nx * ny + i] * im0[i];
                pr0[k * px + cx[k * nx * ny + i] + 1] += c1[k * nx * ny + i] * im0[i];
                pr0[k * px + cx[k * nx * ny + i] + 2] += c2[k * nx * ny + i] * im0[i];
            }
        }
        /// <summary>
        /// The transpose of `f0_projection1`: each pixel gathers its three weighted `rt1` bins at
        /// angle `k`. Calls for all angles add into `im1`.
        /// </summary>
        private void f1_backproj1(int k) {
            for (int i = 0; i < nx * ny; i++) {
                im1[i] += c0[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i]];
                im1[i] += c1[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i] + 1];
                im1[i] += c2[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i] + 2];
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Unchecks `form1`'s menu entry for this panel once the form is disposed.
            form1.menuItemDMLEML12TV.Checked = false;
        }

        /// <summary>
        /// Lays out the controls and wires the handlers. The regularisation radio buttons and the
        /// 360 degree button have no handlers; they are read when the penalty is built.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxInitialImage = new GroupBox();
            this.radioButton_TV = new RadioButton();
            this.radioButton_L2 = new RadioButton();
            this.radioButton_L1 = new RadioButton();
            this.radioButton_No = new RadioButton();
            this.groupBoxIteration = new GroupBox();
            this.numericUpDown_beta = new NumericUpDown();
            this.label4 = new Label();
            this.buttonL12TV = new Button();
            this.buttonTimes = new Button();
            this.buttonBackproj = new Button();
            this.labelIteration = new Label();
            this.buttonRatio = new Button();
            this.buttonProjection = new Button();
            this.buttonAuto = new Button();
            this.label1 = new Label();
            this.numericUpDownIteration = new NumericUpDown();
            this.groupBoxProjection = new GroupBox();
            this.numericUpDownProjection = new NumericUpDown();
            this.label5 = new Label();
            this.radioButton2Pi = new RadioButton();
            this.radioButton1Pi = new RadioButton();
            this.buttonMakeProjection = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripGetImage = new ToolStripButton();
            this.toolStripResetImage = new ToolStripButton();
            this.toolStripSheppImage = new ToolStripButton();
            this.toolStripLenaImage = new ToolStripButton();
            this.toolStripAddNoise = new ToolStripButton();
            this.label2 = new Label();
            this.backgroundWorker1 = new BackgroundWorker();
            this.groupBoxInitialImage.SuspendLayout();
            this.groupBoxIteration.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_beta)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownIteration)).BeginInit();
            this.groupBoxProjection.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInitialImage
            // 
            this.groupBoxInitialImage.Controls.Add(this.radioButton_TV);
            this.groupBoxInitialImage.Controls.Add(this.radioButton_L2);
            this.groupBoxInitialImage.Controls.Add(this.radioButton_L1);
            this.groupBoxInitialImage.Controls.Add(this.radioButton_No);
            this.groupBoxInitialImage.Location = new Point(5, 140);
            this.groupBoxInitialImage.Name = "groupBoxInitialImage";
            this.groupBoxInitialImage.Size = new Size(179, 43);
            this.groupBoxInitialImage.TabIndex = 23;
            this.groupBoxInitialImage.TabStop = false;
            this.groupBoxInitialImage.Text = "正則化";
            // 
            // radioButton_TV
            // 
            this.radioButton_TV.AutoSize = true;
            this.radioButton_TV.Location = new Point(137, 18);
            this.radioButton_TV.Name = "radioButton_TV";
            this.radioButton_TV.Size = new Size(38, 16);
            this.radioButton_TV.TabIndex = 3;
            this.radioButton_TV.Text = "TV";
            this.radioButton_TV.UseVisualStyleBackColor = true;
            // 
            // radioButton_L2
            // 
            this.radioButton_L2.AutoSize = true;
            this.radioButton_L2.Location = new Point(96, 18);
            this.radioButton_L2.Name = "radioButton_L2";
            this.radioButton_L2.Size = new Size(35, 16);
            this.radioButton_L2.TabIndex = 2;
            this.radioButton_L2.Text = "L2";
            this.radioButton_L2.UseVisualStyleBackColor = true;
            // 
            // radioButton_L1
            // 
            this.radioButton_L1.AutoSize = true;
            this.radioButton_L1.Location = new Point(55, 18);
            this.radioButton_L1.Name = "radioButton_L1";
            this.radioButton_L1.Size = new Size(35, 16);
            this.radioButton_L1.TabIndex = 1;
            this.radioButton_L1.Text = "L1";
            this.radioButton_L1.UseVisualStyleBackColor = true;
            // 
            // radioButton_No
            // 
            this.radioButton_No.AutoSize = true;
            this.radioButton_No.Checked = true;
            this.radioButton_No.Location = new Point(7, 18);
            this.radioButton_No.Name = "radioButton_No";
            this.radioButton_No.Size = new Size(42, 16);
            this.radioButton_No.TabIndex = 0;
            this.radioButton_No.TabStop = true;
            this.radioButton_No.Text = "なし";
            this.radioButton_No.UseVisualStyleBackColor = true;
            // 
            // groupBoxIteration
            // 
            this.groupBoxIteration.Controls.Add(this.numericUpDown_beta);
            this.groupBoxIteration.Controls.Add(this.label4);
            this.groupBoxIteration.Controls.Add(this.buttonL12TV);
            this.groupBoxIteration.Controls.Add(this.buttonTimes);
            this.groupBoxIteration.Controls.Add(this.buttonBackproj);
            this.groupBoxIteration.Controls.Add(this.labelIteration);
            this.groupBoxIteration.Controls.Add(this.buttonRatio);
            this.groupBoxIteration.Controls.Add(this.buttonProjection);
            this.groupBoxIteration.Location = new Point(5, 188);
            this.groupBoxIteration.Name = "groupBoxIteration";
            this.groupBoxIteration.Size = new Size(179, 192);
            this.groupBoxIteration.TabIndex = 24;
            this.groupBoxIteration.TabStop = false;
            this.groupBoxIteration.Text = "繰り返し";
            // 
            // numericUpDown_beta
            // 
            this.numericUpDown_beta.DecimalPlaces = 4;
            this.numericUpDown_beta.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDown_beta.Location = new Point(51, 38);
            this.numericUpDown_beta.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_beta.Name = "numericUpDown_beta";
            this.numericUpDown_beta.Size = new Size(55, 19);
            this.numericUpDown_beta.TabIndex = 33;
            this.numericUpDown_beta.Value = new decimal(new int[] { 1, 0, 0, 196608 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(33, 38);
            this.label4.Name = "label4";
            this.label4.Size = new Size(19, 15);
            this.label4.TabIndex = 34;
            this.label4.Text = "β：";
            // 
            // buttonL12TV
            // 
            this.buttonL12TV.Location = new Point(25, 135);
            this.buttonL12TV.Name = "buttonL12TV";
            this.buttonL12TV.Size = new Size(130, 24);
            this.buttonL12TV.TabIndex = 5;
            this.buttonL12TV.Text = "正則化項";
            this.buttonL12TV.UseVisualStyleBackColor = true;
            this.buttonL12TV.Click += new EventHandler(this.buttonL12TV_Click);
            // 
            // buttonTimes
            // 
            this.buttonTimes.Location = new Point(25, 160);
            this.buttonTimes.Name = "buttonTimes";
            this.buttonTimes.Size = new Size(130, 24);
            this.buttonTimes.TabIndex = 5;
            this.buttonTimes.Text = "仮定画像との積";
            this.buttonTimes.UseVisualStyleBackColor = true;
            this.buttonTimes.Click += new EventHandler(this.buttonTimes_Click);
            // 
            // buttonBackproj
            // 
            this.buttonBackproj.Location = new Point(25, 110);
            this.buttonBackproj.Name = "buttonBackproj";
            this.buttonBackproj.Size = new Size(130, 24);
            this.buttonBackproj.TabIndex = 4;
            this.buttonBackproj.Text = "比の逆投影";
            this.buttonBackproj.UseVisualStyleBackColor = true;
            this.buttonBackproj.Click += new EventHandler(this.buttonBackproj_Click);
            // 
            // labelIteration
            // 
            this.labelIteration.AutoSize = true;
            this.labelIteration.Location = new Point(34, 20);
            this.labelIteration.Name = "labelIteration";
            this.labelIteration.Size = new Size(49, 12);
            this.labelIteration.TabIndex = 3;
            this.labelIteration.Text = "回数 - 0";
            // 
            // buttonRatio
            // 
            this.buttonRatio.Location = new Point(25, 85);
            this.buttonRatio.Name = "buttonRatio";
            this.buttonRatio.Size = new Size(130, 24);
            this.buttonRatio.TabIndex = 2;
            this.buttonRatio.Text = "実投影との比の計算";
            this.buttonRatio.UseVisualStyleBackColor = true;
            this.buttonRatio.Click += new EventHandler(this.buttonRatio_Click);
            // 
            // buttonProjection
            // 
            this.buttonProjection.Location = new Point(25, 60);
            this.buttonProjection.Name = "buttonProjection";
            this.buttonProjection.Size = new Size(130, 24);
            this.buttonProjection.TabIndex = 1;
            this.buttonProjection.Text = "仮定画像の投影";
            this.buttonProjection.UseVisualStyleBackColor = true;
            this.buttonProjection.Click += new EventHandler(this.buttonProjection_Click);
            // 
            // buttonAuto
            // 
            this.buttonAuto.Location = new Point(130, 386);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new Size(54, 24);
            this.buttonAuto.TabIndex = 25;
            this.buttonAuto.Text = "実行";
            this.buttonAuto.UseVisualStyleBackColor = true;
            this.buttonAuto.Click += new EventHandler(this.buttonAuto_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 392);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "自動回数：";
            // 
            // numericUpDownIteration
            // 
            this.numericUpDownIteration.Location = new Point(72, 390);
            this.numericUpDownIteration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownIteration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownIteration.Name = "numericUpDownIteration";
            this.numericUpDownIteration.Size = new Size(52, 19);
            this.numericUpDownIteration.TabIndex = 27;
            this.numericUpDownIteration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBoxProjection
            // 
            this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
            this.groupBoxProjection.Controls.Add(this.label5);
            this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
            this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
            this.groupBoxProjection.Controls.Add(this.buttonMakeProjection);
            this.groupBoxProjection.Location = new Point(5, 30);
            this.groupBoxProjection.Name = "groupBoxProjection";
            this.groupBoxProjection.Size = new Size(175, 85);
            this.groupBoxProjection.TabIndex = 29;
            this.groupBoxProjection.TabStop = false;
            this.groupBoxProjection.Text = "投影";
            // 
            // numericUpDownProjection
            // 
            this.numericUpDownProjection.Location = new Point(80, 35);
            this.numericUpDownProjection.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDownProjection.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownProjection.Name = "numericUpDownProjection";
            this.numericUpDownProjection.Size = new Size(72, 19);
            this.numericUpDownProjection.TabIndex = 30;
            this.numericUpDownProjection.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDownProjection.ValueChanged += new EventHandler(this.numericUpDownProjection_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(21, 37);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "投影数 :";
            // 
            // radioButton2Pi
            // 
            this.radioButton2Pi.AutoSize = true;
            this.radioButton2Pi.Location = new Point(102, 15);
            this.radioButton2Pi.Name = "radioButton2Pi";
            this.radioButton2Pi.Size = new Size(53, 16);
            this.radioButton2Pi.TabIndex = 5;
            this.radioButton2Pi.Text = "360度";
            this.radioButton2Pi.UseVisualStyleBackColor = true;
            // 
            // radioButton1Pi
            // 
            this.radioButton1Pi.AutoSize = true;
            this.radioButton1Pi.Checked = true;
            this.radioButton1Pi.Location = new Point(25, 15);
            this.radioButton1Pi.Name = "radioButton1Pi";
            this.radioButton1Pi.Size = new Size(53, 16);
            this.radioButton1Pi.TabIndex = 4;
            this.radioButton1Pi.TabStop = true;
            this.radioButton1Pi.Text = "180度";
            this.radioButton1Pi.UseVisualStyleBackColor = true;
            this.radioButton1Pi.CheckedChanged += new EventHandler(this.radioButton1Pi_CheckedChanged);
            // 
            // buttonMakeProjection
            // 
            this.buttonMakeProjection.Location = new Point(25, 55);
            this.buttonMakeProjection.Name = "buttonMakeProjection";
            this.buttonMakeProjection.Size = new Size(130, 24);
            this.buttonMakeProjection.TabIndex = 2;
            this.buttonMakeProjection.Text = "作成";
            this.buttonMakeProjection.UseVisualStyleBackColor = true;
            this.buttonMakeProjection.Click += new EventHandler(this.buttonMakeProjection_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripGetImage,
                this.toolStripResetImage,
                this.toolStripSheppImage,
                this.toolStripLenaImage,
                this.toolStripAddNoise});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(190, 25);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripGetImage
            // 
            this.toolStripGetImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripGetImage.Image = Properties.Resources.Icon19;
            this.toolStripGetImage.ImageTransparentColor = Color.Magenta;
            this.toolStripGetImage.Name = "toolStripGetImage";
            this.toolStripGetImage.Size = new Size(23, 22);
            this.toolStripGetImage.Text = "表示画像を設定";
            this.toolStripGetImage.Click += new EventHandler(this.toolStripGetImage_Click);
            // 
            // toolStripResetImage
            // 
            this.toolStripResetImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripResetImage.Image = Properties.Resources.Icon20;
            this.toolStripResetImage.ImageTransparentColor = Color.Magenta;
            this.toolStripResetImage.Name = "toolStripResetImage";
            this.toolStripResetImage.Size = new Size(23, 22);
            this.toolStripResetImage.Text = "画像のリセット";
            this.toolStripResetImage.Click += new EventHandler(this.toolStripResetImage_Click);
            // 
            // toolStripSheppImage
            // 
            this.toolStripSheppImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripSheppImage.Image = Properties.Resources.Icon21;
            this.toolStripSheppImage.ImageTransparentColor = Color.Magenta;
            this.toolStripSheppImage.Name = "toolStripSheppImage";
            this.toolStripSheppImage.Size = new Size(23, 22);
            this.toolStripSheppImage.Text = "Shepp画像";
            this.toolStripSheppImage.Click += new EventHandler(this.toolStripSheppImage_Click);
            // 
            // toolStripLenaImage
            // 
            this.toolStripLenaImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripLenaImage.Image = Properties.Resources.lena_std;
            this.toolStripLenaImage.ImageTransparentColor = Color.Magenta;
            this.toolStripLenaImage.Name = "toolStripLenaImage";
            this.toolStripLenaImage.Size = new Size(23, 22);
            this.toolStripLenaImage.Text = "レナ画像";
            this.toolStripLenaImage.Click += new EventHandler(this.toolStripLenaImage_Click);
            // 
            // toolStripAddNoise
            // 
            this.toolStripAddNoise.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAddNoise.Image = Properties.Resources.Icon22;
            this.toolStripAddNoise.ImageTransparentColor = Color.Magenta;
            this.toolStripAddNoise.Name = "toolStripAddNoise";
            this.toolStripAddNoise.Size = new Size(23, 22);
            this.toolStripAddNoise.Text = "ノイズの追加";
            this.toolStripAddNoise.Click += new EventHandler(this.toolStripAddNoise_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 120);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "◆ 正則化ML-EM法";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form320reconmlemL12TV
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(190, 417);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBoxProjection);
            this.Controls.Add(this.numericUpDownIteration);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonAuto);
            this.Controls.Add(this.groupBoxIteration);
            this.Controls.Add(this.groupBoxInitialImage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form320reconmlemL12TV";
            this.Text = "ML-EMデモ";
            this.Shown += new EventHandler(this.Form320reconmlemL12TV_Shown);
            this.groupBoxInitialImage.ResumeLayout(false);
            this.groupBoxInitialImage.PerformLayout();
            this.groupBoxIteration.ResumeLayout(false);
            this.groupBoxIteration.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_beta)).EndInit();
            ((ISupportInitialize)(this.numericUpDownIteration)).EndInit();
            this.groupBoxProjection.ResumeLayout(false);
            this.groupBoxProjection.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownProjection)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
