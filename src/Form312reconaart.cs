/*
 * Runs an additive ART reconstruction demo and shows each result through form1's image display. An
 * image (the Shepp phantom, the Lena resource, or whatever form1 currently holds) is copied into
 * fre and org, forward_projection turns fre into a sinogram prj of pa rows by px bins, and the two
 * initial-image buttons fill the estimate im0. Each step works on one angle sub[np]:
 * f0_projection1 projects im0 into that row of pr0, the row difference prj − pr0 goes to rt1,
 * f1_backproj1 spreads it over the image as im1, and im0 gains wt·im1. The step counter nn selects
 * the angle through draw_iteration_number. Every array shown is written into form1's fields, which
 * also changes the image size form1 reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
    public partial class Form312reconaart : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because the Shown handler and nearly every
        /// handler read and write its fields.
        /// </summary>
        public Form1 form1;
        Form390addnoise form390;
        /// <summary>
        /// nx, ny are the image size; px is the bins per projection row (always set to nx); pa is
        /// the number of angles; rx, ry keep the size of org for reset; nn counts single-angle
        /// steps, from which ni (full passes) and np (position in sub) are derived.
        /// </summary>
        int nx, ny, nn, ni, np, px, pa, rx, ry;
        /// <summary>
        /// fre is the image being projected, prj the sinogram, org the copy used by reset, im0 the
        /// estimate, pr0 its projection, rt1 the row differences and im1 the back-projected
        /// correction; the prj-sized arrays hold px*pa values, the others nx*ny.
        /// </summary>
        double[] fre, prj, org, im0, pr0, rt1, im1;
        /// <summary>
        /// Order in which angle indices are visited; sub[np] is the row of prj, pr0 and rt1 touched
        /// by the current step.
        /// </summary>
        int[] sub;
        /// <summary>
        /// wt scales each correction added to im0; aa mirrors the weight spinner's step size.
        /// </summary>
        double wt, aa;
        /// <summary>
        /// Multiplier on π for the angular range: 1 spreads pa angles over 180 degrees, 2 over 360
        /// degrees.
        /// </summary>
        int pi2pi = 1;
        
        public Form312reconaart()
        {
            InitializeComponent();
        }

        private void Form312reconaart_Shown(object sender, EventArgs e)
        {
            form1.Text = "デモ - [ART法（加算型）]";

            // With no image in form1 the Shepp phantom is loaded, which also sets up the arrays
            // and the projection count.
            if (form1.imf == null)
            {
                toolStripSheppImage_Click(sender, e);
            }
            else
            {
                rx = px = nx = form1.nx;
                ry = pa = ny = form1.ny;
                org = new double[rx * ry];
                // Allocates with pa = ny; prj gets an image copy here and holds real projections
                // only after the make-projection button runs forward_projection.
                reset_array();
                for (int i = 0; i < nx * ny; i++)
                {
                    org[i] = prj[i] = fre[i] = form1.imf[i];
                    im0[i] = 1.0;
                }
                define_subset_sequence();

                nn = 0;
                draw_iteration_number();
            }

            // Setting Value to a different number fires numericUpDownProjection_ValueChanged,
            // which reallocates pr0, rt1 (and prj if its size changes) and rebuilds sub.
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
            // aa is read after the spinner is set up so that numericUpDownWeight_ValueChanged
            // starts from the designer's increment.
            wt = (double)numericUpDownWeight.Value;
            aa = (double)numericUpDownWeight.Increment;
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
        }

        /// <summary>
        /// Takes whatever form1 holds now; since draw_image overwrites form1's image, that may be a
        /// sinogram or an estimate rather than a loaded picture.
        /// </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            rx = px = nx = form1.nx;
            ry = pa = ny = form1.ny;
            org = new double[rx * ry];
            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = prj[i] = fre[i] = form1.imf[i];
                im0[i] = 1.0;
            }
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        /// <summary>
        /// Restores the image saved in org with its rx×ry size, refills prj with it and restarts
        /// from a uniform estimate.
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            px = nx = rx;
            pa = ny = ry;
            reset_array();
            for (int i = 0; i < nx * ny; i++) prj[i] = fre[i] = org[i];
            for (int i = 0; i < nx * ny; i++) im0[i] = 1;
            draw_image(sender, e, org, nx, ny);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            // Every size field, here and in form1, is set to 256 so that the detector width px and
            // the angle count pa match the phantom's width and height.
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];

            reset_array();

            ClassMakePhantom cmp = new ClassMakePhantom();
            cmp.make_shepp(fre, nx, ny);
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            // The phantom is stored four ways: form1's display copy, org for reset, prj and the
            // fre that forward_projection reads.
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
            {
                im0[i] = 1;
            }

            // Disables form1's update and endian commands and relabels it, since the image now
            // comes from the phantom and not from a file.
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
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];
            reset_array();
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            Bitmap lena = Properties.Resources.lena_std;
            Bitmap img = new System.Drawing.Bitmap(lena);
            // Copies only the red channel into fre, row by row; GetPixel takes the column first,
            // so (j, i) is column j of row i.
            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    fre[(i) * nx + (j)] = img.GetPixel(j, i).R;
                }
            }
            img.Dispose();
            lena.Dispose();

            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
            {
                im0[i] = 1;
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
            numericUpDownProjection.Value = pa;
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            // Opens the noise dialog modally on form1's image, then reloads fre and prj from
            // form1; org is not touched, so reset brings back the image from before the dialog.
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();

            px = nx = form1.nx;
            pa = ny = form1.ny;
            reset_array();
            for (int i = 0; i < nx * ny; i++) prj[i] = fre[i] = form1.imf[i];

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;

            form1.menuItemEReset_Click(sender, e);
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        /// <summary>
        /// Changes only the angles used by later projections; an existing prj is not recomputed.
        /// </summary>
        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1Pi.Checked)
            {
                pi2pi = 1;
            }
            else
            {
                pi2pi = 2;
            }
        }

        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
        {
            // pr0 and rt1 are always recreated and so cleared; prj is kept when its length already
            // fits, otherwise it becomes zeros until a new projection is made.
            pa = (int)numericUpDownProjection.Value;
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            if (prj.Length != px * pa) prj = new double[px * pa];
            define_subset_sequence();

            nn = 0;
            draw_iteration_number();
        }

        private void buttonMakeProjection_Click(object sender, EventArgs e)
        {
            forward_projection(sender, e);
            draw_image(sender, e, prj, px, pa);
            // A new sinogram restarts the reconstruction from a uniform estimate at step 0.
            for (int ix = 0; ix < nx * ny; ix++) im0[ix] = 1;

            nn = 0;
            draw_iteration_number();
        }

        private void buttonUniform_Click(object sender, EventArgs e)
        {
            for (int ix = 0; ix < nx * ny; ix++)
            {
                im0[ix] = 1;
            }
            form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);

            nn = 0;
            draw_iteration_number();
        }

        private void buttonCircle_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // Keeps pixels inside the circle inscribed in the image; for 256×256 the test
                    // is r² < 16384, a radius of 128, and every pixel outside becomes 0.
                    if ((i - nx / 2) * (i - nx / 2) + (j - ny / 2) * (j - ny / 2) < nx * ny / 4)
                    {
                        im0[j * nx + i] = 1;
                    }
                    else
                    {
                        im0[j * nx + i] = 0;
                    }
                }
            }
            form1.labelFname.Text = "初期画像（内接円）";
            draw_image(sender, e, im0, nx, ny);

            nn = 0;
            draw_iteration_number();
        }

        private void numericUpDownWeight_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's minimum is 0.00001, so a weight at that floor is taken as an overshoot
            // and replaced by 0.9 of the current step: with aa = 0.1, stepping down from 0.1 gives
            // 0.09, and setting Value re-enters this handler.
            wt = (double)numericUpDownWeight.Value;
            if (wt <= 0.00001)
            {
                wt = aa * 0.9;
                if (wt > 0.00001)
                {
                    numericUpDownWeight.Value = (decimal)(wt);
                }
            }
            // Makes the step the power of ten of the weight's leading digit: wt = 0.03 scales to
            // 0.3 then 3, giving aa = 0.01; any wt of 1 or more gives aa = 1.
            double inc = 1.0;
            double val = wt;
            while ((int)val == 0)
            {
                val *= 10;
                inc *= 0.1;
            }
            aa = inc;
            numericUpDownWeight.Increment = (decimal)aa;
        }

        private void buttonProjection_Click(object sender, EventArgs e)
        {
            f0_projection1();
            draw_image(sender, e, pr0, px, pa);
        }

        private void buttonRatio_Click(object sender, EventArgs e)
        {
            // Fills only the current angle's row of rt1; other rows keep values from earlier
            // steps.
            for (int i = 0; i < px; i++)
            {
                rt1[sub[np] * px + i] = prj[sub[np] * px + i] - pr0[sub[np] * px + i];
            }
            draw_image(sender, e, rt1, px, pa);
        }

        private void buttonBackproj_Click(object sender, EventArgs e)
        {
            f1_backproj1();
            draw_image(sender, e, im1, nx, ny);
        }

        /// <summary>
        /// Finishes a step; incrementing nn moves np to the next angle in sub, so the projection,
        /// difference and back-projection buttons must be pressed in that order before this one.
        /// </summary>
        private void buttonTimes_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < nx * ny; i++)
            {
                im0[i] += (wt) * im1[i];
            }
            draw_image(sender, e, im0, nx, ny);
            nn++;
            draw_iteration_number();
        }

        /// <summary>
        /// Each loop pass is one single-angle step, not a full pass over all angles; with pa = 256
        /// a full pass needs 256 passes, and the image is redrawn after each one.
        /// </summary>
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < (int)numericUpDownIteration.Value; i++)
            {
                f0_projection1();
                for (int j = 0; j < px; j++)
                {
                    rt1[sub[np] * px + j] = prj[sub[np] * px + j] - pr0[sub[np] * px + j];
                }
                f1_backproj1();
                for (int k = 0; k < nx * ny; k++)
                {
                    im0[k] += wt * im1[k];
                }
                draw_image(sender, e, im0, nx, ny);
                nn++;
                draw_iteration_number();
            }
        }

        /// <summary>
        /// Every array is recreated and zeroed, so callers refill fre, prj and im0 afterwards.
        /// </summary>
        private void reset_array()
        {
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
        }

        /// <summary>
        /// Builds a bit-reversal order so that consecutive steps use widely separated angles: pa =
        /// 8 gives 0,4,2,6,1,5,3,7.
        /// </summary>
        private void define_subset_sequence()
        {
            sub = new int[pa];
            int i = 0;
            sub[i++] = 0;
            // Each pass halves the gap j and adds j/2 to every index placed so far, doubling the
            // count; this fills the first power-of-two entries that fit in pa.
            for (int j = pa, k = 1; j > 1; j /= 2, k *= 2)
            {
                for (int l = 0; l < k; l++)
                {
                    sub[i++] = sub[l] + j / 2;
                }
            }
            bool[] used = new bool[pa];    // 2のべき乗でないとき、残りの投影を順に加える
            for (int l = 0; l < i; l++) used[sub[l]] = true;
            // For pa = 6 the loop yields 0,3,1,4, and the unused 2 and 5 are appended in ascending
            // order.
            for (int l = 0; l < pa; l++) if (!used[l]) sub[i++] = l;
        }

        private void draw_image(object s, EventArgs e, double[] img, int x, int y)
        {
            form1.nx = x;
            form1.ny = y;
            // Four bytes per value, matching the float size form1 labels these images with.
            form1.fileLen = x * y * 4;
            form1.imf = new double[x * y];
            for (int i = 0; i < x * y; i++)
            {
                form1.imf[i] = img[i];
            }
            // Replaces form1's size and image, then redraws through its reset handler.
            form1.menuItemEReset_Click(s, e);
        }

        private void draw_iteration_number()
        {
            // With pa = 256 and nn = 300, ni = 1 full pass and np = 44, so the next step uses
            // angle sub[44].
            ni = nn / pa;
            np = nn % pa;
            labelIteration.Text = "回数 ： " + ni;
            labelProjection.Text = "投影 ： " + np;
            // Refresh repaints at once, so counts update while buttonAuto's loop is still running.
            labelIteration.Refresh();
            labelProjection.Refresh();
        }

        private void forward_projection(Object sender, EventArgs e)
        {
            int jj;
            double l, a, vv, vv1, vv2, dd, d1, ssi, ccs;
            double[] ww = new double[3];
            prj = null;
            prj = new double[px * pa];
            for (int ip = 0; ip < px * pa; ip++) prj[ip] = 0;

            // Angle ip is pi2pi·π·ip/pa; for each angle every pixel is spread over three
            // neighboring bins, and the partial sinogram is shown after each row.
            for (int ip = 0; ip < pa; ip++)
            {
                vv = pi2pi * Math.PI * ip / pa;
                ssi = Math.Sin(vv);
                ccs = Math.Cos(vv);
                // A unit pixel projects to a trapezoid of width vv1+vv2 with a flat top of width
                // vv1−vv2, where vv1 is the larger of |sin| and |cos|.
                if (Math.Abs(ssi) > Math.Abs(ccs))
                {
                    vv1 = Math.Abs(ssi);
                    vv2 = Math.Abs(ccs);
                }
                else
                {
                    vv1 = Math.Abs(ccs);
                    vv2 = Math.Abs(ssi);
                }

                for (int iy = 0; iy < ny; iy++)
                {
                    l = ny / 2 - iy;
                    for (int ix = 0; ix < nx; ix++)
                    {
                        ww[0] = ww[1] = ww[2] = 0.0;
                        // a is the pixel centre's detector coordinate, with y measured upward from
                        // the image centre; jj is its nearest bin.
                        a = (ix - nx / 2) * ccs + l * ssi;
                        jj = (int)Math.Floor(a + 0.5);
                        // The bounds leave room for jj−1 and jj+1; pixels projecting too close to
                        // either edge add nothing.
                        if (jj + px / 2 >= 1 && jj + px / 2 <= px - 2)
                        {
                            dd = jj - 0.5;
                            // ww[0] is the trapezoid area left of jj−0.5: linear when the edge
                            // cuts the flat top, quadratic in the sloped tail; at 45 degrees with
                            // a = 0 it is 0.2071²/(2·0.5) ≈ 0.043.
                            if ((d1 = dd - (a - (vv1 - vv2) / 2.0)) > 0.0)
                            {
                                ww[0] = vv2 / (2.0 * vv1) + d1 / vv1;
                            }
                            else if ((d1 = dd - (a - (vv1 + vv2) / 2.0)) > 0.0)
                            {
                                // When vv2 is zero both thresholds are equal, so this branch,
                                // which divides by vv2, cannot be taken; at angle 0 ww[0] and
                                // ww[2] stay 0 and ww[1] is 1.
                                ww[0] = d1 * d1 / (2.0 * vv1 * vv2);
                            }
                            dd = jj + 0.5;
                            if ((d1 = a + (vv1 - vv2) / 2.0 - dd) > 0.0)
                            {
                                ww[2] = vv2 / (2.0 * vv1) + d1 / vv1;
                            }
                            else if ((d1 = a + (vv1 + vv2) / 2.0 - dd) > 0.0)
                            {
                                ww[2] = d1 * d1 / (2.0 * vv1 * vv2);
                            }
                            // The three weights sum to 1, so each pixel's value is fully shared
                            // among the three bins.
                            ww[1] = 1.0 - ww[0] - ww[2];
                            prj[ip * px + jj - 1 + px / 2] += fre[iy * nx + ix] * ww[0];
                            prj[ip * px + jj + px / 2] += fre[iy * nx + ix] * ww[1];
                            prj[ip * px + jj + 1 + px / 2] += fre[iy * nx + ix] * ww[2];
                        }
                    }
                }

                // Publishes rows 0..ip to form1 so the sinogram appears to grow one row per angle.
                form1.n0 = 0;
                form1.nx = px;
                form1.ny = ip + 1;
                form1.fileLen = px * (ip + 1) * 4;
                form1.imf = new double[px * (ip + 1)];
                for (int i = 0; i < (ip + 1) * px; i++) form1.imf[i] = prj[i];
                form1.menuItemEReset_Click(sender, e);
            }
        }

        private void f0_projection1()
        {
            int jj;
            double l, a, vv, vv1, vv2, dd, d1, ssi, ccs;
            double[] ww = new double[3];
            int ip;

            // Only the row for the current angle is cleared and rebuilt; other pr0 rows keep
            // earlier values.
            for (int i = 0; i < px; i++)
            {
                pr0[sub[np] * px + i] = 0;
            }

            // Same three-bin kernel as forward_projection, applied to the estimate im0 at the
            // single angle sub[np].
            ip = sub[np];
            vv = pi2pi * Math.PI * ip / pa;
            ssi = Math.Sin(vv);
            ccs = Math.Cos(vv);
            if (Math.Abs(ssi) > Math.Abs(ccs))
            {
                vv1 = Math.Abs(ssi);
                vv2 = Math.Abs(ccs);
            }
            else
            {
                vv1 = Math.Abs(ccs);
                vv2 = Math.Abs(ssi);
            }

            for (int iy = 0; iy < ny; iy++)
            {
                int ix;
                l = ny / 2 - iy;
                for (ix = 0; ix < nx; ix++)
                {
                    ww[0] = ww[1] = ww[2] = 0.0;
                    a = (ix - nx / 2) * ccs + l * ssi;
                    jj = (int)Math.Floor(a + 0.5);
                    if (jj + px / 2 >= 1 && jj + px / 2 <= px - 2)
                    {
                        dd = jj - 0.5;
                        if ((d1 = dd - (a - (vv1 - vv2) / 2.0)) > 0.0)
                        {
                            ww[0] = vv2 / (2.0 * vv1) + d1 / vv1;
                        }
                        else if ((d1 = dd - (a - (vv1 + vv2) / 2.0)) > 0.0)
                        {
                            ww[0] = d1 * d1 / (2.0 * vv1 * vv2);
                        }
                        dd = jj + 0.5;
                        if ((d1 = a + (vv1 - vv2) / 2.0 - dd) > 0.0)
                        {
                            ww[2] = vv2 / (2.0 * vv1) + d1 / vv1;
                        }
                        else if ((d1 = a + (vv1 + vv2) / 2.0 - dd) > 0.0)
                        {
                            ww[2] = d1 * d1 / (2.0 * vv1 * vv2);
                        }
                        ww[1] = 1.0 - ww[0] - ww[2];
                        pr0[ip * px + jj - 1 + px / 2] += im0[iy * nx + ix] * ww[0];
                        pr0[ip * px + jj + px / 2] += im0[iy * nx + ix] * ww[1];
                        pr0[ip * px + jj + 1 + px / 2] += im0[iy * nx + ix] * ww[2];
                    }
                }
            }
        }

        private void f1_backproj1()
        {
            int id, ip, ix, iy;
            double vv, ccs, ssi, x, xx, ww1, ww2;
            for (ix = 0; ix < nx * ny; ix++) im1[ix] = 0;
            ip = sub[np];
            vv = pi2pi * ip * Math.PI / pa;
            ccs = Math.Cos(vv);
            // Using −sin makes x the detector coordinate of pixel (0,0) under the same geometry as
            // the forward projector; moving one column adds ccs and one row adds ssi.
            ssi = -Math.Sin(vv);
            x = -ccs * nx / 2.0 - ssi * ny / 2.0 + px / 2;
            for (iy = 0; iy < ny; iy++)
            {
                xx = x;
                for (ix = 0; ix < nx; ix++)
                {
                    id = (int)xx;
                    // Coordinates outside the row take the value of the nearest end bin; inside,
                    // the two bins around xx are interpolated linearly.
                    if (id < 0)
                    {
                        im1[(iy) * nx + ix] += rt1[(ip) * px + 0];
                    }
                    else if (id > px - 2)
                    {
                        im1[(iy) * nx + ix] += rt1[(ip) * px + px - 1];
                    }
                    else
                    {
                        ww1 = xx - id;
                        ww2 = 1.0 - ww1;
                        im1[(iy) * nx + ix] += ww1 * rt1[(ip) * px + id + 1] + ww2 * rt1[(ip) * px + id];
                    }
                    xx += ccs;
                }
                x += ssi;
            }
            // Each pixel gets its ray's whole difference, so dividing by nx gives d/nx per pixel;
            // with about nx pixels on a ray and wt = 1, roughly d is added back to that ray's sum.
            for (ix = 0; ix < nx * ny; ix++)
            {
                im1[ix] /= nx;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Unchecks form1's menu entry for this demo once the form is disposed.
            form1.menuItemDAart.Checked = false;
        }

    }
}
