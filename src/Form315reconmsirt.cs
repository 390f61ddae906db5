/*
 * Runs a step-by-step multiplicative SIRT reconstruction demo whose display is the host form1:
 * every picture is shown by copying an array into form1.imf and calling
 * form1.menuItemEReset_Click. A test image is loaded from form1, generated as a phantom or read
 * from a bundled bitmap into fre, with a copy kept in org. "Make projection" turns fre into the
 * sinogram prj. Each iteration then projects the estimate im0 into pr0, forms the ratio rt1 =
 * prj/pr0, back-projects and averages it into im1, and multiplies im0 by im1. All buffers are
 * sized from nx, ny, px and pa, so reset_array must run after those change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
    public partial class Form315reconmsirt : Form
    {
        /// <summary>
        /// Host window; the caller must assign it before the form is shown, because Shown and every
        /// drawing step use it.
        /// </summary>
        public Form1 form1;
        private Form390addnoise form390;

        /// <summary>
        /// Size of the image being reconstructed (nx by ny).
        /// </summary>
        private int nx, ny;
        private int ni;
        /// <summary>
        /// px is the number of detector bins per angle and always equals nx here; pa is the number
        /// of projection angles, which the projection-count box can change.
        /// </summary>
        private int px, pa;
        /// <summary>
        /// Size of the image last loaded, kept so that "reset" can restore the dimensions after
        /// drawing has changed form1.nx and form1.ny.
        /// </summary>
        private int rx, ry;
        private int pi2pi = 1;          // π or 2π

        /// <summary>
        /// Source image that forward_projection projects.
        /// </summary>
        private double[] fre;           // 元画像
        private double[] prj;           // 投影データ
        /// <summary>
        /// Untouched copy of the loaded image, used by toolStripResetImage_Click.
        /// </summary>
        private double[] org;           // 元画像
        private double[] im0;           // 仮定画像
        private double[] pr0;           // 仮定画像の投影
        private double[] rt1;           // 比
        private double[] im1;           // 比の逆投影

        public Form315reconmsirt()
        {
            InitializeComponent();
        }

        private void Form315reconmsirt_Shown(object sender, EventArgs e)
        {
            this.form1.Text = "デモ - [SIRT法（乗算型）]";
            if (form1.imf == null)
                toolStripSheppImage_Click(sender, e);
            else
            {
                // Starts from whatever form1 currently shows, using one detector bin per column
                // and one angle per row.
                rx = px = nx = form1.nx;
                ry = pa = ny = form1.ny;
                org = new double[nx * ny];
                // Reallocation must follow the size assignments, because reset_array sizes every
                // buffer from nx, ny, px and pa.
                this.reset_array();
                for (int i = 0; i < nx * ny; i++)
                {
                    // prj gets a copy of the image only so it is not empty; it holds no sinogram
                    // until Make projection runs.
                    org[i] = prj[i] = fre[i] = form1.imf[i];
                    im0[i] = 1.0;
                }
            }
            // Pulling Value down to pa before Maximum is lowered stops the box from clamping it.
            // Setting Value to pa raises ValueChanged only when the value really changes.
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.toolStrip1.Focus();
        }

        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            // Form1 may be showing a sinogram or an iteration result written by draw_image, so the
            // dimensions taken here are those of whatever is on screen.
            rx = px = nx = form1.nx;
            ry = pa = ny = form1.ny;
            org = new double[rx * ry];
            this.reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = prj[i] = fre[i] = form1.imf[i];
                im0[i] = 1.0;
            }
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }

        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            // Restores the loaded size to both this form and form1, then rebuilds every buffer
            // from org.
            px = nx = form1.nx = rx;
            pa = ny = form1.ny = ry;
            this.reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = org[i];
                im0[i] = 1.0;
            }
            this.draw_image(sender, e, org, nx, ny);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }

        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            // Fixes the phantom at 256x256 with one detector bin per column and 256 angles.
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];
            this.reset_array();
            ClassMakePhantom cmp = new ClassMakePhantom();
            // fre is passed to make_shepp and then copied into form1.imf, org and prj.
            cmp.make_shepp(fre, nx, ny);
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++)
                form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            // Turns off form1's update and endian commands for this generated image.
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

        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];
            this.reset_array();
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            Bitmap lena = _06image.Properties.Resources.lena_std;
            Bitmap bitmap0 = new Bitmap(lena);
            // Uses only the red channel of each pixel as the grey value, so the bitmap must be at
            // least 512x512.
            for (int j = 0; j < ny; j++)
                for (int i = 0; i < nx; i++)
                    fre[j * nx + i] = bitmap0.GetPixel(i, j).R;
            bitmap0.Dispose();
            lena.Dispose();
            for (int i = 0; i < nx * ny; i++)
                form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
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

        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();
            // Reloads from the image the noise dialog left in form1. org and rx/ry are not
            // updated, so reset brings back the image from before the noise.
            px = nx = form1.nx;
            pa = ny = form1.ny;
            this.reset_array();
            for (int i = 0; i < nx * ny; i++)
                prj[i] = fre[i] = form1.imf[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 1.0;
            // Here the projection count is capped at four times pa, instead of ten times as in the
            // other loaders.
            if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 4;
            numericUpDownProjection.Value = pa;
            form1.menuItemEReset_Click(sender, e);
        }

        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are in one group, so this handler also runs when 1Pi is
            // unchecked. With pi2pi = 1 the angles cover 0 up to π; with 2 they cover 0 up to 2π.
            // Example: pa = 256 and pi2pi = 1 gives a step of about 0.70°.
            if (radioButton1Pi.Checked == true)
                pi2pi = 1;
            else
                pi2pi = 2;
        }

        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
        {
            pa = (int)numericUpDownProjection.Value;
            // pr0 and rt1 are always reallocated and zeroed. prj is only resized, not recomputed,
            // so Make projection must be run again before iterating.
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            if (prj.Length != px * pa) prj = new double[px * pa];
        }

        private void buttonMakeProjection_Click(object sender, EventArgs e)
        {
            // Recomputes prj from fre with the current pa and pi2pi, then restarts the iteration
            // from a uniform estimate.
            this.forward_projection(sender, e);
            this.draw_image(sender, e, prj, px, pa);
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            ni = 0;
            this.draw_iteration_number();
        }

        private void buttonUniform_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            form1.labelFname.Text = "初期画像（一様）";
            this.draw_image(sender, e, im0, nx, ny);
            ni = 0;
            this.draw_iteration_number();
        }

        private void buttonCircle_Click(object sender, EventArgs e)
        {
            // Keeps pixels strictly inside the inscribed circle. For 256x256 the test is dx² + dy²
            // < 16384, a radius of 128. Because the update only multiplies, pixels set to 0 here
            // stay 0 in every later iteration.
            for (int iy = 0; iy < ny; iy++)
                for (int ix = 0; ix < nx; ix++)
                    if ((ix - nx / 2) * (ix - nx / 2) + (iy - ny / 2) * (iy - ny / 2) < nx * ny / 4)
                        im0[iy * nx + ix] = 1.0;
                    else
                        im0[iy * nx + ix] = 0.0;
            form1.labelFname.Text = "初期画像（内接円）";
            this.draw_image(sender, e, im0, nx, ny);
            ni = 0;
            this.draw_iteration_number();
        }

        private void buttonProjection_Click(object sender, EventArgs e)
        {
            this.f0_projection();
            this.draw_image(sender, e, pr0, px, pa);
        }

        private void buttonRatio_Click(object sender, EventArgs e)
        {
            // When pr0 is 0, prj itself is used as the ratio, which avoids dividing by zero.
            // Example: prj = 6 and pr0 = 3 give 2.
            for (int i = 0; i < px * pa; i++)
                if (pr0[i] != 0.0)
                    rt1[i] = prj[i] / pr0[i];
                else
                    rt1[i] = prj[i];
            this.draw_image(sender, e, rt1, px, pa);
        }

        private void buttonBackproj_Click(object sender, EventArgs e)
        {
            this.f1_backproj();
            this.draw_image(sender, e, im1, nx, ny);
        }

        private void buttonTimes_Click(object sender, EventArgs e)
        {
            // Multiplicative update: a pixel whose averaged back-projected ratio is 1 does not
            // change, and a ratio of 2 doubles it.
            for (int i = 0; i < nx * ny; i++)
                im0[i] *= im1[i];
            this.draw_image(sender, e, im0, nx, ny);
            ni++;
            this.draw_iteration_number();
        }

        private void buttonAuto_Click(object sender, EventArgs e)
        {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            if (!backgroundWorker1.IsBusy)
            {
                buttonAuto.Enabled = false;
                // Disables every top-level control while the worker runs; RunWorkerCompleted turns
                // them back on.
                foreach (Control c in Controls) c.Enabled = false;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Performs the same projection, ratio, back-projection and multiplication steps as the
            // four manual buttons, once per requested iteration.
            for (int k = 0; k < (int)numericUpDownIteration.Value; k++)
            {
                f0_projection();
                for (int i = 0; i < px * pa; i++)
                    if (pr0[i] != 0.0)
                        rt1[i] = prj[i] / pr0[i];
                    else
                        rt1[i] = prj[i];
                f1_backproj();
                for (int i = 0; i < nx * ny; i++)
                    im0[i] *= im1[i];
                ni++;
                // Sends a clone so the UI thread draws a snapshot while the worker keeps changing
                // im0. ni is passed as the progress value.
                worker.ReportProgress(ni, im0.Clone());
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            draw_image(sender, e, (double[])e.UserState, nx, ny);
            draw_iteration_number();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonAuto.Enabled = true;
            foreach (Control c in Controls) c.Enabled = true;
            // Shows the message of any exception thrown in DoWork, after the controls have been
            // re-enabled.
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー");
        }

        private void reset_array()
        {
            // Every buffer is new and zero-filled, so callers must refill fre, prj and im0
            // afterwards.
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
        }

        private void draw_image(object s, EventArgs e, double[] img, int x, int y)
        {
            // Changes form1's dimensions to those of the array shown, which is why later image
            // loads from form1 can pick up sinogram sizes. fileLen counts 4 bytes per value.
            form1.nx = x;
            form1.ny = y;
            form1.fileLen = x * y * 4;
            form1.imf = new double[x * y];
            for (int i = 0; i < x * y; i++)
                form1.imf[i] = img[i];
            form1.menuItemEReset_Click(s, e);
        }

        private void draw_iteration_number()
        {
            labelIteration.Text = "回数 ： " + ni.ToString();
            labelIteration.Refresh();
        }

        //------------------------------------------------------
        private void forward_projection(object sender, EventArgs e)
        {
            int ilx;
            double x, xl, sx;
            double y, r;
            double c, s, xs;
            // Weights given to detector bins ilx-1, ilx and ilx+1 for the current pixel.
            double[] w8 = new double[3];

            prj = null;
            prj = new double[px * pa];
            // Resets the detector.
            for (int i = 0; i < px * pa; i++) prj[i] = 0;

            for (int ia = 0; ia < pa; ia++)
            {
                s = System.Math.Sin(pi2pi * Math.PI * ia / pa);
                c = System.Math.Cos(pi2pi * Math.PI * ia / pa);
                // A unit-square pixel rotated by the angle projects to a trapezoid of area 1: its
                // base is r+sx wide, its flat top is r−sx wide, and its height is 1/r, where r =
                // max(|sin|,|cos|) and sx = min(|sin|,|cos|).
                if (System.Math.Abs(s) > System.Math.Abs(c)) { r = System.Math.Abs(s); sx = System.Math.Abs(c); }
                else { r = System.Math.Abs(c); sx = System.Math.Abs(s); }
                for (int iy = 0; iy < ny; iy++)
                {
                    // y points up, so row 0 is the top of the image; the integer division puts the
                    // center at ny/2.
                    y = ny / 2 - iy;
                    for (int ix = 0; ix < nx; ix++)
                    {
                        w8[0] = w8[1] = w8[2] = 0;
                        x = (ix - nx / 2) * c + y * s;
                        // Nearest detector bin for the pixel center. The bounds test keeps both
                        // neighbors inside the row.
                        ilx = (int)System.Math.Floor(x + 0.5);
                        if (ilx + px / 2 >= 1 && ilx + px / 2 <= px - 2)
                        {
                            xl = ilx - 0.5;
                            xs = xl - (x - (r - sx) / 2);
                            // w8[0] is the part of the trapezoid left of the boundary at ilx−0.5.
                            // If the boundary lies past the flat top, it is the full sloped part
                            // sx/(2r) plus the rectangle xs/r; otherwise it is the triangle
                            // xs²/(2·r·sx). Example: at 45° with x an integer, r = sx ≈ 0.7071, xs
                            // ≈ 0.2071 and w8[0] ≈ 0.043.
                            if (xs > 0) w8[0] = (sx / (2 * r) + xs / r);
                            else
                            {
                                xs = xl - (x - (r + sx) / 2);
                                if (xs > 0) w8[0] = (xs * xs / (2 * r * sx));
                            }
                            xl = ilx + 0.5;
                            // Mirror image of the left case, for the part right of ilx+0.5. At 0°
                            // both side weights are 0 and w8[1] is 1.
                            xs = x + (r - sx) / 2 - xl;
                            if (xs > 0) w8[2] = (sx / (2 * r) + xs / r);
                            else
                            {
                                xs = x + (r + sx) / 2 - xl;
                                if (xs > 0) w8[2] = (xs * xs / (2 * r * sx));
                            }
                            // The three weights add up to the pixel's area of 1, so each pixel's
                            // whole value reaches the detector row.
                            w8[1] = 1 - w8[0] - w8[2];
                            prj[ia * px + ilx + px / 2 - 1] += fre[iy * nx + ix] * w8[0];
                            prj[ia * px + ilx + px / 2] += fre[iy * nx + ix] * w8[1];
                            prj[ia * px + ilx + px / 2 + 1] += fre[iy * nx + ix] * w8[2];
                        }
                    }
                }
                form1.n0 = 0;
                form1.nx = px;
                // Shows the rows finished so far after each angle, so the sinogram grows on
                // screen.
                form1.ny = ia + 1;
                form1.fileLen = px * (ia + 1) * 4;
                form1.imf = new double[px * (ia + 1)];
                for (int i = 0; i < (ia + 1) * px; i++) form1.imf[i] = prj[i];
                form1.menuItemEReset_Click(sender, e);
            }
        }
        //------------------------------------------------------
        private void f0_projection()
        {
            int ilx;
            double x, xl, sx;
            double y, r;
            double c, s, xs;
            double[] w8 = new double[3];

            for (int i = 0; i < px * pa; i++) pr0[i] = 0;
            for (int ia = 0; ia < pa; ia++)
            {
                s = System.Math.Sin(pi2pi * Math.PI * ia / pa);
                c = System.Math.Cos(pi2pi * Math.PI * ia / pa);
                if (System.Math.Abs(s) > System.Math.Abs(c)) { r = System.Math.Abs(s); sx = System.Math.Abs(c); }
                else { r = System.Math.Abs(c); sx = System.Math.Abs(s); }
                for (int iy = 0; iy < ny; iy++)
                {
                    y = ny / 2 - iy;
                    for (int ix = 0; ix < nx; ix++)
                    {
                        w8[0] = w8[1] = w8[2] = 0;
                        x = (ix - nx / 2) * c + y * s;
                        ilx = (int)System.Math.Floor((x + 0.5));
                        if (ilx + px / 2 >= 1 && ilx + px / 2 <= px - 2)
                        {
                            xl = ilx - 0.5;
                            xs = xl - (x - (r - sx) / 2);
                            if (xs > 0) w8[0] = (sx / (2 * r) + xs / r);
                            else
                            {
                                xs = xl - (x - (r + sx) / 2);
                                if (xs > 0) w8[0] = (xs * xs / (2 * r * sx));
                            }
                            xl = ilx + 0.5;
                            xs = x + (r - sx) / 2 - xl;
                            if (xs > 0) w8[2] = (sx / (2 * r) + xs / r);
                            else
                            {
                                xs = x + (r + sx) / 2 - xl;
                                if (xs > 0) w8[2] = (xs * xs / (2 * r * sx));
                            }
                            w8[1] = 1 - w8[0] - w8[2];
                            pr0[ia * px + ilx + px / 2 - 1] += im0[iy * nx + ix] * w8[0];
                            pr0[ia * px + ilx + px / 2] += im0[iy * nx + ix] * w8[1];
                            pr0[ia * px + ilx + px / 2 + 1] += im0[iy * nx + ix] * w8[2];
                        }
                    }
                }
            }
        }
        //------------------------------------------------------
        private void f1_backproj()
        {
            int ilx;
            double x0, x;
            double c, s, w8_0, w8_1;

            for (int i = 0; i < nx * ny; i++) im1[i] = 0;
            for (int ia = 0; ia < pa; ia++)
            {
                c = System.Math.Cos(pi2pi * ia * Math.PI / pa);
                // Negative sine, so a pixel's detector coordinate is (ix−nx/2)·cos + (ny/2−iy)·sin
                // + px/2. Walking along a row adds c for each column, and each new row adds s to
                // the row start.
                s = -System.Math.Sin(pi2pi * ia * Math.PI / pa);
                x0 = -c * nx / 2 - s * ny / 2 + px / 2;
                for (int iy = 0; iy < ny; iy++)
                {
                    x = x0;
                    for (int ix = 0; ix < nx; ix++)
                    {
                        // Linear interpolation between bins ilx and ilx+1. The bound px−2 keeps
                        // ilx+1 inside the angle's row.
                        ilx = (int)x;
                        if (ilx >= 0 && ilx <= px - 2)
                        {
                            w8_0 = x - ilx;
                            w8_1 = 1 - w8_0;
                            im1[iy * nx + ix] += (w8_0 * rt1[ia * px + ilx + 1] + w8_1 * rt1[ia * px + ilx]);
                        }
                        x += c;
                    }
                    x0 += s;
                }
            }
            // Averages over the angles, so ratios that are 1 at every angle give im1 = 1 and leave
            // im0 unchanged.
            for (int i = 0; i < nx * ny; i++) im1[i] /= (pa);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Unchecks form1's menu entry for this demo after disposal; form1 must still be set at
            // this point.
            form1.menuItemDMsirt.Checked = false;
        }
    }
}
