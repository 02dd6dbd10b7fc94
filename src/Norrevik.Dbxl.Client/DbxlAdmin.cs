/*
 * Creates admin clients for a URL through a static factory.
 */
namespace Norrevik.Dbxl.Client
{
	public class DbxlAdmin : IAdminService
	{
		/// <summary>
		/// Private, so instances come only from Create.
		/// </summary>
		private DbxlAdmin(string url) : base(url) { }

		public static DbxlAdmin Create(string url)
		{
			return new DbxlAdmin(url);
		}
	}
}
