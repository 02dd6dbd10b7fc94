// Stands in for Microsoft.Office.InfoPath's form: XmlForm (its data sources, namespaces, Uri, view, views,
// task panes, template and data connections), DataSource, View, ViewInfoCollection, TaskPane, HtmlTaskPane
// and FormTemplate. Data sources hold XmlDocuments; the panes and views only record what they are told.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Microsoft.Office.InfoPath
{
    public class XmlForm
    {
        /// <summary>
        /// The form over its main data; its namespaces are those declared on the main data's root.
        /// </summary>
        public XmlForm(XmlDocument mainData)
        {
            MainDataSource = new DataSource(mainData);
            NamespaceManager = new XmlNamespaceManager(mainData.NameTable);
            foreach (KeyValuePair<string, string> ns in mainData.DocumentElement.CreateNavigator().GetNamespacesInScope(XmlNamespaceScope.ExcludeXml))
                NamespaceManager.AddNamespace(ns.Key, ns.Value);
            DataSources = new DataSourceCollection();
            CurrentView = new View();
            ViewInfos = new ViewInfoCollection();
            TaskPanes = new TaskPaneCollection { new HtmlTaskPane() };
            DataConnections = new DataConnectionCollection();
        }

        public string Uri { get; set; }
        public DataSource MainDataSource { get; private set; }
        /// <summary>The secondary data sources by name.</summary>
        public DataSourceCollection DataSources { get; private set; }
        public XmlNamespaceManager NamespaceManager { get; private set; }
        public View CurrentView { get; private set; }
        public ViewInfoCollection ViewInfos { get; private set; }
        public TaskPaneCollection TaskPanes { get; private set; }
        public FormTemplate Template { get; set; }
        public DataConnectionCollection DataConnections { get; private set; }
    }

    public class DataSource
    {
        private readonly XmlDocument m_document;

        public DataSource(XmlDocument document)
        {
            m_document = document;
        }

        public XPathNavigator CreateNavigator()
        {
            return m_document.CreateNavigator();
        }
    }

    public class DataSourceCollection : Dictionary<string, DataSource>
    {
        public void Add(string name, XmlDocument document)
        {
            Add(name, new DataSource(document));
        }
    }

    public class View
    {
        public bool AutoUpdate = true;

        public void DisableAutoUpdate()
        {
            AutoUpdate = false;
        }

        public void EnableAutoUpdate()
        {
            AutoUpdate = true;
        }
    }

    public class ViewInfoCollection
    {
        /// <summary>The view last switched to.</summary>
        public string Current;

        public void SwitchView(string viewName)
        {
            Current = viewName;
        }
    }

    public class TaskPane
    {
        public bool Visible { get; set; }
    }

    public class HtmlTaskPane : TaskPane
    {
        /// <summary>The page last navigated to.</summary>
        public string Url;

        public void Navigate(string url)
        {
            Url = url;
        }
    }

    public class TaskPaneCollection : List<TaskPane>
    {
    }

    /// <summary>The form's own template: its files are those of an unpacked package folder.</summary>
    public class FormTemplate
    {
        private readonly string m_packageFolder;

        public FormTemplate(Uri uri, string packageFolder)
        {
            Uri = uri;
            m_packageFolder = packageFolder;
        }

        public Uri Uri { get; private set; }

        public Stream OpenFileFromPackage(string fileName)
        {
            return File.OpenRead(Path.Combine(m_packageFolder, fileName));
        }
    }
}
