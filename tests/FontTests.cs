/*
 * Tests the font converter panel of a freshly shown main form through the Ui base class. Browse
 * opens the panel and answers the font dialog, and Select answers the character-selection dialog.
 * Small helpers read the converter's glyph bitmaps, the magnification and the checked-character
 * array by reflection. Each test starts from a new form, so any combo or selection it relies on
 * has to be set inside that test. A dialog answer must be armed with OnDialog before the click
 * that opens the dialog, because that click blocks until the dialog closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class FontTests : Ui
    {
        /// <summary>Font Converter, then Browse Font with DejaVu Sans 12 chosen in the font dialog.</summary>
        void Browse()
        {
            Click("fontConverterToolStripMenuItem");
            var dlg = Get<FontDialog>("FontDial");
            // The font is preset on the dialog object, so answering it with OK returns DejaVu Sans
            // 12 without touching the dialog's lists.
            Run(() => dlg.Font = new Font("DejaVu Sans", 12));
            OnDialog(Ok);
            Click("toolStripButton3");
        }

        /// <summary>Opens Select, clicks Select All (then Deselect and ticks these characters, if any) and OK; returns how many boxes it showed.</summary>
        int Select(params string[] chars)
        {
            int shown = 0;
            OnDialog(d =>
            {
                // The boxes are collected before any button is pressed, so their count is what the
                // dialog showed.
                var boxes = Find<FlowLayoutPanel>(d).Controls.Cast<CheckBox>().ToArray();
                shown = boxes.Length;
                Find<Button>(d, b => b.Text == "Select All").PerformClick();
                // With no characters given, Deselect is skipped and every box stays ticked by
                // Select All.
                if (chars.Length > 0) Find<Button>(d, b => b.Text == "Deselect").PerformClick();
                foreach (var c in chars) boxes.First(b => b.Text == c).Checked = true;
                Ok(d);
            });
            // shown is returned only after Click returns, and by then the timer has answered the
            // dialog and set it.
            Click("button1");
            return shown;
        }

        Bitmap Glyph(int i)
        {
            object fc = Get<object>("Font_Convert");
            // The glyph is fetched through the converter's Item method and copied, so the test can
            // read its pixels off the UI thread.
            return Run(() => new Bitmap((Bitmap)fc.GetType().GetMethod("Item").Invoke(fc, new object[] { i })));
        }

        Size Shown { get { var p = Get<PictureBox>("picClip_Font"); return Run(() => p.Image.Size); } }

        /// <summary>
        /// The expected preview size is the glyph size times Mass, e.g. a 9x15 glyph at Mass 5
        /// gives 45x75.
        /// </summary>
        Size Magnified(int i) { int m = Get<byte>("Mass"); var g = Glyph(i); return new Size(g.Width * m, g.Height * m); }

        string Text(string box) { var c = Get<Control>(box); return Run(() => c.Text); }

        void Tick(string box) { var c = Get<CheckBox>(box); Run(() => c.Checked = true); }

        void Pick(string combo, int index) { var c = Get<ComboBox>(combo); Run(() => c.SelectedIndex = index); }

        int Count(string panel) { var c = Get<Control>(panel); return Run(() => c.Controls.Count); }

        [Fact]
        public void T1_BrowseFontFillsGlyphsLabelsAndPreview()
        {
            Tick("chkClearWhite");
            Browse();
            // 94 glyphs map to character codes 32 to 125 through index = code - 32, as T4 checks.
            Assert.Equal(94, Count("flowLayoutPanel1"));
            var glyphs = Enumerable.Range(0, 94).Select(Glyph).ToArray();
            // The labels must show the name, the size, the widest and tallest glyph among all 94,
            // and the style.
            Assert.Equal(new[] { "DejaVu Sans", "12", glyphs.Max(g => g.Width).ToString(), glyphs.Max(g => g.Height).ToString(), "Regular" },
                new[] { "lblName", "lbl_fSize", "lbl_Max_wdth", "lbl_max_h", "lbl_F_Style" }.Select(Text));
            Assert.Equal(0, Get<int>("Current_Index"));
            Assert.Equal(Magnified(0), Shown);
            // A row counts as inked when any pixel in it has a non-zero ARGB value.
            Func<Bitmap, int, bool> inked = (g, y) => Enumerable.Range(0, g.Width).Any(x => g.GetPixel(x, y).ToArgb() != 0);
            // Every glyph that has ink, so not the space, must have ink on both its first and last
            // rows.
            Assert.All(glyphs.Where(g => Enumerable.Range(0, g.Height).Any(y => inked(g, y))), g => Assert.True(inked(g, 0) && inked(g, g.Height - 1)));
            Tick("checkBox1");
            Browse();
            // Browsing again with checkBox1 ticked yields 153 boxes instead of 94.
            Assert.Equal(153, Count("flowLayoutPanel1"));
        }

        [Fact]
        public void T2_ClickedGlyphIsMagnifiedEditedAndRescaled()
        {
            Browse();
            var fl = Get<FlowLayoutPanel>("flowLayoutPanel1");
            // A panel holding the mouse capture takes the next real click wherever it lands.
            Assert.False(Run(() => fl.Controls.Cast<Control>().Any(c => c.Capture)));
            var third = Run(() => fl.Controls[2]);
            // The click event is raised on the third glyph box at (2,2), which makes index 2
            // current.
            Run(() => Raise(third, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)));
            Assert.Equal(2, Get<int>("Current_Index"));
            Assert.Equal(Magnified(2), Shown);
            // Preview pixel (1,1) at the default Mass of 5 lies in cell (0,0); a left press paints
            // it red and a right press clears it to white.
            Mouse("picClip_Font", "Down", MouseButtons.Left, 1, 1);
            Assert.Equal(Color.Red.ToArgb(), Glyph(2).GetPixel(0, 0).ToArgb());
            Mouse("picClip_Font", "Down", MouseButtons.Right, 1, 1);
            Assert.Equal(Color.White.ToArgb(), Glyph(2).GetPixel(0, 0).ToArgb());
            var num = Get<NumericUpDown>("numMass");
            // At Mass 7, a glyph 9 pixels wide is shown 63 pixels wide once btnScale is clicked.
            Run(() => num.Value = 7);
            Click("btnScale");
            Assert.Equal(new Size(Glyph(2).Width * 7, Glyph(2).Height * 7), Shown);
            // The erased cell stays clear in the re-magnified view, as Convert reads it.
            var view = Get<PictureBox>("picClip_Font");
            // Pixel (3,3) lies inside cell (0,0), which covers pixels 0 to 6 at Mass 7.
            Assert.False(IsInk(Run(() => ((Bitmap)view.Image).GetPixel(3, 3))));
        }

        [Fact]
        public void T3_ComboBoxesSetEncodingAndSwitchPictures()
        {
            Click("fontConverterToolStripMenuItem");
            var endian = Get<PictureBox>("pic_endian");
            var encoding = Get<PictureBox>("encoding_pict");
            // The original images are kept so that NotSame can detect a swap by reference.
            var images = Run(() => new[] { endian.BackgroundImage, encoding.BackgroundImage });
            Pick("comboBox1", 1);
            Assert.False(Get<bool>("B_Endian"));
            Assert.NotSame(images[0], Run(() => endian.BackgroundImage));
            Pick("comboBox3", 1);
            Assert.False(Get<bool>("Compression"));
            Assert.NotSame(images[1], Run(() => encoding.BackgroundImage));
            Pick("comboBox2", 1);
            Assert.False(Get<bool>("H_Encoding"));
            // When comboBox2 clears H_Encoding, the endian picture turns from 128x21 to 21x128.
            Assert.Equal(new Size(21, 128), Run(() => endian.Size));
            Pick("comboBox1", 0); Pick("comboBox2", 0); Pick("comboBox3", 0);
            Assert.True(Get<bool>("B_Endian") && Get<bool>("H_Encoding") && Get<bool>("Compression"));
            Assert.Equal(new Size(128, 21), Run(() => endian.Size));
        }

        [Fact]
        public void T4_SelectShows94BoxesEachTimeAndMarksTheTickedGlyphs()
        {
            Browse();
            Assert.Equal(94, Select());
            // After Select All, every entry of arr_Checked is 1.
            Assert.All(Get<byte[]>("arr_Checked"), b => Assert.Equal(1, b));
            Assert.Equal(94, Select("A", "}"));
            var marked = Get<byte[]>("arr_Checked");
            // The marked indices are the code minus 32: 'A' gives 33 and '}' gives 93.
            Assert.Equal(new[] { 'A' - 32, '}' - 32 }, Enumerable.Range(0, 94).Where(i => marked[i] == 1));
        }

        [Fact]
        public void T5_ConvertWritesOneBlockPerGlyphWithItsOwnWidth()
        {
            Browse();
            // Index 1 turns Compression off, as T3 shows; only this setting passes the refusal
            // checks in the next test.
            Pick("comboBox3", 1);
            Select("!", "W", "i");
            // The width is counted in whole bytes, rounded up, e.g. an 11-pixel glyph gives (11 +
            // 7) / 8 = 2.
            var widths = new[] { '!', 'W', 'i' }.Select(c => (Glyph(c - 32).Width + 7) / 8).ToArray();
            Assert.NotEqual(widths[0], widths[1]);
            Click("btnConvert");
            Assert.True(Get<Panel>("panel_Code").Visible);
            string hex = Text("txtHex");
            Assert.Equal("!Wi", string.Concat(Regex.Matches(hex, "// symbol (.)").Cast<Match>().Select(x => x.Groups[1].Value)));
            Assert.Contains("byte[]  arrOffset = new byte[]{ 0, ", hex);
            Assert.Contains("byte[]  arrPict_width = new byte[]{ " + string.Join(", ", widths) + "}", hex);
            int left = 0;
            var heads = new System.Collections.Generic.List<int>();
            foreach (var b in HexRecords(Text("txtFormated")))
            {
                // Each record holds count, address and type in bytes 0 to 3. A glyph block starts
                // whenever left reaches 0: data bytes 4 and 5 hold a big-endian length, the block
                // spans that length plus 3 bytes, and byte 6 is the width. For example, length 20
                // spans 23 bytes, such as records of 16 and 7. A block that ended partway through
                // a record would leave left non-zero at the end.
                if (left == 0) { heads.Add(b[6]); left = b[4] * 256 + b[5] + 3; }
                left -= b[0];
            }
            Assert.Equal(0, left);
            Assert.Equal(widths, heads);
        }

        [Fact]
        public void T5_NothingSelectedOrTrialEncodingProducesNothing()
        {
            Browse();
            Pick("comboBox3", 1);
            // With nothing selected, Convert stays on the fonts panel and writes no code.
            Click("btnConvert");
            Assert.True(Get<Panel>("panel_Fonts").Visible);
            Assert.Equal("", Text("txtHex"));
            Select("A");
            Action refused = () =>
            {
                string said = null;
                OnDialog(Message(t => said = t));
                Click("btnConvert");
                Assert.Equal("Allowed only in full version.", said);
                Assert.Equal("", Text("txtHex") + Text("txtFormated"));
                Assert.True(Get<Panel>("panel_Fonts").Visible);
            };
            // Compression on (index 0) is refused.
            Pick("comboBox3", 0);
            refused();
            // Compression off together with H_Encoding off is refused as well.
            Pick("comboBox3", 1); Pick("comboBox2", 1);
            refused();
        }
    }
}
