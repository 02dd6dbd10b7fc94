/*
 * Looks up a single DBXL document by index query and reports service failures as exceptions. The
 * constructor gets its client from a static cache keyed by base URL, so helpers built from URLs
 * that strip to the same base share one client. GetDocuments queries the document service and
 * throws an ApplicationException, built from the returned errors, when the status fails. It
 * returns the document id only when exactly one document matches. GetXPath fills a format string
 * with the given values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Norrevik.Dbxl.Client;

namespace XLS_to_XML {
    public class DbxlHelper {
        #region Vars
        static Dictionary<string, DbxlClient> DbxlClientMap = new Dictionary<string, DbxlClient>();
        private DbxlClient Client { get; set; }
        #endregion

        public DbxlHelper(string webServiceUrl) {
            Client = GetDbxlInstance(webServiceUrl);
        }

        #region Static Methods
        /// <summary>
        /// Returns the cached client for the stripped URL, creating and storing one on its first
        /// request.
        /// </summary>
        public static DbxlClient GetDbxlInstance(string webServiceUrl) {
            string baseUrl = StripWebService(webServiceUrl);
            DbxlClient client;
            if(!DbxlClientMap.TryGetValue(baseUrl, out client)) {
                client = new DbxlClient(baseUrl);
                DbxlClientMap.Add(baseUrl, client);
            }
            return client;
        }
        private static string StripWebService(string url) {
            const string baseReg = @"(?<main>^.+?)";
            const string wsFilename = @"\w*\.asmx";
            const string trailReg = @"\s*$";
            string regexStr = baseReg + "(?:" + wsFilename + ")?" + trailReg;
            Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
            var match = regex.Match(url);
            if(match.Success && match.Groups["main"] != null) {
                return match.Groups["main"].Value;
            } else {
                throw new ApplicationException("Invalid DBXL URL: " + url);
            }
        }
        #endregion

        #region Query document
        /// <summary>
        /// Uses string.Format, so literal braces in the XPath must be doubled.
        /// </summary>
        public string GetXPath(string xPathFormat, params string[] paramValues) {
            return string.Format(xPathFormat, paramValues);
        }
        /// <summary>
        /// Returns false with docId 0 when nothing matches, and throws on a failed status or on
        /// more than one match.
        /// </summary>
        public bool GetDocuments(IndexQueryInfo indexQueryInfo, string docXpath, string docTypeName, out long docId) {
            // By default we return 0 as a docId
            docId = 0L;
            DocumentInfo[] matchingDocs;
            StatusInfo statusInfo = Client.DbxlDocumentService.QueryDocuments(docTypeName, docXpath, indexQueryInfo, out matchingDocs);
            if(!statusInfo.Success) {
                string errorStr = BuildEllebexErrors(statusInfo, "Error : Failed to query documents from DBXL Service");
                // For these missing-index errors, the names from the compare list are appended as
                // a hint, but only when a compare list was supplied.
                if(errorStr.Contains("KeyNotFound") || errorStr.Contains("I0100")) {
                    if(indexQueryInfo != null && indexQueryInfo.CompareList != null) {
                        string indexList = Environment.NewLine + Environment.NewLine + "This usually indicates that indexes have not been set up properly in DAT.  Please ensure that you have set up the following index(es) in DAT: " + Environment.NewLine;
                        indexList += BuildIndexNameList(indexQueryInfo);
                        errorStr += indexList;
                    }
                }
                throw new ApplicationException(errorStr);
            }
            if(matchingDocs.Length == 0) {
                return false;
            } else if(matchingDocs.Length > 1) {
                throw new ApplicationException("Error: Ambiguous match for document.  Found the following matching documents: " + Environment.NewLine + BuildDocIdList(matchingDocs));
            }
            docId = matchingDocs[0].DocID;
            return true;
        }
        private static string BuildIndexNameList(IndexQueryInfo indexQueryInfo) {
            return string.Join(XlsXmlConstants.CommaSeparator, indexQueryInfo.CompareList.Select(i => i.IndexName).ToArray());
        }
        private static string BuildDocIdList(DocumentInfo[] docInfos) {
            // Joins ids with the shared separator, for example 12 and 15 become "12", the
            // separator, then "15".
            return string.Join(XlsXmlConstants.CommaSeparator, docInfos.Select(i => i.DocID.ToString()).ToArray());
        }
        #endregion

        #region Error reporting
        /// <summary>
        /// Puts each non-null error on its own line as "code: description" under the message. A
        /// null or empty error array adds a fixed no-errors line instead.
        /// </summary>
        private string BuildEllebexErrors(StatusInfo statusInfo, string errorMsg) {
            int errCount = 0;
            StringBuilder defaultErrorBuilder = new StringBuilder(errorMsg);
            defaultErrorBuilder.AppendLine();
            if(statusInfo.Errors != null && statusInfo.Errors.Length > 0) {
                defaultErrorBuilder.AppendLine("DBXL Errors:");
                foreach(ErrorInfo ei in statusInfo.Errors) {
                    if(ei != null) {
                        errCount++;
                        defaultErrorBuilder.AppendFormat("{0}: {1}" + Environment.NewLine, ei.Code, ei.Description);
                    }
                }
            } else {
                defaultErrorBuilder.AppendLine("DBXL returned no specific errors.");
            }
            return defaultErrorBuilder.ToString();
        }
        #endregion
    }
}
