/*
 * Keeps a per-document key and client date-time in an XML file named keyRecord.xmgt inside a given
 * folder. GetKeyRecordDoc loads that file, or builds an empty document with a root element if the
 * file is absent. SetKeyRecord adds or overwrites one item per docId in memory, and nothing
 * reaches disk until SaveKeyRecordDoc is called with the same document. Lookups go through
 * GetKeyForDocument, while GetKeyFromDocIdNode reads the same pair from the parent of a node in
 * some other document.
 */
using System;
using System.Xml;
using System.IO;

namespace Norrevik.MigrationTool
{
    internal static class KeyRecord
    {
        const string c_keyRecordFile = "keyRecord.xmgt";
        const string c_keyAttribute = "key";
        const string c_docIdAttribute = "docId";
        const string c_clientDateTimeAttribute = "clientDateTime";

        static string GetFilePath(string folderPath)
        {
            return Path.Combine(folderPath, c_keyRecordFile);
        }

        internal static XmlDocument GetKeyRecordDoc(string folderPath)
        {
            XmlDocument doc = new XmlDocument();
            string filePath = GetFilePath(folderPath);
            if (File.Exists(filePath))
            {
                doc.Load(filePath);
            }
            else
            {
                // Without this root element, DocumentElement would be null, and both the lookup
                // and the append in SetKeyRecord depend on it.
                doc.AppendChild(doc.CreateElement("root"));
            }
            return doc;
        }

        internal static void SaveKeyRecordDoc(XmlDocument doc, string folderPath)
        {
            doc.Save(GetFilePath(folderPath));
        }

        static XmlNode GetKeyRecord(XmlDocument doc, long docId)
        {
            // For docId 42 the query is node()[@docId = 42]. Because the right side is a number,
            // the comparison is numeric, so a stored "042" also matches. Only the first matching
            // child is returned.
            return doc.DocumentElement.SelectSingleNode(String.Format("node()[@docId = {0}]", docId));
        }

        internal static void SetKeyRecord(XmlDocument doc, long docId, string key, string clientDateTime)
        {
            XmlNode node = GetKeyRecord(doc, docId);
            if (node == null)
            {
                node = CreateKeyRecordItem(doc, docId, key, clientDateTime);
                doc.DocumentElement.AppendChild(node);
            }
            else
            {
                // Existing items are overwritten in place, and their docId attribute stays as it
                // is.
                node.Attributes[c_keyAttribute].InnerText = key;
                node.Attributes[c_clientDateTimeAttribute].InnerText = clientDateTime;
            }
            
        }

        static XmlNode CreateKeyRecordItem(XmlDocument doc, long docId, string key, string clientDateTime)
        {
            XmlElement elem = doc.CreateElement("item");
            elem.Attributes.Append(doc.CreateAttribute(c_docIdAttribute)).InnerText = docId.ToString();
            elem.Attributes.Append(doc.CreateAttribute(c_keyAttribute)).InnerText = key;
            elem.Attributes.Append(doc.CreateAttribute(c_clientDateTimeAttribute)).InnerText = clientDateTime;
            return elem;
        }

        public static string GetKeyForDocument(XmlDocument doc, long docId, out string clientDateTime)
        {
            XmlNode node = GetKeyRecord(doc, docId);
            if (node == null)
            {
                // An unknown docId yields null for both the key and the date-time.
                clientDateTime = null;
                return null;
            }
            else
            {
                clientDateTime = node.Attributes[c_clientDateTimeAttribute].InnerText;
                return node.Attributes[c_keyAttribute].InnerText;
            }
                
        }
        /// <summary>
        /// This should be called when we've retrieved a node with the key attached to the docId node. For example //String/DocId/@key
        /// This function retrieves the key AND the clientDateTime
        /// </summary>
        /// <param name="node"></param>
        /// <param name="clientDateTime"></param>
        /// <returns></returns>
        public static string GetKeyFromDocIdNode(XmlNode node, out string clientDateTime)
        {
            XmlNode keyNode = node.SelectSingleNode("../@key");
            if (keyNode == null || String.IsNullOrEmpty(keyNode.InnerText.Trim()))
            {
                clientDateTime = null;
                return null;
            }
            else
            {
                // Unlike the key, this value is not trimmed, and it comes from the parent's
                // keyClientDateTime attribute rather than the clientDateTime name used in the
                // record file.
                clientDateTime = node.SelectSingleNode("../@keyClientDateTime").InnerText;
                return keyNode.InnerText.Trim();
            }
        }
    }
}
