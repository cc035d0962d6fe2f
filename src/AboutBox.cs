/*
 * A fixed-size dialog with one read-only text box and two buttons; About and Readme each replace
 * the whole text of the box with a fixed string, so the box shows whichever was clicked last.
 * Nothing sets the text when the box is built, so it opens empty until a button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Sende2UI
{
	/// <summary>
	/// The About box: shows what the program does, or its read-me.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Multiline and read-only with a vertical scroll bar, so the longer read-me can be
		/// scrolled but not edited.
		/// </summary>
		private System.Windows.Forms.TextBox aboutText;
		private System.Windows.Forms.Button aboutBut;
		private System.Windows.Forms.Button readmeBut;

		public AboutBox()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.aboutText = new System.Windows.Forms.TextBox();
			this.aboutBut = new System.Windows.Forms.Button();
			this.readmeBut = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// aboutText
			// 
			this.aboutText.Location = new System.Drawing.Point(8, 8);
			this.aboutText.Multiline = true;
			this.aboutText.Name = "aboutText";
			this.aboutText.ReadOnly = true;
			this.aboutText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.aboutText.TabIndex = 0;
			this.aboutText.Size = new System.Drawing.Size(376, 224);
			// 
			// aboutBut
			// 
			this.aboutBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aboutBut.Location = new System.Drawing.Point(8, 240);
			this.aboutBut.Name = "aboutBut";
			this.aboutBut.TabIndex = 1;
			this.aboutBut.Text = "About";
			this.aboutBut.Click += new System.EventHandler(this.aboutBut_Click);
			this.aboutBut.Size = new System.Drawing.Size(184, 24);
			// 
			// readmeBut
			// 
			this.readmeBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.readmeBut.Location = new System.Drawing.Point(200, 240);
			this.readmeBut.Name = "readmeBut";
			this.readmeBut.TabIndex = 2;
			this.readmeBut.Text = "Readme";
			this.readmeBut.Click += new System.EventHandler(this.readmeBut_Click);
			this.readmeBut.Size = new System.Drawing.Size(184, 24);
			// 
			// AboutBox
			// 
			this.ClientSize = new System.Drawing.Size(392, 272);
			this.Controls.Add(this.aboutText);
			this.Controls.Add(this.aboutBut);
			this.Controls.Add(this.readmeBut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About Simple Encoder/Decoder";
			this.ResumeLayout(false);
		}
		#endregion


		///******************** method: aboutBut_Click *******************
		/** description: Shows what the program does.
		  * ARGS:
		  * Object sender, System.EventArgs e
		  *****************************************************************/
		public void aboutBut_Click(object sender, System.EventArgs e)
		{
			// The \r\n pairs break lines in the multiline text box. The five method names here are
			// plain text, so adding or renaming a method leaves them unchanged until this string
			// is edited.
			aboutText.Text = "Simple Encoder/Decoder\r\n\r\n" +
				"Encodes and decodes a typed line, or the files in the queue line by line, " +
				"with one of five methods: LogCrypt, TableCrypt, M3, SolitaireCipher and BlowFish. " +
				"The code word keys the method. A decoder keyed with the same code word gives the " +
				"text back when it gets the encoded lines in the same order.\r\n\r\n" +
				"The program can be locked with a password.";
		}


		///******************** method: readmeBut_Click ******************
		/** description: Shows how to use the program and how to add a
		  * method.
		  * ARGS:
		  * Object sender, System.EventArgs e
		  *****************************************************************/
		public void readmeBut_Click(object sender, System.EventArgs e)
		{
			// The steps for adding a method name code elsewhere by name, such as the interfaces
			// and the combo handler; this text does not follow renames, so it needs editing with
			// them.
			aboutText.Text = "Read me\r\n\r\n" +
				"Type a line and click Encode or Decode; the result shows in the lower line. " +
				"\"/\" switches the two lines, so the result can be decoded back. " +
				"Choose a method in the list; \"+\" shows its extended description. " +
				"Reset restarts the encoder and the decoder with the code word; Mask hides it. " +
				"Files given on the command line, or loaded with Menu > File, wait in the queue: " +
				"Encode or Decode writes NAME.encoded or NAME.decoded for each ticked file. " +
				"Log opens the log files. The lock button locks the program with a password.\r\n\r\n" +
				"To add a method: write an encoder and a decoder in Sende2lib that implement " +
				"EncoderInterface and DecoderInterface, add the method to the method list of UI " +
				"with its case in EncryptionMethodsCombo_SelectedItemChanged, and add its short " +
				"[...] and extended {...} description to sende.dat in the same place.";
		}
	}
}
