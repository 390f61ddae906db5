/*
 * Shows the image at original size, with a status bar giving the cursor position and the value at
 * that position in form1.imf, read as rows of form1.imgsize floats. Mouse moves store the last
 * in-image position in px and py. The profile menu items copy row py or column px to the clipboard
 * as newline-separated text, using row or column 0 before any move. Disposal clears form1's
 * original-size check marks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image {
	public class Form9 : System.Windows.Forms.Form	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.PictureBox pictureBoxOriginalSize;		//原寸大画像
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;	//contextMenuStrip1
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopy;	//コピー
		private System.Windows.Forms.StatusStrip statusStrip1;				//ステータスストリップ
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPoint; //ポイント
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValue;	//値
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuXPro;		//Xプロファイル出力
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuYPro;		//Yプロファイル出力
		public Form1 form1;
		/// <summary>
		/// Last in-image cursor position, shared with the profile handlers.
		/// </summary>
		private int px, py;
		
		//使用するリソースをすべてクリーンアップします。
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			form1.menuItemVOriginalSize.Checked = false;
			form1.toolStripButtonOriginalSize.Checked = false;
		}

		private void InitializeComponent(){ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
			this.pictureBoxOriginalSize = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusPoint = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripMenuXPro = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuYPro = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxOriginalSize
			// 
			this.pictureBoxOriginalSize.BackColor = System.Drawing.Color.LightGreen;
			this.pictureBoxOriginalSize.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxOriginalSize.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxOriginalSize.Location = new System.Drawing.Point(5, 5);
			this.pictureBoxOriginalSize.Name = "pictureBoxOriginalSize";
			this.pictureBoxOriginalSize.Size = new System.Drawing.Size(256, 256);
			this.pictureBoxOriginalSize.TabIndex = 0;
			this.pictureBoxOriginalSize.TabStop = false;
			this.pictureBoxOriginalSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxOriginalSize_MouseMove);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																								this.toolStripMenuCopy,
																								this.ToolStripMenuXPro,
																								this.ToolStripMenuYPro});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(229, 70);
			this.toolStripMenuCopy.Click += new System.EventHandler(this.toolStripMenuCopy_Click);
			// 
			// toolStripMenuCopy
			// 
			this.toolStripMenuCopy.Image = ((System.Drawing.Image)(_06image.Properties.Resources.Icon3));
			this.toolStripMenuCopy.Name = "toolStripMenuCopy";
			this.toolStripMenuCopy.Size = new System.Drawing.Size(228, 22);
			this.toolStripMenuCopy.Text = "画像のコピー";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						  this.toolStripStatusPoint,
																						  this.toolStripStatusValue});
			this.statusStrip1.Location = new System.Drawing.Point(0, 267);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(267, 23);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusPoint
			// 
			this.toolStripStatusPoint.Name = "toolStripStatusPoint";
			this.toolStripStatusPoint.Size = new System.Drawing.Size(40, 18);
			this.toolStripStatusPoint.Text = "(0, 0)";
			// 
			// toolStripStatusValue
			// 
			this.toolStripStatusValue.Name = "toolStripStatusValue";
			this.toolStripStatusValue.Size = new System.Drawing.Size(56, 18);
			this.toolStripStatusValue.Text = "Val : 0.0";
			// 
			// ToolStripMenuXPro
			// 
			this.ToolStripMenuXPro.Image = ((System.Drawing.Image)(_06image.Properties.Resources.Icon9));
			this.ToolStripMenuXPro.Name = "ToolStripMenuXPro";
			this.ToolStripMenuXPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuXPro.Text = "X方向プロファイルのコピー";
			this.ToolStripMenuXPro.Click += new System.EventHandler(this.ToolStripMenuXPro_Click);
			// 
			// ToolStripMenuYPro
			// 
			this.ToolStripMenuYPro.Image = ((System.Drawing.Image)(_06image.Properties.Resources.Icon10));
			this.ToolStripMenuYPro.Name = "ToolStripMenuYPro";
			this.ToolStripMenuYPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuYPro.Text = "Y方向プロファイルのコピー";
			this.ToolStripMenuYPro.Click += new System.EventHandler(this.ToolStripMenuYPro_Click);
			// 
			// Form9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.ClientSize = new System.Drawing.Size(267, 290);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBoxOriginalSize);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form9";
			this.Text = "原寸大表示";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		public Form9()
		{
			this.InitializeComponent();
		}

		//------------
		//画像コピー
		//------------
		private void toolStripMenuCopy_Click(object sender, System.EventArgs e) {
			Clipboard.SetDataObject(pictureBoxOriginalSize.Image);
		}
		//------------
		//マウス移動
		//------------
		private void pictureBoxOriginalSize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.X < 0 || e.Y < 0 || e.X >= form1.imgsize || e.Y >= form1.imgsize) return;	//画像の外（押したままのドラッグ）では読まない
			px = e.X; py = e.Y;
			toolStripStatusPoint.Text = "(" + px + "," + py + ")";
			// Uses row-major indexing; with imgsize 256, point (3,2) reads element 2*256+3 = 515.
			toolStripStatusValue.Text = "Val : " + form1.imf[py * form1.imgsize + px];
		}
		//-------------------
		//Xプロファイル
		//-------------------
		private void ToolStripMenuXPro_Click(object sender, System.EventArgs e) {
			string pro = "";
			for(int x = 0; x < form1.imgsize; x++){
				// Walks row py across every column, adding one value per line.
				pro = pro + form1.imf[py * form1.imgsize + x] + "\n";
			}
			Clipboard.SetDataObject(pro);
		}
		//-------------------
		//Yプロファイル
		//-------------------
		private void ToolStripMenuYPro_Click(object sender, System.EventArgs e) {
			string pro = "";
			for(int y = 0; y < form1.imgsize; y++){
				// Walks column px, stepping imgsize elements for each row.
				pro = pro + form1.imf[y * form1.imgsize + px] + "\n";
			}
			Clipboard.SetDataObject(pro);	
		}
	}
}
