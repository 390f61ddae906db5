/*
 * Resamples, shifts and rotates a grayscale image that is shared with the owning Form1 through its
 * imf, nx and ny fields, stored row-major with index y*nx+x. fr is this form's working source, and
 * org keeps the image as loaded, with its size in rx and ry, so it can be restored. The load
 * handlers fill fr, org and form1.imf together. resampling writes a new size into fr and
 * form1.imf, while rotate_move reads fr and writes only form1.imf. After each change
 * form1.menuItemEReset_Click is called on the main form, and form1 must be assigned before the
 * form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
    public partial class Form307resamp : Form
    {
        /// <summary>
        /// Owning main form, set by the caller; every handler dereferences it.
        /// </summary>
        public Form1 form1;
        Form390addnoise form390;
        /// <summary>
        /// nx and ny give the current size of fr and of form1.imf.
        /// </summary>
        int nx;
        int ny;
        /// <summary>
        /// rx and ry give the size of org, which reset uses to restore the original dimensions.
        /// </summary>
        int rx;
        int ry;
        /// <summary>
        /// Source for rotate_move, so each new angle or shift is applied to the same untransformed
        /// data instead of accumulating on the previous result.
        /// </summary>
        double[] fr;
        /// <summary>
        /// Copy of the loaded image that resampling, rotation and noise never overwrite.
        /// </summary>
        double[] org;

        public Form307resamp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Falls back to the generated phantom when the main form has no image yet; otherwise it
        /// adopts the main form's image as both working and original data.
        /// </summary>
        private void Form307resamp_Shown(object sender, EventArgs e)
        {
            form1.Text = "デモ - [リサンプリング]";

            if (form1.imf == null)
            {
                toolStripSheppImage_Click(sender, e);
            }
            else
            {
                rx = nx = form1.nx;
                ry = ny = form1.ny;
                fr = new double[nx * ny];
                org = new double[nx * ny];
                for (int n = 0; n < nx * ny; n++)
                {
                    org[n] = fr[n] = form1.imf[n];
                }
            }
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
        }

        /// <summary>
        /// Makes the main form's current image the new original; form1.imf must already hold nx*ny
        /// values.
        /// </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            rx = nx = form1.nx;
            ry = ny = form1.ny;

            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];

            for (int n = 0; n < nx * ny; n++)
            {
                org[n] = fr[n] = form1.imf[n];
            }
        }

        /// <summary>
        /// Restores org and its size into both this form and the main form. fileLen counts 4 bytes
        /// per sample, e.g. 256x256 gives 262144.
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            nx = form1.nx = rx;
            ny = form1.ny = ry;

            fr = null;
            fr = new double[nx * ny];
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            for (int i = 0; i < nx * ny; i++)
            {
                fr[i] = form1.imf[i] = org[i];
            }
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Generates a fixed 256x256 phantom into fr and copies it to org and form1.imf. n0 is
        /// reset to 0, and the main form's file update and endian commands are disabled while the
        /// generated image is shown.
        /// </summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 256;

            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];

            ClassMakePhantom classMakePhantom = new ClassMakePhantom();
            classMakePhantom.make_shepp(fr, nx, ny);

            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            for (int n = 0; n < nx * ny; n++)
            {
                form1.imf[n] = org[n] = fr[n];
            }

            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";

            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Loads the embedded 512x512 bitmap and uses only the red channel of each pixel as its
        /// gray value. The loops assume the bitmap is at least 512 pixels in each direction.
        /// </summary>
        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 512;

            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];

            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            Bitmap lena = Properties.Resources.lena_std;
            Bitmap input = new Bitmap(lena);
            for (int y = 0; y < ny; y++)
            {
                for (int x = 0; x < nx; x++)
                {
                    fr[y * nx + x] = (double)(input.GetPixel(x, y).R);
                }
            }
            input.Dispose();
            lena.Dispose();
            for (int n = 0; n < nx * ny; n++)
            {
                form1.imf[n] = org[n] = fr[n];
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
        }

        /// <summary>
        /// The noise dialog edits form1.imf directly. fr is then refreshed so later rotation and
        /// resampling use the noisy image, while org is left as it was, so reset removes the noise.
        /// </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();

            nx = form1.nx;
            ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];

            for (int n = 0; n < nx * ny; n++)
            {
                fr[n] = form1.imf[n];
            }

            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Keeps the step at the decade of the value, e.g. 3.4 gives 10^floor(log10 3.4) = 1.
        /// Stepping down to 0 from increment 1 turns the value into 0.9 with step 0.1, which lets
        /// it continue into fractions.
        /// </summary>
        private void numericUpDownPixel_ValueChanged(object sender, EventArgs e)
        {
            double val = (double)numericUpDownPixel.Value;
            double inc = (double)numericUpDownPixel.Increment;

            if (val == 0)
            {	// ０から小数になるとき
                val = inc * 0.9;
                inc *= 0.1;
            }
            else
            {
                inc = Math.Pow(10.0, Math.Floor(Math.Log10(val)));
            }
            // Counts decimal places by scaling the fractional part until it is near-integer, e.g.
            // 0.25 → 2.5 → 25 gives n = 2.
            double d0 = val;
            int n = 0;
            while ((d0 - Math.Floor(d0)) > 0.000001)
            {	// 小数部
                d0 *= 10.0;
                n++;
            }
            numericUpDownPixel.Value = (decimal)val;
            numericUpDownPixel.Increment = (decimal)inc;
            numericUpDownPixel.DecimalPlaces = n;
        }

        /// <summary>
        /// Reaching 0 means the user stepped down, so the value halves: with increment 256 it
        /// becomes 128 with step 128. Stepping up from 128 gives 256. Once the step is 1, halving
        /// would give 0.5, so the value is held at 1.
        /// </summary>
        private void numericUpDownImageSize_ValueChanged(object sender, EventArgs e)
        {
            double val = (double)numericUpDownImageSize.Value;
            double inc = (double)numericUpDownImageSize.Increment;
            if (val == 0)
            {	// 1*(inc/2)から 1/2*(inc/2)になるとき
                val = inc / 2.0;
                if (val == 0.5)
                {
                    val = inc = 1.0;
                }
                else
                {
                    inc /= 2.0;
                }
            }
            else
            {
                // With the step equal to the value, stepping up doubles it, e.g. 256 → 512, and
                // stepping down reaches 0, which triggers the halving branch.
                inc = val;
            }
            numericUpDownImageSize.Value = (decimal)val;
            numericUpDownImageSize.Increment = (decimal)inc;
        }

        private void buttonResampling_Click(object sender, EventArgs e)
        {
            resampling();
            form1.menuItemEReset_Click(sender, e);
        }

        private void numericUpDownMoveXYTh_ValueChanged(object sender, EventArgs e)
        {
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// For each output pixel, its position is measured from the centre with y pointing up, then
        /// rotated by th and offset by the shift to find where to sample fr. Pixels whose 2x2
        /// source neighbourhood falls outside the image stay 0.
        /// </summary>
        private void rotate_move()
        {
            double dx = (double)numericUpDownMoveX.Value;
            // Negated because rows grow downward, so positive MoveY shifts the image up.
            double dy = -(double)numericUpDownMoveY.Value;
            double th = (double)numericUpDownRotate.Value;
            double sin = Math.Sin(th * Math.PI / 180.0);
            double cos = Math.Cos(th * Math.PI / 180.0);

            for (int i = 0; i < nx * ny; i++)
            {
                form1.imf[i] = 0.0;
            }
            for (int u = 0; u < ny; u++)
            {
                for (int t = 0; t < nx; t++)
                {
                    // With th = 0 this reduces to xx = t - dx, e.g. dx = 10 makes output column 20
                    // read source column 10, so the picture moves right.
                    double xx = (t - nx / 2) * cos - (ny / 2 - u) * sin + nx / 2 - dx;
                    int tt = (int)Math.Floor(xx);
                    int t2 = tt + 1;
                    double dt = xx - tt;
                    double dtt = 1.0 - dt;
                    if (tt >= 0 && t2 <= nx - 1)
                    {
                        // With th = 0 this reduces to yy = u + MoveY, so output row u reads a
                        // lower source row.
                        double yy = ny / 2 - (t - nx / 2) * sin - (ny / 2 - u) * cos - dy;
                        int uu = (int)Math.Floor(yy);
                        int u2 = uu + 1;
                        double du = yy - uu;
                        double duu = 1.0 - du;
                        if (uu >= 0 && u2 <= ny - 1)
                        {
                            // Bilinear blend whose four weights sum to 1.
                            form1.imf[u * nx + t] = duu * dtt * fr[uu * nx + tt] + duu * dt * fr[uu * nx + t2] + du * dtt * fr[u2 * nx + tt] + du * dt * fr[u2 * nx + t2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a square nx2 by nx2 image where output pixel x samples the source at (x -
        /// nx2/2)*pix + nx/2, keeping the centres aligned. For example, source 256 with nx2 512 and
        /// pix 0.5 maps x = 0 to 0 and x = 511 to 255.5, a 2x zoom of the same field. Unmapped
        /// pixels stay 0.
        /// </summary>
        private void resampling()
        {
            int nx2 = (int)numericUpDownImageSize.Value;
            int ny2 = nx2;
            double pix = (double)numericUpDownPixel.Value;

            fr = null;
            fr = new double[nx2 * ny2];
            for (int i = 0; i < nx2 * ny2; i++)
            {
                fr[i] = 0.0;
            }
            if (radioButtonNearest.Checked)
            {
                for (int y = 0; y < ny2; y++)
                {
                    // The int cast truncates toward zero, which acts as the floor for non-negative
                    // positions.
                    int y2 = (int)((y - ny2 / 2) * pix + ny / 2);
                    if (y2 >= 0 && y2 <= ny - 1)
                    {
                        for (int x = 0; x < nx2; x++)
                        {
                            int x2 = (int)((x - nx2 / 2) * pix + nx / 2);
                            if (x2 >= 0 && x2 <= nx - 1)
                            {
                                fr[y * nx2 + x] = form1.imf[y2 * nx + x2];
                            }
                        }
                    }
                }
            }
            else if (radioButtonLinear.Checked)
            {
                for (int y = 0; y < ny2; y++)
                {
                    double yy = (y - ny2 / 2) * pix + ny / 2;
                    int y1 = (int)yy;
                    // The upper limit is ny-2 because y1+1 must also be a valid row; the x check
                    // follows the same rule.
                    if (y1 >= 0 && y1 <= ny - 2)
                    {
                        double dy = yy - y1;
                        double dyy = 1.0 - dy;
                        int y2 = y1 + 1;
                        for (int x = 0; x < nx2; x++)
                        {
                            double xx = (x - nx2 / 2) * pix + nx / 2;
                            int x1 = (int)xx;
                            if (x1 >= 0 && x1 <= nx - 2)
                            {
                                double dx = xx - x1;
                                double dxx = 1.0 - dx;
                                int x2 = x1 + 1;
                                fr[y * nx2 + x] = dy * dx * form1.imf[y2 * nx + x2] + dy * dxx * form1.imf[y2 * nx + x1] + dyy * dx * form1.imf[y1 * nx + x2] + dyy * dxx * form1.imf[y1 * nx + x1];
                            }
                        }
                    }
                }
            }
            else if (radioButton3Polynomial.Checked)
            {
                // Cubic Lagrange interpolation through the samples at offsets -1, 0, 1 and 2. At
                // dy = 0 the weights are (0,1,0,0), so the curve passes through the stored
                // samples. The range 1..ny-3 keeps y1-1 and y1+2 inside the image.
                double[] y_n = new double[4];
                for (int y = 0; y < ny2; y++)
                {
                    double yy = (y - ny2 / 2) * pix + ny / 2;
                    int y1 = (int)yy;
                    if (y1 >= 1 && y1 <= ny - 3)
                    {
                        int yu = y1 - 1;
                        double dy = yy - y1;
                        double dyu = -dy * (dy - 1.0) * (dy - 2.0) / 6.0;
                        double dyy = (dy + 1.0) * (dy - 1.0) * (dy - 2.0) / 2.0;
                        double dyd = -dy * (dy + 1.0) * (dy - 2.0) / 2.0;
                        double dyt = dy * (dy + 1.0) * (dy - 1.0) / 6.0;
                        for (int x = 0; x < nx2; x++)
                        {
                            double xx = (x - nx2 / 2) * pix + nx / 2;
                            int x1 = (int)xx;
                            if (x1 >= 1 && x1 <= nx - 3)
                            {
                                int xl = x1 - 1;
                                int xr = x1 + 1;
                                int xt = x1 + 2;
                                double dx = xx - x1;
                                double dxl = -dx * (dx - 1.0) * (dx - 2.0) / 6.0;
                                double dxx = (dx + 1.0) * (dx - 1.0) * (dx - 2.0) / 2.0;
                                double dxr = -dx * (dx + 1.0) * (dx - 2.0) / 2.0;
                                double dxt = dx * (dx + 1.0) * (dx - 1.0) / 6.0;
                                for (int i = 0; i < 4; i++)
                                {
                                    y_n[i] = dxl * form1.imf[(yu + i) * nx + xl] + dxx * form1.imf[(yu + i) * nx + x1] + dxr * form1.imf[(yu + i) * nx + xr] + dxt * form1.imf[(yu + i) * nx + xt];
                                }
                                fr[y * nx2 + x] = dyu * y_n[0] + dyy * y_n[1] + dyd * y_n[2] + dyt * y_n[3];
                            }
                        }
                    }
                }
            }
            else if (radioButtonSinc.Checked)
            {
                // Every output pixel sums over the whole source image, so the cost per pixel grows
                // with nx*ny. The progress bar is therefore advanced once per output row.
                progressBarSinc.Maximum = ny2 - 1;
                for (int y = 0; y < ny2; y++)
                {
                    progressBarSinc.Value = y;
                    double yy = (y - ny2 / 2) * pix + ny / 2;
                    int y1 = (int)yy;
                    if (y1 >= 0 && y1 <= ny - 1)
                    {
                        for (int x = 0; x < nx2; x++)
                        {
                            double xx = (x - nx2 / 2) * pix + nx / 2;
                            int x1 = (int)xx;
                            if (x1 >= 0 && x1 <= nx - 1)
                            {
                                // x_f[i] is row i interpolated at column xx.
                                double[] x_f = new double[ny];
                                for (int i = 0; i < ny; i++)
                                {
                                    x_f[i] = 0.0;
                                    for (int j = 0; j < nx; j++)
                                    {
                                        // A weight of 1 is used when the position lands exactly on
                                        // a sample, which avoids computing 0/0.
                                        x_f[i] += form1.imf[i * nx + j] * (xx == j ? 1.0 : Math.Sin(Math.PI * (xx - j)) / (Math.PI * (xx - j)));
                                    }
                                }
                                double yy_f = 0.0;
                                for (int i = 0; i < ny; i++)
                                {
                                    yy_f += x_f[i] * (yy == i ? 1.0 : Math.Sin(Math.PI * (yy - i)) / (Math.PI * (yy - i)));
                                }
                                fr[y * nx2 + x] = yy_f;
                            }
                        }
                    }
                }
                progressBarSinc.Value = 0;
            }
            // The resampled image becomes the working source for later rotation, while org, rx and
            // ry keep the original so reset still restores it.
            nx = nx2;
            ny = ny2;

            form1.n0 = 0;
            form1.nx = nx;
            form1.ny = ny;
            form1.imf = null;
            form1.imf = new double[nx * ny];

            for (int i = 0; i < nx * ny; i++)
            {
                form1.imf[i] = fr[i];
            }

            form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
            // Clears the main form's menu check for this window once it is disposed.
            form1.menuItemDResampling.Checked = false;
        }
    }
}
