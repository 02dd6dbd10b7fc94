// Stands in for the DBXL server's database and the logic behind its web service operations: document
// types (with their templates and resources), documents and the indexes set up for them, held in memory,
// every answer computed from what was stored. Only the operations the project's own code calls are answered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Norrevik.Dbxl.Client;
using Norrevik.Util;

namespace DbxlServer
{
    /// <summary>A failed operation; the server sends it as a StatusInfo, or as a fault.</summary>
    internal class DbxlError : Exception
    {
        public DbxlError(string code, string format, params object[] args) : base(string.Format(format, args))
        {
            Status = new StatusInfo { Success = false, Errors = new[] { new ErrorInfo { Code = code, Description = Message } } };
        }

        public StatusInfo Status { get; private set; }
    }

    internal class Store
    {
        private class DocType
        {
            public DocumentTypeInfo Info;
            /// <summary>Resource name to its XML, null until some is saved.</summary>
            public SortedDictionary<string, string> Resources = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        private class Doc
        {
            public int Id;
            public DocType Type;
            public string Xml, Name, Author, Description, Key, KeyClientDateTime;
        }

        /// <summary>The server's one domain: every document type with no DomainId (or 0) is in it.</summary>
        private static readonly DomainInfo DefaultDomain = new DomainInfo { ID = 0, Name = "Default" };

        /// <summary>The migration tool's own encryption, with which the server keeps and answers a type's DataSource.</summary>
        private static readonly Type Helper = typeof(Norrevik.MigrationTool.MigrationServices).GetNestedType("Helper", BindingFlags.NonPublic);

        /// <summary>"{DocType}:{IndexName}" to the XPath whose node holds the index's value in a document.</summary>
        private readonly Dictionary<string, string> _indexes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DocType> _types = new Dictionary<string, DocType>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<int, Doc> _docs = new SortedDictionary<int, Doc>();
        private int _nextTypeId = 1, _nextDocId = 1;

        /// <summary>indexes: the indexes the server's administrator set up, each "DocType:IndexName:XPath".</summary>
        public Store(IEnumerable<string> indexes)
        {
            foreach (string index in indexes)
            {
                string[] parts = index.Split(new[] { ':' }, 3);
                if (parts.Length < 3 || parts.Contains(""))
                    throw new ArgumentException("An index is DocType:IndexName:XPath, not '" + index + "'.");
                _indexes[parts[0] + ":" + parts[1]] = parts[2];
            }
        }

        /// <summary>Runs one SOAP operation: a[] holds its parameters, the answer its return value then its out values.</summary>
        public object[] Invoke(string operation, object[] a)
        {
            switch (operation)
            {
                case "GetDocumentType": return Ok(FindType(a[0]).Info);
                case "SetDocumentType": SetDocumentType((DocumentTypeInfo)a[0]); return Ok();
                case "SubmitDocument":
                    {
                        Doc doc = Submit((string)a[0], (string)a[1], (string)a[2], (string)a[3], (string)a[4], null);
                        return Ok(doc.Id, doc.Id.ToString());
                    }
                case "SubmitDocumentWithKey":
                    // Stored under the key (with the client's time of it), which later submits with the
                    // same key replace; the doc id answered is -1, as the callers expect of keyed submits.
                    Submit((string)a[1], (string)a[0], (string)a[4], (string)a[5], (string)a[6], (string)a[2]).KeyClientDateTime = (string)a[3];
                    return Ok(-1, a[2]);
                case "GetDocument": return Ok(new DocumentInfo { DocID = FindDocument((int)a[0]).Id });
                case "RemoveDocument": _docs.Remove(FindDocument((int)a[0]).Id); return Ok();
                case "RemoveAllDocumentsForType": RemoveDocuments(FindType(a[0])); return Ok();
                case "RemoveDocumentType":
                    {
                        DocType type = FindType(a[0]);
                        RemoveDocuments(type);
                        _types.Remove(type.Info.Name);
                        return Ok();
                    }
                case "GetDocumentTypeId": return Ok(TypeInDomain((string)a[0], (string)a[1]).Info.ID);
                case "GetDocumentTypeSummariesByGroup":
                    if ((string)a[0] != DefaultDomain.ID.ToString())
                        throw new DbxlError("DomainNotFound", "Domain {0} does not exist.", a[0]);
                    return Ok((object)_types.Values.OrderBy(t => t.Info.ID)
                        .Select(t => new DocumentTypeSummaryInfo { ID = t.Info.ID, Name = t.Info.Name }).ToArray());
                case "QueryDocuments": return Ok((object)QueryDocuments(FindType(a[0]), (string)a[1], (IndexQueryInfo)a[2]));
                case "QueryDocumentsNodeSet": return Ok(QueryNodeSet((string)a[0]));
                case "ReshredDocument": Parse(FindDocument((int)a[0]).Xml); return Ok();
                case "BulkEditDocuments": return Ok((object)BulkEdit((EditDocuments[])a[0] ?? new EditDocuments[0]));
                case "ListResources":
                    return Ok((object)FindType(a[0]).Resources.Keys.Select(name => new ResourceInfo { Name = name }).ToArray());
                case "CreateResource":
                    {
                        DocType type = FindType(a[0]);
                        if (string.IsNullOrEmpty((string)a[1]) || type.Resources.ContainsKey((string)a[1]))
                            throw new DbxlError("ResourceExists", "Document type '{0}' already has a resource named '{1}'.", a[0], a[1]);
                        type.Resources.Add((string)a[1], null);
                        return Ok();
                    }
                case "GetResourceXml":
                    {
                        string xml = TypeWithResource(a[0], a[1]).Resources[(string)a[1]];
                        if (xml == null)
                            throw new DbxlError("ResourceEmpty", "Resource '{0}' holds no XML yet.", a[1]);
                        return Ok(Parse(xml).DocumentElement);
                    }
                case "DeleteResource": TypeWithResource(a[0], a[1]).Resources.Remove((string)a[1]); return Ok();
                case "SaveResourceXml":
                    if (a[2] == null)
                        throw new DbxlError("InvalidXml", "No XML was sent for resource '{0}'.", a[1]);
                    TypeWithResource(a[0], a[1]).Resources[(string)a[1]] = ((XmlNode)a[2]).OuterXml;
                    return Ok();
                case "GetMyDomains": return new object[] { new[] { DefaultDomain } };
                case "GetColumnsXMLStrQuery": return new object[] { QueryTable((string)a[0]) };
                default: throw new InvalidOperationException("This stand-in does not answer " + operation + ".");
            }
        }

        /// <summary>The stored XML of a document, with its NorrevikDBXL processing instruction, or null.</summary>
        public string DocumentXml(int docId)
        {
            Doc doc;
            return _docs.TryGetValue(docId, out doc) ? doc.Xml : null;
        }

        /// <summary>The documents of a list "##{document type id}", at most rowLimit of them: each its id, and
        /// the key and the client's time of it for one stored under a key.</summary>
        public string[][] ListItems(string listName, int rowLimit)
        {
            DocType type = _types.Values.FirstOrDefault(t => "##" + t.Info.ID == listName);
            if (type == null)
                throw new InvalidOperationException("There is no list " + listName + ".");
            return DocsOf(type).Take(rowLimit).Select(d => new[] { d.Id.ToString(), d.Key, d.KeyClientDateTime }).ToArray();
        }

        private static object[] Ok(params object[] outs)
        {
            return new object[] { new StatusInfo { Success = true, Errors = new ErrorInfo[0] } }.Concat(outs).ToArray();
        }

        /// <summary>The type of that name, or of that id for a name "##{id}" (as callers address a type by id).</summary>
        private DocType FindType(object name)
        {
            DocType type;
            if (name == null || !_types.TryGetValue((string)name, out type)
                && (type = _types.Values.FirstOrDefault(t => "##" + t.Info.ID == (string)name)) == null)
                throw new DbxlError("DocumentTypeNotFound", "Document type '{0}' does not exist.", name);
            return type;
        }

        /// <summary>The named type; a domain, if given, is sent as "##{domain id}".</summary>
        private DocType TypeInDomain(string name, string domain)
        {
            DocType type = FindType(name);
            if (domain != null && domain != "##" + (type.Info.DomainId ?? 0))
                throw new DbxlError("DocumentTypeNotFound", "Document type '{0}' is not in domain '{1}'.", name, domain);
            return type;
        }

        private Doc FindDocument(int docId)
        {
            Doc doc;
            if (!_docs.TryGetValue(docId, out doc))
                throw new DbxlError("DocumentNotFound", "Document {0} does not exist.", docId);
            return doc;
        }

        /// <summary>The type holding the named resource.</summary>
        private DocType TypeWithResource(object typeName, object name)
        {
            DocType type = FindType(typeName);
            if (name == null || !type.Resources.ContainsKey((string)name))
                throw new DbxlError("ResourceNotFound", "Document type '{0}' has no resource named '{1}'.", typeName, name);
            return type;
        }

        private IEnumerable<Doc> DocsOf(DocType type)
        {
            return _docs.Values.Where(d => d.Type == type);
        }

        private void RemoveDocuments(DocType type)
        {
            foreach (Doc doc in DocsOf(type).ToList())
                _docs.Remove(doc.Id);
        }

        /// <summary>Creates the type, or replaces an existing one of that name keeping its id. Its DataSource
        /// (none stands for the server's own) is kept encrypted, as GetDocumentType answers it; one sent back in
        /// that form (as Core.SetDocumentType does for an existing type) is kept as it is.</summary>
        private void SetDocumentType(DocumentTypeInfo info)
        {
            if (info == null || string.IsNullOrEmpty(info.Name))
                throw new DbxlError("InvalidDocumentType", "A document type needs a name.");
            if ((info.DomainId ?? 0) != DefaultDomain.ID)
                throw new DbxlError("DomainNotFound", "Domain {0} does not exist.", info.DomainId);
            try { Helper.GetMethod("DecryptFromBase64").Invoke(null, new object[] { info.DataSource }); }
            catch (TargetInvocationException) { info.DataSource = (string)Helper.GetMethod("EncryptToBase64").Invoke(null, new object[] { info.DataSource ?? "" }); }
            DocType type;
            if (_types.TryGetValue(info.Name, out type))
            {
                info.ID = type.Info.ID;
                type.Info = info;
            }
            else
            {
                info.ID = _nextTypeId++;
                _types.Add(info.Name, new DocType { Info = info });
            }
        }

        /// <summary>
        /// Stores a document. A NorrevikDBXL processing instruction with a docid makes it replace that
        /// document; a key makes it replace the document last stored under that key; otherwise it is new.
        /// The stored XML carries the instruction with its docid, doctype, name, author and description.
        /// </summary>
        private Doc Submit(string typeName, string xml, string name, string author, string description, string key)
        {
            DocType type = FindType(typeName);
            XmlDocument document = Parse(xml);
            XmlProcessingInstruction pi = Utilities.GetDbxlPIFromDocument(document);
            int docId = 0;
            if (pi != null)
                int.TryParse(Parse("<pi " + pi.Value + "/>").DocumentElement.GetAttribute("docid"), out docId);

            Doc doc = docId > 0 ? FindDocument(docId) : DocsOf(type).FirstOrDefault(d => key != null && d.Key == key);
            if (doc != null && doc.Type != type)
                throw new DbxlError("DocumentTypeMismatch", "Document {0} is of type '{1}', not '{2}'.", doc.Id, doc.Type.Info.Name, typeName);
            if (doc == null)
            {
                doc = new Doc { Id = _nextDocId++, Type = type, Key = key };
                _docs.Add(doc.Id, doc);
            }
            doc.Name = name;
            doc.Author = author;
            doc.Description = description;

            Utilities.SetDocumentIDToDbxlPI(document, doc.Id, type.Info.Name, name, author, description);
            if (document.FirstChild is XmlDeclaration)
                document.RemoveChild(document.FirstChild); // stored as text, so its encoding no longer applies
            doc.Xml = document.OuterXml;
            return doc;
        }

        private static XmlDocument Parse(string xml)
        {
            XmlDocument document = new XmlDocument { XmlResolver = null, PreserveWhitespace = true };
            try
            {
                document.LoadXml(xml ?? "");
            }
            catch (XmlException e)
            {
                throw new DbxlError("InvalidXml", "The XML is not well formed: {0}", e.Message);
            }
            return document;
        }

        /// <summary>The nodes xpath selects in a document, its prefixes bound as its root element declares them.</summary>
        private static XmlNodeList Select(XmlDocument document, string xpath)
        {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
            foreach (XmlNode ns in document.DocumentElement.SelectNodes("namespace::*"))
                if (ns.LocalName != "xml" && ns.LocalName != "xmlns")
                    namespaces.AddNamespace(ns.LocalName, ns.Value);
            try
            {
                return document.SelectNodes(xpath, namespaces);
            }
            catch (XPathException e)
            {
                throw new DbxlError("InvalidXPath", "Cannot select '{0}': {1}", xpath, e.Message);
            }
        }

        /// <summary>The documents of a type in which xpath (if any) selects something and every index comparison
        /// holds. Operand has one member, EQUAL_TO: a node the index's XPath selects has the value as its text.
        /// An index that is not configured for the type is KeyNotFound.</summary>
        private DocumentInfo[] QueryDocuments(DocType type, string xpath, IndexQueryInfo query)
        {
            IndexCompareInfo[] compares = query == null || query.CompareList == null ? new IndexCompareInfo[0] : query.CompareList;
            string[] paths = compares.Select(c =>
            {
                string path;
                if (!_indexes.TryGetValue(type.Info.Name + ":" + c.IndexName, out path))
                    throw new DbxlError("KeyNotFound", "Index '{0}' is not defined for document type '{1}'.", c.IndexName, type.Info.Name);
                return path;
            }).ToArray();
            return DocsOf(type).Where(d =>
            {
                XmlDocument document = Parse(d.Xml);
                return (string.IsNullOrEmpty(xpath) || Select(document, xpath).Count > 0)
                    && Enumerable.Range(0, compares.Length).All(i => Select(document, paths[i]).Cast<XmlNode>().Any(n => n.InnerText == compares[i].Value));
            }).Select(d => new DocumentInfo { DocID = d.Id }).ToArray();
        }

        /// <summary>&lt;Documents&gt;&lt;Document id&gt; with a copy of the nodes the XPath selects in each
        /// document where it selects some (attributes and text as their text).</summary>
        private XmlNode QueryNodeSet(string xpath)
        {
            XmlDocument result = Parse("<Documents/>");
            foreach (Doc doc in _docs.Values)
            {
                XmlNodeList nodes = Select(Parse(doc.Xml), xpath);
                if (nodes.Count == 0)
                    continue;
                XmlElement element = (XmlElement)result.DocumentElement.AppendChild(result.CreateElement("Document"));
                element.SetAttribute("id", doc.Id.ToString());
                foreach (XmlNode node in nodes)
                    element.AppendChild(node is XmlElement ? result.ImportNode(node, true) : result.CreateTextNode(node.Value));
            }
            return result.DocumentElement;
        }

        /// <summary>Sets newValues[i] as the text of every node xPaths[i] selects in each document; one
        /// count of changed nodes for each edit.</summary>
        private EditResults[] BulkEdit(EditDocuments[] edits)
        {
            foreach (EditDocuments edit in edits)
            {
                if ((edit.xPaths ?? new string[0]).Length != (edit.newValues ?? new string[0]).Length)
                    throw new DbxlError("InvalidEdit", "Edit {0} pairs {1} XPaths with {2} new values.", edit.ID,
                        (edit.xPaths ?? new string[0]).Length, (edit.newValues ?? new string[0]).Length);
                foreach (int docId in edit.docIds ?? new int[0])
                    FindDocument(docId);
            }
            return edits.Select(edit =>
            {
                int changes = 0;
                foreach (int docId in edit.docIds ?? new int[0])
                {
                    Doc doc = FindDocument(docId);
                    XmlDocument document = Parse(doc.Xml);
                    for (int i = 0; edit.xPaths != null && i < edit.xPaths.Length; i++)
                        foreach (XmlNode node in Select(document, edit.xPaths[i]))
                        {
                            node.InnerText = edit.newValues[i];
                            changes++;
                        }
                    doc.Xml = document.OuterXml;
                }
                return new EditResults { TotalChanges = changes };
            }).ToArray();
        }

        /// <summary>
        /// Answers &lt;query database table&gt;&lt;columns&gt;&lt;column name/&gt;&lt;/columns&gt;&lt;filter&gt;&lt;eq&gt;&lt;column name/&gt;&lt;value/&gt;&lt;/eq&gt;&lt;/filter&gt;&lt;/query&gt;
        /// with &lt;Rows&gt;&lt;row&gt;&lt;{column}&gt;value&lt;/{column}&gt;&lt;/row&gt;&lt;/Rows&gt;. Tables: QdDocumentType (ID, Name),
        /// and each document type by its name (DocId, Name, Author, Description). An eq with an empty column is no condition.
        /// </summary>
        private XmlNode QueryTable(string queryXml)
        {
            XmlElement query = Parse(queryXml).DocumentElement;
            string table = query.GetAttribute("table");
            bool types = string.Equals(table, "QdDocumentType", StringComparison.OrdinalIgnoreCase);
            string[] schema = types ? new[] { "ID", "Name" } : new[] { "DocId", "Name", "Author", "Description" };
            IEnumerable<string[]> rows = types
                ? _types.Values.OrderBy(t => t.Info.ID).Select(t => new[] { t.Info.ID.ToString(), t.Info.Name })
                : DocsOf(FindType(table)).Select(d => new[] { d.Id.ToString(), d.Name ?? "", d.Author ?? "", d.Description ?? "" });
            Func<XmlNode, int> column = name =>
            {
                int index = Array.FindIndex(schema, c => string.Equals(c, name.Value, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    throw new DbxlError("InvalidColumn", "Table '{0}' has no column '{1}'.", table, name.Value);
                return index;
            };
            foreach (XmlElement eq in query.SelectNodes("filter/eq[column/@name != '']"))
            {
                int index = column(eq.SelectSingleNode("column/@name"));
                string value = eq.SelectSingleNode("value") == null ? "" : eq.SelectSingleNode("value").InnerText;
                rows = rows.Where(row => row[index] == value).ToList();
            }
            XmlDocument result = Parse("<Rows/>");
            foreach (string[] row in rows)
            {
                XmlNode rowElement = result.DocumentElement.AppendChild(result.CreateElement("row"));
                foreach (XmlAttribute name in query.SelectNodes("columns/column/@name"))
                    rowElement.AppendChild(result.CreateElement(XmlConvert.EncodeLocalName(name.Value))).InnerText = row[column(name)];
            }
            return result.DocumentElement;
        }
    }
}
