/*
 * Uploads at most a set number of .jpg files from one directory through the object model's
 * "AddPictureDocument" action and gathers each returned node under a BulkUploadResult root. Each
 * file is read whole, base64-encoded and sent, and its result node is imported into the local
 * document before being appended. A missing directory is logged and yields an empty root.
 */
using Norrevik.DocumentDeployer.Core;
using LoggingLevel = Norrevik.DocumentDeployer.Core.Logging.LoggingLevel;
using System;
using System.IO;
using System.Xml;

namespace BulkPictureDeployer
{
    public class BulkDeployPictures
    {
        string _pathToPictures;
        int _maxPictures;

        public BulkDeployPictures(string pathToPictures, string maxPictures)
        {
            _pathToPictures = pathToPictures;
            // Non-numeric input throws here; a limit of zero or less uploads nothing.
            _maxPictures = int.Parse(maxPictures);
        }

        public XmlNode UploadPictures(IDeployerObjectModel objectModel)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<BulkUploadResult/>");
            var result = xmlDoc.SelectSingleNode("/BulkUploadResult");

            if (Directory.Exists(_pathToPictures))
            {
                // Which files fall under the limit depends on the order GetFiles returns them in.
                var files = Directory.GetFiles(_pathToPictures, "*.jpg");
                int current = 1;

                foreach (var filePath in files)
                {                                       
                    // Post-increment: with a limit of 2, the checks are 1>2 and 2>2, then 3>2
                    // returns after two uploads.
                    if (current++ > _maxPictures)
                    {
                        return result;
                    }

                    objectModel.LogLine(string.Format("Uploading document with '{0}'", filePath), LoggingLevel.Warning);
                    
                    // get the base 64 data
                    var fileAsBytes = File.ReadAllBytes(filePath);
                    var base64String = Convert.ToBase64String(fileAsBytes);

                    // upload the file encoded
                    result.AppendChild(xmlDoc.ImportNode(objectModel.ExecuteAction("AddPictureDocument",
                                                                                    "name", "Jordan",
                                                                                    "data", filePath,
                                                                                    "picture", base64String), true));
                } 
            }
            else
            {
                objectModel.LogLine(string.Format("Directory '{0}' does not exist", _pathToPictures), LoggingLevel.Errors);

            }

            return result;
        }
    }
}
