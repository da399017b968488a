/*
 * Lets the user pick a folder, lists the .kpr files in it whose names appear exactly in
 * ValidFileNameList, and rebuilds and imports formdata.big by running the external FifaFS tool
 * twice. RefreshFileList fills the list from textFolder when the folder is browsed or the box
 * loses focus. Import runs only when that folder exists and the list is non-empty. Import copies
 * formdata.big between the current directory and the chosen folder, so both places share that
 * file's state across runs. Column clicks sort the list through one shared comparer whose
 * direction flips after every sort.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace IxlaVan
{
	/// <summary>
	/// Summary description for FormImport.
	/// </summary>
	public class FormImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textFolder;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.ListView listViewFile;
		private System.Windows.Forms.TextBox textOutput;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnDate;
		private System.Windows.Forms.ToolTip toolTipImp;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private System.Windows.Forms.StatusBar statusBarImp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Diagnostics.Process processFifaFS;
		private System.Windows.Forms.Button buttonImportFifa;
		
		
		/// <summary>
		/// Sorts ListView items by the text of one subitem, with m_Order deciding the direction;
		/// one instance serves every column, so the direction carries over when another column is
		/// clicked.
		/// </summary>
		private class ListViewItemComparer : IComparer 
		{
			/// <summary>
			/// Subitem index to compare: 0 is the item's own text (the file name) and 1 the
			/// modified time, the only two subitems RefreshFileList adds.
			/// </summary>
			private int col;
			/// <summary>
			/// Either 1 (ascending) or -1 (descending); ToggleOrder only ever negates it.
			/// </summary>
			public int m_Order;

			public ListViewItemComparer() 
			{
				col = 0;
				m_Order = 1;
			}


			public void UseColumn(int column) 
			{
				col=column;
			}


			/// <summary>
			/// String.Compare gives a negative, zero or positive value, and multiplying by -1
			/// reverses it: "a" against "b" gives -1 ascending and 1 descending. Both columns
			/// compare as text, including the Modified column, which holds DateTime.ToString()
			/// output.
			/// </summary>
			public int Compare(object x, object y) 
			{
				return m_Order*String.Compare(((ListViewItem)x).SubItems[col].Text, 
					((ListViewItem)y).SubItems[col].Text);
			}
			
			public void ToggleOrder()
			{
				m_Order = m_Order * -1;
			}
		}
		
		private ListViewItemComparer m_ListViewComparer;
		
		// Only this files will be imported
		private string[] ValidFileNameList = {   
												 "2_3_5+0+0.kpr",
												 "2_3_5+1+0.kpr",
												 "2_3_5+2+0.kpr",
												 "2_3_5+4+0.kpr",
												 "2_3_5+5+0.kpr",
												 "2_3_5+6+0.kpr",
												 "3_4_1_2+0+0.kpr",
												 "3_4_1_2+1+0.kpr",
												 "3_4_1_2+2+0.kpr",
												 "3_4_3+0+0.kpr",
												 "3_4_3+1+0.kpr",
												 "3_4_3+2+0.kpr",
												 "3_4_3+4+0.kpr",
												 "3_5_2+0+0.kpr",
												 "3_5_2+1+0.kpr",
												 "3_5_2+2+0.kpr",
												 "3_5_2+4+0.kpr",
												 "3_5_2+5+0.kpr",
												 "3_5_2+6+0.kpr",
												 "3_6_1+0+0.kpr",
												 "3_6_1+1+0.kpr",
												 "3_6_1+2+0.kpr",
												 "4_1_2_1_2+0+0.kpr",
												 "4_1_2_1_2+1+0.kpr",
												 "4_1_2_1_2+2+0.kpr",
												 "4_1_2_1_2+4+0.kpr",
												 "4_1_2_1_2+5+0.kpr",
												 "4_1_2_1_2+6+0.kpr",
												 "4_2_0+7+0.kpr",
												 "4_2_3_1+0+0.kpr",
												 "4_2_3_1+1+0.kpr",
												 "4_2_3_1+2+0.kpr",
												 "4_2_4+0+0.kpr",
												 "4_2_4+1+0.kpr",
												 "4_2_4+2+0.kpr",
												 "4_3_1_2+0+0.kpr",
												 "4_3_1_2+1+0.kpr",
												 "4_3_1_2+2+0.kpr",
												 "4_3_3+0+0.kpr",
												 "4_3_3+1+0.kpr",
												 "4_3_3+2+0.kpr",
												 "4_3_3+4+0.kpr",
												 "4_3_3+5+0.kpr",
												 "4_3_3+6+0.kpr",
												 "4_4_1_1+0+0.kpr",
												 "4_4_1_1+1+0.kpr",
												 "4_4_1_1+2+0.kpr",
												 "4_4_2+0+0.kpr",
												 "4_4_2+0+1411.kpr",
												 "4_4_2+1+0.kpr",
												 "4_4_2+1+1411.kpr",
												 "4_4_2+2+0.kpr",
												 "4_4_2+2+1411.kpr",
												 "4_4_2+4+0.kpr",
												 "4_4_2+5+0.kpr",
												 "4_4_2+6+0.kpr",
												 "4_5_1+0+0.kpr",
												 "4_5_1+1+0.kpr",
												 "4_5_1+2+0.kpr",
												 "4_5_1+4+0.kpr",
												 "4_5_1+5+0.kpr",
												 "4_5_1+6+0.kpr",
												 "4_D_2+0+0.kpr",
												 "4_D_2+1+0.kpr",
												 "4_D_2+2+0.kpr",
												 "4_D_2+4+0.kpr",
												 "4_D_2+5+0.kpr",
												 "4_D_2+6+0.kpr",
												 "5_2_3+0+0.kpr",
												 "5_2_3+1+0.kpr",
												 "5_2_3+2+0.kpr",
												 "5_2_3+4+0.kpr",
												 "5_3_2+0+0.kpr",
												 "5_3_2+1+0.kpr",
												 "5_3_2+2+0.kpr",
												 "5_3_2+4+0.kpr",
												 "5_3_2+5+0.kpr",
												 "5_3_2+6+0.kpr",
												 "5_4_1+0+0.kpr",
												 "5_4_1+1+0.kpr",
												 "5_4_1+2+0.kpr",
												 "5_4_1+4+0.kpr",
												 "5_4_1+5+0.kpr",
												 "5_4_1+6+0.kpr",
												 "6_3_1+1+0.kpr",
												 "Lon_3+0+0.kpr",
												 "Lon_3+1+0.kpr",
												 "Lon_3+2+0.kpr",
												 "Lon_4+0+0.kpr",
												 "Lon_4+1+0.kpr",
												 "Lon_4+2+0.kpr",
												 "Lon_5+0+0.kpr",
												 "Lon_5+1+0.kpr",
												 "Lon_5+2+0.kpr",
												 "Win_3+0+0.kpr",
												 "Win_3+1+0.kpr",
												 "Win_3+2+0.kpr",
												 "Win_4+0+0.kpr",
												 "Win_4+1+0.kpr",
												 "Win_4+2+0.kpr",
												 "Win_5+0+0.kpr",
												 "Win_5+1+0.kpr",
												 "Win_5+2+0.kpr"
                                              };
                                              
		private System.Windows.Forms.Button buttonImportUefa;


		public FormImport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
		/// Initialize the component.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textFolder = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.listViewFile = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.textOutput = new System.Windows.Forms.TextBox();
			this.buttonImportFifa = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.toolTipImp = new System.Windows.Forms.ToolTip(this.components);
			this.buttonImportUefa = new System.Windows.Forms.Button();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.statusBarImp = new System.Windows.Forms.StatusBar();
			this.processFifaFS = new System.Diagnostics.Process();
			this.SuspendLayout();
			// 
			// textFolder
			// 
			this.textFolder.Location = new System.Drawing.Point(8, 8);
			this.textFolder.Name = "textFolder";
			this.textFolder.Size = new System.Drawing.Size(472, 20);
			this.textFolder.TabIndex = 0;
			this.textFolder.Text = "textFolder";
			this.toolTipImp.SetToolTip(this.textFolder, "Select the folder to import");
			this.textFolder.Leave += new System.EventHandler(this.textFolder_Leave);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(488, 8);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(56, 23);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Browse";
			this.toolTipImp.SetToolTip(this.buttonBrowse, "Change folder");
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// listViewFile
			// 
			this.listViewFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnName,
																						   this.columnDate});
			this.listViewFile.Location = new System.Drawing.Point(8, 32);
			this.listViewFile.Name = "listViewFile";
			this.listViewFile.Size = new System.Drawing.Size(536, 256);
			this.listViewFile.TabIndex = 2;
			this.toolTipImp.SetToolTip(this.listViewFile, "List of the files to be imported");
			this.listViewFile.View = System.Windows.Forms.View.Details;
			this.listViewFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewFile_ColumnClick);
			this.m_ListViewComparer = new ListViewItemComparer();
			this.listViewFile.ListViewItemSorter = this.m_ListViewComparer;
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 369;
			// 
			// columnDate
			// 
			this.columnDate.Text = "Modified";
			this.columnDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnDate.Width = 161;
			// 
			// textOutput
			// 
			this.textOutput.Location = new System.Drawing.Point(8, 296);
			this.textOutput.Multiline = true;
			this.textOutput.Name = "textOutput";
			this.textOutput.ReadOnly = true;
			this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textOutput.Size = new System.Drawing.Size(536, 88);
			this.textOutput.TabIndex = 3;
			this.textOutput.Text = "";
			this.toolTipImp.SetToolTip(this.textOutput, "FIFA FS log");
			// 
			// buttonImportFifa
			// 
			this.buttonImportFifa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonImportFifa.Location = new System.Drawing.Point(40, 392);
			this.buttonImportFifa.Name = "buttonImportFifa";
			this.buttonImportFifa.Size = new System.Drawing.Size(112, 23);
			this.buttonImportFifa.TabIndex = 4;
			this.buttonImportFifa.Text = "Import in FIFA";
			this.toolTipImp.SetToolTip(this.buttonImportFifa, "Import in FIFA 2005");
			this.buttonImportFifa.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(392, 392);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "EXIT";
			this.toolTipImp.SetToolTip(this.buttonCancel, "Close this dialog");
			// 
			// buttonImportUefa
			// 
			this.buttonImportUefa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonImportUefa.Location = new System.Drawing.Point(216, 392);
			this.buttonImportUefa.Name = "buttonImportUefa";
			this.buttonImportUefa.Size = new System.Drawing.Size(112, 23);
			this.buttonImportUefa.TabIndex = 7;
			this.buttonImportUefa.Text = "Import in  UEFA CL";
			this.toolTipImp.SetToolTip(this.buttonImportUefa, "Import in UEFA CL");
			this.buttonImportUefa.Click += new System.EventHandler(this.buttonImportUefa_Click);
			// 
			// statusBarImp
			// 
			this.statusBarImp.Location = new System.Drawing.Point(0, 426);
			this.statusBarImp.Name = "statusBarImp";
			this.statusBarImp.Size = new System.Drawing.Size(554, 22);
			this.statusBarImp.TabIndex = 6;
			this.statusBarImp.Text = "Ready";
			// 
			// processFifaFS
			// 
			this.processFifaFS.SynchronizingObject = this;
			// 
			// FormImport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(554, 448);
			this.Controls.Add(this.buttonImportUefa);
			this.Controls.Add(this.statusBarImp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImportFifa);
			this.Controls.Add(this.textOutput);
			this.Controls.Add(this.listViewFile);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textFolder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImport";
			this.Text = "FIFA FS Interface - Import";
			this.Load += new System.EventHandler(this.FormImport_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The dialog opens at the current folder text; cancelling leaves both the folder and the
		/// list untouched, while OK replaces the folder and rebuilds the list.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			folderBrowser.Description = "Select the directory with the formation files to import, only files with an original name will be imported";
			folderBrowser.ShowNewFolderButton = false;
			folderBrowser.SelectedPath = textFolder.Text; 
			
			DialogResult result = folderBrowser.ShowDialog();
			if (result != DialogResult.OK)
				return;
				
			textFolder.Text = folderBrowser.SelectedPath;
			RefreshFileList();
		}


		/// <summary>
		/// Only sets the folder text; assigning Text does not raise Leave, so the list stays empty,
		/// and Import returns early, until the user leaves the box or browses.
		/// </summary>
		private void FormImport_Load(object sender, System.EventArgs e)
		{
			textFolder.Text = Environment.CurrentDirectory;
		}

		private void textFolder_Leave(object sender, System.EventArgs e)
		{
			RefreshFileList();
		}
		
		/// <summary>
		/// Exact, case-sensitive match by a linear scan of ValidFileNameList, so a name that
		/// differs from a listed one only in letter case is rejected.
		/// </summary>
		private bool IsValidFileName(string name)
		{
			foreach (string validName in ValidFileNameList)
				if (validName == name)
					return true;
					
			return false;
		}
		
		private void RefreshFileList()
		{
			// Clearing first means an invalid folder leaves the list empty, which in turn makes
			// Import do nothing.
			listViewFile.Items.Clear();
			
			if (Directory.Exists(textFolder.Text) == false)
			{
				Win32.MessageBox(0, "Invalid folder", "Tactic Master Error", 0);
				return;
			}
			
			// The pattern narrows the search to .kpr files; IsValidFileName then keeps only the
			// listed names, so other .kpr files are never shown.
			string[] files = Directory.GetFiles(textFolder.Text, "*.kpr");

			foreach (string fileName in files)
			{
				string name = Path.GetFileName(fileName);
				if (IsValidFileName(name))
				{
	 				ListViewItem item = new ListViewItem(name);
					// The second subitem holds the last write time as formatted text, which is
					// what column 1 sorts on.
					DateTime time = Directory.GetLastWriteTime(fileName);
					item.SubItems.Add(time.ToString());
					listViewFile.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// The two import buttons differ only in the command file passed to FifaFS in the second
		/// run.
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			Import(" ImportFifa.txt");
		}
		
		private void buttonImportUefa_Click(object sender, System.EventArgs e)
		{
			Import(" ImportUefa.txt");
		}
		
		/// <summary>
		/// Runs two FifaFS passes on the UI thread: first it rebuilds formdata.big inside the
		/// chosen folder from Build.txt, then copies it back to the current directory and runs
		/// cmdFile there. The listed file names are not passed to FifaFS; the list only decides
		/// whether the import runs.
		/// </summary>
		private void Import(string cmdFile)
		{
			if ((Directory.Exists(textFolder.Text) == false)
			||	(listViewFile.Items.Count == 0)) 		// no file to import
				return;
				
			// Only launch failures and file errors are caught below; any other exception leaves
			// the method with the status bar still showing its progress text.
			try
			{
				// we copy the result from the previous operation : 
				// Restore Originals or import
				//
				File.Copy(Environment.CurrentDirectory+@"\formdata.big", textFolder.Text+@"\formdata.big", true);
				// Both copies overwrite existing files, placing formdata.big and Build.txt in the
				// chosen folder before FifaFS runs there.
				File.Copy(Environment.CurrentDirectory+@"\Build.txt", textFolder.Text+@"\Build.txt", true);
				// StartInfo is set once here and kept for the second Start, which changes only
				// WorkingDirectory and Arguments.
				processFifaFS.StartInfo.WorkingDirectory = textFolder.Text;
				processFifaFS.StartInfo.FileName = Path.Combine("FifaFS", "FifaFS");
				processFifaFS.StartInfo.CreateNoWindow = true;
				processFifaFS.StartInfo.UseShellExecute = false;
				processFifaFS.StartInfo.Arguments = "Build.txt"; 
				processFifaFS.StartInfo.RedirectStandardOutput = true;
				
				statusBarImp.Text = "Rebuilding formdata.big";
				processFifaFS.Start();
				// All output is read before WaitForExit, because waiting first could block if the
				// tool filled the redirected output pipe.
				textOutput.Text = processFifaFS.StandardOutput.ReadToEnd();
				processFifaFS.WaitForExit();

				// We copy the formdata.big to TACTIC directory
				// Import the files now
				//
				File.Copy(textFolder.Text+@"\formdata.big", Environment.CurrentDirectory+@"\formdata.big", true);
				// The second pass runs in the current directory against the formdata.big just
				// copied back from the chosen folder.
				processFifaFS.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
				statusBarImp.Text = "Importing formdata.big";
				
				processFifaFS.StartInfo.Arguments = cmdFile; 
				processFifaFS.Start();
				// Appended, so the log shows the output of both passes in order.
				textOutput.Text += processFifaFS.StandardOutput.ReadToEnd();
				processFifaFS.WaitForExit();
				processFifaFS.Close();
				
				statusBarImp.Text = "Ready";
			}
			catch (Win32Exception )
			{
				// Each handler resets the status text, since the failing step may have left a
				// progress message there; Win32Exception comes from Start when FifaFS cannot be
				// launched.
				statusBarImp.Text = "Ready";
				Win32.MessageBox(0, "Unable to launch FifaFS", "Tactic Master Error", 0);
        	}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				// A missing or locked formdata.big or Build.txt stops the import at that copy.
				statusBarImp.Text = "Ready";
				Win32.MessageBox(0, e.Message, "Tactic Master Error", 0);
			}
		}

		/// <summary>
		/// Sorts with the current direction and then flips it, so the first click on any column
		/// sorts ascending and the next click, on the same or another column, sorts descending.
		/// </summary>
		private void listViewFile_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			m_ListViewComparer.UseColumn (e.Column);
			listViewFile.ListViewItemSorter = m_ListViewComparer;
			listViewFile.Sort ();

 			// Toggle the ordering for next time.
			m_ListViewComparer.ToggleOrder ();
		}		
	}
}
