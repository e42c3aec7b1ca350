/*
 * Decodes stored monochrome pictures from the byte array arrPict into an enlarged cell grid,
 * encodes bitmaps into the shared arrDataBytes list, and handles the form's option controls. The
 * four Draw methods read a field at startI+2, size the magnified DrawingArea and the 1:1 TrueSize
 * bitmap, then walk the data bytes bit by bit and call FillR for each set bit. The four Fill
 * methods threshold each pixel's ARGB value and pack the results MSB- or LSB-first into bytes.
 * Before those bytes they append entries to arrPict_Width and arrOffset. The check-box pairs and
 * combo boxes set the shared flags (vertFlg, ColorFlg, IsCompressed, H_Encoding, B_Endian,
 * Compression), and SelectionForm builds a dialog whose OK button fills arr_Checked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LCD_Image_Converter
{
    public partial class frmMDI : Form
    {
        #region Bitmap_Drawing
        /// <summary>
        /// Рисует битмап, с порядком байт MSB (horizontal)
        /// </summary>
        /// <param name="startI"> - байт, с которого начинается картинка</param>
        /// <param name="Size_Of_Picture">- размер картинки в байтах</param>
        /// <param name="posX"> - позиция Х</param>
        /// <param name="posY">- позиция У</param>
        private void DrawsH_Big(int startI, int Size_Of_Picture, int posX, int posY)
        {
            int width_px, height_px, countX, countY, f;
            byte width_field;
            byte i = 8;
            // The field at startI+2 is bytes per row when uncompressed and pixel width when
            // compressed, so the two branches below derive width and height differently.
            width_field = (byte)arrPict.GetValue(startI+2);
            // Uncompressed example: width_field 2 and Size_Of_Picture 32 give 16 pixels across and
            // 32 / 2 = 16 rows. Compressed example: width_field 12 and 18 bytes give 144 bits / 12
            // = 12 rows.
            if (!IsCompressed) { width_px = width_field * 8; height_px = Size_Of_Picture / width_field; }
            else { width_px = width_field; height_px = Size_Of_Picture * 8 / width_field; }

            // Each source pixel becomes a Mass-by-Mass cell in DrawingArea, while TrueSize keeps
            // the picture at 1:1.
            DrawingArea = new Bitmap(width_px * Mass , height_px * Mass );
            DrawingArea.MakeTransparent(pan1.BackColor);
            TrueSize = new Bitmap(width_px, height_px);

            // The grid panel is sized to the magnified picture and placed 60 pixels to the right
            // of the PictB preview.
            pan1.Size = new Size(DrawingArea.Width, DrawingArea.Height);
            PictB.Size = TrueSize.Size;
            pan1.Left = PictB.Left + PictB.Width + 60;
            brSize.Text = width_px + " x " + height_px;
            DrawNet(DrawingArea);            
            countX = 0; countY = 0;
            byte mB, mask;
            // Data bytes follow a 3-byte header. With ColorFlg they also follow the four colour
            // bytes that the Fill methods write from tColor_b and tColor_f.
            int data_start = 3;
            if (ColorFlg ) data_start += 4; //если есть номер цвета - добавляем поле с цветовой кодировкой
            brsh_Color = Color.Red;


            // The loop covers exactly Size_Of_Picture bytes, from startI+data_start through
            // startI+data_start+Size_Of_Picture-1.
            for (f = startI + data_start; f <= startI + Size_Of_Picture + data_start-1; f++)
            {
                // If the picture claims more bytes than arrPict holds, drawing stops and the rest
                // of the grid stays empty.
                if (f>= arrPict.Length) return;
                mB = (byte)arrPict.GetValue(f); i = 0;

                for (; i < 8; i++)
                {
                    // MSB-first: i = 0 tests 0x80 for the leftmost pixel of the byte, and i = 7
                    // tests 0x01.
                    mask = (byte)(128 >> i);
                    if ((mB & mask) == mask)
                    {
                        FillR(countX, countY, MouseButtons.Left);
                    }

                    // Bits are consumed without regard to byte boundaries. In compressed mode a
                    // row can start mid-byte: with width 12, bits 4 to 7 of the second byte begin
                    // row 1. In uncompressed mode width_px is a multiple of 8, so rows stay
                    // byte-aligned.
                    countX++;
                    if (countX == width_px) { countX = 0; countY++; }
                }
            }
        }

        /// <summary>
        /// Рисует битмап, с порядком байт LSB (horizontal)
        /// </summary>
        /// <param name="startI"> - байт, с которого начинается картинка</param>
        /// <param name="Size_Of_Picture">- размер картинки в байтах</param>
        /// <param name="posX"> - позиция Х</param>
        /// <param name="posY">- позиция У</param>
        private void DrawsH_Little(int startI, int Size_Of_Picture, int posX, int posY)
        {
            int width_px, height_px, countX, countY, f;
            byte width_field; 
            byte i = 7;
            // Same header layout and data offsets as DrawsH_Big; only the bit order inside each
            // byte differs.
            width_field = (byte)arrPict.GetValue(startI + 2);
            if (!IsCompressed) { width_px = width_field * 8; height_px = Size_Of_Picture / width_field; }
            else { width_px = width_field; height_px = (Size_Of_Picture * 8 - 1) / width_field; }

            DrawingArea = new Bitmap(width_px * Mass, height_px * Mass);
            DrawingArea.MakeTransparent(pan1.BackColor);
            TrueSize = new Bitmap(width_px, height_px);

            pan1.Size = new Size(DrawingArea.Width, DrawingArea.Height);
            PictB.Size = TrueSize.Size;
            pan1.Left = PictB.Left + PictB.Width + 60;
            brSize.Text = width_px + " x " + height_px;
            DrawNet(DrawingArea);
            countX = 0; countY = 0;
            byte mB, mask;
            int data_start = 3;
            if (ColorFlg) data_start += 4; //если есть номер цвета - добавляем поле с цветовой кодировкой
            brsh_Color = Color.Red;

            for (f = startI + data_start; f <= startI + Size_Of_Picture + data_start-1; f++)
            {
                if (f>= arrPict.Length) return;

                mB = (byte)arrPict.GetValue(f);
                // i counts down from 7, so the first mask is 128 >> 7 = 0x01. The least
                // significant bit is therefore the leftmost pixel.
                i = 7;
                for (; i >= 0; i--)
                {
                    mask = (byte)(128 >> i);
                    if ((mB & mask) == mask)
                    {
                        FillR(countX, countY, MouseButtons.Left);
                    }

                    countX++;
                    if (countX == width_px) { countX = 0; countY++; }
                    // i is a byte, so i >= 0 is always true and decrementing 0 would wrap to 255.
                    // This break is what ends the inner loop after the eighth bit.
                    if (i == 0) break;

                }
            }
        }

        /// <summary>
        /// Рисует битмап, с порядком байт MSB (vertical)
        /// </summary>
        /// <param name="startI"> - байт, с которого начинается картинка</param>
        /// <param name="Size_Of_Picture">- размер картинки в байтах</param>
        /// <param name="posX"> - позиция Х</param>
        /// <param name="posY">- позиция У</param>
        private void DrawV_Big(int startI, int Size_Of_Picture, int posX, int posY)
        {
            int width_px, height_px, countX, countY, f, rem, divd;
            byte width_field;
            short colIndex = 0;
            // In vertical order the field at startI+2 gives the height: bytes per column when
            // uncompressed and pixels when compressed.
            width_field = (byte)arrPict.GetValue(startI+2);
            // Uncompressed example: width_field 2 gives height 16, and 32 bytes / 2 gives 16
            // columns.
            if (!IsCompressed) { height_px = width_field * 8; width_px = Size_Of_Picture / width_field; }
            else { height_px = width_field; width_px = (Size_Of_Picture * 8 / width_field); }
            // divd counts full 8-row bands and rem the rows in a partial last band. A height of 12
            // gives divd 1 and rem 4.
            rem = height_px % 8; divd = height_px / 8;
            
            DrawingArea = new Bitmap(width_px * Mass, height_px * Mass);
            DrawingArea.MakeTransparent(pan1.BackColor);
            TrueSize = new Bitmap(width_px, height_px);

            pan1.Size = new Size(DrawingArea.Width, DrawingArea.Height);
            PictB.Size = TrueSize.Size;
            pan1.Left = PictB.Left + PictB.Width + 60;
            // This is read back from the panel size divided by Mass, so it matches width_px x
            // height_px only when Mass divides evenly into both.
            brSize.Text = (pan1.Width / Mass) + " x " + (pan1.Height / Mass);
            DrawNet(DrawingArea);            
            countX = 0; countY = 0;
            byte mB, mask;
            // CurrentLength is the exclusive bottom row of the band being filled; it grows by 8
            // each time a band is finished across all columns.
            int CurrentLength = 8;
            int data_start = 3;
            if (ColorFlg) data_start += 4; //если есть номер цвета - добавляем поле с цветовой кодировкой
            brsh_Color = Color.Red;

            for (f = startI + data_start; f <= startI + Size_Of_Picture + data_start-1; f++)
            {
                if (f >= arrPict.Length) return;

                mB = (byte)arrPict.GetValue(f);
                colIndex = 0;
                // Each byte supplies a vertical strip of pixels, with MSB 0x80 as the topmost
                // pixel.
                for (; colIndex < 8; colIndex++)
                {
                    mask = (byte)(128 >> colIndex);
                    if ((mB & mask) == mask)
                    {
                        FillR(countX, countY, MouseButtons.Left);
                    }

                    // Moving down one row per bit, the walk jumps to the next column when the band
                    // or the picture bottom is reached. countY is then rewound to the band top.
                    // With height 16, the first byte fills rows 0 to 7 of column 0 and countY hits
                    // 8, so countX becomes 1 and countY goes back to 0.
                    countY++;
                    if (countY >= height_px || countY == CurrentLength)
                    {

                        countX++;
                        // In a partial last band the rewind is rem instead of 8. With height 12,
                        // countY reaches 12 at the picture bottom, which is above divd*8 = 8, so
                        // it drops by 4 back to 8.
                        if (countY > divd * 8) countY -= rem; else countY -= 8;
                    }
                    // After the last column of a band, drawing returns to column 0 of the next
                    // band: countY moves down 8 from the band top and CurrentLength moves 8
                    // further.
                    if (countX == width_px) { countX = 0; countY += 8; CurrentLength += 8; }
                }
            }
        }

        /// <summary>
        /// Рисует битмап, с порядком байт LSB (vertical)
        /// </summary>
        /// <param name="startI"> - байт, с которого начинается картинка</param>
        /// <param name="Size_Of_Picture">- размер картинки в байтах</param>
        /// <param name="posX"> - позиция Х</param>
        /// <param name="posY">- позиция У</param>
        private void DrawV_Little(int startI, int Size_Of_Picture, int posX, int posY)
        {
            int width_px, height_px, countX, countY, f;
            byte width_field;
            // colIndex is signed, so the countdown loop ends normally when it passes 0 to -1.
            sbyte colIndex = 7;
            width_field = (byte)arrPict.GetValue(startI+2);
            // Vertical LSB: compressed uses the height field directly. Uncompressed gives height_px =
            // 8 * width_field and width = total bits / height; 32 bytes with width_field 2 give a
            // 16 x 16 picture.
            if (IsCompressed) { height_px = width_field; width_px = ((Size_Of_Picture * 8 - 1) / width_field); }
            else { height_px = 8 * width_field; width_px = Size_Of_Picture * 8 / height_px; }

            DrawingArea = new Bitmap(width_px * Mass, height_px * Mass);
            TrueSize = new Bitmap(width_px, height_px);

            pan1.Size = new Size(DrawingArea.Width, DrawingArea.Height);
            PictB.Size = TrueSize.Size;
            pan1.Left = PictB.Left + PictB.Width + 60;
            brSize.Text = (pan1.Width / Mass) + " x " + (pan1.Height / Mass);
            DrawNet(DrawingArea);
            countX = 0; countY = 0;
            byte mB, mask;
            // Here CurrentLength is the last row of the band inclusive (7, 15, ...), which is why
            // the test below uses > rather than ==.
            int data_start = 3, CurrentLength = 7;
            if (ColorFlg) data_start += 4; //если есть номер цвета - добавляем поле с цветовой кодировкой
            brsh_Color = Color.Red;

            for (f = startI + data_start; f <= startI + Size_Of_Picture + data_start-1; f++)
            {
                if (f >= arrPict.Length) return;

                mB = (byte)arrPict.GetValue(f);
                colIndex = 7;
                for (; colIndex >= 0; colIndex--)
                {
                    // colIndex starts at 7, so mask 0x01 is the topmost pixel of each vertical
                    // strip.
                    mask = (byte)(128 >> colIndex);
                    if ((mB & mask) == mask)
                    {
                        FillR(countX, countY, MouseButtons.Left);
                    }

                    countY++;
                    if (countY >= height_px || countY > CurrentLength)
                    {

                        countX++;
                        // The rewind here is always 8 rows, with no separate case for a partial
                        // last band.
                        countY -= 8;
                    }
                    if (countX == width_px) { countX = 0; countY += 8; CurrentLength += 8; }
                }
            }
        }
        #endregion
        #region General_procedures
        #region Form_and_controls_handling
        private void frmMDI_Load(object sender, EventArgs e)
        {
            // GetClr's position and the first undo snapshot below are taken after
            // InitializeDrawingArea, from pan1's bounds and the current TrueSize.
            InitializeDrawingArea();
            panelDraw.Visible = true; //Видимая форма 1
            panel_Fonts.Visible = false; //невидимые формы -  2 и 3
            panel_Code.Visible = false;
            panel_Fonts.Dock = DockStyle.None;
            panel_Code.Dock = DockStyle.None;
            panelDraw.Dock = DockStyle.Fill;

            // The colour picker sits 50 pixels to the right of the grid panel, aligned with its
            // top.
            GetClr.Location = new Point(pan1.Left + pan1.Width + 50, pan1.Top);

            // A new bitmap is made from TrueSize so the undo history holds its own starting image
            // rather than the one later edits will change.
            Bitmap undoRedoPic = new Bitmap(TrueSize, TrueSize.Size);
            undoRedo.InsertBitmapForUndoRedo(undoRedoPic);


        }
        private void btnF_Click(object sender, EventArgs e)
        {
            // The font changes only when the dialog returns OK. Assigning a different font raises
            // txtD_FontChanged, which redraws the preview.
            DialogResult rslt = fntDial.ShowDialog();
            if (rslt == DialogResult.OK){ 
               txtD.Font = fntDial.Font; }
        }
        private void txtD_TextChanged(object sender, EventArgs e)
        {
            // Text and font edits both mark txtChanged and refresh the preview the same way.
            txtChanged = true;
            PreviewTxt();
        }
        private void txtD_FontChanged(object sender, EventArgs e)
        {
            txtChanged = true;
            PreviewTxt();
        }
        private void chkHor_CheckedChanged(object sender, EventArgs e)
        {
            // Each pair keeps exactly one box checked: checking one clears its partner, and
            // clearing one checks its partner. Setting the partner raises its handler, but the
            // ping-pong stops because CheckBox raises CheckedChanged only when the value actually
            // changes.
            if (chkHor.Checked) { chkV.Checked = false; vertFlg = false; }
            else { vertFlg = true; chkV.Checked = true; }
        }
        private void chkV_CheckedChanged(object sender, EventArgs e)
        {
            if (chkV.Checked) { chkHor.Checked = false; vertFlg = true; }
            else { chkHor.Checked = true; vertFlg = false; }
        }
        private void chkMono_CheckedChanged(object sender, EventArgs e)
        {
            // Mono and Color work as a pair; ColorFlg decides whether four colour bytes are
            // written and skipped around the pixel data.
            if (chkMono.Checked) { chkColor.Checked = false; ColorFlg = false; }
            else { ColorFlg = true; chkColor.Checked = true; }

        }
        private void chkColor_CheckedChanged(object sender, EventArgs e)
        {
            if (chkColor.Checked) { chkMono.Checked = false; ColorFlg = true; }
            else { ColorFlg = false; chkMono.Checked = true; }

        }
        private void chCompress_CheckedChanged(object sender, EventArgs e)
        {
            // The compression pair drives IsCompressed, which both the Draw methods and the
            // encoders' callers depend on.
            if (chCompress.Checked == true) 
            { IsCompressed = true; chUncompress.Checked = false; }
            else { IsCompressed = false; chUncompress.Checked = true; }
        }
        private void chUncompress_CheckedChanged(object sender, EventArgs e)
        {
            if (chUncompress.Checked == true) { IsCompressed = false; chCompress.Checked = false; }
            else { IsCompressed = false; chCompress.Checked = true; }
        }
        /// <summary>
        /// Filling from picture
        /// </summary>
        private void FillR_Font(int x1, int y1, MouseButtons button, Bitmap TrueBmp)
        {

            // Cells outside the target bitmap are ignored, so clicks beyond the picture change
            // nothing.
            if (x1 >= TrueBmp.Width || y1 >= TrueBmp.Height) return;
            // The enlarged cell is drawn on ClipScale at Mass scale, while TrueBmp receives the
            // single matching pixel.
            Graphics _g = Graphics.FromImage(ClipScale);
            // A left click fills the cell with brsh_Color and a black outline, and sets the true
            // pixel to red.
            if (button == MouseButtons.Left)
            {
                using (SolidBrush cell = new SolidBrush(brsh_Color)) _g.FillRectangle(cell, x1 * Mass,
                   y1 * Mass, Mass, Mass);
                _g.DrawRectangle(Pens.Black, x1 * Mass,
                   y1 * Mass, Mass, Mass);

                TrueBmp.SetPixel(x1, y1, Color.Red);
            }
            // A right click erases the cell and the true pixel back to picClip_Font's background
            // colour.
            if (button == MouseButtons.Right)
            {
                if (x1 > TrueBmp.Width || y1 > TrueBmp.Height) return;

                using (SolidBrush cell = new SolidBrush(picClip_Font.BackColor)) _g.FillRectangle(cell, x1 * Mass,
                   y1 * Mass, Mass, Mass);
                _g.DrawRectangle(Pens.Black, x1 * Mass,
                y1 * Mass, Mass, Mass);

                TrueBmp.SetPixel(x1, y1, picClip_Font.BackColor);
            }
            // The Graphics object is disposed here and not by using, so an exception between
            // creation and this line would leave it undisposed.
            _g.Dispose();
            this.Invalidate();
        }
        private void btnScale_Click(object sender, EventArgs e)
        {
            // Rescaling does nothing until flowLayoutPanel1 holds at least one item.
            if (flowLayoutPanel1.Controls.Count == 0) return;
            // The new scale is applied by redrawing the current item through Preview, which
            // rebuilds the magnified grid at the new Mass.
            Mass = (byte)numMass.Value;
            Preview(Current_Index);
        }
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects horizontal encoding; any other index selects vertical.
            if (comboBox2.SelectedIndex == 0) H_Encoding = true;
            else H_Encoding = false;

            Combo_Pict_Show();
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects big-endian (MSB-first) bit order.
            if (comboBox1.SelectedIndex == 0) { B_Endian = true; }
            else { B_Endian = false; }
            Combo_Pict_Show();
        }
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects compressed packing.
            if (comboBox3.SelectedIndex == 0) { Compression = true; }
            else { Compression = false; }
            Combo_Pict_Show();
        }

        private void Combo_Pict_Show()
        {
            // Each of the eight flag combinations picks an endian diagram and an encoding diagram.
            // Horizontal modes use a wide 128 x 21 endian strip at (32, 11); vertical modes use a
            // tall 21 x 128 strip at (11, 39).
            if (H_Encoding == true && Compression == true && B_Endian == true)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.Big;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.Horiz_compress;
                pic_endian.Size = new System.Drawing.Size(128, 21);
                pic_endian.Location = new Point(32, 11);
            }
            if (H_Encoding == true && Compression == false && B_Endian == true)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.Big;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources._8bit_wdth;
                pic_endian.Size = new System.Drawing.Size(128, 21);
                pic_endian.Location = new Point(32, 11);
            }
            if (H_Encoding == true && Compression == true && B_Endian == false)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.Little;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.Horiz_compress;
                pic_endian.Size = new System.Drawing.Size(128, 21);
                pic_endian.Location = new Point(32, 11);
            }
            if (H_Encoding == true && Compression == false && B_Endian == false)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.Little;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources._8bit_wdth;
                pic_endian.Size = new System.Drawing.Size(128, 21);
                pic_endian.Location = new Point(32, 11);
            }
            if (H_Encoding == false && Compression == true && B_Endian == true)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_big;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_compress;
                pic_endian.Size = new System.Drawing.Size(21, 128);
                pic_endian.Location = new Point(11, 39);
            }
            if (H_Encoding == false && Compression == false && B_Endian == true)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_big;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_uncompress;
                pic_endian.Size = new System.Drawing.Size(21, 128);
                pic_endian.Location = new Point(11, 39);
                encoding_pict.Height = 128;
            }
            if (H_Encoding == false && Compression == true && B_Endian == false)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_little;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_compress;
                pic_endian.Size = new System.Drawing.Size(21, 128);
                pic_endian.Location = new Point(11, 39);
            }
            if (H_Encoding == false && Compression == false && B_Endian == false)
            {
                pic_endian.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_little;
                encoding_pict.BackgroundImage = LCD_Image_Converter.Properties.Resources.vert_uncompress;
                pic_endian.Size = new System.Drawing.Size(21, 128);
                pic_endian.Location = new Point(11, 39);
            }
        }
        /// <summary>
        /// ///////////////////////////////MSB With compression
        /// </summary>
        private void Fill_Horiz_Compressed_Big(Bitmap pict)
        {
            // The wait cursor covers the per-pixel GetPixel loop, which is slow on large bitmaps.
            this.Cursor = Cursors.WaitCursor;
            ushort width_pict = (ushort)pict.Width;
            ushort height_pict = (ushort)pict.Height;
            // Compressed entries record the width in pixels, whereas the uncompressed encoders
            // record bytes per row.
            arrPict_Width.Add(width_pict);
            // The offset stored is the index of the last byte already in the list, one before
            // where this picture's data begins. It is -1 when the list is empty.
            arrOffset.Add(arrDataBytes.Count - 1);
            ushort x;
            ushort y;
            int curr_Argb, Color_Curr;
            byte bit_index = 0;//Для 8*Х тетрадей

            // The four colour bytes come from the first four hex digits of tColor_b and tColor_f,
            // high byte first. Text shorter than four characters or not in hex makes Substring or
            // byte.Parse throw.
            if (ColorFlg == true)
            {

                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
            }
            byte _Byte = 0;
            // height_pict - 1 is computed as int, so a zero-height bitmap gives -1 and neither
            // loop runs.
            for (y = 0; y <= height_pict - 1; y++)
            {
                for (x = 0; x <= width_pict - 1; x++)
                {
                    Color cur_clr = pict.GetPixel(x, y);
                    curr_Argb = cur_clr.ToArgb();

                    // A pixel is set when its signed ARGB value is at or below the threshold. That
                    // value is threshold_Argb if one was picked, otherwise light gray; opaque colours
                    // are negative, so darker values compare lower.
                    if (threshold_Argb != 0)
                        Color_Curr = threshold_Argb;
                    else
                        Color_Curr = Color.LightGray.ToArgb();
                    if (curr_Argb <= Color_Curr)
                    {
                        // MSB-first: bit_index 0 sets 0x80, so the leftmost pixel lands in the
                        // highest bit.
                        _Byte = (byte)(_Byte | (128 >> bit_index));
                    }
                    bit_index++;
                    // Bytes are flushed every 8 pixels regardless of row ends, so rows pack
                    // continuously. With width 12, row 0 fills one byte plus 4 bits, and row 1's
                    // first 4 pixels complete the second byte.
                    if (bit_index == 8)
                    {
                        bit_index = 0;
                        arrDataBytes.Add(_Byte);//To Data bytes
                        _Byte = 0;
                    }
                }
                // After the last row the byte in progress is appended even if only partly filled,
                // with its unused bits left zero.
                if (y == height_pict - 1)
                {
                    bit_index = 0;
                    arrDataBytes.Add(_Byte);//To Data bytes
                    _Byte = 0;
                }
            }
            this.Cursor = Cursors.Default;
        }
        ///// <summary>
        ///// ///////////////////////////////LSB With compression
        ///// </summary>
        private void Fill_Horiz_Compressed_Little(Bitmap pict)
        {
            this.Cursor = Cursors.WaitCursor;
            ushort width_pict = (ushort)pict.Width;
            ushort height_pict = (ushort)pict.Height;
            arrPict_Width.Add(width_pict);
            // The offset is recorded before any colour bytes are added, just as in the MSB
            // version.
            arrOffset.Add(arrDataBytes.Count - 1);
            ushort x, y;
            int curr_Argb, Color_Curr;
            // bit_index is signed so it can reach -1, the marker for a full byte.
            sbyte bit_index = 7;

            if (ColorFlg)
            {
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
            }
            byte _Byte = 0;
            for (y = 0; y <= height_pict - 1; y++)
            {
                for (x = 0; x <= width_pict - 1; x++)
                {
                    Color cur_clr = pict.GetPixel(x, y);
                    curr_Argb = cur_clr.ToArgb();

                    if (threshold_Argb != 0) Color_Curr = threshold_Argb;
                    else Color_Curr = Color.LightGray.ToArgb();

                    if (curr_Argb <= Color_Curr)
                    {
                        // With bit_index starting at 7, the first pixel sets 128 >> 7 = 0x01, the
                        // lowest bit.
                        _Byte = (byte)(_Byte | (128 >> bit_index));// без затирания предыдущих битов используем | 

                    }
                    bit_index--;
                    if (bit_index == -1)
                    {
                        bit_index = 7;
                        arrDataBytes.Add(_Byte);//To Data bytes
                        _Byte = 0;
                    }
                }
                // As in the MSB version, the last row always ends by appending the byte in
                // progress.
                if (y == height_pict - 1)
                {
                    bit_index = 7;
                    arrDataBytes.Add(_Byte);//To Data bytes
                    _Byte = 0;
                }
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// ///////////////////////////////MSB With Uncompression
        /// </summary>
        private void Fill_Horiz_Uncompressed_Big(Bitmap pict)
        {
            this.Cursor = Cursors.WaitCursor;
            ushort width_pict = (ushort)pict.Width;
            ushort height_pict = (ushort)pict.Height;
            // Bytes_R is the width rounded up to whole bytes, so 12 pixels give 2 bytes per row.
            // It is stored in the shared field as well as in arrPict_Width.
            if (width_pict % 8 > 0) Bytes_R = (ushort)(width_pict / 8 + 1);
            else Bytes_R = (ushort)(width_pict / 8);
            arrPict_Width.Add(Bytes_R);
            arrOffset.Add((arrDataBytes.Count - 1));
            ushort x;
            ushort y;
            int curr_Argb, Color_Curr;
            byte bit_index = 0;


            if (ColorFlg == true)//Color == True
            {

                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));


            }
            byte _Byte = 0;
            for (y = 0; y <= height_pict - 1; y++)
            {
                for (x = 0; x <= width_pict - 1; x++)
                {
                    Color cur_clr = pict.GetPixel(x, y);
                    curr_Argb = cur_clr.ToArgb();
                    if (threshold_Argb != 0) Color_Curr = threshold_Argb;
                    else Color_Curr = Color.LightGray.ToArgb();
                    // The threshold test is the same as in the compressed encoders; only row
                    // padding differs.
                    if (curr_Argb <= Color_Curr)
                    {
                        _Byte = (byte)(_Byte | (128 >> bit_index));
                    }
                    bit_index++;
                    if (bit_index == 8)
                    {
                        bit_index = 0;
                        arrDataBytes.Add(_Byte);
                        _Byte = 0;
                    }
                }
                // A partly filled byte is flushed at the end of every row, so each row starts on a
                // byte boundary. With width 12, every row gives 2 bytes, the second holding 4
                // pixels and 4 zero bits. A width that is a multiple of 8 adds no extra byte.
                if (bit_index != 0)
                {
                    bit_index = 0;
                    arrDataBytes.Add(_Byte);//To Data bytes
                    _Byte = 0;
                }
            }
            this.Cursor = Cursors.Default;
        }
        ///// <summary>
        ///// ///////////////////////////////LSB With Uncompression
        ///// </summary>
        private void Fill_Horiz_Uncompressed_Little(Bitmap pict)
        {
            this.Cursor = Cursors.WaitCursor;
            ushort width_pict = (ushort)pict.Width;
            ushort height_pict = (ushort)pict.Height;
            // Same row rounding as the MSB version: 20 pixels give 3 bytes per row.
            if (width_pict % 8 > 0) Bytes_R = (ushort)(width_pict / 8 + 1);
            else Bytes_R = (ushort)(width_pict / 8);
            arrPict_Width.Add(Bytes_R);
            arrOffset.Add((arrDataBytes.Count - 1));
            ushort x;
            ushort y;
            int curr_Argb, Color_Curr;
            sbyte bit_index = 7;


            if (ColorFlg == true)//Color == True
            {
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_b.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                arrDataBytes.Add(byte.Parse(tColor_f.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
            }
            byte _Byte = 0;
            for (y = 0; y <= height_pict - 1; y++)
            {
                for (x = 0; x <= width_pict - 1; x++)
                {
                    Color cur_clr = pict.GetPixel(x, y);
                    curr_Argb = cur_clr.ToArgb();
                    if (threshold_Argb != 0) Color_Curr = threshold_Argb;
                    else Color_Curr = Color.LightGray.ToArgb();
                    if (curr_Argb <= Color_Curr)
                    {
                        _Byte = (byte)(_Byte | (128 >> bit_index));
                    }
                    bit_index--;
                    if (bit_index == -1)
                    {
                        bit_index = 7;
                        arrDataBytes.Add(_Byte);//To Data bytes
                        _Byte = 0;
                    }
                }
                // bit_index not back at 7 means the row left a partial byte, which is flushed so
                // the next row starts fresh.
                if (bit_index != 7)
                {
                    bit_index = 7;
                    arrDataBytes.Add(_Byte);//To Data bytes
                    _Byte = 0;
                }
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Запускает форму с чекбоксами
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The character picker opens only when flowLayoutPanel1 has items.
            if (flowLayoutPanel1.Controls.Count == 0) return;
            SelectionForm();
        }
        /// <summary>
        /// Печатает форму с чекбоксами - по одному на каждый символ
        /// </summary>
        private void SelectionForm()
        {
            // frmSelect and flPanel are reused between calls, so both are emptied before the
            // panel, buttons and boxes are rebuilt.
            frmSelect.Controls.Clear();
            flPanel.Controls.Clear();
            Button btnAll = new Button();
            Button btnOK = new Button();
            Button btnDe = new Button();
            flPanel.FlowDirection = FlowDirection.TopDown;
            flPanel.Location = new System.Drawing.Point(12, 12);
            flPanel.Name = "flPanel";
            flPanel.Size = new System.Drawing.Size(464, 618);
            flPanel.TabIndex = 0;

            btnAll.Location = new System.Drawing.Point(493, 12);
            btnAll.Name = "button1";
            btnAll.Size = new System.Drawing.Size(103, 31);
            btnAll.TabIndex = 1;
            btnAll.Text = "Select All";
            btnAll.UseVisualStyleBackColor = true;
            btnAll.Click += new EventHandler(button_Select_Click); //All checkboxes = true

            btnOK.Location = new System.Drawing.Point(495, 118);
            btnOK.Name = "button2";
            btnOK.Size = new System.Drawing.Size(100, 33);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(button_OK_Click);
            btnOK.UseVisualStyleBackColor = true;

            btnDe.Location = new System.Drawing.Point(495, 65);
            btnDe.Name = "Deselect";
            btnDe.Size = new System.Drawing.Size(100, 33);
            btnDe.TabIndex = 2;
            btnDe.Text = "Deselect";
            btnDe.Click += new EventHandler(button_De_Click);
            btnDe.UseVisualStyleBackColor = true;

            frmSelect.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            frmSelect.AutoScaleMode = AutoScaleMode.Font;
            frmSelect.ClientSize = new System.Drawing.Size(618, 618);
            frmSelect.ControlBox = false;
            frmSelect.Controls.Add(btnDe);
            frmSelect.Controls.Add(btnOK);
            frmSelect.Controls.Add(btnAll);
            frmSelect.Controls.Add(flPanel);

            frmSelect.Name = "Select";
            frmSelect.Text = "Select";
            frmSelect.FormBorderStyle = FormBorderStyle.FixedToolWindow;

            frmSelect.ResumeLayout(false);

            // There is one box per character code from 32 to 125 (j + 32), so the first box shows
            // a space and its control index equals code - 32.
            for (int j = 0; j < 94; j++)// back to checkboxex
            {
                CheckBox chBox = new CheckBox();
                chBox.Name = "check" + j.ToString();
                chBox.Text = ((Char)(j + 32)).ToString();
                chBox.TabIndex = j;
                chBox.TabStop = false;
                chBox.AutoSize = false;
                System.Drawing.FontFamily _family = new FontFamily("Arial");
                System.Drawing.Font _font = new Font(_family, 14);
                chBox.Font = _font;

                chBox.Size = new Size(54, 44);
                flPanel.Controls.Add(chBox);
            }
            // ShowDialog blocks until button_OK_Click closes the form. With ControlBox off, OK is
            // the only button shown that closes it.
            frmSelect.ShowDialog();

        }
        private void button_Select_Click(object sender, EventArgs e)
        {
            // Every check box in flPanel is set; other control types are skipped.
            foreach (Control ctrl in flPanel.Controls)
            {
                if (ctrl.GetType() == typeof(CheckBox))
                {
                    CheckBox ch = (CheckBox)ctrl;
                    ch.Checked = true;
                }
            }
        }
        private void button_De_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in flPanel.Controls)
            {
                if (ctrl.GetType() == typeof(CheckBox))
                {
                    CheckBox ch = (CheckBox)ctrl;
                    ch.Checked = false;
                }
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // A fresh array on each OK discards any earlier selection; slot n stands for character
            // code n + 32.
            arr_Checked = new byte[94];
            check_one = false;
            foreach (Control ctrl in flPanel.Controls)
            {
                if (ctrl.GetType() == typeof(CheckBox))
                {
                    CheckBox ch = (CheckBox)ctrl;
                    if (ch.Checked == true)
                    {
                        // The control index becomes the character slot: flPanel holds just the
                        // 94 boxes in creation order, since SelectionForm clears it first.
                        int index = flPanel.Controls.IndexOf(ctrl);
                        arr_Checked[index] = 1;
                        check_one = true;

                    }
                }
            }
            // Closing the form returns control to the ShowDialog call in SelectionForm with
            // arr_Checked and check_one already set.
            frmSelect.Close();
        }
        #endregion
        #endregion


    }
}
