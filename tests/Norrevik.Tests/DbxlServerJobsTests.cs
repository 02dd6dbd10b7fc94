/*
 * Drives the deployer end to end against a DbxlServer.Server started for each test. Each test
 * builds a scenario of action definitions and runs, writes it with DeployerRunner, runs one named
 * run, and checks values by XPath over the results file it writes. Methods in a job run in order,
 * and later methods read earlier results through //ActionResult[@Tag=...] XPaths, so tags and
 * order matter. Each instance has its own server and temp folder, which Dispose stops and deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml;
using Xunit;

namespace Norrevik.Tests
{
    /// <summary>The deployer's server jobs, run through DocumentDeployer against the replacement DBXL server.</summary>
    public class DbxlServerJobsTests : IDisposable
    {
        readonly DbxlServer.Server _server = new DbxlServer.Server();
        readonly string _folder = DeployerRunner.TempFolder();
        readonly string _url;

        public DbxlServerJobsTests()
        {
            // The whole command-line switch is kept, so each Run passes it straight to the
            // deployer.
            _url = "--DBXLUrl=" + DeployerRunner.StartServer(_server);
            // form.xsn holds plain text, not a cabinet; the tests that only set document types use
            // it, and the template test overwrites it with a real cabinet.
            File.WriteAllText(F("form.xsn"), "template bytes");
            // my:id and my:item start as 0 and none, so edits to either show in the downloaded
            // text.
            File.WriteAllText(F("doc.xml"), "<my:order xmlns:my='urn:o'><my:id>0</my:id><my:item>none</my:item></my:order>");
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(_folder, true);
        }

        string F(string name) { return Path.Combine(_folder, name); }

        /// <summary>A Core method; an argument "$..." or "string(..." is an XPathParameter, a PluginParameter is written as is.</summary>
        static string M(string name, string tag, params string[] args)
        {
            // Arguments starting with $ or string( become XPathParameters, and anything else
            // becomes a LiteralParameter, so a plain //ActionResult path reaches the method as
            // literal text. For example, M("RemoveDocument", "rm", "string(//x)") gives a Core
            // Method tagged rm with one XPathParameter holding string(//x). Escape turns angle
            // brackets, ampersands and quotes into entities, so query XML or an XPath with '2'
            // arrives as text instead of markup.
            return "<Method class='Core' name='" + name + "' tag='" + tag + "'>" + string.Concat(args.Select(a =>
                a.StartsWith("<PluginParameter>") ? a : a.StartsWith("$") || a.StartsWith("string(") ? "<XPathParameter>" + SecurityElement.Escape(a) + "</XPathParameter>"
                : "<LiteralParameter>" + SecurityElement.Escape(a) + "</LiteralParameter>")) + "</Method>";
        }

        /// <summary>
        /// The result starts with the PluginParameter opening tag, so M inserts it unescaped and
        /// the nested Method stays markup; the inner method gets an empty tag.
        /// </summary>
        static string Plugin(string name, params string[] args) { return "<PluginParameter>" + M(name, "", args) + "</PluginParameter>"; }

        static string Action(string name, string methods, string variable = null)
        {
            // A variable, when given, is declared as an output variable of the action; a run sets
            // it with a param of the same name, and methods read it as $name.
            return "<ActionDefinition name='" + name + "'>" + (variable == null ? "" : "<Variables><Variable name='" + variable + "' output='true'/></Variables>")
                + "<Methods>" + methods + "</Methods></ActionDefinition>";
        }

        /// <summary>Runs run R of the actions; returns the results document, or the output when the run fails.</summary>
        XmlDocument Run(string actions, string runs, out string output, string run = "R")
        {
            string scenario = DeployerRunner.WriteScenario(_folder, "<ActionDefinitions>" + actions + "</ActionDefinitions><Runs>" + runs + "</Runs>");
            // A nonzero exit code means the run failed, so the results file is not read and output
            // carries the deployer's messages for the asserts.
            if (DeployerRunner.Run(out output, scenario, run, F("results.xml"), _url) != 0)
                return null;
            XmlDocument results = new XmlDocument();
            results.Load(F("results.xml"));
            return results;
        }

        XmlDocument Run(string methods)
        {
            string output;
            XmlDocument results = Run(Action("Job", methods), "<Run name='R'><Action name='Job'/></Run>", out output);
            // output becomes the assertion message, so a failed run shows the deployer's text.
            Assert.True(results != null, output);
            return results;
        }

        static string Text(XmlDocument results, string xpath)
        {
            // Node texts are joined with commas, so two rows give "1,2" and no match gives an
            // empty string.
            return string.Join(",", results.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void DocumentTypesAreSetListedByDomainAndRemoved()
        {
            // Setting Orders a second time adds no type: only ids 1 and 2 are listed. The types
            // method reads the domain id from the domains result through a string( XPath.
            XmlDocument r = Run(M("SetDocumentType", "set", "Orders", F("form.xsn")) + M("SetDocumentType", "set", "Invoices", F("form.xsn"))
                + M("SetDocumentType", "again", "Orders", F("form.xsn")) + M("EnumerateDomains", "domains")
                + M("EnumerateDomainDocTypes", "types", "string(//ActionResult[@Tag='domains']/Rows/row/ID)")
                + M("RemoveDocumentType", "remove", "Orders") + M("EnumerateDomainDocTypes", "after", "0"));
            Assert.Equal("Default", Text(r, "//ActionResult[@Tag='domains']/Rows/row/Name"));
            Assert.Equal("1,2", Text(r, "//ActionResult[@Tag='types']/Rows/row/ID"));
            Assert.Equal("Orders,Invoices", Text(r, "//ActionResult[@Tag='types']/Rows/row/Name"));
            // Domain 0 must be Default, the only domain listed, for Invoices to be found there
            // after Orders is removed.
            Assert.Equal("Invoices", Text(r, "//ActionResult[@Tag='after']/Rows/row/Name"));
        }

        [Fact]
        public void DocumentsAreAddedUpdatedDownloadedEditedReshreddedAndRemoved()
        {
            // This directive sets /my:order/my:id to bulk in documents 1 and 2, so BulkEditResult
            // is 2.
            File.WriteAllText(F("edits.xml"), "<Directives><EditDocuments><docIds><docId>1</docId><docId>2</docId></docIds>"
                + "<newValues><newValue>bulk</newValue></newValues><xpaths><xpath>/my:order/my:id</xpath></xpaths></EditDocuments></Directives>");
            Func<string, string, string> add = (tag, name) => M("AddDocument", tag, "Orders", Plugin("LoadXmlDocument", F("doc.xml")), name, "me", "d");
            // DownloadDocument writes document 1 as out/1.xml; the update generates from that copy
            // with my:item changed, and adding it back returns id 1, not a new id.
            string job = M("SetDocumentType", "type", "Orders", F("form.xsn")) + add("add1", "first") + add("add2", "second")
                + M("DownloadDocument", "down", "1", F("out"))
                + M("AddDocument", "update", "Orders", Plugin("GenerateDocumentFromTemplate", F("out/1.xml"), "/my:order/my:item", "changed"), "first v2", "you", "d")
                + M("BulkEditDocuments", "bulk", F("edits.xml")) + M("ReshredDocument", "reshred", "2")
                + M("ReshredMatchedDocuments", "reshredAll", "//ActionResult[@Tag='add1' or @Tag='add2']/DbxlResult")
                + M("DownloadDocument", "down2", "1", F("out2"));
            // $id reads the action's id variable, which the run sets to me, so only documents
            // whose Author is me match.
            string enumerate = M("EnumerateDocumentIds", "", "#DBXLDB#", "Orders", "DocId", "Author", "$id");
            // byRun, given run R and me, removes one document; 3 and 4 go to rm and byXPath and 1
            // and 5 remain, so byRun removes doc 2.
            string remove = M("RemoveMatchedDocuments", "byRun", "R", "me") + add("add3", "3") + add("add4", "4") + add("add5", "5")
                + M("RemoveDocument", "rm", "string(//ActionResult[@Tag='add3']/DbxlResult)")
                + M("RemoveMatchedDocuments", "byXPath", "//ActionResult[@Tag='add4']/DbxlResult")
                + M("EnumerateDocumentIds", "left", "#DBXLDB#", "Orders", "DocId", "", "") + M("RemoveAllDocuments", "all", "Orders")
                + M("EnumerateDocumentIds", "none", "#DBXLDB#", "Orders", "DocId", "", "");
            string output;
            XmlDocument r = Run(Action("Job", job) + Action("EnumerateDocumentIds", enumerate, "id") + Action("Remove", remove),
                "<Run name='R'><Action name='Job'/><Action name='EnumerateDocumentIds'><param name='id'>me</param></Action><Action name='Remove'/></Run>", out output);
            Assert.True(r != null, output);

            // The two adds get ids 1 and 2, and the update reuses 1.
            Assert.Equal("1,2,1", Text(r, "//ActionResult[@Tag='add1' or @Tag='add2' or @Tag='update']/DbxlResult"));
            Assert.Equal("2", Text(r, "//ActionResult[@Tag='bulk']/DbxlResult/BulkEditResult"));
            Assert.Null(r.SelectSingleNode("//ActionResult[@Tag='reshred']//ExceptionData"));
            Assert.Equal("1,2", Text(r, "//ActionResult[@Tag='reshredAll']/DbxlResult/ReshreddedDocuments/Document"));
            XmlDocument updated = new XmlDocument();
            updated.Load(F("out2/1.xml"));
            // bulk comes from the bulk edit of my:id and changed from the update of my:item, so
            // the final download holds both edits.
            Assert.Equal("bulkchanged", updated.DocumentElement.InnerText);
            // The first node of a downloaded file carries the document's id, type, name and
            // author, here those set by the update.
            Assert.Contains("docid=\"1\" doctype=\"Orders\" name=\"first v2\" author=\"you\"", updated.FirstChild.Value);
            // Results sit under an element named after the action; doc 2 is the only one still by
            // me, since the update made doc 1's author you.
            Assert.Equal("2", Text(r, "/Results/Run/EnumerateDocumentIds/ActionResult/Rows/row/DocId"));
            Assert.Equal("1,1", Text(r, "//ActionResult[@Tag='byRun' or @Tag='byXPath']/DbxlResult"));
            // Ids are not reused: after doc 2 goes, the adds get 3, 4 and 5, and with 3 and 4
            // removed, 1 and 5 are left.
            Assert.Equal("1,5", Text(r, "//ActionResult[@Tag='left']/Rows/row/DocId"));
            Assert.Equal("", Text(r, "//ActionResult[@Tag='none']/Rows/row"));
        }

        [Fact]
        public void QueriesReadTablesDocumentNodesAndListItems()
        {
            Func<string, string, string> add = (tag, id) => M("AddDocument", tag, "Orders",
                Plugin("GenerateDocumentFromTemplate", F("doc.xml"), "/my:order/my:id", id), "n" + id, "me", "d");
            // Each add generates from doc.xml with my:id set to the given value, so doc 1 holds id
            // 1 and doc 2 holds id 2.
            XmlDocument r = Run(M("SetDocumentType", "type", "Orders", F("form.xsn")) + add("a", "1") + add("b", "2")
                + M("EnumerateDocumentIds", "enum", "#DBXLDB#", "Orders", "DocId;Name", "Name;Author", "n2;me")
                + M("PerformDbQuery", "types", "<query database='#DBXLDB#' table='QdDocumentType'><columns><column name='ID'/></columns>"
                    + "<filter><eq><column name='Name'/><value>Orders</value></eq></filter></query>")
                + M("PerformDocumentNodeQuery", "nodes", "/my:order/my:id[. = '2']")
                + M("EnumerateDocIdsForDocType", "ids", "string(//ActionResult[@Tag='types']/Rows/row/ID)"));
            // Filter columns and values are semicolon lists taken in pairs, Name n2 and Author me,
            // so only doc 2 matches; the row's text joins its DocId and Name into 2n2.
            Assert.Equal("2n2", Text(r, "//ActionResult[@Tag='enum']/Rows/row"));
            Assert.Equal("1", Text(r, "//ActionResult[@Tag='types']/Rows/row/ID"));
            // Only doc 2 has my:id equal to 2, and its Document element carries that id as an
            // attribute.
            Assert.Equal("2", Text(r, "//ActionResult[@Tag='nodes']/Documents/Document[*[local-name()='id'] = '2']/@id"));
            Assert.Equal("1,2", Text(r, "//ActionResult[@Tag='ids']/Documents/Document/@id"));
        }

        [Fact]
        public void ResourcesAreCreatedSavedListedExportedAndRemoved()
        {
            File.WriteAllText(F("codes.xml"), "<codes><code>a</code><code>b</code></codes>");
            // SaveResourceXmlFromXPath takes its XPath as a literal and stores the node it
            // selects, here the save method's DbxlResult, as copy.xml.
            XmlDocument r = Run(M("SetDocumentType", "type", "Orders", F("form.xsn")) + M("CreateGlobalResource", "c1", "Orders", "codes.xml", "Codes")
                + M("CreateGlobalResource", "c2", "Orders", "copy.xml", "Copy") + M("SaveResourceXml", "save", "Orders", "codes.xml", F("codes.xml"))
                + M("SaveResourceXmlFromXPath", "saveX", "Orders", "copy.xml", "//ActionResult[@Tag='save']/DbxlResult")
                + M("ListResources", "list", "Orders") + M("ExportGlobalResource", "e1", "Orders", "codes.xml", F("out/codes.xml"))
                + M("ExportGlobalResource", "e2", "Orders", "copy.xml", F("out/copy.xml"))
                + M("RemoveResource", "rm", "Orders", "copy.xml") + M("ListResources", "after", "Orders"));
            Assert.Equal("codes.xml,copy.xml", Text(r, "//ActionResult[@Tag='list']/DbxlResult/ResourceName"));
            Assert.Equal("codes.xml", Text(r, "//ActionResult[@Tag='after']/DbxlResult/ResourceName"));
            XmlDocument exported = new XmlDocument();
            exported.Load(F("out/codes.xml"));
            Assert.Equal("ab", exported.SelectSingleNode("/codes").InnerText);
            exported.Load(F("out/copy.xml"));
            // The saved DbxlResult had text 0, and copy.xml keeps that node as its root.
            Assert.Equal("0", exported.SelectSingleNode("/DbxlResult").InnerText);
        }

        /// <summary>A form template as gcab packs it: a cabinet of the given files from folder xsn.</summary>
        string Cabinet(string name, params string[] files)
        {
            // gcab -c packs the listed files, named relative to the xsn folder, into the cabinet
            // at F(name).
            var gcab = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("gcab", "-c " + F(name) + " " + string.Join(" ", files))
                { WorkingDirectory = F("xsn"), UseShellExecute = false });
            // Waiting ensures the cabinet is complete before SetDocumentType reads it.
            gcab.WaitForExit();
            return F(name);
        }

        [Fact]
        public void GeneratesADocumentFromTheTemplateOfItsType()
        {
            Directory.CreateDirectory(F("xsn"));
            File.WriteAllText(F("xsn/template.xml"), "<my:f xmlns:my='urn:f'><my:a/><my:b/></my:f>");
            File.WriteAllText(F("xsn/manifest.xsf"), "<manifest/>");
            // GenerateDocument takes the type name and then XPath and value pairs, here setting
            // my:a to one and my:b to two.
            string job = M("SetDocumentType", "", "Form", Cabinet("form.xsn", "manifest.xsf", "template.xml"))
                + M("AddDocument", "add", "Form", Plugin("GenerateDocument", "Form", "/my:f/my:a", "one", "/my:f/my:b", "two"), "gen", "me", "d")
                + M("DownloadDocument", "", "string(//ActionResult[@Tag='add']/DbxlResult)", F("out"));
            Run(job);
            XmlDocument downloaded = new XmlDocument();
            downloaded.Load(F("out/1.xml"));
            Assert.Equal("onetwo", downloaded.DocumentElement.InnerText);

            string output;
            // With no template.xml in the cabinet, GenerateDocument fails and the deployer's
            // output names the missing file.
            Assert.Null(Run(Action("Job", M("SetDocumentType", "", "Bare", Cabinet("bare.xsn", "manifest.xsf")) + M("GenerateDocument", "", "Bare")),
                "<Run name='R'><Action name='Job'/></Run>", out output));
            Assert.Contains("template.xml", output);
        }

        [Fact]
        public void HarmlessMistakesEndInTheCodesOwnMessages()
        {
            // Each mistake sits in its own run, so one deployer call meets one error; every call
            // rewrites the scenario and must end with a nonzero exit.
            string actions = Action("RmDoc", M("RemoveDocument", "", "99")) + Action("NoFile", M("SetDocumentType", "", "T", F("missing.xsn")))
                + Action("TwoNodes", M("SaveResourceXmlFromXPath", "", "T", "r.xml", "/Results/Run/*")) + Action("NoType", M("ListResources", "", "Nope"))
                + Action("NoDomain", M("EnumerateDomainDocTypes", "", "7"));
            // Run C fails first on RmDoc, but ignoreFailure lets the run go on, so it ends on the
            // TwoNodes message.
            string runs = "<Run name='A'><Action name='RmDoc'/></Run><Run name='B'><Action name='NoFile'/></Run>"
                + "<Run name='C'><Action name='RmDoc' ignoreFailure='true'/><Action name='TwoNodes'/></Run><Run name='D'><Action name='NoType'/></Run>"
                + "<Run name='E'><Action name='NoDomain'/></Run>";
            string output;
            Assert.Null(Run(actions, runs, out output, "A"));
            // The deployer's wrapper text and the server's detail are checked separately.
            Assert.Contains("A DeployerCoreException has occurred: Failed to remove the document.", output);
            Assert.Contains("Document 99 does not exist.", output);
            Assert.Null(Run(actions, runs, out output, "B"));
            Assert.Contains("Could not locate the template at path " + F("missing.xsn") + ".", output);
            Assert.Null(Run(actions, runs, out output, "C"));
            Assert.Contains("SaveResourceXmlFromXPath received an xpath that does not evaluate to one node: /Results/Run/*.", output);
            Assert.Null(Run(actions, runs, out output, "D"));
            Assert.Contains("A DeployerCoreException has occurred: Failed to list resources.", output);
            Assert.Contains("DocumentTypeNotFound : Document type 'Nope' does not exist.", output);
            Assert.Null(Run(actions, runs, out output, "E"));
            Assert.Contains("A DeployerCoreException has occurred: Failed to enumerate document types for domain.", output);
            Assert.Contains("DomainNotFound : Domain 7 does not exist.", output);
        }
    }
}
