/*
 * Runs the built XLS_to_XML.exe under Mono against .xlsx workbooks built on the fly and checks its
 * console output and the XML files it writes. Each test gets a fresh temp folder from the
 * constructor, holding copies of the tool and its assemblies, an XML template and an orders
 * workbook; Dispose deletes the folder. A test first writes the tool's .exe.config and optionally
 * Mapping.xml, then calls Run, then reads the files under "out". RunTool, CopyTool, Sheet and
 * WriteXlsx are internal static so that other test classes can reuse them.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using Xunit;

namespace Norrevik.Tests
{
    /// <summary>Runs bin's XLS_to_XML.exe under mono from a temp copy with its own config, on spreadsheets made here.</summary>
    public class XlsToXmlTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, because xUnit creates a fresh
        /// instance for every test.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "xls2xml-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Declares the three config sections that the legacy-mapping test fills. Every config
        /// written here carries them, even when the mapping comes from an external file.
        /// </summary>
        private const string Sections =
            "<configSections><section name=\"MappingInfo\" type=\"Utilities.MappingInfoSection, CommonUtilities\" />" +
            "<section name=\"KeyParamsInfo\" type=\"System.Configuration.NameValueSectionHandler\" />" +
            "<section name=\"FileNameParamsInfo\" type=\"System.Configuration.NameValueSectionHandler\" /></configSections>";

        /// <summary>
        /// The Date element starts as xsi:nil="true" so that a filled date has to switch it to
        /// "false". The single my:Line acts as the pattern that each child row repeats.
        /// </summary>
        private const string Template =
            "<my:Order xmlns:my=\"urn:order\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><my:Id/><my:Customer/>" +
            "<my:Date xsi:nil=\"true\"/><my:Lines><my:Line><my:Item/><my:Qty/></my:Line></my:Lines></my:Order>";

        public XlsToXmlTests()
        {
            // The workbook has a blank row 4 between Bob and Carl. Tests rely on it being rejected
            // as an error row.
            CopyTool(m_dir);
            File.WriteAllText(Path.Combine(m_dir, "Template.xml"), Template);
            WriteXlsx(Path.Combine(m_dir, "orders.xlsx"),
                Sheet("Orders", new object[] { "OrderId", "Customer", "Date" }, new object[] { 1, "Alice", new DateTime(2024, 3, 5) },
                    new object[] { 2, "Bob", null }, new object[] { null, null, null }, new object[] { 3, "Carl", null }),
                Sheet("Lines", new object[] { "OrderId", "Item", "Qty" }, new object[] { 1, "Pen", 2 }, new object[] { 1, "Ink", 1 }, new object[] { 2, "Pad", 5 }));
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Data starts at StartingRow 2, under the header row. File names join OrderId and
        /// Customer, for example 1_Alice.xml. Lines rows are nested under an order whose OrderId
        /// matches. The general argument is spliced in as the last child of MappingDefinition.
        /// </summary>
        private static string Mapping(string excelFile, string sheet, string general = "")
        {
            return "<MappingDefinition xmlns=\"http://www.norrevik.com/XLStoXML\"><GeneralSettings><ExcelFileName>" + excelFile +
                "</ExcelFileName><StartingRow>2</StartingRow><TemplateXMLFile>Template.xml</TemplateXMLFile><OutputDirectoryPath>out</OutputDirectoryPath>" +
                "</GeneralSettings><FileNameInfo><FieldName>OrderId</FieldName><FieldName>Customer</FieldName></FileNameInfo><KeyParamsInfo/>" +
                "<Mapping sheetname=\"" + sheet + "\" root=\"/my:Order\"><Fields><Field name=\"OrderId\" xpath=\"my:Id\" type=\"integer\"/>" +
                "<Field name=\"Customer\" xpath=\"my:Customer\"/><Field name=\"Date\" xpath=\"my:Date\" type=\"date\" nillable=\"true\"/></Fields>" +
                "<ChildSheets><ChildSheet><ParentKeys><ParentKey parentfield=\"OrderId\" childfield=\"OrderId\"/></ParentKeys>" +
                "<Mapping sheetname=\"Lines\" root=\"my:Lines/my:Line\"><Fields><Field name=\"Item\" xpath=\"my:Item\"/>" +
                "<Field name=\"Qty\" xpath=\"my:Qty\" type=\"integer\"/></Fields></Mapping></ChildSheet></ChildSheets></Mapping>" + general + "</MappingDefinition>";
        }

        /// <summary>
        /// LocalOutputOnly is written as the lower-cased negation of server, so it is "true" unless
        /// server mode is asked for. The sections argument is added after appSettings.
        /// </summary>
        private void WriteConfig(string appSettings, string sections = "", bool server = false)
        {
            File.WriteAllText(Path.Combine(m_dir, "XLS_to_XML.exe.config"), "<configuration>" + Sections +
                "<appSettings><add key=\"dbxlWebserviceURL\" value=\"http://127.0.0.1:9\" /><add key=\"LocalOutputOnly\" value=\"" + (!server).ToString().ToLower() + "\" />" +
                appSettings + "</appSettings>" + sections + "</configuration>");
        }

        /// <summary>
        /// Points the tool at an external Mapping.xml. Because this also rewrites the config, it
        /// leaves no extra appSettings behind from earlier calls.
        /// </summary>
        private void UseExternalMapping(string mapping)
        {
            File.WriteAllText(Path.Combine(m_dir, "Mapping.xml"), mapping);
            WriteConfig("<add key=\"UseExternalMapping\" value=\"true\" /><add key=\"ExternalMappingFile\" value=\"Mapping.xml\" />");
        }

        private string Run(params string[] args)
        {
            return RunTool(m_dir, args);
        }

        /// <summary>Runs the copy of XLS_to_XML.exe in dir, from dir, and gives what it printed.</summary>
        internal static string RunTool(string dir, params string[] args)
        {
            return RunToolInCulture(dir, null, args);
        }

        /// <summary>As RunTool, with the tool's culture set by LC_ALL (e.g. de_DE.UTF-8) unless culture is null.</summary>
        private static string RunToolInCulture(string dir, string culture, string[] args)
        {
            // Each argument is wrapped in double quotes and the arguments are joined with spaces
            // to make the mono command line.
            var start = new ProcessStartInfo("mono", "XLS_to_XML.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // MONO_IOMAP=all lets Mono resolve file paths that differ in case or use backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (culture != null)
                start.EnvironmentVariables["LC_ALL"] = culture;
            using (Process process = Process.Start(start))
            {
                // Standard error is appended after all of standard output, so the two streams come
                // back concatenated, not interleaved.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private string[] Outputs()
        {
            string dir = Path.Combine(m_dir, "out");
            // File names are sorted so tests can compare exact arrays. An empty array is returned
            // when the tool never created "out".
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        private XmlDocument Output(string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(m_dir, "out", name));
            return doc;
        }

        [Fact]
        public void ExternalMappingWritesOneFilePerRowWithChildRowsNested()
        {
            UseExternalMapping(Mapping("orders.xlsx", "Orders"));
            // Starting at row 3 skips Alice in row 2 and leaves Bob, the blank row 4 and Carl. The
            // blank row is the one error counted below.
            string output = Run("--startingRow=3");
            Assert.Equal(new[] { "2_Bob.xml", "3_Carl.xml" }, Outputs());
            Assert.Contains("Error Rows encountered in XLS File\t\t: 1", output);

            // Bob's file is replaced with junk so the next run can show that "overwrite" rewrites
            // existing files.
            File.WriteAllText(Path.Combine(m_dir, "out", "2_Bob.xml"), "<stale/>");
            output = Run("overwrite");
            Assert.Equal(new[] { "1_Alice.xml", "2_Bob.xml", "3_Carl.xml" }, Outputs());
            Assert.Contains("<my:Customer>Bob</my:Customer>", Output("2_Bob.xml").OuterXml);
            // Only Alice's file was absent before this run, so one created file is expected.
            Assert.Contains("created In LocalDirectory\t\t: 1", output);
            string alice = Output("1_Alice.xml").OuterXml;
            // The date cell, stored as serial 45356, must come out as 2024-03-05, with the
            // template's nil flag turned to false.
            Assert.Contains("<my:Id>1</my:Id><my:Customer>Alice</my:Customer><my:Date xsi:nil=\"false\">2024-03-05</my:Date>", alice);
            Assert.Contains("<my:Lines><my:Line><my:Item>Pen</my:Item><my:Qty>2</my:Qty></my:Line><my:Line><my:Item>Ink</my:Item><my:Qty>1</my:Qty></my:Line></my:Lines>", alice);
            // Carl has no Lines rows, so the repeated my:Line pattern is dropped and an empty
            // my:Lines is left.
            Assert.Contains("<my:Lines></my:Lines>", Output("3_Carl.xml").OuterXml);
        }

        [Fact]
        public void ServerModeSubmitsNewRowsAndFindsThemByKeyOnTheNextRun()
        {
            var server = new DbxlServer.Server("Orders:Id:/my:Order/my:Id"); // the index the key column names
            string url = DeployerRunner.StartServer(server);
            try
            {
                var documents = new Norrevik.Dbxl.Client.DbxlClient(url).DbxlDocumentService;
                // The Orders document type must exist on the server before any submit. A one-byte
                // template is enough for these runs.
                documents.SetDocumentType(new Norrevik.Dbxl.Client.DocumentTypeInfo { Name = "Orders", Template = new byte[1] }, null, null);
                // Builds the mapping for server mode: submit options go before FileNameInfo, and
                // the OrderId column becomes the key looked up through the server's Id index.
                Func<bool, string> mapping = overwrite => Mapping("orders.xlsx", "Orders").Replace("<FileNameInfo>",
                    "<DbxlSubmitOptions><DocumentType>Orders</DocumentType><FormNameColumn>Customer</FormNameColumn><UseIndexes>true</UseIndexes>" +
                    "<AllowDocumentOverwrite>" + overwrite.ToString().ToLower() +
                    "</AllowDocumentOverwrite></DbxlSubmitOptions><FileNameInfo>").Replace("<KeyParamsInfo/>", "<KeyParamsInfo><KeyInfo columnname=\"OrderId\" indexname=\"Id\"/></KeyParamsInfo>");
                File.WriteAllText(Path.Combine(m_dir, "Mapping.xml"), mapping(false));
                WriteConfig("<add key=\"UseExternalMapping\" value=\"true\" /><add key=\"ExternalMappingFile\" value=\"Mapping.xml\" />", "", true);
                // The first run creates all three orders.
                Assert.Contains("Records created in DBXL\t\t\t\t: 3", Run("--dbxlUrl=" + url));
                // With overwrite off, the second run finds each order by its key and reports all
                // three as already present.
                Assert.Contains("Records that already exist in DBXL\t\t: 3", Run("--dbxlUrl=" + url));
                File.WriteAllText(Path.Combine(m_dir, "Mapping.xml"), mapping(true));
                // With overwrite on, the same three are reported as created again.
                Assert.Contains("Records created in DBXL\t\t\t\t: 3", Run("--dbxlUrl=" + url));
                Norrevik.Dbxl.Client.DocumentInfo[] found;
                documents.QueryDocuments("Orders", "/my:Order", null, out found);
                // Three documents, not six, show that the overwrite run replaced the existing
                // documents instead of adding new ones.
                Assert.Equal(3, found.Length);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void LegacyMappingFromAppSettingsAndSections()
        {
            // The legacy path reads the file, sheet, template, folder and row from appSettings,
            // field XPaths from MappingInfo, and the name parts from FileNameParamsInfo in key
            // order, first then second.
            WriteConfig("<add key=\"UseExternalMapping\" value=\"false\" /><add key=\"ExcelFileName\" value=\"orders.xlsx\" />" +
                "<add key=\"ExcelSheetName\" value=\"Orders\" /><add key=\"WrapperXMLFile\" value=\"Template.xml\" />" +
                "<add key=\"LocalDirectoryPath\" value=\"out\" /><add key=\"StartingRow\" value=\"2\" />",
                "<MappingInfo><add key=\"OrderId\" value=\"/my:Order/my:Id\" type=\"integer\" /><add key=\"Customer\" value=\"/my:Order/my:Customer\" /></MappingInfo>" +
                "<KeyParamsInfo><add key=\"OrderId\" value=\"OrderId\" /></KeyParamsInfo>" +
                "<FileNameParamsInfo><add key=\"first\" value=\"Customer\" /><add key=\"second\" value=\"OrderId\" /></FileNameParamsInfo>");
            Run();
            // The names come out as Customer_OrderId, the reverse of the external mapping's order.
            // The blank row still yields no file.
            Assert.Equal(new[] { "Alice_1.xml", "Bob_2.xml", "Carl_3.xml" }, Outputs());
            Assert.Contains("<my:Id>2</my:Id><my:Customer>Bob</my:Customer>", Output("Bob_2.xml").OuterXml);
        }

        [Fact]
        public void TrialLimitStopsAfterTenRows()
        {
            // Twelve data rows under a header give rows 2 to 13, two more than the limit under
            // test.
            WriteXlsx(Path.Combine(m_dir, "twelve.xlsx"), Sheet("Orders", new[] { new object[] { "OrderId", "Customer", "Date" } }
                .Concat(Enumerable.Range(1, 12).Select(i => new object[] { i, "C" + i, null })).ToArray()));
            // The ChildSheets block is turned into an XML comment because twelve.xlsx has no Lines
            // sheet.
            UseExternalMapping(Mapping("twelve.xlsx", "Orders").Replace("<ChildSheets>", "<!--").Replace("</ChildSheets>", "-->"));
            string output = Run();
            // Rows 1 to 10 give files and rows 11 and 12 are dropped, as the missing 11_C11.xml
            // confirms.
            Assert.Equal(10, Outputs().Length);
            Assert.DoesNotContain("11_C11.xml", Outputs());
            Assert.Contains("The trial version only allows processing the first 10 rows of a spreadsheet.", output);
        }

        [Fact]
        public void DoubleCellKeepsTheDecimalPointUnderACommaCulture()
        {
            WriteXlsx(Path.Combine(m_dir, "qty.xlsx"), Sheet("Orders", new object[] { "OrderId", "Customer", "Date" }, new object[] { 1, "Alice", null }),
                Sheet("Lines", new object[] { "OrderId", "Item", "Qty" }, new object[] { 1, "Pen", 2.5 }));
            // Qty becomes a double so that 2.5 goes through the tool's number formatting.
            UseExternalMapping(Mapping("qty.xlsx", "Orders").Replace("xpath=\"my:Qty\" type=\"integer\"", "xpath=\"my:Qty\" type=\"double\""));
            // German culture uses a comma decimal separator, so "2,5" would show that the tool
            // formatted the number by the process culture.
            RunToolInCulture(m_dir, "de_DE.UTF-8", new string[0]);
            Assert.Contains("<my:Item>Pen</my:Item><my:Qty>2.5</my:Qty>", Output("1_Alice.xml").OuterXml);
        }

        [Fact]
        public void LogFilePathSettingReceivesTheLogOfMissingSettings()
        {
            File.WriteAllText(Path.Combine(m_dir, "Mapping.xml"), Mapping("orders.xlsx", "Orders"));
            // No VerboseLog key is given, so the tool has a missing setting to write to the log
            // file named here.
            WriteConfig("<add key=\"UseExternalMapping\" value=\"true\" /><add key=\"ExternalMappingFile\" value=\"Mapping.xml\" /><add key=\"LogFilePath\" value=\"xls.log\" />");
            Run();
            Assert.Equal(3, Outputs().Length);
            // The missing setting is logged, yet all three orders are still written.
            Assert.Contains("ERROR : could not get config info for : VerboseLog", File.ReadAllText(Path.Combine(m_dir, "xls.log")));
        }

        [Fact]
        public void HarmlessMistakesAreReported()
        {
            UseExternalMapping(Mapping("orders.xlsx", "Orders"));
            // An unknown option and a stray bare argument each make the tool print usage.
            Assert.Contains("Usage : XLS_to_XML.exe", Run("--bogus=1"));
            Assert.Contains("Usage : XLS_to_XML.exe", Run("stray"));

            UseExternalMapping(Mapping("missing.xlsx", "Orders"));
            Assert.Contains("ERROR : Input XL file is not present", Run());

            // A non-numeric StartingRow and, below, an unknown element after the mappings each
            // produce the same mapping-file error.
            UseExternalMapping(Mapping("orders.xlsx", "Orders").Replace("<StartingRow>2", "<StartingRow>two"));
            Assert.Contains("There appears to be an error in your mapping file", Run());

            UseExternalMapping(Mapping("orders.xlsx", "Orders", "<Unknown/>"));
            Assert.Contains("There appears to be an error in your mapping file", Run());
            // The folder is shared by all the runs above, so an empty "out" shows that none of
            // them wrote a file.
            Assert.Empty(Outputs());
        }

        /// <summary>Copies XLS_to_XML.exe and the assemblies it loads into dir, which it then reads its files from.</summary>
        internal static void CopyTool(string dir)
        {
            Directory.CreateDirectory(dir);
            // These are loaded from the test's own base directory, where the build places them,
            // and copied to dir. File.Copy throws if dir already holds one of them.
            foreach (string file in new[] { "XLS_to_XML.exe", "CommonUtilities.dll", "Norrevik.Dbxl.Client.dll", "MeldaRix.dll", "ExcelDataReader.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(dir, file));
        }

        /// <summary>
        /// Pairs a sheet name with its rows. Row 0 is written as spreadsheet row 1, so headers go
        /// first.
        /// </summary>
        internal static Tuple<string, object[][]> Sheet(string name, params object[][] rows)
        {
            return Tuple.Create(name, rows);
        }

        /// <summary>A minimal .xlsx: inline strings, numbers, and dates in the built-in date format 14.</summary>
        internal static void WriteXlsx(string path, params Tuple<string, object[][]>[] sheets)
        {
            const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // The zip is built from scratch. The parts are [Content_Types].xml, the package and
            // workbook relationships, workbook.xml, one worksheet per sheet, and styles.xml.
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // Writes UTF-8 without a byte-order mark, and disposes each entry's stream before
                // the next entry is created.
                Action<string, string> add = (entry, text) =>
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(entry).Open(), new UTF8Encoding(false)))
                        writer.Write(text);
                };
                var types = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                var book = new StringBuilder("<workbook xmlns=\"" + Main + "\" xmlns:r=\"" + Rel + "\"><sheets>");
                // The styles relationship uses Id "rS" so it cannot collide with the worksheet Ids
                // r1, r2 and so on added below.
                var rels = new StringBuilder("<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rS\" Type=\"" + Rel + "/styles\" Target=\"styles.xml\"/>");
                // Sheets are numbered from 1. Sheet s gets part sheet{s}.xml, sheetId s and
                // relationship r{s}, which must agree across all three builders.
                for (int s = 1; s <= sheets.Length; s++)
                {
                    types.Append("<Override PartName=\"/xl/worksheets/sheet" + s + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    book.Append("<sheet name=\"" + sheets[s - 1].Item1 + "\" sheetId=\"" + s + "\" r:id=\"r" + s + "\"/>");
                    rels.Append("<Relationship Id=\"r" + s + "\" Type=\"" + Rel + "/worksheet\" Target=\"worksheets/sheet" + s + ".xml\"/>");
                    var data = new StringBuilder("<worksheet xmlns=\"" + Main + "\"><sheetData>");
                    object[][] rows = sheets[s - 1].Item2;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        data.Append("<row r=\"" + (r + 1) + "\">");
                        for (int c = 0; c < rows[r].Length; c++)
                        {
                            object v = rows[r][c];
                            // Column letters come from 'A' plus the index, so only the first 26
                            // columns (A to Z) get proper references. Row 0, column 2 becomes C1.
                            string at = " r=\"" + (char)('A' + c) + (r + 1) + "\"";
                            // Strings are written inline and escaped. A DateTime becomes its OLE
                            // serial with style 1, for example 2024-03-05 as 45356. Other non-null
                            // values are written as invariant numbers. A null cell is left out
                            // altogether, which is how a blank cell is made.
                            if (v is string)
                                data.Append("<c" + at + " t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)v) + "</t></is></c>");
                            else if (v is DateTime)
                                data.Append("<c" + at + " s=\"1\"><v>" + ((DateTime)v).ToOADate().ToString(CultureInfo.InvariantCulture) + "</v></c>");
                            else if (v != null)
                                data.Append("<c" + at + "><v>" + Convert.ToString(v, CultureInfo.InvariantCulture) + "</v></c>");
                        }
                        data.Append("</row>");
                    }
                    add("xl/worksheets/sheet" + s + ".xml", data + "</sheetData></worksheet>");
                }
                // The content types are written only after the loop, since the loop adds one
                // override per sheet.
                add("[Content_Types].xml", types + "</Types>");
                add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"r1\" Type=\"" + Rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", book + "</sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", rels + "</Relationships>");
                // Style index 1, the second xf, applies built-in number format 14, so the reader
                // treats cells with s="1" as dates.
                add("xl/styles.xml", "<styleSheet xmlns=\"" + Main + "\"><cellXfs count=\"2\"><xf numFmtId=\"0\"/><xf numFmtId=\"14\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>");
            }
        }
    }
}
