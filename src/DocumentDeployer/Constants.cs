namespace Norrevik.DocumentDeployer
{
  /// <summary>
  /// A collection of constants used by the DocumentDeployer executable for convenience
  /// and to make sure messages are consistent throughout the program.
  /// </summary>
  public class Constants
  {
    /// <summary>
    /// Usage string that corresponds to the general program usage.
    /// </summary>
    public const string ProgramUsage = "Usage:\nDocumentDeployer ScenarioFile RunName [results filename] <options>\n-or- \nDocumentDeployer ScenarioFile <options>";

    /// <summary>
    /// Default configuration filename that is used by DocumentDeployer when instantiating
    /// a new Scenario execution
    /// </summary>
    public const string DefaultConfigurationFilename = "DocumentDeployerConfig.xml";

    /// <summary>
    /// Error message included to signal that an exception (presumably not a general exception)
    /// has occurred. Included so the user will know where the exception occurred.
    /// </summary>
    public const string ErrorCoreExceptionOccured = "A DeployerCoreException has occurred: {0}";

    /// <summary>
    /// This is the error message our top-level catch uses to report an error.
    /// </summary>
    public const string ErrorGeneralExceptionOccured = "A general exception has occurred: {0}\n\n{1}";

    /// <summary>
    /// Error message used when a user tries to specify a custom variable in an inproper
    /// format
    /// </summary>
    public const string DynamicArgumentError = @"Dynamic arguments should be of the form --argumentName=argumentValue, user specified {0}";

    /// <summary>
    ///  Error used when a user tries to specify an importlog flag in an improper format(how
    ///  to specify that flag isn't printed in text dump, but it is here).
    /// </summary>
    public const string ImportLogBadArgumentError = @"ImportLog flag should be of the form -importLog=logPath, user specified {0}";

    /// <summary>
    /// The return code indicateed a run finished without error
    /// </summary>
    public const int ErrorLevelNormal = 0;

    /// <summary>
    /// The return code indicates that the user didn't properly specify arguments on the
    /// command line.
    /// </summary>
    public const int ErrorLevelBadArguments = 1;

    /// <summary>
    /// The program crashed because a DeployerCoreException() exception occurred.
    /// </summary>
    public const int ErrorLevelDeployerException = 2;

    /// <summary>
    /// A the program crashed because a general exception (did not inherit from DeployerCoreException)
    /// was thrown.
    /// </summary>
    public const int ErrorLevelGeneralException = 3;

    // Try to keep these up to date as additional command line options are added.
    #region Supported command-line options

    /// <summary>
    /// This command line option will trigger a break into the debugger early
    /// in execution.
    /// </summary>
    public const string DebugFlag = "-debug";

    /// <summary>
    /// Prints variable assignments and exits, doesn't execute a run.
    /// </summary>
    public const string DumpVariablesFlag = "-vars";

    /// <summary>
    /// This command line option will import the dumped results from another run
    /// into this run, updating GUIDs that match
    /// </summary>
    public const string ImportLogFlag = "-importLog";
    #endregion

    /// <summary>
    /// Header written at the top of the saved results.
    /// </summary>
    public const string SavedFromString = "<!-- saved from url=(0022)http://deploy.example/ -->";

    /// <summary>
    /// Prefix used to denote that a command line argument should be considered a dynamic
    /// variable assignment
    /// </summary>
    public const string DynamicArgumentPrefix = "--";

    /// <summary>
    /// The separator between a prefixed variable name and its assigned value.
    /// </summary>
    public const char DynamicArgumentSeparator = '=';
  }
}
