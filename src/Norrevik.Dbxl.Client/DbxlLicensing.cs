using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Norrevik.Dbxl.Client
{
    /// <summary>
    /// Wrapper class for the licensing web service.
    /// </summary>
    public class DbxlLicensing : IDbxlLicensing
    {
        /// <summary>
        /// Creates a client object with the specified URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>The client object.</returns>
        public static DbxlLicensing Create(string url)
        {
            // The URL is passed through unchanged.
            return new DbxlLicensing(url);
        }

        /// <summary>
        /// Private so that Create is the only way to build a client; it skips the parameterless
        /// constructor and its default localhost URL.
        /// </summary>
        private DbxlLicensing(string url) : base(url) {}
    }
}
