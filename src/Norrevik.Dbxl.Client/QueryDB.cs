/*
 * Lets callers build a QueryDB.asmx SOAP client from a URL, but only through Create, because the
 * constructor is private.
 */
namespace Norrevik.Dbxl.Client
{
    public class QueryDB : IQueryDBService
    {
        private QueryDB(string url) : base(url)
        {

        }

        public static QueryDB Create (string url)
        {
            return new QueryDB(url);
        }
    }
}
