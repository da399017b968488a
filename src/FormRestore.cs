/*
 * Offers two buttons that each run the external FifaFS tool with Restore.txt in one of two
 * subfolders of the current directory, showing the tool's output in a read-only box. Both buttons
 * call Restore and set the status text before and after that synchronous run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxlaVan
{
	/// <summary>
	/// Summary description for FormRestore.
	/// </summary>
	public class FormRestore : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonRestoreUefa;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonRestoretFifa;
		private System.Windows.Forms.TextBox textOutput;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Diagnostics.Process processFifaFS;
		private System.Windows.Forms.StatusBar statusBar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormRestore()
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
			this.buttonRestoreUefa = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonRestoretFifa = new System.Windows.Forms.Button();
			this.textOutput = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.processFifaFS = new System.Diagnostics.Process();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// buttonRestoreUefa
			// 
			this.buttonRestoreUefa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonRestoreUefa.Location = new System.Drawing.Point(224, 176);
			this.buttonRestoreUefa.Name = "buttonRestoreUefa";
			this.buttonRestoreUefa.Size = new System.Drawing.Size(104, 24);
			this.buttonRestoreUefa.TabIndex = 11;
			this.buttonRestoreUefa.Text = "Restore UEFA CL";
			this.toolTip.SetToolTip(this.buttonRestoreUefa, "Restore Original Files in UEFA CL");
			this.buttonRestoreUefa.Click += new System.EventHandler(this.buttonRestoreUefa_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(408, 176);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "EXIT";
			this.toolTip.SetToolTip(this.buttonCancel, "Close this dialog");
			// 
			// buttonRestoretFifa
			// 
			this.buttonRestoretFifa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonRestoretFifa.Location = new System.Drawing.Point(48, 176);
			this.buttonRestoretFifa.Name = "buttonRestoretFifa";
			this.buttonRestoretFifa.Size = new System.Drawing.Size(104, 24);
			this.buttonRestoretFifa.TabIndex = 9;
			this.buttonRestoretFifa.Text = "Restore FIFA";
			this.toolTip.SetToolTip(this.buttonRestoretFifa, "Restore originals file in FIFA 2005");
			this.buttonRestoretFifa.Click += new System.EventHandler(this.buttonRestoretFifa_Click);
			// 
			// textOutput
			// 
			this.textOutput.Location = new System.Drawing.Point(8, 8);
			this.textOutput.Multiline = true;
			this.textOutput.Name = "textOutput";
			this.textOutput.ReadOnly = true;
			this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textOutput.Size = new System.Drawing.Size(536, 160);
			this.textOutput.TabIndex = 8;
			this.textOutput.Text = "";
			this.toolTip.SetToolTip(this.textOutput, "FifaFS Output ");
			// 
			// processFifaFS
			// 
			this.processFifaFS.SynchronizingObject = this;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 210);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(552, 22);
			this.statusBar.TabIndex = 12;
			this.statusBar.Text = "Ready";
			// 
			// FormRestore
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 232);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.buttonRestoreUefa);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonRestoretFifa);
			this.Controls.Add(this.textOutput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRestore";
			this.Text = "FifaFS Interface - Restore";
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonRestoretFifa_Click(object sender, System.EventArgs e)
		{
			statusBar.Text = "Restoring original files in FIFA";
			Restore(@"\OriginalsFifa");
			statusBar.Text = "Ready";
		}

		/// <summary>
		/// dir must begin with a backslash, since it is appended directly to the current directory
		/// path, giving the current directory followed by \OriginalsFifa. The folder is not checked
		/// before launching, and only Win32Exception is caught; any other exception leaves Restore,
		/// and the caller then never resets the status text to Ready.
		/// </summary>
		private void Restore(string dir)
		{
			try
			{
				processFifaFS.StartInfo.WorkingDirectory = Environment.CurrentDirectory + dir;
				processFifaFS.StartInfo.FileName = System.IO.Path.Combine("FifaFS", "FifaFS");
				processFifaFS.StartInfo.CreateNoWindow = true;
				processFifaFS.StartInfo.UseShellExecute = false;
				processFifaFS.StartInfo.Arguments = " Restore.txt"; 
				processFifaFS.StartInfo.RedirectStandardOutput = true;
				processFifaFS.Start();
				// Output is read fully before WaitForExit so the tool cannot block on a full
				// output pipe; the text replaces the previous run's log.
				textOutput.Text = processFifaFS.StandardOutput.ReadToEnd();
				processFifaFS.WaitForExit();
				processFifaFS.Close();
			}
			catch (Win32Exception )
			{
				Win32.MessageBox(0, "Unable to launch FifaFS", "Tactic Master Error", 0);
        	}
		}

		private void buttonRestoreUefa_Click(object sender, System.EventArgs e)
		{
			statusBar.Text = "Restoring original files in UEFA-CL";
			Restore(@"\OriginalsUefa");
			statusBar.Text = "Ready";
		}
		
		
		
	}
}
