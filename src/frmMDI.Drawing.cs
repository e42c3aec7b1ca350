/*
 * Draws and edits the pixel grid of frmMDI and handles the mouse on it. TrueSize holds the image
 * at real size. DrawingArea holds the enlarged view on pan1, where each pixel is a Mass-by-Mass
 * cell with a black outline. Every edit must reach both: either one cell is written to each, or a
 * shape is drawn into TrueSize and FillPixels then repaints the whole view. Mouse down turns the
 * pointer into a cell and keeps it in xL/yL as the start corner; mouse up draws the shape from
 * there and stores a copy of TrueSize with undoRedo. PreviewTxt renders text into ClipBArea and an
 * enlarged copy into picClip, which follows the pointer until a click stamps it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace LCD_Image_Converter
{
	public partial class frmMDI : System.Windows.Forms.Form
	{
        private void GetClr_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            tt1.ReshowDelay = 1500;
            tt1.SetToolTip(GetClr, "Left Mouse Button - ForeColor\r\nRight Mouse Button - BackColor");
        }

        /// <summary>
        /// Reads the colour under the pointer on GetClr's picture and writes it as four hex digits
        /// packed into 16 bits (5 bits red, 6 green, 5 blue). The left button fills tColor_f and
        /// any other button fills tColor_b.
        /// </summary>
        private void GetClr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (GetClr.BackgroundImage == null)
            {
                return;
            }

            tt1.ReshowDelay = 1500;
            tt1.SetToolTip(GetClr, "Left Mouse Button - ForeColor\r\nRight Mouse Button - BackColor");

            // The background image is scaled to the control's size first, so e.X and e.Y index the
            // pixel the user sees.
            Bitmap DrawA = new Bitmap(GetClr.BackgroundImage, new Size(GetClr.Width, GetClr.Height));

            string str = "";

            picked_Color = DrawA.GetPixel(e.X, e.Y);
            DrawA.Dispose();

            int red, green, blue, sum;

            red = picked_Color.R;
            green = picked_Color.G;
            blue = picked_Color.B;

            // Drops the low bits: red and blue keep 5 bits (0-31), green keeps 6 (0-63).
            red = red >> 3;
            green = green >> 2;
            blue = blue >> 3;

            // Red moves to bits 11-15 and green to bits 5-10, while blue stays in bits 0-4, so the
            // sum never carries. For example 255,128,64 gives 31<<11 + 32<<5 + 8 = 64520, written
            // as FC08.
            red = red << 11;
            green = green << 5;
            sum = red + green + blue;

            str = sum.ToString("X4");


            // Right and middle buttons both go to the back colour box.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                tColor_f.Text = str;
            }
            else
            {
                tColor_b.Text = str;
            }

        }


		/// <summary>
		/// Mass is the cell size in screen pixels. It follows numScale while the drawing panel is
		/// shown and numMass otherwise. The fonts panel handler below does the reverse, so
		/// whichever panel becomes visible decides the scale.
		/// </summary>
		private void panelDraw_VisibleChanged(object sender, System.EventArgs e)
		{
			if(panelDraw.Visible)
			{
				// Mass must stay at least 1, because the mouse handlers divide pixel positions by
				// it.
				Mass = (byte)numScale.Value;			
			}
			else
			{
				Mass = (byte)numMass.Value;
			}
		}

		private void panel_Fonts_VisibleChanged(object sender, System.EventArgs e)
		{
			if(panel_Fonts.Visible)
			{
				Mass = (byte)numMass.Value;			
			}
			else
			{
				Mass = (byte)numScale.Value;
			}		
		}

		/// <summary>
		/// Builds the New dialog in code. On OK with valid numbers it resizes PictB, pan1 and the
		/// status text, records the chosen anchor in opt_Size, and creates or rebuilds the drawing
		/// area.
		/// </summary>
		private void NewCanvasDlg()
		{
			Form dlgNew = new Form();	  
			dlgNew.AutoScaleBaseSize = new System.Drawing.Size(5, 13);			
			dlgNew.Text = "New";
			dlgNew.ClientSize = new System.Drawing.Size(352, 235);		
			// The nine radio buttons form a 3 by 3 grid, with columns at x 21, 54, 87 and rows at
			// y 116, 148, 180. Their order, left to right and top to bottom, becomes opt_Size 1 to
			// 9.
			RadioButton anchor1 = new RadioButton();
			RadioButton anchor2 = new RadioButton();
			RadioButton anchor3 = new RadioButton();
			RadioButton anchor4 = new RadioButton();
			RadioButton anchor5 = new RadioButton();
			RadioButton anchor6 = new RadioButton();
			RadioButton anchor7 = new RadioButton();
			RadioButton anchor8 = new RadioButton();
			RadioButton anchor9 = new RadioButton();
			
			anchor1.AutoSize = true;
			anchor1.Location = new System.Drawing.Point(21, 116);
			anchor1.Name = "radioButton1";
			anchor1.Size = new System.Drawing.Size(14, 13);
			anchor1.TabIndex = 0;
			anchor1.TabStop = true;
			anchor1.UseVisualStyleBackColor = true;
			
			
			anchor2.AutoSize = true;
			anchor2.Location = new System.Drawing.Point(54, 116);
			anchor2.Name = "radioButton2";
			anchor2.Size = new System.Drawing.Size(14, 13);
			anchor2.TabIndex = 1;
			anchor2.TabStop = true;
			anchor2.UseVisualStyleBackColor = true;
			
			
			anchor3.AutoSize = true;
			anchor3.Location = new System.Drawing.Point(87, 116);
			anchor3.Name = "radioButton3";
			anchor3.Size = new System.Drawing.Size(14, 13);
			anchor3.TabIndex = 2;
			anchor3.TabStop = true;
			anchor3.UseVisualStyleBackColor = true;
			
			
			anchor4.AutoSize = true;
			anchor4.Location = new System.Drawing.Point(21, 148);
			anchor4.Name = "radioButton4";
			anchor4.Size = new System.Drawing.Size(14, 13);
			anchor4.TabIndex = 3;
			anchor4.TabStop = true;
			anchor4.UseVisualStyleBackColor = true;
			
			
			anchor5.AutoSize = true;
			anchor5.Location = new System.Drawing.Point(54, 148);
			anchor5.Name = "radioButton5";
			anchor5.Size = new System.Drawing.Size(14, 13);
			anchor5.TabIndex = 4;
			anchor5.TabStop = true;
			anchor5.UseVisualStyleBackColor = true;
			
			
			anchor6.AutoSize = true;
			anchor6.Location = new System.Drawing.Point(87, 148);
			anchor6.Name = "radioButton6";
			anchor6.Size = new System.Drawing.Size(14, 13);
			anchor6.TabIndex = 5;
			anchor6.TabStop = true;
			anchor6.UseVisualStyleBackColor = true;
			
			
			anchor7.AutoSize = true;
			anchor7.Location = new System.Drawing.Point(21, 180);
			anchor7.Name = "radioButton7";
			anchor7.Size = new System.Drawing.Size(14, 13);
			anchor7.TabIndex = 6;
			anchor7.TabStop = true;
			anchor7.UseVisualStyleBackColor = true;
			
			
			anchor8.AutoSize = true;
			anchor8.Location = new System.Drawing.Point(54, 180);
			anchor8.Name = "radioButton8";
			anchor8.Size = new System.Drawing.Size(14, 13);
			anchor8.TabIndex = 7;
			anchor8.TabStop = true;
			anchor8.UseVisualStyleBackColor = true;
			
			
			anchor9.AutoSize = true;
			anchor9.Location = new System.Drawing.Point(87, 180);
			anchor9.Name = "radioButton9";
			anchor9.Size = new System.Drawing.Size(14, 13);
			anchor9.TabIndex = 8;
			anchor9.TabStop = true;
			anchor9.UseVisualStyleBackColor = true;


			Button buttonOk = new Button();
			buttonOk.Location = new System.Drawing.Point(264, 20);
			buttonOk.Size = new System.Drawing.Size(75, 23);
			buttonOk.TabIndex = 1;
			buttonOk.Text = "OK";
			buttonOk.DialogResult = DialogResult.OK;
			
			Button buttonCancel = new Button();
			buttonCancel.Location = new System.Drawing.Point(264, 52);
			buttonCancel.Size = new System.Drawing.Size(75, 23);
			buttonCancel.TabIndex = 6;
			buttonCancel.Text = "Cancel";
			


			// Both boxes start with the current image size, so TrueSize is read here before the
			// dialog opens.
			TextBox TbWidth = new TextBox();
			TbWidth.Location = new System.Drawing.Point(120, 36);
			TbWidth.Text = TrueSize.Width.ToString();
			TbWidth.TabIndex = 1;
			TbWidth.Size = new System.Drawing.Size(64, 20);

			TextBox TbHeight = new TextBox();
			TbHeight.Location = new System.Drawing.Point(120, 76);
			TbHeight.Text = TrueSize.Height.ToString();
			TbHeight.TabIndex = 2;
			TbHeight.Size = new System.Drawing.Size(64, 20);

			Label Lb1 = new Label();
			Lb1.Location = new System.Drawing.Point(16, 36);
			Lb1.Text = "Width /px/:";
			Lb1.Size = new System.Drawing.Size(88,16);
			Lb1.TabIndex=3;

			Label Lb2 = new Label();
			Lb2.Location = new System.Drawing.Point(16, 76);
			Lb2.Text = "Height /px/:";
			Lb2.Size = new System.Drawing.Size(88,16);
			Lb2.TabIndex=4;




			dlgNew.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			dlgNew.MaximizeBox = false;
			dlgNew.MinimizeBox = false;
			
			dlgNew.AcceptButton = buttonOk;
			dlgNew.CancelButton = buttonCancel;
			dlgNew.StartPosition = FormStartPosition.CenterScreen;
			dlgNew.Controls.Add(buttonOk);
			dlgNew.Controls.Add(buttonCancel);
			dlgNew.Controls.Add(Lb1);
			dlgNew.Controls.Add(Lb2);
			dlgNew.Controls.Add(TbWidth);
			dlgNew.Controls.Add(TbHeight);
			dlgNew.Controls.Add(anchor9);
			dlgNew.Controls.Add(anchor8);
			dlgNew.Controls.Add(anchor7);
			dlgNew.Controls.Add(anchor6);
			dlgNew.Controls.Add(anchor5);
			dlgNew.Controls.Add(anchor4);
			dlgNew.Controls.Add(anchor3);
			dlgNew.Controls.Add(anchor2);
			dlgNew.Controls.Add(anchor1);

			DialogResult result = dlgNew.ShowDialog();
			// Only whole sizes from 1 up are taken; empty, negative or non-numeric text leaves the
			// canvas as it is.
			UInt32 newWidth, newHeight;
			if (result == System.Windows.Forms.DialogResult.OK && UInt32.TryParse(TbWidth.Text, out newWidth) && UInt32.TryParse(TbHeight.Text, out newHeight) && newWidth > 0 && newHeight > 0)
			{
				pWidth=newWidth;
				pHeight=newHeight;
				
				// Going over either limit resets both sides, so 400 x 10 becomes 320 x 280, not
				// 320 x 10.
				if((pWidth>320)|(pHeight>280))
				{
					MessageBox.Show("Max width=320, Max Height=280");
					pWidth=320;
					pHeight=280;
				}	

				// PictB shows the image at 1:1, so its size is the pixel size.
				PictB.Width=(int)pWidth;
				PictB.Height=(int)pHeight;
				
				
				// The grid is Mass times bigger. For example, 128 x 64 at Mass 4 gives a 512 x 256
				// panel, placed 60 pixels right of PictB, with GetClr a further 60 pixels right of
				// the grid.
				pan1.Width=(int)pWidth*Mass;
				pan1.Height=(int)pHeight*Mass;
				pan1.Left=PictB.Left+(int)pWidth+60;
				
				// Dividing back by Mass gives the pixel size again, e.g. 512/4 = 128.
				brSize.Text=(pan1.Width/Mass).ToString()+" x "+(pan1.Height/Mass).ToString();
				GetClr.Location=new System.Drawing.Point(pan1.Left+pan1.Width+60, pan1.Top);				
								
				brX.Text="X: 0";
				brY.Text="Y: 0";


				// The radio buttons share one container, so at most one is checked; if none is,
				// opt_Size keeps its previous value.
				if (anchor1.Checked) 
				{
					opt_Size=1;
				}
				if (anchor2.Checked) 
				{
					opt_Size=2;
				}
				if (anchor3.Checked) 
				{
					opt_Size=3;
				}
				if (anchor4.Checked) 
				{
					opt_Size=4;
				}
				if (anchor5.Checked) 
				{
					opt_Size=5;
				}
				if (anchor6.Checked) 
				{
					opt_Size=6;
				}
				if (anchor7.Checked) 
				{
					opt_Size=7;
				}
				if (anchor8.Checked) 
				{
					opt_Size=8;	
				}
				if (anchor9.Checked) 
				{
					opt_Size=9;
				}
	
				
				
				// The first call creates the drawing area; later calls go through
				// ResizeDrawingArea to rebuild it.
				if(DrawingArea==null | TrueSize==null)
				{
					InitializeDrawingArea();
				}
				else
				{
					ResizeDrawingArea();
				}			
			}
			dlgNew.Close();
			dlgNew.Dispose();			
		}

		/// <summary>
		/// Starts an action at the pressed cell. Pixel positions are divided by Mass, so with Mass
		/// 8 a click at 37,20 hits cell 4,2, which is kept in xL/yL as the start corner for shapes.
		/// </summary>
		private void pan1_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			int x, y;
			Rectangle rc = pan1.ClientRectangle;
			
			// A press outside the client area is ignored.
			if(e.X>rc.Width | e.X<0)
			{
				return;
			}
			if(e.Y>rc.Height | e.Y<0)
			{
				return;
			}
			
			
			x=e.X/Mass;
			y=e.Y/Mass;

			xL=x;
			yL=y;
			// While pasting, or while the text tool is pushed, the click stamps ClipBArea with its
			// top-left corner at the clicked cell.
			if(PasteClip|btnTxt_f.Pushed)
			{

				picClip.Location=new System.Drawing.Point(e.X, e.Y);
							
				for(int i=0;i<ClipBArea.Width;i++)
				{
					for(int j=0;j<ClipBArea.Height;j++)
					{
						Color r =  ClipBArea.GetPixel(i,j);
						int rr=r.ToArgb();
						// ToArgb is a signed int and opaque colours are negative, so clear pixels
						// (0) never pass the first test. The red drawn by PreviewTxt lies above
						// LightGray's value and passes through the R==255 test instead. Every
						// stamped pixel is written in red, whatever the brush colour.
						if((rr < System.Drawing.Color.LightGray.ToArgb()) | (r.R==255))
						{	
							FillPixels(i+x, j+y, System.Drawing.Color.Red);
						}
					}
				}
				// After the stamp, a copy of the whole image goes to the undo history.
				Bitmap copy_bmp = new Bitmap (TrueSize, TrueSize.Size);
				undoRedo.InsertBitmapForUndoRedo(copy_bmp);

				// The clip is kept only when the text tool is pushed and no paste is pending, so
				// the same text can be stamped again with more clicks. Otherwise it is freed and
				// hidden.
				if(!btnTxt_f.Pushed|PasteClip)
				{
					ClipBArea.Dispose();
					ClipBArea=null;
					picClip.Visible=false;
					PasteClip=false;
				}
			}
			else if(btnL.Pushed | btnCyrc.Pushed | btnCyrc_f.Pushed | btnRect.Pushed | btnRect_f.Pushed)
			{
				// Shape tools draw nothing yet; tracking makes mouse move show the size, and mouse
				// up draws from xL/yL.
				tracking=true;
			}
			else
			{
								
				if(btnDraw.Pushed)
				{
					FillR(x, y, e.Button);
				}
				// The pipette takes one colour and then switches back to the draw tool.
				if(btnPipette.Pushed)
				{
					GetColor(x, y);
					btnDraw.Pushed=true;
					btnPipette.Pushed=false;
					pan1.Cursor=Cursors.Default;
				}
			}
			// The menu items follow undoRedo after every press, even when nothing was drawn.
			if(undoRedo.IsUndoPossible())
			{
                undoToolStripMenuItem.Enabled = true;
			}
			else
			{
				undoToolStripMenuItem.Enabled = false;	
			}
			if(undoRedo.IsRedoPossible())
			{
                redoToolStripMenuItem.Enabled = true;
			}
			else
			{
				redoToolStripMenuItem.Enabled = false;					
			}
		}

		/// <summary>
		/// Finishes the action at the release cell. The status bar counts from 1, so cell 0,0 shows
		/// as X: 1, Y: 1.
		/// </summary>
		private void pan1_OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			int x, y;
			Rectangle rc = pan1.ClientRectangle;
			if(e.X>rc.Width|e.X<0)
			{
				return;
			}
			if(e.Y>rc.Height|e.Y<0)
			{
				return;
			}
			
			
			x=e.X/Mass;
			y=e.Y/Mass;
			
			brX.Text="X: "+(x+1).ToString();
			brY.Text="Y: "+(y+1).ToString();
			brS1.Text="Size";
			
			if(x>pan1.Width)
			{
				return;
			}

			if(y>pan1.Height)
			{
				return;
			}
			
			// With the draw tool this paints the release cell once more. For shapes, each pushed
			// tool draws from the start corner in xL/yL to this cell.
			if(tracking|btnDraw.Pushed)
			{
				if(btnCyrc.Pushed)
				{
					DrawCircle(x,y, e.Button);
				}
				if(btnL.Pushed)
				{
					DrawLine(x, y, e.Button);
				}
				if(btnCyrc_f.Pushed)
				{
					FillCircle(x,y, e.Button);
				}
				if(btnRect_f.Pushed)
				{
					FillRect(x, y, e.Button);
				}
				if(btnRect.Pushed)
				{
					DrawRect(x, y, e.Button);
				}
				if(btnDraw.Pushed)
				{
					FillR(x, y, e.Button);
				}

				// The start corner is reset to -1 and tracking is cleared. The finished image is
				// then copied into the undo history.
				xL=-1;
				yL=-1;
				tracking=false;
								
				Bitmap copy_bmp = new Bitmap (TrueSize, TrueSize.Size);
				undoRedo.InsertBitmapForUndoRedo(copy_bmp);

			}

			if(undoRedo.IsUndoPossible())
			{
                undoToolStripMenuItem.Enabled = true;
			}
			else
			{
				undoToolStripMenuItem.Enabled = false;	
			}
			if(undoRedo.IsRedoPossible())
			{
				redoToolStripMenuItem.Enabled = true;
			}
			else
			{
				redoToolStripMenuItem.Enabled = false;					
			}
		}

		/// <summary>
		/// Updates the pointer readout, moves the text preview with the pointer, and paints while
		/// the draw tool is pushed.
		/// </summary>
		private void pan1_OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{			
			int x, y;
			Rectangle rc = pan1.ClientRectangle;
			if(e.X>rc.Width|e.X<0)
			{
				return;
			}
			if(e.Y>rc.Height|e.Y<0)
			{
				return;
			}
							
			x=e.X/Mass;
			y=e.Y/Mass;
			
			brX.Text="X: "+(x+1).ToString();
			brY.Text="Y: "+(y+1).ToString();
			tt1.SetToolTip(pan1, (x+1).ToString()+","+(y+1).ToString());

			if(ClipBArea!=null)
			{
				// picClip is placed in form coordinates, so pan1's offset is added, putting the
				// preview one pixel right of and below the pointer.
				picClip.Location=new System.Drawing.Point(pan1.Left+e.X+1, pan1.Top+e.Y+1);
			}
			if(tracking)
			{
				// The size shown is based on the two corner pixels. For example, from 2 to 5 it
				// shows |5-2|+1 = 4.
				brS1.Text="Size: "+(Math.Abs(x-xL)+1).ToString()+", "+(Math.Abs(y-yL)+1).ToString();
			}

			if(x>pan1.Width)
			{
				return;
			}

			if(y>pan1.Height)
			{
				return;
			}

			// FillR is called in any button state; with no button pressed neither of its branches
			// paints, so a plain move only repaints.
			if(btnDraw.Pushed)
			{
				FillR(x , y, e.Button);
			}
		}

		/// <summary>
		/// Reads the real-size pixel, makes it the brush colour and shows its RGB values.
		/// </summary>
		void GetColor(int x, int y)
		{	
			Color clr = TrueSize.GetPixel(x,y);		
		
			brsh_Color=clr;
			statBrush.Text="Brush Color: "+clr.R.ToString()+", "+clr.G.ToString()+", "+clr.B.ToString();
		}
		/// <summary>
		/// Paints one Mass-sized cell with the brush colour and a black outline on the given
		/// bitmap; PreviewTxt uses it to build the enlarged text picture.
		/// </summary>
		void Fill_Bitmap(Bitmap DrawA, int x1,int y1)
		{
	
			Graphics g=Graphics.FromImage(DrawA);
			g.FillRectangle(new SolidBrush(brsh_Color), x1*Mass, y1*Mass , Mass, Mass);
			g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x1*Mass, y1*Mass , Mass, Mass);
			g.Dispose();
			
			this.Invalidate();
		}
		/// <summary>
		/// Redraws every cell of DrawingArea from TrueSize, so the cost grows with width times
		/// height. The shape tools call it after drawing into TrueSize.
		/// </summary>
		void FillPixels()
		{
			int  x, y;			
			Graphics g=Graphics.FromImage(DrawingArea);
			
			for( x=0; x<TrueSize.Width; x++)
			{
				for(y=0; y<TrueSize.Height; y++)
				{
					Color clr=TrueSize.GetPixel(x,y);
					// Built with FromArgb so the colour is unnamed, like those from GetPixel.
					// Color's == also compares the name, so Color.White itself would never match.
					Color filt1=System.Drawing.Color.FromArgb(System.Drawing.Color.White.ToArgb());
					Color filt2=System.Drawing.Color.FromArgb(0,0,0,0);
					
					// Opaque white and fully clear pixels are both shown in pan1's back colour.
					if(clr==filt1|clr==filt2)
					{
						clr=pan1.BackColor;
					}


					
					using(SolidBrush cell=new SolidBrush(clr)) g.FillRectangle(cell, x*Mass, y*Mass , Mass, Mass);
					g.DrawRectangle(Pens.Black, x*Mass, y*Mass , Mass, Mass);
					
				}
			}

			g.Dispose();
			
			this.Invalidate();
		}

		/// <summary>
		/// Same full redraw, but every pixel that is neither white nor clear is shown in the brush
		/// colour. The view is recoloured while TrueSize keeps its own colours.
		/// </summary>
		void FillPixelsColor()
		{
			int  x, y;
			Graphics g=Graphics.FromImage(DrawingArea);
			
			for( x=0; x<TrueSize.Width; x++)
			{
				for(y=0; y<TrueSize.Height; y++)
				{
					Color clr=TrueSize.GetPixel(x,y);
					Color filt1=System.Drawing.Color.FromArgb(System.Drawing.Color.White.ToArgb());
					Color filt2=System.Drawing.Color.FromArgb(0,0,0,0);
					
					if(clr==filt1|clr==filt2)
					{
						clr=pan1.BackColor;
					}
					else
					{
						clr=brsh_Color;
					}


					
					g.FillRectangle(new SolidBrush(clr), x*Mass, y*Mass , Mass, Mass);
					g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x*Mass, y*Mass , Mass, Mass);
					
				}
			}

			g.Dispose();
			
			this.Invalidate();
		}
		/// <summary>
		/// Sets one pixel in TrueSize and its cell in DrawingArea. Cells past the right or bottom
		/// edge are skipped, so a stamp that hangs over the edge is cut off.
		/// </summary>
		void FillPixels(int i, int j, System.Drawing.Color px)
		{
			if(i>=TrueSize.Width | j>=TrueSize.Height)
			{
				return;
			}
			Graphics g=Graphics.FromImage(DrawingArea);
			TrueSize.SetPixel(i,j,px);


			g.FillRectangle(new SolidBrush(px), i*Mass, j*Mass , Mass, Mass);
			g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), i*Mass, j*Mass , Mass, Mass);
			g.Dispose();
			this.Invalidate();
		}

		/// <summary>
		/// Freehand tool. The left button paints the cell in the brush colour and the right button
		/// in pan1's back colour, in both TrueSize and the view; other buttons paint nothing.
		/// </summary>
		void FillR(int x1, int y1, MouseButtons button)
		{

			if(x1>=TrueSize.Width | y1>=TrueSize.Height)
			{
				return;
			}
			
			Graphics g=Graphics.FromImage(DrawingArea);
			
			if(button==MouseButtons.Left)
			{
				g.FillRectangle(new SolidBrush(brsh_Color), x1*Mass, y1*Mass , Mass, Mass);
				g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x1*Mass, y1*Mass , Mass, Mass);			
			
				TrueSize.SetPixel(x1,y1, brsh_Color);

				// For cells inside the grid the readout shows 1-based numbers; otherwise it shows
				// the raw index.
				if(x1 > pan1.Width/Mass-1 | y1 > pan1.Height/Mass-1)
				{
					brX.Text="X: "+x1.ToString();
					brY.Text="Y: "+y1.ToString();			
				}
				else
				{
					brX.Text="X: "+(x1+1).ToString();
					brY.Text="Y: "+(y1+1).ToString();			
				}				
			}
			if(button==MouseButtons.Right)
			{
				if(x1>TrueSize.Width | y1 > TrueSize.Height)
				{
					return;
				}
				g.FillRectangle(new SolidBrush(pan1.BackColor), x1*Mass, y1*Mass , Mass, Mass);
				g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x1*Mass, y1*Mass , Mass, Mass);			
			
				TrueSize.SetPixel(x1,y1,pan1.BackColor);
	
			}
			g.Dispose();				
			this.Invalidate();

			
		}
		
		/// <summary>
		/// Filled ellipse from the start corner to this cell, inclusive: from 2,3 to 6,5 the box is
		/// at 2,3 and is 5 by 3 pixels. Left uses the brush and other buttons use pan1's back
		/// colour. It draws into TrueSize, then repaints the whole view; any exception is swallowed
		/// and the form is still invalidated.
		/// </summary>
		void FillCircle(int x, int y, MouseButtons bt)
		{
			Brush b;			
			if(bt==MouseButtons.Left)
			{
				b=new SolidBrush(brsh_Color);
			}
			else
			{
				b = new SolidBrush(pan1.BackColor);
			}

			Graphics g = Graphics.FromImage(TrueSize);
			try
			{
				GraphicsPath myPath = new GraphicsPath();

                
				// A drag to the left or upward works too: the box starts at the smaller corner.
				myPath.AddEllipse(Math.Min(xL, x), Math.Min(yL, y), Math.Abs(x-xL)+1, Math.Abs(y-yL)+1);
				g.FillPath(b,  myPath);

				FillPixels();
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				g.Dispose();        
				this.Invalidate();          
			}	

		}
		/// <summary>
		/// Filled rectangle over the same inclusive box as FillCircle. The right button fills with
		/// white, not with pan1's back colour.
		/// </summary>
		void FillRect(int x, int y, MouseButtons bt)
		{
			Brush b = new SolidBrush(brsh_Color);
			if(bt==MouseButtons.Right)
			{
				b = new SolidBrush(Color.White);
			}

			
			Graphics g = Graphics.FromImage(TrueSize);
			try
			{
	
			
				g.FillRectangle(b, Math.Min(xL, x), Math.Min(yL, y), Math.Abs(x-xL)+1, Math.Abs(y-yL)+1);
				FillPixels();
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				g.Dispose();        
				this.Invalidate();          
			}	
	
		}
		
		/// <summary>
		/// Straight line from the start corner to this cell. Its width comes from PenWdth and its
		/// dash style from vScrollBar1's position via GetStyleLine.
		/// </summary>
		void DrawLine(int x, int y, MouseButtons bt)
		{
			int PW=(int)PenWdth.Value;


			Pen p;
			if(bt==MouseButtons.Left)
			{
				p= new Pen(brsh_Color, PW);
			}
			else
			{
				p= new Pen(pan1.BackColor, PW);
			}

			
			p.DashStyle=GetStyleLine(vScrollBar1.Value);

			Graphics g = Graphics.FromImage(TrueSize);
			try
			{
				g.DrawLine(p, xL , yL , x, y);
				FillPixels();
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				g.Dispose();        
				this.Invalidate();          
			}	
		}
		/// <summary>
		/// Outline rectangle with no +1 on width and height, because a GDI+ outline reaches one
		/// pixel past the given size. From 2 to 5 (width 3), the edges land on both corner pixels.
		/// The right button draws white.
		/// </summary>
		void DrawRect(int x, int y, MouseButtons bt)
		{
			int PW=(int)PenWdth.Value;

			Pen p = new Pen(brsh_Color, PW);
			if(bt==MouseButtons.Right)
			{
				p.Color = Color.White;
			}
			p.DashStyle=GetStyleLine(vScrollBar1.Value);

			Graphics g = Graphics.FromImage(TrueSize);
			try
			{
				g.DrawRectangle(p, Math.Min(xL, x), Math.Min(yL, y), Math.Abs(x-xL), Math.Abs(y-yL));
				FillPixels();
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				g.Dispose();        
				this.Invalidate();          
			}	
		}
		/// <summary>
		/// Ellipse outline inside the box between the start corner and this cell; the right and
		/// middle buttons use pan1's back colour.
		/// </summary>
		void DrawCircle(int x, int y, MouseButtons bt)
		{
			int PW=(int)PenWdth.Value;
			Pen p;
			if(bt==MouseButtons.Left)
			{
				p= new Pen(brsh_Color, PW);
			}
			else
			{
				p= new Pen(pan1.BackColor, PW);
			}

			p.DashStyle=GetStyleLine(vScrollBar1.Value);

			Graphics g = Graphics.FromImage(TrueSize);
			try
			{
				g.DrawEllipse(p, Math.Min(xL, x), Math.Min(yL, y), Math.Abs(x-xL), Math.Abs(y-yL));
				FillPixels();
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				g.Dispose();        
				this.Invalidate();          
			}	
		}

		/// <summary>
		/// Renders txtD's text in red into ClipBArea at real size and an enlarged copy into
		/// picClip, which then follows the pointer until a click stamps it.
		/// </summary>
		public void PreviewTxt()
		{
			System.Drawing.SolidBrush myBrush =new SolidBrush(System.Drawing.Color.Red);
			Graphics TxtGraph;			
				
			if(txtD.Text.Length==0)
			{
				return;
			}

			string str = txtD.Text;

			// This 10 by 10 bitmap only provides a Graphics for measuring and is replaced below.
			ClipBArea = new Bitmap(10, 10);
			
			TxtGraph=Graphics.FromImage(ClipBArea);

			System.Windows.Forms.TextFormatFlags tf = System.Windows.Forms.TextFormatFlags.NoPadding;
			TxtGraph.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
			
			// An unbounded size lets the measure return the text's full extent.
			System.Drawing.Size s = new System.Drawing.Size(System.Int32.MaxValue, System.Int32.MaxValue);
			// TextRenderer reads & as a mnemonic prefix, so a lone & is doubled to be measured as
			// one character. The doubled string is used for drawing too.
			if(str=="&")
			{
				str+="&";
			}
			SizeF measure= System.Windows.Forms.TextRenderer.MeasureText(TxtGraph, str, txtD.Font, s, tf);
			
			
			// Text wider or taller than the image is refused: the preview is hidden and the tool
			// bar falls back to its first button.
			if((measure.Width >TrueSize.Width)|(measure.Height >TrueSize.Height))
			{
				System.Windows.Forms.MessageBox.Show("The text is bigger than canvas size! Choose smaller font!");
				
				TxtGraph.Dispose();
				this.Invalidate();
				
				txtChanged=false;
				picClip.Visible=false;

				int nToolBarItems=toolBar1.Buttons.Count;

				pan1.Cursor=Cursors.Default;
				for(int i=0;i<nToolBarItems;i++)
				{
					toolBar1.Buttons[i].Pushed=false;
				}
				toolBar1.Buttons[0].Pushed=true;

				return;
			}
			TxtGraph.Dispose();
			ClipBArea.Dispose();
			// The final clip is the measured size plus 5 pixels of width.
			ClipBArea=new Bitmap((int)(measure.Width+5),(int)(measure.Height));
			TxtGraph=Graphics.FromImage(ClipBArea);
			TxtGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
			
			try
			{
				TxtGraph.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
				TxtGraph.InterpolationMode= InterpolationMode.HighQualityBicubic; 
				// Single-bit rendering leaves each pixel either full red or untouched, which
				// matches the pixel test used when stamping.
				TxtGraph.DrawString(str, txtD.Font, myBrush, 0, 0);

				int h, g;

				// The preview is Mass times larger. Each lit pixel gets a Mass-sized cell through
				// Fill_Bitmap, using the same test as the stamp in pan1_OnMouseDown.
				Bitmap copy_bmp = new Bitmap(ClipBArea.Width*Mass, ClipBArea.Height*Mass);

				for( h=0; h<ClipBArea.Width; h++)
				{

					for(g=0; g<ClipBArea.Height; g++)
					{
						Color cRGB =  ClipBArea.GetPixel(h,g);
						
						if((cRGB.ToArgb() < System.Drawing.Color.LightGray.ToArgb()) | (cRGB.R==255))
						{						
							Fill_Bitmap(copy_bmp, h, g);
						}
					}
				}
				// MousePosition is in screen coordinates; the mouse move handler later places the
				// preview relative to pan1.
				picClip.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
				picClip.Visible=true;
				picClip.Image=copy_bmp;
				// The enlarged preview is passed on to DrawNet.
				DrawNet((Bitmap)picClip.Image);

		
			}
			catch
			{
			}
			finally
			{
				//Dispose of the object.
				TxtGraph.Dispose();        
				this.Invalidate();          
				txtChanged=false;
			}
			
			
			
		}

		void SelectReg(int x, int y)
		{
			SolidBrush myBrush =new SolidBrush(brsh_Color);
			Graphics TxtGraph;

			TxtGraph=Graphics.FromImage(TrueSize);		
			TxtGraph.SetClip(new Rectangle(xL, yL, x-xL, y-yL), CombineMode.Replace);

		}
		/// <summary>
		/// Searches the installed GDI+ encoders in order for an exact MIME type match, such as
		/// "image/png", and returns null when none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; ++j)
			{
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}
    }
}
