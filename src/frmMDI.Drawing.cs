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

        private void GetClr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (GetClr.BackgroundImage == null)
            {
                return;
            }

            tt1.ReshowDelay = 1500;
            tt1.SetToolTip(GetClr, "Left Mouse Button - ForeColor\r\nRight Mouse Button - BackColor");

            // The background image is rescaled to the control's size, so the mouse coordinates map
            // straight onto pixels of this copy.
            Bitmap DrawA = new Bitmap(GetClr.BackgroundImage, new Size(GetClr.Width, GetClr.Height));

            string str = "";

            GetCLRS = DrawA.GetPixel(e.X, e.Y);
            DrawA.Dispose();

            int RRR, GGG, BBB, sum;

            RRR = int.Parse(GetCLRS.R.ToString());
            GGG = int.Parse(GetCLRS.G.ToString());
            BBB = int.Parse(GetCLRS.B.ToString());

            // Packs the colour into 16-bit RGB565: 5 bits red, 6 bits green, 5 bits blue. Red
            // keeps its top 5 bits, green its top 6 and blue its top 5, so the low bits are
            // dropped.
            RRR = RRR >> 3;
            GGG = GGG >> 2;
            BBB = BBB >> 3;

            // Red goes to bits 11-15 and green to bits 5-10; blue stays in bits 0-4. For example,
            // R=255, G=128, B=64 gives 31<<11 + 32<<5 + 8 = 0xFC08.
            RRR = RRR << 11;
            GGG = GGG << 5;
            sum = RRR + GGG + BBB;

            // "X4" always gives four hex digits, because the largest possible sum is 0xFFFF.
            str = sum.ToString("X4");


            // The left button sets the foreground colour field; any other button sets the
            // background field.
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
		/// Mass is the magnification used everywhere to turn canvas pixels into screen pixels. This
		/// panel uses numScale, and the font panel uses numMass.
		/// </summary>
		private void panelDraw_VisibleChanged(object sender, System.EventArgs e)
		{
			if(panelDraw.Visible)
			{
				Mass = (byte)numScale.Value;			
			}
			else
			{
				Mass = (byte)numMass.Value;
			}
		}

		/// <summary>
		/// This mirrors panelDraw_VisibleChanged. Toggling either panel sets Mass from the other
		/// control, so the last visibility change decides the scale.
		/// </summary>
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
		/// Builds a modal dialog in code for the canvas width and height and a choice from nine
		/// radio buttons. On OK it resizes the preview and the magnified panel, then rebuilds the
		/// drawing area.
		/// </summary>
		private void NewCanvasDlg()
		{
			Form dlgFont = new Form();	  
			dlgFont.AutoScaleBaseSize = new System.Drawing.Size(5, 13);			
			dlgFont.Text = "New";
			dlgFont.ClientSize = new System.Drawing.Size(352, 235);		
			RadioButton Ob = new RadioButton();
			RadioButton Ob1 = new RadioButton();
			RadioButton Ob2 = new RadioButton();
			RadioButton Ob3 = new RadioButton();
			RadioButton Ob4 = new RadioButton();
			RadioButton Ob5 = new RadioButton();
			RadioButton Ob6 = new RadioButton();
			RadioButton Ob7 = new RadioButton();
			RadioButton Ob8 = new RadioButton();
			
			Ob.AutoSize = true;
			Ob.Location = new System.Drawing.Point(21, 116);
			Ob.Name = "radioButton1";
			Ob.Size = new System.Drawing.Size(14, 13);
			Ob.TabIndex = 0;
			Ob.TabStop = true;
			Ob.UseVisualStyleBackColor = true;
			
			
			Ob1.AutoSize = true;
			Ob1.Location = new System.Drawing.Point(54, 116);
			Ob1.Name = "radioButton2";
			Ob1.Size = new System.Drawing.Size(14, 13);
			Ob1.TabIndex = 1;
			Ob1.TabStop = true;
			Ob1.UseVisualStyleBackColor = true;
			
			
			Ob2.AutoSize = true;
			Ob2.Location = new System.Drawing.Point(87, 116);
			Ob2.Name = "radioButton3";
			Ob2.Size = new System.Drawing.Size(14, 13);
			Ob2.TabIndex = 2;
			Ob2.TabStop = true;
			Ob2.UseVisualStyleBackColor = true;
			
			
			Ob3.AutoSize = true;
			Ob3.Location = new System.Drawing.Point(21, 148);
			Ob3.Name = "radioButton4";
			Ob3.Size = new System.Drawing.Size(14, 13);
			Ob3.TabIndex = 3;
			Ob3.TabStop = true;
			Ob3.UseVisualStyleBackColor = true;
			
			
			Ob4.AutoSize = true;
			Ob4.Location = new System.Drawing.Point(54, 148);
			Ob4.Name = "radioButton5";
			Ob4.Size = new System.Drawing.Size(14, 13);
			Ob4.TabIndex = 4;
			Ob4.TabStop = true;
			Ob4.UseVisualStyleBackColor = true;
			
			
			Ob5.AutoSize = true;
			Ob5.Location = new System.Drawing.Point(87, 148);
			Ob5.Name = "radioButton6";
			Ob5.Size = new System.Drawing.Size(14, 13);
			Ob5.TabIndex = 5;
			Ob5.TabStop = true;
			Ob5.UseVisualStyleBackColor = true;
			
			
			Ob6.AutoSize = true;
			Ob6.Location = new System.Drawing.Point(21, 180);
			Ob6.Name = "radioButton7";
			Ob6.Size = new System.Drawing.Size(14, 13);
			Ob6.TabIndex = 6;
			Ob6.TabStop = true;
			Ob6.UseVisualStyleBackColor = true;
			
			
			Ob7.AutoSize = true;
			Ob7.Location = new System.Drawing.Point(54, 180);
			Ob7.Name = "radioButton8";
			Ob7.Size = new System.Drawing.Size(14, 13);
			Ob7.TabIndex = 7;
			Ob7.TabStop = true;
			Ob7.UseVisualStyleBackColor = true;
			
			
			Ob8.AutoSize = true;
			Ob8.Location = new System.Drawing.Point(87, 180);
			Ob8.Name = "radioButton9";
			Ob8.Size = new System.Drawing.Size(14, 13);
			Ob8.TabIndex = 8;
			Ob8.TabStop = true;
			Ob8.UseVisualStyleBackColor = true;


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




			dlgFont.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			dlgFont.MaximizeBox = false;
			dlgFont.MinimizeBox = false;
			
			dlgFont.AcceptButton = buttonOk;
			dlgFont.CancelButton = buttonCancel;
			dlgFont.StartPosition = FormStartPosition.CenterScreen;
			dlgFont.Controls.Add(buttonOk);
			dlgFont.Controls.Add(buttonCancel);
			dlgFont.Controls.Add(Lb1);
			dlgFont.Controls.Add(Lb2);
			dlgFont.Controls.Add(TbWidth);
			dlgFont.Controls.Add(TbHeight);
			dlgFont.Controls.Add(Ob8);
			dlgFont.Controls.Add(Ob7);
			dlgFont.Controls.Add(Ob6);
			dlgFont.Controls.Add(Ob5);
			dlgFont.Controls.Add(Ob4);
			dlgFont.Controls.Add(Ob3);
			dlgFont.Controls.Add(Ob2);
			dlgFont.Controls.Add(Ob1);
			dlgFont.Controls.Add(Ob);

			DialogResult result = dlgFont.ShowDialog();
			// Only whole sizes from 1 up are taken; empty, negative or non-numeric text leaves the
			// canvas as it is.
			UInt32 newWidth, newHeight;
			if (result == System.Windows.Forms.DialogResult.OK && UInt32.TryParse(TbWidth.Text, out newWidth) && UInt32.TryParse(TbHeight.Text, out newHeight) && newWidth > 0 && newHeight > 0)
			{
				pWidth=newWidth;
				pHeight=newHeight;
				
				// If either side is too large, both are reset to the maximum of 320 x 280, not
				// just the side that was exceeded.
				if((pWidth>320)|(pHeight>280))
				{
					MessageBox.Show("Max width=320, Max Height=280");
					pWidth=320;
					pHeight=280;
				}	

				PictB.Width=(int)pWidth;
				PictB.Height=(int)pHeight;
				
				
				// The panel is the canvas magnified by Mass. For example, a 128 x 64 canvas at
				// Mass 4 gives a 512 x 256 panel.
				pan1.Width=(int)pWidth*Mass;
				pan1.Height=(int)pHeight*Mass;
				pan1.Left=PictB.Left+(int)pWidth+60;
				
				brSize.Text=(pan1.Width/Mass).ToString()+" x "+(pan1.Height/Mass).ToString();
				GetClr.Location=new System.Drawing.Point(pan1.Left+pan1.Width+60, pan1.Top);				
								
				brX.Text="X: 0";
				brY.Text="Y: 0";


				// The checks run in order, so opt_Size takes the value of the last checked button.
				// If none is checked, opt_Size keeps its previous value.
				if (Ob.Checked) 
				{
					opt_Size=1;
				}
				if (Ob1.Checked) 
				{
					opt_Size=2;
				}
				if (Ob2.Checked) 
				{
					opt_Size=3;
				}
				if (Ob3.Checked) 
				{
					opt_Size=4;
				}
				if (Ob4.Checked) 
				{
					opt_Size=5;
				}
				if (Ob5.Checked) 
				{
					opt_Size=6;
				}
				if (Ob6.Checked) 
				{
					opt_Size=7;
				}
				if (Ob7.Checked) 
				{
					opt_Size=8;	
				}
				if (Ob8.Checked) 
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
			dlgFont.Close();
			dlgFont.Dispose();			
		}

		/// <summary>
		/// Screen coordinates are divided by Mass to get canvas pixels. xL/yL store the press point
		/// as the anchor for the shape tools.
		/// </summary>
		private void pan1_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			int x, y;
			Rectangle rc = pan1.ClientRectangle;
			
			if(e.X>rc.Width | e.X<0)
			{
				return;
			}
			if(e.Y>rc.Height | e.Y<0)
			{
				return;
			}
			
			
			// Integer division puts every screen point inside a magnified cell onto the same
			// canvas pixel. For example, with Mass 4, e.X = 9 gives x = 2.
			x=e.X/Mass;
			y=e.Y/Mass;

			xL=x;
			yL=y;
			// When pasting or stamping text, the clipboard image is stamped with its top-left
			// corner at the clicked pixel.
			if(PasteClip|btnTxt_f.Pushed)
			{

				picClip.Location=new System.Drawing.Point(e.X, e.Y);
							
				for(int i=0;i<ClipBArea.Width;i++)
				{
					for(int j=0;j<ClipBArea.Height;j++)
					{
						Color r =  ClipBArea.GetPixel(i,j);
						int rr=r.ToArgb();
						// A pixel is stamped if its ARGB value is below LightGray's or its red
						// channel is 255. This catches the red text drawn by PreviewTxt and dark
						// pasted pixels. Every stamped pixel is written in red.
						if((rr < System.Drawing.Color.LightGray.ToArgb()) | (r.R==255))
						{	
							FillPixels(i+x, j+y, System.Drawing.Color.Red);
						}
					}
				}
				// A snapshot of the canvas after the stamp is added to the undo history.
				Bitmap copy_bmp = new Bitmap (TrueSize, TrueSize.Size);
				undoRedo.InsertBitmapForUndoRedo(copy_bmp);

				// This branch always runs while PasteClip is set, so a paste is used once. Text
				// stays armed while its button is pushed.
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
				tracking=true;
			}
			else
			{
								
				if(btnDraw.Pushed)
				{
					FillR(x, y, e.Button);
				}
				if(btnPipette.Pushed)
				{
					GetColor(x, y);
					btnDraw.Pushed=true;
					btnPipette.Pushed=false;
					pan1.Cursor=Cursors.Default;
				}
			}
			// The menu items are refreshed after every press, so they match the undo history.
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
		/// Finishes shape tools and pen strokes. Each finished action adds one snapshot to the undo
		/// history.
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
			
			// Status coordinates are 1-based; canvas coordinates are 0-based.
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

				// The anchor is reset to -1 so that no stale start point is reused.
				xL=-1;
				yL=-1;
				tracking=false;
								
				Bitmap copy_bmp = new Bitmap ((Bitmap)TrueSize, TrueSize.Size);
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
		/// Updates the status bar, the tooltip and the floating clipboard preview. While the pen
		/// tool is active, it paints continuously as the mouse moves.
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

			if(btnDraw.Pushed)
			{
				FillR(x , y, e.Button);
			}
		}

		void GetColor(int x, int y)
		{	
			Color GetCLRS = TrueSize.GetPixel(x,y);		
		
			brsh_Color=GetCLRS;
			statBrush.Text="Brush Color: "+GetCLRS.R.ToString()+", "+GetCLRS.G.ToString()+", "+GetCLRS.B.ToString();
		}
		/// <summary>
		/// Paints one magnified cell with a black grid outline into the given bitmap. It does not
		/// touch TrueSize.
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
		/// Redraws the whole magnified view from TrueSize. White and fully transparent pixels are
		/// shown in the panel's back colour, so they look empty.
		/// </summary>
		void FillPixels()
		{
			int  x, y;			
			Graphics g=Graphics.FromImage(DrawingArea);
			
			for( x=0; x<TrueSize.Width; x++)
			{
				for(y=0; y<TrueSize.Height; y++)
				{
					Color GetCLRS=TrueSize.GetPixel(x,y);
					// This is White taken through its ARGB value, not the named colour. Color
					// equality compares names too, so a value read back with GetPixel can match
					// it.
					Color filt1=System.Drawing.Color.FromArgb(System.Drawing.Color.White.ToArgb());
					Color filt2=System.Drawing.Color.FromArgb(0,0,0,0);
					
					if(GetCLRS==filt1|GetCLRS==filt2)
					{
						GetCLRS=pan1.BackColor;
					}


					
					using(SolidBrush cell=new SolidBrush(GetCLRS)) g.FillRectangle(cell, x*Mass, y*Mass , Mass, Mass);
					g.DrawRectangle(Pens.Black, x*Mass, y*Mass , Mass, Mass);
					
				}
			}

			g.Dispose();
			
			this.Invalidate();
		}

		/// <summary>
		/// Like FillPixels, but every non-empty pixel is recoloured to the brush colour on screen
		/// only; TrueSize is unchanged.
		/// </summary>
		void FillPixelsColor()
		{
			int  x, y;
			Graphics g=Graphics.FromImage(DrawingArea);
			
			for( x=0; x<TrueSize.Width; x++)
			{
				for(y=0; y<TrueSize.Height; y++)
				{
					Color GetCLRS=TrueSize.GetPixel(x,y);
					Color filt1=System.Drawing.Color.FromArgb(System.Drawing.Color.White.ToArgb());
					Color filt2=System.Drawing.Color.FromArgb(0,0,0,0);
					
					if(GetCLRS==filt1|GetCLRS==filt2)
					{
						GetCLRS=pan1.BackColor;
					}
					else
					{
						GetCLRS=brsh_Color;
					}


					
					g.FillRectangle(new SolidBrush(GetCLRS), x*Mass, y*Mass , Mass, Mass);
					g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x*Mass, y*Mass , Mass, Mass);
					
				}
			}

			g.Dispose();
			
			this.Invalidate();
		}
		/// <summary>
		/// Writes one pixel to both TrueSize and the magnified view. Only the upper bounds are
		/// checked, so callers must pass non-negative coordinates.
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
		/// The left button paints the brush colour and the right button paints the panel's back
		/// colour. Each changes both the canvas pixel and its magnified cell.
		/// </summary>
		void FillR(int x1, int y1, MouseButtons Butt)
		{

			if(x1>=TrueSize.Width | y1>=TrueSize.Height)
			{
				return;
			}
			
			Graphics g=Graphics.FromImage(DrawingArea);
			
			if(Butt==MouseButtons.Left)
			{
				g.FillRectangle(new SolidBrush(brsh_Color), x1*Mass, y1*Mass , Mass, Mass);
				g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black, 1), x1*Mass, y1*Mass , Mass, Mass);			
			
				TrueSize.SetPixel(x1,y1, brsh_Color);

				// On the last row or column, the status shows the 0-based value instead of the
				// 1-based one.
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
			if(Butt==MouseButtons.Right)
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
		/// The shape tools draw directly into TrueSize, then redraw the full view with FillPixels.
		/// The ellipse box includes both corner pixels, hence the +1.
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
		/// Right-button erasing here uses White, which FillPixels shows as empty, instead of the
		/// panel's back colour.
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

			
			// The line style comes from the scroll bar position, through GetStyleLine.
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
				// Unlike the filled rectangle there is no +1, because a pen outline of width w
				// covers x..x+w.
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
		/// Renders txtD's text in red as 1-bit glyphs into ClipBArea. It then builds a magnified
		/// preview that follows the mouse until the text is stamped on click.
		/// </summary>
		public void PreviewTxt()
		{
			System.Drawing.SolidBrush myBrush =new SolidBrush(System.Drawing.Color.Red);
			Graphics TxtGraph;			
				
			if(txtD.Text.Length==0)
			{
				return;
			}

			string str;
			
			// The text goes through UTF-8 and back, which gives back the same string.
			char [] chars = new char [txtD.Text.Length];
			txtD.Text.CopyTo(0, chars, 0, txtD.Text.Length);

			byte[] encodedBytes=new byte[chars.Length];
			encodedBytes= Encoding.UTF8.GetBytes(chars);


			
			str  = Encoding.UTF8.GetString(encodedBytes);

			ClipBArea = new Bitmap(10, 10);
			
			TxtGraph=Graphics.FromImage(ClipBArea);
			SizeF measure = new SizeF();
			measure =TxtGraph.MeasureString(str, txtD.Font);

			System.Windows.Forms.TextFormatFlags tf = System.Windows.Forms.TextFormatFlags.NoPadding;
			TxtGraph.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
			
			System.Drawing.Size s = new System.Drawing.Size(System.Int32.MaxValue, System.Int32.MaxValue);
			// TextRenderer treats a lone "&" as a mnemonic prefix and measures it as empty;
			// doubling it gives the width of a literal ampersand.
			if(str=="&")
			{
				str+="&";
			}
			measure= System.Windows.Forms.TextRenderer.MeasureText(TxtGraph, str, txtD.Font, s, tf);
			
			
			// If the text does not fit on the canvas, text mode is cancelled: all tool buttons are
			// released and the first button is selected again.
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
			// The extra 5 pixels of width leave room for glyph overhang past the measured width.
			TxtGraph.Dispose();
			ClipBArea.Dispose();
			ClipBArea=new Bitmap((int)(measure.Width+5),(int)(measure.Height));
			TxtGraph=Graphics.FromImage(ClipBArea);
			TxtGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
			
			try
			{
				StringFormat stringFormat = new StringFormat();

				TxtGraph.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
				TxtGraph.InterpolationMode= InterpolationMode.HighQualityBicubic; 
				TxtGraph.DrawString(str, txtD.Font, myBrush, 0, 0);

				int h, g;

				System.Drawing.Size size_= new System.Drawing.Size();;
				size_ = ClipBArea.Size;

				Bitmap copy_bmp;
				copy_bmp = new Bitmap(size_.Width*Mass, ClipBArea.Size.Height*Mass);

				for( h=0; h<ClipBArea.Width; h++)
				{

					for(g=0; g<ClipBArea.Height; g++)
					{
						Color cRGB =  ClipBArea.GetPixel(h,g);
						
						// This uses the same selection test as the stamp in pan1_OnMouseDown, so
						// the preview shows exactly the pixels that will be stamped.
						if((cRGB.ToArgb() < System.Drawing.Color.LightGray.ToArgb()) | (ClipBArea.GetPixel(h,g).R==255))
						{						
							Fill_Bitmap(copy_bmp, h, g);
						}
					}
				}
				picClip.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
				picClip.Visible=true;
				picClip.Image=copy_bmp;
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
		/// Returns the first encoder whose MIME type matches exactly, or null if none does.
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
