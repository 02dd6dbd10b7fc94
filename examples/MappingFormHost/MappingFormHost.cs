// Example: does InfoPath's part for the XLS-to-XML mapping form code (013), with the stand-in of stubs/InfoPath:
// loads the form's data sources from XLS_to_XML_Mapper/ beside it, creates the form code, starts it and raises
// its events. MappingFormHost.exe step ... does each step in order, as a user would in InfoPath:
//   attach=Template.xsn   attaches the form template and prints the field tree the form builds from it;
//   set=XPath=value       types value into the node or attribute of the form's main data at XPath (prefix ns1:);
//   root=record           clicks the mapping's pick button and, if the task pane opens, double-clicks the tree
//   field=record          node the pane records as record ("name||||parent path||data type"); root= picks the
//                         mapping's root, the n-th field= the field of the n-th Field row, inserting the row
//                         when the form has fewer; prints what the form took, or the pane's warning;
//   save=Mapping.xml      clicks Save Mapping and types Mapping.xml, taken from the current folder, into the save dialog.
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
        /// <summary>The user's next step in the save dialog, done on the next tick that finds it open.</summary>
        private Action<Form> m_saveStep;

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
            int fields = 0;
            foreach (string arg in args)
            {
                string value = arg.Substring(arg.IndexOf('=') + 1);
                if (arg.StartsWith("attach="))
                {
                    host.Attach(value);
                    host.PrintTree(host.Logic("XsnSchemaDescription"));
                }
                else if (arg.StartsWith("set="))
                    host.Node(value.Remove(value.IndexOf('='))).SetValue(value.Substring(value.IndexOf('=') + 1));
                else if (arg.StartsWith("root=") || arg.StartsWith("field="))
                {
                    bool root = arg.StartsWith("root=");
                    string source = root ? Mapping : host.Row(++fields);
                    host.Click("btnPickFormField", source);
                    if (host.Form.TaskPanes[0].Visible)
                        host.Pick(value);
                    string warning = host.Logic("TreeStateWarning");
                    Console.WriteLine(arg.Remove(arg.IndexOf('=')) + ": " + (warning != "" ? "task pane: " + warning : host.Node(root ? Mapping + "/@root" : source + "/@xpath").Value));
                }
                else if (arg.StartsWith("save="))
                    host.Save(value);
                else
                {
                    Console.Error.WriteLine("usage: MappingFormHost.exe [attach=Template.xsn] [set=XPath=value] [root=record] [field=record] [save=Mapping.xml] ...");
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

        /// <summary>The n-th row of the Fields table, inserting the form's empty row as the user does while it has fewer.</summary>
        public string Row(int n)
        {
            while (Form.MainDataSource.CreateNavigator().Select(Field, Form.NamespaceManager).Count < n)
                Node(Field + "[last()]").InsertAfter(Load("SampleData.xml").CreateNavigator().SelectSingleNode(Field, Form.NamespaceManager));
            return Field + "[" + n + "]";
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

        /// <summary>Clicks Save Mapping and answers its save dialog with path, taken from the current folder.</summary>
        public void Save(string path)
        {
            string file = Path.GetFullPath(path);
            // Browses to the file's folder first (Mono's file view, a ListView, keeps the dialog's folder): a folder the
            // dialog remembers, or its $HOME/Desktop when that is gone, is then not where it saves. Each step is done
            // on its own tick, so the view has listed a folder before the dialog closes.
            m_saveStep = dialog =>
            {
                ListView folder = dialog.Controls.OfType<ListView>().Single();
                folder.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(folder, new object[] { null, Path.GetDirectoryName(file) });
                dialog.Controls.Cast<Control>().Single(c => c.Text == "mapping.xml").Text = file;
                // Clicked after its tick, so a later tick answers the dialog's question whether to replace the file; a
                // dialog left open after its message (the folder does not exist) is cancelled on a later tick.
                m_saveStep = _ => dialog.BeginInvoke(new Action(() =>
                {
                    Button(dialog, "Save").PerformClick();
                    if (dialog.DialogResult == DialogResult.None)
                        m_saveStep = _2 => Button(dialog, "Cancel").PerformClick();
                }));
            };
            Click("btnSaveMapping", Mapping);
        }

        private static Button Button(Form dialog, string text)
        {
            return (Button)dialog.Controls.Cast<Control>().Single(c => c.Text == text);
        }

        private void AsUser(Action act)
        {
            ModalAnswers.Run(m_output, act, dialog =>
            {
                if (dialog.Text != "Save Excel To XML Mapping" || m_saveStep == null)
                    return;
                Action<Form> step = m_saveStep;
                m_saveStep = null;
                step(dialog);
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
