using System;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

namespace Norrevik.Util
{
    /// <summary>
    /// Provides various helper routines related to Xml processing and other common tasks.
    /// </summary>
    public class Utilities
    {
        private Utilities()
        { }

        /// <summary>
        /// Gets the value of the specified node.
        /// </summary>
        /// <remarks>
        /// This function provides a unified interface for XmlDocument and
        /// XPathNavigator.SelectSingleNode, because in one case you get NULL if
        /// the node is not found, and in the other case a dummy navigator
        /// instance on which you cannot call Value (since the underlying node is
        /// null). So this unified interface goes ahead and wraps up that code.
        /// </remarks>
        /// <param name="node">The node.</param>
        /// <returns>String value of node, or NULL if node is NULL or doesn't have a string value.</returns>
        public static string SafeNodeValue(XmlNode node)
        {
            // Also returns null for element nodes, whose Value is always null in System.Xml.
            if (node == null || node.Value == null)
                return null;
            return node.Value;
        }

        /// <summary>
        /// Returns the DBXL processing instruction from the specified document.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static XmlProcessingInstruction GetDbxlPIFromDocument(XmlDocument document)
        {
            // Only top-level children are searched, so the instruction must sit at document level,
            // not inside the root element.
            foreach (object childNodeObj in document.ChildNodes)
            {
                XmlProcessingInstruction descendantPI = childNodeObj as XmlProcessingInstruction;
                if (descendantPI != null && descendantPI.Name == "NorrevikDBXL")
                    return descendantPI;
            }
            return null;
        }

        /// <summary>
        /// Returns the InfoPath processing instruction from the specified document.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static XmlProcessingInstruction GetInfoPathPIFromDocument(XmlDocument document)
        {
            foreach (object childNodeObj in document.ChildNodes)
            {
                XmlProcessingInstruction descendantPI = childNodeObj as XmlProcessingInstruction;
                if (descendantPI != null && descendantPI.Name == "mso-infoPathSolution")
                    return descendantPI;
            }
            return null;
        }

        /// <summary>
        /// Gets the Norrevik InfoPath Accelerator processing instruction
        /// from the specified document. If it can't find it, it creates
        /// it automatically. The PI is NEVER null.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static XmlProcessingInstruction GetOrAddDbxlPIFromDocument(XmlDocument document)
        {
            XmlProcessingInstruction dbxlPI = GetDbxlPIFromDocument(document);
            if (dbxlPI == null)
            {
                // A new instruction carries an empty docid, which GetMetaDataFromDbxlPI would fail
                // to convert to an int.
                dbxlPI = document.CreateProcessingInstruction("NorrevikDBXL", "docid=''");
                // Placed before the root element so it is part of the prolog; if there is no root
                // element it is appended at the end.
                document.InsertBefore(dbxlPI, document.DocumentElement);
            }
            return dbxlPI;
        }

        /// <summary>
        /// Gets the document metadata from the DBXL Processing Instruction.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="docTypeName">Name of the doc type.</param>
        /// <param name="docId">The doc id.</param>
        /// <param name="name">The name.</param>
        /// <param name="author">The author.</param>
        /// <param name="description">The description.</param>
        public static void GetMetaDataFromDbxlPI(XmlDocument document, out string docTypeName, out int docId, out string name, out string author, out string description)
        {
            XmlProcessingInstruction dbxlPI = GetDbxlPIFromDocument(document);

            docTypeName = name = author = description = "";
            // -1 means no id; it is also returned when the instruction is missing.
            docId = -1;
            if (dbxlPI == null)
                return;

            // Compose the PI into a full XML document.
            XmlDocument tempDoc = new XmlDocument();
            // The instruction text is written as attributes, so wrapping it in an element lets
            // XPath read it; text that is not valid attribute syntax throws XmlException.
            tempDoc.LoadXml(string.Format("<root {0}/>", dbxlPI.Value));
            XmlNode docIdAttr = tempDoc.SelectSingleNode("/root/@docid");
            if (docIdAttr != null)
                docId = Convert.ToInt32(docIdAttr.Value);
            docIdAttr = tempDoc.SelectSingleNode("/root/@doctype");
            if (docIdAttr != null)
                docTypeName = docIdAttr.Value.Trim();
            docIdAttr = tempDoc.SelectSingleNode("/root/@name");
            if (docIdAttr != null)
                name = docIdAttr.Value;
            docIdAttr = tempDoc.SelectSingleNode("/root/@author");
            if (docIdAttr != null)
                author = docIdAttr.Value;
            docIdAttr = tempDoc.SelectSingleNode("/root/@description");
            if (docIdAttr != null)
                description = docIdAttr.Value;
        }

        /// <summary>
        /// Gets the document ID from the DBXL Processing Instruction.
        /// </summary>
        /// <remarks>
        /// If the document type name parameter is set and differs from the document's type name
        /// then the PI is regarded as corrupt.
        /// If the document type name is not set, then the type name in the PI is returned
        /// in the parameter.
        /// </remarks>
        public static int GetDocumentIDFromDbxlPI(XmlDocument document, ref string docTypeName)
        {
            XmlProcessingInstruction dbxlPI = GetDbxlPIFromDocument(document);

            int docId = -1;
            if (docTypeName != null)
                docTypeName = docTypeName.Trim();
            if (dbxlPI != null)
            {
                // Compose the PI into a full XML document.
                XmlDocument tempDoc = new XmlDocument();
                tempDoc.LoadXml(string.Format("<root {0}/>", dbxlPI.Value));
                XmlNode docIdAttr = tempDoc.SelectSingleNode("/root/@docid");
                if (docIdAttr != null)
                    docId = Convert.ToInt32(docIdAttr.Value);
                string docTypeInPI = null;
                docIdAttr = tempDoc.SelectSingleNode("/root/@doctype");
                if (docIdAttr != null)
                    docTypeInPI = docIdAttr.Value.Trim();
                // An empty caller type takes the type from the instruction; a differing type
                // (compared ignoring case) drops the id to -1 but keeps the caller's name.
                if (docTypeName == null || docTypeName.Length == 0)
                    docTypeName = docTypeInPI;
                else if (docTypeInPI != null && string.Compare(docTypeInPI, docTypeName, true) != 0)
                    docId = -1;
            }

            // Falls back to the form's solution href only when no type name came from the caller
            // or the instruction.
            if (docTypeName == null || docTypeName.Trim().Length == 0)
            {
                XmlProcessingInstruction infoPathPI = GetInfoPathPIFromDocument(document);
                if (infoPathPI != null)
                {
                    // Compose the PI into a full XML document.
                    XmlDocument tempDoc = new XmlDocument();
                    tempDoc.LoadXml(string.Format("<root {0}/>", infoPathPI.Value));
                    XmlNode aNode = tempDoc.SelectSingleNode("/root/@href");
                    if (aNode != null)
                    {
                        Uri aURI = new Uri(aNode.Value);
                        // The href is of the form http://<site>/Template/...script path/<DocTypeName>/Template/xxx.xsn
                        // First segment is "/", hence the segments.Length-2, and the "-1" is the amount needed to
                        // weed out the trailing "/" in the name.
                        string foundDocName = Uri.UnescapeDataString(aURI.Segments[aURI.Segments.Length - 2]);
                        // Segments keep their trailing "/", so "Orders/" becomes "Orders"; a
                        // segment without a trailing slash would lose its last character.
                        foundDocName = foundDocName.Substring(0, foundDocName.Length - 1);
                        if (foundDocName.Length > 0)
                        {
                            docTypeName = foundDocName;
                        }
                    }
                }
            }

            return docId;
        }

        /// <summary>
        /// Sets the document ID in the DBXL Processing Instruction. This will remove any
        /// and all Norrevik attributes that may have been preexisting.
        /// </summary>
        public static void SetDocumentIDToDbxlPI(XmlDocument document, int docId, string docType, string name, string author, string description)
        {
            XmlProcessingInstruction dbxlPI = GetOrAddDbxlPIFromDocument(document);
            // Compose the PI into a full XML document.
            XmlDocument tempDoc = new XmlDocument();
            // Building through an element makes XmlDocument escape quotes, ampersands and angle
            // brackets in the values.
            tempDoc.LoadXml("<root docid='' doctype='' name='' author='' description=''/>");
            tempDoc.SelectSingleNode("/root/@docid").Value = docId.ToString();
            // A null docType, name, author or description gives an empty attribute value.
            tempDoc.SelectSingleNode("/root/@doctype").Value = docType;
            tempDoc.SelectSingleNode("/root/@name").Value = name;
            tempDoc.SelectSingleNode("/root/@author").Value = author;
            tempDoc.SelectSingleNode("/root/@description").Value = description;
            string piValue = tempDoc.InnerXml;
            if (piValue.StartsWith("<root ") && piValue.EndsWith("/>"))
            {
                // Strips "<root " (6 chars) and "/>" (2 chars), leaving only the attribute list.
                piValue = piValue.Substring(6);
                piValue = piValue.Substring(0, piValue.Length - 2);
                dbxlPI.Value = piValue;
            }
            else
                dbxlPI.Value = string.Format("docid='{0}'", docId);
        }

        /// <summary>
        /// Given a string, removes all subcharacters that are not legal on a DOS-like filesystem.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns></returns>
        public static string ConvertNameToValidFileUrl(string name)
        {
            name = name.Trim();

            // Remove all invalid chars
            string[] chunks = name.Split(Path.GetInvalidFileNameChars());
            // Invalid characters are dropped, not replaced, so "a/b" becomes "ab".
            name = string.Join("", chunks);

            // Remove all slashes, asterisks, etc.
            char[] dangerChars = new char[] { '/', '\\', ':', '*', '?', '\"', '<', '>', '|', '#', '\x0009', '{', '}', '%', '~', '&' };
            chunks = name.Split(dangerChars);
            name = string.Join("", chunks);

            // Remove trailing dots.
            Regex regex = new Regex(@"\.*$");
            // Also runs on an all-dot name, which then becomes empty; callers get "" back, not an
            // error.
            name = regex.Replace(name, "");

            // Remove multiple dots.
            regex = new Regex(@"\.\.+");
            // Example: "a...b" becomes "a.b". Runs after trailing-dot removal, so no trailing dot
            // is left behind.
            name = regex.Replace(name, ".");
            return name;
        }
    }
}
