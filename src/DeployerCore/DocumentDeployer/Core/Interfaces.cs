using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Net;
using System;
using Norrevik.Dbxl.Client;

namespace Norrevik.DocumentDeployer.Core
{
    /// <summary>
    /// This provides a destination for traces.
    /// </summary>
    public interface ILoggingDestination
    {
        /// <summary>
        /// Logs the specified line to whatever underlying destination will
        /// be chosen.
        /// </summary>
        /// <param name="line"></param>
        void LogLine(string line);
    }

    /// <summary>
    /// This interface provides the COM object model that the ScriptingContext object wraps.
    /// </summary>
    public interface IDeployerObjectModel
    {
        /// <summary>
        /// Gets the template from a document type. If no name is found, a null
        /// will be returned, and no exception raised. If any other error occurs
        /// an exception will occur.
        /// </summary>
        /// <param name="docTypeName"></param>
        /// <returns>Null if the type was not found</returns>
        XmlDocument GetTemplateFromDocumentType(string docTypeName);

        /// <summary>
        /// Returns a string identifying the new document; the out-parameter overload returns the id
        /// and reference id separately.
        /// </summary>
        string AddDocument(string docTypeName, string xml, string name, string author, string description);

        /// <summary>
        /// Adds a key and a client-side time string as extra inputs to the same add operation.
        /// </summary>
        string AddDocumentWithKey(string docTypeName, string xml, string name, string author, string description, string key, string keyClientDateTime);

        void AddDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId);

        XmlNode EnumerateDocumentIds(string databaseName, string tableName, string returnColumns, string filterColumns, string filterCriteria);

        XmlNode PerformDbQuery(string queryXml);

        XmlNode PerformDocumentNodeQuery(string queryXml);

        /// <summary>
        /// Enumerates the domains on the server.
        /// </summary>
        /// <returns></returns>
        XmlNode EnumerateDomains();

        /// <summary>
        /// Asks the server for a list of document type names - limited to a specific
        /// domain if the domain ID is not null
        /// </summary>
        /// <param name="domainId">Optional. If specified, limits the document types
        /// requested to those belonging to the domain specified (in which case it
        /// returns only the document IDs. If not specified, returns all doctypes.</param>
        /// <returns></returns>
        XmlNode EnumerateDomainDocTypes(string domainId);

        /// <summary>
        /// Returns a Boolean result from the removal instead of throwing for it.
        /// </summary>
        bool RemoveDocument(int docId);

        /// <summary>
        /// The template is passed as raw bytes together with its file name.
        /// </summary>
        void SetDocumentType(string docTypeName, string fileName, byte[] templateBytes);

        void RemoveAllDocuments(string docTypeName);

        /// <summary>
        /// Returns the document and its name, author and description through out parameters.
        /// </summary>
        XmlDocument GetDocument(int docId, out string name, out string author, out string description);

        DocumentInfo GetDocumentInfo(int docId);

        /// <summary>
        /// Executes the supplied XPath expression in the context of the current document.
        /// If False/None/Null is returned, an empty node set will be returned
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        XmlNodeList SelectResultNodes(string xpath);

        void LogLine(string logLine, Logging.LoggingLevel loggingLevel);

        /// <summary>
        /// Arguments are passed as strings; ExecuteMethod takes untyped objects instead.
        /// </summary>
        XmlNode ExecuteAction(string actionName, params string[] arguments);

        XmlNode ExecuteMethod(string methodDeclaration, params object[] arguments);

        /// <summary>
        /// Takes the same metadata as SetDocumentIDToDbxlPI and returns a new XmlDocument.
        /// </summary>
        XmlDocument CreateDbxlDocumentWithPI(XmlNode document, int docId, string docType, string name, string author, string description);

        ICredentials GetCredentials(Uri url, string authenticationType);

        /// <summary>
        /// Mirrors AuthenticationTools.GetAuthenticationType so scripts can reach it through the
        /// object model.
        /// </summary>
        string GetAuthenticationType(HttpWebResponse webResponse);

        void SetVariable(string variableName, string variableValue);

        string ResolveXPath(string xpath);

        /// <summary>
        /// Returns the raw XPath result; ResolveXPath returns it as a string.
        /// </summary>
        object ResolveXPathRaw(string xpath);

        /// <summary>
        /// This property gets set when an operation is abandonned because the user
        /// cancelled the process. It gets cleared right after it's read or when
        /// the ScriptingContext is initialized.
        /// </summary>
        bool CancelCurrentOperation { get; set; }

        bool ReshredDocument(int docId);

        /// <summary>
        /// A null domainId leaves the domain unspecified.
        /// </summary>
        long GetDocumentTypeId(long? domainId, string documentTypeName);

        XmlNode ListDocumentIdsInDocumentType(long documentTypeId);

        XmlNode XmlContext { get; }
    }
}
