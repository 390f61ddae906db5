/*
 * Interactive demo form that blurs the image held by form1 with a chosen spread function. It keeps
 * two private copies of form1's pixels: fr is the working base and org is the original, whose size
 * is kept in rx and ry. It can also replace form1's image with a generated Shepp phantom or with
 * the red channel of a bundled picture. Choosing a kernel sets flag_sf and calls mksf, which
 * builds the 1-D lsf and 2-D psf arrays at the current nx×ny size, normalizes each to sum 1 and
 * draws them. The convolution then reads a copy of form1.imf and writes its result back into
 * form1.imf, refreshing form1 after every row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace _06image
{
    public partial class Form303conv : Form
    {
        public Form303conv()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be assigned by the creator before the form is shown, because every handler reads or
        /// writes form1's image, size and menus.
        /// </summary>
        public Form1 form1;
        Form390addnoise form390;
        /// <summary>
        /// lsf is one row of nx weights and psf is a full nx×ny kernel, both rebuilt by mksf; fr is
        /// the working copy of the image and org is the copy that the reset button restores.
        /// </summary>
        private double[] lsf, psf, fr, org;
        /// <summary>
        /// rx and ry hold the size of org so the reset button can restore it after other images
        /// change nx and ny; flag_sf is 0 until a kernel button is pressed and 1–6 afterwards.
        /// </summary>
        private int nx, ny, rx, ry, flag_sf ;
        /// <summary>
        /// mksf leaves max and min set to the psf extremes, and the convolution's cut-off reads
        /// max, so mksf must run before the PSF loop.
        /// </summary>
        private double max, min, fwhm;

        private void Form303conv_Shown(object sender, EventArgs e)
        {
            form1.Text = "デモ - [畳み込み演算]";
            // With no image in form1, the Shepp phantom is generated instead, and that call also
            // sets nx and ny to 256.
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
                for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];
            }
            // Allocated here so the arrays match the image size even before any kernel is chosen.
            lsf = new double[nx];
            psf = new double[nx * ny];
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
        }

        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            rx = nx = form1.nx;
            ry = ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            // Both copies are taken from form1, so a later reset returns to this image rather than
            // to an earlier one.
            for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];
        }

        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            // Restores form1's size as well as its pixels, since the Shepp, Lena and noise actions
            // may have changed nx and ny.
            nx = form1.nx = rx;
            ny = form1.ny = ry;
            fr = null;
            fr = new double[nx * ny];
            form1.imf = null;
            form1.imf = new double[nx * ny];
            // The length is counted as 4-byte floats per pixel, matching the "float" size label
            // shown for generated images.
            form1.fileLen = nx * ny * sizeof(float);
            for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i] = org[i];
            form1.menuItemEReset_Click(sender, e);
        }

        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            // The form1 save and endian commands are disabled below, and the file name label is
            // replaced, because this image is generated rather than loaded.
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 256;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            ClassMakePhantom phantom = new ClassMakePhantom();
            phantom.make_shepp(fr, nx, ny);
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * sizeof(float);
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];
            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;
            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text   = "[ 256x256 float ]";
            form1.menuItemEReset_Click(sender, e);
        }

        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            // The pixels are read at 512×512, and GetPixel throws if the resource bitmap is
            // smaller than that.
            form1.nx = form1.ny = rx = ry = nx = ny = 512;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * sizeof(float);
            Bitmap lena = global::_06image.Properties.Resources.lena_std;
            Bitmap bmp_ok = new Bitmap(lena);
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // Only the red channel is kept, giving each pixel a value from 0 to 255.
                    fr[j * nx + i] = bmp_ok.GetPixel(i, j).R;
                }
            }
            bmp_ok.Dispose();
            lena.Dispose();
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];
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

        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            // The dialog edits form1.imf directly through the form1 reference, so only fr is
            // refreshed afterwards; org is untouched, so reset returns to the image from before
            // the noise.
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();
            nx = form1.nx;
            ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];
            for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i];
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Builds the kernel for flag_sf at width fwhm, taken from the up-down control
        /// (0.01–99.99). The lsf array is always filled, because the profile plot uses it even for
        /// the 2-D cases. Callers guard against flag_sf 0, which would leave lsf all zero and
        /// divide by a zero sum.
        /// </summary>
        private void mksf()
        {
            fwhm = (double)numericUpDownLSF.Value;
            lsf = new double[nx];
            psf = new double[nx * ny];
            for (int i = 0; i < nx; i++) lsf[i] = 0.0;
 
             switch (flag_sf)
            {
                case 1: // LSF_TRR
                    // The right half-triangle starts at 0.5 at the centre and falls by 1/(2·fwhm)
                    // per pixel. With fwhm 10, offset 5 gives 0.75 and offsets of 20 or more give
                    // 0.
                    lsf[nx / 2] = 0.5;
                    for (int i = 1; i < nx / 2; i++)
                    {
                        lsf[i + nx / 2] = 1.0 - (double)i / (2.0 * fwhm);
                        if (lsf[i + nx / 2] < 0) lsf[i + nx / 2] = 0.0;
                    }
                    labelMsg.Text = "半三角";
                    break;
                case 2: // LSF_TRL
                    lsf[nx / 2] = 0.5;
                    // Runs to nx/2 inclusive so the mirrored ramp can reach index 0 on the left
                    // side.
                    for (int i = 1; i < nx / 2 + 1; i++)
                    {
                        lsf[nx / 2 - i] = 1.0 - (double)i / (2.0 * fwhm);
                        if (lsf[nx / 2 - i] < 0) lsf[nx / 2 - i] = 0.0;
                    }
                    labelMsg.Text = "逆三角";
                    break;
                case 3: // LSF_REC
                    // With nx 256 and fwhm 10, this fills indices 124–132 with 1 and the next line
                    // sets both edges, 123 and 133, to 0.5, giving a total width of 10. With fwhm
                    // 5, it fills 127–130 and sets edges 126 and 130 to 1.0, giving five full
                    // pixels.
                    for (int i = 1; i < (int)fwhm; i++) lsf[i + nx / 2 - (int)(fwhm / 2)] = 1.0;
                    lsf[nx / 2 + (int)(fwhm / 2)] = lsf[nx / 2 - (int)(fwhm / 2)] = 0.5 * (1 + (int)fwhm % 2);
                    labelMsg.Text = "矩形";
                    break;
                case 4: // LSF_GAU
                    for (int i = 0; i < nx; i++)
                        lsf[i] = Math.Exp(-2.7725887 * (i - nx / 2) * (i - nx / 2) / (fwhm * fwhm));
                    labelMsg.Text = "ガウス";
                    break;
                // === psf ===
                case 5: // PSF_CYL
                    // For the cylinder, lsf only supplies the plotted profile; the psf itself is
                    // built by area sampling below.
                    for (int i = 1; i < fwhm; i++) lsf[i + nx / 2 - (int)(fwhm / 2)] = 1.0;
                    lsf[nx / 2 + (int)(fwhm / 2)] = lsf[nx / 2 - (int)(fwhm / 2)] = 0.5 * (1 + (int)fwhm % 2);
                    labelMsg.Text = "円筒";
                    break;
                case 6: // PSF_GAU
                    for (int i = 0; i < nx; i++)
                        lsf[i] = Math.Exp(-2.7725887 * (i - nx / 2) * (i - nx / 2) / (fwhm * fwhm));
                    labelMsg.Text = "ガウス";
                    break;
            }

            double s = 0.0;
            for (int i = 0; i < nx; i++) s += lsf[i];
            // Normalizing to sum 1 keeps the image's total intensity unchanged where the whole
            // kernel lies inside the image.
            for (int i = 0; i < nx; i++) lsf[i] = lsf[i] / s;

            for (int i = 0; i < nx * ny; i++) psf[i] = 0.0;
            if (flag_sf <= 4)
            {
                // For the 1-D kernels, psf only serves the preview, so every row repeats lsf; the
                // convolution uses lsf directly.
                for (int j = 0; j < ny; j++)
                    for (int i = 0; i < nx; i++) psf[j * nx + i] = lsf[i];
                    
            }
            else if (flag_sf == 5)
            {
                // Each pixel is split into 16×16 subsamples at offsets ±1/32 … ±15/32 from its
                // centre. A pixel's value is the fraction of subsamples inside the circle of
                // diameter fwhm centred at (nx/2, ny/2), which gives partially covered edge pixels
                // fractional weights.
                int flarge = 16; // 1画素あたりの分割数
                for (int j = 0; j < ny; j++)
                {
                    int jj = ny / 2 - j;
                    int ii;
                    double xx, yy;
                    for (int i = 0; i < nx; i++)
                    {
                        ii = i - nx / 2;
                        for (int j2 = 0; j2 < flarge; j2++)
                        {
                            yy = (double)jj + (double)(flarge - 2 * j2 - 1) / (2.0 * (double)flarge);
                            for (int i2 = 0; i2 < flarge; i2++)
                            {
                                xx = (double)ii + (double)(2 * i2 + 1 - flarge) / (2.0 * (double)flarge);
                                if ((xx * xx + yy * yy) <= (fwhm * fwhm / 4.0))
                                    psf[j * nx + i] += 1.0;
                            }
                        }
                        psf[j * nx + i] /= ((double)flarge * (double)flarge);
                    }
                }
            }
            else
            {
                for (int j = 0; j < ny; j++)
                    for (int i = 0; i < nx; i++)
                    {
                        // s is reused here as the squared distance from the centre before it is
                        // reset for the psf sum.
                        s = (double)((j - ny / 2) * (j - ny / 2) + (i - nx / 2) * (i - nx / 2));
                        psf[j * nx + i] = Math.Exp(-2.7725887 * s / (fwhm * fwhm));
                    }
            }

            s = 0.0;
            for (int i = 0; i < nx * ny; i++) s += psf[i];
            for (int i = 0; i < nx * ny; i++) psf[i] = psf[i] / s;

            // === lsfのプロファイル表示 =============================
            max = min = lsf[0];
            for (int i = 1; i < nx; i++)
            {
                if (max < lsf[i]) max = lsf[i];
                if (min > lsf[i]) min = lsf[i];
            }
            // max and min must hold the lsf extremes at this point, because profile_lsf scales by
            // them.
            profile_lsf();

            // === psfの表示 ================================
            max = min = psf[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (max < psf[i]) max = psf[i];
                if (min > psf[i]) min = psf[i];
            }
            // max and min are overwritten with the psf extremes here, and those values stay for
            // the convolution cut-off.
            display_psf();
            stripMenuItemPCopy.Enabled = true;
            stripMenuItemICopy.Enabled = true;
        }

        /// <summary>
        /// Plots 128 lsf samples centred on nx/2 into the profile box. Values are mapped to rows by
        /// (H−5)·(max−v)/(max−min)+1.5, so in the 52-pixel box, max lands on row 1 and min on row
        /// 48. Samples outside 0..nx−1 are drawn at the row where 0 would fall.
        /// </summary>
        private void profile_lsf()
        {
            pictureBoxProfile.Image = new Bitmap(pictureBoxProfile.Width, pictureBoxProfile.Height);
            Graphics g = Graphics.FromImage(pictureBoxProfile.Image);
            g.PageUnit = GraphicsUnit.Pixel;
            g.Clear(Color.White);
            Pen p = new Pen(Color.Gray);
            g.DrawLine(p, 0, pictureBoxProfile.Height / 2, pictureBoxProfile.Width, pictureBoxProfile.Height / 2);
            g.DrawLine(p, pictureBoxProfile.Width / 2 - 1, 0, pictureBoxProfile.Width / 2 - 1, pictureBoxProfile.Height);

            p.Color = Color.Blue;
            int i, x1, y1, x2, y2;
            // For nx 256, the plotted window covers lsf[64] to lsf[191]; for nx 512, it covers
            // lsf[192] to lsf[319].
            x2 = (nx - 128) / 2;
            y2 = (int)((pictureBoxProfile.Height - 5) * max / (max - min) + 1.5);
            if ((x2 >= 0) && (x2 < nx)) y2 = (int)((pictureBoxProfile.Height - 5) * (max - lsf[x2]) / (max - min) + 1.5);
            for (i = 1; i < 128; i++)
            {
                x1 = i - 1;
                y1 = y2;
                x2 = i + (nx - 128) / 2;
                y2 = (int)((pictureBoxProfile.Height - 5) * max / (max - min) + 1.5);
                if ((x2 >= 0) && (x2 < nx)) y2 = (int)((pictureBoxProfile.Height - 5) * (max - lsf[x2]) / (max - min) + 1.5);
                g.DrawLine(p, x1, y1, i, y2);
            }
            p.Dispose();
            g.Dispose();
            pictureBoxProfile.Invalidate();
        }

        /// <summary>
        /// Shows the central 128×128 block of psf as grey levels scaled from min to max. When max
        /// equals min, nothing is drawn and the previous image stays.
        /// </summary>
        public void display_psf()
            {
                if ( max> min)
                {
                    Bitmap bmp_ok = new Bitmap(128, 128);
                    int i, j, ix, iy;
                    int d;
                    for (j = 0; j < 128; j++)
                        for (i = 0; i < 128; i++)
                        {
                            ix = i + (nx - 128) / 2;
                            iy = j + (ny - 128) / 2;
                            d = 0;
                            if (( ix >= 0) && ( ix < nx )  && ( iy >= 0 )  && ( iy < ny ))
                            {
                                d = (int)((psf[iy * nx + ix] - min) / (max - min) * 255);
                                 if (d < 0) d = 0;
                                 if (d > 255) d = 255;
                            }
                            bmp_ok.SetPixel(i, j, Color.FromArgb(d, d, d));
                        }
                    pictureBoxImage.Image = bmp_ok; // pictureBoxImageに表示する
                 }
            }


        private void numericUpDownLSF_ValueChanged(object sender, EventArgs e)
        {
            // Changing the width rebuilds the kernel only once a kernel type has been chosen.
            if (flag_sf != 0) mksf();
        }

        private void buttonLSFrect_Click(object sender, EventArgs e)
        {
            // The button's caption records which 1-D shape comes next. Each click applies the
            // shape named on the button, then cycles the caption: right half-triangle, left
            // triangle, rectangle.
            if (buttonLSFrect.Text == "半三角")
            {
                flag_sf = 1;
                buttonLSFrect.Text = "逆三角";
            }
            else if (buttonLSFrect.Text == "逆三角")
            {
                flag_sf = 2;
                buttonLSFrect.Text = "矩形";
            }
            else
            {
                flag_sf = 3;
                buttonLSFrect.Text = "半三角";
            }
            mksf();
        }

        private void buttonLSFgauss_Click(object sender, EventArgs e)
        {
            flag_sf = 4;
            mksf();
        }

        private void buttonPSFrect_Click(object sender, EventArgs e)
        {
            flag_sf = 5;
            mksf();
        }

        private void buttonPSFgauss_Click(object sender, EventArgs e)
        {
            flag_sf = 6;
            mksf();
        }

        /// <summary>
        /// Convolves form1's image with the current kernel at the image's own size. Results are
        /// written into form1.imf while reading the untouched copy in image, so already blurred
        /// pixels never feed back into later sums. Kernel index k pairs with pixel i+nx/2−k, so the
        /// half-triangle, whose weight sits at k&gt;nx/2, pulls from pixels to the left of i and
        /// smears the image rightward. Samples falling outside the image are skipped without
        /// renormalizing, so edges lose intensity.
        /// </summary>
        private void buttonConvolution_Click(object sender, EventArgs e)
        {
            int i, j, k, l;
            if (flag_sf != 0) mksf();
            int fw = nx, fh = ny;
            double[] image = new double[nx * ny];
            for (i = 0; i < nx * ny; i++) image[i] = form1.imf[i];
            progressBarConv.Maximum= ny;
            if (flag_sf > 0 && flag_sf <= 4)
            {
                for (j = 0; j < ny; j++)
                {
                    progressBarConv.Value = j;
                    // Refreshes form1 after each row so the partly blurred image shows progress.
                    form1.menuItemEReset_Click(sender, e);
                    for (i = 0; i < nx; i++)
                    {
                        form1.imf[j * nx + i] = 0.0;
                        for (k = 0; k < fw; k++) // 横
                        {
                            if (i + fw / 2 - k >= 0 && i + fw / 2 - k <= nx - 1)
                            {
                                form1.imf[j * nx + i] += image[j * nx + i + fw / 2 - k] * lsf[k];
                            }
                        }
                    }
                }
            }
            // The 2-D case visits every kernel entry for every pixel, which is on the order of
            // nx²·ny² steps, so a 256×256 image is far slower than the 1-D case.
            if (flag_sf >= 5)
                for (j = 0; j < ny; j++) // 縦
                {
                    progressBarConv.Value = j;
                    form1.menuItemEReset_Click(sender, e);
                    for (i = 0; i < nx; i++) //横
                    {
                        form1.imf[j * nx + i] = 0.0;
                        for (l = 0; l < fh; l++) // 縦
                        {
                            if (j + fh / 2 - l >= 0 && j + fh / 2 - l <= ny - 1)
                            {
                                for (k = 0; k < fw; k++) // 横
                                {
                                    // Kernel entries below 0.1% of the psf peak are skipped
                                    // through the empty branch; this relies on max still holding
                                    // the psf maximum set by mksf.
                                    if (psf[l * fw + k] < (max * 0.001)) ; // カット・オフ
                                    else
                                        if (i + fw / 2 - k >= 0 && i + fw / 2 - k <= nx - 1)
                                    {
                                        form1.imf[j * nx + i] += image[(j + fh / 2 - l) * nx + i + fw / 2 - k] * psf[l * fw + k];
                                    }
                                }
                            }
                        }
                    }
                }
            progressBarConv.Value = 0;
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Copies fr back into form1.imf without changing form1's size, so it assumes nx and ny
        /// still match fr.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < nx * ny; i++) form1.imf[i] = fr[i];
            form1.menuItemEReset_Click(sender, e);
            progressBarConv.Value = 0;
        }

        private void stripMenuItemPCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.pictureBoxProfile.Image);
        }

        private void stripMenuItemICopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.pictureBoxImage.Image);
        }

        private void pictureBoxImage_Click(object sender, EventArgs e)
        {
            int i;
            // Without a chosen kernel, an all-zero psf of the current size is sent to form1
            // instead.
            if (flag_sf != 0) mksf(); else psf = new double[nx * ny];
            if (psf != null)
            {
                // Replaces form1's image with the kernel itself and sets form1's size to match it.
                form1.imf = null;
                form1.imf = new double[nx * ny];
                for (i = 0; i < nx * ny; i++) form1.imf[i] = psf[i];
                form1.n0 = 0;
                form1.nx  = nx;
                form1.ny  = ny;
                form1.menuItemEReset_Click(sender, e);

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clears form1's menu check when this form is disposed, after the base disposal has
            // run.
            form1.menuItemDConvolution.Checked = false;
        }
    }
}
