namespace LCD_Image_Converter {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for progress.
	/// </summary>
	public class progress : System.Windows.Forms.Form {
		/// <summary>
		/// The form has no border, so these controls carry all the visible status; the label starts
		/// hidden and the bar runs from 0 to 200.
		/// </summary>
		internal System.Windows.Forms.Label lblAction;
		internal System.Windows.Forms.ProgressBar ProgressBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public progress() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only managed components are released when disposing; the base form still runs either
			// way.
			if( disposing )
				if (components != null) 
					components.Dispose();
			
			base.Dispose( disposing );
		}


		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent() {
this.lblAction = new System.Windows.Forms.Label();
this.ProgressBar1 = new System.Windows.Forms.ProgressBar();

            this.SuspendLayout();
// 
// lblAction
// 
this.lblAction.BackColor = System.Drawing.Color.LightSteelBlue;
this.lblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(204)));
this.lblAction.Location = new System.Drawing.Point(12, 19);
this.lblAction.Name = "lblAction";
this.lblAction.Size = new System.Drawing.Size(368, 24);
this.lblAction.TabIndex = 3;
this.lblAction.Text = "Please, wait!!!";
this.lblAction.Visible = false;
// 
// ProgressBar1
// 
this.ProgressBar1.Location = new System.Drawing.Point(12, 51);
this.ProgressBar1.Maximum = 200;
this.ProgressBar1.Name = "ProgressBar1";
this.ProgressBar1.Size = new System.Drawing.Size(368, 16);
this.ProgressBar1.TabIndex = 2;
// 
// progress
// 
this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
this.BackColor = System.Drawing.Color.SlateGray;
this.ClientSize = new System.Drawing.Size(392, 86);
this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                              this.lblAction,
                                                              this.ProgressBar1});
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.Name = "progress";
this.Text = "progress";
this.ResumeLayout(false);
		}
	}
}
