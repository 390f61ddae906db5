/*
 * Runs an interactive gradient-descent image reconstruction demo. A test image is loaded into fre
 * and forward-projected into a sinogram prj of pa angle rows by px bins. An estimate im0 is then
 * improved step by step, either with the four step buttons or with the background worker. Each
 * step projects im0 with f0_projection, compares the result with prj, back-projects with
 * f1_backproj into the gradient im1, and adds wt times im1 to im0. Sizes and arrays are fields
 * shared by all handlers, and most displays go through draw_image, which overwrites the parent
 * form1's buffer and size fields. The iteration reads prj as left by the 作成 button, so that button
 * comes before iterating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
    /// <summary>
    /// 勾配法画像再構成のデモを行うクラス
    /// </summary>
    public class Form317recongm : Form
    {
        /// <summary>
        /// The parent form whose image buffer, size fields, labels and menu items this demo reads
        /// and overwrites; it must be set before the form is shown, because the Shown handler uses
        /// it at once.
        /// </summary>
        public Form1 form1;             // 親のアドレスを受け取る

        private int pi2pi = 1;          // 180ﾟ(1) or 360ﾟ(2) のデータの取得

        private Form390addnoise form390;    // ノイズ付加ダイアログ

        /// <summary>
        /// Image width and height in pixels; fre, im0, im1 and ccg hold nx*ny values in row-major
        /// order, indexed y*nx+x.
        /// </summary>
        private int nx;
        private int ny;
        /// <summary>
        /// Number of gradient steps done; 0 means the next step is the first, which computes the
        /// gradient from the residual instead of updating the previous one.
        /// </summary>
        private int ni;
        /// <summary>
        /// Detector bins per projection row; every load handler sets it equal to nx.
        /// </summary>
        private int px;
        /// <summary>
        /// Number of projection angles, which is the number of sinogram rows; it starts equal to ny
        /// and then follows numericUpDownProjection.
        /// </summary>
        private int pa;
        /// <summary>
        /// Size of the last loaded image, kept so the reset button can restore nx, ny and form1's
        /// size after displays have changed them.
        /// </summary>
        private int rx;
        private int ry;

        /// <summary>
        /// fre is the image that forward_projection projects; prj starts as a copy of it and
        /// becomes the sinogram only when 作成 runs.
        /// </summary>
        private double[] fre = null;
        private double[] prj = null;
        /// <summary>
        /// Copy of the loaded image for the reset button; the noise handler does not update it, so
        /// a reset returns to the image as it was before noise was added.
        /// </summary>
        private double[] org = null;
        private double[] im0 = null;
        private double[] pr0 = null;
        /// <summary>
        /// Holds measured minus assumed projection on the first step, and the projection of im1 on
        /// later steps, so its meaning depends on ni.
        /// </summary>
        private double[] rt1 = null;
        private double[] im1 = null;
        private double[] ccg = null;

        /// <summary>
        /// Step coefficient α; it scales the gradient added to im0 and also appears in the
        /// incremental gradient update.
        /// </summary>
        private double wt;
        /// <summary>
        /// Current increment of numericUpDownWeight, recomputed as a power of ten at or below wt
        /// whenever the weight changes.
        /// </summary>
        private double aa;

        // 変数宣言
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxInitialImage;
        private System.Windows.Forms.Button buttonUniform;
        private System.Windows.Forms.GroupBox groupBoxIteration;
        private System.Windows.Forms.Button buttonTimes;
        private System.Windows.Forms.Button buttonBackproj;
        private System.Windows.Forms.Label labelIteration;
        private System.Windows.Forms.Button buttonRatio;
        private System.Windows.Forms.Button buttonProjection;
        private System.Windows.Forms.Button buttonAuto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownIteration;
        private System.Windows.Forms.GroupBox groupBoxProjection;
        private System.Windows.Forms.NumericUpDown numericUpDownProjection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton2Pi;
        private System.Windows.Forms.RadioButton radioButton1Pi;
        private System.Windows.Forms.Button buttonMakeProjection;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownWeight;
        private System.Windows.Forms.Label label3;
        private BackgroundWorker backgroundWorker1;

        /// <summary>フォームのコンストラクタ</summary>
        public Form317recongm()
        {
            InitializeComponent();
        }

        /// <summary>フォームの表示イベントで起動時の設定を行う</summary>
        private void Form317recongm_Shown(object sender, EventArgs e)       // Form Shown Event
        {
            form1.Text = "デモ - [勾配法]";                                 // Form1 のタイトル変更 勾配法

            if (form1.imf == null)                          // 画像が読み込まれていない場合
            {
                // Builds the 256x256 phantom, which also sets the sizes, the arrays and the main
                // display.
                this.toolStripSheppImage_Click(sender, e);  // Shepp画像を自動で作画して起動
            }
            else                                            // 画像が読み込まれていた場合
            {
                // The chained assignment makes the detector width equal the image width and the
                // angle count equal the height, so px*pa equals nx*ny and the loop can fill prj
                // with nx*ny values.
                rx = px = nx = form1.nx;                    // 読み込んだ画像サイズでパラメータを設定
                ry = pa = ny = form1.ny;
                org = new double[nx * ny];                  // 初期値格納用配列の確保
                reset_array();                              // その他の配列の確保

                for (int i = 0; i < nx * ny; i++)
                {
                    org[i] = prj[i] = fre[i] = form1.imf[i];
                    // Here the start estimate is all ones, while the get-image button starts from
                    // zeros; 作成 and the uniform button reset it to zeros in both cases.
                    im0[i] = 1;
                }
            }

            // Lowering Maximum below Value would clamp Value and fire ValueChanged with the
            // clamped count, so Value is brought to pa first. The final Value = pa fires
            // ValueChanged when it differs, reallocating pr0 and rt1.
            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;      // 投影数の仮設定
            numericUpDownProjection.Value = pa;

            // wt and aa take the control's current value and increment; aa is narrowed to a power
            // of ten only once the weight value changes.
            wt = (double)numericUpDownWeight.Value;         // 繰り返し係数の初期設定
            aa = (double)numericUpDownWeight.Increment;
        }

        /// <summary>ツールストリップがアクティブになる時にフォーカスを移すのを防ぐ</summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)      // ToolStrip Enter
        {
            this.toolStrip1.Focus();
        }

        /// <summary>ツールストリップの画像取得ボタンイベント</summary>
        private void toolStripGetImage_Click(object sender, EventArgs e)    // アクティブ画像の取得
        {
            // Takes whatever form1 shows now, which after draw_image may be a sinogram or an
            // intermediate estimate rather than a loaded image.
            rx = px = nx = form1.nx;                        // 読み込んだ画像サイズでパラメータを設定
            ry = pa = ny = form1.ny;
            // org, rx and ry are replaced, so from now on the reset button returns to this image.
            org = new double[rx * ry];                      // 初期値格納用配列の確保
            reset_array();                                  // その他の配列の確保

            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = prj[i] = fre[i] = form1.imf[i];
                im0[i] = 0;
            }

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;      // 投影数の仮設定
            numericUpDownProjection.Value = pa;
        }

        /// <summary>ツールストリップの画像リセットボタンイベント</summary>
        private void toolStripResetImage_Click(object sender, EventArgs e)  // 画像のリセット
        {
            // Writes rx and ry back into form1 as well, since draw_image left form1.nx and
            // form1.ny at the size of whatever was shown last.
            px = nx = form1.nx = rx;                        // 最初の形にパラメータをリセット
            pa = ny = form1.ny = ry;
            // reset_array returns zeroed arrays; prj holds a copy of org until 作成 is pressed
            // again.
            reset_array();                                  // その他の配列の確保

            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = org[i];
                im0[i] = 0;
            }

            draw_image(sender, e, org, nx, ny);             // 初期画像を描く

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;      // 投影数の仮設定
            numericUpDownProjection.Value = pa;
        }

        /// <summary>ツールストリップのShepp画像ボタンイベント</summary>
        private void toolStripSheppImage_Click(object sender, EventArgs e)  // Shepp画像作画
        {
            form1.n0 = 0;                                   // メインフォームのパラメータを設定
            // Fixes every size to 256, so the phantom, the sinogram width and the starting angle
            // count all match.
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 256;
            org = new double[rx * ry];                      // 初期値格納用配列の確保
            reset_array();                                  // その他の配列の確保

            ClassMakePhantom cs = new ClassMakePhantom();   // 作画クラスのインスタンス作成
            // make_shepp fills fre; org, prj and form1.imf are then copied from fre.
            cs.make_shepp(fre, nx, ny);                     // Shepp画像作画

            form1.imf = new double[nx * ny];                // フォームの配列の準備
            // Four bytes per pixel, the same float-sized length that draw_image uses.
            form1.fileLen = nx * ny * 4;                    // ファイル長
            for (int i = 0; i < nx * ny; i++)               // form1.imf に代入
            {
                form1.imf[i] = org[i] = prj[i] = fre[i];
                im0[i] = 1;
            }

            form1.menuItemFUpdate.Enabled = false;          // 不連続データなので
            form1.toolStripButtonUpdate.Enabled = false;    // 各種上書き禁止
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;

            form1.menuItemFEndian.Enabled = false;          // エンディアン反転機能を禁止

            form1.filename = "Shepp画像";                   // ファイル名を入力（表示用の文字列）
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 256x256 float ]";     // ヘッダ情報表示ラベルは変更不可にしてあるのでここで上書きする

            // Redraws the main form from the new form1.imf.
            form1.menuItemEReset_Click(sender, e);          // メインフォームの「編集」-「リセット」

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;      // 投影数の仮設定
            numericUpDownProjection.Value = pa;
        }

        /// <summary>ツールストリップのレナ画像ボタンイベント</summary>
        private void toolStripLenaImage_Click(object sender, EventArgs e)   // レナ画像を取得
        {
            form1.n0 = 0;                                   // メインフォームのパラメータを設定
            // Every size is fixed to 512, and the pixel loop below reads exactly that many rows
            // and columns from the bitmap.
            form1.nx = form1.ny = rx = ry = px = pa = nx = ny = 512;
            org = new double[rx * ry];                      // 初期値格納用配列の確保
            reset_array();                                  // その他の配列の確保

            form1.imf = new double[nx * ny];                // フォームの配列の準備
            form1.fileLen = nx * ny * 4;                    // ファイル長

            Bitmap lena = Properties.Resources.lena_std;                // レナ画像
            // Works on a copy of the resource bitmap; both bitmaps are disposed once the pixels
            // are read.
            Bitmap image1 = new Bitmap(lena);
            for (int y = 0; y < ny; y++)

                for (int x = 0; x < nx; x++)
                {
                    // Only the red channel is read, so the values range from 0 to 255; GetPixel
                    // throws if the bitmap is smaller than 512x512.
                    fre[y * nx + x] = image1.GetPixel(x, y).R;
                }
            image1.Dispose();                               // 画素を読み終えたら解放
            lena.Dispose();

            for (int i = 0; i < nx * ny; i++)               // form1.imf に代入
            {
                form1.imf[i] = org[i] = prj[i] = fre[i];
                im0[i] = 1;
            }

            form1.menuItemFUpdate.Enabled = false;          // 不連続データなので
            form1.toolStripButtonUpdate.Enabled = false;    // 各種上書き禁止
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;

            form1.menuItemFEndian.Enabled = false;          // エンディアン反転機能を禁止

            form1.filename = "レナ画像";                    // ファイル名を入力（表示用の文字列）
            form1.labelFname.Text = form1.filename;
            form1.labelSize.Text = "[ 512x512 float ]";     // ヘッダ情報表示ラベルは変更不可にしてあるのでここで上書きする

            form1.menuItemEReset_Click(sender, e);          // メインフォームの「編集」-「リセット」

            if (numericUpDownProjection.Value > pa * 10) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 10;      // 投影数の仮設定
            numericUpDownProjection.Value = pa;
        }

        /// <summary>ツールストリップのノイズ付加ボタンイベント</summary>
        private void toolStripAddNoise_Click(object sender, EventArgs e)    // ノイズ付加ダイアログ
        {
            // The dialog is modal, so the code below runs only after it closes, and reads back
            // whatever form1.imf, form1.nx and form1.ny hold then.
            form390 = new Form390addnoise();                // Form390addnoise のインスタンス生成
            form390.form1 = form1;                          // 親のアドレスを進呈
            form390.ShowDialog();                           // 開く
            form390.Dispose();                              // 閉じたら解放

            px = nx = form1.nx;                             // メインフォームのパラメータを設定
            pa = ny = form1.ny;
            // reset_array zeroes im0 and the work arrays; org, rx and ry are left as they were.
            reset_array();

            for (int i = 0; i < nx * ny; i++)
            {
                prj[i] = fre[i] = form1.imf[i];             // form1.imf をコピー
            }

            if (numericUpDownProjection.Value > pa * 4) numericUpDownProjection.Value = pa;    //最大値を下げる前に：投影数（と投影）を切り詰めで変えない
            numericUpDownProjection.Maximum = pa * 4;       // 投影数の仮設定
            numericUpDownProjection.Value = pa;
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>投影角度範囲の選択ボタンのチェックが変わった時のイベント</summary>
        private void radioButton1Pi_CheckedChanged(object sender, EventArgs e)    // 1piラジオボタンのチェック変更イベント
        {
            // pi2pi multiplies π in every angle formula: 1 spreads the pa angles over 0 to 180
            // degrees and 2 over 0 to 360 degrees. Only this button has a handler, but it fires
            // when either radio button is chosen, because the two are grouped.
            if (radioButton1Pi.Checked == true)
            {
                pi2pi = 1;
            }
            else
            {
                pi2pi = 2;
            }
        }

        /// <summary>numericUpDownProjection の値が変更された時のイベント</summary>
        private void numericUpDownProjection_ValueChanged(object sender, EventArgs e)
        {
            // Also runs when a load handler sets Value = pa.
            pa = (int)numericUpDownProjection.Value;		// 投影数を取得
            // pr0 and rt1 are always reallocated as zeros, while prj is replaced only when its
            // size changes. A new angle count therefore discards the measured sinogram until 作成 is
            // pressed again, while the same count keeps it.
            pr0 = new double[px * pa];                      // 作業用配列の確保
            rt1 = new double[px * pa];        
            if (prj.Length != px * pa) prj = new double[px * pa];
        }

        /// <summary>投影を作成するボタンが押された時のイベント</summary>
        private void buttonMakeProjection_Click(object sender, EventArgs e)   // 実投影データ作成
        {
            // Projects fre into a fresh prj and redraws the partial sinogram after each angle.
            forward_projection(sender, e);                  // 実投影データ作成
            draw_image(sender, e, prj, px, pa);             // 実投影データ表示

            for (int i = 0; i < nx * ny; i++)               // 繰り返し処理用の設定
            {
                // A zero estimate and ni of 0 restart the iteration against the new sinogram.
                im0[i] = 0;                                 // 初期化
            }

            ni = 0;		                                    // 繰り返し処理の初期設定
            draw_iteration_number();                        // 繰り返し回数表示
        }

        /// <summary>初期画像 の [一様] ボタンが押された時のイベント</summary>
        private void buttonUniform_Click(object sender, EventArgs e)    // 初期画像選択
        {
            // Gives the same start as after 作成, a zero estimate and ni of 0, without touching prj.
            for (int i = 0; i < nx * ny; i++)
            {
                im0[i] = 0;
            }

            form1.labelFname.Text = "初期画像（一様）";
            draw_image(sender, e, im0, nx, ny);             // 初期画像の表示
            ni = 0;                                         // 繰り返し処理の初期設定
            draw_iteration_number();                        // 繰り返し回数表示
        }

        /// <summary>numericUpDownWeight の値が変更された時のイベント</summary>
        private void numericUpDownWeight_ValueChanged(object sender, EventArgs e)
        {
            wt = (double)numericUpDownWeight.Value;		    // 係数 α を取得

            // 増減ボタンを押して最小値に達しても増減は続けられるように処理を追加
            if (wt <= 1e-5)                                 // 入力値が設定最小値以下になった場合に再度設定
            {
                // At the 1e-5 limit, wt becomes 0.9 of the previous increment and is written back
                // if that value is still above the limit; the write re-enters this handler. For
                // example, with increment 0.0001 a step down clamps to the minimum, wt becomes
                // about 0.00009, and the re-entry narrows the increment to about 0.00001. If the
                // value is not written back, wt keeps 0.9·aa.
                wt = aa * 0.9;           // ビット誤差対策
                if (wt > 1e-5)
                {
                    numericUpDownWeight.Value = ((decimal)wt);
                }
            }

            // 増減を 10**(-N) 程度にローカライズ
            double bb = 1;
            double xx = wt;
            int N = 0;

            // Multiplies by 10 until the integer part is nonzero, so bb ends as the power of ten
            // of wt's leading digit. For example, wt = 0.003 passes through 0.03, 0.3 and 3,
            // giving bb ≈ 0.001. For wt ≥ 1 the loop does not run and bb stays 1. The loop needs
            // wt > 0, which the branch above keeps.
            while ((int)xx == 0)          // 整数部が 0 でなくなるまで 10 倍していき刻みを求める
            {
                xx *= 10;
                bb *= 0.1;
                N++;
            }

            aa = bb;

            numericUpDownWeight.Increment = (decimal)aa;
        }

        /// <summary>「仮定画像の投影」のボタンが押された時のイベント</summary>
        private void buttonProjection_Click(object sender, EventArgs e)         // 仮定投影データの作成
        {
            // The assumed projection is needed only on the first step; later steps update the
            // gradient without reprojecting im0, so this button and the difference button then
            // only show a status message.
            if (ni == 0)                                    // 初回のみ実行
            {
                f0_projection(pr0, im0);                    // 仮定画像の投影を計算する
                draw_image(sender, e, pr0, px, pa);         // 仮定投影データ表示
            }
            else
            {
                form1.toolStripStatusLabel1.Text = "1回目のみ有効";
            }
        }

        /// <summary>「実投影との差の計算」のボタンが押された時のイベント</summary>
        private void buttonRatio_Click(object sender, EventArgs e)  // 実投影と仮投影の差
        {
            if (ni == 0)                                        // 初回のみ実行
            {
                for (int i = 0; i < px * pa; i++)
                {
                    // Residual in sinogram space, positive where the estimate projects too little.
                    rt1[i] = prj[i] - pr0[i];                   // 実投影と仮定投影の差
                }
                draw_image(sender, e, rt1, px, pa);             // 差を表示
            }
            else
            {
                form1.toolStripStatusLabel1.Text = "1回目のみ有効";
            }
        }

        /// <summary>「勾配ベクトル」のボタンが押された時のイベント</summary>
        private void buttonBackproj_Click(object sender, EventArgs e)   // 逆投影して勾配ベクトルを計算
        {
            if (ni == 0)                                    // 初回であれば
            {
                // The first gradient is the back-projected residual, B(prj − P(im0)); the
                // projection and difference buttons must have been pressed first, so that pr0 and
                // rt1 are current.
                f1_backproj(im1, rt1);                      // 実投影と仮投影の差を逆投影し、画像とする
            }
            else                                            // 2回目以降は以下の計算で勾配ベクトルを求める
            {
                // P and B are linear, and the last add put wt·im1 into im0, so the new gradient
                // B(prj − P(im0 + wt·im1)) equals im1 − wt·B(P(im1)). This updates im1 without
                // reprojecting the estimate, using rt1 as scratch for P(im1).
                f0_projection(rt1, im1);                    // 勾配ベクトルの投影を計算する
                f1_backproj(ccg, rt1);                      // その投影を逆投影する
                for (int i = 0; i < nx * ny; i++)           // 勾配ベクトル
                {
                    im1[i] -= wt * ccg[i];                  // 係数 α を掛けて
                }
            }
            draw_image(sender, e, im1, nx, ny);             // 勾配ベクトルを表示
        }

        /// <summary>「仮定画像との和」のボタンが押された時のイベント</summary>
        private void buttonTimes_Click(object sender, EventArgs e)    // 加算して次の画像を求める
        {
            // Each press adds wt·im1 once and counts one step; the incremental gradient update
            // assumes exactly one gradient press between adds.
            for (int i = 0; i < nx * ny; i++)
            {
                im0[i] += wt * im1[i];                      // 係数 α を掛けた勾配ベクトルを加算
            }

            draw_image(sender, e, im0, nx, ny);             // 仮定画像を表示
            ni++;                                           // インクリメント
            draw_iteration_number();                        // 繰り返し回数表示
        }

        /// <summary>繰り返し の [自動実行] のボタンが押された時のイベント</summary>
        private void buttonAuto_Click(object sender, EventArgs e)       // 指定した回数を繰り返し実行
        {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            // IsBusy blocks a second run. Disabling the top-level controls, whose children follow
            // their group boxes, keeps handlers from reallocating the arrays the worker thread is
            // using.
            if (!backgroundWorker1.IsBusy)                              // バックグラウンド処理実行中でない場合
            {
                buttonAuto.Enabled = false;                             // ボタンディセーブル
                foreach (Control c in Controls) c.Enabled = false;      // 作業中の配列を変える操作もディセーブル
                backgroundWorker1.RunWorkerAsync();                     // 別スレッドでバックグラウンド処理を開始します
            }
        }

        /// <summary>backgroundWorker1_DoWork は別スレッドで実行される</summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;       // bgw

            // Each pass runs the four button stages in order: projection and difference on the
            // first step, the gradient, then the add.
            for (int n = 0; n < (int)numericUpDownIteration.Value; n++) // 指定された回数繰り返し
            {
                if (ni == 0)                                            // 初回であれば
                {
                    f0_projection(pr0, im0);                            // 仮定画像の投影を計算する
                    for (int i = 0; i < px * pa; i++)
                    {
                        rt1[i] = prj[i] - pr0[i];                       // 実投影と仮投影の差
                    }
                    f1_backproj(im1, rt1);                              // 実投影と仮投影の差を逆投影し、画像とする
                }
                else                                                    // 2回目以降は以下の計算で勾配ベクトルを求める
                {
                    f0_projection(rt1, im1);                            // 勾配ベクトルの投影を計算する
                    f1_backproj(ccg, rt1);                              // その投影を逆投影する
                    for (int i = 0; i < nx * ny; i++)                   // 勾配ベクトル
                    {
                        im1[i] -= wt * ccg[i];                          // 係数 α を掛けて
                    }
                }
                for (int i = 0; i < nx * ny; i++)
                {
                    im0[i] += wt * im1[i];                              // 係数 α を掛けた勾配ベクトルを加算
                }
                ni++;                                                   // インクリメント

                // Sends a copy because im0 keeps changing on this thread while the UI thread
                // draws.
                worker.ReportProgress(ni, im0.Clone());                 // イベント発生で描画などさせる（この回の仮定画像の写しを渡す）
            }
        }

        /// <summary>backgroundWorker1_ProgressChanged は bgw1.ReportProgress() によりメインスレッドで実行される</summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; the worker does not wait for drawing, so ni may already be
            // ahead of the copy shown.
            draw_image(sender, e, (double[])e.UserState, nx, ny);           // 仮定画像を表示
            draw_iteration_number();                                        // 繰り返し回数表示
        }

        /// <summary>backgroundWorker1_RunWorkerCompleted は別スレッドの実行が終了したらメインスレッドで実行される</summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the loop ends or throws; an exception from DoWork arrives as e.Error, and
            // the controls are re-enabled in either case.
            buttonAuto.Enabled = true;                                      // [実行]ボタンイネーブル
            foreach (Control c in Controls) c.Enabled = true;               // 他の操作もイネーブル
            if (e.Error != null) MessageBox.Show(e.Error.Message, "エラー"); // 別スレッドで起きたエラーを知らせる
        }

        #region 10 ： SIRT で使用する配列の確保
        /// <summary>SIRT で使用する配列の確保</summary>
        private void reset_array()
        {
            // Callers set nx, ny, px and pa first; every array comes back zero-filled, so the
            // previous estimate and sinogram are discarded.
            fre = new double[nx * ny];          // 原画像
            prj = new double[px * pa];          // 実投影データ
            im0 = new double[nx * ny];          // 仮定画像
            im1 = new double[nx * ny];          // 勾配ベクトル
            pr0 = new double[px * pa];          // 仮定投影
            rt1 = new double[px * pa];          // 実投影と仮定投影の差
            ccg = new double[nx * ny];          // 作業用の逆投影画像
        }
        #endregion

        #region 12 ： 画像の表示
        /// <summary>画像の表示を行う</summary>
        private void draw_image(object s, EventArgs e, double[] img, int x, int y)
        {
            // The main form's size, its byte length (four bytes per value) and its buffer are
            // replaced with a copy of img. Afterwards form1.nx and form1.ny describe the last
            // thing shown, not the loaded image.
            form1.nx = x;
            form1.ny = y;
            form1.fileLen = x * y * sizeof(float);
            form1.imf = new double[x * y];              // form1.imf を img に置き換える
            for (int i = 0; i < x * y; i++)
            {
                form1.imf[i] = img[i];
            }
            form1.menuItemEReset_Click(s, e);           // メインフォームの画像を表示
        }
        #endregion        

        #region 20 ： イテレーション回数の表示
        /// <summary>イテレーション回数の表示を行う</summary>
        private void draw_iteration_number()
        {
            // Refresh repaints the label at once, which matters when a long handler keeps the
            // message loop busy.
            labelIteration.Text = "回数 ： " + ni.ToString();
            labelIteration.Refresh();
        }
        #endregion

        #region 31 ： 送り込みによる投影
        /// <summary>送り込みによる投影</summary>
        private void forward_projection(object sender, EventArgs e)
        {
            // Spreads each pixel of fre over three neighbouring bins per angle, weighted by how
            // much of the pixel's footprint falls in each, and accumulates into prj laid out as pa
            // rows of px bins.
            int xx;
            double x, y, s, c, v1, v2, th, q1, q2;
            double[] q = new double[3];

            prj = null;                                 // データが残らないように現在の配列 prj を解除
            prj = new double[px * pa];                  // 新たに配列として確保
            for (int j = 0; j < px * pa; j++)
            {
                prj[j] = 0;
            }

            for (int angle = 0; angle < pa; angle++)    // すべての角度に対して
            {
                // Angles step by pi2pi·π/pa; with pa = 256 over 180 degrees, angle 1 is π/256,
                // about 0.0123 rad.
                th = pi2pi * Math.PI * angle / pa;
                q1 = Math.Sin(th);
                q2 = Math.Cos(th);
                // s is the larger and c the smaller of |sin| and |cos|. The weights below treat
                // the pixel's shadow as a trapezoid of width s+c with a flat top of s−c and height
                // 1/s, so its area is 1.
                if (Math.Abs(q1) > Math.Abs(q2))
                {
                    s = Math.Abs(q1);
                    c = Math.Abs(q2);
                }
                else
                {
                    s = Math.Abs(q2);
                    c = Math.Abs(q1);
                }

                for (int y1 = 0; y1 < ny; y1++)         // 画像はすべての３画素に影響を与える
                {
                    // y counts upward from the image centre, so row 0 at the top has y = ny/2.
                    y = ny / 2 - y1;
                    for (int x1 = 0; x1 < nx; x1++)
                    {
                        q[0] = q[1] = q[2] = 0;         // 各項を 0 にする
                        // x is the pixel centre's detector position relative to the middle bin,
                        // and xx rounds it to the nearest bin, with halves going up. At angle 0, x
                        // = x1 − nx/2 exactly, so xx = x and all three weights end with q[1] = 1.
                        x = (x1 - nx / 2) * q2 + y * q1;
                        xx = (int)Math.Floor(x + 0.5);
                        // The centre bin xx+px/2 and both neighbours must lie inside the row, so a
                        // pixel is dropped unless 1 ≤ xx+px/2 ≤ px−2.
                        if (xx + px / 2 >= 1 && xx + px / 2 <= px - 2)     // 投影角度によっては視野からはみ出てしまうので
                        {
                            v2 = xx - 0.5;                                      // 左境界
                            // If the flat top starts left of the edge xx−0.5, the whole left ramp
                            // (c/2s) plus v1/s spills into bin xx−1; otherwise only a triangle
                            // v1²/2sc does. When c is 0 both tests give the same value, so the
                            // division by s·c is never reached. At 45° with x = 0, the tests give
                            // −0.5 and 0.207, so q[0] ≈ 0.043.
                            v1 = v2 - (x - (s - c) / 2.0);
                            if (v1 > 0)
                            {
                                q[0] = c / (2.0 * s) + v1 / s;                  // 一画素に掛かる値を求めておく
                            }
                            else
                            {
                                v1 = xx - 0.5 - (x - (s + c) / 2.0);
                                if (v1 > 0)
                                {
                                    q[0] = v1 * v1 / (2.0 * s * c);             // 一画素に掛かる値を求めておく
                                }
                            }
                            v2 = xx + 0.5;                                      // 右境界
                            // Mirrors the left case about the edge xx+0.5; in the 45° example q[2]
                            // is also about 0.043.
                            v1 = x + (s - c) / 2.0 - v2;
                            if (v1 > 0)
                            {
                                q[2] = c / (2.0 * s) + v1 / s;                  // 一画素に掛かる値を求めておく
                            }
                            else
                            {
                                v1 = x + (s + c) / 2.0 - v2;
                                if (v1 > 0)
                                {
                                    q[2] = v1 * v1 / (2.0 * s * c);             // 一画素に掛かる値を求めておく
                                }
                            }
                            // The centre bin gets the remainder, so the three weights sum to 1 and
                            // the pixel's value is preserved in the row total; in the 45° example
                            // q[1] ≈ 0.914.
                            q[1] = 1.0 - q[0] - q[2];
                            prj[angle * px + xx + px / 2 - 1] += fre[y1 * nx + x1] * q[0];
                            prj[angle * px + xx + px / 2] += fre[y1 * nx + x1] * q[1];
                            prj[angle * px + xx + px / 2 + 1] += fre[y1 * nx + x1] * q[2];
                        }
                    }
                }

                // 実投影データの作画
                form1.n0 = 0;                                       // form1.imf[] のインデックス初項
                // After each angle, the rows done so far are shown as an image of angle+1 rows, so
                // the sinogram appears to grow row by row inside the click handler.
                form1.nx = px;                                      // 画像サイズの変更
                form1.ny = angle + 1;
                form1.fileLen = px * (angle + 1) * sizeof(float);   // ファイル長
                form1.imf = new double[px * (angle + 1)];           // form にデータを持たせる
                for (int i = 0; i < (angle + 1) * px; i++)
                {
                    form1.imf[i] = prj[i];                          // コピー
                }
                form1.menuItemEReset_Click(sender, e);              // メインフォームの「編集」-「リセット」
            }
        }
        #endregion

        #region 32 ： 投影計算
        /// <summary>投影計算</summary>
        private void f0_projection(double[] pr, double[] im)
        {
            int xx;
            double x, y, s, c, v1, v2;
            double[] q = new double[3];

            // Uses the same footprint weights as forward_projection but takes any image and any
            // buffer and draws nothing; pr must hold px*pa values and is zeroed here first.
            for (int j = 0; j < px * pa; j++)
            {
                pr[j] = 0;
            }

            for (int angle = 0; angle < pa; angle++)    // すべての角度に対して
            {
                double th = pi2pi * Math.PI * angle / pa;
                double q1 = Math.Sin(th);
                double q2 = Math.Cos(th);
                if (Math.Abs(q1) > Math.Abs(q2))
                {
                    s = Math.Abs(q1);
                    c = Math.Abs(q2);
                }
                else
                {
                    s = Math.Abs(q2);
                    c = Math.Abs(q1);
                }

                for (int y1 = 0; y1 < ny; y1++)         // 画像はすべての３画素に影響を与える
                {
                    y = ny / 2 - y1;
                    for (int x1 = 0; x1 < nx; x1++)
                    {
                        q[0] = q[1] = q[2] = 0;         // 各項を 0 にする
                        x = (x1 - nx / 2) * q2 + y * q1;
                        xx = (int)Math.Floor(x + 0.5);
                        if (xx + px / 2 >= 1 && xx + px / 2 <= px - 2)     // 投影角度によっては視野からはみ出てしまうので
                        {
                            v2 = xx - 0.5;                                      // 左境界
                            v1 = v2 - (x - (s - c) / 2.0);
                            if (v1 > 0)
                            {
                                q[0] = c / (2.0 * s) + v1 / s;                  // 一画素に掛かる値を求めておく
                            }
                            else
                            {
                                v1 = xx - 0.5 - (x - (s + c) / 2.0);
                                if (v1 > 0)
                                {
                                    q[0] = v1 * v1 / (2.0 * s * c);             // 一画素に掛かる値を求めておく
                                }
                            }
                            v2 = xx + 0.5;                                      // 右境界
                            v1 = x + (s - c) / 2.0 - v2;
                            if (v1 > 0)
                            {
                                q[2] = c / (2.0 * s) + v1 / s;                  // 一画素に掛かる値を求めておく
                            }
                            else
                            {
                                v1 = x + (s + c) / 2.0 - v2;
                                if (v1 > 0)
                                {
                                    q[2] = v1 * v1 / (2.0 * s * c);             // 一画素に掛かる値を求めておく
                                }
                            }
                            q[1] = 1.0 - q[0] - q[2];
                            // Identical weights to forward_projection, so the assumed projection
                            // can be compared with prj bin for bin.
                            pr[angle * px + xx + px / 2 - 1] += im[y1 * nx + x1] * q[0];   // 送り込みによる投影計算
                            pr[angle * px + xx + px / 2] += im[y1 * nx + x1] * q[1];
                            pr[angle * px + xx + px / 2 + 1] += im[y1 * nx + x1] * q[2];
                        }
                    }
                }
            }
        }
        #endregion

        #region 34 ： 逆投影計算
        /// <summary>逆投影計算</summary>
        private void f1_backproj(double[] im, double[] pr)
        {
            int xx;
            double x0, y0, cs, sn, dif, sdf;

            // Each pixel sums, over all angles, the linearly interpolated sinogram value at its
            // detector position; im is zeroed first and then averaged over pa.
            for (int i = 0; i < nx * ny; i++)
            {
                im[i] = 0.0;
            }

            for (int angle = 0; angle < pa; angle++)            // 角度ループ
            {
                double th = pi2pi * angle * Math.PI / pa;
                cs = Math.Cos(th);                              // 座標回転
                sn = -Math.Sin(th);
                // x0 is the detector coordinate, in bins, of pixel (0,0), from px/2 +
                // (x1−nx/2)·cos + (ny/2−y1)·sin. Because sn is −sin, moving down a row adds sn.
                x0 = -cs * nx / 2 - sn * ny / 2 + px / 2;

                // y0 keeps each row's starting coordinate; moving one column adds cs and one row
                // adds sn, so no trigonometry is done per pixel.
                y0 = x0;                                        // 原点のデータ位置
                for (int y1 = 0; y1 < ny; y1++)                 // 画像のループ
                {
                    x0 = y0;                                    // 原点
                    for (int x1 = 0; x1 < nx; x1++)
                    {
                        // Truncation picks the bin at or left of x0, and dif weights the right
                        // neighbour: x0 = 130.25 gives 0.75 of bin 130 plus 0.25 of bin 131.
                        xx = (int)x0;                           // 第1位置指標
                        // The upper bound px−2 keeps the right neighbour xx+1 inside the row.
                        if (xx >= 0 && xx <= px - 2)
                        {
                            dif = x0 - xx;                      // 第２位置指標
                            sdf = 1.0 - dif;
                            im[y1 * nx + x1] += dif * pr[angle * px + xx + 1] + sdf * pr[angle * px + xx];
                        }
                        x0 += cs;
                    }
                    y0 += sn;
                }
            }

            for (int i = 0; i < nx * ny; i++)                   // 投影角度平均
            {
                // Dividing by pa turns the sum into an average over angles, so the gradient's
                // scale does not grow with the number of angles.
                im[i] /= pa;
            }
        }
        #endregion

        #region フォームの後始末    
        /// <summary>「勾配法」を閉じた時の後始末</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after the base dispose and clears the check on form1's menuItemDGM.
            form1.menuItemDGM.Checked = false;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード        
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInitialImage = new System.Windows.Forms.GroupBox();
            this.buttonUniform = new System.Windows.Forms.Button();
            this.groupBoxIteration = new System.Windows.Forms.GroupBox();
            this.numericUpDownWeight = new System.Windows.Forms.NumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteration)).BeginInit();
            this.groupBoxProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInitialImage
            // 
            this.groupBoxInitialImage.Controls.Add(this.buttonUniform);
            this.groupBoxInitialImage.Location = new System.Drawing.Point(5, 140);
            this.groupBoxInitialImage.Name = "groupBoxInitialImage";
            this.groupBoxInitialImage.Size = new System.Drawing.Size(140, 43);
            this.groupBoxInitialImage.TabIndex = 23;
            this.groupBoxInitialImage.TabStop = false;
            this.groupBoxInitialImage.Text = "初期画像";
            // 
            // buttonUniform
            // 
            this.buttonUniform.Location = new System.Drawing.Point(7, 13);
            this.buttonUniform.Name = "buttonUniform";
            this.buttonUniform.Size = new System.Drawing.Size(122, 24);
            this.buttonUniform.TabIndex = 1;
            this.buttonUniform.Text = "0 画像";
            this.buttonUniform.UseVisualStyleBackColor = true;
            this.buttonUniform.Click += new System.EventHandler(this.buttonUniform_Click);
            // 
            // groupBoxIteration
            // 
            this.groupBoxIteration.Controls.Add(this.numericUpDownWeight);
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
            // numericUpDownWeight
            // 
            this.numericUpDownWeight.DecimalPlaces = 5;
            this.numericUpDownWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownWeight.Location = new System.Drawing.Point(65, 38);
            this.numericUpDownWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.numericUpDownWeight.Name = "numericUpDownWeight";
            this.numericUpDownWeight.Size = new System.Drawing.Size(64, 19);
            this.numericUpDownWeight.TabIndex = 7;
            this.numericUpDownWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownWeight.ValueChanged += new System.EventHandler(this.numericUpDownWeight_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "係数 α：";
            // 
            // buttonTimes
            // 
            this.buttonTimes.Location = new System.Drawing.Point(5, 135);
            this.buttonTimes.Name = "buttonTimes";
            this.buttonTimes.Size = new System.Drawing.Size(126, 24);
            this.buttonTimes.TabIndex = 5;
            this.buttonTimes.Text = "仮定画像との和";
            this.buttonTimes.UseVisualStyleBackColor = true;
            this.buttonTimes.Click += new System.EventHandler(this.buttonTimes_Click);
            // 
            // buttonBackproj
            // 
            this.buttonBackproj.Location = new System.Drawing.Point(5, 110);
            this.buttonBackproj.Name = "buttonBackproj";
            this.buttonBackproj.Size = new System.Drawing.Size(126, 24);
            this.buttonBackproj.TabIndex = 4;
            this.buttonBackproj.Text = "勾配ベクトル";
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
            this.buttonRatio.Size = new System.Drawing.Size(126, 24);
            this.buttonRatio.TabIndex = 2;
            this.buttonRatio.Text = "実投影との差の計算";
            this.buttonRatio.UseVisualStyleBackColor = true;
            this.buttonRatio.Click += new System.EventHandler(this.buttonRatio_Click);
            // 
            // buttonProjection
            // 
            this.buttonProjection.Location = new System.Drawing.Point(5, 60);
            this.buttonProjection.Name = "buttonProjection";
            this.buttonProjection.Size = new System.Drawing.Size(126, 24);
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
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "◆ 勾配法";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form317recongm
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
            this.Name = "Form317recongm";
            this.Text = "SIRTデモ（加算型）";
            this.Shown += new System.EventHandler(this.Form317recongm_Shown);
            this.groupBoxInitialImage.ResumeLayout(false);
            this.groupBoxIteration.ResumeLayout(false);
            this.groupBoxIteration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight)).EndInit();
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
