/*
 * Runs an interactive OS-EM reconstruction demo on top of the main window form1. A source image
 * fre is turned into a sinogram prj by forward_projection, and an estimate im0 is then refined one
 * angle subset at a time. make_cij precomputes, for every angle and pixel, the leftmost of three
 * detector bins and three area weights, which f0_projection1 and f1_backproj1 reuse to project im0
 * and to backproject ratios. Each update runs four steps (project, ratio, backproject, multiply)
 * on the subset chosen by np, either through the four buttons or in buttonAuto's loop. Results are
 * drawn by copying arrays into form1.imf, so form1's size fields always describe whatever was
 * drawn last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
	/// <summary>
	/// Form316reconosem の概要の説明です。
	/// </summary>
	public class Form316reconosem : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window whose nx, ny, imf and fileLen serve both as the input image and as the
		/// target of every draw_image call.
		/// </summary>
		public Form1 form1;
		private Form390addnoise form390;

		/// <summary>
		/// nx, ny give the image size, and nn counts subset updates since the last reset; ni and np
		/// are derived from nn by draw_iteration_number.
		/// </summary>
		private int nx, ny, nn, ni, np;
		/// <summary>
		/// px is the number of detector bins per angle and pa the number of angles, so each
		/// sinogram array holds pa rows of px values.
		/// </summary>
		private int px, pa;
		/// <summary>
		/// Size of the image last loaded, kept so toolStripResetImage can restore org at its own
		/// dimensions.
		/// </summary>
		private int rx, ry;
		/// <summary>
		/// Subset count: subset s covers angles sub[s], sub[s]+ss, sub[s]+2ss and so on, below pa.
		/// </summary>
		private int ss;

		/// <summary>
		/// fre is projected, prj is the measured sinogram, org the reset copy, im0 the estimate,
		/// pr0 its projection, rt1 the ratio prj/pr0 and im1 the backprojected ratio.
		/// </summary>
		private double[] fre, prj, org, im0, pr0, rt1, im1;
		/// <summary>
		/// Start angle of each subset in processing order, filled by define_subset_sequence.
		/// </summary>
		private int[] sub;

		/// <summary>
		/// For angle m and pixel p, at index m*nx*ny + p: cx is the first of three adjacent bins,
		/// and c0, c1, c2 are the pixel's area in each of those bins.
		/// </summary>
		private int[] cx;
		private double[] c0, c1, c2;

		/// <summary>
		/// 1 spreads the pa angles over 180 degrees, 2 over 360 degrees.
		/// </summary>
		private int pi2pi = 1;

		private System.ComponentModel.IContainer components;
        private GroupBox groupBoxInitialImage;
        private Button buttonCircle;
        private Button buttonUniform;
        private GroupBox groupBoxIteration;
        private Button buttonTimes;
        private Button buttonBackproj;
        private Label labelIteration;
        private Button buttonRatio;
        private Button buttonProjection;
        private Button buttonAuto;
        private Label label1;
        private NumericUpDown numericUpDownIteration;
        private GroupBox groupBoxProjection;
        private NumericUpDown numericUpDownProjection;
        private Label label5;
        private RadioButton radioButton2Pi;
        private RadioButton radioButton1Pi;
        private Button buttonMakeProjection;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripGetImage;
        private ToolStripButton toolStripResetImage;
        private ToolStripButton toolStripSheppImage;
		private ToolStripButton toolStripLenaImage;
		private ToolStripButton toolStripAddNoise;
        private Label label2;
        private Label labelProjection;
        private Label label3;
        private NumericUpDown numericUpDownSubset;

		public Form316reconosem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes form1's image, or builds the Shepp phantom when form1 has none, then allocates and
		/// fills the weight tables with pa equal to the image height.
		/// </summary>
		private void Form316reconosem_Shown(object sender, System.EventArgs e)
		{
            form1.Text = "デモ - [OS-EM法]";
			// ss must be set before define_subset_sequence sizes sub from it.
			ss = (int)numericUpDownSubset.Value;
            if (form1.imf == null)
			{
				toolStripSheppImage_Click(sender, e);
			}
			else
			{
				rx = px = nx = form1.nx;
				ry = pa = ny = form1.ny;
				org = new double[nx * ny];
				reset_array();
				for (int i = 0; i < nx * ny; i++)
				{
					// The same data goes into fre, prj and org, so it can be projected with 作成 or
					// used directly as a sinogram of px bins by pa angles.
					org[i] = prj[i] = fre[i] = form1.imf[i];
                    im0[i] = 1.0;
                }
			}
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
            // Each table holds pa * nx * ny entries; 256 angles on a 256x256 image make about 16.8
            // million per table.
            cx = new int[pa * nx * ny];
            c0 = new double[pa * nx * ny];
            c1 = new double[pa * nx * ny];
            c2 = new double[pa * nx * ny];
            make_cij();
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			// If this changes the value, numericUpDownProjection_ValueChanged fires and rebuilds
			// the tables for pa angles.
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			// At most one subset per angle.
			numericUpDownSubset.Maximum = Convert.ToDecimal(pa);
		}

		private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
		{
			toolStrip1.Focus();
		}

		/// <summary>
		/// Adopts the image form1 shows now as source, sinogram and reset copy; after draw_image,
		/// that image may be a sinogram or an estimate.
		/// </summary>
		private void toolStripGetImage_Click(object sender, System.EventArgs e)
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
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Restores org at its saved size rx by ry and writes that size back into form1 before
		/// rebuilding the arrays.
		/// </summary>
		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			px = nx = form1.nx = rx;
			pa = ny = form1.ny = ry;
			reset_array();
			for (int i = 0; i < nx * ny; i++)
			{
				prj[i] = fre[i] = org[i];
				im0[i] = 1.0;
			}
			draw_image(sender, e, org, nx, ny);
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Builds a 256x256 phantom in fre through ClassMakePhantom and makes it form1's image, the
		/// source, the sinogram and the reset copy.
		/// </summary>
		private void toolStripSheppImage_Click(object sender, System.EventArgs e)
		{
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny =256;
			org = new double[rx * ry];
			reset_array();
			ClassMakePhantom makePhantom = new ClassMakePhantom();
			makePhantom.make_shepp(fre, nx, ny);
			form1.imf = new double[nx * ny];
			// Four bytes per pixel, matching the float size shown in labelSize.
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++)
			{
				form1.imf[i] = org[i] = prj[i] = fre[i];
                im0[i] = 1.0;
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
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Loads the 512x512 bitmap resource and uses each pixel's red channel as the value in fre.
		/// </summary>
		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
			org = new double[rx * ry];
			reset_array();
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			Bitmap lena = _06image.Properties.Resources.lena_std;
			Bitmap bitmap = new Bitmap(lena);
			for (int j = 0; j < ny; j++)
			{
				for (int i = 0; i < nx; i++)
				{
					fre[j * nx + i] = bitmap.GetPixel(i, j).R;
				}
			}
			bitmap.Dispose();
			lena.Dispose();
			for (int i = 0; i < nx * ny; i++)
			{
				form1.imf[i] = org[i] = prj[i] = fre[i];
				im0[i] = 1.0;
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
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Opens Form390addnoise modally on form1, then reloads fre and prj from whatever image
		/// form1 holds once the dialog closes.
		/// </summary>
		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			form390 = new Form390addnoise();
			form390.form1 = this.form1;
			form390.ShowDialog();
			form390.Dispose();
			px = nx = form1.nx;
			pa = ny = form1.ny;
			// org, rx and ry are left as they were, so toolStripResetImage still restores the
			// image held before the dialog.
			reset_array();
			for (int i = 0; i < nx * ny; i++)
			{
				prj[i] = fre[i] = form1.imf[i];
				im0[i] = 1.0;
			}
			if (numericUpDownProjection.Value > Convert.ToDecimal(pa * 10)) numericUpDownProjection.Value = Convert.ToDecimal(pa);    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
			numericUpDownProjection.Maximum = Convert.ToDecimal(pa * 10);
			if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
			numericUpDownProjection.Value = Convert.ToDecimal(pa);
			form1.menuItemEReset_Click(sender, e);
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Only radioButton1Pi is wired, and choosing 360 degrees unchecks it, which also raises
		/// this handler. The weights are rebuilt for the new span, while prj keeps its contents
		/// until 作成 is pressed.
		/// </summary>
		private void radioButton1Pi_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButton1Pi.Checked)
			{
				pi2pi = 1;
			}
			else
			{
				pi2pi = 2;
			}
			make_cij();
		}

		/// <summary>
		/// Keeps the image size and detector width, reallocates pr0, rt1 and the weight tables for
		/// pa rows, and restarts the update count.
		/// </summary>
		private void numericUpDownProjection_ValueChanged(object sender, System.EventArgs e)
		{
			pa=(int)numericUpDownProjection.Value;
			pr0 = new double[px * pa];
			rt1 = new double[px * pa];
			// prj is replaced only when its length no longer equals px * pa, so a sinogram of the
			// right shape survives.
			if (prj.Length != px * pa) prj = new double[px * pa];
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
			cx = new int[pa * nx * ny];
			c0 = new double[pa * nx * ny];
			c1 = new double[pa * nx * ny];
			c2 = new double[pa * nx * ny];
            make_cij();
		}

		/// <summary>
		/// Computes and shows the sinogram of fre, then resets the estimate to all ones so
		/// iteration starts again.
		/// </summary>
		private void buttonMakeProjection_Click(object sender, System.EventArgs e)
		{
			forward_projection(sender, e);
			draw_image(sender, e, prj, px, pa);
			for (int i = 0; i < nx * ny; i++)
			{
				im0[i] = 1.0;
			}
			nn = 0;
			draw_iteration_number();
		}

		private void buttonUniform_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < nx * ny; i++)
			{
				im0[i] = 1.0;
			}
			form1.labelFname.Text = "初期画像（一様）";
			draw_image(sender, e, im0, nx, ny);
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Sets im0 to 1 inside the inscribed circle and 0 outside. For 256x256 the test is
		/// (i-128)^2 + (j-128)^2 &lt; 16384, which is radius 128. Zeros stay zero, because each
		/// update only multiplies im0.
		/// </summary>
		private void buttonCircle_Click(object sender, System.EventArgs e)
		{
			for (int j = 0; j < ny; j++)
			{
				for (int i = 0; i < nx; i++)
				{
					if ((i - nx / 2) * (i - nx / 2) + (j - ny / 2) * (j - ny / 2) < nx*ny/4)
					{
						im0[j * nx + i] = 1.0;
					}
					else
					{
						im0[j * nx + i] = 0.0;
					}
				}
			}
			form1.labelFname.Text = "初期画像（内接円）";
			draw_image(sender, e, im0, nx, ny);
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// A new ss changes the order in sub and the meaning of np, so the count restarts.
		/// </summary>
		private void numericUpDownSubset_ValueChanged(object sender, System.EventArgs e)
		{
			ss = (int)numericUpDownSubset.Value;
			define_subset_sequence();
			nn = 0;
			draw_iteration_number();
		}

		/// <summary>
		/// Step 1 projects im0 into pr0 for every angle of subset np. The four step buttons must be
		/// pressed in order, because each one reads the array the previous step wrote.
		/// </summary>
		private void buttonProjection_Click(object sender, System.EventArgs e)
		{
			int k = sub[np];
			while (k < pa)
			{
				f0_projection1(k);
				k += ss;
			}
			draw_image(sender, e, pr0, px, pa);
		}

		/// <summary>
		/// Step 2 divides the measured projection by the estimated one for the subset's rows. Where
		/// pr0 is below 0.0001, the bin takes prj itself instead of a near-zero quotient.
		/// </summary>
		private void buttonRatio_Click(object sender, System.EventArgs e)
		{
			int k = sub[np];
			while (k < pa)
			{
				for (int i = 0; i < px; i++)
				{
					if (pr0[k * px + i] < 0.0001)
					{
						rt1[k * px + i] = prj[k * px + i];
					}
					else
					{
						rt1[k * px + i] = prj[k * px + i] / pr0[k * px + i];
					}
				}
				k += ss;
			}
			draw_image(sender, e, rt1, px, pa);
		}

		/// <summary>
		/// Step 3 backprojects the subset's rt1 rows into im1, which is cleared first because
		/// f1_backproj1 only adds.
		/// </summary>
		private void buttonBackproj_Click(object sender, System.EventArgs e)
		{

			for (int i = 0; i < nx * ny; i++)
			{
				im1[i] = 0.0;
			}
			int l = sub[np];
			while (l < pa)
			{
				f1_backproj1(l);
				l += ss;
			}
			draw_image(sender, e, im1, nx, ny);
		}

		/// <summary>
		/// Step 4 multiplies im0 by the backprojected ratio and advances nn, which selects the next
		/// subset.
		/// </summary>
		private void buttonTimes_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < nx * ny; i++)
			{
				// ss / pa divides by the angles per subset. With pa = 256 and ss = 16, a subset
				// has 16 angles, so where every ratio is 1 a fully covered pixel gets im1 = 16 and
				// stays unchanged.
				im0[i] = im0[i] * im1[i] * ss / pa;
			}
			draw_image(sender, e, im0, nx, ny);
			nn++;
			draw_iteration_number();
		}

		/// <summary>
		/// Repeats the four steps numericUpDownIteration.Value times and draws after each round.
		/// Each round updates one subset, not a full pass over all ss subsets.
		/// </summary>
		private void buttonAuto_Click(object sender, System.EventArgs e)
		{
			for (int n = 0; n < (int)numericUpDownIteration.Value; n++)
			{
				// draw_iteration_number advanced np at the end of the previous round, so each
				// round uses the next subset.
				int l = sub[np];
				while (l < pa)
				{
					f0_projection1(l);
					l += ss;
				}

				int k = sub[np];
				while (k < pa)
				{
					for (int i = 0; i < px; i++)
					{
						if(pr0[k * px + i] < 0.0001)
						{
							rt1[k * px + i] = prj[k * px + i];
						}
						else
						{
							rt1[k * px + i] = prj[k * px + i] / pr0[k * px + i];
						}
					}
					k += ss;
				}
				for (int i = 0; i < nx * ny; i++)
				{
					im1[i] = 0.0;
				}
				int p = sub[np];
				while (p < pa)
				{
					f1_backproj1(p);
					p += ss;
				}
				for (int i = 0; i < nx * ny; i++)
				{
					im0[i] = im0[i] * im1[i] * ss / pa;
				}

				draw_image(sender, e, im0, nx, ny);
				nn++;
				draw_iteration_number();
			}
		}

		/// <summary>
		/// Allocates every working array from the current nx, ny, px and pa; callers set those
		/// sizes first and refill fre, prj and im0 afterwards.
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
		/// Each halving of k appends, for every entry so far, that entry plus k/2. For ss = 4 this
		/// gives 0, 2, 1, 3. For ss = 6 the loop gives 0, 3, 1, 4, and the fill below appends 2 and
		/// 5.
		/// </summary>
		private void define_subset_sequence()
		{
			sub = new int [ss];
			int m = 0, iii = 0;
			sub[iii] = 0; iii++;
			int k = ss, l = 1;
			while (k > 1)
			{
				for (m = 0; m < l; m++)
				{
					sub[iii] = sub[m] + k/2; iii++;
				}
				k = k / 2;
				l = l * 2;
			}
			bool[] used = new bool[ss];    // 2のべき乗でないとき、残りのサブセットを順に加える
			for (m = 0; m < iii; m++) used[sub[m]] = true;
			for (m = 0; m < ss; m++) if (!used[m]) { sub[iii] = m; iii++; }
		}

		/// <summary>
		/// Copies img into a fresh form1.imf of x by y and redraws it. This overwrites form1's size
		/// fields, which later image grabs read.
		/// </summary>
		private void draw_image(object s, System.EventArgs e, double[] img, int x, int y)
		{
			form1.nx = x;
			form1.ny = y;
			form1.fileLen = x * y * 4;
			form1.imf = new double[x * y];
			for (int i = 0; i < x * y; i++)
			{
				form1.imf[i] = img[i];
			}
			form1.menuItemEReset_Click(s, e);
		}

		/// <summary>
		/// With ss = 16 and nn = 35, ni = 2 and np = 3. Refresh repaints the labels at once, so
		/// progress shows during buttonAuto's loop.
		/// </summary>
		private void draw_iteration_number()
		{
			ni = nn / ss;
			np = nn % ss;
			labelIteration.Text = "回数 - " + ni.ToString();
			labelProjection.Text = "セット - " + np.ToString();
			labelIteration.Refresh();
			labelProjection.Refresh();
		}

		/// <summary>
		/// Fills cx, c0, c1 and c2 with the same footprint model that forward_projection computes
		/// inline, so projection and backprojection share one set of weights.
		/// </summary>
		private void make_cij()
		{
			int k;
			double y, up, x, um, um1, up1;
			double[] s1 = new double[3];
			double alpha;

		for (int m = 0; m < pa; m++)
		{
			// The angle step is pi2pi * pi / pa, which is pi/256 for pa = 256 and 180 degrees.
			alpha = pi2pi * Math.PI * m / pa;
			up = Math.Sin(alpha);
			um = Math.Cos(alpha);
			// up1 is the larger and um1 the smaller of |sin| and |cos|. A unit pixel projects to a
			// trapezoid of width up1 + um1, with a flat top of width up1 - um1, height 1/up1 and
			// area 1.
			if (Math.Abs(up) > Math.Abs(um))
			{
				up1 = Math.Abs(up);
				um1 = Math.Abs(um);
			}
			else
			{
				up1 = Math.Abs(um);
				um1 = Math.Abs(up);
			}

			for (int j = 0; j < ny; j++)
			{                                                                                      
				// y counts rows upward from the centre, and x is the pixel centre on the detector
				// axis. k is the nearest bin, so x lies within 0.5 of k.
				y = ny / 2 - j;
				for (int i = 0; i < nx; i++)
				{
					s1[0] = 0.0; s1[1] = 0.0; s1[2] = 0.0;
                    x = (i - nx / 2) * um + y * up;
					k = (int)Math.Floor(x + 0.5);

					// The footprint is at most about 1.414 wide and centred within 0.5 of k, so it
					// reaches only bins k-1 to k+1. This test keeps all three inside 0..px-1.
					if (k + px / 2 >= 1 && k + px / 2 <= px - 2)
					{
						// s1[0] is the area left of k - 0.5. It is a full slope triangle plus a
						// flat strip when that edge cuts the flat top, or g^2/(2 up1 um1) when the
						// edge cuts the slope. When um1 is 0 both tests coincide, so the division
						// by um1 is not reached.
						double h = k - 0.5, g;
						if ((g = h - (x - (up1 - um1) / 2.0)) > 0)
						{
                            s1[0] = um1 / (2.0 * up1) + g / up1;
                        }
						else if ((g = h - (x - (up1 + um1) / 2.0)) > 0.0)
						{
                            s1[0] = g * g / (2.0 * up1 * um1); 
                        }
						// s1[2] mirrors this on the right of k + 0.5, and s1[1] takes the rest so
						// the three sum to 1. At angle 0 with x = 2.3 and k = 2: s1[0] = 0, s1[2]
						// = 0.3, s1[1] = 0.7.
						h = k + 0.5;
						if ((g = x + (up1 - um1) / 2.0 - h) > 0)
						{
                            s1[2] = um1 / (2.0 * up1) + g / up1;
                        }
						else if ((g = x + (up1 + um1) / 2.0 - h) > 0)
						{
                            s1[2] = g * g / (2.0 * up1 * um1);
						}
						s1[1] = 1.0 - s1[0] - s1[2];

						// Stores the leftmost bin; projection writes to cx, cx+1 and cx+2.
						cx[m * nx * ny + j * nx + i] = k + px / 2 - 1;
						c0[m * nx * ny + j * nx + i] = s1[0];
						c1[m * nx * ny + j * nx + i] = s1[1];
						c2[m * nx * ny + j * nx + i] = s1[2];
					}
					else
					{	// 検出器の外：前の角度範囲の重みを残さない
						// cx keeps its earlier value, either 0 or a bin set for another span, so
						// it stays a usable index while the zero weights add nothing.
						c0[m * nx * ny + j * nx + i] = c1[m * nx * ny + j * nx + i] = c2[m * nx * ny + j * nx + i] = 0.0;
					}
				}
			}
		}
        }

		/// <summary>
		/// Rebuilds prj from fre by adding each pixel into three bins per angle, using the weights
		/// make_cij uses.
		/// </summary>
		private void forward_projection(Object sender, System.EventArgs e)
		{
			int k;
			double y, um, up, um1, up1;
			double[] s1 = new double[3];
			double alpha;

			prj = null;
			prj = new double[px * pa];
			for (int j = 0; j < px * pa; j++)
			{
				prj[j] = 0.0;
			}
			for (int l = 0; l < pa; l++)
			{
				alpha = pi2pi * Math.PI * l / pa;
				up = Math.Sin(alpha);
				um = Math.Cos(alpha);
				if (Math.Abs(up) > Math.Abs(um))
				{
					up1 = Math.Abs(up);
					um1 = Math.Abs(um);
				}
				else
				{
					up1 = Math.Abs(um);
					um1 = Math.Abs(up);
				}

				for (int j = 0; j < ny; j++)
				{
					y = ny / 2 - j;
					for (int i = 0; i < nx; i++)
					{
						s1[0] = 0.0;
						s1[1] = 0.0;
						s1[2] = 0.0;

						double x = (i - nx / 2) * um + y * up;
						k = (int)Math.Floor(x + 0.5);

						if (k + px / 2 >= 1 && k + px / 2 <= px - 2)
						{
							double h = k - 0.5, g;
							if ((g = h - (x - (up1 - um1) / 2.0)) > 0)
							{
								s1[0] = um1 / (2.0 * up1) + g / up1;
							}
							else if ((g = h - (x - (up1 + um1) / 2.0)) > 0.0)
							{
								s1[0] = g * g / (2.0 * up1 * um1);
							}
							h = k + 0.5;
							if ((g = x + (up1 - um1) / 2.0 - h) > 0)
							{
								s1[2] = um1 / (2.0 * up1) + g / up1;
							}
							else if ((g = x + (up1 + um1) / 2.0 - h) > 0)
							{
								s1[2] = g * g / (2.0 * up1 * um1);
							}
							s1[1] = 1.0 - s1[0] - s1[2];

							// Bins k+px/2-1 through k+px/2+1 match cx through cx+2 in make_cij,
							// with bin px/2 at the detector centre.
							prj[l * px + k + px / 2 - 1] = prj[l * px + k + px / 2 - 1] + fre[j * nx + i] * s1[0];
							prj[l * px + k + px / 2] = prj[l * px + k + px / 2] + fre[j * nx + i] * s1[1];
							prj[l * px + k + px / 2 + 1] = prj[l * px + k + px / 2 + 1] + fre[j * nx + i] * s1[2];
						}
					}
				}
				// The rows finished so far are redrawn after every angle, so the sinogram appears
				// row by row and form1 is redrawn pa times.
				form1.n0 = 0;
				form1.nx = px;
				form1.ny = l + 1;
				form1.fileLen = px * (l + 1) * 4;
				form1.imf = new double[px * (l + 1)];
				for (int i = 0; i < (l + 1) * px; i++)
				{
					form1.imf[i] = prj[i];
				}
				form1.menuItemEReset_Click(sender, e);
			}
		}

		/// <summary>
		/// Projects im0 at angle k into row k of pr0; the row is cleared first because the loop
		/// only adds.
		/// </summary>
		private void f0_projection1(int k)
		{
			for (int i = 0; i < px; i++)
			{
				pr0[k * px + i] = 0.0;
			}
			for (int i = 0; i < nx * ny; i++)
			{
				pr0[k * px + cx[k * nx * ny + i]] = pr0[k * px + cx[k * nx * ny + i]] + c0[k * nx * ny + i] * im0[i];
				pr0[k * px + cx[k * nx * ny + i] + 1] = pr0[k * px + cx[k * nx * ny + i] + 1] + c1[k * nx * ny + i] * im0[i];
				pr0[k * px + cx[k * nx * ny + i] + 2] = pr0[k * px + cx[k * nx * ny + i] + 2] + c2[k * nx * ny + i] * im0[i];
			}
		}

		/// <summary>
		/// Adds angle k's backprojection of rt1 to im1 on top of earlier angles; callers clear im1
		/// before each subset.
		/// </summary>
		private void f1_backproj1(int k)
		{
			for (int i = 0; i < nx * ny; i++)
			{
				im1[i] = im1[i] + c0[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i]];
				im1[i] = im1[i] + c1[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i] + 1];
				im1[i] = im1[i] + c2[k * nx * ny + i] * rt1[k * px + cx[k * nx * ny + i] + 2];
			}
		}

		/// <summary>
		/// Dispose は、使用されているリソースをクリーンアップして、
		/// オプションでマネージ リソースを解放します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Clears the check mark on form1's menuItemDOSEM once this form is disposed.
			form1.menuItemDOSEM.Checked = false;
        }


		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxInitialImage = new System.Windows.Forms.GroupBox();
            this.buttonCircle = new System.Windows.Forms.Button();
            this.buttonUniform = new System.Windows.Forms.Button();
            this.groupBoxIteration = new System.Windows.Forms.GroupBox();
            this.numericUpDownSubset = new System.Windows.Forms.NumericUpDown();
            this.labelProjection = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonTimes = new System.Windows.Forms.Button();
            this.buttonBackproj = new System.Windows.Forms.Button();
            this.labelIteration = new System.Windows.Forms.Label();
            this.buttonRatio = new System.Windows.Forms.Button();
            this.buttonProjection = new System.Windows.Forms.Button();
            this.buttonAuto = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownIteration = new System.Windows.Forms.NumericUpDown();
            this.groupBoxProjection = new System.Windows.Forms.GroupBox();
            this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton2Pi = new System.Windows.Forms.RadioButton();
            this.radioButton1Pi = new System.Windows.Forms.RadioButton();
            this.buttonMakeProjection = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxInitialImage.SuspendLayout();
            this.groupBoxIteration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteration)).BeginInit();
            this.groupBoxProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInitialImage
            // 
            this.groupBoxInitialImage.Controls.Add(this.buttonCircle);
            this.groupBoxInitialImage.Controls.Add(this.buttonUniform);
            this.groupBoxInitialImage.Location = new System.Drawing.Point(5, 140);
            this.groupBoxInitialImage.Name = "groupBoxInitialImage";
            this.groupBoxInitialImage.Size = new System.Drawing.Size(140, 43);
            this.groupBoxInitialImage.TabIndex = 23;
            this.groupBoxInitialImage.TabStop = false;
            this.groupBoxInitialImage.Text = "初期画像";
            // 
            // buttonCircle
            // 
            this.buttonCircle.Location = new System.Drawing.Point(73, 13);
            this.buttonCircle.Name = "buttonCircle";
            this.buttonCircle.Size = new System.Drawing.Size(62, 24);
            this.buttonCircle.TabIndex = 2;
            this.buttonCircle.Text = "内接円";
            this.buttonCircle.UseVisualStyleBackColor = true;
            this.buttonCircle.Click += new System.EventHandler(this.buttonCircle_Click);
            // 
            // buttonUniform
            // 
            this.buttonUniform.Location = new System.Drawing.Point(7, 13);
            this.buttonUniform.Name = "buttonUniform";
            this.buttonUniform.Size = new System.Drawing.Size(62, 24);
            this.buttonUniform.TabIndex = 1;
            this.buttonUniform.Text = "一様";
            this.buttonUniform.UseVisualStyleBackColor = true;
            this.buttonUniform.Click += new System.EventHandler(this.buttonUniform_Click);
            // 
            // groupBoxIteration
            // 
            this.groupBoxIteration.Controls.Add(this.numericUpDownSubset);
            this.groupBoxIteration.Controls.Add(this.labelProjection);
            this.groupBoxIteration.Controls.Add(this.label3);
            this.groupBoxIteration.Controls.Add(this.buttonTimes);
            this.groupBoxIteration.Controls.Add(this.buttonBackproj);
            this.groupBoxIteration.Controls.Add(this.labelIteration);
            this.groupBoxIteration.Controls.Add(this.buttonRatio);
            this.groupBoxIteration.Controls.Add(this.buttonProjection);
            this.groupBoxIteration.Location = new System.Drawing.Point(5, 188);
            this.groupBoxIteration.Name = "groupBoxIteration";
            this.groupBoxIteration.Size = new System.Drawing.Size(140, 165);
            this.groupBoxIteration.TabIndex = 24;
            this.groupBoxIteration.TabStop = false;
            this.groupBoxIteration.Text = "繰り返し";
            // 
            // numericUpDownSubset
            // 
            this.numericUpDownSubset.Location = new System.Drawing.Point(65, 38);
            this.numericUpDownSubset.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDownSubset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSubset.Name = "numericUpDownSubset";
            this.numericUpDownSubset.Size = new System.Drawing.Size(65, 19);
            this.numericUpDownSubset.TabIndex = 9;
            this.numericUpDownSubset.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownSubset.ValueChanged += new System.EventHandler(this.numericUpDownSubset_ValueChanged);
            // 
            // labelProjection
            // 
            this.labelProjection.AutoSize = true;
            this.labelProjection.Location = new System.Drawing.Point(63, 18);
            this.labelProjection.Name = "labelProjection";
            this.labelProjection.Size = new System.Drawing.Size(50, 12);
            this.labelProjection.TabIndex = 8;
            this.labelProjection.Text = "セット - 0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "サブセット :";
            // 
            // buttonTimes
            // 
            this.buttonTimes.Location = new System.Drawing.Point(5, 135);
            this.buttonTimes.Name = "buttonTimes";
            this.buttonTimes.Size = new System.Drawing.Size(130, 24);
            this.buttonTimes.TabIndex = 5;
            this.buttonTimes.Text = "仮定画像との積";
            this.buttonTimes.UseVisualStyleBackColor = true;
            this.buttonTimes.Click += new System.EventHandler(this.buttonTimes_Click);
            // 
            // buttonBackproj
            // 
            this.buttonBackproj.Location = new System.Drawing.Point(5, 110);
            this.buttonBackproj.Name = "buttonBackproj";
            this.buttonBackproj.Size = new System.Drawing.Size(130, 24);
            this.buttonBackproj.TabIndex = 4;
            this.buttonBackproj.Text = "比の逆投影";
            this.buttonBackproj.UseVisualStyleBackColor = true;
            this.buttonBackproj.Click += new System.EventHandler(this.buttonBackproj_Click);
            // 
            // labelIteration
            // 
            this.labelIteration.AutoSize = true;
            this.labelIteration.Location = new System.Drawing.Point(5, 18);
            this.labelIteration.Name = "labelIteration";
            this.labelIteration.Size = new System.Drawing.Size(49, 12);
            this.labelIteration.TabIndex = 3;
            this.labelIteration.Text = "回数 - 0";
            // 
            // buttonRatio
            // 
            this.buttonRatio.Location = new System.Drawing.Point(5, 85);
            this.buttonRatio.Name = "buttonRatio";
            this.buttonRatio.Size = new System.Drawing.Size(130, 24);
            this.buttonRatio.TabIndex = 2;
            this.buttonRatio.Text = "実投影との比の計算";
            this.buttonRatio.UseVisualStyleBackColor = true;
            this.buttonRatio.Click += new System.EventHandler(this.buttonRatio_Click);
            // 
            // buttonProjection
            // 
            this.buttonProjection.Location = new System.Drawing.Point(5, 60);
            this.buttonProjection.Name = "buttonProjection";
            this.buttonProjection.Size = new System.Drawing.Size(130, 24);
            this.buttonProjection.TabIndex = 1;
            this.buttonProjection.Text = "仮定画像の投影";
            this.buttonProjection.UseVisualStyleBackColor = true;
            this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
            // 
            // buttonAuto
            // 
            this.buttonAuto.Location = new System.Drawing.Point(105, 358);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new System.Drawing.Size(40, 24);
            this.buttonAuto.TabIndex = 25;
            this.buttonAuto.Text = "実行";
            this.buttonAuto.UseVisualStyleBackColor = true;
            this.buttonAuto.Click += new System.EventHandler(this.buttonAuto_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "自動回数：";
            // 
            // numericUpDownIteration
            // 
            this.numericUpDownIteration.Location = new System.Drawing.Point(60, 362);
            this.numericUpDownIteration.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownIteration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIteration.Name = "numericUpDownIteration";
            this.numericUpDownIteration.Size = new System.Drawing.Size(40, 19);
            this.numericUpDownIteration.TabIndex = 27;
            this.numericUpDownIteration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBoxProjection
            // 
            this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
            this.groupBoxProjection.Controls.Add(this.label5);
            this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
            this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
            this.groupBoxProjection.Controls.Add(this.buttonMakeProjection);
            this.groupBoxProjection.Location = new System.Drawing.Point(5, 30);
            this.groupBoxProjection.Name = "groupBoxProjection";
            this.groupBoxProjection.Size = new System.Drawing.Size(140, 85);
            this.groupBoxProjection.TabIndex = 29;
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
            // buttonMakeProjection
            // 
            this.buttonMakeProjection.Location = new System.Drawing.Point(5, 56);
            this.buttonMakeProjection.Name = "buttonMakeProjection";
            this.buttonMakeProjection.Size = new System.Drawing.Size(130, 24);
            this.buttonMakeProjection.TabIndex = 2;
            this.buttonMakeProjection.Text = "作成";
            this.buttonMakeProjection.UseVisualStyleBackColor = true;
            this.buttonMakeProjection.Click += new System.EventHandler(this.buttonMakeProjection_Click);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "◆ OS-EM法";
            // 
            // Form316reconosem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBoxProjection);
            this.Controls.Add(this.numericUpDownIteration);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonAuto);
            this.Controls.Add(this.groupBoxIteration);
            this.Controls.Add(this.groupBoxInitialImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form316reconosem";
            this.Text = "OS-EMデモ";
            this.Shown += new System.EventHandler(this.Form316reconosem_Shown);
            this.groupBoxInitialImage.ResumeLayout(false);
            this.groupBoxIteration.ResumeLayout(false);
            this.groupBoxIteration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteration)).EndInit();
            this.groupBoxProjection.ResumeLayout(false);
            this.groupBoxProjection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
