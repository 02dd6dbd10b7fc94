/*
 * Lets callers build this client from a URL, but only through Create, because the constructor is
 * private.
 */
namespace Norrevik.Dbxl.Client
{
    public class DbxlResource : IDbxlResource
    {
        private DbxlResource (string url)
                : base(url)
        {

        }

        public static DbxlResource Create(string url)
        {
            return new DbxlResource(url);
        }
    }
}
