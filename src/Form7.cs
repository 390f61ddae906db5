/*
 * Walks a 256x256 image through a filtered back projection demo, working on arrays owned by the
 * Form1 instance in form1. form1.img holds the image on show and form1.imf holds the base copy.
 * Each processing step writes its result to img and copies it into imf, and buttonCenter_Click
 * then clears the shift and rotation and copies imf back into img. The usual order is phantom,
 * forward projection (which fills the cx/cc weight tables and then projects), ramp filtering of
 * detector rows through zero-padded FFTs, and back projection, with pi2pi recording whether the
 * angles span π or 2π. The arrow and rotate buttons only resample imf into img, so repeated moves
 * never pile up interpolation blur.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace _06image
{
    /// <summary>
    /// Tool window whose fields dx, dy, th and pi2pi describe the current view, and whose cx/cc
    /// tables are filled by make_cij_xct and read by forward_projection.
    /// </summary>
    public class Form7 : Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonShepp256;
        private Button buttonProjectionPi;
        private Button buttonProjection2Pi;
        private Button buttonFiltering;
        private Button buttonBackProjection;
        private Button buttonUp;
        private Button buttonLeft;
        private Button buttonCenter;
        private Button buttonRight;
        private Button buttonDown;
        private ProgressBar progressBar1;
        private Label labelProgress;
        private Button buttonImage;
        private Label labelDx;
        private Label labelDy;
        private Button buttonRotateLeft;
        private Button buttonRotateRight;
        private Label labelRotate;
        /// <summary>
        /// Owner form whose img, imf, max, min, display controls and menu items every handler reads
        /// or writes; it must be assigned before any button is used or the form is disposed.
        /// </summary>
        public Form1 form1;
        /// <summary>
        /// View offsets applied by rotate_move to imf: dx and dy in pixels, th in degrees;
        /// buttonCenter_Click sets all three back to 0.
        /// </summary>
        private int dx = 0, dy = 0, th = 0;
        /// <summary>
        /// Releases the designer components, then clears form1.menuItemDFBP.Checked, dereferencing
        /// form1 unconditionally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            form1.menuItemDFBP.Checked = false;
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonShepp256 = new System.Windows.Forms.Button();
            this.buttonProjectionPi = new System.Windows.Forms.Button();
            this.buttonProjection2Pi = new System.Windows.Forms.Button();
            this.buttonFiltering = new System.Windows.Forms.Button();
            this.buttonBackProjection = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonCenter = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.buttonImage = new System.Windows.Forms.Button();
            this.labelDx = new System.Windows.Forms.Label();
            this.labelDy = new System.Windows.Forms.Label();
            this.buttonRotateLeft = new System.Windows.Forms.Button();
            this.buttonRotateRight = new System.Windows.Forms.Button();
            this.labelRotate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonShepp256
            // 
            this.buttonShepp256.Location = new System.Drawing.Point(10, 45);
            this.buttonShepp256.Name = "buttonShepp256";
            this.buttonShepp256.Size = new System.Drawing.Size(130, 30);
            this.buttonShepp256.TabIndex = 0;
            this.buttonShepp256.Text = "Shepp画像［256x256］";
            this.buttonShepp256.UseVisualStyleBackColor = true;
            this.buttonShepp256.Click += new System.EventHandler(this.buttonShepp256_Click);
            // 
            // buttonProjectionPi
            // 
            this.buttonProjectionPi.Location = new System.Drawing.Point(10, 80);
            this.buttonProjectionPi.Name = "buttonProjectionPi";
            this.buttonProjectionPi.Size = new System.Drawing.Size(130, 30);
            this.buttonProjectionPi.TabIndex = 1;
            this.buttonProjectionPi.Text = "投影作成 ［180度］";
            this.buttonProjectionPi.UseVisualStyleBackColor = true;
            this.buttonProjectionPi.Click += new System.EventHandler(this.buttonProjectionPi_Click);
            // 
            // buttonProjection2Pi
            // 
            this.buttonProjection2Pi.Location = new System.Drawing.Point(10, 115);
            this.buttonProjection2Pi.Name = "buttonProjection2Pi";
            this.buttonProjection2Pi.Size = new System.Drawing.Size(130, 30);
            this.buttonProjection2Pi.TabIndex = 2;
            this.buttonProjection2Pi.Text = "投影作成 ［360度］";
            this.buttonProjection2Pi.UseVisualStyleBackColor = true;
            this.buttonProjection2Pi.Click += new System.EventHandler(this.buttonProjection2Pi_Click);
            // 
            // buttonFiltering
            // 
            this.buttonFiltering.Location = new System.Drawing.Point(10, 150);
            this.buttonFiltering.Name = "buttonFiltering";
            this.buttonFiltering.Size = new System.Drawing.Size(130, 30);
            this.buttonFiltering.TabIndex = 3;
            this.buttonFiltering.Text = "Rampフィルタ処理";
            this.buttonFiltering.UseVisualStyleBackColor = true;
            this.buttonFiltering.Click += new System.EventHandler(this.buttonFiltering_Click);
            // 
            // buttonBackProjection
            // 
            this.buttonBackProjection.Location = new System.Drawing.Point(10, 185);
            this.buttonBackProjection.Name = "buttonBackProjection";
            this.buttonBackProjection.Size = new System.Drawing.Size(130, 30);
            this.buttonBackProjection.TabIndex = 4;
            this.buttonBackProjection.Text = "逆投影";
            this.buttonBackProjection.UseVisualStyleBackColor = true;
            this.buttonBackProjection.Click += new System.EventHandler(this.buttonBackProjection_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(55, 240);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(30, 30);
            this.buttonUp.TabIndex = 5;
            this.buttonUp.Text = "↑";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.Location = new System.Drawing.Point(20, 274);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(30, 30);
            this.buttonLeft.TabIndex = 6;
            this.buttonLeft.Text = "←";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonCenter
            // 
            this.buttonCenter.Location = new System.Drawing.Point(55, 274);
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Size = new System.Drawing.Size(30, 30);
            this.buttonCenter.TabIndex = 7;
            this.buttonCenter.Text = "戻";
            this.buttonCenter.UseVisualStyleBackColor = true;
            this.buttonCenter.Click += new System.EventHandler(this.buttonCenter_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.Location = new System.Drawing.Point(90, 274);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(30, 30);
            this.buttonRight.TabIndex = 8;
            this.buttonRight.Text = "→";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(55, 309);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(30, 30);
            this.buttonDown.TabIndex = 9;
            this.buttonDown.Text = "↓";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 366);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 15);
            this.progressBar1.TabIndex = 10;
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(7, 349);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(130, 12);
            this.labelProgress.TabIndex = 11;
            this.labelProgress.Text = "FBPデモ";
            // 
            // buttonImage
            // 
            this.buttonImage.Location = new System.Drawing.Point(10, 10);
            this.buttonImage.Name = "buttonImage";
            this.buttonImage.Size = new System.Drawing.Size(130, 30);
            this.buttonImage.TabIndex = 12;
            this.buttonImage.Text = "楕円画像 [256x256]";
            this.buttonImage.UseVisualStyleBackColor = true;
            this.buttonImage.Click += new System.EventHandler(this.buttonImage_Click);
            // 
            // labelDx
            // 
            this.labelDx.Location = new System.Drawing.Point(94, 310);
            this.labelDx.Name = "labelDx";
            this.labelDx.Size = new System.Drawing.Size(50, 12);
            this.labelDx.TabIndex = 13;
            this.labelDx.Text = "dx = 0";
            // 
            // labelDy
            // 
            this.labelDy.Location = new System.Drawing.Point(94, 325);
            this.labelDy.Name = "labelDy";
            this.labelDy.Size = new System.Drawing.Size(50, 12);
            this.labelDy.TabIndex = 14;
            this.labelDy.Text = "dy = 0";
            // 
            // buttonRotateLeft
            // 
            this.buttonRotateLeft.Location = new System.Drawing.Point(20, 240);
            this.buttonRotateLeft.Name = "buttonRotateLeft";
            this.buttonRotateLeft.Size = new System.Drawing.Size(30, 30);
            this.buttonRotateLeft.TabIndex = 15;
            this.buttonRotateLeft.Text = "↺";
            this.buttonRotateLeft.UseVisualStyleBackColor = true;
            this.buttonRotateLeft.Click += new System.EventHandler(this.buttonRotateLeft_Click);
            // 
            // buttonRotateRight
            // 
            this.buttonRotateRight.Location = new System.Drawing.Point(90, 240);
            this.buttonRotateRight.Name = "buttonRotateRight";
            this.buttonRotateRight.Size = new System.Drawing.Size(30, 30);
            this.buttonRotateRight.TabIndex = 16;
            this.buttonRotateRight.Text = "↻";
            this.buttonRotateRight.UseVisualStyleBackColor = true;
            this.buttonRotateRight.Click += new System.EventHandler(this.buttonRotateRight_Click);
            // 
            // labelRotate
            // 
            this.labelRotate.Location = new System.Drawing.Point(5, 317);
            this.labelRotate.Name = "labelRotate";
            this.labelRotate.Size = new System.Drawing.Size(50, 12);
            this.labelRotate.TabIndex = 17;
            this.labelRotate.Text = "θ= 0";
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.labelRotate);
            this.Controls.Add(this.buttonRotateRight);
            this.Controls.Add(this.buttonRotateLeft);
            this.Controls.Add(this.labelDy);
            this.Controls.Add(this.labelDx);
            this.Controls.Add(this.buttonImage);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonCenter);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonBackProjection);
            this.Controls.Add(this.buttonFiltering);
            this.Controls.Add(this.buttonProjection2Pi);
            this.Controls.Add(this.buttonProjectionPi);
            this.Controls.Add(this.buttonShepp256);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form7";
            this.Text = "FBPデモ";
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Detector bin table with one entry per (angle, row, column), 256*256*256 = 16,777,216
        /// ints, indexed angle*65536 + row*256 + column; each entry is the leftmost of the three
        /// bins that pixel touches at that angle.
        /// </summary>
        private int[] cx = new int[256 * 256 * 256];
        /// <summary>
        /// Three float weights per cx entry (50,331,648 floats): entry id uses cc[id*3], cc[id*3+1]
        /// and cc[id*3+2] for bins cx[id], cx[id]+1 and cx[id]+2.
        /// </summary>
        private float[] cc = new float[256 * 256 * 3 * 256];
        /// <summary>
        /// Angle span factor: 1 when the 256 projection angles cover π, 2 when they cover 2π;
        /// make_cij_xct and BackProjection scale angles by it, and rotate_move uses it to choose
        /// how rows wrap.
        /// </summary>
        private int pi2pi = 2;
        public Form7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Off-screen 256x256 picture that the projection and back projection loops paint in gray
        /// and hand to form1.pictureBoxDsp as they progress.
        /// </summary>
        private Bitmap myBitmap = new Bitmap(256, 256, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        /// <summary>
        /// Builds the ellipse phantom into form1.img, stores it as the base image in imf, updates
        /// the owner's captions, enables its menu item and toolbar button, and shows the result
        /// unshifted.
        /// </summary>
        private void buttonShepp256_Click(object sender, EventArgs e)
        {
            check_imf();

            // Refresh repaints the label at once, because the computation below blocks the UI
            // thread until it ends.
            labelProgress.Text = "Shepp画像の作成"; labelProgress.Refresh();
            progressBar1.Value = 0;

            make_shepp();

            progressBar1.Value = 100;

            // imf must hold the new image before buttonCenter_Click, which copies imf back into
            // img.
            for (int i = 0; i < 256 * 256; i++) form1.imf[i] = form1.img[i];
            labelProgress.Text = "Shepp画像 [256x256]";

            form1.Text = "Shepp画像 - FBPデモ [256x256 float]";
            form1.menuItemVBev.Enabled = true;
            form1.toolStripButtonBev.Enabled = true;
            form1.labelFname.Text = "Shepp 画像";
            form1.labelSize.Text = "[ 256x256 float ]";
            buttonCenter_Click(sender, e);
        }
        /// <summary>
        /// Same sequence as buttonShepp256_Click, but with the single ellipse from make_image.
        /// </summary>
        private void buttonImage_Click(object sender, EventArgs e)
        {
            check_imf();

            labelProgress.Text = "楕円画像の作成"; labelProgress.Refresh();
            progressBar1.Value = 0;

            make_image();

            progressBar1.Value = 100;

            for (int i = 0; i < 256 * 256; i++) form1.imf[i] = form1.img[i];
            labelProgress.Text = "楕円画像 [256x256]";
            form1.Text = "楕円画像 - FBPデモ [256x256 float]";

            form1.menuItemVBev.Enabled = true;
            form1.toolStripButtonBev.Enabled = true;
            form1.labelFname.Text = "楕円画像";
            form1.labelSize.Text = "[ 256x256 float ]";
            buttonCenter_Click(sender, e);
        }
        /// <summary>
        /// pi2pi is set before make_cij_xct so the weight tables step by π/256; it also makes
        /// rotate_move treat the rows as a half-turn sinogram.
        /// </summary>
        private void buttonProjectionPi_Click(object sender, EventArgs e)
        {
            check_imf();
            pi2pi = 1;

            labelProgress.Text = "Cijの作成"; labelProgress.Refresh();
            progressBar1.Value = 0;
            // The weight tables depend only on pi2pi and are rebuilt on each click before
            // forward_projection reads them.
            make_cij_xct();
            progressBar1.Value = 100;

            labelProgress.Text = "投影の作成"; labelProgress.Refresh();
            progressBar1.Value = 0;
            // Projects whatever form1.img currently shows, including any shift or rotation from
            // the arrow buttons, and leaves the sinogram in both img and imf.
            forward_projection();
            progressBar1.Value = 100;
            buttonCenter_Click(sender, e);

            labelProgress.Text = "投影データ [256/PI]";
            form1.labelSize.Text = "[ 256x256 float ]";
        }
        /// <summary>
        /// Same as buttonProjectionPi_Click with pi2pi = 2, so the 256 angles step by 2π/256 over a
        /// full turn.
        /// </summary>
        private void buttonProjection2Pi_Click(object sender, EventArgs e)
        {
            check_imf();
            pi2pi = 2;

            labelProgress.Text = "Cijの作成"; labelProgress.Refresh();
            progressBar1.Value = 0;
            make_cij_xct();
            progressBar1.Value = 100;

            labelProgress.Text = "投影の作成"; labelProgress.Refresh();
            progressBar1.Value = 0;
            forward_projection();
            progressBar1.Value = 100;
            buttonCenter_Click(sender, e);

            labelProgress.Text = "投影データ [256/2PI]";
            form1.labelSize.Text = "[ 256x256 float ]";
        }

        /// <summary>
        /// Ramp-filters each row of the sinogram in form1.img (one row per angle, 256 detector
        /// bins) and stores the filtered rows in img and imf.
        /// </summary>
        private void buttonFiltering_Click(object sender, EventArgs e)
        {
            check_imf();

            labelProgress.Text = "フィルタ処理"; labelProgress.Refresh();
            progressBar1.Value = 0;

            // Each 256-sample row is padded to 1024 samples so the circular convolution implied by
            // the FFT does not wrap filtered values from one end of a row onto the other.
            float[] prz = new float[1024 * 256];
            zero_padding(prz, 1024, 256, form1.img, 256, 256);

            FFT_Filter_IFT(prz, 1024, 256, 1.0);

            for (int j = 0; j < 256; ++j)
            {
                for (int i = 0; i < 256; ++i)
                {
                    // Copies back the central 256 samples, which start at column 1024/2 - 256/2 =
                    // 384, where zero_padding placed the data.
                    form1.img[j * 256 + i] = prz[j * 1024 + i + 1024 / 2 - 256 / 2];
                }
            }
            for (int i = 0; i < 256 * 256; i++) form1.imf[i] = form1.img[i];

            progressBar1.Value = 100;
            buttonCenter_Click(sender, e);
            labelProgress.Text = "フィルタ処理 [完了]";
            form1.labelSize.Text = "[ 256x256 float ]";
        }
        /// <summary>
        /// Back-projects the filtered sinogram in form1.img into a 256x256 image, then shows it
        /// unshifted.
        /// </summary>
        private void buttonBackProjection_Click(object sender, EventArgs e)
        {
            check_imf();

            labelProgress.Text = "逆投影"; labelProgress.Refresh();
            progressBar1.Value = 0;

            BackProjection(sender, e);

            progressBar1.Value = 100;
            buttonCenter_Click(sender, e);

            labelProgress.Text = "逆投影 [完了]";
            form1.labelSize.Text = "[ 256x256 float ]";
            // The result is a plain image, so pi2pi is reset to 2 and rotate_move wraps it
            // periodically on both axes instead of mirroring.
            pi2pi = 2;

        }

        /// <summary>
        /// Clears the shift and rotation and restores img from imf; each processing handler ends by
        /// calling this to show its result, followed by form1.menuItemEReset_Click on the owner.
        /// </summary>
        private void buttonCenter_Click(object sender, EventArgs e)
        {
            check_imf();
            dx = dy = th = 0;
            labelDx.Text = "dx = 0";
            labelDy.Text = "dy = 0";
            labelRotate.Text = "θ = 0";
            for (int i = 0; i < 256 * 256; i++) form1.img[i] = (float)form1.imf[i];
            form1.menuItemEReset_Click(sender, e);
        }

        /// <summary>
        /// Each arrow and rotate handler changes one offset by one step (a pixel or a degree) and
        /// resamples from imf, so the offsets are absolute, not applied on top of the previous
        /// view.
        /// </summary>
        private void buttonLeft_Click(object sender, EventArgs e)
        {
            check_imf();
            dx--;
            labelDx.Text = "dx = " + dx;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            check_imf();
            dx++;
            labelDx.Text = "dx = " + dx;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            check_imf();
            dy--;
            labelDy.Text = "dy = " + dy;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            check_imf();
            dy++;
            labelDy.Text = "dy = " + dy;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }
        private void buttonRotateLeft_Click(object sender, EventArgs e)
        {
            check_imf();
            th--;
            labelRotate.Text = "θ = " + th;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }
        private void buttonRotateRight_Click(object sender, EventArgs e)
        {
            check_imf();
            th++;
            labelRotate.Text = "θ = " + th;
            rotate_move();
            form1.menuItemEReset_Click(sender, e);
        }
        /// <summary>
        /// Every handler calls this first: if form1.imf does not have 256*256 entries, it is
        /// reallocated, filled from form1.img and imgsize is set to 256; img must already hold at
        /// least 65,536 entries.
        /// </summary>
        private void check_imf()
        {
            if (form1.imf.Length != 256 * 256)
            {
                form1.imf = null;
                form1.imf = new double[256 * 256];
                for (int i = 0; i < 256 * 256; i++) form1.imf[i] = form1.img[i];
                form1.imgsize = 256;
            }
        }
        /// <summary>
        /// Fills form1.img from form1.imf by rotating through th degrees about the image centre and
        /// shifting by dx and dy, blending the four neighbouring source pixels bilinearly.
        /// </summary>
        private void rotate_move()
        {
            int nx = 256, ny = 256;
            double st = Math.Sin(th * Math.PI / 180.0);
            double ct = Math.Cos(th * Math.PI / 180.0);
            for (int k = 0; k < nx * ny; ++k) form1.img[k] = 0;
            // For an image or a 360-degree sinogram, both indices wrap periodically.
            if (pi2pi == 2)
            {
                for (int j = 0; j < ny; ++j)
                {
                    for (int i = 0; i < nx; ++i)
                    {
                        // Source column for output pixel (i, j); with th = 0 and dx = 1 it is i -
                        // 1, so column 0 reads column -1, which wraps to 255, and the picture
                        // moves one pixel right.
                        double x = (i - nx / 2) * ct - (ny / 2 - j) * st + nx / 2 - dx;
                        int ix = (int)Math.Floor(x), ix2 = ix + 1; double lx = x - ix, lx2 = 1 - lx;
                        ix = (ix + nx) % nx;
                        ix2 = (ix2 + nx) % nx;
                        // Source row, measured with y pointing up about the centre; with th = 0 it
                        // reduces to j - dy.
                        double y = ny / 2 - (i - nx / 2) * st - (ny / 2 - j) * ct - dy;
                        int iy = (int)Math.Floor(y), iy2 = iy + 1; double ly = y - iy, ly2 = 1 - ly;
                        iy = (iy + ny) % ny;
                        iy2 = (iy2 + ny) % ny;
                        // lx and ly are the fractional parts, so a source x of 10.25 takes 0.75 of
                        // column 10 and 0.25 of column 11.
                        form1.img[j * nx + i]
                            = (float)(ly2 * lx2 * form1.imf[iy * nx + ix] + ly2 * lx * form1.imf[iy * nx + ix2]
                                + ly * lx2 * form1.imf[iy2 * nx + ix] + ly * lx * form1.imf[iy2 * nx + ix2]);
                    }
                }
            }
            else
            {
                // In a 180-degree sinogram the row is the angle; one step past the last row
                // reaches angle π, where a projection equals the angle-0 one reversed along the
                // detector, so a row that wraps also mirrors its column index.
                for (int j = 0; j < ny; ++j)
                {
                    for (int i = 0; i < nx; ++i)
                    {
                        double x = (i - nx / 2) * ct - (ny / 2 - j) * st + nx / 2 - dx;
                        int ix = (int)Math.Floor(x), ix2 = ix + 1; double lx = x - ix, lx2 = 1 - lx;
                        ix = (ix + nx) % nx;
                        ix2 = (ix2 + nx) % nx;
                        double y = ny / 2 - (i - nx / 2) * st - (ny / 2 - j) * ct - dy;
                        int iy = (int)Math.Floor(y), iy2 = iy + 1; double ly = y - iy, ly2 = 1 - ly;
                        // jx/jx2 serve the upper row and kx/kx2 the lower row, and each pair
                        // changes only if its own row wrapped; column 10 in a wrapped row becomes
                        // (256 - 10 + 256) % 256 = 246.
                        int jx = ix, kx = ix, jx2 = ix2, kx2 = ix2;
                        if (iy < 0 || iy >= ny)
                        {
                            iy = (iy + ny) % ny;
                            jx = (nx - ix + nx) % nx;
                            jx2 = (nx - ix2 + nx) % nx;
                        }
                        if (iy2 < 0 || iy2 >= ny)
                        {
                            iy2 = (iy2 + ny) % ny;
                            kx = (nx - ix + nx) % nx;
                            kx2 = (nx - ix2 + nx) % nx;
                        }
                        form1.img[j * nx + i]
                            = (float)(ly2 * lx2 * form1.imf[iy * nx + jx] + ly2 * lx * form1.imf[iy * nx + jx2]
                                + ly * lx2 * form1.imf[iy2 * nx + kx] + ly * lx * form1.imf[iy2 * nx + kx2]);
                    }
                }
            }
        }
        /// <summary>
        /// Clears form1.img and adds eleven ellipses whose densities sum where they overlap: inside
        /// the second one, density -1.5 brings the first one's 3 down to 1.5.
        /// </summary>
        private void make_shepp()
        {
            for (int j = 0; j < 256 * 256; ++j) form1.img[j] = 0;

            mkellipse_phantom(256, 256, 0, 0, 0.69, 0.92, 0, 3);
            mkellipse_phantom(256, 256, 0, -0.0184, 0.6624, 0.874, 0, -1.5);
            mkellipse_phantom(256, 256, 0.22, 0, 0.11, 0.31, -18, -1.05);
            mkellipse_phantom(256, 256, -0.22, 0, 0.16, 0.41, 18, -1.05);
            mkellipse_phantom(256, 256, 0, 0.35, 0.21, 0.25, 0, 1.5);
            mkellipse_phantom(256, 256, 0, 0.1, 0.046, 0.046, 0, 1.5);
            mkellipse_phantom(256, 256, 0, -0.1, 0.046, 0.046, 0, 1.5);
            mkellipse_phantom(256, 256, -0.08, -0.605, 0.046, 0.023, 0, 1.5);
            mkellipse_phantom(256, 256, 0, -0.605, 0.023, 0.023, 0, 1.5);
            mkellipse_phantom(256, 256, 0.06, -0.605, 0.023, 0.046, 0, 1.5);
            mkellipse_phantom(256, 256, 0.56, -0.4, 0.03, 0.2, -21, 1.5);

            form1.imgsize = 256;
        }
        /// <summary>
        /// Clears form1.img and adds one centred ellipse of density 1 with half axes 0.4 and 0.6 of
        /// the half width (51.2 and 76.8 pixels).
        /// </summary>
        private void make_image()
        {
            for (int j = 0; j < 256 * 256; ++j) form1.img[j] = 0;

            mkellipse_phantom(256, 256, 0, 0, 0.4, 0.6, 0, 1);

            form1.imgsize = 256;
        }
        /// <summary>
        /// Adds de times the covered fraction of each pixel to form1.img without clearing it; x0,
        /// y0, a and b are in units of half the image size and th is a tilt in degrees.
        /// </summary>
        private void mkellipse_phantom(int nx, int ny, double x0, double y0, double a, double b, double th, double de)
        {
            int ix, iy, jx, jy, ja = 4;
            // Converts to pixels: with nx = 256, a = 0.69 becomes 0.69 * 128 = 88.32 pixels.
            x0 *= nx / 2; y0 *= ny / 2; a *= nx / 2; b *= ny / 2;
            // Negated and converted to radians; each sample point is rotated by it into the
            // ellipse's own axes before the inside test.
            th = -th * Math.PI / 180.0;
            double x1, y1, x2, y2, xx, yy, th1, th2;
            th1 = Math.Sin(th); th2 = Math.Cos(th);
            for (iy = 0; iy < ny; ++iy)
            {
                yy = ny / 2 - iy - y0;
                for (ix = 0; ix < nx; ++ix)
                {
                    // xx and yy place the pixel centre relative to the ellipse centre, with y
                    // increasing upward, so row 0 is the top.
                    xx = ix - nx / 2 - x0; double sum = 0;
                    for (jy = 0; jy < ja; jy++)
                    {
                        // With ja = 4 the sub-sample offsets are ±1/8 and ±3/8 of a pixel, the
                        // centres of a 4x4 subgrid.
                        y2 = yy + (double)(ja - 2 * jy - 1) / (double)(ja * 2);
                        for (jx = 0; jx < ja; jx++)
                        {
                            x2 = xx + (double)(2 * jx + 1 - ja) / (double)(ja * 2);
                            x1 = x2 * th2 - y2 * th1;
                            y1 = x2 * th1 + y2 * th2;
                            if (x1 * x1 / (a * a) + y1 * y1 / (b * b) <= 1.0) sum += de;
                        }
                    }
                    // Averaging the 16 samples means a pixel with 8 points inside gets de/2, which
                    // smooths the ellipse edges.
                    form1.img[iy * nx + ix] += (float)(sum / ja / ja);
                }
            }
        }
        /// <summary>
        /// For each of the 256 angles (angle i is pi2pi * π * i / 256) and each pixel, finds the
        /// three adjacent detector bins the pixel's unit square projects onto and the share of its
        /// area in each.
        /// </summary>
        private void make_cij_xct()
        {
            int ia, ja, i, jp, id;
            double ra, yy, y, x, si, co, d, u, r, h;
            double[] p = new double[3];
            int ch = 256, nx = 256; // 画像サイズ

            // いったん、全部初期化しておく
            for (ia = 0; ia < ch * nx * 256; ia++)
            {
                // Zeros matter: pixels whose nearest bin lies outside 1..254 are skipped below,
                // and their zero weights then add nothing to bins 0..2 in forward_projection.
                cx[ia] = 0;
                cc[ia * 3] = 0;
                cc[ia * 3 + 1] = 0;
                cc[ia * 3 + 2] = 0;
            }
            // id runs through angles, rows and columns in that order, matching the layout
            // angle*65536 + row*256 + column.
            id = 0;
            for (i = 0; i < 256; ++i)
            {
                progressBar1.Value = 100 * i / 256;
                ra = pi2pi * Math.PI * i / 256;
                si = Math.Sin(ra);
                co = Math.Cos(ra);
                // A unit square seen at this angle projects to a trapezoid of total width u + r,
                // flat top u - r and height 1/u, so its area is 1; at 0 degrees it is a unit box,
                // at 45 degrees a triangle about 1.414 wide.
                if (Math.Abs(si) > Math.Abs(co)) { u = Math.Abs(si); r = Math.Abs(co); }
                else { u = Math.Abs(co); r = Math.Abs(si); }
                for (ia = 0; ia < 256; ++ia)
                {
                    yy = 256 / 2 - ia;
                    for (ja = 0; ja < 256; ++ja)
                    {
                        jp = ja - 256 / 2;
                        // x is the detector coordinate of the pixel centre (column offset times
                        // cos plus upward row offset times sin); jp becomes the nearest bin
                        // offset, so h = x - jp lies in [-0.5, 0.5).
                        x = jp * co + yy * si; jp = (int)Math.Floor(x + 0.50);
                        // Both neighbours of the nearest bin must exist, so bin jp + 128 must lie
                        // in 1..254.
                        if (jp + 256 / 2 >= 1 && jp + 256 / 2 <= 256 - 2)
                        {
                            // The trapezoid reaches at most about 0.707 from h, never past jp ±
                            // 1.5, so three bins hold all of it.
                            h = x - jp;
                            p[0] = 0;
                            p[2] = 0;
                            y = -0.5;
                            // p[0] is the area left of the boundary at -0.5: when the boundary
                            // cuts the flat top it is the whole left ramp r/(2u) plus d/u, when it
                            // cuts the ramp it is the triangle d²/(2ur); with r = 0 both tests
                            // agree, so the branch dividing by r is never reached then.
                            if ((d = y - (h - (u - r) * 0.5)) > 0.0)
                            {
                                p[0] = r / (2.0 * u) + d / u;
                            }
                            else if ((d = y - (h - (u + r) * 0.5)) > 0.0)
                            {
                                p[0] = d * d / (2.0 * u * r);
                            }

                            // Same for the area right of +0.5, which goes to p[2]; the middle bin
                            // gets the rest.
                            y = 0.5;
                            if ((d = h + (u - r) * 0.5 - y) > 0.0)
                            {
                                p[2] = r / (2.0 * u) + d / u;
                            }
                            else if ((d = h + (u + r) * 0.5 - y) > 0.0)
                            {
                                p[2] = d * d / (2.0 * u * r);
                            }

                            p[1] = 1.0 - (p[0] + p[2]);

                            cc[id * 3] = (float)p[0];
                            cc[id * 3 + 1] = (float)p[1];
                            cc[id * 3 + 2] = (float)p[2];
                            // Stores the left bin, so p[0], p[1], p[2] go to bins jp + 127, jp +
                            // 128, jp + 129; at angle 0 a pixel in column 50 has x = -78, h = 0
                            // and p = {0, 1, 0}, putting all of it in bin 50.
                            cx[id] = jp + 256 / 2 - 1;
                        }
                        id++;
                    }
                }
            }
        }
        /// <summary>
        /// Paints the input image with the owner's max and min, then accumulates the sinogram into
        /// form1.imf one angle row at a time, repainting each finished row over the picture; needs
        /// cx and cc built for the current pi2pi.
        /// </summary>
        private void forward_projection()
        {
            int nx = 256, ny = 256, nt = 256, na = 256;
            double be = 1.0;
            double max, min;
            max = form1.max;
            min = form1.min;
            for (int ia = 0; ia < na; ia++)
            {
                for (int it = 0; it < nt; it++)
                {
                    int imgSub = (int)((form1.img[ia * nx + it] - min) / (max - min) * 255.0);
                    if (imgSub < 0) imgSub = 0;
                    if (imgSub > 255) imgSub = 255;
                    myBitmap.SetPixel(it, ia, Color.FromArgb(imgSub, imgSub, imgSub));
                }
            }

            // The sinogram is accumulated with +=, so imf must start at zero.
            for (int jo = 0; jo < nx * ny; jo++) form1.imf[jo] = 0;
            for (int j = 0; j < 256; ++j)
            {
                progressBar1.Value = 100 * j / 256;
                for (int i = 0; i < 256 * 256; ++i)
                {
                    for (int jk = 0; jk < 3; ++jk)
                    {
                        // Row j is angle j and the column is the detector bin; pixel i spreads its
                        // value over bins cx, cx+1 and cx+2 with the cc weights.
                        form1.imf[j * nx + cx[j * ny * nt + i] + jk]
                            += (float)(cc[(j * ny * nt + i) * 3 + jk] * form1.img[i] * be);
                    }
                }
                // max and min start from the owner's values and only move apart; each row is
                // scaled by the range known so far.
                for (int ii = 0; ii < nx; ++ii)
                {
                    if (max < form1.imf[j * nx + ii]) max = form1.imf[j * nx + ii];
                    if (min > form1.imf[j * nx + ii]) min = form1.imf[j * nx + ii];
                }
                for (int ii = 0; ii < nx; ++ii)
                {
                    int imf = (int)((form1.imf[j * nx + ii] - min) / (max - min) * 255.0);
                    if (imf < 0) imf = 0;
                    if (imf > 255) imf = 255;
                    myBitmap.SetPixel(ii, j, Color.FromArgb(imf, imf, imf));
                }
                form1.pictureBoxDsp.Image = myBitmap;
                form1.pictureBoxDsp.Refresh();
            }
            // The finished sinogram also replaces img, while imf keeps it as the base copy.
            for (int i = 0; i < nx * ny; i++) form1.img[i] = (float)form1.imf[i];
        }
        /// <summary>
        /// Multiplies a spectrum in place by the ramp |omega|, giving bins i and nx - i the same
        /// factor; for nx = 1024 and pl = 1 the step is π/1024, bin 0 gets 0 (dropping each row's
        /// mean) and bin 512 gets π/2.
        /// </summary>
        private void Filter(float[] xr, int nx, double pl)  // filter function
        {
            int i;
            double ww0 = Math.PI / nx, ww;
            ww0 /= pl;  /* omega0 = PI / (nx * pl) */
            for (i = 0; i < nx / 2; i++)
            {
                ww = i * ww0;   /* omega */
                xr[i] *= (float)ww;
            }
            for (i = nx / 2; i < nx; i++)
            {
                ww = (nx - i) * ww0; /* omega */
                xr[i] *= (float)ww;
            }
        }
        /// <summary>
        /// Ramp-filters za rows of length zx in prz in place; zx must be a power of two, and the
        /// sine, cosine and bit-reversal tables are built once and reused for every row.
        /// </summary>
        private void FFT_Filter_IFT(float[] prz, int zx, int za, double pl)
        {
            int ia, jt;
            float[] xr, xi, si, co;
            ushort[] brv;
            xr = new float[zx];
            xi = new float[zx];
            si = new float[zx / 2];
            co = new float[zx / 2];
            brv = new ushort[zx];
            FFTInit(zx, si, co, brv);

            for (ia = 0; ia < za; ++ia)
            {
                for (jt = 0; jt < zx; ++jt)
                {
                    xr[jt] = prz[ia * zx + jt];
                    xi[jt] = 0;
                }
                // Swapping halves moves the row's centre sample (index zx/2) to index 0 before the
                // transform; the second swap after the inverse restores the order.
                fswap_1D(xr, zx);
                FFT(1, zx, xr, xi, si, co, brv);
                // The ramp is real, so scaling the real and imaginary parts scales each complex
                // coefficient.
                Filter(xr, zx, pl);
                Filter(xi, zx, pl);
                // ir = -1 selects the inverse, which also divides by zx; only the real part is
                // kept.
                FFT(-1, zx, xr, xi, si, co, brv);
                fswap_1D(xr, zx);
                for (jt = 0; jt < zx; ++jt)
                {
                    prz[ia * zx + jt] = xr[jt];
                }
            }
        }
        /// <summary>
        /// Applies the permutation in brv in place; swapping only when j &lt; jj exchanges each
        /// pair once, since a second swap would undo it.
        /// </summary>
        private void bitrev(int nx, float[] xr, float[] xi, ushort[] brv)
        {
            for (int j = 0; j < nx; j++)
            {
                int jj = brv[j];
                if (j < jj)
                {
                    float tr = xr[j];
                    float ti = xi[j];
                    xr[j] = xr[jj];
                    xi[j] = xi[jj];
                    xr[jj] = tr;
                    xi[jj] = ti;
                }
            }
        }
        /// <summary>
        /// In-place radix-2 FFT of (xr, xi) with nx a power of two; butterflies run first and leave
        /// the output in bit-reversed order, which bitrev corrects, and ir = -1 flips the sine sign
        /// and scales by 1/nx so the two directions round-trip.
        /// </summary>
        private void FFT(int ir, int nx, float[] xr, float[] xi, float[] si, float[] co, ushort[] brv)
        {
            int i, j, k, l, m, n, p, lf, mf, nh;
            n = nx;
            float ti, tr, wr, wi;
            lf = 1;
            // log2(nx) stages: the butterfly span n halves each stage (512, 256, ... 1 for nx =
            // 1024) while the twiddle stride lf doubles.
            for (l = 1; l <= nx / 2; l *= 2)
            {
                nh = 0;
                mf = n;
                n = n / 2;
                for (m = 1; m <= n; m++)
                {
                    j = m - mf;
                    wr = co[nh];
                    // co and si hold cos and sin of 2πk/nx for k below nx/2, and nh equals (m - 1)
                    // * lf here.
                    wi = -ir * si[nh];
                    nh += lf;
                    // k steps over blocks of size mf; i is the m-th element of a block and p its
                    // partner n places later, receiving the difference times the twiddle factor
                    // while i keeps the sum.
                    for (k = mf; k <= nx; k += mf)
                    {
                        i = k + j - 1;
                        p = i + n;
                        tr = xr[i] - xr[p];
                        ti = xi[i] - xi[p];
                        xr[i] = xr[i] + xr[p];
                        xi[i] = xi[i] + xi[p];
                        xr[p] = (wr * tr + wi * ti);
                        xi[p] = (wr * ti - wi * tr);
                    }
                }
                lf = lf * 2;
            }
            /* Sort Butterfly */
            bitrev(nx, xr, xi, brv);
            /* IFFT */
            if (ir == -1)
            {
                for (i = 0; i < nx; ++i)
                {
                    xr[i] /= nx;
                    xi[i] /= nx;
                }
            }
        }
        /// <summary>
        /// Returns nn with its lowest log2(nx) bits reversed; for nx = 8 and nn = 1 (binary 001)
        /// the loop yields 4 (binary 100).
        /// </summary>
        private ushort br(int nx, uint nn)
        {
            ushort ML = 0;
            for (ushort I2 = 1; I2 <= nx / 2; I2 *= 2)
            {
                ML = (ushort)(ML * 2);
                if ((nn & I2) != 0) ML++;
            }
            return ML;
        }
        /// <summary>
        /// Fills si with sin(2πi/nx) for i &lt; nx/2 and builds co from it by quarter-turn shifts,
        /// so co[k] = cos(2πk/nx); nx must be a multiple of 4.
        /// </summary>
        private void FFTInit(int nx, float[] si, float[] co, ushort[] brv)
        {
            double ww = 2.0 * Math.PI / nx;
            int i;
            for (i = 0; i < nx / 4; i++) si[i] = (float)Math.Sin(ww * 1.0 * i);
            for (i = 0; i < nx / 4; ++i) co[i + nx / 4] = -si[i];
            for (i = nx / 4; i < nx / 2; i++) si[i] = (float)Math.Sin(ww * 1.0 * i);
            // Reads si[nx/4 .. nx/2), so it must follow the loop that fills that range.
            for (i = nx / 4; i < nx / 2; ++i) co[i - nx / 4] = si[i];
            // Bit-reversal table for bitrev, used after each transform.
            for (i = 0; i < nx; ++i) brv[i] = br(nx, (uint)i);
        }
        /// <summary>
        /// Swaps the two halves of xr in place; for even nx a second call restores the input, e.g.
        /// for nx = 1024 index 512 goes to 0 and back.
        /// </summary>
        private void fswap_1D(float[] xr, int nx)
        {
            float tmp;
            for (int i = 0; i < nx / 2; i++) // nx/2 <-> nx
            {
                tmp = xr[i];
                xr[i] = xr[i + nx / 2];
                xr[i + nx / 2] = tmp;
            }
        }
        /// <summary>
        /// Clears prz (za rows of zx) and copies each px-wide row of prj into the middle of its
        /// row; with zx = 1024 and px = 256 the data fills columns 384..639 and rows from pa on
        /// stay zero.
        /// </summary>
        private void zero_padding(float[] prz, int zx, int za, float[] prj, int px, int pa)
        {
            for (int i = 0; i < zx * za; i++) prz[i] = 0;
            for (int ja = 0; ja < pa; ++ja)
            {
                for (int jx = 0; jx < px; ++jx)
                {
                    prz[ja * zx + zx / 2 + jx - px / 2] = prj[ja * px + jx];
                }
            }
        }
        /// <summary>
        /// Smears each filtered projection row back across the image over all nt angles with linear
        /// interpolation between bins, then divides by nt; the local dx and dy are pixel spacings
        /// of 1 and hide the view-offset fields.
        /// </summary>
        private void BackProjection(object sender, System.EventArgs e)
        {
            int iy, ix, ix0;
            double xa, ya, si, co, x, y, xx, yy;

            int nx, ny, nz, nt;
            double dx, dy, zpix;

            nx = 256; ny = 256; nz = 256; nt = 256; // 画像
            dx = dy = zpix = 1.0;
            double max, min;
            
            max = form1.max;
            min = form1.min;


            // Paints the base copy imf with the owner's max and min as the starting picture.
            for (int ia = 0; ia < nt; ia++)
            {
                for (int it = 0; it < nx; it++)
                {
                    int imgSub = (int)((form1.imf[ia * nz + it] - min) / (max - min) * 255.0);
                    if (imgSub < 0) imgSub = 0;
                    if (imgSub > 255) imgSub = 255;
                    myBitmap.SetPixel(it, ia, Color.FromArgb(imgSub, imgSub, imgSub));
                }
            }
            // The sinogram back-projected is the displayed img; it moves into imf and img is
            // cleared to accumulate the image.
            for (int jo = 0; jo < nx * ny; jo++)
            {
                form1.imf[jo] = form1.img[jo];
                form1.img[jo] = 0;
            }
            // back projection
            double ra;
            for (int it = 0; it < nt; it++)
            {
                progressBar1.Value = 100 * it / nt;
                // Uses the same angle spacing pi2pi·π/nt as make_cij_xct, so pi2pi must still
                // match the value used for the projection.
                ra = Math.PI * pi2pi * it / nt;
                co = Math.Cos(ra) * dx / zpix;
                si = -Math.Sin(ra) * dy / zpix;
                // The detector position of pixel (ix, iy) is (ix - 128)cos - (iy - 128)sin + 128,
                // the coordinate make_cij_xct uses with centre bin 128; x starts at the value for
                // (0, 0), rows add si and columns add co.
                x = -co * nx / 2.0 - si * ny / 2.0 + nz / 2;
                for (iy = 0; iy < ny; iy++, x += si)
                {
                    y = x;
                    for (ix = 0; ix < nx; ix++, y += co)
                    {
                        xx = ix - nx / 2; yy = iy - ny / 2;
                        // Only pixels inside the circle of radius nz/2 = 128 about the centre
                        // receive values; the corners stay 0.
                        if (xx * xx + yy * yy > nz * nz / 4) continue;
                        ix0 = (int)y;
                        // ix0 + 1 must stay inside the 256-bin row, so ix0 is limited to 0..254.
                        if (ix0 < 0 || ix0 > nz - 2) continue;
                        // Linear interpolation: y = 40.3 takes 0.7 of bin 40 and 0.3 of bin 41.
                        xa = y - ix0; ya = 1 - xa;
                        form1.img[iy * nx + ix] += (float)(xa * form1.imf[it * nt + ix0 + 1] + ya * form1.imf[it * nt + ix0]);
                    }
                }
                // After every fourth angle the partial sum is rescaled to its own min and max and
                // redrawn, so the image visibly builds up.
                if (it % 4 == 3)
                {
                    max = min = form1.img[0];
                    for (int i = 1; i < nx * ny; i++)
                    {
                        if (max < form1.img[i]) max = form1.img[i];
                        if (min > form1.img[i]) min = form1.img[i];
                    }
                    // A flat image (max ≤ min) ends the angle loop here with the partial sum,
                    // which also keeps the scaling below from dividing by zero.
                    if (max <= min) break;
                    for (int ii = 0; ii < ny; ii++)
                    {
                        for (int j = 0; j < nx; j++)
                        {
                            int imf = (int)((form1.img[ii * nx + j] - min) / (max - min) * 255.0);
                            if (imf < 0) imf = 0;
                            if (imf > 255) imf = 255;
                            myBitmap.SetPixel(j, ii, Color.FromArgb(imf, imf, imf));
                        }
                    }
                    form1.pictureBoxDsp.Image = myBitmap;
                    form1.pictureBoxDsp.Refresh();
                }
            }

            // Averages over the nt angles; the result then becomes the base copy in imf.
            for (int jo = 0; jo < nx * ny; jo++)
            {
                form1.img[jo] /= nt;
            }
            for (int jo = 0; jo < nx * ny; jo++)
            {
                form1.imf[jo] = form1.img[jo];
            }
        }
    }
}
