/*
 * Tests the mapping form's code through MappingFormHost. Each test gets its own temp folder and
 * host, builds and attaches a small Orders form template, then clicks buttons and feeds task-pane
 * picks. It checks the form's logic nodes, its bound nodes and whether the pane is visible.
 * Message boxes are written to m_shown, so an empty m_shown means no message appeared. The last
 * round-trip test saves a mapping and runs the XLS_to_XML tool on it, reusing helpers from
 * XlsToXmlTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Norrevik.CabLibWrapper;
using Norrevik.Examples;
using static Norrevik.Examples.MappingFormHost;
using Xunit;

namespace Norrevik.Tests
{
    /// <summary>
    /// The XLS-to-XML mapping form code (013) in the InfoPath stand-in, hosted by the example MappingFormHost,
    /// which plays the user at the code's modal windows (prints message boxes, answers the save dialog).
    /// </summary>
    public class MapperFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder. Dispose
        /// deletes it recursively.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "mapper-" + Guid.NewGuid().ToString("N"));
        private readonly StringWriter m_shown = new StringWriter();
        private readonly MappingFormHost m_host;

        public MapperFormTests()
        {
            Directory.CreateDirectory(m_dir);
            m_host = new MappingFormHost(m_shown);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>The task pane's pick: a record "name||||parent path||data type" in TreeStateNode.</summary>
        private void Pick(string name, string parent, string type = "")
        {
            // Four bars separate name from parent, and two separate parent from type. The
            // assertion checks that the form emptied TreeStateNode, which shows the pick was
            // consumed.
            m_host.Pick(name + "||||" + parent + "||" + type);
            Assert.Equal("", m_host.Logic("TreeStateNode"));
        }

        /// <summary>Attaches a form template made here (manifest, schema, sample data) as the user's attachment control would.</summary>
        private void Attach()
        {
            // The template is written as a folder of loose files, then compressed into Orders.xsn
            // by the cab wrapper.
            string xsn = Path.Combine(m_dir, "xsn");
            Directory.CreateDirectory(xsn);
            // The manifest marks sampledata.xml as sample data and orders.xsd, in namespace
            // urn:orders, as the root schema.
            File.WriteAllText(Path.Combine(xsn, "manifest.xsf"), "<xsf:xDocumentClass xmlns:xsf=\"http://schemas.microsoft.com/office/infopath/2003/solutionDefinition\">" +
                "<xsf:package><xsf:files><xsf:file name=\"sampledata.xml\"><xsf:fileProperties><xsf:property name=\"fileType\" type=\"string\" value=\"sampleData\"/>" +
                "</xsf:fileProperties></xsf:file></xsf:files></xsf:package><xsf:documentSchemas><xsf:documentSchema location=\"urn:orders orders.xsd\" rootSchema=\"yes\"/>" +
                "</xsf:documentSchemas></xsf:xDocumentClass>");
            // Uses a {1} placeholder that is filled with string.Replace, not string.Format.
            const string Group = "<xsd:complexType><xsd:sequence>{1}</xsd:sequence></xsd:complexType>";
            // Order holds Title, Items and a status attribute. Items repeats Item, and Item holds
            // Name and a nillable integer Qty; this is the tree checked when the template is
            // attached.
            File.WriteAllText(Path.Combine(xsn, "orders.xsd"), "<xsd:schema targetNamespace=\"urn:orders\" xmlns:my=\"urn:orders\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                "<xsd:element name=\"Order\"><xsd:complexType><xsd:sequence><xsd:element ref=\"my:Title\"/><xsd:element ref=\"my:Items\"/></xsd:sequence>" +
                "<xsd:attribute ref=\"my:status\"/></xsd:complexType></xsd:element><xsd:attribute name=\"status\" type=\"xsd:string\"/>" +
                "<xsd:element name=\"Title\" type=\"xsd:string\"/><xsd:element name=\"Items\">" + Group.Replace("{1}", "<xsd:element ref=\"my:Item\" maxOccurs=\"unbounded\"/>") +
                "</xsd:element><xsd:element name=\"Item\">" + Group.Replace("{1}", "<xsd:element ref=\"my:Name\"/><xsd:element ref=\"my:Qty\"/>") +
                "</xsd:element><xsd:element name=\"Name\" type=\"xsd:string\"/><xsd:element name=\"Qty\" type=\"xsd:integer\" nillable=\"true\"/></xsd:schema>");
            // The two Item rows make the repeating group that the mapping picks as its root.
            File.WriteAllText(Path.Combine(xsn, "sampledata.xml"), "<?xml version=\"1.0\" encoding=\"UTF-8\"?><my:Order xmlns:my=\"urn:orders\" my:status=\"new\"><my:Title>T</my:Title><my:Items>" +
                "<my:Item><my:Name>Pen</my:Name><my:Qty>2</my:Qty></my:Item><my:Item><my:Name>Ink</my:Name><my:Qty>1</my:Qty></my:Item></my:Items></my:Order>");
            Wrapper.CompressFilesInFolder(xsn, Path.Combine(m_dir, "Orders.xsn"));
            m_host.Attach(Path.Combine(m_dir, "Orders.xsn"));
        }

        [Fact]
        public void AttachingTemplateDescribesItsTree()
        {
            Attach();
            Assert.Equal("", m_shown.ToString());
            var tree = new XmlDocument();
            tree.LoadXml(m_host.Logic("XsnSchemaDescription"));
            // Descriptions come depth-first in schema order, with the root's attribute listed
            // before its child elements.
            Assert.Equal("my:Order my:status my:Title my:Items my:Item my:Name my:Qty",
                string.Join(" ", tree.SelectNodes("//description").Cast<XmlNode>().Select(n => n.InnerText)));
            // The root's id is an absolute path, while the attribute's id is relative:
            // ./@my:status.
            Assert.Equal("/my:Order", tree.SelectSingleNode("/tree/entity/@id").Value);
            XmlNode qty = tree.SelectSingleNode("//entity[description='my:Qty']");
            Assert.Equal("element integer true", qty["nodetype"].InnerText + " " + qty["datatype"].InnerText + " " + qty["nillable"].InnerText);
            Assert.Equal("attribute", tree.SelectSingleNode("//entity[@id='./@my:status']/nodetype").InnerText);
            Assert.Equal("true", m_host.Logic("PollingFlags/UninitializeTreeState"));
        }

        [Fact]
        public void PickingSetsRootThenRelativeFieldAndWarnsOutsideTable()
        {
            Attach();
            // Clicking the pick button for Mapping opens the pane. It records the kind of pick
            // (Schema) and the button that started it in PollingFlags.
            m_host.Click("btnPickFormField", Mapping);
            Assert.True(m_host.Form.TaskPanes[0].Visible);
            Assert.Equal("Schema btnPickFormField true", m_host.Logic("PollingFlags/Initialize_type") + " " + m_host.Logic("PollingFlags/Initialize_refType") + " " + m_host.Logic("PollingFlags/Initialize"));
            Pick("n", "folderTree"); // the pane's marker for its tree root: nothing is taken
            Assert.Equal("", m_host.Node(Mapping + "/@root").Value);
            m_host.Click("btnPickFormField", Mapping);
            // A real pick joins the parent path and the name and drops the leading slash. The
            // result is stored as root, and the pane closes.
            Pick("my:Item", "/my:Order/my:Items");
            Assert.Equal("my:Order/my:Items/my:Item", m_host.Node(Mapping + "/@root").Value);
            Assert.False(m_host.Form.TaskPanes[0].Visible);

            m_host.Click("btnPickFormField", Field);
            // A field picked under the root is stored relative to it, together with its type.
            Pick("my:Name", "/my:Order/my:Items/my:Item", "string");
            Assert.Equal("my:Name string", m_host.Node(Field + "/@xpath").Value + " " + m_host.Node(Field + "/@type").Value);
            Assert.Equal("", m_host.Logic("TreeStateWarning"));

            // A pick outside my:Item is refused. The warning is set, xpath stays empty, and the
            // pane stays open for another pick, with no message box shown.
            m_host.Click("btnPickFormField", Field);
            Pick("my:Title", "/my:Order", "string");
            Assert.Equal("The path that you are trying to add (my:Order/my:Title) is not a child of the current parent table (my:Item); please manually add the XPath.",
                m_host.Logic("TreeStateWarning"));
            Assert.Equal("", m_host.Node(Field + "/@xpath").Value);
            Assert.True(m_host.Form.TaskPanes[0].Visible);
            Assert.Equal("", m_shown.ToString());
        }

        [Fact]
        public void SavedMappingOfTwoRowsLeavesTemplateOutAndXlsToXmlRunsIt()
        {
            Attach();
            m_host.Click("btnPickFormField", Mapping);
            Pick("my:Item", "/my:Order/my:Items");
            // Each row holds a sheet column header, a field relative to my:Item, and a type. The
            // headers must match the sheet written below.
            string[][] rows = { new[] { "Item", "my:Name", "string" }, new[] { "Count", "my:Qty", "integer" } };
            for (int n = 1; n <= rows.Length; n++)
            {
                m_host.Click("btnPickFormField", m_host.Row(n));
                Pick(rows[n - 1][1], "/my:Order/my:Items/my:Item", rows[n - 1][2]);
                // The name attribute takes the column header: Item and Count.
                m_host.Node(m_host.Row(n) + "/@name").SetValue(rows[n - 1][0]);
            }
            // What the user types into the form's boxes; XLS_to_XML takes these files from its own folder.
            const string General = "/ns1:MappingDefinition/ns1:GeneralSettings/ns1:";
            m_host.Node(General + "ExcelFileName").SetValue("items.xlsx");
            m_host.Node(General + "TemplateXMLFile").SetValue("xsn/sampledata.xml");
            m_host.Node(General + "OutputDirectoryPath").SetValue("out");
            // Naming output files by the Item column gives Cap.xml and Lid.xml, which the loop
            // below opens.
            m_host.Node("/ns1:MappingDefinition/ns1:FileNameInfo/ns1:FieldName").SetValue("Item");
            m_host.Node(Mapping + "/@sheetname").SetValue("Items");
            m_host.Save(Path.Combine(m_dir, "Mapping.xml"));
            var saved = new XmlDocument();
            saved.Load(Path.Combine(m_dir, "Mapping.xml"));
            // The saved file leaves out the Template node, while the form in memory still has it.
            Assert.Null(saved.SelectSingleNode(Template, m_host.Form.NamespaceManager));
            Assert.Equal("Item my:Name Count my:Qty", string.Join(" ", saved.SelectNodes(Field + "/@*[name()='name' or name()='xpath']", m_host.Form.NamespaceManager).Cast<XmlNode>().Select(a => a.Value)));
            Assert.NotNull(m_host.Node(Template));

            // As a user runs it: from the mapping's folder, with the shipped config (UseExternalMapping, Mapping.xml) writing files only.
            XlsToXmlTests.CopyTool(m_dir);
            // Replace must match the shipped attribute text exactly; if it does not, the copy
            // keeps the shipped value.
            File.WriteAllText(Path.Combine(m_dir, "XLS_to_XML.exe.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLS_to_XML.exe.config"))
                .Replace("\"LocalOutputOnly\" value=\"false\"", "\"LocalOutputOnly\" value=\"true\""));
            XlsToXmlTests.WriteXlsx(Path.Combine(m_dir, "items.xlsx"), XlsToXmlTests.Sheet("Items", new object[] { "Item", "Count" }, new object[] { "Cap", 7 }, new object[] { "Lid", 9 }));
            Assert.Contains("Total Number of XML Files created In LocalDirectory\t\t: 2", XlsToXmlTests.RunTool(m_dir));
            foreach (string item in new[] { "Cap 7", "Lid 9" })
            {
                var made = new XmlDocument();
                // item.Remove(3) keeps the first three characters, which is the Item value: "Cap
                // 7" gives Cap.xml.
                made.Load(Path.Combine(m_dir, "out", item.Remove(3) + ".xml"));
                // The first Item in each output holds that row's Name and Qty, in that order.
                Assert.Equal(item, string.Join(" ", made.SelectNodes("//*[local-name()='Item'][1]/*").Cast<XmlNode>().Select(n => n.InnerText)));
            }
            Assert.Equal("", m_shown.ToString());
        }

        [Fact]
        public void PickingWithoutTemplateShowsFormsMessage()
        {
            // With no template attached, the click only shows a message, and the pane stays
            // hidden.
            m_host.Click("btnPickFormField", Field);
            Assert.Equal("XLS to XML Mapping: Attach a form template (.xsn) before picking a field." + Environment.NewLine, m_shown.ToString());
            Assert.False(m_host.Form.TaskPanes[0].Visible);
        }
    }
}
