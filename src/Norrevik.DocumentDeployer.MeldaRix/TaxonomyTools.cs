/*
 * Rewrites deployment XML for a taxonomy import and for an admin form install.
 * UpdateTaxonomyDocument uses the plugin name from the document's processing instruction to pick a
 * host element, then swaps its doctype for an override when it matches the input doctype.
 * UpdateAdminCatalogForm decodes a base64 template attachment into a cabinet file and extracts it
 * to a temp folder. UpdateAdminForm then edits QdConfig.xml in that folder, and the folder is
 * recompressed and written back into the same node.
 */
using System;
using System.IO;
using System.Xml;
using Norrevik.CabLibWrapper;
using Norrevik.DocumentDeployer.Core;
using Norrevik.InfoPath.Utility;
using Norrevik.Util;

namespace Norrevik.DocumentDeployer.MeldaRix
{
    class TaxonomyTools
    {
        public TaxonomyTools()
        {
        }

        /// <summary>
        /// Each call parses a new document, so every result element belongs to its own document and
        /// can be changed without affecting earlier results.
        /// </summary>
        static XmlNode MakeReturnNode()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TaxonomyToolsResult/>");
            return doc.SelectSingleNode("/TaxonomyToolsResult");
        }

        /// <summary>
        /// The file is edited and saved in place; if either element is absent, SelectSingleNode
        /// returns null and the InnerText access throws NullReferenceException.
        /// </summary>
        private void UpdateAdminForm(string qdConfigPath, string targetDoctype)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(qdConfigPath);
            doc.SelectSingleNode("/Config/Logic/DocType").InnerText = targetDoctype;
            // put it into catalog mode
            doc.SelectSingleNode("/Config/Logic/CatalogMode").InnerText = "Catalog";
            doc.Save(qdConfigPath);
        }
        public XmlNode UpdateTaxonomyDocument(IDeployerObjectModel objectModel, XmlDocument documentToUpdate)
        {
            // The position()=last() predicate picks the most recent matching input element; a
            // missing attribute makes .Value throw.
            string targetDoctype = objectModel.XmlContext.SelectSingleNode("ImportDoctypeWithTaxonomyAndFlowOverride[position()=last()]/Input/@docType").Value;
            string targetOverrideDoctype = objectModel.XmlContext.SelectSingleNode("ImportDoctypeWithTaxonomyAndFlowOverride[position()=last()]/Input/@overrideDocType").Value;
            string pluginName;
            int dbConnectionId;
            string tableName;
            string schemaName;
            string idColumn;
            Utilities.GetMetaDataFromDbxlPI(documentToUpdate, out pluginName, out dbConnectionId, out tableName, out schemaName, out idColumn);

            XmlNode target = null;
            // A null plugin name matches no case and falls to the default branch, which throws.
            switch (pluginName)
            {
                case "QdHierarchy":
                case "QdCategory":
                case "QdEmailFlow":
                case "QdRatings":
                    target = documentToUpdate.SelectSingleNode("//*[local-name()='HostDocType']");
                    break;
                case "QdTags":
                    target = documentToUpdate.SelectSingleNode("//*[local-name()='HostFormName']");
                    break;
                default:
                    throw new DeployerCoreException("Error: invalid taxonomy doctype " + pluginName);
            }
            XmlNode returnValue = MakeReturnNode();
            returnValue.InnerText = "0";
            // The result text is "1" only when the host element exists and equals the input
            // doctype; for example, host "Invoice", docType "Invoice", overrideDocType "InvoiceV2"
            // turns the host into "InvoiceV2" and returns "1".
            if (target != null && target.InnerText == targetDoctype)
            {
                returnValue.InnerText = "1";
                target.InnerText = targetOverrideDoctype;
            }
            return returnValue;
        }

        public XmlNode UpdateAdminCatalogForm(IDeployerObjectModel objectModel, XmlDocument mappingDocument)
        {
            // Query for the input node from settings
            string targetAdminCatalogDoctype = objectModel.XmlContext.SelectSingleNode("InstallAdminQForm[position()=last()]/Input/@targetDocType").Value;
            XmlNamespaceManager ns = new XmlNamespaceManager(mappingDocument.NameTable);
            ns.AddNamespace("s0", "http://norrevik.com/webservices/");
            XmlNode adminQFormNode = mappingDocument.SelectSingleNode("/s0:SetDocumentType/s0:docType/s0:Template", ns);
            string tempFileToRemove = null;
            string adminQformExtractPath = null;
            try
            {
                InfoPathAttachment adminQformAttachment = InfoPathAttachment.DecodeAttachment(adminQFormNode.InnerText);
                // GetTempFileName creates an empty file, which here holds the decoded cabinet
                // bytes.
                tempFileToRemove = Path.GetTempFileName();
                File.WriteAllBytes(tempFileToRemove, adminQformAttachment.FileData);

                adminQformExtractPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Wrapper.ExtractFile(tempFileToRemove, adminQformExtractPath);

                // The same path is reused below as the output of the recompression.
                File.Delete(tempFileToRemove);
                UpdateAdminForm(Path.Combine(adminQformExtractPath, "QdConfig.xml"), targetAdminCatalogDoctype);

                Wrapper.CompressFilesInFolder(adminQformExtractPath, tempFileToRemove);
                // The original attachment file name is kept, so only the packed content changes.
                adminQFormNode.InnerText = InfoPathAttachment.EncodeFileToBase64(adminQformAttachment.FileName, File.ReadAllBytes(tempFileToRemove));
            }
            catch (Exception ex)
            {
                // Any failure in decoding, extraction, editing or packing is wrapped, with the
                // original exception kept as inner.
                throw new DeployerCoreException("Failed to rewrite the Admin qForm", ex);
            }
            finally
            {
                // This cleanup runs on both success and failure; an exception thrown here replaces
                // one already propagating from the catch block.
                try
                {
                    if (!string.IsNullOrEmpty(adminQformExtractPath) && System.IO.Directory.Exists(adminQformExtractPath))
                    {
                        Directory.Delete(adminQformExtractPath, true);
                    }
                    if (!string.IsNullOrEmpty(tempFileToRemove) && File.Exists(tempFileToRemove))
                    {
                        File.Delete(tempFileToRemove);
                    }
                }
                catch (Exception ex)
                {
                    throw new DeployerCoreException("failed to cleanup", ex);
                }
            }

            // Success returns an empty result element.
            return MakeReturnNode();
        }
    }
}
