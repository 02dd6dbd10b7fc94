using System;
using System.IO;
using Norrevik.Examples;
using Xunit;

namespace Norrevik.Tests
{
	// DrabeRen.RegisterForms run by the example RegisterFormsHost as installutil runs it: Install with path=, then
	// Uninstall with the saved state. InfoPath's COM application can't be had here, so each ends in the code's own
	// "InfoPath not found" message box, which the host prints and closes.
	public class RegisterFormsTests
	{
		[Fact]
		public void InstallAndUninstallWithPathEndInInfoPathNotFound()
		{
			var shown = new StringWriter();
			RegisterFormsHost.Run(shown, "/path=" + Path.GetTempPath());
			Assert.Equal("Cannot register form XLS to XML Mapper: InfoPath not found" + Environment.NewLine, shown.ToString());

			shown = new StringWriter();
			RegisterFormsHost.Run(shown, "/u", "/path=" + Path.GetTempPath());
			Assert.Equal("Cannot unregister form XLS to XML Mapper: InfoPath not found" + Environment.NewLine, shown.ToString());
		}
	}
}
