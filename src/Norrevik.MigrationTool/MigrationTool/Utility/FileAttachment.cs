/*
 * Immutable carrier for one decoded file: its base64 text, raw bytes, name, extension and size,
 * set once by the internal constructor.
 */
namespace Norrevik.MigrationTool.Utility
{
    class FileAttachment
    {
        public string Base64 { get; private set; }
        public byte[] Bytes { get; private set; }
        public string FileName { get; private set; }
        public string Extension { get; private set; }
        /// <summary>
        /// Given separately from Bytes, so it can differ from Bytes.Length.
        /// </summary>
        public long Size { get; private set; }

        internal FileAttachment(string base64, byte[] bytes, string fileName, string extension, long size)
        {
            this.Base64 = base64;
            this.Bytes = bytes;
            this.FileName = fileName;
            this.Extension = extension;
            this.Size = size;
        }
    }
}
