/*
 * Argument objects for background operations: a shared base holds the operation type and server
 * URL, fixed at construction, plus the settable Status, ResultsDocument and Tag that carry results
 * back. Each subclass adds read-only inputs for one operation and passes its own OperationType to
 * the base constructor; only the list subclass lets the caller pick the type. The export-domain
 * subclass also has a settable State for the progress stage.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Norrevik.MigrationTool.UI
{
  /// <summary>
  /// What MainForm hands to its BackgroundWorker: the operation, the server, and what comes back
  /// (the status, the results document, and Tag for anything else).
  /// </summary>
  public abstract class BackgroundOperationBaseArguments
  {
    /// <summary>
    /// Stored once by the base constructor and exposed read-only through Type, so an argument
    /// object never changes which operation it describes.
    /// </summary>
    public enum OperationType { LoadDomains, LoadDomainDocTypes, Export, LoadLocalDocumentTypes, Import, Generic, ExportDomain }

    /// <summary>
    /// Success is the first member and so the default value; a new argument object reports Success
    /// until some code sets Status.
    /// </summary>
    public enum OperationStatus { Success, Failure, Cancelled }

    /// <summary>
    /// The tabs whose configuration lists a doc type listing fills.
    /// </summary>
    [Flags]
    public enum AffectedTab { Export = 1, OtherOperations = 2 }

    /// <summary>
    /// These two fields are written only by the constructor and have no setters, which keeps Type
    /// and DbxlUrl fixed for the life of the object.
    /// </summary>
    private OperationType m_type;
    private string m_dbxlUrl;

    /// <summary>
    /// Protected, so only subclasses create instances; the URL is stored as given, with no null or
    /// format check.
    /// </summary>
    protected BackgroundOperationBaseArguments(OperationType type, string dbxlUrl)
    {
      m_type = type;
      m_dbxlUrl = dbxlUrl;
    }

    public OperationType Type { get { return m_type; } }

    public string DbxlUrl { get { return m_dbxlUrl; } }

    public OperationStatus Status { get; set; }

    /// <summary>
    /// Null until assigned; nothing here creates a document.
    /// </summary>
    public XmlDocument ResultsDocument { get; set; }

    /// <summary>
    /// Untyped, so whoever reads it must know what the writer put there and cast accordingly.
    /// </summary>
    public object Tag { get; set; }
  }

  /// <summary>
  /// The only subclass that takes the operation type from its caller, so one class serves any
  /// listing operation.
  /// </summary>
  public class BackgroundOperationListArguments : BackgroundOperationBaseArguments
  {
    public BackgroundOperationListArguments(OperationType type, string dbxlUrl)
      : base(type, dbxlUrl)
    {
    }
  }

  public class BackgroundOperationDomainArguments : BackgroundOperationBaseArguments
  {
    public BackgroundOperationDomainArguments(string dbxlUrl)
      : base(OperationType.LoadDomains, dbxlUrl)
    {
    }
  }

  public class BackgroundOperationDomainDocTypeArguments : BackgroundOperationBaseArguments
  {
    private AffectedTab m_tab;
    private int m_selectedDomain;

    /// <summary>
    /// Both values are stored unchecked; a domain id of 0 or less is accepted like any other.
    /// </summary>
    public BackgroundOperationDomainDocTypeArguments(string dbxlUrl, AffectedTab tab, int selectedDomain)
      : base(OperationType.LoadDomainDocTypes, dbxlUrl)
    {
      m_tab = tab;
      m_selectedDomain = selectedDomain;
    }

    /// <summary>
    /// AffectedTab is a flags enum, so Export | OtherOperations gives 3 and names both tabs; it has
    /// no zero member, so a value of 0 names neither tab.
    /// </summary>
    public AffectedTab Tab { get { return m_tab; } }

    public int SelectedDomain { get { return m_selectedDomain; } }
  }

  public class BackgroundOperationExportArguments : BackgroundOperationBaseArguments
  {
    private string m_selectedDocType;
    private string m_exportPath;
    private string m_selectedDocTypeName;
    private bool m_saveDocuments;
    private bool m_saveMapping;
    private bool m_saveTaxonomy;
    private bool m_saveWorkflow;

    /// <summary>
    /// The four save flags are stored independently; nothing here requires any of them to be true.
    /// </summary>
    public BackgroundOperationExportArguments(string dbxlUrl, string selectedDocType, string exportPath, string selectedDocTypeName,
      bool saveDocuments, bool saveMapping, bool saveTaxonomy, bool saveWorkflow)
      : base(OperationType.Export, dbxlUrl)
    {
      m_selectedDocType = selectedDocType;
      m_exportPath = exportPath;
      m_selectedDocTypeName = selectedDocTypeName;
      m_saveDocuments = saveDocuments;
      m_saveMapping = saveMapping;
      m_saveTaxonomy = saveTaxonomy;
      m_saveWorkflow = saveWorkflow;
    }

    public string SelectedDocType { get { return m_selectedDocType; } }
    public string ExportPath { get { return m_exportPath; } }
    public string SelectedDocTypeName { get { return m_selectedDocTypeName; } }
    public bool SaveDocuments { get { return m_saveDocuments; } }
    public bool SaveMapping { get { return m_saveMapping; } }
    public bool SaveTaxonomy { get { return m_saveTaxonomy; } }
    public bool SaveWorkflow { get { return m_saveWorkflow; } }
  }

  public class BackgroundOperationLoadLocalArguments : BackgroundOperationBaseArguments
  {
    private string m_exportPath;

    public BackgroundOperationLoadLocalArguments(string dbxlUrl, string exportPath)
      : base(OperationType.LoadLocalDocumentTypes, dbxlUrl)
    {
      m_exportPath = exportPath;
    }

    public string ExportPath { get { return m_exportPath; } }
  }

  public class BackgroundOperationImportArguments : BackgroundOperationBaseArguments
  {
    private string m_selectedDocType;
    private string m_selectedDomainId;
    private string m_importPath;
    private bool m_importDocuments;
    private bool m_importMapping;
    private bool m_importTaxonomy;
    private bool m_importWorkflow;
    private string m_databaseServer;
    private string m_initialCatalog;
    /// <summary>
    /// All SharePoint URLs arrive as one string and are kept unsplit; any splitting happens
    /// wherever the value is read.
    /// </summary>
    private string m_sharePointUrls;

    /// <summary>
    /// Every value is stored as passed, including the domain id, which is kept as a string rather
    /// than parsed.
    /// </summary>
    public BackgroundOperationImportArguments(string dbxlUrl, string selectedDocType, string selectedDomainId, string importPath,
      bool importDocuments, bool importMapping, bool importTaxonomy, bool importWorkflow,
      string databaseServer, string initialCatalog, string sharePointUrls)
      : base(OperationType.Import, dbxlUrl)
    {
      m_selectedDocType = selectedDocType;
      m_selectedDomainId = selectedDomainId;
      m_importPath = importPath;
      m_importDocuments = importDocuments;
      m_importMapping = importMapping;
      m_importTaxonomy = importTaxonomy;
      m_importWorkflow = importWorkflow;
      m_databaseServer = databaseServer;
      m_initialCatalog = initialCatalog;
      m_sharePointUrls = sharePointUrls;
    }

    public string SelectedDocType { get { return m_selectedDocType; } }
    public string SelectedDomainId { get { return m_selectedDomainId; } }
    public string ImportPath { get { return m_importPath; } }
    public bool ImportDocuments { get { return m_importDocuments; } }
    public bool ImportMapping { get { return m_importMapping; } }
    public bool ImportTaxonomy { get { return m_importTaxonomy; } }
    public bool ImportWorkflow { get { return m_importWorkflow; } }
    public string DatabaseServer { get { return m_databaseServer; } }
    public string InitialCatalog { get { return m_initialCatalog; } }
    public string SharePointUrls { get { return m_sharePointUrls; } }
  }

  /// <summary>
  /// A named run of any scenario file, with its variables as the grid (or MainForm) set them.
  /// </summary>
  public class BackgroundOperationGenericArguments : BackgroundOperationBaseArguments
  {
    /// <summary>
    /// The list is held by reference, not copied, so changes the caller makes to it after
    /// construction show through Variables.
    /// </summary>
    private List<Variable> m_variables;
    private string m_scenarioPath;
    private string m_runName;
    private bool m_reuseResults;

    public BackgroundOperationGenericArguments(string dbxlUrl, List<Variable> variables, string scenarioPath, string runName, bool reuseResults)
      : base(OperationType.Generic, dbxlUrl)
    {
      m_variables = variables;
      m_scenarioPath = scenarioPath;
      m_runName = runName;
      m_reuseResults = reuseResults;
    }

    public List<Variable> Variables { get { return m_variables; } }
    public string ScenarioPath { get { return m_scenarioPath; } }
    public string RunName { get { return m_runName; } }
    public bool ReuseResults { get { return m_reuseResults; } }
  }

  public class BackgroundOperationDomainExportArguments : BackgroundOperationBaseArguments
  {
    /// <summary>
    /// PreProcessing is the first member and so the default of State until it is set.
    /// </summary>
    public enum ExportState { PreProcessing, ListingDoctypes }

    private int m_domainId;

    public BackgroundOperationDomainExportArguments(string dbxlUrl, int domainId)
      : base(OperationType.ExportDomain, dbxlUrl)
    {
      m_domainId = domainId;
    }

    /// <summary>
    /// The only setter beyond the base class's result properties, so the stage of a domain export
    /// can change while the object is in use.
    /// </summary>
    public ExportState State { get; set; }

    public int DomainId { get { return m_domainId; } }
  }
}
