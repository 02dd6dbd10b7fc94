/*
 * Wraps calls to a DBXL server's SOAP services for the document deployer, with the server URL and
 * timeouts read from a VariableResolver. It exposes internal operations for document types,
 * documents, database queries, domains, resources and admin edits. Most operations go through
 * InvokeWebServiceMethod, which points a DbxlClient proxy at its endpoint and runs a delegate.
 * Failed StatusInfo results are turned into exceptions by ThrowIfStatusError, and a rejected
 * WebException gets one retry when the authentication helper returns true. GetListItems and
 * GetDocument skip the proxies: one posts a hand-built SOAP envelope and the other reads a file
 * over HTTP, each with the same single credential retry. Credentials are built once, from
 * variables or a login dialog, and reused for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Norrevik.DocumentDeployer.Core.Properties;
using Norrevik.Dbxl.Client;
using System.Xml.Xsl;
using System.IO;
using System.Reflection;
using MeldaRix;
using Norrevik.CabLibWrapper;
using Norrevik.InfoPath.Utility;

namespace Norrevik.DocumentDeployer.Core
{
    public class DbxlServices
    {
        /// <summary>
        /// Shared proxy holder; every service property below returns one of its proxies, and the
        /// constructor creates it from BaseDbxlUrl.
        /// </summary>
        private DbxlClient _dbxlClient;
        private VariableResolver _variableResolver;
        /// <summary>
        /// Credential cache built by the first successful GetCredentials call and reused by every
        /// later one; null until then.
        /// </summary>
        private ICredentials _credentials;
        private string m_baseDbxlUrl;

        /// <summary>
        /// Resolves the "DBXLUrl" variable on first read and caches it. A null result is not
        /// cached, so the variable is asked again on the next read. Service endpoints are this
        /// value plus a path, e.g. "&lt;base&gt;/QueryDB.asmx".
        /// </summary>
        private string BaseDbxlUrl
        {
            get
            {
                if (m_baseDbxlUrl == null)
                {
                    m_baseDbxlUrl = (string)_variableResolver.ResolveVariable("DBXLUrl");
                }
                return m_baseDbxlUrl;
            }
        }

        #region SetWebServiceUrl(webService, type)
        /// <summary>
        /// Points a proxy at the endpoint for the given service type and sets its timeout.
        /// DocServiceTimeout is parsed before the switch for every type, so it must always hold an
        /// integer. Document, AdUser and QueryDB use that value; EnumerateDB uses EnumDBTimeout,
        /// Resource uses ResourceTimeout and Admin uses AdminTimeout.
        /// </summary>
        private void SetWebServiceUrl(SoapHttpClientProtocol webService, WebServiceType type)
        {
            int queryDbTimeout = Int32.Parse((string)_variableResolver.ResolveVariable("DocServiceTimeout"));
            switch (type)
            {
                case WebServiceType.Document:
                    webService.Url = string.Concat(BaseDbxlUrl, "/DbxlDocumentService.asmx");
                    webService.Timeout = Int32.Parse((string)_variableResolver.ResolveVariable("DocServiceTimeout"));
                    break;
                case WebServiceType.EnumerateDB:
                    webService.Url = string.Concat(BaseDbxlUrl, "/DatabaseEnumerationService.asmx");
                    webService.Timeout = Int32.Parse((string)_variableResolver.ResolveVariable("EnumDBTimeout"));
                    break;
                case WebServiceType.Resource:
                    webService.Url = string.Concat(BaseDbxlUrl, "/DBXLResource.asmx");
                    webService.Timeout = Int32.Parse((string)_variableResolver.ResolveVariable("ResourceTimeout"));
                    break;
                case WebServiceType.Admin:
                    webService.Url = string.Concat(BaseDbxlUrl, "/DbxlAdmin.asmx");
                    webService.Timeout = Int32.Parse((string)_variableResolver.ResolveVariable("AdminTimeout"));
                    break;
                case WebServiceType.AdUser:
                    webService.Url = string.Concat(BaseDbxlUrl, "/ADUserInfo.asmx");
                    webService.Timeout = Int32.Parse((string)_variableResolver.ResolveVariable("DocServiceTimeout"));
                    break;
                case WebServiceType.QueryDB:
                    webService.Url = string.Concat(BaseDbxlUrl, "/QueryDB.asmx");
                    webService.Timeout = queryDbTimeout;
                    break;
                default:
                    // Reached only for a WebServiceType value outside the six declared members.
                    throw new DeployerCoreException("Internal error has occurred.");
            }
        }

        #endregion

        #region GetWebServiceByType(webServiceType)
        /// <summary>
        /// Each read sets the document proxy's timeout from DocServiceTimeout before returning it.
        /// Callers read this property when passing it to InvokeWebServiceMethod and again inside
        /// their delegates, so the timeout is applied again right before each service call.
        /// </summary>
        private DbxlDocumentService DocumentService
        {
            get
            {
                var timeout = (string)_variableResolver.ResolveVariable("DocServiceTimeout");
                _dbxlClient.DbxlDocumentService.Timeout = Convert.ToInt32(timeout);
                return _dbxlClient.DbxlDocumentService;
            }
        }

        /// <summary>
        /// Sets the timeout from AdminTimeout on each read, although EnumerateDomains registers
        /// this proxy under WebServiceType.AdUser, whose branch in SetWebServiceUrl uses
        /// DocServiceTimeout.
        /// </summary>
        private AdUserInfo AdService
        {
            get
            {
                var timeout = (string)_variableResolver.ResolveVariable("AdminTimeout");
                _dbxlClient.AdUserInfo.Timeout = Convert.ToInt32(timeout);
                return _dbxlClient.AdUserInfo;
            }
        }

        /// <summary>
        /// Unlike the document, AD and query getters, this one does not set a timeout.
        /// </summary>
        private DbxlResource ResourceService
        {
            get
            {
                return _dbxlClient.DbxlResource;
            }
        }

        /// <summary>
        /// Like ResourceService, no timeout is set here.
        /// </summary>
        private DbxlAdmin AdminService
        {
            get
            {
                return _dbxlClient.DbxlAdmin;
            }
        }

        /// <summary>
        /// Sets the timeout from EnumDBTimeout on each read, while the QueryDB branch of
        /// SetWebServiceUrl uses DocServiceTimeout. CallEnumDb and PerformDbQuery read this
        /// property again inside their delegates.
        /// </summary>
        private QueryDB QueryDBService
        {
            get
            {
                var timeout = (string)_variableResolver.ResolveVariable("EnumDBTimeout");
                _dbxlClient.QueryDB.Timeout = Convert.ToInt32(timeout);
                return _dbxlClient.QueryDB;
            }
        }

        #endregion

        internal DbxlServices(VariableResolver variableResolver)
        {
            this._variableResolver = variableResolver;
            // The resolver must be stored first, because BaseDbxlUrl reads it to supply the
            // client's base URL.
            _dbxlClient = new DbxlClient(BaseDbxlUrl);
        }

        #region GetDoctypeForTemplate(docTypeName, template)
        /// <summary>
        /// Builds a new document type holding only the name and template, with access checks and
        /// history off. The collections and string fields set here get empty arrays or empty
        /// strings rather than being left null.
        /// </summary>
        private static DocumentTypeInfo GetDoctypeForTemplate(string docTypeName, byte[] template)
        {
            DocumentTypeInfo docType = new DocumentTypeInfo();
            docType.Name = docTypeName;
            docType.CheckAccessPermissions = false;
            docType.Template = template;

            docType.Namespaces = new NamespaceInfo[0];
            docType.HistoryFlg = false;
            docType.Indexes = new DocumentIndexInfo[0];
            docType.Nodes = new NodeMapInfo[0];
            docType.Permissions = new DocumentTypePermissionInfo[0];
            docType.PI = string.Empty;
            docType.Properties = new DocumentTypePropertyInfo[0];
            docType.RefIdFormat = string.Empty;
            docType.RefIdXpath = string.Empty;

            return docType;
        }
        #endregion

        #region ThrowIfStatusError(statusInfo, exceptionString)
        /// <summary>
        /// Does nothing when the call succeeded. Otherwise it throws a DeployerCoreException
        /// carrying the caller's message, whose inner exception lists one "code : description" line
        /// per returned error. For two errors with codes 3 and 9, the inner message holds two
        /// CRLF-terminated lines.
        /// </summary>
        private static void ThrowIfStatusError(StatusInfo statusInfo, string exceptionString)
        {
            if (!statusInfo.Success)
            {
                StringBuilder errors = new StringBuilder();
                foreach (ErrorInfo error in statusInfo.Errors)
                {
                    errors.AppendFormat("{0} : {1}\r\n", error.Code, error.Description);
                }
                // This is neither a WebException nor a SoapException, so InvokeWebServiceMethod
                // lets it pass unchanged and the caller sees this message rather than the
                // wrapper's.
                throw new DeployerCoreException(exceptionString, 
                    new DeployerCoreException(errors.ToString()));
            }
        }
        #endregion

        #region GetCredentials()
        /// <summary>
        /// Builds credentials once and returns the same CredentialCache on every later call. The
        /// cache is keyed by the url and authenticationType of that first call; arguments of later
        /// calls are ignored. The method is passed as a callback to AuthenticationTools, so it can
        /// run in the middle of any retried request.
        /// </summary>
        internal ICredentials GetCredentials(Uri url, string authenticationType)
        {
            if (_credentials == null)
            {
                string username = (string)_variableResolver.ResolveVariable("Username");
                string password = (string)_variableResolver.ResolveVariable("Password");

                NetworkCredential credentials;
                // A non-empty Username variable skips the dialog and hands the Username and
                // Password variables to CredentialsPrompt.GetCredentials.
                if (!string.IsNullOrEmpty(username))
                {
                    credentials = CredentialsPrompt.GetCredentials(username, password);
                }
                else
                {
                    // Otherwise a dialog opens with the login last saved in user settings. When it
                    // raises UpdateLogin, the new login is stored in those settings and saved.
                    CredentialsPrompt prompt = new CredentialsPrompt(true, Settings.Default.CredentialsLogin);
                    prompt.UpdateLogin += (newLogin) =>
                                 {
                                     Settings.Default.CredentialsLogin = newLogin; 
                                     Settings.Default.Save();
                                 };

                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        credentials = prompt.GetCredentials();
                    }
                    else
                    {
                        // Any dialog result other than OK ends here with an exception. Nothing is
                        // cached, so the next call prompts again.
                        throw new DeployerCoreException("Credentials were needed but the user cancelled the " +
                            "credentials prompt.");
                    }
                }

                CredentialCache cache = new CredentialCache();
                cache.Add(url, authenticationType, credentials);
                _credentials = cache;
            }

            return _credentials;
        }
        #endregion

        #region delegate InvokeMethodDelegate()
        /// <summary>
        /// Signature of the work InvokeWebServiceMethod runs; results come back boxed as object and
        /// each caller casts them back.
        /// </summary>
        delegate object InvokeMethodDelegate();
        #endregion

        #region InvokeWebServiceMethod(soapProtocol, webServiceType, errorMessage, invocationDelegate)
        /// <summary>
        /// Points the proxy at its endpoint, runs the delegate and returns its result. A
        /// WebException is handed to AuthenticationTools with GetCredentials as the credential
        /// source; when that returns true, the delegate runs exactly once more. Otherwise the
        /// WebException, like any SoapException, is wrapped in a DeployerCoreException with
        /// errorMessage. Other exceptions, including those from ThrowIfStatusError, pass through
        /// unchanged.
        /// </summary>
        private object InvokeWebServiceMethod(SoapHttpClientProtocol soapProtocol, WebServiceType webServiceType, 
            string errorMessage, InvokeMethodDelegate invocationDelegate)
        {
            this.SetWebServiceUrl(soapProtocol, webServiceType);
            try
            {
                return invocationDelegate();
            }
            catch (WebException webEx)
            {
                if (AuthenticationTools.HandleUnauthorizedException(webEx, soapProtocol, GetCredentials))
                {

                    // The retry runs inside the catch clause, so if it fails the exception leaves
                    // this method unwrapped; the sibling catch clauses cover only the try block.
                    return invocationDelegate();
                }
                throw new DeployerCoreException(errorMessage,webEx);
            }
            catch (SoapException soapEx)
            {
                throw new DeployerCoreException(errorMessage, soapEx);
            }
        }
        #endregion

        #region enum WebServiceType
        /// <summary>
        /// Selects the endpoint path and timeout variable in SetWebServiceUrl.
        /// </summary>
        enum WebServiceType
        {
            Document,
            EnumerateDB,
            Resource,
            Admin,
            AdUser,
            QueryDB
        }
        #endregion

        #region GetTemplateFromDocumentType(docTypeName)
        internal XmlDocument GetTemplateFromDocumentType(string docTypeName)
        {
            // Downloads the document type, decodes its stored template into a cab file in a new
            // random temp folder, and loads the extracted template.xml. The folder is deleted
            // afterwards, also when the extraction or the load throws.
            return (XmlDocument)InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to get template from document type.",
                () =>
                    {
                        DocumentTypeInfo docTypeInfo;
                        ThrowIfStatusError(DocumentService.GetDocumentType(docTypeName, out docTypeInfo),
                                           "Failed to get template from document type.");

                        // DecodeAttachment takes the template as a base64 string, so the stored
                        // bytes are encoded first; the resulting FileData is written out as the
                        // cab file.
                        InfoPathAttachment ipa = InfoPathAttachment.DecodeAttachment(
                            Convert.ToBase64String(docTypeInfo.Template));

                        string expandedDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        Directory.CreateDirectory(expandedDirectory);
                        try
                        {
                            string cabFileName = Path.Combine(expandedDirectory, Path.GetRandomFileName() + ".cab");
                            File.WriteAllBytes(cabFileName, ipa.FileData);

                            // Extraction must put template.xml directly in this folder, since the
                            // load below looks for it there.
                            Wrapper.ExtractFile(cabFileName, expandedDirectory);
                            XmlDocument xmlDoc = new XmlDocument();
                            // A null resolver keeps the load from fetching any external DTD or
                            // entity named in the extracted file.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(Path.Combine(expandedDirectory, "template.xml"));
                            return xmlDoc;
                        }
                        finally
                        {
                            Directory.Delete(expandedDirectory, true);
                        }
                    });
        }
        #endregion
        #region AddDocument(docTypeName, xml, name, author, description)
        /// <summary>
        /// Submits a new document and returns the service-assigned id paired with the document XML
        /// the service sends back.
        /// </summary>
        internal KeyValuePair<int, string> AddDocument(string docTypeName, string xml, string name, string author, string description)
        {
            return (KeyValuePair<int, string>)InvokeWebServiceMethod(DocumentService, 
                WebServiceType.Document, "Failed to submit the document.", 
                    () =>
                        {
                            string documentXml;
                            int docId;

                            ThrowIfStatusError(DocumentService.SubmitDocument(docTypeName, xml, name, author, 
                                description, out docId, out documentXml), "Failed to submit the document.");
                            return new KeyValuePair<int, string>(docId, documentXml);
                        });
        }
        #endregion

        #region AddDocumentWithKey(xml, documentType, key, clientDateTime, name, author, description)
        /// <summary>
        /// Same result shape as AddDocument, but the service also receives a caller-chosen key and
        /// a client timestamp, both passed through as strings without checks.
        /// </summary>
        internal KeyValuePair<int, string> AddDocumentWithKey(string xml, string documentType, string key,
            string clientDateTime, string name, string author, string description)
        {
            return (KeyValuePair<int, string>)InvokeWebServiceMethod(DocumentService, WebServiceType.Document,
                "Failed to submit the document.", 
                () =>
                    {
                        int docId;
                        string documentXml;

                        ThrowIfStatusError(DocumentService.SubmitDocumentWithKey(xml, documentType, key, 
                            clientDateTime, name, author, description, out docId, out documentXml), 
                            "Failed to submit the document.");

                        return new KeyValuePair<int, string>(docId, documentXml);
                    });
        }
        #endregion

        #region EnumerateDocumentIds(databaseName, tableName, returnColumns, filterColumns, filterCriteria)
        /// <summary>
        /// Builds a query from ';'-separated column lists and runs it on the query service; the
        /// result node comes straight from GetColumnsXMLStrQuery.
        /// </summary>
        internal XmlNode EnumerateDocumentIds(string databaseName, string tableName, string returnColumns, 
            string filterColumns, string filterCriteria)
        {
            return (XmlNode)InvokeWebServiceMethod(QueryDBService, WebServiceType.QueryDB, 
                "Failed to enumerate documents.", () => CallEnumDb(databaseName, tableName, returnColumns, 
                    filterColumns, filterCriteria));
        }

        /// <summary>
        /// None of the three strings may be null. filterCriteria needs at least as many
        /// ';'-separated parts as filterColumns, since part i of each forms one equality test;
        /// extra criteria are ignored. An empty filterColumns still splits into one empty entry,
        /// giving one test on a column with an empty name.
        /// </summary>
        private object CallEnumDb(string databaseName, string tableName, string returnColumns, string filterColumns, 
            string filterCriteria)
        {
            // Parse query string from db and columns
            string[] returnColumnsArray = returnColumns.Split(';');
            string[] filterColumnsArray = filterColumns.Split(';');
            string[] filterCriteriaArray = filterCriteria.Split(';');

            // Example: database Sales, table Orders, returnColumns "Id;Name", filterColumns
            // "Status" and filterCriteria "Open" yield <query database="Sales"
            // table="Orders"><columns><column name="Id"/><column
            // name="Name"/></columns><filter><eq><column
            // name="Status"/><value>Open</value></eq></filter></query>.
            XmlDocument queryXmlDoc = new XmlDocument();
            queryXmlDoc.LoadXml("<query database='' table=''><columns/><filter/></query>");
            // The writer from AppendChild inserts its nodes under the selected element only when
            // it is closed, so each using block must end before the document is read.
            using (XmlWriter queryWriter =
                queryXmlDoc.SelectSingleNode("/query/columns").CreateNavigator().AppendChild())
            {
                foreach (string returnColumn in returnColumnsArray)
                {
                    queryWriter.WriteStartElement("column");
                    queryWriter.WriteAttributeString("name", returnColumn);
                    queryWriter.WriteEndElement();
                }
            }
            using (XmlWriter queryWriter = 
                queryXmlDoc.SelectSingleNode("/query/filter").CreateNavigator().AppendChild())
            {
                for (int i = 0; i < filterColumnsArray.Length; i++)
                {
                    queryWriter.WriteStartElement("eq");
                    queryWriter.WriteStartElement("column");
                    queryWriter.WriteAttributeString("name", filterColumnsArray[i]);
                    queryWriter.WriteEndElement();
                    queryWriter.WriteElementString("value", filterCriteriaArray[i]);
                    queryWriter.WriteEndElement();
                }
            }

            // Database and table names are set through the DOM after the writers close, so quotes
            // or ampersands in them are escaped on output.
            queryXmlDoc.SelectSingleNode("/query/@database").Value = databaseName;
            queryXmlDoc.SelectSingleNode("/query/@table").Value = tableName;
            string queryXmlString = queryXmlDoc.InnerXml;

            return QueryDBService.GetColumnsXMLStrQuery(queryXmlString);
        }
        #endregion

        #region PerformDbQuery(queryXml)
        /// <summary>
        /// Sends caller-built query XML unchanged to the same query service CallEnumDb uses.
        /// </summary>
        internal XmlNode PerformDbQuery(string queryXml)
        {
            return (XmlNode) InvokeWebServiceMethod(QueryDBService, WebServiceType.QueryDB, "Failed to query database.",
                () => QueryDBService.GetColumnsXMLStrQuery(queryXml));
        }
        #endregion

        #region PerformDocumentXmlNodeQuery(queryXml)
        /// <summary>
        /// Runs a document query and returns the node set the service puts in its out parameter.
        /// </summary>
        internal XmlNode PerformDocumentXmlNodeQuery(string queryXml)
        {
            return (XmlNode)InvokeWebServiceMethod(DocumentService, 
                WebServiceType.Document, "Failed to query documents.",
                () =>
                    {
                        XmlNode returnNode;
                        ThrowIfStatusError(DocumentService.QueryDocumentsNodeSet(queryXml, out returnNode), 
                            "Failed to query documents.");
                        return returnNode;
                    });                
        }
        #endregion

        #region EnumerateDomains()
        /// <summary>
        /// Uses the AD proxy under WebServiceType.AdUser, so the call goes to the ADUserInfo.asmx
        /// endpoint.
        /// </summary>
        internal DomainInfo[] EnumerateDomains()
        {
            return (DomainInfo[])InvokeWebServiceMethod(AdService, 
                WebServiceType.AdUser, "Failed to enumerate user's domains.",
                () => AdService.GetMyDomains());
        }
        #endregion

        #region EnumerateDomainDocTypes(domainId)
        /// <summary>
        /// domainId is passed to the service as the group key for the summary lookup.
        /// </summary>
        internal DocumentTypeSummaryInfo[] EnumerateDomainDocTypes(string domainId)
        {
            return (DocumentTypeSummaryInfo[])InvokeWebServiceMethod(DocumentService, 
                WebServiceType.Document, "Failed to enumerate document types for domain.",
                () =>
                    {
                        DocumentTypeSummaryInfo[] docTypes;
                        ThrowIfStatusError(DocumentService.GetDocumentTypeSummariesByGroup(domainId, out docTypes),
                            "Failed to enumerate document types for domain.");
                        return docTypes;
                    });
        }
        #endregion

        #region GetListItems(listName, viewName, query, viewFields, rowLimit, queryOptions)

        /// <summary>
        /// Calls the GetListItems SOAP method directly rather than through a proxy, reusing the
        /// document proxy's current Url and Timeout. Reading DocumentService here applies
        /// DocServiceTimeout again, but SetWebServiceUrl is not called. The response is reshaped by
        /// xsl\TransformGetListItemsResults.xsl from the folder holding the executing assembly. Any
        /// exception, including a missing stylesheet, becomes a DeployerCoreException.
        /// </summary>
        internal XmlNode GetListItems(string listName, string viewName, XmlNode query, XmlNode viewFields, 
            string rowLimit, XmlNode queryOptions)
        {
            // Optional XmlNode arguments are left out when null, while listName, viewName and
            // rowLimit are always sent, as empty elements when null.
            Dictionary<string, object> paramList = new Dictionary<string, object>();
            paramList.Add("listName", listName);
            paramList.Add("viewName", viewName);
            if (query != null)
            {
                paramList.Add("query", query);
            }
            if (viewFields != null)
            {
                paramList.Add("viewFields", viewFields);
            }
            paramList.Add("rowLimit", rowLimit);
            if (queryOptions != null)
            {
                paramList.Add("queryOptions", queryOptions);
            }

            try
            {
                XmlDocument xmlDoc = CallWebMethodCatch401("GetListItems", 
                    DocumentService.Url, DocumentService.Timeout, paramList);

                StringWriter sw = new StringWriter();
                XslCompiledTransform xsl = new XslCompiledTransform();
                string transformFile = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    "xsl\\TransformGetListItemsResults.xsl");
                xsl.Load(transformFile);
                xsl.Transform(xmlDoc, null, sw);

                XmlDocument returnDoc = new XmlDocument();
                returnDoc.LoadXml(sw.ToString());
                sw.Close();

                return returnDoc;
            }
            catch (Exception e)
            {
                throw new DeployerCoreException("Failed to retrieve list items.", e);
            }
        }

        /// <summary>
        /// Calls the given web method.  If the call returns unauthorized, this method will call GetCredentials and try again.
        /// </summary>
        private XmlDocument CallWebMethodCatch401(string methodName, string serviceUrl, int timeout,
            Dictionary<string, object> parameters)
        {
            try
            {
                return CallWebMethod(methodName, serviceUrl, timeout, parameters, null);
            }
            catch (WebException ex)
            {
                // Check for unauthorized exception and credentials.
                ICredentials cred;
                // The helper returns the credentials to retry with, or null, in which case the
                // original exception is rethrown with its stack intact. Only one retry is made,
                // and its failure propagates as is.
                if ((cred = AuthenticationTools.HandleUnauthorizedException(ex, serviceUrl, GetCredentials)) != null)
                    return CallWebMethod(methodName, serviceUrl, timeout, parameters, cred);
                else
                    throw;
            }
            
        }

        /// <summary>
        /// Posts a hand-built SOAP 1.1 envelope and loads the whole response as XML. Each parameter
        /// becomes a child of the method element in the service namespace, with text from
        /// GetParamValue. For example, GetListItems with listName "Forms" sends
        /// &lt;GetListItems&gt;&lt;listName&gt;Forms&lt;/listName&gt;...&lt;/GetListItems&gt;
        /// inside soap:Envelope/soap:Body.
        /// </summary>
        private static XmlDocument CallWebMethod(string methodName, string serviceUrl, int timeout,
        Dictionary<string, object> parameters, ICredentials credentials)
        {
            XmlDocument returnXml = new XmlDocument();
            returnXml.XmlResolver = null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            request.Method = "POST";
            request.PreAuthenticate = true;
            request.Headers.Add("SOAPAction", "http://norrevik.com/webservices/" + methodName);
            request.UserAgent = c_webServiceClientString;
            // When no credentials are passed, the default credentials of the running account are
            // used.
            if (credentials != null)
                request.Credentials = credentials;
            else
                request.UseDefaultCredentials = true;

            request.ContentType = "text/xml; charset=utf-8";
            // HttpWebRequest.Timeout is in milliseconds, so the timeout passed in is read as
            // milliseconds.
            request.Timeout = timeout;

            // Write SOAP message
            using (Stream requestStream = request.GetRequestStream())
            using (XmlWriter xmlWriter = new XmlTextWriter(requestStream, Encoding.UTF8))
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("soap", "Envelope",
                    "http://schemas.xmlsoap.org/soap/envelope/");
                xmlWriter.WriteStartElement("soap", "Body",
                    @"http://schemas.xmlsoap.org/soap/envelope/");

                xmlWriter.WriteStartElement(methodName,
                    "http://norrevik.com/webservices/");
                foreach (KeyValuePair<string, object> pair in parameters)
                {
                    xmlWriter.WriteStartElement(pair.Key,
                        "http://norrevik.com/webservices/");
                    // WriteValue escapes the string, so an XmlNode's OuterXml travels as escaped
                    // text, not as nested elements.
                    xmlWriter.WriteValue(GetParamValue(pair.Value));
                    xmlWriter.WriteEndElement();
                }
                // These three calls close the method, Body and Envelope elements in that order;
                // the writer and stream are disposed before GetResponse, so the request body is
                // complete.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }

            using (WebResponse response = request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            {
                returnXml.Load(responseStream);
            }
            return returnXml;
        }

        /// <summary>
        /// Turns a parameter into element text: null gives an empty string, an XmlNode gives its
        /// outer markup, and anything else gives its ToString().
        /// </summary>
        private static string GetParamValue(object param)
        {
            if (param == null)
                return string.Empty;

            XmlNode node = param as XmlNode;
            if (node != null)
                return node.OuterXml;

            return param.ToString();
        }

        #endregion

        #region RemoveDocument(docId)
        /// <summary>
        /// Returns true on success; a failed status throws instead, so false is never returned.
        /// </summary>
        internal bool RemoveDocument(int docId)
        {
            return (bool)InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to remove the document.",
                () =>
                    {
                        ThrowIfStatusError(DocumentService.RemoveDocument(docId), "Failed to remove the document.");
                        return true;
                    });
        }
        #endregion

        #region SetDocumentType(docTypeName, fileName, templateBytes)
        /// <summary>
        /// Uploads a template under a document type name. fileName and templateBytes are packed
        /// into an InfoPath attachment and stored as its decoded bytes. If the type can be read,
        /// its existing settings are kept and only Template is replaced. Any unsuccessful read, not
        /// just a missing type, leads to a fresh type from GetDoctypeForTemplate.
        /// </summary>
        internal void SetDocumentType(string docTypeName, string fileName, byte[] templateBytes)
        {
            InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to submit the document type.",
                () =>
                    {
                        byte[] template = Convert.FromBase64String(
                            InfoPathAttachment.EncodeFileToBase64(fileName, templateBytes));

                        DocumentTypeInfo docTypeInfo;
                        StatusInfo returnStatus = DocumentService.GetDocumentType(docTypeName, out docTypeInfo);

                        if (returnStatus.Success)
                        {
                            docTypeInfo.Template = template;
                        }
                        else
                        {
                            docTypeInfo = GetDoctypeForTemplate(docTypeName, template);
                        }

                        ThrowIfStatusError(DocumentService.SetDocumentType(docTypeInfo, null, null), 
                            "Failed to submit the document type.");
                        return null;
                    });
        }
        #endregion

        #region RemoveAllDocuments(docTypeName)
        internal void RemoveAllDocuments(string docTypeName)
        {
            InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to remove all documents.",
                () =>
                    {
                        ThrowIfStatusError(DocumentService.RemoveAllDocumentsForType(docTypeName), 
                            "Failed to remove all documents.");
                        return null;
                    });
        }
        #endregion

        #region GetDocument(docId)
        internal XmlDocument GetDocument(int docId)
        {
            // The document is read over plain HTTP from "<base>/Documents/<id>/file.xml". For
            // example, id 42 gives ".../Documents/42/file.xml". The response stream is closed once
            // it is read.
            using (Stream fileStream = GetFileStream(BaseDbxlUrl + "/Documents/" + docId + "/file.xml"))
            {
                XmlDocument returnDoc = new XmlDocument();
                returnDoc.XmlResolver = null;
                returnDoc.Load(fileStream);
                return returnDoc;
            }
        }
        #endregion

        #region GetDocumentInfo(docId)
        internal DocumentInfo GetDocumentInfo(int docId)
        {
            return InvokeWebServiceMethod(DocumentService,
                WebServiceType.Document, "GetDocumentSummary Failed",
                () =>
                    {
                        DocumentInfo documentInfo;
                        ThrowIfStatusError(
                        DocumentService.GetDocument(docId, out documentInfo),
                        "GetDocumentSummary failed");
                        return documentInfo;
                    }) as DocumentInfo;
        }
        #endregion

        #region GetFileStream(uri)
        /// <summary>
        /// Opens a download stream with the running account's default credentials and the same
        /// User-Agent as CallWebMethod. When the helper returns true for a WebException, one retry
        /// is made; otherwise the exception is wrapped with the URI in its message. The caller owns
        /// the returned stream and must dispose it.
        /// </summary>
        private Stream GetFileStream(string uri)
        {
            WebClient client = new WebClient();
            client.UseDefaultCredentials = true;
            client.Headers[HttpRequestHeader.UserAgent] = c_webServiceClientString;

            try
            {
                return client.OpenRead(uri);
            }
            catch (WebException exception)
            {
                if (AuthenticationTools.HandleUnauthorizedException(exception, client, uri, GetCredentials))
                {
                    client.Headers[HttpRequestHeader.UserAgent] = c_webServiceClientString;
                    return client.OpenRead(uri);
                }
                else
                {
                    throw new DeployerCoreException("Error downloading file: " + uri, exception);
                }
            }
        }

        /// <summary>
        /// User-Agent sent by both raw HTTP paths, CallWebMethod and GetFileStream.
        /// </summary>
        private const string c_webServiceClientString = "Mozilla/4.0 (compatible; MSIE 6.0; MS Web Services Client Protocol 2.0.50727.3053)";
        #endregion

        #region ReshredDocument(docId)
        /// <summary>
        /// Asks the admin service to reshred one document; returns true on success and throws
        /// otherwise, never returning false.
        /// </summary>
        internal bool ReshredDocument(int docId)
        {
            return (bool)InvokeWebServiceMethod(AdminService, WebServiceType.Admin, 
                "Failed to reshred the document.",
                () =>
                    {
                        ThrowIfStatusError(AdminService.ReshredDocument(docId), "Failed to reshred the document.");
                        return true;
                    });
        }
        #endregion

        #region BulkEditDocuments(documentEdits)
        /// <summary>
        /// Sends all edits in one admin call and returns the EditResults array the service gives
        /// back; only a failed overall status throws.
        /// </summary>
        internal EditResults[] BulkEditDocuments(EditDocuments[] documentEdits)
        {
            return (EditResults[])InvokeWebServiceMethod(AdminService, 
                WebServiceType.Admin, "Failed to bulk edit the documents.",
                () =>
                    {
                        EditResults[] results;
                        ThrowIfStatusError(AdminService.BulkEditDocuments(documentEdits, out results),
                            "Failed to bulk edit the documents.");
                        return results;
                    });
        }
        #endregion

        #region ListResources(docTypeName)
        /// <summary>
        /// Returns only the names of the type's resources, in the order the service listed them.
        /// </summary>
        internal string[] ListResources(string docTypeName)
        {
            return (string[])InvokeWebServiceMethod(ResourceService, 
                WebServiceType.Resource, "Failed to list resources.",
                () =>
                    {
                        ResourceInfo[] resources = null;
                        StatusInfo status = ResourceService.ListResources(docTypeName, out resources);
                        ThrowIfStatusError(status, "Failed to list resources.");
                        List<string> resourceNames = new List<string>();
                        foreach (ResourceInfo resource in resources)
                        {
                            resourceNames.Add(resource.Name);
                        }
                        return resourceNames.ToArray();
                    });
        }
        #endregion

        #region CreateGlobalResource(docTypeName, resourceName, description)
        /// <summary>
        /// Creates a resource with a name and description; the two trailing service arguments are
        /// passed as null.
        /// </summary>
        internal void CreateGlobalResource(string docTypeName, string resourceName, string description)
        {
            InvokeWebServiceMethod(ResourceService, WebServiceType.Resource, "Failed to create a new resource.",
                () =>
                    {
                        ThrowIfStatusError(ResourceService.CreateResource(docTypeName, resourceName, description, null, null),
                            "Failed to create a new resource.");
                        return null;
                    });
        }
        #endregion

        #region GetGlobalResource(docTypeName, resourceName)
        /// <summary>
        /// The lambda fills the captured resourceXml through the out parameter, so it holds the
        /// response node once the call returns. The node is then copied by markup into a new
        /// XmlDocument, detached from the response.
        /// </summary>
        internal XmlDocument GetGlobalResource(string docTypeName, string resourceName)
        {
            XmlNode resourceXml = null;
            InvokeWebServiceMethod(ResourceService, WebServiceType.Resource, "Failed to retrieve a resource.",
                () => 
                    {
                        ThrowIfStatusError(ResourceService.GetResourceXml(docTypeName, resourceName, out resourceXml),
                            "Failed to retrieve a resource.");
                        return null;
                    });
            return new XmlDocument { InnerXml = resourceXml.OuterXml };
        }
        #endregion

        #region RemoveResource(docTypeName, resourceName)
        internal void RemoveResource(string docTypeName, string resourceName)
        {
            InvokeWebServiceMethod(ResourceService, WebServiceType.Resource, "Failed to delete a resource.",
                () =>
                    {
                        ThrowIfStatusError(ResourceService.DeleteResource(docTypeName, resourceName),
                            "Failed to delete a resource.");
                        return null;
                    });
        }
        #endregion

        #region SaveResourceXml(docTypeName, resourceName, resourceXml)
        /// <summary>
        /// Stores the given node as the resource's XML content.
        /// </summary>
        internal void SaveResourceXml(string docTypeName, string resourceName, XmlNode resourceXml)
        {
            InvokeWebServiceMethod(ResourceService, WebServiceType.Resource, "Failed to set resource xml.",
                () =>
                {
                    ThrowIfStatusError(ResourceService.SaveResourceXml(docTypeName, resourceName, resourceXml),
                        "Failed to set resource xml.");
                    return null;
                });
        }
        #endregion

        #region RemoveDocumentType(docTypeName)
        internal void RemoveDocumentType(string docTypeName)
        {
            InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to remove the document type.",
                () =>
                    {
                        ThrowIfStatusError(DocumentService.RemoveDocumentType(docTypeName), 
                            "Failed to remove the document type.");
                        return null;
                    });
        }
        #endregion

        #region GetDocumentTypeId(domainId, documentTypeName)
        /// <summary>
        /// Looks up a type's id by name, optionally scoped to a domain written as "##" plus its
        /// number: domainId 15 becomes "##15", and null is sent as null. The delegate boxes an int,
        /// so it is unboxed as int and then widened to long; unboxing straight to long would throw
        /// InvalidCastException.
        /// </summary>
        internal long GetDocumentTypeId(long? domainId, string documentTypeName)
        {
            var domainIdString = domainId != null ? "##" + domainId.Value : null;
            return (int)InvokeWebServiceMethod(DocumentService, WebServiceType.Document, "Failed to retrieve the document type's id.  Please ensure you are using the correct document type name.",
                () =>
                    {
                        int documentTypeId;
                        ThrowIfStatusError(DocumentService.GetDocumentTypeId(documentTypeName, domainIdString, out documentTypeId), "Failed to retrieve the document type's id.  Please ensure you are using the correct document type name.");
                        return documentTypeId;
                    });
            
        }
        #endregion
    }
}
