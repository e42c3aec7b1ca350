/*
 * Keeps bitmap history on two stacks, with the top of the undo stack as the current image. Each
 * new state pushed here clears redo history; undo moves the current image to the redo stack and
 * returns the one beneath, and redo moves it back.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LCD_Image_Converter
{
    class UndoRedo
    {
        Stack<Bitmap> UndoStack = new Stack<Bitmap>();
        Stack<Bitmap> RedoStack = new Stack<Bitmap>();

        public Bitmap getUndoBitmap()
        {
            // The top is the current image, so two entries are needed. For undo stack A,B,C, C
            // moves to redo and B is returned but stays on top as current.
            if (UndoStack.Count >= 2)
            {
                Bitmap _bmp;

                _bmp = UndoStack.Pop();
                RedoStack.Push(_bmp);
                _bmp = UndoStack.Peek();

                return _bmp;
            }
            else
                return null;

        }

        public Bitmap getRedoBitmap()
        {
            Bitmap _bmp;

            if (RedoStack.Count > 0)
            {
                _bmp = RedoStack.Pop();
                UndoStack.Push(_bmp);
                return _bmp;
            }
            else
                return null;
        }

        public void InsertBitmapForUndoRedo(Bitmap Bitmap)
        {
            if (Bitmap != null)
            {
                UndoStack.Push(Bitmap);
                // Redo states are dropped after a new edit, so redo always replays undone images;
                // a null bitmap changes neither stack.
                RedoStack.Clear();
            }
        }

        public bool IsUndoPossible()
        {
            if (UndoStack.Count >= 2)
                return true;
            else
                return false;
        }

        public bool IsRedoPossible()
        {
            if (RedoStack.Count > 0)
                return true;
            else
                return false;
        }
    }
}
