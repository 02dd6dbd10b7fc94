// Stands in for Microsoft.Office.InfoPath's data connections: DataConnection and FileSubmitConnection, which
// here writes the submitted XML as a file named Filename into the folder (path or file: URL) FolderUrl.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;

namespace Microsoft.Office.InfoPath
{
    public abstract class DataConnection
    {
        public abstract void Execute();
    }

    public class DataConnectionCollection : Dictionary<string, DataConnection>
    {
    }

    public class FileSubmitConnection : DataConnection
    {
        private readonly XmlForm m_form;

        public FileSubmitConnection(XmlForm form)
        {
            m_form = form;
            Filename = new FilenameExpression();
        }

        public FilenameExpression Filename { get; private set; }
        public string FolderUrl { get; set; }

        /// <summary>Submits the form's main data.</summary>
        public override void Execute()
        {
            Execute(m_form.MainDataSource.CreateNavigator());
        }

        public void Execute(XPathNavigator input)
        {
            string folder = FolderUrl.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(FolderUrl).LocalPath : FolderUrl;
            File.WriteAllText(Path.Combine(folder, Filename.Value), input.OuterXml);
        }
    }

    /// <summary>The file name of a submit connection.</summary>
    public class FilenameExpression
    {
        public string Value;

        public void SetStringValue(string value)
        {
            Value = value;
        }
    }
}
