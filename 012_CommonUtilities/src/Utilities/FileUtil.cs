namespace Utilities
{
	/// <summary>
	/// Holds no members.
	/// </summary>
	public class FileUtil
	{
		public FileUtil()
		{
		}
	}
}
