/*
 * Builds a document service from a URL, only through its static factory.
 */
using System;

namespace Norrevik.Dbxl.Client
{
    public class DbxlDocumentService: IDbxlDocumentService
    {
        /// <summary>
        /// Private, so callers must use Create; the URL goes to the base type.
        /// </summary>
        private DbxlDocumentService(String url): base(url)
        {
        }
        public static DbxlDocumentService Create(String url)
        {
            return new DbxlDocumentService(url);
        }
    }
}
