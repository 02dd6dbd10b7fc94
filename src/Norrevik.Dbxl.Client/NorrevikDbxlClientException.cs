using System;

namespace Norrevik.Dbxl.Client
{
	/// <summary>
	/// Thrown when a call to a DBXL web service fails.
	/// </summary>
	public class NorrevikDbxlClientException : Exception
	{
		public NorrevikDbxlClientException(string message)
			: base(message)
		{ }

		public NorrevikDbxlClientException(string message, Exception innerException)
			: base(message, innerException)
		{ }
	}
}
