/*
 * Reconstructs an image from its projections by the Fourier method, one button per step:
 * forward-project fr into a sinogram in prj, run a 1D FFT over the projection rows with optional
 * zero padding, regrid the polar spectrum onto a Cartesian grid with one of four interpolators,
 * then run a 2D inverse FFT. The arrays fr/fi, prj and org are shared between handlers, and each
 * step reads what the previous one left in them, so the steps only make sense in that order. After
 * each step the result is copied into form1 (imf, nx, ny, fileLen) for display. Input comes from
 * form1, from the phantom built by ClassMakePhantom or from a bitmap resource, and org keeps a
 * copy for reset.
 */
using System;
using System.Windows.Forms;

namespace _06image
{
	public partial class Form308reconft : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is shown, since the Shown handler reads it; the processing
		/// steps overwrite its image fields.
		/// </summary>
		public Form1 form1;
		Form390addnoise form390 = null;

		/// <summary>
		/// nx, ny: current grid size; px: samples per projection; pa: projection count; rx, ry:
		/// size of org; zp: padding factor of the last 1D FFT; pi2pi: 1 or 2, the multiple of π the
		/// angles span.
		/// </summary>
		int nx, ny, px, pa, rx, ry, zp = 1, pi2pi = 1;
		/// <summary>
		/// fr/fi hold real and imaginary data of the current stage, prj the sinogram and also the
		/// output buffer of othogonal, org the unmodified input image.
		/// </summary>
		double[] fr = null, fi = null, prj = null, org = null;
		/// <summary>
		/// Toggles 0/1 between the two othogonal calls of one press, so the Sinc bar fills its
		/// first half on the real part and its second half on the imaginary part.
		/// </summary>
		int psinc;

		public Form308reconft()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void Form308reconft_Shown(object sender, System.EventArgs e)
		{
			form1.Text = "デモ - [フーリエ変換法]";

			if (form1.imf==null) toolStripSheppImage_Click(sender, e);
			else
			{
				// Projections start square: px equals the image width and pa the height, so prj
				// begins as a plain copy of the image.
				rx = px = nx = form1.nx;
				ry = pa = ny = form1.ny;

				fr = new double[nx*ny];
				fi = new double[nx*ny];
				prj = new double[nx*ny];
				org = new double[nx*ny];
				for (int i=0;i<nx*ny;i++) org[i] = prj[i] = fr[i] = form1.imf[i];
			}

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			// This raises ValueChanged only if Value actually changes, which then resizes prj to
			// px*pa.
			numericUpDownProjection.Value = pa;
		}

		private void toolStrip1_MouseEnter(object sender, EventArgs e)
		{
			toolStrip1.Focus();
		}

		private void toolStripGetImage_Click(object sender, System.EventArgs e)
		{
			// fr no longer holds a padded spectrum, so the padding factor goes back to 1.
			zp = 1;

			rx = px = nx = form1.nx;
			ry = pa = ny = form1.ny;

			fr = null;
			fr = new double[nx*ny];
			fi = null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];
			for (int i=0;i<nx*ny;i++) org[i] = prj[i] = fr[i] = form1.imf[i];

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value = pa;
		}

		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			zp = 1;

			// Restores the size saved in rx, ry; org is not reloaded, so reset returns to the
			// image captured by the last get, phantom or bitmap load.
			px = nx = form1.nx = rx;
			pa = ny = form1.ny = ry;

			fr = null;
			fr = new double[nx*ny];
			fi = null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			form1.imf = null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;
			form1.my0 = 0;
			for (int i=0;i<nx*ny;i++) prj[i] = fr[i] = form1.imf[i] = org[i];

			form1.menuItemEReset_Click(sender, e);

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value = pa;
		}

		private void toolStripSheppImage_Click(object sender, System.EventArgs e)
		{
			zp = 1;

			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;

			fr = null;
			fr = new double[nx*ny];
			fi = null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];

			ClassMakePhantom cm = new ClassMakePhantom();
			cm.make_shepp(fr, nx, ny);

			form1.imf = null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;
			for (int i=0;i<nx*ny;i++) form1.imf[i] = org[i] = prj[i] = fr[i];

			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;					
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;					
			form1.filename = "Shepp画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = "[ 256x256 float ]";

			form1.menuItemEReset_Click(sender, e);

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value = pa;
		}

		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			zp = 1;

			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;

			fr = null;
			fr = new double[nx*ny];
			fi = null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];

			form1.imf = null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;
			System.Drawing.Bitmap lena = Properties.Resources.lena_std;
			System.Drawing.Bitmap bit = new System.Drawing.Bitmap(lena);
			// Only the red channel of each pixel is used as the grey value.
			for (int j=0;j<ny;j++) for (int i=0;i<nx;i++) fr[j*nx+i] = bit.GetPixel(i,j).R;
			bit.Dispose();
			lena.Dispose();
			for (int i=0;i<nx*ny;i++) form1.imf[i] =  org[i] = prj[i] = fr[i];

			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;
			form1.filename = "レナ画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = "[ 512x512 float ]";

			form1.menuItemEReset_Click(sender, e);

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value = pa;
		}

		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			// The dialog is handed form1 and ShowDialog blocks until it closes; only then are fr
			// and prj reloaded from form1.imf.
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();

			px = nx = form1.nx;
			pa = ny = form1.ny;

			fr = null;
			fr = new double[nx*ny];
			fi = null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			// org, rx and ry stay as they were, so a later reset drops the noise.
			for (int i=0;i<nx*ny;i++) prj[i] = fr[i] = form1.imf[i];

			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value = pa;

			form1.menuItemEReset_Click(sender, e);
		}

		private void radioButton1Pi_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only this button of the pair has a handler; both sit in one group box, so choosing
			// 360° unchecks this one and also lands here.
			if (radioButton1Pi.Checked) pi2pi = 1; else pi2pi = 2;
		}

		private void numericUpDownProjection_ValueChanged(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;
			// Changing the count discards the sinogram: prj is reallocated zeroed whenever its
			// length no longer matches px*pa.
			if (prj.Length!=px*pa) prj = new double[px*pa];
		}

		private void buttonProjection_Click(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;

			forward_projection(sender, e);

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px*pa*4;
			form1.imf = null;
			form1.imf = new double[px*pa];
			// The sinogram is shown as an image px wide with one row per angle.
			for (int i=0;i<px*pa;i++) form1.imf[i] = prj[i];
			form1.menuItemEReset_Click(sender, e);
		}

		/// <summary>
		/// Keeps the factor a power of two in 1..16 with Increment equal to Value, so the arrows
		/// double or halve it. Example: at 8 with Increment 8, Down gives 0, clamped to 1;
		/// Increment becomes 4 and Value 4, whose own ValueChanged keeps 4.
		/// </summary>
		private void numericUpDownZeroPadding_ValueChanged(object sender, System.EventArgs e)
		{
			if (numericUpDownZeroPadding.Value==1)
			{
				if (numericUpDownZeroPadding.Increment>1) numericUpDownZeroPadding.Increment /= 2;
				numericUpDownZeroPadding.Value = numericUpDownZeroPadding.Increment;
			}
			else
			{
				// A typed 12 becomes 2^floor(log2 12) = 8; setting Value re-enters this handler
				// once, which then leaves 8 as it is.
				numericUpDownZeroPadding.Value = (int)Math.Pow(2.0, Math.Floor(Math.Log((double)numericUpDownZeroPadding.Value,2.0)));
				numericUpDownZeroPadding.Increment = numericUpDownZeroPadding.Value;
			}
		}

		private void button1DFFT_Click(object sender, System.EventArgs e)
		{
			// Transforms whatever prj holds: the sinogram after a projection, the image right
			// after loading, or the last othogonal output.
			if (prj==null) return;

			// Stored because buttonOthgonal_Click checks fr's length against px*pa*zp.
			zp = (int)numericUpDownZeroPadding.Value;

			fr = null;
			// A fresh array is zero, which supplies the padding around the copied rows.
			fr = new double[px*pa*zp];
			zero_padding();

			fi = null;
			fi = new double[px*pa*zp];
			for (int i=0;i<px*pa*zp;i++) fi[i] = 0;

			ClassFFT fft = new ClassFFT();
			// Row length px*zp, pa rows; fr/fi then hold the complex spectrum at padded width.
			fft.fft1d( 1, fr,fi, px*zp,pa);

			form1.imf = null;
			form1.imf = new double[px*pa];

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px*pa*4;
			// Shows px of the px*zp samples per row around the centre: with px = nx = 256 and zp =
			// 4, indices 384..639 of each 1024-sample row.
			for (int j=0;j<pa;j++)
				for (int i=0;i<px;i++) form1.imf[j*px+i] = fr[j*px*zp+i-nx/2+px*zp/2];

			// The Cartesian grid built next is px by px.
			nx = ny = px;
			form1.menuItemEReset_Click(sender, e);
		}

		private void radioButtonSinc_CheckedChanged(object sender, System.EventArgs e)
		{
			progressBarSinc.Enabled = radioButtonSinc.Checked;
			progressBarSinc.Value = 0;
		}

		private void buttonOthgonal_Click(object sender, System.EventArgs e)
		{
			// Needs fi and an fr laid out as button1DFFT_Click leaves it, px*pa*zp long.
			if (fi==null || fr.Length!=px*pa*zp) return;

			nx = ny = px;
			// othogonal writes into prj, so each part is copied out before the next call;
			// afterwards prj no longer holds the sinogram.
			othogonal(fr, px*zp, pa);
			fr = null;
			fr = new double[nx*ny];
			for (int i=0;i<nx*ny;i++) fr[i] = prj[i];
			othogonal(fi, px*zp, pa);
			fi = null;
			fi = new double[nx*ny];
			for (int i=0;i<nx*ny;i++) fi[i] = prj[i];

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx*ny*4;
			form1.imf = null;
			form1.imf = new double[nx*ny];
			for (int i=0;i<nx*ny;i++) form1.imf[i] = fr[i];
			form1.labelFname.Text = "直交変換（実部画像）";

			form1.menuItemEReset_Click(sender, e);
		}

		private void button2DIFT_Click(object sender, System.EventArgs e)
		{
			if (fi==null) return;

			ClassFFT fft = new ClassFFT();

			// Row pass, transpose, second pass with the dimensions swapped, transpose back to nx
			// by ny: a separable 2D inverse transform; only the real part is displayed.
			fft.fft1d(-1, fr,fi, nx,ny);
				fft.transpose(fr, nx, ny);
				fft.transpose(fi, nx, ny);
			fft.fft1d(-1, fr,fi, ny,nx);
				fft.transpose(fr, ny, nx);
				fft.transpose(fi, ny, nx);

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx*ny*4;
			form1.imf = null;
			form1.imf = new double[nx*ny];
			for (int i=0;i<nx*ny;i++) form1.imf[i] = fr[i];
			form1.labelFname.Text = "2次元フーリエ逆変換（実部画像）";

			form1.menuItemEReset_Click(sender, e);
		}

		private void forward_projection(object sender, System.EventArgs e)
		{
			int pp;
			double r, sinphi, cosphi, w, nw, pr, qr, angle;
			double[] ww = new double[3];

			prj = null;
			prj = new double[px*pa];
			for (int k=0;k<px*pa;k++) prj[k] = 0;
			for (int j=0;j<pa;j++)
			{
				// pi2pi = 1 steps the pa angles over [0, π), 2 over [0, 2π); pa = 256 with 180°
				// gives steps of π/256.
				angle = pi2pi*Math.PI*j/pa;
				sinphi = Math.Sin(angle);
				cosphi = Math.Cos(angle);
				// A unit pixel projects to a trapezoid of height 1/w, base w+nw and top w−nw, area
				// 1; w ≥ √2/2 keeps the divisions by w finite.
				if (Math.Abs(sinphi)>Math.Abs(cosphi))
				{
					w = Math.Abs(sinphi);
					nw = Math.Abs(cosphi);
				}
				else
				{
					w = Math.Abs(cosphi);
					nw = Math.Abs(sinphi);
				}

				for (int m=0;m<ny;m++)
				{
					r = ny/2-m;
					for (int l=0;l<nx;l++)
					{
						ww[0] = ww[1] = ww[2] = 0;

						// Detector coordinate of the pixel centre with x = l − nx/2 and y = ny/2 −
						// m (y upward), measured from sample px/2; pp is the nearest sample.
						qr = (l-nx/2)*cosphi+r*sinphi;
						pp = (int)Math.Floor(qr+0.5);
						// The footprint reaches at most 0.5 + √2/2 < 1.5 from pp, so samples
						// pp−1..pp+1 suffice; pixels whose three samples would leave 0..px−1 are
						// dropped.
						if (pp+px/2<1 || pp+px/2>px-2) continue;

						
						// ww[0] is the area left of pp−0.5: the ramp triangle nw/(2w) plus the
						// flat part, or only a quadratic ramp piece. At angle 0 (w=1, nw=0) qr is
						// whole, the first test gives 0, the second test is identical, so division
						// by nw is never reached and ww[0]=0.
						pr = pp-0.5;
						if (pr-(qr-(w-nw)/2)>0) ww[0] = nw/(2*w)+(pr-(qr-(w-nw)/2))/w;
						else
						{
							if (pr-(qr-(w+nw)/2)>0) ww[0] = (pr-(qr-(w+nw)/2))*(pr-(qr-(w+nw)/2))/(2*w*nw);
							else ww[0] = 0;
						}
						
						pr = pp+0.5;
						if ((qr+(w-nw)/2)-pr>0) ww[2] = nw/(2*w)+((qr+(w-nw)/2)-pr)/w;
						else
						{
							if ((qr+(w+nw)/2)-pr>0) ww[2] = ((qr+(w+nw)/2)-pr)*((qr+(w+nw)/2)-pr)/(2*w*nw);
							else ww[2] = 0;
						}

						// The middle sample takes the rest, so each pixel adds its full value.
						ww[1] = 1-ww[0]-ww[2];
						prj[j*px+pp+px/2-1] += fr[m*nx+l]*ww[0];
						prj[j*px+pp+px/2  ] += fr[m*nx+l]*ww[1];
						prj[j*px+pp+px/2+1] += fr[m*nx+l]*ww[2];
					}
				}

				// form1 gets a fresh array holding the j+1 rows finished so far, so the sinogram
				// grows on screen.
				form1.n0 = 0;
				form1.nx = px;
				form1.ny = j+1;
				form1.fileLen = px*(j+1)*4;
				form1.imf = new double[px*(j+1)];
				for (int i=0;i<(j+1)*px;i++) form1.imf[i] = prj[i];
				form1.menuItemEReset_Click(sender, e);
			}
		}

		/// <summary>
		/// Regrids the polar rows in pr onto the nx-by-ny grid in prj. px and pa are parameters
		/// hiding the fields, so halving pa is local, but 360° averaging rewrites the caller's
		/// array.
		/// </summary>
		private void othogonal(double[] pr, int px, int pa)
		{
			prj = null;
			prj = new double[nx*ny];

			if (radioButtonNearest.Checked)
			{
				if (pi2pi==2)
				{
					// Row j+pa is the opposite view; mirrored (i → px−i) and averaged into row j
					// it leaves pa rows over π.
					pa /= 2;
					for (int j=0;j<pa;j++) for (int i=1;i<px-1;i++)
						pr[j*px+i] = (pr[j*px+i]+pr[(j+pa)*px+px-i])/2;
				}
					
				int ix, iy;
				double x;
				double angle;
				for (int j=0;j<ny;j++)
					for (int i=0;i<nx;i++)
					{
						// Radius scaled by px/nx and centred at px/2, angle in row steps within
						// (−pa, pa]. With nx=256, px=1024, a pixel 10 right of centre gives x =
						// 552, angle 0.
						x = Math.Sqrt((i-nx/2)*(i-nx/2) + (j-ny/2)*(j-ny/2))*px/nx + px/2;
						angle = Math.Atan2(ny/2-j, i-nx/2)*pa/Math.PI;
						// A negative angle is the same line at angle+π with the radius mirrored
						// about px/2.
						if (angle<0)
						{
							angle += pa;
							x = px - x;
						}

						ix = (int)(x + 0.5);
						if (ix<0 || ix>px-2) continue;

						iy = (int)Math.Floor(angle);
						// Angle now lies in [0, pa]; it equals pa only left of centre on the
						// horizontal axis, which wraps to row 0 with mirrored radius.
						if (iy<0) {iy += pa; ix = px - ix;}
						else if (iy>pa-1) {iy -= pa; ix = px - ix;}

						prj[j*nx+i] = pr[iy*px+ix];
					}
				return;
			}

			if (radioButtonLinear.Checked)
			{
				if (pi2pi==2)
				{
					pa /= 2;
					for (int j=0;j<pa;j++) for (int i=1;i<px-1;i++)
						pr[j*px+i] = (pr[j*px+i]+pr[(j+pa)*px+px-i])/2;
				}
					
				int   ix1, ix2, iy1, iy2, jx1, jx2;
				double x;
				double wx1, wx2, wy1, wy2;
				double angle;
				for (int j=0;j<ny;j++)
					for (int i=0;i<nx;i++)
					{
						x = Math.Sqrt((i-nx/2)*(i-nx/2) + (j-ny/2)*(j-ny/2))*px/nx + px/2;
						angle = Math.Atan2(ny/2-j, i-nx/2)*pa/Math.PI;
						if (angle<0)
						{
							angle += pa;
							x = px - x;
						}

						ix1 = (int)x;
						if (ix1<0 || ix1>px-2) continue;

						ix2 = ix1 + 1;
						jx1 = ix1;
						jx2 = ix2;
						wx2 = x-ix1;
						wx1 = 1-wx2;
						iy1 = (int)Math.Floor(angle);
						iy2 = iy1 + 1;
						wy2 = angle-iy1;
						wy1 = 1-wy2;

						// iy1 and iy2 wrap separately, so the upper row can mirror its columns
						// jx1, jx2 while the lower keeps ix1, ix2.
						if (iy1<0) {iy1 += pa; ix1 = px - ix1; ix2 = px - ix2;}
						else if (iy1>pa-1) {iy1 -= pa; ix1 = px - ix1; ix2 = px - ix2;}
						if (iy2<0) {iy2 += pa; jx1 = px - jx1; jx2 = px - jx2;}
						else if (iy2>pa-1) {iy2 -= pa; jx1 = px - jx1; jx2 = px - jx2;}

						prj[j*nx+i] = wy2*wx2*pr[iy2*px+jx2]+wy2*wx1*pr[iy2*px+jx1]
							+		  wy1*wx2*pr[iy1*px+ix2]+wy1*wx1*pr[iy1*px+ix1];
					}
				return;
			}

			if (radioButtonPoly.Checked) // ラグランジュ 3次
			{
				if (pi2pi==2)
				{
					pa /= 2;
					for (int j=0;j<pa;j++) for (int i=1;i<px-1;i++)
							pr[j*px+i] = (pr[j*px+i]+pr[(j+pa)*px+px-i])/2;
				}

				// One extra row before the pa rows and four after keep the 4×4 stencil inside pp:
				// row 0 is the last projection mirrored (angle −1), rows 1..pa the data, the rest
				// mirrored early projections.
				double[] pp = new double[(pa+5)*px];

				pp[0] = pr[(pa-1)*px];
				for (int i=1;i<px;i++) pp[i] = pr[(pa-1)*px+px-i];
				for (int j=0;j<pa;j++) for (int i=0;i<px;i++) pp[(j+1)*px+i] = pr[j*px+i];
				pp[(pa+1)*px] = pr[0];
				for (int i=1;i<px;i++) pp[(pa+1)*px+i] = pr[px-i];
				pp[(pa+2)*px] = pr[px];
				for (int i=1;i<px;i++) pp[(pa+2)*px+i] = pr[px+px-i];
				pp[(pa+3)*px] = pr[px];
				for (int i=1;i<px;i++) pp[(pa+3)*px+i] = pr[2*px+px-i];
				pp[(pa+4)*px] = pr[px];
				for (int i=1;i<px;i++) pp[(pa+4)*px+i] = pr[3*px+px-i];

				int ix0, ix1, ix2, ix3;
				double x;
				double d, w0, w1, w2, w3, v0, v1, v2, v3, angle;
				int[] iy = new int[4];
				double[] work = new double[4];

				for (int j=0;j<ny;j++)
					for (int i=0;i<nx;i++)
					{
						x = Math.Sqrt((i-nx/2)*(i-nx/2) + (j-ny/2)*(j-ny/2))*px/nx + px/2;

						angle = Math.Atan2(ny/2-j, i-nx/2)*pa/Math.PI;
						if (angle<0)
						{
							angle += pa;
							x = px - x;
						}

						ix1 = (int)x;
						// The radial neighbours ix1−1..ix1+2 must stay inside the row.
						if (ix1<1 || ix1>px-3) continue;
						ix0 = ix1 - 1;
						ix2 = ix1 + 1;
						ix3 = ix1 + 2;

						d = x-ix1;
						// Cubic Lagrange weights on nodes −1, 0, 1, 2; they sum to 1, e.g. d = 0.5
						// gives −0.0625, 0.5625, 0.5625, −0.0625.
						w0 = -d*(d-1)*(d-2)/6;
						w1 = (d+1)*(d-1)*(d-2)/2;
						w2 = -d*(d+1)*(d-2)/2;
						w3 = d*(d+1)*(d-1)/6;

						// Padded row iy[1] is angle floor(angle), so angles up to pa reach padded
						// row pa+3.
						iy[1] = (int)Math.Floor(angle) + 1;
						iy[0] = iy[1] - 1;
						iy[2] = iy[1] + 1;
						iy[3] = iy[1] + 2;
						for (int k=0;k<4;k++)
							work[k] = w0*pp[iy[k]*px+ix0]
									+ w1*pp[iy[k]*px+ix1]
									+ w2*pp[iy[k]*px+ix2]
									+ w3*pp[iy[k]*px+ix3];
					
						d = angle+1-iy[1];
						v0 = -d*(d-1)*(d-2)/6;
						v1 = (d+1)*(d-1)*(d-2)/2;
						v2 = -d*(d+1)*(d-2)/2;
						v3 = d*(d+1)*(d-1)/6;

						prj[j*nx+i] = v0*work[0]+v1*work[1]+v2*work[2]+v3*work[3];
					}
				return;
			}

			if (radioButtonSinc.Checked)
			{ // ハイブリッド型補間
				// Builds 2·pa rows over a full turn, then sums sinc over all angles per radial
				// sample and sinc over all samples; nx=256, px=1024, pa=256 means about 3.4·10^10
				// terms.
				double[] spr = new double[2*pa*px];
				double[] hospr = new double[px];
				double iy;
				double x;
				double y;
				double r;

				if (pi2pi==1)
				{
					for (int j=0;j<pa;j++)
						for (int i=0;i<px;i++)
							spr[j*px+i] = pr[j*px+i];
					for (int j=0;j<pa;j++)
					{
						spr[(j+pa)*px] = pr[j*px];
						for (int i=1;i<px;i++)
							spr[(j+pa)*px+i] = pr[j*px+px-i];
					}
				}
				else
				{
					// pa is halved after the copy, so 2*pa again counts every copied row.
					for (int i=0;i<px*pa;i++) spr[i] = pr[i];
					pa /= 2;
				}

				progressBarSinc.Maximum = 2*ny;
				for (int j=0;j<ny;j++)
				{
					progressBarSinc.Value = psinc*ny+j;
					y = ny/2-j;
					for (int i=0;i<nx;i++)
					{
						x = i-nx/2;
						r = Math.Sqrt(x*x+y*y)*px/nx+px/2;
						// Matched by circular distance over the 2·pa rows, folded to at most pa,
						// so no radius mirroring is needed.
						iy = Math.Atan2(y, x)*pa/Math.PI;
						for (int k=0;k<px;k++)
						{
							hospr[k] = 0;
							for (int l=0;l<(2*pa);l++)
							{
								x = Math.Abs(l-iy);
								if (x>pa) x = 2*pa-x;
								if (x==0) hospr[k] += spr[l*px+k];
								else hospr[k] += spr[l*px+k]*Math.Sin(Math.PI*x)/(Math.PI*x);
							}
						}

						for (int k=0;k<px;k++)
						{
							x = r-k;
							if (x==0) prj[j*nx+i] += hospr[k];
							else prj[j*nx+i] += hospr[k]*Math.Sin(Math.PI*x)/(Math.PI*x);
						}
					}
				}

				// After the second call of one press psinc is 0 again and the bar returns to 0.
				if (psinc==0) psinc = 1; else psinc = 0;
				progressBarSinc.Value = psinc*ny;
			}
		}

		/// <summary>
		/// Copies each px-wide prj row into the middle of a px*zp-wide fr row, starting at px*zp/2
		/// − px/2; relies on fr being freshly zeroed and zp set by the caller.
		/// </summary>
		private void zero_padding()
		{
			for (int j=0;j<pa;j++)
				for (int i=0;i<px;i++)
					fr[j*px*zp+px*zp/2+i-px/2] = prj[j*px+i];
		}
	}
}
