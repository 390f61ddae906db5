/*
 * Tests Form1's loading of raw binary images. Each test calls the private openFile through
 * reflection on a temporary file, which bypasses the file dialog. It then checks the image size,
 * the type label, the pixel values, the menu states and the display window. Update rereads the
 * current path but keeps the window, while Update All also moves max to the new data.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace _06image.Tests
{
    public class FileTests : UI
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes to its own temporary
        /// path.
        /// </summary>
        readonly string path = Path.GetTempFileName();

        // ファイル → 開く と同じ処理（ファイルダイアログの後）
        void OpenFile(string name = null)
        {
            // A null name falls back to the instance's temporary file.
            typeof(Form1).GetMethod("openFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form1, new object[] { name ?? path });
        }

        static void WriteFloats(string path, Func<int, float> value, int n)
        {
            // Each float becomes its four BitConverter bytes, so n values give 4n bytes; for
            // example, 32*32 values give 4096 bytes with no header.
            File.WriteAllBytes(path, Enumerable.Range(0, n).SelectMany(i => BitConverter.GetBytes(value(i))).ToArray());
        }

        [Fact]
        public void OpensASquareFloatFileAtItsOwnSize()
        {
            WriteFloats(path, i => i % 7, 32 * 32);
            OpenFile();
            // From 4096 bytes and no size settings, the file is read as a 32x32 float image with
            // n0 at 0.
            Assert.Equal(new[] { 0, 32, 32 }, new[] { form1.n0, form1.nx, form1.ny });
            Assert.Equal(Enumerable.Range(0, 32 * 32).Select(i => (double)(i % 7)), form1.imf);
            Assert.Equal("[ 32x32 float ]", form1.labelSize.Text);
            Assert.True(form1.menuItemFUpdate.Enabled && form1.toolStripButtonUpdateAll.Enabled && form1.menuItemFEndian.Enabled);
            // The values i % 7 run from 0 to 6, so the window's max is 6.
            Assert.Equal(6, form1.max);
        }

        // 一要素に満たないファイルは「数値エラー」で断り、開いていた画像と大きさはそのまま
        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void RefusesAFileShorterThanOneElement(int length)
        {
            // A valid 8x8 float image is opened first so the refused file has a state to leave
            // alone; its fileLen is 8*8*4 = 256.
            WriteFloats(path, i => i, 8 * 8);
            OpenFile();
            double[] shown = form1.imf;
            string shortFile = Path.GetTempFileName();
            File.WriteAllBytes(shortFile, new byte[length]);
            string message = null;
            // The handler matches only the form titled 数値エラー, records its title and closes it so
            // that openFile can return.
            WhenShown<Form>(box => { message = box.Text; box.Close(); }, f => f.Text == "数値エラー");
            OpenFile(shortFile);
            Assert.Equal("数値エラー", message);
            // Same checks that the array reference is kept, not just equal values.
            Assert.Same(shown, form1.imf);
            Assert.Equal(new[] { 0, 8, 8, 8 * 8 * 4 }, new[] { form1.n0, form1.nx, form1.ny, form1.fileLen });
            // An Update after the refusal still yields the earlier 8x8 values.
            form1.toolStripButtonUpdate.PerformClick();
            Assert.Equal(shown, form1.imf);
        }

        [Fact]
        public void UpdateReadsTheChangedFileAndUpdateAllResetsTheWindow()
        {
            WriteFloats(path, i => 1, 16 * 16);
            OpenFile();
            WriteFloats(path, i => i, 16 * 16);
            form1.toolStripButtonUpdate.PerformClick();
            // After the rewrite, element 255 reads 255 while max stays at 1 from the first open,
            // which shows that Update keeps the display window.
            Assert.Equal(255, form1.imf[255]);
            Assert.Equal(1, form1.max);
            form1.toolStripButtonUpdateAll.PerformClick();
            // Update All recomputes the window from the data, so the largest value, 255, becomes
            // max.
            Assert.Equal(255, form1.max);
        }

        [Fact]
        public void ReadsBigEndianShortsWithAHeaderSetInTheSizeDialog()
        {
            // The file has a 16-byte header and then 64*48 16-bit values equal to their index,
            // high byte first; for example, i = 1 is written as bytes 00 01.
            byte[] data = new byte[16 + 64 * 48 * 2];
            for (int i = 0; i < 64 * 48; i++)
            {
                data[16 + 2 * i] = (byte)(i >> 8);
                data[17 + 2 * i] = (byte)i;
            }
            File.WriteAllBytes(path, data);
            OpenFile();
            WhenShown<Form101size>(dialog =>
            {
                ((ComboBox)Field(dialog, "comboBoxImageType")).SelectedIndex = 3;
                foreach (string c in new[] { "checkBoxHeader", "checkBoxWidth", "checkBoxHeight", "checkBoxImageTyep" }) ((CheckBox)Field(dialog, c)).Checked = false;
                ((TextBox)Field(dialog, "textBoxHeader")).Text = "16";
                ((TextBox)Field(dialog, "textBoxWidth")).Text = "64";
                ((TextBox)Field(dialog, "textBoxHeight")).Text = "48";
                ((Button)Field(dialog, "buttonOK")).PerformClick();
            });
            Click(form1, "menuItemFSize");
            Assert.Equal("[ 64x48 ushort ]", form1.labelSize.Text);
            // Before the endian toggle, element 1's bytes 00 01 are read low byte first, which
            // gives 256.
            Assert.Equal(256, form1.imf[1]);
            form1.menuItemFEndian.PerformClick();
            Assert.True(form1.menuItemFEndian.Checked);
            // After the toggle the byte pairs are swapped, so each element equals its index.
            Assert.Equal(Enumerable.Range(0, 64 * 48).Select(i => (double)i), form1.imf);
        }
    }
}
