// Stand-in for the CabLib cabinet library used by Norrevik.CabLibWrapper, handing the work to Debian's gcab.
using System;
using System.Collections.Generic;
using System.IO;

namespace CabLib
{
	public class Compress
	{
		/// <summary>
		/// Packs the files of folder into a cabinet: cabPath is the cabinet's full path, or its folder
		/// when cabName is given. compressionType is not used (gcab offers only none or MSZIP).
		/// </summary>
		public void CompressFolder(string folder, string cabPath, string cabName, bool recurse, bool compress, int compressionType)
		{
			string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
			string cab = Path.GetFullPath(string.IsNullOrEmpty(cabName) ? cabPath : Path.Combine(cabPath, cabName));
			Directory.CreateDirectory(Path.GetDirectoryName(cab));

			var args = new List<string> { "-c" };
			if (compress)
				args.Add("-z");
			args.Add(cab);
			var option = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			foreach (string f in Directory.GetFiles(root, "*", option))
			{
				string full = Path.GetFullPath(f);
				if (full != cab)
					args.Add(full.Substring(root.Length + 1));
			}
			// Working directory = folder, so gcab stores the relative paths.
			Gcab.Run(root, args.ToArray());
		}
	}
}
