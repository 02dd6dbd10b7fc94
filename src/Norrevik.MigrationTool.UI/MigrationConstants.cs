/*
 * String keys for options and settings, the literal text "true", and one integer sentinel, all
 * shared as compile-time constants.
 */
namespace Norrevik.MigrationTool.UI
{
  static class MigrationConstants
  {
    internal const string OptionMapping = "optionMapping";
    internal const string OptionTaxonomy = "optionTaxonomy";
    internal const string OptionFlow = "optionFlow";
    internal const string OptionDocuments = "optionDocuments";
    internal const string DBXLUrl = "DBXLUrl";
    internal const string ExportRoot = "exportRoot";
    internal const string ImportRoot = "importRoot";
    internal const string TrueString = "true";
    internal const string DomainId = "domainId";
    internal const string DomainName = "domainName";
    internal const string DocIdRemapPath = "customRemapPath";
    internal const string InitialCatalog = "initialCatalog";
    internal const string DoOverrrideConnectionString = "doOverrideConnectionString";
    internal const string ConnectionStringOverride = "connectionStringOverride";

    /// <summary>
    /// An index of -1 lies outside every zero-based list range.
    /// </summary>
    internal const int SelectDomainIndex = -1;
  }
}
