// Stands in for Microsoft.Office.InfoPath.XmlFormHostItem, the base class of InfoPath form code: it gets the
// host objects from the constructor's arguments and hands the code the members of its form (the XmlForm
// found under PrimaryCookie).
using System.AddIn.Contract.Collections;
using System.Xml;

namespace Microsoft.Office.InfoPath
{
    public abstract class XmlFormHostItem
    {
        private readonly IRemoteArgumentArrayContract m_initArgs;
        private XmlForm m_form;

        /// <summary>
        /// Runs OnStartup, as InfoPath does when it creates the code; the host calls the code's
        /// InternalStartup next, then raises the events.
        /// </summary>
        protected XmlFormHostItem(IRemoteArgumentArrayContract initArgs)
        {
            m_initArgs = initArgs;
            OnStartup();
        }

        protected abstract string PrimaryCookie { get; }

        protected virtual void OnStartup()
        {
            m_form = (XmlForm)GetHostObject(typeof(XmlForm).FullName, PrimaryCookie);
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnShutdown()
        {
        }

        protected object GetHostObject(string primaryType, string cookie)
        {
            return m_initArgs.GetItem(cookie);
        }

        public DataSource MainDataSource { get { return m_form.MainDataSource; } }
        public DataSourceCollection DataSources { get { return m_form.DataSources; } }
        public XmlNamespaceManager NamespaceManager { get { return m_form.NamespaceManager; } }
        public View CurrentView { get { return m_form.CurrentView; } }
        public ViewInfoCollection ViewInfos { get { return m_form.ViewInfos; } }
        public TaskPaneCollection TaskPanes { get { return m_form.TaskPanes; } }
        public FormTemplate Template { get { return m_form.Template; } }
        public DataConnectionCollection DataConnections { get { return m_form.DataConnections; } }
    }
}
