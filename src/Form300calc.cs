/*
 * Holds two images, M1 and M2, combines them pixel by pixel as (a*M1+b) # (c*M2+d) and writes the
 * result into the main form's image buffer form1.imf. Either slot can be filled from the main
 * form's current image, a generated Shepp phantom or the bundled Lena bitmap. Copies taken at load
 * time let reset bring both slots back. The active-slot marker dnum decides where generated or
 * noise-added images go and which thumbnail gets a red frame. After each change the handlers
 * redraw both 64x64 thumbnails and recompute statistics from form1.imf, so form1 must be assigned
 * before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image
{
	public class Form300calc : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Must be set by the caller before Shown fires; every handler reads or replaces its imf,
		/// nx, ny and labels.
		/// </summary>
		public Form1 form1;
		/// <summary>
		/// Active slot: 1 is M1, 2 is M2 and 3 is a calculation result. The Shepp, Lena and noise
		/// handlers load into M2 only when this is 2; otherwise they load into M1.
		/// </summary>
		private int dnum = 1;
		private Form390addnoise form390;

		/// <summary>
		/// Working images M1, M2 and the result, each stored row-major as nx*ny values.
		/// </summary>
		private double [] f1;
		private double [] f2;
		private double [] f3;
		/// <summary>
		/// Values of M1 and M2 as loaded, kept at size rx by ry so reset can restore them.
		/// </summary>
		private double [] or1;
		private double [] or2;
		private int nx,ny;
		private int rx,ry;
		private string name1;
		private string name2;
		private System.Windows.Forms.GroupBox groupBoxNo1;
		private System.Windows.Forms.PictureBox pictureBoxReal;
		private System.Windows.Forms.GroupBox groupBoxNo2;
		private System.Windows.Forms.PictureBox pictureBoxImaginary;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImagRee;
		private System.Windows.Forms.ToolStripButton toolStripGetImageIm;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.GroupBox groupBoxCalc;
		private System.Windows.Forms.NumericUpDown numericUpDownCc;
		private System.Windows.Forms.NumericUpDown numericUpDownCa;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonCalc;
		private System.Windows.Forms.ComboBox comboBoxCalc;
		private System.Windows.Forms.GroupBox groupBoxStatics;
		private System.Windows.Forms.TextBox textBoxSSD;
		private System.Windows.Forms.TextBox textBoxSAD;
		private System.Windows.Forms.TextBox textBoxSAve;
		private System.Windows.Forms.TextBox textBoxSSum;
		private System.Windows.Forms.TextBox textBoxSN;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownCd;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numericUpDownCb;
		private System.Windows.Forms.Label label10;
        private ToolStripButton toolStripAddNoise;

        public Form300calc()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// With no image in the main form, M2 becomes a 256x256 zero image and the Shepp handler
		/// fills M1, since dnum starts at 1. Otherwise the main image is copied into M1, M2 is
		/// zeroed, and statistics are computed from that main image.
		/// </summary>
		private void Form300calc_Shown(object sender, System.EventArgs e)
		{
			form1.Text = "デモ - [画像演算]";

			if(form1.imf == null){
				rx = ry = nx = ny = 256;
				f2 = new double[nx*ny];
				name2 = "ゼロ画像";
				or2 = new double[rx*ry];
				toolStripSheppImage_Click(sender,e);				
			}
			else{
				
				rx = nx = form1.nx;
				ry = ny = form1.ny;
				f1 = new double[nx*ny];
				f2 = new double[nx*ny];
				or1 = new double[rx*ry];
				or2 = new double[rx*ry];
				for(int i=0;i<nx*ny;i++){
					or1[i] = f1[i] = form1.imf[i];
				}
				name1 = form1.labelFname.Text;
				
				name2 = "ゼロ画像";
				calc_statics();
				display_no1();
				display_no2();
			}
		}

		private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
		{
			toolStrip1.Focus();
		}

		/// <summary>
		/// A size mismatch first zeroes both slots at the main form's size, so after this M2 is all
		/// zeros unless it already had that size.
		/// </summary>
		private void toolStripGetImageRe_Click(object sender, System.EventArgs e)
		{
			if(nx != form1.nx || ny != form1.ny){
				zero_set(form1.nx,form1.ny);
			}
			rx = nx = form1.nx;
			ry = ny = form1.ny;
			f1 = new double[nx*ny];
			or1 = new double[rx*ry];
			for(int i=0;i<nx*ny;i++){
				or1[i] = f1[i] = form1.imf[i];
			}
			name1 = form1.labelFname.Text;

			dnum = 1;
			display_no1();
			display_no2();
			calc_statics();
		}

		private void toolStripGetImageIm_Click(object sender, System.EventArgs e)
		{
			if(nx != form1.nx || ny != form1.ny){
				zero_set(form1.nx,form1.ny);
			}
			rx = nx = form1.nx;
			ry = ny = form1.ny;
			f2 = new double[nx*ny];
			or2 = new double[rx*ry];
			for(int i=0;i<nx*ny;i++){
				or2[i] = f2[i] = form1.imf[i];
			}
			name2 = form1.labelFname.Text;

			dnum = 2;
			display_no1();
			display_no2();
			calc_statics();
		}


		/// <summary>
		/// Resizes the main form back to rx by ry and puts M1's original into it; fileLen counts 4
		/// bytes per pixel, so 256x256 gives 262144.
		/// </summary>
		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			nx = form1.nx = rx;
			ny = form1.ny = ry;
			f1 = new double[nx*ny];
			f2 = new double[nx*ny];

			form1.imf = new double[nx*ny];
			form1.fileLen = nx*ny * 4;
			for(int i=0;i<nx*ny;i++){
				f1[i] = form1.imf[i] = or1[i];
				f2[i] = or2[i];
			}
			form1.menuItemEReset_Click(sender,e);
			form1.labelFname.Text = name1;

			dnum = 1;
			display_no1();
			display_no2();
			calc_statics();
		}

		/// <summary>
		/// Reallocates all four arrays at mx by my, all zero, so M1 and M2 always share one size.
		/// </summary>
		private void zero_set(int mx, int my)
		{
			nx = rx = mx;
			ny = ry = my;

			f1 = new double[nx*ny];
			or1 = new double[rx*ry];
			f2 = new double[nx*ny];
			or2 = new double[rx*ry];

			for(int i=0;i<nx*ny;i++){
				or1[i] = f1[i] = or2[i] = f2[i] = 0;
			}

			name1 = "ゼロ画像";
			name2 = "ゼロ画像";

		}

		/// <summary>
		/// Forces 256x256, zeroing the other slot if the size changes. With dnum 1 or 3 the phantom
		/// goes to M1.
		/// </summary>
		private void toolStripSheppImage_Click(object sender, System.EventArgs e)
		{
			if(nx != 256 || ny != 256){
				zero_set(256,256);
			}
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry =nx = ny =256;
			if(dnum != 2){
				f1 = new double[nx*ny];
				or1 = new double[rx*ry];
				ClassMakePhantom cmp = new ClassMakePhantom();
				cmp.make_shepp(f1,nx,ny);
				// The phantom also replaces the main form's image, and the main form's update and
				// endian items are disabled.
				form1.imf = new double[nx*ny];
				form1.fileLen = nx*ny * 4;
				for(int i=0;i<nx*ny;i++){
					form1.imf[i] = or1[i] = f1[i];
				}
				name1 = "Shepp画像";
			}
			else{
				f2 = new double[nx*ny];
				or2 = new double[rx*ry];
				ClassMakePhantom cmp = new ClassMakePhantom();
				cmp.make_shepp(f2,nx,ny);
				form1.imf = new double[nx*ny];
				form1.fileLen = nx*ny * 4;
				for(int i=0;i<nx*ny;i++){
					form1.imf[i] = or2[i] = f2[i];
				}
				name2 = "Shepp画像";
			}
			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;

			form1.filename = "Shepp画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = "[ 256x256 float ]";

			form1.menuItemEReset_Click(sender,e);

			display_no1();
			display_no2();
			calc_statics();
		}

		/// <summary>
		/// Same flow as the Shepp handler at 512x512, taking each pixel's red channel, 0 to 255,
		/// from the bundled bitmap.
		/// </summary>
		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			if(nx != 512 || ny != 512){
				zero_set(512,512);
			}
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry =nx = ny =512;
			if(dnum !=2){
				f1 = new double[nx*ny];
				or1 = new double[rx*ry];
				Bitmap lena = _06image.Properties.Resources.lena_std;
				Bitmap bmp = new Bitmap(lena);
				for(int y=0;y<ny;y++){
					for(int x=0;x<nx;x++){
						f1[y*nx+x] = bmp.GetPixel(x,y).R ;
					}
				}
				bmp.Dispose();
				lena.Dispose();
				form1.imf = new double[nx*ny];
				form1.fileLen = nx*ny * 4;
				for(int i=0; i<nx*ny; i++){
					form1.imf[i] = or1[i] = f1[i];
				}
				name1 = "レナ画像";
			}
			else{
				f2 = new double[nx*ny];
				or2 = new double[rx*ry];
				Bitmap lena = _06image.Properties.Resources.lena_std;
				Bitmap bmp = new Bitmap(lena);
				for(int y=0;y<ny;y++){
					for(int x=0;x<nx;x++){
						f2[y*nx+x] = bmp.GetPixel(x,y).R ;
					}
				}
				bmp.Dispose();
				lena.Dispose();
				form1.imf = new double[nx*ny];
				form1.fileLen = nx*ny * 4;
				for(int i=0; i<nx*ny; i++){
					form1.imf[i] = or2[i] = f2[i];
				}
				name2 = "レナ画像";
			}
			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;

			form1.filename = "レナ画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = "[ 512x512 float ]";
			form1.menuItemEReset_Click(sender,e);

			display_no1();
			display_no2();
			calc_statics();
		}

		/// <summary>
		/// Runs the noise dialog modally on the main form's image, then copies the result into the
		/// active slot. The or arrays stay unchanged, so reset returns the image before the noise
		/// was added.
		/// </summary>
		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			if(nx != form1.nx || ny != form1.ny){
				zero_set(form1.nx,form1.ny);
			}
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();

			// Size is re-read because the dialog works on form1 directly. rx and ry stay as they
			// were.
			nx = form1.nx;
			ny = form1.ny;
			if(dnum !=2){
				f1 = new double[nx*ny];
				for(int i=0;i<nx*ny;i++){
					f1[i] = form1.imf[i];
				}
				name1 = form1.labelFname.Text;
			}
			else{
				f2 = new double[nx*ny];
				for(int i=0;i<nx*ny;i++){
					f2[i] = form1.imf[i];
				}
				name2 = form1.labelFname.Text;
			}
			form1.menuItemEReset_Click(sender,e);
			display_no1();
			display_no2();
			calc_statics();
		}

		/// <summary>
		/// Finds min and max over M1; the first value seeds both, so the else-if misses nothing.
		/// </summary>
		private void display_no1()
		{
			double max,min;
			max = min = f1[0];

			for(int i=1;i<nx*ny;i++){
				if(f1[i] > max){
					max = f1[i];
				}
				else if(f1[i] < min){
					min = f1[i];
				}
			}
			if(pictureBoxReal.Image != null) pictureBoxReal.Image.Dispose();
			// Each thumbnail pixel takes the nearest source sample: for nx 256, x 10 reads column
			// 10*256/64 = 40. Values are scaled linearly to 0 to 255 and truncated. A flat image,
			// where max equals min, is painted plain gray, which avoids dividing by zero.
			if(max > min){
				Bitmap bitmap = new Bitmap(64,64);
				for(int y=0;y<64;y++){
					for(int x=0; x<64; x++){
						int c = (int)((f1[(y*ny/64)*nx+(x*nx/64)]-min)/(max-min)*255);
						if(c < 0){
							c = 0;
						}
						if(c > 255){
							c = 255;
						}
						bitmap.SetPixel(x,y,Color.FromArgb(c,c,c));
					}
				}
				pictureBoxReal.Image = bitmap;
			}
			else{
				pictureBoxReal.Image = new Bitmap(64,64);
				Graphics g = Graphics.FromImage(pictureBoxReal.Image);
				g.Clear(Color.Gray);
				g.Dispose();
			}

			// A red frame marks M1 as the active slot.
			if(dnum == 1){
				Graphics g = Graphics.FromImage(pictureBoxReal.Image);
				g.PageUnit = GraphicsUnit.Pixel;
				Pen red = new Pen(Color.Red);
				g.DrawRectangle(red,0,0,63,63);
				red.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// Mirror of display_no1 for M2; its frame shows when dnum is 2.
		/// </summary>
		private void display_no2()
		{
			double max,min;
			max = min = f2[0];
			for(int i=1;i<nx*ny;i++){
				if(f2[i] > max){
					max = f2[i];
				}
				else if(f2[i] < min){
					min = f2[i];
				}
			}
			if(pictureBoxImaginary.Image != null) pictureBoxImaginary.Image.Dispose();
			if(max > min){
				Bitmap bitmap = new Bitmap(64,64);
				for(int y=0;y<64;y++){
					for(int x=0; x<64; x++){
						int c = (int)((f2[(y*ny/64)*nx+(x*nx/64)]-min)/(max-min)*255);
						if(c < 0){
							c = 0;
						}
						if(c > 255){
							c = 255;
						}
						bitmap.SetPixel(x,y,Color.FromArgb(c,c,c));
					}
				}
				pictureBoxImaginary.Image = bitmap;
			}
			else{
				pictureBoxImaginary.Image = new Bitmap(64,64);
				Graphics g = Graphics.FromImage(pictureBoxImaginary.Image);
				g.Clear(Color.Gray);
				g.Dispose();
			}

			if(dnum == 2){
				Graphics g = Graphics.FromImage(pictureBoxImaginary.Image);
				g.PageUnit = GraphicsUnit.Pixel;
				Pen red = new Pen(Color.Red);
				g.DrawRectangle(red,0,0,63,63);
				red.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// Wired to a click on the M1 thumbnail. Each value passes through float, so the main image
		/// gets single-precision-rounded values. form1.imf must already hold nx*ny entries.
		/// </summary>
		private void buttonReal_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i< nx*ny; i++){
				form1.imf[i] = (float)f1[i];
			}
			form1.menuItemEReset_Click(sender, e);
			form1.labelFname.Text = name1;
			calc_statics();
			dnum = 1;
			display_no1();
			display_no2();
		}

		/// <summary>
		/// Wired to a click on the M2 thumbnail; same steps as for M1, with dnum set to 2.
		/// </summary>
		private void buttonImaginary_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i< nx*ny; i++){
				form1.imf[i] = (float)f2[i];
			}
			form1.menuItemEReset_Click(sender, e);
			form1.labelFname.Text = name2;
			calc_statics();
			dnum = 2;
			display_no1();
			display_no2();
		}
		private void buttonCalc_Click(object sender, System.EventArgs e)
		{

			f3 = new double[nx*ny];
			// Each coefficient lies within plus or minus 1,000,000 with 6 decimals. Example: a=1,
			// b=0, c=1, d=0 with "-" turns M1 100 and M2 30 into 70.
			double aa = (double)numericUpDownCa.Value;
			double cc = (double)numericUpDownCc.Value;
			double bb = (double)numericUpDownCb.Value;
			double dd = (double)numericUpDownCd.Value;
			switch (comboBoxCalc.SelectedIndex){
				case 0: //+
					for(int i=0;i<nx*ny;i++){
						f3[i] = aa*f1[i]+bb + (cc*f2[i]+dd);
					}
					break;
				case 1: //-
					for(int i=0;i<nx*ny;i++){
						f3[i] = aa*f1[i]+bb - (cc*f2[i]+dd);
					}
					break;
				case 2: //*
					for(int i=0;i<nx*ny;i++){
						f3[i] = (aa*f1[i]+bb)*(cc*f2[i]+dd);
					}
					break;
				case 3: // /
					// Where c*M2+d is exactly 0, the result pixel is set to 0 instead of dividing.
					for(int i=0;i<nx*ny;i++){
						if((cc*f2[i]+dd) != 0){
							f3[i] = (aa*f1[i]+bb)/(cc*f2[i]+dd);
						}
						else{
							f3[i] = 0;
						}
					}
					break;
			}
			// If SelectedIndex matches no case, f3 stays all zeros and that is what gets written.
			for(int i=0;i<nx*ny;i++){
				form1.imf[i] = f3[i];
			}
			form1.menuItemEReset_Click(sender, e);
			form1.labelFname.Text = "演算結果";
			calc_statics();
			// dnum 3 leaves both thumbnails unframed and sends the next generated image to M1.
			dnum = 3;
			display_no1();
			display_no2();
		}

		/// <summary>
		/// Population statistics over the first nx*ny values of form1.imf: count, sum, mean, mean
		/// absolute deviation and standard deviation, both deviations divided by n. Example: 1, 2,
		/// 3 give sum 6, mean 2, mean deviation 0.667 and standard deviation sqrt(2/3) = 0.816.
		/// </summary>
		private void calc_statics()
		{
			int n = nx*ny;
			double sum= 0;
			double ave;
			double ad = 0;
			double sd = 0;
			for(int i=0;i<n;i++){
				sum += form1.imf[i];
			}
			ave = sum/n;
			for(int i=0;i<n;i++){
				ad += (Math.Abs(form1.imf[i]-ave));
			}
			ad /= n;
			for(int i=0;i<n;i++){
				sd += (Math.Pow(form1.imf[i] - ave,2));
			}
			sd = Math.Sqrt(sd/n);
			textBoxSN.Text = n.ToString();
			textBoxSSum.Text = sum.ToString();
			textBoxSAve.Text = ave.ToString();
			textBoxSAD.Text = ad.ToString();
			textBoxSSD.Text = sd.ToString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
			// After disposal, clears the check mark on the main form's menu item for this window.
			form1.menuItemDCalc.Checked = false;
		}

		#region デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxNo1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxReal = new System.Windows.Forms.PictureBox();
            this.groupBoxNo2 = new System.Windows.Forms.GroupBox();
            this.pictureBoxImaginary = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImagRee = new System.Windows.Forms.ToolStripButton();
            this.toolStripGetImageIm = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            this.groupBoxCalc = new System.Windows.Forms.GroupBox();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.comboBoxCalc = new System.Windows.Forms.ComboBox();
            this.numericUpDownCd = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCb = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCc = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCa = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxStatics = new System.Windows.Forms.GroupBox();
            this.textBoxSSD = new System.Windows.Forms.TextBox();
            this.textBoxSAD = new System.Windows.Forms.TextBox();
            this.textBoxSAve = new System.Windows.Forms.TextBox();
            this.textBoxSSum = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxNo1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).BeginInit();
            this.groupBoxNo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBoxCalc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCa)).BeginInit();
            this.groupBoxStatics.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNo1
            // 
            this.groupBoxNo1.Controls.Add(this.pictureBoxReal);
            this.groupBoxNo1.Location = new System.Drawing.Point(3, 30);
            this.groupBoxNo1.Name = "groupBoxNo1";
            this.groupBoxNo1.Size = new System.Drawing.Size(70, 81);
            this.groupBoxNo1.TabIndex = 1;
            this.groupBoxNo1.TabStop = false;
            this.groupBoxNo1.Text = "M1 画像";
            // 
            // pictureBoxReal
            // 
            this.pictureBoxReal.Location = new System.Drawing.Point(3, 13);
            this.pictureBoxReal.Name = "pictureBoxReal";
            this.pictureBoxReal.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxReal.TabIndex = 7;
            this.pictureBoxReal.TabStop = false;
            this.pictureBoxReal.Click += new System.EventHandler(this.buttonReal_Click);
            // 
            // groupBoxNo2
            // 
            this.groupBoxNo2.Controls.Add(this.pictureBoxImaginary);
            this.groupBoxNo2.Location = new System.Drawing.Point(75, 30);
            this.groupBoxNo2.Name = "groupBoxNo2";
            this.groupBoxNo2.Size = new System.Drawing.Size(70, 81);
            this.groupBoxNo2.TabIndex = 2;
            this.groupBoxNo2.TabStop = false;
            this.groupBoxNo2.Text = "M2 画像";
            // 
            // pictureBoxImaginary
            // 
            this.pictureBoxImaginary.Location = new System.Drawing.Point(3, 13);
            this.pictureBoxImaginary.Name = "pictureBoxImaginary";
            this.pictureBoxImaginary.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxImaginary.TabIndex = 8;
            this.pictureBoxImaginary.TabStop = false;
            this.pictureBoxImaginary.Click += new System.EventHandler(this.buttonImaginary_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripGetImagRee,
            this.toolStripGetImageIm,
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
            // toolStripGetImagRee
            // 
            this.toolStripGetImagRee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripGetImagRee.Image = global::_06image.Properties.Resources.Icon26;
            this.toolStripGetImagRee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetImagRee.Name = "toolStripGetImagRee";
            this.toolStripGetImagRee.Size = new System.Drawing.Size(23, 22);
            this.toolStripGetImagRee.Text = "M1画像を設定";
            this.toolStripGetImagRee.Click += new System.EventHandler(this.toolStripGetImageRe_Click);
            // 
            // toolStripGetImageIm
            // 
            this.toolStripGetImageIm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripGetImageIm.Image = global::_06image.Properties.Resources.Icon27;
            this.toolStripGetImageIm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetImageIm.Name = "toolStripGetImageIm";
            this.toolStripGetImageIm.Size = new System.Drawing.Size(23, 22);
            this.toolStripGetImageIm.Text = "M2画像を設定";
            this.toolStripGetImageIm.Click += new System.EventHandler(this.toolStripGetImageIm_Click);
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
            this.toolStripAddNoise.Size = new System.Drawing.Size(23, 20);
            this.toolStripAddNoise.Text = "ノイズの追加";
            this.toolStripAddNoise.Click += new System.EventHandler(this.toolStripAddNoise_Click);
            // 
            // groupBoxCalc
            // 
            this.groupBoxCalc.Controls.Add(this.buttonCalc);
            this.groupBoxCalc.Controls.Add(this.comboBoxCalc);
            this.groupBoxCalc.Controls.Add(this.numericUpDownCd);
            this.groupBoxCalc.Controls.Add(this.numericUpDownCb);
            this.groupBoxCalc.Controls.Add(this.numericUpDownCc);
            this.groupBoxCalc.Controls.Add(this.numericUpDownCa);
            this.groupBoxCalc.Controls.Add(this.label2);
            this.groupBoxCalc.Controls.Add(this.label9);
            this.groupBoxCalc.Controls.Add(this.label3);
            this.groupBoxCalc.Controls.Add(this.label10);
            this.groupBoxCalc.Controls.Add(this.label1);
            this.groupBoxCalc.Location = new System.Drawing.Point(3, 115);
            this.groupBoxCalc.Name = "groupBoxCalc";
            this.groupBoxCalc.Size = new System.Drawing.Size(142, 145);
            this.groupBoxCalc.TabIndex = 31;
            this.groupBoxCalc.TabStop = false;
            this.groupBoxCalc.Text = "(a*M1+b) # (c*M2+d)";
            // 
            // buttonCalc
            // 
            this.buttonCalc.Location = new System.Drawing.Point(3, 118);
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.Size = new System.Drawing.Size(135, 23);
            this.buttonCalc.TabIndex = 4;
            this.buttonCalc.Text = "演算実行";
            this.buttonCalc.UseVisualStyleBackColor = true;
            this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
            // 
            // comboBoxCalc
            // 
            this.comboBoxCalc.FormattingEnabled = true;
            this.comboBoxCalc.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.comboBoxCalc.Location = new System.Drawing.Point(65, 56);
            this.comboBoxCalc.Name = "comboBoxCalc";
            this.comboBoxCalc.Size = new System.Drawing.Size(55, 20);
            this.comboBoxCalc.TabIndex = 2;
            this.comboBoxCalc.Text = "+";
            // 
            // numericUpDownCd
            // 
            this.numericUpDownCd.DecimalPlaces = 6;
            this.numericUpDownCd.Location = new System.Drawing.Point(58, 98);
            this.numericUpDownCd.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCd.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownCd.Name = "numericUpDownCd";
            this.numericUpDownCd.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownCd.TabIndex = 4;
            // 
            // numericUpDownCb
            // 
            this.numericUpDownCb.DecimalPlaces = 6;
            this.numericUpDownCb.Location = new System.Drawing.Point(58, 35);
            this.numericUpDownCb.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCb.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownCb.Name = "numericUpDownCb";
            this.numericUpDownCb.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownCb.TabIndex = 3;
            // 
            // numericUpDownCc
            // 
            this.numericUpDownCc.DecimalPlaces = 6;
            this.numericUpDownCc.Location = new System.Drawing.Point(58, 78);
            this.numericUpDownCc.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCc.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownCc.Name = "numericUpDownCc";
            this.numericUpDownCc.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownCc.TabIndex = 3;
            // 
            // numericUpDownCa
            // 
            this.numericUpDownCa.DecimalPlaces = 6;
            this.numericUpDownCa.Location = new System.Drawing.Point(58, 15);
            this.numericUpDownCa.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCa.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownCa.Name = "numericUpDownCa";
            this.numericUpDownCa.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownCa.TabIndex = 1;
            this.numericUpDownCa.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "演算子 # :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "定数 d :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "係数 c :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "定数 b :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "係数 a :";
            // 
            // groupBoxStatics
            // 
            this.groupBoxStatics.Controls.Add(this.textBoxSSD);
            this.groupBoxStatics.Controls.Add(this.textBoxSAD);
            this.groupBoxStatics.Controls.Add(this.textBoxSAve);
            this.groupBoxStatics.Controls.Add(this.textBoxSSum);
            this.groupBoxStatics.Controls.Add(this.textBoxSN);
            this.groupBoxStatics.Controls.Add(this.label8);
            this.groupBoxStatics.Controls.Add(this.label7);
            this.groupBoxStatics.Controls.Add(this.label6);
            this.groupBoxStatics.Controls.Add(this.label5);
            this.groupBoxStatics.Controls.Add(this.label4);
            this.groupBoxStatics.Location = new System.Drawing.Point(3, 264);
            this.groupBoxStatics.Name = "groupBoxStatics";
            this.groupBoxStatics.Size = new System.Drawing.Size(142, 122);
            this.groupBoxStatics.TabIndex = 32;
            this.groupBoxStatics.TabStop = false;
            this.groupBoxStatics.Text = "統計データ";
            // 
            // textBoxSSD
            // 
            this.textBoxSSD.Location = new System.Drawing.Point(60, 97);
            this.textBoxSSD.Name = "textBoxSSD";
            this.textBoxSSD.Size = new System.Drawing.Size(75, 19);
            this.textBoxSSD.TabIndex = 5;
            // 
            // textBoxSAD
            // 
            this.textBoxSAD.Location = new System.Drawing.Point(60, 77);
            this.textBoxSAD.Name = "textBoxSAD";
            this.textBoxSAD.Size = new System.Drawing.Size(75, 19);
            this.textBoxSAD.TabIndex = 5;
            // 
            // textBoxSAve
            // 
            this.textBoxSAve.Location = new System.Drawing.Point(60, 57);
            this.textBoxSAve.Name = "textBoxSAve";
            this.textBoxSAve.Size = new System.Drawing.Size(75, 19);
            this.textBoxSAve.TabIndex = 5;
            // 
            // textBoxSSum
            // 
            this.textBoxSSum.Location = new System.Drawing.Point(60, 37);
            this.textBoxSSum.Name = "textBoxSSum";
            this.textBoxSSum.Size = new System.Drawing.Size(75, 19);
            this.textBoxSSum.TabIndex = 5;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(60, 17);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.Size = new System.Drawing.Size(75, 19);
            this.textBoxSN.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "標準偏差：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "平均偏差：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "平均：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "合計：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "画素数：";
            // 
            // Form300calc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.groupBoxStatics);
            this.Controls.Add(this.groupBoxCalc);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBoxNo2);
            this.Controls.Add(this.groupBoxNo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form300calc";
            this.Text = "画像演算";
            this.Shown += new System.EventHandler(this.Form300calc_Shown);
            this.groupBoxNo1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).EndInit();
            this.groupBoxNo2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxCalc.ResumeLayout(false);
            this.groupBoxCalc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCa)).EndInit();
            this.groupBoxStatics.ResumeLayout(false);
            this.groupBoxStatics.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
