/*
 * Uploads the non-hidden files of a directory, optionally with its subdirectories, as pairs of
 * InfoPath-style XML records through the deployer object model. UploadFiles parses the deep flag
 * and has BuildFileList collect each file with the chain of directory names leading to it. It then
 * calls UploadFile for each file. UploadFile first stores the base64-encoded file in a QdFile
 * record built by CreateFileXml, then uses the returned doc id to store a QdImage record, built by
 * CreateImageXml, that links back to it and carries the directory names as tags. Per-file failures
 * are logged and collected, and are reported together in one exception once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Norrevik.DocumentDeployer.Core;
using Norrevik.Dbxl.Client;
using CoreLogging = Norrevik.DocumentDeployer.Core.Logging;
using Norrevik.InfoPath.Utility;

namespace Norrevik.DocDeployer.ImageUpload
{
    public class ImageUpload
    {
        /// <summary>
        /// Template for the record that holds the file itself; CreateFileXml fills File with the
        /// encoded content, and fills DomainId only when a positive id is given.
        /// </summary>
        const string c_qdFileXml =
@"<?xml version='1.0' encoding='utf-8'?>
<?mso-infoPathSolution name='urn:schemas-microsoft-com:office:infopath:QdFile-http-QSHP2010-NorrevikWebServicev20110727125415:-myXSD-2008-08-21T22-28-06' href='manifest.xsf' solutionVersion='1.0.0.2' productVersion='12.0.0' PIVersion='1.0.0.0' ?>
<?mso-application progid='InfoPath.Document'?>
<?mso-infoPath-file-attachment-present ?>
<my:QdFile xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:my='http://schemas.microsoft.com/office/infopath/2003/myXSD/2008-08-21T22:28:06' xmlns:xd='http://schemas.microsoft.com/office/infopath/2003'>
	<my:File></my:File>
	<my:DomainId></my:DomainId>
</my:QdFile>";
        /// <summary>
        /// Template for the image record; CreateImageXml fills the three attributes on Image, the
        /// Title and the Tags children, and leaves the other fields as written here.
        /// </summary>
        const string c_imageXml =
@"<?xml version='1.0' encoding='utf-8'?>
<?mso-infoPathSolution name='urn:schemas-microsoft-com:office:infopath:QdImage-http-QSHP2010-NorrevikWebServicev20110714122811:-myXSD-2009-01-23T19-16-16' href='manifest.xsf' solutionVersion='1.0.0.3' productVersion='12.0.0' PIVersion='1.0.0.0' ?>
<?mso-application progid='InfoPath.Document' versionProgid='InfoPath.Document.2'?>
<my:QdImage xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:s3='#RowsetSchema' xmlns:s2='urn:schemas-microsoft-com:rowset' xmlns:s1='http://schemas.microsoft.com/sharepoint/soap/' xmlns:tns='http://norrevik.com/webservices/' xmlns:dfs='http://schemas.microsoft.com/office/infopath/2003/dataFormSolution' xmlns:http='http://schemas.xmlsoap.org/wsdl/http/' xmlns:soap12='http://schemas.xmlsoap.org/wsdl/soap12/' xmlns:mime='http://schemas.xmlsoap.org/wsdl/mime/' xmlns:soapenc='http://schemas.xmlsoap.org/soap/encoding/' xmlns:tm='http://microsoft.com/wsdl/mime/textMatching/' xmlns:soap='http://schemas.xmlsoap.org/wsdl/soap/' xmlns:wsdl='http://schemas.xmlsoap.org/wsdl/' xmlns:ns1='http://norrevik.com/databaseservice' xmlns:ns2='http://schemas.xmlsoap.org/soap/envelope/' xmlns:ns3='http://schemas.microsoft.com/office/infopath/2003/myXSD/2008-08-21T22:28:06' xmlns:d='http://schemas.microsoft.com/office/infopath/2003/ado/dataFields' xmlns:my='http://schemas.microsoft.com/office/infopath/2003/myXSD/2009-01-23T19:16:16' xmlns:xd='http://schemas.microsoft.com/office/infopath/2003'>
	<my:UserName></my:UserName>
	<my:Image my:qRulesLink='' my:qRulesFilename='' my:qdFileDocId='' xsi:nil='true'></my:Image>
	<my:DateTaken xsi:nil='true'></my:DateTaken>
	<my:Title></my:Title>
	<my:Subject></my:Subject>
	<my:Location></my:Location>
	<my:Creator></my:Creator>
	<my:Copyright></my:Copyright>
	<my:IsPrivate>false</my:IsPrivate>
	<my:Tags />
</my:QdImage>
";

        /// <summary>
        /// Must match the namespace of the my prefix in c_imageXml, so that Tag elements written by
        /// CreateImageXml land in the same namespace as their Tags parent.
        /// </summary>
        const string c_image_namespace = "http://schemas.microsoft.com/office/infopath/2003/myXSD/2009-01-23T19:16:16";

        /// <summary>
        /// Element name of the empty node that MakeReturnNode returns on success.
        /// </summary>
        internal const string ResultNodeName = "UploadFileResult";

        /// <summary>
        /// Returns an empty result node when every attempted upload succeeds; otherwise it throws
        /// after logging. Files uploaded before a failure stay uploaded, because nothing is rolled
        /// back.
        /// </summary>
        public XmlNode UploadFiles(
            IDeployerObjectModel objectModel,
            string path,
            string domainId,
            string deep)
        {
            bool deepValue;
            try
            {
                // XmlConvert.ToBoolean accepts only the XML Schema forms true, false, 1 and 0, so
                // values such as 'True' or 'yes' fall into the catch below.
                deepValue = XmlConvert.ToBoolean(deep);
            }
            catch
            {
                throw new DeployerCoreException("Invalid value for deep parameter: '{0}'. Allowable values are true, false, 1, or 0.", deep);
            }

            List<UploadFileInfo> fileNames = new List<UploadFileInfo>();
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                // The whole list is built before any upload starts, so a listing error, such as a
                // missing directory, ends the call with nothing uploaded.
                BuildFileList(fileNames, dirInfo, deepValue);
            }
            catch (Exception e)
            {
                throw new DeployerCoreException(@"Error occurred listing files in directory {0}: {1}", path, e.Message);
            }

            List<string> failureList = new List<string>();
            int successCount = 0;

            foreach (UploadFileInfo fileInfo in fileNames)
            {
                // Checked before each file. After a cancel, the remaining files are neither
                // counted nor listed as failures, so the call can still return normally.
                if (objectModel.CancelCurrentOperation)
                {
                    objectModel.LogLine("Execution aborted at user's request", CoreLogging.LoggingLevel.Normal);
                    break;
                }

                try
                {
                    UploadFile(objectModel, fileInfo, domainId);
                    ++successCount;
                }
                catch (DeployerCoreException e)
                {
                    // These exceptions already carry a full message that names the file; other
                    // exceptions get the path added in the next catch.
                    objectModel.LogLine(e.Message, CoreLogging.LoggingLevel.Errors);
                    failureList.Add(fileInfo.FilePath);
                }
                catch (Exception e)
                {
                    objectModel.LogLine(string.Format("Error occurred trying to upload file {0}: {1}", fileInfo.FilePath, e.Message), CoreLogging.LoggingLevel.Errors);
                    failureList.Add(fileInfo.FilePath);
                }
            }

            // Example: a count of 1 logs 'Successfully uploaded 1 file.' and a count of 3 logs
            // 'Successfully uploaded 3 files.'
            objectModel.LogLine(string.Format("Successfully uploaded {0} file{1}.", successCount, successCount == 1 ? "" : "s"), CoreLogging.LoggingLevel.Normal);

            if (failureList.Count > 0)
            {
                // Joins the full paths, so two failures read 'C:\x\a.jpg', 'C:\x\b.png' inside the
                // message's quotes.
                throw new DeployerCoreException(
                    "Uploading the following files failed: '{0}'",
                    string.Join("', '", failureList.ToArray()));
            }

            return MakeReturnNode();
        }

        /// <summary>
        /// One file to upload: its bare name, its full path, and the directory names from the
        /// chosen root down to its folder, which later become tags.
        /// </summary>
        class UploadFileInfo
        {
            internal string FileName;
            internal string FilePath;
            internal string[] PathParts;

            internal UploadFileInfo(string fileName, string filePath, string[] pathParts)
            {
                FileName = fileName;
                FilePath = filePath;
                PathParts = pathParts;
            }
        }

        /// <summary>
        /// Starts the recursion with no path steps, so the root directory's own name becomes the
        /// first step.
        /// </summary>
        static void BuildFileList(List<UploadFileInfo> fileNames, DirectoryInfo dirInfo, bool deep)
        {
            BuildFileList(fileNames, dirInfo, deep, new string[] { });
        }

        static void BuildFileList(List<UploadFileInfo> fileNames, DirectoryInfo dirInfo, bool deep, string[] pathSteps)
        {
            // A new array per directory keeps sibling directories from sharing steps; all files in
            // one directory share this array, which is not changed afterwards. Example: root
            // 'pics' with subfolder 'trips' gives ['pics'] for root files and ['pics','trips'] for
            // files in trips.
            string[] newPathSteps = new string[pathSteps.Length + 1];
            pathSteps.CopyTo(newPathSteps, 0);
            newPathSteps[pathSteps.Length] = dirInfo.Name;

            FileInfo[] children = dirInfo.GetFiles();
            foreach (FileInfo fi in children)
            {
                if ((fi.Attributes & FileAttributes.Hidden) == 0)
                {
                    fileNames.Add(new UploadFileInfo(fi.Name, fi.FullName, newPathSteps));
                }
            }

            if (deep)
            {
                DirectoryInfo[] allDirs = dirInfo.GetDirectories();
                foreach (DirectoryInfo di in allDirs)
                {
                    // A hidden directory is skipped together with its whole subtree.
                    if ((di.Attributes & FileAttributes.Hidden) == 0)
                    {
                        BuildFileList(fileNames, di, deep, newPathSteps);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the two records in order, because the image record needs the doc id of the file
        /// record. A doc id of zero or less counts as failure and is thrown, so UploadFiles records
        /// the path. If the second step fails, the file record from the first step remains.
        /// </summary>
        XmlNode UploadFile(IDeployerObjectModel objectModel, UploadFileInfo fileInfo, string domainId)
        {
            objectModel.LogLine(string.Format("Uploading file '{0}' to DBXL.", fileInfo.FilePath), CoreLogging.LoggingLevel.Normal);

            long fileSize;
            XmlDocument qdFileXml = CreateFileXml(fileInfo.FilePath, fileInfo.FileName, domainId, out fileSize);

            int docId;
            string refId;
            // The file size is passed as text, for example '2048 bytes'.
            objectModel.AddDocument("QdFile", qdFileXml.OuterXml, fileInfo.FileName, "Document Deployer", fileSize + " bytes", out docId, out refId);

            if (docId > 0)
            {
                objectModel.LogLine(string.Format("Uploaded with docId {0}. Creating QdImage record.", docId), CoreLogging.LoggingLevel.Normal);

                // create QdImage entry
                string fileUrl = objectModel.ResolveXPath("$DBXLRoot");
                // Ensures exactly one slash comes before 'Documents' in the link that
                // CreateImageXml builds.
                if (!fileUrl.EndsWith("/"))
                {
                    fileUrl = fileUrl + "/";
                }

                XmlDocument qdImageXml = CreateImageXml(fileUrl, fileInfo.FileName, docId, fileInfo.PathParts);

                // docId and refId are overwritten here with the image record's ids.
                objectModel.AddDocument("QdImage", qdImageXml.OuterXml, fileInfo.FileName, "Document Deployer", string.Empty, out docId, out refId);
                if (docId > 0)
                {
                    objectModel.LogLine(string.Format("Uploaded QdImage record with DocId {0}.", docId), CoreLogging.LoggingLevel.Normal);
                }
                else
                {
                    throw new DeployerCoreException("Error occurred uploading QdImage record for file with path '{0}'.", fileInfo.FilePath);
                }
            }
            else
            {
                throw new DeployerCoreException("Error occurred uploading file with path '{0}'.", fileInfo.FilePath);
            }

            return MakeReturnNode();
        }

        /// <summary>
        /// Fills the image template. Example: root 'root/', file 'a.jpg' and docId 42 give
        /// qRulesLink 'root/Documents/42/42.xml?cmd=file', set qRulesFilename and Title to 'a.jpg',
        /// and set qdFileDocId to '42'.
        /// </summary>
        private XmlDocument CreateImageXml(string dbxlUrl, string fileName, int docId, string[] tags)
        {
            XmlDocument qdImage = new XmlDocument();
            qdImage.LoadXml(c_imageXml);

            // Matching on local-name lets the query run without a namespace manager.
            XmlNode qRulesLinkAttr = qdImage.SelectSingleNode("//@*[local-name() = 'qRulesLink']");
            qRulesLinkAttr.InnerText = string.Format("{0}Documents/{1}/{1}.xml?cmd=file", dbxlUrl, docId);

            XmlNode qRulesFilenameAttr = qdImage.SelectSingleNode("//@*[local-name() = 'qRulesFilename']");
            qRulesFilenameAttr.InnerText = fileName;

            XmlNode qdFileDocIdAttr = qdImage.SelectSingleNode("//@*[local-name() = 'qdFileDocId']");
            qdFileDocIdAttr.InnerText = docId.ToString();

            XmlNode titleNode = qdImage.SelectSingleNode("//*[local-name() = 'Title']");
            titleNode.InnerText = fileName;

            if (tags != null && tags.Length != 0)
            {
                XmlNode tagsNode = qdImage.SelectSingleNode("//*[local-name() = 'Tags']");
                // The navigator's writer inserts the written elements under Tags when the using
                // block closes it.
                using (XmlWriter xw = tagsNode.CreateNavigator().AppendChild())
                {
                    foreach (string tag in tags)
                    {
                        // Empty path steps produce no Tag element.
                        if (!string.IsNullOrEmpty(tag))
                        {
                            xw.WriteElementString("my", "Tag", c_image_namespace, tag);
                        }
                    }
                }
            }

            return qdImage;
        }

        /// <summary>
        /// Reads the whole file into memory, reports its length through fileSize, and places the
        /// encoded form in File.
        /// </summary>
        private XmlDocument CreateFileXml(string path, string fileName, string domainId, out long fileSize)
        {
            byte[] fileBytes;
            using (FileStream fs = File.OpenRead(path))
            {
                fileSize = fs.Length;
                fileBytes = new byte[fileSize];
                fs.Read(fileBytes, 0, (int)fileSize);
            }

            // Encoding is delegated to InfoPathAttachment, which also receives the file name.
            string fileBase64 = GetFileBase64(fileName, fileBytes);

            XmlDocument qdFile = new XmlDocument();
            qdFile.LoadXml(c_qdFileXml);

            XmlNode fileNode = qdFile.SelectSingleNode("//*[local-name() = 'File']");
            fileNode.InnerText = fileBase64;

            long parsedDomainId;
            // Example: '15' sets DomainId to 15, while '0', '-3', 'abc' or null leave it empty.
            // Re-formatting the parsed value also drops leading zeros, so '007' is written as 7.
            if (long.TryParse(domainId, out parsedDomainId) && parsedDomainId > 0)
            {
                XmlNode domainIdNode = qdFile.SelectSingleNode("//*[local-name() = 'DomainId']");
                domainIdNode.InnerText = parsedDomainId.ToString();
            }

            return qdFile;
        }

        string GetFileBase64(string fileName, byte[] fileBytes)
        {
            return InfoPathAttachment.EncodeFileToBase64(fileName, fileBytes);
        }

        static void AppendImageNode(XmlNode parent, string fileName, int docId)
        {
            using (XmlWriter xw = parent.CreateNavigator().AppendChild())
            {
                xw.WriteStartElement("File");
                xw.WriteAttributeString("name", fileName);
                xw.WriteAttributeString("docId", docId.ToString());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Creates the element in a fresh document and returns it without adding it to that
        /// document, so callers get an empty UploadFileResult element.
        /// </summary>
        internal static XmlNode MakeReturnNode()
        {
            XmlDocument resultDocument = new XmlDocument();
            XmlNode result = resultDocument.CreateElement(ResultNodeName);
            return result;
        }
    }
}
