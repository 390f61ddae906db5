namespace _06image
{
    partial class Form308reconft
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは、破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            form1.menuItemDFourierMethod.Checked = false;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button1DFFT = new System.Windows.Forms.Button();
            this.button2DIFT = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonPoly = new System.Windows.Forms.RadioButton();
            this.progressBarSinc = new System.Windows.Forms.ProgressBar();
            this.buttonOthgonal = new System.Windows.Forms.Button();
            this.radioButtonSinc = new System.Windows.Forms.RadioButton();
            this.radioButtonLinear = new System.Windows.Forms.RadioButton();
            this.radioButtonNearest = new System.Windows.Forms.RadioButton();
            this.numericUpDownZeroPadding = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxProjection = new System.Windows.Forms.GroupBox();
            this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton2Pi = new System.Windows.Forms.RadioButton();
            this.radioButton1Pi = new System.Windows.Forms.RadioButton();
            this.buttonProjection = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).BeginInit();
            this.groupBoxProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1DFFT
            // 
            this.button1DFFT.Location = new System.Drawing.Point(10, 170);
            this.button1DFFT.Name = "button1DFFT";
            this.button1DFFT.Size = new System.Drawing.Size(130, 24);
            this.button1DFFT.TabIndex = 19;
            this.button1DFFT.Text = "1次元フーリエ変換";
            this.button1DFFT.UseVisualStyleBackColor = true;
            this.button1DFFT.Click += new System.EventHandler(this.button1DFFT_Click);
            // 
            // button2DIFT
            // 
            this.button2DIFT.Location = new System.Drawing.Point(10, 360);
            this.button2DIFT.Name = "button2DIFT";
            this.button2DIFT.Size = new System.Drawing.Size(130, 24);
            this.button2DIFT.TabIndex = 23;
            this.button2DIFT.Text = "  2次元フーリエ逆変換";
            this.button2DIFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2DIFT.UseVisualStyleBackColor = true;
            this.button2DIFT.Click += new System.EventHandler(this.button2DIFT_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonPoly);
            this.groupBox1.Controls.Add(this.progressBarSinc);
            this.groupBox1.Controls.Add(this.buttonOthgonal);
            this.groupBox1.Controls.Add(this.radioButtonSinc);
            this.groupBox1.Controls.Add(this.radioButtonLinear);
            this.groupBox1.Controls.Add(this.radioButtonNearest);
            this.groupBox1.Location = new System.Drawing.Point(7, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 155);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "補間と直交変換";
            // 
            // radioButtonPoly
            // 
            this.radioButtonPoly.AutoSize = true;
            this.radioButtonPoly.Location = new System.Drawing.Point(10, 60);
            this.radioButtonPoly.Name = "radioButtonPoly";
            this.radioButtonPoly.Size = new System.Drawing.Size(101, 16);
            this.radioButtonPoly.TabIndex = 29;
            this.radioButtonPoly.TabStop = true;
            this.radioButtonPoly.Text = "3次多項式補間";
            this.radioButtonPoly.UseVisualStyleBackColor = true;
            // 
            // progressBarSinc
            // 
            this.progressBarSinc.Enabled = false;
            this.progressBarSinc.Location = new System.Drawing.Point(26, 100);
            this.progressBarSinc.Name = "progressBarSinc";
            this.progressBarSinc.Size = new System.Drawing.Size(100, 14);
            this.progressBarSinc.TabIndex = 6;
            // 
            // buttonOthgonal
            // 
            this.buttonOthgonal.Location = new System.Drawing.Point(6, 122);
            this.buttonOthgonal.Name = "buttonOthgonal";
            this.buttonOthgonal.Size = new System.Drawing.Size(125, 24);
            this.buttonOthgonal.TabIndex = 28;
            this.buttonOthgonal.Text = "直交変換";
            this.buttonOthgonal.UseVisualStyleBackColor = true;
            this.buttonOthgonal.Click += new System.EventHandler(this.buttonOthgonal_Click);
            // 
            // radioButtonSinc
            // 
            this.radioButtonSinc.AutoSize = true;
            this.radioButtonSinc.Location = new System.Drawing.Point(10, 80);
            this.radioButtonSinc.Name = "radioButtonSinc";
            this.radioButtonSinc.Size = new System.Drawing.Size(73, 16);
            this.radioButtonSinc.TabIndex = 4;
            this.radioButtonSinc.Text = "Sinc 補間";
            this.radioButtonSinc.UseVisualStyleBackColor = true;
            this.radioButtonSinc.CheckedChanged += new System.EventHandler(this.radioButtonSinc_CheckedChanged);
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
            // numericUpDownZeroPadding
            // 
            this.numericUpDownZeroPadding.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownZeroPadding.Location = new System.Drawing.Point(90, 147);
            this.numericUpDownZeroPadding.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownZeroPadding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownZeroPadding.Name = "numericUpDownZeroPadding";
            this.numericUpDownZeroPadding.Size = new System.Drawing.Size(50, 19);
            this.numericUpDownZeroPadding.TabIndex = 26;
            this.numericUpDownZeroPadding.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownZeroPadding.ValueChanged += new System.EventHandler(this.numericUpDownZeroPadding_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "ゼロパディング";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "◆ フーリエ変換法";
            // 
            // groupBoxProjection
            // 
            this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
            this.groupBoxProjection.Controls.Add(this.label5);
            this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
            this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
            this.groupBoxProjection.Controls.Add(this.buttonProjection);
            this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
            this.groupBoxProjection.Name = "groupBoxProjection";
            this.groupBoxProjection.Size = new System.Drawing.Size(140, 85);
            this.groupBoxProjection.TabIndex = 28;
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
            // buttonProjection
            // 
            this.buttonProjection.Location = new System.Drawing.Point(5, 56);
            this.buttonProjection.Name = "buttonProjection";
            this.buttonProjection.Size = new System.Drawing.Size(130, 24);
            this.buttonProjection.TabIndex = 2;
            this.buttonProjection.Text = "作成";
            this.buttonProjection.UseVisualStyleBackColor = true;
            this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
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
            this.toolStrip1.TabIndex = 29;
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
            // Form308reconft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBoxProjection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownZeroPadding);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2DIFT);
            this.Controls.Add(this.button1DFFT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form308reconft";
            this.Text = "フーリエ変換法";
            this.Shown += new System.EventHandler(this.Form308reconft_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).EndInit();
            this.groupBoxProjection.ResumeLayout(false);
            this.groupBoxProjection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1DFFT;
        private System.Windows.Forms.Button button2DIFT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonSinc;
        private System.Windows.Forms.RadioButton radioButtonLinear;
        private System.Windows.Forms.RadioButton radioButtonNearest;
        private System.Windows.Forms.NumericUpDown numericUpDownZeroPadding;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOthgonal;
        private System.Windows.Forms.ProgressBar progressBarSinc;
        private System.Windows.Forms.RadioButton radioButtonPoly;
        private System.Windows.Forms.GroupBox groupBoxProjection;
        private System.Windows.Forms.NumericUpDown numericUpDownProjection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton2Pi;
        private System.Windows.Forms.RadioButton radioButton1Pi;
        private System.Windows.Forms.Button buttonProjection;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
    }
}
