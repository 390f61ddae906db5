/*
 * Builds test images by clearing a row-major nx-by-ny array and adding ellipses of constant
 * density. Each pixel receives the density times the fraction of its area inside the ellipse,
 * estimated by sampling a grid of sub-points. Overlapping ellipses add, so an inner ellipse with
 * negative density lowers the value of the one around it. Centres and semi-axes are given as
 * fractions of the half width and half height. The double overload alternates between two
 * parameter sets through a static flag, while the float overload always draws the first set.
 */
using System;

namespace _06image
{
	//--------------------------------------------------------
	//    テストイメージ
	//--------------------------------------------------------
	class ClassMakePhantom
	{
		//--------------------------------------------------------
		//    変数
		//--------------------------------------------------------
		private static bool f_shepp = true;

		//======================================================*/
		//    Shepp and Logan 被検体
		//======================================================*/
		public void make_shepp(float[] fr, int nx, int ny)
		{
			for (int ii = 0; ii < nx * ny; ii ++ )
				fr[ii] = 0.0F;

			// The arguments after the size are x0, y0, a, b, the angle in degrees and the density;
			// inside both outer ellipses the sum is 3.0 - 1.5 = 1.5.
			mkellipse_phantom(fr, nx, ny,  0.0, 		 0.0,	 0.69, 	 0.92,	 	0.0,   3.0);
			mkellipse_phantom(fr, nx, ny,  0.0, 		-0.0184, 0.6624, 0.874,		0.0,  -1.5);
			mkellipse_phantom(fr, nx, ny,  0.22,   		 0.0,	 0.11,   0.31, 	-18.0, -1.05);
			mkellipse_phantom(fr, nx, ny, -0.22,   		 0.0,	 0.16,   0.41, 	 18.0, -1.05);
			mkellipse_phantom(fr, nx, ny,  0.0,    		 0.35,   0.21,   0.25,	 	0.0,   1.5);
			mkellipse_phantom(fr, nx, ny,  0.0,    		 0.1, 	 0.046,  0.046, 	0.0,   1.5);
			mkellipse_phantom(fr, nx, ny,  0.0,    		-0.1, 	 0.046,  0.046, 	0.0,   1.5);
			mkellipse_phantom(fr, nx, ny, -0.08,   		-0.605,  0.046,  0.023,		0.0,   1.5);
			mkellipse_phantom(fr, nx, ny,  0.0,   		-0.605,  0.023,  0.023,		0.0,   1.5);
			mkellipse_phantom(fr, nx, ny,  0.06,   		-0.605,  0.023,  0.046,		0.0,   1.5);
			mkellipse_phantom(fr, nx, ny,  0.56, 		-0.4, 	 0.03, 	 0.2,	   -21.0,   1.5);
		}

		public void make_shepp(double[] fr, int nx, int ny)
		{
			for (int ii = 0; ii < nx * ny; ii ++ )
				fr[ii] = 0.0F;

			if (f_shepp){
				mkellipse_phantom(fr, nx, ny,  0.0, 		 0.0,	 0.69, 	 0.92,	 	0.0,   3.0);
				mkellipse_phantom(fr, nx, ny,  0.0, 		-0.0184, 0.6624, 0.874,		0.0,  -1.5);
				mkellipse_phantom(fr, nx, ny,  0.22,   		 0.0,	 0.11,   0.31, 	-18.0, -1.05);
				mkellipse_phantom(fr, nx, ny, -0.22,   		 0.0,	 0.16,   0.41, 	 18.0, -1.05);
				mkellipse_phantom(fr, nx, ny,  0.0,    		 0.35,   0.21,   0.25,	 	0.0,   1.5);
				mkellipse_phantom(fr, nx, ny,  0.0,    		 0.1, 	 0.046,  0.046, 	0.0,   1.5);
				mkellipse_phantom(fr, nx, ny,  0.0,    		-0.1, 	 0.046,  0.046, 	0.0,   1.5);
				mkellipse_phantom(fr, nx, ny, -0.08,   		-0.605,  0.046,  0.023,		0.0,   1.5);
				mkellipse_phantom(fr, nx, ny,  0.0,   		-0.605,  0.023,  0.023,		0.0,   1.5);
				mkellipse_phantom(fr, nx, ny,  0.06,   		-0.605,  0.023,  0.046,		0.0,   1.5);
				mkellipse_phantom(fr, nx, ny,  0.56, 		-0.4, 	 0.03, 	 0.2,	   -21.0,   1.5);
			}
			else{ 
				// This set keeps the geometry of the first ten ellipses but uses lower contrasts
				// and omits the last ellipse.
				mkellipse_phantom(fr, nx, ny,  0.0, 		 0.0,	 0.69, 	 0.92,	 	0.0,   2.0);
				mkellipse_phantom(fr, nx, ny,  0.0, 		-0.0184, 0.6624, 0.874,		0.0,  -0.98);
				mkellipse_phantom(fr, nx, ny,  0.22,   		 0.0,	 0.11,   0.31, 	-18.0, -0.02);
				mkellipse_phantom(fr, nx, ny, -0.22,   		 0.0,	 0.16,   0.41, 	 18.0, -0.02);
				mkellipse_phantom(fr, nx, ny,  0.0,    		 0.35,   0.21,   0.25,	 	0.0,   0.01);
				mkellipse_phantom(fr, nx, ny,  0.0,    		 0.1, 	 0.046,  0.046, 	0.0,   0.01);
				mkellipse_phantom(fr, nx, ny,  0.0,    		-0.1, 	 0.046,  0.046, 	0.0,   0.01);
				mkellipse_phantom(fr, nx, ny, -0.08,   		-0.605,  0.046,  0.023,		0.0,   0.01);
				mkellipse_phantom(fr, nx, ny,  0.0,   		-0.605,  0.023,  0.023,		0.0,   0.01);
				mkellipse_phantom(fr, nx, ny,  0.06,   		-0.605,  0.023,  0.046,		0.0,   0.01);
			}
			// Flipping after drawing makes the next call use the other set.
			f_shepp = !f_shepp;
		}

		//--------------------------------------------------------
		//     Ellipse description 
		//--------------------------------------------------------
		//     x0,y0 : center of ellipse
		//     a,b   : long and short axises
		//     th    : rotataion angle (degree) of ellipse
		//--------------------------------------------------------

		private void mkellipse_phantom(float[] fr, int nx, int ny, double x0, double y0, double a, double b, double th, double de)
		{
			int ix, iy, ii, jj;
			double xx, yy, rr, xxd, yyd;
			// 64 sub-points per pixel.
			int nz = 8;

			// Scales the normalized values to pixels using integer halves: with nx=256, a=0.69
			// becomes 88.32 pixels, and for odd nx the half is rounded down.
			x0 *= nx / 2;
			y0 *= ny / 2;
			a *= nx / 2;
			b *= ny / 2;
			// Negating the angle rotates each sample point the opposite way into the ellipse's own
			// axes, so a positive th turns the ellipse counterclockwise in this y-up frame.
			th = -th * Math.PI / 180;
			double sth = Math.Sin(th);
			double cth = Math.Cos(th);

			for (iy = 0; iy < ny; iy++){
				// y grows upward, so row 0 is the top of the image.
				yy = ny / 2 - iy - y0;
				for (ix = 0; ix < nx; ix++){
					xx = ix - nx / 2 - x0;
					double sum = 0.0;
					for (ii = 0; ii < nz; ii++){
						// Sub-point offsets sit at the centres of equal slices of the pixel: nz=8
						// gives ±1/16, ±3/16, ±5/16 and ±7/16.
						rr = yy + (double)(nz - 2 * ii - 1) / (double)(2 * nz);
						for (jj = 0; jj < nz; jj++){
							double xs = xx + (double)(2 * jj + 1 - nz) / (double)(2 * nz);
							xxd = xs * cth - rr * sth;
							yyd = xs * sth + rr * cth;
							if ((xxd * xxd / (a * a) + yyd * yyd / (b * b)) <= 1.0)
								sum += de;
						}
					}
					// Averaging over nz*nz gives coverage times density: 32 of 64 sub-points
					// inside with de=1.5 adds 0.75, and += lets the ellipses accumulate.
					fr[iy * nx + ix] += (float)(sum / (nz * nz));
				}
			}
		}

		/// <summary>
		/// Uses the same sampling as the float overload with a 4×4 grid (offsets ±1/8 and ±3/8) and
		/// no rounding to float.
		/// </summary>
		private void mkellipse_phantom(double[] fr, int nx, int ny, double x0, double y0, double a, double b, double th, double de)
		{
			int ix, iy, ii, jj;
			double xx, yy, rr, xxd, yyd;
			int nz = 4;

			x0 *= nx / 2;
			y0 *= ny / 2;
			a *= nx / 2;
			b *= ny / 2;
			th = -th * Math.PI / 180;
			double sth = Math.Sin(th);
			double cth = Math.Cos(th);

			for (iy = 0; iy < ny; iy++){
				yy = ny / 2 - iy - y0;
				for (ix = 0; ix < nx; ix++){
					xx = ix - nx / 2 - x0;
					double sum = 0.0;
					for (ii = 0; ii < nz; ii++){
						rr = yy + (double)(nz - 2 * ii - 1) / (double)(2 * nz);
						for (jj = 0; jj < nz; jj++){
							double xs = xx + (double)(2 * jj + 1 - nz) / (double)(2 * nz);
							xxd = xs * cth - rr * sth;
							yyd = xs * sth + rr * cth;
							if ((xxd * xxd / (a * a) + yyd * yyd / (b * b)) <= 1.0)
								sum += de;
						}
					}
					fr[iy * nx + ix] += sum / (nz * nz);
				}
			}
		}
	}
}
