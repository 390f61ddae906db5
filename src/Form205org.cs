/*
 * Shows an image at original size in a scrolling panel, with a status bar giving the pixel
 * coordinate under the cursor and its value read from form1.imf, a row-major array whose width is
 * form1.nx. A context menu copies the image, or the row or column through the last in-range cursor
 * position, to the clipboard as newline-separated values. Dispose clears form1's original-size
 * check marks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _06image
{
	public class Form205org : System.Windows.Forms.Form
	{
		//インスタンス
		public Form1 form1;
		/// <summary>
		/// Last in-range cursor position; both start at 0, so profiles copied before any mouse move
		/// use row 0 and column 0.
		/// </summary>
		private int px,py;//カーソル位置
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.PictureBox pictureBoxOriginalSize;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopy;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPoint;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValue;
		private ToolStripMenuItem ToolStripMenuXPro;
		private ToolStripMenuItem ToolStripMenuYPro;
		private Panel panel1;

		public Form205org()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		//-------------------------------
		//クリップボードに貼り付け
		//Copy to clipboard
		//-------------------------------
		private void toolStripMenuCopy_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(pictureBoxOriginalSize.Image);
		}//copyClipboardPicture


		//-------------------------------
		//座標と値の表示
		//-------------------------------
		private void pictureBoxOriginalSize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Keeps px, py inside the image, e.g. with nx = 256 only X from 0 to 255 passes.
			if (e.X < 0 || e.Y < 0 || e.X >= form1.nx || e.Y >= form1.ny) return;	//画像の外（押したままのドラッグ）では読まない
			px = e.X; py = e.Y;
			//座標
			toolStripStatusPoint.Text = "(" + px.ToString() + "," + py.ToString() + ")";
			//値
			toolStripStatusValue.Text = "Val : " + (form1.imf[py * form1.nx + px]).ToString();

		}//mouse

		//-------------------------------
		//X方向プロファイルのコピー
		//-------------------------------
		private void ToolStripMenuXPro_Click(object sender, EventArgs e)
		{
			//X軸プロファイルのコピー
			string sWk = "";
			for (int i = 0; i < form1.nx; i++)
			{
				// Walks row py of the row-major array: with nx = 256 and py = 10, i = 3 reads
				// index 2563.
				sWk = sWk + (form1.imf[py * form1.nx + i]).ToString() + "\n";
			}
			Clipboard.SetDataObject(sWk);
		}//ToolStripMenuXPro_Click

		//------------------------------
		//Y方向プロファイルのコピー
		//------------------------------
		private void ToolStripMenuYPro_Click(object sender, EventArgs e)
		{
			string sWk = "";
			for (int i = 0; i < form1.ny; i++)
			{
				// Walks column px, stepping nx elements per row.
				sWk = sWk + (form1.imf[i * form1.nx + px]).ToString() + "\n";
			}
			Clipboard.SetDataObject(sWk);
		}//ToolStripMenuYPro_Click

		//------------------
		//サイズ変更 
		//SizeChanged
		//------------------
		private void Form205org_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the panel a fixed margin smaller than the form, so it follows resizing and its
			// scrollbars stay reachable.
			panel1.Width = this.Width - 18;
			panel1.Height = this.Height - 60;
		}

		//-------------------------------
		//フォームが閉じられたら
		//情報を更新
		//-------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			// Runs after base.Dispose and needs form1 set; it unchecks the menu item and toolbar
			// button that track this window.
			form1.menuItemVOriginalSize.Checked = false;
			form1.toolStripButtonOriginalSize.Checked = false;
		}//Dispose

		#region コンポーネント デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form205org));
			this.pictureBoxOriginalSize = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuXPro = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuYPro = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusPoint = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxOriginalSize
			// 
			this.pictureBoxOriginalSize.BackColor = System.Drawing.Color.LightGreen;
			this.pictureBoxOriginalSize.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxOriginalSize.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxOriginalSize.Location = new System.Drawing.Point(0, 0);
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
			this.toolStripMenuCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.toolStripMenuCopy.Name = "toolStripMenuCopy";
			this.toolStripMenuCopy.Size = new System.Drawing.Size(228, 22);
			this.toolStripMenuCopy.Text = "画像のコピー";
			// 
			// ToolStripMenuXPro
			// 
			this.ToolStripMenuXPro.Image = global::_06image.Properties.Resources.Icon9;
			this.ToolStripMenuXPro.Name = "ToolStripMenuXPro";
			this.ToolStripMenuXPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuXPro.Text = "X方向プロファイルのコピー";
			this.ToolStripMenuXPro.Click += new System.EventHandler(this.ToolStripMenuXPro_Click);
			// 
			// ToolStripMenuYPro
			// 
			this.ToolStripMenuYPro.Image = global::_06image.Properties.Resources.Icon10;
			this.ToolStripMenuYPro.Name = "ToolStripMenuYPro";
			this.ToolStripMenuYPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuYPro.Text = "Y方向プロファイルのコピー";
			this.ToolStripMenuYPro.Click += new System.EventHandler(this.ToolStripMenuYPro_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusPoint,
            this.toolStripStatusValue});
			this.statusStrip1.Location = new System.Drawing.Point(0, 255);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(257, 23);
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
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBoxOriginalSize);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 256);
			this.panel1.TabIndex = 1;
			// 
			// Form205org
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.ClientSize = new System.Drawing.Size(257, 278);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form205org";
			this.Text = "原寸大表示";
			this.SizeChanged += new System.EventHandler(this.Form205org_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
