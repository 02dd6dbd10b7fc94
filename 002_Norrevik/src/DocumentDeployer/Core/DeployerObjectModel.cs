using System;
using System.Collections.Generic;
using Norrevik.DocumentDeployer.Xml;
using Norrevik.Util;
using Norrevik.Dbxl.Client;
using System.Xml;
using System.Net;

namespace Norrevik.DocumentDeployer.Core
{
    /// <summary>
    /// Contains the methods that are used in a User-Implemented VBScript Transformation.
    /// </summary>
    public interface IDeployerObjectModel
    {
        System.Xml.XmlDocument GetTemplateFromDocumentType(string docTypeName);
        string AddDocument(string docTypeName, string xml, string name, string author, string description);
        void AddDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId);
        XmlNode EnumerateDocumentIds(string databaseName, string tableName, string returnColumns, string filterColumns, string filterCriteria);
        XmlNode PerformDbQuery(string queryXml);
        XmlNode PerformDocumentNodeQuery(string queryXml);
        XmlNode EnumerateDomains();
        bool RemoveDocument(int docId);
        void SetDocumentType(string docTypeName, string fileName, byte[] templateBytes);
        void RemoveAllDocuments(string docTypeName);
        XmlDocument GetDocument(int docId, out string name, out string author, out string description);
        DocumentInfo GetDocumentInfo(int docId);
        XmlNodeList SelectResultNodes(string xpath);
        void LogLine(string logLine, Logging.LoggingLevel loggingLevel);
        XmlNode ExecuteAction(string action, params string[] parameters);
        XmlNode ExecuteMethod(string methodDeclaration, params object[] arguments);
        XmlDocument CreateDbxlDocumentWithPI(XmlNode documentNode, int docId, string docType, string name, string author, string description);
        ICredentials GetCredentials(Uri url, string authenticationType);
        string GetAuthenticationType(HttpWebResponse webResponse);
        void SetVariable(string variableName, string variableValue);
        /// <summary>
        /// Resolves the given XPath, using the same rules used in Actions.  The string is evaluated
        /// in the results document (if the current Action is within an &lt;Output&gt; tag) or in the
        /// current XML context (if the Action is within an &lt;Input&gt; or a &lt;Transform&gt;).  If
        /// the received XPath is not in fact an XPath expression, the result is the string itself.
        /// For this reason, it is recommended that this method not be used to verify whether a string
        /// has or does not have a valid XPath.
        /// </summary>
        /// <param name="xpath">The XPath to evaluate.</param>
        /// <returns>The result of the XPath.</returns>
        string ResolveXPath(string xpath);
        /// <summary>
        /// Resolves the object returned from evaluating the XPath, using the same rules used in InfoPath.
        /// </summary>
        /// <param name="xpath">The XPath to evaluate.</param>
        /// <returns>The object returned from XPath evaluation. If resolution failed, null is returned.</returns>
        object ResolveXPathRaw(string xpath);

        /// <summary>
        /// Specifies whether the current Action should be canceled.  This only works correctly if the
        /// current Action is a &lt;ForEach&gt; loop.
        /// </summary>
        bool CancelCurrentOperation { get; set; }

        /// <summary>
        /// Causes the XML to be reshredded and the fulltext index updated.
        /// </summary>
        /// <param name="docId">Document ID</param>
        /// <returns>True on success</returns>
        bool ReshredDocument(int docId);

        /// <summary>
        /// Gets the document type ID.
        /// </summary>
        /// <param name="domainId">Domain ID, or null for default source</param>
        /// <param name="documentTypeName">The document type name.</param>
        /// <returns>The document type ID if found, or null.</returns>
        long GetDocumentTypeId(long? domainId, string documentTypeName);

        /// <summary>
        /// Lists the ids of all documents in a document type.
        /// </summary>
        /// <param name="documentTypeId">The document type id.</param>
        /// <returns>The XML of the document ids.</returns>
        XmlNode ListDocumentIdsInDocumentType(long documentTypeId);

        /// <summary>
        /// Adds a new document, using a key to refer to it in the future (this key will be stored in the doc id field, with DocId set to -1).
        /// </summary>
        /// <param name="docTypeName">Name of the doc type.</param>
        /// <param name="xml">The XML.</param>
        /// <param name="name">The name field to use.</param>
        /// <param name="author">The author field to use.</param>
        /// <param name="description">The description field to use.</param>
        /// <param name="key">The key to use.</param>
        /// <param name="keyClientDateTime">The key client date time.</param>
        /// <returns>The document ID (which will always be -1).</returns>
        string AddDocumentWithKey(string docTypeName, string xml, string name, string author, string description, string key, string keyClientDateTime);
    }

    class DeployerObjectModel : IDeployerObjectModel
    {
        VariableResolver _variableResolver = null;
        XmlDocument _resultsDocument = null;
        XmlNode _xmlContext = null;
        Logging _logging = null;

        internal DbxlServices DbxlServices
        {
            get { return _dbxlServices; }
            private set { _dbxlServices = value; }
        }

        internal Logging Logging
        {
            get { return _logging; }
            set { _logging = value; }
        }

        DbxlServices _dbxlServices = null;

        Scenario _scenario;

        internal DeployerObjectModel(DbxlServices dbxlServices, Scenario scenario)
        {
            this.DbxlServices = dbxlServices;
            _scenario = scenario;
        }

        internal System.Xml.XmlDocument ResultsDocument
        {
            get { return _resultsDocument; }
            set { _resultsDocument = value; }
        }

        public XmlNode XmlContext
        {
            get { return _xmlContext; }
            set { _xmlContext = value; }
        }

        internal VariableResolver VariableResolver
        {
            set { _variableResolver = value; }
            get { return _variableResolver; }
        }

        public System.Xml.XmlDocument GetTemplateFromDocumentType(string docTypeName)
        {
            return _dbxlServices.GetTemplateFromDocumentType(docTypeName);
        }

        public string AddDocument(string docTypeName, string xml, string name, string author, string description)
        {
            // The key of the pair is the document ID; it is formatted with the invariant culture
            // so scripts parse the same digits on any machine locale.
            return _dbxlServices.AddDocument(docTypeName, xml, name, author, description).Key.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void AddDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId)
        {
            // The pair holds the document ID as Key and the reference ID as Value, which are split
            // into the two out parameters.
            KeyValuePair<int, string> added = _dbxlServices.AddDocument(docTypeName, xml, name, author, description);
            docId = added.Key;
            refId = added.Value;
        }

        public XmlNode EnumerateDocumentIds(string databaseName, string tableName, string returnColumns, string filterColumns, string filterCriteria)
        {
            return _dbxlServices.EnumerateDocumentIds(databaseName, tableName, returnColumns, filterColumns, filterCriteria);
        }

        public XmlNode PerformDbQuery(string queryXml)
        {
            return _dbxlServices.PerformDbQuery(queryXml);
        }

        public XmlNode PerformDocumentNodeQuery(string queryXml)
        {
            return _dbxlServices.PerformDocumentXmlNodeQuery(queryXml);
        }

        /// <summary>
        /// Returns a detached /Rows element with one row per domain, each holding ID and Name; with
        /// no domains the result is an empty Rows element.
        /// </summary>
        public XmlNode EnumerateDomains()
        {
            string xml = "<Rows>";
            foreach (DomainInfo domain in _dbxlServices.EnumerateDomains())
            {
                xml += "<row>" + "<ID>" + domain.ID.ToString() + "</ID>";
                // Only the name is escaped, since it can hold markup characters that would
                // otherwise break LoadXml; the ID is a number and needs none.
                xml += "<Name>" + System.Security.SecurityElement.Escape(domain.Name.ToString()) + "</Name>" + "</row>";
            }
            xml += "</Rows>";
            XmlDocument docResult = new XmlDocument();
            docResult.LoadXml(xml);
            return docResult.SelectSingleNode("/Rows");
        }

        /// <summary>
        /// Unlike EnumerateDomains, rows are written through an XmlWriter appended to the root, so
        /// the writer does the escaping of names.
        /// </summary>
        public System.Xml.XmlNode EnumerateDomainDocTypes(string groupName)
        {
            string xml = "<Rows/>";
            XmlDocument docResult = new XmlDocument();
            docResult.LoadXml(xml);
            // The writer must be disposed before the element is returned, because appended content
            // is only committed to the document when the writer closes.
            using (XmlWriter writer = docResult.DocumentElement.CreateNavigator().AppendChild())
            {
                foreach (DocumentTypeSummaryInfo docTypeSummary in _dbxlServices.EnumerateDomainDocTypes(groupName))
                {
                    writer.WriteStartElement("row");
                    writer.WriteElementString("ID", docTypeSummary.ID.ToString());
                    writer.WriteElementString("Name", docTypeSummary.Name);
                    writer.WriteEndElement();
                }
            }
            return docResult.DocumentElement;
        }

        public bool RemoveDocument(int docId)
        {
            return _dbxlServices.RemoveDocument(docId);
        }

        public void SetDocumentType(string docTypeName, string fileName, byte[] templateBytes)
        {
            _dbxlServices.SetDocumentType(docTypeName, fileName, templateBytes);
        }

        public void RemoveAllDocuments(string docTypeName)
        {
            _dbxlServices.RemoveAllDocuments(docTypeName);
        }

        /// <summary>
        /// The docId argument is overwritten by the value read from the document's processing
        /// instruction, so the caller's ID is only used for the fetch.
        /// </summary>
        public XmlDocument GetDocument(int docId, out string name, out string author, out string description)
        {
            XmlDocument doc = _dbxlServices.GetDocument(docId);

            string refId;
            // Name, author and description come from the processing instruction stored in the
            // document, not from a separate server call.
            Utilities.GetMetaDataFromDbxlPI(doc, out refId, out docId, out name, out author, out description);
            return doc;
        }

        public DocumentInfo GetDocumentInfo(int docId)
        {
            return _dbxlServices.GetDocumentInfo(docId);
        }

        /// <summary>
        /// XPath is evaluated against the results document with the variable resolver as context,
        /// so variables set through SetVariable can appear in the expression.
        /// </summary>
        public XmlNodeList SelectResultNodes(string xpath)
        {
            return _resultsDocument.SelectNodes(xpath, _variableResolver);
        }

        public void LogLine(string logLine, Logging.LoggingLevel loggingLevel)
        {
            // Logging is optional; with no Logging object attached, messages are silently dropped.
            if (_logging != null)
                _logging.LogLine(logLine, loggingLevel);
        }

        /// <summary>
        /// Arguments are name/value pairs, e.g. ("path", "/a", "mode", "x") becomes two params
        /// named path and mode.
        /// </summary>
        public XmlNode ExecuteAction(string actionName, params string[] arguments)
        {
            Norrevik.DocumentDeployer.Xml.Action action = new Norrevik.DocumentDeployer.Xml.Action();
            // The result element is created in the context's document so the action can append
            // nodes to it; this needs an XML context to be set first.
            XmlNode context = _xmlContext.OwnerDocument.CreateElement("ActionResult");
            action.name = actionName;

            // An odd count would leave a name without a value and read past the end of the array.
            if (arguments.Length % 2 == 1)
                throw new DeployerCoreException("ExecuteAction requires an even number of elements in the parameters array.");

            action.param = new Norrevik.DocumentDeployer.Xml.ActionParam[arguments.Length / 2];
            int i = 0;
            for (int j = 0; j < arguments.Length; j += 2)
            {
                action.param[i] = new ActionParam();
                action.param[i].name = arguments[j];
                action.param[i].Value = arguments[j + 1];
                i++;
            }

            _scenario.ExecuteAction(action, context);
            return context;
        }

        /// <summary>
        /// Executes a method as a VBScript user-supplied method.
        /// </summary>
        /// <param name="methodDeclaration">The method declaration - should be of the form [library];[method].</param>
        /// <param name="arguments">An array of arguments.</param>
        public XmlNode ExecuteMethod(string methodDeclaration, params object[] arguments)
        {
            // The declaration must contain a semicolon, e.g. "Lib;Run" gives library "Lib" and
            // method "Run"; without one, reading the second component throws
            // IndexOutOfRangeException.
            string[] components = methodDeclaration.Split(';');
            return _scenario.ExecuteMethod(components[0] /* library */, components[1] /* method */, arguments);
        }

        public XmlDocument CreateDbxlDocumentWithPI(XmlNode documentNode, int docId, string docType, string name, string author, string description)
        {
            XmlDocument newDocument = new XmlDocument();
            // The node is copied into a fresh document through its outer XML, so setting the
            // processing instruction leaves the source node's document untouched.
            newDocument.LoadXml(documentNode.OuterXml);
            Utilities.SetDocumentIDToDbxlPI(newDocument, docId, docType, name, author, description);
            return newDocument;
        }

        public ICredentials GetCredentials(Uri url, string authenticationType)
        {
            return _dbxlServices.GetCredentials(url, authenticationType);
        }

        public string GetAuthenticationType(HttpWebResponse webResponse)
        {
            return MeldaRix.AuthenticationTools.GetAuthenticationType(webResponse);
        }

        public void SetVariable(string variableName, string variableValue)
        {
            _variableResolver.AddVariable(variableName, variableValue);
        }

        public string ResolveXPath(string xpath)
        {
            // Both XPath methods evaluate in the results document, whatever the current Action
            // position.
            return _variableResolver.Evaluate(ResultsDocument, xpath);
        }

        public object ResolveXPathRaw(string xpath)
        {
            return _variableResolver.EvaluateRaw(ResultsDocument, xpath);
        }

        private bool _cancelCurrentOperation = false;

        public bool CancelCurrentOperation
        {
            get { return _cancelCurrentOperation; }
            set { _cancelCurrentOperation = value; }
        }

        #region IDeployerObjectModel Members


        public bool ReshredDocument(int docId)
        {
            return _dbxlServices.ReshredDocument(docId);
        }

        #endregion
        #region IDeployerObjectModel Members

        public long GetDocumentTypeId(long? domainId, string documentTypeName)
        {
            return _dbxlServices.GetDocumentTypeId(domainId, documentTypeName);
        }

        /// <summary>
        /// Lists every document of a type by asking the list service for column spec "##" followed
        /// by the type ID, e.g. "##42" for type 42.
        /// </summary>
        public XmlNode ListDocumentIdsInDocumentType(long documentTypeId)
        {
            string colAndTypes = "##" + documentTypeId;
            // int.MaxValue is passed as the row limit so the listing is not truncated.
            string maxRows = int.MaxValue.ToString();
            return _dbxlServices.GetListItems(colAndTypes, null, null, null, maxRows, null);
        }

        #endregion


        #region IDeployerObjectModel Members


        public string AddDocumentWithKey(string docTypeName, string xml, string name, string author, string description, string key, string keyClientDateTime)
        {
            // The service takes the XML before the type name, unlike the interface order. The key
            // of the returned pair is the document ID, which the interface documents as always -1
            // here.
            return _dbxlServices.AddDocumentWithKey(xml, docTypeName, key, keyClientDateTime, name, author, description).Key.ToString();
        }

        #endregion
    }
}
