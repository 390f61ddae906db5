namespace _06image
{
    partial class Form303conv
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownLSF = new System.Windows.Forms.NumericUpDown();
            this.buttonLSFrect = new System.Windows.Forms.Button();
            this.buttonLSFgauss = new System.Windows.Forms.Button();
            this.buttonPSFrect = new System.Windows.Forms.Button();
            this.buttonPSFgauss = new System.Windows.Forms.Button();
            this.pictureBoxProfile = new System.Windows.Forms.PictureBox();
            this.contextMenuStripProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stripMenuItemPCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.contextMenuStripImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stripMenuItemICopy = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonConvolution = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBarConv = new System.Windows.Forms.ProgressBar();
            this.labelMsg = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLSF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfile)).BeginInit();
            this.contextMenuStripProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.contextMenuStripImage.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "半値幅（FWHM）:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "◆ 点広がり関数（PSF）";
            // 
            // numericUpDownLSF
            // 
            this.numericUpDownLSF.DecimalPlaces = 2;
            this.numericUpDownLSF.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownLSF.Location = new System.Drawing.Point(93, 33);
            this.numericUpDownLSF.Maximum = new decimal(new int[] { 9999, 0, 0, 131072 });
            this.numericUpDownLSF.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownLSF.Name = "numericUpDownLSF";
            this.numericUpDownLSF.Size = new System.Drawing.Size(50, 19);
            this.numericUpDownLSF.TabIndex = 5;
            this.numericUpDownLSF.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownLSF.ValueChanged += new System.EventHandler(this.numericUpDownLSF_ValueChanged);
            // 
            // buttonLSFrect
            // 
            this.buttonLSFrect.Location = new System.Drawing.Point(10, 77);
            this.buttonLSFrect.Name = "buttonLSFrect";
            this.buttonLSFrect.Size = new System.Drawing.Size(62, 24);
            this.buttonLSFrect.TabIndex = 6;
            this.buttonLSFrect.Text = "半三角";
            this.buttonLSFrect.UseVisualStyleBackColor = true;
            this.buttonLSFrect.Click += new System.EventHandler(this.buttonLSFrect_Click);
            // 
            // buttonLSFgauss
            // 
            this.buttonLSFgauss.Location = new System.Drawing.Point(75, 77);
            this.buttonLSFgauss.Name = "buttonLSFgauss";
            this.buttonLSFgauss.Size = new System.Drawing.Size(62, 24);
            this.buttonLSFgauss.TabIndex = 8;
            this.buttonLSFgauss.Text = "ガウス";
            this.buttonLSFgauss.UseVisualStyleBackColor = true;
            this.buttonLSFgauss.Click += new System.EventHandler(this.buttonLSFgauss_Click);
            // 
            // buttonPSFrect
            // 
            this.buttonPSFrect.Location = new System.Drawing.Point(10, 125);
            this.buttonPSFrect.Name = "buttonPSFrect";
            this.buttonPSFrect.Size = new System.Drawing.Size(62, 24);
            this.buttonPSFrect.TabIndex = 11;
            this.buttonPSFrect.Text = "円筒";
            this.buttonPSFrect.UseVisualStyleBackColor = true;
            this.buttonPSFrect.Click += new System.EventHandler(this.buttonPSFrect_Click);
            // 
            // buttonPSFgauss
            // 
            this.buttonPSFgauss.Location = new System.Drawing.Point(75, 125);
            this.buttonPSFgauss.Name = "buttonPSFgauss";
            this.buttonPSFgauss.Size = new System.Drawing.Size(62, 24);
            this.buttonPSFgauss.TabIndex = 12;
            this.buttonPSFgauss.Text = "ガウス";
            this.buttonPSFgauss.UseVisualStyleBackColor = true;
            this.buttonPSFgauss.Click += new System.EventHandler(this.buttonPSFgauss_Click);
            // 
            // pictureBoxProfile
            // 
            this.pictureBoxProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxProfile.ContextMenuStrip = this.contextMenuStripProfile;
            this.pictureBoxProfile.Location = new System.Drawing.Point(10, 155);
            this.pictureBoxProfile.Name = "pictureBoxProfile";
            this.pictureBoxProfile.Size = new System.Drawing.Size(130, 52);
            this.pictureBoxProfile.TabIndex = 13;
            this.pictureBoxProfile.TabStop = false;
            // 
            // contextMenuStripProfile
            // 
            this.contextMenuStripProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripMenuItemPCopy});
            this.contextMenuStripProfile.Name = "contextMenuStripProfile";
            this.contextMenuStripProfile.Size = new System.Drawing.Size(115, 26);
            // 
            // stripMenuItemPCopy
            // 
            this.stripMenuItemPCopy.Enabled = false;
            this.stripMenuItemPCopy.Name = "stripMenuItemPCopy";
            this.stripMenuItemPCopy.Size = new System.Drawing.Size(114, 22);
            this.stripMenuItemPCopy.Text = "コピー(&C)";
            this.stripMenuItemPCopy.Click += new System.EventHandler(this.stripMenuItemPCopy_Click);
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.ContextMenuStrip = this.contextMenuStripImage;
            this.pictureBoxImage.Location = new System.Drawing.Point(10, 210);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(130, 130);
            this.pictureBoxImage.TabIndex = 14;
            this.pictureBoxImage.TabStop = false;
            this.pictureBoxImage.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // contextMenuStripImage
            // 
            this.contextMenuStripImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripMenuItemICopy});
            this.contextMenuStripImage.Name = "contextMenuStripImage";
            this.contextMenuStripImage.Size = new System.Drawing.Size(115, 26);
            // 
            // stripMenuItemICopy
            // 
            this.stripMenuItemICopy.Enabled = false;
            this.stripMenuItemICopy.Name = "stripMenuItemICopy";
            this.stripMenuItemICopy.Size = new System.Drawing.Size(114, 22);
            this.stripMenuItemICopy.Text = "コピー(&C)";
            this.stripMenuItemICopy.Click += new System.EventHandler(this.stripMenuItemICopy_Click);
            // 
            // buttonConvolution
            // 
            this.buttonConvolution.Location = new System.Drawing.Point(10, 345);
            this.buttonConvolution.Name = "buttonConvolution";
            this.buttonConvolution.Size = new System.Drawing.Size(130, 24);
            this.buttonConvolution.TabIndex = 15;
            this.buttonConvolution.Text = "畳み込み演算";
            this.buttonConvolution.UseVisualStyleBackColor = true;
            this.buttonConvolution.Click += new System.EventHandler(this.buttonConvolution_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "◆ 線広がり関数（LSF）";
            // 
            // progressBarConv
            // 
            this.progressBarConv.Location = new System.Drawing.Point(10, 370);
            this.progressBarConv.Name = "progressBarConv";
            this.progressBarConv.Size = new System.Drawing.Size(130, 14);
            this.progressBarConv.TabIndex = 18;
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.BackColor = System.Drawing.SystemColors.Window;
            this.labelMsg.Location = new System.Drawing.Point(13, 158);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(0, 12);
            this.labelMsg.TabIndex = 19;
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
            // Form303conv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.progressBarConv);
            this.Controls.Add(this.buttonConvolution);
            this.Controls.Add(this.buttonPSFgauss);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.pictureBoxProfile);
            this.Controls.Add(this.buttonPSFrect);
            this.Controls.Add(this.buttonLSFgauss);
            this.Controls.Add(this.buttonLSFrect);
            this.Controls.Add(this.numericUpDownLSF);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form303conv";
            this.Text = "畳み込み演算";
            this.Shown += new System.EventHandler(this.Form303conv_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLSF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfile)).EndInit();
            this.contextMenuStripProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.contextMenuStripImage.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownLSF;
        private System.Windows.Forms.Button buttonLSFrect;
        private System.Windows.Forms.Button buttonLSFgauss;
        private System.Windows.Forms.Button buttonPSFrect;
        private System.Windows.Forms.Button buttonPSFgauss;
        private System.Windows.Forms.PictureBox pictureBoxProfile;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Button buttonConvolution;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBarConv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProfile;
        private System.Windows.Forms.ToolStripMenuItem stripMenuItemPCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripImage;
        private System.Windows.Forms.ToolStripMenuItem stripMenuItemICopy;
        private System.Windows.Forms.Label labelMsg;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripGetImage;
        private System.Windows.Forms.ToolStripButton toolStripResetImage;
        private System.Windows.Forms.ToolStripButton toolStripSheppImage;
        private System.Windows.Forms.ToolStripButton toolStripLenaImage;
        private System.Windows.Forms.ToolStripButton toolStripAddNoise;
    }
}
