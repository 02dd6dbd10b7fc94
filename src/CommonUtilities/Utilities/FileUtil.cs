using System.IO;
using Norrevik.CabLibWrapper;

namespace Utilities
{
	/// <summary>
	/// Unpacks form templates and removes the temp files and folders made for them.
	/// </summary>
	public class FileUtil
	{
		public FileUtil()
		{
		}

		/// <summary>
		/// Extracts a form template (.xsn cabinet) into a new temp folder and returns that folder
		/// with a trailing separator, so file names can be appended to it.
		/// </summary>
		public static string UnCabXsn(string xsnFilePath)
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Wrapper.ExtractFile(xsnFilePath, folder);
			return folder;
		}

		/// <summary>
		/// Deletes a folder, with its contents when recursive; a folder that is not there (or "")
		/// is left alone.
		/// </summary>
		public static void DeleteFolder(string folderPath, bool recursive)
		{
			if (Directory.Exists(folderPath))
				Directory.Delete(folderPath, recursive);
		}

		public static void DeleteFile(string filePath)
		{
			File.Delete(filePath);
		}
	}
}
