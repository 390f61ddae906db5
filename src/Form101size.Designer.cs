namespace _06image
{
    partial class Form101size
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxWidth = new System.Windows.Forms.CheckBox();
            this.checkBoxHeight = new System.Windows.Forms.CheckBox();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxImageType = new System.Windows.Forms.ComboBox();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxImageTyep = new System.Windows.Forms.CheckBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxWidth
            // 
            this.checkBoxWidth.AutoSize = true;
            this.checkBoxWidth.Location = new System.Drawing.Point(12, 46);
            this.checkBoxWidth.Name = "checkBoxWidth";
            this.checkBoxWidth.Size = new System.Drawing.Size(79, 16);
            this.checkBoxWidth.TabIndex = 3;
            this.checkBoxWidth.Text = "幅 （width）";
            this.checkBoxWidth.UseVisualStyleBackColor = true;
            this.checkBoxWidth.CheckedChanged += new System.EventHandler(this.checkBoxWidth_CheckedChanged);
            // 
            // checkBoxHeight
            // 
            this.checkBoxHeight.AutoSize = true;
            this.checkBoxHeight.Location = new System.Drawing.Point(12, 68);
            this.checkBoxHeight.Name = "checkBoxHeight";
            this.checkBoxHeight.Size = new System.Drawing.Size(91, 16);
            this.checkBoxHeight.TabIndex = 5;
            this.checkBoxHeight.Text = "高さ （height）";
            this.checkBoxHeight.UseVisualStyleBackColor = true;
            this.checkBoxHeight.CheckedChanged += new System.EventHandler(this.checkBoxHeight_CheckedChanged);
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Enabled = false;
            this.textBoxHeader.Location = new System.Drawing.Point(167, 22);
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.Size = new System.Drawing.Size(120, 19);
            this.textBoxHeader.TabIndex = 2;
            this.textBoxHeader.TextChanged += new System.EventHandler(this.textBoxHeader_TextChanged);
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Enabled = false;
            this.textBoxWidth.Location = new System.Drawing.Point(167, 44);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(120, 19);
            this.textBoxWidth.TabIndex = 4;
            this.textBoxWidth.TextChanged += new System.EventHandler(this.textBoxWidth_TextChanged);
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Enabled = false;
            this.textBoxHeight.Location = new System.Drawing.Point(167, 66);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(120, 19);
            this.textBoxHeight.TabIndex = 6;
            this.textBoxHeight.TextChanged += new System.EventHandler(this.textBoxHeight_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "自動";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(258, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "Byte";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(145, 190);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(231, 190);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // comboBoxImageType
            // 
            this.comboBoxImageType.Enabled = false;
            this.comboBoxImageType.FormattingEnabled = true;
            this.comboBoxImageType.Items.AddRange(new object[] {
            "char （1バイト整数型）",
            "uchar（1バイト符号なし整数型）",
            "short （2バイト整数型）",
            "ushort（2バイト符号なし整数型）",
            "float （単精度浮動小数点型）",
            "double （倍精度浮動小数点型）"});
            this.comboBoxImageType.Location = new System.Drawing.Point(89, 93);
            this.comboBoxImageType.Name = "comboBoxImageType";
            this.comboBoxImageType.Size = new System.Drawing.Size(199, 20);
            this.comboBoxImageType.TabIndex = 8;
            this.comboBoxImageType.Text = "float （単精度浮動小数点型）";
            this.comboBoxImageType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(12, 24);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(110, 16);
            this.checkBoxHeader.TabIndex = 1;
            this.checkBoxHeader.Text = "ヘッダー （header）";
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            this.checkBoxHeader.CheckedChanged += new System.EventHandler(this.checkBoxHeader_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBoxImageTyep);
            this.panel1.Controls.Add(this.labelFile);
            this.panel1.Controls.Add(this.labelTotal);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBoxHeader);
            this.panel1.Controls.Add(this.comboBoxImageType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBoxHeight);
            this.panel1.Controls.Add(this.textBoxWidth);
            this.panel1.Controls.Add(this.checkBoxHeight);
            this.panel1.Controls.Add(this.checkBoxWidth);
            this.panel1.Controls.Add(this.checkBoxHeader);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 176);
            this.panel1.TabIndex = 15;
            // 
            // checkBoxImageTyep
            // 
            this.checkBoxImageTyep.AutoSize = true;
            this.checkBoxImageTyep.Location = new System.Drawing.Point(12, 95);
            this.checkBoxImageTyep.Name = "checkBoxImageTyep";
            this.checkBoxImageTyep.Size = new System.Drawing.Size(74, 16);
            this.checkBoxImageTyep.TabIndex = 18;
            this.checkBoxImageTyep.Text = "画素タイプ";
            this.checkBoxImageTyep.UseVisualStyleBackColor = true;
            this.checkBoxImageTyep.CheckedChanged += new System.EventHandler(this.checkBoxImageTyep_CheckedChanged);
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(117, 150);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(120, 12);
            this.labelFile.TabIndex = 17;
            this.labelFile.Text = "0 Byte";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotal
            // 
            this.labelTotal.Location = new System.Drawing.Point(117, 125);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(120, 12);
            this.labelTotal.TabIndex = 16;
            this.labelTotal.Text = "0 Byte";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "ファイルサイズ ：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "合計サイズ ：";
            // 
            // Form101size
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 221);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "Form101size";
            this.Text = "画像サイズ";
            this.Shown += new System.EventHandler(this.Form101size_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxWidth;
        private System.Windows.Forms.CheckBox checkBoxHeight;
        private System.Windows.Forms.TextBox textBoxHeader;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxImageType;
        private System.Windows.Forms.CheckBox checkBoxHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxImageTyep;
    }
}
