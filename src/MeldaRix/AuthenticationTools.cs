using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Services.Protocols;

namespace MeldaRix
{
    /// <summary>
    /// Helpers to turn a 401 response into credentials through a caller-supplied callback.
    /// </summary>
    public class AuthenticationTools
    {
        /// <summary>
        /// Callback that obtains credentials for the given url and authentication challenge.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="authenticationType"></param>
        /// <returns></returns>
        public delegate ICredentials GetCredentialsDelegate(Uri url, string authenticationType);

        /// <summary>
        /// Attempts to get the authentication type from an http request that was satisfied with an unauthorized response.
        /// </summary>
        /// <param name="webResponse"></param>
        /// <returns></returns>
        public static string GetAuthenticationType(HttpWebResponse webResponse)
        {
            // Reads only the first WWW-Authenticate value as the header collection returns it;
            // several challenges may arrive joined by commas.
            string authenticateHeader = webResponse.Headers["WWW-Authenticate"];

            // If there is no authentication header or it contains NTLM, then return NTLM.
            if (authenticateHeader == null || authenticateHeader.Contains("NTLM"))
                return "NTLM";

            // Get the auth header and pull out the authenication method.
            // Default to NTLM as this function should only be called after an unauthorized response was encountered.
            if (!string.IsNullOrEmpty(authenticateHeader))
            {
                // The scheme is the first space-separated token, e.g. "Negotiate" from "Negotiate
                // abc"; a comma-joined list keeps its comma on the first token.
                string[] headerParts = authenticateHeader.Split(' ');
                if (headerParts.Length > 0)
                    return headerParts[0];
            }

            return "NTLM";
        }

        /// <summary>
        /// Handles an unauthorized exception by retrieving an authentication type and credentials via a callback.
        /// </summary>
        /// <param name="exception">Exception to process.</param>
        /// <param name="url">Url being requested</param>
        /// <param name="getCredentials">Callback to get credentials</param>
        /// <returns>Credentials to retry with or null.</returns>
        public static ICredentials HandleUnauthorizedException(WebException exception, string url, GetCredentialsDelegate getCredentials)
        {
            ICredentials credentials;

            // The Boolean result is dropped; null comes back both for non-401 errors and when the
            // callback returns null.
            TryGetCredentials(exception, getCredentials, url, out credentials);
            return credentials;
        }

        /// <summary>
        /// Handles an unauthorized exception by retrieving an authentication type and credentials via a callback.
        /// Will set the credentials on the protocol and will ensure that the authentication mode is set correctly.
        /// </summary>
        /// <param name="exception">Exception to process.</param>
        /// <param name="soapProtocol">Protocol.</param>
        /// <param name="getCredentials">Callback to get credentials.</param>
        public static bool HandleUnauthorizedException(WebException exception, WebClientProtocol soapProtocol, GetCredentialsDelegate getCredentials)
        {
            ICredentials credentials;

            if (TryGetCredentials(exception, getCredentials, soapProtocol.Url, out credentials))
            {
                // True is returned even when the callback gave null credentials, so callers
                // retrying on true may retry without credentials.
                soapProtocol.Credentials = credentials;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles an unauthorized exception by retrieving an authentication type and credentials via a callback.
        /// Will set the credentials on the protocol and will ensure that the authentication mode is set correctly.
        /// </summary>
        /// <param name="exception">The exception to process.</param>
        /// <param name="webClient">The protocol.</param>
        /// <param name="url">The url.</param>
        /// <param name="getCredentials">The get credentials callback.</param>
        /// <returns>true if the exception was handled, false otherwise.</returns>
        public static bool HandleUnauthorizedException(WebException exception, WebClient webClient, string url, GetCredentialsDelegate getCredentials)
        {
            ICredentials credentials;

            if (TryGetCredentials(exception, getCredentials, url, out credentials))
            {
                webClient.Credentials = credentials;
                return true;
            }

            return false;
        }

        private static bool TryGetCredentials(WebException exception, GetCredentialsDelegate getCredentials, string url, out ICredentials credentials)
        {
            string authenticationType;

            if (IsUnauthorizedResponse(exception, out authenticationType))
            {
                // The url must be absolute or the Uri constructor throws; the callback is called
                // only for 401 responses.
                credentials = getCredentials(new Uri(url), authenticationType);
                return true;
            }
            else
            {
                credentials = null;
                return false;
            }
        }

        /// <summary>
        /// Determines if the specified WebException is an unauthorized response.
        /// </summary>
        /// <param name="exception">WebException to check.</param>
        /// <param name="authenticationType">Authentication type.</param>
        /// <returns>true if unauthorized, false otherwise</returns>
        public static bool IsUnauthorizedResponse(WebException exception, out string authenticationType)
        {
            // Response is null for failures with no HTTP reply, such as timeouts or name
            // resolution errors, which count as not unauthorized.
            HttpWebResponse webResponse = exception.Response as HttpWebResponse;
            if (webResponse != null && webResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                authenticationType = GetAuthenticationType(webResponse);
                return true;
            }

            // Empty, not null, on the false path, so callers can use the out value without a null
            // check.
            authenticationType = string.Empty;
            return false;
        }

        private const int CREDUI_MAX_USERNAME_LENGTH = 513;
        private const int CREDUI_MAX_PASSWORD_LENGTH = 256;

        [DllImport("credui.dll", CharSet = CharSet.Unicode)]
        private static extern CredUIReturnCodes CredUIPromptForCredentials(ref CREDUI_INFO uiInfo, string targetName,
            IntPtr reserved, int authError, StringBuilder userName, int maxUserName, StringBuilder password,
            int maxPassword, [MarshalAs(UnmanagedType.Bool)] ref bool save, CREDUI_FLAGS flags);

        /// <summary>
        /// Shows the Windows credentials dialog (credui.dll) for the given server. The user name and
        /// password passed in fill the dialog; on return they hold what the user entered.
        /// </summary>
        /// <param name="uiInfo">Caption, message, banner and parent window of the dialog; its size is set here.</param>
        /// <param name="targetName">The server the credentials are for.</param>
        /// <param name="authError">The error that made the prompt needed, or 0.</param>
        /// <param name="user">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="save">State of the dialog's save check box.</param>
        /// <param name="flags">Dialog options.</param>
        /// <returns>NO_ERROR when the user confirmed the dialog.</returns>
        public static CredUIReturnCodes PromptForCredentials(ref CREDUI_INFO uiInfo, string targetName, int authError,
            ref string user, ref string password, ref bool save, CREDUI_FLAGS flags)
        {
            StringBuilder userBuffer = new StringBuilder(user, CREDUI_MAX_USERNAME_LENGTH);
            StringBuilder passwordBuffer = new StringBuilder(password, CREDUI_MAX_PASSWORD_LENGTH);
            uiInfo.cbSize = Marshal.SizeOf(uiInfo);
            CredUIReturnCodes result = CredUIPromptForCredentials(ref uiInfo, targetName, IntPtr.Zero, authError,
                userBuffer, CREDUI_MAX_USERNAME_LENGTH, passwordBuffer, CREDUI_MAX_PASSWORD_LENGTH, ref save, flags);
            user = userBuffer.ToString();
            password = passwordBuffer.ToString();
            return result;
        }
    }

    /// <summary>
    /// The CREDUI_INFO structure of credui.dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CREDUI_INFO
    {
        public int cbSize;
        public IntPtr hwndParent;
        public string pszMessageText;
        public string pszCaptionText;
        public IntPtr hbmBanner;
    }

    /// <summary>
    /// Options of the credentials dialog (CREDUI_FLAGS_*).
    /// </summary>
    [Flags]
    public enum CREDUI_FLAGS
    {
        DO_NOT_PERSIST = 0x2
    }

    /// <summary>
    /// Results of the credentials dialog.
    /// </summary>
    public enum CredUIReturnCodes
    {
        NO_ERROR = 0,
        ERROR_CANCELLED = 1223
    }
}
