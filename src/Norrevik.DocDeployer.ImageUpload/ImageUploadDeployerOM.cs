/*
 * Stands in for the deployer object model in memory: document adds and XPath lookups return fixed
 * values, log lines go to an optional TextWriter filtered by level, and result nodes are kept as
 * copies in a private document. The two-argument constructor chains to the parameterless one, so
 * the result document exists before the log fields are set. Nodes added through AppendResultNode
 * can then be read back with SelectResultNodes.
 */
using System;
using Norrevik.DocumentDeployer.Core;
using CoreLogging = Norrevik.DocumentDeployer.Core.Logging;
using Norrevik.Dbxl.Client;
using System.Xml;
using System.IO;

namespace Norrevik.DocDeployer.ImageUpload
{
    /// <summary>
    /// Stub back end for console testing: AddDocument always reports success with docId 50,
    /// ResolveXPath always returns "blah", and cancellation is never requested; most other members
    /// throw.
    /// </summary>
    class ImageUploadDeployerOM : IDeployerObjectModel
    {
        /// <summary>
        /// Left null by the parameterless constructor, which makes LogLine write nothing.
        /// </summary>
        TextWriter m_logStream;
        CoreLogging.LoggingLevel m_logLevel;
        /// <summary>
        /// Holds copies of appended result nodes under one root element; SelectResultNodes queries
        /// only this document.
        /// </summary>
        XmlDocument m_resultDocument;

		internal ImageUploadDeployerOM()
		{
			m_resultDocument = new XmlDocument();
			// AppendResultNode appends under DocumentElement, so the root must exist before any
			// node is added.
			m_resultDocument.LoadXml("<root />");
		}

		internal ImageUploadDeployerOM(TextWriter logStream, LoggingLevel logLevel)
			: this()
        {
            // A null writer is accepted here and simply turns logging off.
            m_logStream = logStream;
            // Both enums list their levels in the same order, so the cast relies on matching
            // numeric values.
            m_logLevel = (CoreLogging.LoggingLevel)logLevel;
        }

		internal XmlNode AppendResultNode(XmlNode node)
		{
			// A node from another document can't be appended directly, so it is deep-imported
			// first; the caller gets back its own node, not the stored copy. An UploadFileResult
			// from MakeReturnNode ends up at /root/UploadFileResult.
			m_resultDocument.DocumentElement.AppendChild(m_resultDocument.ImportNode(node, true));
			return node;
		}

		#region IDeployerObjectModel Members

		public System.Xml.XmlDocument GetTemplateFromDocumentType(string docTypeName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Only the overload with out parameters is called by ImageUpload.UploadFile, so this
		/// throwing overload is never reached from there.
		/// </summary>
		public string AddDocument(string docTypeName, string xml, string name, string author, string description)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void AddDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId)
		{
            // A fixed positive id makes every upload pass the docId > 0 check in ImageUpload.
            docId = 50;
            // UploadFile receives refId but does not read it, so any value works here.
            refId = "hello";
		}

		public XmlNode EnumerateDocumentIds(string databaseName, string tableName, string returnColumns, string filterColumns, string filterCriteria)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode PerformDbQuery(string queryXml)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode PerformDocumentNodeQuery(string queryXml)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode EnumerateDomains()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode EnumerateDomainDocTypes(string domainId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool RemoveDocument(int docId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SetDocumentType(string docTypeName, string fileName, byte[] templateBytes)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void RemoveAllDocuments(string docTypeName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlDocument GetDocument(int docId, out string name, out string author, out string description)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public DocumentInfo GetDocumentInfo(int docId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNodeList SelectResultNodes(string xpath)
		{
			// Paths are evaluated against the result document, so "/root/UploadFileResult" finds
			// each UploadFileResult appended so far.
			return m_resultDocument.SelectNodes(xpath);
		}

		public void LogLine(string logLine, CoreLogging.LoggingLevel loggingLevel)
		{
			if (m_logStream != null)
			{
				// Any exception from the writer, such as one from a writer that has already been
				// closed, is swallowed so a logging failure can't turn into a failed file upload.
				try
				{
					// Lower values are more severe, so a message is written when its level is at
					// or below the configured one.
					if (loggingLevel <= m_logLevel)
					{
						m_logStream.WriteLine(logLine);
					}
				}
				catch { }
			}
		}

		public XmlNode ExecuteAction(string actionName, params string[] arguments)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode ExecuteMethod(string methodDeclaration, params object[] arguments)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlDocument CreateDbxlDocumentWithPI(XmlNode document, int docId, string docType, string name, string author, string description)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public System.Net.ICredentials GetCredentials(Uri url, string authenticationType)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string GetAuthenticationType(System.Net.HttpWebResponse webResponse)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SetVariable(string variableName, string variableValue)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string ResolveXPath(string xpath)
		{
			// Returns no slash, so the caller appends one and links become "blah/Documents/...".
			return "blah";
		}

		public object ResolveXPathRaw(string xpath)
		{
			// Gives the same fixed string as ResolveXPath.
			return "blah";
		}

		public bool CancelCurrentOperation
		{
			get
			{
				// With this always false, the cancellation check in UploadFiles never breaks out
				// of the file loop.
				return false;
			}
			set
			{
				// Setting cancellation throws, so only the getter can be used with this object
				// model.
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool ReshredDocument(int docId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public long GetDocumentTypeId(long? domainId, string documentTypeName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode ListDocumentIdsInDocumentType(long documentTypeId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public XmlNode XmlContext
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string AddDocumentWithKey(string docTypeName, string xml, string name, string author, string description, string key, string keyClientDateTime)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
