/*
 * Runs radix-2 complex FFTs on each contiguous row of row-major data (ny rows of nx samples), with
 * real and imaginary parts in separate arrays. It also transposes such data so that a second fft1d
 * pass covers the former columns. fft1d allocates the private workspace and FFTInit fills its
 * tables. Each row is then half-swapped into xr/xi, transformed by FFT (which calls bitrev), and
 * swapped back, and the workspace is nulled afterwards. nx is assumed to be a power of two.
 */
using System;

namespace _06image
{
	//--------------------------------------------------------
	//    一次元FFT
	//--------------------------------------------------------
	//      	ir : -1 順方向
	//      	ir :  1 逆方向
	//      	fr : 実数部
	//      	fi : 虚数部
	//      	nx : 一次元FFTサイズ
	//      	ny : 一次元FFT個数
	//--------------------------------------------------------

	class ClassFFT
	{
		//--------------------------------------------------------
		//    変数
		//--------------------------------------------------------
		private double[] xr;
		private double[] xi;
		/// <summary>
		/// si[k] = sin(2πk/nx) and co[k] = cos(2πk/nx) for k &lt; nx/2; brv maps each index to its
		/// bit reversal.
		/// </summary>
		private double[] si;
		private double[] co;
		private ushort[] brv;

		//--------------------------------------------------------
		//    行列転置
		//--------------------------------------------------------
		public void transpose(float[] fr, int nx, int ny)
		{
			// The copy is required because transposing in place would overwrite entries not yet
			// read; with nx=3, ny=2, index 1 (row 0, column 1) goes to index 2.
			float[] temp = new float[nx * ny];

			for (int iy = 0; iy < ny; iy++){
				for (int ix = 0; ix < nx; ix++)
					temp[ix * ny + iy] = fr[iy * nx + ix];
			}
			for (int ii = 0; ii < nx * ny; ii++)
				fr[ii] = temp[ii];

			temp = null;
		}

		public void transpose(double[] fr, int nx, int ny)
		{
			double[] temp = new double[nx * ny ];

			for (int iy = 0; iy < ny; iy++){
				for (int ix = 0; ix < nx; ix++)
					temp[ix * ny + iy] = fr[iy * nx + ix];
			}
			for (int ii = 0; ii < nx * ny; ii++)
				fr[ii] = temp[ii];

			temp = null;
		}

		//--------------------------------------------------------
		//    一次元FFT
		//--------------------------------------------------------
		public void fft1d(int ir, float[] fr, float[] fi, int nx, int ny )
		{
			int ix, iy;

			xr = new double[nx];
			xi = new double[nx];
			si = new double[nx / 2];
			co = new double[nx / 2];
			brv = new ushort[nx];

			FFTInit(nx);
			for (iy = 0; iy < ny; iy ++ ){
				// Swaps the row halves so that position nx/2 becomes index 0 (with nx=8, offset 4
				// goes to xr[0] and offset 0 goes to xr[4]); the loop after FFT swaps them back.
				for (ix = 0; ix < nx / 2; ix ++){
					xr[ix] = (double)fr[iy*nx + ix + nx/2];
					xr[nx/2 + ix] = (double)fr[iy*nx + ix];
					xi[ix] = (double)fi[iy*nx + ix + nx/2];
					xi[nx/2 + ix] = (double)fi[iy*nx + ix];
				}

			    FFT(ir,nx);

				for (ix = 0; ix < nx / 2; ix ++){
					fr[iy*nx+ix+nx/2] = (float)xr[ix];
					fr[iy*nx+ix] = (float)xr[nx/2 + ix];
					fi[iy*nx+ix+nx/2] = (float)xi[ix];
					fi[iy*nx+ix] = (float)xi[nx/2 + ix];
				}
			}

			xr = null;
			xi = null;
			si = null;
			co = null;
			brv = null;
		}

		public void fft1d(int ir, double[] fr, double[] fi, int nx, int ny )
		{
			int ix, iy;

			xr = new double[nx];
			xi = new double[nx];
			si = new double[nx / 2];
			co = new double[nx / 2];
			brv = new ushort[nx];

			FFTInit(nx);
			for (iy = 0; iy < ny; iy ++ ){
				for (ix = 0; ix < nx / 2; ix ++){
					xr[ix] = fr[iy*nx + ix + nx/2];
					xr[nx/2 + ix] = fr[iy*nx + ix];
					xi[ix] = fi[iy*nx + ix + nx/2];
					xi[nx/2 + ix] = fi[iy*nx + ix];
				}

			    FFT(ir,nx);

				for (ix = 0; ix < nx / 2; ix ++){
					fr[iy*nx+ix+nx/2] = xr[ix];
					fr[iy*nx+ix] = xr[nx/2 + ix];
					fi[iy*nx+ix+nx/2] = xi[ix];
					fi[iy*nx+ix] = xi[nx/2 + ix];
				}
			}

			xr = null;
			xi = null;
			si = null;
			co = null;
			brv = null;
		}

		//--------------------------------------------------------
		//    データ飛び新
		//---------------------------------------------------------*/
		private void bitrev(int nx)
		{
			int ix,j;
			double d;

			for (ix=0; ix<nx; ix++)	{
				j = brv[ix];
				// Testing ix < j swaps each pair only once, since a second swap when the loop
				// reaches j would undo it.
				if (ix < j)	{
					d = xr[ix];
					xr[ix] = xr[j];
					xr[j] = d;

					d = xi[ix];
					xi[ix] = xi[j];
					xi[j] = d;
				}
			}
		}

		//--------------------------------------------------------
		//    FFT計算部
		//--------------------------------------------------------
		private void FFT(int ir,int nx)
		{
			int ix, jx, kx, lx, mx, ka, nx2;
			int k1, k2;
			int nn = 1;
			double xrl, xil, cc, ss;

			// Decimation in frequency: each stage halves the span nx2 and doubles the twiddle
			// stride nn, leaving the output in bit-reversed order.
			nx2 = nx;
			kx = 1;		
			while (kx <= (nx/2)) {
				ka = 0;
				mx=nx2;
				nx2 /= 2;
				for (jx=1; jx<=nx2; jx++) {
					lx=jx-mx;
					cc = co[ka];
					// ir must be 1 or -1 because it scales the sine: -1 rotates by exp(+i2πk/nx)
					// and 1 by exp(-i2πk/nx); nx=8 uses twiddles 0..3, then 0 and 2.
					ss=ir*si[ka];
					ka += nn;
					for ( ix=mx; ix<=nx; ix+=mx) {
						k1=ix+lx-1;
						k2=k1+nx2;
						xrl=xr[k1]-xr[k2];
						xil=xi[k1]-xi[k2];
						xr[k1] += xr[k2];
						xi[k1] += xi[k2];
						xr[k2] = cc*xrl+ss*xil;
						xi[k2] = cc*xil-ss*xrl;
					}
				}
				kx *= 2;
				nn += nn;
			}

			bitrev(nx);

			// Only ir = -1 divides by nx, so an ir=-1 pass followed by an ir=1 pass restores the
			// input.
			if (ir==-1) {	
				for( ix=0; ix<nx; ++ix) {  
					xr[ix] /= nx; xi[ix] /= nx;
				}
			}
		}

		//--------------------------------------------------------
		//    データ飛び新用
		//--------------------------------------------------------
		private ushort br(int nx, uint nn)
		{
			uint	nt;
			ushort  i,nrv;

			nrv=0;
			// Each pass shifts nrv left and appends the bit of nn picked by i, which reverses the
			// bit order: with nx=8, nn=6 (110) gives 3 (011).
			for (i=1; i<=nx/2; i<<=1) {
				nrv <<= 1;
				nt = nn & (uint)i;
				if (nt!=0) 
					nrv += 1;
			}
			return(nrv);
		}

		//--------------------------------------------------------
		//    FFT初期設定部
		//--------------------------------------------------------
		private void FFTInit(int nx)
		{
			int ix;
			double dx;

			// Only sines are computed; co is filled from them using cos(θ) = sin(θ + π/2) = -sin(θ
			// - π/2).
			dx = 2.0 * Math.PI / (double)nx; 
			for (ix=0; ix<nx/4; ix++){
				si[ix] = Math.Sin(dx*(double)ix);
				co[nx/4+ix] = -si[ix];
			}
			for (ix=nx/4; ix<nx/2; ix++){
				si[ix]=Math.Sin(dx*(double)ix); 
				co[ix-nx/4]=si[ix];
			}
			for (ix=0; ix<nx; ix++)	
				brv[ix] = br(nx,(uint)ix);
		}
	}
}
