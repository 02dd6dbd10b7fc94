/*
 * Stores files as QdFile documents through the deployer object model and rewrites form nodes that
 * embed files. SetFile fills a clone of a static QdFile template with base64 content and optional
 * document and domain ids, adds the document and returns the new id. ExportFile decodes a node's
 * file with XmlUtility.GetBase64Values and passes it to a SaveFileAction. It then writes the
 * returned location and the file name into attributes and nils the node.
 * CreateSaveFileToDbxlDelegate supplies a SaveFileAction that saves through SetFile.
 */
using Norrevik.DocumentDeployer.Core;
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Norrevik.Util;

namespace Norrevik.MigrationTool.Utility
{
    class QdFileUtility
    {
        internal const string QdImageDocTypeName = "QdImage";
        private const string qdFileMyUri = @"http://schemas.microsoft.com/office/infopath/2003/myXSD/2008-08-21T22:28:06";
        /// <summary>
        /// DomainId starts as xsi:nil, with that as its only attribute, which SetFile relies on
        /// when it fills the element.
        /// </summary>
        private const string c_qdFileXml =
            @"
            <my:QdFile xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:my='http://schemas.microsoft.com/office/infopath/2003/myXSD/2008-08-21T22:28:06' xmlns:xd='http://schemas.microsoft.com/office/infopath/2003' xmlns:xhtml='http://www.w3.org/1999/xhtml'>
	            <my:File />
	            <my:DomainId xsi:nil='true' />
            </my:QdFile>";

        /// <summary>
        /// Matches attributes by the start of their local name in any namespace; for qRulesLink it
        /// becomes @*[starts-with(local-name(), 'qRulesLink')].
        /// </summary>
        private const string ATTRIBUTE_GENERAL_FORMAT = "@*[starts-with(local-name(), '{0}')]";
        private const string QDIMAGE_ATTRIBUTE_QRULESFILENAME = "qRulesFilename";
        private const string QDIMAGE_ATTRIBUTE_QRULESLINK = "qRulesLink";

        /// <summary>
        /// Parsed once and never modified; SetFile works on a deep clone so values from one call do
        /// not carry into the next.
        /// </summary>
        private static XmlDocument s_qdFileBaseDoc = CreateXmlDoc(c_qdFileXml);

        private static XmlNamespaceManager s_qdFileNamespaces = CreateNsm("my", qdFileMyUri);

        internal static long SetFile(IDeployerObjectModel om,
            string name, byte[] imageBytes, long? id, long? domainId)
        {
            return SetFile(om, name, Convert.ToBase64String(imageBytes), id, domainId);
        }

        /// <summary>
        /// Returns the new document's id, or -1 when AddDocument's result does not parse as a long.
        /// </summary>
        internal static long SetFile(IDeployerObjectModel om,
            string name, string fileEncoded, long? id, long? domainId)
        {
            var doc = (XmlDocument)s_qdFileBaseDoc.Clone();
            doc.SelectSingleNode("/my:QdFile/my:File", s_qdFileNamespaces).InnerText = fileEncoded;
            if (id.HasValue)
            {
                Utilities.GetOrAddDbxlPIFromDocument(doc).Value = string.Format(@"docid='{0}'", id);
            }
            if (domainId.HasValue)
            {
                XmlNode domainNode = doc.SelectSingleNode("/my:QdFile/my:DomainId", s_qdFileNamespaces);
                // Drops the template's xsi:nil attribute, its only one, because a nil element may
                // not carry text.
                domainNode.Attributes.RemoveAt(0);
                domainNode.InnerText = domainId.ToString();
            }
            long result;
            var res = om.AddDocument("QdFile", doc.OuterXml, name, "Migration Tool", "");
            if (long.TryParse(res, out result))
            {
                return result;
            }
            return -1;
        }

        private static XmlNamespaceManager CreateNsm(string prefix, string uri)
        {
            var nsm = new XmlNamespaceManager((new XmlDocument().NameTable));
            nsm.AddNamespace(prefix, uri);
            return nsm;
        }

        private static XmlDocument CreateXmlDoc(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Returns true only after the file is saved and the node rewritten. False with
        /// errorOccurred false means the node held no content; with errorOccurred true, the save
        /// returned false or threw and the error was logged.
        /// </summary>
        internal static bool ExportFile(IDeployerObjectModel objectModel, SaveFileAction saveFileAction, XmlNode fileNode, XmlNamespaceManager nsm, out bool errorOccurred)
        {
            errorOccurred = false;
            string base64Value = fileNode.InnerText;
            if (string.IsNullOrEmpty(base64Value.Trim())) return false; // no file to save

            // Both attributes are ensured before saving, so newly created ones stay on the node,
            // empty, if the save then fails.
            XmlNode qRulesFilename = EnsureAttribute(fileNode, QDIMAGE_ATTRIBUTE_QRULESFILENAME);
            XmlNode qRulesLink = EnsureAttribute(fileNode, QDIMAGE_ATTRIBUTE_QRULESLINK);

            string fileName = null;
            string extension = null;
            int fileSize = 0;
            byte[] fileBytes;

            // Runs outside the try block, so a decoding exception reaches the caller instead of
            // setting errorOccurred.
            XmlUtility.GetBase64Values(base64Value, out fileName, out extension, out fileSize, out fileBytes);

            var attachment = new FileAttachment(base64Value, fileBytes, fileName, extension, fileSize);

            string fileDest;
            try
            {
                if (!saveFileAction(objectModel, attachment, out fileDest))
                {
                    objectModel.LogLine(string.Format("Failed to save file with filename {0}", fileName), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Errors);
                    errorOccurred = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                objectModel.LogLine(string.Format("Error exporting file with name {0}. Error: {1}", fileName, ex.Message), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Errors);
                errorOccurred = true;
                return false;
            }

            qRulesLink.InnerText = fileDest.ToString();
            qRulesFilename.InnerText = fileName;

            //We need to remove the base64 value from the node and instead make it nil
            XmlUtility.SetNil(fileNode);

            return true;
        }

        /// <summary>
        /// The closure captures domainId, so every file saved through the returned delegate gets
        /// the same domain.
        /// </summary>
        public static SaveFileAction CreateSaveFileToDbxlDelegate(long? domainId)
        {
            return delegate(IDeployerObjectModel objectModel, FileAttachment attachment, out string fileDest)
            {
                return SaveFileToDbxl(objectModel, attachment, domainId, out fileDest);
            };
        }

        private static bool SaveFileToDbxl(IDeployerObjectModel objectModel, FileAttachment attachment, long? domainId, out string fileDest)
        {
            // A null id writes no docid into the document; ids of zero or less, including
            // SetFile's -1, count as failure.
            var savedDocId = SetFile(objectModel, attachment.FileName, attachment.Base64, null, domainId);
            if (savedDocId <= 0)
            {
                objectModel.LogLine(string.Format("Unspecified error saving file with name {0} to DBXL.", attachment.FileName), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Errors);
                fileDest = string.Empty;
                return false;
            }

            objectModel.LogLine(string.Format("Saved file '{0}' with DocId {1}.", attachment.FileName, savedDocId), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Verbose);

            // A root R without a trailing slash and DocId 57 gives R/Documents/57/57.xml?cmd=file.
            var dbxlRoot = objectModel.ResolveXPath("$DBXLRoot");
            if (!dbxlRoot.EndsWith("/"))
            {
                dbxlRoot += "/";
            }
            fileDest = string.Format(@"{0}Documents/{1}/{1}.xml?cmd=file", dbxlRoot, savedDocId);
            return true;
        }

        /// <summary>
        /// Returns the first attribute whose local name starts with attributeName, or appends a new
        /// one that takes the element's prefix and namespace URI.
        /// </summary>
        public static XmlNode EnsureAttribute(XmlNode node, string attributeName)
        {
            var prop = node.SelectSingleNode(string.Format(ATTRIBUTE_GENERAL_FORMAT, attributeName));
            if (prop != null) return prop;

            XmlAttribute newAttribute = node.OwnerDocument.CreateAttribute(node.Prefix, attributeName, node.NamespaceURI);
            node.Attributes.Append(newAttribute);
            return newAttribute;
        }
    }
}
