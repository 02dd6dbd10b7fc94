/*
 * XPath lookups and edits on XmlDocument nodes. Namespace managers are built from a single prefix,
 * from a configuration NameValueCollection or from the root element's declarations, then passed to
 * the lookup and set methods. Reads mostly return null, "" or -1 instead of throwing when a node
 * is missing. The set methods update text and keep any existing xsi:nil flag in line with whether
 * a value is present.
 */
using System;
using System.Collections.Specialized;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CommonUtilities
{
    public class XmlUtil
    {
        public XmlUtil()
        {
        }

        #region Xml manipulation methods

        #region XPath
        //Creates a Namespace manager holding a single namespace
        public static XmlNamespaceManager GetNameSpaceManager(XmlDocument xmlDoc, string ns, string nsURI)
        {
            // Each call makes a new manager holding only this mapping besides the built-in xml and
            // xmlns prefixes.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
            nsmgr.AddNamespace(ns, nsURI);
            return nsmgr;
        }

        public static XmlNamespaceManager GetAppNameSpaceManagerFromNameValueCollection(
            NameValueCollection nameValueCollection,
            XmlDocument xmlDoc)
        {
            XmlNamespaceManager appNsMgr = new XmlNamespaceManager(xmlDoc.NameTable);
            if (nameValueCollection == null)
                return appNsMgr;

            // Each key of the collection becomes a prefix mapped to its value, so a key "my" lets
            // XPath queries use my:field for the URI stored under it. A null collection gives a
            // manager with no added prefixes.
            foreach(string prefix in nameValueCollection)
            {
                string uri = nameValueCollection[prefix];
                appNsMgr.AddNamespace(prefix, uri);
            }

            return appNsMgr;
        }

        //Builds a Namespace manager object with values found in the document.
        public static XmlNamespaceManager BuildNamespaceManager(XmlDocument xmlDocument)
        {
            XmlNamespaceManager newNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
            //NOTE: The prefix value of "xmlns" is a reserved value, and in most cases
            //will not parse correctly if added it to the collection.
            XmlNodeList namespaceNodeList = xmlDocument.DocumentElement.SelectNodes("namespace::*");
            // Each declaration comes back as a node whose local name is the prefix and whose value
            // is the URI. The default declaration has local name xmlns and is skipped, so elements
            // in a default namespace still need a prefix added by the caller.
            foreach (XmlNode node in namespaceNodeList)
            {
                if (!node.LocalName.Equals("xmlns", StringComparison.InvariantCulture))
                {
                    newNamespaceManager.AddNamespace(node.LocalName, node.Value);
                }
            }

            return newNamespaceManager;
        }

        //Removes the content of each child node
        public static void RemoveGrandChildren(XmlNode xmlNode)
        {
            XmlNodeList childNodeList = xmlNode.ChildNodes;
            if (childNodeList != null && childNodeList.Count > 0)
            {
                foreach (XmlNode childNode in childNodeList)
                {
                    // RemoveAll clears each child's own children and attributes, so the direct
                    // children stay in place as empty nodes.
                    childNode.RemoveAll();
                }
            }
        }

        //Gets an Attribute Value
        public static string GetAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string attributeValue = null;
            XmlAttribute xmlAttribute = xmlNode.Attributes[attributeName];

            if (xmlAttribute != null)
                attributeValue = xmlAttribute.Value;

            return attributeValue;
        }

        //Sets an Attribute Value
        public static bool SetAttributeValue(XmlNode xmlNode, string attributeName, string newAttributeValue, bool createAttribute)
        {
            XmlAttribute xmlAttribute = xmlNode.Attributes[attributeName];
            // Returns false only when the attribute is missing and createAttribute is false; an
            // attribute created here has no namespace.
            if (xmlAttribute == null)
            {
                if (createAttribute)
                {
                    AddAttribute(xmlNode.OwnerDocument, xmlNode, attributeName, newAttributeValue, null);
                }
                else
                    return false;
            }
            else
                xmlAttribute.Value = newAttributeValue;

            return true;
        }

        public static void AddAttribute(XmlDocument xmlDoc, XmlNode xmlNode, string attributeName, string attributeValue, string nsURI)
        {
            XmlAttributeCollection attributeCollection = xmlNode.Attributes;
            XmlAttribute attribute = null;
            // Nodes other than elements have no attribute collection, so nothing is added and no
            // error is raised. An attribute with the same name already present is replaced by the
            // appended one.
            if (attributeCollection != null)
            {
                if (nsURI != null)
                    attribute = xmlDoc.CreateAttribute(attributeName, nsURI);
                else
                    attribute = xmlDoc.CreateAttribute(attributeName);

                attribute.Value = attributeValue;
                attributeCollection.Append(attribute);
            }
        }

        //Determines if the XmlNode value has an xsi:nil="true".
        //If so, this is an indicator that the element is nill and should be assigned a null value.
        public static bool IsNilValue(XmlNode xmlNode)
        {
            // The lookup uses the literal name xsi:nil, so a document that binds the
            // schema-instance namespace to another prefix is not detected. A value of "true" gives
            // true, while "1" fails bool.Parse and gives false.
            string xsiValue = GetAttributeValue(xmlNode, "xsi:nil");

            bool isNil = false;
            if (xsiValue != null && xsiValue.Length > 0)
            {
                try
                {
                    isNil = bool.Parse(xsiValue);
                }
                catch
                {
                }
            }


            return isNil;
        }

        public static string GetOuterXmlFromXPath(string xPath, XmlDocument xmlDoc, XmlNamespaceManager nsManager)
        {
            // Returns null when no node matches the XPath.
            XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath, nsManager);
            if (xmlNode == null)
                return null;
            return xmlNode.OuterXml;
        }

        public static string GetInnerTextFromXPath(string xPath, XmlDocument xmlDoc, XmlNamespaceManager nsManager)
        {
            XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath, nsManager);
            if (xmlNode == null)
                return null;
            return xmlNode.InnerText;
        }

        public static int GetInnerTextIntFromXPath(string xPath, XmlDocument xmlDoc, XmlNamespaceManager nsManager)
        {
            string innerText = GetInnerTextFromXPath(xPath, xmlDoc, nsManager);
            // -1 stands for a missing node, empty text, or text that int.Parse rejects, so a node
            // whose text is "-1" cannot be told apart; "12" gives 12 and "abc" gives -1.
            const int INVALID_INT_VALUE = -1;
            int innerTextValue = INVALID_INT_VALUE;

            if (innerText == null || innerText.Length == 0)
                return innerTextValue;
            try
            {
                innerTextValue = int.Parse(innerText);
            }
            catch { }

            return innerTextValue;
        }

        public static XmlNodeList GetNodesFromXPath(XmlDocument xmlDoc, XmlNode xmlNode, string xpath, string ns, string nsURI)
        {
            XmlNodeList xmlNodeList = null;
            // With a null ns the query runs without a manager, so a prefixed name in the XPath
            // throws instead of matching. The nodes are searched from xmlNode, and xmlDoc only
            // supplies the name table.
            if (ns != null)
            {
                XmlNamespaceManager nsmgr = GetNameSpaceManager(xmlDoc, ns, nsURI);
                xmlNodeList = xmlNode.SelectNodes(xpath, nsmgr);
            }
            else
                xmlNodeList = xmlNode.SelectNodes(xpath);

            return xmlNodeList;
        }

        public static XmlNodeList GetNodesFromXPath(XmlNode xmlNode, string xpath, XmlNamespaceManager nsmgr)
        {
            XmlNodeList xmlNodeList = null;
            if (nsmgr != null)
                xmlNodeList = xmlNode.SelectNodes(xpath, nsmgr);
            else
                xmlNodeList = xmlNode.SelectNodes(xpath);

            return xmlNodeList;
        }

        #endregion

        // Create a new Child to the xml node
        public static XmlNode CreateChildNode(XmlNode xmlNode, string name, string innerText, string nsURI)
        {
            XmlNode newChildNode = null;
            try
            {
                // A failure is logged and passed on to the caller.
                newChildNode = xmlNode.OwnerDocument.CreateNode(XmlNodeType.Element, name, nsURI);
                // The name may carry a prefix and the element is placed in nsURI. Setting
                // InnerText escapes markup characters, so the text is stored literally.
                newChildNode.InnerText = innerText;
                xmlNode.AppendChild(newChildNode);
            }
            catch
            {
                LogInfo.WriteLog("Error : failed to create node for " + name);
                throw;
            }

            return newChildNode;
        }

        //Returns the value
        public static string GetNodeValue(string xpath, XmlDocument xmlDoc, string ns, string nsURI)
        {
            // Any failure, including a missing node whose InnerText access throws, returns an
            // empty string, so an absent node and an empty one look the same.
            string val = "";

            try
            {
                XmlNamespaceManager nsmgr = GetNameSpaceManager(xmlDoc, ns, nsURI);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode node = root.SelectSingleNode(xpath, nsmgr);
                val = node.InnerText.ToString();
            }
            catch (Exception)
            {
            }

            return val;
        }

        //Returns the value
        public static string GetNodeValue(string xpath, XmlNode xmlNode, XmlNamespaceManager nsmgr)
        {
            string val = "";

            try
            {
                XmlNode node = xmlNode.SelectSingleNode(xpath, nsmgr);
                val = node.InnerText.ToString();
            }
            catch (Exception)
            {
            }
            return val;
        }

        // Get details of a particular node
        public static XmlNode GetNodeDetails(string xpath, XmlDocument xmlDoc, string ns, string nsURI)
        {
            // Returns null when nothing matches or when the query fails, for example because the
            // XPath uses an undeclared prefix.
            XmlNode node = null;

            try
            {
                XmlNamespaceManager nsmgr = GetNameSpaceManager(xmlDoc, ns, nsURI);
                XmlElement root = xmlDoc.DocumentElement;
                node = root.SelectSingleNode(xpath, nsmgr);
            }
            catch (Exception)
            {
            }

            return node;
        }

        // Get details of a particular node
        public static XmlNode GetNodeDetails(string xpath, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            XmlNode node = null;

            try
            {
                XmlElement root = xmlDoc.DocumentElement;
                node = root.SelectSingleNode(xpath, nsmgr);
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
            }

            return node;
        }

        // set a value
        public static void SetNodeValue(XmlDocument xmlDoc, XmlNamespaceManager nsmgr, string xpath, string value)
        {
            try
            {
                XmlNode node = GetNodeDetails(xpath, xmlDoc, nsmgr);

                const string SCHEMA_ATTRIBUTE_NAME = "xsi";
                const string SCHEMA_ATTRIBUTE_URI = "http://www.w3.org/2001/XMLSchema-instance";
                // The xsi prefix is added to the caller's manager and stays there after the call.
                // The nil attribute is then looked up through the node's own in-scope binding of
                // xsi.
                nsmgr.AddNamespace(SCHEMA_ATTRIBUTE_NAME, SCHEMA_ATTRIBUTE_URI);
                string schemaLocation = node.GetNamespaceOfPrefix(SCHEMA_ATTRIBUTE_NAME);

                if (value != null && value.Length > 0)
                {
                    // An existing nil flag is cleared when a value is given.
                    XmlAttribute nilAttrib = node.Attributes["nil", schemaLocation];
                    if (nilAttrib != null)
                    {
                        nilAttrib.Value = "false";
                    }
                }

                // A null or empty value only clears the text and leaves any nil flag as it is. A
                // missing node makes this throw, and all errors reach the caller.
                node.InnerText = value;
            }
            catch (Exception oErr)
            {
                throw oErr;
            }
        }

        public static bool SetNode(XmlNode node, string value, bool nillable, XmlNamespaceManager nsmgr)
        {
            // Returns false without changes for a null node or null value; an empty string is a
            // real value that clears the text.
            if (node == null || value == null)
            {
                return false;
            }

            if (node.NodeType == XmlNodeType.Element)
            {
                // For nillable elements, an existing xsi:nil is set to "false" when there is text
                // and to "true" when the value is empty. SetNilValue never adds the attribute, so
                // an element without one still has none afterwards.
                if (nillable)
                {
                    if (value.Length > 0)
                    {
                        //remove nil
                        SetNilValue(node, nsmgr, "false");
                    }
                    else
                    {
                        //add nil
                        SetNilValue(node, nsmgr, "true");
                    }
                }
                node.InnerText = value;
            }
            else if (node.NodeType == XmlNodeType.Attribute)
            {
                // Node types other than element and attribute are left as they are, yet the method
                // still returns true.
                node.Value = value;
            }

            return true;
        }

        //Sets the value of the specified node, when an XmlDocument and a namespace manager
        //are already accessible to the calling method.
        public static void SetNodeValue(XmlNode xmlNode, XmlNamespaceManager nsmgr, string value)
        {
            try
            {
                // Setting InnerText replaces all children of the node with a single text node.
                xmlNode.InnerText = value;
            }
            catch (Exception oErr)
            {
                throw oErr;
            }
        }

        public static bool SetNilValue(XmlNode xmlNode, XmlNamespaceManager nsmgr, string newAttributeValue)
        {
            const string SCHEMA_ATTRIBUTE_NAME = "xsi";
            // Finds the URI bound to xsi in the node's scope and changes only an existing nil
            // attribute in that namespace. It returns false when there is none, since it never
            // creates the attribute.
            string schemaLocation = xmlNode.GetNamespaceOfPrefix(SCHEMA_ATTRIBUTE_NAME);

            XmlAttribute nilAttrib = xmlNode.Attributes["nil", schemaLocation];
            if (nilAttrib == null)
            {
                return false;
            }

            nilAttrib.Value = newAttributeValue;

            return true;
        }

        #endregion
    }
}
