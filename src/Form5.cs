/*
 * Shows image data as a bird's-eye (pseudo-3D) drawing in a fixed-size window. Bev renders a float
 * array of 256-wide rows into a new bitmap and assigns it to the picture box. The context menu
 * copies that bitmap to the clipboard. The form reads its title and caption from form1's file name
 * label and clears form1's bird's-eye check marks on disposal, so form1 must be set before Bev
 * runs or the form is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image {
	public class Form5 : System.Windows.Forms.Form {
		public Form1 form1;
		public System.Windows.Forms.PictureBox pictureBoxBev;	//鳥瞰図画像
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemCopy;		//コピー
		private System.ComponentModel.IContainer components;
		
		public Form5(){
			this.InitializeComponent();
		}
		//------------
		//	終了処理
		//------------
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Unchecks the owner's menu item and toolbar button to show this window is closed;
			// form1 must be non-null here.
			form1.menuItemVBev.Checked = false;
			form1.toolStripButtonBev.Checked = false;
		}

		//------------
		//	初期化処理
		//------------
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
			this.pictureBoxBev = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxBev
			// 
			this.pictureBoxBev.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxBev.ErrorImage = null;
			this.pictureBoxBev.InitialImage = null;
			this.pictureBoxBev.Location = new System.Drawing.Point(8, 8);
			this.pictureBoxBev.Name = "pictureBoxBev";
			this.pictureBoxBev.Size = new System.Drawing.Size(408, 280);
			this.pictureBoxBev.TabIndex = 0;
			this.pictureBoxBev.TabStop = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																								this.menuItemCopy});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(114, 26);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Image = ((System.Drawing.Image)(_06image.Properties.Resources.Icon3));
			this.menuItemCopy.Name = "menuItemCopy";
			this.menuItemCopy.Size = new System.Drawing.Size(113, 22);
			this.menuItemCopy.Text = "コピー(&C)";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// Form5
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(426, 296);
			this.Controls.Add(this.pictureBoxBev);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form5";
			this.Text = "画像 1 - 鳥瞰図";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//----------------
		//鳥瞰図表示初期化
		//----------------
		public void Bev(float[] img, float min, float max) {
			int x, y;
			int x1, y1;

			this.Text = form1.labelFname.Text + " - 鳥瞰図";
			float mid = (max + min)/2;
			string val1 = max.ToString();
			string val2 = min.ToString();
			string val3 = mid.ToString();

			Bitmap map = new Bitmap(pictureBoxBev.Width, pictureBoxBev.Height);
			pictureBoxBev.Image = map;
			//Graphicsの作成
			Graphics g = Graphics.FromImage(map);
			g.Clear(Color.White);
			
			Pen pen = new Pen(Color.Blue);
			int y0 = 240;
			//座標表示軸
			g.DrawLine(pen, 80, y0, 80, y0-100);
			g.DrawLine(pen, 78, y0, 80, y0);
			g.DrawLine(pen, 78 ,y0-50, 80, y0-50);
			g.DrawLine(pen, 78, y0-100, 80, y0-100);

			SolidBrush brush = new SolidBrush(Color.White);
			Font font = new Font("MS UI Gothic",9);

			pen.Color = Color.Black;
		
			// Holds 256 points for each of two rows, plus one closing point copied from the first.
			Point[] points = new Point[513];	//描画点用配列

			//鳥瞰画像データ作成
			for(x = 0; x < 252; x = x + 4){
				for(y = 0; y < 256; y++){
					// Shifts each row right by (256-x)/4 pixels, so later rows sit further left,
					// giving the oblique view.
					x1 = y + (256 - x) / 4;
					// Maps each value to 0..100 pixels above the row's baseline, which drops x/2
					// per row. With min 0 and max 10 at x 0, a value of 10 gives y 15, and 0 gives
					// (int)99.5 = 99, plus 15 = 114. If max equals min, it divides by 1 instead of
					// 0.
					y1 = (int)(100*(max - img[x*256 + y])/(max > min ? max-min : 1) + (x)/2 - 0.5) + y0-225;
					points[y] = new Point(x1 + 80, y1);
					}
				for(y = 0; y < 256; y++){
					x1 = (256 - y) - 1 + (256 - x - 4)/4;
					y1 = (int)(100*(max - img[(x + 4)*256 + (256 - y) - 1])/(max > min ? max-min : 1) + (x + 4)/2 - 0.5) + y0-225;
					points[y + 256] = new Point(x1 + 80, y1);
				}
				points[512] = points[0];
				g.FillPolygon(brush, points);
				g.DrawPolygon(pen, points);
			}
			//最後に不要な部分を塗りつぶしのする
			g.FillRectangle( brush, 0, y0+4, pictureBoxBev.Width, pictureBoxBev.Height-y0-4);

			//値を書く
			brush.Color = Color.Black;
			// Right-aligns each label to end at x 74, left of the axis, and raises it 6 pixels so
			// the text sits beside its tick.
			g.DrawString(val1, font, brush, 80-6 - g.MeasureString(val1, font, 80-6).Width, y0-106); //Max値
			g.DrawString(val3, font, brush, 80-6 - g.MeasureString(val3, font, 80-6).Width, y0-56);  //Mean値
			g.DrawString(val2, font, brush, 80-6 - g.MeasureString(val2, font, 80-6).Width, y0-6);//Min値
			// Centres the file name on x 210.
			g.DrawString(form1.labelFname.Text,font, brush, 210 - g.MeasureString(form1.labelFname.Text,font, 300).Width/2, 255);			//Filename

			pen.Dispose();
			brush.Dispose();
			font.Dispose();
			g.Dispose();
			pictureBoxBev.Invalidate();
		}
		//------------
		//	コピー
		//------------
		private void menuItemCopy_Click(object sender, System.EventArgs e) {
			Clipboard.SetDataObject(pictureBoxBev.Image);
		}
	}
}
