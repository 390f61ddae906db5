/*
 * Demonstrates filtered back projection on the image held by the main form. It builds a sinogram
 * by forward projection, zero-pads each projection row, runs a 1-D FFT, weights the rows with a
 * ramp or Shepp-Logan filter, transforms them back, and back-projects them angle by angle on a
 * timer. The shared fields fr (image), prj (px bins by pa angles) and prz/piz (padded real and
 * imaginary rows, pz wide) carry data between buttons, and each button works on whatever the
 * previous step left there. Padding happens lazily whenever prz is null; loading an image,
 * re-projecting, or changing the sinogram size clears it. Every result is shown by replacing
 * form1.imf and its size fields and then calling form1.menuItemEReset_Click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace _06image
{
	public class Form309reconfbp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window shared with this form: its imf, nx, ny and fileLen are read as input and
		/// overwritten with every result shown.
		/// </summary>
		public Form1 form1;

		/// <summary>
		/// 1 spreads the pa angles over π and 2 over 2π. Both forward_projection and timer_bp_Tick
		/// scale their angles by it, so both steps must run with the same setting.
		/// </summary>
		int pi2pi = 1;

		private System.Windows.Forms.Button buttonProjection;
		private System.Windows.Forms.Button buttonRampFiltering;
		private System.Windows.Forms.Button buttonBackProjection;
		private System.Windows.Forms.Button button1DFFT;
		private System.Windows.Forms.Button button1DIFT;
		private System.Windows.Forms.Button buttonSheppFiltering;
		private System.Windows.Forms.GroupBox groupBoxProjection;
		private System.Windows.Forms.GroupBox groupBoxFiltering;
		private System.Windows.Forms.NumericUpDown numericUpDownZeroPadding;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonImaginary;
		private System.Windows.Forms.Button buttonReal;
		private System.Windows.Forms.RadioButton radioButton1Pi;
		private System.Windows.Forms.RadioButton radioButton2Pi;
		private System.Windows.Forms.NumericUpDown numericUpDownProjection;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImage;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.ToolStripButton toolStripAddNoise;
		private Form390addnoise form390;
		private System.Windows.Forms.Timer timer_bp;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// nx, ny: working image size; px: bins per projection; pa: angle count; zp: padding
		/// factor; pz: padded row length px*zp; rx, ry: size of org; tk: next angle to
		/// back-project; dx, dy and th: shift and rotation read by rotate_move.
		/// </summary>
		private int dx, dy, nx, ny, px, pa, pz, rx, ry, zp, tk;
		private double th;
		/// <summary>
		/// fr is the image to project and later the back-projection sum; prj holds pa rows of px
		/// bins; prz and piz hold pa rows of pz samples; org keeps the loaded image for reset.
		/// </summary>
		private double[] fr, fi, prj, prz, piz, org;

		public Form309reconfbp()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void Form309reconfbp_Shown(object sender, EventArgs e)
		{
			form1.Text = "デモ - [FBP法]";

			// With no image loaded, the Shepp phantom is generated instead. Otherwise the current
			// image becomes the working image and the reset copy, and its height becomes the first
			// projection count.
			if (form1.imf == null) {
				toolStripSheppImage_Click(sender, e);
			} else {
				rx = px = nx = form1.nx;
				ry = pa = ny = form1.ny;
				fr = new double[nx * ny];
				fi = new double[nx * ny];
				prj = new double[nx * ny];
				org = new double[nx * ny];

				for (int i = 0; i < nx * ny; i++) {
					org[i] = prj[i] = fr[i] = form1.imf[i];
				}
			}
			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			// Setting Value fires numericUpDownProjection_ValueChanged, but prj already has px*pa
			// elements, so the copy in it survives. For example, a 256×256 image gives 256 angles
			// with a maximum of 1024.
			numericUpDownProjection.Value = pa;

			// Called only to round the padding control to a power of two; no padding is done here.
			numericUpDownZeroPadding_ValueChanged(sender, e);
		}
		
		private void toolStrip1_MouseEnter(object sender, EventArgs e)
		{
			toolStrip1.Focus();
		}

		private void toolStripGetImage_Click(object sender, EventArgs e)
		{
			rx = px = nx = form1.nx;
			ry = pa = ny = form1.ny;
			fr = new double[nx * ny];
			fi = new double[nx * ny];
			prj = new double[px * pa];
			org = new double[rx * ry];

			for (int i = 0; i < nx * ny; i++) {
				org[i] = prj[i] = fr[i] = form1.imf[i];
			}
			prz = null;
			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;

			numericUpDownZeroPadding_ValueChanged(sender, e);
		}

		private void toolStripResetImage_Click(object sender, EventArgs e)
		{
			// Restores the size and pixels saved in org by the last image load, dropping noise and
			// any intermediate result shown in form1.
			px = nx = form1.nx = rx;
			pa = ny = form1.ny = ry;
			fr = new double[nx * ny];
			fi = new double[nx * ny];
			prj = new double[px * pa];
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;

			for (int i = 0; i < nx * ny; i++) {
				prj[i] = fr[i] = form1.imf[i] = org[i];
			}

			prz = null;

			form1.menuItemEReset_Click(sender, e);

			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;

			numericUpDownZeroPadding_ValueChanged(sender, e);
		}

		private void toolStripSheppImage_Click(object sender, EventArgs e)
		{
			form1.n0 = 0;
			// A fixed 256×256 phantom; rx, ry and org are set too, so a later reset returns to it.
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
			fr = new double[nx * ny];
			fi = new double[nx * ny];
			prj = new double[px * pa];
			org = new double[rx * ry];
			ClassMakePhantom phan = new ClassMakePhantom();
			phan.make_shepp(fr, nx, ny);

			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++) {
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}

			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;

			form1.filename = "Shepp画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = ("[ 256x256 float ]");

			form1.menuItemEReset_Click(sender, e);

			prz = null;
			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;

			numericUpDownZeroPadding_ValueChanged(sender, e);
		}

		private void toolStripLenaImage_Click(object sender, EventArgs e)
		{
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
			fr = new double[nx * ny];
			fi = new double[nx * ny];
			prj = new double[px * pa];
			org = new double[rx * ry];

			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;

			// Only the red channel is used as the gray value. The loop reads 512×512 pixels, so a
			// smaller resource would make GetPixel throw.
			Bitmap lena = _06image.Properties.Resources.lena_std;
			Bitmap bitmap = new Bitmap(lena);
			for (int ky = 0; ky < ny; ky++) {
				for (int kx = 0; kx < nx; kx++) {
					fr[ky * nx + kx] = (double)(bitmap.GetPixel(kx, ky)).R;
				}
			}
			bitmap.Dispose();
			lena.Dispose();

			for (int i = 0; i < nx * ny; i++) {
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}

			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;

			form1.filename = "レナ画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = ("[ 512x512 float ]");

			form1.menuItemEReset_Click(sender, e);

			prz = null;
			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;

			numericUpDownZeroPadding_ValueChanged(sender, e);
		}

		private void toolStripAddNoise_Click(object sender, EventArgs e)
		{
			// form1 is handed to the modal dialog, and form1.imf is read back after it closes. org
			// is not updated, so a reset brings back the image from before the noise.
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();

			px = nx = form1.nx;
			pa = ny = form1.ny;
			fr = new double[nx * ny];
			fi = new double[nx * ny];
			prj = new double[px * pa];

			for (int i = 0; i < nx * ny; i++) {
				prj[i] = fr[i] = form1.imf[i];
			}

			prz = null;
			if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;

			form1.menuItemEReset_Click(sender, e);

			numericUpDownZeroPadding_ValueChanged(sender, e);
		}

		private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)
		{
			// Only radioButton1Pi has this handler; the two buttons share a group box, so it fires
			// whichever one is chosen.
			if (radioButton1Pi.Checked) pi2pi = 1;
			else pi2pi = 2;
		}

		private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
		{
			// prj is reallocated and prz dropped only when px*pa changes, so padded rows never
			// outlive a change in the row count.
			pa = (int)numericUpDownProjection.Value;
			if (prj.Length != px * pa) {
				prj = new double[px * pa];
				prz = null;
			}
		}

		private void buttonProjection_Click(object sender, EventArgs e)
		{
			// Projects the image currently shown in form1, not org, so a displayed result can
			// itself be projected. The sinogram width equals the image width.
			nx = form1.nx;
			ny = form1.ny;
			px = form1.nx;
			pa = (int)numericUpDownProjection.Value;

			fr = new double[nx * ny];
			for (int i = 0; i < nx * ny; i++) {
				fr[i] = form1.imf[i];
			}

			prz = null;
			forward_projection(sender, e);

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf = new double[px * pa];
			form1.fileLen = px * pa * 4;

			for (int i = 0; i < px * pa; i++) {
				form1.imf[i] = prj[i];
			}

			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonReal_Click(object sender, EventArgs e)
		{
			// Pads lazily so the padded projection can be viewed before any FFT. The loop cuts the
			// centre px samples out of each pz row; with px = 256 and pz = 1024 that is indices
			// 384 to 639.
			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			form1.nx = px;
			form1.ny = pa;
			form1.imf = new double[px * pa];
			form1.fileLen = px * pa * 4;

			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = prz[ky * pz + kx - px / 2 + pz / 2];
				}
			}

			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonImaginary_Click(object sender, EventArgs e)
		{
			// Same centre cut as buttonReal_Click, taken from piz, which stays all zero until a
			// forward FFT has run.
			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			form1.nx = px;
			form1.ny = pa;
			form1.imf = new double[px * pa];
			form1.fileLen = px * pa * 4;

			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = piz[ky * pz + kx - px / 2 + pz / 2];
				}
			}

			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownZeroPadding_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the value a power of two and the step equal to it, so the arrows double and
			// halve. Going down from 8, 8−8 clamps to the minimum 1; the step halves to 4 and the
			// value is set to 4, which re-enters and sets the step to 4. A typed 5 becomes 4.
			if (numericUpDownZeroPadding.Value == 1) {
				if (numericUpDownZeroPadding.Increment > 1) numericUpDownZeroPadding.Increment /= 2;
				numericUpDownZeroPadding.Value = numericUpDownZeroPadding.Increment;
			} else {
				numericUpDownZeroPadding.Value = (int)(Math.Pow(2, Math.Floor(Math.Log((double)numericUpDownZeroPadding.Value, 2))));
				numericUpDownZeroPadding.Increment = numericUpDownZeroPadding.Value;
			}


		}

		private void button1DFFT_Click(object sender, EventArgs e)
		{
			// Always re-pads from prj and discards any earlier transform or filter, so pressing it
			// twice does not transform twice.
			zp = (int)numericUpDownZeroPadding.Value;
			pz = px * zp;
			zero_padding();

			ClassFFT fft = new ClassFFT();
			// Forward transform (direction 1) of pa rows of pz samples, done in place on prz and
			// piz.
			fft.fft1d(1, prz, piz, pz, pa);

			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = prz[ky * pz + kx - nx / 2 + pz / 2];
				}
			}
			nx = ny = px;

			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonRampFiltering_Click(object sender, EventArgs e)
		{
			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			// Real and imaginary parts get the same real weight. The filter scales whatever prz
			// holds, so without a prior FFT it weights projection samples, and pressing it twice
			// applies it twice.
			RampFilter(prz, pz, pa);
			RampFilter(piz, pz, pa);

			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = prz[ky * pz + kx - nx / 2 + pz / 2];
				}
			}

			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonSheppFiltering_Click(object sender, EventArgs e)
		{
			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			SheppLoganFilter(prz, pz, pa);
			SheppLoganFilter(piz, pz, pa);

			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = prz[ky * pz + kx - nx / 2 + pz / 2];
				}
			}

			form1.menuItemEReset_Click(sender, e);
		}

		private void button1DIFT_Click(object sender, EventArgs e)
		{
			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			ClassFFT fft = new ClassFFT();
			// Inverse transform (direction -1) in place; afterwards prz holds the rows that
			// timer_bp_Tick back-projects.
			fft.fft1d(-1, prz, piz, pz, pa);

			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					form1.imf[ky * px + kx] = prz[ky * pz + kx - nx / 2 + pz / 2];
				}
			}
			nx = ny = px;

			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonBackProjection_Click(object sender, EventArgs e)
		{
			// BackProjection only clears the buffers and starts the timer, so this refresh shows a
			// blank image and the sum builds up on later ticks.
			BackProjection(sender, e);
			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownMoveX_ValueChanged(object sender, EventArgs e)
		{
			rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownMoveY_ValueChanged(object sender, EventArgs e)
		{
			rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}
		
		private void numericUpDownRotate_ValueChanged(object sender, EventArgs e)
		{
			rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}
		
		/// <summary>
		/// Resamples fr into form1.imf by bilinear interpolation at positions rotated by th, read
		/// as degrees, and shifted by dx and dy. pi2pi chooses how positions outside the image
		/// wrap.
		/// </summary>
		private void rotate_move()
		{
			double sth = Math.Sin(th * Math.PI / 180.0);
			double cth = Math.Cos(th * Math.PI / 180.0);
			double dpx, dpy;
			int kx1, kx2, ky1, ky2;
			double dkx1, dkx2, dky1, dky2;

			for (int i = 0; i < nx * ny; i++) {
				form1.imf[i] = 0;
			}

			if (pi2pi == 2) {
				for (int ky = 0; ky < ny; ky++) {
					for (int kx = 0; kx < nx; kx++) {
						dpx = (double)(kx - nx / 2) * cth - (double)(ny / 2 - ky) * sth + (double)(nx / 2) - dx;
						kx1 = (int)Math.Floor(dpx);
						kx2 = kx1 + 1;
						// dkx2 is the fractional part: dpx = 10.25 gives kx1 = 10 and kx2 = 11,
						// with weights 0.75 and 0.25.
						dkx2 = dpx - kx1;
						dkx1 = 1 - dkx2;
						kx1 = (kx1 + nx) % nx;
						kx2 = (kx2 + nx) % nx;

						dpy = (double)(ny / 2) - (double)(kx - nx / 2) * sth - (ny / 2 - ky) * cth - dy;
						ky1 = (int)Math.Floor(dpy);
						ky2 = ky1 + 1;
						dky2 = dpy - ky1;
						dky1 = 1 - dky2;
						ky1 = (ky1 + ny) % ny;
						ky2 = (ky2 + ny) % ny;

						form1.imf[ky * nx + kx] = dky1 * dkx1 * fr[ky1 * nx + kx1] + dky1 * dkx2 * fr[ky1 * nx + kx2] + dky2 * dkx1 * fr[ky2 * nx + kx1] + dky2 * dkx2 * fr[ky2 * nx + kx2];
					}
				}
			} else {
				int kya, kyb, kxa, kxb;
				for (int ky = 0; ky < ny; ky++) {
					for (int kx = 0; kx < nx; kx++) {
						dpx = (double)(kx - nx / 2) * cth - (double)(ny / 2 - ky) * sth + (double)(nx / 2) - dx;
						kx1 = (int)Math.Floor(dpx);
						kx2 = kx1 + 1;
						dkx2 = dpx - kx1;
						dkx1 = 1 - dkx2;
						kx1 = (kx1 + nx) % nx;
						kx2 = (kx2 + nx) % nx;

						dpy = (double)(ny / 2) - (double)(kx - nx / 2) * sth - (ny / 2 - ky) * cth - dy;
						ky1 = (int)Math.Floor(dpy);
						ky2 = ky1 + 1;
						dky2 = dpy - ky1;
						dky1 = 1 - dky2;

						// In π mode a row that wraps past the top or bottom is read with mirrored
						// columns, k mapping to nx−k modulo nx (10 to 246 for nx = 256). kxa and
						// kyb are the columns used with row ky1; kxb and kya are those used with
						// row ky2.
						kxa = kx1;
						kxb = kx1;
						kya = kx2;
						kyb = kx2;

						if (ky1 < 0 || ky1 >= ny) {
							ky1 = (ky1 + ny) % ny;
							kxa = (nx - kx1 + nx) % nx;
							kyb = (nx - kx2 + nx) % nx;
						}

						if (ky2 < 0 || ky2 >= ny) {
							ky2 = (ky2 + ny) % ny;
							kxb = (nx - kx1 + nx) % nx;
							kya = (nx - kx2 + nx) % nx;
						}
						form1.imf[ky * nx + kx] = dky1 * dkx1 * fr[ky1 * nx + kxa] + dky1 * dkx2 * fr[ky1 * nx + kyb] + dky2 * dkx1 * fr[ky2 * nx + kxb] + dky2 * dkx2 * fr[ky2 * nx + kya];
					}
				}
			}
		}

		/// <summary>
		/// For each angle, every pixel is split over its nearest bin and the two neighbours, with
		/// weights that are linear or quadratic in the distance to bin edges. f1 and f2 are the
		/// larger and smaller of |cos| and |sin|.
		/// </summary>
		private void forward_projection(object sender, EventArgs e)
		{
			int pp;
			double t, y, th, f1, f2, sth, cth;
			double[] dw = new double[3];

			prj = new double[px * pa];

			for (int i = 0; i < px * pa; i++) {
				prj[i] = 0;
			}
			for (int i = 0; i < pa; i++) {
				// The local th hides the field th.
				th = pi2pi * Math.PI * i / pa;
				sth = Math.Sin(th);
				cth = Math.Cos(th);
				if (Math.Abs(sth) > Math.Abs(cth)) {
					f1 = Math.Abs(sth);
					f2 = Math.Abs(cth);
				} else {
					f1 = Math.Abs(cth);
					f2 = Math.Abs(sth);
				}

				for (int ky = 0; ky < ny; ky++) {
					y = ny / 2 - ky;
					for (int kx = 0; kx < nx; kx++) {
						dw[0] = dw[1] = dw[2] = 0;
						t = (double)(kx - nx / 2) * cth + y * sth;
						// At θ = 0, t is an integer, pp equals t, both edge weights stay 0, and
						// the whole pixel goes to the middle bin.
						pp = (int)(Math.Floor(t + 0.5));

						// Pixels whose nearest bin is the first or last are skipped, so the ±1
						// writes stay inside the row.
						if (pp + px / 2 >= 1 && pp + px / 2 <= px - 2) {
							double hf = pp - 0.5;
							double ff;
							// When f2 is 0 both thresholds coincide, so the quadratic branch,
							// which divides by f2, is never reached.
							if ((ff = hf - (t - (f1 - f2) / 2)) > 0) dw[0] = f2 / (2 * f1) + ff / f1;
							else if ((ff = hf - (t - (f1 + f2) / 2)) > 0) dw[0] = ff * ff / (2 * f1 * f2);

							hf = pp + 0.5;
							if ((ff = t + (f1 - f2) / 2 - hf) > 0) dw[2] = f2 / (2 * f1) + ff / f1;
							else if ((ff = t + (f1 + f2) / 2 - hf) > 0) dw[2] = ff * ff / (2 * f1 * f2);

							// The middle bin takes the remainder, so the three weights sum to 1
							// and each pixel's value is kept in full.
							dw[1] = 1 - dw[0] - dw[2];

							prj[i * px + pp + px / 2 - 1] += fr[ky * nx + kx] * dw[0];
							prj[i * px + pp + px / 2 - 0] += fr[ky * nx + kx] * dw[1];
							prj[i * px + pp + px / 2 + 1] += fr[ky * nx + kx] * dw[2];
						}
					}
				}

				// After each angle the rows finished so far are shown, so the displayed sinogram
				// grows one row per angle.
				form1.n0 = 0;
				form1.nx = px;
				form1.ny = i + 1;
				form1.fileLen = px * (i + 1) * 4;
				form1.imf = new double[px * (i + 1)];
				for (int it = 0; it < (i + 1) * px; it++) {
					form1.imf[it] = prj[it];
				}
				form1.menuItemEReset_Click(sender, e);
			}
		}

		/// <summary>
		/// Weights each row by its distance from index nx/2 times π/nx: zero at the centre index
		/// and π/2 at index 0. With nx = 1024, kx = 513 gets π/1024. Here nx and ny are the padded
		/// row length and the row count.
		/// </summary>
		private void RampFilter(double[] xr, int nx, int ny)
		{
			double df = Math.PI / nx;

			for (int ky = 0; ky < ny; ky++) {
				for (int kx = 0; kx < nx / 2; kx++) xr[ky * nx + kx] *= (double)(nx / 2 - kx) * df;
				for (int kx = nx / 2; kx < nx; kx++) xr[ky * nx + kx] *= (double)(kx - nx / 2) * df;
			}
		}

		/// <summary>
		/// Same distance as RampFilter passed through sin: close to the ramp near the centre,
		/// leveling to sin(π/2) = 1 at the row ends.
		/// </summary>
		private void SheppLoganFilter(double[] xr, int nx, int ny)
		{
			double df = Math.PI / nx;

			for (int ky = 0; ky < ny; ky++) {
				for (int kx = 0; kx < nx / 2; kx++) xr[ky * nx + kx] *= Math.Sin((double)(nx / 2 - kx) * df);
				for (int kx = nx / 2; kx < nx; kx++) xr[ky * nx + kx] *= Math.Sin((double)(kx - nx / 2) * df);
			}
		}

		/// <summary>
		/// pz must already be set from zp. Each prj row is centred in a zeroed pz row, starting at
		/// pz/2 − px/2.
		/// </summary>
		private void zero_padding()
		{
			prz = new double[pz * pa];
			piz = new double[pz * pa];
			for (int i = 0; i < pz * pa; i++) {
				prz[i] = piz[i] = 0;
			}
			
			for (int ky = 0; ky < pa; ky++) {
				for (int kx = 0; kx < px; kx++) {
					prz[ky * pz + pz / 2 + kx - px / 2] = prj[ky * px + kx];
				}
			}
		}

		private void BackProjection(object sender, EventArgs e)
		{
			// The reconstruction is px×px whatever size the image had; fr is cleared to serve as
			// the accumulator.
			nx = ny = px;

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx * ny * 4;
			form1.imf = new double[nx * ny];
			fr = new double[nx * ny];
			for (int i = 0; i < nx * ny; i++) {
				form1.imf[i] = 0;
				fr[i] = 0;
			}

			if (prz == null) {
				zp = (int)numericUpDownZeroPadding.Value;
				pz = px * zp;
				zero_padding();
			}

			// tk restarts at the first angle, and the 20 ms designer interval is replaced by 30
			// ms.
			tk = 0;
			timer_bp.Interval = 30;
			timer_bp.Start();
		}

		private void timer_bp_Tick(object sender, EventArgs e)
		{
			double t, ct, st, ts, ds;
			int id;
			double ss;
			int ms;

			// At least one angle per tick, and pa/128 when that is larger; pa = 512 gives 4 angles
			// per tick and 128 ticks in all.
			ms = pa / 128;
			if (ms < 1) ms = 1;

			for (int i = 0; i < ms; i++) {
				th = pi2pi * tk * Math.PI / pa;
				ct = Math.Cos(th);
				st = -Math.Sin(th);
				// t is the padded-row coordinate of pixel (0,0). Each column adds cos θ and each
				// row adds −sin θ, so the image centre lands on pz/2.
				t = -ct * nx / 2 - st * ny / 2 + pz / 2;

				for (int ky = 0; ky < ny; ky++) {
					ts = t;
					for (int kx = 0; kx < nx; kx++) {
						id = (int)ts;
						// Linear interpolation between samples id and id+1 of row tk; positions
						// whose pair would leave the row add nothing.
						if (id >= 0 && id <= pz - 2) {
							ss = ts - id;
							ds = 1 - ss;
							fr[ky * nx + kx] += ss * prz[tk * pz + id + 1] + ds * prz[tk * pz + id];
						}
						ts += ct;
					}
					t += st;
				}

				// The timer stops after the last angle, and break skips the rest of this tick's
				// batch.
				if (++tk >= pa) {
					timer_bp.Stop();
					break;
				}
			}

			// Shows the mean over the tk angles summed so far; tk is at least 1 here because every
			// tick advances it.
			for (int i = 0; i < nx * ny; i++) {
				form1.imf[i] = fr[i] / (tk);
			}

			form1.menuItemEReset_Click(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			// Runs after base disposal and unchecks the main form's menu entry for this demo.
			form1.menuItemDFBP.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// The Timer interval set here is overridden by BackProjection.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.buttonProjection = new System.Windows.Forms.Button();
			this.buttonRampFiltering = new System.Windows.Forms.Button();
			this.buttonBackProjection = new System.Windows.Forms.Button();
			this.button1DIFT = new System.Windows.Forms.Button();
			this.buttonSheppFiltering = new System.Windows.Forms.Button();
			this.groupBoxProjection = new System.Windows.Forms.GroupBox();
			this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.radioButton2Pi = new System.Windows.Forms.RadioButton();
			this.radioButton1Pi = new System.Windows.Forms.RadioButton();
			this.groupBoxFiltering = new System.Windows.Forms.GroupBox();
			this.buttonImaginary = new System.Windows.Forms.Button();
			this.buttonReal = new System.Windows.Forms.Button();
			this.numericUpDownZeroPadding = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.button1DFFT = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			this.timer_bp = new System.Windows.Forms.Timer(this.components);
			this.groupBoxProjection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
			this.groupBoxFiltering.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonProjection
			// 
			this.buttonProjection.Location = new System.Drawing.Point(5, 56);
			this.buttonProjection.Name = "buttonProjection";
			this.buttonProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonProjection.TabIndex = 2;
			this.buttonProjection.Text = "作成";
			this.buttonProjection.UseVisualStyleBackColor = true;
			this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
			// 
			// buttonRampFiltering
			// 
			this.buttonRampFiltering.Location = new System.Drawing.Point(5, 117);
			this.buttonRampFiltering.Name = "buttonRampFiltering";
			this.buttonRampFiltering.Size = new System.Drawing.Size(62, 24);
			this.buttonRampFiltering.TabIndex = 3;
			this.buttonRampFiltering.Text = "Ramp";
			this.buttonRampFiltering.UseVisualStyleBackColor = true;
			this.buttonRampFiltering.Click += new System.EventHandler(this.buttonRampFiltering_Click);
			// 
			// buttonBackProjection
			// 
			this.buttonBackProjection.Location = new System.Drawing.Point(10, 350);
			this.buttonBackProjection.Name = "buttonBackProjection";
			this.buttonBackProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonBackProjection.TabIndex = 4;
			this.buttonBackProjection.Text = "逆投影";
			this.buttonBackProjection.UseVisualStyleBackColor = true;
			this.buttonBackProjection.Click += new System.EventHandler(this.buttonBackProjection_Click);
			// 
			// button1DIFT
			// 
			this.button1DIFT.Location = new System.Drawing.Point(5, 150);
			this.button1DIFT.Name = "button1DIFT";
			this.button1DIFT.Size = new System.Drawing.Size(130, 24);
			this.button1DIFT.TabIndex = 19;
			this.button1DIFT.Text = "1次元フーリエ逆変換";
			this.button1DIFT.UseVisualStyleBackColor = true;
			this.button1DIFT.Click += new System.EventHandler(this.button1DIFT_Click);
			// 
			// buttonSheppFiltering
			// 
			this.buttonSheppFiltering.Location = new System.Drawing.Point(73, 117);
			this.buttonSheppFiltering.Name = "buttonSheppFiltering";
			this.buttonSheppFiltering.Size = new System.Drawing.Size(62, 24);
			this.buttonSheppFiltering.TabIndex = 20;
			this.buttonSheppFiltering.Text = "Shepp";
			this.buttonSheppFiltering.UseVisualStyleBackColor = true;
			this.buttonSheppFiltering.Click += new System.EventHandler(this.buttonSheppFiltering_Click);
			// 
			// groupBoxProjection
			// 
			this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
			this.groupBoxProjection.Controls.Add(this.label5);
			this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
			this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
			this.groupBoxProjection.Controls.Add(this.buttonProjection);
			this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
			this.groupBoxProjection.Name = "groupBoxProjection";
			this.groupBoxProjection.Size = new System.Drawing.Size(140, 85);
			this.groupBoxProjection.TabIndex = 21;
			this.groupBoxProjection.TabStop = false;
			this.groupBoxProjection.Text = "投影";
			// 
			// numericUpDownProjection
			// 
			this.numericUpDownProjection.Location = new System.Drawing.Point(58, 35);
			this.numericUpDownProjection.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
			this.numericUpDownProjection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownProjection.Name = "numericUpDownProjection";
			this.numericUpDownProjection.Size = new System.Drawing.Size(72, 19);
			this.numericUpDownProjection.TabIndex = 30;
			this.numericUpDownProjection.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownProjection.ValueChanged += new System.EventHandler(this.numericUpDownProjection_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 12);
			this.label5.TabIndex = 30;
			this.label5.Text = "投影数 :";
			// 
			// radioButton2Pi
			// 
			this.radioButton2Pi.AutoSize = true;
			this.radioButton2Pi.Location = new System.Drawing.Point(80, 15);
			this.radioButton2Pi.Name = "radioButton2Pi";
			this.radioButton2Pi.Size = new System.Drawing.Size(53, 16);
			this.radioButton2Pi.TabIndex = 5;
			this.radioButton2Pi.Text = "360度";
			this.radioButton2Pi.UseVisualStyleBackColor = true;
			// 
			// radioButton1Pi
			// 
			this.radioButton1Pi.AutoSize = true;
			this.radioButton1Pi.Checked = true;
			this.radioButton1Pi.Location = new System.Drawing.Point(15, 15);
			this.radioButton1Pi.Name = "radioButton1Pi";
			this.radioButton1Pi.Size = new System.Drawing.Size(53, 16);
			this.radioButton1Pi.TabIndex = 4;
			this.radioButton1Pi.TabStop = true;
			this.radioButton1Pi.Text = "180度";
			this.radioButton1Pi.UseVisualStyleBackColor = true;
			this.radioButton1Pi.CheckedChanged += new System.EventHandler(this.radioButton1Pi_CheckedChanged);
			// 
			// groupBoxFiltering
			// 
			this.groupBoxFiltering.Controls.Add(this.buttonImaginary);
			this.groupBoxFiltering.Controls.Add(this.buttonReal);
			this.groupBoxFiltering.Controls.Add(this.numericUpDownZeroPadding);
			this.groupBoxFiltering.Controls.Add(this.label4);
			this.groupBoxFiltering.Controls.Add(this.buttonSheppFiltering);
			this.groupBoxFiltering.Controls.Add(this.button1DFFT);
			this.groupBoxFiltering.Controls.Add(this.button1DIFT);
			this.groupBoxFiltering.Controls.Add(this.buttonRampFiltering);
			this.groupBoxFiltering.Location = new System.Drawing.Point(5, 150);
			this.groupBoxFiltering.Name = "groupBoxFiltering";
			this.groupBoxFiltering.Size = new System.Drawing.Size(140, 185);
			this.groupBoxFiltering.TabIndex = 22;
			this.groupBoxFiltering.TabStop = false;
			this.groupBoxFiltering.Text = "フィルタ補正";
			// 
			// buttonImaginary
			// 
			this.buttonImaginary.Location = new System.Drawing.Point(73, 18);
			this.buttonImaginary.Name = "buttonImaginary";
			this.buttonImaginary.Size = new System.Drawing.Size(62, 24);
			this.buttonImaginary.TabIndex = 24;
			this.buttonImaginary.Text = "虚部表示";
			this.buttonImaginary.UseVisualStyleBackColor = true;
			this.buttonImaginary.Click += new System.EventHandler(this.buttonImaginary_Click);
			// 
			// buttonReal
			// 
			this.buttonReal.Location = new System.Drawing.Point(5, 18);
			this.buttonReal.Name = "buttonReal";
			this.buttonReal.Size = new System.Drawing.Size(62, 24);
			this.buttonReal.TabIndex = 23;
			this.buttonReal.Text = "実部表示";
			this.buttonReal.UseVisualStyleBackColor = true;
			this.buttonReal.Click += new System.EventHandler(this.buttonReal_Click);
			// 
			// numericUpDownZeroPadding
			// 
			this.numericUpDownZeroPadding.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Location = new System.Drawing.Point(86, 55);
			this.numericUpDownZeroPadding.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Name = "numericUpDownZeroPadding";
			this.numericUpDownZeroPadding.Size = new System.Drawing.Size(44, 19);
			this.numericUpDownZeroPadding.TabIndex = 22;
			this.numericUpDownZeroPadding.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.ValueChanged += new System.EventHandler(this.numericUpDownZeroPadding_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 12);
			this.label4.TabIndex = 21;
			this.label4.Text = "ゼロパディング :";
			// 
			// button1DFFT
			// 
			this.button1DFFT.Location = new System.Drawing.Point(5, 85);
			this.button1DFFT.Name = "button1DFFT";
			this.button1DFFT.Size = new System.Drawing.Size(130, 24);
			this.button1DFFT.TabIndex = 19;
			this.button1DFFT.Text = "1次元フーリエ変換";
			this.button1DFFT.UseVisualStyleBackColor = true;
			this.button1DFFT.Click += new System.EventHandler(this.button1DFFT_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 130);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 12);
			this.label1.TabIndex = 28;
			this.label1.Text = "◆ フィルタ補正逆投影法";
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
			this.toolStrip1.Size = new System.Drawing.Size(150, 25);
			this.toolStrip1.TabIndex = 30;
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
			// timer_bp
			// 
			this.timer_bp.Interval = 20;
			this.timer_bp.Tick += new System.EventHandler(this.timer_bp_Tick);
			// 
			// Form309reconfbp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxFiltering);
			this.Controls.Add(this.groupBoxProjection);
			this.Controls.Add(this.buttonBackProjection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form309reconfbp";
			this.Text = "FBPデモ";
			this.Shown += new System.EventHandler(this.Form309reconfbp_Shown);
			this.groupBoxProjection.ResumeLayout(false);
			this.groupBoxProjection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
			this.groupBoxFiltering.ResumeLayout(false);
			this.groupBoxFiltering.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
