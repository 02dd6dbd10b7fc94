namespace Norrevik.Dbxl.Client
{
    /// <summary>
    /// Use this class as the web service.
    /// When the WSDL is imported add the code to this class.
    /// </summary>
    public class DbxlImportExport : IDbxlImportExport
    {
        /// <summary>
        /// Private, so instances come only from Create; base appends "DbxlImportExport.asmx" to the
        /// URL.
        /// </summary>
        private DbxlImportExport(string url) : base(url) { }

        /// <summary>
        /// Create this object
        /// </summary>
        /// <param name="url">domain/qdabrawebservice/DbxlImportExport.asmx</param>
        public static DbxlImportExport Create(string url)
        {
            // Each call returns a separate client with its own event handlers.
            return new DbxlImportExport(url);
        }
    }
}
