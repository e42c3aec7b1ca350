/*
 * Checks the main form's starting state, which is a blank 48x48 canvas at zoom 5 on the draw panel
 * with undo and redo disabled. It also checks that the menu items switch between the draw, font
 * and code panels. Each test gets a new form from Ui.
 */
using System.Windows.Forms;
using Xunit;

namespace LCD_Image_Converter.Tests
{
    public class StartTests : Ui
    {
        [Fact]
        public void S1_StartsOnDrawPanelWithBlank48x48CanvasAtZoom5()
        {
            Assert.True(Run(() => Form.Visible));
            Assert.True(Get<Panel>("panelDraw").Visible);
            Assert.Equal(5, Get<byte>("Mass"));
            var canvas = Canvas;
            Assert.Equal(48, canvas.Width);
            Assert.Equal(48, canvas.Height);
            // 240 is 48 cells times Mass 5.
            Assert.Equal(240, Get<Panel>("pan1").Width);
            // Corners that are neither transparent nor white would mean the canvas does not start
            // blank.
            Assert.False(IsInk(0, 0) || IsInk(47, 47));
            Assert.False(Get<ToolStripMenuItem>("undoToolStripMenuItem").Enabled);
            Assert.False(Get<ToolStripMenuItem>("redoToolStripMenuItem").Enabled);
            Assert.True(Get<ToolBar>("toolBar1").Buttons[0].Pushed);
        }

        [Fact]
        public void S2_PanelMenuItemsSwitchPanels()
        {
            Click("fontConverterToolStripMenuItem");
            Assert.True(Get<Panel>("panel_Fonts").Visible);
            Assert.False(Get<Panel>("panelDraw").Visible);
            Click("viewCodeToolStripMenuItem");
            Assert.True(Get<Panel>("panel_Code").Visible);
            Assert.False(Get<Panel>("panel_Fonts").Visible);
            Click("drawImageToolStripMenuItem");
            Assert.True(Get<Panel>("panelDraw").Visible);
            Assert.False(Get<Panel>("panel_Code").Visible);
            // Returning to the draw panel keeps the 48-wide canvas.
            Assert.Equal(48, Canvas.Width);
        }
    }
}
