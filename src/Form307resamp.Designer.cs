namespace _06image
{
    partial class Form307resamp
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPixel = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownImageSize = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBarSinc = new System.Windows.Forms.ProgressBar();
            this.radioButtonSpline = new System.Windows.Forms.RadioButton();
            this.radioButtonSinc = new System.Windows.Forms.RadioButton();
            this.radioButton3Polynomial = new System.Windows.Forms.RadioButton();
            this.radioButtonLinear = new System.Windows.Forms.RadioButton();
            this.radioButtonNearest = new System.Windows.Forms.RadioButton();
            this.buttonResampling = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRotate = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownMoveY = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownMoveX = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveX)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "◆ リサンプリング";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "画素長：";
            // 
            // numericUpDownPixel
            // 
            this.numericUpDownPixel.Location = new System.Drawing.Point(75, 61);
            this.numericUpDownPixel.Name = "numericUpDownPixel";
            this.numericUpDownPixel.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownPixel.TabIndex = 2;
            this.numericUpDownPixel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPixel.ValueChanged += new System.EventHandler(this.numericUpDownPixel_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "画像サイズ：";
            // 
            // numericUpDownImageSize
            // 
            this.numericUpDownImageSize.Increment = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDownImageSize.Location = new System.Drawing.Point(75, 85);
            this.numericUpDownImageSize.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDownImageSize.Name = "numericUpDownImageSize";
            this.numericUpDownImageSize.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownImageSize.TabIndex = 4;
            this.numericUpDownImageSize.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDownImageSize.ValueChanged += new System.EventHandler(this.numericUpDownImageSize_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressBarSinc);
            this.groupBox1.Controls.Add(this.radioButtonSpline);
            this.groupBox1.Controls.Add(this.radioButtonSinc);
            this.groupBox1.Controls.Add(this.radioButton3Polynomial);
            this.groupBox1.Controls.Add(this.radioButtonLinear);
            this.groupBox1.Controls.Add(this.radioButtonNearest);
            this.groupBox1.Location = new System.Drawing.Point(7, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 140);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "補間 （2次元）";
            // 
            // progressBarSinc
            // 
            this.progressBarSinc.Location = new System.Drawing.Point(25, 120);
            this.progressBarSinc.Name = "progressBarSinc";
            this.progressBarSinc.Size = new System.Drawing.Size(100, 12);
            this.progressBarSinc.TabIndex = 5;
            // 
            // radioButtonSpline
            // 
            this.radioButtonSpline.AutoSize = true;
            this.radioButtonSpline.Enabled = false;
            this.radioButtonSpline.Location = new System.Drawing.Point(10, 80);
            this.radioButtonSpline.Name = "radioButtonSpline";
            this.radioButtonSpline.Size = new System.Drawing.Size(109, 16);
            this.radioButtonSpline.TabIndex = 3;
            this.radioButtonSpline.Text = "3次スプライン補間";
            this.radioButtonSpline.UseVisualStyleBackColor = true;
            // 
            // radioButtonSinc
            // 
            this.radioButtonSinc.AutoSize = true;
            this.radioButtonSinc.Enabled = false;
            this.radioButtonSinc.Location = new System.Drawing.Point(10, 100);
            this.radioButtonSinc.Name = "radioButtonSinc";
            this.radioButtonSinc.Size = new System.Drawing.Size(109, 16);
            this.radioButtonSinc.TabIndex = 4;
            this.radioButtonSinc.Text = "Sinc 補間（±10）";
            this.radioButtonSinc.UseVisualStyleBackColor = true;
            // 
            // radioButton3Polynomial
            // 
            this.radioButton3Polynomial.AutoSize = true;
            this.radioButton3Polynomial.Location = new System.Drawing.Point(10, 60);
            this.radioButton3Polynomial.Name = "radioButton3Polynomial";
            this.radioButton3Polynomial.Size = new System.Drawing.Size(101, 16);
            this.radioButton3Polynomial.TabIndex = 2;
            this.radioButton3Polynomial.Text = "3次多項式補間";
            this.radioButton3Polynomial.UseVisualStyleBackColor = true;
            // 
            // radioButtonLinear
            // 
            this.radioButtonLinear.AutoSize = true;
            this.radioButtonLinear.Checked = true;
            this.radioButtonLinear.Location = new System.Drawing.Point(10, 40);
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.Size = new System.Drawing.Size(71, 16);
            this.radioButtonLinear.TabIndex = 1;
            this.radioButtonLinear.TabStop = true;
            this.radioButtonLinear.Text = "線形補間";
            this.radioButtonLinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonNearest
            // 
            this.radioButtonNearest.AutoSize = true;
            this.radioButtonNearest.Location = new System.Drawing.Point(10, 20);
            this.radioButtonNearest.Name = "radioButtonNearest";
            this.radioButtonNearest.Size = new System.Drawing.Size(83, 16);
            this.radioButtonNearest.TabIndex = 0;
            this.radioButtonNearest.Text = "最近傍補間";
            this.radioButtonNearest.UseVisualStyleBackColor = true;
            // 
            // buttonResampling
            // 
            this.buttonResampling.Location = new System.Drawing.Point(10, 260);
            this.buttonResampling.Name = "buttonResampling";
            this.buttonResampling.Size = new System.Drawing.Size(130, 24);
            this.buttonResampling.TabIndex = 6;
            this.buttonResampling.Text = "リサンプリング";
            this.buttonResampling.UseVisualStyleBackColor = true;
            this.buttonResampling.Click += new System.EventHandler(this.buttonResampling_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownRotate);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numericUpDownMoveY);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.numericUpDownMoveX);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(5, 290);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(140, 90);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "幾何学変換";
            // 
            // numericUpDownRotate
            // 
            this.numericUpDownRotate.Location = new System.Drawing.Point(60, 63);
            this.numericUpDownRotate.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDownRotate.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDownRotate.Name = "numericUpDownRotate";
            this.numericUpDownRotate.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownRotate.TabIndex = 28;
            this.numericUpDownRotate.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "回転 θ:";
            // 
            // numericUpDownMoveY
            // 
            this.numericUpDownMoveY.Location = new System.Drawing.Point(60, 40);
            this.numericUpDownMoveY.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMoveY.Name = "numericUpDownMoveY";
            this.numericUpDownMoveY.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMoveY.TabIndex = 26;
            this.numericUpDownMoveY.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "移動 y :";
            // 
            // numericUpDownMoveX
            // 
            this.numericUpDownMoveX.Location = new System.Drawing.Point(60, 17);
            this.numericUpDownMoveX.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMoveX.Name = "numericUpDownMoveX";
            this.numericUpDownMoveX.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMoveX.TabIndex = 24;
            this.numericUpDownMoveX.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 12);
            this.label6.TabIndex = 23;
            this.label6.Text = "移動 x :";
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
            this.toolStrip1.TabIndex = 32;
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
            // Form307resamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonResampling);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.numericUpDownImageSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownPixel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form307resamp";
            this.Text = "リサンプリング";
            this.Shown += new System.EventHandler(this.Form307resamp_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveX)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownPixel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownImageSize;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonSpline;
        private System.Windows.Forms.RadioButton radioButtonSinc;
        private System.Windows.Forms.RadioButton radioButton3Polynomial;
        private System.Windows.Forms.RadioButton radioButtonLinear;
        private System.Windows.Forms.RadioButton radioButtonNearest;
        private System.Windows.Forms.Button buttonResampling;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownRotate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownMoveY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownMoveX;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ProgressBar progressBarSinc;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
    }
}
