/*
 * Checks the file and edit menus: new canvas sizes and anchors, opening and importing pictures,
 * saving, exit, undo and redo, paste and clear. Picture writes a white temporary bitmap with ink
 * rectangles that the open tests load through a queued file dialog. Each test starts from the
 * default 48x48 canvas and reads results through Canvas and IsInk.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class FileEditTests : Ui
    {
        [Fact]
        public void F1_NewResizesAndCapsAt320x280()
        {
            New(64, 32);
            Assert.Equal(new Size(64, 32), Canvas.Size);
            // An empty or zero size leaves the canvas as it is.
            New("", 16);
            New(0, 16);
            Assert.Equal(new Size(64, 32), Canvas.Size);
            string said = null;
            // Too large a size is capped at 320x280, with a message.
            New(400, 300, next: Message(t => said = t));
            Assert.Equal("Max width=320, Max Height=280", said);
            Assert.Equal(new Size(320, 280), Canvas.Size);
        }

        /// <summary>
        /// Each rectangle is filled with the ink colour over a white background; the file is
        /// written as a bitmap and its path returned.
        /// </summary>
        static string Picture(int w, int h, Color ink, params Rectangle[] cells)
        {
            string path = TempFile(".bmp");
            using (var b = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(b)) { g.Clear(Color.White); foreach (var r in cells) g.FillRectangle(new SolidBrush(ink), r); }
                b.Save(path);
            }
            return path;
        }

        [Fact]
        public void F1_NewKeepsPictureAtChosenAnchor()
        {
            Cell(47, 47);
            // Anchor 9 keeps the bottom right corner, so (47,47) lands on (23,23) of the smaller
            // canvas.
            New(24, 24, 9);
            Assert.True(IsInk(23, 23));
        }

        [Fact]
        public void F2_OpenTakesPictureSizeAndDarkPixels()
        {
            OnDialog(FileName(Picture(10, 6, Color.Black, new Rectangle(2, 3, 1, 1))));
            Click("openToolStripMenuItem");
            Assert.Equal(new Size(10, 6), Canvas.Size);
            Assert.True(IsInk(2, 3));
            Assert.False(IsInk(3, 3));
            // A file that is no picture fails before the canvas is let go, so it still draws.
            string junk = TempFile(".bmp");
            System.IO.File.WriteAllText(junk, "no picture");
            OnDialog(FileName(junk));
            // A file that is not a picture must throw, and drawing afterwards must still work.
            Assert.ThrowsAny<Exception>(() => Click("openToolStripMenuItem"));
            Cell(4, 4);
            Assert.True(IsInk(4, 4));
        }

        [Fact]
        public void F3_OpenWithColorsKeepsEachColour()
        {
            OnDialog(FileName(Picture(8, 4, Color.Blue, new Rectangle(1, 1, 1, 1))));
            Click("openWithColorsToolStripMenuItem");
            Assert.Equal(new Size(8, 4), Canvas.Size);
            Assert.Equal(Color.Blue.ToArgb(), Canvas.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void F4_ImportsScalePictureToTheGrid()
        {
            foreach (var item in new[] { "importAndFitToolStripMenuItem", "importProportionallyToolStripMenuItem" })
            {
                // The 96x96 picture is halved onto 48x48, so the square at 20..23 lands on 10..11.
                OnDialog(FileName(Picture(96, 96, Color.Black, new Rectangle(20, 20, 4, 4))));
                Click(item);
                Assert.Equal(new Size(48, 48), Canvas.Size);
                Assert.True(IsInk(11, 11));
                Assert.False(IsInk(20, 20));
            }
        }

        [Fact]
        public void F6_SaveWritesTheCanvasTwice()
        {
            for (int i = 0; i < 2; i++)
            {
                // Each pass adds a pen cell and saves to a new file. The saved bitmap must show
                // red there but not at (5,5).
                Cell(i, 4);
                string path = TempFile(".bmp");
                OnDialog(FileName(path));
                Click("saveToolStripMenuItem");
                using (var saved = new Bitmap(path))
                {
                    Assert.Equal(new Size(48, 48), saved.Size);
                    Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(i, 4).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), saved.GetPixel(5, 5).ToArgb());
                }
            }
            // The GIF filter writes a GIF file.
            string gif = TempFile("");
            // Index 2 of the dialog's file type list is the GIF filter. The name has no extension,
            // and the file appears with ".GIF" appended.
            OnDialog(dlg => { Find<ComboBox>(dlg, c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = 2; FileName(gif)(dlg); });
            Click("saveToolStripMenuItem");
            using (var saved = Image.FromFile(gif + ".GIF")) Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif, saved.RawFormat);
        }

        [Fact]
        public void F7_ExitEndsTheProgram()
        {
            Click("toolStripMenuItem1");
            Assert.True(Form.IsDisposed);
            // UiEnded(5000) must report that the UI run has ended.
            Assert.True(UiEnded(5000));
        }

        [Fact]
        public void E1_UndoRedoFollowTheHistory()
        {
            Cell(1, 1);
            Cell(2, 2);
            Assert.True(Get<ToolStripMenuItem>("undoToolStripMenuItem").Enabled);
            Click("undoToolStripMenuItem");
            Assert.True(IsInk(1, 1));
            Assert.False(IsInk(2, 2));
            Assert.True(Get<ToolStripMenuItem>("redoToolStripMenuItem").Enabled);
            Click("redoToolStripMenuItem");
            Assert.True(IsInk(2, 2));
            // Redo is disabled once the history is back at its latest step, and undo is disabled
            // once both strokes are undone.
            Assert.False(Get<ToolStripMenuItem>("redoToolStripMenuItem").Enabled);
            Click("undoToolStripMenuItem");
            Click("undoToolStripMenuItem");
            Assert.False(IsInk(1, 1));
            Assert.False(Get<ToolStripMenuItem>("undoToolStripMenuItem").Enabled);
        }

        [Fact]
        public void E2_FloatingPasteStampsOnce()
        {
            // Mono's X11 clipboard carries text only, so Paste finds no picture here; the test starts
            // from the state that Paste leaves: the picture floating over the grid.
            var b = new Bitmap(3, 1);
            b.SetPixel(0, 0, Color.Black); b.SetPixel(1, 0, Color.White); b.SetPixel(2, 0, Color.Black);
            // White becomes transparent, so only the two black cells should stamp.
            b.MakeTransparent(Color.White);
            Set("ClipBArea", b); Set("PasteClip", true);
            Run(() => Form.picClip.Visible = true);
            Cell(5, 5);
            Assert.True(IsInk(5, 5) && IsInk(7, 5));
            Assert.False(IsInk(6, 5));
            // Stamping hides the floating picture and clears PasteClip, so a second click would
            // not stamp again.
            Assert.False(Form.picClip.Visible);
            Assert.False(Get<bool>("PasteClip"));
        }

        [Fact]
        public void E3_ClearLeavesBlankCanvasOfCurrentSize()
        {
            New(64, 32);
            Cell(3, 3);
            // menuItem9 blanks the canvas but keeps its 64x32 size.
            Click("menuItem9");
            Assert.Equal(new Size(64, 32), Canvas.Size);
            Assert.False(IsInk(3, 3));
        }
    }
}
