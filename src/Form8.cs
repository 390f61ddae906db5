/*
 * Runs a Butterworth low-pass filter demonstration on 256×256 float images kept in the main form:
 * it can build a Shepp phantom from ellipses, take a 2-D FFT, filter the spectrum, invert it, and
 * shift or rotate the displayed picture. The planes fr and fi carry the working data from one
 * button press to the next. form1.imf holds the base image and form1.img the image shown.
 * Filtering and the inverse transform act on whatever fr and fi already hold, so they yield a
 * filtered image only after a forward transform has filled them. Each handler first calls
 * check_imf, and the move and rotate buttons resample img from imf.
 */
using System;
using System.Drawing;

namespace _06image
{
    public partial class Form8 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Real plane of the working data, row-major with index y*256+x; it holds the phantom, a
        /// spectrum or an inverse result depending on the last button pressed.
        /// </summary>
        float[] fr = new float[65536];

        /// <summary>
        /// Imaginary plane matching fr; cleared whenever a new real image is loaded.
        /// </summary>
        float[] fi = new float[65536];

        Bitmap myBitmap = new Bitmap( 256, 256, System.Drawing.Imaging.PixelFormat.Format32bppArgb );

        public Form8()
        {
            InitializeComponent();
        }

        private void buttonReal_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            // Copying into both imf and img makes the real plane the new base, so later move and
            // rotate steps resample it.
            for (int a = 0; a < 256 * 256; a++)
            {
                form1.imf[a] = form1.img[a] = fr[a];
            }

            form1.labelFname.Text = "実部 画像";
            form1.menuItemEReset_Click(sender, e);

        }


        private void buttonImaginary_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            for (int a = 0; a < 256 * 256; a++)
            {
                // As with the real plane, fi becomes both the base and the shown image.
                form1.imf[a] = form1.img[a] = fi[a];
            }

            form1.labelFname.Text = "虚部 画像";
            form1.menuItemEReset_Click(sender, e);

        }

        private void buttonShepp256_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            //sheppa
            labelProgress.Text = "Shepp画像の作成";
            labelProgress.Refresh();
            progressBar1.Value = 0;
            // make_shepp rewrites all of fr.
            make_shepp();
            progressBar1.Value = 100;

            // imf receives the phantom as the new base image, and buttonCenter_Click then copies
            // it to img; fi is cleared so the imaginary plane matches a real image.
            for (int a = 0; a < 256 * 256; a++)
            {
                form1.imf[a] = fr[a];
                fi[a] = 0.0f;
            }

            labelProgress.Text = "Shepp画像 [256x256]";
            form1.Text = "Shepp画像 - BWFデモ [256x256 float]";
            form1.menuItemVBev.Enabled = true; form1.toolStripButtonBev.Enabled = true;
            form1.labelFname.Text = "Shepp 画像";
            form1.labelSize.Text = "[ 256x256 float ]";

            buttonCenter_Click(sender, e);
        }

        private void buttonFFT_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            //fft
            labelProgress.Text = "2次元FFT";
            progressBar1.Value = 0;

            // The input is form1.img, the image as currently shown, so any shift or rotation
            // applied with the arrow buttons is part of what gets transformed.
            for (int a = 0; a < 256 * 256; a++)
            {
                fr[a] = form1.img[a];
                fi[a] = 0.0f;
            }

            // After the forward transform, zero frequency sits at index (128,128).
            fft2d(1);

            progressBar1.Value = 100;

            // Only the real part is displayed; the imaginary part stays in fi for the inverse
            // transform and the imaginary button.
            for (int a = 0; a < 256 * 256; a++)
            {
                form1.imf[a] = fr[a];
            }

            labelProgress.Text = "2DFFT画像 [256x256]";
            form1.Text = "2DFFT画像 - BWFデモ [256x256 float]";
            form1.labelFname.Text = "2DFFT 画像";
            form1.labelSize.Text = "[ 256x256 float ]";

            buttonCenter_Click(sender, e);
        }


        /// <summary>
        /// Does not read img: it inverts fr and fi as they stand, so it undoes the last forward
        /// transform together with any Butterworth passes applied since.
        /// </summary>
        private void buttonIFT_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            //ift
            labelProgress.Text = "2次元IFT";
            labelProgress.Refresh();
            progressBar1.Value = 0;

            //fr,fiにデータがセットされている前提

            fft2d(-1);

            progressBar1.Value = 100;

            for (int a = 0; a < 256 * 256; a++)
            {
                form1.imf[a] = fr[a];
            }

            labelProgress.Text = "2DIFT画像 [256x256]";
            form1.Text = "2DIFT画像 - BWFデモ [256x256 float]";
            form1.labelFname.Text = "2DIFT 画像";
            form1.labelSize.Text = "[ 256x256 float ]";

            buttonCenter_Click(sender, e);
        }

        private void buttonButterworth_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            //butterworth
            double cutoff = double.Parse(comboBoxCutoff.Text);
            // The combo boxes accept typed text, and double.Parse and int.Parse throw
            // FormatException when that text is not a number.
            int order = int.Parse(comboBoxOrder.Text);
            labelProgress.Text = "Butterworthフィルタ";
            labelProgress.Refresh();
            progressBar1.Value = 0;

            // Filters fr and fi in place, so each press filters again: at the cutoff a gain of 0.5
            // becomes 0.25 after two presses.
            butterworth(cutoff, order);

            progressBar1.Value = 100;

            for (int a = 0; a < 256 * 256; a++)
            {
                form1.imf[a] = form1.img[a] = fr[a];
            }

            // display is called directly rather than buttonCenter_Click, so dx, dy and θ keep
            // their values and labels.
            form1.display();

            labelProgress.Text = "BWF画像 [256x256]";
            form1.Text = "BWF画像 - BWFデモ [256x256 float]";
            form1.labelFname.Text = "BWF 画像";
            form1.labelSize.Text = "[ 256x256 float ]";
        }



        private void buttonCenter_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            // Restores the state that every later move or rotate starts from: no offset, no
            // rotation, img equal to imf.
            dx = dy = th = 0;
            labelDx.Text = "dx = 0";
            labelDy.Text = "dy = 0";
            labelRotate.Text = "θ = 0";

            //draw image

            int a;

            {
                for (a = 0; a < 256 * 256; a++)
                {
                    form1.img[a] = (float)form1.imf[a];
                }
            }

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonLeft_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            dx--;
            labelDx.Text = "dx = " + dx;

            // Offsets and angle accumulate in fields, and rotate_move always resamples from imf.
            // Repeated steps therefore do not compound interpolation blur.
            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonRight_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            dx++;
            labelDx.Text = "dx = " + dx;

            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonUp_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            dy--;
            labelDy.Text = "dy = " + dy;

            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonDown_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            dy++;
            labelDy.Text = "dy = " + dy;

            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonRotateLeft_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            th--;
            labelRotate.Text = "θ = " + th;

            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonRotateRight_Click(System.Object sender, System.EventArgs e)
        {

            check_imf();


            th++;
            labelRotate.Text = "θ = " + th;

            rotate_move();

            form1.menuItemEReset_Click(sender, e);
        }


        /// <summary>
        /// Makes sure form1.imf has exactly 65536 entries, since every handler indexes it as
        /// 256×256. If it has another length, it is replaced by a double copy of the first 65536
        /// values of form1.img and imgsize is set to 256. If it already has that length, it is kept
        /// as is.
        /// </summary>
        private void check_imf()
        {
            //待避処理
            if (form1.imf.Length != 256 * 256)
            {
                form1.imf = null;
                form1.imf = new double[65536];
                for (int i = 0; i < 256 * 256; i++)
                {
                    form1.imf[i] = form1.img[i];
                }
                form1.imgsize = 256;
            }

        }




        /// <summary>
        /// Rebuilds img from imf by inverse mapping. For each destination pixel it computes the
        /// source point: the pixel is rotated by th degrees about the centre (128,128) and then dx
        /// and dy are subtracted. It then interpolates the source bilinearly.
        /// </summary>
        private void rotate_move()
        {

            int nx, ny;
            nx = ny = 256;
            // Positive th turns the picture clockwise on screen: with th = 90, a source pixel just
            // right of centre lands just below it.
            double sth = System.Math.Sin(th * System.Math.PI / 180);
            double cth = System.Math.Cos(th * System.Math.PI / 180);

            //供給原画像の作成

            int sx = 256;
            int sy = 256;
            int dpitch = nx;

            //zero fill
            for (int i = 0; i < sx * sy; i++)
            {
                form1.img[i] = 0.0f;
            }

            for (int y = 0; y < sy; y++)
            {
                for (int x = 0; x < sx; x++)
                {
                    //变换原位置
                    double xx = (x - sx / 2) * cth - (sy / 2 - y) * sth + sx / 2 - dx;
                    // With th = 0 and dx = 1, xx = x - 1, so each pixel takes its left neighbour
                    // and the picture moves one pixel right. Because dx and dy are subtracted
                    // after rotating, the shift turns with the picture: at th = 90, the → button
                    // moves it down.
                    int ix = (int)System.Math.Floor(xx);
                    int ix1 = ix + 1;
                    double ixr = xx - ix;
                    double ix1r = 1 - ixr;
                    // Wrapping modulo 256 brings pixels that leave one edge back at the opposite
                    // edge; at x = 0 with dx = 1, ix = -1 becomes 255.
                    ix = (ix + sx) % sx;
                    ix1 = (ix1 + sx) % sx;

                    double yy = sy / 2 - (x - sx / 2) * sth - (sy / 2 - y) * cth - dy;
                    int iy = (int)System.Math.Floor(yy);
                    int iy1 = iy + 1;
                    double iyr = yy - iy;
                    double iy1r = 1 - iyr;
                    iy = (iy + sy) % sy;
                    iy1 = (iy1 + sy) % sy;

                    // The four weights sum to 1, so a flat image stays flat after any shift or
                    // rotation.
                    form1.img[y * dpitch + x] = ((float)(iy1r * ix1r * form1.imf[iy * sx + ix] + iy1r * ixr * form1.imf[iy * sx + ix1] + iyr * ix1r * form1.imf[iy1 * sx + ix] + iyr * ixr * form1.imf[iy1 * sx + ix1]));

                }
            }
        }





        //---------------------

        private void make_shepp()
        {
            int i;

            // Cleared first because mkellipse_phantom adds into fr.
            for (i = 0; i < 256 * 256; i++)
            {
                fr[i] = 0.0f;
            }

            // Overlaps add up: inside the first two ellipses the value is 3.0 - 1.5 = 1.5, and
            // inside the third as well it is 1.5 - 1.05 = 0.45.
            mkellipse_phantom(256, 256, 0.0, 0.0, 0.69, 0.92, 0.0, 3.0);
            mkellipse_phantom(256, 256, 0.0, -0.0184, 0.6624, 0.874, 0.0, -1.5);
            mkellipse_phantom(256, 256, 0.22, 0.0, 0.11, 0.31, -18.0, -1.05);
            mkellipse_phantom(256, 256, -0.22, 0.0, 0.16, 0.41, 18.0, -1.05);
            mkellipse_phantom(256, 256, 0.0, 0.35, 0.21, 0.25, 0.0, 1.5);
            mkellipse_phantom(256, 256, 0.0, 0.1, 0.046, 0.046, 0.0, 1.5);
            mkellipse_phantom(256, 256, 0.0, -0.1, 0.046, 0.046, 0.0, 1.5);
            mkellipse_phantom(256, 256, -0.08, -0.605, 0.046, 0.023, 0.0, 1.5);
            mkellipse_phantom(256, 256, 0.0, -0.605, 0.023, 0.023, 0.0, 1.5);
            mkellipse_phantom(256, 256, 0.06, -0.605, 0.023, 0.046, 0.0, 1.5);
            mkellipse_phantom(256, 256, 0.56, -0.4, 0.03, 0.2, -21.0, 1.5);

        }

        private void mkellipse_phantom(int nx, int ny, double x0, double y0, double a, double b, double th, double de)
        {
            int n, k, i, j;

            // Adds one filled ellipse of density de to fr. Centre and semi-axes are fractions of
            // half the image, with y pointing up, and th is in degrees; for nx = 256, a = 0.69
            // becomes 88.32 pixels. Each pixel is tested at H×H = 16 subsamples, so edge pixels
            // get a fractional value.
            int H = 4;

            x0 *= nx / 2;
            y0 *= ny / 2;
            a *= nx / 2;
            b *= ny / 2;
            th = -th * System.Math.PI / 180;

            double s, t, A, B, cx, cy;
            double sin_th = System.Math.Sin(th);
            double cos_th = System.Math.Cos(th);

            for (n = 0; n < ny; n++)
            {
                cy = (ny / 2 - n) - y0;
                for (k = 0; k < nx; k++)
                {
                    cx = (k - nx / 2) - x0;
                    double total = 0;
                    for (j = 0; j < H; j++)
                    {
                        // For H = 4 the offsets are ±1/8 and ±3/8 of a pixel. t runs from +3/8
                        // down to -3/8 because rows count downward while cy points up.
                        t = cy + (double)((H - 2 * j - 1)) / (2 * H);
                        for (i = 0; i < H; i++)
                        {
                            s = cx + (double)((2 * i + 1 - H)) / (2 * H);
                            // A and B are the sample coordinates in the ellipse's own axes.
                            A = s * cos_th - t * sin_th;
                            B = s * sin_th + t * cos_th;
                            if ((A * A) / (a * a) + (B * B) / (b * b) <= 1)
                            {
                                total += de;
                            }
                        }
                    }
                    // Averages the 16 samples, so a pixel with 8 samples inside gets de/2; += lets
                    // this ellipse add to the earlier ones.
                    fr[n * nx + k] += (float)(total / (H * H));
                }
            }
        }



























        //-----------------

        private void fft2d(int ir)
        {
            // Transforms fr and fi in place, first the rows and then the columns, with ir = 1
            // forward and ir = -1 inverse. Each 256-point line is rotated by half its length
            // before and after the 1-D FFT: input sample 128 goes to xr[0], and output bin 0
            // returns to position 128. This is why zero frequency appears at the image centre.
            int n, l;

            int nx = 256;
            int ny = 256;
            float[] xr = new float[256];
            float[] xi = new float[256];
            float[] si = new float[128];
            float[] co = new float[128];
            ushort[] brv = new ushort[256];

            // The tables are built once per call and shared by all 512 line transforms.
            FFTInit(nx, si, co, brv);

            for (n = 0; n < ny; n++)
            {
                for (l = 0; l < nx / 2; l++)
                {
                    xr[l] = fr[n * nx + l + nx / 2];
                    xr[l + nx / 2] = fr[n * nx + l];
                    xi[l] = fi[n * nx + l + nx / 2];
                    xi[l + nx / 2] = fi[n * nx + l];
                }

                FFT(ir, nx, xr, xi, si, co, brv);

                for (l = 0; l < nx / 2; l++)
                {
                    fr[n * nx + l + nx / 2] = xr[l];
                    fr[n * nx + l] = xr[l + nx / 2];
                    fi[n * nx + l + nx / 2] = xi[l];
                    fi[n * nx + l] = xi[l + nx / 2];
                }
            }

            for (l = 0; l < nx; l++)
            {
                for (n = 0; n < ny / 2; n++)
                {
                    xr[n] = fr[(n + ny / 2) * nx + l];
                    xr[n + ny / 2] = fr[n * nx + l];
                    xi[n] = fi[(n + ny / 2) * nx + l];
                    xi[n + ny / 2] = fi[n * nx + l];
                }

                FFT(ir, ny, xr, xi, si, co, brv);

                for (n = 0; n < ny / 2; n++)
                {
                    fr[(n + ny / 2) * nx + l] = xr[n];
                    fr[n * nx + l] = xr[n + ny / 2];
                    fi[(n + ny / 2) * nx + l] = xi[n];
                    fi[n * nx + l] = xi[n + ny / 2];
                }
            }

        }


        private void bitrev(int nx, float[] xr, float[] xi, ushort[] brv)
        {
            // Moves the FFT output from bit-reversed into natural order. Swapping only when l <
            // brp exchanges each pair once, because a second swap at brp would undo the first.
            int l;
            ushort brp;
            float a, b;

            for (l = 0; l < nx; ++l)
            {
                brp = brv[l];
                if (l < brp)
                {
                    a = xr[l];
                    b = xi[l];
                    xr[l] = xr[brp];
                    xi[l] = xi[brp];
                    xr[brp] = a;
                    xi[brp] = b;
                }
            }
        }

        /// <summary>
        /// In-place radix-2 FFT of length nx, which must be a power of two. Each stage halves the
        /// span d, keeps the sum of each pair in the first element and stores the difference times
        /// a twiddle in the second. The result comes out bit-reversed, and bitrev restores the
        /// order. ir flips the sign of the twiddle's sine part, and ir = -1 also divides by nx, so
        /// a forward pass followed by an inverse pass returns the input.
        /// </summary>
        private void FFT(int ir, int nx, float[] xr, float[] xi, float[] si, float[] co, ushort[] brv)
        {
            int l, i, j, k;
            int l1, m;
            int p, q;
            int d = nx;
            float wr, wi, xx, yy;
            int mt = 1;

            // Runs log2(nx) stages, 8 for nx = 256; mt, the step through the twiddle tables,
            // doubles as the span halves.
            for (m = 1; m <= (nx / 2); m <<= 1)
            {
                k = 0;
                j = d;
                d /= 2;
                for (i = 1; i <= d; ++i)
                {
                    // l1 - j is the start of each block of length j and i - 1 the position within
                    // its first half; p is their sum. In the first stage for nx = 256, j = 256 and
                    // d = 128, pairing 0 with 128, 1 with 129, and so on.
                    l = i - j;
                    wr = co[k];
                    wi = -ir * si[k];
                    k += mt;
                    for (l1 = j; l1 <= nx; l1 += j)
                    {
                        p = l1 + l - 1;
                        q = p + d;
                        xx = xr[p] - xr[q];
                        yy = xi[p] - xi[q];
                        xr[p] = xr[p] + xr[q];
                        xi[p] = xi[p] + xi[q];
                        // Multiplies the difference by (wr - i·wi).
                        xr[q] = wr * xx + wi * yy;
                        xi[q] = wr * yy - wi * xx;
                    }
                }
                mt += mt;
            }
            bitrev(nx, xr, xi, brv);

            if (ir == -1)
            {
                for (l = 0; l < nx; l++)
                {
                    xr[l] /= nx;
                    xi[l] /= nx;
                }
            }
        }


        //ビット反転
        private ushort br(int nx, uint nn)
        {
            // Reverses the low log2(nx) bits of nn: bits 1, 2, 4, … up to nx/2 are shifted into n2
            // from the right. For nx = 256, nn = 1 gives 128 and nn = 3 gives 192.
            int l;
            uint n1;
            ushort n2;
            n1 = nn;
            n2 = 0;
            for (l = 1; l <= (ushort)nx / 2; l <<= 1)
            {
                n2 <<= 1;
                if ((n1 & l) != 0)
                {
                    n2++;
                }
            }
            return n2;
        }

        private void FFTInit(int nx, float[] si, float[] co, ushort[] brv)
        {
            // si gets sin(2πl/nx) for l < nx/2. co gets the matching cosines through a
            // quarter-period shift of si: for nx = 256, co[0] = si[64] = 1 and co[64] = -si[0] =
            // 0.
            int l;
            double ww;

            ww = 2.0 * System.Math.PI / nx;
            for (l = 0; l < nx / 4; ++l)
            {
                si[l] = (float)System.Math.Sin(ww * l);
                co[l + nx / 4] = -si[l];
            }
            for (l = nx / 4; l < nx / 2; ++l)
            {
                si[l] = (float)System.Math.Sin(ww * l);
                co[l - nx / 4] = si[l];
            }

            for (l = 0; l < nx; ++l)
            {
                brv[l] = br(nx, (uint)l);
            }
        }



        private void fswap_1D(float[] xr, int nx)
        {
            {
                int n;
                float r;
                {
                    for (n = 0; n < nx / 2; n++)
                    {
                        r = xr[n];
                        xr[n] = xr[n + nx / 2];
                        xr[n + nx / 2] = r;
                    }
                }
            }
        }

        //---------------------------------
        private void butterworth(double ct, int od)
        {
            // Multiplies both planes by the low-pass gain 1 / (1 + (v/ct)^(2·od)). Here v is the
            // distance from (128,128) in cycles per pixel, running from 0 at the centre to about
            // 0.707 at the corners, which fits the layout fft2d leaves. The gain is real and
            // applies to fr and fi alike, so only amplitudes change, not phases. With ct = 0.25
            // and od = 8, the gain is 0.5 at v = 0.25 and about 1/65537 at v = 0.5.
            int x, y;
            int nx = 256;
            {
                int ny = 256;
                {
                    for (y = 0; y < ny; y++)
                    {
                        double vy = (double)(ny / 2 - y) * 1 / (double)ny;
                        for (x = 0; x < nx; x++)
                        {
                            double vx = (double)(x - nx / 2) * 1 / (double)nx;
                            double v = System.Math.Sqrt(vx * vx + vy * vy);
                            fr[y * nx + x] *= (float)(1 / (1 + (System.Math.Pow(v / ct, 2 * od))));
                            fi[y * nx + x] *= (float)(1 / (1 + (System.Math.Pow(v / ct, 2 * od))));
                        }
                    }
                }
            }
        }
    }
}
