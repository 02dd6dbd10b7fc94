/*
 * Decodes base64 file content embedded in XML and marks emptied elements as nil. GetBase64Values
 * reads either a headered attachment, taking the name and size from the header, or a bare image
 * whose extension comes from the first four base64 characters.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace Norrevik.MigrationTool.Utility
{
    class XmlUtility
    {
        private const string BASE64_SIGNATURE_ATTACHMENT = @"x0lG";
        private const string BASE64_SIGNATURE_GIF = @"R0lG";
        private const string BASE64_SIGNATURE_JPG = @"/9j/";
        private const string BASE64_SIGNATURE_PNG = @"iVBO";
        private const string BASE64_PICTURE_FILENAME = "Picture";
        private const string XSI_NAMESPACE = @"http://www.w3.org/2001/XMLSchema-instance";

        internal static void SetNil(XmlNode node)
        {
            node.InnerText = string.Empty;
            // Clears the text first because an element marked xsi:nil="true" must have no content.
            node.CreateNavigator().CreateAttribute("xsi", "nil", XSI_NAMESPACE, "true");
        }

        internal static void GetBase64Values(string base64Value, out string fileName, out string fileExtension, out int fileSize, out byte[] file)
        {
            if (base64Value.StartsWith(BASE64_SIGNATURE_ATTACHMENT))
            {
                // Layout after decoding: 16 bytes read and not used, a 32-bit file size, a 32-bit
                // name length in UTF-16 characters including the terminating null, the name, then
                // the file bytes.
                int HEADER_LENGTH = 16;

                byte[] buffer = Convert.FromBase64String(base64Value);

                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        byte[] signature = new byte[HEADER_LENGTH];
                        signature = reader.ReadBytes(signature.Length);
                        fileSize = (int)reader.ReadUInt32();
                        int fileNameSize = ((int)reader.ReadUInt32());
                        fileNameSize *= 2;
                        byte[] fileNameBytes = reader.ReadBytes(fileNameSize);
                        // The length counts characters, so it is doubled to get bytes, and the
                        // last two bytes, the null character, are left out. For "a.pdf" the length
                        // is 6, giving 12 bytes of which 10 are decoded.
                        fileName = Encoding.Unicode.GetString(fileNameBytes, 0, fileNameSize - 2);
                        string preExtension;
                        SplitFileName(fileName, out preExtension, out fileExtension);

                        // ReadBytes returns fewer bytes if the buffer ends early, while fileSize
                        // keeps the header value.
                        file = reader.ReadBytes(fileSize);
                    }
                }
            }
            else
            {
                // Input shorter than four characters makes Substring throw.
                switch (base64Value.Substring(0, 4))
                {
                    case BASE64_SIGNATURE_GIF:
                        fileExtension = ".gif";
                        break;

                    case BASE64_SIGNATURE_JPG:
                        fileExtension = ".jpg";
                        break;

                    case BASE64_SIGNATURE_PNG:
                        fileExtension = ".png";
                        break;

                    // Any other prefix is given the .bmp extension.
                    default:
                        fileExtension = ".bmp";
                        break;
                }

                fileName = BASE64_PICTURE_FILENAME + fileExtension;

                file = Convert.FromBase64String(base64Value);
                fileSize = file.Length;
            }
        }

        internal static void SplitFileName(string fileName, out string preExtension, out string extension)
        {
            preExtension = Path.GetFileNameWithoutExtension(fileName);
            extension = Path.GetExtension(fileName);
        }
    }
}
