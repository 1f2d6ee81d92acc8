using System.Drawing;
using System.Windows.Forms;

namespace JaffaCakeofDOOM
{
	// simple helpform
	public class jaffahelp : Form
	{

		/// <summary>
		/// Shown modally from the tray menu; the read-only text box fills the fixed-size window, so
		/// the whole help text is set in InitializeComponent.
		/// </summary>
		public jaffahelp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.helptxt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // helptxt
            // 
            this.helptxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helptxt.Location = new System.Drawing.Point(0, 0);
            this.helptxt.Multiline = true;
            this.helptxt.Name = "helptxt";
            this.helptxt.ReadOnly = true;
            this.helptxt.Size = new System.Drawing.Size(353, 326);
            this.helptxt.TabIndex = 0;
            this.helptxt.Text = "Welcome the Jaffa Cake of Doom,\r\nthis is a tool for Mu-Online.\r\nit allows you to p" +
                "ut muonline into a window,\r\nrather than it being full screen at all times.\r\nso " +
                "that you may use an external chat program or mearly\r\nlisten to music on your fa" +
                "vorate media player while you\r\nare enjoying the game Mu.\r\n\r\n----------------" +
                "\r\nHOW TO.\r\n----------------\r\nInorder to use Jaffa Cake of doom, you must\r\nright cli" +
                "ck on the jaffa cake icon in your system tray and select start.\r\nthen load muon" +
                "line, at any time after the login screen you may press \r\nf11 to put muonline into" +
                " a window. and then f12 may be used to hide mu\r\ncompletely till you click on its" +
                " icon in your system tray.\r\n\r\n--------------\r\nNOTE\r\n--------------\r\nJaffa cake o" +
                "f doom may not work correctly on some systems,\r\nthere have been problems reporte" +
                "d by users of Win95,Win98,WinXP\r\ntho i have not found a reason for these i am s" +
                "till searching.";
            this.helptxt.WordWrap = false;
            // 
            // jaffahelp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(353, 326);
            this.Controls.Add(this.helptxt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "jaffahelp";
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private TextBox helptxt;
		private System.ComponentModel.Container components;
	}
}
