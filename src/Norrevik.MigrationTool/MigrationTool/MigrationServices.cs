/*
 * Moves document-service content between a server and the local file system for a migration tool.
 * Every public method takes the deployer object model plus string arguments, parses those strings
 * into booleans or numbers where needed, and returns an XmlNode result. Document type mappings
 * travel through SOAP calls: GetMappingWithCredentials and GetMapping fetch a mapping, and
 * SetMapping and SaveMappingWithCredentials write one back. Documents travel through the object
 * model into folders of XML files, alongside key record files. ImportDocuments emits DocIdMapping
 * elements, and the remap methods read those back through XPath, so imports must run before
 * remapping.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

using Norrevik.DocumentDeployer.Core;
using static Norrevik.DocumentDeployer.Core.Logging;
using Norrevik.MigrationTool.Utility;
using Norrevik.Util;

namespace Norrevik.MigrationTool
{
	/// <summary>
	///  This is the MigrationServices class. It has all the methods used by the tool.
	/// </summary>
	public class MigrationServices
    {
        /// <summary>
        /// Target namespace of the web service. It also forms the SOAPAction header:
        /// GetSoapWebRequest appends the web method name to it and wraps the result in quotes.
        /// </summary>
        private const string WebserviceNamespace = "http://norrevik.com/webservices/";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Composite format string whose {0} receives the SOAP body. The declaration promises
        /// UTF-8, which matches the StreamWriter default encoding used in GetSoapWebRequest.
        /// </summary>
        private const string SoapEnvelope = 
            @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""no""?>" +
            @"<SOAP-ENV:Envelope xmlns:SOAPSDK1=""http://www.w3.org/2001/XMLSchema"" xmlns:SOAPSDK2=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:SOAPSDK3=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:SOAP-ENV=""" + SoapNamespace + @""">" +
            @"<SOAP-ENV:Body>{0}</SOAP-ENV:Body></SOAP-ENV:Envelope>";
        /// <summary>
        /// Body of the GetDocumentType call. The caller must XML-escape the value it passes as {0},
        /// because the text is spliced in raw; GetMapping does this with SecurityElement.Escape.
        /// </summary>
        private const string SoapBodyGetDocumentType =
            @"<tns:GetDocumentType xmlns:tns=""" + WebserviceNamespace + @"""><tns:docTypeName>" +
            @"{0}</tns:docTypeName></tns:GetDocumentType>";

        /// <summary>
        /// Method names appended to WebserviceNamespace to form the SOAPAction header, for example
        /// the namespace followed by GetDocumentType, all inside double quotes.
        /// </summary>
        private const string WebMethodNameGetDocumentType = "GetDocumentType";
        private const string WebMethodNameSetDocumentType = "SetDocumentType";

        /// <summary>
        /// Folder names swapped by ReplaceLastOccurrence: export writes documents to a Documents
        /// folder when a missing SampleDocs folder is requested, and import looks for that
        /// Documents folder first.
        /// </summary>
        private const string SampleDocsFolder = "SampleDocs";
        private const string DocumentsFolder = "Documents";

		// The base version of DBXL that this version of the ILM functionality
		// is compatible with
		public const string BaseVersion = "2.8.*";

        /// <summary>
        /// Path of the template mapping document that GetMapping loads on every call. It must
        /// contain a /s0:SetDocumentType element whose docType descendant can be replaced.
        /// </summary>
        private string _emptyMappingPath;
        /// <summary>
        /// Milliseconds, assigned to HttpWebRequest.Timeout before each GetResponse call.
        /// </summary>
        private int _webserviceTimeout;
        /// <summary>
        /// Seconds, assigned to SqlConnectionStringBuilder.ConnectTimeout in DeployTables.
        /// </summary>
        private int _sqlTimeout;

        /// <summary>
        /// Matches the whole string "##" followed by one or more digits. For example "##42"
        /// captures id "42", while "#42", "##4a" and "x##42" do not match.
        /// </summary>
        private static Regex s_encodedIdRegex = new Regex("^\\#\\#(?<id>\\d+)$");

        /// <summary>
        /// The export step writes a file with this name into the document folder, holding the type
        /// id under /exportedTypeInfo/typeId. The import step reads that same name back, so the
        /// constants must stay in step.
        /// </summary>
        private const string c_exportedTypeInfo_root = "exportedTypeInfo";
        private const string c_typeId_node = "typeId";
        private const string c_exported_pathToTypeId = "/exportedTypeInfo/typeId";
        private const string c_exportedTypeInfoFileName = "exportedTypeInfo.xmgt";
        /// <summary>
        /// Static counter shared by all instances. GetTempFolder appends it to the tick count so
        /// that two calls within the same tick still produce different names.
        /// </summary>
        private static int tempFolderSuffix;
        /// <summary>
        /// Logged by each loop that stops early because objectModel.CancelCurrentOperation turned
        /// true.
        /// </summary>
        private const string c_executionAbortedMsg = "Execution aborted at user's request";
        /// <summary>
        /// Prefix bound to WebserviceNamespace. Many XPath strings in this class spell "s0:"
        /// literally, so changing this value alone would break them.
        /// </summary>
        private const string c_norrevikNamespacePrefix = "s0";

        #region Constructor
		/// <summary>
		/// Defaults: 100000 ms (100 seconds) for web requests and 15 seconds for SQL connects.
		/// </summary>
		public MigrationServices(string emptyMappingPath)
        {
            _emptyMappingPath = emptyMappingPath;
            _webserviceTimeout = 100000;
            _sqlTimeout = 15;
        }

	    /// <summary>
	    /// Both timeouts arrive as strings and go through int.Parse, so text that is not a number
	    /// throws FormatException, and values beyond the int range throw OverflowException, before
	    /// the instance exists.
	    /// </summary>
	    public MigrationServices(string emptyMappingPath, string documentServiceTimeout, string sqlTimeout)
	    {
	        _emptyMappingPath = emptyMappingPath;
            _webserviceTimeout = int.Parse(documentServiceTimeout);
            _sqlTimeout = int.Parse(sqlTimeout);
	    }

        /// <summary>
        /// Returns the number from the "##{id}" form, or null for any other text. For example
        /// "##17" gives 17 and "Orders" gives null. A digit run too long for an int still matches
        /// the regex, but int.Parse then throws OverflowException.
        /// </summary>
        private static int? CheckForEncodedId(string value)
        {
            Match m = s_encodedIdRegex.Match(value);
            if (m.Success)
            {
                return int.Parse(m.Groups["id"].Value);
            }
            return null;
        }
		#endregion
		
		#region Common utility methods
       
		/// <summary>
		/// Builds a new document for every call, so result nodes from different calls never share
		/// an owner. Callers add children through returnNode.OwnerDocument.
		/// </summary>
		private static XmlNode MakeReturnNode()
		{
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<MigrationMethodResult/>");
            return doc.SelectSingleNode("/MigrationMethodResult");
		}

		/// <summary>
		/// Creates a POST request and writes the whole envelope before returning, so the caller
		/// only sets properties such as Timeout and then calls GetResponse.
		/// </summary>
		private static HttpWebRequest GetSoapWebRequest(string webServiceUri, string webMethod, string soapBody, ICredentials credentials)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(webServiceUri);
			request.Method = "POST";
			request.Headers.Add("SOAPAction", string.Format("\"{0}{1}\"", WebserviceNamespace, webMethod));
			request.ContentType = @"text/xml; charset=""UTF-8""";
			request.UserAgent = "SOAP Toolkit 3.0";
            // A null credentials argument means the process's default credentials. That is the
            // first attempt made by the WithCredentials wrappers.
            request.Credentials = credentials == null ? CredentialCache.DefaultCredentials : credentials;

			//Write to request stream  
			using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
			{
			    // StreamWriter(Stream) encodes as UTF-8 without a byte order mark, which matches
			    // the envelope declaration. Disposing the writer closes the request stream and so
			    // finishes the body.
			    sw.Write(string.Format(SoapEnvelope, soapBody));
			}

			return request;
		}

		/// <summary>
		/// Returns the InnerText of the first node matched by xpath, or string.Empty when nothing
		/// matches. Callers therefore cannot tell a missing node from an empty one.
		/// </summary>
		private static string GetNodeValue(XmlNode rootNode, string xpath, XmlNamespaceManager nsManager)
		{			
			XmlNode target = rootNode.SelectSingleNode(xpath, nsManager);
			if (target != null)
			{
				return target.InnerText;
			}
			
            return string.Empty;
		}

		/// <summary>
		/// Always throws, even when the XPath matches nothing; the message is then a single
		/// newline. For example, with two ErrorInfo nodes the message holds one "Code: Description"
		/// line for each, after a leading blank line.
		/// </summary>
		private static void ParseErrors(XmlNode ndSource, string strErrorsXPath, XmlNamespaceManager nsManager)
		{
			string exceptionMessage = "\n"; 
			foreach (XmlNode anError in ndSource.SelectNodes(strErrorsXPath, nsManager))
			{				
				exceptionMessage += "\n" + GetNodeValue(anError, "s0:Code", nsManager) + ": " + GetNodeValue(anError, "s0:Description", nsManager);                
			}
			throw new Exception(exceptionMessage);
		}

		/// <summary>
		/// Replaces a child of the target node with a deep copy of the source node. When
		/// strSourceXPath is non-empty, both nodes are found by XPath; otherwise the nodes passed
		/// in are used directly. The node found by strTargetParentXPath must be a direct child of
		/// the chosen target node, or ReplaceChild throws.
		/// </summary>
		private static void CopyNodes(XmlNode ndSource, string strSourceXPath, XmlNode ndTarget, string strTargetXPath, string strTargetParentXPath, XmlNamespaceManager nsManager)
		{			
			XmlNode ndSNode = null;
			XmlNode ndSTarget = null;
			if (strSourceXPath != "") 
			{
				ndSNode = ndSource.SelectSingleNode(strSourceXPath, nsManager);
			}
			else 
			{
				ndSNode = ndSource;
			}

			if (strSourceXPath != "") 
			{
				ndSTarget = ndTarget.SelectSingleNode(strTargetXPath, nsManager);
			}
			else
			{
				ndSTarget = ndTarget;
			}

			// ImportNode is required because a node owned by the response document cannot be
			// inserted into the template document as it stands.
			XmlNode newNode = ndSTarget.OwnerDocument.ImportNode(ndSNode, true);
			ndSTarget.ReplaceChild(newNode, ndTarget.SelectSingleNode(strTargetParentXPath, nsManager));
		}

	    /// <summary>
	    /// The object model resolves the service base address from the variable named in the
	    /// ResolveXPath call, and the asmx endpoint path is appended to it.
	    /// </summary>
	    private static string GetDocumentServiceUrl(IDeployerObjectModel objectModel)
	    {
	        return objectModel.ResolveXPath("$DBXLUrl") + "/DbxlDocumentService.asmx";
	    }
		#endregion

		#region WebService Call
		/// <summary>
		/// Calls GetDocumentType and splices the returned docType into a freshly loaded copy of the
		/// empty mapping template. The result is therefore a ready-made SetDocumentType request
		/// that SaveMapping can send back unchanged. A failed call throws through ParseErrors, and
		/// an HTTP 401 surfaces as a WebException for GetMappingWithCredentials to handle.
		/// </summary>
		private XmlDocument GetMapping(string docType, ICredentials credentials, IDeployerObjectModel objectModel)
		{
			string soapBody = string.Format(SoapBodyGetDocumentType, System.Security.SecurityElement.Escape(docType));

			HttpWebRequest request = GetSoapWebRequest(GetDocumentServiceUrl(objectModel), WebMethodNameGetDocumentType, soapBody, credentials);
		    request.Timeout = _webserviceTimeout;
            
			WebResponse response = request.GetResponse();
			XmlDocument responseDoc = new XmlDocument();
			// With a null resolver, no external DTDs or entities referenced by the response are
			// fetched while it loads.
			responseDoc.XmlResolver = null;
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				responseDoc.LoadXml(reader.ReadToEnd());
			}

			XmlNamespaceManager documentNSMgr = new XmlNamespaceManager(responseDoc.NameTable);
			documentNSMgr.AddNamespace("soap", SoapNamespace);
			documentNSMgr.AddNamespace(c_norrevikNamespacePrefix, WebserviceNamespace);

			XmlDocument doc = new XmlDocument();
			doc.Load(_emptyMappingPath);			
			
			// When the Success node is missing, GetNodeValue returns an empty string and
			// Convert.ToBoolean throws FormatException. Values "true" and "false" parse without
			// regard to case.
			if (Convert.ToBoolean(GetNodeValue(responseDoc, "/soap:Envelope/soap:Body/s0:GetDocumentTypeResponse/s0:GetDocumentTypeResult/s0:Success", documentNSMgr)))
			{
				XmlNode dataSourceNode = responseDoc.SelectSingleNode("/soap:Envelope/soap:Body/s0:GetDocumentTypeResponse/s0:docType/s0:DataSource", documentNSMgr);                
				// The service returns DataSource as Base64 of Triple DES ciphertext.
				// Helper.DecryptFromBase64 reverses that, so the saved mapping carries the plain
				// text.
				dataSourceNode.InnerText = Helper.DecryptFromBase64(dataSourceNode.InnerText);

                if (dataSourceNode.InnerText.Equals(""))
                {
                    // RemoveAll clears attributes as well as children, so an empty DataSource
                    // leaves a bare element.
                    dataSourceNode.RemoveAll();
                }

				// Replaces the template's docType with the server's docType. The server copy now
				// holds the decrypted DataSource.
				CopyNodes(responseDoc, "/soap:Envelope/soap:Body/s0:GetDocumentTypeResponse/s0:docType", doc, "/s0:SetDocumentType", "//s0:docType", documentNSMgr);
                
			}
			else
			{
				// ParseErrors never returns, so the final return statement runs only on the
				// success branch.
				ParseErrors(responseDoc, "/soap:Envelope/soap:Body/s0:GetDocumentTypeResponse/s0:GetDocumentTypeResult/s0:Errors/s0:ErrorInfo", documentNSMgr);
			}

		    return doc;
		}

        /// <summary>
        /// Shared success check for SOAP responses. It reads the first Success element anywhere
        /// under the Body, and when that value is false it throws DeployerCoreException built from
        /// the first ErrorInfo's Code and Description. Any later ErrorInfo elements are not
        /// reported.
        /// </summary>
        private void ParseResponseForErrors(XmlDocument responseDoc)
        {
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(responseDoc.NameTable);
            namespaceManager.AddNamespace("tns", WebserviceNamespace);
            namespaceManager.AddNamespace("soap", SoapNamespace);

		    // bool.Parse accepts "True" or "false" in any letter case, but not "1" or "0".
		    bool success =
		        bool.Parse(responseDoc.SelectSingleNode("/soap:Envelope/soap:Body//tns:Success", namespaceManager).
		                       InnerText);
            if (!success)
		    {
		        XmlNode errorInfo = responseDoc.SelectSingleNode("/soap:Envelope/soap:Body//tns:ErrorInfo", namespaceManager);
		        string code = errorInfo.SelectSingleNode("tns:Code", namespaceManager).InnerText;
		        string description = errorInfo.SelectSingleNode("tns:Description", namespaceManager).InnerText;

		        throw new DeployerCoreException(string.Format("Web method returned error: {0}: {1}", code, description));
		    }
		}

        /// <summary>
        /// Adjusts a loaded mapping for the target system and sends it through
        /// SaveMappingWithCredentials. It sets the connection-string and enumeration-database
        /// overrides, makes sure the list, ID, FriendlyName and DomainId nodes exist, applies the
        /// name override, and replaces list URLs in document order. Every change is made in memory
        /// before the single save at the end.
        /// </summary>
        private void SetMapping(XmlDocument mappingDocument, string targetDbConnectionString, IDeployerObjectModel objectModel,
			string docTypeNameOverride, long domainId, string[] sharePointUrls)
        {
            XmlNamespaceManager namespaces= new XmlNamespaceManager(mappingDocument.NameTable);
            namespaces.AddNamespace("tns", WebserviceNamespace);
            namespaces.AddNamespace("xsi", XsiNamespace);

            XmlNode nodeOverrideConnectionString= mappingDocument.SelectSingleNode
                ("/tns:SetDocumentType/tns:overrideDbConnectionString", namespaces);

            // create nodes for cross-site deployment if needed
            if (nodeOverrideConnectionString == null)
            {
                // When the mapping has no override element, one is created in the service
                // namespace and appended as the last child of the root.
                nodeOverrideConnectionString = mappingDocument.CreateElement
                    ("overrideDbConnectionString", WebserviceNamespace);
                mappingDocument.DocumentElement.AppendChild(nodeOverrideConnectionString);
            }

            // Parsing the connection string throws ArgumentException on a malformed string, before
            // any node is changed beyond the element created above.
            string sourceDataSource = new SqlConnectionStringBuilder(targetDbConnectionString).DataSource;

            // only write to XML if both the database name and the data source are set,
            // or if targetDbConnectionString is empty
            if ((!string.IsNullOrEmpty(new SqlConnectionStringBuilder(targetDbConnectionString).InitialCatalog) &&
                 !string.IsNullOrEmpty(sourceDataSource)) || string.IsNullOrEmpty(targetDbConnectionString))
            {
                nodeOverrideConnectionString.InnerText = targetDbConnectionString;
            }

            XmlNode nodeOverrideEnumDbDatabase = mappingDocument.SelectSingleNode
                ("/tns:SetDocumentType/tns:overrideEnumDbDatabase", namespaces);
            if (nodeOverrideEnumDbDatabase == null)
            {
                nodeOverrideEnumDbDatabase = mappingDocument.CreateElement
                    ("overrideEnumDbDatabase", WebserviceNamespace);
                mappingDocument.DocumentElement.AppendChild(nodeOverrideEnumDbDatabase);
            }
            // Unlike the connection override, this element is always rewritten: its text becomes
            // the catalog name, or empty when the string names no catalog.
            nodeOverrideEnumDbDatabase.InnerText =
                new SqlConnectionStringBuilder(targetDbConnectionString).InitialCatalog;

            XmlNode nodeDocType= mappingDocument.SelectSingleNode
                ("/tns:SetDocumentType/tns:docType", namespaces);

            // Clear the DataSource node if the connection string is empty
            if (string.IsNullOrEmpty(targetDbConnectionString))
            {
                XmlNode nodeDataSource = nodeDocType.SelectSingleNode("tns:DataSource", namespaces);
                if (nodeDataSource != null)
                {
                    nodeDataSource.InnerText= string.Empty;
                }
            }

		    // The Name element is read before the override below changes it, so a newly created
		    // FriendlyName gets the name from the file, not the override.
		    XmlNode nodeDoctypeName= nodeDocType.SelectSingleNode("tns:Name", namespaces);
            const string SharePointListsPredecessor = "tns:PI";
            // Each EnsureNode call places a missing node after the one ensured just before it:
            // SharePointLists after PI, ID after SharePointLists, FriendlyName after ID, and
            // DomainId after FriendlyName. Reordering these calls changes where new nodes land.
            EnsureNode(nodeDocType, "tns", "SharePointLists", SharePointListsPredecessor, namespaces, string.Empty);
            EnsureNode(nodeDocType, "tns", "ID", "tns:SharePointLists", namespaces, null);
            EnsureNode(nodeDocType, "tns", "FriendlyName", "tns:ID", namespaces, nodeDoctypeName.InnerText);
			if (!string.IsNullOrEmpty(docTypeNameOverride))
			{
				nodeDoctypeName.InnerText= docTypeNameOverride;
			}
            // A DomainId of 0 means none: SetValue then empties the node and marks it
            // xsi:nil="true". Any other value replaces the text and drops a nil marker.
            XmlNode domainIdNode = EnsureNode(nodeDocType, "tns", "DomainId", "tns:FriendlyName", namespaces, null);
            SetValue(domainIdNode, namespaces, domainId == 0 ? null : domainId.ToString());

			// URLs are assigned by position in document order. For example, with three URL nodes
			// and the array ["a","b"], the third node throws. With two nodes and three URLs, the
			// third URL is ignored.
			if (sharePointUrls != null)
			{
                int index= 0;
                foreach (XmlNode urlNode in mappingDocument.SelectNodes(
                    "/tns:SetDocumentType/tns:docType/tns:SharePointLists/tns:SharePointListMapInfo/tns:SharePointListUrl", namespaces))
                {
                    if (index >= sharePointUrls.Length)
                    {
                        // The throw happens before SaveMappingWithCredentials, so URLs replaced
                        // earlier in the loop are never sent to the server.
                        throw new DeployerCoreException("Insufficient number of SharePoint replacement URLs was passed in");
                    }
                    urlNode.InnerText= sharePointUrls[index];
                    index++;
                }
			}

            SaveMappingWithCredentials(mappingDocument, objectModel);
        }

        /// <summary>
        /// First tries the save with default credentials. On an HTTP 401 it asks the object model
        /// for credentials, passing the service address and the authentication type read from the
        /// response, and retries exactly once. Any other WebException, including one without a
        /// response, such as a timeout, is rethrown.
        /// </summary>
        private void SaveMappingWithCredentials(XmlDocument mappingDocument, IDeployerObjectModel objectModel)
        {
            try
            {
                SaveMapping(mappingDocument, null, objectModel);
            }
            catch (WebException wex)
            {
                HttpWebResponse wr = (HttpWebResponse) wex.Response;
                if (wr != null && wr.StatusCode == HttpStatusCode.Unauthorized)
                {
                    //Credentials will be returned, or the operation will throw an exception.
                    ICredentials credentials = objectModel.GetCredentials(
                        new Uri(GetDocumentServiceUrl(objectModel)), objectModel.GetAuthenticationType(wr));
                    // Failures on this second attempt propagate; no further retries happen.
                    SaveMapping(mappingDocument, credentials, objectModel);
                }
                else 
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends the mapping's root element as the SOAP body. This works because the root element
        /// is itself the SetDocumentType call element, as GetMapping builds it. A failure reported
        /// in the response throws through ParseResponseForErrors.
        /// </summary>
        private void SaveMapping(XmlDocument mappingDocument, ICredentials credentials, IDeployerObjectModel objectModel)
        {
            string soapBody = mappingDocument.DocumentElement.OuterXml;

            HttpWebRequest request = GetSoapWebRequest(GetDocumentServiceUrl(objectModel), WebMethodNameSetDocumentType, soapBody, credentials);
            request.Timeout= _webserviceTimeout;
            
            WebResponse response= request.GetResponse();
            XmlDocument responseDocument = new XmlDocument();
            responseDocument.XmlResolver = null;
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                responseDocument.LoadXml(reader.ReadToEnd());
            }

            ParseResponseForErrors(responseDocument);
        }

        /// <summary>
        /// Returns the existing child named prefix:name. Only when no such child exists does it
        /// create one, insert it after the predecessor, and give it defaultValue, so existing nodes
        /// keep their text. XmlNode.InsertAfter with a null reference node puts the new node first,
        /// so a missing predecessor sends the new node to the front.
        /// </summary>
        private static XmlNode EnsureNode(XmlNode parent, string prefix, string name, string predecessor, XmlNamespaceManager nsMgr, string defaultValue)
        {
            XmlNode node = parent.SelectSingleNode(prefix + ":" + name, nsMgr);
            if (node == null)
            {
                node = parent.OwnerDocument.CreateElement(prefix, name, nsMgr.LookupNamespace(prefix));
                XmlNode insertAfter = parent.SelectSingleNode(predecessor, nsMgr);
                parent.InsertAfter(node, insertAfter);
                SetValue(node, nsMgr, defaultValue);
            }
            return node;
        }

        /// <summary>
        /// A null value empties the node and adds xsi:nil="true"; a non-null value removes any
        /// xsi:nil and sets the text. Both branches look up "xsi" in nsMgr, so callers must have
        /// registered that prefix, as SetMapping does.
        /// </summary>
        private static void SetValue(XmlNode node, XmlNamespaceManager nsMgr, string value)
        {
            if (value == null)
            {
                XmlAttribute nilAttribute = node.OwnerDocument.CreateAttribute("xsi:nil", nsMgr.LookupNamespace("xsi"));
                nilAttribute.Value = "true";
                node.InnerText = string.Empty;
                node.Attributes.SetNamedItem(nilAttribute);
            }
            else
            {
                XmlAttribute nilAttribute = node.Attributes.GetNamedItem("nil", nsMgr.LookupNamespace("xsi")) as XmlAttribute;
                if (nilAttribute != null)
                {
                    node.Attributes.Remove(nilAttribute);
                }
                node.InnerText = value;
            }
        }

        /// <summary>
        /// Opens a connection with the configured connect timeout and runs the script file through
        /// SqlScriptTool. The using block closes the connection whether the script succeeds or
        /// throws.
        /// </summary>
        private void DeployTables(string sqlScriptPath, string targetDbConnectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(targetDbConnectionString);
            builder.ConnectTimeout = _sqlTimeout;

            using (SqlConnection connection = new SqlConnection(builder.ToString()))
			{
				connection.Open();
                SqlScriptTool scriptTool = new SqlScriptTool();
				scriptTool.ExecuteScript(connection, sqlScriptPath);
			}
		}

        /// <summary>
        /// Fetches the mapping and saves it to disk. With fullMappingPath true, path is the file
        /// and its directory is derived from it. Otherwise path is a folder and the file is
        /// mapping.xml inside it, which is the name ImportMappingInternal looks for.
        /// </summary>
        private XmlNode ExportMappingInternal(IDeployerObjectModel objectModel, string docType, string path, bool fullMappingPath)
		{
            XmlDocument objXMLDoc = GetMappingWithCredentials(objectModel, docType);

			//Save this mapping to file
			string folderpath;
		    string filepath;
            if (fullMappingPath)
		    {
				filepath = path;
				folderpath = Path.GetDirectoryName(path);
            }
			else
			{
				folderpath= path;
				filepath = Path.Combine(folderpath, "mapping.xml");
			}

            if (!Directory.Exists(folderpath))
			{
                objectModel.LogLine(string.Format("Creating folder '{0}'", folderpath), LoggingLevel.Verbose3);
				Directory.CreateDirectory(folderpath);
			}
			// Path.Combine with a single argument returns that argument unchanged, so this saves
			// to filepath.
			objXMLDoc.Save(Path.Combine(filepath));
            objectModel.LogLine(string.Format("Saved mapping for '{0}' to '{1}'", docType, filepath), LoggingLevel.Verbose3);

		    return MakeReturnNode();
		}

        private XmlDocument GetMappingWithCredentials(IDeployerObjectModel objectModel, string docTypeName)
        {
            try
            {
                return GetMapping(docTypeName, null, objectModel);
            }
            catch (WebException webex)
            {
                HttpWebResponse webResponse = (HttpWebResponse) webex.Response;
                if (webResponse != null && webResponse.StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    //Credentials will be returned, or the operation will throw an exception.
                    ICredentials credentials = objectModel.GetCredentials(new Uri(GetDocumentServiceUrl(objectModel)), objectModel.GetAuthenticationType(webResponse));
                    return GetMapping(docTypeName, credentials, objectModel);
                }
                else
                {
                    throw;
                }
            }
        }
		#endregion //End Common utility methods		
#region Publicly Available Methods

        #region Export operations
        #region ExportMapping
        /// <summary>
        /// Folder mode: the mapping is written as mapping.xml inside path.
        /// </summary>
        public XmlNode ExportMapping(IDeployerObjectModel objectModel, string docType, string path)
		{
            return ExportMappingInternal(objectModel, docType, path, false);
		}

        /// <summary>
        /// fullMappingPath goes through bool.Parse, so only "true" or "false" in any letter case
        /// are accepted.
        /// </summary>
        public XmlNode ExportMapping(IDeployerObjectModel objectModel, string docType, string path, string fullMappingPath)
        {
            return ExportMappingInternal(objectModel, docType, path, bool.Parse(fullMappingPath));
        }
        #endregion ExportMapping
        #region ExportDocument
        /// <summary>
        /// Replaces only the last match of find, without regard to letter case. For example,
        /// ("out\\SampleDocs\\pkg\\sampledocs", "SampleDocs", "Documents") gives
        /// "out\\SampleDocs\\pkg\\Documents". A string with no match is returned unchanged.
        /// </summary>
        private static string ReplaceLastOccurrence(string source, string find, string replace)
        {
            int index = source.LastIndexOf(find, StringComparison.InvariantCultureIgnoreCase);
            if (index == -1)
            {
                return source;
            }
            return source.Remove(index, find.Length).Insert(index, replace);
        }

        /// <summary>
        /// Note that the string passed in may be either a descriptive name or a string of the form "##{id}".
        /// The latter will bypass a lookup in the document type table to get the type's ID directly.
        /// </summary>
        private XmlNode ExportEnumeratedDocumentsInternal(IDeployerObjectModel objectModel,
            string documentIdsXPath, string folderPath, string docTypeName, bool resetDocumentId, bool skipErrorsMode, bool resumeMode)
        {
            // Downloads each id selected by documentIdsXPath into folderPath as "{id}.xml". The
            // document is wrapped with its server metadata, and any key is recorded in the
            // folder's key record. When docTypeName has the "##{id}" form, the files get an empty
            // type name, and the id is written to the type info file for import to read.
            XmlNode returnNode = MakeReturnNode();
            int? encodedDocTypeId = CheckForEncodedId(docTypeName);
			
            if (!Directory.Exists(folderPath))
            {
                // The start of this method will return an empty temp file.  If that temp
                // directory is being treated as a "Root"/original for DBXL to DBXL, then this
                // will cause an extraneous directory to be created.  So we want to throw that
                // directory away.
                string[] folderPathTokens = folderPath.Split(new string[] {"\\" }, StringSplitOptions.RemoveEmptyEntries);
                // The substitution applies only when the folder does not exist yet and its final
                // segment is SampleDocs. For example, a missing "out\\pkg\\SampleDocs" becomes
                // "out\\pkg\\Documents". An existing SampleDocs folder is used as given.
                if (folderPathTokens.Length > 0 && 
                    folderPathTokens[folderPathTokens.Length - 1].Equals(SampleDocsFolder, StringComparison.InvariantCultureIgnoreCase))
                {
                    folderPath= ReplaceLastOccurrence(folderPath, SampleDocsFolder, DocumentsFolder);
                }
                objectModel.LogLine(string.Format("Creating folder '{0}'", folderPath), LoggingLevel.Verbose3);
                Directory.CreateDirectory(folderPath);
            }
            // Loaded once and updated in memory as documents are fetched.
            XmlDocument keyRecordDoc = KeyRecord.GetKeyRecordDoc(folderPath);
            
            foreach (XmlNode docIdNode in objectModel.SelectResultNodes(documentIdsXPath))
            {
                // Cancelling stops the loop, but the type info file after the loop is still
                // written.
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                    break;
                }

                string docIdText = docIdNode.InnerText;
                string documentPath = Path.Combine(folderPath, docIdText + ".xml");

                // In resume mode, a file already on disk counts as done and is left out of the
                // returned DownloadedDocument list.
                if (resumeMode && File.Exists(documentPath))
                {
                    objectModel.LogLine(string.Format("Document {0} already exists at location {1}, skipping", docIdText, documentPath), LoggingLevel.Verbose3);
                    continue;
                }

                LogDownloadingDocument(objectModel, docIdText);

                string createdBy, createdOn, modifiedOn;
            
                // Ids must be integers; any other text throws FormatException, which
                // skipErrorsMode does not catch because the parse is outside the try block.
                int docid = int.Parse(docIdText);
                XmlNode rawPage;
                try
                {
                    rawPage = objectModel.GetDocument(docid, out createdBy, out createdOn, out modifiedOn);

                    // if there is a key, collect it in the key record 
                    // (it should always have a key unless it was uploaded before the key crc stuff was added)
                    string clientDateTime;
                    string keyValue = KeyRecord.GetKeyFromDocIdNode(docIdNode, out clientDateTime);
                    if (keyValue != null)
                    {
                        // The key record file is saved after every document that has a key, so an
                        // interrupted run still keeps the keys of the documents it finished.
                        KeyRecord.SetKeyRecord(keyRecordDoc, docid, keyValue, clientDateTime);
                        KeyRecord.SaveKeyRecordDoc(keyRecordDoc, folderPath);
                    }
                }
                catch (DeployerCoreException dce)
                {
                    // Only DeployerCoreException is caught here; other exception types stop the
                    // whole export even in skip mode.
                    if (skipErrorsMode)
                    {
                        objectModel.LogLine(string.Format("Failed to get document with docid={0}, ignoring exception ({1})", docIdText, dce.Message), LoggingLevel.Verbose2);
                        continue;
                    }
                    throw;
                }

                if (resetDocumentId)
                {
                    // With resetDocumentId, -1 replaces the real id in the metadata wrapper, while
                    // the file keeps the original id as its name.
                    docid= -1;
                }
				
                // When an encoded type id was given, the type name passed is empty; the type id
                // travels only in the type info file.
                XmlDocument finalPage = objectModel.CreateDbxlDocumentWithPI(rawPage, docid, 
                    encodedDocTypeId.HasValue ? string.Empty : docTypeName, 
                    createdBy, createdOn, modifiedOn);

                finalPage.Save(documentPath);

                // One DownloadedDocument element is recorded for each file actually written in
                // this run.
                XmlNode returnDocument = returnNode.OwnerDocument.CreateElement("DownloadedDocument");
                returnDocument.InnerText = docIdText;
                returnNode.AppendChild(returnDocument);
                objectModel.LogLine(string.Format("Saved document to '{0}'", documentPath), LoggingLevel.Verbose3);
            }

            // if a typeid was requested we write out a little special file telling us the id
            // so that we can reset it when we import or transform
            if (encodedDocTypeId.HasValue)
            {
                // Written only for encoded type ids. ImportDocumentsInternal reads this file to
                // add a DocIdMapping from the old type id to the new one.
                XmlDocument mapFile = new XmlDocument();
                mapFile.LoadXml("<exportedTypeInfo><typeId></typeId></exportedTypeInfo>");
                mapFile.SelectSingleNode(c_exported_pathToTypeId).InnerText= encodedDocTypeId.Value.ToString();
                mapFile.Save(Path.Combine(folderPath, c_exportedTypeInfoFileName));
            }

            return returnNode;
        }

        private static void LogDownloadingDocument(IDeployerObjectModel objectModel, string docId)
        {
            objectModel.LogLine(string.Format("Downloading document with id = '{0}'", docId), LoggingLevel.Verbose3);
        }

        /// <summary>
        /// Unlike the bool.Parse overloads, XmlConvert.ToBoolean accepts "true", "false", "1" and
        /// "0", but only in lower case.
        /// </summary>
        public XmlNode ExportAndRevertDocument(IDeployerObjectModel objectModel, string docIds, string exportPath, string newHref, string fileNameSource, string removeDbxlPi)
        {
            return ExportDocumentInternal(objectModel, docIds, exportPath, newHref, fileNameSource, XmlConvert.ToBoolean(removeDbxlPi));
        }

        /// <summary>
        /// For each id in a comma-separated list, fetches the document, points its solution
        /// processing instruction at newHref, and optionally removes the server's metadata
        /// processing instruction. It then saves the document under a name read from the document
        /// itself. An invalid id or missing argument throws before any later id is fetched.
        /// </summary>
        private XmlNode ExportDocumentInternal(IDeployerObjectModel objectModel, string docIds, string exportPath, string newHref, string fileNameSource, bool removeDbxlPi)
        {
            // Format of docIds is a comma-separated list of IDs (without the ## prefix)
            if ((docIds ?? string.Empty).Trim().Length == 0)
            {
                throw new DeployerCoreException("At least one docId must be specified");
            }
            // Empty entries are dropped, so "12,,15" yields "12" and "15". long.TryParse also
            // accepts surrounding spaces, as in "12, 15".
            string[] fileIds = docIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string fileId in fileIds)
            {
                long docId;
                if (!long.TryParse(fileId, out docId))
                {
                    throw new DeployerCoreException("Invalid document id: " + fileId);
                }

                // These checks run inside the loop but before the first fetch, so missing
                // arguments fail before any download.
                if ((exportPath ?? string.Empty).Trim().Length == 0)
                {
                    throw new DeployerCoreException("Export path unspecified");
                }

                if ((fileNameSource ?? string.Empty).Trim().Length == 0)
                {
                    throw new DeployerCoreException("fileNameSource unspecified");
                }

                // Retrieve the document
                LogDownloadingDocument(objectModel, fileId);
                string createdBy;
                string createdOn;
                string modifiedOn;
                // ChangeDocumentHref below throws when the document lacks the solution processing
                // instruction or its href, so every listed document must carry both.
                XmlDocument document = objectModel.GetDocument((int) docId, out createdBy, out createdOn, out modifiedOn);

                // Point the document at the new solution href
                ChangeDocumentHref(document, newHref);

                if (removeDbxlPi)
                {
                    // Revert the document by removing the DBXL PI
                    XmlNode processingInstruction = GetProcessingInstruction(document, "NorrevikDBXL");
                    // Only a top-level processing instruction with this target is removed; without
                    // one the document is saved unchanged.
                    if (processingInstruction != null)
                    {
                        processingInstruction.ParentNode.RemoveChild(processingInstruction);
                    }
                }

                // Write out the document to the specified folder
                XmlNamespaceManager namespaces = BuildNamespaceManager(document);
                // The XPath runs with prefixes collected by BuildNamespaceManager. For example, a
                // node whose text is "Order-17" gives the file "Order-17.xml" in exportPath. An
                // existing file of that name is overwritten.
                XmlNode fileNameNode = document.SelectSingleNode(fileNameSource, namespaces);
                if (fileNameNode == null)
                {
                    throw new DeployerCoreException("Unable to locate file name source at '{0}'", fileNameSource);
                }
                string fileName = fileNameNode.InnerText + ".xml";

                try
                {
                    string fullPath = Path.Combine(exportPath, fileName);
                    document.Save(fullPath);
                    objectModel.LogLine("Exported document to " + fullPath, LoggingLevel.Verbose3);
                }
                catch (Exception e)
                {
                    // Save failures are rewrapped with the original message, while fetch and XPath
                    // failures propagate as they are.
                    throw new DeployerCoreException("An error occurred saving the file: '{0}'", e.Message);
                }
            }

            return MakeReturnNode();
        }

        /// <summary>
        /// Rewrites the href pseudo-attribute of the solution processing instruction. The PI value
        /// is parsed by wrapping it as the attributes of a temporary root element, so the value
        /// must be well-formed attribute syntax. A missing PI or missing href throws
        /// DeployerCoreException.
        /// </summary>
        private static void ChangeDocumentHref(XmlDocument document, string newHref)
        {
            XmlNode infoPathSolution = GetProcessingInstruction(document, "mso-infoPathSolution");
            if (infoPathSolution != null)
            {
                // For example, a value of href="old.xsn" name="x" becomes <root href="old.xsn"
                // name="x"/>.
                string rootedSolution = "<root " + infoPathSolution.Value + "/>"; // need to make this a valid xml fragment
                XmlDocument tempDocument = new XmlDocument();
                tempDocument.LoadXml(rootedSolution);
                XmlNode hrefAttribute = tempDocument.SelectSingleNode("/root/@href");
                if (hrefAttribute != null)
                {
                    hrefAttribute.Value = newHref;
                    // Strips the wrapper again: "<root " is 6 characters and "/>" is 2. So
                    // Substring(6, length - 8) leaves only the rewritten attribute text.
                    infoPathSolution.Value = tempDocument.OuterXml.Substring(6, tempDocument.OuterXml.Length - 6 - 2);
                }
                else
                {
                    throw new DeployerCoreException("Unable to locate href attribute in infoPathSolution PI");
                }
            }
            else
            {
                throw new DeployerCoreException("Unable to locate mso-infoPathSolution PI");
            }
        }

        /// <summary>
        /// Only processing instructions that are direct children of the document node are searched,
        /// and the first match wins. The local name of a processing instruction is its target name.
        /// </summary>
        private static XmlNode GetProcessingInstruction(XmlDocument document, string name)
        {
            string query = string.Format("/processing-instruction()[local-name() = '{0}']", name);
            XmlNode processingInstruction = document.SelectSingleNode(query);
            return processingInstruction;
        }

        /// <summary>
        /// Defaults: document ids are reset to -1, errors stop the run, and existing files are
        /// downloaded again.
        /// </summary>
        public XmlNode ExportEnumeratedDocuments(IDeployerObjectModel objectModel, string documentIdsXPath, 
            string folderPath, string docTypeName)
        {
            return ExportEnumeratedDocumentsInternal(objectModel, documentIdsXPath, folderPath, 
                docTypeName, true, false, false);
        }

        /// <summary>
        /// All three flags go through bool.Parse, so each must be "true" or "false" in any letter
        /// case.
        /// </summary>
        public XmlNode ExportEnumeratedDocuments(IDeployerObjectModel objectModel, string documentIdsXPath,
            string folderPath, string docTypeName, string resetDocIds, string skipErrorsMode, string resumeMode)
        {
            return ExportEnumeratedDocumentsInternal(objectModel, documentIdsXPath, folderPath, 
                docTypeName, bool.Parse(resetDocIds), bool.Parse(skipErrorsMode), bool.Parse(resumeMode));
        }

        // GetDocumentTypeId returns either the ID encoded as "##{id}" or the value of the 
        // DocumentTypeId node in the lookup response
        public XmlNode GetDocumentTypeId(IDeployerObjectModel objectModel, string doctypeName)
        {
            // Short-circuits the "##{id}" form without a server call. For example, "##17" returns
            // 17, while "Orders" is looked up by name with a null domain.
            long typeId= 0;

            // first check if the doctype name is of the form "##{id}"
            int? encodedId = CheckForEncodedId(doctypeName);
            if (encodedId.HasValue)
            {
                typeId = encodedId.Value;
            }
            else
            {
                typeId = objectModel.GetDocumentTypeId(null, doctypeName);
            }

            XmlNode returnNode= MakeReturnNode();
            returnNode.InnerText= typeId.ToString();
            return returnNode;
        }
        #endregion ExportDocument
        #endregion Export operations
        #region Import operations
        #region ImportMapping
        /// <summary>
        /// Optionally runs install.sql against the target database. It then loads mapping.xml, lets
        /// an optional method edit it, and clears the icon id. It sends the mapping through
        /// SetMapping and finally looks up the saved type's id, returning it as a DocumentTypeId
        /// element. Without mapping.xml the result is empty, even if the SQL ran.
        /// </summary>
        private XmlNode ImportMappingInternal(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString, bool executeSql, 
			string docTypeNameOverride, string domainIdOverride, string methodDeclaration, string[] sharePointUrls)
        {
			XmlNode retNode = MakeReturnNode();
			
			// The file names match what ExportMappingInternal writes in folder mode. Tables are
			// deployed before the mapping is saved.
			string installSqlPath = Path.Combine(folderPath, "install.sql");
			string mappingXmlPath = Path.Combine(folderPath, "mapping.xml");


            //Deploy tables
			
			if (File.Exists(installSqlPath) & executeSql) 
			{
                objectModel.LogLine(string.Format("Deploying '{0}'", installSqlPath), LoggingLevel.Verbose3);
				DeployTables(installSqlPath, dbConnectionString); 
			}
			
			//Save Mapping
			if (File.Exists(mappingXmlPath))
			{
                objectModel.LogLine(string.Format("Deploying '{0}'", mappingXmlPath), LoggingLevel.Verbose3);
				XmlDocument xmlDoc = new XmlDocument();
				// Whitespace is kept so the mapping is sent back with its original layout.
				xmlDoc.PreserveWhitespace = true;
				xmlDoc.Load(mappingXmlPath);
				
				XmlNamespaceManager nsMgr = new XmlNamespaceManager(xmlDoc.NameTable);
				nsMgr.AddNamespace(c_norrevikNamespacePrefix, WebserviceNamespace);
                nsMgr.AddNamespace("xsi", XsiNamespace);

                XmlNode documentTypeNode = xmlDoc.SelectSingleNode("/s0:SetDocumentType/s0:docType", nsMgr);

				if (!string.IsNullOrEmpty(methodDeclaration))
				{
					// The custom method runs before the name and domain are read, so any change it
					// makes to those nodes is picked up below.
					objectModel.ExecuteMethod(methodDeclaration, xmlDoc);
				}

				// read params to use in GetDocumentTypeId from xml before saving the doctype
				string docTypeName;
				// The name is captured now because SetMapping overwrites the Name node when an
				// override is given, and the id lookup afterwards needs the final name.
				if (string.IsNullOrEmpty(docTypeNameOverride))
				{
					docTypeName = documentTypeNode.SelectSingleNode("s0:Name", nsMgr).InnerText;
				}
				else
				{
					docTypeName = docTypeNameOverride;
				}

				// read params to use in GetDocumentTypeId from xml before saving the doctype
				long domainId;
				if (string.IsNullOrEmpty(domainIdOverride))
				{
                    XmlNode domainIdNode = documentTypeNode.SelectSingleNode("s0:DomainId", nsMgr);
                    // A missing or empty DomainId yields 0, which SetMapping turns into xsi:nil.
                    // Text such as "5" yields 5. A non-numeric override or node text throws
                    // FormatException from long.Parse.
                    domainId = domainIdNode == null || string.IsNullOrEmpty(domainIdNode.InnerText) ? 0 : long.Parse(domainIdNode.InnerText);
				}
				else
				{
					domainId = long.Parse(domainIdOverride);
				}

                // Clearing the icon id here keeps the target from pointing at an image id taken
                // over from another system.
                ResetDoctypeImage(documentTypeNode, nsMgr);
                
				SetMapping(xmlDoc, dbConnectionString, objectModel, docTypeNameOverride, domainId, sharePointUrls);

                // The lookup runs after the save, so it finds the type as stored under docTypeName
                // in domainId.
                long typeId= objectModel.GetDocumentTypeId(domainId, docTypeName);
                AddDoctypeIdNode(retNode, typeId);
			}

			return retNode;
        }

        /// <summary>
        /// Empties IconId and marks it xsi:nil="true", reusing an existing nil attribute found by
        /// its qualified name. A mapping without IconId is left as it is.
        /// </summary>
        private void ResetDoctypeImage(XmlNode docTypeNode, XmlNamespaceManager namespaces)
        {
            // the doctype image is an id that maps to a document in dbxl
            // so we have to reset it to 0, otherwise it will reference 
            // whatever random image id was in your xml file before
            
            XmlNode nodeImageId = docTypeNode.SelectSingleNode("s0:IconId", namespaces);
            if (nodeImageId != null)
            {
                nodeImageId.InnerText = string.Empty;
                XmlAttribute nilAttrib = nodeImageId.Attributes["xsi:nil"];
                if (nilAttrib == null)
                {
                    nilAttrib= nodeImageId.OwnerDocument.CreateAttribute("xsi", "nil", XsiNamespace);
                    nodeImageId.Attributes.Append(nilAttrib);
                }
                nilAttrib.InnerText= "true";
            }
        }

        /// <summary>
        /// Adds a DocumentTypeId child holding the numeric id in invariant decimal text.
        /// </summary>
        private void AddDoctypeIdNode(XmlNode parentNode, long typeId)
        {
            XmlElement node = parentNode.OwnerDocument.CreateElement("DocumentTypeId");
            node.InnerText= typeId.ToString();
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// Defaults: run install.sql, keep the file's name and domain, no custom method, and keep
        /// the list URLs as they are.
        /// </summary>
        public XmlNode ImportMapping(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString)
		{
            return ImportMappingInternal(objectModel, folderPath, dbConnectionString, true, null, null, null, null);
		}

        /// <summary>
        /// executeSql goes through bool.Parse and must be "true" or "false" in any letter case.
        /// </summary>
        public XmlNode ImportMapping(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString, string executeSql)
        {
            return ImportMappingInternal(objectModel, folderPath, dbConnectionString, bool.Parse(executeSql), null, null, null, null);
        }

        /// <summary>
        /// Null or empty docTypeName and domainId keep the values stored in mapping.xml.
        /// </summary>
        public XmlNode ImportMapping(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString, string executeSql,
			string docTypeName, string domainId)
        {
            return ImportMappingInternal(objectModel, folderPath, dbConnectionString, bool.Parse(executeSql), docTypeName, domainId, null, null);
        }

        /// <summary>
        /// A non-empty methodDeclaration is run through objectModel.ExecuteMethod against the
        /// loaded mapping before it is read.
        /// </summary>
        public XmlNode ImportMapping(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString, string executeSql,
			string docTypeName, string domainId, string methodDeclaration)
		{
			return ImportMappingInternal(objectModel, folderPath, dbConnectionString, bool.Parse(executeSql), docTypeName, domainId, methodDeclaration, null);
		}

		public XmlNode ImportMapping(IDeployerObjectModel objectModel, string folderPath, string dbConnectionString, string executeSql,
			string docTypeName, string domainId, string methodDeclaration, string sharePointUrls)
		{
			// Split on semicolons keeps empty entries: "a;b" gives two URLs, while "" gives one
			// empty URL, so a mapping with two or more URL nodes then throws in SetMapping.
			string[] sharePointUrlsList = sharePointUrls.Split(';');
			return ImportMappingInternal(objectModel, folderPath, dbConnectionString, bool.Parse(executeSql), docTypeName, domainId, methodDeclaration, sharePointUrlsList);
		}
        #endregion ImportMapping
        #region ImportDocument
        /// <param name="resumeMode">
        /// If true, the path given will be scanned against the last import's documents and
        /// any document ids already imported will not be imported again.
        /// The XPath to use to locate the previous documents imported is given in 
        /// previousImportXpath, and should point to the documents imported and not the mapping;
        /// i.e. "/Documents/DocIdMapping/@NewDocID".  
        /// </param>
        public XmlNode ImportDocuments(IDeployerObjectModel objectModel, string folderPath)
        {
            // Defaults: stop on the first upload error, no resume, keep each file's own type name,
            // and no custom filter.
            return ImportDocumentsInternal(objectModel, folderPath, false, false, string.Empty, null, null);
        }

        public XmlNode ImportDocuments(IDeployerObjectModel objectModel, string folderPath, string skipErrorsMode, 
            string resumeMode, string previousImportXpath)
        {
            return ImportDocumentsInternal(objectModel, folderPath, bool.Parse(skipErrorsMode), 
                bool.Parse(resumeMode), previousImportXpath, null, null);
        }

        public XmlNode ImportDocuments(IDeployerObjectModel objectModel, string folderPath, string skipErrorsMode,
            string resumeMode, string previousImportXpath, string docTypeNameOverride)
        {
            return ImportDocumentsInternal(objectModel, folderPath, bool.Parse(skipErrorsMode),
                bool.Parse(resumeMode), previousImportXpath, docTypeNameOverride, null);
        }

        public XmlNode ImportDocuments(IDeployerObjectModel objectModel, string folderPath, string skipErrorsMode,
            string resumeMode, string previousImportXpath, string docTypeNameOverride, string methodDeclaration)
        {
            return ImportDocumentsInternal(objectModel, folderPath, bool.Parse(skipErrorsMode),
                bool.Parse(resumeMode), previousImportXpath, docTypeNameOverride, methodDeclaration);
        }

        /// <summary>
        /// Uploads every top-level .xml file of the folder. Each file's metadata comes from its
        /// processing instruction, and a key is attached when the key record holds one for the
        /// numeric file name. Every successful upload adds a DocIdMapping element with the file
        /// name as OldDocID and the returned id as NewDocID. When the override is "##{id}" and the
        /// export left a type info file, one more mapping, from the old type id to the new one, is
        /// appended.
        /// </summary>
        private XmlNode ImportDocumentsInternal(IDeployerObjectModel objectModel, string folderPath, 
            bool skipErrorsMode, bool resumeMode, string previousImportXpath, string docTypeNameOverride,
            string methodDeclaration)
        {
            XmlNode returnNode = MakeReturnNode();

            // For exports to disk, the documents are kept in a Documents folder in place of the
            // SampleDocs folder of the original export location, if it exists.  If not, fall back
            // to the one that was originally selected.
            string docsPath = ReplaceLastOccurrence(folderPath, SampleDocsFolder, DocumentsFolder);
            // The Documents variant wins when it exists. For example, "out\\pkg\\SampleDocs" is
            // replaced by "out\\pkg\\Documents" if that folder is present. If neither folder
            // exists, the method returns an empty result.
            if (Directory.Exists(docsPath))
            {
                folderPath= docsPath;
            }
            else if (!Directory.Exists(folderPath))
            {
                // Nothing to do
                objectModel.LogLine(string.Format("No folder found at '{0}'.", folderPath), LoggingLevel.Verbose2);
                return returnNode;
            }

            // see if a key record file exists; if so, load it
            XmlDocument keyRecordDoc = KeyRecord.GetKeyRecordDoc(folderPath);

            // if resume mode collect list of previous imports
            Dictionary<string, bool> importedDocuments = new Dictionary<string, bool>();
            if (resumeMode && !string.IsNullOrEmpty(previousImportXpath))
            {
                foreach (XmlNode documentLocation in objectModel.SelectResultNodes(previousImportXpath))
                {
                    // Dictionary.Add throws ArgumentException when the XPath selects the same
                    // value twice.
                    importedDocuments.Add(documentLocation.InnerText, true);
                }
                objectModel.LogLine(string.Format("Loaded a list of {0} already uploaded documents", importedDocuments.Count), LoggingLevel.Verbose3);
            }

            // These are declared outside the loop and overwritten by GetMetaDataFromDbxlPI for
            // each file.
            string docTypeName = null;
            int docid = 0;
            string createdBy = null, createdOn = null, modifiedOn = null;

            // get content of SampleDocs folder
            foreach (string documentPath in Directory.GetFiles(folderPath, "*.xml", SearchOption.TopDirectoryOnly))
            {
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                    break;
                }

                // Set up the required variables
                string fileName = Path.GetFileNameWithoutExtension(documentPath);

                // Files are matched on their name without the extension, so "17.xml" is skipped
                // when "17" was selected by previousImportXpath.
                if (resumeMode && importedDocuments.ContainsKey(fileName))
                {
                    objectModel.LogLine(string.Format("Document {0} has already been uploaded, skipping", fileName), LoggingLevel.Verbose3);
                    continue;
                }

                XmlDocument sampleDoc = new XmlDocument();
                sampleDoc.Load(documentPath);

                // Collect data from PI, and ensure stuff requested via webservice params overrides existing data
                Utilities.GetMetaDataFromDbxlPI(sampleDoc, out docTypeName,
                    out docid, out createdBy, out createdOn, out modifiedOn);

				if (!string.IsNullOrEmpty(docTypeNameOverride))
				{
					docTypeName = docTypeNameOverride;
                    // The processing instruction is rewritten with the override name, so the
                    // uploaded text and the docTypeName argument agree.
                    Utilities.SetDocumentIDToDbxlPI(sampleDoc, docid, docTypeName, 
                        createdBy, createdOn, modifiedOn);
				}

			    if (!string.IsNullOrEmpty(methodDeclaration))
			    {
			        // The custom method sees the document after any name override. A result whose
			        // text is exactly "0" skips the file; any other text uploads it.
			        string passesCustomFilter = objectModel.ExecuteMethod(methodDeclaration, sampleDoc).InnerText;
			        if (passesCustomFilter.Equals("0"))
			        {
                        objectModel.LogLine("document did not match custom filter, skipping", LoggingLevel.Verbose3);
                        continue;
			        }
			    }
				
                // look up the key if there is one, and then send the docid to the server
                int oldDocId;
                string clientDateTime = null;
                string keystring= null;

                // Only file names that parse as integers can have a key, because the key record is
                // indexed by the old numeric id.
                if (int.TryParse(fileName, out oldDocId))
                {
                    keystring = KeyRecord.GetKeyForDocument(keyRecordDoc, oldDocId, out clientDateTime);
                }

                // Call the WebService
                string newDocId;
                try
                {
                    if (keystring != null)
                    {
                        newDocId = objectModel.AddDocumentWithKey(
                            docTypeName, sampleDoc.OuterXml, createdBy, createdOn, modifiedOn,
                            keystring, clientDateTime);
                    }
                    else
                    {
                        newDocId = objectModel.AddDocument(
                            docTypeName, sampleDoc.OuterXml, createdBy, createdOn, modifiedOn);
                    }
                }
                catch (DeployerCoreException dce)
                {
                    // In skip mode the failure is logged, together with any inner exception
                    // message, and recorded as an ExceptionData element in the result. The file
                    // produces no DocIdMapping. Other exception types, and any exception outside
                    // skip mode, stop the import.
                    if (skipErrorsMode)
                    {
                        string message = dce.Message;
                        if (dce.InnerException != null)
                        {
                            message += ", " + dce.InnerException.Message;
                        }
                        objectModel.LogLine(string.Format("Failed to upload document with filename={0}, docid={1}, ignoring exception ({2})", fileName, docid, message), LoggingLevel.Verbose2);
                        AppendException(returnNode, dce);
                        continue;
                    }
                    throw;
                }

                objectModel.LogLine(string.Format("Imported document with docid='{0}', new docid='{1}'", fileName, newDocId), LoggingLevel.Verbose3);

                // Record the old and new document IDs so that references between documents can be remapped.
                XmlNode idMapNode = CreateDocIdMappingNode(returnNode, fileName, newDocId);

                // Mappings are appended in file enumeration order. Later remap steps read them
                // back through GetDocumentIdMapping.
                returnNode.AppendChild(idMapNode);
            }

            // The following only applies if a doctype ID was encoded in the folder path for the export --
            // thus indicating that the exported document's type should be remapped to a new type rather
            // than creating a whole new document set.
            if (docTypeNameOverride != null)
            {
                // An empty override does not match the "##{id}" form, so this step is skipped for
                // it.
                int? encodedDocTypeId = CheckForEncodedId(docTypeNameOverride);
                if (encodedDocTypeId.HasValue)
                {
                    string exportMapPath = Path.Combine(folderPath, c_exportedTypeInfoFileName);
                    if (File.Exists(exportMapPath))
                    {
                        XmlDocument exportInfoDoc = new XmlDocument();
                        exportInfoDoc.Load(exportMapPath);
                        string oldDocTypeId = exportInfoDoc.SelectSingleNode(c_exported_pathToTypeId).InnerText;
                        // Recording the type id as a DocIdMapping lets the same remapping pass
                        // rewrite references to the old type id.
                        XmlNode idMapNode = CreateDocIdMappingNode(returnNode, oldDocTypeId, encodedDocTypeId.Value.ToString() );
                        returnNode.AppendChild(idMapNode);
                    }
                }
            }

            return returnNode;
        }
        #endregion ImportDocument
        #region ExtractAttachments
        /// <summary>
        /// Reads the type id and optional domain from the type's mapping, lists every document of
        /// that type, and runs attachment extraction on each one through one shared save delegate.
        /// Documents that fail are collected and reported together in a single
        /// DeployerCoreException after the loop, so one failure does not stop the rest.
        /// </summary>
        public XmlNode ExtractAttachments(IDeployerObjectModel objectModel, string documentType, string attachmentXPath)
        {
            long docTypeId;
            long? domainId;
            XmlNode docIds;

            XmlNodeList docIdNodes;
            
            //
            // GET DOCTYPE INFORMATION
            //

            try
            {
                objectModel.LogLine(string.Format("Getting details for document type '{0}'.",
                          documentType), LoggingLevel.Verbose3);
                
                // Any failure in this block, including a missing ID node or a non-numeric id, is
                // rewrapped with the type name and the original message.
                XmlDocument docTypeMap = GetMappingWithCredentials(objectModel, documentType);
                XmlNamespaceManager namespaces = new XmlNamespaceManager(docTypeMap.NameTable);
                namespaces.AddNamespace(c_norrevikNamespacePrefix, WebserviceNamespace);
                namespaces.AddNamespace("xsi", XsiNamespace);

                XmlNode documentTypeNode = docTypeMap.SelectSingleNode("/s0:SetDocumentType/s0:docType", namespaces);
                docTypeId = long.Parse(documentTypeNode.SelectSingleNode("s0:ID", namespaces).InnerText);
                XmlNode domainIdNode = documentTypeNode.SelectSingleNode("s0:DomainId", namespaces);
                long id;
                // An absent, empty or non-numeric DomainId leaves domainId null rather than
                // failing.
                if (domainIdNode != null && long.TryParse(domainIdNode.InnerText, out id))
                {
                    domainId = id;
                }
                else
                {
                    domainId = null;
                }
                string docTypeName = documentTypeNode.SelectSingleNode("s0:Name", namespaces).InnerText;
            }
            catch (Exception e)
            {
                throw new DeployerCoreException("Unable to retrieve details for document type '{0}'.  Error: {1}",
                    documentType, e.Message);
            }

            try
            {
                docIds = objectModel.ListDocumentIdsInDocumentType(docTypeId);
            }
            catch (Exception e)
            {
                throw new DeployerCoreException("Error listing the documents in document type '{0}'. Error: {1}",
                    documentType, e.Message);
            }
            // The absolute XPath expects a Documents root with Document children carrying an id
            // attribute.
            docIdNodes = docIds.SelectNodes("/Documents/Document/@id");

            //
            // PROCESS EACH DOCUMENT OF THE GIVEN TYPE
            //

            if (docIdNodes.Count == 0)
            {
                objectModel.LogLine("No documents to process.", LoggingLevel.Verbose2);
                return MakeReturnNode();
            }

            List<string> erroredIds = new List<string>();

            objectModel.LogLine(string.Format("Processing {0} document{1}.",
                docIdNodes.Count, docIdNodes.Count == 1 ? "" : "s"), LoggingLevel.Verbose3);

            // The delegate is created once with the type's domain and passed to every document.
            SaveFileAction action = QdFileUtility.CreateSaveFileToDbxlDelegate(domainId);
            foreach (XmlNode docIdNode in docIdNodes)
            {
                // Cancelling stops silently. Ids already marked as failed are still reported by
                // the throw below.
                if (objectModel.CancelCurrentOperation)
                {
                    break;
                }

                long docId = long.Parse(docIdNode.InnerText);
                bool success = ExtractDocAttachments(objectModel, docId, attachmentXPath, action);
                if (!success)
                {
                    erroredIds.Add(docId.ToString());
                }
            }

            if (erroredIds.Count > 0)
            {
                // For example, failures on ids 5 and 9 give a message listing 2 documents followed
                // by "5, 9".
                throw new DeployerCoreException("Errors occurred for {0} document{1}: {2}.", 
                    erroredIds.Count.ToString(), erroredIds.Count == 1 ? "" : "s", string.Join(", ", erroredIds.ToArray()));
            }

            return MakeReturnNode();
        }

        /// <summary>
        /// Returns true only when the document was fetched, every attachment exported without
        /// error, and any needed resave succeeded. Errors are logged rather than thrown, so the
        /// caller can go on to the next document.
        /// </summary>
        private bool ExtractDocAttachments(IDeployerObjectModel objectModel,
            long docId, string attachmentXPath, SaveFileAction action)
        {
            QdFileUtility.CreateSaveFileToDbxlDelegate(null);

            // fetch document and foreach attachment node do extraction
            objectModel.LogLine(string.Format("Retrieving document with ID {0}.", docId), LoggingLevel.Verbose3);
            XmlDocument document;
            string createdBy;
            string createdOn;
            string modifiedOn;
            try 
            {
                document = objectModel.GetDocument((int)docId, out createdBy, out createdOn, out modifiedOn);
            } catch(Exception e)
            {
                objectModel.LogLine("Error retrieving document: " + e.Message, LoggingLevel.Verbose1);
                return false;
            }
            
            XmlNamespaceManager nsMgr = BuildNamespaceManager(document);

            XmlNodeList attachments = document.SelectNodes(attachmentXPath, nsMgr);
            bool changedDocument = false;
            bool anyErrors = false;
            foreach (XmlNode attachment in attachments)
            {
                bool hadError;
                // The |= operators evaluate ExportFile for every attachment, even after an earlier
                // one failed, and remember whether any attachment changed the document or reported
                // an error.
                changedDocument |= QdFileUtility.ExportFile(objectModel, action, attachment, nsMgr, out hadError);
                anyErrors |= hadError;
            }

            // Resave the document to remove the converted nodes so we don't try to import them back in
            if (!anyErrors & changedDocument)
            {
                // Reached only when at least one attachment changed the document and none failed.
                // A partial failure therefore leaves the stored document untouched.
                objectModel.LogLine("Resaving original document to DBXL.", LoggingLevel.Verbose3);
                try
                {
                    // The current id and metadata are written into the processing instruction, and
                    // the document is sent back with an empty type name.
                    Utilities.SetDocumentIDToDbxlPI(document, (int) docId, string.Empty,
                        createdBy, createdOn, modifiedOn);
                    objectModel.AddDocument(string.Empty, document.OuterXml, createdBy, createdOn, modifiedOn);
                }
                catch (Exception e)
                {
                    objectModel.LogLine("Error occurred resaving document: " + e.Message, LoggingLevel.Verbose1);
                    anyErrors = true;
                }
            }
            else if (!changedDocument)
            {
                // With no changes there is nothing to save. A run with errors and changes logs
                // nothing here but still returns false.
                objectModel.LogLine("No changes to resave.", LoggingLevel.Verbose3);
            }

            return !anyErrors;
        }

        #endregion ExtractAttachments
        #endregion Import operations

        #region Exception handling
        /// <summary>
        /// Adds an ExceptionData child whose text is the full exception chain, so failures can be
        /// read from the returned node.
        /// </summary>
        private void AppendException(XmlNode xmlNode, Exception ex)
        {
            XmlNode exceptionNode = xmlNode.OwnerDocument.CreateElement("ExceptionData");

            exceptionNode.InnerText = FormatException(ex);

            xmlNode.AppendChild(exceptionNode);
        }

        /// <summary>
        /// Writes one line per exception level, outermost first, each as the message followed by
        /// the stack trace in parentheses. For example, a wrapper around an IOException yields two
        /// lines.
        /// </summary>
        private string FormatException(Exception ex)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0} ({1})", ex.Message, ex.StackTrace);
            for (Exception nested = ex.InnerException; nested != null; nested = nested.InnerException)
            {
                sb.AppendFormat("{0}{1} ({2})", Environment.NewLine, nested.Message, nested.StackTrace);
            }

            return sb.ToString();
        }
        #endregion

        #region ImportDocument Helper functions

        /// <summary>
        /// Creates the DocIdMapping element with OldDocID and NewDocID attributes but does not
        /// attach it; callers append it themselves.
        /// </summary>
        private static XmlNode CreateDocIdMappingNode(XmlNode xmlNode, string oldDocId, string newDocId)
        {
            XmlElement idMapNode = xmlNode.OwnerDocument.CreateElement("DocIdMapping");
            
            XmlAttribute oldId = xmlNode.OwnerDocument.CreateAttribute("OldDocID");
            XmlAttribute newId = xmlNode.OwnerDocument.CreateAttribute("NewDocID");

            oldId.Value = oldDocId;
            newId.Value = newDocId;

            idMapNode.Attributes.Append(oldId);
            idMapNode.Attributes.Append(newId);

            return idMapNode;
        }

        #endregion ImportDocument Helper functions

        #region Remap Document Ids and Urls

        /// <summary>
        /// Applies the old-to-new id map to the fields named by targetDocumentXPaths in each listed
        /// server document. Only documents that actually change are uploaded again, under their
        /// original id and the given type name. Upload failures of type DeployerCoreException are
        /// logged and added to the result, and the loop continues.
        /// </summary>
        public XmlNode RemapDocumentIds(IDeployerObjectModel objectModel, string docTypeName, 
            string documentIdsXPath, string documentIdMappingXPath, params string[] targetDocumentXPaths)
        {
            XmlNode returnNode = MakeReturnNode();
            Dictionary<string, string> docIdMapping = GetDocumentIdMapping(objectModel, documentIdMappingXPath);

            foreach (XmlNode docIdNode in objectModel.SelectResultNodes(documentIdsXPath))
            {
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                    break;
                }

                string docid = docIdNode.InnerText;
                objectModel.LogLine(string.Format("Inspecting document with id = '{0}'", docid), LoggingLevel.Verbose3);

                string createdBy, createdOn, modifiedOn;
                XmlDocument xmlDoc = new XmlDocument();

                XmlNode document = objectModel.GetDocument(int.Parse(docid), out createdBy, out createdOn, out modifiedOn);
                // The fetched node is copied into a document of its own, so that XPath queries and
                // edits run against a standalone XmlDocument.
                xmlDoc.LoadXml(document.OuterXml);

                // Each path object is built with only Value set, so isUrl keeps the default the
                // type gives it.
                RemapDocumentTypeRemapPath[] remapPaths = ConstructRemapObjectList(targetDocumentXPaths);

                if (RemapDocumentFields(objectModel, remapPaths, docIdMapping, xmlDoc))
                {
                    // The original id is passed, so the upload carries the document's existing id
                    // instead of a new one.
                    XmlDocument pageDoc = objectModel.CreateDbxlDocumentWithPI(xmlDoc.DocumentElement, int.Parse(docid), docTypeName, createdBy, createdOn, modifiedOn);
                    try
                    {
                        objectModel.AddDocument(docTypeName, pageDoc.OuterXml, createdBy, createdOn, modifiedOn);
                        objectModel.LogLine(string.Format("Re-uploaded document with docid='{0}'", docid), LoggingLevel.Verbose3);
                    }
                    catch (DeployerCoreException dce)
                    {
                        objectModel.LogLine(string.Format("Failed to re-upload document with docid={0}, ignoring exception ({1})", docid, dce.Message), LoggingLevel.Verbose2);

                        // keep a record of the documents that failed
                        AppendException(returnNode, dce);
                    }
                }
            }

            return returnNode;
        }

        /// <summary>
        /// Wraps each plain XPath string in a RemapDocumentTypeRemapPath, keeping the order of the
        /// input array.
        /// </summary>
        private static RemapDocumentTypeRemapPath[] ConstructRemapObjectList(string[] remapPaths)
        {
            RemapDocumentTypeRemapPath[] remapObjs = new RemapDocumentTypeRemapPath[remapPaths.Length];
            for (int i = 0; i < remapPaths.Length; i++)
            {
                remapObjs[i] = new RemapDocumentTypeRemapPath();
                remapObjs[i].Value = remapPaths[i];
            }
            return remapObjs;
        }

        /// <summary>
        /// Rewrites every matched node whose id appears in docIdMapping and returns true when any
        /// text changed. Blank values, unmapped ids and ids that map to themselves leave the node
        /// as it was. One log line per document lists each value as old=&gt;new, "(blank)" or "[no
        /// match found]".
        /// </summary>
        private static bool RemapDocumentFields(IDeployerObjectModel objectModel, RemapDocumentTypeRemapPath[] targetDocumentXPaths, Dictionary<string, string> docIdMapping, XmlDocument xmlDocument)
        {
            bool isDirty = false;

            XmlNamespaceManager namespaces = BuildNamespaceManager(xmlDocument);

            StringBuilder log = new StringBuilder("Processing document... ");
            foreach (RemapDocumentTypeRemapPath xpath in targetDocumentXPaths)
            {
                foreach (XmlNode node in xmlDocument.SelectNodes(xpath.Value, namespaces))
                {
                    string urlPrefix;
                    string urlSuffix;
                    // The value is trimmed. A rewritten node therefore loses any surrounding
                    // whitespace, while nodes that are not rewritten keep it.
                    string nodeValue = GetDocId(node.InnerText, xpath.isUrl, out urlPrefix, out urlSuffix);

                    if (nodeValue.Length == 0)
                    {
                        log.Append("(blank)  ");
                    }
                    else if (docIdMapping.ContainsKey(nodeValue))
                    {
                        string value = docIdMapping[nodeValue];
                        
                        if (value != nodeValue)
                        {
                            // In URL mode every occurrence of the old id in the suffix is replaced
                            // too. For example, with map 17=>204, prefix ".../files/", id "17" and
                            // suffix "/17.xml", the node becomes ".../files/204/204.xml". In plain
                            // mode the prefix and suffix are empty, so the node becomes "204".
                            urlSuffix = urlSuffix.Replace(nodeValue, value);
                            node.InnerText = urlPrefix + value + urlSuffix;
                            isDirty = true;
                        }

                        log.AppendFormat("({0}=>{1})  ", nodeValue, value);
                    }
                    else
                    {
                        log.AppendFormat("({0}=>{1})  ", nodeValue, "[no match found]");
                    }
                }
            }
            objectModel.LogLine(log.ToString(), LoggingLevel.Verbose3);
            return isDirty;
        }


        /// <summary>Breaks up a url of the form http://host/path/{id}/file.xml
        /// into urlPrefix = "http://host/path/" and urlSuffix = "/file.xml",
        /// and returns "{id}"
        /// </summary>
        private static string GetDocId(string nodeValue, bool isUrl, out string urlPrefix, out string urlSuffix)
        {
            // In plain mode the trimmed text itself is the id, with an empty prefix and suffix.
            string result = nodeValue.Trim();

            if(isUrl)
            {
                try
                {
                    Uri uri = new Uri(result);
                    // The id is the second-to-last path segment. For a path "/a/17/f.xml",
                    // Segments is "/", "a/", "17/", "f.xml", so the id is "17".
                    string parentFolder = uri.Segments[uri.Segments.Length-2];
                    parentFolder = parentFolder.Substring(0, parentFolder.Length-1);
                    // idx points just past the slash before the first "/17/". So the prefix ends
                    // with that slash, and the suffix begins right after the id, at "/f.xml".
                    int idx = result.IndexOf("/" + parentFolder + "/") + 1;

                    urlPrefix = result.Substring(0, idx);
                    urlSuffix = result.Substring(idx + parentFolder.Length);

                    result = parentFolder;
                    
                }
                catch
                {
                    // Any failure, such as a relative or malformed URI or a path with fewer than
                    // two segments, yields a blank id. RemapDocumentFields logs a blank id and
                    // skips it.
                    urlPrefix = urlSuffix = string.Empty;
                    result = string.Empty;
                }
            }
            else
            {
                urlPrefix = urlSuffix = string.Empty;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Registers every prefixed namespace that is in scope on the root element's first child
        /// node, which includes declarations inherited from the root. The default namespace is left
        /// out because XPath 1.0 cannot use it without a prefix. The root must have at least one
        /// child node.
        /// </summary>
        private static XmlNamespaceManager BuildNamespaceManager(XmlDocument xmlDocument)
        {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(xmlDocument.NameTable);
            foreach (XmlNode namespaceNode in xmlDocument.DocumentElement.ChildNodes[0].SelectNodes("namespace::*"))
            {
                if (!namespaceNode.LocalName.Equals("xmlns", StringComparison.InvariantCulture))
                {
                    namespaces.AddNamespace(namespaceNode.LocalName, namespaceNode.Value);
                }
            }
            return namespaces;
        }

        /// <summary>
        /// Builds the old-to-new id map from DocIdMapping-style nodes, such as those produced by
        /// ImportDocuments. A repeated OldDocID keeps the last NewDocID, and each node must carry
        /// both attributes.
        /// </summary>
        private static Dictionary<string, string> GetDocumentIdMapping(IDeployerObjectModel objectModel, string documentIdMappingXPath)
        {
            Dictionary<string, string> docIdMapping = new Dictionary<string, string>();
            foreach (XmlNode docIdMappingNode in objectModel.SelectResultNodes(documentIdMappingXPath))
            {
                string oldId = docIdMappingNode.Attributes["OldDocID"].Value;
                string newId = docIdMappingNode.Attributes["NewDocID"].Value;
                docIdMapping[oldId] = newId;
            }
            return docIdMapping;
        }
        #endregion Remap Document Ids and Urls

        #region FailIfDoctypeExists
        /// <summary>
        /// Queries the document type table for rows whose Name column equals docTypeName and throws
        /// when any row is found. Otherwise it returns the empty listing, so the step can serve as
        /// a precondition.
        /// </summary>
        public XmlNode FailIfDoctypeExists(IDeployerObjectModel objectModel, string docTypeName)
        {
            // Code lifted from DBXL WebService call -- remains compatible as long as columns names are static
            XmlNode doctypeListing = objectModel.EnumerateDocumentIds("#DBXLDB#", "QdDocumentType", "ID;Name", "Name", docTypeName);
            if (doctypeListing.SelectNodes("row").Count > 0)
            {
                throw new DeployerCoreException("Doctype {0} already exists, aborting execution", docTypeName);
            }

            // return something in case this is used as a precondition
            return doctypeListing;
        }
        #endregion FailIfDoctypeExists

        #region File System XML Transforms

        /// <summary>
        /// Applies one XSLT to every top-level .xml file of sourceFolder and writes each result
        /// under the same name in destFolder. A failure on one file, including the cancel break's
        /// file, is logged, and the loop moves on to the next file. The transform is loaded once,
        /// before the loop, so a bad stylesheet throws before any file is touched.
        /// </summary>
        public XmlNode TransformDocuments(IDeployerObjectModel objectModel, string transformLocation, string sourceFolder, string destFolder)
        {
            XmlNode result= MakeReturnNode();
            
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load(transformLocation);

			if (!Directory.Exists(destFolder))
			{
				Directory.CreateDirectory(destFolder);
			}

			//Foreach file, apply transform and output result
			foreach (string file in Directory.GetFiles(sourceFolder, "*.xml", SearchOption.TopDirectoryOnly))
			{
                // use try here so that we can continue to the next file if a particular file has issues
                try
                {
                    if (objectModel.CancelCurrentOperation)
                    {
                        objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                        break;
                    }

                    string fileName = Path.GetFileName(file);
                    objectModel.LogLine(string.Format("Transforming document with name = '{0}'", fileName), LoggingLevel.Verbose3);
                    string destination = Path.Combine(destFolder, fileName);
                    // When source and destination name the same file, ignoring letter case, the
                    // output goes to a ".tmp" file first because the input cannot be overwritten
                    // while it is being read. The original is deleted and the temporary file
                    // renamed into its place.
                    if (destination.Equals(file, StringComparison.InvariantCultureIgnoreCase))
                    {
                        transform.Transform(file, destination + ".tmp");
                        File.Delete(file);
                        File.Move(destination + ".tmp", destination);
                    }
                    else
                    {
                        transform.Transform(file, destination);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged only at the most detailed level, and the result node does
                    // not record them.
                    objectModel.LogLine(ex.Message, LoggingLevel.Verbose3);
                }
			}

            return result;
        }
#endregion

        #region Misc. methods
        /// <summary>
        /// Creates a new folder under the system temp path and returns its path in a TempDirectory
        /// element.
        /// </summary>
        public XmlNode GetTempFolder(IDeployerObjectModel objectModel)
        {
            XmlNode returnNode = MakeReturnNode();
            XmlElement tempFolderNode = returnNode.OwnerDocument.CreateElement("TempDirectory");

            // The name is the tick count with the counter's digits appended as text. For example,
            // ticks 638000000000000000 with counter 3 give "6380000000000000003".
            tempFolderSuffix++;

            //Create main temp directory
            string tempfolder = Path.Combine(Path.GetTempPath(), DateTime.Now.Ticks + tempFolderSuffix.ToString());
            Directory.CreateDirectory(tempfolder);

            tempFolderNode.InnerText = tempfolder;

            returnNode.AppendChild(tempFolderNode);
            return returnNode;
        }

        /// <summary>
        /// Deletes the folder and everything in it. A missing folder throws
        /// DirectoryNotFoundException.
        /// </summary>
        public XmlNode RemoveDirectory(IDeployerObjectModel objectModel, string directory)
        {
            objectModel.LogLine(string.Format("Deleting folder '{0}'.", directory), LoggingLevel.Verbose3);
            Directory.Delete(directory, true);

            return MakeReturnNode();
        }

        /// <summary>
        /// Same remapping as RemapDocumentIds, applied to the top-level .xml files of a local
        /// folder. A changed file is saved back in place, and save failures are logged and recorded
        /// as ExceptionData. A missing folder returns an empty result without reading the mapping.
        /// </summary>
        public XmlNode RemapDocumentIdsOnDisk(IDeployerObjectModel objectModel, string folderPath, string documentIdMappingXPath, params string[] targetDocumentXPaths)
        {
            XmlNode returnNode = MakeReturnNode();

            if (Directory.Exists(folderPath))
            {
                Dictionary<string, string> docIdMapping = GetDocumentIdMapping(objectModel, documentIdMappingXPath);
                
                // get content of folder
                string[] documents = Directory.GetFiles(folderPath, "*.xml", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < documents.Length; i++ )
                {
                    string documentPath = documents[i];

                    if (objectModel.CancelCurrentOperation)
                    {
                        objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                        break;
                    }

                    XmlDocument sampleDoc = new XmlDocument();
                    sampleDoc.Load(documentPath);

                    RemapDocumentTypeRemapPath[] remapPaths = ConstructRemapObjectList(targetDocumentXPaths);

                    // Unchanged files are not rewritten, so their timestamps stay as they were.
                    if (RemapDocumentFields(objectModel, remapPaths, docIdMapping, sampleDoc))
                    {
                        try
                        {
                            sampleDoc.Save(documentPath);
                            objectModel.LogLine(string.Format("Re-mapped and re-saved document '{0}'", Path.GetFileName(documentPath)), LoggingLevel.Verbose3);
                        }
                        catch (Exception ex)
                        {
                            objectModel.LogLine(string.Format("Failed to re-save document: '{0}'; ignoring exception ({1})", Path.GetFileName(documentPath), ex.Message), LoggingLevel.Verbose2);
                            AppendException(returnNode, ex);
                        }
                    }
                }
            }

            return returnNode;
        }

        /// <summary>
        /// Sets the text of every node matched by fieldXPath in each top-level .xml file. Only
        /// files with at least one match are saved. There is no cancellation check, and a file that
        /// fails to load stops the whole run.
        /// </summary>
        public XmlNode SetValueInDocuments(IDeployerObjectModel objectModel, string folderPath, string fieldXPath, string value)
        {
            if (Directory.Exists(folderPath))
            {
                // get content of folder
                foreach (string documentPath in Directory.GetFiles(folderPath, "*.xml", SearchOption.TopDirectoryOnly))
                {
                    XmlDocument sampleDoc = new XmlDocument();
                    sampleDoc.Load(documentPath);

                    XmlNamespaceManager nsMgr = BuildNamespaceManager(sampleDoc);

                    XmlNodeList items = sampleDoc.SelectNodes(fieldXPath, nsMgr);
                    if (items.Count > 0) 
                    {
                        foreach (XmlNode item in items)
                        {
                            item.InnerText = value;
                        }

                        sampleDoc.Save(documentPath);
                    }
                }
            }

            return MakeReturnNode();
        }

        /// <summary>
        /// Adds or updates a node named newNodeName under every match of parentNodeXPath, in each
        /// top-level .xml file. A leading "@" makes it an attribute. The prefix before ":" picks
        /// the namespace from each document's own declarations. Files with no matching parent are
        /// not rewritten.
        /// </summary>
        public XmlNode CreateNodeInDocuments(IDeployerObjectModel objectModel, string folderPath, string parentNodeXPath, string newNodeName, string newNodeValue)
        {
            if (Directory.Exists(folderPath))
            {
                // get content of folder
                string[] documents = Directory.GetFiles(folderPath, "*.xml", SearchOption.TopDirectoryOnly);

                XmlNodeType nodeType;
                string nodeNameToUse;
                DetermineNodeTypeAndName(newNodeName, out nodeType, out nodeNameToUse);

                // For example, "@my:flag" becomes an attribute named "my:flag" with prefix "my". A
                // name with no colon, or one that starts with a colon, gets no prefix.
                int i = nodeNameToUse.IndexOf(':');
                string prefix= null;
                if (i > 0)
                {
                    prefix = nodeNameToUse.Substring(0, i);
                }

                foreach (string documentPath in documents)
                {
                    XmlDocument sampleDoc = new XmlDocument();
                    sampleDoc.Load(documentPath);

                    XmlNamespaceManager nsMgr = BuildNamespaceManager(sampleDoc);

                    XmlNodeList parentNodes = sampleDoc.SelectNodes(parentNodeXPath, nsMgr);
                    if (parentNodes.Count > 0)
                    {
                        CreateNodes(newNodeName, newNodeValue, nodeType, nodeNameToUse, prefix, documentPath, sampleDoc, nsMgr, parentNodes);
                    }
                }
            }

            return MakeReturnNode();
        }

        private static void DetermineNodeTypeAndName(string newNodeName, out XmlNodeType nodeType, out string nodeNameToUse)
        {
            if (newNodeName.StartsWith("@"))
            {
                nodeType = XmlNodeType.Attribute;
                nodeNameToUse = newNodeName.Substring(1, newNodeName.Length - 1);
            }
            else
            {
                nodeType = XmlNodeType.Element;
                nodeNameToUse = newNodeName;
            }
        }

        /// <summary>
        /// The namespace URI is resolved once per document, because each document has its own
        /// namespace manager. If the prefix is not declared there, LookupNamespace returns null and
        /// the node is created without a namespace URI. The file is saved after all parents are
        /// handled.
        /// </summary>
        private static void CreateNodes(string newNodeName, string newNodeValue, XmlNodeType nodeType, string nodeNameToUse, string prefix,
            string filePath, XmlDocument xmlDocument, XmlNamespaceManager namespaceManager, XmlNodeList nodes)
        {
            string namespaceUri = null;
            if (prefix != null)
            {
                namespaceUri = namespaceManager.LookupNamespace(prefix);
            }
            foreach(XmlNode parentNode in nodes) 
            {
                CreateNode(newNodeName, newNodeValue, nodeType, nodeNameToUse, xmlDocument, namespaceManager, namespaceUri, parentNode);
            }
            xmlDocument.Save(filePath);
        }

        /// <summary>
        /// Existence is tested with the original name, "@" included, as an XPath relative to the
        /// parent, so an existing attribute or child is found and only its text is replaced.
        /// Otherwise a new node is created and attached. Either way, the node ends up holding
        /// newNodeValue.
        /// </summary>
        private static void CreateNode(string newNodeName, string newNodeValue, XmlNodeType nodeType, string nodeNameToUse,
            XmlDocument xmlDocument, XmlNamespaceManager namespaceManager, string namespaceUri,
            XmlNode node)
        {
            XmlNode newNode = node.SelectSingleNode(newNodeName, namespaceManager);
            if (newNode == null)
            {
                if (nodeType == XmlNodeType.Attribute)
                {
                    newNode = namespaceUri == null ? xmlDocument.CreateAttribute(nodeNameToUse) : xmlDocument.CreateAttribute(nodeNameToUse, namespaceUri);
                    node.Attributes.Append(newNode as XmlAttribute);
                }
                else
                {
                    newNode = namespaceUri == null ? xmlDocument.CreateElement(nodeNameToUse) : xmlDocument.CreateElement(nodeNameToUse, namespaceUri);
                    node.AppendChild(newNode);
                }
            }
            newNode.InnerText = newNodeValue;
        }

        /// <summary>
        /// Copies sourceDir into destDir recursively, creating destDir when needed.
        /// </summary>
        public XmlNode CopyDirectory(IDeployerObjectModel objectModel, string sourceDir, string destDir)
        {
            XmlNode returnNode = MakeReturnNode();

            DirectoryInfo source = new DirectoryInfo(sourceDir);
            DirectoryInfo target = new DirectoryInfo(destDir);
            CopyAll(source, target);

            return returnNode;
        }

        /// <summary>
        /// Copies the files of each level first, then recurses into subfolders. Files that already
        /// exist at the destination are overwritten.
        /// </summary>
        private static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }

            string destPath = target.FullName;

            // Copy each file into it's new directory.
            foreach (FileInfo fileInfo in source.GetFiles())
            {
                // CopyTo returns the new file. Its attributes are reset to Normal, which clears
                // read-only and other flags copied from the source.
                fileInfo.CopyTo(Path.Combine(destPath, fileInfo.Name), true).Attributes = FileAttributes.Normal;
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo subdir in source.GetDirectories())
            {
                // CreateSubdirectory also succeeds when the folder already exists, so copying over
                // an earlier copy works.
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(subdir.Name);
                CopyAll(subdir, nextTargetSubDir);
            }
        }

        /// <summary>
        /// Lists only the immediate subfolders as
        /// &lt;Rows&gt;&lt;row&gt;&lt;Name&gt;…&lt;/Name&gt;&lt;/row&gt;…&lt;/Rows&gt; inside the
        /// result node. A missing start folder throws.
        /// </summary>
        public XmlNode ListSubdirectories(IDeployerObjectModel objectModel, string startPath)
        {
            if (!Directory.Exists(startPath))
            {
                throw new DeployerCoreException("Directory not found: " + startPath);
            }

            DirectoryInfo target = new DirectoryInfo(startPath);
            XmlNode resultNode = MakeReturnNode();

            // The writer appends to the result node through its navigator. The using block
            // disposes it, which closes the open elements and commits them before the node is
            // returned.
            using ( XmlWriter w = resultNode.CreateNavigator().AppendChild() )
            {
                w.WriteStartElement("Rows");

                foreach (DirectoryInfo subdir in target.GetDirectories())
                {
                    w.WriteStartElement("row");
                    w.WriteElementString("Name", subdir.Name);
                    w.WriteEndElement();
                }

                w.WriteEndElement();
            }

            return resultNode;
        }
        #endregion Misc. methods

        #region Remap Operations
        /// <summary>
        /// Loads a remap definition file and applies the old-to-new id map to the document types it
        /// lists within one domain. A blank definition path skips the step. A domain id that is not
        /// a number throws DeployerCoreException before anything is read.
        /// </summary>
        public XmlNode PerformCustomRemap(IDeployerObjectModel objectModel, string domainIdStr, string remapDefPath, string oldToNewDocIdXPath)
        {
            if (remapDefPath.Trim().Length == 0)
            {
                objectModel.LogLine("Found empty path for DocIdRemapping.  Skipping custom remapping.", LoggingLevel.Verbose3);
                return MakeReturnNode();
            }

            long domainId;
            if ( !long.TryParse(domainIdStr, out domainId) )
            {
                throw new DeployerCoreException("Invalid domain ID: " + domainIdStr);
            }

            Dictionary<string, string> docIdMapping = GetDocumentIdMapping(objectModel, oldToNewDocIdXPath);
            // The definition file is deserialized into a DocIdRemapping; a missing file or bad
            // format throws through LoadRemapDefinition.
            DocIdRemapping remapDef = LoadRemapDefinition(remapDefPath);

            PerformDocIdRemap(objectModel, domainId, docIdMapping, remapDef);

            return MakeReturnNode();
        }

        /// <summary>
        /// Processes the definition's document types in order. A type the domain does not have is
        /// logged and skipped. For each type present, the listed documents are remapped and
        /// resaved. A cancel request is checked after each type, so the current type's loop ends
        /// first and the outer loop then stops.
        /// </summary>
        private static void PerformDocIdRemap(IDeployerObjectModel objectModel, long domainId, Dictionary<string, string> docIdMapping, 
            DocIdRemapping remappingDefinition)
        {
            foreach (RemapDocumentType docType in remappingDefinition.RemapDocumentType)
            {
                objectModel.LogLine("Beginning docId remap for documents in doctype: " + docType.DocumentTypeName, LoggingLevel.Verbose3);

                // A result of 0 or less means the name was not found in this domain.
                long docTypeId = objectModel.GetDocumentTypeId(domainId, docType.DocumentTypeName);
                // skip document types that don't exist in this domain
                if (docTypeId <= 0)
                {
                    objectModel.LogLine(string.Format("Unable to find document type with name {0} in domain {1}.",
                                                      docType.DocumentTypeName, domainId.ToString()), LoggingLevel.Verbose1);
                    continue;
                }

                // Documents are resaved under the "##{id}" form of the type id, for example
                // "##42".
                string docTypeIdEncoded = "##" + docTypeId;

                // Will be an empty set if error or otherwise -- we want to continue if done
                XmlNodeList docIds = objectModel.ListDocumentIdsInDocumentType(docTypeId).SelectNodes("Documents/Document/@id");

                // The id list XPath is relative to the returned node. Remapping uses the
                // definition's own paths, including their isUrl flags.
                RemapDocIds(objectModel, docIdMapping, docType, docTypeIdEncoded, docIds);

                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine(c_executionAbortedMsg, LoggingLevel.Verbose3);
                    break;
                }

                objectModel.LogLine("Finished docId remap for documents in doctype: " + docType.DocumentTypeName, LoggingLevel.Verbose3);
            }
        }

        /// <summary>
        /// Fetches, remaps and resaves each listed document, returning quietly on cancel. Unlike
        /// RemapDocumentIds, failures are not caught here, so one failed fetch or upload stops the
        /// whole custom remap.
        /// </summary>
        private static void RemapDocIds(IDeployerObjectModel objectModel,
            Dictionary<string, string> docIdMapping, RemapDocumentType docType, string docTypeIdEncoded, 
            XmlNodeList docIdNodes)
        {
            string createdOn, createdBy, modifiedOn;

            foreach (XmlNode docIdNode in docIdNodes)
            {
                if (objectModel.CancelCurrentOperation)
                {
                    return;
                }
                long docId = long.Parse(docIdNode.InnerText);
                XmlDocument xmlDoc = objectModel.GetDocument((int) docId, out createdBy, out createdOn, out modifiedOn);
                if (RemapDocumentFields(objectModel, docType.RemapPath, docIdMapping, xmlDoc))
                {
                    objectModel.LogLine("Resaving remapped document: " + docId, LoggingLevel.Verbose3);
                    objectModel.AddDocument(docTypeIdEncoded, xmlDoc.OuterXml, createdBy, createdOn, modifiedOn);
                }
                else
                {
                    objectModel.LogLine("No changes to save in document: " + docId, LoggingLevel.Verbose3);
                }
            }            
        }
       
        #endregion

        #region Document Type Properties
        /// <summary>
        /// Loads a type's mapping, sets the listed properties, and saves the whole mapping back.
        /// Arguments come as name/value pairs, and names are child elements of docType in the
        /// service namespace. An unknown name is logged and skipped, so the other pairs still
        /// apply.
        /// </summary>
        public XmlNode SetDocumentTypeProperty(IDeployerObjectModel objectModel, string documentTypeName, params string[] mappings)
        {
            if (string.IsNullOrEmpty(documentTypeName))
                throw new DeployerCoreException("Document type unspecified.");

            if (mappings == null || mappings.Length == 0)
                throw new DeployerCoreException("No properties to modify were specified.");

            // An odd count is rejected up front. For example, {"Name", "X", "Description", "Y"}
            // gives two pairs: slots 0 and 1, then 2 and 3.
            if ((mappings.Length % 2) != 0)
                throw new DeployerCoreException("An equal number of properties and values must be specified.");

            // Load the document type mapping
            objectModel.LogLine(String.Format("Retrieving document type '{0}'", documentTypeName), LoggingLevel.Verbose3);
            XmlDocument mappingDocument = GetMappingWithCredentials(objectModel, documentTypeName);
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(mappingDocument.NameTable);
            namespaceManager.AddNamespace(c_norrevikNamespacePrefix, WebserviceNamespace);
            XmlNode docTypeNode = mappingDocument.SelectSingleNode(String.Format("/{0}:SetDocumentType/{0}:docType", c_norrevikNamespacePrefix), namespaceManager);

            // Set each requested property
            objectModel.LogLine(String.Format("Modifying properties for doctype '{0}'", documentTypeName), LoggingLevel.Verbose3);
            int totalMappings = mappings.Length / 2;
            for (int i= 0; i < totalMappings; i++)
            {
                // The name is prefixed with "s0:" and evaluated relative to docType, so a property
                // named "Description" is looked up as s0:Description.
                XmlNode propertyNode = docTypeNode.SelectSingleNode("s0:" + mappings[i*2], namespaceManager);
                if (propertyNode == null)
                {
                    objectModel.LogLine(String.Format("Property {0} not found for document type {1}", mappings[i*2], documentTypeName), LoggingLevel.Verbose2);
                    continue;
                }

                propertyNode.InnerText = mappings[i*2 +1];
            }

            // Write the document type mapping back out to the server
            SaveMappingWithCredentials(mappingDocument, objectModel);

            return MakeReturnNode();
        }

        /// <summary>
        /// Stores an image file as the document type's icon. An existing icon id is replaced in
        /// place; otherwise a new image is saved and its id written into the mapping. The domain id
        /// is passed along when the mapping has a numeric one.
        /// </summary>
        public XmlNode SetDocumentTypeIcon(IDeployerObjectModel objectModel, string doctypeName, string imagePath)
        {
            // Load the document type mapping
            objectModel.LogLine(String.Format("Retrieving document type '{0}'", doctypeName), LoggingLevel.Verbose3);
            XmlDocument mappingDocument = GetMappingWithCredentials(objectModel, doctypeName);
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(mappingDocument.NameTable);
            namespaceManager.AddNamespace(c_norrevikNamespacePrefix, WebserviceNamespace);
            namespaceManager.AddNamespace("xsi", XsiNamespace);
            XmlNode docTypeNode = mappingDocument.SelectSingleNode("/"+c_norrevikNamespacePrefix+":SetDocumentType/"+c_norrevikNamespacePrefix+":docType", namespaceManager);

            // Get the domain ID, if there is one, and the current image ID if there is one
            XmlNode domainIdNode = docTypeNode.SelectSingleNode("s0:DomainId", namespaceManager);
            long parsedDomainId;
            long? domainId= null;
            if (domainIdNode != null && long.TryParse(domainIdNode.InnerText, out parsedDomainId))
            {
                domainId= parsedDomainId;
            }

            XmlNode iconNode = docTypeNode.SelectSingleNode("s0:IconId", namespaceManager);
            // A mapping without an IconId node means the server has no icon support, and the
            // method throws before reading the image file.
            if (iconNode == null)
            {
                throw new DeployerCoreException("Your version of DBXL does not support doctype icons.");
            }
            long parsedImageId;
            long? currentImageId= null;
            // An empty or xsi:nil IconId does not parse, which leaves currentImageId null and
            // takes the new-image branch.
            if (long.TryParse(iconNode.InnerText, out parsedImageId))
            {
                currentImageId= parsedImageId;
            }

            // Set up to add the new image
            byte[] image;
            // The whole file is read into one byte array sized from the stream length.
            using (Stream fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
            {
                image = new byte[fileStream.Length];
                fileStream.Read(image, 0, (int) fileStream.Length);
            }

            // Add the image itself
            if (currentImageId != null)
            {
                objectModel.LogLine(String.Format("Replacing image {0} with new image.", currentImageId), LoggingLevel.Verbose3);
            }
            else
            {
                objectModel.LogLine("Saving new QdImage document.", LoggingLevel.Verbose3);
            }

            // Passing the current id asks SetFile to replace that image; null asks it to save a
            // new one.
            long imageId = QdFileUtility.SetFile(objectModel, QdFileUtility.QdImageDocTypeName, image, currentImageId, domainId);

            if (currentImageId == null)
            {
                objectModel.LogLine(string.Format("Saved image with ID {0}.", imageId), LoggingLevel.Verbose3);
            }

            // If this is a new image, reference it in the document type image nodes
            if (imageId > 0)
            {
                // Only a newly created image needs the mapping updated; when replacing, IconId
                // already holds the right id.
                if (currentImageId == null)
                {
                    objectModel.LogLine("Resaving document type", LoggingLevel.Verbose3);
                    {
                        // The nil marker is removed before the id is written, so the node does not
                        // claim to be both nil and valued.
                        XmlNode nilNode = iconNode.SelectSingleNode("@xsi:nil", namespaceManager);
                        if (nilNode != null)
                        {
                            iconNode.Attributes.Remove(nilNode as XmlAttribute);
                        }
                    }
                    iconNode.InnerText = imageId.ToString();

                    // Write the document type mapping back out to the server
                    SaveMappingWithCredentials(mappingDocument, objectModel);
                }
            }

            return MakeReturnNode();
        }
        #endregion
        #endregion

        #region Remap Helper Methods
        /// <summary>
        /// Deserializes the remap definition. A missing file becomes a DeployerCoreException naming
        /// the path. XmlSerializer reports bad content as InvalidOperationException, which is
        /// turned into a format message. Other IO errors propagate as they are.
        /// </summary>
        private static DocIdRemapping LoadRemapDefinition(string remapDefPath)
        {
            DocIdRemapping remapDef;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof (DocIdRemapping));
                using (FileStream configFile = File.OpenRead(remapDefPath))
                {
                    remapDef = (DocIdRemapping) xmlSerializer.Deserialize(configFile);
                }
            }
            catch (FileNotFoundException)
            {
                throw new DeployerCoreException("File not found: " + remapDefPath);
            }
            catch (InvalidOperationException)
            {
                throw new DeployerCoreException(
                    "The DocId mapping file appears to be in an invalid format." + Environment.NewLine +
                    "Please refer to the sample provided with this tool.");
            }
            return remapDef;
        }
        #endregion

        #region internal class Helper

        /// <summary>
        /// Symmetric Triple DES helpers with Base64 text wrappers. GetMapping uses
        /// DecryptFromBase64 to decode the DataSource returned by the service.
        /// </summary>
        internal sealed class Helper
        {
            private static Guid fKeyValue= new Guid("{11111111-2222-3333-4444-555555555555}"); //change for your application
            private static Guid fInitialVector= new Guid("{66666666-7777-8888-9999-AAAAAAAAAAAA}"); //change for your application

            /// <summary>
            /// Encrypts the UTF-8 bytes of source and returns the ciphertext as Base64, the form
            /// DecryptFromBase64 takes back.
            /// </summary>
            public static string EncryptToBase64(string source)
            {
                return EncryptedBytesToString(Encrypt(source));
            }

            /// <summary>
            /// Convert.FromBase64String throws FormatException on text that is not valid Base64,
            /// before any decryption happens.
            /// </summary>
            public static string DecryptFromBase64(string source)
            {
                return Decrypt(EncryptedStringToBytes(source));    
            }

            /// <summary>
            /// The key and IV are the byte forms of the two static Guid fields. The provider's
            /// default mode and padding apply, CBC with PKCS7, so the ciphertext length is a
            /// multiple of the 8-byte block size.
            /// </summary>
            public static byte[] Encrypt(string source)
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                // Convert the source string into a byte array
                byte[] inputArray = System.Text.Encoding.UTF8.GetBytes(source);

                // Create the streams used for encryption.
                MemoryStream msEncrypt = new MemoryStream();
                System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, 
                    des.CreateEncryptor(fKeyValue.ToByteArray(), fInitialVector.ToByteArray()), System.Security.Cryptography.CryptoStreamMode.Write);

                csEncrypt.Write(inputArray, 0, inputArray.Length);
                // FlushFinalBlock writes the padded last block; without it the final bytes would
                // be missing from msEncrypt.
                csEncrypt.FlushFinalBlock();
                return msEncrypt.ToArray();
            }

            /// <summary>
            /// Decrypts with the same key, IV and defaults as Encrypt, then decodes the plain bytes
            /// as UTF-8.
            /// </summary>
            public static string Decrypt(byte[] inputArray)
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                // Create the streams used for decryption.
                MemoryStream msDecrypt = new MemoryStream();
                System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, 
                    des.CreateDecryptor(fKeyValue.ToByteArray(), fInitialVector.ToByteArray()), System.Security.Cryptography.CryptoStreamMode.Write);

                csDecrypt.Write(inputArray, 0, inputArray.Length);
                // FlushFinalBlock removes the padding. It throws CryptographicException when the
                // data was not produced with the same key, IV and padding.
                csDecrypt.FlushFinalBlock();
            
                // Read the decrypted bytes from the decrypting stream and place them in a string.
                byte[] decryptedBytes= msDecrypt.ToArray();

                char[] charArray= new char[decryptedBytes.Length];
                // The decoder returns the number of characters actually produced, which can be
                // fewer than the byte count when multi-byte characters occur, so only that many
                // are used.
                int length= System.Text.Encoding.UTF8.GetDecoder().GetChars(decryptedBytes, 0, decryptedBytes.Length, charArray, 0);
                return new string(charArray, 0, length);
            }

            /// <summary>
            /// Plain Base64 conversions, kept separate from the cipher so callers can store the
            /// ciphertext as text.
            /// </summary>
            public static string EncryptedBytesToString(byte[] anArray) 
            {
                return Convert.ToBase64String(anArray);
            }

            public static byte[] EncryptedStringToBytes(string source) 
            {
                return Convert.FromBase64String(source);
            }
        }
        #endregion
    }
}
