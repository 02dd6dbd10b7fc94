using System;
using System.AddIn.Contract.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Office.InfoPath;
using Norrevik.CabLibWrapper;
using Norrevik.InfoPath.Utility;
using XLS_to_XML_Mapper;
using Xunit;

namespace Norrevik.Tests
{
    /// <summary>
    /// The XLS-to-XML mapping form code (013) in the InfoPath stand-in. The test is its host: it loads the form's
    /// data sources, creates the code, starts it and raises its events; a timer in each of the code's modal loops
    /// plays the user (notes and closes message boxes, answers the save dialog).
    /// </summary>
    public class MapperFormTests : IDisposable
    {
        private const string Template = "/ns1:MappingDefinition/ns1:FormTemplate";
        private const string Mapping = "/ns1:MappingDefinition/ns1:Mapping";
        private const string Field = Mapping + "/ns1:Fields/ns1:Field";
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "mapper-" + Guid.NewGuid().ToString("N"));
        private readonly XmlForm m_form;
        private readonly EventManager m_events = new EventManager();
        private readonly List<string> m_shown = new List<string>();

        public MapperFormTests()
        {
            Directory.CreateDirectory(m_dir);
            m_form = new XmlForm(Load("SampleData.xml"));
            m_form.DataSources.Add("FormLogic", Load("FormLogic.xml"));
            m_form.DataSources.Add("Localization", Load("Localization.xml"));
            var code = new FormCode(new RemoteArgumentArray { { "XmlForm", m_form },
                { "Application", new Microsoft.Office.InfoPath.Application(m_form) }, { "EventManager", m_events } });
            code.InternalStartup();
            m_events.FormEvents.RaiseLoading();
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
            File.Delete(Path.Combine(Path.GetTempPath(), "Orders.xsn")); // where the code saves the attachment
        }

        private static XmlDocument Load(string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLS_to_XML_Mapper", name));
            return doc;
        }

        private XPathNavigator Main(string xpath)
        {
            return m_form.MainDataSource.CreateNavigator().SelectSingleNode(xpath, m_form.NamespaceManager);
        }

        private string Logic(string name)
        {
            return m_form.DataSources["FormLogic"].CreateNavigator().SelectSingleNode("/FormLogic/TaskPane/" + name).Value;
        }

        /// <summary>Does act while a timer answers the windows the code opens.</summary>
        private void AsUser(Action act)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            m_shown.Add(f.Text + ": " + text.GetValue(f));
                            f.Close();
                        }
                        else if (f.Text == "Save Excel To XML Mapping")
                        {
                            f.Controls.Cast<Control>().Single(c => c.Text == "mapping.xml").Text = Path.Combine(m_dir, "Mapping.xml");
                            ((Button)f.Controls.Cast<Control>().Single(c => c.Text == "Save")).PerformClick();
                        }
                    }
                };
                timer.Start();
                act();
            }
        }

        private void Click(string button, string source)
        {
            AsUser(() => ((ButtonEvent)m_events.ControlEvents[button]).RaiseClicked(new ClickedEventArgs(button, Main(source))));
        }

        /// <summary>The task pane's pick: a record "name||||parent path||data type" in TreeStateNode.</summary>
        private void Pick(string name, string parent, string type = "")
        {
            XPathNavigator node = m_form.DataSources["FormLogic"].CreateNavigator().SelectSingleNode("/FormLogic/TaskPane/TreeStateNode");
            string record = name + "||||" + parent + "||" + type;
            node.SetValue(record);
            AsUser(() => m_events.XmlEvents["/FormLogic/TaskPane/TreeStateNode", "FormLogic"].RaiseChanged(new XmlEventArgs(node, XmlOperation.ValueChange, record)));
            Assert.Equal("", Logic("TreeStateNode"));
        }

        /// <summary>Attaches a form template made here (manifest, schema, sample data) as the user's attachment control would.</summary>
        private void Attach()
        {
            string xsn = Path.Combine(m_dir, "xsn");
            Directory.CreateDirectory(xsn);
            File.WriteAllText(Path.Combine(xsn, "manifest.xsf"), "<xsf:xDocumentClass xmlns:xsf=\"http://schemas.microsoft.com/office/infopath/2003/solutionDefinition\">" +
                "<xsf:package><xsf:files><xsf:file name=\"sampledata.xml\"><xsf:fileProperties><xsf:property name=\"fileType\" type=\"string\" value=\"sampleData\"/>" +
                "</xsf:fileProperties></xsf:file></xsf:files></xsf:package><xsf:documentSchemas><xsf:documentSchema location=\"urn:orders orders.xsd\" rootSchema=\"yes\"/>" +
                "</xsf:documentSchemas></xsf:xDocumentClass>");
            const string Group = "<xsd:complexType><xsd:sequence>{1}</xsd:sequence></xsd:complexType>";
            File.WriteAllText(Path.Combine(xsn, "orders.xsd"), "<xsd:schema targetNamespace=\"urn:orders\" xmlns:my=\"urn:orders\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                "<xsd:element name=\"Order\"><xsd:complexType><xsd:sequence><xsd:element ref=\"my:Title\"/><xsd:element ref=\"my:Items\"/></xsd:sequence>" +
                "<xsd:attribute ref=\"my:status\"/></xsd:complexType></xsd:element><xsd:attribute name=\"status\" type=\"xsd:string\"/>" +
                "<xsd:element name=\"Title\" type=\"xsd:string\"/><xsd:element name=\"Items\">" + Group.Replace("{1}", "<xsd:element ref=\"my:Item\" maxOccurs=\"unbounded\"/>") +
                "</xsd:element><xsd:element name=\"Item\">" + Group.Replace("{1}", "<xsd:element ref=\"my:Name\"/><xsd:element ref=\"my:Qty\"/>") +
                "</xsd:element><xsd:element name=\"Name\" type=\"xsd:string\"/><xsd:element name=\"Qty\" type=\"xsd:integer\" nillable=\"true\"/></xsd:schema>");
            File.WriteAllText(Path.Combine(xsn, "sampledata.xml"), "<?xml version=\"1.0\" encoding=\"UTF-8\"?><my:Order xmlns:my=\"urn:orders\" my:status=\"new\"><my:Title>T</my:Title><my:Items>" +
                "<my:Item><my:Name>Pen</my:Name><my:Qty>2</my:Qty></my:Item><my:Item><my:Name>Ink</my:Name><my:Qty>1</my:Qty></my:Item></my:Items></my:Order>");
            Wrapper.CompressFilesInFolder(xsn, Path.Combine(m_dir, "Orders.xsn"));
            string value = InfoPathAttachment.EncodeFileToBase64("Orders.xsn", File.ReadAllBytes(Path.Combine(m_dir, "Orders.xsn")));
            Main(Template).SetValue(value);
            AsUser(() => m_events.XmlEvents[Template].RaiseChanged(new XmlEventArgs(Main(Template), XmlOperation.ValueChange, value)));
        }

        [Fact]
        public void AttachingTemplateDescribesItsTree()
        {
            Attach();
            Assert.Empty(m_shown);
            var tree = new XmlDocument();
            tree.LoadXml(Logic("XsnSchemaDescription"));
            Assert.Equal("my:Order my:status my:Title my:Items my:Item my:Name my:Qty",
                string.Join(" ", tree.SelectNodes("//description").Cast<XmlNode>().Select(n => n.InnerText)));
            Assert.Equal("/my:Order", tree.SelectSingleNode("/tree/entity/@id").Value);
            XmlNode qty = tree.SelectSingleNode("//entity[description='my:Qty']");
            Assert.Equal("element integer true", qty["nodetype"].InnerText + " " + qty["datatype"].InnerText + " " + qty["nillable"].InnerText);
            Assert.Equal("attribute", tree.SelectSingleNode("//entity[@id='./@my:status']/nodetype").InnerText);
            Assert.Equal("true", Logic("PollingFlags/UninitializeTreeState"));
        }

        [Fact]
        public void PickingSetsRootThenRelativeFieldAndWarnsOutsideTable()
        {
            Attach();
            Click("btnPickFormField", Mapping);
            Assert.True(m_form.TaskPanes[0].Visible);
            Assert.Equal("Schema btnPickFormField true", Logic("PollingFlags/Initialize_type") + " " + Logic("PollingFlags/Initialize_refType") + " " + Logic("PollingFlags/Initialize"));
            Pick("my:Item", "/my:Order/my:Items");
            Assert.Equal("my:Order/my:Items/my:Item", Main(Mapping + "/@root").Value);
            Assert.False(m_form.TaskPanes[0].Visible);

            Click("btnPickFormField", Field);
            Pick("my:Name", "/my:Order/my:Items/my:Item", "string");
            Assert.Equal("my:Name string", Main(Field + "/@xpath").Value + " " + Main(Field + "/@type").Value);
            Assert.Equal("", Logic("TreeStateWarning"));

            Click("btnPickFormField", Field);
            Pick("my:Title", "/my:Order", "string");
            Assert.Equal("The path that you are trying to add (my:Order/my:Title) is not a child of the current parent table (my:Item); please manually add the XPath.",
                Logic("TreeStateWarning"));
            Assert.Equal("", Main(Field + "/@xpath").Value);
            Assert.True(m_form.TaskPanes[0].Visible);
            Assert.Empty(m_shown);
        }

        [Fact]
        public void SavedMappingLeavesTemplateOutAndXlsToXmlAcceptsIt()
        {
            Attach();
            Click("btnPickFormField", Mapping);
            Pick("my:Item", "/my:Order/my:Items");
            Click("btnSaveMapping", Mapping);
            var saved = new XmlDocument();
            saved.Load(Path.Combine(m_dir, "Mapping.xml"));
            Assert.Null(saved.SelectSingleNode(Template, m_form.NamespaceManager));
            Assert.Equal("my:Order/my:Items/my:Item", saved.SelectSingleNode(Mapping + "/@root", m_form.NamespaceManager).Value);
            Assert.NotNull(Main(Template));

            // As a user runs it: from the mapping's folder, with the shipped config (UseExternalMapping, Mapping.xml).
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLS_to_XML.exe") + "\"")
            {
                WorkingDirectory = m_dir, UseShellExecute = false, RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal("ERROR : Excel File Name is Empty", output.Trim());
            }
            Assert.Empty(m_shown);
        }

        [Fact]
        public void PickingWithoutTemplateShowsFormsMessage()
        {
            Click("btnPickFormField", Field);
            Assert.Equal(new[] { "XLS to XML Mapping: Attach a form template (.xsn) before picking a field." }, m_shown);
            Assert.False(m_form.TaskPanes[0].Visible);
        }
    }
}
