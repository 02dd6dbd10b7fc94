using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Norrevik.Dbxl.Client
{
	/// <summary>
	/// What the client services show when they must prompt for credentials, and the credentials
	/// the prompt gathered.
	/// </summary>
	public class DbxlCredentialInfo
	{
		public string PromptCaption
		{ get; set; }

		public string PromptMessage
		{ get; set; }

		public Bitmap BannerBitmap
		{ get; set; }

		public IWin32Window ParentWindow
		{ get; set; }

		/// <summary>
		/// Credentials sent with every call; null until a prompt has filled it.
		/// </summary>
		public CredentialCache Cache
		{ get; set; }
	}
}
