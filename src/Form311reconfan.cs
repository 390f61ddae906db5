/*
 * A fan-beam CT demonstration window. It takes an image from the main window or builds a test
 * image, then simulates fan-beam projections by tracing each ray through the pixel grid. It
 * reconstructs the image in one of two ways. The first rebins the fan data to parallel beams, then
 * applies zero-padded FFT ramp filtering and back-projection. The second applies a cosine
 * correction, a spatial Ram-Lak filter and a distance-weighted fan back-projection. Steps pass
 * data through shared fields, mainly prj (the sinogram) and fr (the image or filtered rows), and
 * read them as the previous step left them. Every step writes its result into form1's imf, nx, ny
 * and fileLen and calls menuItemEReset_Click to redisplay it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image
{
	public class Form311reconfan : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window that images are read from and every result is written into. It must be
		/// assigned before the form is shown, because Shown dereferences it.
		/// </summary>
		public Form1 form1;
		/// <summary>
		/// Noise dialog, created anew for each use and disposed once it closes.
		/// </summary>
		Form390addnoise form390;

		/// <summary>
		/// nx, ny: image size. px: detector samples per projection. pa: projection count (sinogram
		/// rows). sd: source-to-center distance in pixels. rx, ry: size of org. cw: sign applied to
		/// every angle. zp: zero-padding factor for the FFT rows.
		/// </summary>
		int nx, ny, px, pa, sd, rx, ry, cw = 1, zp = 4;
		/// <summary>
		/// prj is row-major with one row of px samples per angle. org keeps the loaded image so
		/// Reset can restore it. sp, n1 and n2 are scratch buffers for the ray tracer.
		/// </summary>
		double[] fr, fi, sp, prj, org;
		/// <summary>
		/// Pixel indices on the two sides of each grid-line crossing, kept parallel to sp.
		/// </summary>
		int[] n1, n2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonProjection;
		private System.Windows.Forms.Button buttonCorrectProjection;
		private System.Windows.Forms.GroupBox groupBoxProjection;
		private System.Windows.Forms.RadioButton radioButtonCounterClockwise;
		private System.Windows.Forms.RadioButton radioButtonClockwise;
		private System.Windows.Forms.NumericUpDown numericUpDownProjection;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownSourceDistance;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonFiltering;
		private System.Windows.Forms.Button buttonWBP;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonFanPara;
		private System.Windows.Forms.Button buttonFBP;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImage;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.ToolStripButton toolStripAddNoise;

		public Form311reconfan()
		{
			InitializeComponent();
		}

		private void Form311reconfan_Shown(object sender, System.EventArgs e)
		{
			form1.Text = "デモ - [ファンビーム]";
			// With no image in the main window, fall back to the 256x256 phantom, which allocates
			// every array itself.
			if (form1.imf == null) toolStripSheppImage_Click( sender, e );
			else
			{
				// Detector and projection counts start equal to the image width and height. This
				// lets prj, sized nx*ny, also fit px*pa and be seeded with the image.
				rx = px = nx = form1.nx;
				ry = pa = ny = form1.ny;
				fr = new double[nx*ny];
				fi = new double[nx*ny];
				prj = new double[nx*ny];
				org = new double[nx*ny];
				
				for ( int i=0 ; i<nx*ny ; i++ )
				{
					org[i] = prj[i] = fr[i] = form1.imf[i];
				}
			}
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			// Setting Value raises ValueChanged only when the value changes; that handler keeps pa
			// and the length of prj in step with the control.
			numericUpDownProjection.Value  = pa;
			// sd is otherwise updated only by its ValueChanged handler, so the designer default of
			// 512 is read here once.
			sd = (int)numericUpDownSourceDistance.Value;
		}

		private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
		{
			toolStrip1.Focus();
		}

		/// <summary>
		/// Adopts whatever the main window now shows as the new original. rx, ry and org are
		/// replaced, so later resets return to this image.
		/// </summary>
		private void toolStripGetImage_Click(object sender, System.EventArgs e)
		{
			rx = px = nx = form1.nx;
			ry = pa = ny = form1.ny;
			fr =  null;
			fr = new double[nx*ny];
			fi =  null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];
				
			for ( int i=0 ; i<nx*ny ; i++ )
			{
				org[i] = prj[i] = fr[i] = form1.imf[i];
			}
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value  = pa;
		}

		/// <summary>
		/// Restores org at its own size rx by ry and pushes it back into the main window. org must
		/// already have been filled by Shown or a loading handler.
		/// </summary>
		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			px = nx = form1.nx = rx;
			pa = ny = form1.ny = ry;
			fr =  null;
			fr = new double[nx*ny];
			fi =  null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			form1.imf =  null;
			form1.imf = new double[nx*ny];
			// fileLen counts four bytes per pixel, the same rule every handler here uses when it
			// replaces imf.
			form1.fileLen = nx*ny*4;
			for ( int i=0 ; i<nx*ny ; i++ )
			{
				prj[i] = fr[i] = form1.imf[i] = org[i];
			}
			form1.menuItemEReset_Click( sender, e );
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value  = pa;
		}

		/// <summary>
		/// Builds a 256x256 phantom into fr and makes it the original, the displayed image and the
		/// seed of prj.
		/// </summary>
		private void toolStripSheppImage_Click(object sender, System.EventArgs e)
		{
			form1.n0 = 0;
			nx = ny = rx = ry = px = pa = 256;
			form1.nx = form1.ny = 256;
			fr =  null;
			fr = new double[nx*ny];
			fi =  null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];
			ClassMakePhantom cm = new ClassMakePhantom();
			cm.make_shepp( fr, nx, ny );
			form1.imf =  null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;
			for ( int i=0 ; i<nx*ny ; i++ )
			{
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}
			// The image no longer comes from a file, so the main window's update and endian
			// commands are switched off.
			form1.menuItemFUpdate.Enabled		= false;
			form1.toolStripButtonUpdate.Enabled	= false;
			form1.menuItemFUpdataAll.Enabled	= false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled		= false;
			form1.filename						= "Shepp画像";
			form1.labelFname.Text				= form1.filename;
			form1.labelSize.Text				= "[ 256x256 float ]";

			form1.menuItemEReset_Click( sender, e );
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value  = pa;
		}

		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			form1.n0 = 0;
			nx = ny = rx = ry = px = pa = 512;
			form1.nx = form1.ny = 512;
			fr =  null;
			fr = new double[nx*ny];
			fi =  null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			org = null;
			org = new double[rx*ry];

			form1.imf =  null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;

			Bitmap lena = _06image.Properties.Resources.lena_std;
			Bitmap bm = new Bitmap(lena);
			for ( int j=0 ; j<ny ; j++ )
			{
				for ( int i=0 ; i<nx ; i++ )
				{
					// Only the red channel is taken as the gray value. GetPixel throws if the
					// resource bitmap is smaller than 512 in either direction.
					fr[j*nx+i] = (double)bm.GetPixel( i, j ).R;
				}
			}
			bm.Dispose();
			lena.Dispose();
			for ( int i=0; i<nx*ny ; i++ )
			{
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}
			form1.menuItemFUpdate.Enabled		= false;
			form1.toolStripButtonUpdate.Enabled	= false;
			form1.menuItemFUpdataAll.Enabled	= false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled		= false;
			form1.filename						= "レナ画像";
			form1.labelFname.Text				= form1.filename;
			form1.labelSize.Text				= "[ 512x512 float ]";

			form1.menuItemEReset_Click( sender, e );
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value  = pa;
		}

		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();
			// After the modal dialog returns, the main window's current image is copied into fr
			// and prj. org, rx and ry are left alone, so Reset returns to the image from before
			// the dialog.
			px = nx = form1.nx;
			pa = ny = form1.ny;
			fr =  null;
			fr = new double[nx*ny];
			fi =  null;
			fi = new double[nx*ny];
			prj = null;
			prj = new double[px*pa];
			for ( int i=0 ; i<nx*ny ; i++ )
			{
				prj[i] = fr[i] = form1.imf[i];
			}
			if (numericUpDownProjection.Value > pa*4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = pa*4;
			numericUpDownProjection.Value  = pa;
			form1.menuItemEReset_Click( sender, e );
		}

		private void numericUpDownProjection_ValueChanged(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;
			// A new array is zero-filled, so a change of size discards the current projections.
			if ( prj.Length != px*pa ) prj = new double[px*pa];
		}

		private void numericUpDownSourceDistance_ValueChanged(object sender, System.EventArgs e)
		{
			sd = (int)numericUpDownSourceDistance.Value;
		}

		private void radioButtonCounterClockwise_CheckedChanged(object sender, System.EventArgs e)
		{
			cw = 1;
		}

		private void radioButtonClockwise_CheckedChanged(object sender, System.EventArgs e)
		{
			cw = -1;
		}

		/// <summary>
		/// pa is re-read from the control because it is not guaranteed to match after other
		/// handlers changed it.
		/// </summary>
		private void buttonProjection_Click(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;
			forward_projection_fan( sender, e );

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf =  null;
			form1.imf = new double[px*pa];
			form1.fileLen = px*pa*4;

			for ( int i=0 ; i<px*pa ; i++ )
			{
				form1.imf[i] = prj[i];
			}
			form1.menuItemEReset_Click( sender, e );
		}

		/// <summary>
		/// Rebins the fan sinogram in prj into parallel form in place; the px by pa layout is
		/// unchanged.
		/// </summary>
		private void buttonFanPara_Click(object sender, System.EventArgs e)
		{
			fanpara();

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf =  null;
			form1.imf = new double[px*pa];
			form1.fileLen = px*pa*4;

			for ( int i=0 ; i<px*pa ; i++ )
			{
				form1.imf[i] = prj[i];
			}
			form1.menuItemEReset_Click( sender, e );
		}

		/// <summary>
		/// Each projection row is centered in a row zp times longer and fft1d is called with 1.
		/// Both parts are then multiplied by the same real ramp weight, and fft1d is called with
		/// -1. BackProjection reads the filtered rows from fr.
		/// </summary>
		private void buttonFBP_Click(object sender, System.EventArgs e)
		{
			fr =  null;
			// A fresh array is all zeros, which zero_padding relies on for the margins around each
			// row.
			fr = new double[px*pa*zp];
			zero_padding();

			fi =  null;
			fi = new double[px*pa*zp];
			for ( int i=0 ; i<px*pa*zp ; i++ ) fi[i] = 0;

			ClassFFT cf = new ClassFFT();
			cf.fft1d( 1, fr, fi, px*zp, pa );

			RampFilter( fr, px*zp, pa );
			RampFilter( fi, px*zp, pa );

			cf.fft1d( -1, fr, fi, px*zp, pa );

			// The reconstruction is a square with px pixels per side, whatever the size of the
			// source image.
			nx = ny = px;
			form1.menuItemEReset_Click( sender, e );

			BackProjection( sender, e );
			form1.menuItemEReset_Click( sender, e );
		}

		private void buttonCorrectProjection_Click(object sender, System.EventArgs e)
		{
			// First direct-method step: scales prj by the cosine weight of each detector position.
			projection_correction();

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf =  null;
			form1.imf = new double[px*pa];
			form1.fileLen = px*pa*4;

			for ( int i=0 ; i<px*pa ; i++ )
			{
				form1.imf[i] = prj[i];
			}
			form1.menuItemEReset_Click( sender, e );
		}

		private void buttonFiltering_Click(object sender, System.EventArgs e)
		{
			// Second step: convolves every row of prj with the Ram-Lak kernel.
			ram_lak_filtering();

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf =  null;
			form1.imf = new double[px*pa];
			form1.fileLen = px*pa*4;

			for ( int i=0 ; i<px*pa ; i++ )
			{
				form1.imf[i] = prj[i];
			}
			form1.menuItemEReset_Click( sender, e );
		}

		private void buttonWBP_Click(object sender, System.EventArgs e)
		{
			// Third step: back-projects prj straight from the fan geometry into fr, giving an nx
			// by ny image.
			weighted_backprojection();

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.imf =  null;
			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny*4;

			for ( int i=0 ; i<nx*ny ; i++ ) form1.imf[i] = fr[i];

			form1.menuItemEReset_Click( sender, e );
		}

		/// <summary>
		/// For each angle and detector, lists every crossing of the ray with the pixel grid lines.
		/// It then sorts the crossings by distance from the source and sums segment length times
		/// pixel value. Rows of prj are overwritten in angle order.
		/// </summary>
		void forward_projection_fan( object sender, EventArgs ev )
		{
			prj = null;
			prj = new double[px*pa];
			for ( int k=0 ; k<px*pa ; k++ ) prj[k] = 0;

			// A ray crosses at most nx+1 vertical and ny+1 horizontal grid lines, hence nx+ny+2
			// entries.
			sp = new double[nx+ny+2];
			n1 = new int[nx+ny+2];
			n2 = new int[nx+ny+2];

			for ( int j=0 ; j<pa ; j++ )
			{
				// Full turn over pa angles. cw = -1 reverses the direction.
				double sita = 2*cw*Math.PI*j/pa;
				double c = Math.Cos(sita);
				double s = Math.Sin(sita);

				for ( int i=0 ; i<px ; i++ )
				{
					// The detector line passes through the rotation center, perpendicular to the
					// central ray. (v, w) is the unit direction from the source (xs, ys) to
					// detector offset xx1. Example: angle 0, sd 512, xx1 0 gives source (0, 512)
					// and direction (0, -1), so the vertical-line pass is skipped because v is 0.
					double xx1 = (double)(i-px/2);
					double v = (xx1*c+sd*s)/Math.Sqrt((double)(sd*sd)+xx1*xx1);
					double w = (xx1*s-sd*c)/Math.Sqrt((double)(sd*sd)+xx1*xx1);
					double xs = -sd*s;
					double ys = sd*c;

					int l = 0;
					double x,y;

					// Vertical grid lines sit at half-integer x; for nx 256 they run from -128.5
					// to 127.5. n1 is the pixel left of the crossing and n2 the pixel right of it.
					if ( v != 0 )
					{
						for ( int m=0 ; m <= nx ; m++ )
						{
							x = m-nx/2-0.5;
							y = (w/v)*x+(v*ys-w*xs)/v;
							if ( -ny/2+0.5 <= y && y <= ny/2+0.5 )
							{
								sp[l] = Math.Sqrt((x-xs)*(x-xs)+(y-ys)*(y-ys));
								n1[l] = (int)(ny/2-y+0.5)*nx+m-1;
								n2[l] = (int)(ny/2-y+0.5)*nx+m;
								l++;
							}
						}
					}
					// Horizontal grid lines, where n1 is the pixel above the crossing and n2 the
					// pixel below.
					if ( w != 0 )
					{
						for ( int m=0 ; m <= ny ; m++ )
						{
							y = ny/2-m+0.5;
							x = (v/w)*y+(w*xs-v*ys)/w;
							if ( -nx/2-0.5 <= x && x <= nx/2-0.5 )
							{
								sp[l] = Math.Sqrt((x-xs)*(x-xs)+(y-ys)*(y-ys));
								n1[l] = (m-1)*nx+(int)(x+nx/2+0.5);
								n2[l] = m*nx+(int)(x+nx/2+0.5);
								l++;
							}
						}
					}

					// Selection sort by distance from the source, moving n1 and n2 with their sp
					// so that neighbouring entries are neighbouring crossings along the ray.
					for ( int m=0 ; m<l-1 ; m++ )
					{
						double a = sp[m];
						int k = m;
						for ( int mp=m+1 ; mp < l ; mp++ )
						{
							if ( a > sp[mp] )
							{
								a = sp[mp];
								k = mp;
							}
						}
						double tmp = sp[m];
						sp[m] = sp[k];
						sp[k] = tmp;
						int it = n1[m];
						n1[m] = n1[k];
						n1[k] = it;
						it = n2[m];
						n2[m] = n2[k];
						n2[k] = it;
					}

					double f = 0;
					// The pixel between crossings m and m+1 is the one both border: n1[m] if
					// crossing m+1 also lists it, otherwise n2[m]. Indices outside the image add
					// nothing.
					for ( int m=0 ; m<l-1 ; m++ )
					{
						int k;
						if ( n1[m] == n1[m+1] || n1[m] == n2[m+1] ) k = n1[m];
						else k = n2[m];
						if ( 0 <= k && k < nx*ny )
						{
							f += (sp[m+1]-sp[m])*fr[k];
						}
					}
					prj[j*px+i] = f;
				}
				// The rows finished so far are shown after each angle, so the sinogram grows on
				// screen.
				form1.n0 = 0;
				form1.nx = px;
				form1.ny = j+1;
				form1.fileLen = px*(j+1)*4;
				form1.imf = new double[px*(j+1)];

				for ( int i=0 ; i<px*(j+1) ; i++ )
				{
					form1.imf[i] = prj[i];
				}
				form1.menuItemEReset_Click( sender, ev );
			}
		}

		/// <summary>
		/// For each parallel angle and offset x, the fan ray through the same line has detector
		/// position x*sd/sqrt(sd²-x²) and source angle θ minus asin(x/sd). Its value is
		/// interpolated bilinearly from the four nearest fan samples. sd must exceed every |x| up
		/// to px/2.
		/// </summary>
		private void fanpara()
		{
			double piangle;
			int i, j;
			double x;
			double xk1, yk2;
			int ki, kj;
			int mi, mj;
			double wi, wj;
			double wiz, wjz;
			double[] g = new double[px*pa];

			for ( j=0 ; j<pa ; j++ )
			{
				piangle = j*2*Math.PI/pa*cw;
				for ( i=0 ; i<px ; i++ )
				{
					x = i-px/2;
					// Example: sd 512, x 100 gives 100*512/502.14 ≈ 101.96. Adding px/2 (128)
					// gives 229.96, so ki is 229, kj is 230 and wi is 0.96.
					xk1 = x*sd/Math.Sqrt((double)(sd*sd)-x*x);
					yk2 = piangle-Math.Atan2(x,Math.Sqrt(sd*sd-x*x));
					xk1 += px/2;
					ki = (int)Math.Floor(xk1);
					kj = ki+1;
					// Positions beyond the detector ends produce zero.
					if ( ki < 0 || kj > px-1 ) g[j*px+i] = 0;
					else{
						wi = xk1-ki;
						wiz = 1-wi;
						// Converts the fan angle to a fractional row index; rows wrap because the
						// scan covers a full turn.
						yk2 = cw*yk2*pa/(2*Math.PI);
						mi = (int)Math.Floor(yk2);
						mj = mi+1;
						wj = yk2-mi;
						wjz = 1-wj;
						// Adding pa keeps the remainder non-negative. mi is never below -pa, since
						// the fan angle stays under a quarter turn.
						mi = (mi+pa)%pa;
						mj = (mj+pa)%pa;
						// The sum is rounded to float precision before being stored.
						g[j*px+i] = (float)(wj*wi*prj[mj*px+kj]+wj*wiz*prj[mj*px+ki]+wjz*wi*prj[mi*px+kj]+wjz*wiz*prj[mi*px+ki]);
					}
				}
			}
			// Copied back only at the end, because interpolation reads other rows of prj that must
			// still hold fan data.
			for ( i=0 ; i<px*pa ; i++ )
			{
				prj[i] = g[i];
			}
		}

		void RampFilter( double[] xr, int nx, int ny )
		{
			// Row weight is |i - nx/2|·π/nx: zero at the middle index and π/2 at index 0. For nx
			// 1024: i 0 gives π/2, i 512 gives 0, i 768 gives π/4.
			double rg = Math.PI/nx;

			for ( int j=0 ; j<ny ; j++ )
			{
				for ( int i=0 ; i<nx/2 ; i++ ) xr[j*nx+i] *= (nx/2-i)*rg;
				for ( int i=nx/2 ; i<nx ; i++ ) xr[j*nx+i] *= (i-nx/2)*rg;
			}
		}

		void SheppLoganFilter( double[] xr, int nx, int ny )
		{
			double rg = Math.PI/nx;
			double s;

			for ( int j=0 ; j<ny ; j++ )
			{
				for ( int i=0 ; i<nx/2 ; i++ )
				{
					s = Math.Sin((nx/2-i)*rg);
					xr[j*nx+i] *= s;
				}
				for ( int i=nx/2 ; i<nx ; i++ ) 
				{
					s = Math.Sin((i-nx/2)*rg);
					xr[j*nx+i] *= s;
				}
			}
		}

		/// <summary>
		/// Centers row j of prj in a row of px*zp samples. For px 256 and zp 4, row length is 1024
		/// and columns 384 to 639 are filled. Expects fr to be freshly allocated at px*pa*zp.
		/// </summary>
		void zero_padding()
		{
			for ( int j=0 ; j<pa ; j++ )
			{
				for ( int i=0 ; i<px ; i++ )
				{
					fr[j*px*zp+px*zp/2+i-px/2] = prj[j*px+i];
				}
			}
		}

		/// <summary>
		/// For each angle, adds to every pixel the linearly interpolated filtered value at its
		/// detector coordinate. The coordinate is updated incrementally by sgx along a row and sgy
		/// down the rows. A 256x256 preview is redrawn after each angle.
		/// </summary>
		void BackProjection( object sender, EventArgs ev )
		{			
			int pz = nx*zp;
			pa = (int)numericUpDownProjection.Value;

			int px0;
			double x, y;
			double sgx, sgy;
			double xk1, xk2;

			Bitmap bm = new Bitmap( 256, 256 );

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx*ny*4;
			form1.imf =  null;
			form1.imf = new double[nx*ny];
			for ( int i=0 ; i<nx*ny ; i++ )
			{
				form1.imf[i] = 0;
			}
			for ( int k=0 ; k<pa ; k++ )
			{
				double theta = 2*cw*k*Math.PI/pa;
				sgx = Math.Cos(theta);
				sgy = -Math.Sin(theta);

				// Detector coordinate of pixel (0, 0), counted from the start of the padded row,
				// with the row center pz/2 as the axis.
				y = -sgx*nx/2-sgy*ny/2+pz/2;

				for ( int j=0 ; j<ny ; j++ )
				{
					x = y;
					
					for ( int i=0 ; i<nx ; i++ )
					{
						px0 = (int)x;
						// Stops at pz-2 so that px0+1 stays inside the same padded row.
						if ( 0 <= px0 && px0 <= pz-2 )
						{
							xk2 = x-px0;
							xk1 = 1-xk2;
							form1.imf[j*nx+i] += xk2*fr[k*pz+px0+1]+xk1*fr[k*pz+px0];
						}
						x += sgx;
					}
					y += sgy;
				}

				double max = form1.imf[0];
				double min = max;
				for ( int i=1 ; i<nx*ny ; i++ )
				{
					if ( max < form1.imf[i] ) max = form1.imf[i];
					else if ( min > form1.imf[i] ) min = form1.imf[i];
				}
				// Equal max and min would make the scaling below divide by zero, so the loop over
				// angles ends here instead.
				if ( max == min ) break;
				for ( int j=0 ; j<256 ; j++ )
				{
					for ( int i=0 ; i<256 ; i++ )
					{
						// The preview samples the image by integer scaling. For nx 512, preview
						// pixel (i, j) reads pixel (2i, 2j).
						int tmp = (int)((form1.imf[j*ny/256*nx+i*nx/256]-min)/(max-min)*255);
						if ( tmp < 0 ) tmp = 0;
						else if ( tmp > 255 ) tmp = 255;
						bm.SetPixel( i, j, Color.FromArgb( tmp, tmp, tmp ) );
					}
				}
				form1.pictureBoxDsp.Image  = bm;
				form1.pictureBoxDsp.Refresh();
			}
			// Averages over pa, the number of angles in the loop.
			for ( int i=0 ; i<nx*ny ; i++ ) form1.imf[i] /= pa;
		}

		void projection_correction()
		{
			int i, j;
			double x, cn;

			for ( i=0 ; i<px ; i++ )
			{
				x = i-px/2;
				// Multiplies each detector column by the cosine of its fan angle. Example: sd 512,
				// x 100 gives 512/521.67 ≈ 0.981.
				cn = sd/Math.Sqrt((double)(sd*sd)+x*x);
				for ( j=0 ; j<pa ; j++ )
				{
					prj[j*px+i] *= cn;
				}
			}
		}

		private void ram_lak_filtering()
		{
			int i, j, k;
			double h, fiz;

			// Filtered values go into bip first, so the convolution reads only unfiltered samples
			// of the row.
			double[] bip = new double[px];

			for ( i=0 ; i<pa ; i++ )
			{
				for ( j=0 ; j<px ; j++ )
				{
					bip[j] = 0;
					for ( k=0 ; k<px ; k++ )
					{
						h = j-k;
						// Kernel times π: π/4 at zero offset, 0 at even offsets and -1/(π h²) at
						// odd offsets. For h = 1 this is about -0.318; for h = 3 it is about
						// -0.035.
						if ( j-k == 0 ) fiz = 0.25;
						else if ( Math.Abs(j-k)%2 == 0 ) fiz = 0;
						else fiz = -1/(Math.PI*Math.PI*h*h);
						bip[j] += prj[i*px+k]*fiz*Math.PI;
					}
				}
				for ( j=0 ; j<px ; j++ ) prj[i*px+j] = bip[j];
			}
		}

		/// <summary>
		/// For each angle, maps every pixel through the fan geometry to a fractional detector
		/// position. It adds the interpolated sample divided by u², then redraws a preview. fr is
		/// rebuilt at nx by ny.
		/// </summary>
		private void weighted_backprojection()
		{
			fr = null;
			fr = new double[nx*ny];
			int i, j, k;
			double x, y, p, w, l, r, u;
			int l1, l2;
			double t1, t2;

			Bitmap bm = new Bitmap( 256, 256 );

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx*ny*4;
			form1.imf =  null;
			form1.imf = new double[nx*ny];
			for ( i=0 ; i<nx*ny ; i++ ) form1.imf[i] = 0;


			for ( k=0 ; k<pa ; k++ )
			{
				p = 2*Math.PI*k/pa*cw;
				for ( j=0 ; j<ny ; j++ )
				{
					y = ny/2-j;
					for ( i=0 ; i<nx ; i++ )
					{
						x = i-nx/2;
						r = Math.Sqrt(x*x+y*y);
						w = Math.Atan2(y,x);
						// u is the pixel's distance from the source along the central ray divided
						// by sd. l is the pixel projected onto the detector line through the
						// center, magnified by 1/u.
						u = (r*Math.Sin(p-w)+sd)/sd;
						l = r*Math.Cos(p-w)/u;
						l = l+px/2;

						l1 = (int)Math.Floor(l);
						l2 = l1+1;
						if ( 0 <= l1 && l2 <= px-1 )
						{
							t2 = l-l1;
							t1 = 1-t2;
							fr[j*nx+i] += (float)((t2*prj[k*px+l2]+t1*prj[k*px+l1])/(u*u));
						}
					}
				}
				double max = fr[0];
				double min = max;
				for ( i=1 ; i<nx*ny ; i++ )
				{
					if ( max < fr[i] ) max = fr[i];
					else if ( min > fr[i] ) min = fr[i];
				}
				// Same guard as BackProjection: an image with equal max and min ends the angle
				// loop before the scaling would divide by zero.
				if ( max == min ) break;
				for ( j=0 ; j<256 ; j++ )
				{
					for ( i=0 ; i<256 ; i++ )
					{
						int tmp = (int)((fr[j*ny/256*nx+i*nx/256]-min)/(max-min)*255);
						if ( tmp < 0 ) tmp = 0;
						else if ( tmp > 255 ) tmp = 255;
						bm.SetPixel( i, j, Color.FromArgb( tmp, tmp, tmp ) );
					}
				}
				form1.pictureBoxDsp.Image  = bm;
				form1.pictureBoxDsp.Refresh();
			}
			for ( i=0 ; i<nx*ny ; i++ ) fr[i] /= pa;

			for ( i=0 ; i<nx*ny ; i++ ) form1.imf[i] = fr[i];
		}

		/// <summary>
		/// Besides releasing components, this unchecks the main window's fan menu item after the
		/// base disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing  &&  components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
			form1.menuItemDFan.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 
		// メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		// Windows フォーム デザイナを使用して変更してください。 
		// コード エディタは使用しないでください。

		private void InitializeComponent()
		{
			this.buttonProjection = new System.Windows.Forms.Button();
			this.buttonCorrectProjection = new System.Windows.Forms.Button();
			this.groupBoxProjection = new System.Windows.Forms.GroupBox();
			this.numericUpDownSourceDistance = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.radioButtonClockwise = new System.Windows.Forms.RadioButton();
			this.radioButtonCounterClockwise = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonFiltering = new System.Windows.Forms.Button();
			this.buttonWBP = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonFanPara = new System.Windows.Forms.Button();
			this.buttonFBP = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			this.groupBoxProjection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourceDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonProjection
			// 
			this.buttonProjection.Location = new System.Drawing.Point(5, 95);
			this.buttonProjection.Name = "buttonProjection";
			this.buttonProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonProjection.TabIndex = 2;
			this.buttonProjection.Text = "投影作成";
			this.buttonProjection.UseVisualStyleBackColor = true;
			this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
			// 
			// buttonCorrectProjection
			// 
			this.buttonCorrectProjection.Location = new System.Drawing.Point(10, 285);
			this.buttonCorrectProjection.Name = "buttonCorrectProjection";
			this.buttonCorrectProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonCorrectProjection.TabIndex = 18;
			this.buttonCorrectProjection.Text = "1．投影の補正";
			this.buttonCorrectProjection.UseVisualStyleBackColor = true;
			this.buttonCorrectProjection.Click += new System.EventHandler(this.buttonCorrectProjection_Click);
			// 
			// groupBoxProjection
			// 
			this.groupBoxProjection.Controls.Add(this.numericUpDownSourceDistance);
			this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
			this.groupBoxProjection.Controls.Add(this.label3);
			this.groupBoxProjection.Controls.Add(this.label5);
			this.groupBoxProjection.Controls.Add(this.radioButtonClockwise);
			this.groupBoxProjection.Controls.Add(this.radioButtonCounterClockwise);
			this.groupBoxProjection.Controls.Add(this.buttonProjection);
			this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
			this.groupBoxProjection.Name = "groupBoxProjection";
			this.groupBoxProjection.Size = new System.Drawing.Size(140, 128);
			this.groupBoxProjection.TabIndex = 21;
			this.groupBoxProjection.TabStop = false;
			this.groupBoxProjection.Text = "投影";
			// 
			// numericUpDownSourceDistance
			// 
			this.numericUpDownSourceDistance.Location = new System.Drawing.Point(70, 65);
			this.numericUpDownSourceDistance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.Name = "numericUpDownSourceDistance";
			this.numericUpDownSourceDistance.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownSourceDistance.TabIndex = 30;
			this.numericUpDownSourceDistance.Value = new decimal(new int[] {
            512,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.ValueChanged += new System.EventHandler(this.numericUpDownSourceDistance_ValueChanged);
			// 
			// numericUpDownProjection
			// 
			this.numericUpDownProjection.Location = new System.Drawing.Point(70, 40);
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
			this.numericUpDownProjection.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownProjection.TabIndex = 30;
			this.numericUpDownProjection.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownProjection.ValueChanged += new System.EventHandler(this.numericUpDownProjection_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 30;
			this.label3.Text = "線源距離 :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 12);
			this.label5.TabIndex = 30;
			this.label5.Text = "投影数 :";
			// 
			// radioButtonClockwise
			// 
			this.radioButtonClockwise.AutoSize = true;
			this.radioButtonClockwise.Location = new System.Drawing.Point(75, 15);
			this.radioButtonClockwise.Name = "radioButtonClockwise";
			this.radioButtonClockwise.Size = new System.Drawing.Size(59, 16);
			this.radioButtonClockwise.TabIndex = 5;
			this.radioButtonClockwise.Text = "右回転";
			this.radioButtonClockwise.UseVisualStyleBackColor = true;
			this.radioButtonClockwise.CheckedChanged += new System.EventHandler(this.radioButtonClockwise_CheckedChanged);
			// 
			// radioButtonCounterClockwise
			// 
			this.radioButtonCounterClockwise.AutoSize = true;
			this.radioButtonCounterClockwise.Checked = true;
			this.radioButtonCounterClockwise.Location = new System.Drawing.Point(10, 15);
			this.radioButtonCounterClockwise.Name = "radioButtonCounterClockwise";
			this.radioButtonCounterClockwise.Size = new System.Drawing.Size(59, 16);
			this.radioButtonCounterClockwise.TabIndex = 4;
			this.radioButtonCounterClockwise.TabStop = true;
			this.radioButtonCounterClockwise.Text = "左回転";
			this.radioButtonCounterClockwise.UseVisualStyleBackColor = true;
			this.radioButtonCounterClockwise.CheckedChanged += new System.EventHandler(this.radioButtonCounterClockwise_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 265);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 12);
			this.label1.TabIndex = 28;
			this.label1.Text = "◆ 直接再構成法";
			// 
			// buttonFiltering
			// 
			this.buttonFiltering.Location = new System.Drawing.Point(10, 315);
			this.buttonFiltering.Name = "buttonFiltering";
			this.buttonFiltering.Size = new System.Drawing.Size(130, 24);
			this.buttonFiltering.TabIndex = 18;
			this.buttonFiltering.Text = "2．フィルタ補正";
			this.buttonFiltering.UseVisualStyleBackColor = true;
			this.buttonFiltering.Click += new System.EventHandler(this.buttonFiltering_Click);
			// 
			// buttonWBP
			// 
			this.buttonWBP.Location = new System.Drawing.Point(10, 345);
			this.buttonWBP.Name = "buttonWBP";
			this.buttonWBP.Size = new System.Drawing.Size(130, 24);
			this.buttonWBP.TabIndex = 18;
			this.buttonWBP.Text = "3．重み付け逆投影";
			this.buttonWBP.UseVisualStyleBackColor = true;
			this.buttonWBP.Click += new System.EventHandler(this.buttonWBP_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 175);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 12);
			this.label2.TabIndex = 29;
			this.label2.Text = "◆ ファンパラ変換";
			// 
			// buttonFanPara
			// 
			this.buttonFanPara.Location = new System.Drawing.Point(10, 195);
			this.buttonFanPara.Name = "buttonFanPara";
			this.buttonFanPara.Size = new System.Drawing.Size(130, 24);
			this.buttonFanPara.TabIndex = 2;
			this.buttonFanPara.Text = "ファンパラ変換";
			this.buttonFanPara.UseVisualStyleBackColor = true;
			this.buttonFanPara.Click += new System.EventHandler(this.buttonFanPara_Click);
			// 
			// buttonFBP
			// 
			this.buttonFBP.Location = new System.Drawing.Point(10, 225);
			this.buttonFBP.Name = "buttonFBP";
			this.buttonFBP.Size = new System.Drawing.Size(130, 24);
			this.buttonFBP.TabIndex = 2;
			this.buttonFBP.Text = "FBP再構成";
			this.buttonFBP.UseVisualStyleBackColor = true;
			this.buttonFBP.Click += new System.EventHandler(this.buttonFBP_Click);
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
			// Form311reconfan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonCorrectProjection);
			this.Controls.Add(this.buttonFiltering);
			this.Controls.Add(this.buttonWBP);
			this.Controls.Add(this.buttonFBP);
			this.Controls.Add(this.buttonFanPara);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxProjection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form311reconfan";
			this.Text = "ファンビームデモ";
			this.Shown += new System.EventHandler(this.Form311reconfan_Shown);
			this.groupBoxProjection.ResumeLayout(false);
			this.groupBoxProjection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourceDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
