// Define the namespace

namespace Norrevik.Dbxl.Client
{
    /// <summary>
    /// Use this class as the web service.
    /// When the WSDL is imported add the code to this class.
    /// </summary>
    public class DbxlDocumentServiceEx : IDbxlDocumentServiceEx
    {
        /// <summary>
        /// The constructor is private, so Create is the only way to build one; the URL goes
        /// straight to the base client.
        /// </summary>
        private DbxlDocumentServiceEx(string url) : base(url) { }

        /// <summary>
        /// Create this object
        /// </summary>
        /// <param name="url">domain/qdabrawebservice/dbxldocuments.asmx</param>
        public static DbxlDocumentServiceEx Create(string url)
        {
            // Each call returns a new client, and nothing here caches or checks the URL.
            return new DbxlDocumentServiceEx(url);
        }
    }
}
