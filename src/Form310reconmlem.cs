/*
 * Runs an interactive ML-EM (maximum-likelihood expectation-maximization) tomographic
 * reconstruction demo on the image shown by the main form `form1`. The toolbar loads an object
 * image into `fre` and keeps a copy in `org`. `make_cij` precomputes, for every angle and pixel,
 * three detector-bin weights. `forward_projection` turns `fre` into the measured sinogram `prj`.
 * Each iteration projects the estimate `im0` into `pr0`, forms the ratio `rt1 = prj / pr0`,
 * back-projects it into `im1` and multiplies `im0` by `im1 / pa`. The buttons run these steps one
 * at a time, and a BackgroundWorker repeats them. Every image that is displayed is copied into
 * `form1.imf` and redrawn through `form1.menuItemEReset_Click`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
    /// <summary>
    /// Sinogram sizes are `px` bins by `pa` angles, image sizes are `nx` by `ny`, and every
    /// per-angle weight array is indexed as `k*nx*ny + y*nx + x`.
    /// </summary>
    public class Form310reconmlem : Form
    {
        /// <summary>
        /// Main form that owns the displayed buffer `imf` with its sizes `nx`/`ny`; this demo reads
        /// its input there and overwrites it with every image it draws.
        /// </summary>
        public Form1 form1;
        private Form390addnoise form390;
        int pi2pi = 1; // 1:0 to PI, 2:0 to 2PI.
        /// <summary>
        /// nx, ny: image size; px: detector bins per angle; pa: number of angles; rx, ry: size of
        /// `org`, used by Reset; ni: iteration count shown in the label.
        /// </summary>
        private int nx, ny, ni, px, pa, rx, ry;
        /// <summary>
        /// fre: object image; prj: measured sinogram, one row of px bins per angle; org: image kept
        /// for Reset; im0: current estimate; pr0: projection of im0; rt1: ratio prj/pr0; im1:
        /// back-projection of rt1.
        /// </summary>
        double[] fre, prj, org, im0, pr0, rt1, im1;
        /// <summary>
        /// Per angle and pixel, the first of three consecutive detector bins the pixel feeds; c0,
        /// c1, c2 are the fractions sent to that bin and the next two.
        /// </summary>
        int[] cx;
        double[] c0, c1, c2;

        public Form310reconmlem()
        {
            InitializeComponent();
        }

        private void Form310reconmlem_Shown(object sender, EventArgs e)
        {
            form1.Text = "デモ - [ML-EM法]";
            // With no image in the main form, the Shepp phantom is generated first, so the weight
            // arrays below are always built for a valid size.
            if (form1.imf == null)
                toolStripSheppImage_Click(sender, e);
            else
            {
                // The detector gets one bin per image column and, to start with, one angle per
                // image row (256 for a 256x256 image).
                rx = px = nx = form1.nx;
                ry = pa = ny = form1.ny;

                org = new double[nx * ny];
                
                reset_array();
                for (int i = 0; i < nx * ny; i++) {
                    org[i] = prj[i] = fre[i] = form1.imf[i];
                    im0[i] = 1.0;
                }
            }
            // The weight tables are allocated here because the toolbar handlers rebuild them only
            // when `cx` is non-null.
            cx = new int[pa * nx * ny];
            c0 = new double[pa * nx * ny];
            c1 = new double[pa * nx * ny];
            c2 = new double[pa * nx * ny];
            make_cij();
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
        }

        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            // Takes whatever `form1` is currently showing as the new object image, so this must
            // run while an image is displayed and not a sinogram.
            rx = px = nx = form1.nx;
            ry = pa = ny = form1.ny;

            org = new double[rx * ry];

            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = prj[i] = fre[i] = form1.imf[i];
                im0[i] = 1.0;
            }

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            // Restores the sizes saved in `rx`/`ry`, because drawing a sinogram changes
            // `form1.nx`/`ny` to `px`/`pa`.
            px = nx = form1.nx = rx;
            pa = ny = form1.ny = ry;

            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = org[i];
                im0[i] = 1.0;
            }
            draw_image(sender, e, org, nx, ny);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];

            reset_array();

            ClassMakePhantom cmp = new ClassMakePhantom();
            cmp.make_shepp(fre, nx, ny);
            

            form1.imf = new double[nx * ny];
            // Byte length of the buffer at 4 bytes per value, which matches the "float" size
            // label.
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++)
                form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
                        
            // form1のファイルメニュー系の制御
            form1.menuItemFUpdate.Enabled              =
            form1.toolStripButtonUpdate.Enabled        =
            form1.menuItemFUpdataAll.Enabled           =
            form1.toolStripButtonUpdateAll.Enabled     =
            form1.menuItemFEndian.Enabled              = false;
            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";

            form1.menuItemEReset_Click(sender, e);
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];

            reset_array();

            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;

            Bitmap lena = Properties.Resources.lena_std;
            Bitmap bm = new Bitmap(lena);
            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++){
                    // Only the red channel of each pixel becomes the gray value, so values range
                    // from 0 to 255.
                    fre[i * nx + j] = bm.GetPixel(j, i).R;
                }
            }
            bm.Dispose();
            lena.Dispose();

            for (int i = 0; i < nx * ny; i++)
                form1.imf[i] = org[i] = prj[i] = fre[i];
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            
            // form1のファイルメニュー系の制御
            form1.menuItemFUpdate.Enabled              =
            form1.toolStripButtonUpdate.Enabled        =
            form1.menuItemFUpdataAll.Enabled           =
            form1.toolStripButtonUpdateAll.Enabled     = 
            form1.menuItemFEndian.Enabled              = false;
            form1.filename = "レナ画像";
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 512x512 float ]";

            form1.menuItemEReset_Click(sender, e);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;
        }

        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            // The modal dialog works on `form1`. After it closes, whatever `form1.imf` holds
            // becomes the new object, while `org` is left unchanged so Reset returns to the image
            // without noise.
            form390 = new Form390addnoise();
            form390.form1 = form1;
            form390.ShowDialog();
            form390.Dispose();

            px = nx = form1.nx;
            pa = ny = form1.ny;

            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = form1.imf[i];
                im0[i] = 1.0;
            }

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            if (cx != null && numericUpDownProjection.Value == pa) numericUpDownProjection_ValueChanged(sender, e); // 値が変わらなくても重みを作り直す（最初は Shown で作る）
            numericUpDownProjection.Value = pa;

            form1.menuItemEReset_Click(sender, e);
        }

        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1Pi.Checked)
                pi2pi = 1;
            else
                pi2pi = 2;
            // Weights depend on the angle range, so switching between 180 and 360 degrees rebuilds
            // them for every angle.
            make_cij();
        }

        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
        {
            pa = (int)numericUpDownProjection.Value;
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            // The measured sinogram survives only when its size is unchanged. Otherwise it is
            // zero-filled and must be rebuilt with the "作成" button before iterating.
            if (prj.Length != px * pa) prj = new double[px * pa];
            cx = new int[pa * nx * ny];
            c0 = new double[pa * nx * ny];
            c1 = new double[pa * nx * ny];
            c2 = new double[pa * nx * ny];
            make_cij();
        }

        private void buttonMakeProjection_Click(object sender, EventArgs e)
        {
            // Produces `prj` from `fre`. The estimate and the counter are then reset because any
            // earlier iterations belong to the old sinogram.
            forward_projection(sender, e);
            draw_image(sender, e, prj, px, pa);

            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            ni = 0;
            draw_iteration_number();
        }

        private void buttonUniform_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < nx * ny; i++)
                im0[i] = 1.0;
            form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);

            ni = 0;
            draw_iteration_number();
        }

        private void buttonCircle_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ny; i++)
                for (int j = 0; j < nx; j++)
                {
                    // Keeps pixels inside the inscribed circle. For 256x256 the test is r² <
                    // 16384, so pixel (0,128) at distance 128 is set to 0. The multiplicative
                    // update keeps zero pixels at zero.
                    if ((j - nx / 2) * (j - nx / 2) + (i - ny / 2) * (i - ny / 2) < nx * ny / 4)
                        im0[i * nx + j] = 1.0;
                    else
                        im0[i * nx + j] = 0.0;
                }
            form1.labelFname.Text = "初期画像（内接円）";
            draw_image(sender, e, im0, nx, ny);

            ni = 0;
            draw_iteration_number();
        }

        private void buttonProjection_Click(object sender, EventArgs e)
        {
            for (int k = 0; k < pa; k++)
                f0_projection1(k);
            draw_image(sender, e, pr0, px, pa);
        }

        private void buttonRatio_Click(object sender, EventArgs e)
        {
            // Where the estimate projects to 0, the measured value itself is used as the ratio,
            // which avoids dividing by zero.
            for (int i = 0; i < px * pa; i++)
                if (pr0[i] != 0)
                    rt1[i] = prj[i] / pr0[i];
                else
                    rt1[i] = prj[i];
            draw_image(sender, e, rt1, px, pa);
        }

        private void buttonBackproj_Click(object sender, EventArgs e)
        {
            //逆投影
            for (int i = 0; i < nx * ny; i++)
                im1[i] = 0.0;
            // `f1_backproj1` only accumulates, so `im1` has to be cleared first, as the loop above
            // does.
            for (int k = 0; k < pa; k++)
                f1_backproj1(k);
            draw_image(sender, e, im1, nx, ny);
        }

        private void buttonTimes_Click(object sender, EventArgs e)
        {
            // The weights of a pixel inside the detector add up to 1 per angle, so their sum over
            // all angles is `pa`. If every ratio is 1, `im1` equals `pa` and the pixel is
            // unchanged.
            for (int i = 0; i < nx * ny; i++)
                im0[i] *= im1[i] / pa;
            draw_image(sender, e, im0, nx, ny);
            ni++;
            draw_iteration_number();
        }

        private void buttonAuto_Click(object sender, EventArgs e)
        {
            //自動繰り返し処理
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            // A second click while a run is in progress is ignored.
            if (!backgroundWorker1.IsBusy){
                buttonAuto.Enabled = false;
                foreach (Control c in Controls) c.Enabled = false; //実行中は作業中の配列を変える操作をさせない
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = sender as System.ComponentModel.BackgroundWorker;

            // Each pass runs the same four steps as the buttons, in the same order: project,
            // ratio, clear and back-project, multiply.
            for (int t = 0; t < (int)numericUpDownIteration.Value; t++){
                
                for (int k = 0; k < pa; k++)
                    f0_projection1(k);
                
                for (int i = 0; i < px * pa; i++)
                    if (pr0[i] != 0)
                        rt1[i] = prj[i] / pr0[i];
                    else
                        rt1[i] = prj[i];
                
                for (int i = 0; i < nx * ny; i++)
                    im1[i] = 0.0;
                for (int k = 0; k < pa; k++)
                    f1_backproj1(k);
                
                for (int i = 0; i < nx * ny; i++)
                    im0[i] *= im1[i] / pa;

                ni++;
                // Sends a copy of the estimate, so the UI thread draws a fixed snapshot while this
                // loop goes on changing `im0`.
                worker.ReportProgress(ni, im0.Clone());
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread with the snapshot sent by the worker, and reads the current
            // `ni` for the label.
            draw_image(sender, e, (double[])e.UserState, nx, ny);
            draw_iteration_number();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonAuto.Enabled = true;
            foreach (Control c in Controls) c.Enabled = true;
            // An exception thrown in DoWork arrives here as `e.Error` and is shown only after the
            // controls have been re-enabled.
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー");
        }
        
        //メソッド-------------------

        private void reset_array()
        {
            // Sizes come from the current `nx`, `ny`, `px`, `pa`, so callers set those before
            // calling. Every buffer starts filled with zeros.
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
        }

        private void draw_image(Object s, EventArgs e, double[] img, int x, int y)
        {
            // After a sinogram is drawn, `form1.nx`/`ny` hold `px`/`pa`, and
            // `toolStripGetImage_Click` would read them back as they are.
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

        private void draw_iteration_number()
        {   //反復回数を表示
            labelIteration.Text = "回数 ： " + ni.ToString();
            labelIteration.Refresh();//更新
        }

        private void make_cij()
        {
            //各(k, j)に対して投影線上検出素子の位置 h と 寄与度 c0，c1，c2 の計算
            int h;
            double a, xk, ey, d, pos, t, cosA, sinA;
            double[] c = new double[3];    //重み
            // Needs `cx`, `c0`, `c1`, `c2` to hold at least `pa*nx*ny` entries. Angles cover [0,
            // π) or [0, 2π) in `pa` equal steps, and the end angle is left out.
            for (int k = 0; k < pa; k++)
            {
                double th = pi2pi * Math.PI * k / pa;
                sinA = Math.Sin(th);
                cosA = Math.Cos(th);
                // The shadow of a unit pixel on the detector is a trapezoid. It has a flat top of
                // width ey−d, a base of width ey+d and a height of 1/ey, so its area is 1.
                if (Math.Abs(sinA) > Math.Abs(cosA)){
                    ey = Math.Abs(sinA);
                    d = Math.Abs(cosA);
                }
                else{
                    ey = Math.Abs(cosA);
                    d = Math.Abs(sinA);
                }
                for (int y = 0; y < ny; y++)
                {
                    // Row indices grow downward while `a` grows upward, which puts the rotation
                    // centre at (nx/2, ny/2).
                    a = ny / 2 - y;
                    for (int x = 0; x < nx; x++)
                    {
                        c[0] = c[1] = c[2] = 0.0;
                        // The pixel centre's coordinate along the detector. At θ=0 it is x−nx/2,
                        // so x=130 in a 256-wide image gives 2.
                        xk = (x - nx / 2) * cosA + a * sinA;
                        // Rounds to the nearest bin, so the bin centre lies at `h` and its edges
                        // at h±0.5.
                        h = (int)Math.Floor(xk + 0.5);
                        // Ensures bins h−1 and h+1 exist. Row indices `cx`..`cx+2` then stay
                        // within 0..px−1, and the trapezoid, whose base is at most √2 wide, never
                        // reaches beyond them.
                        if ((h + px / 2 >= 1) && (h + px / 2 <= px - 2))
                        {
                            pos = h - 0.5;
                            // The area left of h−0.5 is a whole ramp (d/(2ey)) plus a flat strip
                            // when the edge cuts the flat top, or a partial ramp t²/(2·ey·d) when
                            // it cuts the ramp. When d=0 both tests give the same t, so the
                            // division is never reached.
                            if ((t = pos - (xk - (ey - d) / 2)) > 0){
                                c[0] = d / (2 * ey) + t / ey;
                            }
                            else if ((t = pos - (xk - (ey + d) / 2)) > 0){
                                c[0] = t * t / (2 * ey * d);
                            }

                            // Mirror of the left edge: the area right of h+0.5 goes to bin h+1. At
                            // θ=45° with xk=0, ey=d≈0.7071 gives c0=c2≈0.0429 and c1≈0.914.
                            pos = h + 0.5;
                            if ((t = xk + (ey - d) / 2 - pos) > 0){
                                c[2] = d / (2 * ey) + t / ey;
                            }
                            else if ((t = xk + (ey + d) / 2 - pos) > 0){
                                c[2] = t * t / (2 * ey * d);
                            }

                            // Bin h takes the rest, so the three weights always add up to 1. At
                            // θ=0 both edge weights are 0 and c1=1.
                            c[1] = 1.0 - c[0] - c[2];
                            // Stores the bin index h−1 shifted so that detector bin px/2 is the
                            // centre.
                            cx[k * nx * ny + y * nx + x] = h + px / 2 - 1;
                            c0[k * nx * ny + y * nx + x] = c[0];
                            c1[k * nx * ny + y * nx + x] = c[1];
                            c2[k * nx * ny + y * nx + x] = c[2];
                        }
                        else
                        {   //検出器の外：前の角度範囲の重みを残さない
                            c0[k * nx * ny + y * nx + x] = c1[k * nx * ny + y * nx + x] = c2[k * nx * ny + y * nx + x] = 0.0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same weight formula as `make_cij` but computes it inline, scattering `fre`
        /// straight into a newly zeroed `prj`.
        /// </summary>
        private void forward_projection(Object sender, EventArgs e)
        {
            //前方投影

            //寄与度計算
            int h = 0;
            double a, xk, ey, d, pos, t, sinA, cosA;
            double[] c = new double[3];    //重み

            prj = null;
            prj = new double[px * pa];
            for (int i = 0; i < px * pa; i++)
                prj[i] = 0;

            for (int k = 0; k < pa; k++)
            {
                double th = pi2pi * Math.PI * k / pa;
                sinA = Math.Sin(th);
                cosA = Math.Cos(th);
                if (Math.Abs(sinA) > Math.Abs(cosA)){
                    ey = Math.Abs(sinA);
                    d = Math.Abs(cosA);
                }
                else
                {
                    ey = Math.Abs(cosA);
                    d = Math.Abs(sinA);
                }
                for (int y = 0; y < ny; y++)
                {
                    a = ny / 2 - y;
                    for (int x = 0; x < nx; x++)
                    {
                        c[0] = c[1] = c[2] = 0.0;
                        xk = (x - nx / 2) * cosA + a * sinA;
                        h = (int)Math.Floor(xk + .5);
                        if ((h + px / 2 >= 1) && (h + px / 2 <= px - 2))
                        {
                            pos = h - 0.5;
                            if ((t = pos - (xk - (ey - d) / 2)) > 0){
                                c[0] = d / (2 * ey) + t / ey;
                            }
                            else if ((t = pos - (xk - (ey + d) / 2)) > 0){
                                c[0] = t * t / (2 * ey * d);
                            }

                            pos = h + 0.5;
                            if ((t = xk + (ey - d) / 2 - pos) > 0){
                                c[2] = d / (2 * ey) + t / ey;
                            }
                            else if ((t = xk + (ey + d) / 2 - pos) > 0){
                                c[2] = t * t / (2 * ey * d);
                            }

                            c[1] = 1.0 - c[0] - c[2];
                                                        
                            //投影画像の作成
                            
                            prj[k * px + h + px / 2 - 1] += fre[y * nx + x] * c[0];
                            // The same three bins, h−1, h and h+1, that `f0_projection1` reaches
                            // through `cx`, `cx+1` and `cx+2`.
                            prj[k * px + h + px / 2] += fre[y * nx + x] * c[1];
                            prj[k * px + h + px / 2 + 1] += fre[y * nx + x] * c[2];

                        }
                    }
                }
                // Redraws the partial sinogram after every angle, showing rows 0..k, so the
                // display grows by one row per angle.
                form1.n0 = 0;
                form1.nx = px;
                form1.ny = k + 1;
                form1.fileLen = px * (k + 1) * 4;

                form1.imf = new double[px * (k + 1)];

                for (int i = 0; i < (k + 1) * px; i++)
                {
                    form1.imf[i] = prj[i];
                }
                form1.menuItemEReset_Click(sender, e);
            }
        }

        /// <summary>
        /// Clears row k of `pr0` and then scatters each pixel of `im0` into its three bins using
        /// the precomputed weights.
        /// </summary>
        private void f0_projection1(int k)
        {
            //１つの角度kに対して，すべての位置 j について投影
            
            for (int h = 0; h < px; h++)
                pr0[k * px + h] = 0.0;
            for (int j = 0; j < nx * ny; j++)
            {
                pr0[k * px + cx[k * nx * ny + j]] += c0[k * nx * ny + j] * im0[j];
                pr0[k * px + cx[k * nx * ny + j] + 1] += c1[k * nx * ny + j] * im0[j];
                pr0[k * px + cx[k * nx * ny + j] + 2] += c2[k * nx * ny + j] * im0[j];
            }
        }

        /// <summary>
        /// Transpose of `f0_projection1`: it gathers `rt1` from the same three bins with the same
        /// weights and adds the result to `im1`.
        /// </summary>
        private void f1_backproj1(int k)
        {
            //１つの角度について、すべての画像画素 j による逆投影
            for (int j = 0; j < nx * ny; j++)
            {
                im1[j] += c0[k * nx * ny + j] * rt1[k * px + cx[k * nx * ny + j]];
                im1[j] += c1[k * nx * ny + j] * rt1[k * px + cx[k * nx * ny + j] + 1];
                im1[j] += c2[k * nx * ny + j] * rt1[k * px + cx[k * nx * ny + j] + 2];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clears the main form's menu check for this demo when the window is disposed.
            form1.menuItemDMLEM.Checked = false;
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInitialImage = new System.Windows.Forms.GroupBox();
            this.buttonCircle = new System.Windows.Forms.Button();
            this.buttonUniform = new System.Windows.Forms.Button();
            this.groupBoxIteration = new System.Windows.Forms.GroupBox();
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
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBoxInitialImage.SuspendLayout();
            this.groupBoxIteration.SuspendLayout();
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "サブセット : なし";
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
            this.labelIteration.Location = new System.Drawing.Point(13, 18);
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
            this.label2.Text = "◆ ML-EM法";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form310reconmlem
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
            this.Name = "Form310reconmlem";
            this.Text = "ML-EMデモ";
            this.Shown += new System.EventHandler(this.Form310reconmlem_Shown);
            this.groupBoxInitialImage.ResumeLayout(false);
            this.groupBoxIteration.ResumeLayout(false);
            this.groupBoxIteration.PerformLayout();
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

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxInitialImage;
        private Button buttonCircle;
        private Button buttonUniform;
        private GroupBox groupBoxIteration;
        private Button buttonTimes;
        private Button buttonBackproj;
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
        private Label labelIteration;
        private Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
