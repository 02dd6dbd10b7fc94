// Stands in for the DBXL document server's web front: its .asmx web services (DbxlDocumentService,
// DbxlAdmin, DBXLResource, AdUserInfo, QueryDB) answered over SOAP 1.1 on a loopback HttpListener,
// and its plain document download {DBXLUrl}/Documents/{id}/{name}.xml. The answers come from Store.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace DbxlServer
{
    public class Server
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string IndexOption = "--index=";
        private readonly Store _store;
        private HttpListener _listener;
        private Thread _thread;

        /// <summary>indexes: the indexes the server's administrator set up, each "DocType:IndexName:XPath".</summary>
        public Server(params string[] indexes)
        {
            _store = new Store(indexes);
        }

        /// <summary>Usage: DbxlServer.exe PORT [--index=DocType:IndexName:XPath ...]. Serves http://127.0.0.1:PORT/ until the process ends.</summary>
        public static int Main(string[] args)
        {
            int port = 0;
            Server server = null;
            try
            {
                if (args.Length > 0 && int.TryParse(args[0], out port) && args.Skip(1).All(a => a.StartsWith(IndexOption)))
                    server = new Server(args.Skip(1).Select(a => a.Substring(IndexOption.Length)).ToArray());
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
            }
            if (server == null)
            {
                Console.WriteLine("Usage: DbxlServer.exe PORT [--index=DocType:IndexName:XPath ...]");
                return 1;
            }
            server.Start(port);
            Console.WriteLine("DbxlServer listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
            _thread.Join();
        }

        /// <summary>One request at a time, so the store needs no locking.</summary>
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // the listener was closed
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    WriteEnvelope(context.Response, 500, w =>
                    {
                        w.WriteStartElement("soap", "Fault", SoapNamespace);
                        w.WriteElementString("faultcode", "soap:Server");
                        w.WriteElementString("faultstring", e.Message);
                        w.WriteEndElement();
                    });
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (context.Request.HttpMethod == "GET")
            {
                Match match = Regex.Match(context.Request.Url.AbsolutePath, @"^/Documents/(\d+)/[^/]+$", RegexOptions.IgnoreCase);
                string xml = match.Success ? _store.DocumentXml(int.Parse(match.Groups[1].Value)) : null;
                response.StatusCode = xml == null ? 404 : 200;
                response.ContentType = "text/xml; charset=utf-8";
                byte[] bytes = Encoding.UTF8.GetBytes(xml ?? "Not found");
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
                return;
            }

            XmlDocument envelope = new XmlDocument();
            envelope.XmlResolver = null;
            envelope.Load(context.Request.InputStream);
            XmlElement body = envelope.DocumentElement["Body", SoapNamespace];
            XmlElement operation = null;
            foreach (XmlNode node in body.ChildNodes)
                operation = operation ?? node as XmlElement;

            if (operation.LocalName == "GetListItems")
            {
                // Posted by hand by the deployer (DbxlServices.GetListItems), its parameters as text.
                XmlNode list = operation["listName", operation.NamespaceURI];
                XmlNode limit = operation["rowLimit", operation.NamespaceURI];
                int rowLimit;
                string[][] rows = _store.ListItems(list == null ? "" : list.InnerText,
                    limit != null && int.TryParse(limit.InnerText, out rowLimit) ? rowLimit : int.MaxValue);
                WriteEnvelope(response, 200, w => WriteListItems(w, operation.NamespaceURI, rows));
                return;
            }

            SoapCall call = SoapCall.Find(operation.LocalName);
            if (call == null)
                throw new InvalidOperationException("Unknown operation " + operation.LocalName + ".");
            object[] parameters = (object[])call.Request.Deserialize(new XmlNodeReader(operation));
            object[] results;
            try
            {
                results = _store.Invoke(operation.LocalName, parameters);
            }
            catch (DbxlError error) when (call.ReturnsStatus)
            {
                // Operations that return a StatusInfo report their errors in it, not as faults.
                results = call.Failed(error.Status);
            }
            WriteEnvelope(response, 200, w => call.Response.Serialize(w, results));
        }

        /// <summary>The rows of a list in the SharePoint-style rowset a GetListItems answer carries.</summary>
        private static void WriteListItems(XmlWriter w, string ns, string[][] rows)
        {
            w.WriteStartElement("GetListItemsResponse", ns);
            w.WriteStartElement("GetListItemsResult", ns);
            w.WriteStartElement("listitems", "");
            w.WriteStartElement("rs", "data", "urn:schemas-microsoft-com:rowset");
            w.WriteAttributeString("ItemCount", rows.Length.ToString());
            foreach (string[] row in rows)
            {
                w.WriteStartElement("z", "row", "#RowsetSchema");
                w.WriteAttributeString("ows_ID", row[0]);
                if (row[1] != null)
                {
                    // A document stored under a key: the key and the client's time of it.
                    w.WriteAttributeString("ows_Key", row[1]);
                    w.WriteAttributeString("ows_KeyClientDateTime", row[2] ?? "");
                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void WriteEnvelope(HttpListenerResponse response, int status, Action<XmlWriter> writeBody)
        {
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            MemoryStream buffer = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNamespace);
                w.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            response.ContentLength64 = buffer.Length;
            response.OutputStream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            response.Close();
        }
    }
}
