/*
 * Extracts a CabLib assembly embedded as a resource, choosing the 32- or 64-bit variant, and calls
 * its cabinet extract and compress types through reflection. The assembly is written beside the
 * executing assembly as a ".dll.delayload" file and loaded with Assembly.LoadFrom. The first
 * extract or compress call loads it, and later calls reuse the cached copy.
 * ExtractCabLibAssemblies writes both variants to disk without loading either.
 */
using System;
using System.IO;
using System.Reflection;

namespace Norrevik.CabLibWrapper
{

	public class Wrapper
	{
		static Wrapper()
		{
		}

		#region Embedded assemblies

		/// <summary>
		/// Null until Initialize loads the assembly; every public extract or compress call checks
		/// it first.
		/// </summary>
		private static Assembly s_cablib;

		public static void ExtractCabLibAssemblies()
		{
			ExtractCabLibAssembly("CabLib32");
			ExtractCabLibAssembly("CabLib64");
		}

		/// <summary>
		/// Writes only when the file is absent, so an existing file at that path is kept as it is,
		/// and its path is returned.
		/// </summary>
		private static string ExtractCabLibAssembly(string cablibName)
		{
			string thisAssemblyPath = Assembly.GetExecutingAssembly().Location;
			string folderPath = Path.GetDirectoryName(thisAssemblyPath);
			string savePath = Path.Combine(folderPath, cablibName + ".dll.delayload");
			if (!File.Exists(savePath))
			{
				byte[] cablibBytes = LoadEmbeddedResourceBytes(cablibName + ".dll.delayload");
				File.WriteAllBytes(savePath, cablibBytes);
			}
			return savePath;
		}

		private static void Initialize()
		{
			if (s_cablib != null)
				return;

			// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this follows the
			// running process, not the operating system.
			string platformSpecificWrapperName = null;

			// Detecting native bitness
			if (IntPtr.Size == 8)
				platformSpecificWrapperName = "CabLib64";
			else
				platformSpecificWrapperName = "CabLib32";

			s_cablib = Assembly.LoadFrom(ExtractCabLibAssembly(platformSpecificWrapperName));
		}

		private static byte[] LoadEmbeddedResourceBytes(string resourceFileName)
		{
			byte[] ba;

			using (Stream stream = LoadEmbeddedResourceStream(resourceFileName))
			{
				// GetManifestResourceStream returns null for an unknown name, so a missing
				// resource fails here on stream.Length.
				ba = new byte[stream.Length];
				stream.Read(ba, 0, (int)stream.Length);
			}
			return ba;
		}

		private static Stream LoadEmbeddedResourceStream(string resourceFileName)
		{
			Assembly assy = Assembly.GetExecutingAssembly();
			// Resource names are prefixed with the assembly name, e.g.
			// "Norrevik.CabLibWrapper.CabLib64.dll.delayload".
			string name = string.Format("{0}.{1}", assy.GetName().Name, resourceFileName);
			return assy.GetManifestResourceStream(name);
		}
		#endregion

		public static void ExtractFile(string cabinetFullPath, string destinationDirectory)
		{
			if (s_cablib == null)
				Initialize();
			// CabLib types and members are found by name at runtime, so a name mismatch surfaces
			// only as an exception from these calls.
			var extract = s_cablib.CreateInstance("CabLib.Extract");
			var ty = extract.GetType();
			ty.InvokeMember("ExtractFile", BindingFlags.InvokeMethod, null, extract, new object[] { cabinetFullPath, destinationDirectory });
		}

		public static void ExtractStream(Stream stream, string destinationDirectory)
		{
			ExtractStream(stream, destinationDirectory, null);
		}

		public static void ExtractStream(Stream stream, string destinationDirectory, string singleFileName)
		{
			if (s_cablib == null)
				Initialize();
			var extract = s_cablib.CreateInstance("CabLib.Extract");
			var ty = extract.GetType();

			// Older cabs typically have a single file are are usually not built with file names.
			// By default, CabLib will use the first file name it finds.
			//
			// Set to null to specify all of the files (if any) in the cabinet.
			if (singleFileName != null)
				ty.InvokeMember("SetSingleFile", BindingFlags.InvokeMethod, null, extract, new object[] { singleFileName });
			ty.InvokeMember("ExtractStream", BindingFlags.InvokeMethod, null, extract, new object[] { stream, destinationDirectory });
		}

		public static void CompressFilesInFolder(string folder, string cabPath)
		{
			if (s_cablib == null)
				Initialize();
			var compress = s_cablib.CreateInstance("CabLib.Compress");
			var ty = compress.GetType();
			// Arguments bind by position to CompressFolder's parameters, so their order must stay
			// as listed.
			ty.InvokeMember("CompressFolder", BindingFlags.InvokeMethod, null, compress, new object[] {
				folder, // folder
				cabPath, // cabFullPath
				string.Empty, // cabName
				true, // recurse
				true, // compress
				0 // compressionType
			});
		}
	}
}
