/*
 * Runs the drawing window's toolbar and file menu and keeps its two bitmaps in step: TrueSize
 * holds the picture at one pixel per cell, and DrawingArea holds the zoomed view, Mass times
 * larger, with a grid drawn by DrawNet. Opening, importing, clearing, flipping, rotating,
 * rescaling and resizing each dispose and rebuild one or both bitmaps, clear the panels and size
 * pan1 to Mass times the picture, then repaint through FillR or FillPixels. A .hex file is read by
 * ReadFile into arrBytes and arrPict, and DrawP picks one of four decoders from vertFlg and
 * Big_Endian. The paint handlers draw DrawingArea into pan1 and TrueSize into PictB, so both
 * fields must hold live bitmaps whenever painting can happen.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace LCD_Image_Converter
{
	public partial class frmMDI : Form
	{
		#region - ToolBar -
		/// <summary>
		/// Runs on every toolbar click: the cursor goes back to the default and every button is
		/// unpushed, then the clicked button's index picks the action. Indices with no case, such
		/// as 10 and 14, leave all buttons unpushed. Cases 0 to 5 and 9 hide the pasted-image box
		/// picClip and the text panel grpTxt; the flips and the colour choices leave them as they
		/// are. Most non-drawing actions push btnDraw afterwards, so the draw tool is active again.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			int Buts = toolBar1.Buttons.Count;
			pan1.Cursor = Cursors.Default;
			for(int i = 0;i < Buts;i++)
				toolBar1.Buttons[i].Pushed = false;

			switch (toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0: //Дорисовать
					picClip.Visible	= false;
					btnDraw.Pushed = true;
					grpTxt.Hide();
					break;
				case 1: //Линия
					picClip.Visible = false;
					brPw.Text ="Pen width";
					btnL.Pushed = true;
					grpTxt.Hide();
					break;

				case 2: //Круг
					picClip.Visible = false;
					brPw.Text ="Pen width";
					btnCyrc.Pushed = true;
					grpTxt.Hide();
					break;

				case 3: //Круг с заливкой
					picClip.Visible = false;
					brPw.Text ="Pen width";
					btnCyrc_f.Pushed = true;
					grpTxt.Hide();
					break;
				case 4: //Прямоугольник
					picClip.Visible = false;
					brPw.Text ="Pen width";
					btnRect.Pushed = true;
					grpTxt.Hide();
					break;
				case 5: //Прм угольник с заливкой
					picClip.Visible = false;
					brPw.Text ="Pen width";
					btnRect_f.Pushed = true;
					grpTxt.Hide();
					break;
				// Text tool: the text is previewed and its panel shown, and picClip is left as it
				// is.
				case 6: //Текст
					brPw.Text ="Pen width";
					for(int i = 0;i < Buts;i++)
						toolBar1.Buttons[i].Pushed = false;

					btnTxt_f.Pushed = true;
					
					PreviewTxt();

					grpTxt.Show();
					break;
				case 7: //Отзеркалить

					FlipHorizontal();
					btnDraw.Pushed = true;
					break;

			case 8: //Отразить вертикально
					FlipVertical();
					btnDraw.Pushed = true;
					break;

			case 9: //Вращение
					picClip.Visible = false;
					Rotate90();
					grpTxt.Hide();
					btnDraw.Pushed = true;
					break;

				// The chosen colour becomes both the brush colour and threshold_Argb before
				// FillPixelsColor is called. A cancelled dialog changes neither, but btnDraw is
				// still pushed.
				case 11: //"Цвет заливки" || "Set text color"
					DialogResult res = clrD.ShowDialog();
					if (DialogResult.OK == res)
					{
						brsh_Color = clrD.Color;
						threshold_Argb = clrD.Color.ToArgb();
						FillPixelsColor();

					}
					btnDraw.Pushed = true;
					break;
				case 12: //"Цвет фона" == // "Set background"
					DialogResult res2 = clrD.ShowDialog();
					if (DialogResult.OK == res2)
					{
						// The background colour goes to pan1 and picClip, and pixels of that
						// colour in DrawingArea become transparent before FillPixelsColor is
						// called.
						pan1.BackColor = clrD.Color;
						picClip.BackColor = clrD.Color;
						//для picClip !!
						DrawingArea.MakeTransparent(clrD.Color);
						FillPixelsColor();

					}
					btnDraw.Pushed = true;
					break;
				// Pipette mode only turns pan1's cursor into a cross; the next toolbar click
				// resets it at the top of this method.
				case 13: //Проба цвета
					pan1.Cursor = Cursors.Cross;
					btnPipette.Pushed = true;
					break;
 
				case 15://Пипетка
					// GetClr is placed 50 pixels right of pan1's right edge, level with its top.
					// It is shown even when the file dialog in OpenForColor is cancelled.
					GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);
					OpenForColor();
					GetClr.Visible = true;
						
					btnDraw.Pushed = true;
					break;

				default:
					break;
			}

		}
		#endregion
		
		#region - Menu -
		
		#region - Menu - File -

		private void menuSave()
		{
			saveDlg.Filter = "Image Files(*.BMP)|*.BMP|(*.JPG)|*.JPG|(*.GIF)|*.GIF|All files (*.*)|*.*" ;
			saveDlg.FileName = "Bitmap1";
			saveDlg.FilterIndex = 1 ;

			DialogResult res = saveDlg.ShowDialog();

			if(res == DialogResult.OK)
			{
				System.Drawing.Imaging.ImageCodecInfo Ici;
				// The 1:1 TrueSize bitmap is saved, not the zoomed view with its grid, in the format
				// that the file's extension names (the chosen filter adds it); any other is TIFF.
				string ext = Path.GetExtension(saveDlg.FileName).ToUpper();
				Ici = GetEncoderInfo(ext == ".BMP" ? "image/bmp" : ext == ".JPG" ? "image/jpeg" : ext == ".GIF" ? "image/gif" : "image/tiff");

				// One encoder parameter asks for a colour depth of 24 bits per pixel, whichever
				// format was picked.
				System.Drawing.Imaging.Encoder Enc = System.Drawing.Imaging.Encoder.ColorDepth;
				System.Drawing.Imaging.EncoderParameters EncParms = new System.Drawing.Imaging.EncoderParameters(1);
				EncParms.Param[0] = new System.Drawing.Imaging.EncoderParameter(Enc, 24L);

				TrueSize.Save(saveDlg.FileName, Ici, EncParms);
			}
			saveDlg.Dispose();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Loads a picture and makes the canvas its size: pan1 becomes Mass times the picture,
		/// PictB the picture itself, and brSize shows the unscaled size. For example, a 32 by 24
		/// picture at Mass 8 gives pan1 256 by 192 and the text "32 x 24". The grid is drawn first.
		/// Then each pixel that passes the test below is handed to FillR as a left-button action at
		/// its unscaled coordinates; FillR is given the position only, never the pixel's colour.
		/// </summary>
		private void menuOpen()
		{
			//Получим изображение, созданное по какому нибудь пути:
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Reset();
			dlg.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg|All Files (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".bmp";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			DialogResult res = dlg.ShowDialog();

			if(res == DialogResult.OK)
			{
				// The picture is loaded before the old bitmaps are released, so a file that is no
				// picture throws while DrawingArea and TrueSize are still whole; every path below
				// must end with both reassigned, or later painting uses disposed objects.
				Bitmap Img = (Bitmap) Image.FromFile(dlg.FileName, true);
				DrawingArea.Dispose();
				TrueSize.Dispose();
				Graphics T = pan1.CreateGraphics();
				T.Clear(pan1.BackColor);
				T.Dispose();
				Graphics TP = PictB.CreateGraphics();
				TP.Clear(PictB.BackColor);
				TP.Dispose();

				pan1.Height = Img.Size.Height*Mass;
				pan1.Width = Img.Size.Width*Mass;

				PictB.Height = Img.Size.Height;
				PictB.Width = Img.Size.Width;

				DrawingArea = new Bitmap(pan1.Width, pan1.Height);
				TrueSize = new Bitmap(Img.Width, Img.Height);
				DrawingArea.MakeTransparent(pan1.BackColor); 

				pan1.Left = PictB.Left+PictB.Width+60;
           
				brSize.Text = pan1.Width/Mass + " x " + pan1.Height/Mass;
				GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);

				DrawNet(DrawingArea);

				for(int i =0; i <Img.Width; i++)
				{
					for(int ii=0; ii <Img.Height; ii++)
					{
						// Fully transparent pixels and opaque white ones are skipped. The rest are
						// kept when their ARGB value, compared as a signed int, is below
						// LightGray's, or when red is 255. For opaque pixels this compares red
						// first, then green, then blue: (200,250,250) gives FFC8FAFA, which is
						// below FFD3D3D3, so it is drawn, while (220,0,0) gives FFDC0000 and is
						// skipped. Alpha from 128 to 254 always passes; alpha under 128 gives a
						// positive int and passes only on the red test.
						if(Img.GetPixel(i, ii).A != 0)//пропускаем пустой пиксель
						{
							Color GP = Img.GetPixel(i, ii); //получим цвет пикселя
							if(!((GP.A == 255) & (GP.B == 255) & (GP.G == 255) & (GP.R == 255)))
							{
								if((GP.ToArgb() < Color.LightGray.ToArgb())  | (GP.R == 255))
								{
									FillR(i, ii, MouseButtons.Left);
								}
							}
						}
					}

				}
				Img.Dispose();

			}
			dlg.Dispose();
		}

		/// <summary>
		/// Import keeps the canvas size. The picture is stretched, ignoring its aspect ratio, to
		/// pan1's size divided by Mass and rounded down, so pan1 at 325 by 240 with Mass 10 takes a
		/// 32 by 24 copy. DrawingArea starts as that copy stretched back to pan1's size, so the
		/// imported picture stays visible under the cells passed to FillR. The grid is drawn last,
		/// on top.
		/// </summary>
		private void menuImport()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Reset();
			dlg.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg|All Files (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".bmp";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			DialogResult res = dlg.ShowDialog();

			if(res == DialogResult.OK)
			{
				Image GetIm = Image.FromFile(dlg.FileName, true);
				DrawingArea.Dispose();
				TrueSize.Dispose();

				Bitmap Img = new Bitmap(GetIm, new Size(pan1.Width/Mass, pan1.Height/Mass));
				GetIm.Dispose();
				
				Graphics T = pan1.CreateGraphics();
				T.Clear(pan1.BackColor);
				T.Dispose();
				Graphics TP = PictB.CreateGraphics();
				TP.Clear(PictB.BackColor);
				TP.Dispose();

				DrawingArea = new Bitmap(Img, pan1.Size);
				DrawingArea.MakeTransparent(pan1.BackColor);
				TrueSize = new Bitmap(pan1.Width/Mass, pan1.Height/Mass);

				pan1.Left = PictB.Left + PictB.Width + 60;

				GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);
  
				for(int i = 0; i < Img.Width; i++)
				{
					for(int ii = 0; ii < Img.Height; ii++)
					{
						// Same pixel test as in menuOpen.
						if(Img.GetPixel(i, ii).A != 0)//пропускаем пустой пиксель
						{
							Color GP = Img.GetPixel(i, ii); //получим цвет пикселя
							if(!((GP.A == 255)  & (GP.B == 255) & (GP.G == 255) & (GP.R == 255)))
							{
								if((GP.ToArgb() < Color.LightGray.ToArgb())  | (GP.R == 255))
								{
									FillR(i, ii, MouseButtons.Left);
								}
							}
						}
					}
				}
				DrawNet(DrawingArea);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Takes the same steps as menuImport, except that the panels are cleared before the
		/// picture is scaled. Like menuImport, it stretches the picture to the current grid size
		/// without keeping its aspect ratio.
		/// </summary>
		private void Import_Proportional()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Reset();
			dlg.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg|All Files (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".bmp";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			DialogResult res = dlg.ShowDialog();

			if(res == DialogResult.OK)
			{
				Image GetIm = Image.FromFile(dlg.FileName, true);
				DrawingArea.Dispose();
				TrueSize.Dispose();

				Graphics T = pan1.CreateGraphics();
				T.Clear(pan1.BackColor);
				T.Dispose();
				Graphics TP = PictB.CreateGraphics();
				TP.Clear(PictB.BackColor);
				TP.Dispose();

				Bitmap Img = new Bitmap(GetIm, new Size(pan1.Width/Mass, pan1.Height/Mass));
				GetIm.Dispose();
				DrawingArea = new Bitmap(Img, pan1.Size);
				DrawingArea.MakeTransparent(pan1.BackColor);
				TrueSize = new Bitmap(pan1.Width/Mass, pan1.Height/Mass);

				pan1.Left = PictB.Left + PictB.Width + 60;

				GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);
  
				for(int i = 0; i < Img.Width; i++)
				{
					for(int ii = 0; ii < Img.Height; ii++)
					{
						if(Img.GetPixel(i, ii).A != 0)//пропускаем пустой пиксель
						{
							Color GP = Img.GetPixel(i, ii); //получим цвет пикселя
							if(!((GP.A == 255)  & (GP.B == 255) & (GP.G == 255) & (GP.R == 255)))
							{
								if((GP.ToArgb() < Color.LightGray.ToArgb())  | (GP.R == 255))
								{
									FillR(i, ii, MouseButtons.Left);
								}
							}
						}
					}
				}
				DrawNet(DrawingArea);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Copies the picture cell by cell in its own colours. Every pixel, including transparent
		/// and white ones, is handed to FillR with brsh_Color set to that pixel's colour. pan1 is
		/// placed 20 pixels right of PictB here, where the other loaders use 60.
		/// </summary>
		private void OpenWithTrueColors()
		{
			//Получим изображение, созданное по какому нибудь пути:
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Reset();
			dlg.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg|All Files (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".bmp";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			DialogResult res = dlg.ShowDialog();

			if(res == DialogResult.OK)
			{
				Bitmap Img = (Bitmap) Image.FromFile(dlg.FileName, true);
				DrawingArea.Dispose();
				TrueSize.Dispose();
				Graphics T = pan1.CreateGraphics();
				T.Clear(pan1.BackColor);
				T.Dispose();
				Graphics TP = PictB.CreateGraphics();
				TP.Clear(PictB.BackColor);
				TP.Dispose();

				pan1.Height = Img.Size.Height*Mass;
				pan1.Width = Img.Size.Width*Mass;
				
				PictB.Height = Img.Size.Height;
				PictB.Width = Img.Size.Width;
				

				DrawingArea = new Bitmap(pan1.Width, pan1.Height);
				TrueSize = new Bitmap(Img.Width, Img.Height);
				

				pan1.Left = PictB.Left+PictB.Width+20;
           
				brSize.Text = pan1.Width/Mass + " x " + pan1.Height/Mass;
				DrawNet(DrawingArea);
  
				//каждый пиксель переносим в своем цвете
				Color brush = brsh_Color;
				for(int i =0; i < Img.Width; i++)
				{
					for(int ii=0; ii < Img.Height; ii++)
					{
						Color CL = Img.GetPixel(i, ii); 
						brsh_Color = CL;
						FillR(i, ii, MouseButtons.Left);
					}

				}
				brsh_Color = brush;
				Img.Dispose();
			}
			dlg.Dispose();
		}

		//Очистить - Clear - очистим все
		private void menuClear_Click(object sender, System.EventArgs e)
		{
			// Both bitmaps are rebuilt at pan1's current size by InitializeDrawingArea, so
			// clearing keeps the canvas size and Mass.
			DrawingArea.Dispose();
			TrueSize.Dispose();

			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();
			Graphics TP = PictB.CreateGraphics();
			TP.Clear(PictB.BackColor);
			TP.Dispose();

			InitializeDrawingArea();
			pan1.Invalidate();
			PictB.Invalidate();
		}

		/// <summary>
		/// Turns a clipboard bitmap into a movable overlay. ClipBArea keeps it at its own size with
		/// the background colour made transparent, while picClip shows it Mass times larger, with
		/// the grid, 10 pixels inside pan1's top-left corner. PasteClip is set only once the
		/// overlay is shown. With no bitmap on the clipboard, only the buttons are unpushed and the
		/// text panel hidden.
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			int Buts = toolBar1.Buttons.Count;

			for(int i = 0;i < Buts;i++)
				toolBar1.Buttons[i].Pushed = false;
			grpTxt.Visible = false;

       		IDataObject Data = Clipboard.GetDataObject();
		
			if (Data.GetDataPresent(DataFormats.Bitmap))
			{
				ClipBArea = (Bitmap) Data.GetData(DataFormats.Bitmap);
				ClipBArea.MakeTransparent(pan1.BackColor);

				picClip.Location = new Point(pan1.Left+10, pan1.Top+10);
				picClip.Visible = true;
				picClip.Image = new Bitmap(ClipBArea, (ClipBArea.Size.Width)*Mass,(ClipBArea.Size.Height)*Mass);

				DrawNet((Bitmap)picClip.Image);
				PasteClip	= true; //флаг для облегчения движения
			}
		}

		#region- Открыть .hex - OpenHex-
		/*HEX файл формата:
		 * 1 строка таблицы:
		 * байты:
		 * размер выводимого спейса (размер изображения - порт0 порт1 )
		 * флаг направления считывания горизонт вертик 
		 * длина 2 мерного массива  всех символов в сумме
		 * выводимый код - *длина
		 * А дальше - байт прошивочной длины:
		 * порт0 порт1 - два байта цвет шрифта
		 * порт0 порт1 - два байта цвет фона
		 * байты - массив - двумерный массив -  
		 * выводимого кода - подключить к дисплею
		 * 2 строка - состояние напряжения в линии
		 * точное напряжение на самих контактах
		 * спейс до начала картинки
		 * сама картинка
		 */

			void menuOpenHex()
			{

				// Loads a .hex file. arrBytes is emptied, both bitmaps are rebuilt at pan1's
				// current size, ReadFile fills arrBytes and arrPict, and DrawP draws from arrPict.
				// arrBytes is emptied again at the end, also after a cancelled dialog, while
				// arrPict keeps its own array.
				DialogResult res;

				//Получим файл, созданный по какому нибудь пути:
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Reset();
				dlg.Filter = "Hex Files (*.hex)|*.hex" ;
				dlg.FileName = "";
				dlg.DefaultExt = ".hex";
				dlg.CheckFileExists = true;
				dlg.CheckPathExists = true;

				res = dlg.ShowDialog();

				if(res == DialogResult.OK)
				{
					arrBytes.Clear();

					DrawingArea.Dispose();
					TrueSize.Dispose();

					//Для обновления
					Graphics T = pan1.CreateGraphics();
					T.Clear(pan1.BackColor);
					T.Dispose();
					Graphics TP = PictB.CreateGraphics();
					TP.Clear(PictB.BackColor);
					TP.Dispose();

					InitializeDrawingArea();
				
					//читаем файл. В файле записан массив двойного размера
					ReadFile(dlg.FileName);

					//порт0 порт1 - два байта цвет фона - б
					//порт0 порт1 - два байта цвет шрифта - б
					byte Dt1_;
					byte Dt2_;

					// In a colour file bytes 3 and 4 form the background color and bytes 5 and 6 the
					// font color, each shown as four hex digits; 0xFF then 0x7F gives "FF7F". A mono
					// file has none, and may hold fewer bytes.
					if (ColorFlg)
					{
						Dt1_ = (byte)arrBytes[3];
						Dt2_ = (byte)arrBytes[4];
						tColor_b.Text = Dt1_.ToString("X2") + Dt2_.ToString("X2");
						Dt1_ = (byte)arrBytes[5];
						Dt2_ = (byte)arrBytes[6];
						tColor_f.Text = Dt1_.ToString("X2") + Dt2_.ToString("X2");
					}

					DrawP();

					panelDraw.Height = this.Height - 200;
					GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);
				}
				dlg.Dispose();
				arrBytes.Clear();
			}
		#endregion
		
		#endregion

		#region - Pipette Color from Image - Get Color from othter image -
		/// <summary>
		/// Получает картинку - в которой ищем цвет пипеткой
		/// </summary>
		private void OpenForColor()
		{
			//Получим изображение, созданное по какому нибудь пути:
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Reset();
			dlg.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg|All Files (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".bmp";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			DialogResult res = dlg.ShowDialog();

			if(res == DialogResult.OK)
			{
          
				// The picture is kept in getColor_Img, and GetClr shows a copy stretched to
				// GetClr's size; a cancelled dialog leaves any earlier picture in place.
				getColor_Img = Image.FromFile(dlg.FileName, true);
				GetClr.BackgroundImage = new Bitmap(getColor_Img, GetClr.Size);
				GetClr.BackgroundImageLayout = ImageLayout.Stretch;

			}
			dlg.Dispose();
		}

		#endregion
		
		#region - Method - Read File -
		//Метод, считывающий из файла байты данных в массив
		private void ReadFile(string FName)
		{
			// Reads text records one after another and appends their data bytes to arrBytes. For
			// each record, three characters are read and characters 1 and 2 are parsed as a hex
			// byte count, then six characters are skipped. The data follows as twice that many hex
			// digits, and four more characters are skipped after it. A record whose characters 1
			// and 2 are "10" holds 16 bytes, read as 32 digits. A record with a count of zero ends
			// reading.
			FileStream st = new FileStream(FName, FileMode.Open, FileAccess.Read, FileShare.Read);
			BinaryReader rdr = new BinaryReader(st, Encoding.ASCII);
			char[] Tmpsz = null;
			byte Tmpbyte;
			int JJ = 0;

			// A malformed record throws; the file is closed all the same.
			try
			{
				do
				{
					Tmpsz = rdr.ReadChars(3);
					st.Position = st.Position + 6;
					Tmpbyte = byte.Parse(Tmpsz[1].ToString()+Tmpsz[2].ToString(), NumberStyles.HexNumber);

					if(Tmpbyte == 0)
					{
						break;
					}
					else
					{
						Tmpsz = rdr.ReadChars(Tmpbyte*2);
				
						st.Position = st.Position + 4;

						for(JJ = 0; JJ < Tmpsz.Length; JJ = JJ+2)
						{

							// A pair is kept only when both characters are letters or digits, so
							// other pairs are dropped without an error. A letter beyond F still
							// makes byte.Parse throw.
							if((Char.IsLetterOrDigit(Tmpsz[JJ])) & (Char.IsLetterOrDigit(Tmpsz[JJ+1])))
								arrBytes.Add(byte.Parse(Tmpsz[JJ].ToString()+Tmpsz[JJ+1].ToString(), NumberStyles.HexNumber));
					
						}
					}
				}while(st.Position <= st.Length);
			}
			finally
			{
				rdr.Close();
				st.Close();
			}

			//переводим наш список массивов в одномерный массив	
			arrPict = arrBytes.ToArray(typeof(byte));
		}
		#endregion
		
		#region - InitializeDrawingArea -
		/// <summary>
		/// The zoomed bitmap takes pan1's client size, and TrueSize takes that size divided by Mass
		/// and rounded down: 325 by 240 with Mass 10 gives 32 by 24. menuClear_Click and
		/// menuOpenHex dispose the old bitmaps before calling this. The line-style image resets to
		/// index 0, and the grid is drawn before pan1 repaints.
		/// </summary>
		private void InitializeDrawingArea()
		{
			DrawingArea = new Bitmap(pan1.ClientRectangle.Width, pan1.ClientRectangle.Height);
			DrawingArea.MakeTransparent(pan1.BackColor); 

			TrueSize = new Bitmap(pan1.ClientRectangle.Width/Mass, pan1.ClientRectangle.Height/Mass);
			TrueSize.MakeTransparent(pan1.BackColor);
			lblLine.Image = imageList2.Images[0];
			DrawNet(DrawingArea);
              
			pan1.Invalidate();
		}

		#endregion
		
		//метод, срабатывает при изменении масштаба
		#region - Change Mass of the BitMap (numScale.Scale) - Change Scale -
		private void ChangeScale()
		{

			// Only the zoomed view is rebuilt. TrueSize keeps the picture, so pan1 becomes
			// TrueSize times the new Mass (32 by 24 at Mass 8 gives 256 by 192), and FillPixels is
			// then called on the fresh grid.
			DrawingArea.Dispose();
			
			//Для обновления
			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();
			
			pan1.Width = TrueSize.Width * Mass;
			pan1.Height = TrueSize.Height * Mass;
			pan1.Left = PictB.Left+(int)pWidth + 60;
			brSize.Text = TrueSize.Width + " x " + TrueSize.Height;

			DrawingArea = new Bitmap(TrueSize.Width * Mass, TrueSize.Height * Mass, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
			DrawingArea.MakeTransparent(pan1.BackColor);
			DrawNet(DrawingArea);
			DrawingArea.MakeTransparent(pan1.BackColor);

			FillPixels();
			GetClr.Location = new Point((pan1.Left)+(pan1.Width) + 50, pan1.Top);
			pan1.Invalidate();
		}
		#endregion
		
		/// <summary>
		/// Lays out the lower controls from pan1's bottom edge: Bar1 goes 100 pixels below it, the
		/// controls on the bar 4 pixels below the bar's top, and the four group boxes 89 pixels
		/// above the bar. It needs calling again whenever pan1's height changes.
		/// </summary>
		private void Arrange()
		{
               
        Bar1.Top = pan1.Top+pan1.Height+100;
        PenWdth.Top = Bar1.Top + 4;
        lblLine.Top = Bar1.Top + 4;
        vScrollBar1.Top = Bar1.Top + 4;
        numScale.Top = Bar1.Top + 4;
              

			groupBox1.Top = Bar1.Top-89;
			groupBox2.Top = Bar1.Top-89;
			groupBox4.Top = Bar1.Top-89;
			groupBox5.Top = Bar1.Top-89;
		}

		/// <summary>
		/// Resizes the canvas to pan1's client size. A copy of TrueSize is taken before the old
		/// bitmaps are disposed. opt_Size then picks which part of the old picture lands at the new
		/// top-left corner: values 1 to 9 anchor top-left, top-centre, top-right, middle-left,
		/// centre, middle-right, bottom-left, bottom-centre and bottom-right. Any other value
		/// leaves the new TrueSize blank before FillPixels is called.
		/// </summary>
		private void ResizeDrawingArea()
		{
			Bitmap TmpBr = new Bitmap(TrueSize);
			DrawingArea.Dispose();
			TrueSize.Dispose();
			DrawingArea = new Bitmap(pan1.ClientRectangle.Width, pan1.ClientRectangle.Height);
			TrueSize = new Bitmap(pan1.ClientRectangle.Width/Mass, pan1.ClientRectangle.Height/Mass);

			//Для обновления
			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();
			Graphics TP = PictB.CreateGraphics();
			TP.Clear(PictB.BackColor);
			TP.Dispose();

			Graphics g2 = Graphics.FromImage(TrueSize);
			float ClPWidth = TmpBr.Width;
			float ClPHeight = TmpBr.Height;
			float size_Width = TrueSize.Width;
			float size_Height= TrueSize.Height;

			switch(opt_Size)
			{
				case 1:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF(0 ,0),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);
                  
					break;

				// Centring example: an old picture 40 wide cut to 30 starts its source at x = (40
				// - 30) / 2 = 5, so old columns 5 to 34 become new columns 0 to 29.
				case 2:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF((ClPWidth-size_Width)/2, 0),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);
					break;
				case 3:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF((ClPWidth-size_Width), 0 ),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;

				case 4:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF(0, (ClPHeight-size_Height)/2),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;

				case 5:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF((ClPWidth-size_Width)/2, (ClPHeight-size_Height)/2),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;
				case 6:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF(ClPWidth-size_Width, (ClPHeight-size_Height)/ 2),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;

				case 7:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF(0,ClPHeight-size_Height),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;
				case 8:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF((ClPWidth-size_Width)/2, ClPHeight-size_Height),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;
				case 9:
					g2.DrawImage(TmpBr, 0,0,
						new RectangleF(new PointF(ClPWidth-size_Width, ClPHeight-size_Height),
						new SizeF(size_Width, size_Height)), GraphicsUnit.Pixel);

					break;

				default:
					break;
			}

			g2.Dispose();
			TmpBr.Dispose();

			//После изменения масштаба ВСЕ должно остаться в прежнем состоянии
			FillPixels();

			this.Invalidate();
			lblLine.Image = imageList2.Images[0];
		}

		/// <summary>
		/// On each form repaint, ClipScale, when set, is drawn into picClip_Font. DrawingArea goes
		/// into pan1, and TrueSize into PictB at pan1's size divided by Mass. The line-style image
		/// follows the scroll bar.
		/// </summary>
		private void frmMDI_Paint(object sender, PaintEventArgs e)
		{
			
			Graphics G2;

			if(ClipScale != null)
			{
				G2 = picClip_Font.CreateGraphics();
				G2.DrawImage(ClipScale,0,0, ClipScale.Width, ClipScale.Height);
				G2.Dispose();
			}

			Graphics G1 = pan1.CreateGraphics();
			Graphics G3 = PictB.CreateGraphics();

			G1.DrawImage(DrawingArea, 0,0, DrawingArea.Width, DrawingArea.Height);
			G1.Dispose();
			G3.DrawImage(TrueSize,0,0, pan1.Width/Mass, pan1.Height/Mass);
			G3.Dispose();

			lblLine.Image = imageList2.Images[vScrollBar1.Value];
		}

		/// <summary>
		/// Draws a black one-pixel grid with a line every Mass pixels, starting at Mass, so no line
		/// lies on the left or top edge. Its extent comes from pan1's size, not the bitmap's: with
		/// pan1 80 wide and Mass 10 there are vertical lines at 10, 20 and so on up to 70. Lines
		/// past a smaller bitmap's edge are clipped. The form is invalidated afterwards.
		/// </summary>
		private void DrawNet(Bitmap DrawAr)
		{
			Graphics G4 = Graphics.FromImage(DrawAr);
			int mpanele_W;
			int mpanele_H;
			Pen PanelePen = new Pen(Color.Black, 1);

			mpanele_W = pan1.Width;
			mpanele_H = pan1.Height;
            
			for (int i = Mass; i < mpanele_W; i = i+Mass)
			{
				G4.DrawLine(PanelePen, new Point(i,0), new Point(i, mpanele_H));
			}
			for(int i = Mass; i < mpanele_H; i = i+Mass)
			{
				G4.DrawLine(PanelePen, new Point(0, i), new Point(mpanele_W, i));
			}

			PanelePen.Dispose();
			G4.Dispose();
			this.Invalidate();
		}

		private void DrawNet(Bitmap DrawAr, int Scala)
		{
		}
		#region - Events -
		private void frmMDI_FormClosed(object sender, System.EventArgs e)
		{
			//Очистим память
			DrawingArea.Dispose();
			TrueSize.Dispose();
		}

		private void frmMDI_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Pressing d only shows button 0 as pushed; the toolbar click handler is not run, and
			// the other buttons keep their state.
			if(e.KeyChar.Equals('d'))
			{
				toolBar1.Buttons[0].Pushed =true;
			}
		}

		private void pan1_Paint(object sender, PaintEventArgs e)
		{
			// pan1 paints only from DrawingArea, so any change to the zoomed view must reach that
			// bitmap before pan1 is invalidated.
			e.Graphics.DrawImage(DrawingArea, 0,0,DrawingArea.Width, DrawingArea.Height);
		}
       
		private void picClip_Click(object sender, EventArgs e)
		{
			 // A click on the pasted overlay is passed to pan1's mouse-down handler as a left
			 // click at the overlay's top-left corner in pan1 coordinates. An overlay at pan1.Left
			 // + 10, pan1.Top + 10 becomes a click at (10, 10).
			 pan1_OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, picClip.Left-pan1.Left, picClip.Top-pan1.Top, 0));
		}

		#region - Flip and Rotate90 -
		/// <summary>
		/// Отражает изображения спейса - выполняет для true size
		/// </summary>
		private void FlipHorizontal()
		{
			
			// Mono's libgdiplus does not flip in place a bitmap that a Graphics has drawn on; a clone flips.
			Bitmap drawn = TrueSize;
			TrueSize = (Bitmap)drawn.Clone();
			drawn.Dispose();
			TrueSize.RotateFlip(RotateFlipType.RotateNoneFlipX);

			// The flipped picture is copied at PictB's size, stretched if the two differ, before
			// TrueSize is disposed. The new TrueSize is built from that copy and drawn into PictB,
			// and FillPixels is then called on the fresh DrawingArea.
			Bitmap	flip = new Bitmap(TrueSize, PictB.Size);
			DrawingArea.Dispose();
			TrueSize.Dispose();
			//Для обновления
			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();

			Graphics TP = PictB.CreateGraphics();
			TP.Clear(PictB.BackColor);


			DrawingArea = new Bitmap(pan1.Width, pan1.Height);
			DrawingArea.MakeTransparent(pan1.BackColor); 
			TrueSize = new Bitmap(flip, flip.Size);
			flip.Dispose();

			TP.DrawImage(TrueSize, 0, 0);
			TP.Dispose();


			FillPixels();

			pan1.Invalidate();
			this.Invalidate();

		}

		private void FlipVertical()
		{
			
			// Mono's libgdiplus does not flip in place a bitmap that a Graphics has drawn on; a clone flips.
			Bitmap drawn = TrueSize;
			TrueSize = (Bitmap)drawn.Clone();
			drawn.Dispose();
			// Rotating 180 degrees and then flipping across X is the same as flipping top to
			// bottom.
			TrueSize.RotateFlip(RotateFlipType.Rotate180FlipX);
			
			// As in FlipHorizontal, the result is copied at PictB's size before the old bitmaps
			// are disposed.
			Bitmap	vert = new Bitmap(TrueSize, PictB.Size);
			DrawingArea.Dispose();
			TrueSize.Dispose();
			//Для обновления
			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();

			Graphics TP = PictB.CreateGraphics();
			TP.Clear(PictB.BackColor);


			DrawingArea = new Bitmap(pan1.Width, pan1.Height);
			DrawingArea.MakeTransparent(pan1.BackColor); 
			TrueSize = new Bitmap(vert, vert.Size);
			vert.Dispose();

			TP.DrawImage(TrueSize, 0, 0);
			TP.Dispose();


			FillPixels();

			pan1.Invalidate();
			this.Invalidate();
		}
		
		private void Rotate90()
		{
			
			// TrueSize is rotated in place; the flips work on a clone instead.
			TrueSize.RotateFlip(RotateFlipType.Rotate90FlipNone);

			// The rotated picture keeps its own size, so a canvas that is not square swaps its width
			// and height; the preview box and the grid follow it.
			Bitmap	rot = new Bitmap(TrueSize);
			PictB.Size = rot.Size;
			// Example: a 32 by 24 picture becomes 24 by 32, and at Mass 10 pan1 becomes 240 by
			// 320.
			pan1.Size = new Size(rot.Width * Mass, rot.Height * Mass);
			pan1.Left = PictB.Left + PictB.Width + 60;
			brSize.Text = rot.Width + " x " + rot.Height;
			GetClr.Location = new Point(pan1.Left + pan1.Width + 50, pan1.Top);
			DrawingArea.Dispose();
			TrueSize.Dispose();
			//Для обновления
			Graphics T = pan1.CreateGraphics();
			T.Clear(pan1.BackColor);
			T.Dispose();
            
			Graphics TP = PictB.CreateGraphics();
			TP.Clear(PictB.BackColor);

			DrawingArea = new Bitmap(pan1.Width, pan1.Height);
			DrawingArea.MakeTransparent(pan1.BackColor); 
			TrueSize = new Bitmap(rot, rot.Size);
			rot.Dispose();

			TP.DrawImage(TrueSize, 0, 0);
			TP.Dispose();


			FillPixels();

			pan1.Invalidate();
			this.Invalidate();

		}



		#endregion //Flip and Rotate90
		#endregion	//Events !!
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			// The scroll bar value indexes imageList2 directly, so its range must stay within the
			// list's image count.
			lblLine.Image = imageList2.Images[vScrollBar1.Value];
		}

		#region - Методы - dashStyle -
		/// <summary>
		/// Maps a line-style index to a dash style: 0 Dot, 1 DashDotDot, 2 DashDot, 3 Dash, 4
		/// Solid. Any other value returns Custom.
		/// </summary>
		private System.Drawing.Drawing2D.DashStyle GetStyleLine(int stLine)
		{
			System.Drawing.Drawing2D.DashStyle dsh = System.Drawing.Drawing2D.DashStyle.Custom;
			switch(stLine)
			{
				case 4:
					dsh = System.Drawing.Drawing2D.DashStyle.Solid;
					break;
				case 3:
					dsh = System.Drawing.Drawing2D.DashStyle.Dash;
					break;
				case 2:
					dsh = System.Drawing.Drawing2D.DashStyle.DashDot;
					break;
				case 1:
					dsh = System.Drawing.Drawing2D.DashStyle.DashDotDot;
					break;
				case 0:
					dsh = System.Drawing.Drawing2D.DashStyle.Dot;
					break;
				default:
					break;
			}
			return dsh;
		}
		#endregion
		/// <summary>
		/// Decodes arrPict. The first two bytes form a count, high byte first, so 0x01 then 0x20
		/// give 256 + 32 = 288. That count is passed as the second argument to one of four drawing
		/// methods, chosen by vertFlg and Big_Endian. An empty arrPict draws nothing; otherwise at
		/// least two bytes are needed.
		/// </summary>
		private void DrawP()
		{
			#region Формат вывода в файл arrBytes
			//LCD_CODE_SIZE: db 04
			//FONT_V: db 01
			//ROWS: db 02

			//CHARCODE1: db 3A
			//SIZE1: db 90
			//INDEX_0: db FF, AD, 03.............

			//LOW_BG_COLOR: DB FF
			//HIGH_BG_COLOR: DB 7F
			//LOW_FONT_COLOR: DB 00
			//HIGH_FONT_COLOR: DB 00
			#endregion

			Int32	arrLen = 0;
			Byte arr_1;
			Byte arr_2;

			//Проверка на пустоту!!

			if(arrPict.Length ==0)
				return;
			
			#region if(arrPict.Length ==0) return;
			

			arr_1 = (byte)arrPict.GetValue(0);
			arr_2 = (byte)arrPict.GetValue(1);

			arrLen = ((256)*arr_1)+ (arr_2);

			if(vertFlg)	//переключатель - вертикал - горизонтал
			{
				if(Big_Endian)
				{
					DrawV_Big(0, arrLen, 0, 0);
				}
				else
				{
					DrawV_Little(0, arrLen, 0, 0);
				}
			}
			else
			{
				if(Big_Endian)
				{
					DrawsH_Big(0, arrLen, 0, 0);
				}
				else
				{
					DrawsH_Little(0, arrLen, 0, 0);
				}
			}
			#endregion
		}
		
	}
}
#endregion
