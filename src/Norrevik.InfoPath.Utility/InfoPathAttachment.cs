/*
 * Packs a file name and its bytes into the byte layout, and the base64 text, that an InfoPath
 * attachment control stores, and unpacks such text back into an InfoPathAttachment. Encoding
 * builds a 24-byte header from AttachmentStructure through NewHeaderStructure, marshals it to
 * bytes, then appends the UTF-16 file name and the raw file bytes. Decoding reverses this: it
 * base64-decodes the first 32 characters as the header, checks signature, header size and lengths,
 * then decodes just enough of the following characters to hold the name and the data.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Norrevik.InfoPath.Utility
{
    public class InfoPathAttachment
    {
        /// <summary>
        /// Both fields are filled only by DecodeAttachment; the encode methods are static and take
        /// the name and data as parameters instead.
        /// </summary>
        public string FileName;
        public byte[] FileData;

        /// <summary>
        /// Rounds the byte count up to whole 3-byte groups of four characters each: 24 bytes gives
        /// 8 groups and 32 characters, while 25 bytes gives ceil(8.33) = 9 groups and 36
        /// characters.
        /// </summary>
        public static int Base64EncodedLength(int cb)
        {
            return Convert.ToInt32(Math.Ceiling(cb / 3.0) * 4);
        }

        /// <summary>
        /// This structure corresponds to an InnerText element on an xsd:base64Binary element that was
        /// created using an InfoPath attachment control.
        /// 
        /// The value of this element will have a leading 24-byte sequence in preparation for Base64 encoding.
        /// This leading byte sequence is encapsulated by this structure.
        /// 
        /// Additionally, the header encodes as 32 characters in base64.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct AttachmentStructure
        {
            public Int32 Signature;
            public Int32 HeaderSize;
            public Int32 InfopathVersion;
            public Int32 Reserved;
            public Int32 Filesize;
            public Int32 FilenameCharLen;
        }

        /// <summary>
        /// Copies the decoded header bytes into unmanaged memory and reads them back as the struct;
        /// the copy is made only when the array is exactly the struct size of 24 bytes.
        /// </summary>
        private static AttachmentStructure BytesToHeaderStructure(byte[] rg)
        {
            int cb = Marshal.SizeOf(typeof(AttachmentStructure));
            IntPtr ptr = Marshal.AllocHGlobal(cb);

            if (rg.Length == cb)
            {
                Marshal.Copy(rg, 0, ptr, cb);
            }

            AttachmentStructure structure =
                (AttachmentStructure)Marshal.PtrToStructure(ptr, typeof(AttachmentStructure));

            // PtrToStructure returned a struct value, so the unmanaged buffer can be released
            // before returning it.
            Marshal.FreeHGlobal(ptr);
            return structure;
        }

        private static AttachmentStructure NewHeaderStructure(string filename, byte[] fileData)
        {
            // Encoding defaults: header size 20 is the struct size less 4, which DecodeAttachment
            // checks, and the signature is the same constant DecodeAttachment requires.
            return NewHeaderStructure(filename, fileData, 20, 1, 1095125447, 0);
        }

        private static AttachmentStructure NewHeaderStructure(string filename, byte[] fileData, int headerSize, int infoPathVersion, int signature, int reserved)
        {
            AttachmentStructure structure;
            structure.Signature = signature;
            structure.HeaderSize = headerSize;
            structure.InfopathVersion = infoPathVersion;
            structure.Reserved = reserved;
            // Holds the name length in UTF-16 chars, not bytes; the byte length of the name is
            // this value times two.
            structure.FilenameCharLen = filename.Length;
            structure.Filesize = fileData.Length;
            return structure;
        }

        /// <summary>
        /// Base64 Encodes a file given the specified information
        /// </summary>
        /// <param name="filename">The file name</param>
        /// <param name="fileData">The file data</param>
        /// <returns>An encoded file that can serve as an InnerText value for a base64binary field containing an InfoPath attachment.</returns>
        public static string EncodeFileToBase64(string filename, byte[] fileData)
        {
            return Convert.ToBase64String(EncodeFileToByteArray(filename, fileData));
        }

        public static byte[] EncodeFileToByteArray(string filename, byte[] fileData)
        {
            int headerSize = Marshal.SizeOf(typeof(AttachmentStructure));
            AttachmentStructure s = NewHeaderStructure(filename, fileData);

            IntPtr ptr = Marshal.AllocHGlobal(headerSize);
            // Marshals the struct in its packed sequential layout, so rgHeader receives the six
            // Int32 fields as 24 bytes in declaration order.
            Marshal.StructureToPtr(s, ptr, true);

            byte[] rgHeader = new byte[headerSize];
            Marshal.Copy(ptr, rgHeader, 0, Marshal.SizeOf(s));
            Marshal.FreeHGlobal(ptr);

            // Counts two bytes per name char to match the Encoding.Unicode bytes written below;
            // for example, a 5-char name and a 7-byte file give 24 + 10 + 7 = 41 bytes.
            int totalLength = rgHeader.Length + filename.Length * 2 + fileData.Length;
            byte[] rgTotal = new byte[totalLength];

            int idx = 0;
            foreach (byte b in rgHeader)
            {
                rgTotal[idx] = b;
                idx++;
            }

            byte[] rgFilename = Encoding.Unicode.GetBytes(filename);
            foreach (byte b in rgFilename)
            {
                rgTotal[idx] = b;
                idx++;
            }

            foreach (byte b in fileData)
            {
                rgTotal[idx] = b;
                idx++;
            }

            return rgTotal;
        }

        public static InfoPathAttachment DecodeAttachment(string InnerTextAttachment)
        {
            InfoPathAttachment attachment = new InfoPathAttachment();

            byte[] rg;
            // The 24-byte header is a multiple of 3, so its base64 form is exactly 32 characters
            // with no padding, which lets the header be decoded separately and the body start
            // cleanly at character 32.
            int headerCharSize = Base64EncodedLength(Marshal.SizeOf(typeof(AttachmentStructure)));

            if (InnerTextAttachment.Length < headerCharSize)
            {
                throw new Exception("Encoded string is not long enough to include header.");
            }

            rg = Convert.FromBase64String(InnerTextAttachment.Substring(0, headerCharSize));
            AttachmentStructure attachmentStructure = BytesToHeaderStructure(rg);

            if (!attachmentStructure.Signature.Equals(1095125447))
            {
                throw new Exception("Signature does not match InfoPath attachment signature.");
            }

            // The expected HeaderSize is the struct size minus 4, which is 20, the value
            // NewHeaderStructure writes by default.
            int cbShouldBe = Marshal.SizeOf(attachmentStructure.GetType()) - 4;
            if (!attachmentStructure.HeaderSize.Equals(cbShouldBe))
            {
                throw new Exception("Header size does not match expected size.");
            }

            // the file information is appended to the end of the header string
            // it consists of a unicode encoded string for the filename
            // and the byte array pulled right off the source file.
            if (attachmentStructure.FilenameCharLen < 0 || attachmentStructure.Filesize < 0)
            {
                throw new Exception("Header contains invalid file name or file size.");
            }

            // Computed as long so that the name length times two plus the file size cannot
            // overflow before the length checks below.
            long bodyByteSize = (long)attachmentStructure.FilenameCharLen * 2 + attachmentStructure.Filesize;

            // In integer math, (n + 2) / 3 * 4 is the padded base64 length of n bytes; for
            // example, 17 body bytes need 19 / 3 * 4 = 24 characters.
            if ((long)InnerTextAttachment.Length - headerCharSize < (bodyByteSize + 2) / 3 * 4)
            {
                throw new Exception("Encoded string is not long enough to include body.");
            }

            int bodyCharSize = Base64EncodedLength((int)bodyByteSize);

            // Decodes only the characters the body needs, so any text after them is ignored.
            byte[] rgBody = Convert.FromBase64String(InnerTextAttachment.Substring(headerCharSize, bodyCharSize));

            if (rgBody.Length < bodyByteSize)
            {
                throw new Exception("Encoded string is not long enough to include body.");
            }

            // The first FilenameCharLen * 2 body bytes are the UTF-16 name, and the file bytes
            // follow directly after them.
            attachment.FileName = Encoding.Unicode.GetString(rgBody, 0, attachmentStructure.FilenameCharLen * 2);

            attachment.FileData = (byte[])Array.CreateInstance(typeof(byte), attachmentStructure.Filesize);
            Array.Copy(rgBody, attachmentStructure.FilenameCharLen * 2, attachment.FileData, 0, attachmentStructure.Filesize);
  
            return attachment;
        }
    }
}
