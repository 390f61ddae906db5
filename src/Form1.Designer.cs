namespace _06image
{
    partial class Form1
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFUpdataAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFEndian = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEReset = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVOriginalSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVBev = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDBinarize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDSpatialfilter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDConvolution = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDFourier = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDButterworth = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDResampling = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDFourierMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDFBP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDMLEM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDFan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDAart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDMart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDMsirt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDOSEM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDGM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDSDM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDCGM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDMLEML12TV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOriginalSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBev = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelFname = new System.Windows.Forms.Label();
            this.labelSize = new System.Windows.Forms.Label();
            this.pictureBoxDsp = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDsp)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemView,
            this.menuItemDemo});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(340, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFOpen,
            this.menuItemFUpdate,
            this.menuItemFUpdataAll,
            this.toolStripSeparator1,
            this.menuItemFSize,
            this.menuItemFEndian});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(60, 20);
            this.menuItemFile.Text = "ファイル(&F)";
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEReset});
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(60, 20);
            this.menuItemEdit.Text = "編集(&E)";
            // 
            // menuItemView
            // 
            this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemVOriginalSize,
            this.menuItemVBev});
            this.menuItemView.Name = "menuItemView";
            this.menuItemView.Size = new System.Drawing.Size(60, 20);
            this.menuItemView.Text = "表示(&V)";
            // 
            // menuItemDemo
            // 
            this.menuItemDemo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDCalc,
            this.menuItemDBinarize,
            this.menuItemDSpatialfilter,
            this.menuItemDConvolution,
            this.menuItemDFourier,
            this.menuItemDButterworth,
            this.menuItemDResampling,
            this.menuItemDFourierMethod,
            this.menuItemDFBP,
            this.menuItemDMLEM,
            this.menuItemDFan,
            this.menuItemDAart,
            this.menuItemDMart,
            this.menuItemDMsirt,
            this.menuItemDOSEM,
            this.menuItemDGM,
            this.menuItemDSDM,
            this.menuItemDCGM,
            this.menuItemDMLEML12TV});
            this.menuItemDemo.Name = "menuItemDemo";
            this.menuItemDemo.Size = new System.Drawing.Size(60, 20);
            this.menuItemDemo.Text = "デモ(&D)";
            // 
            // menuItemFOpen
            // 
            this.menuItemFOpen.Name = "menuItemFOpen";
            this.menuItemFOpen.Size = new System.Drawing.Size(200, 22);
            this.menuItemFOpen.Text = "開く(&O)...";
            this.menuItemFOpen.Click += new System.EventHandler(this.menuItemFOpen_Click);
            // 
            // menuItemFUpdate
            // 
            this.menuItemFUpdate.Enabled = false;
            this.menuItemFUpdate.Name = "menuItemFUpdate";
            this.menuItemFUpdate.Size = new System.Drawing.Size(200, 22);
            this.menuItemFUpdate.Text = "更新(&U)";
            this.menuItemFUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
            // 
            // menuItemFUpdataAll
            // 
            this.menuItemFUpdataAll.Enabled = false;
            this.menuItemFUpdataAll.Name = "menuItemFUpdataAll";
            this.menuItemFUpdataAll.Size = new System.Drawing.Size(200, 22);
            this.menuItemFUpdataAll.Text = "全更新(&A)";
            this.menuItemFUpdataAll.Click += new System.EventHandler(this.menuItemFUpdataAll_Click);
            // 
            // menuItemFSize
            // 
            this.menuItemFSize.Name = "menuItemFSize";
            this.menuItemFSize.Size = new System.Drawing.Size(200, 22);
            this.menuItemFSize.Text = "画像サイズ(&S)...";
            this.menuItemFSize.Click += new System.EventHandler(this.menuItemFSize_Click);
            // 
            // menuItemFEndian
            // 
            this.menuItemFEndian.CheckOnClick = true;
            this.menuItemFEndian.Enabled = false;
            this.menuItemFEndian.Name = "menuItemFEndian";
            this.menuItemFEndian.Size = new System.Drawing.Size(200, 22);
            this.menuItemFEndian.Text = "バイトオーダー反転(&E)";
            this.menuItemFEndian.Click += new System.EventHandler(this.menuItemFEndian_Click);
            // 
            // menuItemEReset
            // 
            this.menuItemEReset.Name = "menuItemEReset";
            this.menuItemEReset.Size = new System.Drawing.Size(200, 22);
            this.menuItemEReset.Text = "リセット(&R)";
            this.menuItemEReset.Click += new System.EventHandler(this.menuItemEReset_Click);
            // 
            // menuItemVOriginalSize
            // 
            this.menuItemVOriginalSize.Name = "menuItemVOriginalSize";
            this.menuItemVOriginalSize.Size = new System.Drawing.Size(200, 22);
            this.menuItemVOriginalSize.Text = "原寸大表示(&O)";
            this.menuItemVOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
            // 
            // menuItemVBev
            // 
            this.menuItemVBev.Name = "menuItemVBev";
            this.menuItemVBev.Size = new System.Drawing.Size(200, 22);
            this.menuItemVBev.Text = "鳥瞰図(&B)";
            this.menuItemVBev.Click += new System.EventHandler(this.menuItemVBev_Click);
            // 
            // menuItemDCalc
            // 
            this.menuItemDCalc.Name = "menuItemDCalc";
            this.menuItemDCalc.Size = new System.Drawing.Size(200, 22);
            this.menuItemDCalc.Text = "画像演算";
            this.menuItemDCalc.Click += new System.EventHandler(this.menuItemDCalc_Click);
            // 
            // menuItemDBinarize
            // 
            this.menuItemDBinarize.Name = "menuItemDBinarize";
            this.menuItemDBinarize.Size = new System.Drawing.Size(200, 22);
            this.menuItemDBinarize.Text = "二値化処理";
            this.menuItemDBinarize.Click += new System.EventHandler(this.menuItemDBinarize_Click);
            // 
            // menuItemDSpatialfilter
            // 
            this.menuItemDSpatialfilter.Name = "menuItemDSpatialfilter";
            this.menuItemDSpatialfilter.Size = new System.Drawing.Size(200, 22);
            this.menuItemDSpatialfilter.Text = "空間フィルタ";
            this.menuItemDSpatialfilter.Click += new System.EventHandler(this.menuItemDSpatialfilter_Click);
            // 
            // menuItemDConvolution
            // 
            this.menuItemDConvolution.Name = "menuItemDConvolution";
            this.menuItemDConvolution.Size = new System.Drawing.Size(200, 22);
            this.menuItemDConvolution.Text = "畳み込み演算";
            this.menuItemDConvolution.Click += new System.EventHandler(this.menuItemDConvolution_Click);
            // 
            // menuItemDFourier
            // 
            this.menuItemDFourier.Name = "menuItemDFourier";
            this.menuItemDFourier.Size = new System.Drawing.Size(200, 22);
            this.menuItemDFourier.Text = "フーリエ変換";
            this.menuItemDFourier.Click += new System.EventHandler(this.menuItemDFourier_Click);
            // 
            // menuItemDButterworth
            // 
            this.menuItemDButterworth.Name = "menuItemDButterworth";
            this.menuItemDButterworth.Size = new System.Drawing.Size(200, 22);
            this.menuItemDButterworth.Text = "バタワースフィルタ";
            this.menuItemDButterworth.Click += new System.EventHandler(this.menuItemDButterworth_Click);
            // 
            // menuItemDResampling
            // 
            this.menuItemDResampling.Name = "menuItemDResampling";
            this.menuItemDResampling.Size = new System.Drawing.Size(200, 22);
            this.menuItemDResampling.Text = "リサンプリング";
            this.menuItemDResampling.Click += new System.EventHandler(this.menuItemDResampling_Click);
            // 
            // menuItemDFourierMethod
            // 
            this.menuItemDFourierMethod.Name = "menuItemDFourierMethod";
            this.menuItemDFourierMethod.Size = new System.Drawing.Size(200, 22);
            this.menuItemDFourierMethod.Text = "フーリエ変換法";
            this.menuItemDFourierMethod.Click += new System.EventHandler(this.menuItemDFourierMethod_Click);
            // 
            // menuItemDFBP
            // 
            this.menuItemDFBP.Name = "menuItemDFBP";
            this.menuItemDFBP.Size = new System.Drawing.Size(200, 22);
            this.menuItemDFBP.Text = "FBP法";
            this.menuItemDFBP.Click += new System.EventHandler(this.menuItemDFBP_Click);
            // 
            // menuItemDMLEM
            // 
            this.menuItemDMLEM.Name = "menuItemDMLEM";
            this.menuItemDMLEM.Size = new System.Drawing.Size(200, 22);
            this.menuItemDMLEM.Text = "ML-EM法";
            this.menuItemDMLEM.Click += new System.EventHandler(this.menuItemDMLEM_Click);
            // 
            // menuItemDFan
            // 
            this.menuItemDFan.Name = "menuItemDFan";
            this.menuItemDFan.Size = new System.Drawing.Size(200, 22);
            this.menuItemDFan.Text = "ファンビーム";
            this.menuItemDFan.Click += new System.EventHandler(this.menuItemDFan_Click);
            // 
            // menuItemDAart
            // 
            this.menuItemDAart.Name = "menuItemDAart";
            this.menuItemDAart.Size = new System.Drawing.Size(200, 22);
            this.menuItemDAart.Text = "ART法（加算型）";
            this.menuItemDAart.Click += new System.EventHandler(this.menuItemDAart_Click);
            // 
            // menuItemDMart
            // 
            this.menuItemDMart.Name = "menuItemDMart";
            this.menuItemDMart.Size = new System.Drawing.Size(200, 22);
            this.menuItemDMart.Text = "ART法（乗算型）";
            this.menuItemDMart.Click += new System.EventHandler(this.menuItemDMart_Click);
            // 
            // menuItemDMsirt
            // 
            this.menuItemDMsirt.Name = "menuItemDMsirt";
            this.menuItemDMsirt.Size = new System.Drawing.Size(200, 22);
            this.menuItemDMsirt.Text = "SIRT法（乗算型）";
            this.menuItemDMsirt.Click += new System.EventHandler(this.menuItemDMsirt_Click);
            // 
            // menuItemDOSEM
            // 
            this.menuItemDOSEM.Name = "menuItemDOSEM";
            this.menuItemDOSEM.Size = new System.Drawing.Size(200, 22);
            this.menuItemDOSEM.Text = "OS-EM法";
            this.menuItemDOSEM.Click += new System.EventHandler(this.menuItemDOSEM_Click);
            // 
            // menuItemDGM
            // 
            this.menuItemDGM.Name = "menuItemDGM";
            this.menuItemDGM.Size = new System.Drawing.Size(200, 22);
            this.menuItemDGM.Text = "勾配法";
            this.menuItemDGM.Click += new System.EventHandler(this.menuItemDGM_Click);
            // 
            // menuItemDSDM
            // 
            this.menuItemDSDM.Name = "menuItemDSDM";
            this.menuItemDSDM.Size = new System.Drawing.Size(200, 22);
            this.menuItemDSDM.Text = "最急降下法";
            this.menuItemDSDM.Click += new System.EventHandler(this.menuItemDSDM_Click);
            // 
            // menuItemDCGM
            // 
            this.menuItemDCGM.Name = "menuItemDCGM";
            this.menuItemDCGM.Size = new System.Drawing.Size(200, 22);
            this.menuItemDCGM.Text = "共役勾配法";
            this.menuItemDCGM.Click += new System.EventHandler(this.menuItemDCGM_Click);
            // 
            // menuItemDMLEML12TV
            // 
            this.menuItemDMLEML12TV.Name = "menuItemDMLEML12TV";
            this.menuItemDMLEML12TV.Size = new System.Drawing.Size(200, 22);
            this.menuItemDMLEML12TV.Text = "ML-EM法（L1/L2/TV）";
            this.menuItemDMLEML12TV.Click += new System.EventHandler(this.menuItemDMLEML12TV_Click);
            // 
            // toolStripButtonUpdate
            // 
            this.toolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpdate.Enabled = false;
            this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            this.toolStripButtonUpdate.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonUpdate.Text = "更新";
            this.toolStripButtonUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
            // 
            // toolStripButtonUpdateAll
            // 
            this.toolStripButtonUpdateAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpdateAll.Enabled = false;
            this.toolStripButtonUpdateAll.Name = "toolStripButtonUpdateAll";
            this.toolStripButtonUpdateAll.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonUpdateAll.Text = "全更新";
            this.toolStripButtonUpdateAll.Click += new System.EventHandler(this.menuItemFUpdataAll_Click);
            // 
            // toolStripButtonOriginalSize
            // 
            this.toolStripButtonOriginalSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonOriginalSize.Name = "toolStripButtonOriginalSize";
            this.toolStripButtonOriginalSize.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonOriginalSize.Text = "原寸大";
            this.toolStripButtonOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
            // 
            // toolStripButtonBev
            // 
            this.toolStripButtonBev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBev.Name = "toolStripButtonBev";
            this.toolStripButtonBev.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonBev.Text = "鳥瞰図";
            this.toolStripButtonBev.Click += new System.EventHandler(this.menuItemVBev_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUpdate,
            this.toolStripButtonUpdateAll,
            this.toolStripButtonOriginalSize,
            this.toolStripButtonBev});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(340, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(340, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // labelFname
            // 
            this.labelFname.AutoSize = true;
            this.labelFname.Location = new System.Drawing.Point(8, 55);
            this.labelFname.Name = "labelFname";
            this.labelFname.Size = new System.Drawing.Size(0, 12);
            this.labelFname.TabIndex = 3;
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(8, 70);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(0, 12);
            this.labelSize.TabIndex = 4;
            // 
            // pictureBoxDsp
            // 
            this.pictureBoxDsp.BackColor = System.Drawing.Color.Black;
            this.pictureBoxDsp.Location = new System.Drawing.Point(8, 85);
            this.pictureBoxDsp.Name = "pictureBoxDsp";
            this.pictureBoxDsp.Size = new System.Drawing.Size(256, 256);
            this.pictureBoxDsp.TabIndex = 5;
            this.pictureBoxDsp.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 371);
            this.Controls.Add(this.pictureBoxDsp);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.labelFname);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "06image";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDsp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemView;
        private System.Windows.Forms.ToolStripMenuItem menuItemDemo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem menuItemFOpen;
        public System.Windows.Forms.ToolStripMenuItem menuItemFUpdate;
        public System.Windows.Forms.ToolStripMenuItem menuItemFUpdataAll;
        public System.Windows.Forms.ToolStripMenuItem menuItemFSize;
        public System.Windows.Forms.ToolStripMenuItem menuItemFEndian;
        public System.Windows.Forms.ToolStripMenuItem menuItemEReset;
        public System.Windows.Forms.ToolStripMenuItem menuItemVOriginalSize;
        public System.Windows.Forms.ToolStripMenuItem menuItemVBev;
        public System.Windows.Forms.ToolStripMenuItem menuItemDCalc;
        public System.Windows.Forms.ToolStripMenuItem menuItemDBinarize;
        public System.Windows.Forms.ToolStripMenuItem menuItemDSpatialfilter;
        public System.Windows.Forms.ToolStripMenuItem menuItemDConvolution;
        public System.Windows.Forms.ToolStripMenuItem menuItemDFourier;
        public System.Windows.Forms.ToolStripMenuItem menuItemDButterworth;
        public System.Windows.Forms.ToolStripMenuItem menuItemDResampling;
        public System.Windows.Forms.ToolStripMenuItem menuItemDFourierMethod;
        public System.Windows.Forms.ToolStripMenuItem menuItemDFBP;
        public System.Windows.Forms.ToolStripMenuItem menuItemDMLEM;
        public System.Windows.Forms.ToolStripMenuItem menuItemDFan;
        public System.Windows.Forms.ToolStripMenuItem menuItemDAart;
        public System.Windows.Forms.ToolStripMenuItem menuItemDMart;
        public System.Windows.Forms.ToolStripMenuItem menuItemDMsirt;
        public System.Windows.Forms.ToolStripMenuItem menuItemDOSEM;
        public System.Windows.Forms.ToolStripMenuItem menuItemDGM;
        public System.Windows.Forms.ToolStripMenuItem menuItemDSDM;
        public System.Windows.Forms.ToolStripMenuItem menuItemDCGM;
        public System.Windows.Forms.ToolStripMenuItem menuItemDMLEML12TV;
        public System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        public System.Windows.Forms.ToolStripButton toolStripButtonUpdateAll;
        public System.Windows.Forms.ToolStripButton toolStripButtonOriginalSize;
        public System.Windows.Forms.ToolStripButton toolStripButtonBev;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.Label labelFname;
        public System.Windows.Forms.Label labelSize;
        public System.Windows.Forms.PictureBox pictureBoxDsp;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
