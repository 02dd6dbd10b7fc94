using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using Norrevik.Dbxl.Client;

namespace Norrevik.DocumentDeployer.Core
{
    /// <summary>
    /// All custom functions used by InfoPath must be pulled into a class with public instance methods.
    /// We use this class to delegate and marshal function calls to the appropriate service provider.
    /// </summary>
    public class CoreServices
    {
        /// <summary>
        /// The GenerateDocument function is used by the client-side script to dynamically manipulate a
        /// XmlDocument object before it is inserted into DbXL.
        /// </summary>
        /// <returns>Returns a System.Xml.XmlDocument object.</returns>
        private XmlNode GenerateDocument(IDeployerObjectModel objectModel, XmlNode templateDocument, params string[] mappings)
        {
            XmlNamespaceManager nsm = new XmlNamespaceManager(new NameTable());

            XmlDocument doc = templateDocument as XmlDocument;
            if (doc == null)
            {
                doc = templateDocument.OwnerDocument;
            }

            if (doc != null)
            {
                // Prefixes are read only from the in-scope namespace nodes of the root's first
                // child, so a template must declare every namespace used in a mapping XPath there
                // or on an ancestor. A root element with no child nodes makes ChildNodes[0] null
                // and this line throws.
                foreach (XmlNode namespaceNode in doc.DocumentElement.ChildNodes[0].SelectNodes("namespace::*"))
                {
                    nsm.AddNamespace(namespaceNode.LocalName, namespaceNode.Value);
                }
            }

            // Mappings are read as pairs, field XPath then value. An odd count would make
            // mappings[i + 1] run past the end of the array, so it is rejected before any node is
            // changed.
            if (mappings.Length % 2 == 1)
            {
                throw new DeployerCoreException("GenerateDocuments requires an even number of mapping arguments.");
            }

            for (int i = 0; i < mappings.Length; i+=2)
            {
                string field = mappings[i];
                string newValue = mappings[i + 1];

                // A field XPath that matches nothing is skipped without error, and only the first
                // match is set. For example, mappings "my:a", "1", "my:b", "2" sets two fields,
                // and an unmatched "my:b" leaves the template unchanged for that pair.
                XmlNode fieldNode = templateDocument.SelectSingleNode(field, nsm);
                if (fieldNode != null)
                {
                    // An element with a non-empty new value must lose xsi:nil, because a nil
                    // element that has content is invalid. An empty value keeps xsi:nil so that
                    // the field stays nil. Attributes are excluded because an XmlAttribute has no
                    // attributes of its own.
                    if (fieldNode.NodeType != XmlNodeType.Attribute && newValue.Length > 0)
                    {
                        XmlAttribute nilAttribute = fieldNode.Attributes["nil", "http://www.w3.org/2001/XMLSchema-instance"];
                        if (nilAttribute != null)
                        {
                            fieldNode.Attributes.Remove(nilAttribute);
                        }
                    }
                    // InnerXml parses the value as markup, so a value holding "<" or "&" must
                    // already be escaped, for example by EscapeXml, or the load fails. The
                    // template is changed in place, and the same node is returned.
                    fieldNode.InnerXml = newValue;
                }
            }

            return templateDocument;
        }

        /// <summary>
        /// The GenerateDocument function is used by the client-side script to dynamically manipulate a
        /// XmlDocument object based upon the DbXL template for the document type before it is inserted.
        /// </summary>
        public XmlNode GenerateDocument(IDeployerObjectModel objectModel, string docTypeName, params string[] mappings)
        {
            objectModel.LogLine(string.Format("Generating document for type {0} with {1} mappings...", docTypeName, mappings.Length), Logging.LoggingLevel.Verbose);
            XmlDocument templateDocument = objectModel.GetTemplateFromDocumentType(docTypeName);

            return GenerateDocument(objectModel, templateDocument, mappings);
        }

        /// <summary>
        /// The GenerateDocumentFromTemplate function is used by the client-side script to manipulate a
        /// XmlDocument object based upon the specified template at the specified path.
        /// </summary>
        public XmlNode GenerateDocumentFromTemplate(IDeployerObjectModel objectModel, string templatePath, params string[] mappings)
        {
            XmlDocument templateDocument = new XmlDocument();
            // A null resolver stops DTDs and external entities in the file from being fetched
            // during the load.
            templateDocument.XmlResolver = null;
            templateDocument.Load(templatePath);

            return GenerateDocument(objectModel, templateDocument, mappings);
        }

        /// <summary>
        /// AddDocument inserts a new document in DbXL.
        /// </summary>
        public XmlNode AddDocument(IDeployerObjectModel objectModel, string docTypeName, XmlNode xmlRoot, string name, string author, string description)
        {
            objectModel.LogLine(string.Format("Adding document for type {0}...", docTypeName), Logging.LoggingLevel.Verbose);
            string result = objectModel.AddDocument(docTypeName, xmlRoot.OuterXml, name, author, description);

            XmlDocument returnDocument = new XmlDocument();
            // The server's result is placed inside the wrapper as raw markup, so it must be
            // well-formed XML content or LoadXml throws.
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", result));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Set a docType in the database.
        /// </summary>
        public XmlNode SetDocumentType(IDeployerObjectModel objectModel, string docTypeName, string filePath)
        {
            byte[] fileData = null;

            try
            {
                fileData = System.IO.File.ReadAllBytes(filePath);
            }
            catch (FileNotFoundException ex)
            {
                // Only a missing file is reworded. Other IO errors, such as a missing directory or
                // denied access, pass through unchanged.
                throw new DeployerCoreException("Could not locate the template at path {0}.", ex, filePath);
            }

            string fileName = System.IO.Path.GetFileName(filePath);

            objectModel.SetDocumentType(docTypeName, fileName, fileData);

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// EnumerateDocumentIds uses additive filtering to query a set of criteria.
        /// 
        /// Arguments are filterColumns (der_path expressions, separated by " | "), 
        /// returnColumns (der_path expressions, separated by " | "), 
        /// and filterCriteria (values separated by " | ").
        /// 
        /// For example, if filterColumns was "meta/Name | head" and filterCriteria was "Sample | Professor", then 
        /// documents where meta/Name = 'Sample' <b>and</b> head = 'Professor' would be returned.
        /// </summary>
        /// <returns>An XmlDocument containing the selected columns of requested records.</returns>
        public XmlNode EnumerateDocumentIds(IDeployerObjectModel objectModel, string databaseName, string tableName, string returnColumns, string filterColumns, string filterCriteria)
        {
            objectModel.LogLine(string.Format("Enumerating documents for table {0}...", tableName), Logging.LoggingLevel.Verbose);
            return objectModel.EnumerateDocumentIds(databaseName, tableName, returnColumns, filterColumns, filterCriteria);
        }

        /// <summary>
        /// Enumerates all document in a document type.  
        /// </summary>
        /// <returns>An XmlDocument containing the selected columns of requested records.</returns>
        public XmlNode EnumerateDocIdsForDocType(IDeployerObjectModel objectModel, string documentTypeId)
        {
            // There is no {0} in the format string, so the id given is not written to the log.
            objectModel.LogLine(string.Format("Enumerating document ids for document type ...", documentTypeId), Logging.LoggingLevel.Verbose);
            long docTypeId = -1;
            // The TryParse result is ignored, and a failed parse sets docTypeId to 0, so a
            // non-numeric id lists documents for type 0 rather than raising an error.
            long.TryParse(documentTypeId, out docTypeId);
            return objectModel.ListDocumentIdsInDocumentType(docTypeId);
        }

        /// <summary>
        /// Enumerates documents using a query XML string.  The XML must match the query schema.
        /// </summary>
        public XmlNode PerformDbQuery(IDeployerObjectModel objectModel, string queryXml)
        {
            objectModel.LogLine(string.Format("Performing DB query with query XML {0}...", queryXml), Logging.LoggingLevel.Verbose);
            return objectModel.PerformDbQuery(queryXml);
        }

        /// <summary>
        /// Enumerates document sub-nodes using an XPath expression.
        /// </summary>
        public XmlNode PerformDocumentNodeQuery(IDeployerObjectModel objectModel, string queryXml)
        {
            objectModel.LogLine(string.Format("Performing document node set query with query XML {0}...", queryXml), Logging.LoggingLevel.Verbose);
            return objectModel.PerformDocumentNodeQuery(queryXml);
        }

        /// <summary>
        /// Escapes a string so that it can be used as the text value for an XML element.
        /// </summary>
        public XmlNode EscapeXml(IDeployerObjectModel objectModel, string toEscape)
        {
            XmlDocument escapedDocument = new XmlDocument();
            escapedDocument.LoadXml("<Escaped />");
            // The text is escaped once here, and assigning InnerText escapes it again when
            // serialized. For example, "a&b" becomes "a&amp;amp;b" in OuterXml, and InnerXml of
            // the element gives back the once-escaped "a&amp;b".
            escapedDocument.DocumentElement.InnerText = System.Security.SecurityElement.Escape(toEscape);

            return escapedDocument;
        }

        /// <summary>
        /// Enumerates all domains for this user.
        /// </summary>
        public XmlNode EnumerateDomains(IDeployerObjectModel objectModel)
        {
            objectModel.LogLine(string.Format("Enumerating domains for user ..."), Logging.LoggingLevel.Verbose);

            return objectModel.EnumerateDomains();
           
        }

        /// <summary>
        /// Enumerates all document types for the given domain.
        /// domainId: registered domain id 
        /// </summary>
        public XmlNode EnumerateDomainDocTypes(IDeployerObjectModel objectModel, string domainId)
        {
            objectModel.LogLine(string.Format("Enumerating document types for domain ...", domainId), Logging.LoggingLevel.Verbose);

            return objectModel.EnumerateDomainDocTypes(domainId);
        }

        /// <summary>
        /// Removes all document ids from the given result set actionResult.
        /// 
        /// This overload relies on the fact that the documents to be deleted have been placed
        /// in /Results//EnumerateActions/Original//ActionResult. The first argument identifies the run name 
        /// and the second argument identifies the name of the enumeration action.
        /// </summary>
        /// <returns>An XmlDocument containing the number of records removed.</returns>
        public XmlNode RemoveMatchedDocuments(IDeployerObjectModel objectModel, string runName, string actionId)
        {
            int removeCount = 0;
            // runName and actionId are placed inside single-quoted XPath literals, so a value that
            // contains an apostrophe breaks the expression.
            XmlNodeList deleteIds = objectModel.SelectResultNodes(string.Format("/Results/Run[@name='{0}']/EnumerateDocumentIds[Input/@id='{1}']/ActionResult/Rows/row/DocId", runName, actionId));
            // Cancellation is checked before each removal, so documents removed before the break
            // stay removed and removeCount reports only those.
            foreach (XmlNode docid in deleteIds)
            {
                if (objectModel.CancelCurrentOperation)
                {
                   objectModel.LogLine("Execution aborted as user request", Logging.LoggingLevel.Normal);
                   break;
                }
                int currentDocId = -1;
                // Entries whose text is not an integer are skipped silently and are not counted.
                if (int.TryParse(docid.InnerText, out currentDocId))
                {
                    try
                    {
                        objectModel.LogLine(string.Format("Removing document with id {0}...", currentDocId), Logging.LoggingLevel.Normal);
                        objectModel.RemoveDocument(currentDocId);
                        removeCount++;
                    }
                    catch (Exception)
                    {
                        objectModel.LogLine(string.Format("Failed to remove document {0}...", currentDocId), Logging.LoggingLevel.Errors);
                    }
                }
            }

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", removeCount));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Removes all document ids from the given result set actionResult.
        /// </summary>
        /// <returns>An XmlDocument containing the number of records removed.</returns>
        public XmlNode RemoveMatchedDocuments(IDeployerObjectModel objectModel, string matchedDocumentsXPath)
        {
            int removeCount = 0;
            XmlNodeList deleteIds = objectModel.SelectResultNodes(matchedDocumentsXPath);
            foreach (XmlNode docid in deleteIds)
            {
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine("Execution aborted as user request", Logging.LoggingLevel.Normal);
                    break;
                }

                int currentDocId = -1;
                // Unlike the run and action overload, this one does not catch removal errors. The
                // first failure ends the loop, and the count is lost along with it.
                if (int.TryParse(docid.InnerText, out currentDocId))
                {
                    objectModel.LogLine(string.Format("Removing document with id {0}...", currentDocId), Logging.LoggingLevel.Normal);
                    objectModel.RemoveDocument(currentDocId);
                    removeCount++;
                }
            }

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", removeCount));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Removes one document from dbxl.
        /// </summary>
        /// <returns>An XmlDocument containing the number of records removed.</returns>
        public XmlNode RemoveDocument(IDeployerObjectModel objectModel, string documentId)
        {
            int currentDocId = -1;
            // A non-integer id is an error here, while the matched-document functions skip such
            // entries.
            if (int.TryParse(documentId, out currentDocId))
            {
                objectModel.LogLine(string.Format("Removing document with id {0}...", currentDocId), Logging.LoggingLevel.Normal);
                objectModel.RemoveDocument(currentDocId);
            }
            else
            {
                throw new DeployerCoreException("Invalid document id in RemoveDocument: '{0}'", documentId);
            }

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// ExecuteAction executes <i>actionName</i> using the provided <i>arguments</i>.
        /// </summary>
        public XmlNode ExecuteAction(IDeployerObjectModel objectModel, string actionName, params string[] arguments)
        {
            return objectModel.ExecuteAction(actionName, arguments);
        }

        /// <summary>
        /// Removes all documents of a given type
        /// </summary>
        public XmlNode RemoveAllDocuments(IDeployerObjectModel objectModel, string docTypeName)
        {
            objectModel.RemoveAllDocuments(docTypeName);

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
       }

        /// <summary>
        /// write to all relevant trace outputs
        /// </summary>
        public XmlNode Trace(IDeployerObjectModel objectModel, params string[] arguments)
        {
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", string.Empty));
            XmlNode returnNode = returnDocument.SelectSingleNode("/DbxlResult");
            foreach (string line in arguments)
            {
                objectModel.LogLine(line, Logging.LoggingLevel.Normal);
                XmlNode node = returnDocument.CreateElement("TraceResult");
                node.InnerText = line;
                returnNode.AppendChild(node);
            }
            return returnNode;
        }

        /// <summary>
        /// download the given document into the given local folder.
        /// </summary>
        public XmlNode DownloadDocument(IDeployerObjectModel objectModel, string documentId, string targetFolderPath)
        {
            int currentDocId = -1;
            if (int.TryParse(documentId, out currentDocId))
            {
                string name, author, description;
                XmlNode result = objectModel.GetDocument(currentDocId, out name, out author, out description);
                XmlDocument downloadedXml = new XmlDocument();
                // copy the contents from the result node. 
                downloadedXml.LoadXml(result.OuterXml);

                // CreateDirectory also builds any missing parent folders.
                if (!Directory.Exists(targetFolderPath))
                {
                    Directory.CreateDirectory(targetFolderPath);
                }

                // save the document in the target folder.
                string filePath = Path.Combine(targetFolderPath, documentId + ".xml");
                downloadedXml.Save(filePath);
                
            }
             
             // The given id text is returned even when it is not an integer and nothing was
             // downloaded.
             XmlDocument returnDocument = new XmlDocument();

            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", documentId));
            return returnDocument.SelectSingleNode("/DbxlResult");
     
        }

        /// <summary>
        /// Remember the value for a variable name - later to be accessed from eg.  $MyVar/DbxlResult/Value
        /// </summary>
        public XmlNode SetVariable(IDeployerObjectModel objectModel, string variableName, string variableValue)
        {
            // store the node value ...
            objectModel.SetVariable(variableName, variableValue);

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Assert stops execution if the expression does not evaluate to a valid boolean value.
        /// 
        /// If the expression evaluates to a node set, assert evaluates to true if the node set has
        /// at least one element. The variableName will be set to the value of the first node in the node-set.
        /// (It's up to the consumer to request the value set in the request output message.)
        /// </summary>
        public XmlNode Assert(IDeployerObjectModel objectModel, string expression, string errorMessage, string variableName)
        {
            bool fail = false;
            bool evaluated = false;

            string val = string.Empty;

            // The raw XPath result may be a bool, a node iterator, a number or a string. Only the
            // first two are accepted below.
            object result = objectModel.ResolveXPathRaw(expression);

            // A boxed bool unboxes through "as bool?". Any other type gives null, and the node-set
            // check is tried next.
            bool? boolResult = result as bool?;
            if (boolResult.HasValue)
            {
                evaluated = true;
                if (boolResult == false)
                {
                    fail = true;
                }
                else
                {
                    val = "true";
                }
            }

            if (!evaluated)
            {
                XPathNodeIterator nodeResult = result as XPathNodeIterator;
                if (nodeResult != null)
                {
                    evaluated = true; // don't know if it's an empty collection yet
                    // An empty node set counts as a failed assertion. A non-empty one passes even
                    // if the first node's value is empty or "false".
                    if (nodeResult.MoveNext())
                    {
                        // nodeResult is placed on the first matching element
                        val = nodeResult.Current.Value;
                    }
                    else
                    {
                        // but then again it might be ...
                        fail = true;
                    }
                }
            }


            // A number or string result lands here. It is reported as unusable rather than as a
            // failed assertion.
            if (!evaluated)
            {
                throw new DeployerCoreException("Unable to perform assertion.  Expression {0} does not evaluate to a node set or boolean value.", expression);
            }

            if (fail)
            {
                throw new DeployerCoreException(errorMessage);
            }

            // Save the value in the given variable...
            objectModel.SetVariable(variableName, val);

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// FailExecution halts etxecution unconditionally with an error message.
        /// </summary>
        public XmlNode FailExecution(IDeployerObjectModel objectModel, string message)
        {
            throw new DeployerCoreException("Execution halted for the following reason: {0}.", message);
        }

        /// <summary>
        /// ReshredDocument reshreds a document by loading it and saving it.
        /// 
        /// Errors in reshreding are communicated back to the caller by logging them and then
        /// including them in the result node that is returned.
        /// 
        /// A non-integer or missing docIdValue will be ignored.
        /// </summary>
        public XmlNode ReshredDocument(IDeployerObjectModel objectModel, string docIdValue)
        {
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            XmlNode returnNode = returnDocument.SelectSingleNode("/DbxlResult");

            int docId = -1;
            if (int.TryParse(docIdValue, out docId))
            {
                objectModel.LogLine(string.Format("Reshredding document with id {0}...", docId), Logging.LoggingLevel.Normal);
                try
                {
                    // Only DeployerCoreException is turned into ExceptionData. Any other exception
                    // type reaches the caller.
                    objectModel.ReshredDocument(docId);
                }
                catch (DeployerCoreException ex)
                {
                    objectModel.LogLine(ex.Message, Logging.LoggingLevel.Warning);
                    StringBuilder exceptionBuilder = new StringBuilder();
                    // The outer message and stack come first, then each inner exception on its own
                    // line, innermost last.
                    exceptionBuilder.AppendFormat("{0} ({1})", ex.Message, ex.StackTrace);
                    Exception inner = ex.InnerException;
                    while (inner != null)
                    {
                        exceptionBuilder.AppendFormat("{0}{1} ({2})", Environment.NewLine, inner.Message, inner.StackTrace);
                        inner = inner.InnerException;
                    }
                    // The "0" text stays in the result on failure as well. Callers must check for
                    // ExceptionData to detect an error.
                    XmlNode exceptionNode = returnNode.OwnerDocument.CreateElement("ExceptionData");
                    exceptionNode.InnerText = exceptionBuilder.ToString();
                    returnNode.AppendChild(exceptionNode);
                }
            }

            return returnNode;
        }

        /// <summary>
        /// Creates the function result node and returns it
        /// </summary>
        /// <returns>A ServiceMethodResult node</returns>
        /// <remarks>This exposes a functionality that other functions reuse in their code</remarks>
        private static XmlNode MakeReturnNode()
        {
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml("<ServiceMethodResult/>");
            return returnDocument.DocumentElement;
        }

        /// <summary>
        /// Logs a line to the log file.
        /// </summary>
        public XmlNode LogLine(IDeployerObjectModel objectModel, string lineValue)
        {
            objectModel.LogLine(lineValue, Logging.LoggingLevel.Normal);
            return MakeReturnNode();
        }

        /// <summary>
        /// Reshreds all document ids from the given result set.
        /// </summary>
        /// <returns>An XmlDocument containing the number of records reshredded.</returns>
        public XmlNode ReshredMatchedDocuments(IDeployerObjectModel objectModel, string matchedDocumentsXPath)
        {
            int reshreddedCount = 0;
            int failedCount = 0;
            
            XmlDocument returnDocument = new XmlDocument();
            // The root starts empty so that the count text can go after the two lists, giving for
            // example
            // <DbxlResult><ReshreddedDocuments/><FailedDocuments>…</FailedDocuments>3</DbxlResult>.
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", ""));
            XmlNode returnNode = returnDocument.CreateElement("ReshreddedDocuments");
            XmlNode failedNode = returnDocument.CreateElement("FailedDocuments");
            returnDocument.DocumentElement.AppendChild(returnNode);
            returnDocument.DocumentElement.AppendChild(failedNode);
            

            XmlNodeList reshredIds = objectModel.SelectResultNodes(matchedDocumentsXPath);
            foreach (XmlNode docid in reshredIds)
            {
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine("Execution aborted as user request", Logging.LoggingLevel.Normal);
                    break;
                }

                int currentDocId = -1;
                if (int.TryParse(docid.InnerText, out currentDocId))
                {
                    objectModel.LogLine(string.Format("Reshredding document with id {0}...", currentDocId), Logging.LoggingLevel.Normal);
                    try
                    {
                        objectModel.ReshredDocument(currentDocId);
                        returnNode.AppendChild(CreateElement(returnDocument, "Document", currentDocId.ToString()));
                        reshreddedCount++;
                    }
                    catch (DeployerCoreException ex)
                    {
                        string errorMessage = ex.Message;
                        if (ex.InnerException != null)
                        {
                            errorMessage = errorMessage + Environment.NewLine + ex.InnerException.Message;
                        }
                        objectModel.LogLine(errorMessage, Logging.LoggingLevel.Warning);
                        failedNode.AppendChild(CreateElement(returnDocument, "Document", currentDocId.ToString()));
                        failedCount++;
                    }
                }
            }

            // Append the number of reshredded documents as text, for backwards compatibility.
            returnDocument.DocumentElement.AppendChild(returnDocument.CreateTextNode(reshreddedCount.ToString()));
            // A failed count is tracked in failedCount, but only the failed ids are returned,
            // under FailedDocuments.
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Creates an XmlElement with the specified name and value
        /// </summary>
        private static XmlElement CreateElement(XmlDocument document, string name, string value)
        {
            XmlElement element = document.CreateElement(name);
            element.InnerText = value;
            return element;
        }

        /// <summary>
        /// Lists all resource files installed with given docType
        /// </summary>
        /// <returns>The list of ResourceName nodes</returns>
        public XmlNode ListResources(IDeployerObjectModel objectModel, string docTypeName)
        {
            // The cast fails for any other IDeployerObjectModel, so these resource functions need
            // the concrete object model.
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", string.Empty));
            XmlNode returnNode = returnDocument.SelectSingleNode("/DbxlResult");
            foreach (string resourceName in realObjectModel.DbxlServices.ListResources(docTypeName))
            {
                XmlNode node = returnDocument.CreateElement("ResourceName");
                node.InnerText = resourceName;
                returnNode.AppendChild(node);
            }
            return returnNode;
        }
        
        /// <summary>
        /// Creates a new Resource in the given docType
        /// </summary>
        public XmlNode CreateGlobalResource(IDeployerObjectModel objectModel, string docTypeName, string resourceName, string description)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;

            realObjectModel.DbxlServices.CreateGlobalResource(docTypeName, resourceName, description);
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Exports the content of a resource into an XML file.
        /// </summary>
        public XmlNode ExportGlobalResource(IDeployerObjectModel objectModel, string docTypeName, string resourceName, string exportPath)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;

            XmlDocument resource = realObjectModel.DbxlServices.GetGlobalResource(docTypeName, resourceName);
            string directoryName = Path.GetDirectoryName(exportPath);
            // A bare file name has no directory part, so the file is saved relative to the current
            // directory and no folder is created.
            if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            resource.Save(exportPath);

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            // This returns the document element directly. It is the same node that the other
            // functions reach by SelectSingleNode.
            return returnDocument.DocumentElement;
        }

        /// <summary>
        /// Removes a resource from the given DocType
        /// </summary>
        public XmlNode RemoveResource(IDeployerObjectModel objectModel, string docTypeName, string resourceName)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;
            realObjectModel.DbxlServices.RemoveResource(docTypeName, resourceName);
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Saves an XML document as a resource to the given docType
        /// </summary>
        private XmlNode SaveResourceXml(IDeployerObjectModel objectModel, string docTypeName, string resourceName, XmlDocument resourceDocument)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;
            realObjectModel.DbxlServices.SaveResourceXml(docTypeName, resourceName, resourceDocument);
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Loads an XML document from a file given the xmlFilePath and returns the document element of the loaded document.
        /// </summary>
        public XmlNode LoadXmlDocument(IDeployerObjectModel objectModel, string xmlFilePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            return doc.DocumentElement;
        }

        /// <summary>
        /// Loads xml from an XPath and delivers it to a file given a destination file.
        /// </summary>
        public XmlNode ExportResultXml(IDeployerObjectModel objectModel, string xpath, string destinationFile, string allowOverwrite)
        {
            bool blnAllowOverwrite;
            try
            {
                // Convert.ToBoolean accepts only "true" or "false", in any letter case and with
                // surrounding spaces. Anything else, including a numeric string, is rejected. A
                // null value gives false.
                blnAllowOverwrite = Convert.ToBoolean(allowOverwrite);
            }
            catch (Exception)
            {
                throw new DeployerCoreException("Invalid value for allowOverwrite parameter: " + allowOverwrite);
            }
            if (!blnAllowOverwrite && File.Exists(destinationFile))
            {
                throw new DeployerCoreException("There is already a file at {0} and allowOverwrite=false was specified.", destinationFile);
            }

            XmlNodeList xmlNodes = objectModel.SelectResultNodes(xpath);
            // Exactly one result node is required, so the file always holds a single root.
            if (xmlNodes.Count == 0)
            {
                throw new DeployerCoreException("Node path not found: {0}", xpath);
            }
            if (xmlNodes.Count > 1)
            {
                throw new DeployerCoreException("Ambiguous node path: {0}", xpath);
            }

            XmlDocument xdoc = new XmlDocument();

            try
            {
                // Loading the node's OuterXml into a new document copies it, so it can be saved on
                // its own. A text or attribute node selected here makes LoadXml throw, and that
                // error is reported as an export error.
                xdoc.LoadXml(xmlNodes[0].OuterXml);
                xdoc.Save(destinationFile);
            }
            catch (Exception e)
            {
                throw new DeployerCoreException("An error occurred exporting the file: " + e.Message);
            }

            return xdoc.CreateElement("result");
        }

        /// <summary>
        /// Update one or more XML nodes, given an XPath.
        /// </summary>
        public XmlNode UpdateXmlNode(IDeployerObjectModel objectModel, string nodeXPath, params string[] mappings)
        {
            XmlNodeList xmlNodes = objectModel.SelectResultNodes(nodeXPath);
            foreach (XmlNode resultNode in xmlNodes)
            {
                // Each matched node is edited in place with the same mappings, and field XPaths
                // are relative to that node. An XPath that matches nothing gives a success result
                // with no changes.
                GenerateDocument(objectModel, resultNode, mappings);
            }

            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Saves an XML file as a resource to the given docType
        /// </summary>
        public XmlNode SaveResourceXml(IDeployerObjectModel objectModel, string docTypeName, string resourceName, string xmlFilePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            return SaveResourceXml(objectModel, docTypeName, resourceName, doc);
        }

        /// <summary>
        /// Saves the result of an XPath expression as an XML resource to the given docType
        /// </summary>
        public XmlNode SaveResourceXmlFromXPath(IDeployerObjectModel objectModel, string docTypeName, string resourceName, string resourceXPath)
        {
            XmlDocument doc = new XmlDocument();
            XmlNodeList resourceNodes = objectModel.SelectResultNodes(resourceXPath);
            // Zero or several nodes are rejected, because a resource must be a single document.
            if (resourceNodes.Count != 1)
            {
                throw new DeployerCoreException(string.Format("SaveResourceXmlFromXPath received an xpath that does not evaluate to one node: {0}.", resourceXPath));
            }
            doc.LoadXml(resourceNodes[0].OuterXml);
            return SaveResourceXml(objectModel, docTypeName, resourceName, doc);
        }

        /// <summary>
        /// Remove a doc type from the database including all resources, nested document types, and
        /// documents of this doc type.
        /// </summary>
        public XmlNode RemoveDocumentType(IDeployerObjectModel objectModel, string docTypeName)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;
            realObjectModel.DbxlServices.RemoveDocumentType(docTypeName);
            XmlDocument returnDocument = new XmlDocument();
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            return returnDocument.SelectSingleNode("/DbxlResult");
        }

        /// <summary>
        /// Call the BulkEditDocuments logic based upon the given directives. 
        /// 
        /// Results are returned in the form of TotalChanges elements containing the count of changes
        /// for the given directive.
        /// </summary>
        public XmlNode BulkEditDocuments(IDeployerObjectModel objectModel, string bulkDirectivesPath)
        {
            DeployerObjectModel realObjectModel = (DeployerObjectModel)objectModel;

            List<EditDocuments> parameters = new List<EditDocuments>(); 

            XmlDocument bulkDirections = new XmlDocument();
            bulkDirections.XmlResolver = null;
            bulkDirections.Load(bulkDirectivesPath);

            foreach (XmlNode editDocumentsNode in bulkDirections.SelectNodes("/Directives/EditDocuments"))
            {
                EditDocuments parameter = new EditDocuments();
                List<int> docIds = new List<int>();
                List<string> newValues = new List<string>();
                List<string> xPaths = new List<string>(); ;
                
                // Set Up the directives
                foreach (XmlNode id in editDocumentsNode.SelectNodes("docIds/docId"))
                {
                    // int.Parse throws on a non-integer id, so one bad entry stops the whole batch
                    // before anything is sent to the server.
                    docIds.Add(int.Parse(id.InnerText));
                }
                foreach (XmlNode newValue in editDocumentsNode.SelectNodes("newValues/newValue"))
                {
                    newValues.Add(newValue.InnerText);
                }
                foreach (XmlNode xPath in editDocumentsNode.SelectNodes("xpaths/xpath"))
                {
                    xPaths.Add(xPath.InnerText);
                }

                // newValues and xPaths are passed as separate arrays. Pairing them by position is
                // left to the server.
                parameter.ID = "0";
                parameter.docIds = docIds.ToArray();
                parameter.newValues = newValues.ToArray();
                parameter.xPaths = xPaths.ToArray();

                parameters.Add(parameter);
            }

            // The whole batch goes to the server in one call. One BulkEditResult is added per
            // returned entry, in the order the server returns them.
            EditResults[] results = realObjectModel.DbxlServices.BulkEditDocuments(parameters.ToArray());

            // Format result for return
            XmlDocument returnDocument = new XmlDocument();
            // The root keeps a leading "0" text before the BulkEditResult children.
            returnDocument.LoadXml(string.Format("<DbxlResult>{0}</DbxlResult>", 0));
            XmlNode returnNode = returnDocument.SelectSingleNode("/DbxlResult");
            // add this result for each bulk edit document
            foreach (EditResults editResult in results)
            {
                XmlNode node = returnDocument.CreateElement("BulkEditResult");
                node.InnerText = editResult.TotalChanges.ToString() ;
                returnNode.AppendChild(node);
            }
            return returnNode;
        }
    }
}
