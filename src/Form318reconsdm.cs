/*
 * Runs a step-by-step steepest-descent reconstruction demo. A test image is forward projected into
 * a sinogram, and an estimate is then improved repeatedly: the estimate is projected, compared
 * with the sinogram, the difference is back projected, and the estimate steps along that
 * direction. Buttons expose each stage, and the intended order is first difference, gradient,
 * alpha, add; the first-difference step only runs while the step count is zero, and the background
 * worker repeats all four stages once per iteration. All state lives in shared fields: the image
 * and sinogram sizes, and the arrays that reset_array allocates from them. Every result is shown
 * by copying it into the main form's image and calling that form's reset handler.
 */
using System;
using System.Windows.Forms;

namespace _06image {
    public partial class Form318reconsdm : Form {
        /// <summary>
        /// Main form whose image fields (imf, nx, ny, fileLen) are both read as input and
        /// overwritten to display each result; it is used as soon as the form is shown.
        /// </summary>
        public Form1 form1;
        private Form390addnoise form390;
        /// <summary>
        /// nx, ny are the image size; ni counts completed descent steps and decides which branch
        /// the gradient step takes.
        /// </summary>
        private int nx, ny, ni;
        private int px, pa; //投影格納用配列
        private int rx, ry; // 再構成画像の大きさ
        /// <summary>
        /// Source image that forward_projection projects into prj.
        /// </summary>
        private double[] fre;
        /// <summary>
        /// prj is the measured sinogram (px by pa); org keeps the loaded image for reset; im0 is
        /// the current estimate and pr0 its projection; rt1 first holds the sinogram residual and
        /// is later reused for the projection of im1; im1 is the descent direction; ccg is the back
        /// projection of the projection of im1.
        /// </summary>
        private double[] prj, org, im0, pr0, rt1, im1, ccg;
        /// <summary>
        /// Step length from the last line search, also reused by the next gradient update.
        /// </summary>
        private double alpha;
        /// <summary>
        /// Set by the radio buttons: 1 spreads the angles over 180 degrees, 2 over 360.
        /// </summary>
        private int pi2pi = 1;   // pi/2pi
        public Form318reconsdm() {
            InitializeComponent();
        }
        private void Form318reconsdm_Shown(object sender, EventArgs e) {
            form1.Text = "デモ - [最急降下法法]";
            // With no image in the main form a Shepp phantom is generated; otherwise the displayed
            // image becomes both the source and the reset copy.
            if (form1.imf == null) toolStripSheppImage_Click(sender, e);
            else {
                rx = px = nx = form1.nx;
                ry = pa = ny = form1.ny;
                org = new double[nx * ny];
                reset_array();
                for (int i = 0; i < nx * ny; i++) org[i] = prj[i] = fre[i] = form1.imf[i];
                for (int i = 0; i < nx * ny; i++) im0[i] = 1;
            }
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            // Setting Value raises ValueChanged only when the value actually changes, and that
            // handler resizes the projection arrays for the new count.
            numericUpDownProjection.Value = pa;
        }
        private void toolStrip1_MouseEnter(object sender, EventArgs e) {
            toolStrip1.Focus();
        }
        /// <summary>
        /// Takes the main form's current image as the new source, with one detector bin per column,
        /// one angle per row and a zero starting estimate.
        /// </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e) {
            rx = px = nx = form1.nx;
            ry = pa = ny = form1.ny;
            org = new double[rx * ry];
            reset_array();
            for (int i = 0; i < nx * ny; i++) org[i] = prj[i] = fre[i] = form1.imf[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// Restores the size saved in rx, ry and the org copy as source, writing that size back to
        /// the main form before drawing the original.
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e) {
            px = nx = form1.nx = rx;
            pa = ny = form1.ny = ry;
            reset_array();
            for (int i = 0; i < nx * ny; i++) prj[i] = fre[i] = org[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            draw_image(sender, e, org, nx, ny);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// Generates a 256 by 256 Shepp phantom into fre and publishes it as the main form's image;
        /// the file update and endian commands are disabled for it.
        /// </summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e) {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];
            reset_array();
            ClassMakePhantom makephantom = new ClassMakePhantom();
            makephantom.make_shepp(fre, nx, ny);
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 1;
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
            numericUpDownProjection.Value = pa;
        }
        private void toolStripLenaImage_Click(object sender, EventArgs e) {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];
            reset_array();
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            // The loop reads 512 by 512 pixels and keeps only the red channel as the gray value.
            System.Drawing.Bitmap lena = Properties.Resources.lena_std;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(lena);
            for (int j = 0; j < ny; j++) {
                for (int i = 0; i < nx; i++) {
                    fre[j * nx + i] = bmp.GetPixel(i, j).R;
                }
            }
            bmp.Dispose();
            lena.Dispose();
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 1;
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
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// Opens the noise dialog modally on the main form's image, then takes the image it leaves
        /// as the new source and sinogram seed; here the projection count is capped at four times
        /// the row count.
        /// </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e) {
            form390 = new Form390addnoise();
            form390.form1 = this.form1;
            form390.ShowDialog();
            form390.Dispose();
            px = nx = form1.nx;
            pa = ny = form1.ny;
            reset_array();
            for (int i = 0; i < nx * ny; i++) prj[i] = fre[i] = form1.imf[i];
            if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 4;
            numericUpDownProjection.Value = pa;
            form1.menuItemEReset_Click(sender, e);
        }

        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e) {
            if (radioButton1Pi.Checked == true) pi2pi = 1;
            else pi2pi = 2;
        }
        /// <summary>
        /// Resizes pr0 and rt1, and prj only when its length differs; a reallocated prj is all
        /// zeros until the make button projects again. The image arrays and px are left unchanged.
        /// </summary>
        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e) {
            pa = (int)numericUpDownProjection.Value;
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            if (prj.Length != px * pa) prj = new double[px * pa];
        }
        /// <summary>
        /// Builds the sinogram from fre, then zeroes the estimate and the step count so the next
        /// stage is the first difference.
        /// </summary>
        private void buttonMakeProjection_Click(object sender, EventArgs e) {
            forward_projection(sender, e);
            draw_image(sender, e, prj, px, pa);
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            ni = 0;
            draw_iteration_number();
        }
        private void buttonUniform_Click(object sender, EventArgs e) {
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);
            ni = 0;
            draw_iteration_number();
        }
        /// <summary>
        /// First step only: rt1 becomes prj minus the projection of im0, the residual that the
        /// gradient step back projects.
        /// </summary>
        private void ButtonPrimary_Click(object sender, EventArgs e) {
            if (ni == 0) {
                f0_projection(pr0, im0);
                for (int j = 0; j < px * pa; j++) rt1[j] = prj[j] - pr0[j];
                draw_image(sender, e, rt1, px, pa);
            } else {
                form1.toolStripStatusLabel1.Text = "1回目のみ有効";
            }
        }
        /// <summary>
        /// At ni 0 the direction is the back projected residual. Later it is updated without a new
        /// residual: the residual shrank by alpha times the projection of the previous direction,
        /// so subtracting alpha times ccg (back projection of that projection) gives the back
        /// projected residual after the last add.
        /// </summary>
        private void ButtonGradient_Click(object sender, EventArgs e) {
            if (ni == 0) f1_backproj(im1, rt1);
            else {
                f0_projection(rt1, im1);
                f1_backproj(ccg, rt1);
                for (int i = 0; i < nx * ny; i++) im1[i] -= alpha * ccg[i];
            }
            draw_image(sender, e, im1, nx, ny);
        }
        /// <summary>
        /// Exact line search for a least-squares step: alpha = |im1|² / (im1 · ccg). For example,
        /// if ccg were twice im1 everywhere, alpha would be 0.5. A zero direction gives 0/0, which
        /// is NaN.
        /// </summary>
        private void ButtonAlpha_Click(object sender, EventArgs e) {
            double s = 0, t = 0;
            // Overwrites rt1, so the residual from the first-difference step no longer exists
            // after this.
            f0_projection(rt1, im1);
            f1_backproj(ccg, rt1);
            for (int i = 0; i < nx * ny; i++) {
                s += im1[i] * im1[i];
                t += im1[i] * ccg[i];
            }
            alpha = s / t;
            label3.Text = "係数 α：" + (alpha).ToString("F5");
        }
        /// <summary>
        /// Moves the estimate by alpha along the direction and counts the step; without a prior
        /// alpha stage the previous alpha (0 initially) is used.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e) {
            for (int i = 0; i < nx * ny; i++) im0[i] += alpha * im1[i];
            draw_image(sender, e, im0, nx, ny);
            ni++;
            draw_iteration_number();
        }
        /// <summary>
        /// Disables every top-level control for the run so no button can change the shared arrays
        /// while the worker uses them.
        /// </summary>
        private void buttonAuto_Click(object sender, EventArgs e) {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            if (!backgroundWorker1.IsBusy) {
                buttonAuto.Enabled = false;
                foreach (Control c in Controls) c.Enabled = false;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Each pass performs the gradient, alpha and add stages of the buttons, preceded on the
        /// first pass by the first difference, all on the shared fields.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            for (int j = 0; j < (int)numericUpDownIteration.Value; j++) {
                if (ni == 0) {
                    f0_projection(pr0, im0);
                    for (int i = 0; i < px * pa; i++) rt1[i] = prj[i] - pr0[i];
                    f1_backproj(im1, rt1);
                } else {
                    f0_projection(rt1, im1);
                    f1_backproj(ccg, rt1);
                    for (int i = 0; i < nx * ny; i++) im1[i] -= alpha * ccg[i];
                }
                double s = 0, t = 0;
                f0_projection(rt1, im1);
                f1_backproj(ccg, rt1);
                for (int i = 0; i < nx * ny; i++) {
                    s += im1[i] * im1[i];
                    t += im1[i] * ccg[i];
                }
                alpha = s / t;
                for (int i = 0; i < nx * ny; i++) im0[i] += alpha * im1[i];
                ni++;
                // Sends a copy so the UI thread draws a snapshot while the next pass keeps
                // changing im0.
                worker.ReportProgress(ni, im0.Clone());
            }
        }
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            draw_image(sender, e, (double[])e.UserState, nx, ny);
            draw_iteration_number();
            label3.Text = "係数 α：" + (alpha).ToString("F5");
        }
        /// <summary>
        /// Re-enables the controls; an exception thrown in DoWork arrives here as e.Error and its
        /// message is shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            buttonAuto.Enabled = true;
            foreach (Control c in Controls) c.Enabled = true;
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー");
        }

        /// <summary>
        /// Allocates every working array from the current nx, ny, px and pa; all start at zero and
        /// earlier contents are lost.
        /// </summary>
        private void reset_array() {
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            ccg = new double[nx * ny];
        }
        /// <summary>
        /// Copies img into a new x by y main-form image and triggers the main form's reset handler;
        /// fileLen counts 4 bytes per value. Because of the copy, later changes to img do not alter
        /// the display.
        /// </summary>
        private void draw_image(object s, EventArgs e, double[] img, int x, int y) {
            form1.nx = x;
            form1.ny = y;
            form1.fileLen = x * y * 4;
            form1.imf = new double[x * y];
            for (int i = 0; i < x * y; i++) form1.imf[i] = img[i];
            form1.menuItemEReset_Click(s, e);
        }
        /// <summary>
        /// Refresh repaints the label immediately rather than waiting for the next paint.
        /// </summary>
        private void draw_iteration_number() {
            labelIteration.Text = "回数 ： " + ni.ToString();
            labelIteration.Refresh();
        }
        /// <summary>
        /// Projects fre into prj over pa angles, redrawing after each angle so the sinogram grows
        /// row by row on screen.
        /// </summary>
        private void forward_projection(object sender, EventArgs e) {
            int irx;
            double ya, ga, ki, x, tx, mx, sin, cos;
            double[] q = new double[3];
            prj = null; prj = new double[px * pa];
            for (int i = 0; i < px * pa; i++) prj[i] = 0;

            for (int j = 0; j < pa; j++) {
                // With pi2pi 1 and pa 256, angle j is j*180/256 degrees, so j 128 is 90 degrees.
                double th = pi2pi * Math.PI * j / pa;  // π/pa*j
                sin = Math.Sin(th);
                cos = Math.Cos(th);
                // ga is the larger and ki the smaller of |sin| and |cos|; a rotated unit pixel
                // then casts a trapezoid of base ga+ki, flat top ga-ki and height 1/ga, whose area
                // is 1.
                if (Math.Abs(sin) > Math.Abs(cos)) {
                    ga = Math.Abs(sin);  // (ga+ri)/2 = 1
                    ki = Math.Abs(cos);
                } else {
                    ga = Math.Abs(cos);  // (ga+ri)/2 = 1
                    ki = Math.Abs(sin);
                }
                //====================================
                for (int yi = 0; yi < ny; yi++) {
                    ya = ny / 2 - yi;  // 画像y座標を中央に
                    for (int xi = 0; xi < nx; xi++) {
                        q[0] = q[1] = q[2] = 0;
                        // Detector coordinate of the pixel centre with the image centre at 0; irx
                        // is the nearest bin.
                        x = (xi - nx / 2) * cos + ya * sin;
                        irx = (int)Math.Floor(x + 0.5);
                        // Keeps all three target bins inside the row; pixels whose bins would
                        // leave it are dropped.
                        if (irx + px / 2 >= 1 && irx + px / 2 <= px - 2) {
                            // q[0] is the trapezoid area left of bin edge irx-0.5: a sloped foot
                            // plus a rectangle when the flat top crosses that edge, else a
                            // triangle. At 0 degrees ga is 1 and ki 0, both mx are 0, so q[0] and
                            // q[2] stay 0, the whole pixel goes to bin irx, and nothing divides by
                            // ki.
                            tx = irx - 0.5; mx = tx - (x - (ga - ki) / 2); if (mx > 0.0) q[0] = ki / (2 * ga) + mx / ga;
                            else { mx = tx - (x - (ga + ki) / 2.0); if (mx > 0.0) q[0] = mx * mx / (2 * ga * ki); }
                            tx = irx + 0.5; mx = x + (ga - ki) / 2 - tx; if (mx > 0.0) q[2] = ki / (2 * ga) + mx / ga;
                            else { mx = x + (ga + ki) / 2 - tx; if (mx > 0.0) q[2] = mx * mx / (2 * ga * ki); }
                            // The middle bin takes what is left, so the three weights sum to 1.
                            q[1] = 1 - q[0] - q[2];
                            prj[j * px + irx + px / 2 - 1] += fre[yi * nx + xi] * q[0];
                            prj[j * px + irx + px / 2] += fre[yi * nx + xi] * q[1];
                            prj[j * px + irx + px / 2 + 1] += fre[yi * nx + xi] * q[2];
                        }
                    }
                }
                // Publishes rows 0 to j as a px by j+1 image so progress is visible.
                form1.n0 = 0;
                form1.nx = px;
                form1.ny = j + 1;
                form1.fileLen = px * (j + 1) * 4;
                form1.imf = new double[px * (j + 1)];
                for (int i = 0; i < (j + 1) * px; i++) form1.imf[i] = prj[i];
                form1.menuItemEReset_Click(sender, e);
            }
        }
        /// <summary>
        /// Same footprint model as forward_projection, but from any image into any px by pa array
        /// and without redrawing; used for both the estimate and the direction.
        /// </summary>
        private void f0_projection(double[] pr, double[] im) {
            int irx;
            double ya, ga, ki, x, tx, mx, sin, cos;
            double[] q = new double[3];
            for (int i = 0; i < px * pa; i++) pr[i] = 0;

            for (int j = 0; j < pa; j++) {
                double th = pi2pi * Math.PI * j / pa;  // π/pa*j
                sin = Math.Sin(th);
                cos = Math.Cos(th);
                if (Math.Abs(sin) > Math.Abs(cos)) {
                    ga = Math.Abs(sin);  // (ga+ri)/2 = 1
                    ki = Math.Abs(cos);
                } else {
                    ga = Math.Abs(cos);  // (ga+ri)/2 = 1
                    ki = Math.Abs(sin);
                }
                //====================================
                for (int yi = 0; yi < ny; yi++) {
                    ya = ny / 2 - yi;  // 画像y座標を中央に
                    for (int xi = 0; xi < nx; xi++) {
                        q[0] = q[1] = q[2] = 0;
                        x = (xi - nx / 2) * cos + ya * sin;
                        irx = (int)Math.Floor(x + 0.5);
                        if (irx + px / 2 >= 1 && irx + px / 2 <= px - 2) {
                            tx = irx - 0.5; mx = tx - (x - (ga - ki) / 2); if (mx > 0.0) q[0] = ki / (2 * ga) + mx / ga;
                            else { mx = tx - (x - (ga + ki) / 2.0); if (mx > 0.0) q[0] = mx * mx / (2 * ga * ki); }
                            tx = irx + 0.5; mx = x + (ga - ki) / 2 - tx; if (mx > 0.0) q[2] = ki / (2 * ga) + mx / ga;
                            else { mx = x + (ga + ki) / 2 - tx; if (mx > 0.0) q[2] = mx * mx / (2 * ga * ki); }
                            q[1] = 1 - q[0] - q[2];
                            pr[j * px + irx + px / 2 - 1] += im[yi * nx + xi] * q[0];
                            pr[j * px + irx + px / 2] += im[yi * nx + xi] * q[1];
                            pr[j * px + irx + px / 2 + 1] += im[yi * nx + xi] * q[2];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear-interpolation back projection: each pixel samples each angle's row at its
        /// detector coordinate, and the sum is averaged over the pa angles.
        /// </summary>
        private void f1_backproj(double[] im, double[] pr) {
            int x0;
            double dx, cos, sin, gl, x, dl;
            for (int i = 0; i < nx * ny; i++) im[i] = 0;
            for (int j = 0; j < pa; j++) {
                double th = pi2pi * j * Math.PI / pa;  // π/pa*j
                cos = Math.Cos(th);
                sin = -Math.Sin(th);
                // Detector coordinate of pixel (0,0) plus the px/2 offset; it then advances by cos
                // per column and by minus sin per row, matching the forward coordinate with y
                // flipped.
                gl = -cos * nx / 2 - sin * ny / 2 + px / 2;
                for (int yi = 0; yi < ny; yi++) {
                    x = gl;
                    for (int xi = 0; xi < nx; xi++) {
                        x0 = (int)x; // 整数部分
                        // Needs both bins x0 and x0+1 inside the row.
                        if (x0 >= 0 && x0 <= px - 2) {
                            dx = x - x0;  // 小数部分
                            dl = 1.0 - dx;
                            im[yi * nx + xi] += dx * pr[j * px + x0 + 1] + dl * pr[j * px + x0];
                        }
                        x += cos;
                    }
                    gl += sin;
                }
            }
            for (int i = 0; i < nx * ny; i++) im[i] /= pa;
        }
    }
}
