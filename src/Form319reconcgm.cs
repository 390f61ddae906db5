/*
 * Reconstructs an image from simulated parallel-beam projections by the conjugate gradient method
 * and shows every stage in the main window. An image is loaded into fre and org,
 * forward_projection turns fre into the sinogram prj, and the estimate im0 is then refined with
 * f0_projection as the projector and f1_backproj as its back-projector. Each iteration runs in a
 * fixed order, either button by button (gradient, correction vector with β, α, add) or for a
 * chosen count on a BackgroundWorker. All display goes through form1: an array is copied into
 * form1.imf with its size, and menuItemEReset_Click is called.
 */
using System;
using System.Windows.Forms;
namespace _06image
{
    public partial class Form319reconcgm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form is shown. It holds the image, its size and the display
        /// that every method reads or overwrites.
        /// </summary>
        public Form1 form1;

        Form390addnoise form390;
        /// <summary>
        /// Multiplies π in every projection angle: 1 spreads the angles over 180 degrees, 2 over
        /// 360 degrees.
        /// </summary>
        private int pi2pi = 1;

        /// <summary>
        /// nx by ny is the image size, and ni counts finished iterations. ni == 0 selects the
        /// first-iteration branch in the step methods.
        /// </summary>
        int nx, ny, ni;
        /// <summary>
        /// px is the number of detector bins per view, and pa is the number of views. Sinogram
        /// arrays hold px*pa values, with view m starting at m*px.
        /// </summary>
        int px, pa;
        /// <summary>
        /// Size of org, kept so the reset button can restore nx, ny and form1's size after other
        /// images have been drawn.
        /// </summary>
        int rx, ry;
        /// <summary>
        /// fre is the image that gets projected, prj is the sinogram that serves as the measured
        /// data, and org is the copy used by reset.
        /// </summary>
        double[] fre, prj, org;
        /// <summary>
        /// im0 is the current estimate and pr0 its projection. rt1 holds the residual and is also
        /// scratch space for projections, and ccd holds the back-projection of the projected
        /// direction.
        /// </summary>
        double[] im0, pr0, rt1, im1, ccd;
        /// <summary>
        /// dk0 is the search direction. gk0 is the previous gradient and gk1 the current one. The
        /// correction step compares their squared norms before gk0 takes on gk1.
        /// </summary>
        double[] dk0, gk0, gk1;
        /// <summary>
        /// alpha is the step length along dk0. beta is the weight that carries the old direction
        /// into the new one.
        /// </summary>
        double alpha, beta;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form319reconcgm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Form319reconcgm_Shown(object sender, System.EventArgs e)
        {
            this.form1.Text = "デモ - [共役勾配法]";
            //-----------------------------------
            //  画像が無かったらSheppを用意する
            //-----------------------------------
            if (this.form1.imf == null)
            {
                this.toolStripSheppImage_Click(sender, e);
            }
            else
            {
                // Detector width starts equal to the image width, and the view count starts equal
                // to the row count.
                rx = px = nx = this.form1.nx;
                ry = pa = ny = this.form1.ny;
                org = new double[nx * ny];
                // reset_array sizes its arrays from nx, ny, px and pa, so the sizes must be set
                // first. org is allocated on its own because reset_array does not touch it.
                reset_array();
                for (int i = 0; i < nx * ny; i++)
                {
                    org[i] = prj[i] = fre[i] = this.form1.imf[i];
                    im0[i] = 1.0;
                }
            }

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            // Changing Value raises ValueChanged, which reallocates pr0, rt1 and, if the size
            // differs, prj for the new px*pa.
            numericUpDownProjection.Value = pa;
            //-----------------------------------
        }
        /// <summary>
        /// ToolStripがMouseEnterしたらフォーカスを移動する
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.toolStrip1.Focus();
        }
        /// <summary>
        /// 表示中の画像を取得
        /// </summary>
        private void toolStripGetImage_Click(object sender, EventArgs e)
        {
            // Takes whatever form1 shows now. After draw_image that can be a sinogram or an
            // estimate, not only a loaded image.
            rx = px = nx = this.form1.nx;
            ry = pa = ny = this.form1.ny;
            org = new double[rx * ry];
            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = prj[i] = fre[i] = this.form1.imf[i];
                im0[i] = 0;
            }

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// 画像のリセット
        /// </summary>
        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            // Writes the saved size back into form1 before redrawing org, because earlier draws
            // may have left form1 at a sinogram size.
            px = nx = this.form1.nx = rx;
            pa = ny = this.form1.ny = ry;
            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = org[i];
                im0[i] = 0;
            }
            draw_image(sender, e, org, nx, ny);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// Shepp画像の呼び出し
        /// </summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            this.form1.n0 = 0;
            // The phantom is generated at a fixed 256 x 256.
            this.form1.nx = this.form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];
            reset_array();

            ClassMakePhantom cmp = new ClassMakePhantom();
            // make_shepp writes the phantom into fre, which is why fre must already have nx*ny
            // elements.
            cmp.make_shepp(fre, nx, ny);
            this.form1.imf = new double[nx * ny];
            // fileLen counts 4 bytes per value, matching the float size shown in labelSize.
            this.form1.fileLen = nx * ny * 4;

            for (int i = 0; i < nx * ny; i++)
            {
                this.form1.imf[i] = org[i] = prj[i] = fre[i];
                im0[i] = 1.0;
            }
            // The image has no backing file, so form1's update and endian commands are switched
            // off.
            this.form1.menuItemFUpdate.Enabled = false;
            this.form1.toolStripButtonUpdate.Enabled = false;
            this.form1.menuItemFUpdataAll.Enabled = false;
            this.form1.toolStripButtonUpdateAll.Enabled = false;
            this.form1.menuItemFEndian.Enabled = false;
            this.form1.filename = "Shepp画像";
            this.form1.labelFname.Text = this.form1.filename;
            this.form1.labelSize.Text = "[ " + nx + "x" + ny + " float ]";

            // Redraws form1 from the imf just filled.
            this.form1.menuItemEReset_Click(sender, e);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// レナ画像の呼び出し
        /// </summary>
        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            this.form1.n0 = 0;
            // The bundled picture is processed at a fixed 512 x 512.
            this.form1.nx = this.form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];
            reset_array();

            this.form1.imf = new double[nx * ny];
            this.form1.fileLen = nx * ny * 4;
            System.Drawing.Bitmap lena = _06image.Properties.Resources.lena_std;
            System.Drawing.Bitmap BMP0 = new System.Drawing.Bitmap(lena);
            for (int i = 0; i < ny; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    // GetPixel takes (column, row); only the red channel is kept as the gray
                    // value.
                    fre[i * nx + j] = BMP0.GetPixel(j, i).R;
                }
            }
            // Both the copy and the resource bitmap are disposed once their pixels are in fre.
            BMP0.Dispose();
            lena.Dispose();
            for (int i = 0; i < nx * ny; i++)
            {
                this.form1.imf[i] = org[i] = prj[i] = fre[i];
                im0[i] = 1.0;
            }
            this.form1.menuItemFUpdate.Enabled = false;
            this.form1.toolStripButtonUpdate.Enabled = false;
            this.form1.menuItemFUpdataAll.Enabled = false;
            this.form1.toolStripButtonUpdateAll.Enabled = false;
            this.form1.menuItemFEndian.Enabled = false;
            this.form1.filename = "レナ画像";
            this.form1.labelFname.Text = this.form1.filename;
            this.form1.labelSize.Text = "[ " + nx + "x" + ny + " float ]";

            this.form1.menuItemEReset_Click(sender, e);

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;
            numericUpDownProjection.Value = pa;
        }
        /// <summary>
        /// ノイズの追加
        /// </summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the code below runs only after it closes. It then reads
            // form1's size and pixels.
            form390 = new Form390addnoise();
            form390.form1 = this.form1;
            form390.ShowDialog();
            form390.Dispose();

            px = nx = this.form1.nx;
            pa = ny = this.form1.ny;
            // org, rx and ry are not refreshed here, so reset afterwards restores the image from
            // before the noise was added.
            reset_array();
            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = this.form1.imf[i];
            }

            // Here the view limit is four times the row count, not ten as in the other loaders.
            if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 4;
            numericUpDownProjection.Value = pa;

            this.form1.menuItemEReset_Click(sender, e);
        }
        /// <summary>
        /// パイ
        /// </summary>
        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1Pi.Checked) pi2pi = 1; else pi2pi = 2;
        }
        /// <summary>
        /// 投影数変更
        /// </summary>
        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
        {
            // Only the sinogram-sized arrays follow the new view count; image-sized arrays keep
            // their size. prj keeps its contents only when its length is unchanged, so a new count
            // needs a new projection.
            pa = (int)numericUpDownProjection.Value;
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            if (prj.Length != px * pa) prj = new double[px * pa];
        }
        /// <summary>
        /// 投影
        /// </summary>
        private void buttonMakeProjection_Click(object sender, EventArgs e)
        {
            // Views appear one by one while projecting; the full sinogram is then shown px wide
            // and pa tall.
            this.forward_projection(sender, e);

            draw_image(sender, e, prj, px, pa);

            // Clearing im0 and ni makes the next gradient step start afresh from the new data.
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            ni = 0;
            draw_iteration_number();
        }
        /// <summary>
        /// 初期画像を一様に
        /// </summary>
        private void buttonUniform_Click(object sender, EventArgs e)
        {
            // ni = 0 sends the next gradient click into its first-iteration branch.
            for (int i = 0; i < nx * ny; i++) im0[i] = 0;
            this.form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);
            ni = 0;
            draw_iteration_number();
        }

        /// <summary>
        /// １回繰り返し
        /// </summary>
        private void buttonGradient_Click(object sender, System.EventArgs e)
        {
            // First pass: the residual prj minus the projection of im0 is back-projected into gk0,
            // and gk1 gets a copy. Later passes update gk1 without reprojecting im0: gk1 minus
            // alpha times the back-projected projection of dk0. That relies on alpha and dk0 from
            // the previous α and add steps.
            if (ni == 0)
            {
                f0_projection(pr0, im0);
                draw_image(sender, e, pr0, px, pa);
                for (int i = 0; i < px * pa; i++) rt1[i] = (prj[i] - pr0[i]);
                f1_backproj(gk0, rt1);
                for (int i = 0; i < nx * ny; i++) gk1[i] = gk0[i];
            }
            else
            {
                f0_projection(rt1, dk0);
                f1_backproj(ccd, rt1);
                for (int i = 0; i < nx * ny; i++) gk1[i] = gk1[i] - alpha * ccd[i];
            }
            draw_image(sender, e, gk1, nx, ny);
        }
        /// <summary>
        /// １回繰り返し
        /// </summary>
        private void buttonCorrect_Click(object sender, System.EventArgs e)
        {
            // First pass: the direction is simply the gradient. Later passes take beta as |gk1|² /
            // |gk0|², for example 1 / 4 = 0.25, so dk0 becomes gk1 + 0.25·dk0. If gk0 is all zero,
            // the double division yields Infinity or NaN rather than throwing.
            if (ni == 0)
            {
                for (int i = 0; i < nx * ny; i++) dk0[i] = gk0[i];
            }
            else
            {
                double bunshi = 0.0, bunbo = 0.0;
                for (int i = 0; i < nx * ny; i++)
                {
                    bunshi += gk0[i] * gk0[i];
                    bunbo += gk1[i] * gk1[i];
                    // gk0 is overwritten only after its square has been added for this element, so
                    // the sum still uses the old gradient.
                    gk0[i] = gk1[i];
                }
                beta = bunbo / bunshi;
                for (int i = 0; i < nx * ny; i++)
                {
                    dk0[i] = gk1[i] + beta * dk0[i];
                }
                label3.Text = "α：" + alpha.ToString("F5") + ", β：" + beta.ToString("F5");
            }
            draw_image(sender, e, dk0, nx, ny);
        }
        /// <summary>
        /// １回繰り返し
        /// </summary>
        private void buttonAlphaBeta_Click(object sender, System.EventArgs e)
        {
            // alpha is dk0·gk0 divided by dk0·ccd, where ccd is the back-projected projection of
            // dk0. For example 2 / 8 = 0.25. rt1 is reused as scratch here, so the residual from
            // the gradient step is lost.
            double bunshi = 0.0, bunbo = 0.0;
            f0_projection(rt1, dk0);
            f1_backproj(ccd, rt1);
            for (int i = 0; i < nx * ny; i++)
            {
                bunshi += dk0[i] * gk0[i];
                bunbo += dk0[i] * ccd[i];
            }
            alpha = bunshi / bunbo;
            label3.Text = "α：" + alpha.ToString("F5") + ", β：" + beta.ToString("F5");
        }
        /// <summary>
        /// １回繰り返し
        /// </summary>
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            // Moves the estimate by alpha along dk0. Incrementing ni makes the next gradient click
            // take the update branch.
            for (int i = 0; i < nx * ny; i++) im0[i] = im0[i] + alpha * dk0[i];
            this.draw_image(sender, e, im0, nx, ny);
            ni++;
            draw_iteration_number();
        }
        /// <summary>
        /// 連続繰り返し
        /// </summary>
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            // The guard ignores clicks while a run is in progress.
            if (!backgroundWorker1.IsBusy)
            {
                // 自動ボタンの使用停止
                buttonAuto.Enabled = false;
                // 実行中は作業中の配列を変える操作も停止
                foreach (Control c in Controls) c.Enabled = false;
                // 子スレッドに処理をさせる
                backgroundWorker1.RunWorkerAsync();
            }
        }
        /// <summary>
        /// バックグランドタスクの開始
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker bw = sender as System.ComponentModel.BackgroundWorker;
            // Each pass repeats the four manual steps in the same order, so manual and automatic
            // stepping can be mixed.
            for (int i = 0; i < (int)numericUpDownIteration.Value; i++)
            {
                if (ni == 0)
                {
                    f0_projection(pr0, im0);
                    draw_image(sender, e, pr0, px, pa);
                    for (int j = 0; j < px * pa; j++) rt1[j] = (prj[j] - pr0[j]);
                    f1_backproj(gk0, rt1);
                    for (int j = 0; j < nx * ny; j++) gk1[j] = gk0[j];
                    // The first pass sets both gk1 and dk0 from gk0, merging the first branches of
                    // the gradient and correction steps.
                    for (int j = 0; j < nx * ny; j++) dk0[j] = gk0[j];
                }
                else
                {
                    f0_projection(rt1, dk0);
                    f1_backproj(ccd, rt1);
                    for (int k = 0; k < nx * ny; k++) gk1[k] = gk1[k] - alpha * ccd[k];
                    double bunshi = 0.0;
                    double bunbo = 0.0;
                    for (int k = 0; k < nx * ny; k++)
                    {
                        bunshi += gk0[k] * gk0[k];
                        bunbo += gk1[k] * gk1[k];
                        gk0[k] = gk1[k];
                    }
                    beta = bunbo / bunshi;
                    for (int k = 0; k < nx * ny; k++)
                    {
                        dk0[k] = gk1[k] + beta * dk0[k];
                    }
                }
                // Same step-length computation as the α button: t over b, with ccd back-projected
                // from dk0's projection.
                double t = 0.0;
                double b = 0.0;
                f0_projection(rt1, dk0);
                f1_backproj(ccd, rt1);
                for (int k = 0; k < nx * ny; k++)
                {
                    t += dk0[k] * gk0[k];
                    b += dk0[k] * ccd[k];
                }
                alpha = t / b;
                for (int k = 0; k < nx * ny; k++)
                {
                    im0[k] = im0[k] + alpha * dk0[k];
                }

                // ni is incremented before the report, so the progress value is the iteration
                // count. Clone gives the UI thread a snapshot while im0 keeps changing.
                ni++;

                // ここで進捗具合を報告する
                bw.ReportProgress(ni, im0.Clone());
            }
        }
        /// <summary>
        /// バックグランドタスクの進捗状況
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Draws the snapshot that was passed as UserState, not im0 itself.
            draw_image(sender, e, (double[])e.UserState, nx, ny);
            draw_iteration_number();
            label3.Text = "α：" + alpha.ToString("F5") + ", β：" + beta.ToString("F5");
        }
        /// <summary>
        /// バックグランドタスクの完了
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 自動ボタンの使用を再開
            buttonAuto.Enabled = true;
            // Re-enables every control that was disabled when the run started. An exception thrown
            // in DoWork arrives here in e.Error.
            foreach (Control c in Controls) c.Enabled = true;
            // 子スレッドで起きたエラーを知らせる
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー");
        }
        /// <summary>配列の初期化と空メモリの確保</summary>
        private void reset_array()
        {
            // Every array comes back zero-filled; callers refill fre, prj and im0 afterwards.
            // Image arrays use nx*ny and sinogram arrays use px*pa.
            fre = new double[nx * ny];
            prj = new double[px * pa];
            im0 = new double[nx * ny];
            im1 = new double[nx * ny];
            pr0 = new double[px * pa];
            rt1 = new double[px * pa];
            ccd = new double[nx * ny];
            dk0 = new double[nx * ny];
            gk0 = new double[nx * ny];
            gk1 = new double[nx * ny];
        }
        /// <summary>投影データを表示</summary>
        private void draw_image(object s, System.EventArgs e, double[] img, int x, int y)
        {
            // form1 takes over a copy along with this size. Its previous image is replaced, which
            // is what the get-image button later reads.
            this.form1.nx = x;
            this.form1.ny = y;
            this.form1.fileLen = x * y * 4;
            this.form1.imf = new double[x * y];
            for (int i = 0; i < x * y; i++) this.form1.imf[i] = img[i];
            this.form1.menuItemEReset_Click(s, e);
        }
        /// <summary>回数を表示</summary>
        private void draw_iteration_number()
        {
            this.labelIteration.Text = "回数 ： " + ni.ToString();
            // Refresh repaints the label at once rather than waiting for the message loop.
            this.labelIteration.Refresh();
        }
        /// <summary>投影</summary>
        private void forward_projection(object sender, System.EventArgs e)
        {
            // Projects fre into prj. theta for view m is pi2pi·π·m/pa; with pa = 256 and pi2pi =
            // 1, view 128 is at π/2.
            prj = null;
            prj = new double[px * pa];
            for (int i = 0; i < px * pa; i++) prj[i] = 0;
            for (int m = 0; m < pa; m++)
            {
                int l;
                double x, y, t0, r0;
                double[] p = new double[3];
                double xs, ss, tt, aa, bb;

                double theta = pi2pi * Math.PI * m / pa;
                ss = Math.Sin(theta);
                tt = Math.Cos(theta);
                // aa is the larger and bb the smaller of |sin| and |cos|. Together they set the
                // trapezoid a pixel casts onto the detector.
                if (Math.Abs(ss) > Math.Abs(tt)) { aa = Math.Abs(ss); bb = Math.Abs(tt); }
                else { aa = Math.Abs(tt); bb = Math.Abs(ss); }

                for (int j = 0; j < ny; j++)
                {
                    y = ny / 2 - j;

                    for (int i = 0; i < nx; i++)
                    {
                        p[0] = p[1] = p[2] = 0;

                        // Detector coordinate of the pixel centre, with image row j flipped so y
                        // grows upward. l is the nearest bin.
                        x = (i - nx / 2) * tt + y * ss;
                        l = (int)Math.Floor(x + 0.5);
                        // Pixels within one bin of either edge are skipped, so the writes to l−1
                        // and l+1 stay inside the row.
                        if ((l + px / 2 < 1) || (l + px / 2 > px - 2)) continue;

                        t0 = l - 0.5;
                        // p[0] and p[2] are the parts of the footprint spilling into the
                        // neighbouring bins, and p[1] is the rest, so the three sum to 1. With aa
                        // = 1, bb = 0 and x = 3.2: p[0] = 0, p[2] = 0.2 and p[1] = 0.8.
                        if ((r0 = t0 - (x - (aa - bb) / 2.0)) > 0.0)
                            p[0] = bb / (2.0 * aa) + r0 / aa;
                        else if ((r0 = t0 - (x - (aa + bb) / 2.0)) > 0.0)
                            p[0] = r0 * r0 / (2.0 * aa * bb);

                        t0 = l + 0.5;
                        if ((r0 = x + (aa - bb) / 2.0 - t0) > 0.0)
                            p[2] = bb / (2.0 * aa) + r0 / aa;
                        else if ((r0 = x + (aa + bb) / 2.0 - t0) > 0.0)
                            p[2] = r0 * r0 / (2.0 * aa * bb);

                        p[1] = 1.0 - p[0] - p[2];

                        xs = 0.0;
                        xs += fre[j * nx + i];

                        // Adding px/2 puts detector coordinate 0 at the middle bin of the row.
                        prj[m * px + l + px / 2 - 1] += xs * p[0];
                        prj[m * px + l + px / 2] += xs * p[1];
                        prj[m * px + l + px / 2 + 1] += xs * p[2];
                    }
                }

                // After each view, form1 shows the rows finished so far, so the sinogram builds up
                // on screen.
                this.form1.n0 = 0;
                this.form1.nx = px;
                this.form1.ny = m + 1;
                this.form1.fileLen = px * (m + 1) * 4;
                this.form1.imf = new double[px * (m + 1)];
                for (int i = 0; i < (m + 1) * px; i++)
                    this.form1.imf[i] = prj[i];
                this.form1.menuItemEReset_Click(sender, e);
            }
        }
        /// <summary>投影0</summary>
        private void f0_projection(double[] pr, double[] im)
        {
            // Uses the same weighting as forward_projection but writes any image into any
            // sinogram-sized array without drawing. It is called for im0 into pr0 and for dk0 into
            // rt1.
            int l;
            double x, y, t0, r0;
            double[] p = new double[3];
            double xs, ss, tt, aa, bb;

            // pr must be cleared because the loop only adds to it.
            for (int i = 0; i < px * pa; i++) pr[i] = 0;

            for (int m = 0; m < pa; m++)
            {
                double theta = pi2pi * Math.PI * m / pa;
                ss = Math.Sin(theta);
                tt = Math.Cos(theta);
                if (Math.Abs(ss) > Math.Abs(tt)) { aa = Math.Abs(ss); bb = Math.Abs(tt); }
                else { aa = Math.Abs(tt); bb = Math.Abs(ss); }

                for (int j = 0; j < ny; j++)
                {
                    y = ny / 2 - j;

                    for (int i = 0; i < nx; i++)
                    {
                        p[0] = p[1] = p[2] = 0;

                        x = (i - nx / 2) * tt + y * ss;
                        l = (int)Math.Floor(x + 0.5);
                        if ((l + px / 2 < 1) || (l + px / 2 > px - 2)) continue;

                        t0 = l - 0.5;
                        if ((r0 = t0 - (x - (aa - bb) / 2.0)) > 0.0)
                            p[0] = bb / (2.0 * aa) + r0 / aa;
                        else if ((r0 = t0 - (x - (aa + bb) / 2.0)) > 0.0)
                            p[0] = r0 * r0 / (2.0 * aa * bb);

                        t0 = l + 0.5;
                        if ((r0 = x + (aa - bb) / 2.0 - t0) > 0.0)
                            p[2] = bb / (2.0 * aa) + r0 / aa;
                        else if ((r0 = x + (aa + bb) / 2.0 - t0) > 0.0)
                            p[2] = r0 * r0 / (2.0 * aa * bb);

                        p[1] = 1.0 - p[0] - p[2];

                        xs = 0.0;
                        xs += im[j * nx + i];

                        pr[m * px + l + px / 2 - 1] += xs * p[0];
                        pr[m * px + l + px / 2] += xs * p[1];
                        pr[m * px + l + px / 2 + 1] += xs * p[2];
                    }
                }
            }
        }
        /// <summary>ﾊﾞｯｸﾌﾟﾛｼﾞｪｸｼｮﾝ1</summary>
        private void f1_backproj(double[] im, double[] pr)
        {
            // For each view, walks the image with a running detector coordinate. It steps by cos θ
            // per column and by −sin θ per row, starting from the value for pixel (0, 0).
            int l;
            double x, y, t0, t1;

            for (int j = 0; j < nx * ny; j++) im[j] = 0;

            for (int m = 0; m < pa; m++)
            {
                double theta = pi2pi * m * Math.PI / pa;
                double aa = Math.Cos(theta);
                double bb = -Math.Sin(theta);
                y = -aa * nx / 2.0 - bb * ny / 2.0 + px / 2;

                for (int j = 0; j < ny; j++)
                {
                    x = y;
                    for (int i = 0; i < nx; i++)
                    {
                        // Linear interpolation between bins l and l + 1: x = 10.3 gives weight 0.7
                        // on bin 10 and 0.3 on bin 11. Coordinates outside the row are skipped.
                        l = (int)x;
                        if (!((l < 0) || (l > px - 2)))
                        {
                            t1 = x - l;
                            t0 = 1.0 - t1;
                            im[j * nx + i] += t1 * pr[m * px + l + 1] + t0 * pr[m * px + l];
                        }
                        x = x + aa;
                    }
                    y = y + bb;
                }
            }

            // Divides the summed contributions by the number of views, giving their mean.
            for (int i = 0; i < nx * ny; i++) im[i] /= pa;
        }
    }
}
