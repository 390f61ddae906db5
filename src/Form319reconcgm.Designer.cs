namespace _06image
{
    partial class Form319reconcgm : System.Windows.Forms.Form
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
            this.form1.menuItemDCGM.Checked = false;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInitialImage = new System.Windows.Forms.GroupBox();
            this.buttonUniform = new System.Windows.Forms.Button();
            this.groupBoxIteration = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonAlphaBeta = new System.Windows.Forms.Button();
            this.labelIteration = new System.Windows.Forms.Label();
            this.buttonCorrect = new System.Windows.Forms.Button();
            this.buttonGradient = new System.Windows.Forms.Button();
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
            this.groupBoxIteration.Controls.Add(this.label3);
            this.groupBoxIteration.Controls.Add(this.buttonAdd);
            this.groupBoxIteration.Controls.Add(this.buttonAlphaBeta);
            this.groupBoxIteration.Controls.Add(this.labelIteration);
            this.groupBoxIteration.Controls.Add(this.buttonCorrect);
            this.groupBoxIteration.Controls.Add(this.buttonGradient);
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
            this.label3.Location = new System.Drawing.Point(5, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "α：　　　　，β：";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(5, 135);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(126, 24);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = "仮定画像との和";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonAlphaBeta
            // 
            this.buttonAlphaBeta.Location = new System.Drawing.Point(5, 110);
            this.buttonAlphaBeta.Name = "buttonAlphaBeta";
            this.buttonAlphaBeta.Size = new System.Drawing.Size(126, 24);
            this.buttonAlphaBeta.TabIndex = 4;
            this.buttonAlphaBeta.Text = "係数αの計算";
            this.buttonAlphaBeta.UseVisualStyleBackColor = true;
            this.buttonAlphaBeta.Click += new System.EventHandler(this.buttonAlphaBeta_Click);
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
            // buttonCorrect
            // 
            this.buttonCorrect.Location = new System.Drawing.Point(5, 85);
            this.buttonCorrect.Name = "buttonCorrect";
            this.buttonCorrect.Size = new System.Drawing.Size(126, 24);
            this.buttonCorrect.TabIndex = 2;
            this.buttonCorrect.Text = "修正ベクトル，β";
            this.buttonCorrect.UseVisualStyleBackColor = true;
            this.buttonCorrect.Click += new System.EventHandler(this.buttonCorrect_Click);
            // 
            // buttonGradient
            // 
            this.buttonGradient.Location = new System.Drawing.Point(5, 60);
            this.buttonGradient.Name = "buttonGradient";
            this.buttonGradient.Size = new System.Drawing.Size(126, 24);
            this.buttonGradient.TabIndex = 1;
            this.buttonGradient.Text = "勾配ベクトル";
            this.buttonGradient.UseVisualStyleBackColor = true;
            this.buttonGradient.Click += new System.EventHandler(this.buttonGradient_Click);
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
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "◆ 共役勾配法";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form319reconcgm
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
            this.Name = "Form319reconcgm";
            this.Text = "SIRTデモ（加算型）";
            this.Shown += new System.EventHandler(this.Form319reconcgm_Shown);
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

        private System.Windows.Forms.GroupBox groupBoxInitialImage;
        private System.Windows.Forms.Button buttonUniform;
        private System.Windows.Forms.GroupBox groupBoxIteration;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonAlphaBeta;
        private System.Windows.Forms.Label labelIteration;
        private System.Windows.Forms.Button buttonCorrect;
        private System.Windows.Forms.Button buttonGradient;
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
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
