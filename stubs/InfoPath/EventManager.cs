// Stands in for Microsoft.Office.InfoPath's events: EventManager with its form, XML and control events
// (FormEvents.Loading, XmlEvents[xpath(, dataSource)].Changed, ButtonEvent.Clicked), their delegates and
// argument types. They are plain C# events; the host raises them with the Raise methods.
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace Microsoft.Office.InfoPath
{
    /// <summary>
    /// Delivers form, XML and button events as plain C# events that the host fires through public
    /// Raise methods, which InfoPath's own classes do not expose. XmlEvents and ControlEvents
    /// create one event object per key on its first lookup and hand back that same object after.
    /// </summary>
    public delegate void LoadingEventHandler(object sender, LoadingEventArgs e);
    public delegate void XmlChangedEventHandler(object sender, XmlEventArgs e);
    public delegate void ClickedEventHandler(object sender, ClickedEventArgs e);

    public enum XmlOperation
    {
        /// <summary>
        /// Only ValueChange exists here, while InfoPath's XmlOperation also has Insert, Delete and
        /// None.
        /// </summary>
        ValueChange,
    }

    public class LoadingEventArgs : EventArgs
    {
    }

    public class XmlEventArgs : EventArgs
    {
        public XmlEventArgs(XPathNavigator site, XmlOperation operation, string newValue)
        {
            Site = site;
            Operation = operation;
            NewValue = newValue;
        }

        public XPathNavigator Site { get; private set; }
        public XmlOperation Operation { get; private set; }
        public string NewValue { get; private set; }
    }

    public class ClickedEventArgs : EventArgs
    {
        public ClickedEventArgs(string controlId, XPathNavigator source)
        {
            ControlId = controlId;
            Source = source;
        }

        public string ControlId { get; private set; }
        /// <summary>The node the button stands in (its context).</summary>
        public XPathNavigator Source { get; private set; }
    }

    public class EventManager
    {
        public EventManager()
        {
            FormEvents = new FormEvents();
            XmlEvents = new XmlEvents();
            ControlEvents = new ControlEvents();
        }

        public FormEvents FormEvents { get; private set; }
        public XmlEvents XmlEvents { get; private set; }
        public ControlEvents ControlEvents { get; private set; }
    }

    public class FormEvents
    {
        public event LoadingEventHandler Loading;

        public void RaiseLoading()
        {
            if (Loading != null)
                Loading(this, new LoadingEventArgs());
        }
    }

    public class XmlEvent
    {
        public event XmlChangedEventHandler Changed;

        public void RaiseChanged(XmlEventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }
    }

    /// <summary>The XML events by XPath and data source name ("" for the main data source).</summary>
    public class XmlEvents
    {
        private readonly Dictionary<string, XmlEvent> m_events = new Dictionary<string, XmlEvent>();

        public XmlEvent this[string xpath]
        {
            get { return this[xpath, ""]; }
        }

        public XmlEvent this[string xpath, string dataSourceName]
        {
            get
            {
                XmlEvent xmlEvent;
                if (!m_events.TryGetValue(dataSourceName + "|" + xpath, out xmlEvent))
                    m_events.Add(dataSourceName + "|" + xpath, xmlEvent = new XmlEvent());
                return xmlEvent;
            }
        }
    }

    public class ControlEvent
    {
    }

    public class ButtonEvent : ControlEvent
    {
        public event ClickedEventHandler Clicked;

        public void RaiseClicked(ClickedEventArgs e)
        {
            if (Clicked != null)
                Clicked(this, e);
        }
    }

    /// <summary>The control events by control id; the form's controls with events are buttons.</summary>
    public class ControlEvents
    {
        private readonly Dictionary<string, ControlEvent> m_events = new Dictionary<string, ControlEvent>();

        public ControlEvent this[string controlId]
        {
            get
            {
                ControlEvent controlEvent;
                if (!m_events.TryGetValue(controlId, out controlEvent))
                    m_events.Add(controlId, controlEvent = new ButtonEvent());
                return controlEvent;
            }
        }
    }
}
