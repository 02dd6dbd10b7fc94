/*
 * Collects the string constants shared across the deployer. They cover web service endpoint paths,
 * XML fragments and XPath expressions for the results documents, composite-format error, warning
 * and log messages, argument type keywords and keys for default values. Messages with {0} or {1}
 * placeholders must be passed to String.Format with at least that many arguments, or it throws a
 * FormatException. Fragments and XPath constants are linked by their element names, so renaming an
 * element in one means updating the others that spell it.
 */
using System;

namespace Norrevik.DocumentDeployer.Core
{
	/// <summary>
	/// Every member here is internal except BaseVersion. Const values are copied into the code that
	/// uses them when it compiles, so changing one takes effect elsewhere only after those callers
	/// are rebuilt.
	/// </summary>
	public class Constants
	{
        // Xml constants
        internal const string DbxlDocumentServicePath = "/DbxlDocumentService.asmx";
        /// <summary>
        /// Each endpoint path begins with a slash and names an .asmx web service file.
        /// </summary>
        internal const string DatabaseEnumerationServicePath = "/DatabaseEnumerationService.asmx";
        internal const string DbxlResourcePath = "/DBXLResource.asmx";
        internal const string DbxlAdminPath = "/DbxlAdmin.asmx";
        internal const string AdUserInfoPath = "/ADUserInfo.asmx";
        internal const string QueryDbPath = "/QueryDB.asmx";
        /// <summary>
        /// The leading dot is part of the value, so it can be compared directly with a file name's
        /// extension.
        /// </summary>
        internal const string CabExtension = ".cab";
        internal const string TemplateName = "template.xml";
        /// <summary>
        /// This empty root is the shape that ResultsRunPath and MatchedResultDocuments expect,
        /// since both start at /Results.
        /// </summary>
        internal const string ResultsDocumentInitialXml = "<Results></Results>";
        internal const string ResultsRunPath = "/Results/Run";
        /// <summary>
        /// RunNodeName and NameAttribute spell the same Run element and name attribute that
        /// MatchedResultDocuments filters on.
        /// </summary>
        internal const string RunNodeName = "Run";
        internal const string NameAttribute = "name";
        /// <summary>
        /// Matches the Input step inside the EnumerateDocumentIds filter of MatchedResultDocuments.
        /// </summary>
        internal const string InputElementName = "Input";
        internal const string MatchedResultDocuments = @"/Results/Run[@name='{0}']/EnumerateDocumentIds[Input/@id='{1}']/ActionResult/Rows/row/DocId";

        internal const string MethodConditionFalseNodeName = "MethodConditionFalse";
        internal const string ActionResultName = "ActionResult";
        internal const string TagName = "Tag";
        /// <summary>
        /// This XPath axis selects every namespace node in scope on the context node, including
        /// inherited ones.
        /// </summary>
        internal const string NamespaceAxis = "namespace::*";

        /// <summary>
        /// {0} is placed as raw markup inside the root, so the result parses only if the inserted
        /// text is well-formed element content.
        /// </summary>
        internal const string DbxlResultDocument = "<DbxlResult>{0}</DbxlResult>";
        /// <summary>
        /// Selects the root element created by DbxlResultDocument.
        /// </summary>
        internal const string DbxlResultRootPath = "/DbxlResult";

        internal const string TraceResultName = "TraceResult";
        internal const string ResourceName = "ResourceName";

        internal const string BulkEditResult = "BulkEditResult";

        /// <summary>
        /// Wraps {0} the same way DbxlResultDocument does, and the same well-formedness rule
        /// applies to the inserted text.
        /// </summary>
        internal const string ActionResultDocument = "<ActionResult>{0}</ActionResult>";
        /// <summary>
        /// Selects the root element created by ActionResultDocument.
        /// </summary>
        internal const string ActionResultRootPath = "/ActionResult";

        // Error formats
        internal const string ErrorImportLogBadXml = "Failed to load the specified import log as XML: {0}";
        
        /// <summary>
        /// The WS call to get the local DBXLRoot and domain list didn't work,
        /// meaning the URL is wrong or the server on the other end isn't a DBXL server.
        /// </summary>
        internal const string ErrorInvalidDbxlUrl = "Invalid Url constructing a DbxlDocumentService instance.";
        /// <summary>
        /// The messages from here to ErrorRemoveDocumentTypeFailed take no placeholders and can be
        /// used as they are.
        /// </summary>
        internal const string ErrorGetTemplateFailed = "Failed to get template from document type.";
        internal const string ErrorSubmitDocumentFailed = "Failed to submit the document.";
        internal const string ErrorEnumerateDocumentIdsFailed = "Failed to enumerate documents.";
        internal const string ErrorPerformDbQueryFailed = "Failed to query database.";
        internal const string ErrorDocumentNodeQueryFailed = "Failed to query documents.";
        internal const string ErrorEnumerateDomainsFailed = "Failed to enumerate user's domains.";
        internal const string ErrorEnumerateDomainDocTypesFailed = "Failed to enumerate document types for domain.";
        internal const string ErrorRemoveDocumentFailed = "Failed to remove the document.";
        internal const string ErrorGetDocumentFailed = "Failed to get the document.";
        internal const string ErrorGetDocumentTypeIdFailed = "Failed to retrieve the document type's id.  Please ensure you are using the correct document type name.";
        internal const string ErrorGetListItemsFailed = "Failed to retrieve list items.";
        internal const string ErrorSetDocumentTypeFailed = "Failed to submit the document type.";
        internal const string ErrorRemoveAllDocumentsFailed = "Failed to remove all documents.";
        internal const string ErrorListResourcesFailed = "Failed to list resources.";
        internal const string ErrorCreateResourceFailed = "Failed to create a new resource.";  
        internal const string ErrorGetGlobalResourceFailed = "Failed to retrieve a resource.";
        internal const string ErrorDeleteResourceFailed = "Failed to delete a resource.";
        internal const string ErrorSetResourceXmlFailed = "Failed to set resource xml.";
        internal const string ErrorReshredDocumentFailed = "Failed to reshred the document.";
        internal const string ErrorBulkEditDocumentFailed = "Failed to bulk edit the documents.";
        internal const string ErrorRemoveDocumentTypeFailed = "Failed to remove the document type.";

        /// <summary>
        /// {0} is the alias that was looked up. Class entries in the configuration and scenario XML
        /// carry an Alias attribute.
        /// </summary>
        internal const string ErrorNoClass = "Could not find a class definition matching alias {0}.";
        internal const string ErrorAssemblyLoadFailed = "Could not load assembly {0}.";
        internal const string ErrorFileLoadFailed = "Could not load file {0}.";
        internal const string ErrorTypeLoadFailed = "Could not load type {0}.";

        /// <summary>
        /// {0} is the unrecognised type keyword. The recognised keywords are the BaseType and Type
        /// constants further down.
        /// </summary>
        internal const string ErrorUnknownBaseType = "Unknown argument type: {0}";
        internal const string ErrorUnknownSpecialValue = "Unknown special value: {0}";
        internal const string ErrorInvalidBaseType = "Invalid type for argument '{0}'";

        internal const string ErrorConfigFileMissing = "Could not find the config file";
        internal const string ErrorScenarioLoadFailed = "Failed to load the scenario file from '{0}'";

        /// <summary>
        /// {0} is the name of the run that was requested.
        /// </summary>
        internal const string ErrorRunMissing = "Failed to locate run {0}.";
        internal const string ErrorRunNameMissing = "A run exists with no name set.";
        internal const string ErrorUndefinedAction = "Action definition is missing for action {0}.";
        /// <summary>
        /// The argument order is parameter, then action. ErrorRedefinedActionParameter uses the
        /// same order.
        /// </summary>
        internal const string ErrorUndefinedActionParameter = "Undefined action parameter {0} for action {1}.";
        internal const string ErrorRedefinedActionParameter = "Action parameter {0} for action {1} is defined more than once.";
        /// <summary>
        /// The order is reversed here, action then parameter, so arguments copied from the two
        /// messages above would land in the wrong slots.
        /// </summary>
        internal const string ErrorUnmappedActionParameter = "Action {0} does not specify an expected parameter {1}.";
        internal const string ErrorUndefinedVariable = "Failed to resolve an undefined variable '{0}'.";
        /// <summary>
        /// {0} is the name of the method whose return value was not an XmlNode.
        /// </summary>
        internal const string ErrorInvalidMethodResult = "Method {0} did not return a valid XmlNode.";
        internal const string ErrorMethodNotFound = "Could not find the specified method: {0}.";
        internal const string ErrorXPathEvaluationFailed = "Could not evaluate the following xpath: {0}.";
        internal const string ErrorTemplateNotFound = "Could not locate the template at path {0}.";

        /// <summary>
        /// The user was asked for credentials but clicked cancel.
        /// </summary>
        internal const string ErrorUserCancelledCredentials = "Credentials were needed but the user cancelled the credentials prompt.";

        /// <summary>
        /// An unexpected internal exception was thrown.
        /// </summary>
        internal const string ErrorInternal = "Internal error has occurred.";

        /// <summary>
        /// Execution was halted.  This occurs when fatal errors happen.
        /// </summary>
        internal const string ErrorExecutionHalted = "Execution halted for the following reason: {0}.";

        // Warning formats
        internal const string WarningActionFailed = "Action {0} failed but execution continued, exception: {1}.";

        /// <summary>
        /// An even count lets the arguments pair up. Four arguments make two pairs, while three
        /// leave one without a partner.
        /// </summary>
        internal const string ErrorGenerateDocumentInvalidMappings = "GenerateDocuments requires an even number of mapping arguments.";
        /// <summary>
        /// The same pairing rule applies to the parameters array: six elements make three pairs.
        /// </summary>
        internal const string ErrorExecuteActionInvalidParameters = "ExecuteAction requires an even number of elements in the parameters array.";
        /// <summary>
        /// Any count other than one is rejected. That includes an XPath that matches no nodes and
        /// one that matches two.
        /// </summary>
        internal const string ErrorSaveResourceXmlBadPath = "SaveResourceXmlFromXPath received an xpath that does not evaluate to one node: {0}.";

        internal const string NilAttributeName = "nil";
        /// <summary>
        /// Bool and int each have two accepted spellings, bool or boolean and int or integer, so a
        /// lookup has to check both.
        /// </summary>
        internal const string BaseTypeString = "string";
        internal const string BaseTypeBool = "bool";
        internal const string BaseTypeBoolean = "boolean";
        internal const string BaseTypeInt = "int";
        internal const string BaseTypeInteger = "integer";
        internal const string BaseTypeDouble = "double";
        /// <summary>
        /// These two keywords name argument kinds rather than value types: special values, such as
        /// SpecialValueDBXLRoot, and XPath expressions.
        /// </summary>
        internal const string TypeSpecial = "special";
        internal const string TypeXPath = "xpath";

        /// <summary>
        /// These hold the text forms of the two boolean results, lowercase.
        /// </summary>
        internal const string XPathTrue = "true";
        internal const string XPathFalse = "false";

        // Custom function names
        internal const string CustomFunctionEnvironment = "Environment";

        /// <summary>
        /// Default path for scenario files.
        /// </summary>
        internal const string ScenariosDefaultPath = "Scenarios";

        // Special values
        /// <summary>
        /// A value that can be supplied as a special default
        /// to have the deployer use the local DBXL instance's value.
        /// </summary>
        internal const string SpecialValueDBXLRoot = "DBXLRoot";

        // Default value keys
        internal const string DefaultValueDocumentDeployerPath = "DocumentDeployerPath";
        /// <summary>
        /// These keys name default values. Several are shorter than the constant names, for example
        /// DocServiceTimeout and EnumDBTimeout.
        /// </summary>
        internal const string DefaultValueScenariosPath = "ScenariosPath";
        internal const string DefaultValueDBXLUrl = "DBXLUrl";
        internal const string DefaultValueDocumentServiceTimeout = "DocServiceTimeout";
        internal const string DefaultValueEnumerateDBServiceTimeout = "EnumDBTimeout";
        internal const string DefaultValueResourceTimeout = "ResourceTimeout";
        internal const string DefaultValueAdminTimeout = "AdminTimeout";
        internal const string DefaultValueUsername = "Username";
        /// <summary>
        /// Username and Password are the key names only. The values they refer to are not held
        /// here.
        /// </summary>
        internal const string DefaultValuePassword = "Password";

        // Default timeout values
        internal const string DefaultWebServiceTimeout = "100000"; // Same as DBXL web services

        // Log messages
        internal const string LoggingLoadScenario = "Loading scenario {0}...";
        internal const string LoggingExecutingAction = "Executing action {0}...";
        internal const string LoggingExecutingMethod = "Executing method {0}...";
        /// <summary>
        /// The first argument is the document type, the second is the mapping count.
        /// </summary>
        internal const string LoggingGeneratingDocument = "Generating document for type {0} with {1} mappings...";
        internal const string LoggingAddingDocument = "Adding document for type {0}...";
        internal const string LoggingEnumeratingDocuments = "Enumerating documents for table {0}...";
        internal const string LoggingPerformingDbQuery = "Performing DB query with query XML {0}...";
        internal const string LoggingPerformingDocumentNodeQuery = "Performing document node set query with query XML {0}...";
        /// <summary>
        /// This message and the next two have no placeholders, so any arguments passed with them
        /// are not shown.
        /// </summary>
        internal const string LoggingEnumerateDomains = "Enumerating domains for user ...";
        internal const string LoggingEnumerateDomainDocTypes = "Enumerating document types for domain ...";
        internal const string LoggingEnumerateDocIdsForDocType = "Enumerating document ids for document type ...";
        internal const string LoggingRemovingDocument = "Removing document with id {0}...";
        internal const string LoggingReshreddingDocument = "Reshredding document with id {0}...";
        internal const string LoggingFailedToRemoveDocument = "Failed to remove document {0}...";
        /// <summary>
        /// Unlike the other log messages, this one has no trailing ellipsis and no placeholder.
        /// </summary>
        internal const string LoggingAbortedOperation = "Execution aborted as user request";

        /// <summary>
        /// Base version number when deploying Document Deployer with simple rules like confirmation.
        /// </summary>
        public const string BaseVersion = "2.8.*";
	}
}
