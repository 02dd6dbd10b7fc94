/*
 * Runs the migration scenarios end to end against two in-process servers. The constructor builds
 * template files in a temp folder and creates the five taxonomy and flow types on both servers. It
 * then adds Orders, OrdersAdmin and Copies on the source only, and submits three keyed Orders
 * documents plus hierarchy, tag and flow documents there. Each test runs a named run through
 * DeployerRunner via Run, which hands back the results XML only on a zero exit code, then checks
 * that XML, the exported files or the documents the servers serve. xunit builds a new instance per
 * fact, so every test starts from this same seeded pair, and Dispose stops both servers and
 * deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Norrevik.CabLibWrapper;
using Norrevik.Dbxl.Client;
using Norrevik.InfoPath.Utility;
using Xunit;

namespace Norrevik.Tests
{
    /// <summary>
    /// The migration window's jobs (the runs of Scenarios/Migrate.xml and ReshredDocuments.xml, with
    /// Norrevik.MigrationTool and the taxonomy tools of Norrevik.DocumentDeployer.MeldaRix), run through
    /// DocumentDeployer against two replacement servers: a source with the type Orders (three keyed
    /// documents, its admin qForm OrdersAdmin, taxonomy and flow documents) and a fresh target, their
    /// types made with Core.SetDocumentType.
    /// </summary>
    public class MigrationTests : IDisposable
    {
        /// <summary>
        /// One source and one target per test instance; both are stopped in Dispose.
        /// </summary>
        readonly DbxlServer.Server _source = new DbxlServer.Server(), _target = new DbxlServer.Server();
        /// <summary>
        /// Holds templates, scenarios, results files and exports for this test; Dispose deletes it
        /// recursively.
        /// </summary>
        readonly string _folder = DeployerRunner.TempFolder();
        readonly string _sourceUrl, _targetUrl;

        /// <summary>
        /// Created in this order, so these types take ids 1 to 5 on both servers. On the source,
        /// Orders, OrdersAdmin and Copies then follow as 6, 7 and 8, the ids the tests pass as
        /// --documentsDocType and --sourceDocType, as ListsDomainsAndDocumentTypes checks.
        /// </summary>
        static readonly string[] QdTypes = { "QdHierarchy", "QdCategory", "QdTags", "QdRatings", "QdEmailFlow" };

        public MigrationTests()
        {
            _sourceUrl = DeployerRunner.StartServer(_source);
            _targetUrl = DeployerRunner.StartServer(_target);
            DbxlClient source = new DbxlClient(_sourceUrl);
            // The template contents only need to exist as files; SetType passes their full paths
            // to the server.
            File.WriteAllText(F("form.xsn"), "template");
            File.WriteAllBytes(F("template.xsn"), new byte[] { 1, 2, 3 });
            Directory.CreateDirectory(F("admin"));
            // The admin qForm's config names Orders in Form mode; the import test checks that
            // installing it under a new type rewrites DocType to the new name and CatalogMode to
            // Catalog.
            File.WriteAllText(F("admin/QdConfig.xml"), "<Config><Logic><DocType>Orders</DocType><CatalogMode>Form</CatalogMode></Logic></Config>");
            // Packed as a cab into admin.xsn, so QdConfig.xml can be extracted again from the
            // template the target stores.
            Wrapper.CompressFilesInFolder(F("admin"), F("admin.xsn"));
            // The five shared types as one concatenated Methods body.
            string qdTypes = string.Concat(QdTypes.Select(type => SetType(type, "form.xsn")));
            SetTypes(_targetUrl, qdTypes);
            // The source adds its own three types after the shared ones, which keeps Orders at id
            // 6.
            SetTypes(_sourceUrl, qdTypes + SetType("Orders", "template.xsn") + SetType("OrdersAdmin", "admin.xsn") + SetType("Copies", "form.xsn"));
            // Documents 1 to 3 of Orders, numbered 1 to 3 with keys key1 to key3 and one fixed
            // client time; the processing instruction names the Orders template.
            for (int i = 1; i <= 3; i++)
                Submit(source, "Orders", "<?mso-infoPathSolution href=\"http://x/Orders/Template/template.xsn\"?><my:Order xmlns:my=\"urn:o\"><my:Number>" + i + "</my:Number></my:Order>", "key" + i);
            // Two hierarchies, one hosted by Orders (id 4) and one by Other (id 5), so exports and
            // imports can show which taxonomy follows the type; tags (id 6, through HostFormName)
            // and flow (id 7) point at Orders.
            Submit(source, "QdHierarchy", "<h:Tree xmlns:h=\"urn:h\"><h:HostDocType>Orders</h:HostDocType><h:Node>A</h:Node></h:Tree>", null);
            Submit(source, "QdHierarchy", "<h:Tree xmlns:h=\"urn:h\"><h:HostDocType>Other</h:HostDocType><h:Node>B</h:Node></h:Tree>", null);
            Submit(source, "QdTags", "<t:Tags xmlns:t=\"urn:t\"><t:HostFormName>Orders</t:HostFormName></t:Tags>", null);
            Submit(source, "QdEmailFlow", "<f:Flow xmlns:f=\"urn:f\"><f:HostDocType>Orders</f:HostDocType></f:Flow>", null);
        }

        public void Dispose()
        {
            _source.Stop();
            _target.Stop();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Full path inside this test's temp folder.
        /// </summary>
        string F(string name) { return Path.Combine(_folder, name); }

        /// <summary>A Core.SetDocumentType method making the type with the template file of the temp folder.</summary>
        string SetType(string name, string template)
        {
            // The second parameter is the template's absolute path under _folder.
            return "<Method class='Core' name='SetDocumentType'><LiteralParameter>" + name + "</LiteralParameter><LiteralParameter>" + F(template) + "</LiteralParameter></Method>";
        }

        /// <summary>Makes the types on the server at url through DocumentDeployer, as a user's scenario does.</summary>
        void SetTypes(string url, string methods)
        {
            // Wraps the methods in one action and one run, both named Types, and runs it against
            // url; a non-zero exit fails the test with the deployer's output as message.
            string output, scenario = DeployerRunner.WriteScenario(_folder, "<ActionDefinitions><ActionDefinition name='Types'><Methods>" + methods
                + "</Methods></ActionDefinition></ActionDefinitions><Runs><Run name='Types'><Action name='Types'/></Run></Runs>");
            Assert.True(DeployerRunner.Run(out output, scenario, "Types", F("types.xml"), "--DBXLUrl=" + url) == 0, output);
        }

        static void Submit(DbxlClient client, string type, string xml, string key)
        {
            int id;
            string refId;
            // Without a key the plain SubmitDocument is used; with one, SubmitDocumentWithKey
            // takes xml before type and carries the fixed client time that the keyRecord export is
            // later checked for.
            Assert.True((key == null ? client.DbxlDocumentService.SubmitDocument(type, xml, "n", "a", "d", out id, out refId)
                : client.DbxlDocumentService.SubmitDocumentWithKey(xml, type, key, "2024-01-02T03:04:05", "n", "a", "d", out id, out refId)).Success);
        }

        static string Scenario(string name)
        {
            // Scenario files are looked up in the Scenarios folder next to the loaded
            // DocumentDeployer assembly.
            return Path.Combine(Path.GetDirectoryName(Assembly.Load("DocumentDeployer").Location), "Scenarios", name);
        }

        /// <summary>Runs a run of Migrate.xml (or another scenario) against url; returns the output, the results in results.</summary>
        string Run(out XmlDocument results, string url, string run, params string[] variables)
        {
            // Only the run named ReshredDocuments comes from its own file; every other run is
            // taken from Migrate.xml.
            string output, scenario = run == "ReshredDocuments" ? "ReshredDocuments.xml" : "Migrate.xml";
            // Deleted first so a failed run cannot leave an earlier run's results to be loaded.
            File.Delete(F("results.xml"));
            // Scenario, run name, results path and server URL come first, then any extra
            // --name=value variables.
            int code = DeployerRunner.Run(out output, new[] { Scenario(scenario), run, F("results.xml"), "--DBXLUrl=" + url }.Concat(variables).ToArray());
            // Stays null on any non-zero exit, which the failure checks in
            // HarmlessMistakesAreCaught rely on.
            results = null;
            if (code == 0)
            {
                results = new XmlDocument();
                results.Load(F("results.xml"));
            }
            return output;
        }

        XmlDocument Run(string url, string run, params string[] variables)
        {
            XmlDocument results;
            string output = Run(out results, url, run, variables);
            // A failed run fails the test here, with the deployer's output as message.
            Assert.True(results != null, output);
            return results;
        }

        static string Text(XmlDocument results, string xpath)
        {
            // Inner texts of all matches joined by commas; for example, the ListDomains row cells
            // give "0,Default". No match gives an empty string.
            return string.Join(",", results.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
        }

        /// <summary>Every document the server holds, as it serves them, in order of id.</summary>
        static string[] Documents(string url)
        {
            var documents = new System.Collections.Generic.List<string>();
            using (WebClient client = new WebClient())
            {
                // Ids are tried from 1 upward and the first failing download ends the list, so
                // documents after a gap in the ids are not returned.
                for (int id = 1; ; id++)
                {
                    try { documents.Add(client.DownloadString(url + "/Documents/" + id + "/file.xml")); }
                    catch (WebException) { return documents.ToArray(); }
                }
            }
        }

        static string[] Files(string folder)
        {
            // Paths relative to folder, with forward slashes, sorted so they compare against the
            // fixed expected arrays.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();
        }

        /// <summary>The text of an element of the docType of an exported mapping.xml.</summary>
        static string Mapping(string file, string element)
        {
            XmlDocument mapping = new XmlDocument();
            mapping.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(mapping.NameTable);
            // The exported mapping's elements are in this namespace, so every step of the path
            // needs the s0 prefix.
            ns.AddNamespace("s0", "http://norrevik.com/webservices/");
            // A missing element makes SelectSingleNode return null, and reading InnerText then
            // throws.
            return mapping.SelectSingleNode("/s0:SetDocumentType/s0:docType/s0:" + element, ns).InnerText;
        }

        string Export(string root, params string[] variables)
        {
            // Exports Orders, id 6, from the source under root; extra variables such as the option
            // switches come after the defaults.
            Run(_sourceUrl, "ExportFullDoctype", new[] { "--documentsDocType=6", "--documentsDocTypeName=Orders", "--exportRoot=" + root }.Concat(variables).ToArray());
            return root;
        }

        [Fact]
        public void ListsDomainsAndDocumentTypes()
        {
            // One domain row, whose cells are id 0 and name Default.
            Assert.Equal("0,Default", Text(Run(_sourceUrl, "ListDomains"), "/Results/Run/ListDomains/ActionResult/Rows/row/*"));
            // Id and name of each type in creation order; the domain listing and the full listing
            // give the same string.
            string types = "1,QdHierarchy,2,QdCategory,3,QdTags,4,QdRatings,5,QdEmailFlow,6,Orders,7,OrdersAdmin,8,Copies";
            Assert.Equal(types, Text(Run(_sourceUrl, "ListDomainDocTypes", "--domainId=0"), "/Results/Run/ListDomainDocTypes/ActionResult/Rows/row/*"));
            Assert.Equal(types, Text(Run(_sourceUrl, "ListDocTypes"), "/Results/Run/ListDocTypes/ActionResult/Rows/row/*"));
        }

        [Fact]
        public void ExportsATypeWithEachOptionOnAndOff()
        {
            string root = Export(F("export"));
            // Files are named after source doc ids: Orders documents 1 to 3, hierarchies 4 and 5
            // (the Other-hosted one is exported too), tags 6 and flow 7.
            Assert.Equal(new[] { "Orders/AdminQForm/mapping.xml", "Orders/Documents/1.xml", "Orders/Documents/2.xml", "Orders/Documents/3.xml",
                "Orders/Documents/keyRecord.xmgt", "Orders/mapping.xml", "QdFlow/7.xml", "QdHierarchy/4.xml", "QdHierarchy/5.xml", "QdTag/6.xml" }, Files(root));
            Assert.Equal("Orders", Mapping(Path.Combine(root, "Orders/mapping.xml"), "Name"));
            Assert.Equal("", Mapping(Path.Combine(root, "Orders/mapping.xml"), "DataSource")); // none was set: the server's own
            // Exported documents carry docid -1 and the type name in place of their source id.
            Assert.Contains("docid=\"-1\" doctype=\"Orders\"", File.ReadAllText(Path.Combine(root, "Orders/Documents/2.xml")));
            // All three keys are recorded with the fixed client time from Submit.
            Assert.Equal(3, Regex.Matches(File.ReadAllText(Path.Combine(root, "Orders/Documents/keyRecord.xmgt")), "key=\"key\\d\" clientDateTime=\"2024-01-02T03:04:05\"").Count);

            string[] options = { "optionMapping", "optionDocuments", "optionTaxonomy", "optionFlow" };
            string[][] expected =
            {
                new[] { "Orders/mapping.xml" },
                new[] { "Orders/Documents/1.xml", "Orders/Documents/2.xml", "Orders/Documents/3.xml", "Orders/Documents/keyRecord.xmgt" },
                new[] { "Orders/AdminQForm/mapping.xml", "QdHierarchy/4.xml", "QdHierarchy/5.xml", "QdTag/6.xml" },
                new[] { "QdFlow/7.xml" }
            };
            // Each pass turns exactly one option on and the other three off, and expects only that
            // option's files; the taxonomy option also brings the admin qForm mapping.
            for (int i = 0; i < options.Length; i++)
            {
                string only = F(options[i]);
                Directory.CreateDirectory(only);
                // For optionFlow, for example, this gives --optionMapping=false
                // --optionDocuments=false --optionTaxonomy=false --optionFlow=true.
                Export(only, options.Select(o => "--" + o + "=" + (o == options[i] ? "true" : "false")).ToArray());
                Assert.Equal(expected[i], Files(only));
            }
        }

        [Fact]
        public void ImportsTheExportIntoAFreshServerAsANewType()
        {
            string root = Export(F("export")), mapping = Path.Combine(root, "Orders/mapping.xml");
            // Gives the exported mapping a data source so the round trip can show it is kept.
            File.WriteAllText(mapping, File.ReadAllText(mapping).Replace("<DataSource />", "<DataSource>Data Source=db;Initial Catalog=Orders</DataSource>"));
            // Imports into the empty target, renaming Orders to Invoices.
            XmlDocument results = Run(_targetUrl, "ImportFullDoctype", "--documentsDocType=Orders", "--importRoot=" + root, "--docTypeNameOverride=Invoices",
                "--databaseServer=db", "--initialCatalog=Invoices");
            Assert.Equal("Invoices", Text(results, "/Results/Run/ImportFullDoctype/Input/@newDocType"));
            // The old ids are sorted, so the order in which the importer maps them does not
            // matter.
            Assert.Equal("1,2,3", string.Join(",", results.SelectNodes("//ImportFullDoctype/ActionResult[@Tag='Documents']//DocIdMapping/@OldDocID").Cast<XmlNode>().Select(n => n.Value).OrderBy(v => v)));

            string[] documents = Documents(_targetUrl);
            Assert.Equal(6, documents.Length); // the three documents, and the taxonomy and flow of Orders, not of Other
            Assert.Equal(3, documents.Count(d => d.Contains("doctype=\"Invoices\"") && d.Contains("<my:Number>")));
            // The Orders hierarchy lands as docid 4, after the three documents, with its host
            // rewritten to Invoices.
            Assert.Contains(documents, d => d.Contains("docid=\"4\" doctype=\"QdHierarchy\"") && d.Contains("<h:HostDocType>Invoices<"));
            Assert.Contains(documents, d => d.Contains("doctype=\"QdTags\"") && d.Contains("<t:HostFormName>Invoices<"));
            Assert.Contains(documents, d => d.Contains("doctype=\"QdEmailFlow\"") && d.Contains("<f:HostDocType>Invoices<"));

            // The admin qForm, installed as InvoicesAdmin, now catalogs Invoices.
            DocumentTypeInfo admin;
            Assert.True(new DbxlClient(_targetUrl).DbxlDocumentService.GetDocumentType("InvoicesAdmin", out admin).Success);
            // The stored template comes back as an encoded attachment; decoding it gives the cab
            // bytes, which are extracted to read the rewritten config.
            File.WriteAllBytes(F("installed.cab"), InfoPathAttachment.DecodeAttachment(Convert.ToBase64String(admin.Template)).FileData);
            Wrapper.ExtractFile(F("installed.cab"), F("installed"));
            XmlDocument config = new XmlDocument();
            config.Load(F("installed/QdConfig.xml"));
            Assert.Equal("Invoices", config.SelectSingleNode("/Config/Logic/DocType").InnerText);
            Assert.Equal("Catalog", config.SelectSingleNode("/Config/Logic/CatalogMode").InnerText);

            // Exported again from there, with the data source it was given.
            Run(_targetUrl, "ExportFullDoctype", "--documentsDocType=6", "--documentsDocTypeName=Invoices", "--exportRoot=" + F("again"));
            // Invoices is id 6 on the target as well, after the five shared types. The data source
            // written into the mapping survives the import and a new export.
            Assert.Equal("Data Source=db;Initial Catalog=Orders", Mapping(F("again/Invoices/mapping.xml"), "DataSource"));
            // Three documents plus keyRecord.xmgt.
            Assert.Equal(4, Directory.GetFiles(F("again/Invoices/Documents")).Length); // the three documents and their keys

            // A new template for the existing type keeps its data source.
            SetTypes(_targetUrl, SetType("Invoices", "form.xsn"));
            // After SetTypes redeploys Invoices with another template, a fresh export must still
            // show the same data source.
            Run(_targetUrl, "ExportFullDoctype", "--documentsDocType=6", "--documentsDocTypeName=Invoices", "--exportRoot=" + F("redeployed"));
            Assert.Equal("Data Source=db;Initial Catalog=Orders", Mapping(F("redeployed/Invoices/mapping.xml"), "DataSource"));
        }

        /// <summary>The numbers of the documents of the type Copies on the source.</summary>
        string Copies()
        {
            // Number values of the Copies documents only, sorted as strings.
            return string.Join(",", Documents(_sourceUrl).Where(d => d.Contains("doctype=\"Copies\""))
                .Select(d => Regex.Match(d, "<my:Number>(.*?)<").Groups[1].Value).OrderBy(n => n));
        }

        [Fact]
        public void TransformsDocumentsAndMovesADomain()
        {
            // Without a transform file, the Orders documents (type 6) are copied to Copies (type
            // 8) unchanged, which the check after the stylesheet is written confirms.
            XmlDocument results = Run(_sourceUrl, "TransformDocuments", "--sourceDocType=6", "--destDocType=8", "--domainId=0");
            Assert.Contains("OldDocID=\"6\" NewDocID=\"8\"", results.OuterXml); // the old and new type ids, for the custom remap
            // Identity transform, except that each my:Number gets an N prefix, so 2 becomes N2.
            File.WriteAllText(F("custom.xsl"), "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:my='urn:o'>"
                + "<xsl:template match='@*|node()'><xsl:copy><xsl:apply-templates select='@*|node()'/></xsl:copy></xsl:template>"
                + "<xsl:template match='my:Number'><my:Number>N<xsl:value-of select='.'/></my:Number></xsl:template></xsl:stylesheet>");
            Assert.Equal("1,2,3", Copies());
            Run(_sourceUrl, "TransformDocuments", "--sourceDocType=6", "--destDocType=8", "--transformFilePath=" + F("custom.xsl"));
            Assert.Equal("N1,N2,N3", Copies()); // the same keys: the copies are replaced

            // Exports the whole Default domain, one folder per full type.
            Run(_sourceUrl, "ExportDomain", "--domainId=0", "--domainName=Default", "--exportRoot=" + F("domains"));
            Assert.True(File.Exists(F("domains/Default/Orders/AdminQForm/mapping.xml")));
            Assert.False(Directory.Exists(F("domains/Default/OrdersAdmin"))); // it goes with Orders
            // Only Orders and Copies are imported as full types; the type listing shows that
            // OrdersAdmin arrives with Orders.
            results = Run(_targetUrl, "ImportDomain", "--domainId=0", "--importRoot=" + F("domains/Default"), "--initialCatalog=FBDB_Default");
            Assert.Equal("Copies,Orders", string.Join(",", results.SelectNodes("//ImportFullDoctype/Input/@documentsDocType").Cast<XmlNode>().Select(n => n.Value).OrderBy(v => v)));
            Assert.Contains("<Name>OrdersAdmin</Name>", Run(_targetUrl, "ListDocTypes").OuterXml);
            string[] documents = Documents(_targetUrl);
            // Three Orders and three Copies documents.
            Assert.Equal(6, documents.Count(d => d.Contains("<my:Number>")));
            // No rename is given here, so the hierarchy still names Orders as its host.
            Assert.Contains(documents, d => d.Contains("<h:HostDocType>Orders<"));
        }

        [Fact]
        public void ReshredsTheDocumentsOfAType()
        {
            XmlDocument results = Run(_sourceUrl, "ReshredDocuments", "--docType=6");
            // Ids of the reshredded Orders documents, as the result lists them.
            Assert.Equal("1,2,3", Text(results, "/Results/Run/ReshredDocuments/ActionResult/DbxlResult/ReshreddedDocuments/Document"));
        }

        [Fact]
        public void HarmlessMistakesAreCaught()
        {
            // An import folder without mapping.xml (nor documents) imports nothing.
            Directory.CreateDirectory(F("empty/Orders"));
            // The run's exit code is ignored; what matters is that the target gains neither the
            // type nor any document.
            Run(_targetUrl, "ImportFullDoctype", "--documentsDocType=Orders", "--importRoot=" + F("empty"));
            Assert.DoesNotContain("Orders", Run(_targetUrl, "ListDocTypes").OuterXml);
            Assert.Empty(Documents(_targetUrl));

            // An unknown type name: the server's error, as the migration tool reads it.
            XmlDocument results;
            // Neither id 99 nor the name exists on the source, so the run exits non-zero and
            // results stays null.
            string output = Run(out results, _sourceUrl, "ExportFullDoctype", "--documentsDocType=99", "--documentsDocTypeName=NoSuchType", "--exportRoot=" + F("none"));
            Assert.Null(results);
            Assert.Contains("DocumentTypeNotFound: Document type 'NoSuchType' does not exist.", output);

            // A document of another type among the taxonomy documents: the taxonomy tools' own error.
            string root = Export(F("export"));
            // Relabels the exported Orders hierarchy as an Orders document, so the taxonomy import
            // rejects it and the run fails.
            File.WriteAllText(Path.Combine(root, "QdHierarchy/4.xml"), File.ReadAllText(Path.Combine(root, "QdHierarchy/4.xml")).Replace("doctype=\"QdHierarchy\"", "doctype=\"Orders\""));
            output = Run(out results, _targetUrl, "ImportFullDoctype", "--documentsDocType=Orders", "--importRoot=" + root);
            Assert.Null(results);
            Assert.Contains("Error: invalid taxonomy doctype Orders", output);
        }
    }
}
