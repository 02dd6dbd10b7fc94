/*
 * Offers UploadFiles without an object model argument: each instance builds one console-writing
 * object model at Normal logging level and one ImageUpload, and forwards every call to them.
 */
using System;
using Norrevik.DocumentDeployer.Core;
using System.Xml;

namespace Norrevik.DocDeployer.ImageUpload
{
    public class ImageUploadExtern
    {
        IDeployerObjectModel m_om;
        ImageUpload m_upload;

        public ImageUploadExtern()
        {
            m_om = new ImageUploadDeployerOM(Console.Out, LoggingLevel.Normal);
            m_upload = new ImageUpload();
        }

        public XmlNode UploadFiles(
            string path,
            string domainId,
            string deep)
        {
            return m_upload.UploadFiles(m_om, path, domainId, deep);
        }
    }
}
