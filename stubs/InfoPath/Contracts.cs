// Stands in for the VSTA/System.AddIn contracts InfoPath starts form code with:
// Microsoft.VisualStudio.Tools.Applications.Contract.EntryPointAttribute (marks the form code class) and
// System.AddIn.Contract.Collections.IRemoteArgumentArrayContract (the arguments of its constructor). Here the
// arguments are the host objects the code asks for by cookie (XmlFormHostItem.GetHostObject).
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.Tools.Applications.Contract
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EntryPointAttribute : Attribute
    {
        public EntryPointAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}

namespace System.AddIn.Contract.Collections
{
    public interface IRemoteArgumentArrayContract
    {
        object GetItem(string cookie);
    }

    /// <summary>The host's side: its objects by cookie ("XmlForm", "Application", "EventManager").</summary>
    public class RemoteArgumentArray : Dictionary<string, object>, IRemoteArgumentArrayContract
    {
        public object GetItem(string cookie)
        {
            return this[cookie];
        }
    }
}
