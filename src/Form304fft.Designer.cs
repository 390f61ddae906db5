namespace _06image
{
    partial class Form304fft
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            form1.menuItemDFourier.Checked = false;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonZeroReal = new System.Windows.Forms.Button();
            this.buttonZeroImaginary = new System.Windows.Forms.Button();
            this.button1DFFTx = new System.Windows.Forms.Button();
            this.button1DIFTx = new System.Windows.Forms.Button();
            this.button1DFFTy = new System.Windows.Forms.Button();
            this.button1DIFTy = new System.Windows.Forms.Button();
            this.button2DFFT = new System.Windows.Forms.Button();
            this.button2DIFT = new System.Windows.Forms.Button();
            this.buttonAbsolute = new System.Windows.Forms.Button();
            this.groupBoxReal = new System.Windows.Forms.GroupBox();
            this.pictureBoxReal = new System.Windows.Forms.PictureBox();
            this.groupBoxImaginary = new System.Windows.Forms.GroupBox();
            this.pictureBoxImaginary = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImagRee = new System.Windows.Forms.ToolStripButton();
            this.toolStripGetImageIm = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            this.groupBoxReal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).BeginInit();
            this.groupBoxImaginary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonZeroReal
            // 
            this.buttonZeroReal.Location = new System.Drawing.Point(3, 80);
            this.buttonZeroReal.Name = "buttonZeroReal";
            this.buttonZeroReal.Size = new System.Drawing.Size(64, 24);
            this.buttonZeroReal.TabIndex = 6;
            this.buttonZeroReal.Text = "0 画像";
            this.buttonZeroReal.UseVisualStyleBackColor = true;
            this.buttonZeroReal.Click += new System.EventHandler(this.buttonZeroReal_Click);
            // 
            // buttonZeroImaginary
            // 
            this.buttonZeroImaginary.Location = new System.Drawing.Point(3, 80);
            this.buttonZeroImaginary.Name = "buttonZeroImaginary";
            this.buttonZeroImaginary.Size = new System.Drawing.Size(64, 24);
            this.buttonZeroImaginary.TabIndex = 7;
            this.buttonZeroImaginary.Text = "0 画像";
            this.buttonZeroImaginary.UseVisualStyleBackColor = true;
            this.buttonZeroImaginary.Click += new System.EventHandler(this.buttonZeroImaginary_Click);
            // 
            // button1DFFTx
            // 
            this.button1DFFTx.Location = new System.Drawing.Point(4, 15);
            this.button1DFFTx.Name = "button1DFFTx";
            this.button1DFFTx.Size = new System.Drawing.Size(130, 23);
            this.button1DFFTx.TabIndex = 9;
            this.button1DFFTx.Text = "  x方向：フーリエ変換";
            this.button1DFFTx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1DFFTx.UseVisualStyleBackColor = true;
            this.button1DFFTx.Click += new System.EventHandler(this.button1DFFTx_Click);
            // 
            // button1DIFTx
            // 
            this.button1DIFTx.Location = new System.Drawing.Point(4, 45);
            this.button1DIFTx.Name = "button1DIFTx";
            this.button1DIFTx.Size = new System.Drawing.Size(130, 24);
            this.button1DIFTx.TabIndex = 10;
            this.button1DIFTx.Text = "  x方向：フーリエ逆変換";
            this.button1DIFTx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1DIFTx.UseVisualStyleBackColor = true;
            this.button1DIFTx.Click += new System.EventHandler(this.button1DIFTx_Click);
            // 
            // button1DFFTy
            // 
            this.button1DFFTy.Location = new System.Drawing.Point(4, 75);
            this.button1DFFTy.Name = "button1DFFTy";
            this.button1DFFTy.Size = new System.Drawing.Size(130, 24);
            this.button1DFFTy.TabIndex = 11;
            this.button1DFFTy.Text = "  y方向：フーリエ変換";
            this.button1DFFTy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1DFFTy.UseVisualStyleBackColor = true;
            this.button1DFFTy.Click += new System.EventHandler(this.button1DFFTy_Click);
            // 
            // button1DIFTy
            // 
            this.button1DIFTy.Location = new System.Drawing.Point(4, 105);
            this.button1DIFTy.Name = "button1DIFTy";
            this.button1DIFTy.Size = new System.Drawing.Size(130, 24);
            this.button1DIFTy.TabIndex = 12;
            this.button1DIFTy.Text = "  y方向：フーリエ逆変換";
            this.button1DIFTy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1DIFTy.UseVisualStyleBackColor = true;
            this.button1DIFTy.Click += new System.EventHandler(this.button1DIFTy_Click);
            // 
            // button2DFFT
            // 
            this.button2DFFT.Location = new System.Drawing.Point(4, 15);
            this.button2DFFT.Name = "button2DFFT";
            this.button2DFFT.Size = new System.Drawing.Size(130, 24);
            this.button2DFFT.TabIndex = 14;
            this.button2DFFT.Text = "  2次元フーリエ変換";
            this.button2DFFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2DFFT.UseVisualStyleBackColor = true;
            this.button2DFFT.Click += new System.EventHandler(this.button2DFFT_Click);
            // 
            // button2DIFT
            // 
            this.button2DIFT.Location = new System.Drawing.Point(4, 45);
            this.button2DIFT.Name = "button2DIFT";
            this.button2DIFT.Size = new System.Drawing.Size(130, 24);
            this.button2DIFT.TabIndex = 15;
            this.button2DIFT.Text = "  2次元フーリエ逆変換";
            this.button2DIFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2DIFT.UseVisualStyleBackColor = true;
            this.button2DIFT.Click += new System.EventHandler(this.button2DIFT_Click);
            // 
            // buttonAbsolute
            // 
            this.buttonAbsolute.Location = new System.Drawing.Point(5, 142);
            this.buttonAbsolute.Name = "buttonAbsolute";
            this.buttonAbsolute.Size = new System.Drawing.Size(138, 24);
            this.buttonAbsolute.TabIndex = 8;
            this.buttonAbsolute.Text = "絶対値　（虚部：位相）";
            this.buttonAbsolute.UseVisualStyleBackColor = true;
            this.buttonAbsolute.Click += new System.EventHandler(this.buttonAbsolute_Click);
            // 
            // groupBoxReal
            // 
            this.groupBoxReal.Controls.Add(this.pictureBoxReal);
            this.groupBoxReal.Controls.Add(this.buttonZeroReal);
            this.groupBoxReal.Location = new System.Drawing.Point(3, 30);
            this.groupBoxReal.Name = "groupBoxReal";
            this.groupBoxReal.Size = new System.Drawing.Size(70, 110);
            this.groupBoxReal.TabIndex = 1;
            this.groupBoxReal.TabStop = false;
            this.groupBoxReal.Text = "実部";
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
            // groupBoxImaginary
            // 
            this.groupBoxImaginary.Controls.Add(this.pictureBoxImaginary);
            this.groupBoxImaginary.Controls.Add(this.buttonZeroImaginary);
            this.groupBoxImaginary.Location = new System.Drawing.Point(75, 30);
            this.groupBoxImaginary.Name = "groupBoxImaginary";
            this.groupBoxImaginary.Size = new System.Drawing.Size(70, 110);
            this.groupBoxImaginary.TabIndex = 2;
            this.groupBoxImaginary.TabStop = false;
            this.groupBoxImaginary.Text = "虚部";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1DIFTy);
            this.groupBox1.Controls.Add(this.button1DFFTy);
            this.groupBox1.Controls.Add(this.button1DIFTx);
            this.groupBox1.Controls.Add(this.button1DFFTx);
            this.groupBox1.Location = new System.Drawing.Point(6, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 134);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1次元フーリエ変換";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2DIFT);
            this.groupBox2.Controls.Add(this.button2DFFT);
            this.groupBox2.Location = new System.Drawing.Point(6, 310);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(138, 74);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2次元フーリエ変換";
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
            this.toolStripGetImagRee.Image = global::_06image.Properties.Resources.Icon23;
            this.toolStripGetImagRee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetImagRee.Name = "toolStripGetImagRee";
            this.toolStripGetImagRee.Size = new System.Drawing.Size(23, 22);
            this.toolStripGetImagRee.Text = "実部画像を設定";
            this.toolStripGetImagRee.Click += new System.EventHandler(this.toolStripGetImageRe_Click);
            // 
            // toolStripGetImageIm
            // 
            this.toolStripGetImageIm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripGetImageIm.Image = global::_06image.Properties.Resources.Icon24;
            this.toolStripGetImageIm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetImageIm.Name = "toolStripGetImageIm";
            this.toolStripGetImageIm.Size = new System.Drawing.Size(23, 22);
            this.toolStripGetImageIm.Text = "虚部画像を設定";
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
            // Form304fft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxImaginary);
            this.Controls.Add(this.groupBoxReal);
            this.Controls.Add(this.buttonAbsolute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form304fft";
            this.Text = "フーリエ変換";
            this.Shown += new System.EventHandler(this.Form304fft_Shown);
            this.groupBoxReal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).EndInit();
            this.groupBoxImaginary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImaginary)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonZeroReal;
        private System.Windows.Forms.Button buttonZeroImaginary;
        private System.Windows.Forms.Button button1DFFTx;
        private System.Windows.Forms.Button button1DIFTx;
        private System.Windows.Forms.Button button1DFFTy;
        private System.Windows.Forms.Button button1DIFTy;
        private System.Windows.Forms.Button button2DFFT;
        private System.Windows.Forms.Button button2DIFT;
        private System.Windows.Forms.Button buttonAbsolute;
        private System.Windows.Forms.GroupBox groupBoxReal;
        private System.Windows.Forms.PictureBox pictureBoxReal;
        private System.Windows.Forms.GroupBox groupBoxImaginary;
        private System.Windows.Forms.PictureBox pictureBoxImaginary;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImagRee;
        private System.Windows.Forms.ToolStripButton toolStripGetImageIm;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
    }
}
