/*
 * Binarizes the image held by form1 and can then dilate, erode or label the binary result. The
 * form keeps its own copy fr of the image as the source for every threshold, and a second copy org
 * with size rx×ry for restoring. Results go into form1.imf, and form1.menuItemEReset_Click is
 * called after each change. A 128-bin histogram of fr, scaled between the max and min read from
 * form1, is drawn in pictureBoxThreshold. Pressing, dragging and releasing the mouse there picks
 * the band of values to keep. Each handler that loads an image refills fr, reloads max and min,
 * reruns histgram and redraws before any thresholding happens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image
{
    /// <summary>
    /// 二値化
    /// </summary>
    public class Form301bin : System.Windows.Forms.Form
    {
	/// <summary> Form1の取得 </summary>
        public Form1 form1;
	/// <summary>
	/// Created anew on each noise request and shown modally, so only one instance is live at a
	/// time.
	/// </summary>
	Form390addnoise form390;
	/// <summary>
	/// Pixel values stay untouched by threshold and morphology; threshold always reads from here
	/// and writes to form1.imf, so the band can be changed repeatedly without losing the source.
	/// </summary>
	double[] fr;	//原画像のコピー
	/// <summary>
	/// Copy taken when an image is loaded; toolStripResetImage_Click copies it back into both fr
	/// and form1.imf.
	/// </summary>
	double[] org;	//原画像のコピー
	/// <summary>
	/// One bin per histogram column: bin i is drawn as a vertical line at pixel x = i, so the 128
	/// bins map one-to-one onto x positions 0..127 in the picture box.
	/// </summary>
	int[] count = new int [128];

	int nx, ny;	//画像，編集後画像
	/// <summary>
	/// Image size that goes with org, kept separately because nx and ny are overwritten when
	/// another image is loaded.
	/// </summary>
	int rx, ry;	//状態復帰用
	double max, min;
	/// <summary>
	/// Largest bin count, the ceiling for hist_max in the mouse wheel handler.
	/// </summary>
	int count_max;	//ピーク値
	/// <summary>
	/// Count that maps to the full height of the picture box; lowering it with the wheel makes
	/// small bins taller.
	/// </summary>
	int hist_max;	//表示中のピーク値
	/// <summary>
	/// Start and end columns of the selected band in histogram pixels; 128 in both marks "no
	/// selection", which draw_hist paints with a light gray background.
	/// </summary>
	int sx, ex;	//閾値表示
	/// <summary>
	/// Column where the drag began; MouseMove keeps it as one end of the band while the other end
	/// follows the pointer.
	/// </summary>
	int fx;		//マウスの押し位置
	/// <summary>
	/// True from MouseDown until MouseClick; MouseMove only updates the band while it is set.
	/// </summary>
	bool flag_md;	//ドラッグの状態

	/// <summary> 必要なデザイナ変数です。 </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxThreshold;
        private System.Windows.Forms.Button buttonThreshold;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxNearest;
        private System.Windows.Forms.ComboBox comboBoxThreshold;
        private System.Windows.Forms.Button buttonExpand;
        private System.Windows.Forms.Button buttonContraction;
        private System.Windows.Forms.Button buttonLabeling;
        private System.Windows.Forms.PictureBox pictureBoxThreshold;
        private System.Windows.Forms.TextBox textBoxThreshold2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
        
        /// <summary>
        /// Form301binのコンストラクタ
        /// </summary>
        public Form301bin()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // The designer has no wheel event entry, so the handler is attached here; wheel
            // messages reach the picture box only while it has focus, which is why most handlers
            // end with Focus().
            pictureBoxThreshold.MouseWheel += new MouseEventHandler(this.pictureBoxThreshold_MouseWheel);
        }


        /// <summary>
        /// Form301binの表示
        /// </summary>

        private void Form301bin_Shown(object sender, System.EventArgs e)
        {
            form1.Text = "デモ - [二値化処理]";
            
	    // With no image in form1, the Shepp phantom is generated instead and that handler does all
	    // the setup, so the rest is skipped.
	    if (form1.imf == null) //画像無し
            {
                toolStripSheppImage_Click(sender, e);
                return;
            }

            // rx and ry record the loaded size so a later reset can rebuild arrays of the right
            // length.
            rx = nx = form1.nx;
            ry = ny = form1.ny;
            fr = new double[nx * ny];
            org = new double[nx * ny];
	    // The values are copied element by element, so later edits to form1.imf leave fr and org
	    // unchanged.
	    for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];

	    max = form1.max; min = form1.min;
            
            // Resets the selection to "none" so draw_hist shows the unselected gray background.
            sx = ex = fx = 128;
	    histgram();
	    draw_hist(128,128, count_max);

            pictureBoxThreshold.Focus();
        }



        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            // Moves focus off the picture box, so wheel events stop reaching the histogram while
            // the pointer is over the tool strip.
            toolStrip1.Focus();
        }

        /// <summary> 画像の再取得 </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            // Picks up whatever form1 currently shows, including results of other tools, as the
            // new source and reset point.
            rx = nx = form1.nx;
            ry = ny = form1.ny;
            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double [rx *ry];
            for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];
            
            max = form1.max; min = form1.min;
            sx = ex = fx = 128;
            histgram();
            draw_hist(128, 128, count_max);
            pictureBoxThreshold.Focus();
        }

        /// <summary> 画像の状態へ戻す </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            // Size and pixels come from org, so a reset returns to the image loaded most recently,
            // not to any intermediate result.
            nx = form1.nx = rx;
            ny = form1.ny = ry;
            fr = null;
            fr = new double[nx * ny];
            form1.imf = null;
            form1.imf = new double [nx * ny];
            // Byte length at four bytes per pixel, matching the float size label used elsewhere in
            // this form.
            form1.fileLen = nx * ny * 4;

            for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i] = org[i];

            // Called after form1.imf is refilled; max and min are read from form1 only after this
            // call.
            form1.menuItemEReset_Click(sender, e);
            max = form1.max; min = form1.min;
            sx = ex = fx = 128;
            histgram();
            draw_hist(128, 128, count_max);
            pictureBoxThreshold.Focus();
        }

        /// <summary> Shepp-Loganファントム画像に切り替え </summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            // Replaces form1's image with a generated 256×256 phantom; fr is handed to make_shepp
            // and then copied into form1.imf and org.
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = nx = ny = 256;

            fr = null;
            fr = new double[nx * ny];

            org = null;
            org = new double [rx * ry];

            ClassMakePhantom cfp = new ClassMakePhantom();
            cfp.make_shepp(fr, nx, ny);

            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];

            //書き戻し部分使用不可に　(インスタンスでないのでここで使用)
            form1.menuItemFUpdate.Enabled = false;
            // The loaded image has no backing file, so the update, update-all and endian actions
            // on form1 are disabled.
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            // Only form1's labels change here; no file is opened.
            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";

            form1.menuItemEReset_Click(sender,e);

            max = form1.max; min = form1.min;
            sx = ex = fx = 128;
            histgram();
            draw_hist(128, 128, count_max);
            
            pictureBoxThreshold.Focus();
        }

        /// <summary> レナ画像に切り替え </summary>
        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            // Loads the bundled bitmap at a fixed 512×512; the loops below index the bitmap with
            // these sizes.
            form1.nx = form1.ny = rx = ry = nx = ny = 512;

            fr = null;
            fr = new double[nx * ny];
            
            org = null;
            org = new double [rx * ry];
            
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            Bitmap bmp = new Bitmap(_06image.Properties.Resources.lena_std);
            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    // Only the red channel is kept, stored row-major at i*nx+j, so fr holds values
                    // 0..255.
                    fr[i * nx + j] = bmp.GetPixel(j, i).R;
                }
            }
            
            // The same values go to form1, the reset copy org and the threshold source fr.
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];

            //書き戻し部分使用不可に　(インスタンスでないのでここで使用)
            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            form1.filename = "レナ画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 512x512 float ]";

            form1.menuItemEReset_Click(sender, e);

            max = form1.max; min = form1.min;
            sx = ex = fx = 128;
            histgram();
            draw_hist(128, 128, count_max);

            pictureBoxThreshold.Focus();
        }


        /// <summary> ノイズの追加 </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            // The dialog works on form1 directly; after it closes, only fr is refreshed, so org
            // and rx, ry still hold the image from before the noise and a reset removes it.
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();

            nx = form1.nx;
            ny = form1.ny;
            fr = null;
            fr = new double[nx*ny];

            for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i];

            form1.menuItemEReset_Click(sender, e);
            max = form1.max; min = form1.min;
            sx = ex = fx = 128;
            histgram();
            draw_hist(128, 128, count_max);

            pictureBoxThreshold.Focus();
        }
        

        /// <summary>
        /// Values at or below min go to bin 0 and values at or above max to bin 127. Others map to
        /// (v-min)/(max-min)*128, e.g. min 0, max 255, v 100 gives 50.19, so bin 50. The explicit
        /// max case keeps v == max from producing index 128.
        /// </summary>
        private void histgram()
        {
            for (int i = 0; i < 128; i++) count[i] = 0;
            for (int i = 0; i < nx * ny; i++)
            {
                if (fr[i] <= min) count[0]++;
                else  if (fr[i] >= max) count[127]++;
                else  count[(int)((fr[i] - min) / (max - min) * 128)]++;
            }

            count_max = count [0];
            for (int i = 1; i < 128; i++)
            {
                if (count_max < count[i]) count_max = count[i];
            }
            // Resets any wheel zoom to fit the tallest bin.
            hist_max = count_max;
        }

        /// <summary>
        /// Draws a new bitmap each time: the x0..x1 band in white over a black background, or light
        /// gray when nothing is selected, then 128 red bars scaled so a count of m reaches the full
        /// height.
        /// </summary>
        private void draw_hist (int x0, int x1, int m)
        {
            // A fresh bitmap sized to the control replaces the previous image.
            pictureBoxThreshold.Image = new Bitmap(pictureBoxThreshold.Width, pictureBoxThreshold.Height);
            Graphics g = Graphics.FromImage(pictureBoxThreshold.Image);
            g.PageUnit = GraphicsUnit.Pixel;
	    if (x0 == 128 && x1 == 128) g.Clear(Color.LightGray);
            else g.Clear(Color.Black);
	    
            SolidBrush fillBrush=new SolidBrush (Color.White);
            // Equal ends draw a white strip from x0 to the right edge, matching threshold's
            // single-threshold rule that keeps every value at or above th1.
            if (x0 == x1) g.FillRectangle (fillBrush ,x0 ,0 ,pictureBoxThreshold.Width-x0 ,pictureBoxThreshold.Height );
            else
            {
                if (x0 > x1)
                {
                    // Swaps so the rectangle always has a positive width.
                    int s = x0; x0 = x1; x1 = s;
                }
                g.FillRectangle (fillBrush ,x0 ,0 ,x1-x0 ,pictureBoxThreshold.Height );
            }

            Pen pen = new Pen(Color.Red);
            for (int i = 0; i < 128; i++)
            {
                // Bar height is Height*count[i]/m in integer math; with a height of 60 and m 1000,
                // a count of 500 gives 30 pixels, and counts above m run past the top and are
                // clipped.
                g.DrawLine(pen, i, pictureBoxThreshold.Height, i, pictureBoxThreshold.Height - pictureBoxThreshold.Height * count[i] / m);
            }
            g.Dispose();
            pictureBoxThreshold.Invalidate();
        }


        /// <summary> 二値化実行ボタン </summary>
        private void buttonThreshold_Click(object sender, System.EventArgs e)
        {
            // double.Parse throws FormatException when either box holds non-numeric text, so
            // nothing is drawn in that case.
            threshold (double.Parse(textBoxThreshold.Text), double.Parse(textBoxThreshold2.Text));

            // Inverse of the click mapping: a threshold turns into a histogram column, e.g. min 0,
            // max 256, 100 gives column 50.
            int x0 = (int)((float.Parse(textBoxThreshold.Text) - min) / (max - min) * 128d);
            int x1 = (int)((float.Parse(textBoxThreshold2.Text) - min) / (max - min) * 128d);

            draw_hist(x0, x1, hist_max);
            form1.menuItemEReset_Click(sender, e);
        }


        /// <summary> 二値化 </summary>
        private void threshold(double th1, double th2)
        {
            // A single threshold keeps values at or above th1; two different thresholds keep the
            // closed range between them, in whichever order they were given.
            if (th1 == th2)
            {
                for (int i = 0; i < nx * ny; i++)
                {
                    // Output is strictly 0 or 1 in form1.imf, the form that expandcontract,
                    // add_point and labeling compare against.
                    if (fr[i] >= th1) form1.imf[i] = 1;
                    else form1.imf[i] = 0;
                }
            }
            else
            {
                if (th1 > th2)
                {
                    double dd = th1;
                    th1 = th2;
                    th2 = dd;
                }

                for (int i = 0; i < nx * ny; i++)
                {
                    if (fr[i] >= th1 && fr[i] <= th2) form1.imf[i] = 1;
                    else form1.imf[i] = 0;
                }
 
            }
        }

        /// <summary>  マウスクリックによる二値化 </summary>
        private void pictureBoxThreshold_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Column x maps to value x*(max-min)/128+min, e.g. min 0, max 256, column 64 gives
            // 128.
            double th1 = (double)sx * (max - min) / 128d + min;
            double th2 = (double)ex * (max - min) / 128d + min;

            // MouseClick is raised on release, after MouseDown and any MouseMove have set sx and
            // ex, so this applies the band chosen by the drag.
            threshold(th1, th2);
            draw_hist(sx, ex, hist_max);
            form1.menuItemEReset_Click(sender, e);
            flag_md = false;
            pictureBoxThreshold.Focus();
        }


        /// <summary> pictureBoxThresholdのマウスダウンイベント </summary>
        private void pictureBoxThreshold_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press alone sets both thresholds to the same value, which is the single-threshold
            // case in threshold.
            double th = (double)e.X * (max - min) / 128d + min;
            textBoxThreshold.Text = th.ToString();
            textBoxThreshold2.Text = th.ToString();

            fx = sx = ex = e.X;
            flag_md = true;
        }


        /// <summary> pictureBoxThresholdのマウスムーブイベント </summary>
        private void pictureBoxThreshold_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (flag_md)
            {
                // The band always runs from the smaller to the larger column around the anchor fx;
                // a pointer exactly on fx leaves the band unchanged.
                if (e.X > fx) { ex = e.X; sx = fx; }
                else if (e.X < fx) { sx = e.X; ex = fx; }

                double th1 = (double)sx * (max - min) / 128d + min;
                textBoxThreshold.Text = th1.ToString();
                double th2 = (double)ex * (max - min) / 128d + min;
                textBoxThreshold2.Text = th2.ToString();
                
                draw_hist(sx, ex, hist_max);
            }
        }


        /// <summary> pictureBoxThresholdのマウスホイールイベント </summary>
        private void pictureBoxThreshold_MouseWheel(Object sender, MouseEventArgs e)
        {
            // Changes hist_max by Delta percent of itself: at 1000, a Delta of +120 gives 2200 and
            // -120 gives -200, which are then clamped to count_max and to 2.
            hist_max += (e.Delta * hist_max) / 100;
            if (hist_max > count_max) hist_max = count_max;
            else if (hist_max < 2) hist_max = 2;
            
            draw_hist(sx, ex, hist_max);
        }

        /// <summary> 戻すボタン </summary>
        private void buttonReset_Click(object sender, System.EventArgs e)
        {
            // Restores the unthresholded values from fr into form1.imf, leaving fr itself as it
            // was.
            for (int i = 0; i < nx * ny; i++) form1.imf[i] = fr[i];
            draw_hist(128, 128, count_max);
            textBoxThreshold.Text = "1";
            textBoxThreshold2.Text = "1";
            sx = ex = fx = 128;
            hist_max = count_max;
            form1.menuItemEReset_Click(sender, e);
            pictureBoxThreshold.Focus();
        }


        /// <summary> 膨張処理ボタン </summary>
        private void buttonExpand_Click(object sender, System.EventArgs e)
        {
            // ec 1 dilates: 0 pixels turn to 1. checkvalue runs first so the image is binary
            // before neighbours are compared with 0 and 1.
            checkvalue(); expandcontract(1); form1.menuItemEReset_Click(sender, e);
        }

        /// <summary> 収縮処理ボタン </summary>
        private void buttonContraction_Click(object sender, System.EventArgs e)
        {
            // ec 0 erodes: 1 pixels turn to 0.
            checkvalue(); expandcontract(0); form1.menuItemEReset_Click(sender, e);
        }

        /// <summary> 膨張->収縮ボタン </summary>
        private void buttonExpandCont_Click(object sender, System.EventArgs e)
        {
            // Dilation followed by erosion, each pass reading the previous result.
            checkvalue(); expandcontract(1); expandcontract(0);
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary> 収縮->膨張ボタン </summary>
        private void buttonContExpand_Click(object sender, System.EventArgs e)
        {
            // Erosion followed by dilation.
            checkvalue(); expandcontract(0); expandcontract(1);
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary> 値のチェック </summary>
        private void checkvalue()
        {
            for (int i = 0; i < nx * ny; i++)
            {
                // Any pixel that is neither 0 nor 1 means the image is not binary yet, so it is
                // thresholded from fr with the values in the two text boxes.
                if (form1.imf[i] != 1 && form1.imf[i] != 0)
                    threshold(double.Parse(textBoxThreshold.Text), double.Parse(textBoxThreshold2.Text));
            }
        }
        
        ///
        /// 膨張・収縮処理
        /// 
        private void expandcontract (int ec)
        {
            // Results go into kk, so every decision reads the unmodified image and a pixel changed
            // early in the scan does not affect its neighbours.
            double[] kk = new double [nx*ny];
            
            for (int i = 0; i < nx * ny; i++)
            {
                // Pixels start as the opposite of ec, so only pixels already equal to ec, or
                // turned by enough neighbours, end up as ec.
                if (ec == 0) kk[i] = 1;
                else kk[i] = 0;
            }

            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    if (form1.imf[i * nx + j] == ec) kk[i * nx + j] = ec;
                    else
                    {
                        // A pixel is turned when at least the chosen number of its 4 or 8
                        // neighbours equal ec, e.g. 4-neighbourhood and threshold 2: a 0 pixel
                        // with three 1 neighbours becomes 1 when dilating.
                        if (add_point(j, i, int.Parse(comboBoxNearest.Text) , ec) >= int.Parse(comboBoxThreshold.Text)) kk[i * nx + j] = ec;
                    }
                }
            }

            for (int i = 0; i < nx * ny; i++) form1.imf[i] = kk[i];
        }

        /// <summary> 周辺探索 </summary>
        private int add_point(int j, int i, int cn, int ec)
        {
            // Counts neighbours equal to ec. Positions outside the image are skipped, so border
            // pixels have at most 3 or 5 neighbours, and corner pixels at most 2 or 3.
            int chk = 0;
            if (i > 0 && form1.imf[(i - 1) * nx + j] == ec) chk++;
            if (i < ny - 1 && form1.imf[(i + 1) * nx + j] == ec) chk++;
            if (j > 0 && form1.imf[i * nx + j - 1] == ec) chk++;
            if (j < nx - 1 && form1.imf[i * nx + j + 1] == ec) chk++;
            if (cn == 8)
            {
                if (i > 0 && j > 0 && form1.imf[(i - 1) * nx + j - 1] == ec) chk++;
                if (i > 0 && j < nx - 1 && form1.imf[(i - 1) * nx + j + 1] == ec) chk++;
                if (i < ny - 1 && j > 0 && form1.imf[(i + 1) * nx + j - 1] == ec) chk++;
                if (i < ny - 1 && j < nx - 1 && form1.imf[(i + 1) * nx + j + 1] == ec) chk++;
            }

            return chk;
        }

        /// <summary> ラベリングボタン </summary>
        private void buttonLabeling_Click(object sender, System.EventArgs e)
        {
            labeling();
            form1.menuItemEReset_Click(sender, e);
        }

        ///
        /// ラベリング
        /// 
        private void labeling()
        {
            // Labels start at 2 so they never clash with the value 1 that marks pixels not yet
            // labelled.
            int n = 2;

            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    // After area finishes, the whole region holds n, so the scan only starts a new
                    // label at a 1 pixel outside every earlier region.
                    if (form1.imf[i * nx + j] == 1) area(j, i, n++);
                }
            }

            for (int i = 0; i < nx * ny; i++)
            {
                // Shifts labels down by one, so the first region becomes 1, the next 2, and
                // background stays 0.
                if (form1.imf[i] != 0) form1.imf[i]--;
            }
        }

        ///
        /// ラベリング（領域探索）
        /// 
        /// <param name="x0">探索位置x</param>
        /// <param name="y0">探索位置y</param>
        /// <param name="n">ラベル番号</param>
        private void area(int x0, int y0, int n)
        {
            // Seeds the region with its label; the passes below grow it through 4-connected
            // pixels.
            form1.imf[y0 * nx + x0] = n;

            int m0, sum;

            do
            {
                sum = 0;
                for (int cy = 0; cy < ny; cy++)
                {
                    for (int cx = 0; cx < nx; cx++)
                    {
                        if (form1.imf[cy * nx + cx] == 1)
                        {
                            // A 1 pixel touching at least one pixel already labelled n joins the
                            // region; sum counts those contacts to tell whether this pass changed
                            // anything.
                            if ((m0 = add_point(cx, cy, 4, n)) > 0)
                            {
                                form1.imf[cy * nx + cx] = n;
                                sum += m0;
                            }
                        }
                    }
                }
                // A pass with no change means the region is complete, so the loop stops early.
                if (sum == 0) break;
                sum = 0;
                // The four passes scan in different directions, so the label spreads along rows
                // and columns both ways within a single round.
                for (int cy = 0; cy < ny; cy++)
                {
                    for (int cx = nx - 1; cx >= 0; cx--)
                    {
                        if (form1.imf[cy * nx + cx] == 1)
                        {
                            if ((m0 = add_point(cx, cy, 4, n)) > 0)
                            {
                                form1.imf[cy * nx + cx] = n;
                                sum += m0;
                            }
                        }
                    }
                }
                if (sum == 0) break;
                sum = 0;
                for (int cy = ny - 1; cy >= 0; cy--)
                {
                    for (int cx = nx - 1; cx >= 0; cx--)
                    {
                        if (form1.imf[cy * nx + cx] == 1)
                        {
                            if ((m0 = add_point(cx, cy, 4, n)) > 0)
                            {
                                form1.imf[cy * nx + cx] = n;
                                sum += m0;
                            }
                        }
                    }
                }
                if (sum == 0) break;
                sum = 0;
                for (int cy = ny - 1; cy >= 0; cy--)
                {
                    for (int cx = 0; cx < nx; cx++)
                    {
                        if (form1.imf[cy * nx + cx] == 1)
                        {
                            if ((m0 = add_point(cx, cy, 4, n)) > 0)
                            {
                                form1.imf[cy * nx + cx] = n;
                                sum += m0;
                            }
                        }
                    }
                }
            }while (sum != 0) ;
        }


        /// <summary> 近傍設定の変更 </summary>
        private void comboBoxNearest_SelectedIndexChanged(object sender, EventArgs e)
        {
	    comboBoxThreshold.Items.Clear();
	    // Threshold choices run from 1 up to the neighbour count, e.g. 8 gives "1".."8", since
	    // more matching neighbours than that can never occur.
	    for (int i = 1; i <= int.Parse (comboBoxNearest.Text); i++) comboBoxThreshold.Items.Add(i.ToString());
            comboBoxThreshold.Text = "1";
	}


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Unchecks form1's binarize menu item, so form1's menu shows the tool as closed once
            // this form is disposed.
            form1.menuItemDBinarize.Checked = false;
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxThreshold = new System.Windows.Forms.TextBox();
            this.buttonThreshold = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxNearest = new System.Windows.Forms.ComboBox();
            this.comboBoxThreshold = new System.Windows.Forms.ComboBox();
            this.buttonExpand = new System.Windows.Forms.Button();
            this.buttonContraction = new System.Windows.Forms.Button();
            this.buttonLabeling = new System.Windows.Forms.Button();
            this.pictureBoxThreshold = new System.Windows.Forms.PictureBox();
            this.textBoxThreshold2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThreshold)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "◆ 二値化処理";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "◆ 膨張・収縮処理";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "◆ ラベリング";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "閾値1：";
            // 
            // textBoxThreshold
            // 
            this.textBoxThreshold.Location = new System.Drawing.Point(60, 49);
            this.textBoxThreshold.Name = "textBoxThreshold";
            this.textBoxThreshold.Size = new System.Drawing.Size(78, 19);
            this.textBoxThreshold.TabIndex = 1;
            this.textBoxThreshold.Text = "1";
            // 
            // buttonThreshold
            // 
            this.buttonThreshold.Location = new System.Drawing.Point(78, 98);
            this.buttonThreshold.Name = "buttonThreshold";
            this.buttonThreshold.Size = new System.Drawing.Size(60, 24);
            this.buttonThreshold.TabIndex = 3;
            this.buttonThreshold.Text = "二値化";
            this.buttonThreshold.UseVisualStyleBackColor = true;
            this.buttonThreshold.Click += new System.EventHandler(this.buttonThreshold_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "近傍：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 257);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "閾値：";
            // 
            // comboBoxNearest
            // 
            this.comboBoxNearest.FormattingEnabled = true;
            this.comboBoxNearest.Items.AddRange(new object[] {
            "4",
            "8"});
            this.comboBoxNearest.Location = new System.Drawing.Point(79, 228);
            this.comboBoxNearest.Name = "comboBoxNearest";
            this.comboBoxNearest.Size = new System.Drawing.Size(51, 20);
            this.comboBoxNearest.TabIndex = 5;
            this.comboBoxNearest.Text = "4";
            this.comboBoxNearest.SelectedIndexChanged += new System.EventHandler(this.comboBoxNearest_SelectedIndexChanged);
            // 
            // comboBoxThreshold
            // 
            this.comboBoxThreshold.FormattingEnabled = true;
            this.comboBoxThreshold.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxThreshold.Location = new System.Drawing.Point(79, 254);
            this.comboBoxThreshold.Name = "comboBoxThreshold";
            this.comboBoxThreshold.Size = new System.Drawing.Size(51, 20);
            this.comboBoxThreshold.TabIndex = 6;
            this.comboBoxThreshold.Text = "1";
            // 
            // buttonExpand
            // 
            this.buttonExpand.Location = new System.Drawing.Point(20, 280);
            this.buttonExpand.Name = "buttonExpand";
            this.buttonExpand.Size = new System.Drawing.Size(110, 24);
            this.buttonExpand.TabIndex = 7;
            this.buttonExpand.Text = "膨　張";
            this.buttonExpand.UseVisualStyleBackColor = true;
            this.buttonExpand.Click += new System.EventHandler(this.buttonExpand_Click);
            // 
            // buttonContraction
            // 
            this.buttonContraction.Location = new System.Drawing.Point(20, 310);
            this.buttonContraction.Name = "buttonContraction";
            this.buttonContraction.Size = new System.Drawing.Size(110, 24);
            this.buttonContraction.TabIndex = 8;
            this.buttonContraction.Text = "収　縮";
            this.buttonContraction.UseVisualStyleBackColor = true;
            this.buttonContraction.Click += new System.EventHandler(this.buttonContraction_Click);
            // 
            // buttonLabeling
            // 
            this.buttonLabeling.Location = new System.Drawing.Point(20, 357);
            this.buttonLabeling.Name = "buttonLabeling";
            this.buttonLabeling.Size = new System.Drawing.Size(110, 24);
            this.buttonLabeling.TabIndex = 11;
            this.buttonLabeling.Text = "ラベリング";
            this.buttonLabeling.UseVisualStyleBackColor = true;
            this.buttonLabeling.Click += new System.EventHandler(this.buttonLabeling_Click);
            // 
            // pictureBoxThreshold
            // 
            this.pictureBoxThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxThreshold.Location = new System.Drawing.Point(10, 128);
            this.pictureBoxThreshold.Name = "pictureBoxThreshold";
            this.pictureBoxThreshold.Size = new System.Drawing.Size(130, 70);
            this.pictureBoxThreshold.TabIndex = 15;
            this.pictureBoxThreshold.TabStop = false;
            this.pictureBoxThreshold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThreshold_MouseClick);
            this.pictureBoxThreshold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThreshold_MouseDown);
            this.pictureBoxThreshold.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThreshold_MouseMove);
            // 
            // textBoxThreshold2
            // 
            this.textBoxThreshold2.Location = new System.Drawing.Point(60, 74);
            this.textBoxThreshold2.Name = "textBoxThreshold2";
            this.textBoxThreshold2.Size = new System.Drawing.Size(78, 19);
            this.textBoxThreshold2.TabIndex = 2;
            this.textBoxThreshold2.Text = "1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "閾値2：";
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
            this.toolStrip1.TabIndex = 33;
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
            // Form301bin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxThreshold2);
            this.Controls.Add(this.pictureBoxThreshold);
            this.Controls.Add(this.buttonLabeling);
            this.Controls.Add(this.buttonContraction);
            this.Controls.Add(this.buttonExpand);
            this.Controls.Add(this.comboBoxThreshold);
            this.Controls.Add(this.comboBoxNearest);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonThreshold);
            this.Controls.Add(this.textBoxThreshold);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form301bin";
            this.Text = "二値化処理";
            this.Shown += new System.EventHandler(this.Form301bin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThreshold)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
