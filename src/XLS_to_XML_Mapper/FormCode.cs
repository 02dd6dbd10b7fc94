using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.InfoPath;
using Norrevik.CabLibWrapper;
using Norrevik.InfoPath.Utility;
using Utilities;

namespace XLS_to_XML_Mapper
{
    [Microsoft.VisualStudio.Tools.Applications.Contract.EntryPointAttribute(0)]
    public sealed class FormCode : XmlFormHostItem
    {
        // Possible values for the 'Where' argument of the AddNode function.
        public enum AddWhere
        {
            First,
            Before,
            After,
            Last,
        }

        public enum AutoUpdate
        {
            Disabled,
            Enabled,
        }

        private const string c_TaskPane_Image_Folder_Small_Nochildren = "folder.small.nochildren.gif";
        private const string c_TaskPane_Image_Folder_Up_Nochildren = "folder.up.nochildren.gif";
        private string g_TaskPane_Image_Attribute = "attribute.gif";
        private string g_TaskPane_Image_Folder_Small = "folder.small.gif";
        private string g_TaskPane_Image_Folder_Up = "folder.up.gif";
        private string g_TaskPane_Image_Paper_Closed = "paper.closed.gif";
        private string g_TaskPane_Image_Paper = "paper.gif";
        private string g_TaskPane_Image_Paper_Open = "paper.open.gif";

        private XPathNavigator g_CurrentNodeMapInfoNode;
        private const string c_LocalizedMessagePath = "/Localization/Language/Code/Messages";
        private const string RootNode = "/ns1:MappingDefinition";

        private const string FAILED_SUBMIT_SHAREPOINT = "Error: Failed to submit form to SharePoint.";
        private const string FAILED_UNKNOWN = "Error: Failed to submit for an unknown reason.";
        private const string FAILED_SUBMIT_VALIDATION = "This form includes errors. Use 'Go to Next error' in the Tools menu to view and correct them before saving. Please fill all of the fields so that you do not see any red asterisks.";

        private const string FAILED_WEBREQUEST_SUBMIT_MESSAGE = "You do not have adequate permissions to submit the form";

        internal Microsoft.Office.InfoPath.Application Application;
        internal Microsoft.Office.InfoPath.EventManager EventManager;

        private XPathNavigator domFormLogic;
        private XPathNavigator domLocalization;
        private string g_ParentPath = "";
        public XPathNavigator SampleDataDom = null;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        public FormCode(System.AddIn.Contract.Collections.IRemoteArgumentArrayContract initArgs)
            : base(initArgs)
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override string PrimaryCookie
        {
            get
            {
                return "XmlForm";
            }
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override void OnStartup()
        {
            base.OnStartup();
            Application = (Microsoft.Office.InfoPath.Application)GetHostObject("Microsoft.Office.InfoPath.Application", "Application");
            EventManager = (Microsoft.Office.InfoPath.EventManager)GetHostObject("Microsoft.Office.InfoPath.EventManager", "EventManager");
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override void FinishInitialization()
        {
            base.FinishInitialization();
            InternalStartup();
            if (Startup != null)
            {
                Startup(this, EventArgs.Empty);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override void OnShutdown()
        {
            if (Shutdown != null)
            {
                Shutdown(this, EventArgs.Empty);
            }
            base.OnShutdown();
        }

        public void InternalStartup()
        {
            EventManager.FormEvents.Loading += new LoadingEventHandler(FormEvents_Loading);
            EventManager.XmlEvents["/ns1:MappingDefinition/ns1:FormTemplate"].Changed += new
                XmlChangedEventHandler(FormTemplate_Changed);
            EventManager.XmlEvents["/FormLogic/TaskPane/TreeStateNode", "FormLogic"].Changed += new
                XmlChangedEventHandler(FormLogic__TreeStateNode_Changed);
            ((ButtonEvent)EventManager.ControlEvents["btnPickFormField"]).Clicked += new
                ClickedEventHandler(btnPickFormField_Clicked);
            ((ButtonEvent)EventManager.ControlEvents["btnSaveMapping"]).Clicked += new
                ClickedEventHandler(btnSaveMapping_Clicked);
        }

        public void FormEvents_Loading(object sender, LoadingEventArgs e)
        {
            NamespaceManager.GetNamespacesInScope(System.Xml.XmlNamespaceScope.All);

            domFormLogic = DataSources["FormLogic"].CreateNavigator();
            domLocalization = DataSources["Localization"].CreateNavigator();
        }

        public string GetLocalizedString(string xpath)
        {
            string s = GetNodeValue(domLocalization, xpath +
                "[ancestor::Language/@lcid = ancestor::Localization/@selectedLanguage]");
            return s;
        }

        public void FormLogic__TreeStateNode_Changed(object sender, XmlEventArgs e)
        {
            // Both conditions are needed. g_CurrentNodeMapInfoNode is null until the pick button
            // has been used, and the reset to "" at the end fires this handler again, which the
            // empty check stops from recursing.
            if (g_CurrentNodeMapInfoNode != null && e.NewValue != "")
            {
                HandleXsnSchemaDoubleClick(e.NewValue.ToString());

                // The pane is closed only when the pick was accepted; a warning means the pick was
                // rejected.
                if (GetNodeValue(domFormLogic, "//TreeStateWarning").Equals(string.Empty))
                {
                    CloseTaskPane();
                }

                // The tree state is cleared so that picking the same node again still raises a
                // change.
                SetNodeValue(e.Site, "");
            }
        }

        public void FormTemplate_Changed(object sender, XmlEventArgs e)
        {
            // Did user just attach an XSN?
            if (e.Operation == XmlOperation.ValueChange && e.Site.Value != "")
            {
                ExtractXsn();
            }
            else
            {
                // User detached form template, or saved after making no changes.
            }
        }

        private void HandleXsnSchemaDoubleClick(string newValue)
        {
            SetNodeValue(domFormLogic.SelectSingleNode("//TreeStateWarning"), "");
            char[] delim = { '|' };

            // The tree value is a "|"-separated record. Index 0 is the node name or "n", index 4
            // is the slash path of the parent, and index 6 is the data type. Index 6 is read only
            // for non-Mapping targets, so shorter records still work for Mapping nodes.
            String[] parts = newValue.Split(delim);

            string nodeName = parts[0].ToString();
            string pathtags = parts[4].ToString();
            string[] pxpath = pathtags.Split("/".ToCharArray());
            pathtags = pxpath[pxpath.Length - 1];
            // A leaf of "n" is cleared to empty, so the pick is the parent path itself (or nothing
            // when the path ends in "folderTree").
            if (nodeName == "n")
                nodeName = "";
            string newXP = "";
            if (pathtags.Equals("folderTree"))
            {
                nodeName = nodeName.Replace("/", "");
                newXP = nodeName.Replace("/", "");
            }
            else
            {
                newXP = pathtags + "/" + nodeName;
            }
            // Empty segments come from leading or doubled slashes. The loop reassigns nodeName
            // there, but nodeName is not read after this point, so only the non-empty segments
            // shape the XPath.
            for (int i = pxpath.Length - 2; i >= 0; i--)
            {
                if (pxpath[i] != "")
                    newXP = pxpath[i] + "/" + newXP;
                else
                    nodeName = newXP;
            }
            if (!string.IsNullOrEmpty(g_ParentPath))
            {
                // Every occurrence of the parent path is removed from the XPath, not only a
                // leading one. This leaves the child relative to the current table.
                newXP = newXP.Replace(g_ParentPath, "");
                // Re-prefixing the parent and comparing against the raw parts[4]/parts[0] string
                // confirms the pick lies under the current parent table. For example, parent "a/"
                // plus relative "b/c" becomes "/a/b/c", which must equal "/a/b" + "/" + "c".
                string childCheck = "/" + g_ParentPath + (newXP);
                string newXPwithLeaf = parts[4].ToString() + "/" + parts[0].ToString();
                if (!childCheck.Equals(newXPwithLeaf))
                {
                    // The parent path always ends in "/", so the second-to-last split element is
                    // the innermost table name. For "a/b/", that is "b".
                    string parentCheck = g_ParentPath.Split("/".ToCharArray())[(g_ParentPath.Split("/".ToCharArray())).Length - 2];
                    SetNodeValue(domFormLogic, "//TreeStateWarning", "The path that you are trying to add ("
                        + newXP + ") is not a child of the current parent table (" + parentCheck + "); please manually add the XPath.");
                    // On a rejected pick the warning stays set. The changed handler sees a
                    // non-empty warning and leaves the task pane open so the message can be read.
                    return;
                }

            }

            // A Mapping node takes the pick as its @root, and any other node takes it as @xpath
            // along with the @type.
            if (g_CurrentNodeMapInfoNode.LocalName == "Mapping")
            {
                SetNodeValue(g_CurrentNodeMapInfoNode, "@root", newXP);
            }
            else
            {
                string datatype = parts[6].ToString();
                SetNodeValue(g_CurrentNodeMapInfoNode, "@type", datatype);
                SetNodeValue(g_CurrentNodeMapInfoNode, "@xpath", newXP);
            }
        }

        public void btnPickFormField_Clicked(object sender, ClickedEventArgs e)
        {
            // An empty FormTemplate means no template is attached, so there is no schema
            // description to show a tree from.
            if (GetNodeValue("/ns1:MappingDefinition/ns1:FormTemplate") == "")
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath + "/MustAttachXsn"),
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // The tree is shown only after ExtractXsn has filled the schema description. If
            // extraction failed, the click does nothing.
            if (!GetNode(domFormLogic, "/FormLogic/TaskPane/XsnSchemaDescription").InnerXml.Equals(string.Empty))
            {
                ShowTree("Schema", e.ControlId);

                // Store the button's 'Source' node so that we can pass it the node that the user
                // selects in the task pane.

                // Actually, I'm going to store the 'Mapping' node, which in this form's dom happens
                // to be the button's 'Source' node's parent.
                // XSN-configured mapping definition schema looks like this:
                //
                // <MappingDefinition>
                //   <FormTemplate>
                //   <Mapping id=''root='' xpath='' />
                //   <Mapping id='1' root=''</Mapping>
                // </MappingDefinition>
                //
                // This allows the fields to be more generic, and be used with the 'root' node. Kind of a
                // mapping within a mapping.
                //
                // Alternately, for Excel views, the schema treats mappingDefinition as the root node
                // <MappingDefinition>
                //      <ns1:FormTemplate></ns1:FormTemplate>
                //  <Mapping xsd:type="tExcelCellMapping" id="1d1edda00dff404c9e37a91fb749f63d" sheet="">
                //      <range ref="" />
                //  </Mapping>
                // Please note the Excel version of this example is incorrect, and uses 'range'
                // instead of 'ExcelRange'. Also, the 'id' attribute is off by default, and is removed
                // in the XSD. I have left it in the example for illustrative purposes.
                g_CurrentNodeMapInfoNode = e.Source.CreateNavigator();
                // The target's current value is cleared before the tree opens, so the target stays
                // empty when the pick is rejected.
                if (e.Source.LocalName.Equals("Mapping"))
                {
                    SetNodeValue(e.Source.SelectSingleNode("@root"), string.Empty);
                }
                else
                {
                    SetNodeValue(e.Source.SelectSingleNode("@xpath"), string.Empty);
                }
                // This must run after the target is stored. It builds the parent path that
                // HandleXsnSchemaDoubleClick checks picks against.
                CreateRootString(e.Source);
            }
        }

        /// <summary>
        /// Constructs a string on the calling node, which is later  used by the schema to verify
        /// that the next XPath tag added is in fact a child of the previous node.
        /// </summary>
        /// <param name="source">Any Mapping element node</param>
        private void CreateRootString(XPathNavigator source)
        {
            g_ParentPath = "";

            // The @root values of the node and its ancestors are joined outermost first, in
            // document order, each followed by "/". For example, roots "a" and "b" give "a/b/";
            // empty roots are skipped.
            XPathNodeIterator xni = source.Select("ancestor-or-self::*/@root");
            foreach (XPathNavigator rootAttribute in xni)
            {
                if (!rootAttribute.Value.Equals(string.Empty))
                {
                    g_ParentPath = g_ParentPath + rootAttribute.Value + "/";
                }
            }
        }

        private void ExtractXsn()
        {
            // The folder starts as "" so the finally block still has a value to delete when saving
            // or unpacking fails early.
            string tempRootFolder = "";
            string xsnFilePath = "";
            try
            {
                // Save and extract the XSN passed in as a binary resource.
                // Read sample data from the XSN's SampleData.xml.
                // Generate a description of the XSN's schema.

                // 1. Save the FormTemplate attachment to a temp file.
                XPathNavigator node = GetNode("/ns1:MappingDefinition/ns1:FormTemplate");
                xsnFilePath = SaveAttachmentToFile(node);
                tempRootFolder = FileUtil.UnCabXsn(xsnFilePath);
                // Plain concatenation means UnCabXsn must return the folder with a trailing
                // separator.
                string manifestDocPath = tempRootFolder + @"manifest.xsf";
                XmlDocument docManifest = new XmlDocument();
                docManifest.Load(manifestDocPath);

                // Load the sample data.
                string sampleDataDocPath = tempRootFolder + GetSampleDataFileNameFromManifest(docManifest);
                XmlDocument docSampleData = new XmlDocument();
                docSampleData.Load(sampleDataDocPath);

                // Load the main schema.
                string schemaDocPath = tempRootFolder + GetPrimarySchemaFileNameFromManifest(docManifest);
                XmlDocument docSchema = new XmlDocument();
                docSchema.Load(schemaDocPath);

                // Update the sample data and schema dom nodes.
                if (docSampleData != null)
                {
                    UpdateXsnSchemaDescription(docSampleData, docSchema);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath + "/CannotOpenXsn") +
                    ex.Message,
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // The unpacked folder and the saved .xsn file are removed whether or not loading
                // succeeded.
                DeleteTempFolder(tempRootFolder);
                if (xsnFilePath != "")
                    DeleteTempFile(xsnFilePath);
            }
        }

        public static string GetSampleDataFileNameFromManifest(XmlDocument docManifest)
        {
            XmlNamespaceManager ns =
                new XmlNamespaceManager(docManifest.NameTable);
            ns.AddNamespace("xsf",
                "http://schemas.microsoft.com/office/infopath/2003/solutionDefinition");

            // If the manifest has no file marked as sampleData, SelectSingleNode returns null and
            // .Value throws. ExtractXsn catches that and reports the template as unopenable.
            return docManifest.SelectSingleNode(
                "/xsf:xDocumentClass/" +
                "xsf:package/" +
                "xsf:files/" +
                "xsf:file[" +
                    "xsf:fileProperties/" +
                    "xsf:property[@value=\"sampleData\"]" +
                "]/@name",
                ns).Value;
        }

        public static string GetPrimarySchemaFileNameFromManifest(XmlDocument docManifest)
        {
            XmlNamespaceManager ns =
                new XmlNamespaceManager(docManifest.NameTable);
            ns.AddNamespace("xsf",
                "http://schemas.microsoft.com/office/infopath/2003/solutionDefinition");

            string fileName = docManifest.SelectSingleNode(
                "/xsf:xDocumentClass/" +
                "xsf:documentSchemas/" +
                "xsf:documentSchema[@rootSchema=\"yes\"]/@location",
                ns).Value;

            // The schema location may hold a namespace and a file name separated by a space. Only
            // the part after the first space is used, so "urn:x myschema.xsd" becomes
            // "myschema.xsd".
            if (fileName.Contains(" "))
            {
                fileName = fileName.Substring(fileName.IndexOf(" ") + 1);
            }
            return fileName;
        }

        private string SaveAttachmentToFile(XPathNavigator attachment)
        {
            InfoPathAttachment decoder = InfoPathAttachment.DecodeAttachment(attachment.ToString());
            string tempSavePath = Path.Combine(Path.GetTempPath(), decoder.FileName);
            File.WriteAllBytes(tempSavePath, decoder.FileData);
            return tempSavePath;
        }

        private void DeleteTempFolder(string folderPath)
        {
            FileUtil.DeleteFolder(folderPath, true);
        }

        private void DeleteTempFile(string filePath)
        {
            FileUtil.DeleteFile(filePath);
        }

        private void UpdateXsnSchemaDescription(XmlDocument docSampleData, XmlDocument docSchema)
        {
            try
            {
                // The flag is set before the new description is written so that the task pane
                // resets its tree state rather than reusing a stale one.
                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/PollingFlags/UninitializeTreeState", "true");

                string xsnSchemaDescription = DescribeXsnSchema(docSampleData.DocumentElement.OuterXml, docSchema);

                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/XsnSchemaDescription", xsnSchemaDescription);

            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath +
                    "/CannotUpdateXsnSchemaDescription") + ex.Message,
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private string DescribeXsnSchema(string sampleDataXml, XmlDocument docSchema)
        {
            try
            {
                // An empty sample yields null, and the description node is then set from
                // null.ToString() in SetNodeValue, which throws into the caller's catch.
                if (sampleDataXml == String.Empty)
                    return null;

                // -----------------------------
                // Description of this algorithm
                // -----------------------------
                // 1. Instantiate two in-memory empty DOM objects, one to hold the main dom structure
                // (call it the 'Container') and the other to hold the dom structure for any given node
                // in the Container (call it the 'Node').
                // 2. Recursively access each child node in the 'SampleData.xml' dom, 
                //
                // Note that the return node has a root node of 'entity' and type of '-101'. This is
                // important, since this is how we know what to send back to the dom as the Mapping
                // dom's 'root' node.
                //
                // Sample output XML:
                // 
                // <entity id="1" type="-101">
                //		<description>entity</description>
                //		<image>folder.small.gif</image>
                //		<imageOpen>folder.up.gif</imageOpen>
                //		<oncontextmenu></oncontextmenu>
                //		<contents>
                //			<entity id="1.1" type="-101">
                //				<description>web_accessible</description>
                //				<oncontextmenu></oncontextmenu>
                //				<image>paper.closed.gif</image>
                //				<imageOpen>paper.open.gif</imageOpen>
                //			</entity>
                //			<entity id="1.2" type="-101">
                //				<description>attachments</description>
                //				<oncontextmenu></oncontextmenu>
                //				<image>folder.small.gif</image>
                //				<imageOpen>folder.up.gif</imageOpen>
                //				<contents>
                //					<entity type="-101">
                //						<description>file</description>
                //						<oncontextmenu></oncontextmenu>
                //						<image>paper.gif</image>
                //						<imageOpen>paper.gif</imageOpen>
                //					</entity>
                //				</contents>
                //			</entity>
                //		</contents>
                // </entity>

                XmlDocument docSampleData = new XmlDocument();
                docSampleData.LoadXml(sampleDataXml);
                string rootNodeData = docSampleData.DocumentElement.OuterXml;

                int closingTagStart = rootNodeData.LastIndexOf("</");
                int closingTagEnd = rootNodeData.LastIndexOf(">");
                // The root element's name is cut from its own closing tag: the text between the
                // last "</" and the last ">". For "<my:myFields a='1'>...</my:myFields>" this
                // yields "my:myFields", prefix included. A self-closing root has no "</", so the
                // start index becomes -1 and the arithmetic no longer points at a name.
                string rootNode = rootNodeData.Substring(closingTagStart + 2, closingTagEnd - closingTagStart - 2);

                // Part 1
                XmlDocument docContainer = new XmlDocument();
                docContainer.LoadXml("<tree/>");

                XmlNode nRoot = docContainer.DocumentElement;

                XmlNode nEntity = docContainer.CreateElement("entity");

                // add attribute called 'id'
                XmlAttribute nIDAttribute = docContainer.CreateAttribute("id");
                // Only the root's id is absolute, with a leading "/". Attribute ids are written as
                // "./@name" and element ids as the bare name.
                nIDAttribute.Value = "/" + rootNode;
                nEntity.Attributes.Append(nIDAttribute);

                // add attribute called 'type'
                XmlAttribute nTypeAttribute = docContainer.CreateAttribute("type");
                // Every entity, root or child, gets type "-101" here; nodetype and datatype from
                // AddSchemaInfo are the parts that differ.
                nTypeAttribute.Value = "-101";
                nEntity.Attributes.Append(nTypeAttribute);

                // description
                XmlNode nDescription = docContainer.CreateElement("description");
                nDescription.InnerText = rootNode;
                nEntity.AppendChild(nDescription);

                // oncontextmenu
                XmlNode nOnContextMenu = docContainer.CreateElement("oncontextmenu");
                nEntity.AppendChild(nOnContextMenu);

                //image
                XmlNode nImage = docContainer.CreateElement("image");
                nImage.InnerText = g_TaskPane_Image_Folder_Small;
                nEntity.AppendChild(nImage);


                // imageOpen
                XmlNode nImageOpen = docContainer.CreateElement("imageOpen");
                nImageOpen.InnerText = g_TaskPane_Image_Folder_Up;
                nEntity.AppendChild(nImageOpen);

                // Add schema type information.
                AddSchemaInfo(docSchema, nDescription.InnerText, nEntity);

                // contents
                XmlNode nContents = docContainer.CreateElement("contents");
                nContents.InnerXml = DescribeChildren(docContainer, docSampleData.DocumentElement, docSchema);
                nEntity.AppendChild(nContents);

                nRoot.AppendChild(nEntity);

                return docContainer.DocumentElement.OuterXml;
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath +
                    "/FailedToGenerateXsnSchemaDescription") + ex.Message,
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return null;
            }
        }

        private string DescribeChildren(XmlDocument docContainer, XmlNode nParent, XmlDocument docSchema)
        {
            try
            {
                // Part 2
                IDictionary<String, String> nInfopathMetadataKeyDict = NamespaceManager.GetNamespacesInScope(XmlNamespaceScope.All);
                ICollection<String> nInfopathMetadataKeysSet = nInfopathMetadataKeyDict.Keys;
                System.Collections.ICollection nInfoPathMetadataKeysCollection = (System.Collections.ICollection)nInfopathMetadataKeysSet;
                System.Collections.ArrayList nInfoPathMetadataKeysArray = new System.Collections.ArrayList(nInfoPathMetadataKeysCollection);
                int removeIndex = nInfoPathMetadataKeysArray.IndexOf("my");
                // Dropping "my" from the skip list keeps the form's own fields visible, while
                // every other prefix in scope is treated as metadata and skipped. If "my" is not
                // in scope, IndexOf returns -1 and RemoveAt throws, which the catch below reports
                // as a generation failure.
                nInfoPathMetadataKeysArray.RemoveAt(removeIndex);
                // The "xmlns" prefix is added so namespace declaration attributes on sample nodes
                // are not shown as fields.
                nInfoPathMetadataKeysArray.Add("xmlns");


                // Some code to build a subtree.
                XmlNode nSubTree = docContainer.CreateElement("temp");

                // Attributes.
                foreach (XmlNode n in nParent.Attributes)
                {
                    /* we want to ignore adding XML Schema related .xml filed to the XML Document.
                     * This is done to make it agnostic to any XSD with xmlns specified in it.
                    */
                    if (nInfoPathMetadataKeysArray.Contains(n.Prefix))
                    {
                        continue;
                    }
                    else
                    {
                        XmlNode nEntity = docContainer.CreateElement("entity");

                        // add attribute called 'id'
                        // Just prefix with an '@' since this is an attribute.
                        XmlAttribute nIDAttribute = docContainer.CreateAttribute("id");
                        nIDAttribute.Value = "./" + "@" + n.Name;
                        nEntity.Attributes.Append(nIDAttribute);


                        // add attribute called 'type'
                        XmlAttribute nTypeAttribute = docContainer.CreateAttribute("type");
                        nTypeAttribute.Value = "-101";
                        nEntity.Attributes.Append(nTypeAttribute);

                        // description
                        XmlNode nDescription = docContainer.CreateElement("description");
                        nDescription.InnerText = n.Name;
                        nEntity.AppendChild(nDescription);

                        // oncontextmenu
                        XmlNode nOnContextMenu = docContainer.CreateElement("oncontextmenu");
                        nEntity.AppendChild(nOnContextMenu);

                        //image
                        XmlNode nImage = docContainer.CreateElement("image");
                        nImage.InnerText = g_TaskPane_Image_Attribute;
                        nEntity.AppendChild(nImage);

                        // imageOpen
                        XmlNode nImageOpen = docContainer.CreateElement("imageOpen");
                        nImageOpen.InnerText = g_TaskPane_Image_Attribute;
                        nEntity.AppendChild(nImageOpen);

                        // Add schema type information.
                        AddSchemaInfo(docSchema, nDescription.InnerText, nEntity);

                        nSubTree.AppendChild(nEntity);
                    }
                }

                // Only the last of a run of same-named siblings passes this test, so a repeating
                // element appears once in the tree rather than once per sample row. The comparison
                // is against the first following sibling node, which may be whitespace or text, so
                // same-named elements that are not adjacent can both appear.
                foreach (XmlNode n in nParent.SelectNodes("./node()" +
                    "[local-name(.) != local-name( following-sibling::node() )]"))
                {
                    if (nInfoPathMetadataKeysArray.Contains(n.Prefix))
                    {
                        continue;
                    }
                    else
                    {
                        XmlNode nEntity = docContainer.CreateElement("entity");

                        // add attribute called 'id'
                        XmlAttribute nIDAttribute = docContainer.CreateAttribute("id");
                        nIDAttribute.Value = n.Name;
                        nEntity.Attributes.Append(nIDAttribute);

                        // add attribute called 'type'
                        XmlAttribute nTypeAttribute = docContainer.CreateAttribute("type");
                        nTypeAttribute.Value = "-101";
                        nEntity.Attributes.Append(nTypeAttribute);

                        // description
                        XmlNode nDescription = docContainer.CreateElement("description");
                        nDescription.InnerText = n.Name;
                        nEntity.AppendChild(nDescription);

                        // oncontextmenu
                        XmlNode nOnContextMenu = docContainer.CreateElement("oncontextmenu");
                        nEntity.AppendChild(nOnContextMenu);

                        string sImageName;
                        string sImageOpenName;
                        bool bHasAttributes = (n.Attributes.Count > 0);

                        // default other values
                        if (n.HasChildNodes)
                        {
                            // Only the first child is examined: an element whose first child is
                            // text gets a paper icon, and any other first child (an element, or a
                            // whitespace-free comment) gets a folder icon.
                            if (n.ChildNodes[0].Name == "#text")
                            {
                                if (bHasAttributes == false)
                                {
                                    sImageName = g_TaskPane_Image_Paper;
                                    sImageOpenName = g_TaskPane_Image_Paper;
                                }
                                else
                                {
                                    sImageName = g_TaskPane_Image_Paper_Closed;
                                    sImageOpenName = g_TaskPane_Image_Paper_Open;
                                }
                            }
                            else
                            {
                                sImageName = g_TaskPane_Image_Folder_Small;
                                sImageOpenName = g_TaskPane_Image_Folder_Up;
                            }
                        }
                        else
                        {
                            if (bHasAttributes == false)
                            {
                                sImageName = g_TaskPane_Image_Paper;
                                sImageOpenName = g_TaskPane_Image_Paper;
                            }
                            else
                            {
                                sImageName = g_TaskPane_Image_Paper_Closed;
                                sImageOpenName = g_TaskPane_Image_Paper_Open;
                            }
                        }

                        //image
                        XmlNode nImage = docContainer.CreateElement("image");
                        nImage.InnerText = sImageName;
                        nEntity.AppendChild(nImage);

                        // imageOpen
                        XmlNode nImageOpen = docContainer.CreateElement("imageOpen");
                        nImageOpen.InnerText = sImageOpenName;
                        nEntity.AppendChild(nImageOpen);

                        // Add schema type information.
                        AddSchemaInfo(docSchema, nDescription.InnerText, nEntity);

                        // contents
                        XmlNode nContents = docContainer.CreateElement("contents");

                        // If there are any child nodes OR any attribute, then we will go ahead and load
                        // child elements so that we can show any attributes.
                        if (n.HasChildNodes || bHasAttributes)
                        {
                            // If the recursive call fails it returns null after showing its own
                            // message, and the parent then sets empty contents and carries on, so
                            // one bad subtree can raise several message boxes.
                            nContents.InnerXml = DescribeChildren(docContainer, n, docSchema);
                        }

                        nEntity.AppendChild(nContents);

                        nSubTree.AppendChild(nEntity);
                    }

                }

                StringBuilder sbSubTreeString = new StringBuilder();
                // Grab the text version of the subtree, and send it back.
                foreach (XmlNode n in nSubTree.ChildNodes)
                {
                    sbSubTreeString.Append(n.OuterXml);
                }
                return sbSubTreeString.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath +
                    "/FailedToGenerateXsnSchemaDescription") + ex.Message,
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return null;
            }
        }

        private void AddSchemaInfo(XmlDocument docSchema, string nodeName, XmlNode nEntity)
        {
            // Strip any namespace that might be present.
            nodeName = StripNamespacePrefix(nodeName);

            // Initialize the namespace manager.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(docSchema.NameTable);
            nsmgr.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");

            // Initialize some variables.
            string nodeType = string.Empty;
            string dataType = string.Empty;
            bool nodeIsNillable = false;
            XmlNode typeAttribute;
            XmlNode schemaElement;
            XmlNode schemaAttribute;

            // First check if node is an element node.
            schemaElement = docSchema.SelectSingleNode("/xsd:schema/xsd:element[@name = '" + nodeName + "']", nsmgr);
            if (schemaElement != null)
            {
                // Found a match: node is an element.
                nodeType = "element";

                // Determine if element can have 'nil'.
                if (schemaElement.SelectSingleNode("@nillable", nsmgr) != null)
                    nodeIsNillable = true;

                // Get the data type of the element.
                // This doesn't always give back a good type for the field.

                // childless node
                if (!schemaElement.HasChildNodes)
                {
                    typeAttribute = schemaElement.SelectSingleNode("@type", nsmgr);
                    if (typeAttribute != null)
                        dataType = typeAttribute.Value;
                }
                else
                {
                    // Mixed content is reported as "string". Otherwise the first extension base
                    // anywhere beneath the element supplies the type.
                    if (schemaElement.SelectSingleNode("xsd:complexType[@mixed = 'true']", nsmgr) != null)
                    {
                        dataType = "string";
                    }
                    else
                    {
                        typeAttribute = schemaElement.SelectSingleNode(".//xsd:extension/@base", nsmgr);
                        if (typeAttribute != null)
                            dataType = typeAttribute.Value;
                    }

                }

                // Elements without a data type are groups.
                if (dataType == string.Empty)
                {
                    nodeType = "group";
                }
            }
            else
            {
                // attributes never have children
                // attributes are never nillable
                // Otherwise check if it's an attribute. I wish there was 'node type' in the schema.
                schemaAttribute = docSchema.SelectSingleNode("/xsd:schema/xsd:attribute[@name = '" + nodeName + "']", nsmgr);
                if (schemaAttribute != null)
                {
                    // Found a match: node is an attribute.
                    nodeType = "attribute";

                    // Get the data type of the element.
                    typeAttribute = schemaAttribute.SelectSingleNode("@type", nsmgr);
                    if (typeAttribute != null)
                        dataType = typeAttribute.Value;
                }
            }

            // Append subnodes with this information.
            XmlNode nodetypeNode = nEntity.OwnerDocument.CreateElement("nodetype");
            nodetypeNode.InnerText = nodeType;
            nEntity.AppendChild(nodetypeNode);

            XmlNode datatypeNode = nEntity.OwnerDocument.CreateElement("datatype");
            datatypeNode.InnerText = StripNamespacePrefix(dataType);
            nEntity.AppendChild(datatypeNode);

            XmlNode nillableNode = nEntity.OwnerDocument.CreateElement("nillable");
            // The .NET text "True"/"False" is lowered to "true"/"false" to match XML boolean
            // spelling.
            nillableNode.InnerText = nodeIsNillable.ToString().ToLower();
            nEntity.AppendChild(nillableNode);
        }

        private string StripNamespacePrefix(string nodeName)
        {
            // Strip any namespace prefix.
            if (nodeName.Contains(":"))
            {
                // Only the text before the first colon is dropped: "xsd:string" becomes "string".
                nodeName = nodeName.Substring(nodeName.IndexOf(":") + 1);
            }
            return nodeName;
        }

        private void ShowTree(string type)
        {
            ShowTree(type, "");
        }

        private void ShowTree(string type, string refType)
        {
            try
            {
                // Order of operations is important here. Must initialize the TreeState first, so
                // that it forces the TreeState Node to be created if it doesn't exist. Then turn
                // the 'collection modified' flag to true so that the InfoNodeExpander knows to
                // refresh the TreeState. files.
                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/PollingFlags/Initialize_type", type);
                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/PollingFlags/Initialize_refType", refType);
                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/PollingFlags/Initialize", "true");
                SetNodeValue(domFormLogic, "/FormLogic/TaskPane/TreeStateWarning", "");
                OpenTaskPane();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLocalizedString(c_LocalizedMessagePath +
                    "/FailedToUpdateTaskPane") + ex.Message,
                    GetLocalizedString("/Localization/Language/View/Banner/FormTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void DisplayDiagramWarningInTaskpane()
        {
            SetNodeValue(domFormLogic, "/FormLogic/TaskPane/PollingFlags/DisplayDiagramWarningInTaskPane", "true");
        }

        public void btnSaveMapping_Clicked(object sender, ClickedEventArgs e)
        {
            // Create a clean copy of the main dom and remove any temp XSN's
            XmlDocument newDoc = new XmlDocument();
            newDoc.PreserveWhitespace = true;
            // A copy is saved, so deleting the embedded template below never alters the live form.
            newDoc.LoadXml(MainDataSource.CreateNavigator().SelectSingleNode(RootNode, NamespaceManager).OuterXml);
            // The embedded template attachment is left out of the saved mapping file.
            DeleteNode(newDoc.CreateNavigator(), "/ns1:MappingDefinition/ns1:FormTemplate");

            // Now give the user a save dialog box for the mapping file.
            SaveFileDialog newMapping = new SaveFileDialog();
            newMapping.FileName = ("mapping.xml");
            newMapping.DefaultExt = (".xml");
            newMapping.Title = ("Save Excel To XML Mapping");
            if (newMapping.ShowDialog() == DialogResult.OK)
            {
                newDoc.Save(newMapping.FileName);
            }
        }


        /// <summary>
        /// Free Floating Method
        /// 
        /// Removes all whitespace between tags in a document.
        /// </summary>
        /// <param name="xml">Well-formed XML string</param>
        /// <returns>XML structure with no line breaks or whitespace between tags</returns>
        public static string RemoveWhitespace(string xml)
        {
            Regex pattern = new Regex(@">\s*<");
            xml = pattern.Replace(xml, "><");
            return xml.Trim();
        }

        /// <summary>
        /// Main Method
        /// 
        /// Sets the inner text of a node in the main data dom, typically to save
        /// some user input.
        /// 
        /// Example:
        ///     XPath: /my:myFields/my:group/my:userInput
        ///     ValueObject: ifForm.Inputs('txtUserName').value
        /// </summary>
        /// <param name="XPath">XPath to the main data dom's input node</param>
        /// <param name="ValueObject">Final value; can be string, boolean or number</param>
        public void SetNodeValue(string XPath, Object ValueObject)
        {
            XPathNavigator node = GetNode(XPath);
            SetNodeValue(node, ValueObject);
        }


        /// <summary>
        /// Free Floating Method
        /// 
        /// Sets the inner text of a node in any dom.
        /// 
        /// Example:
        ///     StartNode: domInfoPath = this.DataSources["DataSrc_sampleDataSrc"].CreateNavigator();;
        ///     XPath: /my:myFields/my:group/my:userInput
        ///     ValueObject: ifForm.Inputs('txtUserName').value
        /// </summary>
        /// <param name="StartNode">Any node in the dom; will use this to find XPath.</param>
        /// <param name="XPath">XPath of node to find, that has inner text we want to set.</param>
        /// <param name="ValueObject">Final value; can be string, boolean or number.</param>
        public void SetNodeValue(XPathNavigator StartNode, string XPath, Object ValueObject)
        {
            XPathNavigator node = GetNode(StartNode, XPath);
            SetNodeValue(node, ValueObject);
        }


        /// <summary>
        /// Free Floating Method
        /// 
        /// Sets the inner text of a node in the main data dom, typically to save
        /// some user input.
        /// 
        /// Example:
        ///     Node: A node on the main dom object.
        ///     ValueObject: ifForm.Inputs('txtUserName').value
        /// </summary>
        /// <param name="XPath">Any XMLNode object; it must be from the main Dom!</param>
        /// <param name="ValueObject">Final value; can be string, boolean or number</param>
        public void SetNodeValue(XPathNavigator Node, Object ValueObject)
        {
            if (Node == null)
                return;

            // A null value object throws here; only a null node is guarded.
            String sValue = ValueObject.ToString();

            // remember NIL is necessary for SOAP input into an XML datatype field.
            if (XPathNodeType.Attribute != Node.NodeType && sValue.CompareTo(String.Empty) != 0)  // if Empty, simply value = String.Empty;
            {
                XPathNavigator nilAttribute = GetNode(Node, "@xsi:nil");
                if (nilAttribute != null)
                    nilAttribute.DeleteSelf();
            }

            // if type is Boolean, make sure it's all lower-case, since
            // InfoPath throws an exception if the first letter is capitalized (for some reason).
            if (ValueObject.GetType() == System.Type.GetType("System.Boolean"))
            {
                sValue = (sValue.ToLower());
            }

            // Only update the node if the value is different to prevent an endless loop
            // when an 'onchange' action changes the value again
            if (string.Compare(Node.Value, sValue) != 0)
                Node.SetValue(sValue);
        }

        /// <summary>
        /// General function for getting a node.
        /// </summary>
        /// <param name="XPath"></param>
        /// <returns></returns>
        public XPathNavigator GetNode(string XPath)
        {
            return GetNode(MainDataSource.CreateNavigator(), XPath);
        }

        /// <summary>
        /// Gets a node's reference from any dom.
        /// </summary>
        /// <param name="StartNode">Starting point in DOM to use to search for the node.</param>
        /// <param name="XPath">XPathPortion of node's XPath.</param>
        /// <returns>The Node</returns>
        public XPathNavigator GetNode(XPathNavigator StartNode, string XPath)
        {
            return StartNode.SelectSingleNode(XPath, NamespaceManager);
        }

        /// <summary>
        /// Version for when the start node is the root node.
        /// </summary>
        /// <param name="XPath"></param>
        /// <returns></returns>
        public XPathNodeIterator GetNodes(string XPath)
        {
            return GetNodes(MainDataSource.CreateNavigator(), XPath);
        }

        /// <summary>
        /// Gets a node's reference from any dom.
        /// </summary>
        /// <param name="XPath">XPathPortion of node's XPath.</param>
        /// <param name="StartNode">Starting point in DOM to use to search for the node.</param>
        /// <returns></returns>
        public XPathNodeIterator GetNodes(XPathNavigator StartNode, string XPath)
        {
            return StartNode.Select(XPath, NamespaceManager);
        }

        /// Version for when you are simply reading the Node's main value.
        public string GetNodeValue(string XPath)
        {
            return GetNodeValue(XPath, "");
        }

        /// <summary>
        /// Version for when you already have the StartNode and are simply reading the Node's main value.
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="XPath"></param>
        /// <returns></returns>
        public string GetNodeValue(XPathNavigator StartNode, string XPath)
        {
            return GetNodeValue(StartNode, XPath, "");
        }

        /// <summary>
        /// Version for starting at root and retruning a default.
        /// </summary>
        /// <param name="XPath"></param>
        /// <param name="DefaultValueObject"></param>
        /// <returns></returns>
        public string GetNodeValue(string XPath, Object DefaultValueObject)
        {
            XPathNavigator node = GetNode(XPath);
            return GetNodeValue(node, DefaultValueObject);
        }

        /// <summary>
        /// Version for when you already have the StartNode and are simply reading the Node's main value.
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="XPath"></param>
        /// <param name="DefaultValueObject"></param>
        /// <returns></returns>
        public string GetNodeValue(XPathNavigator StartNode, string XPath, Object DefaultValueObject)
        {
            XPathNavigator node = GetNode(StartNode, XPath);
            return GetNodeValue(node, DefaultValueObject);
        }

        /// <summary>
        /// Static Version for null is Empty.
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetNodeValue(XPathNavigator Node)
        {
            return GetNodeValue(Node, "");
        }

        /// <summary>
        /// Static Version using passed-in default.
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="DefaultValueObject"></param>
        /// <returns></returns>
        public static string GetNodeValue(XPathNavigator Node, Object DefaultValueObject)
        {
            string sDefaultValue = DefaultValueObject.ToString();
            if (IsInvalidOrEmpty(Node))
            {
                return sDefaultValue;
            }
            else
            {
                return Node.Value;
            }
        }

        public int GetNodeValueAsInt(string XPath)
        {
            // An empty or missing node becomes "" and Convert.ToInt32("") throws a
            // FormatException; pass a numeric default to avoid that.
            return Convert.ToInt32(GetNodeValue(XPath, ""));
        }

        public int GetNodeValueAsInt(XPathNavigator StartNode, string XPath)
        {
            return Convert.ToInt32(GetNodeValue(StartNode, XPath, ""));
        }

        public int GetNodeValueAsInt(string XPath, Object DefaultValueObject)
        {
            return Convert.ToInt32(GetNodeValue(XPath, DefaultValueObject));
        }

        public int GetNodeValueAsInt(XPathNavigator StartNode, string XPath, Object DefaultValueObject)
        {
            return Convert.ToInt32(GetNodeValue(StartNode, XPath, DefaultValueObject));
        }

        public static int GetNodeValueAsInt(XPathNavigator Node)
        {
            return Convert.ToInt32(GetNodeValue(Node, ""));
        }

        public static int GetNodeValueAsInt(XPathNavigator Node, Object DefaultValueObject)
        {
            return Convert.ToInt32(GetNodeValue(Node, DefaultValueObject));
        }

        public bool GetNodeValueAsBool(string XPath)
        {
            // An empty or missing node becomes "", and Convert.ToBoolean("") throws; pass a
            // "true"/"false" default to avoid that.
            return Convert.ToBoolean(GetNodeValue(XPath, ""));
        }

        public bool GetNodeValueAsBool(XPathNavigator StartNode, string XPath)
        {
            return Convert.ToBoolean(GetNodeValue(StartNode, XPath, ""));
        }

        public bool GetNodeValueAsBool(string XPath, Object DefaultValueObject)
        {
            return Convert.ToBoolean(GetNodeValue(XPath, DefaultValueObject));
        }

        public bool GetNodeValueAsBool(XPathNavigator StartNode, string XPath, Object DefaultValueObject)
        {
            return Convert.ToBoolean(GetNodeValue(StartNode, XPath, DefaultValueObject));
        }

        public bool GetNodeValueAsBool(XPathNavigator Node)
        {
            return Convert.ToBoolean(GetNodeValue(Node, ""));
        }

        public bool GetNodeValueAsBool(XPathNavigator Node, Object DefaultValueObject)
        {
            return Convert.ToBoolean(GetNodeValue(Node, DefaultValueObject));
        }

        /// <summary>
        /// Version for when the node XPath is from root.
        /// </summary>
        /// <param name="XPath"></param>
        public void SetNil(string XPath)
        {
            SetNil(GetNode(XPath));
        }

        public void SetNil(XPathNavigator StartNode, string XPath)
        {
            SetNil(GetNode(StartNode, XPath));
        }

        /// <summary>
        /// Static Version for the node directly.
        /// </summary>
        /// <param name="Node"></param>
        public void SetNil(XPathNavigator Node)
        {
            if (Node == null || (Node.IsNode == false))
                return;

            XPathNavigator nilNode = GetNode(Node, "@xsi:nil");
            if (nilNode == null || (nilNode.IsNode == false))
            {
                // The text is emptied before nil="true" is added, because a nil element must have
                // no content. A node that already has nil is left unchanged.
                if (Node.Value != "")
                    Node.SetValue("");
                Node.CreateAttribute("xsi", "nil", "http://www.w3.org/2001/XMLSchema-instance", "true");
            }
        }

        /// <summary>
        /// Static Version for a node.
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static bool IsInvalidOrEmpty(XPathNavigator Node)
        {
            // Empty text counts as missing, so GetNodeValue returns the default for both an absent
            // node and an empty one.
            if ((Node == null) || (Node.IsNode == false) || ((String.IsNullOrEmpty(Node.Value))))
                return true;

            return false;
        }

        public bool IsInvalidOrEmpty(string xPath)
        {
            return IsInvalidOrEmpty(GetNode(xPath));
        }

        public bool IsInvalidOrEmpty(XPathNavigator dom, string xPath)
        {
            return IsInvalidOrEmpty(GetNode(dom, xPath));
        }

        /// <summary>
        /// Version for when the node is from the root.
        /// </summary>
        /// <param name="XPath">Starting point in DOM to use to search for the node.</param>
        public XPathNavigator DeleteNode(string XPath)
        {
            XPathNavigator node = GetNode(XPath);
            return DeleteNode(node);
        }

        /// <summary>
        /// Overloaded version, where you pass in the Start Node with the first node to search and with the xsn namespaces already in the node.
        /// </summary>
        /// <param name="StartNode">Starting node in the dom to search</param>
        /// <param name="XPath">XPath to the node to be deleted.</param>
        /// <returns>Reference to the newly deleted node.</returns>
        public XPathNavigator DeleteNode(XPathNavigator StartNode, string XPath)
        {
            XPathNavigator node = GetNode(StartNode, XPath);
            return DeleteNode(node);
        }

        /// <summary>
        /// Version for when you are deleting the node directly.
        /// </summary>
        /// <param name="Node">The node to be deleted.</param>
        /// <returns>Reference to the newly deleted node.</returns>
        public static XPathNavigator DeleteNode(XPathNavigator Node)
        {
            if (Node == null || (Node.IsNode == false))
                return null;

            // A clone is taken first, because the original navigator's position is not usable
            // after DeleteSelf.
            XPathNavigator node = Node.Clone();
            Node.DeleteSelf();
            return node;
        }

        /// <summary>
        /// Version for when you are deleting the nodes from the root.
        /// </summary>
        /// <param name="XPath">The XPaeth of the nodes to be deleted.</param>
        /// <returns>Whether the function deleted some nodes.</returns>
        public bool DeleteNodes(string XPath)
        {
            return DeleteNodes(MainDataSource.CreateNavigator(), XPath);
        }

        public bool DeleteNodes(string StartXPath, string XPath)
        {
            XPathNavigator StartNode = GetNode(StartXPath);
            return DeleteNodes(StartNode, XPath);
        }

        public bool DeleteNodes(XPathNavigator StartNode, string XPath)
        {
            XPathNodeIterator Nodes = GetNodes(StartNode, XPath);
            // Count is read before the loop. It evaluates the selection ahead of time, and a
            // selection with no matches returns false without touching the view.
            if (Nodes.Count == 0)
                return false;

            // Auto-update is suspended while deleting and re-enabled afterwards. An exception
            // during the loop would leave it disabled.
            CurrentView.DisableAutoUpdate();
            foreach (XPathNavigator node in Nodes)
            {
                DeleteNode(node);
            }
            CurrentView.EnableAutoUpdate();

            return true;
        }

        public void DeleteChildNodes(string XPath)
        {
            XPathNavigator Node = GetNode(XPath);
            DeleteChildNodes(Node);
        }

        public void DeleteChildNodes(XPathNavigator StartNode, string XPath)
        {
            XPathNavigator Node = GetNode(StartNode, XPath);
            DeleteChildNodes(Node);
        }

        public void DeleteChildNodes(XPathNavigator ParentNode)
        {
            DeleteNodes(ParentNode, "*");
        }

        public XPathNavigator AddNode(string StartXPath, XPathNavigator NewNode, AddWhere Where)
        {
            XPathNavigator StartNode = GetNode(StartXPath);
            return AddNode(StartNode, NewNode, Where);
        }

        public XPathNavigator AddNode(XPathNavigator StartNode, string StartXPath, XPathNavigator NewNode, AddWhere Where)
        {
            XPathNavigator node = GetNode(StartNode, StartXPath);
            return AddNode(node, NewNode, Where);
        }

        public XPathNavigator AddNode(XPathNavigator StartNode, XPathNavigator NewNode, AddWhere Where)
        {
            if (StartNode == null || (StartNode.IsNode == false) || NewNode == null || (NewNode.IsNode == false))
                return null;

            switch (Where)
            {
                case AddWhere.First:
                    StartNode.PrependChild(NewNode);
                    return NewNode;
                case AddWhere.Before:
                    StartNode.InsertBefore(NewNode);
                    return NewNode;
                case AddWhere.After:
                    StartNode.InsertAfter(NewNode);
                    return NewNode;
                case AddWhere.Last:
                    StartNode.AppendChild(NewNode);
                    return NewNode;
            }

            return null;
        }

        public XPathNavigator ReplaceNode(string StartXPath, XPathNavigator NewNode)
        {
            XPathNavigator StartNode = GetNode(StartXPath);
            return ReplaceNode(StartNode, NewNode);
        }

        public XPathNavigator ReplaceNode(XPathNavigator StartNode, string StartXPath, XPathNavigator NewNode)
        {
            XPathNavigator node = GetNode(StartNode, StartXPath);
            return ReplaceNode(node, NewNode);
        }

        public XPathNavigator ReplaceNode(XPathNavigator StartNode, string StartXPath, XPathNavigator NewStartNode, string NewStartXPath)
        {
            XPathNavigator oldNode = GetNode(StartNode, StartXPath);
            XPathNavigator newNode = GetNode(NewStartNode, NewStartXPath);
            return ReplaceNode(oldNode, newNode);
        }

        public static XPathNavigator ReplaceNode(XPathNavigator StartNode, XPathNavigator NewNode)
        {
            StartNode.ReplaceSelf(NewNode);
            return NewNode;
        }

        public XPathNavigator GetNodeFromXmlString(string XmlString)
        {
            XmlDocument newDoc = new XmlDocument();
            newDoc.LoadXml(XmlString);
            return newDoc.CreateNavigator();
        }

        /// <summary>
        /// Gets a dom from one of the xml data sources.
        /// </summary>
        /// <param name="DomName">Name of wherever the dom came from.</param>
        /// <param name="Namespaces">The Node's 'xmlns' namespaces.</param>
        /// <returns></returns>
        public XPathNavigator GetDom(string DomName, string Namespaces)
        {
            DataSource dataSrc = this.DataSources[DomName];
            return dataSrc.CreateNavigator();
        }

        #region DateTime Functions

        /// <summary>
        /// Version for when we want today's date.
        /// </summary>
        /// <returns>Date in 'yyyy-MM-dd' format</returns>
        public static string GetDateString()
        {
            return GetDateString(DateTime.Now);
        }

        public static string GetDateString(DateTime dt)
        {
            String s = dt.ToString("s");
            // The "s" sortable format is "yyyy-MM-ddTHH:mm:ss", so splitting at "T" gives the date
            // or the time part. For example, "2000-01-02T03:04:05" gives "2000-01-02".
            return s.Substring(0, s.IndexOf("T"));
        }

        /// <summary>
        /// Version for when we want today's time.
        /// </summary>
        /// <returns>Time in 'HH:mm:ss' format</returns>
        public static string GetTimeString()
        {
            return GetTimeString(DateTime.Now);
        }

        public static string GetTimeString(DateTime dt)
        {
            String s = dt.ToString("s");
            return s.Substring(s.IndexOf("T") + 1);
        }

        /// <summary>
        /// Version for when we want right now.
        /// </summary>
        /// <returns>Date & Time on local clock in 'yyyy-MM-ddTHH:mm:ss' format</returns>
        public static string GetDateTimeString()
        {
            return GetDateTimeString(DateTime.Now);
        }

        /// <summary>
        /// Version for when we want right now.
        /// </summary>
        /// <returns>Date & Time UTC in 'yyyy-MM-ddTHH:mm:ss' format</returns>
        public static string GetUtcDateTimeString()
        {
            return GetDateTimeString(DateTime.UtcNow);
        }

        public static string GetDateTimeString(DateTime dt)
        {
            return dt.ToString("s");
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iYears">Positive or Negative Years from Now</param>
        /// <returns>Date in 'yyyy-MM-dd' format</returns>
        public static string GetYearsFromNow(int iYears)
        {
            return GetDateString(DateTime.Now.AddYears(iYears));
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iMonths">Positive or Negative Months from Now</param>
        /// <returns>Date in 'yyyy-MM-dd' format</returns>
        public static string GetMonthsFromNow(int iMonths)
        {
            return GetDateString(DateTime.Now.AddMonths(iMonths));
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iDays">Positive or Negative Days from Now</param>
        /// <returns>Date in 'yyyy-MM-dd' format</returns>
        public static string GetDaysFromNow(int iDays)
        {
            return GetDateString(DateTime.Now.AddDays(iDays));
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iHours">Positive or Negative Hours from Now</param>
        /// <returns>Date in 'yyyy-MM-ddTHH:mm:ss' format</returns>
        public static string GetHoursFromNow(int iHours)
        {
            return GetDateTimeString(DateTime.Now.AddHours(iHours));
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iMinutes">Positive or Negative Minutes from Now</param>
        /// <returns>Date in 'yyyy-MM-ddTHH:mm:ss' format</returns>
        public static string GetMinutesFromNow(int iMinutes)
        {
            return GetDateTimeString(DateTime.Now.AddMinutes(iMinutes));
        }

        /// <summary>
        /// Version for when we want an offset date from today.
        /// </summary>
        /// <param name="iSeconds">Positive or Negative Seconds from Now</param>
        /// <returns>Date in 'yyyy-MM-ddTHH:mm:ss' format</returns>
        public static string GetSecondsFromNow(int iSeconds)
        {
            return GetDateTimeString(DateTime.Now.AddSeconds(iSeconds));
        }

        #endregion

        /// <summary>
        /// Custom version of:  String.IsNullOrEmpty();
        /// Unlike the .NET version, a value of only whitespace counts as empty.
        /// 
        /// JScript:
        ///     function IsNullOrEmpty(Value)
        ///     {
        ///         return ((Value == null) || (Value.replace(/ /g, "") == ""));
        ///     }
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(string Value)
        {
            if ((Value != null) && (Value.Trim().Length != 0))
                return false;

            return true;
        }

        public void SetAutoUpdate(AutoUpdate State)
        {
            if (this != null)
            {
                if (State == AutoUpdate.Enabled)
                    CurrentView.EnableAutoUpdate();
                else
                    CurrentView.DisableAutoUpdate();
            }
        }

        /// <summary>
        /// Because InfoPath is very stupid and allows you to disable the primary
        /// view of your form, thereby locking your users out until they download
        /// a newer version of the form.  (or uninstall and re-install the form, 
        /// which can be significantly more painful).
        /// </summary>
        /// <param name="ViewName"></param>
        public void SwitchViews(string ViewName)
        {
            ViewInfos.SwitchView(ViewName);
        }

        public void NavigateTaskPane(string HtmlFile)
        {
            // Task pane 0 must be an HTML task pane for this cast to succeed.
            HtmlTaskPane hp = (HtmlTaskPane)TaskPanes[0];
            hp.Navigate(HtmlFile);
            hp.Visible = true;
        }

        public void OpenTaskPane()
        {
            TaskPanes[0].Visible = true;
        }

        public void CloseTaskPane()
        {
            TaskPanes[0].Visible = false;
        }

        public XPathNavigator GetSampleDataDom()
        {
            if (SampleDataDom == null)
            {
                // The sample data is read once from this form's own package and cached, separate
                // from the attached template's sample data.
                Stream sampleDataStream = Template.OpenFileFromPackage("SampleData.xml");

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(sampleDataStream);
                sampleDataStream.Close();

                SampleDataDom = xmlDoc.CreateNavigator();
            }

            return SampleDataDom;
        }

        public XPathNavigator GetNodeFromSampleData(string XPath)
        {
            XPathNavigator node = GetNode(GetSampleDataDom().CreateNavigator(), XPath);
            if (node == null || (node.IsNode == false))
                return null;
            else
                return node.Clone();
        }

        public string GetFormPath()
        {
            string sUri = this.Application.ActiveWindow.XmlForm.Uri;

            int iSpot = sUri.LastIndexOf("/");
            if (iSpot != -1)
                return sUri.Substring(0, iSpot + 1);
            else
                return string.Empty;
        }

        public string GetSharePointFolder()
        {
            string templateUri = Template.Uri.ToString();

            int pos = templateUri.LastIndexOf("/Forms/");
            return pos != -1 ? templateUri.Substring(0, pos + 1) : string.Empty;
        }

        public string GetEscapedFileName(string fileName)
        {
            fileName = fileName.Replace(":", "-");
            Uri baseUri = Template.Uri;
            Uri newUri = new Uri(baseUri, fileName);
            // The name is resolved against the template URI so Uri applies its escaping. Colons
            // become "-" and "&" becomes "_", and the last path segment is returned.
            fileName = newUri.AbsolutePath.ToString().Replace("&", "_");
            return fileName.Substring(fileName.LastIndexOf('/') + 1);
        }

        public string GetEscapedFilePath(string fileName)
        {
            fileName = fileName.Replace(":", "-");
            Uri baseUri = Template.Uri;
            Uri newUri = new Uri(baseUri, fileName);
            fileName = newUri.AbsolutePath.ToString().Replace("&", "_");
            return fileName;
        }

        /// <summary>
        /// The root folder is the one that contains /Forms/ . (yes - the slash specifically)
        /// If it does not contain that folder, then the root folder is considered to be 
        /// the physical path of the form.
        /// </summary>
        /// <returns></returns>
        public string GetRootFolder()
        {
            string templateUri = Template.Uri.ToString();
            int formsFolder = templateUri.LastIndexOf("/Forms/");
            if (formsFolder == -1)
            {
                return "";
            }
            int rootFolderPosition = templateUri.LastIndexOf("/", formsFolder - 1);
            return rootFolderPosition == -1 ? "" : templateUri.Substring(0, rootFolderPosition + 1);
        }

        public string GetRelativePath()
        {
            Uri childUri = new Uri(this.Application.ActiveWindow.XmlForm.Uri);
            // When there is no "/Forms/" folder, GetRootFolder returns "", and new Uri("") throws.
            Uri parentUri = new Uri(GetRootFolder());
            return parentUri.MakeRelativeUri(childUri).ToString();
        }

        public static string EncodeUri(string inputValue)
        {
            if ((inputValue == null) || (inputValue.Length <= 0))
            {
                return inputValue;
            }
            string unescaped = "[#&%/\\\\\\?\\~\\|\\[\\]\\{\\}\\*\\<\\>\\:\\\"]";
            // Reserved path characters are removed outright rather than escaped.
            string scrubbedIn = System.Text.RegularExpressions.Regex.Replace(inputValue, unescaped, string.Empty);
            System.Text.StringBuilder sb = new System.Text.StringBuilder(scrubbedIn.Length + 64);
            for (int idx = 0; idx < scrubbedIn.Length; idx++)
            {
                // Control characters and spaces, anything below '!', are written as "%" plus a
                // two-digit hex code, so tab gives "%09".
                if (scrubbedIn[idx] < '!')
                    sb.AppendFormat("%{0:x2}", (int)scrubbedIn[idx]);
                else
                    sb.Append(scrubbedIn[idx]);
            }
            return sb.ToString();
        }

        #region File Network Functions

        public bool SubmitToSharePoint(string submitAdapterName, string sharePointFolderPath, string fileName)
        {
            try
            {
                FileSubmitConnection adapter = (FileSubmitConnection)this.DataConnections[submitAdapterName];
                adapter.Filename.SetStringValue(fileName);
                adapter.FolderUrl = sharePointFolderPath;
                adapter.Execute();
            }
            catch (Exception ex)
            {
                string errorMsg = FAILED_UNKNOWN;
                // The failure is classified by text in the exception message; any other text gives
                // the generic message.
                if (-1 != ex.Message.IndexOf("DAVAdapter"))
                    errorMsg = FAILED_SUBMIT_SHAREPOINT;
                else if (-1 != ex.Message.IndexOf("validation errors"))
                    errorMsg = FAILED_SUBMIT_VALIDATION;

                MessageBox.Show(errorMsg, "Submit Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        public bool SubmitDataToSharePoint(string submitAdapterName, string sharePointFolderPath, string fileName, XPathNavigator dataNode)
        {
            try
            {
                FileSubmitConnection adapter = (FileSubmitConnection)this.DataConnections[submitAdapterName];
                adapter.Filename.SetStringValue(fileName);
                adapter.FolderUrl = sharePointFolderPath;
                adapter.Execute(dataNode);
            }
            catch (Exception ex)
            {
                string errorMsg = FAILED_UNKNOWN;
                if (-1 != ex.Message.IndexOf("DAVAdapter"))
                    errorMsg = FAILED_SUBMIT_SHAREPOINT;
                else if (-1 != ex.Message.IndexOf("validation errors"))
                    errorMsg = FAILED_SUBMIT_VALIDATION;

                MessageBox.Show(errorMsg, "Submit Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        public bool SaveFileToSharepoint(string url, string data)
        {
            byte[] stringBytes = Encoding.UTF8.GetBytes(data);
            return SaveFileToSharepoint(url, stringBytes);

        }

        public bool SaveFileToSharepoint(string sharePointFolderPath, string fileName, XmlNode dataNode)
        {
            byte[] stringBytes = Encoding.UTF8.GetBytes(dataNode.OuterXml);
            return SaveFileToSharepoint(sharePointFolderPath + fileName, stringBytes);
        }

        public bool SaveFileToSharepoint(string destinationUrl, byte[] bytes)
        {
            HttpWebResponse webResponse = null;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(destinationUrl);
                webRequest.Method = "PUT";
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The body is buffered so the request can be resent if the server asks for
                // authentication.
                webRequest.AllowWriteStreamBuffering = true;

                Stream dataStream = webRequest.GetRequestStream();
                dataStream.Write(bytes, 0, bytes.Length);
                dataStream.Flush();
                dataStream.Close();

                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException wex)
            {
                // An HTTP error status arrives as a WebException. Its response is kept so the
                // status check below can pick out 401. A failure with no response leaves this null
                // and returns false.
                webResponse = (HttpWebResponse)wex.Response;
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(FAILED_WEBREQUEST_SUBMIT_MESSAGE, "Security Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            if (webResponse != null)
            {
                HttpStatusCode httpStatusCode = webResponse.StatusCode;
                webResponse.Close();

                // PUT reports success as 200 for an overwrite or 201 for a new file.
                if (httpStatusCode == HttpStatusCode.OK || httpStatusCode == HttpStatusCode.Created)
                {
                    return true;
                }
                else
                {
                    if (httpStatusCode == HttpStatusCode.Unauthorized)
                    {
                        MessageBox.Show(FAILED_WEBREQUEST_SUBMIT_MESSAGE, "Authorization Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return false;
                }
            }
            return false;
        }

        #endregion
    }
}
