/*
 * Drives the converter window through the shared Ui base: it sets pixels, picks options by
 * clicking radio buttons, fills the two colour boxes, and then reads the array text in txtHex and
 * the hex records in txtFormated. Ink and RecordBytes reduce the canvas and the records to plain
 * values, so a picture can be compared before a save and after a reload. Refusal checks that the
 * converter declines to run, leaves both outputs empty and keeps the code panel hidden. Each test
 * builds all of its state through these helpers in call order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class ConvertTests : Ui
    {
        /// <summary>
        /// PerformClick checks the named radio button the way a user click would, so its change
        /// handlers run.
        /// </summary>
        void Pick(string radio) { Run(() => Get<RadioButton>(radio).PerformClick()); }

        /// <summary>
        /// The back colour goes in tColor_b and the fore colour in tColor_f, as four hex digits
        /// each; an empty string clears a box.
        /// </summary>
        void Colours(string back, string fore)
        {
            Run(() => { Get<TextBox>("tColor_b").Text = back; Get<TextBox>("tColor_f").Text = fore; });
        }

        string Hex { get { return Run(() => Get<TextBox>("txtHex").Text); } }

        string Records { get { return Run(() => Get<RichTextBox>("txtFormated").Text); } }

        /// <summary>The data bytes of txtFormated's records.</summary>
        byte[] RecordBytes() { return HexRecords(Records).SelectMany(b => b.Skip(4).Take(b[0])).ToArray(); }

        /// <summary>
        /// Gives "WxH " and then one '#' or '.' for each pixel, row by row from the top; two
        /// pictures of different size never compare equal.
        /// </summary>
        string Ink()
        {
            var c = Canvas;
            string s = c.Width + "x" + c.Height + " ";
            for (int y = 0; y < c.Height; y++)
                for (int x = 0; x < c.Width; x++)
                    s += IsInk(c.GetPixel(x, y)) ? "#" : ".";
            return s;
        }

        [Fact]
        public void C1_ConvertImageGivesArrayAndRecords()
        {
            Cell(0, 0); Cell(9, 0); Cell(47, 47);
            Click("mnuConvertImage");
            Assert.True(Get<Panel>("panel_Code").Visible);
            // On the 48x48 canvas a row is 6 bytes, most significant bit first: (0,0) gives 128
            // and (9,0) sets bit 6 of byte 1, giving 64.
            Assert.Contains("byte[]  arrDataBytes = new byte[]{ 128, 64, 0, ", Hex);
            Assert.Contains(", 0, 1}", Hex);
            Assert.EndsWith("arrPict_width= 6", Hex);
            byte[] d = RecordBytes();
            // The records hold three header bytes plus 48 rows of 6 bytes; (47,47) is bit 0 of the
            // last byte, so that byte is 1.
            Assert.Equal(3 + 288, d.Length);
            Assert.Equal(new byte[] { 0x01, 0x20, 6, 128, 64, 0 }, d.Take(6));
            Assert.Equal(1, d.Last());

            Click("drawImageToolStripMenuItem");
            Pick("rd_LittleE");
            Colours("12AB", "F800");
            Pick("chkColor");
            Click("mnuConvertImage");
            // With colour on, "12AB" and "F800" come first as 18, 171, 248, 0, high byte first.
            // Little endian reverses the bits in each byte, so (0,0) gives 1 and (9,0) gives 2.
            Assert.Contains("new byte[]{ 18, 171, 248, 0, 1, 2, 0, ", Hex);
            d = RecordBytes();
            Assert.Equal(3 + 4 + 288, d.Length);
            Assert.Equal(new byte[] { 0x01, 0x20, 6, 0x12, 0xAB, 0xF8, 0x00, 1, 2, 0 }, d.Take(10));
            // The four colour bytes sit between the header and the pixels, and (47,47) now lands
            // on bit 7 of the last byte.
            Assert.Equal(128, d.Last());
        }

        [Theory]
        [InlineData("rd_BigE", "")]
        [InlineData("rd_LittleE", "12AB")]
        public void C2_F5_SavedHexFileOpensAsTheSamePicture(string order, string back)
        {
            Pick(order);
            if (back != "") { Colours(back, "F800"); Pick("chkColor"); }
            Cell(0, 0); Cell(9, 0); Cell(3, 20); Cell(47, 47);
            string before = Ink();
            Assert.Equal(4, before.Count(ch => ch == '#'));
            Click("mnuConvertImage");
            string path = TempFile(".hex");
            // A file is already there, so the save has to replace it. The inner OnDialog queues Ok
            // for the dialog that follows once the file name is chosen.
            File.WriteAllText(path, "old");
            OnDialog(dlg => { OnDialog(Ok); FileName(path)(dlg); });
            Click("btnSaveToFile");
            Assert.Equal(Records.Replace("\r\n", "\n"), File.ReadAllText(path).Replace("\r\n", "\n"));

            // Clearing the colours and the canvas means the checks below pass only if the opened
            // file restores them.
            Colours("", "");
            Click("drawImageToolStripMenuItem");
            Click("menuItem9");
            OnDialog(FileName(path));
            Click("openHEXFileToolStripMenuItem");
            Assert.Equal(before, Ink());
            if (back != "")
            {
                Assert.Equal(back, Get<TextBox>("tColor_b").Text);
                Assert.Equal("F800", Get<TextBox>("tColor_f").Text);
            }
        }

        [Fact]
        public void F5_CompressedLittleEndianFileKeepsItsLastRow()
        {
            // 10 x 2, least significant bit first, the rows running on across bytes: (0,0) and (9,1) set.
            string path = TempFile(".hex");
            // The file is read with the same bit order and compression chosen below.
            File.WriteAllText(path, ":0600000000030A010008E4\r\n:00000001FF\r\n");
            Pick("rd_LittleE");
            Pick("chCompress");
            OnDialog(FileName(path));
            Click("openHEXFileToolStripMenuItem");
            Assert.Equal("10x2 #..................#", Ink());
        }

        string Refusal()
        {
            // Message records the text of the box the converter shows; it stays null if none
            // appears.
            string said = null;
            OnDialog(Message(t => said = t));
            Click("mnuConvertImage");
            Assert.Equal("", Hex);
            Assert.Equal("", Records);
            Assert.False(Get<Panel>("panel_Code").Visible);
            return said;
        }

        [Fact]
        public void C1_RefusesWithoutColoursAndForCompressedOrVertical()
        {
            Cell(0, 0);
            Colours("12AB", "");
            Pick("chkColor");
            // A fore colour is missing, so colour output is refused.
            Assert.Equal("Choose forecolor and backcolor!", Refusal());
            Pick("chkMono");
            Pick("chCompress");
            // Compressed output is refused even in mono mode. After uncompressed is picked again,
            // the chkV option is refused as well.
            Assert.Equal("Allowed only in full version.", Refusal());
            Pick("chUncompress");
            Pick("chkV");
            Assert.Equal("Allowed only in full version.", Refusal());
        }
    }
}
