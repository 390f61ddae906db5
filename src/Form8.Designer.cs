namespace _06image
{
    public partial class Form8 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonShepp256;

        private System.Windows.Forms.Button buttonReal;

        public System.Windows.Forms.Button buttonIFT;

        public System.Windows.Forms.Button buttonButterworth;

        public System.Windows.Forms.Button buttonFFT;

        private System.Windows.Forms.Label labelRotate;

        private System.Windows.Forms.Button buttonRotateRight;

        private System.Windows.Forms.Button buttonRotateLeft;

        private System.Windows.Forms.Label labelDy;

        private System.Windows.Forms.Label labelDx;

        private System.Windows.Forms.Label labelProgress;

        private System.Windows.Forms.ProgressBar progressBar1;

        private System.Windows.Forms.Button buttonDown;

        private System.Windows.Forms.Button buttonRight;

        private System.Windows.Forms.Button buttonCenter;

        private System.Windows.Forms.Button buttonLeft;

        private System.Windows.Forms.Button buttonUp;

        private System.Windows.Forms.Button buttonImaginary;

        private System.Windows.Forms.ComboBox comboBoxCutoff;

        private System.Windows.Forms.ComboBox comboBoxOrder;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label2;

        public Form1 form1;

        private int dx = 0;

        private int dy = 0;

        private int th = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            form1.menuItemDFourier.Checked = false;
        }

        private void InitializeComponent()
        {
            this.buttonShepp256 = new System.Windows.Forms.Button();
            this.buttonReal = new System.Windows.Forms.Button();
            this.buttonIFT = new System.Windows.Forms.Button();
            this.buttonButterworth = new System.Windows.Forms.Button();
            this.buttonFFT = new System.Windows.Forms.Button();
            this.labelRotate = new System.Windows.Forms.Label();
            this.buttonRotateRight = new System.Windows.Forms.Button();
            this.buttonRotateLeft = new System.Windows.Forms.Button();
            this.labelDy = new System.Windows.Forms.Label();
            this.labelDx = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonCenter = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonImaginary = new System.Windows.Forms.Button();
            this.comboBoxCutoff = new System.Windows.Forms.ComboBox();
            this.comboBoxOrder = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonShepp256
            // 
            this.buttonShepp256.Location = new System.Drawing.Point(10, 45);
            this.buttonShepp256.Name = "buttonShepp256";
            this.buttonShepp256.Size = new System.Drawing.Size(130, 30);
            this.buttonShepp256.TabIndex = 1;
            this.buttonShepp256.Text = "Shepp画像［256x256］";
            this.buttonShepp256.UseVisualStyleBackColor = true;
            this.buttonShepp256.Click += new System.EventHandler(this.buttonShepp256_Click);
            // 
            // buttonReal
            // 
            this.buttonReal.Location = new System.Drawing.Point(10, 10);
            this.buttonReal.Name = "buttonReal";
            this.buttonReal.Size = new System.Drawing.Size(60, 30);
            this.buttonReal.TabIndex = 13;
            this.buttonReal.Text = "実部";
            this.buttonReal.UseVisualStyleBackColor = true;
            this.buttonReal.Click += new System.EventHandler(this.buttonReal_Click);
            // 
            // buttonIFT
            // 
            this.buttonIFT.Location = new System.Drawing.Point(10, 195);
            this.buttonIFT.Name = "buttonIFT";
            this.buttonIFT.Size = new System.Drawing.Size(130, 30);
            this.buttonIFT.TabIndex = 16;
            this.buttonIFT.Text = "2次元フーリエ逆変換";
            this.buttonIFT.UseVisualStyleBackColor = true;
            this.buttonIFT.Click += new System.EventHandler(this.buttonIFT_Click);
            // 
            // buttonButterworth
            // 
            this.buttonButterworth.Location = new System.Drawing.Point(10, 160);
            this.buttonButterworth.Name = "buttonButterworth";
            this.buttonButterworth.Size = new System.Drawing.Size(130, 30);
            this.buttonButterworth.TabIndex = 15;
            this.buttonButterworth.Text = "Butterworth フィルタ";
            this.buttonButterworth.UseVisualStyleBackColor = true;
            this.buttonButterworth.Click += new System.EventHandler(this.buttonButterworth_Click);
            // 
            // buttonFFT
            // 
            this.buttonFFT.Location = new System.Drawing.Point(10, 80);
            this.buttonFFT.Name = "buttonFFT";
            this.buttonFFT.Size = new System.Drawing.Size(130, 30);
            this.buttonFFT.TabIndex = 14;
            this.buttonFFT.Text = "2次元フーリエ変換";
            this.buttonFFT.UseVisualStyleBackColor = true;
            this.buttonFFT.Click += new System.EventHandler(this.buttonFFT_Click);
            // 
            // labelRotate
            // 
            this.labelRotate.Location = new System.Drawing.Point(5, 317);
            this.labelRotate.Name = "labelRotate";
            this.labelRotate.Size = new System.Drawing.Size(50, 12);
            this.labelRotate.TabIndex = 29;
            this.labelRotate.Text = "θ= 0";
            // 
            // buttonRotateRight
            // 
            this.buttonRotateRight.Location = new System.Drawing.Point(90, 240);
            this.buttonRotateRight.Name = "buttonRotateRight";
            this.buttonRotateRight.Size = new System.Drawing.Size(30, 30);
            this.buttonRotateRight.TabIndex = 28;
            this.buttonRotateRight.Text = "↻";
            this.buttonRotateRight.UseVisualStyleBackColor = true;
            this.buttonRotateRight.Click += new System.EventHandler(this.buttonRotateRight_Click);
            // 
            // buttonRotateLeft
            // 
            this.buttonRotateLeft.Location = new System.Drawing.Point(20, 240);
            this.buttonRotateLeft.Name = "buttonRotateLeft";
            this.buttonRotateLeft.Size = new System.Drawing.Size(30, 30);
            this.buttonRotateLeft.TabIndex = 27;
            this.buttonRotateLeft.Text = "↺";
            this.buttonRotateLeft.UseVisualStyleBackColor = true;
            this.buttonRotateLeft.Click += new System.EventHandler(this.buttonRotateLeft_Click);
            // 
            // labelDy
            // 
            this.labelDy.Location = new System.Drawing.Point(94, 325);
            this.labelDy.Name = "labelDy";
            this.labelDy.Size = new System.Drawing.Size(50, 12);
            this.labelDy.TabIndex = 26;
            this.labelDy.Text = "dy = 0";
            // 
            // labelDx
            // 
            this.labelDx.Location = new System.Drawing.Point(94, 310);
            this.labelDx.Name = "labelDx";
            this.labelDx.Size = new System.Drawing.Size(50, 12);
            this.labelDx.TabIndex = 25;
            this.labelDx.Text = "dx = 0";
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(7, 349);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(130, 12);
            this.labelProgress.TabIndex = 24;
            this.labelProgress.Text = "BWFデモ";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 366);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 15);
            this.progressBar1.TabIndex = 23;
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(55, 310);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(30, 30);
            this.buttonDown.TabIndex = 22;
            this.buttonDown.Text = "↓";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.Location = new System.Drawing.Point(90, 274);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(30, 30);
            this.buttonRight.TabIndex = 21;
            this.buttonRight.Text = "→";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // buttonCenter
            // 
            this.buttonCenter.Location = new System.Drawing.Point(55, 274);
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Size = new System.Drawing.Size(30, 30);
            this.buttonCenter.TabIndex = 20;
            this.buttonCenter.Text = "戻";
            this.buttonCenter.UseVisualStyleBackColor = true;
            this.buttonCenter.Click += new System.EventHandler(this.buttonCenter_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.Location = new System.Drawing.Point(20, 274);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(30, 30);
            this.buttonLeft.TabIndex = 19;
            this.buttonLeft.Text = "←";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(55, 240);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(30, 30);
            this.buttonUp.TabIndex = 18;
            this.buttonUp.Text = "↑";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonImaginary
            // 
            this.buttonImaginary.Location = new System.Drawing.Point(80, 10);
            this.buttonImaginary.Name = "buttonImaginary";
            this.buttonImaginary.Size = new System.Drawing.Size(60, 30);
            this.buttonImaginary.TabIndex = 30;
            this.buttonImaginary.Text = "虚部";
            this.buttonImaginary.UseVisualStyleBackColor = true;
            this.buttonImaginary.Click += new System.EventHandler(this.buttonImaginary_Click);
            // 
            // comboBoxCutoff
            // 
            this.comboBoxCutoff.FormattingEnabled = true;
            this.comboBoxCutoff.Items.AddRange(new object[] {
            "0.05",
            "0.10",
            "0.15",
            "0.20",
            "0.25",
            "0.30",
            "0.35",
            "0.40",
            "0.45"});
            this.comboBoxCutoff.Location = new System.Drawing.Point(10, 135);
            this.comboBoxCutoff.Name = "comboBoxCutoff";
            this.comboBoxCutoff.Size = new System.Drawing.Size(60, 20);
            this.comboBoxCutoff.TabIndex = 31;
            this.comboBoxCutoff.Text = "0.25";
            // 
            // comboBoxOrder
            // 
            this.comboBoxOrder.FormattingEnabled = true;
            this.comboBoxOrder.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.comboBoxOrder.Location = new System.Drawing.Point(80, 135);
            this.comboBoxOrder.Name = "comboBoxOrder";
            this.comboBoxOrder.Size = new System.Drawing.Size(60, 20);
            this.comboBoxOrder.TabIndex = 32;
            this.comboBoxOrder.Text = "8";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(10, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "cut off";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(80, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "order";
            // 
            // Form8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 388);
            this.Controls.Add(this.comboBoxOrder);
            this.Controls.Add(this.comboBoxCutoff);
            this.Controls.Add(this.buttonImaginary);
            this.Controls.Add(this.labelRotate);
            this.Controls.Add(this.buttonRotateRight);
            this.Controls.Add(this.buttonRotateLeft);
            this.Controls.Add(this.labelDy);
            this.Controls.Add(this.labelDx);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonCenter);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonIFT);
            this.Controls.Add(this.buttonButterworth);
            this.Controls.Add(this.buttonFFT);
            this.Controls.Add(this.buttonReal);
            this.Controls.Add(this.buttonShepp256);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form8";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "BWFデモ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
