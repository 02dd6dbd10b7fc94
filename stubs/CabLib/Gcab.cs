// Stand-in for the CabLib cabinet library used by Norrevik.CabLibWrapper, handing the work to Debian's gcab.
using System;
using System.Diagnostics;
using System.IO;

namespace CabLib
{
	internal static class Gcab
	{
		// Runs gcab with the given arguments; throws with gcab's stderr when it fails.
		// Backslashes become '/': MONO_IOMAP maps them for Mono's own file calls, not for gcab.
		internal static void Run(string workingDirectory, params string[] args)
		{
			var psi = new ProcessStartInfo("gcab")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = (workingDirectory ?? Environment.CurrentDirectory).Replace('\\', '/'),
			};
			var quoted = new string[args.Length];
			for (int i = 0; i < args.Length; i++)
				quoted[i] = "\"" + args[i].Replace('\\', '/').Replace("\"", "\\\"") + "\"";
			psi.Arguments = string.Join(" ", quoted);

			using (var p = Process.Start(psi))
			{
				var stderr = p.StandardError.ReadToEndAsync();
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new InvalidOperationException("gcab " + psi.Arguments + " failed (exit code " + p.ExitCode + "): " + stderr.Result.Trim());
			}
		}

		internal static string NewTempDirectory()
		{
			string dir = Path.Combine(Path.GetTempPath(), "cablib-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
