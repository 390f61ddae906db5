/*
 * Holds a complex image as separate real and imaginary arrays and runs one- and two-dimensional
 * Fourier transforms on it, mirroring the result into Form1's image buffer. Toolbar handlers load
 * Form1's current image, a Shepp phantom or the Lena bitmap into either part, and keep a copy so
 * Reset can restore it. Every action updates fr, fi, nx and ny first, then copies one part into
 * form1.imf and asks Form1 to redraw. The thumbnails are drawn last, and dnum decides which of
 * them gets a red frame. form1 must be assigned before the form is shown, because Shown and every
 * handler read it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace _06image
{
	public partial class Form304fft : Form
	{
		//Form1をform1としてアクセス（他のフォームも同様に）
		public Form1 form1;
		/// <summary>
		/// Created for each noise request and disposed as soon as its modal dialog closes.
		/// </summary>
		private Form390addnoise form390;

        //画像表示用の変数
        int dnum = 1;                //実数部：1, 虚部：2

        //画像修正用
        double[] fr, fi;             //かきかえる画像（実部，虚部）
        /// <summary>
        /// Snapshot taken when an image is loaded, which Reset copies back into fr and fi; it has
        /// rx*ry elements, while fr and fi follow nx*ny.
        /// </summary>
        double[] org, ori;           //元の画像（実部，虚部）

        /// <summary>
        /// Every loop and thumbnail index uses nx*ny, so fr, fi and form1.imf must each hold at
        /// least that many values.
        /// </summary>
        int nx, ny;             //画像の横幅，縦幅
        /// <summary>
        /// Size of the loaded image, kept apart from nx and ny so Reset can give Form1 that size
        /// again.
        /// </summary>
        int rx, ry;             //元画像の横幅と縦幅

		public Form304fft()
		{
			InitializeComponent();
		}

        //Form304fft_Shown（すべての初期化処理を記述）
        private void Form304fft_Shown(object sender, EventArgs e)
        {
            //Form1のテキスト
            form1.Text = "デモ - [フーリエ変換]";

            // With no image in Form1, the Shepp phantom is created; otherwise Form1's image
            // becomes the real part and the imaginary part starts at zero.
            if (form1.imf == null)
            {  //画像を設定
                toolStripSheppImage_Click(sender, e);
            }
            else
            {  //現在の画像を設定
                //サイズの配列を用意
                rx = nx = form1.nx;
                // Both the working size and the reset size take Form1's size, so Reset later
                // restores this same image.
                ry = ny = form1.ny;
                fr = new double[nx * ny];     //実部
                fi = new double[nx * ny];     //虚部
                org = new double[nx * ny];
                ori = new double[nx * ny];
                for (int i = 0; i < nx * ny; i++)
                {
                    // The chained assignment puts the same value into the working real part and
                    // the reset copy.
                    org[i] = fr[i] = form1.imf[i];
                    ori[i] = fi[i] = 0;
                }
            }

            //実部画像に変更
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                // Swaps the suffix when the imaginary part was shown, appends it when there is
                // none, and leaves the label as is when it already names the real part.
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }

            //表示
            display_real();
            // Both thumbnails are redrawn so the red frame follows dnum and both match the new
            // data.
            display_imaginary();
        }

        //フォーカスが外れるとき
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            // Focuses the tool strip as soon as the pointer enters it, so its buttons respond
            // while this form is not the active window.
            toolStrip1.Focus();
        }

        //toolStripGetImageRe
        private void toolStripGetImageRe_Click(object sender, EventArgs e)
        {
            //画像の代入
            rx = nx = form1.nx;
            // Form1's image is read as the new real part, and its size also becomes the size Reset
            // restores.
            ry = ny = form1.ny;

            fr = null;
            fr = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            for (int i = 0; i < nx * ny; i++)
            {
                org[i] = fr[i] = form1.imf[i];
            }
            // An imaginary part of a different size is replaced by zeros of the new size, so fr
            // and fi always match; one of equal size keeps its values.
            if (fi.Length != nx * ny)
            {   //大きさの違う虚部は0にする
                fi = new double[nx * ny];
                // When fi keeps its size, ori is left as it was, so Reset restores the older
                // imaginary snapshot.
                ori = new double[rx * ry];
            }

            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();

            //フォーム1の画像変更
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }
        }

        //toolStripGetImageIm
        private void toolStripGetImageIm_Click(object sender, EventArgs e)
        {
            //画像の代入
            rx = nx = form1.nx;
            // Same path as the real-part loader, with fi, ori and dnum = 2 in place of fr, org and
            // dnum = 1.
            ry = ny = form1.ny;

            fi = null;
            fi = new double[nx * ny];
            ori = null;
            ori = new double[rx * ry];
            for (int i = 0; i < nx * ny; i++)
            {
                ori[i] = fi[i] = form1.imf[i];
            }
            // A real part of a different size becomes zeros of the new size so both arrays stay
            // the same length.
            if (fr.Length != nx * ny)
            {   //大きさの違う実部は0にする
                fr = new double[nx * ny];
                org = new double[rx * ry];
            }

            //虚部画像を表示
            dnum = 2;
            display_real();
            display_imaginary();

            //フォーム1の画像変更
            if (form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("実部画像", "虚部画像");
            }
            else if (!form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text += " (虚部画像)";
            }
        }

        //toolStripResetImage
        private void toolStripResetImage_Click(object sender, EventArgs e)
        {
            //画像の代入
            nx = form1.nx = rx;
            // Form1 goes back to the stored size before its buffer is rebuilt, so the two always
            // agree on length.
            ny = form1.ny = ry;
            fr = null;
            fr = new double[nx * ny];
            fi = null;
            fi = new double[nx * ny];
            form1.imf = null;
            form1.imf = new double[nx * ny];
            // File length counts 4 bytes per value; for 256x256 that is 262144.
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++)
            {
                // Form1 shows the restored real part, while the imaginary snapshot is only copied
                // into fi.
                fr[i] = form1.imf[i] = org[i];
                fi[i] = ori[i];
            }
            //クリアする
            form1.menuItemEReset_Click(sender, e);

            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();

            //フォーム1の画像変更
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }
        }

        //toolStripSheppImage
        private void toolStripSheppImage_Click(object sender, EventArgs e)
        {
            //Shepp画像の作成
            form1.n0 = 0;
            // The phantom is fixed at 256x256, and this size becomes both the working size and the
            // reset size.
            form1.nx = form1.ny = rx = ry = nx = ny = 256;
            fr = null;
            fr = new double[nx * ny];
            fi = null;
            fi = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            ori = null;
            ori = new double[rx * ry];
            ClassMakePhantom makePhantom = new ClassMakePhantom();
            // make_shepp writes the phantom into fr, which is then copied to Form1 and to the
            // reset snapshot.
            makePhantom.make_shepp(fr, nx, ny);

            //sheppと代入
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            for (int i = 0; i < nx * ny; i++)
            {
                form1.imf[i] = org[i] = fr[i];
            }

            //更新メニューとボタンを使用不可に
            form1.menuItemFUpdate        .Enabled = false;
            // No file backs a generated image, so the update and endian commands are switched off
            // in both the menu and the toolbar.
            form1.toolStripButtonUpdate  .Enabled = false;
            form1.menuItemFUpdataAll     .Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            //ファイル名とサイズを表示
            form1.filename = "Shepp画像";
            form1.labelFname.Text = form1.filename;
            // Label text is hard-coded and must be changed together with the 256 above.
            form1.labelSize .Text = "[ 256x256 float ]";

            //表示
            form1.menuItemEReset_Click(sender, e);

            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();

            //フォーム1の画像変更
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }
        }

        //toolStripLenaImage
        private void toolStripLenaImage_Click(object sender, EventArgs e)
        {
            //レナ画像の作成
            form1.n0 = 0;
            // The Lena image is handled at 512x512; the pixel loop below reads that many pixels
            // from the bitmap.
            form1.nx = form1.ny = rx = ry = nx = ny = 512;
            fr = null;
            fr = new double[nx * ny];
            fi = null;
            fi = new double[nx * ny];
            org = null;
            org = new double[rx * ry];
            ori = null;
            ori = new double[rx * ry];

            //fr
            form1.imf = null;
            form1.imf = new double[nx * ny];
            form1.fileLen = nx * ny * 4;
            Bitmap lena = Properties.Resources.lena_std;
            // A copy of the resource bitmap is read, so both bitmaps are disposed once reading
            // ends.
            Bitmap b = new Bitmap(lena);
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // Only the red channel is taken, as a value from 0 to 255, and stored row by
                    // row at j*nx+i.
                    fr[j * nx + i] = b.GetPixel(i, j).R;
                }
            }
            b.Dispose();
            lena.Dispose();

            //lenaと代入
            for (int i = 0; i < nx * ny; i++)
            {
                // The loaded image goes to Form1 and to the reset snapshot in the same pass.
                form1.imf[i] = org[i] = fr[i];
            }

            //更新メニューとボタンを使用不可に
            form1.menuItemFUpdate.Enabled = false;
            form1.toolStripButtonUpdate.Enabled = false;
            form1.menuItemFUpdataAll.Enabled = false;
            form1.toolStripButtonUpdateAll.Enabled = false;
            form1.menuItemFEndian.Enabled = false;

            //ファイル名とサイズを表示
            form1.filename = "レナ画像";
            form1.labelFname.Text = form1.filename;
            // Label text is hard-coded and must be changed together with the 512 above.
            form1.labelSize.Text = "[ 512x512 float ]";

            //表示
            form1.menuItemEReset_Click(sender, e);

            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();

            //フォーム1の画像変更
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }
        }

        //toolStripAddNoise
        private void toolStripAddNoise_Click(object sender, EventArgs e)
        {
            //ノイズの追加
            form390 = new Form390addnoise();
            form390.form1 = form1;
            // ShowDialog blocks until the dialog closes, so form1.imf and its size are read only
            // after the noise has been applied.
            form390.ShowDialog();
            form390.Dispose();
            nx = form1.nx;
            // Size is read again from Form1 after the dialog instead of keeping the old values.
            ny = form1.ny;
            // Noisy data replaces the part that dnum selects: the imaginary part when dnum is 2,
            // the real part otherwise.
            if (dnum != 2)
            {
                fr = new double[nx * ny];
                for (int i = 0; i < nx * ny; i++)
                {
                    fr[i] = form1.imf[i];
                }
            }
            else
            {
                fi = new double[nx * ny];
                for (int i = 0; i < nx * ny; i++)
                {
                    fi[i] = form1.imf[i];
                }
            }
            // The part that was not replaced becomes zeros if its length no longer matches, so fr
            // and fi keep equal lengths.
            if (fr.Length != nx * ny) fr = new double[nx * ny];
            if (fi.Length != nx * ny) fi = new double[nx * ny];
            //クリアして
            form1.menuItemEReset_Click(sender, e);

            //表示
            display_real();
            display_imaginary();
        }

        //------------------------------------------
        //「実部」の表示
        private void display_real()
        {
            //最大最小の計算
            double max, min;
            // Finding min and max starts from the first element; a value above the running max
            // cannot also be below the min, so else-if skips nothing.
            max = min = fr[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (fr[i] > max) { max = fr[i]; }
                else if (fr[i] < min) { min = fr[i]; }
            }

            // The old thumbnail is disposed before it is replaced, so each redraw does not leak a
            // bitmap.
            if (pictureBoxReal.Image != null) pictureBoxReal.Image.Dispose();
            // A flat image (max equal to min) would divide by zero in the scaling, so it is drawn
            // as plain gray.
            if (max > min)
            { //0 でないならば
                Bitmap tmpimage = new Bitmap(64, 64);
                for (int y = 0; y < 64; y++)
                {
                    for (int x = 0; x < 64; x++)
                    {
                        // Each thumbnail pixel samples one image pixel, row y*ny/64 and column
                        // x*nx/64, using integer division from left to right; for 256x256, x=10
                        // and y=5 give index 20*256+40 = 5160. The value is scaled linearly so min
                        // maps to 0 and max to 255, e.g. min 0, max 2, value 1 gives 127.
                        int color = (int)((fr[y * ny / 64 * nx + x * nx / 64] - min) / (max - min) * 255);
                        if (color < 0) color = 0;
                        // Clamping keeps the value inside the 0 to 255 range that Color.FromArgb
                        // accepts.
                        if (color > 255) color = 255;
                        tmpimage.SetPixel(x, y, Color.FromArgb(color, color, color));
                    }
                }
                pictureBoxReal.Image = tmpimage;
            }
            else
            {
                pictureBoxReal.Image = new Bitmap(64, 64);
                Graphics g = Graphics.FromImage(pictureBoxReal.Image);
                g.Clear(Color.Gray);
                g.Dispose();
            }
            //選択された画像なら赤線の囲みを追加する
            if (dnum == 1)
            {
                Graphics g = Graphics.FromImage(pictureBoxReal.Image);
                g.PageUnit = GraphicsUnit.Pixel;
                Pen p = new Pen(Color.Red);	//赤ペン
                // The rectangle runs from 0 to 63 so its right and bottom edges fall on the last
                // pixel row and column of the 64x64 bitmap.
                g.DrawRectangle(p, 0, 0, 63, 63);
                p.Dispose();
                g.Dispose();
            }
        }

        //------------------------------------------
        //「虚部」の表示
        private void display_imaginary()
        {
            //最大最小の計算
            double max, min;
            // Same steps as display_real, applied to fi, with the frame drawn when dnum is 2.
            max = min = fi[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (fi[i] > max) { max = fi[i]; }
                else if (fi[i] < min) { min = fi[i]; }
            }

            // The previous image is disposed before a new bitmap replaces it.
            if (pictureBoxImaginary.Image != null) pictureBoxImaginary.Image.Dispose();
            // A flat imaginary part, such as the all-zero one after loading, shows as gray.
            if (max > min)
            { //0 でないならば
                Bitmap tmpimage = new Bitmap(64, 64);
                for (int y = 0; y < 64; y++)
                {
                    for (int x = 0; x < 64; x++)
                    {
                        // Sampling and scaling match display_real: one image pixel per thumbnail
                        // pixel, scaled from min..max to 0..255.
                        int color = (int)((fi[y * ny / 64 * nx + x * nx / 64] - min) / (max - min) * 255);
                        if (color < 0) color = 0;
                        // Clamping keeps the grey value inside 0 to 255.
                        if (color > 255) color = 255;
                        tmpimage.SetPixel(x, y, Color.FromArgb(color, color, color));
                    }
                }
                pictureBoxImaginary.Image = tmpimage;
            }
            else
            {
                pictureBoxImaginary.Image = new Bitmap(64, 64);
                Graphics g = Graphics.FromImage(pictureBoxImaginary.Image);
                g.Clear(Color.Gray);
                g.Dispose();
            }
            //選択された画像なら赤線の囲みを追加する
            if (dnum == 2)
            {
                Graphics g = Graphics.FromImage(pictureBoxImaginary.Image);
                g.PageUnit = GraphicsUnit.Pixel;
                Pen p = new Pen(Color.Red);	//赤ペン，青ペン:Blue
                // The frame marks the imaginary part as the one shown in Form1.
                g.DrawRectangle(p, 0, 0, 63, 63);
                p.Dispose();
                g.Dispose();
            }
        }


        //---------------------------------
        //「実部」表示
        private void buttonReal_Click(object sender, EventArgs e)
        {
            //取り合えず最大最小を計算させてみる
            double tmpMax, tmpMin;
            // Range is taken from what Form1 shows before fr overwrites it, then compared with
            // Form1's max and min to choose the redraw.
            tmpMax = tmpMin = form1.imf[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (form1.imf[i] > tmpMax) { tmpMax = form1.imf[i]; }
                if (form1.imf[i] < tmpMin) { tmpMin = form1.imf[i]; }
            }

            //代入
            for (int i = 0; i < nx * ny; i++)
            {
                // Values are rounded to single precision on the way into Form1's buffer; fr keeps
                // full precision.
                form1.imf[i] = (float)fr[i];
            }

            //実部画像に変化
            form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            // A magnitude/phase pair is relabeled too, since after buttonAbsolute_Click the real
            // part holds magnitudes.
            form1.labelFname.Text = form1.labelFname.Text.Replace("位相画像", "絶対値画像");

            //表示
            if (tmpMax == form1.max && tmpMin == form1.min)
            {
                // If the old range equals Form1's stored max and min, Form1 is redrawn through its
                // reset handler; otherwise display is called.
                form1.menuItemEReset_Click(sender, e);//フォーム表示
            }
            else form1.display();

            //実部画像を表示
            dnum = 1;
            display_real();
            // Run by clicking the real-part thumbnail; afterwards that thumbnail carries the red
            // frame.
            display_imaginary();
        }

        //---------------------------------
        //「虚部」表示
        private void buttonImaginary_Click(object sender, EventArgs e)
        {
            //取り合えず最大最小を計算させてみる
            double tmpMax, tmpMin;
            // Mirror of buttonReal_Click for the imaginary part: the range is taken before fi
            // overwrites Form1's buffer.
            tmpMax = tmpMin = form1.imf[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (form1.imf[i] > tmpMax) { tmpMax = form1.imf[i]; }
                if (form1.imf[i] < tmpMin) { tmpMin = form1.imf[i]; }
            }

            //代入
            for (int i = 0; i < nx * ny; i++)
            {
                // The imaginary part is copied into Form1's buffer as float values.
                form1.imf[i] = (float)fi[i];
            }

            //虚部画像に変化
            form1.labelFname.Text = form1.labelFname.Text.Replace("実部画像", "虚部画像");
            // After buttonAbsolute_Click the imaginary part holds phases, so the magnitude label
            // becomes the phase label.
            form1.labelFname.Text = form1.labelFname.Text.Replace("絶対値画像", "位相画像");

            //表示
            if (tmpMax == form1.max && tmpMin == form1.min)
            {
                // Same choice of redraw as the real-part handler, based on the range of the data
                // that was replaced.
                form1.menuItemEReset_Click(sender, e);//フォーム表示
            }
            else form1.display();

            //虚部画像を表示
            dnum = 2;
            display_real();
            // dnum = 2 moves the red frame to the imaginary thumbnail.
            display_imaginary();
        }

        //「実部」を消す
        private void buttonZeroReal_Click(object sender, EventArgs e)
        {
            // Form1's buffer is cleared with fr, so the shown image follows the zeroed real part.
            for (int i = 0; i < nx * ny; i++)
            {
                form1.imf[i] = 0;
                fr[i] = 0;
            }
            //実部画像に変化
            if (form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("虚部画像", "実部画像");
            }
            else if (!form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text += " (実部画像)";
            }
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            // The real thumbnail becomes gray, since an all-zero part is flat.
            display_imaginary();
        }

        //「虚部」を消す
        private void buttonZeroImaginary_Click(object sender, EventArgs e)
        {
            // Form1's buffer is cleared with fi; Form1 then shows zeros as the imaginary part.
            for (int i = 0; i < nx * ny; i++)
            {
                form1.imf[i] = 0;
                fi[i] = 0;
            }
            //虚部画像に変化
            if (form1.labelFname.Text.Contains("実部画像"))
            {
                form1.labelFname.Text = form1.labelFname.Text.Replace("実部画像", "虚部画像");
            }
            else if (!form1.labelFname.Text.Contains("虚部画像"))
            {
                form1.labelFname.Text += " (虚部画像)";
            }
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //虚部画像を表示
            dnum = 2;
            display_real();
            // The imaginary thumbnail becomes gray and takes the red frame.
            display_imaginary();
        }

        //絶対値
        private void buttonAbsolute_Click(object sender, EventArgs e)
        {
            // Rewrites each complex value in polar form: magnitude in fr and phase in fi; for
            // re=3, im=4 that gives 5 and Atan2(4,3), about 0.927 radians.
            for (int i = 0; i < nx * ny; i++)
            {
                // The real value is saved first because fr[i] is overwritten before Atan2 needs
                // it.
                double re = fr[i];
                fr[i] = Math.Sqrt(re * re + fi[i] * fi[i]);
                // Atan2 gives the phase from -π to π and handles a zero real part without
                // dividing.
                fi[i] = Math.Atan2(fi[i], re);
                // Form1 shows the magnitude; the phase stays only in fi.
                form1.imf[i] = (float)fr[i];
            }
            //絶対値画像と書き換える
            form1.labelFname.Text = "絶対値画像";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            // Applying this twice treats the magnitude and phase as a new complex value, so the
            // result changes again.
            display_imaginary();
        }

        //1次元フーリエ変換
        private void button1DFFTx_Click(object sender, EventArgs e)
        {
            //フーリエ変換
            ClassFFT fft = new ClassFFT();
            // Direction 1 is passed here and -1 in the inverse handler, with sizes nx then ny; fr
            // and fi are changed in place.
            fft.fft1d(1, fr, fi, nx, ny);

            //実部画像の表示
            for (int i = 0; i < nx * ny; i++)
            {
                // Only the real part of the result is passed to Form1; the imaginary part appears
                // in its thumbnail.
                form1.imf[i] = (float)fr[i];
            }
            form1.labelFname.Text = "x方向：フーリエ変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }
        /// <summary>
        /// Same as the forward x handler with direction -1; the label replaces the whole file name.
        /// </summary>
        private void button1DIFTx_Click(object sender, EventArgs e)
        {
            //フーリエ変換
            ClassFFT fft = new ClassFFT();
            // Direction -1 is the inverse of the call in button1DFFTx_Click, with the same sizes.
            fft.fft1d(-1, fr, fi, nx, ny);

            //実部画像の表示
            for (int i = 0; i < nx * ny; i++)
            {
                // The real part of the inverse result is passed to Form1 as float values.
                form1.imf[i] = (float)fr[i];
            }
            form1.labelFname.Text = "x方向：フーリエ逆変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }
        /// <summary>
        /// Transposing both parts before and after lets the same fft1d call, given the swapped
        /// sizes ny and nx, act along y.
        /// </summary>
        private void button1DFFTy_Click(object sender, EventArgs e)
        {
            //転置を行う
            ClassFFT fft = new ClassFFT();
            // Both arrays must be transposed together so each real value stays paired with its
            // imaginary value.
            fft.transpose(fr, nx, ny);
            fft.transpose(fi, nx, ny);

            //フーリエ変換
            fft.fft1d(1, fr, fi, ny, nx);

            //実部画像の表示
            fft.transpose(fr, ny, nx);
            // The reverse transpose uses the swapped sizes (ny, nx) to bring the data back to nx
            // by ny layout.
            fft.transpose(fi, ny, nx);
            for (int i = 0; i < nx * ny; i++)
            {
                // The real part, back in its original layout, is passed to Form1.
                form1.imf[i] = (float)fr[i];
            }
            form1.labelFname.Text = "y方向：フーリエ変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }
        /// <summary>
        /// Same as the forward y handler with direction -1.
        /// </summary>
        private void button1DIFTy_Click(object sender, EventArgs e)
        {
            //転置を行う
            ClassFFT fft = new ClassFFT();
            // Both parts are transposed together so the inverse pass along y works on matching
            // pairs.
            fft.transpose(fr, nx, ny);
            fft.transpose(fi, nx, ny);

            //フーリエ変換
            fft.fft1d(-1, fr, fi, ny, nx);

            //実部画像の表示
            fft.transpose(fr, ny, nx);
            // Transposing back with the swapped sizes restores the nx by ny layout.
            fft.transpose(fi, ny, nx);
            for (int i = 0; i < nx * ny; i++)
            {
                // The real part of the inverse result is copied into Form1's buffer.
                form1.imf[i] = (float)fr[i];
            }
            // The label replaces the file name, so later relabeling by the thumbnail handlers
            // works on this text.
            form1.labelFname.Text = "y方向：フーリエ逆変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }

        //2次元フーリエ変換
        private void button2DFFT_Click(object sender, EventArgs e)
        {
            //フーリエ変換
            ClassFFT fft = new ClassFFT();

            //1回目の変換
            fft.fft1d(1, fr, fi, nx, ny);
            //転置を行う
            fft.transpose(fr, nx, ny);
            // After one pass along x, both parts are transposed so the second pass with sizes (ny,
            // nx) runs along y.
            fft.transpose(fi, nx, ny);

            //2回目の変換
            fft.fft1d(1, fr, fi, ny, nx);

            //実部画像の表示
            fft.transpose(fr, ny, nx);
            // Transposing back restores the nx by ny layout before anything is displayed or
            // copied.
            fft.transpose(fi, ny, nx);
            for (int i = 0; i < nx * ny; i++)
            {
                // The real part of the 2-D transform is passed to Form1.
                form1.imf[i] = (float)fr[i];
            }
            form1.labelFname.Text = "2次元フーリエ変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }

        /// <summary>
        /// Same sequence as button2DFFT_Click with direction -1 in both passes.
        /// </summary>
        private void button2DIFT_Click(object sender, EventArgs e)
        {
            //フーリエ変換
            ClassFFT fft = new ClassFFT();

            //1回目の変換
            fft.fft1d(-1, fr, fi, nx, ny);
            //転置を行う
            fft.transpose(fr, nx, ny);
            // Both parts are transposed between the two inverse passes.
            fft.transpose(fi, nx, ny);

            //2回目の変換
            fft.fft1d(-1, fr, fi, ny, nx);

            //実部画像の表示
            fft.transpose(fr, ny, nx);
            // The reverse transpose brings the result back to nx by ny.
            fft.transpose(fi, ny, nx);
            for (int i = 0; i < nx * ny; i++)
            {
                // The real part of the inverse result is copied into Form1's buffer.
                form1.imf[i] = (float)fr[i];
            }
            form1.labelFname.Text = "2次元フーリエ逆変換（実部画像）";
            //表示
            form1.menuItemEReset_Click(sender, e);//フォーム表示
            //実部画像を表示
            dnum = 1;
            display_real();
            display_imaginary();
        }



    }
}
