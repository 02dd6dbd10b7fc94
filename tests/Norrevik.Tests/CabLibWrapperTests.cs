/*
 * Checks that a folder packed into a cabinet comes back byte for byte through both file and stream
 * extraction, and that extracting one named file gives only that file. xUnit builds a fresh
 * instance for each test, so the constructor packs a new cabinet under a unique temp root every
 * time, and Dispose deletes that whole root afterwards.
 */
using System;
using System.IO;
using Norrevik.CabLibWrapper;
using Xunit;

namespace Norrevik.Tests
{
	// Norrevik.CabLibWrapper with its embedded engine (stubs/CabLib, which runs gcab).
	public class CabLibWrapperTests : IDisposable
	{
		private readonly string m_root = Path.Combine(Path.GetTempPath(), "cablibtest-" + Guid.NewGuid().ToString("N"));
		private readonly string m_src;
		private readonly string m_cab;

		public CabLibWrapperTests()
		{
			m_src = Path.Combine(m_root, "src");
			Directory.CreateDirectory(Path.Combine(m_src, "sub"));
			File.WriteAllText(Path.Combine(m_src, "one.txt"), "hello cabinet");
			var bytes = new byte[50000];
			// A fixed seed gives the binary file the same 50,000 bytes on every run.
			new Random(7).NextBytes(bytes);
			File.WriteAllBytes(Path.Combine(m_src, "sub", "two.bin"), bytes);
			m_cab = Path.Combine(m_root, "out", "test.cab");
			Wrapper.CompressFilesInFolder(m_src, m_cab);
		}

		public void Dispose()
		{
			Directory.Delete(m_root, true);
		}

		/// <summary>
		/// Compares a source file with the copy at the same relative path under destination.
		/// </summary>
		private void AssertSame(string relative, string destination)
		{
			Assert.Equal(File.ReadAllBytes(Path.Combine(m_src, relative)), File.ReadAllBytes(Path.Combine(destination, relative)));
		}

		[Fact]
		public void CompressedFolderExtractsByteIdentical()
		{
			string fromFile = Path.Combine(m_root, "file");
			string fromStream = Path.Combine(m_root, "stream");
			string single = Path.Combine(m_root, "single");
			Wrapper.ExtractFile(m_cab, fromFile);
			using (var stream = File.OpenRead(m_cab))
				Wrapper.ExtractStream(stream, fromStream);
			using (var stream = File.OpenRead(m_cab))
				Wrapper.ExtractStream(stream, single, "one.txt");

			foreach (string destination in new[] { fromFile, fromStream })
			{
				AssertSame("one.txt", destination);
				AssertSame(Path.Combine("sub", "two.bin"), destination);
			}
			AssertSame("one.txt", single);
			// Extracting by name must leave exactly one file anywhere under the destination, with
			// no copy of sub/two.bin.
			Assert.Single(Directory.GetFiles(single, "*", SearchOption.AllDirectories));
		}

		[Fact]
		public void SingleFileMissingFromCabinetThrows()
		{
			using (var stream = File.OpenRead(m_cab))
				Assert.ThrowsAny<Exception>(() => Wrapper.ExtractStream(stream, Path.Combine(m_root, "none"), "absent.txt"));
		}
	}
}
