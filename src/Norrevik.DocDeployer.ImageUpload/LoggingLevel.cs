namespace Norrevik.DocDeployer.ImageUpload
{
	/// <summary>
	/// Specifies types of log entries.  Target levels are inclusive; for example, given Verbose, Warning
	/// messages will get logged as well.
	/// </summary>
	public enum LoggingLevel
	{
		/// <summary>
		/// Ordered from most to least severe; the logger compares these numerically, so keep this
		/// order.
		/// </summary>
		Critical,
		Errors,
		Warning,
		Normal,
		Detailed,
		Verbose
	}
}
