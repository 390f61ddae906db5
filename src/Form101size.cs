/*
 * A dialog for the header size, width, height and pixel type used to read a raw image file:
 * Form101size_Shown copies them from form1, and buttonOK_Click writes them back. Each auto
 * checkbox disables its field, and reCalc works out the auto fields from fileLen so that n0 +
 * nx*ny*ft fits the file. Text edits and type changes parse into n0, nx, ny, ft and imgsign, then
 * call reCalc. reCalc writes its results back into the text boxes, which raises TextChanged and
 * runs reCalc again.
 */
using System;
using System.Windows.Forms;

namespace _06image
{
    public partial class Form101size : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Form101size_Shown and both buttons
        /// read through it without a null check.
        /// </summary>
        public Form1 form1;
        int ft = 4;//データタイプ(1:uchar/char 2:ushort/short 4:float 8:double)
		/// <summary>
		/// Working values that reach form1 only when OK passes validation.
		/// </summary>
		int n0, nx, ny;

		public Form101size()
        {
            InitializeComponent();
        }

        private void Form101size_Shown(object sender, EventArgs e)
        {
			n0 = form1.n0;
			nx = form1.nx;
			ny = form1.ny;

            ft = form1.imgType;
			imgsign = form1.imgSign;
			fileLen = form1.fileLen;
			// fileLen is already set here, so any CheckedChanged or TextChanged raised by these
			// assignments calls reCalc against the real file length.
			checkBoxHeader.Checked  = form1.autoN0;
			textBoxHeader.Enabled   = !form1.autoN0;
			checkBoxWidth.Checked  = form1.autoNx;
			textBoxWidth.Enabled   = !form1.autoNx;
			checkBoxHeight.Checked = form1.autoNy;
			textBoxHeight.Enabled  = !form1.autoNy;

			checkBoxImageTyep.Checked = form1.autoIt;
			comboBoxImageType.Enabled = !form1.autoIt;
			
			textBoxHeader.Text = n0.ToString();
			textBoxWidth.Text = nx.ToString();
			textBoxHeight.Text = ny.ToString();
            // Picks the combo entry from ft and imgsign; for example ft 2 with imgsign 1 shows
            // item 3, ushort, and an unknown ft falls back to float.
            switch (ft){
                case 1:
					if (imgsign == 0){
	                    comboBoxImageType.Text = comboBoxImageType.Items[0].ToString();
				    } else {
	                    comboBoxImageType.Text = comboBoxImageType.Items[1].ToString();
				    }
    	            break;
                case 2:
					if (imgsign == 0){
						comboBoxImageType.Text = comboBoxImageType.Items[2].ToString();
					} else {
						comboBoxImageType.Text = comboBoxImageType.Items[3].ToString();
					}
                    break;
                case 4:
                    comboBoxImageType.Text = comboBoxImageType.Items[4].ToString();
                    break;
                case 8:
                    comboBoxImageType.Text = comboBoxImageType.Items[5].ToString();
                    break;
                default:
                    comboBoxImageType.Text = comboBoxImageType.Items[4].ToString();
                    break;
            }

			// With n0 0, nx and ny 512 and ft 4, this shows 1048576 Byte.
			labelTotal.Text = (n0 + nx * ny * ft).ToString()+" Byte";
			labelFile.Text = fileLen.ToString()+" Byte";
		}

		/// <summary>
		/// Returns true to keep the dialog open, and checks the dialog's working values; with no
		/// file loaded (fileLen 0) every value is accepted.
		/// </summary>
		bool error_check_OK()
		{
			if (fileLen == 0){
				return false;
			}
			if (nx == 0 || ny == 0){
			    MessageBox.Show("画像の幅と高さは0以下にしないでください．", "数値エラー");
				return true;
			} else if (n0 >= fileLen){
			    MessageBox.Show("ヘッダーサイズは画像サイズより大きくしないでください．", "数値エラー");
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Checks form1's committed values instead, so Cancel cannot close the dialog while form1
		/// already holds a size that fails these checks.
		/// </summary>
		bool error_check_Cancel()
		{
			if (fileLen == 0){
				return false;
			}
			if (form1.nx == 0 || form1.ny == 0){
			    MessageBox.Show("画像の幅と高さが0以下になっています．", "数値エラー");
				return true;
			} else if (form1.n0 >= fileLen){
				MessageBox.Show("ヘッダーサイズが画像サイズより大きくなっています．", "数値エラー");
				return true;
			}
			return false;
		}

        private void buttonCancel_Click(object sender, EventArgs e)
        {
			if (error_check_Cancel()){
				return;
			}
            this.Close();
            this.Dispose();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
			if (error_check_OK()){
				return;
			}
			form1.n0 = n0;
			form1.nx = nx;
			form1.ny = ny;
            form1.imgType = ft;
			form1.imgSign = imgsign;
			// When all four fields are auto, labelSize keeps its text; otherwise it becomes, for
			// example, "[ 512x512 float ]".
			if (   checkBoxHeader.Checked
			    && checkBoxWidth.Checked
				&& checkBoxHeight.Checked
				&& checkBoxImageTyep.Checked){
				;
			} else {
				form1.labelSize.Text = "[ " + nx.ToString() + "x" + ny.ToString() + " ";
				switch (ft)
				{
					case 1:
						if (imgsign == 0){
							form1.labelSize.Text += "char ]";
						} else {
							form1.labelSize.Text += "uchar ]";
						}
						break;
					case 2:
						if (imgsign == 0){
							form1.labelSize.Text += "short ]";
						} else {
							form1.labelSize.Text += "ushort ]";
						}
						break;
					case 4:
						form1.labelSize.Text += "float ]";
						break;
					case 8:
						form1.labelSize.Text += "double ]";
						break;
					default:
						break;
				}
			}

			form1.autoN0 = checkBoxHeader.Checked;
			form1.autoNx = checkBoxWidth.Checked;
			form1.autoNy = checkBoxHeight.Checked;
			form1.autoIt = checkBoxImageTyep.Checked;
			this.Close();
			this.Dispose();
        }
		
		private void checkBoxHeader_CheckedChanged(object sender, EventArgs e)
		{
			textBoxHeader.Enabled = !checkBoxHeader.Checked;
			reCalc();
			if (textBoxHeader.Enabled){
				textBoxHeader.Focus();
			}
		}
		private void checkBoxWidth_CheckedChanged(object sender, EventArgs e)
		{
			textBoxWidth.Enabled = !checkBoxWidth.Checked;
			reCalc();
			if (textBoxWidth.Enabled){
				textBoxWidth.Focus();
			}
		}
		private void checkBoxHeight_CheckedChanged(object sender, EventArgs e)
		{
			textBoxHeight.Enabled = !checkBoxHeight.Checked;
			reCalc();
			if (textBoxHeight.Enabled){
				textBoxHeight.Focus();
			}
		}

		int imgsign = 0; //整数型の符号(0:符号付き 1:符号なし)
		/// <summary>
		/// File length in bytes copied from form1; a value of 0 turns off reCalc and both checks.
		/// </summary>
		int fileLen	=	0;

		private void checkBoxImageTyep_CheckedChanged(object sender, EventArgs e)
		{
			comboBoxImageType.Enabled = !checkBoxImageTyep.Checked;
			reCalc();
			if (comboBoxImageType.Enabled){
				comboBoxImageType.Focus();
			}
		}
		
		/// <summary>
		/// Chooses a formula from the three size checkboxes only; checkBoxImageTyep is not
		/// consulted. When no size field is auto, the values are only clamped and displayed.
		/// </summary>
		private void reCalc()
		{
			if (fileLen == 0) return;

			// Fits the largest square image and leaves the rest as header, e.g. fileLen 1000100
			// with ft 4 gives sqrt(250025) → 500, so nx = ny = 500 and n0 = 100.
			if (checkBoxHeader.Checked && checkBoxWidth.Checked && checkBoxHeight.Checked){
				nx =(int) Math.Sqrt(fileLen / (double) ft);
				ny = nx;
				n0 = fileLen - nx*ny*ft;
			} else if (!checkBoxHeader.Checked && checkBoxWidth.Checked && checkBoxHeight.Checked) {
				if (fileLen - n0 <= 0){
					nx = 0;
				} else {
					nx =(int) Math.Sqrt((fileLen-n0) / (double) ft);
				}
				ny = nx;
			} else if (checkBoxHeader.Checked && checkBoxWidth.Checked && !checkBoxHeight.Checked) {
				if (ny == 0){
					ny = 1;
				}
				nx = (fileLen) / (ny*ft);
				n0 = fileLen - nx*ny*ft;
			} else if (checkBoxHeader.Checked && !checkBoxWidth.Checked && checkBoxHeight.Checked) {
				if (nx == 0){
					nx = 1;
				}
				ny = (fileLen) / (nx*ft);
				n0 = fileLen - nx*ny*ft;
			} else if (checkBoxHeader.Checked && !checkBoxWidth.Checked && !checkBoxHeight.Checked) {
				// Only the header is auto, so it takes what the fixed image leaves.
				n0 = fileLen - nx*ny*ft;
			} else if (!checkBoxHeader.Checked && checkBoxWidth.Checked && !checkBoxHeight.Checked) {
				if (ny == 0){
					ny = 1;
				}
				nx = (fileLen - n0) / (ny*ft);
			} else if (!checkBoxHeader.Checked && !checkBoxWidth.Checked && checkBoxHeight.Checked) {
				if (nx == 0){
					nx = 1;
				}
				ny = (fileLen - n0) / (nx*ft);
			}

			// n0 turns negative when the fixed image is larger than the file; it is clamped here.
			if (n0<0) n0 = 0;
			if (nx<0) nx = 0;
			if (ny<0) ny = 0;
			
			textBoxHeader.Text = n0.ToString();
			textBoxWidth.Text  = nx.ToString();
			textBoxHeight.Text = ny.ToString();
			labelTotal.Text = (n0 + nx * ny * ft).ToString() + " Byte";
		}
		
		/// <summary>
		/// Only the 1- and 2-byte integer types can be unsigned; float and double always set
		/// imgsign to 0.
		/// </summary>
		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (comboBoxImageType.SelectedIndex){
				case 0: ft = 1;imgsign =0;	break;
				case 1: ft = 1;imgsign =1;	break;
				case 2: ft = 2;imgsign =0;	break;
				case 3: ft = 2;imgsign =1;	break;
				case 4: ft = 4;imgsign =0;	break;
				case 5: ft = 8;imgsign =0;	break;
				default:ft = 4;imgsign =0;	break;
			}
			reCalc();
		}
		
		/// <summary>
		/// Text that fails to parse, such as empty text, leaves n0 unchanged and skips reCalc.
		/// </summary>
		private void textBoxHeader_TextChanged(object sender, EventArgs e)
		{
			try
			{
				n0 = Int32.Parse(textBoxHeader.Text);
			}
			catch
			{
				return;
			}
			reCalc();
		}

		private void textBoxWidth_TextChanged(object sender, EventArgs e)
		{
			try
			{
				nx = Int32.Parse(textBoxWidth.Text);
			}
			catch
			{
				return;
			}
			reCalc();
		}

		private void textBoxHeight_TextChanged(object sender, EventArgs e)
		{
			try
			{
				ny = Int32.Parse(textBoxHeight.Text);
			}
			catch
			{
				return;
			}
			reCalc();
		}
    }
}
