using System.Collections.Generic;
using System.Drawing;

namespace LCD_Image_Converter
{
    class Font_Draw
    {
        // One bitmap per glyph, kept in drawing order so a glyph's index matches its panel.
        List<Bitmap> Glyphs = new List<Bitmap>();

        public void Add(Bitmap Bitmap)
        {
            Glyphs.Add(Bitmap);
        }

        public Bitmap Item(int index)
        {
            return Glyphs[index];
        }

        public void Clear()
        {
            Glyphs.Clear();
        }
    }
}
