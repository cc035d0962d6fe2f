using System;
using System.Windows.Forms;

namespace Sende2UI
{
	/// <summary>
	/// Locks the program with a password. While locked, only the right
	/// password closes the box. The state is kept in the registry.
	/// </summary>
	public class Lock : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox passwordBox;
		private System.Windows.Forms.Button lockBut;
		private bool locked;
		private string password;

		public Lock()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.passwordBox = new System.Windows.Forms.TextBox();
			this.lockBut = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// passwordBox
			// 
			this.passwordBox.Location = new System.Drawing.Point(8, 8);
			this.passwordBox.MaxLength = 128;
			this.passwordBox.Name = "passwordBox";
			this.passwordBox.PasswordChar = '*';
			this.passwordBox.TabIndex = 0;
			this.passwordBox.Size = new System.Drawing.Size(160, 20);
			// 
			// lockBut
			// 
			this.lockBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lockBut.Location = new System.Drawing.Point(176, 8);
			this.lockBut.Name = "lockBut";
			this.lockBut.TabIndex = 1;
			this.lockBut.TabStop = false;
			this.lockBut.Text = "Lock";
			this.lockBut.Click += new System.EventHandler(this.lockBut_Click);
			this.lockBut.Size = new System.Drawing.Size(64, 24);
			// 
			// Lock
			// 
			this.AcceptButton = this.lockBut;
			this.ClientSize = new System.Drawing.Size(248, 40);
			this.Controls.Add(this.passwordBox);
			this.Controls.Add(this.lockBut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Lock";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Lock";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Lock_Closing);
			this.ResumeLayout(false);
		}
		#endregion


		///******************** method: lock *****************************
		/** description: Locks the box with the password.
		  * ARGS:
		  * string password - the password that unlocks it.
		  *****************************************************************/
		public void @lock(string password)
		{
			this.password = password;
			locked = true;
			lockBut.Text = "Unlock";
		}


		///******************** method: lockBut_Click ********************
		/** description: Unlocked: locks with the typed password. Locked:
		  * unlocks and closes only with the right password. Each change
		  * is written to the registry.
		  * ARGS:
		  * Object sender, System.EventArgs e
		  *****************************************************************/
		private void lockBut_Click(object sender, System.EventArgs e)
		{
			string typed = passwordBox.Text;
			passwordBox.Text = "";
			passwordBox.Focus();
			if(!locked)
				@lock(typed);
			else if(typed.Equals(password))
			{
				locked = false;
				lockBut.Text = "Lock";
				Text = "Lock";
			}
			else
			{
				Text = "Wrong password!";
				return;
			}
			writeOptionsToReg();
			if(!locked)
				DialogResult = DialogResult.OK;
		}


		///******************** method: writeOptionsToReg ****************
		/** description: Writes locked ("true"/"false") then passWord to
		  * the registry, encoded in that order as readOptionsFromReg
		  * of UI decodes them.
		  *****************************************************************/
		private void writeOptionsToReg()
		{
			Sende2lib.LogCryptEncoder innerEncoder = new Sende2lib.LogCryptEncoder(Environment.MachineName);
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Lore");
			key.SetValue("locked", innerEncoder.encodeString(locked ? "true" : "false"));
			key.SetValue("passWord", innerEncoder.encodeString(password));
			key.Close();
		}


		///******************** method: Lock_Closing *********************
		/** description: A locked box cannot be closed.
		  * ARGS:
		  * Object sender, System.ComponentModel.CancelEventArgs e
		  *****************************************************************/
		private void Lock_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = locked;
		}
	}
}
