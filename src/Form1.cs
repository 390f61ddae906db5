/*
 * Reads a headerless binary file of raw pixel values into a double array and draws it as
 * grayscale, scaled so min is black and max is white. Opening a file runs autoSize to derive the
 * offset and dimensions from the file length, then readFile decodes the pixels,
 * menuItemEReset_Click finds the value range, and display draws the main view plus any
 * original-size or bird's-eye window that is open. The image and its settings are public fields,
 * and every window created here is given this form through its form1 property. openForm keeps each
 * opened window in its menu item's Tag and marks the item Checked, so a second click brings that
 * window to the front instead of creating another.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace _06image
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds nx*ny values row by row (index j*nx+i); it stays null until a file is first read,
        /// which is why several handlers check it.
        /// </summary>
        public double[] imf;    //表示画像
        public float[] img;     //Form7, Form8 用の画像
        /// <summary>
        /// n0 is the byte offset of the first pixel in the file.
        /// </summary>
        public int nx = 256, ny = 256, n0 = 0;
        public int fileLen = 0;
        public int imgType = 4;     //データタイプ(1:uchar/char 2:ushort/short 4:float 8:double)
        public int imgSign = 0;     //整数型の符号(0:符号付き 1:符号なし)
        public int imgsize = 256, my0 = 0;
        public int idum = 1;        //ノイズパターン番号
        public string filename = "";
        /// <summary>
        /// The autoN0, autoNx and autoNy flags choose which of n0, nx and ny autoSize derives from
        /// the file length; the others keep their current values.
        /// </summary>
        public bool autoN0 = true, autoNx = true, autoNy = true, autoIt = true;
        public bool noise_fixed = false;
        public double max, min;     //表示の最大値と最小値

        /// <summary>
        /// Each is assigned only when openForm first creates its window, so display touches it only
        /// while the matching view menu item is checked.
        /// </summary>
        Form205org form205;
        Form5 form5;

        public Form1()
        {
            InitializeComponent();
        }

        //------------------------------
        //画像の表示（min..max を 0..255）
        //------------------------------
        public void display()
        {
            // The main view is always 256x256 whatever the image size, so grayImage resamples it.
            pictureBoxDsp.Image = grayImage(256, 256);
            pictureBoxDsp.Refresh();
            if (menuItemVOriginalSize.Checked)
            {
                form205.pictureBoxOriginalSize.Size = new Size(nx, ny);
                form205.pictureBoxOriginalSize.Image = grayImage(nx, ny);
            }
            if (menuItemVBev.Checked)
            {
                float[] bev = new float[256 * 256];
                for (int j = 0; j < 256; j++)
                {
                    for (int i = 0; i < 256; i++)
                    {
                        // Nearest-lower sampling by integer division: with nx=512, column i reads
                        // source column 2i; with nx=100, column 255 reads 255*100/256 = 99, so
                        // columns repeat.
                        bev[j * 256 + i] = (float)imf[j * ny / 256 * nx + i * nx / 256];
                    }
                }
                form5.Bev(bev, (float)min, (float)max);
            }
        }

        /// <summary>
        /// Maps each value linearly so min gives 0 and max gives 255, then clamps. For example,
        /// with min=0 and max=1000, a value of 500 gives 127.5, which truncates to 127.
        /// </summary>
        Bitmap grayImage(int w, int h)
        {
            Bitmap bm = new Bitmap(w, h);
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    // Multiplying before dividing keeps the index exact: with ny=128, h=256 and
                    // j=3, the row is 384/256 = 1 instead of truncating to 0 first.
                    int tmp = (int)((imf[j * ny / h * nx + i * nx / w] - min) / (max - min) * 255);
                    if (tmp < 0) tmp = 0;
                    else if (tmp > 255) tmp = 255;
                    bm.SetPixel(i, j, Color.FromArgb(tmp, tmp, tmp));
                }
            }
            return bm;
        }

        //------------------------------
        //リセット（表示範囲を画像の最大値と最小値に）
        //------------------------------
        public void menuItemEReset_Click(object sender, EventArgs e)
        {
            if (imf == null) return;
            // Seeding both bounds with the first value keeps max >= min, so a value above max can
            // never also be below min, and the else-if misses nothing.
            max = min = imf[0];
            for (int i = 1; i < nx * ny; i++)
            {
                if (max < imf[i]) max = imf[i];
                else if (min > imf[i]) min = imf[i];
            }
            display();
        }

        //------------------------------
        //ファイル
        //------------------------------
        private void menuItemFOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) openFile(openFileDialog1.FileName);
        }

        void openFile(string name)
        {
            // The current settings are saved so they can be restored if the new file cannot form
            // an image.
            string oldName = filename;
            int oldLen = fileLen, oldN0 = n0, oldNx = nx, oldNy = ny;
            filename = name;
            fileLen = (int)new FileInfo(filename).Length;
            autoSize();
            // autoSize clamps negative sizes to 0, so checking for zero covers every unusable
            // result.
            if (nx == 0 || ny == 0)
            {
                //画像にならないファイルは開かず、元の設定に戻す
                MessageBox.Show("画像の幅と高さが0以下になっています．", "数値エラー");
                filename = oldName; fileLen = oldLen; n0 = oldN0; nx = oldNx; ny = oldNy;
                return;
            }
            // A full update reads the file and recomputes the display range. The update and
            // byte-order commands start disabled in the designer, so they become usable only after
            // an open succeeds.
            menuItemFUpdataAll_Click(null, null);
            menuItemFUpdate.Enabled = toolStripButtonUpdate.Enabled = true;
            menuItemFUpdataAll.Enabled = toolStripButtonUpdateAll.Enabled = true;
            menuItemFEndian.Enabled = true;
        }

        //自動設定（Form101size.reCalc と同じ式）
        void autoSize()
        {
            // When the offset is automatic it is still unknown, so the whole file length is used;
            // otherwise only the bytes after n0 are counted.
            int len = autoN0 ? fileLen : fileLen - n0;
            if (autoNx && autoNy)
            {
                nx = ny = len <= 0 ? 0 : (int)Math.Sqrt(len / (double)imgType);
            }
            else if (autoNx)
            {
                // Forcing at least 1 avoids dividing by zero.
                if (ny == 0) ny = 1;
                nx = len / (ny * imgType);
            }
            else if (autoNy)
            {
                if (nx == 0) nx = 1;
                ny = len / (nx * imgType);
            }
            // Any leftover bytes are treated as a header placed before the pixels.
            if (autoN0) n0 = fileLen - nx * ny * imgType;
            if (n0 < 0) n0 = 0;
            if (nx < 0) nx = 0;
            if (ny < 0) ny = 0;
        }

        void readFile()
        {
            // Each update reads the file again, and the byte reversal below changes only this
            // in-memory copy, so toggling byte order never touches the file.
            byte[] b = File.ReadAllBytes(filename);
            imf = new double[nx * ny];
            for (int i = 0; i < nx * ny; i++)
            {
                int p = n0 + i * imgType;
                // Reversing each element's bytes before conversion swaps byte order, because
                // BitConverter reads in the machine's byte order.
                if (menuItemFEndian.Checked) Array.Reverse(b, p, imgType);
                switch (imgType)
                {
                    // imgSign 0 means signed: a byte of 0xFF reads as -1 when signed and 255 when
                    // unsigned.
                    case 1: imf[i] = imgSign == 0 ? (sbyte)b[p] : (int)b[p]; break;
                    case 2: imf[i] = imgSign == 0 ? BitConverter.ToInt16(b, p) : (int)BitConverter.ToUInt16(b, p); break;
                    case 4: imf[i] = BitConverter.ToSingle(b, p); break;
                    // Type 8 and any other imgType are read as double.
                    default: imf[i] = BitConverter.ToDouble(b, p); break;
                }
            }
            string type = imgType == 1 ? "char" : imgType == 2 ? "short" : imgType == 4 ? "float" : "double";
            if (imgType <= 2 && imgSign == 1) type = "u" + type;
            labelFname.Text = Path.GetFileName(filename);
            labelSize.Text = "[ " + nx + "x" + ny + " " + type + " ]";
        }

        /// <summary>
        /// Keeps the current min and max, so a reloaded image is drawn on the same scale, while
        /// "Update All" recomputes the range.
        /// </summary>
        private void menuItemFUpdate_Click(object sender, EventArgs e)
        {
            readFile();
            display();
        }

        private void menuItemFUpdataAll_Click(object sender, EventArgs e)
        {
            readFile();
            menuItemEReset_Click(sender, e);
        }

        private void menuItemFEndian_Click(object sender, EventArgs e)
        {
            // With CheckOnClick the Checked state flips before Click is raised, so the file is
            // read again using the new byte order.
            menuItemFUpdataAll_Click(sender, e);
        }

        private void menuItemFSize_Click(object sender, EventArgs e)
        {
            // The settings are joined into one string before and after the dialog, so comparing
            // the two strings shows whether any setting changed.
            Func<string> settings = () => n0 + " " + nx + " " + ny + " " + imgType + " " + imgSign;
            string before = settings();
            Form101size form101 = new Form101size();
            form101.form1 = this;
            form101.ShowDialog();
            form101.Dispose();
            // Update is enabled only after a file has been opened, so nothing is read when there
            // is no file yet.
            if (menuItemFUpdate.Enabled && before != settings())
            {
                menuItemFUpdataAll_Click(sender, e);
            }
        }

        //メニューの項目で開く画面（開いていれば前面に）
        void openForm(ToolStripMenuItem item, Func<Form> make)
        {
            // A checked item means its window already exists and is stored in Tag, so it is
            // brought to the front.
            if (item.Checked)
            {
                ((Form)item.Tag).Activate();
                return;
            }
            Form form = make();
            item.Tag = form;
            item.Checked = true;
            form.Show();
        }

        //------------------------------
        //表示
        //------------------------------
        private void menuItemVOriginalSize_Click(object sender, EventArgs e)
        {
            openForm(menuItemVOriginalSize, () => form205 = new Form205org { form1 = this });
            // Marks the toolbar button too, so it matches the menu item that openForm checked.
            toolStripButtonOriginalSize.Checked = true;
            if (imf != null) display();
        }

        private void menuItemVBev_Click(object sender, EventArgs e)
        {
            openForm(menuItemVBev, () => form5 = new Form5 { form1 = this });
            toolStripButtonBev.Checked = true;
            if (imf != null) display();
        }

        //------------------------------
        //デモ
        //------------------------------
        private void menuItemDCalc_Click(object sender, EventArgs e)
        {
            openForm(menuItemDCalc, () => new Form300calc { form1 = this });
        }

        private void menuItemDBinarize_Click(object sender, EventArgs e)
        {
            openForm(menuItemDBinarize, () => new Form301bin { form1 = this });
        }

        private void menuItemDSpatialfilter_Click(object sender, EventArgs e)
        {
            openForm(menuItemDSpatialfilter, () => new Form302spfil { form1 = this });
        }

        private void menuItemDConvolution_Click(object sender, EventArgs e)
        {
            openForm(menuItemDConvolution, () => new Form303conv { form1 = this });
        }

        private void menuItemDFourier_Click(object sender, EventArgs e)
        {
            openForm(menuItemDFourier, () => new Form304fft { form1 = this });
        }

        private void menuItemDButterworth_Click(object sender, EventArgs e)
        {
            openForm(menuItemDButterworth, () => new Form305butfil { form1 = this });
        }

        private void menuItemDResampling_Click(object sender, EventArgs e)
        {
            openForm(menuItemDResampling, () => new Form307resamp { form1 = this });
        }

        private void menuItemDFourierMethod_Click(object sender, EventArgs e)
        {
            openForm(menuItemDFourierMethod, () => new Form308reconft { form1 = this });
        }

        private void menuItemDFBP_Click(object sender, EventArgs e)
        {
            openForm(menuItemDFBP, () => new Form309reconfbp { form1 = this });
        }

        private void menuItemDMLEM_Click(object sender, EventArgs e)
        {
            openForm(menuItemDMLEM, () => new Form310reconmlem { form1 = this });
        }

        private void menuItemDFan_Click(object sender, EventArgs e)
        {
            openForm(menuItemDFan, () => new Form311reconfan { form1 = this });
        }

        private void menuItemDAart_Click(object sender, EventArgs e)
        {
            openForm(menuItemDAart, () => new Form312reconaart { form1 = this });
        }

        private void menuItemDMart_Click(object sender, EventArgs e)
        {
            openForm(menuItemDMart, () => new Form313reconmart { form1 = this });
        }

        private void menuItemDMsirt_Click(object sender, EventArgs e)
        {
            openForm(menuItemDMsirt, () => new Form315reconmsirt { form1 = this });
        }

        private void menuItemDOSEM_Click(object sender, EventArgs e)
        {
            openForm(menuItemDOSEM, () => new Form316reconosem { form1 = this });
        }

        private void menuItemDGM_Click(object sender, EventArgs e)
        {
            openForm(menuItemDGM, () => new Form317recongm { form1 = this });
        }

        private void menuItemDSDM_Click(object sender, EventArgs e)
        {
            openForm(menuItemDSDM, () => new Form318reconsdm { form1 = this });
        }

        private void menuItemDCGM_Click(object sender, EventArgs e)
        {
            openForm(menuItemDCGM, () => new Form319reconcgm { form1 = this });
        }

        private void menuItemDMLEML12TV_Click(object sender, EventArgs e)
        {
            openForm(menuItemDMLEML12TV, () => new Form320reconmlemL12TV { form1 = this });
        }
    }
}
