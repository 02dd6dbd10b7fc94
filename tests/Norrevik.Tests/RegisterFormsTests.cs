using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrabeRen;
using Xunit;

namespace Norrevik.Tests
{
	// DrabeRen.RegisterForms run as an installer host runs it: a context with path= (Mono's InstallContext keeps
	// a leading '/' in the name), Install, then Uninstall with the saved state. InfoPath's COM application can't
	// be had here, so each ends in the code's own "InfoPath not found" dialog; a timer on this thread reads
	// (Mono's MessageBoxForm.msgbox_text) and closes each dialog, since a modal MessageBox waits for a click.
	public class RegisterFormsTests
	{
		[Fact]
		public void InstallAndUninstallWithPathEndInInfoPathNotFound()
		{
			var shown = new List<string>();
			var installer = new RegisterForms();
			installer.Context = new InstallContext(null, new[] { "path=" + Path.GetTempPath() });
			var savedState = new Hashtable();
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
					{
						shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						box.Close();
					}
				};
				timer.Start();

				installer.Install(savedState);
				Assert.Equal(new[] { "Cannot register form XLS to XML Mapper: InfoPath not found" }, shown);

				shown.Clear();
				installer.Uninstall(savedState);
				Assert.Equal(new[] { "Cannot unregister form XLS to XML Mapper: InfoPath not found" }, shown);
			}
		}
	}
}
