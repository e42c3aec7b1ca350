using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class FileEditTests : Ui
    {
        void New(int w, int h, int anchor = -1, Action<Form> next = null)
        {
            OnDialog(dlg =>
            {
                var boxes = dlg.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = w.ToString(); boxes[1].Text = h.ToString();
                if (anchor >= 0) Find<RadioButton>(dlg, r => r.Name == "radioButton" + anchor).Checked = true;
                if (next != null) OnDialog(next);
                Ok(dlg);
            });
            Click("btnNew");
        }

        [Fact]
        public void F1_NewResizesAndCapsAt320x280()
        {
            New(64, 32);
            Assert.Equal(new Size(64, 32), Canvas.Size);
            string said = null;
            New(400, 300, next: Message(t => said = t));
            Assert.Equal("Max width=320, Max Height=280", said);
            Assert.Equal(new Size(320, 280), Canvas.Size);
        }

        [Fact]
        public void F2_OpenTakesPictureSizeAndDarkPixels()
        {
            string path = TempFile(".bmp");
            using (var b = new Bitmap(10, 6))
            {
                using (var g = Graphics.FromImage(b)) g.Clear(Color.White);
                b.SetPixel(2, 3, Color.Black);
                b.Save(path);
            }
            OnDialog(FileName(path));
            Click("openToolStripMenuItem");
            Assert.Equal(new Size(10, 6), Canvas.Size);
            Assert.True(IsInk(2, 3));
            Assert.False(IsInk(3, 3));
        }
    }
}
