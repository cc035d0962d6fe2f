/*
 * A small box with two labels, a progress bar and a Cancel button; the labels and bar are public
 * fields, and Cancel only raises the stop flag.
 */
using System;
using System.Windows.Forms;

namespace Sende2UI
{
	/// <summary>
	/// Shows the progress of a file job; Cancel stops it.
	/// </summary>
	public class ProgressBox : System.Windows.Forms.Form
	{
		public bool stop;
		public System.Windows.Forms.Label info1;
		public System.Windows.Forms.Label info2;
		public System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button cancelBut;

		public ProgressBox()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.info1 = new System.Windows.Forms.Label();
			this.info2 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.cancelBut = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// info1
			// 
			this.info1.Location = new System.Drawing.Point(8, 8);
			this.info1.Name = "info1";
			this.info1.Size = new System.Drawing.Size(376, 16);
			// 
			// info2
			// 
			this.info2.Location = new System.Drawing.Point(8, 56);
			this.info2.Name = "info2";
			this.info2.Size = new System.Drawing.Size(280, 16);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 32);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(376, 16);
			// 
			// cancelBut
			// 
			this.cancelBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cancelBut.Location = new System.Drawing.Point(304, 56);
			this.cancelBut.Name = "cancelBut";
			this.cancelBut.TabIndex = 0;
			this.cancelBut.Text = "Cancel";
			this.cancelBut.Click += new System.EventHandler(this.cancelBut_Click);
			this.cancelBut.Size = new System.Drawing.Size(80, 24);
			// 
			// ProgressBox
			// 
			this.ClientSize = new System.Drawing.Size(392, 88);
			this.ControlBox = false;
			this.Controls.Add(this.info1);
			this.Controls.Add(this.info2);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cancelBut);
			this.Name = "ProgressBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}
		#endregion


		///******************** method: cancelBut_Click ******************
		/** description: Stops the file job.
		  * ARGS:
		  * Object sender, System.EventArgs e
		  *****************************************************************/
		private void cancelBut_Click(object sender, System.EventArgs e)
		{
			// Stays set; nothing in this class clears it.
			stop = true;
		}
	}
}
