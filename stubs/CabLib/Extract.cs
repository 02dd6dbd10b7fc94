// Stand-in for the CabLib cabinet library used by Norrevik.CabLibWrapper, handing the work to Debian's gcab.
using System;
using System.IO;

namespace CabLib
{
	public class Extract
	{
		private string m_singleFile;

		/// <summary>Limits the next extraction to the one file of that name (null: all files).</summary>
		public void SetSingleFile(string name)
		{
			m_singleFile = name;
		}

		public void ExtractFile(string cab, string folder)
		{
			Directory.CreateDirectory(folder);
			if (m_singleFile == null)
			{
				Gcab.Run(null, "-x", "-C", Path.GetFullPath(folder), Path.GetFullPath(cab));
				return;
			}

			// gcab extracts all files: unpack into a temp folder and copy the one asked for.
			string temp = Gcab.NewTempDirectory();
			try
			{
				Gcab.Run(null, "-x", "-C", temp, Path.GetFullPath(cab));
				string wanted = m_singleFile.Replace('\\', '/');
				string found = null;
				foreach (string f in Directory.GetFiles(temp, "*", SearchOption.AllDirectories))
				{
					string rel = f.Substring(temp.Length + 1);
					if (rel == wanted || Path.GetFileName(rel) == wanted)
					{
						found = f;
						break;
					}
				}
				if (found == null)
					throw new FileNotFoundException("The cabinet holds no file named " + m_singleFile, m_singleFile);
				string target = Path.Combine(folder, wanted);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
				File.Copy(found, target, true);
			}
			finally
			{
				Directory.Delete(temp, true);
			}
		}

		public void ExtractStream(Stream stream, string folder)
		{
			string cab = Path.Combine(Path.GetTempPath(), "cablib-" + Guid.NewGuid().ToString("N") + ".cab");
			try
			{
				using (var file = File.Create(cab))
					stream.CopyTo(file);
				ExtractFile(cab, folder);
			}
			finally
			{
				File.Delete(cab);
			}
		}
	}
}
