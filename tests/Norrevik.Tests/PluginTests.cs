/*
 * Tests two deployer plug-ins against a server started for each test. The picture bulk upload
 * stores up to a limit of jpg files as PictureDocument documents. The image upload stores each
 * file as a QdFile plus a QdImage linked to it and tagged with its folder names. Runs go through
 * DeployerRunner with a shipped scenario or one written to a temp folder, and Stored reads
 * documents back by id. Failing runs are checked by exit code and by the message in the output.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using Norrevik.DocDeployer.ImageUpload;
using Xunit;

namespace Norrevik.Tests
{
    // The deployer plug-ins BulkPictureDeployer (001) and ImageUpload (007) run through DocumentDeployer's Main
    // against the replacement server, started for each test on a free loopback port; what they stored is read
    // back through the server's plain document download.
    public class PluginTests : IDisposable
    {
        readonly DbxlServer.Server _server = new DbxlServer.Server();
        readonly string _url;

        public PluginTests()
        {
            _url = DeployerRunner.StartServer(_server);
        }

        public void Dispose()
        {
            _server.Stop();
        }

        XmlDocument Stored(string docId)
        {
            XmlDocument document = new XmlDocument();
            // Downloads a document's XML by id; an id the server lacks throws WebException, which
            // the picture test uses to show no third document exists.
            document.LoadXml(new WebClient().DownloadString(_url + "/Documents/" + docId + "/file.xml"));
            return document;
        }

        static string Text(XmlNode node, string localName)
        {
            // Matches by local name anywhere in the document, ignoring namespaces, and joins the
            // texts with commas.
            return string.Join(",", node.SelectNodes("//*[local-name()='" + localName + "']").Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void BulkDeployPicturesUploadsTwoOfThreeJpgsAndLogsAMissingFolder()
        {
            string folder = DeployerRunner.TempFolder(), results = Path.Combine(folder, "results.xml"), output;
            for (int i = 1; i <= 3; i++)
                File.WriteAllBytes(Path.Combine(folder, "p" + i + ".jpg"), new byte[] { 0xFF, 0xD8, (byte)i, 0xFF, 0xD9 });
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");

            // MaxPictures=2 caps the upload at two of the three pictures.
            int rc = DeployerRunner.Run(out output, "Scenarios/BulkDeployPictures.xml", "BulkDeployPictures", results,
                "--PicturesPath=" + folder, "--MaxPictures=2", "--DBXLUrl=" + _url);
            Assert.True(rc == 0, output);
            XmlDocument log = new XmlDocument();
            log.Load(results);
            XmlNode[] added = log.SelectNodes("//BulkUploadResult/ActionResult/AddPictureDocument").Cast<XmlNode>().ToArray();
            // Each upload's DbxlResult is the new doc id, 1 and 2 on the fresh server.
            Assert.Equal(new[] { "1", "2" }, added.Select(a => a.SelectSingleNode("ActionResult/DbxlResult").InnerText));
            // Two different source files were uploaded.
            Assert.Equal(2, added.Select(a => a.SelectSingleNode("Input/@data").Value).Distinct().Count());
            foreach (XmlNode a in added)
            {
                string path = a.SelectSingleNode("Input/@data").Value;
                XmlDocument stored = Stored(a.SelectSingleNode("ActionResult/DbxlResult").InnerText);
                // The stored Picture element is the file's bytes in base64.
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(path)), Text(stored, "Picture"));
                Assert.Equal("Jordan", Text(stored, "Name"));
                Assert.Contains("doctype=\"PictureDocument\"", stored.OuterXml);
            }
            // No third document was stored.
            Assert.Throws<WebException>(() => Stored("3"));

            string missing = Path.Combine(folder, "none");
            // A missing folder is only logged: the run still exits 0 and writes an empty result
            // element.
            rc = DeployerRunner.Run(out output, "Scenarios/BulkDeployPictures.xml", "BulkDeployPictures", results,
                "--PicturesPath=" + missing, "--MaxPictures=2", "--DBXLUrl=" + _url);
            Assert.True(rc == 0, output);
            Assert.Contains("Directory '" + missing + "' does not exist", output);
            log.Load(results);
            Assert.Equal("<BulkUploadResult />", log.SelectSingleNode("//BulkUploadResult").OuterXml);
        }

        /// <summary>
        /// Registers the ImageUpload class under the alias Images. Types creates QdFile and QdImage
        /// from one template, and Upload passes path, domain and deep to UploadFiles.
        /// </summary>
        const string ImageActions = @"
  <Classes><dd:Class Assembly='Norrevik.DocDeployer.ImageUpload' Name='Norrevik.DocDeployer.ImageUpload.ImageUpload' Alias='Images' /></Classes>
  <ActionDefinitions>
    <ActionDefinition name='Types'><Variables><Variable name='template' /></Variables><Methods>
      <Method class='Core' name='SetDocumentType'><LiteralParameter>QdFile</LiteralParameter><XPathParameter>$template</XPathParameter></Method>
      <Method class='Core' name='SetDocumentType'><LiteralParameter>QdImage</LiteralParameter><XPathParameter>$template</XPathParameter></Method>
    </Methods></ActionDefinition>
    <ActionDefinition name='Upload'><Variables><Variable name='path' /><Variable name='domain' /><Variable name='deep' /></Variables><Methods>
      <Method class='Images' name='UploadFiles'><XPathParameter>$path</XPathParameter><XPathParameter>$domain</XPathParameter><XPathParameter>$deep</XPathParameter></Method>
    </Methods></ActionDefinition>
  </ActionDefinitions>";

        static string Upload(string path, string domain, string deep)
        {
            // Values go in as plain param text, so an empty domain is an empty param.
            return "<Action name='Upload'><param name='path'>" + path + "</param><param name='domain'>" + domain + "</param><param name='deep'>" + deep + "</param></Action>";
        }

        [Fact]
        public void ImageUploadStoresAQdFileAndAQdImageWithFolderTagsPerFile()
        {
            string folder = DeployerRunner.TempFolder(), root = Path.Combine(folder, "Photos"), output;
            Directory.CreateDirectory(Path.Combine(root, "2020"));
            File.WriteAllText(Path.Combine(root, "a.jpg"), "a");
            File.WriteAllText(Path.Combine(root, "2020", "b.jpg"), "b");
            File.WriteAllText(Path.Combine(folder, "template.xml"), "<template/>");
            // Run Up makes both types, then uploads deep into domain 7 and shallow with no domain.
            string scenario = DeployerRunner.WriteScenario(folder, ImageActions + "<Runs><Run name='Up'><Action name='Types'><param name='template'>" + folder
                + "/template.xml</param></Action>" + Upload(root, "7", "true") + Upload(root, "", "false") + "</Run></Runs>");

            // The qRulesLink checked below starts with this server URL.
            int rc = DeployerRunner.Run(out output, scenario, "Up", Path.Combine(folder, "results.xml"), "--DBXLUrl=" + _url, "--DBXLRoot=" + _url);
            Assert.True(rc == 0, output);
            // Each match captures the file name, the QdFile doc id and the QdImage doc id from one
            // file's log lines.
            MatchCollection uploads = Regex.Matches(output, @"Uploading file '.*[/\\](\w+\.jpg)' to DBXL\.\s+Uploaded with docId (\d+)\. Creating QdImage record\.\s+Uploaded QdImage record with DocId (\d+)\.");
            // The deep upload gives a.jpg and b.jpg in domain 7, with b.jpg tagged by both
            // folders; the shallow one gives only a.jpg, with an empty DomainId.
            string[][] expected = { new[] { "a.jpg", "7", "Photos" }, new[] { "b.jpg", "7", "Photos,2020" }, new[] { "a.jpg", "", "Photos" } };
            Assert.Equal(expected.Length, uploads.Count);
            for (int i = 0; i < expected.Length; i++)
            {
                string fileId = uploads[i].Groups[2].Value;
                XmlDocument file = Stored(fileId), image = Stored(uploads[i].Groups[3].Value);
                Assert.Contains("doctype=\"QdFile\" name=\"" + expected[i][0] + "\"", file.OuterXml);
                Assert.Equal(expected[i][1], Text(file, "DomainId"));
                Assert.NotEmpty(Text(file, "File"));
                Assert.Contains("doctype=\"QdImage\" name=\"" + expected[i][0] + "\"", image.OuterXml);
                Assert.Equal(expected[i][2], Text(image, "Tag"));
                // The QdImage points back to its QdFile both by id and by a file download link
                // built from that id.
                Assert.Equal(fileId, image.SelectSingleNode("//@*[local-name()='qdFileDocId']").Value);
                Assert.Equal(_url + "/Documents/" + fileId + "/" + fileId + ".xml?cmd=file", image.SelectSingleNode("//@*[local-name()='qRulesLink']").Value);
            }
            // One summary per UploadFiles call: two files deep, one shallow.
            Assert.Contains("Successfully uploaded 2 files.", output);
            Assert.Contains("Successfully uploaded 1 file.", output);

            // The console entry: the same upload on its own stand-in object model, which answers docId 50.
            TextWriter console = Console.Out;
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            try
            {
                Assert.Equal("<UploadFileResult />", new ImageUploadExtern().UploadFiles(root, "", "true").OuterXml);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Both files log the same QdImage id, 50.
            Assert.Equal(2, Regex.Matches(written.ToString(), "Uploaded QdImage record with DocId 50").Count);
            Assert.Contains("Successfully uploaded 2 files.", written.ToString());
        }

        [Fact]
        public void PluginMistakesEndTheRunWithTheirMessages()
        {
            string folder = DeployerRunner.TempFolder(), output;
            string scenario = DeployerRunner.WriteScenario(folder, ImageActions + "<Runs><Run name='BadDeep'>" + Upload(folder, "", "yes")
                + "</Run><Run name='NoFolder'>" + Upload(folder + "/none", "", "true") + "</Run></Runs>");
            // Both plug-in errors end with exit code 2; the first is a deep value outside true,
            // false, 1 and 0.
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "BadDeep", "--DBXLUrl=" + _url));
            Assert.Contains("Invalid value for deep parameter: 'yes'. Allowable values are true, false, 1, or 0.", output);
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "NoFolder", "--DBXLUrl=" + _url));
            Assert.Contains("Error occurred listing files in directory " + folder + "/none", output);

            // BulkDeployPictures parses its limit when it is built: a limit that is no number fails the run.
            Assert.Equal(3, DeployerRunner.Run(out output, "Scenarios/BulkDeployPictures.xml", "BulkDeployPictures",
                "--PicturesPath=" + folder, "--MaxPictures=two", "--DBXLUrl=" + _url));
            // A limit that fails to parse ends the run with exit code 3, and the parse error's
            // message reaches the output.
            Assert.Contains("Input string was not in a correct format", output);
        }
    }
}
