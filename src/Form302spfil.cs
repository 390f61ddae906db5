/*
 * Provides a tool window that filters the main form's shared pixel buffer form1.imf in place,
 * using a user-weighted 3x3 or 5x5 convolution or a 3x3 median, with wrap-around at the image
 * edges. Images come in through the Shown handler or the toolbar: the current main-form image, a
 * generated 256x256 Shepp phantom, a 512x512 bitmap resource, or the noise dialog. Each of these
 * copies the pixels into fr, and each except the noise dialog also copies them into org and sets
 * rx and ry to match. The filter-reset buttons copy fr back into imf and the toolbar reset copies
 * org back, so fr is the undo point for filtering and org the undo point for the whole session.
 * After every change to imf, form1.menuItemEReset_Click is called, and form1 must be assigned
 * before the window is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _06image {
    public class Form302spfil : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main form whose imf, nx, ny, max, labels and menu items this window reads and writes;
        /// Shown and Dispose both use it, so a null value there throws.
        /// </summary>
        public Form1 form1;
        private Form390addnoise form390;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Working copy of the image as last loaded; the filter handlers declare a local with the
        /// same name, so filtering never changes this field and the reset buttons can restore from
        /// it.
        /// </summary>
        private double[] fr;
        /// <summary>
        /// Session original used by the toolbar reset; the noise handler does not update it, so
        /// that reset returns to the image from before noise was added.
        /// </summary>
        private double[] org;
        /// <summary>
        /// Current width and height; pixels are stored row by row, so pixel (i, j) is at index
        /// j*nx+i in every buffer here.
        /// </summary>
        private int nx;
        private int ny;
        /// <summary>
        /// Dimensions of org, kept apart from nx and ny because the noise handler rereads those
        /// from form1 without touching org.
        /// </summary>
        private int rx;
        private int ry;
        private double max;
        /// <summary>
        /// Arithmetic mean of fr, recomputed after each load; for example, a 2x2 image with values
        /// 0, 0, 0, 255 gives 63.75.
        /// </summary>
        private double ave;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f01;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f02;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f03;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f04;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f05;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f06;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f07;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f08;
        private System.Windows.Forms.NumericUpDown numericUpDown3x3f09;
        private System.Windows.Forms.Button button3x3filter;
        private System.Windows.Forms.Button button3x3reset;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f01;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f02;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f03;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f04;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f05;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f06;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f07;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f08;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f09;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f10;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f11;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f12;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f13;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f14;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f15;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f16;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f17;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f18;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f19;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f20;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f21;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f22;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f23;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f24;
        private System.Windows.Forms.NumericUpDown numericUpDown5x5f25;
        private System.Windows.Forms.Button button5x5filter;
        private System.Windows.Forms.Button button5x5reset;
        private System.Windows.Forms.Button buttonMedianFilter;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Besides releasing components, unchecks the main form's menu entry for this window after
        /// base.Dispose, so the menu shows the window is gone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            form1.menuItemDSpatialfilter.Checked = false;
        }

        public Form302spfil() {
            InitializeComponent();
        }

        /// <summary>
        /// With no main-form image, it generates the Shepp phantom instead, which fills fr, org and
        /// imf itself, hence the early return; otherwise it snapshots imf into both fr and org.
        /// </summary>
        private void Form302spfil_Shown(object sender, EventArgs e) {
            form1.Text = "デモ - [空間フィルタ]";
            if (form1.imf == null) { // 処理画像がなければ
                toolStripSheppImage_Click(sender, e); // Sheppを表示
                return;
            }
            rx = nx = form1.nx;
            ry = ny = form1.ny;
            fr = new double[nx * ny];
            org = new double[nx * ny];
            for (int k = 0; k < nx * ny; k++) { // 画像の退避
                org[k] = fr[k] = form1.imf[k];
            }
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];
            }
            // The divisor is converted to double, so an empty image gives 0.0/0 and ave becomes
            // NaN rather than an exception.
            ave /= (nx * ny);
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e) {
            toolStrip1.Focus();
        }

        /// <summary>
        /// Makes whatever the main form currently holds the new baseline for both the filter resets
        /// and the toolbar reset; form1.imf must be non-null here.
        /// </summary>
        private void toolStripGetImage_Click(object sender, System.EventArgs e) {
            rx = nx = form1.nx;
            ry = ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            for (int k = 0; k < nx * ny; k++) { // 画像の退避
                org[k] = fr[k] = form1.imf[k];
            }
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];  // 画像の集中度
            }
            ave /= (nx * ny);
        }

        /// <summary>
        /// Restores the session original: dimensions from rx/ry and pixels from org go into both fr
        /// and the main form's buffer. fileLen counts 4 bytes per pixel, so 256x256 gives 262144.
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e) {
            nx = form1.nx = rx;
            ny = form1.ny = ry;
            fr = null;
            fr = new double[nx * ny];
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int k = 0; k < nx * ny; k++) {
                fr[k] = form1.imf[k] = org[k];
            }

            form1.menuItemEReset_Click(sender, e); // リセットを実行
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];  // 画像の集中度
            }
            ave /= (nx * ny);
        }

        /// <summary>
        /// Generates a 256x256 phantom into fr with ClassMakePhantom and makes it the main-form
        /// image, working copy and original at once. It also disables the main form's update and
        /// endian commands and replaces its file-name and size labels.
        /// </summary>
        private void toolStripSheppImage_Click(object sender, System.EventArgs e) {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 256;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            ClassMakePhantom cmp = new ClassMakePhantom();
            cmp.make_shepp(fr, nx, ny);
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int k = 0; k < nx * ny; k++) {
                form1.imf[k] = org[k] = fr[k];
            }

            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;
            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";

            form1.menuItemEReset_Click(sender, e); // リセットを実行
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];  // 画像の集中度
            }
            ave /= (nx * ny);
        }

        /// <summary>
        /// Builds the image from a bitmap resource, keeping only the red channel of each pixel as a
        /// 0–255 value over a fixed 512x512 area; GetPixel throws if the resource is smaller.
        /// </summary>
        private void toolStripLenaImage_Click(object sender, System.EventArgs e) {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 512;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            form1.imf = null;
            form1.imf = new double[form1.nx * form1.ny];
            form1.fileLen = nx * ny * 4;
            Bitmap lena = _06image.Properties.Resources.lena_std;
            // Pixels are read from a copy, and both bitmaps are disposed once fr is filled.
            Bitmap btmp1 = new Bitmap(lena);
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    fr[j * nx + i] = btmp1.GetPixel(i, j).R;
                }
            }
            btmp1.Dispose();
            lena.Dispose();
            for (int k = 0; k < nx * ny; k++) {
                form1.imf[k] = org[k] = fr[k];
            }
            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;
            form1.filename = "レナ画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 512x512 float ]";

            form1.menuItemEReset_Click(sender, e); // リセットを実行
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];  // 画像の集中度
            }
            ave /= (nx * ny);
        }

        /// <summary>
        /// Runs the noise dialog modally against the main form, then takes its result from imf as
        /// the new fr, so the filter resets restore the noisy image while org still holds the
        /// pre-noise one.
        /// </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e) {
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            // A form shown with ShowDialog is only hidden when closed, so it is disposed
            // explicitly once the call returns.
            form390.Dispose();
            nx = form1.nx;
            ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];
            for (int k = 0; k < nx * ny; k++) {
                fr[k] = form1.imf[k];
            }

            form1.menuItemEReset_Click(sender, e); // リセットを実行
            max = form1.max;
            ave = 0.0;
            for (int i = 0; i < nx * ny; i++) {
                ave += fr[i];  // 画像の集中度
            }
            ave /= (nx * ny);
        }

        /// <summary>
        /// Convolves the current main-form image with nine integer weights and divides by their
        /// sum; because its input is the current imf, pressing it again filters the already
        /// filtered image.
        /// </summary>
        private void button3x3filter_Click(object sender, EventArgs e) {
            int[] f = new int[9];
            double[] fr = new double[nx * ny];
            // The spin boxes are read in reverse, so the top-left box f01 becomes f[8], which the
            // loop applies to the neighbour at row j+1, column i+1. The kernel is thus rotated 180
            // degrees (true convolution), which changes nothing for symmetric kernels.
            f[8] = (int)numericUpDown3x3f01.Value;
            f[7] = (int)numericUpDown3x3f02.Value;
            f[6] = (int)numericUpDown3x3f03.Value;
            f[5] = (int)numericUpDown3x3f04.Value;
            f[4] = (int)numericUpDown3x3f05.Value;
            f[3] = (int)numericUpDown3x3f06.Value;
            f[2] = (int)numericUpDown3x3f07.Value;
            f[1] = (int)numericUpDown3x3f08.Value;
            f[0] = (int)numericUpDown3x3f09.Value;
            // ff is the normalising sum: all ones give 9, so the output is the 3x3 mean. A
            // zero-sum kernel such as a centre of -8 with ones around it gets ff = 1, keeping its
            // raw response.
            int ff = f[0];
            for (int k = 1; k < 9; k++) {
                ff += f[k];
            }
            if (ff == 0) {
                ff = 1;
            }
            // Copies the input into the local fr so every output pixel is built from unfiltered
            // neighbours while imf is overwritten in place.
            for (int k = 0; k < nx * ny; k++) {
                fr[k] = form1.imf[k];
            }
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    form1.imf[j * nx + i] = 0;
                    for (int n = 0; n < 3; n++) {
                        for (int m = 0; m < 3; m++) {
                            // Edges wrap around; adding ny or nx before % keeps the index
                            // non-negative. For example, at j=0, n=0 with ny=256 the row is
                            // (0-1+256)%256=255, the bottom row.
                            form1.imf[j * nx + i] += f[n * 3 + m] * fr[((j + n - 1 + ny) % ny) * nx + (i + m - 1 + nx) % nx];
                        }
                    }
                    form1.imf[j * nx + i] /= ff;
                }
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Sets all nine weights back to 1 and copies the field fr back into imf, undoing every
        /// filter pass since the last load.
        /// </summary>
        private void button3x3reset_Click(object sender, EventArgs e) {
            numericUpDown3x3f01.Value = 1;
            numericUpDown3x3f02.Value = 1;
            numericUpDown3x3f03.Value = 1;
            numericUpDown3x3f04.Value = 1;
            numericUpDown3x3f05.Value = 1;
            numericUpDown3x3f06.Value = 1;
            numericUpDown3x3f07.Value = 1;
            numericUpDown3x3f08.Value = 1;
            numericUpDown3x3f09.Value = 1;
            for (int k = 0; k < nx * ny; k++) {
                form1.imf[k] = fr[k];
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Works like the 3x3 filter but with 25 weights and a reach of two pixels: f01 maps to
        /// f[24], applied to row j+2, column i+2, and all ones give ff=25.
        /// </summary>
        private void button5x5filter_Click(object sender, EventArgs e) {
            int[] f = new int[25];
            double[] fr = new double[nx * ny];
            f[24] = (int)numericUpDown5x5f01.Value;
            f[23] = (int)numericUpDown5x5f02.Value;
            f[22] = (int)numericUpDown5x5f03.Value;
            f[21] = (int)numericUpDown5x5f04.Value;
            f[20] = (int)numericUpDown5x5f05.Value;
            f[19] = (int)numericUpDown5x5f06.Value;
            f[18] = (int)numericUpDown5x5f07.Value;
            f[17] = (int)numericUpDown5x5f08.Value;
            f[16] = (int)numericUpDown5x5f09.Value;
            f[15] = (int)numericUpDown5x5f10.Value;
            f[14] = (int)numericUpDown5x5f11.Value;
            f[13] = (int)numericUpDown5x5f12.Value;
            f[12] = (int)numericUpDown5x5f13.Value;
            f[11] = (int)numericUpDown5x5f14.Value;
            f[10] = (int)numericUpDown5x5f15.Value;
            f[9] = (int)numericUpDown5x5f16.Value;
            f[8] = (int)numericUpDown5x5f17.Value;
            f[7] = (int)numericUpDown5x5f18.Value;
            f[6] = (int)numericUpDown5x5f19.Value;
            f[5] = (int)numericUpDown5x5f20.Value;
            f[4] = (int)numericUpDown5x5f21.Value;
            f[3] = (int)numericUpDown5x5f22.Value;
            f[2] = (int)numericUpDown5x5f23.Value;
            f[1] = (int)numericUpDown5x5f24.Value;
            f[0] = (int)numericUpDown5x5f25.Value;
            int ff = f[0];
            for (int k = 1; k < 25; k++) {
                ff += f[k];
            }
            if (ff == 0) {
                ff = 1;
            }
            for (int k = 0; k < nx * ny; k++) {
                fr[k] = form1.imf[k];
            }
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    form1.imf[j * nx + i] = 0;
                    for (int n = 0; n < 5; n++) {
                        for (int m = 0; m < 5; m++) {
                            // Wrapping reaches two pixels; at i=1, m=0 with nx=512 the column is
                            // (1-2+512)%512=511.
                            form1.imf[j * nx + i] += f[n * 5 + m] * fr[((j + n - 2 + ny) % ny) * nx + (i + m - 2 + nx) % nx];
                        }
                    }
                    form1.imf[j * nx + i] /= ff;
                }
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Resets the 25 weights to 1 and restores the image from the field fr, as the 3x3 reset
        /// does.
        /// </summary>
        private void button5x5reset_Click(object sender, EventArgs e) {
            numericUpDown5x5f01.Value = 1;
            numericUpDown5x5f02.Value = 1;
            numericUpDown5x5f03.Value = 1;
            numericUpDown5x5f04.Value = 1;
            numericUpDown5x5f05.Value = 1;
            numericUpDown5x5f06.Value = 1;
            numericUpDown5x5f07.Value = 1;
            numericUpDown5x5f08.Value = 1;
            numericUpDown5x5f09.Value = 1;
            numericUpDown5x5f10.Value = 1;
            numericUpDown5x5f11.Value = 1;
            numericUpDown5x5f12.Value = 1;
            numericUpDown5x5f13.Value = 1;
            numericUpDown5x5f14.Value = 1;
            numericUpDown5x5f15.Value = 1;
            numericUpDown5x5f16.Value = 1;
            numericUpDown5x5f17.Value = 1;
            numericUpDown5x5f18.Value = 1;
            numericUpDown5x5f19.Value = 1;
            numericUpDown5x5f20.Value = 1;
            numericUpDown5x5f21.Value = 1;
            numericUpDown5x5f22.Value = 1;
            numericUpDown5x5f23.Value = 1;
            numericUpDown5x5f24.Value = 1;
            numericUpDown5x5f25.Value = 1;
            for (int k = 0; k < nx * ny; k++) {
                form1.imf[k] = fr[k];
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Replaces each pixel with the median of its wrapped 3x3 neighbourhood, reading from a
        /// local snapshot so replaced values never feed into later pixels.
        /// </summary>
        private void buttonMedianFilter_Click(object sender, EventArgs e) {
            double[] fr = new double[nx * ny];
            double[] f = new double[9];
            for (int k = 0; k < nx * ny; k++) {
                fr[k] = form1.imf[k];
            }
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    for (int n = 0; n < 3; n++) {
                        for (int m = 0; m < 3; m++) {
                            f[n * 3 + m] = fr[((j + n - 1 + ny) % ny) * nx + (i + m - 1 + nx) % nx];
                        }
                    }
                    // After an ascending sort, f[4] is the fifth of nine values, the median; eight
                    // 10s and one 255 give 10, which removes an isolated spike.
                    Array.Sort(f);
                    form1.imf[j * nx + i] = f[4];
                }
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Each spin box gets Minimum -100 (the decimal built from 100 with the sign bit set),
        /// Value 1 and the default Maximum of 100. The 3x3 boxes sit three per row in name order
        /// f01–f09 and the 5x5 boxes five per row f01–f25, which is what the reversed index mapping
        /// in the filter handlers relies on.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown3x3f01 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f02 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f03 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f04 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f05 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f06 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f07 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f08 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3x3f09 = new System.Windows.Forms.NumericUpDown();
            this.button3x3filter = new System.Windows.Forms.Button();
            this.button3x3reset = new System.Windows.Forms.Button();
            this.numericUpDown5x5f01 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f02 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f03 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f04 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f05 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f06 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f07 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f08 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f09 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f10 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f11 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f12 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f13 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f14 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f15 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f16 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f17 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f18 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f19 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f20 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f21 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f22 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f23 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f24 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5x5f25 = new System.Windows.Forms.NumericUpDown();
            this.button5x5filter = new System.Windows.Forms.Button();
            this.button5x5reset = new System.Windows.Forms.Button();
            this.buttonMedianFilter = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f25)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 340);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 3;
            // 
            // numericUpDown3x3f01
            // 
            this.numericUpDown3x3f01.Location = new System.Drawing.Point(32, 20);
            this.numericUpDown3x3f01.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f01.Name = "numericUpDown3x3f01";
            this.numericUpDown3x3f01.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f01.TabIndex = 10;
            this.numericUpDown3x3f01.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f02
            // 
            this.numericUpDown3x3f02.Location = new System.Drawing.Point(84, 20);
            this.numericUpDown3x3f02.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f02.Name = "numericUpDown3x3f02";
            this.numericUpDown3x3f02.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f02.TabIndex = 11;
            this.numericUpDown3x3f02.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f03
            // 
            this.numericUpDown3x3f03.Location = new System.Drawing.Point(136, 20);
            this.numericUpDown3x3f03.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f03.Name = "numericUpDown3x3f03";
            this.numericUpDown3x3f03.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f03.TabIndex = 12;
            this.numericUpDown3x3f03.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f04
            // 
            this.numericUpDown3x3f04.Location = new System.Drawing.Point(32, 42);
            this.numericUpDown3x3f04.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f04.Name = "numericUpDown3x3f04";
            this.numericUpDown3x3f04.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f04.TabIndex = 13;
            this.numericUpDown3x3f04.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f05
            // 
            this.numericUpDown3x3f05.Location = new System.Drawing.Point(84, 42);
            this.numericUpDown3x3f05.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f05.Name = "numericUpDown3x3f05";
            this.numericUpDown3x3f05.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f05.TabIndex = 14;
            this.numericUpDown3x3f05.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f06
            // 
            this.numericUpDown3x3f06.Location = new System.Drawing.Point(136, 42);
            this.numericUpDown3x3f06.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f06.Name = "numericUpDown3x3f06";
            this.numericUpDown3x3f06.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f06.TabIndex = 15;
            this.numericUpDown3x3f06.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f07
            // 
            this.numericUpDown3x3f07.Location = new System.Drawing.Point(32, 64);
            this.numericUpDown3x3f07.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f07.Name = "numericUpDown3x3f07";
            this.numericUpDown3x3f07.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f07.TabIndex = 16;
            this.numericUpDown3x3f07.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f08
            // 
            this.numericUpDown3x3f08.Location = new System.Drawing.Point(84, 64);
            this.numericUpDown3x3f08.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f08.Name = "numericUpDown3x3f08";
            this.numericUpDown3x3f08.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f08.TabIndex = 17;
            this.numericUpDown3x3f08.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown3x3f09
            // 
            this.numericUpDown3x3f09.Location = new System.Drawing.Point(136, 64);
            this.numericUpDown3x3f09.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown3x3f09.Name = "numericUpDown3x3f09";
            this.numericUpDown3x3f09.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown3x3f09.TabIndex = 18;
            this.numericUpDown3x3f09.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button3x3filter
            // 
            this.button3x3filter.Location = new System.Drawing.Point(48, 89);
            this.button3x3filter.Name = "button3x3filter";
            this.button3x3filter.Size = new System.Drawing.Size(70, 24);
            this.button3x3filter.TabIndex = 19;
            this.button3x3filter.Text = "3x3 フィルタ";
            this.button3x3filter.UseVisualStyleBackColor = true;
            this.button3x3filter.Click += new System.EventHandler(this.button3x3filter_Click);
            // 
            // button3x3reset
            // 
            this.button3x3reset.Location = new System.Drawing.Point(124, 90);
            this.button3x3reset.Name = "button3x3reset";
            this.button3x3reset.Size = new System.Drawing.Size(70, 24);
            this.button3x3reset.TabIndex = 20;
            this.button3x3reset.Text = "リセット";
            this.button3x3reset.UseVisualStyleBackColor = true;
            this.button3x3reset.Click += new System.EventHandler(this.button3x3reset_Click);
            // 
            // numericUpDown5x5f01
            // 
            this.numericUpDown5x5f01.Location = new System.Drawing.Point(6, 18);
            this.numericUpDown5x5f01.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f01.Name = "numericUpDown5x5f01";
            this.numericUpDown5x5f01.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f01.TabIndex = 21;
            this.numericUpDown5x5f01.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f02
            // 
            this.numericUpDown5x5f02.Location = new System.Drawing.Point(45, 18);
            this.numericUpDown5x5f02.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f02.Name = "numericUpDown5x5f02";
            this.numericUpDown5x5f02.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f02.TabIndex = 22;
            this.numericUpDown5x5f02.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f03
            // 
            this.numericUpDown5x5f03.Location = new System.Drawing.Point(84, 18);
            this.numericUpDown5x5f03.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f03.Name = "numericUpDown5x5f03";
            this.numericUpDown5x5f03.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f03.TabIndex = 23;
            this.numericUpDown5x5f03.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f04
            // 
            this.numericUpDown5x5f04.Location = new System.Drawing.Point(123, 18);
            this.numericUpDown5x5f04.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f04.Name = "numericUpDown5x5f04";
            this.numericUpDown5x5f04.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f04.TabIndex = 24;
            this.numericUpDown5x5f04.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f05
            // 
            this.numericUpDown5x5f05.Location = new System.Drawing.Point(161, 18);
            this.numericUpDown5x5f05.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f05.Name = "numericUpDown5x5f05";
            this.numericUpDown5x5f05.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f05.TabIndex = 25;
            this.numericUpDown5x5f05.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f06
            // 
            this.numericUpDown5x5f06.Location = new System.Drawing.Point(7, 43);
            this.numericUpDown5x5f06.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f06.Name = "numericUpDown5x5f06";
            this.numericUpDown5x5f06.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f06.TabIndex = 26;
            this.numericUpDown5x5f06.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f07
            // 
            this.numericUpDown5x5f07.Location = new System.Drawing.Point(45, 43);
            this.numericUpDown5x5f07.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f07.Name = "numericUpDown5x5f07";
            this.numericUpDown5x5f07.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f07.TabIndex = 27;
            this.numericUpDown5x5f07.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f08
            // 
            this.numericUpDown5x5f08.Location = new System.Drawing.Point(84, 43);
            this.numericUpDown5x5f08.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f08.Name = "numericUpDown5x5f08";
            this.numericUpDown5x5f08.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f08.TabIndex = 28;
            this.numericUpDown5x5f08.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f09
            // 
            this.numericUpDown5x5f09.Location = new System.Drawing.Point(123, 43);
            this.numericUpDown5x5f09.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f09.Name = "numericUpDown5x5f09";
            this.numericUpDown5x5f09.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f09.TabIndex = 29;
            this.numericUpDown5x5f09.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f10
            // 
            this.numericUpDown5x5f10.Location = new System.Drawing.Point(161, 43);
            this.numericUpDown5x5f10.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f10.Name = "numericUpDown5x5f10";
            this.numericUpDown5x5f10.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f10.TabIndex = 30;
            this.numericUpDown5x5f10.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f11
            // 
            this.numericUpDown5x5f11.Location = new System.Drawing.Point(6, 68);
            this.numericUpDown5x5f11.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f11.Name = "numericUpDown5x5f11";
            this.numericUpDown5x5f11.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f11.TabIndex = 31;
            this.numericUpDown5x5f11.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f12
            // 
            this.numericUpDown5x5f12.Location = new System.Drawing.Point(45, 68);
            this.numericUpDown5x5f12.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f12.Name = "numericUpDown5x5f12";
            this.numericUpDown5x5f12.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f12.TabIndex = 32;
            this.numericUpDown5x5f12.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f13
            // 
            this.numericUpDown5x5f13.Location = new System.Drawing.Point(84, 68);
            this.numericUpDown5x5f13.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f13.Name = "numericUpDown5x5f13";
            this.numericUpDown5x5f13.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f13.TabIndex = 33;
            this.numericUpDown5x5f13.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f14
            // 
            this.numericUpDown5x5f14.Location = new System.Drawing.Point(123, 68);
            this.numericUpDown5x5f14.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f14.Name = "numericUpDown5x5f14";
            this.numericUpDown5x5f14.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f14.TabIndex = 34;
            this.numericUpDown5x5f14.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f15
            // 
            this.numericUpDown5x5f15.Location = new System.Drawing.Point(161, 68);
            this.numericUpDown5x5f15.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f15.Name = "numericUpDown5x5f15";
            this.numericUpDown5x5f15.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f15.TabIndex = 35;
            this.numericUpDown5x5f15.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f16
            // 
            this.numericUpDown5x5f16.Location = new System.Drawing.Point(6, 93);
            this.numericUpDown5x5f16.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f16.Name = "numericUpDown5x5f16";
            this.numericUpDown5x5f16.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f16.TabIndex = 36;
            this.numericUpDown5x5f16.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f17
            // 
            this.numericUpDown5x5f17.Location = new System.Drawing.Point(45, 93);
            this.numericUpDown5x5f17.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f17.Name = "numericUpDown5x5f17";
            this.numericUpDown5x5f17.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f17.TabIndex = 37;
            this.numericUpDown5x5f17.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f18
            // 
            this.numericUpDown5x5f18.Location = new System.Drawing.Point(84, 93);
            this.numericUpDown5x5f18.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f18.Name = "numericUpDown5x5f18";
            this.numericUpDown5x5f18.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f18.TabIndex = 38;
            this.numericUpDown5x5f18.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f19
            // 
            this.numericUpDown5x5f19.Location = new System.Drawing.Point(123, 93);
            this.numericUpDown5x5f19.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f19.Name = "numericUpDown5x5f19";
            this.numericUpDown5x5f19.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f19.TabIndex = 39;
            this.numericUpDown5x5f19.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f20
            // 
            this.numericUpDown5x5f20.Location = new System.Drawing.Point(161, 93);
            this.numericUpDown5x5f20.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f20.Name = "numericUpDown5x5f20";
            this.numericUpDown5x5f20.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f20.TabIndex = 40;
            this.numericUpDown5x5f20.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f21
            // 
            this.numericUpDown5x5f21.Location = new System.Drawing.Point(6, 118);
            this.numericUpDown5x5f21.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f21.Name = "numericUpDown5x5f21";
            this.numericUpDown5x5f21.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f21.TabIndex = 41;
            this.numericUpDown5x5f21.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f22
            // 
            this.numericUpDown5x5f22.Location = new System.Drawing.Point(45, 118);
            this.numericUpDown5x5f22.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f22.Name = "numericUpDown5x5f22";
            this.numericUpDown5x5f22.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f22.TabIndex = 42;
            this.numericUpDown5x5f22.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f23
            // 
            this.numericUpDown5x5f23.Location = new System.Drawing.Point(84, 118);
            this.numericUpDown5x5f23.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f23.Name = "numericUpDown5x5f23";
            this.numericUpDown5x5f23.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f23.TabIndex = 43;
            this.numericUpDown5x5f23.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f24
            // 
            this.numericUpDown5x5f24.Location = new System.Drawing.Point(123, 118);
            this.numericUpDown5x5f24.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f24.Name = "numericUpDown5x5f24";
            this.numericUpDown5x5f24.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f24.TabIndex = 44;
            this.numericUpDown5x5f24.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown5x5f25
            // 
            this.numericUpDown5x5f25.Location = new System.Drawing.Point(161, 118);
            this.numericUpDown5x5f25.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown5x5f25.Name = "numericUpDown5x5f25";
            this.numericUpDown5x5f25.Size = new System.Drawing.Size(35, 19);
            this.numericUpDown5x5f25.TabIndex = 45;
            this.numericUpDown5x5f25.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button5x5filter
            // 
            this.button5x5filter.Location = new System.Drawing.Point(47, 143);
            this.button5x5filter.Name = "button5x5filter";
            this.button5x5filter.Size = new System.Drawing.Size(70, 24);
            this.button5x5filter.TabIndex = 46;
            this.button5x5filter.Text = "5x5 フィルタ";
            this.button5x5filter.UseVisualStyleBackColor = true;
            this.button5x5filter.Click += new System.EventHandler(this.button5x5filter_Click);
            // 
            // button5x5reset
            // 
            this.button5x5reset.Location = new System.Drawing.Point(124, 143);
            this.button5x5reset.Name = "button5x5reset";
            this.button5x5reset.Size = new System.Drawing.Size(70, 24);
            this.button5x5reset.TabIndex = 47;
            this.button5x5reset.Text = "リセット";
            this.button5x5reset.UseVisualStyleBackColor = true;
            this.button5x5reset.Click += new System.EventHandler(this.button5x5reset_Click);
            // 
            // buttonMedianFilter
            // 
            this.buttonMedianFilter.Location = new System.Drawing.Point(12, 352);
            this.buttonMedianFilter.Name = "buttonMedianFilter";
            this.buttonMedianFilter.Size = new System.Drawing.Size(187, 24);
            this.buttonMedianFilter.TabIndex = 48;
            this.buttonMedianFilter.Text = "メディアンフィルタ";
            this.buttonMedianFilter.UseVisualStyleBackColor = true;
            this.buttonMedianFilter.Click += new System.EventHandler(this.buttonMedianFilter_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripGetImage,
            this.toolStripResetImage,
            this.toolStripSheppImage,
            this.toolStripLenaImage,
            this.toolStripAddNoise});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(211, 25);
            this.toolStrip1.TabIndex = 49;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripGetImage
            // 
            this.toolStripGetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripGetImage.Image = global::_06image.Properties.Resources.Icon19;
            this.toolStripGetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetImage.Name = "toolStripGetImage";
            this.toolStripGetImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripGetImage.Text = "表示画像を設定";
            this.toolStripGetImage.Click += new System.EventHandler(this.toolStripGetImage_Click);
            // 
            // toolStripResetImage
            // 
            this.toolStripResetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripResetImage.Image = global::_06image.Properties.Resources.Icon20;
            this.toolStripResetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripResetImage.Name = "toolStripResetImage";
            this.toolStripResetImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripResetImage.Text = "画像のリセット";
            this.toolStripResetImage.Click += new System.EventHandler(this.toolStripResetImage_Click);
            // 
            // toolStripSheppImage
            // 
            this.toolStripSheppImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSheppImage.Image = global::_06image.Properties.Resources.Icon21;
            this.toolStripSheppImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSheppImage.Name = "toolStripSheppImage";
            this.toolStripSheppImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripSheppImage.Text = "Shepp画像";
            this.toolStripSheppImage.Click += new System.EventHandler(this.toolStripSheppImage_Click);
            // 
            // toolStripLenaImage
            // 
            this.toolStripLenaImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLenaImage.Image = global::_06image.Properties.Resources.lena_std;
            this.toolStripLenaImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLenaImage.Name = "toolStripLenaImage";
            this.toolStripLenaImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripLenaImage.Text = "レナ画像";
            this.toolStripLenaImage.Click += new System.EventHandler(this.toolStripLenaImage_Click);
            // 
            // toolStripAddNoise
            // 
            this.toolStripAddNoise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAddNoise.Image = global::_06image.Properties.Resources.Icon22;
            this.toolStripAddNoise.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAddNoise.Name = "toolStripAddNoise";
            this.toolStripAddNoise.Size = new System.Drawing.Size(23, 22);
            this.toolStripAddNoise.Text = "ノイズの追加";
            this.toolStripAddNoise.Click += new System.EventHandler(this.toolStripAddNoise_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3x3reset);
            this.groupBox1.Controls.Add(this.button3x3filter);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f07);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f08);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f04);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f09);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f01);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f03);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f05);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f06);
            this.groupBox1.Controls.Add(this.numericUpDown3x3f02);
            this.groupBox1.Location = new System.Drawing.Point(5, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 120);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "3x3 空間フィルタ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDown5x5f05);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f04);
            this.groupBox2.Controls.Add(this.button5x5filter);
            this.groupBox2.Controls.Add(this.button5x5reset);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f03);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f02);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f21);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f22);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f23);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f24);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f25);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f01);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f06);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f07);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f08);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f09);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f16);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f17);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f18);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f19);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f20);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f10);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f11);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f12);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f13);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f14);
            this.groupBox2.Controls.Add(this.numericUpDown5x5f15);
            this.groupBox2.Location = new System.Drawing.Point(5, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 176);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "5x5 空間フィルタ";
            // 
            // Form302spfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(211, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.buttonMedianFilter);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form302spfil";
            this.Text = "空間フィルタ";
            this.Shown += new System.EventHandler(this.Form302spfil_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3x3f09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5x5f25)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
