/*
 * Fills an XML template from spreadsheet rows held in DataTables, following a Mapping that pairs
 * row columns or special values with XPath targets. PerformMapping finds the mapping's root node
 * under a parent context and writes every field into it for each row. It then recurses through
 * PerformChildMappings, which picks the matching rows of each child sheet by the parent's key
 * columns and maps them under the node just filled. Type-specific converters turn each cell into
 * XML-ready text. A failed node write or an unknown special value stops the whole walk, and false
 * is passed back up to every caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using CommonUtilities;
using Norrevik.Dbxl.Client;

namespace XLS_to_XML
{
    class MappingExecutor
    {
        /// <summary>
        /// Rows are placed in the document by treating mapping.root as a template. With exactly one
        /// row the template is filled in place. With any other count each row gets its own clone,
        /// inserted after the previous one so the output keeps row order, and the template is
        /// removed at the end; for zero rows this simply deletes the template. Throws if the root
        /// path matches nothing under parentContext.
        /// </summary>
        internal static bool PerformMapping(DataRow[] dataRows, XmlNamespaceManager nsmgr, Mapping mapping, XmlNode parentContext, Dictionary<string, DataTable> tables)
        {
            System.Xml.XmlNode root = parentContext.SelectSingleNode(mapping.root, nsmgr);
            if (root == null)
            {
                throw new ApplicationException(String.Format("No node with the relative path '{0}' could be found to perform the mapping for the {1} sheet", mapping.root, mapping.sheetname));
            }

            XmlNode insertNode, followingSibling;
            if (dataRows.Length == 1)
            {
                insertNode = root;
                followingSibling = null;
            }
            else
            {
                followingSibling = root;
                // The clone is not yet attached; it joins the document only after its fields and
                // children are set.
                insertNode = root.Clone();
            }


            foreach (DataRow dataRow in dataRows)
            {
                #region Perform Column Mappings

                foreach (Field element in mapping.Fields)
                {
                    string xpath = element.xpath;

                    // Fields with no target path are skipped, so a mapping can list columns that
                    // produce no output.
                    if (xpath == null || xpath.Trim().Length == 0) continue;

                    string value = String.Empty;
                    // Special values ignore the row; an unknown name returns null and aborts the
                    // mapping.
                    if (element.specialvalue)
                    {
                        value = GetSpecialValue(element.name);
                        if (value == null) return false;
                    }
                    else
                    {
                        value = GetFieldValue(dataRow, element);
                    }

                    // The XPath is relative to the current row's node, so one field may set
                    // several nodes or none.
                    XmlNodeList xmlNodeList = insertNode.SelectNodes(xpath, nsmgr);
                    foreach (System.Xml.XmlNode xmlNode in xmlNodeList)
                    {
                       bool success = XmlUtil.SetNode(xmlNode, value, element.nillable, nsmgr);
                       if (!success) return false;
                    }
                }
                #endregion

                // Children are mapped into insertNode before it is inserted, so their own
                // templates are found inside this row's copy.
                if (!PerformChildMappings(dataRow, nsmgr, mapping, insertNode, tables)) return false;

                if (dataRows.Length != 1)
                {
                    // Each inserted copy becomes the new anchor: with rows A, B, C the order is
                    // template, A, B, C until the template is removed.
                    followingSibling.ParentNode.InsertAfter(insertNode, followingSibling);
                    followingSibling = insertNode;
                    insertNode = root.Clone();
                }
            }

            if (dataRows.Length != 1)
            {
                //Remove templates
                root.ParentNode.RemoveChild(root);
            }

            return true;
        }

        private static bool PerformChildMappings(DataRow row, XmlNamespaceManager nsmgr, Mapping mapping, XmlNode contextNode, Dictionary<string, DataTable> tables)
        {
            // A null ChildSheets marks a leaf mapping with nothing further to fill.
            if (mapping.ChildSheets != null)
            {
                foreach (ChildSheet child in mapping.ChildSheets)
                {
                    DataRow[] childRows = SelectChildRows(row, child, tables);
                    // A child mapping returning false fails the parent as well.
                    if (!PerformMapping(childRows, nsmgr, child.Mapping, contextNode, tables)) return false;
                }
            }
            return true;
        }

        private static DataRow[] SelectChildRows(DataRow parentRow, ChildSheet childMapping, Dictionary<string, DataTable> tables)
        {
            // The child table is looked up by sheet name; a name missing from tables makes the
            // dictionary indexer throw KeyNotFoundException.
            DataTable childTable = tables[childMapping.Mapping.sheetname];
            return childTable.Select(BuildFilterExpression(childMapping, parentRow));
        }

        private static string BuildFilterExpression(ChildSheet childMapping, DataRow row)
        {
            // One equality clause per parent key, compared as quoted text and joined with AND.
            // Example: keys (childfield OrderId, parentfield Id) and (Line, LineNo) with parent
            // values 7 and a'b give [OrderId] = '7' AND [Line] = 'a''b'.
            string[] clauses = new string[childMapping.ParentKeys.Length];
            for (int i = 0; i < childMapping.ParentKeys.Length; i++)
            {
                clauses[i] = "["
                    + EscapeColumnName(childMapping.ParentKeys[i].childfield)
                    + "] = '"
                    + EscapeFieldValue(row[childMapping.ParentKeys[i].parentfield].ToString())
                    + "'";
            }
            return String.Join(" AND ", clauses);
        }

        private static string EscapeFieldValue(string value)
        {
            // DataColumn expressions escape a quote inside a string literal by doubling it.
            return value.Replace("'", "''");
        }

        private static string EscapeColumnName(string columnName)
        {
            // Inside brackets a backslash escapes both ] and itself; backslashes are doubled first
            // so the escapes added for ] are not doubled again. Example: a\]b becomes a\\\]b.
            return columnName.Replace("\\", "\\\\").Replace("]", "\\]");
        }

        private static string GetFieldValue(DataRow dataRow, Field element)
        {
            // The DataRow indexer throws if the row has no column named element.name.
            object obj = dataRow[element.name];
            // A missing or empty type and any unknown type all fall back to plain text; ToLower
            // makes the type names case-insensitive.
            string type = element.type ?? string.Empty;
            string value;
            switch (type.ToLower())
            {
                case "":
                case "string":
                    value = GetStringValue(obj);
                    break;
                case "date":
                    value = GetDateValue(obj);
                    break;
                case "integer":
                    value = GetIntegerValue(obj);
                    break;
                case "datetime":
                    value = GetDateTimeValue(obj);
                    break;
                case "double":
                    value = GetDoubleValue(obj);
                    break;
                case "boolean":
                    value = GetBooleanValue(obj);
                    break;
                case "time":
                    value = GetTimeValue(obj);
                    break;
                default:
                    System.Console.WriteLine("Warning: Unknown field type specified in mapping: " + type);
                    value = GetStringValue(obj);
                    break;
            }
            // Only the date, datetime and time converters return null, for non-empty text that
            // will not parse; the raw cell text is then written rather than failing the row.
            if (value == null)
            {
                Console.WriteLine("Warning: Encountered invalid {0} value for field '{1}'.  {3}Value: {2}",
                    type, element.name, obj.ToString(), Environment.NewLine);
                value = obj.ToString();
            }
            return value;
        }

        private static string GetSpecialValue(string fieldName)
        {
            switch (fieldName)
            {
                case "today":
                    // today is a date only; now uses the sortable pattern in local time with no
                    // offset.
                    return DateTime.Today.ToString("yyyy-MM-dd");
                case "username":
                    return System.Environment.UserName;
                case "now":
                    return DateTime.Now.ToString("s");
                default:
                    Console.WriteLine("Warning : invalid special value {0}", fieldName);
                    return null;
            }
        }
        private static string GetBooleanValue(object Obj)
        {
            // Blank cells give an empty string. Only the strings "1" and "0" are matched directly;
            // numbers go to Convert.ToBoolean, where any nonzero value is true, and text such as
            // "True" parses case-insensitively. Anything else warns and gives empty.
            if (Obj == null || Obj.ToString().Trim().Length == 0) return string.Empty;
            if (Obj.Equals("1")) return "true";
            else if (Obj.Equals("0")) return "false";
            try
            {
                bool tf = Convert.ToBoolean(Obj);
                return tf ? "true" : "false";
            }
            catch
            {
                Console.WriteLine("Warning: Could not convert the value {0} to a boolean value.", Obj);
                return string.Empty;
            }
        }

        public static string GetDateValue(object Obj)
        {
            DateTime Val = DateTime.MinValue;
            string ValStr = string.Empty;
            try
            {
                // Blank or DBNull cells make the conversion throw; the catch tells them apart from
                // bad text by whether the text is empty, returning empty for blanks and null
                // otherwise.
                Val = Convert.ToDateTime(Obj);
            }
            catch
            {
                if (Obj == null || Obj.ToString().Trim().Length == 0)
                {
                    return ValStr;
                }
                else
                {
                    return null;
                }
            }

            ValStr = Val.ToString("yyyy-MM-dd");
            return ValStr;
        }

        public static string GetTimeValue(object obj)
        {
            if (obj == null || obj.ToString().Trim().Length == 0) return string.Empty;
            try
            {
                DateTime val = Convert.ToDateTime(obj);
                // HH gives a 24-hour clock, so a cell at 3 PM writes 15:00:00.
                return val.ToString("HH:mm:ss");
            }
            catch
            {
                return null;
            }
        }

        public static string GetDateTimeValue(object Obj)
        {
            DateTime Val = DateTime.MinValue;
            string ValStr = string.Empty;
            try
            {
                Val = Convert.ToDateTime(Obj);
            }
            catch
            {
                if (Obj == null || Obj.ToString().Trim().Length == 0)
                {
                    return ValStr;
                }
                else
                {
                    return null;
                }
            }

            // Same handling as GetDateValue, written as date and time joined by T.
            ValStr = Val.ToString("yyyy-MM-ddTHH:mm:ss");
            return ValStr;
        }

        public static string GetIntegerValue(object obj)
        {
            string value = String.Empty;
            if (obj == null || obj.ToString().Trim().Length == 0) return value;
            // Only a boxed double is converted; any other type prints a message and yields empty
            // text. Convert.ToInt32 rounds to nearest with ties to even, so 2.5 writes 2 and 3.5
            // writes 4, and values beyond Int32 range throw OverflowException.
            if (obj.GetType() == typeof(System.Double))
            {
                value = Convert.ToInt32(obj).ToString();
            }
            else
            {
                Console.WriteLine("Value not of expected type");
            }
            return value;
        }

        public static string GetDoubleValue(object obj)
        {
            string value = string.Empty;
            if (obj == null || obj.ToString().Trim().Length == 0) return value;
            // Same type rule as GetIntegerValue, but the number is written without rounding.
            if (obj.GetType() == typeof(System.Double))
            {
                // The invariant culture gives the XML decimal point whatever the machine's settings.
                value = Convert.ToDouble(obj).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                Console.WriteLine("Value not of expected type");
            }
            return value;
        }

        public static string GetStringValue(object obj)
        {
            // DBNull becomes an empty string through its ToString.
            if (obj != null)
                return obj.ToString();
            else
                return String.Empty;
        }
    }
}
