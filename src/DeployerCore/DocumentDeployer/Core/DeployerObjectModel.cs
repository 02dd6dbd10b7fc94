/*
 * Gives deployment steps one object for reaching the document store, the scenario's results and
 * log, and nested actions or methods. Most document and query calls pass straight to the
 * DbxlServices given at construction. A few reshape the result, either into
 * <Rows><row><ID/><Name/></row></Rows> nodes or by turning a document id into text. The results
 * document, variable resolver, XML context and logging are assigned after construction, and they
 * must be set before the members that read them, such as SelectResultNodes or ResolveXPath.
 * ExecuteAction and ExecuteMethod hand work back to the Scenario.
 */
using System;
using System.Collections.Generic;
using Norrevik.DocumentDeployer.Xml;
using Norrevik.Util;
using Norrevik.Dbxl.Client;
using System.Xml;
using System.Net;

namespace Norrevik.DocumentDeployer.Core
{
    class DeployerObjectModel : IDeployerObjectModel
    {
        /// <summary>
        /// Evaluates XPath for result queries and holds the variables added by SetVariable; it
        /// stays null until the VariableResolver property is assigned.
        /// </summary>
        VariableResolver _variableResolver = null;
        XmlDocument _resultsDocument = null;
        /// <summary>
        /// Node at which XPath expressions are evaluated; ExecuteAction also creates its result
        /// element in this node's document, so it must be set first.
        /// </summary>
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
            // Only the pair's Key, the numeric id, is returned, formatted with the invariant
            // culture; the overload below also hands back the pair's string Value.
            return _dbxlServices.AddDocument(docTypeName, xml, name, author, description).Key.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void AddDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId)
        {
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

        public XmlNode EnumerateDomains()
        {
            // The XML is built as text, so Name goes through SecurityElement.Escape to keep
            // characters such as < or & from breaking LoadXml; the ID is written as ToString gives
            // it. With no domains the result is an empty Rows element.
            string xml = "<Rows>";
            foreach (DomainInfo domain in _dbxlServices.EnumerateDomains())
            {
                xml += "<row>" + "<ID>" + domain.ID.ToString() + "</ID>";
                xml += "<Name>" + System.Security.SecurityElement.Escape(domain.Name.ToString()) + "</Name>" + "</row>";
            }
            xml += "</Rows>";
            XmlDocument docResult = new XmlDocument();
            docResult.LoadXml(xml);
            return docResult.SelectSingleNode("/Rows");
        }

        public System.Xml.XmlNode EnumerateDomainDocTypes(string groupName)
        {
            string xml = "<Rows/>";
            XmlDocument docResult = new XmlDocument();
            docResult.LoadXml(xml);
            // The writer appends rows as children of the Rows root, and disposing it at the end of
            // the using block completes the write before the root is returned. WriteElementString
            // escapes text itself, and the shape matches EnumerateDomains.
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

        public XmlDocument GetDocument(int docId, out string name, out string author, out string description)
        {
            XmlDocument doc = _dbxlServices.GetDocument(docId);

            string docTypeName;
            // The helper reads name, author and description from the document's DBXL processing
            // instruction. The document type it reads is discarded, and the id it reads only
            // overwrites the local docId, so the caller receives neither.
            Utilities.GetMetaDataFromDbxlPI(doc, out docTypeName, out docId, out name, out author, out description);
            return doc;
        }

        public DocumentInfo GetDocumentInfo(int docId)
        {
            return _dbxlServices.GetDocumentInfo(docId);
        }

        public XmlNodeList SelectResultNodes(string xpath)
        {
            // ResultsDocument and VariableResolver must both be set first; the resolver is passed
            // as the namespace manager, so the expression is evaluated with what it resolves.
            return _resultsDocument.SelectNodes(xpath, _variableResolver);
        }

        public void LogLine(string logLine, Logging.LoggingLevel loggingLevel)
        {
            // Without a Logging object, messages are dropped rather than raising an error.
            if (_logging != null)
                _logging.LogLine(logLine, loggingLevel);
        }

        public XmlNode ExecuteAction(string actionName, params string[] arguments)
        {
            Norrevik.DocumentDeployer.Xml.Action action = new Norrevik.DocumentDeployer.Xml.Action();
            // The result element is created in the context's document but never inserted into it;
            // the caller gets it back detached.
            XmlNode context = _xmlContext.OwnerDocument.CreateElement("ActionResult");
            action.name = actionName;

            // Arguments alternate name and value, so ("a", "1", "b", "2") becomes two parameters,
            // a=1 and b=2; an odd count would leave a name without a value.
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

            // The nested action runs with its result element as context; the caller's own context is
            // current again after it.
            XmlNode callerContext = _xmlContext;
            _scenario.ExecuteAction(action, context);
            _xmlContext = callerContext;
            return context;
        }

        /// <summary>
        /// Executes a method as a VBScript user-supplied method.
        /// </summary>
        /// <param name="methodDeclaration">The method declaration - should be of the form [library];[method].</param>
        /// <param name="arguments">An array of arguments.</param>
        public XmlNode ExecuteMethod(string methodDeclaration, params object[] arguments)
        {
            // For "lib;Run" the library is "lib" and the method "Run". Text after a second
            // semicolon is ignored, and a declaration with no semicolon makes components[1] throw
            // IndexOutOfRangeException.
            string[] components = methodDeclaration.Split(';');
            return _scenario.ExecuteMethod(components[0] /* library */, components[1] /* method */, arguments);
        }

        public XmlDocument CreateDbxlDocumentWithPI(XmlNode documentNode, int docId, string docType, string name, string author, string description)
        {
            XmlDocument newDocument = new XmlDocument();
            // Loading the node's OuterXml gives a separate document, so writing the processing
            // instruction leaves the passed node unchanged.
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
            // Variables added here are seen by later SelectResultNodes, ResolveXPath and
            // ResolveXPathRaw calls through the same resolver.
            _variableResolver.AddVariable(variableName, variableValue);
        }

        public string ResolveXPath(string xpath)
        {
            // Both XPath methods evaluate at the current XML context (the node of an enclosing For),
            // as an action's XPath parameters do.
            return _variableResolver.Evaluate(XmlContext, xpath);
        }

        public object ResolveXPathRaw(string xpath)
        {
            // Returns the evaluator's result object as is, where ResolveXPath returns a string.
            return _variableResolver.EvaluateRaw(XmlContext, xpath);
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

        public XmlNode ListDocumentIdsInDocumentType(long documentTypeId)
        {
            // For document type 42 the column argument is "##42"; the row limit is int.MaxValue as
            // text, "2147483647", so the whole list is requested.
            string colAndTypes = "##" + documentTypeId;
            string maxRows = int.MaxValue.ToString();
            return _dbxlServices.GetListItems(colAndTypes, null, null, null, maxRows, null);
        }

        #endregion


        #region IDeployerObjectModel Members


        public string AddDocumentWithKey(string docTypeName, string xml, string name, string author, string description, string key, string keyClientDateTime)
        {
            // The service takes xml before the type name, unlike this method's own parameter
            // order; only the pair's Key is returned, formatted with the current culture.
            return _dbxlServices.AddDocumentWithKey(xml, docTypeName, key, keyClientDateTime, name, author, description).Key.ToString();
        }

        #endregion
    }
}
