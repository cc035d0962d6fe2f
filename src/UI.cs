using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sende2lib;

namespace Sende2UI
{
	public class UI : System.Windows.Forms.Form
	{
		public Sende2UI.Lock lockBox;
		public System.Windows.Forms.OpenFileDialog openFileDialog;
		public Sende2UI.ProgressBox pBox;
		public Sende2UI.AboutBox aboutBox;
		public System.Windows.Forms.TextBox clockBox;
		public System.Windows.Forms.TextBox codeWord;
		private readonly int numberOfMethods;
		private readonly string DATA_FILE;
		private string[] methodsDescs;
		private string[] extendedMethodsDescs;
		private EncoderInterface encoder;
		private DecoderInterface decoder;
		private Sende2lib.LogCryptEncoder innerEncoder;
		private Sende2lib.LogCryptDecoder innerDecoder;
		private bool fileFlag;
		private bool expanded;
		private Sende2UI.QueueBox qBox;
		private System.Windows.Forms.Button encBut;
		private System.Windows.Forms.Button decBut;
		private System.Windows.Forms.TextBox inputLine;
		private System.Windows.Forms.TextBox outputLine;
		private System.Windows.Forms.Button resetBut;
		private System.Windows.Forms.CheckBox maskCheckBox;
		private System.Windows.Forms.Button exitBut;
		private System.Windows.Forms.Button aboutBut;
		private System.Windows.Forms.CheckBox logersCheckBox;
		private System.Windows.Forms.Timer clockTimer;
		private System.Windows.Forms.Button lockBut;
		private System.Windows.Forms.Button switchBut;
		private System.Windows.Forms.Button expandBut;
		private System.Windows.Forms.Label methodDesc;
		private System.Windows.Forms.TextBox extendedMethodDesc;
		private System.Windows.Forms.ComboBox encryptionMethodsCombo;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem encodeItem;
		private System.Windows.Forms.MenuItem decodeItem;
		private System.Windows.Forms.MenuItem switchItem;
		private System.Windows.Forms.MenuItem resetItem;
		private System.Windows.Forms.MenuItem lockItem;
		private System.Windows.Forms.MenuItem aboutItem;
		private System.Windows.Forms.MenuItem exitItem;
		private System.Windows.Forms.MenuItem loadFileDirItem;
		private System.Windows.Forms.MenuItem loadFileItem;
		private System.Windows.Forms.MenuItem loadDirItem;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Button menuBut;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UI(string[] args)
		{
			numberOfMethods = 6;
			// The data file is looked up next to the executable, not in the current directory.
			DATA_FILE = Application.StartupPath + "\\sende.dat";
			methodsDescs = new String[numberOfMethods];
			extendedMethodsDescs = new String[numberOfMethods];
			fileFlag = false;
			expanded = true;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			StartPosition = FormStartPosition.CenterScreen;
			//Make new enocoder and decoder.
			encoder = new Sende2lib.LogCryptEncoder("blue");
			decoder = new Sende2lib.LogCryptDecoder("blue");
			// Make new encoder and decoder for stroing the lock option.
			innerEncoder = new Sende2lib.LogCryptEncoder(Environment.MachineName);
			innerDecoder = new Sende2lib.LogCryptDecoder(Environment.MachineName);
			//Show the input Boxes.
			inputLine.Text = encoder.ToString();
			outputLine.Text = decoder.ToString();
			//Make other forms.
			lockBox = new Lock();
			pBox = new ProgressBox();
			aboutBox = new AboutBox();
			//Load the queue with the files from the command line.
			if(args.Length == 1     &&      System.IO.Directory.Exists(args[0]))
			{
				String[] fileNames = System.IO.Directory.GetFiles(args[0]);
				qBox = new QueueBox(fileNames);
			}
			else
			{
				qBox = new QueueBox(args);
			}
			qBox.Show();	// Show the queue box.
			
			//Make the decryption method combo box.
			initMethodsDescs();
			// Setting the index raises SelectedIndexChanged, so the active encoder and decoder are
			// rebuilt here with the default code word "Key".
			encryptionMethodsCombo.SelectedIndex = 0;
			//Hide the decryption method description.
			expandUnExpand();
			//Activate the window.
			Activate();
			//Read and load the options from the register.
			readOptionsFromReg();
		}



		///**************** method: readOptionsFromReg ***************
		/**  description: Reads and loads the options and settings from
		  *					register.
		  *  params     : NONE.
		  *  returns    : NONE.
		  **********************************************************/
		public void readOptionsFromReg()
		{
			Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore");

			// A missing "firstTime" value marks the first run. The about box is shown once, then
			// the value is written so later runs skip it.
			if(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore").GetValue("firstTime") == null)
			{
				aboutBox.aboutBut_Click(aboutBox, EventArgs.Empty);
				aboutBox.ShowDialog();
				Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore").SetValue("firstTime", "no");
			}

			//First, check to see if registry contains a locked value, if not set one.
			if(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore").GetValue("locked") == null)
			{
				Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore").SetValue("locked", innerEncoder.encodeString("false"));
			}

			//Whether or not the box is locked.
			String password = "";
			String locked = (String)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("Lore", true).GetValue("locked");
			locked = innerDecoder.decodeString(locked);
			if(locked.Equals("true"))
			{
				// "passWord" is read only when the decoded lock flag is exactly "true".
				password = (String)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", false).OpenSubKey("Lore", false).GetValue("passWord");
				password = innerDecoder.decodeString(password);
				lockBox.@lock(password);
				lockBox.ShowDialog(this);
			}
			

			Microsoft.Win32.Registry.CurrentUser.Close();
		}


		public virtual bool initMethodsDescs()
		{
			string methodDesc = "";
			string extendedDesc = "";
			try
			{
				System.IO.StreamReader reader = new System.IO.StreamReader(DATA_FILE);
				// The file is accepted only if its final byte is 126. The same value later stops
				// the parse loop, so a file without it is rejected before any parsing starts.
				reader.BaseStream.Position = reader.BaseStream.Length-1;
				if(reader.Read() != 126)
				{
					MessageBox.Show("Data file is corrupted!", "Data file error.");
					reader.Close();
					return false;
				}
				// Rewinds to the start so the four delimiter characters are read from the
				// beginning of the file.
				reader.BaseStream.Position = 0;
				
				//Creates and inits the indicators.
				char methodIndS = (char)reader.Read();
				char methodIndE = (char)reader.Read();
				char extIndS = (char)reader.Read();
				char extIndE = (char)reader.Read();
				int methodCount = 0, extendedCount = 0;
				// Descriptions are read in file order, so the nth method segment fills combo entry
				// n. The file must hold no more than numberOfMethods (6) segments of each kind, or
				// the array index runs past the end.
				while(reader.Peek() != 126)		// 126 means that this is the last character of the file.
				{
					char next = (char)reader.Read();
					if(next == methodIndS)
					{
						// The end delimiter is only peeked, never consumed here. The outer loop
						// then reads it as "next" and drops it, unless it also equals a start
						// delimiter.
						while((char)reader.Peek() != methodIndE)
						{
							methodDesc += (char)reader.Read();
						}
						methodsDescs[methodCount++] = methodDesc;
						methodDesc = "";
					}
					if(next == extIndS)
					{
						while((char)reader.Peek() != extIndE)
						{
							extendedDesc += (char)reader.Read();
						}
						extendedMethodsDescs[extendedCount++] = extendedDesc;
						extendedDesc = "";
					}
				}
				reader.Close();
			}
			catch(System.IO.FileNotFoundException e)
			{
				MessageBox.Show(e.Message, "Data file error.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UI));
			this.inputLine = new System.Windows.Forms.TextBox();
			this.outputLine = new System.Windows.Forms.TextBox();
			this.encBut = new System.Windows.Forms.Button();
			this.decBut = new System.Windows.Forms.Button();
			this.resetBut = new System.Windows.Forms.Button();
			this.codeWord = new System.Windows.Forms.TextBox();
			this.maskCheckBox = new System.Windows.Forms.CheckBox();
			this.exitBut = new System.Windows.Forms.Button();
			this.aboutBut = new System.Windows.Forms.Button();
			this.logersCheckBox = new System.Windows.Forms.CheckBox();
			this.menuBut = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.clockBox = new System.Windows.Forms.TextBox();
			this.clockTimer = new System.Windows.Forms.Timer(this.components);
			this.lockBut = new System.Windows.Forms.Button();
			this.methodDesc = new System.Windows.Forms.Label();
			this.switchBut = new System.Windows.Forms.Button();
			this.expandBut = new System.Windows.Forms.Button();
			this.extendedMethodDesc = new System.Windows.Forms.TextBox();
			this.encryptionMethodsCombo = new System.Windows.Forms.ComboBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.encodeItem = new System.Windows.Forms.MenuItem();
			this.decodeItem = new System.Windows.Forms.MenuItem();
			this.switchItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.loadFileDirItem = new System.Windows.Forms.MenuItem();
			this.loadFileItem = new System.Windows.Forms.MenuItem();
			this.loadDirItem = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.resetItem = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.lockItem = new System.Windows.Forms.MenuItem();
			this.aboutItem = new System.Windows.Forms.MenuItem();
			this.exitItem = new System.Windows.Forms.MenuItem();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// inputLine
			// 
			this.inputLine.AllowDrop = true;
			this.inputLine.Location = new System.Drawing.Point(8, 8);
			this.inputLine.Name = "inputLine";
			this.inputLine.TabIndex = 0;
			this.inputLine.Text = "";
			this.inputLine.Size = new System.Drawing.Size(472, 20);
			this.inputLine.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputLine_DragDrop);
			// 
			// outputLine
			// 
			this.outputLine.Location = new System.Drawing.Point(8, 72);
			this.outputLine.Name = "outputLine";
			this.outputLine.ReadOnly = true;
			this.outputLine.TabIndex = 1;
			this.outputLine.Text = "";
			this.outputLine.Size = new System.Drawing.Size(472, 20);
			// 
			// encBut
			// 
			this.encBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.encBut.Location = new System.Drawing.Point(8, 32);
			this.encBut.Name = "encBut";
			this.encBut.TabIndex = 2;
			this.encBut.Text = "Encode";
			this.encBut.Click += new System.EventHandler(this.encBut_Click);
			this.encBut.Size = new System.Drawing.Size(216, 32);
			// 
			// decBut
			// 
			this.decBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.decBut.Location = new System.Drawing.Point(264, 32);
			this.decBut.Name = "decBut";
			this.decBut.TabIndex = 3;
			this.decBut.Text = "Decode";
			this.decBut.Click += new System.EventHandler(this.decBut_Click);
			this.decBut.Size = new System.Drawing.Size(216, 32);
			// 
			// resetBut
			// 
			this.resetBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.resetBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.resetBut.Location = new System.Drawing.Point(8, 96);
			this.resetBut.Name = "resetBut";
			this.resetBut.TabIndex = 4;
			this.resetBut.Text = "Reset";
			this.resetBut.Click += new System.EventHandler(this.resetBut_Click);
			this.resetBut.Size = new System.Drawing.Size(64, 16);
			// 
			// codeWord
			// 
			this.codeWord.AutoSize = false;
			this.codeWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.codeWord.Location = new System.Drawing.Point(80, 96);
			this.codeWord.MaxLength = 128;
			this.codeWord.Name = "codeWord";
			this.codeWord.TabIndex = 5;
			this.codeWord.Text = "Key";
			this.codeWord.Size = new System.Drawing.Size(72, 16);
			// 
			// maskCheckBox
			// 
			this.maskCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.maskCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.maskCheckBox.Location = new System.Drawing.Point(160, 96);
			this.maskCheckBox.Name = "maskCheckBox";
			this.maskCheckBox.TabIndex = 6;
			this.maskCheckBox.Text = "Mask";
			this.maskCheckBox.CheckedChanged += new System.EventHandler(this.maskCheckBox_CheckedChanged);
			this.maskCheckBox.Size = new System.Drawing.Size(48, 16);
			// 
			// exitBut
			// 
			this.exitBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.exitBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.exitBut.Location = new System.Drawing.Point(448, 96);
			this.exitBut.Name = "exitBut";
			this.exitBut.TabIndex = 7;
			this.exitBut.Text = "Exit";
			this.exitBut.Click += new System.EventHandler(this.exitBut_Click);
			this.exitBut.Size = new System.Drawing.Size(32, 16);
			// 
			// aboutBut
			// 
			this.aboutBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aboutBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.aboutBut.Location = new System.Drawing.Point(376, 96);
			this.aboutBut.Name = "aboutBut";
			this.aboutBut.TabIndex = 8;
			this.aboutBut.Text = "About";
			this.aboutBut.Click += new System.EventHandler(this.aboutBut_Click);
			this.aboutBut.Size = new System.Drawing.Size(40, 16);
			// 
			// logersCheckBox
			// 
			this.logersCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.logersCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.logersCheckBox.Location = new System.Drawing.Point(208, 96);
			this.logersCheckBox.Name = "logersCheckBox";
			this.logersCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.logersCheckBox.TabIndex = 9;
			this.logersCheckBox.Text = "Log";
			this.logersCheckBox.CheckedChanged += new System.EventHandler(this.logersCheckBox_CheckedChanged);
			this.logersCheckBox.Size = new System.Drawing.Size(40, 16);
			// 
			// menuBut
			// 
			this.menuBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.menuBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.menuBut.Location = new System.Drawing.Point(248, 96);
			this.menuBut.Name = "menuBut";
			this.menuBut.TabIndex = 10;
			this.menuBut.Text = "Menu";
			this.menuBut.Click += new System.EventHandler(this.menuBut_Click);
			this.menuBut.Size = new System.Drawing.Size(40, 16);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DereferenceLinks = false;
			this.openFileDialog.Title = "Open a file to encode or decode...";
			// 
			// clockBox
			// 
			this.clockBox.AutoSize = false;
			this.clockBox.BackColor = System.Drawing.Color.Black;
			this.clockBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.clockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.clockBox.ForeColor = System.Drawing.Color.Lime;
			this.clockBox.Location = new System.Drawing.Point(296, 96);
			this.clockBox.MaxLength = 15;
			this.clockBox.Name = "clockBox";
			this.clockBox.ReadOnly = true;
			this.clockBox.TabIndex = 12;
			this.clockBox.Text = "Clock";
			this.clockBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clockBox.Size = new System.Drawing.Size(72, 16);
			// 
			// clockTimer
			// 
			this.clockTimer.Enabled = true;
			this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
			// 
			// lockBut
			// 
			this.lockBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lockBut.Image = ((System.Drawing.Image)(resources.GetObject("lockBut.Image")));
			this.lockBut.Location = new System.Drawing.Point(424, 96);
			this.lockBut.Name = "lockBut";
			this.lockBut.TabIndex = 13;
			this.lockBut.Click += new System.EventHandler(this.lockBut_Click);
			this.lockBut.MouseEnter += new System.EventHandler(this.lockBut_MouseEnter);
			this.lockBut.MouseLeave += new System.EventHandler(this.lockBut_MouseLeave);
			this.lockBut.Size = new System.Drawing.Size(16, 16);
			// 
			// methodDesc
			// 
			this.methodDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.methodDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.methodDesc.Location = new System.Drawing.Point(184, 120);
			this.methodDesc.Name = "methodDesc";
			this.methodDesc.TabIndex = 15;
			this.methodDesc.Text = "MethodDescreption";
			this.methodDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.methodDesc.Size = new System.Drawing.Size(272, 16);
			// 
			// switchBut
			// 
			this.switchBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.switchBut.Location = new System.Drawing.Point(232, 40);
			this.switchBut.Name = "switchBut";
			this.switchBut.TabIndex = 16;
			this.switchBut.Text = "/";
			this.switchBut.Click += new System.EventHandler(this.switchBut_Click);
			this.switchBut.Size = new System.Drawing.Size(24, 16);
			// 
			// expandBut
			// 
			this.expandBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.expandBut.Location = new System.Drawing.Point(464, 120);
			this.expandBut.Name = "expandBut";
			this.expandBut.TabIndex = 17;
			this.expandBut.Text = "+";
			this.expandBut.Click += new System.EventHandler(this.expandBut_Click);
			this.expandBut.Size = new System.Drawing.Size(16, 16);
			// 
			// extendedMethodDesc
			// 
			this.extendedMethodDesc.AutoSize = false;
			this.extendedMethodDesc.Location = new System.Drawing.Point(8, 144);
			this.extendedMethodDesc.Multiline = true;
			this.extendedMethodDesc.Name = "extendedMethodDesc";
			this.extendedMethodDesc.ReadOnly = true;
			this.extendedMethodDesc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.extendedMethodDesc.TabIndex = 18;
			this.extendedMethodDesc.Text = "";
			this.extendedMethodDesc.Size = new System.Drawing.Size(472, 48);
			// 
			// encryptionMethodsCombo
			// 
			this.encryptionMethodsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.encryptionMethodsCombo.Items.AddRange(new object[] {
																		"LogCrypt",
																		"TableCrypt",
																		"M3",
																		"SolitaireCipher",
																		"BlowFish",
																		"Add more methods..."});
			this.encryptionMethodsCombo.Location = new System.Drawing.Point(8, 120);
			this.encryptionMethodsCombo.Name = "encryptionMethodsCombo";
			this.encryptionMethodsCombo.TabIndex = 19;
			this.encryptionMethodsCombo.SelectedIndexChanged += new System.EventHandler(this.EncryptionMethodsCombo_SelectedItemChanged);
			this.encryptionMethodsCombo.Size = new System.Drawing.Size(168, 21);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.encodeItem,
																						this.decodeItem,
																						this.switchItem,
																						this.menuItem5,
																						this.loadFileDirItem,
																						this.menuItem6,
																						this.resetItem,
																						this.menuItem10,
																						this.lockItem,
																						this.aboutItem,
																						this.exitItem});
			// 
			// encodeItem
			// 
			this.encodeItem.Index = 0;
			this.encodeItem.Text = "Encode";
			this.encodeItem.Click += new System.EventHandler(this.encodeItem_Click);
			// 
			// decodeItem
			// 
			this.decodeItem.Index = 1;
			this.decodeItem.Text = "Decode";
			this.decodeItem.Click += new System.EventHandler(this.decodeItem_Click);
			// 
			// switchItem
			// 
			this.switchItem.Index = 2;
			this.switchItem.Text = "Switch";
			this.switchItem.Click += new System.EventHandler(this.switchItem_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// loadFileDirItem
			// 
			this.loadFileDirItem.Index = 4;
			this.loadFileDirItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.loadFileItem,
																							this.loadDirItem});
			this.loadFileDirItem.Text = "File";
			// 
			// loadFileItem
			// 
			this.loadFileItem.Index = 0;
			this.loadFileItem.Text = "Load File...";
			this.loadFileItem.Click += new System.EventHandler(this.loadFileItem_Click);
			// 
			// loadDirItem
			// 
			this.loadDirItem.Index = 1;
			this.loadDirItem.Text = "Load Directory...";
			this.loadDirItem.Click += new System.EventHandler(this.loadDirItem_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// resetItem
			// 
			this.resetItem.Index = 6;
			this.resetItem.Text = "Reset";
			this.resetItem.Click += new System.EventHandler(this.resetItem_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 7;
			this.menuItem10.Text = "-";
			// 
			// lockItem
			// 
			this.lockItem.Index = 8;
			this.lockItem.Text = "Lock...";
			this.lockItem.Click += new System.EventHandler(this.lockItem_Click);
			// 
			// aboutItem
			// 
			this.aboutItem.Index = 9;
			this.aboutItem.Text = "About";
			this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
			// 
			// exitItem
			// 
			this.exitItem.Index = 10;
			this.exitItem.Text = "Exit";
			this.exitItem.Click += new System.EventHandler(this.exitItem_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// UI
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 199);
			this.ContextMenu = this.contextMenu;
			this.Controls.Add(this.encryptionMethodsCombo);
			this.Controls.Add(this.extendedMethodDesc);
			this.Controls.Add(this.expandBut);
			this.Controls.Add(this.switchBut);
			this.Controls.Add(this.methodDesc);
			this.Controls.Add(this.lockBut);
			this.Controls.Add(this.clockBox);
			this.Controls.Add(this.codeWord);
			this.Controls.Add(this.outputLine);
			this.Controls.Add(this.inputLine);
			this.Controls.Add(this.menuBut);
			this.Controls.Add(this.logersCheckBox);
			this.Controls.Add(this.aboutBut);
			this.Controls.Add(this.exitBut);
			this.Controls.Add(this.maskCheckBox);
			this.Controls.Add(this.resetBut);
			this.Controls.Add(this.decBut);
			this.Controls.Add(this.encBut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "UI";
			this.Text = "Simple Encoder/Decoder";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms dialogs and drag and drop need a single-threaded apartment on the UI
		/// thread.
		/// </summary>
		[STAThread]
		public static void Main(System.String[] args)
		{
			Application.Run(new UI(args));
		}

		///******************** method: encBut_Click *********************
		/** description: The "Encode" button or the "Encode" menu item was
		  * clicked. If the queue box if not empty, encode each file found
		  * in the queue box. Otherwise, encode the string in the input
		  * line box. Then put the produce in the output line box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void encBut_Click(object sender, System.EventArgs e)
		{
			string fileName = inputLine.Text;
			// If there are items in the queue box, encode them.
			if(qBox.getNumOfSelectedItems() > 0)
				fileFlag = true;
			else
				fileFlag = false;

			if(fileFlag)
			{
				//Encode all the files in the queue.
				while(qBox.getNumOfSelectedItems() > 0)
				{
					// Every selected file is processed in one click. outputLine ends up showing
					// only the result of the last file.
					fileName = qBox.Dequeue();	// Give the file name from the front.
					if(this.encodeFile(fileName))
						outputLine.Text = "Encoded file saved as " + fileName + ".encoded";
					else
						outputLine.Text = "Failed to encode " + fileName + ". See log for more info.";
				}
				// inputLine becomes editable again only after the queue is fully empty. Unselected
				// items keep file mode in place.
				if(qBox.getNumOfItems() == 0)
				{
					this.fileFlag = false;
					this.inputLine.ReadOnly = false;
				}
			}
			else//There is not any item in the  queue box, encode the string instead.
				outputLine.Text = encoder.encodeString(fileName);
		}


		///******************** method: decBut_Click *********************
		/** description: If there are items in the queue box Decode
		  * the file corresponding to the name in the queue
		  * box. Otherwise decodethe string in the input box.
		  * Put the decoded file's name/result in the out put box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void decBut_Click(object sender, System.EventArgs e)
		{
			string fileName = inputLine.Text;
			// If there are items in the queue box, decode them.
			if(qBox.getNumOfSelectedItems() > 0)
				fileFlag = true;
			else
				fileFlag = false;

			if(fileFlag)
			{
				while(qBox.getNumOfSelectedItems() > 0)
				{
					fileName = qBox.Dequeue();
					if(decodeFile(fileName))
						outputLine.Text = "Decoded file saved as " + fileName + ".decoded";
					else
						outputLine.Text = "Failed to decode " + fileName + ". See log for more info.";
				
				}
				if(qBox.getNumOfItems() == 0)
				{
					this.fileFlag = false;
					this.inputLine.ReadOnly = false;
				}
			}
			else
				outputLine.Text = decoder.decodeString(fileName);
			
		}


		///**************** method: maskCheckBox_CheckedChanged **********
		/**  description: Hides or shows the text code word.
		  *  params     : NONE.
		  *  returns    : NONE.
		  **********************************************************/
		private void maskCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggles on the current PasswordChar rather than on Checked. '\0' shows the code word
			// in plain text.
			if(codeWord.PasswordChar == 0)
				codeWord.PasswordChar = '-';
			else
				codeWord.PasswordChar = '\0';

		}


		///******************* method: resetBut_Click ********************
		/** description: Restarts and reset the order of the decoder and
		  * encoder. Prepair them for new decoding.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void resetBut_Click(object sender, System.EventArgs e)
		{
			// This code word only changes the input text. The encoder, decoder and file mode are
			// left untouched.
			if(codeWord.Text.Equals("author"))
			{
				inputLine.Text = "Made by Sam Sample.";
				return;
			}
			// Both sides are reset with the same code word so encoder and decoder stay in step.
			encoder.reset(codeWord.Text);
			decoder.reset(codeWord.Text);
			inputLine.Text = encoder.ToString();
			outputLine.Text = decoder.ToString();
			// Reset also drops file mode and makes the input line editable again.
			this.fileFlag = false;
			inputLine.ReadOnly = false;
		}


		///********************* method: exitBut_Click *******************
		/** description: Exits the application.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void exitBut_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}


		///******************** method: aboutBut_Click *******************
		/** description: The about button or the about menu item was clicked,
		  * so show the about menu box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void aboutBut_Click(object sender, System.EventArgs e)
		{
			aboutBox.ShowDialog();
		}


		///************ method: logersCheckBox_CheckedChanged ************
		/** description: The loge checkbox was clicked so open or close the log
		  * files according to the decider and encoder.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void logersCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggles by the encoder's logger state, not by Checked. The decoder is assumed to be
			// open or closed in step with it.
			if(encoder.logerIsOpened())
			{
				encoder.closeLoger();
				decoder.closeLoger();
			}
			else
			{
				encoder.openLoger();
				decoder.openLoger();
			}
		}


		///************************ method: menuBut_Click ****************
		/** description: Show the conrext menu when the menu button
		  * was clicked; however, the conrext menu is defined below the
		  * menu button so to fix this an offset of 220 pixels in
		  * x axis and 80 pixels in y axis are addded.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void menuBut_Click(object sender, System.EventArgs e)
		{
			// The point is in menuBut's own coordinates, so the offsets move the menu up and to
			// the left of the button.
			contextMenu.Show(menuBut, new System.Drawing.Point(menuBut.Left - 220, menuBut.Top - 80));
		}


		///*********************** method: clockTimer_Tick ****************
		/** description: Changed the "clock box" text field to
		  * show the current time. ARGS:
		  * NONE
		  *****************************************************************/
		private void clockTimer_Tick(object sender, System.EventArgs e)
		{
			clockBox.Text = System.DateTime.Now.ToLongTimeString();
		}


		///****************** method: lockBut_MouseEnter ******************
		/** description: The mopuse hoovered over the lock button,
		  * so stop the clock timer and change the text in the "clock
		  * box" text field to "Lock".
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void lockBut_MouseEnter(object sender, System.EventArgs e)
		{
			// The timer is stopped so the next tick does not overwrite "Lock". It restarts on
			// MouseLeave, and the clock text returns at the next tick.
			clockTimer.Stop();
			clockBox.Text = "Lock";
		}


		///***************** method: lockBut_MouseLeave *******************
		/** description: The mouse is not hoover the lock button,
		  * so start the clock timer. This restarts writing the time
		  * to the "clock box" text field.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void lockBut_MouseLeave(object sender, System.EventArgs e)
		{
			clockTimer.Start();
		}


		///********************** method: lockBut_Click *******************
		/** description: Locks the window and options until correct
		  * password is typed.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void lockBut_Click(object sender, System.EventArgs e)
		{
			lockBox.ShowDialog(this);
		}


		///********************** method: eventsTimer_Tics ****************
		/** description: For all the events still in queue, handle them.
		  * ARGS:
		  * Object sender, System.EventArgs e
		  *****************************************************************/
		private void eventsTimer_Tick(object sender, System.EventArgs e)
		{
			Application.DoEvents();
		}


		///********************** method: inputLine_DragDrop ***************
		/** description: If the user or the system drag new data object
		  * , for example a file, inside the input line box, store it
		  * in the input line box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void inputLine_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
				this.inputLine.Text = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
			else
				this.inputLine.Text = (string)e.Data.GetData(DataFormats.Text);
		}


		///********************** method: EncryptionMethodsCombo_SelectedItemChanged
		/** description: If a new method of encryption/decryption was chosen,
		  * create new encoder and deocder according to the selected
		  * method. If the choice was "Add more methods" then show
		  * the read-me instructions.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void EncryptionMethodsCombo_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int item = encryptionMethodsCombo.SelectedIndex;
			// If the box was checked, clearing it fires logersCheckBox_CheckedChanged. That closes
			// both loggers while the old encoder and decoder still exist, before they are disposed
			// below.
			logersCheckBox.Checked = false;
			encoder.dispose();
			decoder.dispose();
			
			methodDesc.Text = methodsDescs[item];
			extendedMethodDesc.Text = extendedMethodsDescs[item];
			switch(item)
			{
				// Case numbers follow the order of the combo's Items list. Adding or reordering a
				// method means updating both lists, the data file and numberOfMethods together.
				case 0:
					decoder = new Sende2lib.LogCryptDecoder(codeWord.Text);
					encoder = new Sende2lib.LogCryptEncoder(codeWord.Text);
					break;
				case 1:
					decoder = new Sende2lib.TableDecoder(codeWord.Text);
					encoder = new Sende2lib.TableEncoder(codeWord.Text);
					break;
				case 2:
					decoder = new Sende2lib.M3Decoder(codeWord.Text);
					encoder = new Sende2lib.M3Encoder(codeWord.Text);
					break;
				case 3:
					decoder = new Sende2lib.SolitaireDecoder(codeWord.Text);
					encoder = new Sende2lib.SolitaireEncoder(codeWord.Text);
					break;
				case 4:
					decoder = new Sende2lib.BlowFishDecoder(codeWord.Text);
					encoder = new Sende2lib.BlowFishEncoder(codeWord.Text);
					break;
				case 5:
					// The last entry builds no new encoder or decoder. It only shows the readme
					// through the about box.
					aboutBox.readmeBut_Click(aboutBox, EventArgs.Empty);
					aboutBut_Click(this, EventArgs.Empty);
					break;
			}		
			inputLine.Text = encoder.ToString();
			outputLine.Text = decoder.ToString();
		}


		///********************** method: switchBut_Click *****************
		/** description: Switch the context of the encoder box with the
		  * decoder box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void switchBut_Click(object sender, System.EventArgs e)
		{
			// Swaps only the displayed text. The encoder and decoder state is unchanged.
			string temp = inputLine.Text;
			inputLine.Text = outputLine.Text;
			outputLine.Text = temp;
		}


		///******************** method: encodeFile **********************
		/** description: Encode a file and store the results of the encoding
		  * in fileName.encode.
		  * ARGS:
		  * string fileName - the name of the file
		  * RETURNS:
		  * true - if the file was encoded.
		  * flase - otherwise.
		  *****************************************************************/
		public virtual bool encodeFile(string fileName)
		{
			// Cleared first so a Cancel from an earlier run does not stop this file at its first
			// line.
			pBox.stop = false;	// No need to halt the encodeing.
			try
			{
				System.IO.FileStream fStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				// The length is taken from a separate read-only open. It also sets the progress
				// bar maximum in bytes.
				long fileLength = fStream.Length;
				fStream.Close();
				System.IO.StreamReader reader;
				reader = new System.IO.StreamReader(fileName);
				System.IO.StreamWriter writer;
				writer = new System.IO.StreamWriter(fileName + ".encoded");
				//Init the progress bar.
				pBox.info1.Text = "Encoding " + fileName + ".";
				this.pBox.progressBar.Maximum = (int)fileLength;
				this.pBox.progressBar.Minimum = 0;
				this.pBox.progressBar.Step = 1;
				this.pBox.progressBar.Value = 0;
				pBox.Show();

				long charCount = 0;
				String s = "", ans = "";
				//Give to the log file this message.
				encoder.appendToLog("Encoding file " + fileName + "...\n");
				// Work goes line by line. Each result is written with "\n", so the output always
				// uses LF and its last line is always terminated.
				while(reader.Peek() != -1)			//Stop at end of file.
				{
					// Checked once per line. A Cancel click only reaches pBox.stop because of the
					// DoEvents call at the end of each iteration. On cancel the partial ".encoded"
					// file stays on disk.
					if(pBox.stop == true)			// If we clicked on Cancel button in the progress bar,
					{	// Stop encoding.
						reader.Close();
						writer.Close();
						this.pBox.Hide();
						encoder.appendToLog("Stoped at " + fileName + "\n");
						return false;
					}
					s = reader.ReadLine();			//Get a string from the input file.
					// Counts characters without line breaks against a byte-based maximum. The bar
					// can end short of full. For example, "ab\ncd\n" is 6 bytes and ends at
					// charCount 4.
					charCount += s.Length;			//Keep track of how much we read.
					ans = encoder.encodeString(s);	//Encode that string.
					writer.Write(ans + "\n");		//Send that encoded string to the out file.
					pBox.info2.Text = charCount + "/" + fileLength + " (Bytes)";	//Write the progress.
					pBox.progressBar.Value = (int)charCount;						//Set the progress bar value (live).
					Application.DoEvents();			//Handle GUI events.
				}
				reader.Close();
				writer.Close();
				this.pBox.Hide();
				//Give to the log file this message.
				encoder.appendToLog("Done (" + fileName + " --> " + fileName + ".encoded.\n");
				return true;
			}
			catch(Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
			{
				encoder.appendToLog(e.Message + "\n");
				MessageBox.Show(e.Message, "Error");
				return false;
			}
		}


		///******************* method: decodeFile ***********************
		/** description: Decode a file and store the results of the encoding
		  * in fileName.decode. Decoding is  bsically the same as encodeing
		  * because of the use of M3 which itself is a stream cipher system.
		  * ARGS:
		  * string fileName - the name of the file
		  * RETURNS:
		  * true - if the file was decoded.
		  * flase - otherwise.
		  *****************************************************************/
		public virtual bool decodeFile(string fileName)
		{
			// Cleared first so a Cancel from an earlier run does not stop this file at its first
			// line.
			pBox.stop = false;		// No need to halt the encodeing.
			try
			{
				System.IO.FileStream fStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				long fileLength = fStream.Length;
				fStream.Close();
				System.IO.StreamReader reader;
				reader = new System.IO.StreamReader(fileName);
				System.IO.StreamWriter writer;
				writer = new System.IO.StreamWriter(fileName + ".decoded");
				//Init the progress bar.
				pBox.info1.Text = "Decoding " + fileName + ".";
				this.pBox.progressBar.Maximum = (int)fileLength;
				this.pBox.progressBar.Minimum = 0;
				this.pBox.progressBar.Step = 1;
				this.pBox.progressBar.Value = 0;
				pBox.Show();

				String s = "", ans = "";
				long charCount = 0;
				//Give to the log file this message.
				decoder.appendToLog("Decoding file " + fileName + "...\n");
				// Same line-by-line scheme as encodeFile. Output lines end in "\n", and a cancel
				// leaves the partial ".decoded" file.
				while(reader.Peek() != -1)		//Stop at end of file.
					{
					if(pBox.stop == true)		// If we clicked on Cancel button in the progress bar,
					{	// Stop decoding.
						reader.Close();
						writer.Close();
						this.pBox.Hide();
						decoder.appendToLog("Stoped at " + fileName + "\n");
						return false;
					}
						s = reader.ReadLine();		//Get a string from the input file.
						ans = decoder.decodeString(s);		//Decode that string.
						writer.Write(ans + "\n");	//Write the result to the file.
						// Updated after decoding, unlike encodeFile. It still counts characters
						// without line breaks, so the bar can stop short of its byte maximum.
						charCount += s.Length;			//Keep track of how much we read.
						pBox.info2.Text = charCount + "/" + fileLength + " (Bytes)";	//Write the progress.
						pBox.progressBar.Value = (int)charCount;						//Set the progress bar value (live).
						Application.DoEvents();			// Handle GUI events.
				}
				reader.Close();
				writer.Close();
				this.pBox.Hide();
				//Give to the log file this message.
				decoder.appendToLog("Done (" + fileName + " --> " + fileName + ".decoded.\n");
				return true;
			}
			catch(Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
			{
				decoder.appendToLog(e.Message + "\n");
				MessageBox.Show(e.Message, "Error");
				return false;
			}
		}
		
		
		///**************** method: expandUnExpand ********************
		/** description: Expand or unexpand the extended description
		  * of the decryption method.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		public void expandUnExpand()
		{
			if(expanded)
			{
				
				this.extendedMethodDesc.Visible = false;
				// 168 and 224 are outer window heights. The 56-pixel difference covers the
				// 48-pixel extended description plus an 8-pixel margin.
				this.Height = 168;
				expanded = false;
				this.expandBut.Text = "+";
				this.Refresh();
			}
			else
			{
				this.Height = 224;
				extendedMethodDesc.Visible = true;
				expanded = true;
				this.expandBut.Text = "-";
				this.Refresh();
			}
		}


		///************************ method: expandBut_Click ***************
		/** description: The expand button was clicked so expand or 
		  * unexpand the window.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void expandBut_Click(object sender, System.EventArgs e)
		{
			expandUnExpand();
		}


		///************************ method: encodeItem_Click **************
		/** description: The user clicked in the context menu button "Encode".
		  * Then the user would like to encode something so call the
		  * encBut_Click.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void encodeItem_Click(object sender, System.EventArgs e)
		{
			encBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: decodeItem_Click **************
		/** description: The user clicked in the context menu button "Decode".
		  * Then the user would like to decode something so call the
		  * decBut_Click.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void decodeItem_Click(object sender, System.EventArgs e)
		{
			decBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: switchItem_Click **************
		/** description: The user clicked in the context menu button "Switch".
		  * Then the user would like to switch the context of the encoder
		  * box with the decoder box that is why the switchBut_Click was
		  * called.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void switchItem_Click(object sender, System.EventArgs e)
		{
			switchBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: resetItem_Click ***************
		/** description: The user clicked in the context menu button "Reset".
		  * Then the user would like to reset the current status that is 
		  * why the resetBut_Click was called.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void resetItem_Click(object sender, System.EventArgs e)
		{
			resetBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: lockItem_Click ***************
		/** description: The user clicked in the context menu button "Lock".
		  * Then the user would like to Lock the current status that is 
		  * why the lockBut_Click was called.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void lockItem_Click(object sender, System.EventArgs e)
		{
			lockBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: aboutItem_Click ***************
		/** description: The user clicked in the context menu button "About".
		  * Then the user would like to about box so show it..
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void aboutItem_Click(object sender, System.EventArgs e)
		{
			aboutBut_Click(this, System.EventArgs.Empty);
		}


		///************************ method: exitItem_Click ***************
		/** description: The user clicked in the context menu button "Exit".
		  * Then the user would like to exit the application so exit.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void exitItem_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}


		///************************ method: loadFileItem_Click ***************
		/** description: The user clicked in the context menu item 
		  * "Load file...". 
		  * Then the user would like to load a file into the queue box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void loadFileItem_Click(object sender, System.EventArgs e)
		{
			getFile();
		}


		///************************ method: getFile ***************
		/** description: Get one or more files and put them in the
		  * queue box.
		  * These files are also be shown in the input line box.
		  * NONE
		  *****************************************************************/
		public void getFile()
		{
			if(openFileDialog.ShowDialog().Equals(DialogResult.OK)) 
			{
				this.inputLine.Text = openFileDialog.FileName + " loaded.";
				try
				{
					// Opening the file checks it can be read and gives the size passed to the
					// queue. A failure shows a message and nothing is queued.
					System.IO.FileStream fStream = System.IO.File.OpenRead(openFileDialog.FileName);
					qBox.Enqueue(openFileDialog.FileName, fStream.Length);
					fStream.Close();
				}
				catch(Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
				{
					MessageBox.Show(ex.Message,"Error!");
				}
			}

		}


		///************************ method: getDir ***************
		/** description: Load all the files from the specific directory
		  * Then the user would like to load a file into the queue box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		public void getDir()
		{
			if(folderBrowserDialog.ShowDialog().Equals(DialogResult.OK)) 
			{
				inputLine.Text = folderBrowserDialog.SelectedPath + " loaded.";
       
				// Takes only the directory's top-level files, without recursion.
				string[] fileNames = System.IO.Directory.GetFiles(folderBrowserDialog.SelectedPath);

				System.IO.FileStream fStream;
				for(int i = 0;  i < fileNames.Length;  i++)
				{
                    // Errors are handled per file, so one unreadable file is reported and the rest
                    // are still queued.
                    try
                    {
                        fStream = new System.IO.FileStream(fileNames[i], System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        this.qBox.Enqueue(fileNames[i], fStream.Length);
                        fStream.Close();
                    } 
					catch(Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
                    {
                        MessageBox.Show(ex.Message,"Error!");
                    }
				}

			}
		}


		///************************ method: loadDirItem_Click ***************
		/** description: The user clicked in the context menu item 
		  * "Load Directory...". 
		  * Then the user would like to load a lall the files in
		  * the specific dicectory into the queue box.
		  * ARGS:
		  * NONE
		  *****************************************************************/
		private void loadDirItem_Click(object sender, System.EventArgs e)
		{
			getDir();
		}
	}
}
