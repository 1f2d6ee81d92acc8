using System;
using System.Windows.Forms;

namespace JaffaCakeofDOOM
{
	static class Program
	{
		[STAThread]
		static int Main()
		{
			Application.EnableVisualStyles();
			// Closing the hidden tray form ends Application.Run and the program.
			Application.Run(new dummy());
			return 0;
		}
	}
}
