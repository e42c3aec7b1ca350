/*
 * Declares the state of the main form of an image converter: the controls it hosts, the drawing
 * and conversion options, the bitmaps and byte lists, and the constants for HEX output. The
 * constructor runs InitializeComponent first, because every control field is null until it is
 * created there. It then picks the default options, sizes the 48 by 48 picture box and the
 * magnified panel beside it, and shows only the drawing panel. Dispose releases the component
 * container when disposing is true and then hands off to the base Form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LCD_Image_Converter {
	public partial class frmMDI:Form {
		/// <summary>
		/// Intel HEX end-of-file record: byte count 00, address 0000, record type 01 and checksum
		/// FF, which is the two's complement of the byte sum 01.
		/// </summary>
		private const String End_O_F = ":00000001FF";
		private const byte Data_Type = 0;
		private const byte Data_B_Number = 16;
		//  There are maximum 255 data bytes in one string of .hex file
		private const ushort v256 = 256;
		private const byte v255 = 255;
		private ImageList imageList1;
		private SaveFileDialog saveDlg;
		private ToolTip tt1;
		private ImageList imageList2;
		public PictureBox picClip;
		private PictureBox PictB;
		private Panel panelDraw;
		private ImageList imageList3;
		private Panel panel1;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel tX;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripStatusLabel tY;
		private GroupBox grpTxt;
		private Button btnF;
		public TextBox txtD;
		public FontDialog fntDial;
		private ToolBar toolBar1;
		private ToolBarButton btnDraw;
		private ToolBarButton btnL;
		private ToolBarButton btnCyrc;
		private ToolBarButton btnCyrc_f;
		private ToolBarButton btnRect;
		private ToolBarButton btnRect_f;
		private ToolBarButton btnTxt_f;
		private ToolBarButton btnRot;
		private ToolBarButton btnSel;
		private PrintPreviewDialog prnDialog;
		private System.ComponentModel.IContainer components;
		private ToolBarButton btnSel_Brsh_Color;
		private ColorDialog clrD;
		private ToolBarButton btnSel_Bck_Color;
		/// <summary>
		/// Magnification factor. The constructor sizes pan1 to 48 * Mass on each side, so the
		/// default of 5 gives 240 by 240 pixels.
		/// </summary>
		private byte Mass = 5;
		private Color brsh_Color = Color.Red;
		private ToolBarButton btnPipette;
		private MenuStrip menuStrip1;
		private GroupBox groupBox1;
		private RadioButton chUncompress;
		private RadioButton chCompress;
		private GroupBox groupBox5;
		private RadioButton chkColor;
		private RadioButton chkMono;
		private GroupBox groupBox4;
		private RadioButton chkV;
		private RadioButton chkHor;
		private Panel panel_Fonts;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel3;
		private Button btnConvert;
		private Button button1;
		private Panel panel2;
		private PictureBox encoding_pict;
		private Label lbl_B_Number;
		private Label lbl_Ch_width;
		private Label label8;
		private ComboBox comboBox3;
		private Label label7;
		private ComboBox comboBox2;
		private Label label5;
		private ComboBox comboBox1;
		private PictureBox pic_endian;
		private Panel panel4;
		private Label lbl_F_Style;
		private Label label6;
		private Label lbl_max_h;
		private Label lbl_Max_wdth;
		private Label lbl_fSize;
		private Label lblName;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label label1;
		private SplitContainer spltCont;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button btnScale;
		private NumericUpDown numMass;
		private PictureBox picClip_Font;
		private Label label11;
		private Label label10;
		private RichTextBox txtFormated;
		private TextBox txtHex;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton3;
		/// <summary>
		/// B_Endian, H_Encoding and Big_Endian all start true, and the constructor leaves them
		/// unchanged.
		/// </summary>
		private Boolean B_Endian = true;
		private Boolean H_Encoding = true;
		private FontDialog FontDial;
		private GroupBox groupBox2;
		private RadioButton rd_LittleE;
		private RadioButton rd_BigE;
		private Panel panel_Code;
		private SplitContainer cnt_Code;
		private ToolStripMenuItem mnuConvertImage;
		private ToolBarButton btnZoom;
		private ToolStripSeparator toolStripSeparator1;
		private CheckBox checkBox1;
		private Label label13;
		private Label label12;
		private TextBox tColor_f;
		private TextBox tColor_b;
		private ToolBarButton btnSelectColor;
		private PictureBox GetClr;
		private MenuStrip menuStrip2;
		private ToolStripMenuItem drawImageToolStripMenuItem;
		private ToolStripMenuItem fontConverterToolStripMenuItem;
		private ToolStripMenuItem viewCodeToolStripMenuItem;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem btnNew;
		private ToolStripMenuItem menuItem9;
		private ToolStripMenuItem importAndFitToolStripMenuItem;
		private ToolStripMenuItem importProportionallyToolStripMenuItem;
		private ToolStripMenuItem openHEXFileToolStripMenuItem;
		private ToolStripMenuItem openWithColorsToolStripMenuItem;
		private Panel panel6;
		private Button btnMergeWithFile;
		private Button btnSaveToFile;
		private ToolBarButton btnFlipX;
		private ToolBarButton btnFlipY;
		private ToolBarButton toolBarButton1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem covertColorToolStripMenuItem;
		private TrackBar numScale;
		private GroupBox groupBox3;
		private Panel pan1;
		private SplitContainer splitContainer1;
		private VScrollBar vScrollBar1;
		private PictureBox lblLine;
		private StatusBar Bar1;
		private StatusBarPanel brSize;
		private StatusBarPanel brX;
		private StatusBarPanel brY;
		private StatusBarPanel brPw;
		private StatusBarPanel brS1;
		private StatusBarPanel statBrush;
		private StatusBarPanel brLineType;
		private NumericUpDown PenWdth;
		private CheckBox chkClearWhite;
		private Boolean Compression = true;
		private Bitmap DrawingArea;
		private Bitmap TrueSize;
		private Bitmap ClipBArea;
		private Boolean tracking;
		/// <summary>
		/// These are untyped lists, so their elements come back as object and need a cast when they
		/// are read.
		/// </summary>
		private ArrayList arrDataBytes = new ArrayList();
		private ArrayList arrPict_Width = new ArrayList();
		private ArrayList arrOffset = new ArrayList();
		private UndoRedo undoRedo = new UndoRedo();
		private ArrayList arrBytes = new ArrayList();
		private Array arrPict;
		private byte[] arrBytes1;
		private Font_Draw Font_Convert = new Font_Draw();
		private Font Glob_Font;
		private Size Global_Size;
		private Bitmap ClipScale;
		private int Current_Index;
		private int Bytes_R;
		/// <summary>
		/// Starts as the ARGB integer of Color.Red, the same color brsh_Color starts with.
		/// </summary>
		private int threshold_Argb = Color.Red.ToArgb();
		private Color picked_Color;
		private UInt32 pWidth;
		private UInt32 pHeight;
		private Byte opt_Size;
		private Boolean vertFlg;
		private Boolean ColorFlg;
		private Image getColor_Img;
		private Boolean PasteClip;
		public Boolean txtChanged;
		private Boolean IsCompressed = true;
		private FlowLayoutPanel flPanel = new FlowLayoutPanel();
		private Form frmSelect = new Form();
		/// <summary>
		/// Holds 94 entries, the same number Letters_count starts with. The two are separate
		/// values, so changing one leaves the other as it is.
		/// </summary>
		private byte[] arr_Checked = new byte[94];
		private bool check_one;
		/// <summary>
		/// Thirty Cyrillic capital letters from А to Я. Ё, Ы and Э are not in the list.
		/// </summary>
		String[] uni = new[] { "А", "Б", "В", "Г", "Д", "Е", "Ж", "З", "И", "Й", "К", "Л", "М", "Н", "О", "П", "Р", "С", "Т", "У", "Ф", "Х", "Ц", "Ч", "Ш", "Щ", "Ъ", "Ь", "Ю", "Я" };
		private Boolean Big_Endian = true; //Default Big Endian
		private Int32 xL, yL; //X and Y coordinates for two last drawn points in case of Line tool
		private int Address;
		private int Letters_count = 94;

		public frmMDI() {
			InitializeComponent();
			// SelectedIndex 0 selects the first item of each box. This throws if a box has no
			// items, so each box must be filled before this point.
			comboBox1.SelectedIndex = 0;
			comboBox2.SelectedIndex = 0;
			comboBox3.SelectedIndex = 0;
			// Default options: horizontal layout and uncompressed output are checked.
			chkHor.Checked = true;
			chUncompress.Checked = true;
			PictB.Width = 48;
			PictB.Height = 48;
			// With Mass at 5, each side is 240 pixels. pan1 then starts 60 pixels right of PictB's
			// right edge, so if PictB.Left were 10 it would begin at 10 + 48 + 60 = 118.
			pan1.Width = 48 * Mass; pan1.Height = 48 * Mass;
			pan1.Left = PictB.Left + PictB.Width + 60;

			// The drawing panel spans the form's width as it is at construction time, with a fixed
			// height of 950 pixels, and sits 10 pixels below panel1.
			panelDraw.Width = this.Width;
			panelDraw.Height = 950;
			panelDraw.Top = panel1.Height + 10;
			panelDraw.Left = 5;
			panelDraw.Visible = true;
			// Only the drawing panel starts visible. The font and code panels stay hidden.
			panel_Fonts.Visible = false;
			panel_Code.Visible = false;
			// Depends on pan1's final position, so it must come after the pan1 sizing above. It
			// places GetClr 50 pixels past pan1's right edge and level with its top.
			GetClr.Location = new Point(pan1.Left + pan1.Width + 50, pan1.Top);
			// Undo and redo start disabled.
			undoToolStripMenuItem.Enabled = false;
			redoToolStripMenuItem.Enabled = false;
		}
		protected override void Dispose(bool disposing) {
			// Managed components are released only when disposing is true. base.Dispose runs in
			// both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	}
}
