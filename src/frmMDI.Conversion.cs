/*
 * Turns either the glyphs of a chosen font or the drawn picture into C# byte-array text and
 * records in the Intel HEX layout, and also drives the glyph editor, view switching, undo/redo and
 * saving. Choosing a font makes DrawFont render each character twice: once as a large preview on a
 * clickable panel, and once, through Bitmap_Font_Draw, as a cropped glyph appended to Font_Convert
 * in the same order as the panels, so a panel's position is also its glyph index. Clicking a panel
 * sets Current_Index and shows that glyph enlarged by Mass with a grid. Converting fills the
 * shared lists arrDataBytes, arrOffset and arrPict_Width through the Fill_Horiz methods and prints
 * them into txtHex. It then copies each block into arrBytes1 behind a three-byte header and turns
 * that into records in txtFormated through Chk_SUM_F, which advances the shared Address.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using LCD_Image_Converter.Properties;

namespace LCD_Image_Converter{
public partial class frmMDI : Form{

	/// <summary>
	/// Builds the font output: for each checked glyph among the first 94 (codes 32 to 125), appends
	/// a symbol marker and the glyph's bytes, prints the data, offset and width arrays into txtHex,
	/// then emits one record block per glyph into txtFormated.
	/// </summary>
	private void btnConvert_Click(object sender, EventArgs e) {
	if(!check_one)return;
		const string ArrSum=" = new byte[]{ " ;
		txtHex.Clear();txtFormated.Clear();
		arrDataBytes.Clear();arrOffset.Clear();arrPict_Width.Clear();
		txtHex.Text+="//Data Array \r\n";
		txtHex.Text+="byte[]  arrDataBytes";
		txtHex.Text+=ArrSum;

		for(int i=0; i<94; i++ ){
		if(arr_Checked[i]==1){			
			Bitmap font_cnvrt=Font_Convert.Item(i);
			// The marker begins with CR LF, which the printing loop below relies on to tell
			// markers from data.
			arrDataBytes.Add("\r\n// symbol "+((char)(i+32)).ToString()+"\r\n");
			// Only horizontal, uncompressed encoding produces data; compression or vertical
			// encoding shows a message and clears every output box and list before returning, so
			// no partial result is left behind.
			if(H_Encoding){
				if (Compression){
					MessageBox.Show("Allowed only in full version.");
					txtHex.Clear(); txtFormated.Clear(); arrDataBytes.Clear();
					arrOffset.Clear();arrPict_Width.Clear();
					return;}

				if(B_Endian)Fill_Horiz_Uncompressed_Big(font_cnvrt);
				else Fill_Horiz_Uncompressed_Little(font_cnvrt);				
			}else{
				MessageBox.Show("Allowed only in full version.");
				txtHex.Clear(); txtFormated.Clear(); arrDataBytes.Clear();
				arrOffset.Clear();arrPict_Width.Clear();
				return;		
			}
		 }
		}		
		// The first entry is printed as is. After it, marker entries are printed with no
		// separator, and every other entry is followed by ", ". The last two characters are then
		// cut, removing the final separator. Example: marker, 1, 2, marker, 3 prints as the first
		// marker, "1, 2, ", the second marker, "3".
		IEnumerator arDRW=arrDataBytes.GetEnumerator();
		arDRW.MoveNext(); txtHex.Text+=arDRW.Current.ToString();
		string Str_1="";
		while(arDRW.MoveNext()){
			string str_tmp=arDRW.Current.ToString();
			// The "// symbol" text sits after the marker's leading CR LF, at index 2, so this test
			// is above zero for markers and -1 for data entries.
			if(str_tmp.IndexOf("// symbol")>0)Str_1+=str_tmp;
			else Str_1+=arDRW.Current.ToString()+", "; 			
		}
		txtHex.Text+=Str_1;
		txtHex.Text=txtHex.Text.Remove(txtHex.Text.Length-2,2);
		txtHex.Text+="}\r\n\n";		
//Offset

		txtHex.Text+="\r\n//Offset Array \r\n";
		txtHex.Text+="byte[]  arrOffset";
		txtHex.Text+=ArrSum;
		Str_1="";
		arDRW=arrOffset.GetEnumerator();
		while(arDRW.MoveNext())Str_1+=arDRW.Current.ToString()+", "; 
		txtHex.Text+=Str_1;
		txtHex.Text=txtHex.Text.Remove(txtHex.Text.Length-2,2);
		txtHex.Text+="}\r\n\n";
//Pict_WidthHeight

		string str_Compress="";string hor_str="";
		if(Compression)str_Compress="px";else str_Compress="bytes";
		if(H_Encoding)hor_str="width";
		else hor_str="height";
		txtHex.Text+="\r\n//Pict_"+hor_str+" in "+str_Compress+"\r\n";
		txtHex.Text+="byte[]  arrPict_"+hor_str;
		txtHex.Text+=ArrSum;
		arDRW=arrPict_Width.GetEnumerator();
		Str_1="";
		while(arDRW.MoveNext())Str_1+=arDRW.Current.ToString()+", "; 
		txtHex.Text+=Str_1;
		txtHex.Text=txtHex.Text.Remove(txtHex.Text.Length-2,2);
		txtHex.Text+="}\r\n\n";
//Hex_Formated
		int num_of_Bytes=0; Address=0;
		for(int i=0;i<arrOffset.Count;i++){
			// Each block runs from one offset to the next. The entry at the offset itself is
			// skipped, hence the -1 here and the +1 in the copy. Example: offsets 0 and 9 give 8
			// bytes, entries 1 to 8. The last glyph runs to the end of arrDataBytes.
			if(i==arrOffset.Count-1)num_of_Bytes=arrDataBytes.Count-(int)arrOffset[i]-1;
			else
			 num_of_Bytes=(int)arrOffset[i+1]-(int)arrOffset[i]-1;
			// Three header bytes come before the glyph data: its length (high byte, then low byte)
			// and its own width from arrPict_Width[i].
			arrBytes1=new byte[num_of_Bytes+3];
			arrDataBytes.CopyTo((int)arrOffset[i]+1,arrBytes1,3,num_of_Bytes);
			arrBytes1[0]=(byte)(num_of_Bytes/256);
			arrBytes1[1]=(byte)(num_of_Bytes%256);
			// The width must fit one byte; byte.Parse throws OverflowException above 255.
			arrBytes1[2]=byte.Parse(arrPict_Width[i].ToString());
			Hex_Formated(Data_B_Number);
		}
		// End_O_F closes the record stream once, after all glyphs, and then the code view is
		// shown.
		txtFormated.Text+=End_O_F; viewCodeToolStripMenuItem_Click(sender,e);
	}
//------------------ Font Converter ------------------------//
//----------------------------------------------------------//
//----- Browse Font -----
	private void toolStripButton3_Click(object sender, EventArgs e) {
		// GDI+ raises ArgumentException for fonts it cannot use, such as non-TrueType ones; the
		// exception is caught here and in DrawFont with the same message.
		try{
		DialogResult dlgRs=FontDial.ShowDialog();
		if(dlgRs==DialogResult.OK){
			Glob_Font=FontDial.Font;
			// Panels and glyph bitmaps are cleared together because DrawFont adds them in step,
			// and glyphPanel_Click maps a panel's position to a Font_Convert index.
			flowLayoutPanel1.Controls.Clear(); Font_Convert.Clear();
			DrawFont();
		}//end_if
	}catch(ArgumentException){MessageBox.Show("Choose True Type Font!");}
	}
	/// <summary>
	/// Renders Letters_count characters. Each gets a 20-point preview on a panel and a glyph in the
	/// chosen font built by Bitmap_Font_Draw. The first panel is then selected as if clicked.
	/// </summary>
	private void DrawFont(){
	try{
	SolidBrush brsh_FC=new SolidBrush(Color.Black);
	FontFamily FF=new FontFamily(Glob_Font.Name);
	Font LargeFont=new Font(FF.Name,20f,Glob_Font.Style);

		// Reset so that Bitmap_Font_Draw can grow it to the largest glyph width and height of this
		// font.
		Global_Size=new Size(0,0);
	int cellAsnt=FF.GetCellAscent(Glob_Font.Style);
	int cellDeNt=FF.GetCellDescent(Glob_Font.Style);
	int emhtNt=FF.GetEmHeight(Glob_Font.Style);
	int lnSpcng=FF.GetLineSpacing(Glob_Font.Style);

	Size proposedSize = new Size(int.MaxValue, int.MaxValue);
	TextFormatFlags flags = TextFormatFlags.NoPadding;
	Size text_H=TextRenderer.MeasureText("M", Glob_Font, proposedSize, flags);
	

	// Indices 0 to 93 are the characters with codes 32 to 125. Indices 94 to 122 take uni[0] to
	// uni[28] as they are. From 123 on, uni[i-123] is lowercased; with Letters_count 153 that
	// covers uni[0] to uni[29].
	for (int i=0;i<Letters_count;i++){		
		string wrt="";
		if(i<94)wrt=((char)(i+32)).ToString();
		else if(i<95+28) wrt=uni[i-94];
		     else wrt=(uni[i-123]).ToLower();
		// The 10x10 bitmap only supplies a Graphics for measuring. The preview bitmap is then made
		// at the measured size, truncated to whole pixels.
		Bitmap Bmp_new=new Bitmap(10,10);
		Graphics Grph;
		Grph=Graphics.FromImage(Bmp_new);
		SizeF text_Size=Grph.MeasureString(wrt,LargeFont);
		Grph.Dispose();Bmp_new.Dispose();
		Bmp_new=new Bitmap((int)text_Size.Width,(int)text_Size.Height);
		Grph = Graphics.FromImage (Bmp_new);
		Grph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
		Grph.SmoothingMode=SmoothingMode.HighQuality;
		Grph.DrawString(wrt,LargeFont,brsh_FC,0,0,new StringFormat());
		// The glyph is appended to Font_Convert before its panel is added, which keeps both
		// collections in the same order.
		Bitmap_Font_Draw(wrt,i+32);
		Panel glyphPanel=new Panel();
		glyphPanel.Name="Panel"+i.ToString();
		glyphPanel.Size=new Size((int)text_Size.Width,(int)text_Size.Height);
		glyphPanel.TabIndex=0;
		glyphPanel.TabStop=false;
		glyphPanel.BackgroundImage=Bmp_new;
		glyphPanel.BorderStyle=BorderStyle.FixedSingle;
		glyphPanel.MouseClick+=new MouseEventHandler(glyphPanel_Click);
		glyphPanel.BackColor=	Color.LightGray;
		// The tooltip shows the index plus 32 in hex; for example, index 33 shows 0x41.
		tt1.SetToolTip(glyphPanel,"0x"+(i+32).ToString("X2"));
		flowLayoutPanel1.Controls.Add(glyphPanel);
		Grph.Dispose();
	 }//forend		
	
	 lbl_fSize.Text=((int)Math.Round(Glob_Font.Size, System.MidpointRounding.AwayFromZero)).ToString();
	 lblName.Text=Glob_Font.Name;
	 lbl_Max_wdth.Text=Global_Size.Width.ToString();
	 lbl_max_h.Text=Global_Size.Height.ToString();
	 lbl_F_Style.Text=Glob_Font.Style.ToString();

	 // A synthetic left click on the first panel highlights it and previews its glyph, so a glyph
	 // is already selected right after loading.
	 MouseEventArgs me =new MouseEventArgs(MouseButtons.Left,1,
		flowLayoutPanel1.Controls[0].Left,
		flowLayoutPanel1.Controls[0].Top,
		0);
	flowLayoutPanel1.Focus();glyphPanel_Click(flowLayoutPanel1.Controls[0],me);
	flowLayoutPanel1.Controls[0].Select();
	}catch(ArgumentException){MessageBox.Show("Choose True Type Font!");}
	}
	/// <summary>
	/// IndexOfKey finds the panel by its name, and that position is the glyph's index in
	/// Font_Convert. All panels are reset to LightGray so only the clicked one stays highlighted.
	/// Current_Index is the glyph that later mouse edits on the enlarged view act on.
	/// </summary>
	private void glyphPanel_Click(object sender, EventArgs e) {
		Panel pp=(Panel)sender;
		int index_o=flowLayoutPanel1.Controls.IndexOfKey(pp.Name);
			foreach(Control pan in flowLayoutPanel1.Controls)pan.BackColor=Color.LightGray;
			pp.BackColor=	Color.LightSteelBlue;
		Preview(index_o);
		Current_Index=index_o;	
	}
	/// <summary>
	/// Draws wrt at the font's real size into a bitmap sized by TextRenderer, optionally crops
	/// blank rows above and below, updates Global_Size and appends the result to Font_Convert. A
	/// new Bitmap starts fully transparent, so a pixel whose ToArgb() is zero was never drawn.
	/// </summary>
	private void Bitmap_Font_Draw(string wrt, int ascii){
	  SolidBrush brsh_FC=new SolidBrush(Color.Red);
	  Bitmap BMP=new Bitmap(10,10,PixelFormat.Format32bppArgb);
	  Graphics grph;
	  grph=Graphics.FromImage(BMP);
	  Point pnt=new Point(0,0);
	  TextFormatFlags flags_1 = TextFormatFlags.NoPadding;
	  grph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
	Size proposedSize = new Size(int.MaxValue, int.MaxValue);
	  // TextRenderer treats a single & as a mnemonic prefix, so it is doubled to be measured and
	  // drawn as a literal ampersand.
	  if(wrt=="&")wrt+="&";
	  Size txtSz=TextRenderer.MeasureText(grph,wrt,Glob_Font,proposedSize, flags_1);
	  grph.Dispose();BMP.Dispose();
 	 // Italic and bold italic get 8 extra pixels of width, leaving room to the right for slanted
 	 // strokes; other styles use the measured width exactly.
 	 if(Glob_Font.Style==(FontStyle.Bold|FontStyle.Italic)||Glob_Font.Style==FontStyle.Italic)
		  BMP=new Bitmap(txtSz.Width+8,txtSz.Height);		 
 	 else BMP=new Bitmap(txtSz.Width,txtSz.Height);
	  grph=Graphics.FromImage(BMP);
		if(wrt=="&") pnt.X-=5;
		if(wrt=="-") pnt.Y-=2;
	  	TextRenderer.DrawText(grph,wrt, Glob_Font,pnt,Color.Black,flags_1);
  	  grph.Dispose();
	  Invalidate();

// start
// --- cut white on bottom and top ---
	  if(chkClearWhite.Checked ){
		Bitmap SourceBmp=new Bitmap(BMP);
		Size SourceSize=new Size(BMP.Size.Width,BMP.Size.Height);
		Graphics Grph;
		int first_row=-1;
		int last_row=-1;
		int bmpWidth,bmpHeight;
		// Scans rows from the top for the first pixel that is not zero; the next scan does the
		// same from the bottom. Example: a 20-row glyph drawn on rows 3 to 15 gives first_row 3
		// and last_row 15, leaving 16 rows after the bottom crop and 13 after the top crop.
		for(int y=0;y<SourceSize.Height;y++){
			for(int x=0;x<SourceSize.Width;x++){				
				Color c=BMP.GetPixel(x,y);
				if(c.ToArgb()!=0){
					first_row=y;break;}
			}//end_x
			if(first_row>=0)break;
		}//end_y		
	    for(int y=SourceSize.Height-1;y>-1;y--){
		for(int x=0;x<SourceSize.Width;x++){
			Color source = BMP.GetPixel(x,    y);
			if (source.ToArgb()!=0) {
		last_row=y;
		break;} 
		}
		if(last_row>=0)break;}
		// The bottom crop keeps rows 0 to last_row. A glyph with no drawn pixels leaves both
		// indices at -1 and stays uncropped.
		if(last_row>0){
		SourceSize.Width=BMP.Width;
		SourceSize.Height=last_row+1;
		BMP=new Bitmap(SourceSize.Width,SourceSize.Height);
		Grph=Graphics.FromImage(BMP);
			bmpWidth=SourceBmp.Width;
			bmpHeight=SourceBmp.Height;
			int wdth=BMP.Width;
			int hght=BMP.Height;
		Grph.DrawImage(SourceBmp,0,0,new Rectangle(Point.Empty, new Size(wdth,hght)),GraphicsUnit.Pixel);
		Grph.Dispose(); }//cut bottom--------
		//--------------------cut top  --------------------------
		SourceBmp=new Bitmap(BMP);
		if(first_row>0){
		SourceSize.Width=BMP.Width;
		SourceSize.Height=BMP.Height-first_row;
		BMP=new Bitmap(SourceSize.Width,SourceSize.Height);
		Grph=Graphics.FromImage(BMP);
			bmpWidth=SourceBmp.Width;
			bmpHeight=SourceBmp.Height;
			int wdth=BMP.Width;
			int hght=BMP.Height;
			// The source rectangle is aligned to the bottom edge, so the kept rows start at
			// first_row.
			Grph.DrawImage(SourceBmp,0,0,new Rectangle(new Point(bmpWidth-wdth,bmpHeight-hght),new Size(wdth,hght)),GraphicsUnit.Pixel);		
		Grph.Dispose();}	
		Invalidate();
}
// stop
	  if(Global_Size.Width<BMP.Width)Global_Size.Width=BMP.Width;
	  if(Global_Size.Height<BMP.Height)Global_Size.Height=BMP.Height;	

	Font_Convert.Add(BMP);
	}
	
	/// <summary>
	/// Builds ClipScale, the glyph enlarged by Mass in each direction, by calling Fill_Bitmap for
	/// each pixel that counts as set. It then shows the result in picClip_Font with a grid.
	/// </summary>
	private void Preview(int index_){
		ClipScale=new Bitmap(Font_Convert.Item(index_).Size.Width*Mass,Font_Convert.Item(index_).Size.Height*Mass);
		int wdt=Font_Convert.Item(index_).Width;
		int hgth=Font_Convert.Item(index_).Height;
		for(int h=0; h<wdt ; h++)
		    for (int v=0; v<hgth ; v++){
			Color clr=Font_Convert.Item(index_).GetPixel(h,v);
			// Counts as set any pixel darker than LightGray's ARGB value, plus any pixel with full
			// red but white. Red marks pixels set by hand, white pixels erased by hand.
			if (clr.ToArgb()<Color.LightGray.ToArgb()|(Font_Convert.Item(index_).GetPixel(h,v).R==0xFF&clr.ToArgb()!=Color.White.ToArgb())){
				Fill_Bitmap(ClipScale,h,v);
			 }
		}
	picClip_Font.Size=ClipScale.Size;
	picClip_Font.Image=ClipScale;
	
	DrawNet_Font((Bitmap)picClip_Font.Image);}
	
	/// <summary>
	/// Draws the grid directly onto the bitmap, so the lines become part of ClipScale's pixels. x_
	/// is the width rounded down to a multiple of Mass. Example: Mass 10 and width 55 give x_ 50,
	/// vertical lines at 10, 20, ..., 50, and horizontal lines spanning 0 to 50.
	/// </summary>
	private void DrawNet_Font(Bitmap DrawAr){
	Graphics Grph=Graphics.FromImage(DrawAr);int x_,y_;int x,y;
	Pen DrwNt=new Pen(Color.Black,1.0f);
	x_=picClip_Font.Width/Mass*Mass;y_=Mass*picClip_Font.Height/Mass;
	x=Mass;
	while(x<x_+1){Grph.DrawLine(DrwNt,new Point(x,0),new Point(x,y_));x=x+Mass;}
	y=Mass;
	while(y<y_+1){Grph.DrawLine(DrwNt,new Point(0,y),new Point(x_,y));y=y+Mass;}
	Grph.Dispose();Invalidate();
	}

	/// <summary>
	/// Shows the 1-based cell under the cursor; for example, with Mass 8, pixel (17, 3) is cell
	/// 3,1.
	/// </summary>
	private void picClip_Font_MouseMove(object sender, MouseEventArgs e) {
	int x_,y_;
	Rectangle rect_scr=picClip_Font.ClientRectangle;
	if(e.X>rect_scr.Width||e.X<0)return;if(e.Y>rect_scr.Height||e.Y<0)return;
	x_=e.X/Mass;y_=e.Y/Mass;
	tt1.SetToolTip(picClip_Font,(x_+1).ToString()+','+(y_+1).ToString());		
	}

	/// <summary>
	/// Converts the click to a cell and passes it, with the button, to FillR_Font for the glyph
	/// chosen by the last panel click.
	/// </summary>
	private void picClip_Font_MouseDown(object sender, MouseEventArgs e) {
	int x_,y_;
	Rectangle rect_scr=picClip_Font.ClientRectangle;
	if(e.X>rect_scr.Width|e.X<0)return;if(e.Y>rect_scr.Height|e.Y<0)return;
	x_=e.X/Mass;y_=e.Y/Mass;
	FillR_Font(x_,y_, e.Button, Font_Convert.Item(Current_Index));
	}

	/// <summary>
	/// Repaints ClipScale at its own size; nothing is drawn until a glyph has been previewed.
	/// </summary>
	private void picClip_Font_Paint(object sender, PaintEventArgs e) {
		if(ClipScale!=null)e.Graphics.DrawImage(ClipScale,0,0,ClipScale.Width, ClipScale.Height);		
	}


	private void numMass_ValueChanged(object sender, EventArgs e) {
		Mass=(byte)numMass.Value;
	}


	/// <summary>
	/// The two radio handlers keep the buttons opposite each other and keep Big_Endian equal to the
	/// big-endian button, which mnuConvertImage_Click reads.
	/// </summary>
	private void rd_BigE_CheckedChanged(object sender, EventArgs e) {
		if(rd_BigE.Checked){rd_LittleE.Checked=false; Big_Endian=true;
		 }else {rd_LittleE.Checked=true; Big_Endian=false;}
	}

	private void rd_LittleE_CheckedChanged(object sender, EventArgs e) {
		if(rd_LittleE.Checked){rd_BigE.Checked=false; Big_Endian=false;
		}else{rd_BigE.Checked=true; Big_Endian=true;}
	}

	/// <summary>
	/// Converts the drawn picture in TrueSize into one data array, then one record block starting
	/// at address 0. The block's header holds the byte count and arrPict_Width[0], and the block is
	/// closed by End_O_F.
	/// </summary>
	private void mnuConvertImage_Click(object sender, EventArgs e) {
	// In color mode, both the forecolor and the backcolor fields must be filled before anything is
	// built.
	if(ColorFlg){
	if(tColor_b.Text==""||tColor_f.Text=="")
	{MessageBox.Show("Choose forecolor and backcolor!");return;}}
	Cursor=Cursors.WaitCursor;
	const string ArrSum=" = new byte[]{ " ;
	txtHex.Clear();txtFormated.Clear();
	arrDataBytes.Clear();arrOffset.Clear();arrPict_Width.Clear();
	txtHex.Text+="//Data Array \r\n";
	txtHex.Text+="byte[]  arrDataBytes";
	txtHex.Text+=ArrSum;
	if(!vertFlg){
    if(IsCompressed){ MessageBox.Show("Allowed only in full version.");
      txtHex.Clear(); txtFormated.Clear(); arrDataBytes.Clear();
      arrOffset.Clear();arrPict_Width.Clear(); return;  }
    if(Big_Endian)Fill_Horiz_Uncompressed_Big(TrueSize);
    else Fill_Horiz_Uncompressed_Little(TrueSize);				
    }else{ MessageBox.Show("Allowed only in full version.");
      txtHex.Clear(); txtFormated.Clear(); arrDataBytes.Clear();
      arrOffset.Clear(); arrPict_Width.Clear(); return; }		
	IEnumerator str_arDRW=arrDataBytes.GetEnumerator();
	string str_=""; string str_tmp;
	while(str_arDRW.MoveNext()){str_tmp=str_arDRW.Current.ToString();
			str_+=str_tmp+", "; }
	txtHex.Text+=str_;
	txtHex.Text=txtHex.Text.Remove(txtHex.Text.Length-2,2);
	txtHex.Text+="}\r\n\n";
//Pict_WidthHeight
	string Pict_Wdth="";string hor_str="";
	if(IsCompressed)Pict_Wdth="px";
	else Pict_Wdth="bytes";
	if(!vertFlg)hor_str="width";
	else hor_str="height";
	txtHex.Text+="\r\n//Pict_"+hor_str+" in "+Pict_Wdth+"\r\n";
	txtHex.Text+="arrPict_"+hor_str+"= ";
	// With ColorFlg set, the length header counts 4 fewer bytes than arrBytes1 carries after its
	// 3-byte header.
	int i=arrDataBytes.Count;
	arrBytes1=new byte[i+3];
	arrDataBytes.CopyTo(arrBytes1,3);
	if(ColorFlg)i-=4;
	arrBytes1[0]=(byte)(i/256);
	arrBytes1[1]=(byte)(i%256);
	arrBytes1[2]=byte.Parse(arrPict_Width[0].ToString());
	ShowHex_Formated(0x0,Data_B_Number);
	// The width is printed as a plain number after "arrPict_width= ", not as an array.
	txtHex.Text+=arrPict_Width[0].ToString();
	Cursor=Cursors.Default;
	// The lists are emptied after use here, whereas btnConvert_Click leaves them filled until its
	// next run.
	arrDataBytes.Clear();arrOffset.Clear();arrPict_Width.Clear();
	viewCodeToolStripMenuItem_Click(sender,e);
	}
	/// <summary>
	/// Appends one record for each numB-byte step through arrBytes1, continuing from the current
	/// Address. Unlike ShowHex_Formated, it neither resets Address nor adds End_O_F, so several
	/// calls form one stream.
	/// </summary>
	private void Hex_Formated(byte numB){
	int j;
	System.Text.StringBuilder strVl=new System.Text.StringBuilder();
	for(j=0;j<=arrBytes1.GetUpperBound(0);j+=numB)
		strVl.Append(Chk_SUM_F(j)); 
	txtFormated.Text+=strVl.ToString(); 
	}
	private void ShowHex_Formated(int StartAddr,byte numB){
	int j;
	StringBuilder strVl=new System.Text.StringBuilder();Address=StartAddr;
	for(j=0;j<=arrBytes1.GetUpperBound(0);j+=numB)
		strVl.Append(Chk_SUM_F(j)); 
	strVl.Append(End_O_F+"\r\n");
	txtFormated.Text+=strVl.ToString(); 
	}
	/// <summary>
	/// Builds one record: colon, byte count, 4-digit address, Data_Type, data bytes, checksum. The
	/// record starting at l_mult, the last multiple of Data_B_Number, holds the l_mod leftover
	/// bytes; every other record holds Data_B_Number. Example: 11 bytes with Data_B_Number 8 give
	/// records of 8 and 3 bytes. With 16 bytes, l_mult is 16, where no record starts, so both
	/// records are full.
	/// </summary>
	private string Chk_SUM_F(int Start_I){
	int i,iVal_SUM;string strVl;byte HiAddr,LoAddr;
	ushort sVal;string sVal_=""; ushort l_mod;ushort l_mult;
	HiAddr=(byte)(Address/0x100);LoAddr=(byte)(Address%0x100);
	// The sum starts at 768 and adds 256 minus each counted byte, which keeps it positive. Its low
	// byte is the two's complement of the count, the two address bytes and the data bytes.
	// Example: count 1, address 0, data 01 gives 768+255+255 = 0x4FE, so FE is printed.
	iVal_SUM=0;iVal_SUM+=256;iVal_SUM+=512-HiAddr-LoAddr;
	l_mod=(ushort)(arrBytes1.Length%Data_B_Number);l_mult=(ushort)((arrBytes1.Length/Data_B_Number)*Data_B_Number);
	if(Start_I==l_mult){
		sVal_=(":"+l_mod.ToString("X2")+Address.ToString("X4")+Data_Type.ToString("X2"));
		iVal_SUM+=256-l_mod;Address+=l_mod;}
	else{
		sVal_=(":"+Data_B_Number.ToString("X2")+Address.ToString("X4")+Data_Type.ToString("X2"));
		iVal_SUM+=256-Data_B_Number;Address+=Data_B_Number;}
	for(i=Start_I;i<=(Start_I+Data_B_Number-1);i++){
	if(i>arrBytes1.GetUpperBound(0))break;
		sVal_=(sVal_+arrBytes1[i].ToString("X2"));
		iVal_SUM=iVal_SUM+(256-arrBytes1[i]);}
	// Casting to ushort, printing four hex digits and keeping the last two yields the low byte.
	sVal=(ushort)iVal_SUM;strVl=sVal.ToString("X4");
	strVl=strVl.Substring(strVl.Length-2);
	sVal_=sVal_+strVl+"\r\n";
	return sVal_;
	}	

	/// <summary>
	/// Letters_count 153 adds the uni entries after the 94 ASCII characters; the change takes
	/// effect on the next DrawFont.
	/// </summary>
	private void checkBox1_CheckedChanged(object sender, EventArgs e) {
		if(checkBox1.Checked)Letters_count=153;
		else Letters_count=94;
	}
	/// <summary>
	/// Windows Forms needs a single-threaded apartment for its common dialogs and clipboard.
	/// </summary>
	[STAThread]
	public static void Main(){
		Application.Run(new frmMDI());
	}


/// <summary>
/// Each of the three view handlers leaves exactly one panel visible and docked to Fill, and hides
/// and undocks the other two. This one also places pan1 60 pixels to the right of PictB before
/// rescaling.
/// </summary>
private void drawImageToolStripMenuItem_Click(object sender, EventArgs e) {
	panelDraw.Visible=true;panel_Fonts.Visible=false;
	panel_Code.Visible=false;
	panelDraw.Dock=DockStyle.Fill;
	panel_Fonts.Dock=DockStyle.None;
	panel_Code.Dock=DockStyle.None;
	pan1.Left=PictB.Left+PictB.Width+60;
	ChangeScale();	
}

private void fontConverterToolStripMenuItem_Click(object sender, EventArgs e) {
	panel_Fonts.Visible=true;panelDraw.Visible=false;
	panel_Code.Visible=false;
	panel_Fonts.Dock=DockStyle.Fill;
	panel_Code.Dock=DockStyle.None;
	panelDraw.Dock=DockStyle.None;
}

private void viewCodeToolStripMenuItem_Click(object sender, EventArgs e) {
	panelDraw.Visible=false;panel_Fonts.Visible=false;
	panel_Code.Visible=true;
	panel_Fonts.Dock=DockStyle.None;
	panel_Code.Dock=DockStyle.Fill;
	panelDraw.Dock=DockStyle.None;
}

private void btnNew_Click(object sender, EventArgs e) {
	NewCanvasDlg();
}

private void openToolStripMenuItem_Click(object sender, EventArgs e) {
menuOpen();}

private void openHEXFileToolStripMenuItem_Click(object sender, EventArgs e) {
menuOpenHex();}

private void importAndFitToolStripMenuItem_Click(object sender, EventArgs e) {
		brsh_Color=Color.Red;menuImport();
}

private void importProportionallyToolStripMenuItem_Click(object sender, EventArgs e) {
		brsh_Color=Color.Red;Import_Proportional();
}

/// <summary>
/// Scale values below 5 are ignored here and leave Mass unchanged.
/// </summary>
private void numScale_Scroll(object sender, EventArgs e) {
if(numScale.Value<5)return;
Mass=(byte)numScale.Value;	
ChangeScale();
}

private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
	menuSave();
}

private void openWithColorsToolStripMenuItem_Click(object sender, EventArgs e) {
	OpenWithTrueColors();
}
/// <summary>
/// The three mouse handlers swap the menu item's background image for the hover, pressed and normal
/// states.
/// </summary>
private void openToolStripMenuItem_MouseHover(object sender, EventArgs e) {
	openToolStripMenuItem.BackgroundImage=Resources.menus_over;
}
private void openToolStripMenuItem_MouseDown(object sender, MouseEventArgs e) {
	openToolStripMenuItem.BackgroundImage=Resources.menus_dn;
}
private void openToolStripMenuItem_MouseLeave(object sender, EventArgs e) {
	openToolStripMenuItem.BackgroundImage=Resources.menus;
}
/// <summary>
/// Rebuilds the canvas from the undo bitmap. Both bitmaps are replaced with blank ones and the grid
/// is redrawn. Then every pixel of the stored image, scaled to PictB's size, that is neither
/// transparent nor opaque white, and is darker than LightGray or has full red, is replayed through
/// FillR as a left click. With no undo bitmap, the canvas stays blank.
/// </summary>
private void undoToolStripMenuItem_Click(object sender, EventArgs e) {
	DrawingArea.Dispose();TrueSize.Dispose();
	Graphics _grph=pan1.CreateGraphics();
	_grph.Clear(pan1.BackColor);_grph.Dispose();
	Graphics _grph_=PictB.CreateGraphics();
	_grph_.Clear(PictB.BackColor);_grph_.Dispose();
	DrawingArea = new Bitmap(pan1.Width, pan1.Height);
	DrawingArea.MakeTransparent(pan1.BackColor);
	TrueSize=new Bitmap(PictB.Width,PictB.Height);
	DrawNet(DrawingArea);
	Bitmap TmpImg=new Bitmap(PictB.Width,PictB.Height);
	Bitmap TMPBMP=undoRedo.getUndoBitmap();
	if(TMPBMP!=null)TmpImg=new Bitmap(TMPBMP,PictB.Size);
	pan1.Left=PictB.Left+PictB.Width+60;
	brSize.Text=(pan1.Width/Mass)+" x "+(pan1.Height/Mass);
	GetClr.Location=new Point(pan1.Left+pan1.Width + 50,pan1.Top);	
 	for (int h=0; h<TmpImg.Width ; h++)
	   for (int v=0; v<TmpImg.Height ; v++){
		if(TmpImg.GetPixel(h, v).A!=0){
		if(TmpImg.GetPixel(h, v).A==0xFF&TmpImg.GetPixel(h, v).B==0xFF&TmpImg.GetPixel(h, v).G==0xFF&TmpImg.GetPixel(h, v).R==0xFF){
		}else{
		Color clr=TmpImg.GetPixel(h,v);
			if (clr.ToArgb()<Color.LightGray.ToArgb()|TmpImg.GetPixel(h, v).R==0xFF){
			FillR(h,v,MouseButtons.Left);
			 }
		}}
	}
	if(undoRedo.IsUndoPossible())undoToolStripMenuItem.Enabled=true;
	else undoToolStripMenuItem.Enabled=false;
	if(undoRedo.IsRedoPossible())redoToolStripMenuItem.Enabled=true;
	else redoToolStripMenuItem.Enabled=false;
}

/// <summary>
/// Mirrors the undo handler, but reads undoRedo.getRedoBitmap() and then refreshes both menu items
/// the same way.
/// </summary>
private void redoToolStripMenuItem_Click(object sender, EventArgs e) {
	DrawingArea.Dispose();TrueSize.Dispose();
	Graphics _grph=pan1.CreateGraphics();
	_grph.Clear(pan1.BackColor);_grph.Dispose();
	Graphics _grph_=PictB.CreateGraphics();
	_grph_.Clear(PictB.BackColor);_grph_.Dispose();
	DrawingArea = new Bitmap(pan1.Width, pan1.Height);
	DrawingArea.MakeTransparent(pan1.BackColor);
	TrueSize=new Bitmap(PictB.Width,PictB.Height);
	DrawNet(DrawingArea);
	Bitmap TmpImg=new Bitmap(PictB.Width,PictB.Height);
	Bitmap TMPBMP=undoRedo.getRedoBitmap();
	if(TMPBMP!=null)TmpImg=new Bitmap(TMPBMP,PictB.Size);
	pan1.Left=PictB.Left+PictB.Width+60;
	brSize.Text=(pan1.Width/Mass)+" x "+(pan1.Height/Mass);
	GetClr.Location=new Point(pan1.Left+pan1.Width + 50,pan1.Top);	
	DrawNet(DrawingArea);
 	for (int h=0; h<TmpImg.Width ; h++)
	   for (int v=0; v<TmpImg.Height ; v++){
		if(TmpImg.GetPixel(h, v).A!=0){
		if(TmpImg.GetPixel(h, v).A==0xFF&TmpImg.GetPixel(h, v).B==0xFF&TmpImg.GetPixel(h, v).G==0xFF&TmpImg.GetPixel(h, v).R==0xFF){
		}else{
		Color clr=TmpImg.GetPixel(h,v);
			if (clr.ToArgb()<Color.LightGray.ToArgb()|TmpImg.GetPixel(h, v).R==0xFF){
			FillR(h,v,MouseButtons.Left);
			 }
		}}
	}
	if(undoRedo.IsUndoPossible())undoToolStripMenuItem.Enabled=true;
	else undoToolStripMenuItem.Enabled=false;
	if(undoRedo.IsRedoPossible())redoToolStripMenuItem.Enabled=true;
	else redoToolStripMenuItem.Enabled=false;
}

private void btnSaveToFile_Click(object sender, EventArgs e) {
	SaveFileDialog	saveFileDialog1 = new SaveFileDialog();
	saveFileDialog1.Filter="HEX Files(*.hex)|*.hex";
	saveFileDialog1.RestoreDirectory =true; 
	// Nothing is written if the dialog is cancelled or returns an empty file name.
	if(saveFileDialog1.ShowDialog()==DialogResult.OK&&saveFileDialog1.FileName.Length>0){
		FileInfo fForHexConv=new FileInfo(saveFileDialog1.FileName);
		// The existing file is removed before the records are written to it, each ending in the
		// CR LF that ReadFile steps over (Mono's SaveFile PlainText writes LF only).
		if(fForHexConv.Exists)fForHexConv.Delete();
		File.WriteAllText(saveFileDialog1.FileName,string.Join("\r\n",txtFormated.Lines));
	}
}









}//end_class
}//end_nmspc
