/*
 * Checks the drawing tools by pressing toolbar buttons through Tool, dragging or clicking over
 * grid cells, and then testing whether a cell holds ink. Each test starts from the default 48x48
 * canvas, which a size check shows at five screen pixels per cell. Some tests set form fields
 * directly through Get and Set, or raise protected handlers with Raise, to reach states that no
 * single click gives.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class DrawTests : Ui
    {
        [Fact]
        public void D1_PenSetsAndClearsCells_KeyDPushesPen()
        {
            Drag(3, 4, 5, 4);
            Assert.True(IsInk(3, 4) && IsInk(5, 4));
            // A right click on a cell clears it.
            Cell(3, 4, MouseButtons.Right);
            Assert.False(IsInk(3, 4));
            // Choosing another tool releases the pen button, and the 'd' key presses it again.
            Tool(1);
            Assert.False(Get<ToolBar>("toolBar1").Buttons[0].Pushed);
            Run(() => Raise(Form, "OnKeyPress", new KeyPressEventArgs('d')));
            Assert.True(Get<ToolBar>("toolBar1").Buttons[0].Pushed);
        }

        [Fact]
        public void D2_ShapesDrawFromPressToRelease()
        {
            // The line covers both ends it was dragged between and stops there.
            Tool(1); Drag(1, 1, 6, 1);
            for (int x = 1; x <= 6; x++) Assert.True(IsInk(x, 1));
            Assert.False(IsInk(7, 1));
            // Tool 4 is checked as an outline: a corner and an edge are inked, the centre is not.
            // Tool 5 fills its box, centre included.
            Tool(4); Drag(10, 10, 14, 14);
            Assert.True(IsInk(10, 10) && IsInk(14, 12));
            Assert.False(IsInk(12, 12));
            Tool(5); Drag(20, 10, 24, 14);
            Assert.True(IsInk(22, 12) && IsInk(24, 14));
            // Tool 2 inks the top middle of its box but not the centre; tool 3 inks its centre.
            Tool(2); Drag(30, 10, 40, 20);
            Assert.True(IsInk(35, 10));
            Assert.False(IsInk(35, 15));
            Tool(3); Drag(30, 30, 40, 40);
            Assert.True(IsInk(35, 35));
            // Dragged up and to the left, a shape fills the same box.
            Tool(5); Drag(24, 24, 20, 20);
            Assert.True(IsInk(20, 20) && IsInk(24, 24));
            Tool(4); Drag(14, 24, 10, 20);
            Assert.True(IsInk(10, 20) && IsInk(14, 22));
            // The box runs from x 20 to 26, so (20,43) is on the left edge, halfway down.
            Tool(3); Drag(26, 46, 20, 40);
            Assert.True(IsInk(20, 43));
        }

        [Fact]
        public void D2_PenWidthAndDashStyle()
        {
            Run(() => Get<NumericUpDown>("PenWdth").Value = 3);
            Tool(1); Drag(2, 10, 20, 10);
            // At width 3 a horizontal line at y=10 also covers the rows above and below it.
            Assert.True(IsInk(10, 9) && IsInk(10, 11));
            Run(() => { Get<NumericUpDown>("PenWdth").Value = 1; Get<VScrollBar>("vScrollBar1").Value = 0; });
            Drag(2, 20, 20, 20);
            int set = 0;
            for (int x = 2; x <= 20; x++) if (IsInk(x, 20)) set++;
            // Setting vScrollBar1 to 0 must leave the 19 cells along the line partly inked: at
            // least one, but not all.
            Assert.InRange(set, 1, 14);
        }

        [Fact]
        public void D3_TextStampsRedAndTooBigTextSelectsPen()
        {
            Tool(6);
            Assert.True(Get<GroupBox>("grpTxt").Visible);
            Run(() => Form.txtD.Text = "T");
            // Typing text shows a floating picClip, and the next click stamps it in red.
            Assert.True(Form.picClip.Visible);
            Cell(10, 10);
            var canvas = Canvas;
            int red = 0;
            for (int x = 10; x < 48; x++) for (int y = 10; y < 48; y++) if (canvas.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) red++;
            Assert.True(red > 3);

            string said = null;
            Run(() => Form.fntDial.Font = new Font(FontFamily.GenericSansSerif, 72));
            // The font dialog is answered Ok, and the message that follows is captured.
            OnDialog(dlg => { OnDialog(Message(t => said = t)); Ok(dlg); });
            Click("btnF");
            Assert.Equal("The text is bigger than canvas size! Choose smaller font!", said);
            // Text too large for the canvas drops back to the pen tool and releases the text
            // button.
            Assert.True(Get<ToolBar>("toolBar1").Buttons[0].Pushed);
            Assert.False(Get<ToolBar>("toolBar1").Buttons[6].Pushed);
        }

        [Fact]
        public void D4_FlipsAndRotationMoveAPixel()
        {
            // On 48x48, tool 7 maps x to 47-x, so (1,2) goes to (46,2). Tool 8 maps y to 47-y,
            // giving (46,45).
            Cell(1, 2);
            Tool(7);
            Assert.True(IsInk(46, 2));
            Tool(8);
            Assert.True(IsInk(46, 45));
            // Tool 9 maps (x,y) to (height-1-y, x), so (46,45) goes to (2,46).
            Tool(9);
            Assert.True(IsInk(2, 46));
            Assert.False(IsInk(46, 45));
            // A canvas that is not square swaps its width and height.
            New(20, 10, 1);
            Cell(0, 0);
            Tool(9);
            Assert.Equal(new Size(10, 20), Canvas.Size);
            // At five screen pixels per cell, 10x20 cells give a 50x100 panel. The pixel at (0,0)
            // moves to (9,0).
            Assert.Equal(new Size(50, 100), Get<Panel>("pan1").Size);
            Assert.True(IsInk(9, 0));
            Assert.False(IsInk(0, 0));
        }

        [Fact]
        public void D5_BrushAndBackColourDialogs()
        {
            Run(() => Get<ColorDialog>("clrD").Color = Color.Blue);
            // Ok answers the colour dialog that tool 11 opens; brsh_Color and threshold_Argb both
            // take its colour.
            OnDialog(Ok); Tool(11);
            Assert.Equal(Color.Blue.ToArgb(), Get<Color>("brsh_Color").ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Get<int>("threshold_Argb"));
            Run(() => Get<ColorDialog>("clrD").Color = Color.Yellow);
            OnDialog(Ok); Tool(12);
            Assert.Equal(Color.Yellow.ToArgb(), Get<Panel>("pan1").BackColor.ToArgb());
        }

        [Fact]
        public void D6_ColourSampleTakesCellColour()
        {
            Set("brsh_Color", Color.Blue);
            Cell(2, 2);
            Set("brsh_Color", Color.Red);
            // Tool 13 makes the next click copy the cell's colour into the brush and then presses
            // the pen button again.
            Tool(13);
            Cell(2, 2);
            Assert.Equal(Color.Blue.ToArgb(), Get<Color>("brsh_Color").ToArgb());
            Assert.Equal("Brush Color: 0, 0, 255", Get<StatusBarPanel>("statBrush").Text);
            Assert.True(Get<ToolBar>("toolBar1").Buttons[0].Pushed);
        }

        [Fact]
        public void D7_ColourFromImageGivesRgb565()
        {
            string path = TempFile(".bmp");
            using (var b = new Bitmap(20, 20))
            {
                // Left half red, right half blue.
                using (var g = Graphics.FromImage(b)) { g.Clear(Color.Red); g.FillRectangle(Brushes.Blue, 10, 0, 10, 20); }
                b.Save(path);
            }
            OnDialog(FileName(path)); Tool(15);
            Assert.True(Get<PictureBox>("GetClr").Visible);
            // A left click sets the fore colour and a right click the back colour, both as RGB565:
            // pure red is F800 and pure blue 001F.
            Mouse("GetClr", "Down", MouseButtons.Left, 20, 50);
            Mouse("GetClr", "Down", MouseButtons.Right, 180, 50);
            Assert.Equal("F800", Get<TextBox>("tColor_f").Text);
            Assert.Equal("001F", Get<TextBox>("tColor_b").Text);
        }

        [Fact]
        public void D8_ZoomFrom5KeepsPicture()
        {
            Cell(7, 8);
            var scale = Get<TrackBar>("numScale");
            Run(() => { scale.Value = 8; Raise(scale, "OnScroll", System.EventArgs.Empty); });
            Assert.Equal(48 * 8, Get<Panel>("pan1").Width);
            Assert.True(IsInk(7, 8));
            Run(() => { scale.Value = 3; Raise(scale, "OnScroll", System.EventArgs.Empty); });
            // Scale 3 is not taken: Mass stays 8 and the panel keeps its 384-pixel width.
            Assert.Equal(8, Get<byte>("Mass"));
            Assert.Equal(48 * 8, Get<Panel>("pan1").Width);
        }
    }
}
