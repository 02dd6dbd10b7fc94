// Example: does InfoPath's part for the XLS-to-XML mapping form code (013), with the stand-in of stubs/InfoPath:
// loads the form's data sources from XLS_to_XML_Mapper/ beside it, creates the form code, starts it and raises
// its events. MappingFormHost.exe step ... does each step in order, as a user would in InfoPath:
//   attach=Template.xsn   attaches the form template and prints the field tree the form builds from it;
//   root=record           clicks the mapping's pick button and, if the task pane opens, double-clicks the tree
//   field=record          node the pane records as record ("name||||parent path||data type"); root= picks the
//                         mapping's root, field= its field; prints what the form took, or the pane's warning;
//   save=Mapping.xml      clicks Save Mapping and types Mapping.xml into the save dialog.
// Message boxes are printed and answered OK, or Yes.
using System;
using System.AddIn.Contract.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Office.InfoPath;
using Norrevik.InfoPath.Utility;
using XLS_to_XML_Mapper;

namespace Norrevik.Examples
{
    public class MappingFormHost
    {
        public const string Template = "/ns1:MappingDefinition/ns1:FormTemplate";
        public const string Mapping = "/ns1:MappingDefinition/ns1:Mapping";
        public const string Field = Mapping + "/ns1:Fields/ns1:Field";
        private readonly EventManager m_events = new EventManager();
        private readonly TextWriter m_output;
        private string m_saveAs;

        /// <summary>Starts the form code, as InfoPath does on opening the form; message boxes go to output.</summary>
        public MappingFormHost(TextWriter output)
        {
            m_output = output;
            Form = new XmlForm(Load("SampleData.xml"));
            Form.DataSources.Add("FormLogic", Load("FormLogic.xml"));
            Form.DataSources.Add("Localization", Load("Localization.xml"));
            var code = new FormCode(new RemoteArgumentArray { { "XmlForm", Form },
                { "Application", new Microsoft.Office.InfoPath.Application(Form) }, { "EventManager", m_events } });
            code.InternalStartup();
            m_events.FormEvents.RaiseLoading();
        }

        public XmlForm Form { get; private set; }

        [STAThread]
        public static int Main(string[] args)
        {
            var host = new MappingFormHost(Console.Out);
            foreach (string arg in args)
            {
                string value = arg.Substring(arg.IndexOf('=') + 1);
                if (arg.StartsWith("attach="))
                {
                    host.Attach(value);
                    host.PrintTree(host.Logic("XsnSchemaDescription"));
                }
                else if (arg.StartsWith("root=") || arg.StartsWith("field="))
                {
                    bool root = arg.StartsWith("root=");
                    host.Click("btnPickFormField", root ? Mapping : Field);
                    if (host.Form.TaskPanes[0].Visible)
                        host.Pick(value);
                    string warning = host.Logic("TreeStateWarning");
                    Console.WriteLine(arg.Remove(arg.IndexOf('=')) + ": " + (warning != "" ? "task pane: " + warning : host.Node(root ? Mapping + "/@root" : Field + "/@xpath").Value));
                }
                else if (arg.StartsWith("save="))
                    host.Save(value);
                else
                {
                    Console.Error.WriteLine("usage: MappingFormHost.exe [attach=Template.xsn] [root=record] [field=record] [save=Mapping.xml] ...");
                    return 1;
                }
            }
            return 0;
        }

        private static XmlDocument Load(string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLS_to_XML_Mapper", name));
            return doc;
        }

        /// <summary>A node of the form's main data.</summary>
        public XPathNavigator Node(string xpath)
        {
            return Form.MainDataSource.CreateNavigator().SelectSingleNode(xpath, Form.NamespaceManager);
        }

        /// <summary>The value of a node under /FormLogic/TaskPane, the data the task pane shows.</summary>
        public string Logic(string name)
        {
            return Form.DataSources["FormLogic"].CreateNavigator().SelectSingleNode("/FormLogic/TaskPane/" + name).Value;
        }

        /// <summary>Attaches the file as the form template, as the user's attachment control does.</summary>
        public void Attach(string xsn)
        {
            string value = InfoPathAttachment.EncodeFileToBase64(Path.GetFileName(xsn), File.ReadAllBytes(xsn));
            Node(Template).SetValue(value);
            AsUser(() => m_events.XmlEvents[Template].RaiseChanged(new XmlEventArgs(Node(Template), XmlOperation.ValueChange, value)));
        }

        /// <summary>Clicks the button that stands in the main data's node source.</summary>
        public void Click(string button, string source)
        {
            AsUser(() => ((ButtonEvent)m_events.ControlEvents[button]).RaiseClicked(new ClickedEventArgs(button, Node(source))));
        }

        /// <summary>Double-clicks the task pane's tree node that the pane records as record.</summary>
        public void Pick(string record)
        {
            XPathNavigator node = Form.DataSources["FormLogic"].CreateNavigator().SelectSingleNode("/FormLogic/TaskPane/TreeStateNode");
            node.SetValue(record);
            AsUser(() => m_events.XmlEvents["/FormLogic/TaskPane/TreeStateNode", "FormLogic"].RaiseChanged(new XmlEventArgs(node, XmlOperation.ValueChange, record)));
        }

        /// <summary>Clicks Save Mapping and answers its save dialog with path.</summary>
        public void Save(string path)
        {
            m_saveAs = path;
            Click("btnSaveMapping", Mapping);
        }

        private void AsUser(Action act)
        {
            ModalAnswers.Run(m_output, act, dialog =>
            {
                if (dialog.Text != "Save Excel To XML Mapping" || m_saveAs == null)
                    return;
                dialog.Controls.Cast<Control>().Single(c => c.Text == "mapping.xml").Text = m_saveAs;
                m_saveAs = null;
                // Clicked after this tick, so a later tick answers the dialog's question whether to replace the file.
                dialog.BeginInvoke(new Action(((Button)dialog.Controls.Cast<Control>().Single(c => c.Text == "Save")).PerformClick));
            });
        }

        /// <summary>Prints the task pane's tree: each entity's name, node type and data type, indented by depth.</summary>
        private void PrintTree(string tree)
        {
            if (tree == "")
                return;
            var doc = new XmlDocument();
            doc.LoadXml(tree);
            foreach (XmlElement entity in doc.SelectNodes("//entity"))
                m_output.WriteLine(new string(' ', 2 * entity.SelectNodes("ancestor::entity").Count) + entity["description"].InnerText
                    + " (" + (entity["nodetype"].InnerText + " " + entity["datatype"].InnerText).Trim() + ")");
        }
    }
}
