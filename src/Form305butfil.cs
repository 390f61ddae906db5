/*
 * Shows the image held by form1 after Butterworth filtering in the frequency domain, in a small
 * tool window. It copies form1.imf into the real buffer fr, starts the imaginary buffer fi at zero
 * and keeps an untouched copy in org for reset. The user can then run a separable 2D FFT, multiply
 * both buffers by the mask bw, and run the inverse transform. After each step the real part is
 * written back to form1.imf and form1 is refreshed, while 64x64 thumbnails show fr and fi and a
 * small plot shows the filter profile. dnum records whether the real part, the imaginary part or
 * the filter is on show in form1, and that view gets a red frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _06image.Properties;

namespace _06image
{
	public class Form305butfil : Form
	{
		/// <summary>
		/// Owner window whose image arrays, labels and menus every handler reads and writes; it
		/// must be assigned before the form is shown, because the constructor does not set it.
		/// </summary>
		public Form1 form1;
		private Form390addnoise form390;
		/// <summary>
		/// nx, ny are the current working size; rx, ry are the size of the org snapshot, which
		/// reset restores.
		/// </summary>
		private int nx, ny, rx, ry;
		/// <summary>
		/// All four buffers are row-major with pixel (i, j) at j * nx + i. fr and fi hold the real
		/// and imaginary parts, org holds the snapshot taken on load, and bw holds the last
		/// computed mask.
		/// </summary>
		private double[] fr, fi, org, bw;
		/// <summary>
		/// 1 means the real part is shown in form1, 2 the imaginary part and 3 the filter mask.
		/// display_real, display_imaginary and plot_butterworth draw a red frame on the matching
		/// thumbnail, and the spinner handlers push a new mask to form1 only when this is 3.
		/// </summary>
		private int dnum = 1;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button buttonIFT;
		public System.Windows.Forms.Button buttonButterworth;
		public System.Windows.Forms.Button buttonFFT;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBoxReal;
		private System.Windows.Forms.GroupBox groupBoxImaginary;
		private System.Windows.Forms.PictureBox pictureBoxReal;
		private System.Windows.Forms.PictureBox pictureBoxImaginary;
		private System.Windows.Forms.NumericUpDown numericUpDownCutOff;
		private System.Windows.Forms.NumericUpDown numericUpDownOrder;
		private System.Windows.Forms.PictureBox pictureBoxButterworth;
		private System.Windows.Forms.GroupBox groupBoxButterworth;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem menuItemFilterView;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImage;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.ToolStripButton toolStripAddNoise;




		public Form305butfil()
		{
			InitializeComponent();
		}



		/// <summary>
		/// Takes form1's current image as both working data and reset snapshot; if form1 has no
		/// image yet, it generates the Shepp phantom instead and returns early.
		/// </summary>
		private void Form305butfil_Shown(object sender, System.EventArgs e)
		{
			this.form1.Text = "デモ - [バタワースフィルタ]";

			if (this.form1.imf == null)
			{
				toolStripSheppImage_Click(sender, e);
				return;
			}

			rx = nx = this.form1.nx;
			ry = ny = this.form1.ny;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];
			org = new double[nx * ny];

			// fi stays all zero from its allocation, so the input is treated as a purely real
			// signal.
			for (int i = 0; i < (nx * ny); i++)
				org[i] = fr[i] = this.form1.imf[i];

			// Makes the file label carry the real-part tag: a 虚部画像 tag is swapped for 実部画像, and if
			// neither tag is present, " (実部画像)" is appended. The same block recurs in the other
			// load handlers.
			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		private void toolStrip1_MouseEnter(object sender, EventArgs e)
		{
			this.toolStrip1.Focus();
		}

		/// <summary>
		/// Adopts whatever form1 now shows as the new original, so later resets return to this
		/// image and not to the one loaded when the window opened.
		/// </summary>
		private void toolStripGetImage_Click(object sender, EventArgs e)
		{
			rx = nx = this.form1.nx;
			ry = ny = this.form1.ny;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];
			org = new double[rx * ry];

			for (int i = 0; i < (nx * ny); i++)
				org[i] = fr[i] = this.form1.imf[i];

			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			dnum = 1;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Restores the org snapshot at its recorded size rx by ry into both fr and form1, sets
		/// fileLen to 4 bytes per pixel to match the float label, and clears fi by reallocating it.
		/// </summary>
		private void toolStripResetImage_Click(object sender, EventArgs e)
		{
			nx = this.form1.nx = rx;
			ny = this.form1.ny = ry;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];

			this.form1.imf = new double[nx * ny];
			this.form1.fileLen = nx * ny * 4;

			for (int i = 0; i < (nx * ny); i++)
				fr[i] = this.form1.imf[i] = org[i];

			this.form1.menuItemEReset_Click(sender, e);

			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			dnum = 1;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Replaces form1's image with a 256x256 phantom drawn into fr, copies it to form1.imf and
		/// org, and disables form1's update and endian menu items.
		/// </summary>
		private void toolStripSheppImage_Click(object sender, EventArgs e)
		{
			form1.n0 = 0;
			this.form1.nx = this.form1.ny = rx = ry = nx = ny = 256;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];
			org = new double[rx * ry];

			ClassMakePhantom mph = new ClassMakePhantom();
			mph.make_shepp(fr, nx, ny);

			this.form1.imf = new double[nx * ny];
			this.form1.fileLen = nx * ny * 4;

			for (int i = 0; i < (nx * ny); i++)
				this.form1.imf[i] = org[i] = fr[i];

			this.form1.menuItemFUpdate.Enabled = false;
			this.form1.toolStripButtonUpdate.Enabled = false;
			this.form1.menuItemFUpdataAll.Enabled = false;
			this.form1.toolStripButtonUpdateAll.Enabled = false;
			this.form1.menuItemFEndian.Enabled = false;
			this.form1.filename = "Shepp画像";
			this.form1.labelFname.Text = this.form1.filename;
			this.form1.labelSize.Text = "[ 256x256 float ]";


			this.form1.menuItemEReset_Click(sender, e);

			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			dnum = 1;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Loads the 512x512 built-in bitmap and keeps only each pixel's red channel as the
		/// intensity.
		/// </summary>
		private void toolStripLenaImage_Click(object sender, EventArgs e)
		{
			form1.n0 = 0;
			this.form1.nx = this.form1.ny = rx = ry = nx = ny = 512;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];
			org = new double[rx * ry];

			this.form1.imf = new double[nx * ny];
			this.form1.fileLen = nx * ny * 4;

			Bitmap lena = Resources.lena_std;
			Bitmap bmp = new Bitmap(lena);

			// GetPixel throws if the bitmap is smaller than 512x512, so the resource must be at
			// least that size.
			for (int j = 0; j < ny; j++)
				for (int i = 0; i < nx; i++)
					fr[j * nx + i] = bmp.GetPixel(i, j).R;
			bmp.Dispose();
			lena.Dispose();

			for (int i = 0; i < (nx * ny); i++)
				this.form1.imf[i] = org[i] = fr[i];

			this.form1.menuItemFUpdate.Enabled = false;
			this.form1.toolStripButtonUpdate.Enabled = false;
			this.form1.menuItemFUpdataAll.Enabled = false;
			this.form1.toolStripButtonUpdateAll.Enabled = false;
			this.form1.menuItemFEndian.Enabled = false;
			this.form1.filename = "レナ画像";
			this.form1.labelFname.Text = this.form1.filename;
			this.form1.labelSize.Text = "[ 512x512 float ]";

			this.form1.menuItemEReset_Click(sender, e);

			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			dnum = 1;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Lets the modal noise dialog change form1.imf, then reloads fr from it and clears fi. rx,
		/// ry and org are left alone, so reset afterwards returns to the image before the noise was
		/// added.
		/// </summary>
		private void toolStripAddNoise_Click(object sender, EventArgs e)
		{
			form390 = new Form390addnoise();
			form390.form1 = this.form1;
			form390.ShowDialog();
			form390.Dispose();

			nx = this.form1.nx;
			ny = this.form1.ny;

			fr = new double[nx * ny];
			fi = new double[nx * ny];
			bw = new double[nx * ny];

			for (int i = 0; i < (nx * ny); i++)
				fr[i] = this.form1.imf[i];

			this.form1.menuItemEReset_Click(sender, e);

			if (this.form1.labelFname.Text.Contains("虚部画像"))
			{
				this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			}
			else if (!this.form1.labelFname.Text.Contains("実部画像"))
			{
				this.form1.labelFname.Text += " (実部画像)";
			}

			dnum = 1;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Draws a 64x64 preview of fr, stretched linearly so min maps to 0 and max to 255.
		/// </summary>
		private void display_real()
		{
			double max, min;

			max = min = fr[0];
			// The else branch is enough because a value above the running max cannot also be below
			// the running min.
			for (int i = 1; i < (nx * ny); i++)
			{
				if (fr[i] > max) max = fr[i];
				else if (fr[i] < min) min = fr[i];
			}

			if (pictureBoxReal.Image != null) pictureBoxReal.Image.Dispose();
			if (max > min)
			{
				Bitmap bmp = new Bitmap(64, 64);

				for (int j = 0; j < 64; j++)
				{
					for (int i = 0; i < 64; i++)
					{
						// Nearest-neighbour sampling. For a 512x512 image, thumbnail pixel (10, 5)
						// reads row 5*512/64 = 40 and column 10*512/64 = 80.
						int val = (int)((fr[(j * ny / 64) * nx + i * nx / 64] - min) / (max - min) * 255.0);
						if (val < 0) val = 0;
						if (val > 255) val = 255;
						bmp.SetPixel(i, j, Color.FromArgb(val, val, val));
					}
				}

				pictureBoxReal.Image = bmp;
			}
			else
			{
				// A flat buffer has max equal to min, which would divide by zero, so it shows
				// plain gray. This happens for fi before any transform.
				pictureBoxReal.Image = new Bitmap(64, 64);
				Graphics g1 = Graphics.FromImage(pictureBoxReal.Image);
				g1.Clear(Color.Gray);
				g1.Dispose();
			}

			if (dnum == 1)
			{
				Graphics g = Graphics.FromImage(pictureBoxReal.Image);
				g.PageUnit = GraphicsUnit.Pixel;
				Pen pen_red = new Pen(Color.Red);
				g.DrawRectangle(pen_red, 0, 0, 63, 63);
				pen_red.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// Same as display_real but for fi, and the frame is drawn when dnum is 2.
		/// </summary>
		private void display_imaginary()
		{
			double max, min;

			max = min = fi[0];
			for (int i = 1; i < (nx * ny); i++)
			{
				if (fi[i] > max) max = fi[i];
				else if (fi[i] < min) min = fi[i];
			}

			if (pictureBoxImaginary.Image != null) pictureBoxImaginary.Image.Dispose();
			if (max > min)
			{
				Bitmap bmp = new Bitmap(64, 64);

				for (int j = 0; j < 64; j++)
				{
					for (int i = 0; i < 64; i++)
					{
						int val = (int)((fi[(j * ny / 64) * nx + i * nx / 64] - min) / (max - min) * 255.0);
						if (val < 0) val = 0;
						if (val > 255) val = 255;
						bmp.SetPixel(i, j, Color.FromArgb(val, val, val));
					}
				}

				pictureBoxImaginary.Image = bmp;
			}
			else
			{
				pictureBoxImaginary.Image = new Bitmap(64, 64);
				Graphics g1 = Graphics.FromImage(pictureBoxImaginary.Image);
				g1.Clear(Color.Gray);
				g1.Dispose();
			}

			if (dnum == 2)
			{
				Graphics g = Graphics.FromImage(pictureBoxImaginary.Image);
				g.PageUnit = GraphicsUnit.Pixel;
				Pen pen_red = new Pen(Color.Red);
				g.DrawRectangle(pen_red, 0, 0, 63, 63);
				pen_red.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// Runs when the real-part thumbnail is clicked. It puts fr into form1 and renames the
		/// imaginary and phase tags to the real and absolute-value tags.
		/// </summary>
		private void buttonReal_Click(object sender, EventArgs e)
		{
			double max, min;

			// The range of the image about to be replaced is taken before the overwrite. If it
			// matches form1.max and form1.min, form1 is refreshed through its reset handler;
			// otherwise it goes through display().
			max = min = this.form1.imf[0];
			for (int i = 1; i < (nx * ny); i++)
			{
				if (this.form1.imf[i] > max) max = this.form1.imf[i];
				if (this.form1.imf[i] < min) min = this.form1.imf[i];
			}

			for (int i = 0; i < (nx * ny); i++)
			{
				this.form1.imf[i] = fr[i];
			}

			if ((max == this.form1.max) && (min == this.form1.min))
			{
				this.form1.menuItemEReset_Click(sender, e);
			}
			else
			{
				this.form1.display();
			}

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";

			this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("虚部画像", "実部画像");
			this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("位相画像", "絶対値画像");

			dnum = 1;
			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Mirror of buttonReal_Click for fi, with the tag renames running the other way and dnum
		/// set to 2.
		/// </summary>
		private void buttonImaginary_Click(object sender, EventArgs e)
		{
			double max, min;

			max = min = this.form1.imf[0];
			for (int i = 1; i < (nx * ny); i++)
			{
				if (this.form1.imf[i] > max) max = this.form1.imf[i];
				if (this.form1.imf[i] < min) min = this.form1.imf[i];
			}

			for (int i = 0; i < (nx * ny); i++)
			{
				this.form1.imf[i] = fi[i];
			}

			if ((max == this.form1.max) && (min == this.form1.min))
			{
				this.form1.menuItemEReset_Click(sender, e);
			}
			else
			{
				this.form1.display();
			}

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";

			this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("実部画像", "虚部画像");
			this.form1.labelFname.Text = this.form1.labelFname.Text.Replace("絶対値画像", "位相画像");

			dnum = 2;
			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Forward 2D transform done in place as two 1D passes. A pass with sizes nx, ny is
		/// followed by a transpose of both buffers, then a pass with the sizes swapped, and a final
		/// transpose puts the data back in the nx-by-ny layout.
		/// </summary>
		private void buttonFFT_Click(object sender, System.EventArgs e)
		{
			ClassFFT fft = new ClassFFT();

			fft.fft1d(1, fr, fi, nx, ny);
			fft.transpose(fr, nx, ny);
			fft.transpose(fi, nx, ny);
			fft.fft1d(1, fr, fi, ny, nx);
			fft.transpose(fr, ny, nx);
			fft.transpose(fi, ny, nx);

			// Only the real part goes to form1; the imaginary part stays in fi and can be shown by
			// clicking its thumbnail.
			for (int i = 0; i < (nx * ny); i++)
				this.form1.imf[i] = fr[i];

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
			this.form1.labelFname.Text = "2次元フーリエ変換（実部画像）";

			this.form1.menuItemEReset_Click(sender, e);

			dnum = 1;
			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Same sequence as buttonFFT_Click with direction -1.
		/// </summary>
		private void buttonIFT_Click(object sender, System.EventArgs e)
		{
			ClassFFT fft = new ClassFFT();

			fft.fft1d(-1, fr, fi, nx, ny);
			fft.transpose(fr, nx, ny);
			fft.transpose(fi, nx, ny);
			fft.fft1d(-1, fr, fi, ny, nx);
			fft.transpose(fr, ny, nx);
			fft.transpose(fi, ny, nx);

			for (int i = 0; i < (nx * ny); i++)
				this.form1.imf[i] = fr[i];

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
			this.form1.labelFname.Text = "2次元フーリエ逆変換（実部画像）";

			this.form1.menuItemEReset_Click(sender, e);

			dnum = 1;
			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Rebuilds the mask from the spinners and multiplies it into whatever fr and fi hold now.
		/// Clicking twice applies it twice: a bin weighted 0.5 ends at 0.25.
		/// </summary>
		private void buttonButterworth_Click(object sender, System.EventArgs e)
		{
			make_butterworth();

			for (int i = 0; i < (nx * ny); i++)
			{
				fr[i] *= bw[i];
				fi[i] *= bw[i];
				this.form1.imf[i] = fr[i];
			}

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
			this.form1.labelFname.Text = "バタワースフィルタ後（実部画像）";

			this.form1.menuItemEReset_Click(sender, e);

			dnum = 1;
			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Fills bw with 1 / (1 + (r / cutOff)^(2 * order)), where r is the distance from the array
		/// centre (nx/2, ny/2), with each axis divided by its own size. With the default cutoff
		/// 0.25 and order 4 on a 256x256 image, the centre gets r = 0 and weight 1, and (192, 128)
		/// gets r = 0.25 and weight 0.5.
		/// </summary>
		private void make_butterworth()
		{
			double cutOff = (double)numericUpDownCutOff.Value;
			int order = (int)numericUpDownOrder.Value;

			for (int j = 0; j < ny; ++j)
			{
				// Dividing x by nx and y by ny means r reaches 0.5 at the edges on both axes even
				// for non-square images.
				double y = (double)(ny / 2 - j) / (double)ny;
				for (int i = 0; i < nx; ++i)
				{
					double x = (double)(i - nx / 2) / (double)nx;
					double r = Math.Sqrt(x * x + y * y);

					bw[j * nx + i] = 1.0 / (1.0 + Math.Pow(r / cutOff, 2.0 * order));
				}
			}
		}

		/// <summary>
		/// Plots the 1D profile of the same formula across the 128-pixel-wide box, for r running
		/// from 0.5 down to 0 at the middle and back to 0.5.
		/// </summary>
		private void plot_butterworth()
		{
			double cutOff = (double)numericUpDownCutOff.Value;
			int order = (int)numericUpDownOrder.Value;

			pictureBoxButterworth.Image = new Bitmap(pictureBoxButterworth.Width, pictureBoxButterworth.Height);
			Graphics g = Graphics.FromImage(pictureBoxButterworth.Image);
			g.PageUnit = GraphicsUnit.Pixel;
			g.Clear(Color.White);
			Pen pen = new Pen(Color.Gray);
			g.DrawLine(pen, 0, pictureBoxButterworth.Height / 2, pictureBoxButterworth.Width, pictureBoxButterworth.Height / 2);
			g.DrawLine(pen, pictureBoxButterworth.Width / 2, 0, pictureBoxButterworth.Width / 2, pictureBoxButterworth.Height);

			pen.Color = Color.Blue;
			// The negative start is harmless because 2 * order is an even integer, so the power
			// stays positive.
			double r = -0.5;
			double val = 1.0 / (1.0 + Math.Pow(r / cutOff, 2.0 * order));
			// Maps a weight of 1 near the top and 0 near the bottom with a small margin. For the
			// 75-pixel-high box, weight 0.5 lands at y = 70 * 0.5 + 2.5, truncated to 37.
			int y = (int)((pictureBoxButterworth.Height - 5) * (1.0 - val) + 2.5);
			for (int i = 1; i < 128; ++i)
			{
				// Equals |i - 64| / 128, so column 64 is the centre (r = 0) and column 0 is r =
				// 0.5.
				r = Math.Sqrt(((double)i - 64.0) / 128.0 * ((double)i - 64.0) / 128.0);
				val = 1.0 / (1.0 + Math.Pow(r / cutOff, 2.0 * order));
				int y2 = (int)((pictureBoxButterworth.Height - 5) * (1.0 - val) + 2.5);
				g.DrawLine(pen, i - 1, y, i, y2);
				y = y2;
			}

			if (dnum == 3)
			{
				pen.Color = Color.Red;
				g.DrawRectangle(pen, 0, 0, pictureBoxButterworth.Width - 1, pictureBoxButterworth.Height - 1);
			}

			pen.Dispose();
			g.Dispose();

			pictureBoxButterworth.Invalidate();
		}

		/// <summary>
		/// Redraws the profile on every change, and regenerates and shows the mask in form1 only
		/// while the filter view is active.
		/// </summary>
		private void numericUpDownCutOff_ValueChanged(object sender, EventArgs e)
		{
			if (dnum == 3)
			{
				make_butterworth();

				for (int i = 0; i < (nx * ny); i++)
				{
					this.form1.imf[i] = bw[i];
				}

				this.form1.Text = "デモ - [バタワースフィルタ]";
				this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
				this.form1.labelFname.Text = "バタワースフィルタ [ Cutoff:" + numericUpDownCutOff.Value.ToString() + ", Order:" + numericUpDownOrder.Value.ToString() + " ]";

				this.form1.menuItemEReset_Click(sender, e);
			}

			plot_butterworth();
		}

		private void numericUpDownOrder_ValueChanged(object sender, EventArgs e)
		{
			if (dnum == 3)
			{
				make_butterworth();

				for (int i = 0; i < (nx * ny); i++)
				{
					this.form1.imf[i] = bw[i];
				}

				this.form1.Text = "デモ - [バタワースフィルタ]";
				this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
				this.form1.labelFname.Text = "バタワースフィルタ [ Cutoff:" + numericUpDownCutOff.Value.ToString() + ", Order:" + numericUpDownOrder.Value.ToString() + " ]";

				this.form1.menuItemEReset_Click(sender, e);
			}

			plot_butterworth();
		}

		/// <summary>
		/// Also wired to the context-menu view item. It shows the mask itself in form1, then
		/// selects the filter view so the thumbnails redraw without frames and the plot gets one.
		/// </summary>
		private void pictureBoxButterworth_Click(object sender, EventArgs e)
		{
			make_butterworth();

			for (int i = 0; i < (nx * ny); i++)
			{
				this.form1.imf[i] = bw[i];
			}

			this.form1.Text = "デモ - [バタワースフィルタ]";
			this.form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " float ]";
			this.form1.labelFname.Text = "バタワースフィルタ [ Cutoff:" + numericUpDownCutOff.Value.ToString() + ", Order:" + numericUpDownOrder.Value.ToString() + " ]";

			this.form1.menuItemEReset_Click(sender, e);

			dnum = 3;

			display_real();
			display_imaginary();

			plot_butterworth();
		}

		/// <summary>
		/// Puts the current profile plot on the clipboard.
		/// </summary>
		private void menuItemCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.pictureBoxButterworth.Image);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);

			// Unchecks form1's menu item for this window once the form is disposed.
			this.form1.menuItemDButterworth.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Designer layout. The cutoff spinner runs from 0.01 to 0.5 in steps of 0.01 starting at
		/// 0.25, and the order spinner runs from 1 to 32 starting at 4, so cutOff is never zero in
		/// the mask formula.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonIFT = new System.Windows.Forms.Button();
			this.buttonButterworth = new System.Windows.Forms.Button();
			this.buttonFFT = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxReal = new System.Windows.Forms.GroupBox();
			this.pictureBoxReal = new System.Windows.Forms.PictureBox();
			this.groupBoxImaginary = new System.Windows.Forms.GroupBox();
			this.pictureBoxImaginary = new System.Windows.Forms.PictureBox();
			this.numericUpDownCutOff = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOrder = new System.Windows.Forms.NumericUpDown();
			this.pictureBoxButterworth = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFilterView = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxButterworth = new System.Windows.Forms.GroupBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			this.groupBoxReal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).BeginInit();
			this.groupBoxImaginary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxButterworth)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBoxButterworth.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonIFT
			// 
			this.buttonIFT.Location = new System.Drawing.Point(10, 350);
			this.buttonIFT.Name = "buttonIFT";
			this.buttonIFT.Size = new System.Drawing.Size(130, 24);
			this.buttonIFT.TabIndex = 8;
			this.buttonIFT.Text = "2次元フーリエ逆変換";
			this.buttonIFT.UseVisualStyleBackColor = true;
			this.buttonIFT.Click += new System.EventHandler(this.buttonIFT_Click);
			// 
			// buttonButterworth
			// 
			this.buttonButterworth.Location = new System.Drawing.Point(5, 140);
			this.buttonButterworth.Name = "buttonButterworth";
			this.buttonButterworth.Size = new System.Drawing.Size(130, 24);
			this.buttonButterworth.TabIndex = 7;
			this.buttonButterworth.Text = "フィルタリング (掛け算)";
			this.buttonButterworth.UseVisualStyleBackColor = true;
			this.buttonButterworth.Click += new System.EventHandler(this.buttonButterworth_Click);
			// 
			// buttonFFT
			// 
			this.buttonFFT.Location = new System.Drawing.Point(10, 130);
			this.buttonFFT.Name = "buttonFFT";
			this.buttonFFT.Size = new System.Drawing.Size(130, 24);
			this.buttonFFT.TabIndex = 4;
			this.buttonFFT.Text = "2次元フーリエ変換";
			this.buttonFFT.UseVisualStyleBackColor = true;
			this.buttonFFT.Click += new System.EventHandler(this.buttonFFT_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(3, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 12);
			this.label1.TabIndex = 33;
			this.label1.Text = "cut off";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(71, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 34;
			this.label2.Text = "order";
			// 
			// groupBoxReal
			// 
			this.groupBoxReal.Controls.Add(this.pictureBoxReal);
			this.groupBoxReal.Location = new System.Drawing.Point(3, 35);
			this.groupBoxReal.Name = "groupBoxReal";
			this.groupBoxReal.Size = new System.Drawing.Size(70, 85);
			this.groupBoxReal.TabIndex = 35;
			this.groupBoxReal.TabStop = false;
			this.groupBoxReal.Text = "実部";
			// 
			// pictureBoxReal
			// 
			this.pictureBoxReal.Location = new System.Drawing.Point(3, 15);
			this.pictureBoxReal.Name = "pictureBoxReal";
			this.pictureBoxReal.Size = new System.Drawing.Size(64, 64);
			this.pictureBoxReal.TabIndex = 0;
			this.pictureBoxReal.TabStop = false;
			this.pictureBoxReal.Click += new System.EventHandler(this.buttonReal_Click);
			// 
			// groupBoxImaginary
			// 
			this.groupBoxImaginary.Controls.Add(this.pictureBoxImaginary);
			this.groupBoxImaginary.Location = new System.Drawing.Point(75, 35);
			this.groupBoxImaginary.Name = "groupBoxImaginary";
			this.groupBoxImaginary.Size = new System.Drawing.Size(70, 85);
			this.groupBoxImaginary.TabIndex = 36;
			this.groupBoxImaginary.TabStop = false;
			this.groupBoxImaginary.Text = "虚部";
			// 
			// pictureBoxImaginary
			// 
			this.pictureBoxImaginary.Location = new System.Drawing.Point(3, 15);
			this.pictureBoxImaginary.Name = "pictureBoxImaginary";
			this.pictureBoxImaginary.Size = new System.Drawing.Size(64, 64);
			this.pictureBoxImaginary.TabIndex = 0;
			this.pictureBoxImaginary.TabStop = false;
			this.pictureBoxImaginary.Click += new System.EventHandler(this.buttonImaginary_Click);
			// 
			// numericUpDownCutOff
			// 
			this.numericUpDownCutOff.DecimalPlaces = 2;
			this.numericUpDownCutOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownCutOff.Location = new System.Drawing.Point(5, 33);
			this.numericUpDownCutOff.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numericUpDownCutOff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownCutOff.Name = "numericUpDownCutOff";
			this.numericUpDownCutOff.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownCutOff.TabIndex = 5;
			this.numericUpDownCutOff.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.numericUpDownCutOff.ValueChanged += new System.EventHandler(this.numericUpDownCutOff_ValueChanged);
			// 
			// numericUpDownOrder
			// 
			this.numericUpDownOrder.Location = new System.Drawing.Point(73, 33);
			this.numericUpDownOrder.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericUpDownOrder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownOrder.Name = "numericUpDownOrder";
			this.numericUpDownOrder.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownOrder.TabIndex = 6;
			this.numericUpDownOrder.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownOrder.ValueChanged += new System.EventHandler(this.numericUpDownOrder_ValueChanged);
			// 
			// pictureBoxButterworth
			// 
			this.pictureBoxButterworth.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxButterworth.Location = new System.Drawing.Point(5, 60);
			this.pictureBoxButterworth.Name = "pictureBoxButterworth";
			this.pictureBoxButterworth.Size = new System.Drawing.Size(128, 75);
			this.pictureBoxButterworth.TabIndex = 39;
			this.pictureBoxButterworth.TabStop = false;
			this.pictureBoxButterworth.Click += new System.EventHandler(this.pictureBoxButterworth_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemFilterView});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(179, 48);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Image = global::_06image.Properties.Resources.Icon14;
			this.menuItemCopy.Name = "menuItemCopy";
			this.menuItemCopy.Size = new System.Drawing.Size(178, 22);
			this.menuItemCopy.Text = "コピー(&C)";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemFilterView
			// 
			this.menuItemFilterView.Image = global::_06image.Properties.Resources.Icon7;
			this.menuItemFilterView.Name = "menuItemFilterView";
			this.menuItemFilterView.Size = new System.Drawing.Size(178, 22);
			this.menuItemFilterView.Text = "フィルタの表示(&V)";
			this.menuItemFilterView.Click += new System.EventHandler(this.pictureBoxButterworth_Click);
			// 
			// groupBoxButterworth
			// 
			this.groupBoxButterworth.Controls.Add(this.pictureBoxButterworth);
			this.groupBoxButterworth.Controls.Add(this.numericUpDownOrder);
			this.groupBoxButterworth.Controls.Add(this.numericUpDownCutOff);
			this.groupBoxButterworth.Controls.Add(this.buttonButterworth);
			this.groupBoxButterworth.Controls.Add(this.label1);
			this.groupBoxButterworth.Controls.Add(this.label2);
			this.groupBoxButterworth.Location = new System.Drawing.Point(5, 170);
			this.groupBoxButterworth.Name = "groupBoxButterworth";
			this.groupBoxButterworth.Size = new System.Drawing.Size(139, 170);
			this.groupBoxButterworth.TabIndex = 5;
			this.groupBoxButterworth.TabStop = false;
			this.groupBoxButterworth.Text = "◆ バタワースフィルタ";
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
			this.toolStrip1.TabIndex = 37;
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
			// Form305butfil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.groupBoxButterworth);
			this.Controls.Add(this.groupBoxImaginary);
			this.Controls.Add(this.groupBoxReal);
			this.Controls.Add(this.buttonIFT);
			this.Controls.Add(this.buttonFFT);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form305butfil";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "バタワースフィルタ";
			this.Shown += new System.EventHandler(this.Form305butfil_Shown);
			this.groupBoxReal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).EndInit();
			this.groupBoxImaginary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxButterworth)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBoxButterworth.ResumeLayout(false);
			this.groupBoxButterworth.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
