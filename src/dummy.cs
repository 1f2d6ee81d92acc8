using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace JaffaCakeofDOOM
{
	/// <summary>
	/// Summary description for dummy.
	/// </summary>
	public class dummy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.NotifyIcon nfIcon;
		private System.Windows.Forms.ContextMenuStrip nfMenu;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// True only between a successful Install and its UnInstall, so neither is called twice.
		/// </summary>
		bool bStarted;
		public dummy()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			bStarted=false;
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
					// If still started at exit, UnInstall runs before components are released.
					if (bStarted==true)
					{
						PInvoke.UnInstall();
					}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dummy));
			this.nfIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.nfMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nfMenu.SuspendLayout();
			// 
			// nfIcon
			// 
			this.nfIcon.ContextMenuStrip = this.nfMenu;
			this.nfIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("nfIcon.Icon")));
			this.nfIcon.Text = "Jaffa Cake of DOOM";
			this.nfIcon.Visible = true;
			// 
			// nfMenu
			// 
			this.nfMenu.AllowDrop = true;
			this.nfMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripMenuItem2,
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
			this.nfMenu.Location = new System.Drawing.Point(19, 31);
			this.nfMenu.Name = "nfMenu";
			this.nfMenu.Size = new System.Drawing.Size(89, 104);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.Text = "Start";
			this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.Text = "Stop";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// dummy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(68, 59);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "dummy";
			this.ShowInTaskbar = false;
			this.Text = "Dummy Dialog";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.Load += new System.EventHandler(this.dummy_Load);
			this.nfMenu.ResumeLayout(false);

		}
		#endregion

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			jaffahelp hlp=new jaffahelp();
			hlp.ShowDialog();
			hlp.Dispose();
		}

		Int32 GetResolution()
		{
			return (Int32)(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Webzen\\MU\\Config","Resolution",0) ?? 0);
		}

		private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (bStarted==true)
			{
				MessageBox.Show("Applciation is already started","Problem with request");
			}
			else
			{
				Int32 Width;
				Int32 Height;

				Int32 Res=(Int32)(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Webzen\\MU\\Config","Resolution",0) ?? 0);

				// Resolution 1 gives 800x600, 2 or 3 give 1280x1024, and anything else, including
				// a missing value, gives 640x480.
				switch (Res)
				{
					case 1:
						Width=800;
						Height=600;
						break;
					case 2:
					case 3:
						Width=1280;
						Height=1024;
					break;
					default:
						Width=640;
						Height=480;
					break;

				}

				if (FindDLL())
				{
					// The size is passed before Install, and bStarted changes only if the DLL was
					// found.
					PInvoke.SetRes(Width,Height);
					PInvoke.Install();
					bStarted=true;
				}
			}
		}

		private void dummy_Load(object sender, System.EventArgs e)
		{
			// Hides the form so only the tray icon shows; FindDLL warns early and its result is
			// ignored.
			this.Visible=false;
			this.SetTopLevel(false);
			this.Hide();

			FindDLL();
		}

		private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (bStarted==false)
			{
				MessageBox.Show("Application is not running!","Problem with request");
			}
			else
			{
				if (FindDLL())
				{
					PInvoke.UnInstall();
					bStarted=false;
				}
			}
		}

		/// <summary>
		/// Tries the current directory, then switches the working directory to the executable's
		/// folder and retries; shows an error and returns false if still absent.
		/// </summary>
		bool FindDLL()
		{
			if (!File.Exists("jaffacakeofdoom.dll"))
			{
				Directory.SetCurrentDirectory(Application.StartupPath);
				if (!File.Exists("jaffacakeofdoom.dll"))
				{
					MessageBox.Show("There was an error trying to run this program!\nplease make sure the jaffacakeofdoom.dll is in the same place as the Executable!","Application Error");
					return false;
				}
				else
					return true;
			}
			else
				return true;
		}
	}
}
