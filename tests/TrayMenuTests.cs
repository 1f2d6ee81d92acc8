using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace JaffaCakeofDOOM
{
	/// <summary>
	/// Drives the tray menu of the real dummy form, item by item as the designer wires them, and
	/// reads what the hook library stand-in logged.
	/// </summary>
	public class TrayMenuTests : System.IDisposable
	{
		dummy form = new dummy();

		public TrayMenuTests()
		{
			File.Delete("jaffacakeofdoom.log");
		}

		public void Dispose()
		{
			form.Dispose();
		}

		void Click(string item)
		{
			((ToolStripMenuItem)typeof(dummy).GetField(item + "ToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
		}

		/// <summary>
		/// Clicks an item and closes each modal window it opens; returns what each of them said.
		/// </summary>
		List<string> ClickClosingDialogs(string item)
		{
			List<string> said = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form dialog = null;
				foreach (Form open in Application.OpenForms)
					if (open.Modal)
						dialog = open;
				if (dialog == null)
					return;
				// Mono's message box keeps its text in this field; the help window's is its text box.
				FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				said.Add(message != null ? (string)message.GetValue(dialog) : dialog.Controls[0].Text);
				dialog.Close();
			};
			timer.Start();
			Click(item);
			timer.Dispose();
			return said;
		}

		string[] Log()
		{
			return File.Exists("jaffacakeofdoom.log") ? File.ReadAllLines("jaffacakeofdoom.log") : new string[0];
		}

		void WithResolution(object resolution, System.Action act)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Webzen\\MU\\Config"))
			{
				object saved = key.GetValue("Resolution");
				if (resolution == null)
					key.DeleteValue("Resolution", false);
				else
					key.SetValue("Resolution", resolution);
				try
				{
					act();
				}
				finally
				{
					if (saved == null)
						key.DeleteValue("Resolution", false);
					else
						key.SetValue("Resolution", saved);
				}
			}
		}

		[Fact]
		public void HelpOpensTheHelpWindow()
		{
			List<string> said = ClickClosingDialogs("help");
			Assert.Single(said);
			Assert.StartsWith("Welcome the Jaffa Cake of Doom,", said[0]);
			Assert.EndsWith("i am still searching.", said[0]);
		}

		[Fact]
		public void ExitClosesTheForm()
		{
			form.Show();
			Click("exit");
			Assert.True(form.IsDisposed);
			Assert.Empty(Log());
		}

		[Fact]
		public void StopUnInstalls()
		{
			WithResolution(1, () => Click("start"));
			Click("stop");
			form.Dispose();
			Assert.Equal(new[] { "SetRes 800x600", "Install", "UnInstall" }, Log());
		}

		[Fact]
		public void ExitAfterStartUnInstalls()
		{
			form.Show();
			WithResolution(1, () => Click("start"));
			Click("exit");
			Assert.Equal(new[] { "SetRes 800x600", "Install", "UnInstall" }, Log());
		}

		[Theory]
		[InlineData(1, "SetRes 800x600")]
		[InlineData(2, "SetRes 1280x1024")]
		[InlineData(null, "SetRes 640x480")]
		public void StartSetsTheResolutionThenInstalls(object resolution, string setRes)
		{
			WithResolution(resolution, () => Click("start"));
			Assert.Equal(new[] { setRes, "Install" }, Log());
		}

		[Fact]
		public void ErrorPathsShowTheirMessageAndCallNothingMore()
		{
			Assert.Equal(new[] { "Application is not running!" }, ClickClosingDialogs("stop"));
			Assert.Empty(Log());

			WithResolution(1, () => Click("start"));
			Assert.Equal(new[] { "Applciation is already started" }, ClickClosingDialogs("start"));
			Assert.Equal(new[] { "SetRes 800x600", "Install" }, Log());
		}
	}
}
