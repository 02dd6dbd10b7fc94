/*
 * Small static helpers for strings, paths, files and HTTP transfers. Files are read whole into a
 * string or a byte array. UploadDocument sends bytes with an HTTP PUT under the process's default
 * credentials, and DownloadFileFromUrl fetches a URL with the same credentials and decodes it as
 * UTF-8. Several helpers swallow errors and return null, while the network ones let exceptions
 * reach the caller.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;

namespace CommonUtilities
{
    public class Helper
    {
        public Helper()
        {
        }

        /// <summary>
        /// A string of only spaces counts as not empty.
        /// </summary>
        public static bool IsNullOrEmptyString(string input)
        {
            return input == null || input.Length == 0;
        }

        public static String GetFullFilePathFromAppDomain(string relativePath)
        {
            // Joins with a single backslash and does no normalizing, so a base directory that
            // already ends in a separator yields a doubled one, which ReplaceForwardSlash merges.
            string fullPath = AppDomain.CurrentDomain.BaseDirectory + @"\" + relativePath;
            return fullPath;
        }

        /// <summary>
        /// Reads the whole file as text; any failure, such as a missing file, is swallowed and null
        /// is returned.
        /// </summary>
        public static String GetFileContentInString(string fullPath)
        {
            string result = null;

            try
            {
                using (StreamReader sr = new StreamReader(fullPath))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return result;
        }

        public static string ReplaceForwardSlash(string fileName)
        {
            // Forward slashes become backslashes, then each doubled backslash pair is merged once,
            // so "dir/sub//f.txt" becomes "dir\sub\\f.txt" and then "dir\sub\f.txt".
            fileName = fileName.Replace("/", @"\");
            return fileName.Replace(@"\\", @"\");
        }

        public static string AddForwardSlashSuffixIfRequired(string url)
        {
            // Adds at most one slash: "a/b" becomes "a/b/" and "a/b/" stays as it is.
            if (url.EndsWith("/"))
            {
                return url;
            }

            return url + "/";
        }

        public static string RemoveForwardSlashSuffixIfExists(string url)
        {
            // Removes a single trailing slash only, so "a//" becomes "a/".
            if (url.EndsWith("/"))
            {
                string inputWithRemovedSlash = url.Substring(0, (url.Length - 1));
                return inputWithRemovedSlash;
            }

            return url;
        }

        public static bool IsValidXml(string xml)
        {
            // Any load failure returns false, including null or empty input and text with more
            // than one root element.
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.LoadXml(xml);
            }
            catch
            {
                return false;
            }

            return true;
        }

        //gets the contents of a file in as a string
        public static bool DownloadFileFromUrl(string sourceUrl, ref string urlContent)
        {
            // One decoder reads all chunks, so a multi-byte UTF-8 character split across two
            // reads is kept whole.
            const int BUFFER_SIZE = 1024 * 100; //Read 100K at a time.

            bool documentExists = false;
            Stream responseStream = null;
            StringWriter stringWriter = null;
            WebResponse myResponse = null;

            // urlContent is cleared first, so a failed download leaves it null and never leaves an
            // earlier value in it.
            urlContent = null;

            try
            {
                Console.WriteLine(" Downloading file from : " + sourceUrl);
                WebRequest myRequest = WebRequest.Create(sourceUrl);

                myRequest.PreAuthenticate = true;
                myRequest.Credentials = CredentialCache.DefaultCredentials;

                if (myRequest != null)
                {
                    myResponse = myRequest.GetResponse();
                    if (myResponse != null)
                    {
                        responseStream = myResponse.GetResponseStream();
                        stringWriter = new StringWriter();

                        byte[] responseContent = new byte[BUFFER_SIZE];
                        Decoder decoder = Encoding.UTF8.GetDecoder();
                        // The char buffer is sized by GetMaxCharCount for a full byte buffer, so
                        // one GetChars call can never overflow it.
                        char[] charContent = new char[Encoding.UTF8.GetMaxCharCount(BUFFER_SIZE)];

                        int bytesRead = 0;
                        do
                        {
                            bytesRead = responseStream.Read(responseContent, 0, responseContent.Length);
                            // Passing flush as true only on the final zero-byte read lets the
                            // decoder hold back a partial character between reads and emit
                            // whatever remains at the end.
                            int charsRead = decoder.GetChars(responseContent, 0, bytesRead, charContent, 0, bytesRead == 0);
                            stringWriter.Write(charContent, 0, charsRead);
                        } while (bytesRead > 0);

                        documentExists = true;
                    }
                }

                urlContent = stringWriter.ToString();

                return documentExists;
            }
            catch (Exception e)
            {
                Console.WriteLine(" Error Downloading file : " + sourceUrl + " Error Msg : " + e.Message);
                throw e;
            }
            finally
            {
                // Each close is guarded by a null check, so the finally block works whichever step
                // failed.
                if (myResponse != null)
                    myResponse.Close();

                if (responseStream != null)
                    responseStream.Close();

                if (stringWriter != null)
                    stringWriter.Close();
            }
        }

        //Gets the bytes of a file given a file path.
        public static byte[] GetFileBytes(string filePath)
        {
            FileStream stream = null;
            byte[] fileBytes = null;

            try
            {
                // FileMode.Open fails for a missing file; that and any read error are swallowed,
                // leaving null as the result.
                stream = new FileStream(filePath, FileMode.Open);
                fileBytes = new byte[stream.Length];
                stream.Read(fileBytes, 0, fileBytes.Length);
            }
            catch { }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return fileBytes;
        }

        public static void UploadDocument(string localFile, string remoteLocation)
        {
            BinaryWriter writer = null;
            WebRequest request = null;
            HttpWebResponse response = null;

            try
            {
                // A missing file gives null content, and the resulting exception is passed on to
                // the caller like a rejected upload.
                byte[] fileContent = GetFileBytes(localFile);

                request = WebRequest.Create(remoteLocation);
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "PUT";

                // ContentLength has to be set before GetRequestStream is called, because the body
                // length is fixed once the request stream is open.
                request.ContentLength = fileContent.Length;

                writer = new BinaryWriter(request.GetRequestStream());
                writer.Write(fileContent);
                writer.Flush();
                // Closing the writer closes the request stream, so the body is complete before
                // GetResponse. Setting writer to null stops the finally block from closing it
                // again.
                writer.Close();
                writer = null;


                // For an HTTP request, a non-success status makes GetResponse throw a
                // WebException, which reaches the caller through the rethrow.
                response = (HttpWebResponse)request.GetResponse();
                response.Close();
                response = null;
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
                throw;
            }
            finally
            {
                if (response != null)
                    response.Close();

                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// As with the file overload, errors here propagate to the caller.
        /// </summary>
        public static void UploadDocument(byte[] fileContent, string remoteFile)
        {
            // Follows the same PUT sequence as the file overload but has no catch block; a null
            // array throws at the ContentLength line before any request is sent.
            BinaryWriter writer = null;
            WebRequest request = null;
            HttpWebResponse response = null;

            try
            {
                request = WebRequest.Create(remoteFile);
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "PUT";
                request.ContentLength = fileContent.Length;

                writer = new BinaryWriter(request.GetRequestStream());
                writer.Write(fileContent, 0, fileContent.Length);
                writer.Close();
                writer = null;

                response = (HttpWebResponse)request.GetResponse();
                response.Close();
                response = null;
            }
            finally
            {
                if (response != null)
                    response.Close();

                if (writer != null)
                    writer.Close();
            }
        }

        public static string GetDateTimeStringForFilePath()
        {
            // The "u" pattern writes the local time as yyyy-MM-dd HH:mm:ssZ without converting it
            // to UTC. The result has the shape "__yyyy-MM-dd HH_mm_ssZ__": colons become
            // underscores and the space is kept.
            string currentDate = System.DateTime.Now.ToString("u");
            currentDate = currentDate.Replace(':', '_');
            currentDate = "__" + currentDate + "__";
            return currentDate;
        }

        public static string ReplaceXmlPrefix(string inputXml)
        {
            if (inputXml == null)
            {
                return null;
            }

            // Only these two exact spellings of a UTF-8 declaration are rewritten; single quotes,
            // lowercase "utf-8" or other spacing pass through unchanged.
            inputXml = inputXml.Replace(@"<?xml version=""1.0"" encoding=""UTF-8""?>", @"<?xml version=""1.0""?>");

            inputXml = inputXml.Replace(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>", @"<?xml version=""1.0""?>");

            return inputXml;
        }
    }
}
