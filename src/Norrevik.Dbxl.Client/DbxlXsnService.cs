using System.Web.Services.Protocols;

namespace Norrevik.Dbxl.Client
{
    /// <summary>
    /// A client for the form template web service. Use the <see cref="Create"/> method to create
    /// new instances.
    /// </summary>
    public class DbxlXsnService : IDbxlXsnService
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="url">the URL of the service.</param>
        private DbxlXsnService(string url)
            : base(url)
        {

        }

        /// <summary>
        /// Create a new instance of the client service.
        /// </summary>
        /// <param name="url">the URL of the service.</param>
        public static DbxlXsnService Create(string url)
        {
            // The constructor is private, so this method is the only way code outside the class
            // gets an instance; the URL is passed to the base constructor as given.
            return new DbxlXsnService(url);
        }
    }
}
