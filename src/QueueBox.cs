using System;
using System.Windows.Forms;

namespace Sende2UI
{
	/// <summary>
	/// The queue of files to encode or decode, with their sizes. Only
	/// the ticked files are coded.
	/// </summary>
	public class QueueBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView queueList;
		private System.Windows.Forms.ColumnHeader fileColumn;
		private System.Windows.Forms.ColumnHeader sizeColumn;

		public QueueBox(string[] fileNames)
		{
			InitializeComponent();
			foreach(string fileName in fileNames)
				Enqueue(fileName, new System.IO.FileInfo(fileName).Length);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.queueList = new System.Windows.Forms.ListView();
			this.fileColumn = new System.Windows.Forms.ColumnHeader();
			this.sizeColumn = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// queueList
			// 
			this.queueList.CheckBoxes = true;
			this.queueList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.fileColumn,
																						this.sizeColumn});
			this.queueList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueList.Name = "queueList";
			this.queueList.TabIndex = 0;
			this.queueList.View = System.Windows.Forms.View.Details;
			// 
			// fileColumn
			// 
			this.fileColumn.Text = "File";
			this.fileColumn.Width = 320;
			// 
			// sizeColumn
			// 
			this.sizeColumn.Text = "Size (Bytes)";
			this.sizeColumn.Width = 80;
			// 
			// QueueBox
			// 
			this.ClientSize = new System.Drawing.Size(408, 160);
			this.ControlBox = false;
			this.Controls.Add(this.queueList);
			this.Name = "QueueBox";
			this.Text = "Queue";
			this.ResumeLayout(false);
		}
		#endregion


		///******************** method: Enqueue **************************
		/** description: Adds a file to the end of the queue, ticked.
		  * ARGS:
		  * string fileName - the name of the file, long length - its size.
		  *****************************************************************/
		public void Enqueue(string fileName, long length)
		{
			ListViewItem item = new ListViewItem(new string[] { fileName, length.ToString() });
			item.Checked = true;
			queueList.Items.Add(item);
		}


		///******************** method: Dequeue **************************
		/** description: Takes the first ticked file out of the queue.
		  * RETURNS:
		  * the name of the file.
		  *****************************************************************/
		public string Dequeue()
		{
			ListViewItem item = queueList.CheckedItems[0];
			queueList.Items.Remove(item);
			return item.Text;
		}


		public int getNumOfItems()
		{
			return queueList.Items.Count;
		}


		public int getNumOfSelectedItems()
		{
			return queueList.CheckedItems.Count;
		}
	}
}
