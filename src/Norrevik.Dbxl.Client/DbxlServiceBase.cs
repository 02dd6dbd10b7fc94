using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using MeldaRix;

namespace Norrevik.Dbxl.Client
{
	public class DbxlServiceBase : SoapHttpClientProtocol
	{
		#region Constructors

		//-------------------------------------------------------
		/// <summary>
		/// Create a new client class without having to tell it the Url of the DBXL server at the time
		/// of creation.
		/// </summary>
		/// <remarks>
		/// When using this constructor you must manually set the DbxlRootUrl property before trying to query
		/// the web service.  Failure to do so means the queries will have no target and won't succeed.
		/// </remarks>
		protected DbxlServiceBase() : base()
		{ UseDefaultCredentials = true; }

		//-------------------------------------------------------
		/// <summary>
		/// The standard constructor that will set the target URL for the methods of this
		/// object.
		/// </summary>
		/// <param name="rootUrl">The url of the server.</param>
		/// <param name="asmx">The ASMX page.</param>
		protected DbxlServiceBase(string rootUrl, string asmx)
			: base()
		{ 
			// Must be set before DbxlRootUrl, whose setter builds Url from it.
			_asmx = asmx;
			DbxlRootUrl = rootUrl;
			UseDefaultCredentials = true;
		}

		#endregion

		#region Properties

		private string _asmx;

		private string _dbxlRootUrl;
		public string DbxlRootUrl
		{
			get { return _dbxlRootUrl; }
			set
			{
				if (!value.EndsWith("/"))
					value= value + "/";
				_dbxlRootUrl = value;
				Url = _dbxlRootUrl + _asmx;
			}
		}

		internal virtual DbxlCredentialInfo DbxlCredentials
		{ get; set; }

		#endregion

		#region Methods

		// This is a Win32 API method that I use to free a bitmap from memory
		// according to the PSDK.
		[DllImport ("gdi32.dll")]
		private static extern bool DeleteObject ( IntPtr hObject );

		internal ICredentials GetCredentials ( Uri url, string authenticationType )
		{
			// Perform the P/Invoke

			string strServerName = url.DnsSafeHost;
			bool fSave = false;
			string username = "";
			string password = "";
			CREDUI_FLAGS cred_flags =
				CREDUI_FLAGS.DO_NOT_PERSIST;
			CREDUI_INFO credui_info = new CREDUI_INFO();
			credui_info.hbmBanner = IntPtr.Zero;
			credui_info.hwndParent = IntPtr.Zero;
			// DbxlCredentials must be set before any call that can prompt, or this line throws.
			credui_info.pszCaptionText = DbxlCredentials.PromptCaption;
			credui_info.pszMessageText = DbxlCredentials.PromptMessage;
			try
			{
				if (DbxlCredentials.BannerBitmap != null)
				{
					credui_info.hbmBanner = DbxlCredentials.BannerBitmap.GetHbitmap();
				}
				if (DbxlCredentials.ParentWindow != null)
				{
					credui_info.hwndParent = DbxlCredentials.ParentWindow.Handle;
				}
				// The prompt is told not to persist what the user enters; the answer lives only in
				// the cache built below.
				CredUIReturnCodes err = AuthenticationTools.PromptForCredentials (
					ref credui_info, strServerName, 0, ref username, ref password,
					ref fSave, cred_flags );
				// Zero should be returned if the method is successful and the credentials are captured.
				if ( err != CredUIReturnCodes.NO_ERROR )
				{
					if ( err == CredUIReturnCodes.ERROR_CANCELLED )
					{
						throw new NorrevikDbxlClientException( "Credentials were needed but the user cancelled the credentials prompt." );
					}
					var msg = string.Format( "Error getting credentials: {0}.", err );
					throw new NorrevikDbxlClientException( msg );
				} // else we're OK.
			}
			finally
			{
				// Don't forget to free the bitmap we made.
				if ( credui_info.hbmBanner != IntPtr.Zero )
				{
					// GetHbitmap makes a new GDI bitmap that the caller must free, whether the
					// prompt succeeds or throws.
					DeleteObject ( credui_info.hbmBanner );
				}
			}
			if ( authenticationType == "Basic" )
			{
				// remove the server and domain to pass only the username on basic authentication type
				if (username.IndexOf("\\") >= 0)
				{
					username = username.Substring(username.IndexOf("\\") + 1);
				}
			}
			NetworkCredential cred = new NetworkCredential ( username, password );
			
			// Create a credential cache and store it in the credentials
			var newCache = new CredentialCache ();
			newCache.Add(url, authenticationType, cred);
			// Replaces any earlier cache, so only the latest entry is kept for this address and
			// scheme.
			DbxlCredentials.Cache = newCache;
			return newCache;
		}

		protected object[] Invoke(string methodName, object[] parameters)
		{
			int attempt = 0;
			// Allows up to four calls in all: the first try plus up to three retries after a
			// refused call has been handled.
			while (attempt++ < 4)
			{
				try
				{
					// Reads the cache on every pass so credentials stored by the prompt during a
					// failed attempt are used on the retry.
					var cache = DbxlCredentials.Cache;
					if (cache != null)
						Credentials = cache;
					return base.Invoke(methodName, parameters);
				}
				catch (WebException ex)
				{
					// When the refusal is handled, the loop retries the same call; any other web
					// error is reported at once.
					if (AuthenticationTools.HandleUnauthorizedException(ex, this, GetCredentials))
						continue;
					string msg = string.Format("Call to {0} failed.", methodName);
					throw new NorrevikDbxlClientException(msg, ex);
				}
				catch (SoapException ex)
				{
					string msg = string.Format("Call to {0} failed.", methodName);
					throw new NorrevikDbxlClientException(msg, ex);
				}
			}
			// Could only get the caller here if the user has canceled out of the prompt too many times.
			throw new NorrevikDbxlClientException("Credentials were needed but the user cancelled the credentials prompt.");
		}
		#endregion

	}
}
