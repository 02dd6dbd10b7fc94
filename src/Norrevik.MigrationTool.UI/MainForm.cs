/*
 * A Windows Forms window that drives migration scenarios against a DBXL server: it lists domains
 * and doc types, exports and imports a doc type, runs domain-wide operations, reshreds or
 * transforms documents, and runs any scenario file with user-edited variables. Every long
 * operation is packed into a BackgroundOperation...Arguments object and handed to the single
 * BackgroundWorker. DoWork dispatches on the object's Type to a method that builds a string
 * dictionary of variables, creates a Scenario and executes one named run. RunWorkerCompleted reads
 * the same object back to fill dropdowns or report a status. The fields _scenario and
 * _resultsDocument carry over between runs, so a finished run's results can seed the next one and
 * Cancel can reach the running scenario. SetUIState and the domain visibility toggles decide which
 * inputs are enabled and how the tab panels stack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Norrevik.DocumentDeployer.Core;

namespace Norrevik.MigrationTool.UI
{
    public class MainForm : Form
    {
        /// <summary>
        /// Initial is before any connect, Loading covers a listing running on the worker, Executing
        /// covers a run during which the Run button acts as Cancel, and Ready is the idle state
        /// whose enabled inputs depend on the current selections.
        /// </summary>
        private enum UIState { Initial, Loading, Executing, Ready }
        /// <summary>
        /// Used only for the domain dropdowns; Hidden is what DomainlessMode tests for.
        /// </summary>
        private enum Visibility { Hidden, Visible }

        /// <summary>
        /// Created in MainForm_Load and attached to every Scenario this form builds, so each run's
        /// log lines reach textBoxLog; DoWork also writes exception chains to it.
        /// </summary>
        private UILoggingDestination _loggingDestination;
        /// <summary>
        /// Built once in MainForm_Load and shared by every Scenario; buttonLoadScenario_Click can
        /// overwrite its Configuration.DbxlRoot, and that value then stays for later scenarios.
        /// </summary>
        private Instantiator _instantiator;
        /// <summary>
        /// Replaced by each InitializeScenario or RunGenericScenario call, so it always refers to
        /// the latest run; the Cancel path of buttonRun_Click calls CancelCurrentOperation on it.
        /// </summary>
        private Scenario _scenario;
        /// <summary>
        /// Written by ExecuteRun on the worker thread at the end of every run. It is fed back as
        /// previous results to imports and to custom runs with "Reuse previous results" checked,
        /// and the Settings tab dump button prints it.
        /// </summary>
        private XmlDocument _resultsDocument;
        private UIState _currentUIState;
        /// <summary>
        /// These three panels are created in the constructor rather than declared with the other
        /// controls, and they live on the Other Operations tab; the Setup...View methods show, hide
        /// and position them.
        /// </summary>
        private FileSelectPanel m_docIdRemapPanel;
        private FileSelectPanel m_transformFilePanel;
        private MigrationTextBoxPanel m_connectionStringPanel;
        /// <summary>
        /// The single source for DomainlessMode and for the Setup...View methods that decide
        /// whether the domain row is shown.
        /// </summary>
        private Visibility m_domainDropdownVisibility;

        /// <summary>
        /// Top used for the export configuration panel when the export domain row is hidden, so the
        /// panel moves up into the freed space.
        /// </summary>
        private const int c_tabPanelControlTop = 28;
        /// <summary>
        /// Vertical gap between stacked panels: a panel whose Bottom is 63 places the next one at
        /// Top 69.
        /// </summary>
        private const int c_migrationPanelPadding = 6;

        private const string c_xslFileFilter = "XSL transform files|*.xsl;*.xslt";
        private const string c_xmlFileFilter = "XML files|*.xml";

        /// <summary>
        /// Reads the combo box text on every access, so a URL typed by hand counts even when it is
        /// not one of the dropdown items.
        /// </summary>
        private string DbxlUrl { get { return comboBoxDbxlUrl.Text; } }

        /// <summary>
        /// A left of 8 lines these panels up with the other panels on the Other Operations tab,
        /// which also sit at x=8. They start hidden until a Setup...View method shows the one the
        /// selected operation needs.
        /// </summary>
        private void AddEntryPanel(MigrationToolPanel panel, Panel parent)
        {
            panel.Left = 8;
            parent.Controls.Add(panel);
            panel.Visible = false;
        }

        /// <summary>
        /// Every panel made here is parented to tabPageOtherOperations.
        /// </summary>
        private FileSelectPanel SetupFileSelectPanel(string caption, string fileFilter)
        {
            FileSelectPanel panel = new FileSelectPanel(caption, fileFilter);
            AddEntryPanel(panel, tabPageOtherOperations);

            return panel;
        }

        public MainForm()
        {
            // Must run first, because the panel setup below adds controls to
            // tabPageOtherOperations, which only exists after this call.
            InitializeComponent();

            m_docIdRemapPanel = SetupFileSelectPanel("DocId Mapping\r\n(optional)", c_xmlFileFilter);
            m_transformFilePanel = SetupFileSelectPanel("Transform File", c_xslFileFilter);
            // Default transform file inside the Scenarios folder next to the executable; the user
            // can pick another through the panel.
            m_transformFilePanel.SelectedPath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "Scenarios" + Path.DirectorySeparatorChar + "qForm-to-qForm-mini.xsl";
            m_connectionStringPanel = new MigrationTextBoxPanel("Connection string\r\n(optional)");
            AddEntryPanel(m_connectionStringPanel, tabPageOtherOperations);

            string executionPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The assembly is loaded from the file beside this one only to read its version for
            // the label; if the file is absent, LoadFile throws and the form is not constructed.
            Assembly loadedMigrationAssembly = Assembly.LoadFile(Path.Combine(executionPath, "Norrevik.MigrationTool.dll"));
            labelVersion.Text = string.Format("Version: {0}", loadedMigrationAssembly.GetName().Version.ToString());

            // Starts in the domainless layout; only a ListDomains result with rows switches the
            // domain dropdowns on.
            ToggleDomainDropdownVisibility(Visibility.Hidden);
        }


        #region Operation and UI State

        /// <summary>
        /// True until a domain listing returns at least one row, and again whenever a listing
        /// returns none.
        /// </summary>
        private bool DomainlessMode
        {
            get { return m_domainDropdownVisibility == Visibility.Hidden; }
        }

        /// <summary>
        /// The field is stored before the three layout calls because
        /// ToggleExportTabDomainVisibility ends in SetupOtherTab, whose views read
        /// m_domainDropdownVisibility.
        /// </summary>
        private void ToggleDomainDropdownVisibility(Visibility visibility)
        {
            m_domainDropdownVisibility = visibility;
            ToggleExportTabDomainVisibility(visibility);
            ToggleImportTabDomainVisibility(visibility);
            ToggleOtherTabDomainVisibility(visibility);
        }

        /// <summary>
        /// Despite the name, this moves the Export tab's panels. Hidden puts the configuration row
        /// at 28; Visible puts it under the domain panel: 26 + 37 = 63, plus 6 gives 69.
        /// </summary>
        private void ToggleOtherTabDomainVisibility(Visibility visibility)
        {
            if (visibility == Visibility.Hidden)
            {
                panelExportConfig.Top = c_tabPanelControlTop;
            }
            else
            {
                panelExportConfig.Top = panelExportConfigDomain.Bottom + c_migrationPanelPadding;
            }
            panelExportConfigDomain.Visible = (visibility == Visibility.Visible);
        }

        /// <summary>
        /// Hidden places the configuration row under the import path panel (36 + 37 + 6 = 79);
        /// Visible places it under the import domain panel (78 + 37 + 6 = 121).
        /// </summary>
        private void ToggleImportTabDomainVisibility(Visibility visibility)
        {
            if (visibility == Visibility.Hidden)
            {
                panelImportConfig.Top = panelImportPath.Bottom + c_migrationPanelPadding;
            }
            else
            {
                panelImportConfig.Top = panelImportConfigDomain.Bottom + c_migrationPanelPadding;
            }
            panelImportConfigDomain.Visible = (visibility == Visibility.Visible);
        }

        /// <summary>
        /// Despite the name, this acts on the Other Operations tab. It shows the Export Domain and
        /// Import Domain options only when domains exist. If one of them was checked while they are
        /// being hidden, Reshred is checked instead, so no hidden option stays selected.
        /// </summary>
        private void ToggleExportTabDomainVisibility(Visibility visibility)
        {
            bool canBulkProcess = (visibility == Visibility.Visible);
            radioButtonExportDomain.Visible = canBulkProcess;
            radioButtonImportDomain.Visible = canBulkProcess;

            if (!canBulkProcess)
            {
                if (radioButtonImportDomain.Checked || radioButtonExportDomain.Checked)
                {
                    radioButtonReshred.Checked = true;
                }
            }

            // Re-lays out the Other Operations tab so the current option's panels follow the new
            // visibility.
            SetupOtherTab();
        }

        /// <summary>
        /// This is the one place that decides which inputs are enabled. In Ready, each dropdown is
        /// enabled only when it has items, and Run follows ShouldEnableRunButton. While the worker
        /// runs, Ready is left to its completed handler, so a selection or tab change keeps the
        /// Loading or Executing state.
        /// </summary>
        private void SetUIState(UIState state)
        {
            // Only Ready is refused while the worker is busy; Loading and Executing are always
            // applied.
            if (state == UIState.Ready && backgroundWorkerDocumentDeployer.IsBusy)
            {
                return;
            }

            _currentUIState = state;

            switch (state)
            {
                case UIState.Initial:
                    comboBoxDbxlUrl.Enabled = true;
                    comboBoxDomains.Enabled = false;
                    comboBoxDomainsImportTab.Enabled = false;
                    comboBoxDomainsOtherTab.Enabled = false;
                    comboBoxDocTypes.Enabled = false;
                    comboBoxDocTypesOtherTab.Enabled = false;
                    comboBoxTargetDocTypesOtherTab.Enabled = false;
                    comboBoxLocalConfigurations.Enabled = false;
                    // Connect needs a non-empty server URL.
                    buttonLoad.Enabled = DbxlUrl.Length > 0;
                    buttonLoadImportedConfigurations.Enabled = textBoxImportPath.Text.Length > 0;
                    buttonRun.Enabled = false;
                    break;
                case UIState.Loading:
                    comboBoxDbxlUrl.Enabled = false;
                    comboBoxDomains.Enabled = false;
                    comboBoxDomainsImportTab.Enabled = false;
                    comboBoxDomainsOtherTab.Enabled = false;
                    comboBoxDocTypes.Enabled = false;
                    comboBoxDocTypesOtherTab.Enabled = false;
                    comboBoxTargetDocTypesOtherTab.Enabled = false;
                    comboBoxLocalConfigurations.Enabled = false;
                    buttonLoad.Enabled = false;
                    buttonLoadImportedConfigurations.Enabled = false;
                    buttonRun.Enabled = false;
                    break;
                case UIState.Ready:
                    comboBoxDbxlUrl.Enabled = true;
                    comboBoxDomains.Enabled = comboBoxDomains.Items.Count > 0;
                    comboBoxDomainsImportTab.Enabled = comboBoxDomainsImportTab.Items.Count > 0;
                    comboBoxDomainsOtherTab.Enabled = comboBoxDomainsOtherTab.Items.Count > 0;
                    comboBoxDocTypes.Enabled = comboBoxDocTypes.Items.Count > 0;
                    comboBoxDocTypesOtherTab.Enabled = comboBoxDocTypesOtherTab.Items.Count > 0;
                    comboBoxTargetDocTypesOtherTab.Enabled = comboBoxTargetDocTypesOtherTab.Items.Count > 0;
                    comboBoxLocalConfigurations.Enabled = comboBoxLocalConfigurations.Items.Count > 0;
                    buttonLoad.Enabled = DbxlUrl.Length > 0;
                    buttonLoadImportedConfigurations.Enabled = textBoxImportPath.Text.Length > 0;
                    buttonRun.Enabled = ShouldEnableRunButton();
                    // storeLogs is disabled only during Executing and enabled again here, because
                    // it is read when each run creates its scenario.
                    storeLogs.Enabled = true;
                    break;
                case UIState.Executing:
                    comboBoxDbxlUrl.Enabled = false;
                    comboBoxDomains.Enabled = false;
                    comboBoxDomainsImportTab.Enabled = false;
                    comboBoxDomainsOtherTab.Enabled = false;
                    comboBoxDocTypes.Enabled = false;
                    comboBoxDocTypesOtherTab.Enabled = false;
                    comboBoxTargetDocTypesOtherTab.Enabled = false;
                    comboBoxLocalConfigurations.Enabled = false;
                    buttonLoad.Enabled = false;
                    buttonLoadImportedConfigurations.Enabled = false;
                    // Run stays enabled while executing because its click handler then cancels the
                    // running operation.
                    buttonRun.Enabled = true;
                    storeLogs.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tag 0 marks the "Select..." placeholder that PopulateDocTypeDropDown puts first. The
        /// cast assumes every item is a ListEntry&lt;Int32&gt;, which is true of that method's
        /// output.
        /// </summary>
        private static bool DocTypeIsSelected(ComboBox docTypeComboBox)
        {
            return (docTypeComboBox.SelectedItem != null && ((ListEntry<Int32>)docTypeComboBox.SelectedItem).Tag != 0);
        }

        /// <summary>
        /// Checks the inputs the selected tab needs. The Settings tab, and an Other Operations tab
        /// with no option checked, fall through to false.
        /// </summary>
        private bool ShouldEnableRunButton()
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                return (DocTypeIsSelected(comboBoxDocTypes));
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                // The "Select..." entry added after a local load has a null Tag, so it does not
                // count as a choice.
                return ((comboBoxLocalConfigurations.SelectedItem != null) &&
                    (((ListEntry<string>)comboBoxLocalConfigurations.SelectedItem).Tag != null));
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                // The Custom tab only needs a run selected in the list; the variables grid is not
                // checked.
                return (listBoxScenarioRuns.SelectedIndex >= 0);
            }
            else if (object.ReferenceEquals(tabControl1.SelectedTab, tabPageOtherOperations))
            {
                if (radioButtonReshred.Checked)
                {
                    return DocTypeIsSelected(comboBoxDocTypesOtherTab);
                }
                else if (radioButtonBulkTransform.Checked)
                {
                    // Transform needs source and target doc types plus a transform file; the DocId
                    // mapping file is optional.
                    return (DocTypeIsSelected(comboBoxDocTypesOtherTab) && DocTypeIsSelected(comboBoxTargetDocTypesOtherTab)
                        && !string.IsNullOrEmpty(m_transformFilePanel.SelectedPath));
                }
                else if (radioButtonExportDomain.Checked)
                {
                    return (DomainIsSelected(comboBoxDomainsOtherTab) && !(string.IsNullOrEmpty(DomainExportPath)));
                }
                else if (radioButtonImportDomain.Checked)
                {
                    // Import Domain needs the folder of exported domains, one domain folder chosen
                    // from it, and a target domain on this server.
                    return (!(string.IsNullOrEmpty(DomainExportPath)) && DomainIsSelected(comboBoxImportDomains) && DomainIsSelected(comboBoxDomainsOtherTab));
                }
            }

            return false;
        }

        /// <summary>
        /// The "Select..." placeholder is rejected, but "(No Domain)" with Tag 0 counts as a
        /// selection. An item that is not a ListEntry&lt;int&gt; gives null and also counts as not
        /// selected.
        /// </summary>
        private bool DomainIsSelected(ComboBox domainComboBox)
        {
            ListEntry<int> entry = domainComboBox.SelectedItem as ListEntry<int>;

            return ((entry != null) && (entry.Tag != MigrationConstants.SelectDomainIndex));
        }

        #endregion

        #region Main_Load

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Initial is applied before anything else so nothing can start a worker while the rest
            // of the load runs.
            SetUIState(UIState.Initial);
            _loggingDestination = new UILoggingDestination(textBoxLog);

            // Created here, before any button can start a scenario, because every run depends on
            // it.
            _instantiator = new Instantiator("MigrationToolConfigUI.xml");

            // The URL dropdown is rebuilt from the Settings tab text, one URL per line with blank
            // lines dropped. The current text is saved first and restored after, so clearing the
            // items leaves the settings-bound URL in place.
            string previousValue = comboBoxDbxlUrl.Text;
            comboBoxDbxlUrl.Items.Clear();
            foreach (string url in textBoxUrlValues.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                comboBoxDbxlUrl.Items.Add(url);
            }
            comboBoxDbxlUrl.Text = previousValue;

            ListScenarios();
        }

        /// <summary>
        /// Offers each file in the Scenarios folder whose root element is ScenarioDefinition. Files
        /// that fail to load as XML are skipped silently, and the first entry is selected when
        /// there are any.
        /// </summary>
        private void ListScenarios()
        {
            comboBoxScenarioPath.Items.Clear();

            foreach (string file in Directory.GetFiles(GetScenarioPath()))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);

                    if (doc.DocumentElement.Name == "ScenarioDefinition")
                    {
                        // The tag keeps the full path while the list shows only the file name;
                        // GetScenarioPathFromCombo later rebuilds the path from that displayed
                        // name.
                        comboBoxScenarioPath.Items.Add(new ListEntry<string>(file, Path.GetFileName(file)));
                    }
                }
                catch (Exception)
                {
                }
            }

            if (comboBoxScenarioPath.Items.Count > 0)
            {
                comboBoxScenarioPath.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The Scenarios folder beside the executing assembly; the built-in operations and the
        /// Custom tab list both resolve files here.
        /// </summary>
        private static string GetScenarioPath()
        {
            string assemblyLocation = Assembly.GetExecutingAssembly().Location;
            return Path.Combine(Path.GetDirectoryName(assemblyLocation), "Scenarios");
        }

        #endregion


        #region Scenario Running Methods

        /// <summary>
        /// Every built-in operation loads Migrate.xml from the Scenarios folder, and each call
        /// replaces _scenario. The UI log is always attached; the file log is attached only when
        /// "Write Logs to Disk" is checked.
        /// </summary>
        private void InitializeScenario(Dictionary<string, string> dynamicArguments, XmlDocument previousResults)
        {
            string scenarioPath = GetScenarioPath();

            _scenario = new Scenario(_instantiator, scenarioPath + @"\Migrate.xml", dynamicArguments, previousResults);
            _scenario.Logging.AddLoggingDestination(_loggingDestination);
            if (storeLogs.Checked)
            {
                AddLogFileDestination(_scenario);
            }
        }

        /// <summary>
        /// When GetLogFilePath could not create a file it returns null, and the run continues with
        /// only the UI log.
        /// </summary>
        private static void AddLogFileDestination(Scenario scenario)
        {
            string logPath = GetLogFilePath();

            if (logPath != null)
            {
                scenario.Logging.AddLoggingDestination(new FileLoggingDestination(logPath, false));
            }
        }

        /// <summary>
        /// Follows the same pattern as the other list methods: only the server URL is passed, the
        /// previous results are forwarded, and the new results are copied back onto the arguments
        /// for the completion handler.
        /// </summary>
        private void ListDocumentTypes(BackgroundOperationListArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("DBXLUrl", arguments.DbxlUrl);

            InitializeScenario(dictionary, arguments.ResultsDocument);

            _scenario.ExecuteRun("ListDocTypes", out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// The completion handler reads the rows from
        /// /Results/Run/ListDomains/ActionResult/Rows/row in the document copied back below.
        /// </summary>
        private void ListDomains(BackgroundOperationDomainArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("DBXLUrl", arguments.DbxlUrl);

            InitializeScenario(dictionary, arguments.ResultsDocument);

            _scenario.ExecuteRun("ListDomains", out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// The domain id goes to the scenario as decimal text. The domainless path passes 0, so it
        /// is sent as "0".
        /// </summary>
        private void ListDomainDocTypes(BackgroundOperationDomainDocTypeArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("DBXLUrl", arguments.DbxlUrl);
            dictionary.Add("domainId", arguments.SelectedDomain.ToString());

            InitializeScenario(dictionary, arguments.ResultsDocument);

            _scenario.ExecuteRun("ListDomainDocTypes", out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// The dictionary holds only strings, so each checkbox becomes "true" or "false" for the
        /// scenario.
        /// </summary>
        private void Export(BackgroundOperationExportArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("DBXLUrl", arguments.DbxlUrl);
            dictionary.Add("documentsDocType", arguments.SelectedDocType);
            dictionary.Add("exportRoot", arguments.ExportPath);
            dictionary.Add("documentsDocTypeName", arguments.SelectedDocTypeName);
            dictionary.Add("optionDocuments", arguments.SaveDocuments ? "true" : "false");
            dictionary.Add("optionMapping", arguments.SaveMapping ? "true" : "false");
            dictionary.Add("optionTaxonomy", arguments.SaveTaxonomy ? "true" : "false");
            dictionary.Add("optionFlow", arguments.SaveWorkflow ? "true" : "false");

            InitializeScenario(dictionary, arguments.ResultsDocument);

            _scenario.ExecuteRun("ExportFullDoctype", out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// No scenario runs here; the result is the names of the subfolders of the import path,
        /// minus five names compared case-insensitively. For example, folders Invoice, QdFlow and
        /// qdtag give ["Invoice"]. If GetDirectories throws, Tag is never set here, DoWork logs the
        /// failure, and the completion handler skips filling the list.
        /// </summary>
        private void LoadLocalTypes(BackgroundOperationLoadLocalArguments arguments)
        {
            List<string> result = new List<string>();
            foreach (string directory in Directory.GetDirectories(arguments.ExportPath))
            {
                string dirName = Path.GetFileName(directory);
                if (!dirName.Equals("QdHierarchy", StringComparison.InvariantCultureIgnoreCase) &&
                    !dirName.Equals("QdCategory", StringComparison.InvariantCultureIgnoreCase) &&
                    !dirName.Equals("QdTag", StringComparison.InvariantCultureIgnoreCase) &&
                    !dirName.Equals("QdRating", StringComparison.InvariantCultureIgnoreCase) &&
                    !dirName.Equals("QdFlow", StringComparison.InvariantCultureIgnoreCase))
                {
                    result.Add(dirName);
                }
            }

            arguments.Tag = result;
        }

        /// <summary>
        /// buttonRun_Click sets ResultsDocument from _resultsDocument before starting, so an import
        /// receives the results of the previous run.
        /// </summary>
        private void Import(BackgroundOperationImportArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("DBXLUrl", arguments.DbxlUrl);
            dictionary.Add("documentsDocType", arguments.SelectedDocType);
            dictionary.Add("domainId", arguments.SelectedDomainId);
            dictionary.Add("importRoot", arguments.ImportPath);
            dictionary.Add("optionDocuments", arguments.ImportDocuments ? "true" : "false");
            dictionary.Add("optionMapping", arguments.ImportMapping ? "true" : "false");
            dictionary.Add("optionTaxonomy", arguments.ImportTaxonomy ? "true" : "false");
            dictionary.Add("optionFlow", arguments.ImportWorkflow ? "true" : "false");
            dictionary.Add("databaseServer", arguments.DatabaseServer);
            dictionary.Add("initialCatalog", arguments.InitialCatalog);
            dictionary.Add("sharePointOverrideUrls", arguments.SharePointUrls);

            InitializeScenario(dictionary, arguments.ResultsDocument);

            _scenario.ExecuteRun("ImportFullDoctype", out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// Builds the variables from the supplied list and loads arguments.ScenarioPath instead of
        /// Migrate.xml. The previous results are passed only when ReuseResults is set; otherwise
        /// null is passed. Two variables with the same name make Dictionary.Add throw, and DoWork
        /// reports that as a failure.
        /// </summary>
        private void RunGenericScenario(BackgroundOperationGenericArguments arguments)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (Variable variable in arguments.Variables)
            {
                // A null value, such as an empty grid cell, is sent as an empty string.
                dictionary.Add(variable.Name, (variable.Value ?? string.Empty).ToString());
            }

            _scenario = new Scenario(_instantiator, arguments.ScenarioPath, dictionary, arguments.ReuseResults ? _resultsDocument : null);
            _scenario.Logging.AddLoggingDestination(_loggingDestination);
            if (storeLogs.Checked)
            {
                AddLogFileDestination(_scenario);
            }

            _scenario.ExecuteRun(arguments.RunName, out _resultsDocument);

            arguments.ResultsDocument = _resultsDocument;
        }

        /// <summary>
        /// Creates the log folder if needed and names the file RunLog plus a local timestamp down
        /// to tenths of a second. Writing an empty string in append mode creates the file and
        /// proves it is writable. Any failure shows a message and returns null.
        /// </summary>
        private static string GetLogFilePath()
        {
            string logFolder = GetLogFolderPath();

            try
            {
                if (!Directory.Exists(logFolder))
                {
                    Directory.CreateDirectory(logFolder);
                }

                string path = Path.Combine(logFolder, "RunLog" + DateTime.Now.ToString("yyyyMMdd-HHmmssf") + ".log");
                using (StreamWriter writer = new StreamWriter(path, true))
                {
                    writer.Write(string.Empty);
                }

                return path;
            }
            catch
            {
                MessageBox.Show("Unable to create log file.  Proceeding without creating a log file.");
                return null;
            }
        }

        /// <summary>
        /// Log files go under the user's roaming ApplicationData folder, in MigrationToolLogs.
        /// </summary>
        private static string GetLogFolderPath()
        {
            string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(applicationDataFolder, "MigrationToolLogs");
        }

        #endregion


        #region BackgroundWorker Events

        /// <summary>
        /// Runs on the worker thread and never lets an exception escape: every failure becomes
        /// Status Failure plus a log line.
        /// </summary>
        private void backgroundWorkerDocumentDeployer_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundOperationBaseArguments arguments = (BackgroundOperationBaseArguments)e.Argument;

            // Result is set before the try, so RunWorkerCompleted always gets the arguments object
            // back, even when the operation throws.
            e.Result = arguments;

            try
            {
                switch (arguments.Type)
                {
                    case BackgroundOperationBaseArguments.OperationType.LoadDomainDocTypes:
                        ListDomainDocTypes((BackgroundOperationDomainDocTypeArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.LoadDomains:
                        ListDomains((BackgroundOperationDomainArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.Export:
                        Export((BackgroundOperationExportArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.LoadLocalDocumentTypes:
                        LoadLocalTypes((BackgroundOperationLoadLocalArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.Import:
                        Import((BackgroundOperationImportArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.Generic:
                        RunGenericScenario((BackgroundOperationGenericArguments)arguments);
                        break;

                    case BackgroundOperationBaseArguments.OperationType.ExportDomain:
                        RunExportDomainScenario((BackgroundOperationDomainExportArguments)arguments);
                        break;

                    // Types not listed here do nothing and still end with Success or Cancelled
                    // below.
                    default:
                        break;
                }

                // Cancellation is only seen after the operation returns. The run itself is stopped
                // through _scenario.CancelCurrentOperation, and this flag decides whether the
                // outcome is labelled Cancelled.
                arguments.Status = backgroundWorkerDocumentDeployer.CancellationPending ?
                    BackgroundOperationBaseArguments.OperationStatus.Cancelled : BackgroundOperationBaseArguments.OperationStatus.Success;
            }
            catch (Exception ex)
            {
                arguments.Status = BackgroundOperationBaseArguments.OperationStatus.Failure;

                StringBuilder output = new StringBuilder();
                output.AppendFormat("An exception has occurred: {0}{1}", ex.Message, Environment.NewLine);

                // Each nested exception adds one "Inner exception" line, so an exception wrapping
                // one inner exception logs two lines.
                Exception innerException = ex.InnerException;
                while (innerException != null)
                {
                    output.AppendFormat("Inner exception: {0}{1}", innerException.Message, Environment.NewLine);
                    innerException = innerException.InnerException;
                }

                _loggingDestination.LogLine(output.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Acts only in the PreProcessing state and moves it to ListingDoctypes before listing. The
        /// completion handler calls this again with the same object, sees ListingDoctypes, and does
        /// nothing. The domain listing reuses the incoming results document.
        /// </summary>
        private void RunExportDomainScenario(BackgroundOperationDomainExportArguments arguments)
        {
            if (arguments.State == BackgroundOperationDomainExportArguments.ExportState.PreProcessing)
            {
                arguments.State = BackgroundOperationDomainExportArguments.ExportState.ListingDoctypes;
                BackgroundOperationDomainDocTypeArguments args = new BackgroundOperationDomainDocTypeArguments(arguments.DbxlUrl,
                    BackgroundOperationBaseArguments.AffectedTab.OtherOperations, arguments.DomainId);
                args.ResultsDocument = arguments.ResultsDocument;

                ListDomainDocTypes(args);
            }
        }

        /// <summary>
        /// e.Result is the arguments object DoWork stored before its try, so it is never missing
        /// here.
        /// </summary>
        private void backgroundWorkerDocumentDeployer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundOperationBaseArguments arguments = (BackgroundOperationBaseArguments)e.Result;

            switch (arguments.Type)
            {
                default:
                    break;
                case BackgroundOperationBaseArguments.OperationType.LoadDomainDocTypes:
                    // Connect is re-enabled at once, and the SetUIState call below then
                    // recalculates every input from the new items.
                    buttonLoad.Enabled = true;
                    if (arguments.ResultsDocument != null)
                    {
                        // Tab is a flag set: the Export flag fills the Export tab's doc types, and
                        // the OtherOperations flag fills both source and target doc types. The
                        // domainless path sets both flags.
                        XmlNodeList xmlNodeList = arguments.ResultsDocument.SelectNodes(@"/Results/Run/ListDomainDocTypes/ActionResult/Rows/row");
                        BackgroundOperationBaseArguments.AffectedTab tab = ((BackgroundOperationDomainDocTypeArguments)arguments).Tab;
                        if ((tab & BackgroundOperationBaseArguments.AffectedTab.Export) != 0)
                        {
                            PopulateDocTypeDropDown(xmlNodeList, comboBoxDocTypes);
                        }

                        if ((tab & BackgroundOperationBaseArguments.AffectedTab.OtherOperations) != 0)
                        {
                            PopulateDocTypeDropDown(xmlNodeList, comboBoxDocTypesOtherTab);
                            PopulateDocTypeDropDown(xmlNodeList, comboBoxTargetDocTypesOtherTab);
                        }
                    }

                    SetUIState(UIState.Ready);
                    break;

                case BackgroundOperationBaseArguments.OperationType.LoadDomains:
                    buttonLoad.Enabled = true;
                    if (arguments.ResultsDocument != null)
                    {
                        XmlNodeList xmlNodeList = arguments.ResultsDocument.SelectNodes(@"/Results/Run/ListDomains/ActionResult/Rows/row");
                        // Visibility has to be switched before the dropdowns are filled, because
                        // filling sets SelectedIndex. That raises the domain selection handlers,
                        // which read DomainlessMode to decide whether to start a doc type listing.
                        ToggleDomainDropdownVisibility(xmlNodeList.Count == 0 ? Visibility.Hidden : Visibility.Visible);
                        // PopulateDomainsDropDown appends without clearing; buttonLoad_Click
                        // emptied these dropdowns before starting.
                        PopulateDomainsDropDown(xmlNodeList, comboBoxDomains);
                        PopulateDomainsDropDown(xmlNodeList, comboBoxDomainsImportTab);
                        PopulateDomainsDropDown(xmlNodeList, comboBoxDomainsOtherTab);

                        // Without domains, no selection will ever trigger a listing, so doc types
                        // for domain 0 are listed right away for both tabs. That starts the worker
                        // again, so the SetUIState(Ready) below is refused and Loading stays on
                        // until that listing completes.
                        if (DomainlessMode)
                        {
                            TryLoadDomainDoctypes((BackgroundOperationBaseArguments.AffectedTab.Export | BackgroundOperationBaseArguments.AffectedTab.OtherOperations), 0);
                        }
                    }

                    SetUIState(UIState.Ready);
                    break;

                case BackgroundOperationBaseArguments.OperationType.Export:
                case BackgroundOperationBaseArguments.OperationType.Import:
                case BackgroundOperationBaseArguments.OperationType.Generic:
                    // Clearing Tag switches the next click back from Cancel to Run. SetUIState
                    // then recomputes the button's Enabled from the current selections.
                    buttonRun.Text = "&Run";
                    buttonRun.Enabled = true;
                    buttonRun.Tag = null;
                    SetUIState(UIState.Ready);

                    string feedback = string.Empty;
                    switch (arguments.Status)
                    {
                        case BackgroundOperationBaseArguments.OperationStatus.Success:
                            feedback = "Success";
                            break;
                        case BackgroundOperationBaseArguments.OperationStatus.Failure:
                            feedback = "Failure";
                            break;
                        case BackgroundOperationBaseArguments.OperationStatus.Cancelled:
                            // A cancelled run is still reported as a success, qualified as
                            // cancelled.
                            feedback = "Success (Cancelled)";
                            break;
                        default:
                            feedback = "Invalid state";
                            break;
                    }

                    MessageBox.Show(this, feedback);
                    break;

                case BackgroundOperationBaseArguments.OperationType.LoadLocalDocumentTypes:
                    // Ready is applied while the list is still empty, so the dropdown is disabled
                    // at first. Adding the items and selecting index 0 raises its selection
                    // handler, which applies Ready again with items present and enables it.
                    SetUIState(UIState.Ready);
                    if (arguments.Tag != null)
                    {
                        // The placeholder has a null Tag so that ShouldEnableRunButton keeps Run
                        // off until a real configuration is picked.
                        comboBoxLocalConfigurations.Items.Add(new ListEntry<string>(null, "Select..."));
                        foreach (string config in (List<string>)arguments.Tag)
                        {
                            comboBoxLocalConfigurations.Items.Add(new ListEntry<string>(config, config));
                        }

                        comboBoxLocalConfigurations.SelectedIndex = 0;
                    }
                    break;

                case BackgroundOperationBaseArguments.OperationType.ExportDomain:
                    // This second call finds the state already moved past PreProcessing and does
                    // nothing; no UI state is applied for this type here.
                    RunExportDomainScenario((BackgroundOperationDomainExportArguments)arguments);
                    break;
            }
        }
            
        /// <summary>
        /// Rebuilds the list from scratch: a "Select..." entry with Tag 0, then one entry per row
        /// from its ID and Name elements. Rows (12, Invoice) and (15, Order) give [0 Select..., 12
        /// Invoice, 15 Order]. An ID that is not an integer makes Int32.Parse throw.
        /// </summary>
        private static void PopulateDocTypeDropDown(XmlNodeList docTypeXmlNodes, ComboBox docTypeDropdown)
        {
            docTypeDropdown.Items.Clear();

            docTypeDropdown.Items.Add(new ListEntry<int>(0, "Select..."));
            foreach (XmlNode node in docTypeXmlNodes)
            {
                docTypeDropdown.Items.Add(new ListEntry<int>(Int32.Parse(node["ID"].InnerText), node["Name"].InnerText));
            }

            // Selecting index 0 raises the dropdown's SelectedIndexChanged handler, which
            // refreshes the UI state.
            docTypeDropdown.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends to whatever the dropdown holds: "Select...", then "(No Domain)" with id 0, then
        /// one entry per row.
        /// </summary>
        private static void PopulateDomainsDropDown(XmlNodeList domainXmlNodes, ComboBox domainDropdown)
        {
            domainDropdown.Items.Add(new ListEntry<int>(MigrationConstants.SelectDomainIndex, "Select..."));
            domainDropdown.Items.Add(new ListEntry<Int32>(0, "(No Domain)"));
            foreach (XmlNode node in domainXmlNodes)
            {
                domainDropdown.Items.Add(new ListEntry<Int32>(Int32.Parse(node["ID"].InnerText), node["Name"].InnerText));
            }

            // With no domains the form is domainless, so "(No Domain)" (index 1) is preselected;
            // otherwise "Select..." forces the user to choose.
            domainDropdown.SelectedIndex = domainXmlNodes.Count == 0 ? 1 : 0;
        }

        #endregion


        #region Main Tab Events

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // The dropdowns are cleared before the state goes to Loading, so any selection-change
            // handlers that clearing raises run their Ready refresh before Loading takes over.
            comboBoxDocTypes.Items.Clear();
            comboBoxDocTypesOtherTab.Items.Clear();
            comboBoxDomains.Items.Clear();
            comboBoxDomainsImportTab.Items.Clear();
            comboBoxDomainsOtherTab.Items.Clear();

            SetUIState(UIState.Loading);

            BackgroundOperationDomainArguments args = new BackgroundOperationDomainArguments(DbxlUrl);
            // RunWorkerAsync throws if the worker is already busy; Loading disables Connect so it
            // cannot be clicked again meanwhile.
            backgroundWorkerDocumentDeployer.RunWorkerAsync(args);
        }

        private void buttonLoadImportedConfigurations_Click(object sender, EventArgs e)
        {
            comboBoxLocalConfigurations.Items.Clear();

            SetUIState(UIState.Loading);

            // Reads the subfolders of the import path on the worker; the URL is passed but
            // LoadLocalTypes does not use it.
            BackgroundOperationLoadLocalArguments args = new BackgroundOperationLoadLocalArguments(DbxlUrl, textBoxImportPath.Text);
            backgroundWorkerDocumentDeployer.RunWorkerAsync(args);
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            // A non-null Tag means a run is in progress and this click is a Cancel.
            if (buttonRun.Tag != null)
            {
                // This represents a running operation, so cancel

                if (backgroundWorkerDocumentDeployer != null)
                {
                    // The worker's cancel flag only changes the outcome label; the scenario call
                    // below is what asks the running operation to stop.
                    backgroundWorkerDocumentDeployer.CancelAsync();
                }

                if (_scenario != null)
                {
                    _scenario.CancelCurrentOperation();
                }
                // Kept disabled until the completion handler resets the button, so Cancel cannot
                // be sent twice.
                buttonRun.Enabled = false;

                return;
            }

            // The button is switched into Cancel mode and the inputs are locked before the
            // arguments are read. Every branch below therefore reads the selections as they were
            // at the click.
            buttonRun.Tag = true;
            buttonRun.Text = "Cancel";
            SetUIState(UIState.Executing);

            BackgroundOperationBaseArguments arguments;
            if (tabControl1.SelectedTab == tabPage1)
            {
                // The Export tab's doc type id goes to the scenario as text, and its display name
                // is sent alongside it.
                ListEntry<Int32> docTypeEntry = (ListEntry<Int32>)comboBoxDocTypes.SelectedItem;
                arguments = new BackgroundOperationExportArguments(DbxlUrl, docTypeEntry.Tag.ToString(), textBoxExportPath.Text,
                    docTypeEntry.DisplayValue, checkBoxSaveDocuments.Checked, checkBoxSaveMapping.Checked, checkBoxSaveTaxonomy.Checked,
                    checkBoxSaveWorkflow.Checked);
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                ListEntry<string> docTypeEntry = comboBoxLocalConfigurations.SelectedItem as ListEntry<string>;
                ListEntry<int> domainEntry = comboBoxDomainsImportTab.SelectedItem as ListEntry<int>;
                // With no configuration entry, a null doc type is passed. With no domain entry
                // (nothing loaded yet), the domain id defaults to "0".
                arguments = new BackgroundOperationImportArguments(DbxlUrl, docTypeEntry != null ? docTypeEntry.Tag : null,
                    domainEntry != null ? domainEntry.Tag.ToString() : "0", textBoxImportPath.Text, checkBoxImportDocuments.Checked,
                    checkBoxImportMapping.Checked, checkBoxImportTaxonomy.Checked, checkBoxImportWorkflow.Checked,
                    textBoxDatabaseServer.Text, textBoxInitialCatalog.Text, textBoxSharePointUrls.Text);

                ((BackgroundOperationImportArguments)arguments).ResultsDocument = _resultsDocument;
            }
            else if (object.ReferenceEquals(tabControl1.SelectedTab, tabPageOtherOperations))
            {
                arguments = GetOtherOperationArguments();
            }
            else
            {
                // Any other tab runs the Custom tab's scenario, taking each grid row as a
                // name/value pair in grid order.
                List<Variable> variables = new List<Variable>();
                foreach (DataGridViewRow row in dataGridViewScenarioVariables.Rows)
                {
                    variables.Add(new Variable((string)row.Cells[0].Value, row.Cells[1].Value));
                }

                arguments = new BackgroundOperationGenericArguments(DbxlUrl, variables, GetScenarioPathFromCombo(),
                    (string)listBoxScenarioRuns.SelectedItem,
                    checkBoxReuseResults.Checked);
            }

            backgroundWorkerDocumentDeployer.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// Returns the Tag of the selected ListEntry&lt;T&gt;. It throws ApplicationException when
        /// nothing is selected or the item holds another tag type.
        /// </summary>
        private static T GetSelectedValue<T>(ComboBox comboBox)
        {
            ListEntry<T> entry = comboBox.SelectedItem as ListEntry<T>;

            if (entry == null)
            {
                throw new System.ApplicationException(string.Format("Selected combo box item is not of type ListEntry<{0}>.", typeof(T).Name));
            }

            return entry.Tag;
        }

        /// <summary>
        /// Each of the four options becomes a generic scenario run. Reshred uses
        /// ReshredDocuments.xml; transform, export domain and import domain use named runs in
        /// Migrate.xml. No option checked throws.
        /// </summary>
        private BackgroundOperationBaseArguments GetOtherOperationArguments()
        {
            if (radioButtonReshred.Checked)
            {
                List<Variable> variables = new List<Variable>();
                variables.Add(new Variable("docType", GetSelectedValue<int>(comboBoxDocTypesOtherTab).ToString()));
                variables.Add(new Variable("DBXLUrl", DbxlUrl));
                return new BackgroundOperationGenericArguments(comboBoxDbxlUrl.Text, variables, Path.Combine(GetScenarioPath(),
                    "ReshredDocuments.xml"), "ReshredDocuments", false);
            }
            else if (radioButtonBulkTransform.Checked)
            {
                List<Variable> variables = new List<Variable>();
                int sourceDocType = GetSelectedValue<int>(comboBoxDocTypesOtherTab);
                int destDocType = GetSelectedValue<int>(comboBoxTargetDocTypesOtherTab);

                variables.Add(new Variable("sourceDocType", sourceDocType.ToString()));
                variables.Add(new Variable("destDocType", destDocType.ToString()));
                variables.Add(new Variable("transformFilePath", m_transformFilePanel.SelectedPath));
                variables.Add(new Variable("DBXLUrl", DbxlUrl));
                // In domainless mode the domain dropdown holds "(No Domain)", so the transform
                // receives domainId 0.
                variables.Add(new Variable("domainId", GetSelectedValue<int>(comboBoxDomainsOtherTab).ToString()));
                variables.Add(new Variable("customRemapPath", m_docIdRemapPanel.SelectedPath));

                return new BackgroundOperationGenericArguments(DbxlUrl, variables, Path.Combine(GetScenarioPath(), "Migrate.xml"),
                    "TransformDocuments", false);
            }
            else if (radioButtonExportDomain.Checked)
            {
                ListEntry<int> entry = comboBoxDomainsOtherTab.SelectedItem as ListEntry<int>;
                List<Variable> variables = new List<Variable>();
                variables.Add(new Variable("DBXLUrl", DbxlUrl));
                // The id is stored as an int object; RunGenericScenario turns it into text.
                variables.Add(new Variable("domainId", entry.Tag));
                variables.Add(new Variable("domainName", entry.DisplayValue));
                variables.Add(new Variable("optionDocuments", "true"));
                variables.Add(new Variable("optionFlow", "true"));
                variables.Add(new Variable("optionMapping", "true"));
                variables.Add(new Variable("optionTaxonomy", "true"));
                variables.Add(new Variable("exportRoot", DomainExportPath));

                return new BackgroundOperationGenericArguments(DbxlUrl, variables, Path.Combine(GetScenarioPath(), "Migrate.xml"),
                    "ExportDomain", false);
            }
            else if (radioButtonImportDomain.Checked)
            {
                ListEntry<int> importEntry = comboBoxImportDomains.SelectedItem as ListEntry<int>;
                ListEntry<int> entry = comboBoxDomainsOtherTab.SelectedItem as ListEntry<int>;
                string domainName = entry.DisplayValue;
                List<Variable> variables = new List<Variable>();
                variables.Add(new Variable("DBXLUrl", DbxlUrl));
                variables.Add(new Variable("domainId", entry.Tag));
                // The import root is the chosen domain folder inside the export path: a folder
                // named Sales under the export path becomes exportPath\Sales. The folder's name is
                // used, not its index tag.
                variables.Add(new Variable("importRoot", Path.Combine(DomainExportPath, importEntry.DisplayValue)));
                variables.Add(new Variable("customRemapPath", m_docIdRemapPanel.SelectedPath));
                // The catalog name is derived from the target domain's display name, so a target
                // named Sales gives FBDB_Sales.
                variables.Add(new Variable("initialCatalog", "FBDB_" + domainName));
                // Only text that is non-empty after trimming turns the override on, and XmlConvert
                // writes the flag as "true" or "false". The override itself is passed untrimmed.
                bool doOverrideConnectionString = (m_connectionStringPanel.Text.Trim().Length != 0);
                variables.Add(new Variable("doOverrideConnectionString", XmlConvert.ToString(doOverrideConnectionString)));
                if (doOverrideConnectionString)
                {
                    variables.Add(new Variable("connectionStringOverride", m_connectionStringPanel.Text));
                }

                return new BackgroundOperationGenericArguments(DbxlUrl, variables, Path.Combine(GetScenarioPath(), "Migrate.xml"),
                    "ImportDomain", false);
            }
            else
            {
                throw new ApplicationException("Unexpected action: No operation selected");
            }
        }

        private void buttonSelectedExportPath_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current path when one is set; cancelling it leaves the text
            // unchanged.
            if (textBoxExportPath.Text.Length > 0)
            {
                folderBrowserDialogExport.SelectedPath = textBoxExportPath.Text;
            }

            if (folderBrowserDialogExport.ShowDialog(this) == DialogResult.OK)
            {
                textBoxExportPath.Text = folderBrowserDialogExport.SelectedPath;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The bound text boxes and combo boxes push edits into the settings as they change, so
            // saving here keeps the server URL, paths and scenario choice for the next start.
            Properties.Settings.Default.Save();
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            textBoxLog.Text = string.Empty;
            _loggingDestination.ResetActiveFlag();
        }

        private void comboBoxDbxlUrl_TextUpdate(object sender, EventArgs e)
        {
            // Keeps Connect in step with typed text; a dropdown pick is handled by the
            // SelectedIndexChanged handler below.
            buttonLoad.Enabled = DbxlUrl.Length > 0;
        }

        private void comboBoxDbxlUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonLoad.Enabled = DbxlUrl.Length > 0;
        }

        private void comboBoxDocTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes only refresh the state; while the worker is busy, SetUIState
            // ignores this Ready request.
            SetUIState(UIState.Ready);
        }

        private void comboBoxDocTypesOtherTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        private void buttonDumpInternalHTML_Click(object sender, EventArgs e)
        {
            if (_resultsDocument != null)
            {
                // Shows the raw XML of the latest results document in the log box, replacing its
                // current text.
                textBoxLog.Text = _resultsDocument.OuterXml;
            }
        }

        private void buttonSaveSettings_Click(object sender, EventArgs e)
        {
            UI.Properties.Settings.Default.Save();
        }

        #endregion

        #region Import Tab

        private void buttonSelectImportPath_Click(object sender, EventArgs e)
        {
            if (textBoxImportPath.Text.Length > 0)
            {
                // The same folder dialog serves both the export and import paths, so it opens at
                // whichever path was set last.
                folderBrowserDialogExport.SelectedPath = textBoxImportPath.Text;
            }

            if (folderBrowserDialogExport.ShowDialog(this) == DialogResult.OK)
            {
                textBoxImportPath.Text = folderBrowserDialogExport.SelectedPath;
            }
        }

        private void textBoxImportPath_TextChanged(object sender, EventArgs e)
        {
            // IsBusy is checked here because this handler sets Enabled directly instead of going
            // through SetUIState.
            buttonLoadImportedConfigurations.Enabled = textBoxImportPath.Text.Length > 0 && !backgroundWorkerDocumentDeployer.IsBusy;
        }

        private void comboBoxLocalConfigurations_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        #endregion

        #region Custom tab

        private string GetScenarioPathFromCombo()
        {
            // The combo text is a file name shown by ListScenarios or restored from settings, so
            // it is resolved against the Scenarios folder.
            return Path.Combine(GetScenarioPath(), comboBoxScenarioPath.Text);
        }

        /// <summary>
        /// Reads a sidecar file named after the scenario with ".variables" appended, such as
        /// Migrate.xml.variables. Each Variable element gives its name attribute and inner text,
        /// and a later duplicate name overwrites an earlier one. No file gives an empty dictionary.
        /// </summary>
        private Dictionary<string, string> LoadVariablePresets(string scenarioPath)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            string path = scenarioPath + ".variables";
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlNode variableNode in doc.SelectNodes(@"/Variables/Variable"))
                {
                    string key = variableNode.Attributes["name"].Value;
                    string value = variableNode.InnerText;

                    result[key] = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a throwaway Scenario with no variables and empty previous results, only to list
        /// its runs and variables. The runs list and grid are refilled from it.
        /// </summary>
        private void buttonLoadScenario_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxScenarioPath.Text))
            {
                MessageBox.Show("Please select a scenario.");
                return;
            }

            string scenarioPath = GetScenarioPathFromCombo();
            Dictionary<string, string> presetValues = LoadVariablePresets(scenarioPath);

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(DbxlUrl))
            {
                // Written to the shared instantiator, so this URL also applies to every later
                // scenario built from it.
                _instantiator.Configuration.DbxlRoot = DbxlUrl;
            }

            Scenario scenario = new Scenario(_instantiator, scenarioPath, dictionary, string.Empty);

            listBoxScenarioRuns.Items.Clear();
            foreach (string run in scenario.GetRuns())
            {
                listBoxScenarioRuns.Items.Add(run);
            }
            if (listBoxScenarioRuns.Items.Count > 0)
            {
                listBoxScenarioRuns.SelectedIndex = 0;
            }

            dataGridViewScenarioVariables.Rows.Clear();
            foreach (KeyValuePair<string, object> pair in scenario.GetVariables())
            {
                object value = pair.Value;
                // A saved preset replaces the scenario's own value for that variable; variables
                // without a preset keep the scenario's value.
                if (presetValues.ContainsKey(pair.Key))
                {
                    value = presetValues[pair.Key];
                }

                dataGridViewScenarioVariables.Rows.Add(new object[] { pair.Key, value });
            }
        }

        private void listBoxScenarioRuns_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        /// <summary>
        /// Writes every grid row to the ".variables" file beside the selected scenario, in the
        /// format LoadVariablePresets reads, replacing any earlier file. A null value is written as
        /// empty text.
        /// </summary>
        private void buttonSaveVariables_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(@"<Variables/>");
            XmlNode root = doc.SelectSingleNode(@"Variables");

            foreach (DataGridViewRow row in dataGridViewScenarioVariables.Rows)
            {
                string name = row.Cells[0].Value.ToString();
                object value = row.Cells[1].Value;

                string s_value = value == null ? string.Empty : value.ToString();

                XmlElement element = doc.CreateElement("Variable");
                element.SetAttribute("name", name);
                element.InnerText = s_value;

                root.AppendChild(element);
            }

            string path = GetScenarioPathFromCombo() + ".variables";
            doc.Save(path);
        }
        #endregion

        #region Other Operations tab

        private void comboBoxDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In domainless mode the completion handler of ListDomains already listed the doc
            // types, so selection changes start nothing.
            if (!DomainlessMode)
            {
                TryLoadDomainDoctypes(comboBoxDomains, BackgroundOperationBaseArguments.AffectedTab.Export);
            }
        }

        private void comboBoxDomainsOtherTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DomainlessMode)
            {
                TryLoadDomainDoctypes(comboBoxDomainsOtherTab, BackgroundOperationBaseArguments.AffectedTab.OtherOperations);
            }
        }

        /// <summary>
        /// Only fires a doc type listing for Tag &gt;= 0, which skips the "Select..." entry (-1).
        /// The state is refreshed either way; a started listing keeps Loading until it completes.
        /// </summary>
        private void TryLoadDomainDoctypes(ComboBox dropdown, BackgroundOperationBaseArguments.AffectedTab affectedTab)
        {
            ListEntry<int> entry = dropdown.SelectedItem as ListEntry<int>;
            if (entry != null && entry.Tag >= 0)
            {
                TryLoadDomainDoctypes(affectedTab, entry.Tag);
            }

            SetUIState(UIState.Ready);
        }

        /// <summary>
        /// Starts the doc type listing directly; for example, the domainless path passes domain 0
        /// with both tab flags.
        /// </summary>
        private void TryLoadDomainDoctypes(BackgroundOperationBaseArguments.AffectedTab affectedTab, int domainId)
        {
            BackgroundOperationDomainDocTypeArguments args = new BackgroundOperationDomainDocTypeArguments(DbxlUrl, affectedTab, domainId);
            // The listing is started from selection-change events; Loading keeps every input that
            // starts the worker off until it completes.
            SetUIState(UIState.Loading);
            // RunWorkerAsync throws if the worker is busy. The Loading state disables the inputs
            // that start work, which keeps a second start from happening here.
            backgroundWorkerDocumentDeployer.RunWorkerAsync(args);
        }

        private void comboBoxTargetDocTypesOtherTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        private void otherTabRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked; filtering on Checked runs the layout once per switch.
            if (sender is RadioButton && ((RadioButton)sender).Checked)
            {
                SetupOtherTab();
            }
        }

        /// <summary>
        /// The four radio buttons share panel12, so Windows Forms keeps at most one checked and at
        /// most one view is applied.
        /// </summary>
        private void SetupOtherTab()
        {
            if (radioButtonExportDomain.Checked)
            {
                SetupExportDomainView();
            }

            if (radioButtonReshred.Checked)
            {
                SetupReshredView();
            }

            if (radioButtonImportDomain.Checked)
            {
                SetupImportDomainView();
            }

            if (radioButtonBulkTransform.Checked)
            {
                SetupTransformAndMigrateView();
            }
        }

        /// <summary>
        /// Stacks the rows under the option bar: panel12 ends at 3 + 30 = 33, so the domain row
        /// goes to 39 and the doc type row to 39 + 37 + 6 = 82. Without domains, the doc type row
        /// moves up to 39.
        /// </summary>
        private void SetupReshredView()
        {
            labelOtherOpsDomain.Text = "Do&main";
            panelTargetConfig.Visible = false;
            panelDomainExportPath.Visible = false;
            panelImportDomain.Visible = false;
            m_docIdRemapPanel.Visible = false;
            m_transformFilePanel.Visible = false;
            m_connectionStringPanel.Visible = false;
            panelOtherOpsDoctype.Visible = true;

            bool showOtherOpsDomain = (m_domainDropdownVisibility == Visibility.Visible);
            panelOtherOpsDomain.Visible = showOtherOpsDomain;

            if (showOtherOpsDomain)
            {
                panelOtherOpsDomain.Top = panel12.Bottom + c_migrationPanelPadding;
                panelOtherOpsDoctype.Top = panelOtherOpsDomain.Bottom + c_migrationPanelPadding;
            }
            else
            {
                panelOtherOpsDoctype.Top = panel12.Bottom + c_migrationPanelPadding;
            }
        }

        /// <summary>
        /// Stacks the optional domain, then source doc type, target doc type, transform file and
        /// DocId mapping, each 6 below the last. With domains shown, that gives tops of 39, 82 and
        /// 125 for the first three rows.
        /// </summary>
        private void SetupTransformAndMigrateView()
        {
            m_connectionStringPanel.Visible = false;
            labelOtherOpsDomain.Text = "Do&main";

            bool showOtherOpsDomain = (m_domainDropdownVisibility == Visibility.Visible);
            panelOtherOpsDomain.Visible = showOtherOpsDomain;
            if (showOtherOpsDomain)
            {
                panelOtherOpsDomain.Top = panel12.Bottom + c_migrationPanelPadding;
                panelOtherOpsDoctype.Top = panelOtherOpsDomain.Bottom + c_migrationPanelPadding;
            }
            else
            {
                panelOtherOpsDoctype.Top = panel12.Bottom + c_migrationPanelPadding;
            }

            // Placed only after the doc type row's Top is final, because its position is computed
            // from that Bottom.
            panelTargetConfig.Top = panelOtherOpsDoctype.Bottom + c_migrationPanelPadding;

            m_transformFilePanel.Visible = true;
            m_transformFilePanel.Top = panelTargetConfig.Bottom + c_migrationPanelPadding;

            m_docIdRemapPanel.Visible = true;
            m_docIdRemapPanel.Top = m_transformFilePanel.Bottom + c_migrationPanelPadding;

            panelTargetConfig.Visible = true;
            panelDomainExportPath.Visible = false;
            panelOtherOpsDoctype.Visible = true;
            panelImportDomain.Visible = false;
        }

        /// <summary>
        /// The domain row is always shown for this view. The option itself is only visible when
        /// domains exist, and the path row goes under it at 82.
        /// </summary>
        private void SetupExportDomainView()
        {
            labelOtherOpsDomain.Text = "Do&main";
            labelExportImportDomain.Text = "Export Path";
            panelTargetConfig.Visible = false;
            panelOtherOpsDoctype.Visible = false;
            panelImportDomain.Visible = false;
            m_docIdRemapPanel.Visible = false;
            m_transformFilePanel.Visible = false;
            m_connectionStringPanel.Visible = false;
            panelOtherOpsDomain.Visible = true;
            panelOtherOpsDomain.Top = panel12.Bottom + c_migrationPanelPadding;
            panelDomainExportPath.Visible = true;
            panelDomainExportPath.Top = panelOtherOpsDomain.Bottom + c_migrationPanelPadding;
        }


        /// <summary>
        /// Stacks target domain (39), import path (82), the domain folder list (125), then the
        /// DocId mapping and connection string panels below it.
        /// </summary>
        private void SetupImportDomainView()
        {
            labelOtherOpsDomain.Text = "Target Domain";
            panelOtherOpsDomain.Visible = true;
            panelOtherOpsDomain.Top = panel12.Bottom + c_migrationPanelPadding;

            labelExportImportDomain.Text = "Import Path";
            panelDomainExportPath.Visible = true;
            panelDomainExportPath.Top = panelOtherOpsDomain.Bottom + c_migrationPanelPadding;

            panelImportDomain.Visible = true;
            panelImportDomain.Top = panelDomainExportPath.Bottom + c_migrationPanelPadding;

            m_docIdRemapPanel.Visible = true;
            m_docIdRemapPanel.Top = panelImportDomain.Bottom + c_migrationPanelPadding;

            m_connectionStringPanel.Visible = true;
            m_connectionStringPanel.Top = m_docIdRemapPanel.Bottom + c_migrationPanelPadding;

            m_transformFilePanel.Visible = false;
            panelTargetConfig.Visible = false;
            panelOtherOpsDoctype.Visible = false;
            // Run depends on three inputs here, so its Enabled is recomputed after the layout
            // changes.
            SetUIState(UIState.Ready);
        }

        private void buttonExportDomainBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog();

            if (folderSelectDialog.ShowDialog() == DialogResult.OK)
            {
                // Goes through the property setter, so choosing a folder also refreshes the domain
                // folder list; typing into the box does not.
                DomainExportPath = folderSelectDialog.SelectedPath;
            }
            folderSelectDialog.Dispose();
        }

        /// <summary>
        /// The setter writes the text, which raises textBoxExportDomain_TextChanged, then rescans
        /// the folder and refreshes the state. A path typed by hand only refreshes the state, so
        /// its folder list needs the refresh button.
        /// </summary>
        private string DomainExportPath
        {
            get { return textBoxExportDomain.Text; }
            set
            {
                textBoxExportDomain.Text = value;
                PopulateImportDomains();
                SetUIState(UIState.Ready);
            }
        }

        /// <summary>
        /// Does nothing to the list when the path does not exist. Otherwise it refills the list:
        /// "Select a domain..." first, then each subfolder tagged with its position. Folders A and
        /// B give [Select a domain..., 0 A, 1 B]. A folder with no subfolders leaves the list empty
        /// and disabled.
        /// </summary>
        private void PopulateImportDomains()
        {
            if (Directory.Exists(DomainExportPath))
            {
                DirectoryInfo directory = new DirectoryInfo(DomainExportPath);
                DirectoryInfo[] domainExportDirectories = directory.GetDirectories();

                comboBoxImportDomains.Items.Clear();
                if (domainExportDirectories.Length != 0)
                {
                    // SetUIState never touches this dropdown, so the Enabled value set here
                    // stands.
                    comboBoxImportDomains.Enabled = true;
                    comboBoxImportDomains.Items.Add(new ListEntry<int>(MigrationConstants.SelectDomainIndex, "Select a domain..."));
                    for (int i = 0; i < domainExportDirectories.Length; i++)
                    {
                        comboBoxImportDomains.Items.Add(new ListEntry<int>(i, domainExportDirectories[i].Name));
                    }

                    // Starting on the placeholder keeps Run off until a domain folder is chosen.
                    comboBoxImportDomains.SelectedIndex = 0;
                }
                else
                {
                    comboBoxImportDomains.Enabled = false;
                }
            }

            SetUIState(UIState.Ready);
        }

        private void textBoxExportDomain_TextChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        private void comboBoxImportDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIState(UIState.Ready);
        }

        private void buttonRefreshImportDomains_Click(object sender, EventArgs e)
        {
            PopulateImportDomains();
        }
        #endregion

        #region Log Button

        /// <summary>
        /// Creates the log folder if needed and opens it through the shell. On failure, the message
        /// shows two line breaks followed by the folder path, so the user can find the logs by
        /// hand.
        /// </summary>
        private void buttonShowLogs_Click(object sender, EventArgs e)
        {
            string logFolder = GetLogFolderPath();
            try
            {
                if (!Directory.Exists(logFolder))
                {
                    Directory.CreateDirectory(logFolder);
                }

                Process.Start(logFolder);
            }
            catch
            {
                MessageBox.Show(string.Format("An error occurred opening the log folder.  Logs are stored at: {1}{1}{0}",
                    logFolder, Environment.NewLine), "Can't open folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components that need disposing; it stays null unless a component registers with
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then defers to
        /// Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, wires the event handlers and binds several texts to
        /// Properties.Settings.Default with OnPropertyChanged updates. Both the export and import
        /// path boxes bind to the ExportPath setting, so they start with the same folder. Reshred
        /// and "Write Logs to Disk" start checked, and the worker is created with cancellation
        /// support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.comboBoxDbxlUrl = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelExportConfigDomain = new System.Windows.Forms.Panel();
            this.comboBoxDomains = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonSelectedExportPath = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxExportPath = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxSaveWorkflow = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveTaxonomy = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveMapping = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveDocuments = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelExportConfig = new System.Windows.Forms.Panel();
            this.comboBoxDocTypes = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelImportConfigDomain = new System.Windows.Forms.Panel();
            this.comboBoxDomainsImportTab = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.textBoxSharePointUrls = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxInitialCatalog = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxDatabaseServer = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panelImportPath = new System.Windows.Forms.Panel();
            this.buttonSelectImportPath = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxImportPath = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxImportWorkflow = new System.Windows.Forms.CheckBox();
            this.checkBoxImportTaxonomy = new System.Windows.Forms.CheckBox();
            this.checkBoxImportMapping = new System.Windows.Forms.CheckBox();
            this.checkBoxImportDocuments = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panelImportConfig = new System.Windows.Forms.Panel();
            this.buttonLoadImportedConfigurations = new System.Windows.Forms.Button();
            this.comboBoxLocalConfigurations = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPageOtherOperations = new System.Windows.Forms.TabPage();
            this.panelImportDomain = new System.Windows.Forms.Panel();
            this.buttonRefreshImportDomains = new System.Windows.Forms.Button();
            this.comboBoxImportDomains = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.panelDomainExportPath = new System.Windows.Forms.Panel();
            this.buttonExportDomainBrowse = new System.Windows.Forms.Button();
            this.textBoxExportDomain = new System.Windows.Forms.TextBox();
            this.labelExportImportDomain = new System.Windows.Forms.Label();
            this.panelTargetConfig = new System.Windows.Forms.Panel();
            this.comboBoxTargetDocTypesOtherTab = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.radioButtonImportDomain = new System.Windows.Forms.RadioButton();
            this.radioButtonExportDomain = new System.Windows.Forms.RadioButton();
            this.radioButtonBulkTransform = new System.Windows.Forms.RadioButton();
            this.radioButtonReshred = new System.Windows.Forms.RadioButton();
            this.panelOtherOpsDomain = new System.Windows.Forms.Panel();
            this.comboBoxDomainsOtherTab = new System.Windows.Forms.ComboBox();
            this.labelOtherOpsDomain = new System.Windows.Forms.Label();
            this.panelOtherOpsDoctype = new System.Windows.Forms.Panel();
            this.comboBoxDocTypesOtherTab = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonSaveVariables = new System.Windows.Forms.Button();
            this.checkBoxReuseResults = new System.Windows.Forms.CheckBox();
            this.listBoxScenarioRuns = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dataGridViewScenarioVariables = new System.Windows.Forms.DataGridView();
            this.Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.buttonLoadScenario = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxScenarioPath = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.buttonDumpInternalHTML = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxUrlValues = new System.Windows.Forms.TextBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.backgroundWorkerDocumentDeployer = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.storeLogs = new System.Windows.Forms.CheckBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonShowLogs = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelExportConfigDomain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelExportConfig.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelImportConfigDomain.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelImportPath.SuspendLayout();
            this.panelImportConfig.SuspendLayout();
            this.tabPageOtherOperations.SuspendLayout();
            this.panelImportDomain.SuspendLayout();
            this.panelDomainExportPath.SuspendLayout();
            this.panelTargetConfig.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panelOtherOpsDomain.SuspendLayout();
            this.panelOtherOpsDoctype.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarioVariables)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(16, 605);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(729, 83);
            this.textBoxLog.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(13, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 66);
            this.panel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "Migration Tool";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "D A T A B A S E  A C C E L E R A T O R";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::Norrevik.MigrationTool.UI.Properties.Resources._839F77F;
            this.pictureBox1.Location = new System.Drawing.Point(582, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 66);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(472, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "This tool allows you to quickly export and import a document configuration and documents.";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.MistyRose;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 48);
            this.label4.TabIndex = 3;
            this.label4.Text = "DBXL Server &Root";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.buttonLoad);
            this.panel2.Controls.Add(this.comboBoxDbxlUrl);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(16, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(729, 50);
            this.panel2.TabIndex = 4;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoad.Location = new System.Drawing.Point(644, 3);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 21);
            this.buttonLoad.TabIndex = 5;
            this.buttonLoad.Text = "&Connect";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // comboBoxDbxlUrl
            // 
            this.comboBoxDbxlUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDbxlUrl.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "DBXLServerRoot", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxDbxlUrl.FormattingEnabled = true;
            this.comboBoxDbxlUrl.Location = new System.Drawing.Point(145, 3);
            this.comboBoxDbxlUrl.Name = "comboBoxDbxlUrl";
            this.comboBoxDbxlUrl.Size = new System.Drawing.Size(480, 20);
            this.comboBoxDbxlUrl.TabIndex = 6;
            this.comboBoxDbxlUrl.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.DBXLServerRoot;
            this.comboBoxDbxlUrl.SelectedIndexChanged += new System.EventHandler(this.comboBoxDbxlUrl_SelectedIndexChanged);
            this.comboBoxDbxlUrl.TextUpdate += new System.EventHandler(this.comboBoxDbxlUrl_TextUpdate);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(142, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(227, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "(e.g. http://servername/NorrevikWebService)";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageOtherOperations);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(16, 200);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(733, 355);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.panelExportConfigDomain);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.checkBoxSaveWorkflow);
            this.tabPage1.Controls.Add(this.checkBoxSaveTaxonomy);
            this.tabPage1.Controls.Add(this.checkBoxSaveMapping);
            this.tabPage1.Controls.Add(this.checkBoxSaveDocuments);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.panelExportConfig);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(725, 329);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelExportConfigDomain
            // 
            this.panelExportConfigDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportConfigDomain.Controls.Add(this.comboBoxDomains);
            this.panelExportConfigDomain.Controls.Add(this.label26);
            this.panelExportConfigDomain.Location = new System.Drawing.Point(11, 26);
            this.panelExportConfigDomain.Name = "panelExportConfigDomain";
            this.panelExportConfigDomain.Size = new System.Drawing.Size(708, 37);
            this.panelExportConfigDomain.TabIndex = 11;
            // 
            // comboBoxDomains
            // 
            this.comboBoxDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDomains.FormattingEnabled = true;
            this.comboBoxDomains.Location = new System.Drawing.Point(141, 9);
            this.comboBoxDomains.Name = "comboBoxDomains";
            this.comboBoxDomains.Size = new System.Drawing.Size(564, 20);
            this.comboBoxDomains.TabIndex = 4;
            this.comboBoxDomains.SelectedIndexChanged += new System.EventHandler(this.comboBoxDomains_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.MistyRose;
            this.label26.Dock = System.Windows.Forms.DockStyle.Left;
            this.label26.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(135, 37);
            this.label26.TabIndex = 3;
            this.label26.Text = "Do&main";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.buttonSelectedExportPath);
            this.panel4.Controls.Add(this.buttonBrowse);
            this.panel4.Controls.Add(this.textBoxExportPath);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(11, 246);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(705, 37);
            this.panel4.TabIndex = 6;
            // 
            // buttonSelectedExportPath
            // 
            this.buttonSelectedExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectedExportPath.Location = new System.Drawing.Point(627, 8);
            this.buttonSelectedExportPath.Name = "buttonSelectedExportPath";
            this.buttonSelectedExportPath.Size = new System.Drawing.Size(75, 21);
            this.buttonSelectedExportPath.TabIndex = 6;
            this.buttonSelectedExportPath.Text = "&Select";
            this.buttonSelectedExportPath.UseVisualStyleBackColor = true;
            this.buttonSelectedExportPath.Click += new System.EventHandler(this.buttonSelectedExportPath_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Location = new System.Drawing.Point(900, 8);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 21);
            this.buttonBrowse.TabIndex = 5;
            this.buttonBrowse.Text = "Select";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            // 
            // textBoxExportPath
            // 
            this.textBoxExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExportPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "ExportPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxExportPath.Location = new System.Drawing.Point(141, 10);
            this.textBoxExportPath.Name = "textBoxExportPath";
            this.textBoxExportPath.Size = new System.Drawing.Size(467, 19);
            this.textBoxExportPath.TabIndex = 4;
            this.textBoxExportPath.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.ExportPath;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.MistyRose;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 37);
            this.label9.TabIndex = 3;
            this.label9.Text = "E&xport path";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSaveWorkflow
            // 
            this.checkBoxSaveWorkflow.AutoSize = true;
            this.checkBoxSaveWorkflow.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveWorkflow.Location = new System.Drawing.Point(11, 214);
            this.checkBoxSaveWorkflow.Name = "checkBoxSaveWorkflow";
            this.checkBoxSaveWorkflow.Size = new System.Drawing.Size(152, 20);
            this.checkBoxSaveWorkflow.TabIndex = 10;
            this.checkBoxSaveWorkflow.Text = "&Workflow (QdFlow)";
            this.checkBoxSaveWorkflow.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveTaxonomy
            // 
            this.checkBoxSaveTaxonomy.AutoSize = true;
            this.checkBoxSaveTaxonomy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveTaxonomy.Location = new System.Drawing.Point(11, 190);
            this.checkBoxSaveTaxonomy.Name = "checkBoxSaveTaxonomy";
            this.checkBoxSaveTaxonomy.Size = new System.Drawing.Size(94, 20);
            this.checkBoxSaveTaxonomy.TabIndex = 9;
            this.checkBoxSaveTaxonomy.Text = "&Taxonomy";
            this.checkBoxSaveTaxonomy.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveMapping
            // 
            this.checkBoxSaveMapping.AutoSize = true;
            this.checkBoxSaveMapping.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveMapping.Location = new System.Drawing.Point(11, 164);
            this.checkBoxSaveMapping.Name = "checkBoxSaveMapping";
            this.checkBoxSaveMapping.Size = new System.Drawing.Size(337, 20);
            this.checkBoxSaveMapping.TabIndex = 8;
            this.checkBoxSaveMapping.Text = "Configuration (&Permissions, Database Mapping)";
            this.checkBoxSaveMapping.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveDocuments
            // 
            this.checkBoxSaveDocuments.AutoSize = true;
            this.checkBoxSaveDocuments.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveDocuments.Location = new System.Drawing.Point(11, 139);
            this.checkBoxSaveDocuments.Name = "checkBoxSaveDocuments";
            this.checkBoxSaveDocuments.Size = new System.Drawing.Size(100, 20);
            this.checkBoxSaveDocuments.TabIndex = 7;
            this.checkBoxSaveDocuments.Text = "&Documents";
            this.checkBoxSaveDocuments.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(8, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Items to export:";
            // 
            // panelExportConfig
            // 
            this.panelExportConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExportConfig.Controls.Add(this.comboBoxDocTypes);
            this.panelExportConfig.Controls.Add(this.label8);
            this.panelExportConfig.Location = new System.Drawing.Point(11, 68);
            this.panelExportConfig.Name = "panelExportConfig";
            this.panelExportConfig.Size = new System.Drawing.Size(708, 37);
            this.panelExportConfig.TabIndex = 5;
            // 
            // comboBoxDocTypes
            // 
            this.comboBoxDocTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDocTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDocTypes.FormattingEnabled = true;
            this.comboBoxDocTypes.Location = new System.Drawing.Point(141, 9);
            this.comboBoxDocTypes.Name = "comboBoxDocTypes";
            this.comboBoxDocTypes.Size = new System.Drawing.Size(564, 20);
            this.comboBoxDocTypes.TabIndex = 4;
            this.comboBoxDocTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxDocTypes_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.MistyRose;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 37);
            this.label8.TabIndex = 3;
            this.label8.Text = "Con&figuration";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 18);
            this.label6.TabIndex = 0;
            this.label6.Text = "Export";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelImportConfigDomain);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.panelImportPath);
            this.tabPage2.Controls.Add(this.checkBoxImportWorkflow);
            this.tabPage2.Controls.Add(this.checkBoxImportTaxonomy);
            this.tabPage2.Controls.Add(this.checkBoxImportMapping);
            this.tabPage2.Controls.Add(this.checkBoxImportDocuments);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.panelImportConfig);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(725, 329);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Import";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelImportConfigDomain
            // 
            this.panelImportConfigDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImportConfigDomain.Controls.Add(this.comboBoxDomainsImportTab);
            this.panelImportConfigDomain.Controls.Add(this.label25);
            this.panelImportConfigDomain.Location = new System.Drawing.Point(11, 78);
            this.panelImportConfigDomain.Name = "panelImportConfigDomain";
            this.panelImportConfigDomain.Size = new System.Drawing.Size(708, 37);
            this.panelImportConfigDomain.TabIndex = 23;
            // 
            // comboBoxDomainsImportTab
            // 
            this.comboBoxDomainsImportTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDomainsImportTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDomainsImportTab.FormattingEnabled = true;
            this.comboBoxDomainsImportTab.Location = new System.Drawing.Point(141, 9);
            this.comboBoxDomainsImportTab.Name = "comboBoxDomainsImportTab";
            this.comboBoxDomainsImportTab.Size = new System.Drawing.Size(470, 20);
            this.comboBoxDomainsImportTab.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.MistyRose;
            this.label25.Dock = System.Windows.Forms.DockStyle.Left;
            this.label25.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(135, 37);
            this.label25.TabIndex = 3;
            this.label25.Text = "Do&main";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.textBoxSharePointUrls);
            this.panel7.Controls.Add(this.label21);
            this.panel7.Controls.Add(this.textBoxInitialCatalog);
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.textBoxDatabaseServer);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Location = new System.Drawing.Point(354, 175);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(362, 101);
            this.panel7.TabIndex = 22;
            // 
            // textBoxSharePointUrls
            // 
            this.textBoxSharePointUrls.Location = new System.Drawing.Point(147, 70);
            this.textBoxSharePointUrls.Name = "textBoxSharePointUrls";
            this.textBoxSharePointUrls.Size = new System.Drawing.Size(190, 19);
            this.textBoxSharePointUrls.TabIndex = 24;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label21.Location = new System.Drawing.Point(5, 71);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(133, 16);
            this.label21.TabIndex = 23;
            this.label21.Text = "SharePoint URL(s):";
            // 
            // textBoxInitialCatalog
            // 
            this.textBoxInitialCatalog.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "InitialCatalog", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxInitialCatalog.Location = new System.Drawing.Point(147, 40);
            this.textBoxInitialCatalog.Name = "textBoxInitialCatalog";
            this.textBoxInitialCatalog.Size = new System.Drawing.Size(190, 19);
            this.textBoxInitialCatalog.TabIndex = 22;
            this.textBoxInitialCatalog.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.InitialCatalog;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.Location = new System.Drawing.Point(5, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 16);
            this.label15.TabIndex = 19;
            this.label15.Text = "Databas&e server:";
            // 
            // textBoxDatabaseServer
            // 
            this.textBoxDatabaseServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "DatabaseServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxDatabaseServer.Location = new System.Drawing.Point(147, 10);
            this.textBoxDatabaseServer.Name = "textBoxDatabaseServer";
            this.textBoxDatabaseServer.Size = new System.Drawing.Size(190, 19);
            this.textBoxDatabaseServer.TabIndex = 21;
            this.textBoxDatabaseServer.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.DatabaseServer;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.Location = new System.Drawing.Point(5, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 16);
            this.label16.TabIndex = 20;
            this.label16.Text = "&Initial catalog:";
            // 
            // panelImportPath
            // 
            this.panelImportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImportPath.Controls.Add(this.buttonSelectImportPath);
            this.panelImportPath.Controls.Add(this.button2);
            this.panelImportPath.Controls.Add(this.textBoxImportPath);
            this.panelImportPath.Controls.Add(this.label11);
            this.panelImportPath.Location = new System.Drawing.Point(11, 36);
            this.panelImportPath.Name = "panelImportPath";
            this.panelImportPath.Size = new System.Drawing.Size(708, 37);
            this.panelImportPath.TabIndex = 14;
            // 
            // buttonSelectImportPath
            // 
            this.buttonSelectImportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectImportPath.Location = new System.Drawing.Point(630, 8);
            this.buttonSelectImportPath.Name = "buttonSelectImportPath";
            this.buttonSelectImportPath.Size = new System.Drawing.Size(75, 21);
            this.buttonSelectImportPath.TabIndex = 6;
            this.buttonSelectImportPath.Text = "&Select";
            this.buttonSelectImportPath.UseVisualStyleBackColor = true;
            this.buttonSelectImportPath.Click += new System.EventHandler(this.buttonSelectImportPath_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(903, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 21);
            this.button2.TabIndex = 5;
            this.button2.Text = "Select";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBoxImportPath
            // 
            this.textBoxImportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImportPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "ExportPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxImportPath.Location = new System.Drawing.Point(141, 10);
            this.textBoxImportPath.Name = "textBoxImportPath";
            this.textBoxImportPath.Size = new System.Drawing.Size(470, 19);
            this.textBoxImportPath.TabIndex = 4;
            this.textBoxImportPath.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.ExportPath;
            this.textBoxImportPath.TextChanged += new System.EventHandler(this.textBoxImportPath_TextChanged);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.MistyRose;
            this.label11.Dock = System.Windows.Forms.DockStyle.Left;
            this.label11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 37);
            this.label11.TabIndex = 3;
            this.label11.Text = "&Import path";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxImportWorkflow
            // 
            this.checkBoxImportWorkflow.AutoSize = true;
            this.checkBoxImportWorkflow.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxImportWorkflow.Location = new System.Drawing.Point(11, 258);
            this.checkBoxImportWorkflow.Name = "checkBoxImportWorkflow";
            this.checkBoxImportWorkflow.Size = new System.Drawing.Size(152, 20);
            this.checkBoxImportWorkflow.TabIndex = 18;
            this.checkBoxImportWorkflow.Text = "&Workflow (QdFlow)";
            this.checkBoxImportWorkflow.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportTaxonomy
            // 
            this.checkBoxImportTaxonomy.AutoSize = true;
            this.checkBoxImportTaxonomy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxImportTaxonomy.Location = new System.Drawing.Point(11, 234);
            this.checkBoxImportTaxonomy.Name = "checkBoxImportTaxonomy";
            this.checkBoxImportTaxonomy.Size = new System.Drawing.Size(94, 20);
            this.checkBoxImportTaxonomy.TabIndex = 17;
            this.checkBoxImportTaxonomy.Text = "&Taxonomy";
            this.checkBoxImportTaxonomy.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportMapping
            // 
            this.checkBoxImportMapping.AutoSize = true;
            this.checkBoxImportMapping.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxImportMapping.Location = new System.Drawing.Point(11, 210);
            this.checkBoxImportMapping.Name = "checkBoxImportMapping";
            this.checkBoxImportMapping.Size = new System.Drawing.Size(337, 20);
            this.checkBoxImportMapping.TabIndex = 16;
            this.checkBoxImportMapping.Text = "Configuration (&Permissions, Database Mapping)";
            this.checkBoxImportMapping.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportDocuments
            // 
            this.checkBoxImportDocuments.AutoSize = true;
            this.checkBoxImportDocuments.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxImportDocuments.Location = new System.Drawing.Point(11, 186);
            this.checkBoxImportDocuments.Name = "checkBoxImportDocuments";
            this.checkBoxImportDocuments.Size = new System.Drawing.Size(100, 20);
            this.checkBoxImportDocuments.TabIndex = 15;
            this.checkBoxImportDocuments.Text = "&Documents";
            this.checkBoxImportDocuments.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(8, 167);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(127, 16);
            this.label12.TabIndex = 13;
            this.label12.Text = "Items to import:";
            // 
            // panelImportConfig
            // 
            this.panelImportConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImportConfig.Controls.Add(this.buttonLoadImportedConfigurations);
            this.panelImportConfig.Controls.Add(this.comboBoxLocalConfigurations);
            this.panelImportConfig.Controls.Add(this.label13);
            this.panelImportConfig.Location = new System.Drawing.Point(11, 122);
            this.panelImportConfig.Name = "panelImportConfig";
            this.panelImportConfig.Size = new System.Drawing.Size(708, 37);
            this.panelImportConfig.TabIndex = 12;
            // 
            // buttonLoadImportedConfigurations
            // 
            this.buttonLoadImportedConfigurations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadImportedConfigurations.Location = new System.Drawing.Point(627, 8);
            this.buttonLoadImportedConfigurations.Name = "buttonLoadImportedConfigurations";
            this.buttonLoadImportedConfigurations.Size = new System.Drawing.Size(75, 21);
            this.buttonLoadImportedConfigurations.TabIndex = 7;
            this.buttonLoadImportedConfigurations.Text = "&Load";
            this.buttonLoadImportedConfigurations.UseVisualStyleBackColor = true;
            this.buttonLoadImportedConfigurations.Click += new System.EventHandler(this.buttonLoadImportedConfigurations_Click);
            // 
            // comboBoxLocalConfigurations
            // 
            this.comboBoxLocalConfigurations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLocalConfigurations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocalConfigurations.FormattingEnabled = true;
            this.comboBoxLocalConfigurations.Location = new System.Drawing.Point(141, 9);
            this.comboBoxLocalConfigurations.Name = "comboBoxLocalConfigurations";
            this.comboBoxLocalConfigurations.Size = new System.Drawing.Size(470, 20);
            this.comboBoxLocalConfigurations.TabIndex = 4;
            this.comboBoxLocalConfigurations.SelectedIndexChanged += new System.EventHandler(this.comboBoxLocalConfigurations_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.MistyRose;
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 37);
            this.label13.TabIndex = 3;
            this.label13.Text = "Con&figuration";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(7, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 18);
            this.label14.TabIndex = 11;
            this.label14.Text = "Import";
            // 
            // tabPageOtherOperations
            // 
            this.tabPageOtherOperations.Controls.Add(this.panelImportDomain);
            this.tabPageOtherOperations.Controls.Add(this.panelDomainExportPath);
            this.tabPageOtherOperations.Controls.Add(this.panelTargetConfig);
            this.tabPageOtherOperations.Controls.Add(this.panel12);
            this.tabPageOtherOperations.Controls.Add(this.panelOtherOpsDomain);
            this.tabPageOtherOperations.Controls.Add(this.panelOtherOpsDoctype);
            this.tabPageOtherOperations.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherOperations.Name = "tabPageOtherOperations";
            this.tabPageOtherOperations.Size = new System.Drawing.Size(725, 329);
            this.tabPageOtherOperations.TabIndex = 4;
            this.tabPageOtherOperations.Text = "Other Operations";
            this.tabPageOtherOperations.UseVisualStyleBackColor = true;
            // 
            // panelImportDomain
            // 
            this.panelImportDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImportDomain.Controls.Add(this.buttonRefreshImportDomains);
            this.panelImportDomain.Controls.Add(this.comboBoxImportDomains);
            this.panelImportDomain.Controls.Add(this.label24);
            this.panelImportDomain.Location = new System.Drawing.Point(8, 210);
            this.panelImportDomain.Name = "panelImportDomain";
            this.panelImportDomain.Size = new System.Drawing.Size(708, 37);
            this.panelImportDomain.TabIndex = 14;
            this.panelImportDomain.Visible = false;
            // 
            // buttonRefreshImportDomains
            // 
            this.buttonRefreshImportDomains.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshImportDomains.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshImportDomains.Font = new System.Drawing.Font("Webdings", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonRefreshImportDomains.ForeColor = System.Drawing.Color.MidnightBlue;
            this.buttonRefreshImportDomains.Location = new System.Drawing.Point(652, 8);
            this.buttonRefreshImportDomains.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshImportDomains.Name = "buttonRefreshImportDomains";
            this.buttonRefreshImportDomains.Size = new System.Drawing.Size(53, 21);
            this.buttonRefreshImportDomains.TabIndex = 5;
            this.buttonRefreshImportDomains.Text = "q";
            this.buttonRefreshImportDomains.UseVisualStyleBackColor = true;
            this.buttonRefreshImportDomains.Click += new System.EventHandler(this.buttonRefreshImportDomains_Click);
            // 
            // comboBoxImportDomains
            // 
            this.comboBoxImportDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxImportDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImportDomains.FormattingEnabled = true;
            this.comboBoxImportDomains.Location = new System.Drawing.Point(141, 9);
            this.comboBoxImportDomains.Name = "comboBoxImportDomains";
            this.comboBoxImportDomains.Size = new System.Drawing.Size(505, 20);
            this.comboBoxImportDomains.TabIndex = 4;
            this.comboBoxImportDomains.SelectedIndexChanged += new System.EventHandler(this.comboBoxImportDomains_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.MistyRose;
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(135, 37);
            this.label24.TabIndex = 3;
            this.label24.Text = "Domain to Import";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDomainExportPath
            // 
            this.panelDomainExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDomainExportPath.Controls.Add(this.buttonExportDomainBrowse);
            this.panelDomainExportPath.Controls.Add(this.textBoxExportDomain);
            this.panelDomainExportPath.Controls.Add(this.labelExportImportDomain);
            this.panelDomainExportPath.Location = new System.Drawing.Point(8, 168);
            this.panelDomainExportPath.Name = "panelDomainExportPath";
            this.panelDomainExportPath.Size = new System.Drawing.Size(708, 37);
            this.panelDomainExportPath.TabIndex = 13;
            this.panelDomainExportPath.Visible = false;
            // 
            // buttonExportDomainBrowse
            // 
            this.buttonExportDomainBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExportDomainBrowse.Location = new System.Drawing.Point(620, 8);
            this.buttonExportDomainBrowse.Name = "buttonExportDomainBrowse";
            this.buttonExportDomainBrowse.Size = new System.Drawing.Size(75, 21);
            this.buttonExportDomainBrowse.TabIndex = 5;
            this.buttonExportDomainBrowse.Text = "Browse...";
            this.buttonExportDomainBrowse.UseVisualStyleBackColor = true;
            this.buttonExportDomainBrowse.Click += new System.EventHandler(this.buttonExportDomainBrowse_Click);
            // 
            // textBoxExportDomain
            // 
            this.textBoxExportDomain.Location = new System.Drawing.Point(141, 9);
            this.textBoxExportDomain.Name = "textBoxExportDomain";
            this.textBoxExportDomain.Size = new System.Drawing.Size(473, 19);
            this.textBoxExportDomain.TabIndex = 4;
            this.textBoxExportDomain.TextChanged += new System.EventHandler(this.textBoxExportDomain_TextChanged);
            // 
            // labelExportImportDomain
            // 
            this.labelExportImportDomain.BackColor = System.Drawing.Color.MistyRose;
            this.labelExportImportDomain.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelExportImportDomain.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelExportImportDomain.Location = new System.Drawing.Point(0, 0);
            this.labelExportImportDomain.Name = "labelExportImportDomain";
            this.labelExportImportDomain.Size = new System.Drawing.Size(135, 37);
            this.labelExportImportDomain.TabIndex = 3;
            this.labelExportImportDomain.Text = "Export Path";
            this.labelExportImportDomain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTargetConfig
            // 
            this.panelTargetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTargetConfig.Controls.Add(this.comboBoxTargetDocTypesOtherTab);
            this.panelTargetConfig.Controls.Add(this.label27);
            this.panelTargetConfig.Location = new System.Drawing.Point(8, 126);
            this.panelTargetConfig.Name = "panelTargetConfig";
            this.panelTargetConfig.Size = new System.Drawing.Size(708, 37);
            this.panelTargetConfig.TabIndex = 11;
            this.panelTargetConfig.Visible = false;
            // 
            // comboBoxTargetDocTypesOtherTab
            // 
            this.comboBoxTargetDocTypesOtherTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTargetDocTypesOtherTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetDocTypesOtherTab.Enabled = false;
            this.comboBoxTargetDocTypesOtherTab.FormattingEnabled = true;
            this.comboBoxTargetDocTypesOtherTab.Location = new System.Drawing.Point(141, 9);
            this.comboBoxTargetDocTypesOtherTab.Name = "comboBoxTargetDocTypesOtherTab";
            this.comboBoxTargetDocTypesOtherTab.Size = new System.Drawing.Size(564, 20);
            this.comboBoxTargetDocTypesOtherTab.TabIndex = 4;
            this.comboBoxTargetDocTypesOtherTab.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetDocTypesOtherTab_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.MistyRose;
            this.label27.Dock = System.Windows.Forms.DockStyle.Left;
            this.label27.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(135, 37);
            this.label27.TabIndex = 3;
            this.label27.Text = "&Target Configuration";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.radioButtonImportDomain);
            this.panel12.Controls.Add(this.radioButtonExportDomain);
            this.panel12.Controls.Add(this.radioButtonBulkTransform);
            this.panel12.Controls.Add(this.radioButtonReshred);
            this.panel12.Location = new System.Drawing.Point(11, 3);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(705, 30);
            this.panel12.TabIndex = 10;
            // 
            // radioButtonImportDomain
            // 
            this.radioButtonImportDomain.AutoSize = true;
            this.radioButtonImportDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonImportDomain.Location = new System.Drawing.Point(554, 6);
            this.radioButtonImportDomain.Name = "radioButtonImportDomain";
            this.radioButtonImportDomain.Size = new System.Drawing.Size(137, 22);
            this.radioButtonImportDomain.TabIndex = 11;
            this.radioButtonImportDomain.TabStop = true;
            this.radioButtonImportDomain.Text = "Import Domain";
            this.radioButtonImportDomain.UseVisualStyleBackColor = true;
            this.radioButtonImportDomain.CheckedChanged += new System.EventHandler(this.otherTabRadioButton_CheckedChanged);
            // 
            // radioButtonExportDomain
            // 
            this.radioButtonExportDomain.AutoSize = true;
            this.radioButtonExportDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonExportDomain.Location = new System.Drawing.Point(411, 6);
            this.radioButtonExportDomain.Name = "radioButtonExportDomain";
            this.radioButtonExportDomain.Size = new System.Drawing.Size(138, 22);
            this.radioButtonExportDomain.TabIndex = 10;
            this.radioButtonExportDomain.TabStop = true;
            this.radioButtonExportDomain.Text = "Export Domain";
            this.radioButtonExportDomain.UseVisualStyleBackColor = true;
            this.radioButtonExportDomain.CheckedChanged += new System.EventHandler(this.otherTabRadioButton_CheckedChanged);
            // 
            // radioButtonBulkTransform
            // 
            this.radioButtonBulkTransform.AutoSize = true;
            this.radioButtonBulkTransform.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonBulkTransform.Location = new System.Drawing.Point(208, 6);
            this.radioButtonBulkTransform.Name = "radioButtonBulkTransform";
            this.radioButtonBulkTransform.Size = new System.Drawing.Size(197, 22);
            this.radioButtonBulkTransform.TabIndex = 9;
            this.radioButtonBulkTransform.TabStop = true;
            this.radioButtonBulkTransform.Text = "Transform and Migrate";
            this.radioButtonBulkTransform.UseVisualStyleBackColor = true;
            this.radioButtonBulkTransform.CheckedChanged += new System.EventHandler(this.otherTabRadioButton_CheckedChanged);
            // 
            // radioButtonReshred
            // 
            this.radioButtonReshred.AutoSize = true;
            this.radioButtonReshred.Checked = true;
            this.radioButtonReshred.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonReshred.Location = new System.Drawing.Point(3, 6);
            this.radioButtonReshred.Name = "radioButtonReshred";
            this.radioButtonReshred.Size = new System.Drawing.Size(199, 22);
            this.radioButtonReshred.TabIndex = 8;
            this.radioButtonReshred.TabStop = true;
            this.radioButtonReshred.Text = "Reshred all documents";
            this.radioButtonReshred.UseVisualStyleBackColor = true;
            this.radioButtonReshred.CheckedChanged += new System.EventHandler(this.otherTabRadioButton_CheckedChanged);
            // 
            // panelOtherOpsDomain
            // 
            this.panelOtherOpsDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOtherOpsDomain.Controls.Add(this.comboBoxDomainsOtherTab);
            this.panelOtherOpsDomain.Controls.Add(this.labelOtherOpsDomain);
            this.panelOtherOpsDomain.Location = new System.Drawing.Point(8, 39);
            this.panelOtherOpsDomain.Name = "panelOtherOpsDomain";
            this.panelOtherOpsDomain.Size = new System.Drawing.Size(708, 37);
            this.panelOtherOpsDomain.TabIndex = 9;
            // 
            // comboBoxDomainsOtherTab
            // 
            this.comboBoxDomainsOtherTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDomainsOtherTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDomainsOtherTab.FormattingEnabled = true;
            this.comboBoxDomainsOtherTab.Location = new System.Drawing.Point(141, 9);
            this.comboBoxDomainsOtherTab.Name = "comboBoxDomainsOtherTab";
            this.comboBoxDomainsOtherTab.Size = new System.Drawing.Size(564, 20);
            this.comboBoxDomainsOtherTab.TabIndex = 4;
            this.comboBoxDomainsOtherTab.SelectedIndexChanged += new System.EventHandler(this.comboBoxDomainsOtherTab_SelectedIndexChanged);
            // 
            // labelOtherOpsDomain
            // 
            this.labelOtherOpsDomain.BackColor = System.Drawing.Color.MistyRose;
            this.labelOtherOpsDomain.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelOtherOpsDomain.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOtherOpsDomain.Location = new System.Drawing.Point(0, 0);
            this.labelOtherOpsDomain.Name = "labelOtherOpsDomain";
            this.labelOtherOpsDomain.Size = new System.Drawing.Size(135, 37);
            this.labelOtherOpsDomain.TabIndex = 3;
            this.labelOtherOpsDomain.Text = "Do&main";
            this.labelOtherOpsDomain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOtherOpsDoctype
            // 
            this.panelOtherOpsDoctype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOtherOpsDoctype.Controls.Add(this.comboBoxDocTypesOtherTab);
            this.panelOtherOpsDoctype.Controls.Add(this.label23);
            this.panelOtherOpsDoctype.Location = new System.Drawing.Point(8, 81);
            this.panelOtherOpsDoctype.Name = "panelOtherOpsDoctype";
            this.panelOtherOpsDoctype.Size = new System.Drawing.Size(708, 37);
            this.panelOtherOpsDoctype.TabIndex = 6;
            // 
            // comboBoxDocTypesOtherTab
            // 
            this.comboBoxDocTypesOtherTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDocTypesOtherTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDocTypesOtherTab.FormattingEnabled = true;
            this.comboBoxDocTypesOtherTab.Location = new System.Drawing.Point(141, 9);
            this.comboBoxDocTypesOtherTab.Name = "comboBoxDocTypesOtherTab";
            this.comboBoxDocTypesOtherTab.Size = new System.Drawing.Size(564, 20);
            this.comboBoxDocTypesOtherTab.TabIndex = 4;
            this.comboBoxDocTypesOtherTab.SelectedIndexChanged += new System.EventHandler(this.comboBoxDocTypesOtherTab_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.MistyRose;
            this.label23.Dock = System.Windows.Forms.DockStyle.Left;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(135, 37);
            this.label23.TabIndex = 3;
            this.label23.Text = "Con&figuration";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.buttonSaveVariables);
            this.tabPage4.Controls.Add(this.checkBoxReuseResults);
            this.tabPage4.Controls.Add(this.listBoxScenarioRuns);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.dataGridViewScenarioVariables);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.buttonLoadScenario);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.comboBoxScenarioPath);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(725, 329);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Custom";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // buttonSaveVariables
            // 
            this.buttonSaveVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveVariables.Location = new System.Drawing.Point(617, 69);
            this.buttonSaveVariables.Name = "buttonSaveVariables";
            this.buttonSaveVariables.Size = new System.Drawing.Size(99, 21);
            this.buttonSaveVariables.TabIndex = 27;
            this.buttonSaveVariables.Text = "&Save variables";
            this.buttonSaveVariables.UseVisualStyleBackColor = true;
            this.buttonSaveVariables.Click += new System.EventHandler(this.buttonSaveVariables_Click);
            // 
            // checkBoxReuseResults
            // 
            this.checkBoxReuseResults.AutoSize = true;
            this.checkBoxReuseResults.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReuseResults.Location = new System.Drawing.Point(454, 11);
            this.checkBoxReuseResults.Name = "checkBoxReuseResults";
            this.checkBoxReuseResults.Size = new System.Drawing.Size(262, 20);
            this.checkBoxReuseResults.TabIndex = 26;
            this.checkBoxReuseResults.Text = "&Reuse previous results (for resume)";
            this.checkBoxReuseResults.UseVisualStyleBackColor = true;
            // 
            // listBoxScenarioRuns
            // 
            this.listBoxScenarioRuns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxScenarioRuns.FormattingEnabled = true;
            this.listBoxScenarioRuns.ItemHeight = 12;
            this.listBoxScenarioRuns.Location = new System.Drawing.Point(13, 94);
            this.listBoxScenarioRuns.Name = "listBoxScenarioRuns";
            this.listBoxScenarioRuns.Size = new System.Drawing.Size(276, 220);
            this.listBoxScenarioRuns.TabIndex = 25;
            this.listBoxScenarioRuns.SelectedIndexChanged += new System.EventHandler(this.listBoxScenarioRuns_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label20.Location = new System.Drawing.Point(10, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 16);
            this.label20.TabIndex = 24;
            this.label20.Text = "Scenario runs:";
            // 
            // dataGridViewScenarioVariables
            // 
            this.dataGridViewScenarioVariables.AllowUserToAddRows = false;
            this.dataGridViewScenarioVariables.AllowUserToDeleteRows = false;
            this.dataGridViewScenarioVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewScenarioVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScenarioVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Variable,
            this.Value});
            this.dataGridViewScenarioVariables.Location = new System.Drawing.Point(295, 94);
            this.dataGridViewScenarioVariables.Name = "dataGridViewScenarioVariables";
            this.dataGridViewScenarioVariables.Size = new System.Drawing.Size(421, 228);
            this.dataGridViewScenarioVariables.TabIndex = 23;
            // 
            // Variable
            // 
            this.Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Variable.HeaderText = "Variable";
            this.Variable.Name = "Variable";
            this.Variable.ReadOnly = true;
            this.Variable.Width = 72;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Width = 59;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(292, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(134, 16);
            this.label19.TabIndex = 22;
            this.label19.Text = "Scenario variables:";
            // 
            // buttonLoadScenario
            // 
            this.buttonLoadScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadScenario.Location = new System.Drawing.Point(641, 32);
            this.buttonLoadScenario.Name = "buttonLoadScenario";
            this.buttonLoadScenario.Size = new System.Drawing.Size(75, 21);
            this.buttonLoadScenario.TabIndex = 21;
            this.buttonLoadScenario.Text = "&Load";
            this.buttonLoadScenario.UseVisualStyleBackColor = true;
            this.buttonLoadScenario.Click += new System.EventHandler(this.buttonLoadScenario_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label18.Location = new System.Drawing.Point(10, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(106, 16);
            this.label18.TabIndex = 20;
            this.label18.Text = "Scenario path:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(5, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(153, 18);
            this.label17.TabIndex = 1;
            this.label17.Text = "Custom scenario";
            // 
            // comboBoxScenarioPath
            // 
            this.comboBoxScenarioPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxScenarioPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "CustomScenarioPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxScenarioPath.FormattingEnabled = true;
            this.comboBoxScenarioPath.Location = new System.Drawing.Point(122, 34);
            this.comboBoxScenarioPath.Name = "comboBoxScenarioPath";
            this.comboBoxScenarioPath.Size = new System.Drawing.Size(500, 20);
            this.comboBoxScenarioPath.TabIndex = 2;
            this.comboBoxScenarioPath.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.CustomScenarioPath;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonSaveSettings);
            this.tabPage3.Controls.Add(this.buttonDumpInternalHTML);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.textBoxUrlValues);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(725, 329);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Settings";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveSettings.Location = new System.Drawing.Point(142, 296);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(98, 21);
            this.buttonSaveSettings.TabIndex = 3;
            this.buttonSaveSettings.Text = "&Save Settings";
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            // 
            // buttonDumpInternalHTML
            // 
            this.buttonDumpInternalHTML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDumpInternalHTML.Location = new System.Drawing.Point(6, 296);
            this.buttonDumpInternalHTML.Name = "buttonDumpInternalHTML";
            this.buttonDumpInternalHTML.Size = new System.Drawing.Size(124, 21);
            this.buttonDumpInternalHTML.TabIndex = 2;
            this.buttonDumpInternalHTML.Text = "&Dump internal HTML";
            this.buttonDumpInternalHTML.UseVisualStyleBackColor = true;
            this.buttonDumpInternalHTML.Click += new System.EventHandler(this.buttonDumpInternalHTML_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "&Values for DBXL Server Root:";
            // 
            // textBoxUrlValues
            // 
            this.textBoxUrlValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUrlValues.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Norrevik.MigrationTool.UI.Properties.Settings.Default, "URLValues", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxUrlValues.Location = new System.Drawing.Point(8, 25);
            this.textBoxUrlValues.Multiline = true;
            this.textBoxUrlValues.Name = "textBoxUrlValues";
            this.textBoxUrlValues.Size = new System.Drawing.Size(708, 256);
            this.textBoxUrlValues.TabIndex = 1;
            this.textBoxUrlValues.Text = global::Norrevik.MigrationTool.UI.Properties.Settings.Default.URLValues;
            // 
            // buttonRun
            // 
            this.buttonRun.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonRun.Location = new System.Drawing.Point(273, 572);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 21);
            this.buttonRun.TabIndex = 6;
            this.buttonRun.Text = "&Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonClearLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonClearLog.Location = new System.Drawing.Point(389, 572);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(75, 21);
            this.buttonClearLog.TabIndex = 7;
            this.buttonClearLog.Text = "Clear &Log";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // backgroundWorkerDocumentDeployer
            // 
            this.backgroundWorkerDocumentDeployer.WorkerSupportsCancellation = true;
            this.backgroundWorkerDocumentDeployer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDocumentDeployer_DoWork);
            this.backgroundWorkerDocumentDeployer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDocumentDeployer_RunWorkerCompleted);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(141, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(564, 20);
            this.comboBox1.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.MistyRose;
            this.label22.Dock = System.Windows.Forms.DockStyle.Left;
            this.label22.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(135, 40);
            this.label22.TabIndex = 3;
            this.label22.Text = "Con&figuration";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // storeLogs
            // 
            this.storeLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.storeLogs.AutoSize = true;
            this.storeLogs.Checked = true;
            this.storeLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.storeLogs.Location = new System.Drawing.Point(626, 691);
            this.storeLogs.Name = "storeLogs";
            this.storeLogs.Size = new System.Drawing.Size(119, 16);
            this.storeLogs.TabIndex = 8;
            this.storeLogs.Text = "Write Logs to Disk";
            this.storeLogs.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(17, 695);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(44, 12);
            this.labelVersion.TabIndex = 9;
            this.labelVersion.Text = "Version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonShowLogs
            // 
            this.buttonShowLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowLogs.Location = new System.Drawing.Point(517, 689);
            this.buttonShowLogs.Margin = new System.Windows.Forms.Padding(1);
            this.buttonShowLogs.Name = "buttonShowLogs";
            this.buttonShowLogs.Size = new System.Drawing.Size(92, 20);
            this.buttonShowLogs.TabIndex = 10;
            this.buttonShowLogs.Text = "Show Log Files";
            this.buttonShowLogs.UseVisualStyleBackColor = true;
            this.buttonShowLogs.Click += new System.EventHandler(this.buttonShowLogs_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 712);
            this.Controls.Add(this.buttonShowLogs);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.storeLogs);
            this.Controls.Add(this.buttonClearLog);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 750);
            this.Name = "MainForm";
            this.Text = "DBXL Migration Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelExportConfigDomain.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelExportConfig.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelImportConfigDomain.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panelImportPath.ResumeLayout(false);
            this.panelImportPath.PerformLayout();
            this.panelImportConfig.ResumeLayout(false);
            this.tabPageOtherOperations.ResumeLayout(false);
            this.panelImportDomain.ResumeLayout(false);
            this.panelDomainExportPath.ResumeLayout(false);
            this.panelDomainExportPath.PerformLayout();
            this.panelTargetConfig.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panelOtherOpsDomain.ResumeLayout(false);
            this.panelOtherOpsDoctype.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarioVariables)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Read-only multiline output that receives log lines from UILoggingDestination, exception
        /// chains from DoWork and the results dump.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Toggles between Run and Cancel, with its Tag marking which mode it is in.
        /// </summary>
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Panel panelExportConfig;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxDocTypes;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxSaveMapping;
        private System.Windows.Forms.CheckBox checkBoxSaveDocuments;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxSaveWorkflow;
        private System.Windows.Forms.CheckBox checkBoxSaveTaxonomy;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxExportPath;
        private System.Windows.Forms.Button buttonSelectedExportPath;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonClearLog;
        /// <summary>
        /// The single worker behind every listing and run; only one operation can be in flight at a
        /// time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerDocumentDeployer;
        /// <summary>
        /// Its text is bound to the DBXLServerRoot setting, and its items are rebuilt from the
        /// Settings tab's URL list on load.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDbxlUrl;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBoxUrlValues;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private System.Windows.Forms.Button buttonDumpInternalHTML;
        private System.Windows.Forms.Button buttonSaveSettings;
        private System.Windows.Forms.Panel panelImportPath;
        private System.Windows.Forms.Button buttonSelectImportPath;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Bound to the same ExportPath setting as the export path box, and its text enables the
        /// Load button on the Import tab.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxImportPath;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxImportWorkflow;
        private System.Windows.Forms.CheckBox checkBoxImportTaxonomy;
        private System.Windows.Forms.CheckBox checkBoxImportMapping;
        private System.Windows.Forms.CheckBox checkBoxImportDocuments;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelImportConfig;
        private System.Windows.Forms.Button buttonLoadImportedConfigurations;
        /// <summary>
        /// Filled with the subfolder names of the import path, and its selected Tag becomes the
        /// imported doc type.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLocalConfigurations;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox textBoxInitialCatalog;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxDatabaseServer;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Its text is bound to the CustomScenarioPath setting and holds a file name inside the
        /// Scenarios folder.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxScenarioPath;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button buttonLoadScenario;
        private System.Windows.Forms.ListBox listBoxScenarioRuns;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Rows cannot be added or deleted and the Variable column is read-only, so rows come only
        /// from buttonLoadScenario_Click and only values can be edited.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewScenarioVariables;
        private System.Windows.Forms.DataGridViewTextBoxColumn Variable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxReuseResults;
        private System.Windows.Forms.Button buttonSaveVariables;
        private System.Windows.Forms.TabPage tabPageOtherOperations;
        private System.Windows.Forms.Panel panelOtherOpsDoctype;
        private System.Windows.Forms.ComboBox comboBoxDocTypesOtherTab;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Checked from the start, and it is the fallback option when the domain options are
        /// hidden.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonReshred;
        private System.Windows.Forms.Panel panelOtherOpsDomain;
        private System.Windows.Forms.ComboBox comboBoxDomainsOtherTab;
        private System.Windows.Forms.Label labelOtherOpsDomain;
        private System.Windows.Forms.Panel panelImportConfigDomain;
        private System.Windows.Forms.ComboBox comboBoxDomainsImportTab;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panelExportConfigDomain;
        private System.Windows.Forms.ComboBox comboBoxDomains;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton radioButtonBulkTransform;
        private System.Windows.Forms.Panel panelTargetConfig;
        private System.Windows.Forms.ComboBox comboBoxTargetDocTypesOtherTab;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panelDomainExportPath;
        private System.Windows.Forms.Button buttonExportDomainBrowse;
        private System.Windows.Forms.TextBox textBoxExportDomain;
        private System.Windows.Forms.Label labelExportImportDomain;
        private System.Windows.Forms.RadioButton radioButtonExportDomain;
        private System.Windows.Forms.RadioButton radioButtonImportDomain;
        private System.Windows.Forms.Panel panelImportDomain;
        /// <summary>
        /// Lists the domain folders found under the domain export path; its display value, not its
        /// tag, names the import root.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxImportDomains;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonRefreshImportDomains;
        /// <summary>
        /// Starts checked; when checked, each new scenario also logs to a timestamped file.
        /// </summary>
        private System.Windows.Forms.CheckBox storeLogs;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxSharePointUrls;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button buttonShowLogs;

        #endregion
    }
}
