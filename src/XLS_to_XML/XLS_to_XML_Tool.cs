/*
 * Converts the rows of one spreadsheet sheet into XML documents and submits each one to a DBXL
 * document store, writes it to a local folder, or both. RunProgram reads config and command-line
 * overrides, loads the mapping and every sheet it references, and creates the DBXL helper unless
 * LocalOutputOnly is set. ProcessDataTable then walks the main sheet's rows and fills a clone of
 * the template XML for each through MappingExecutor. For DBXL, key columns decide whether a
 * matching document already exists, so it is skipped or overwritten. Counters and the overwrite
 * flag are static state shared by all methods and reported in a summary at the end.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using CommonUtilities;
using Utilities;
using Norrevik.Dbxl.Client;

namespace XLS_to_XML
{
    /// <summary>
    /// Every member is static, so one run per process is assumed; counters and flags are never
    /// reset.
    /// </summary>
    class XLS_to_XML_Tool
    {
        private const string DbxlUrlSwitchName = "dbxlUrl";
        private const string StartingRowSwitchName = "startingRow";
        /// <summary>
        /// Built from the template in LoadXmlDoc and reused for every row's mapping, so LoadXmlDoc
        /// must run before any row is processed.
        /// </summary>
        private static XmlNamespaceManager nsmgr = null;

        /// <summary>
        /// Summary counters: each is incremented in one place only (file save, successful submit,
        /// skipped existing document, blank row) and printed at the end of ProcessDataTable.
        /// </summary>
        private static int noOfFilesCreated;
        private static int noOfRecordsCreatedInDB;
        private static int noOfRecordsExistingInDB;
        private static int noOfErrorRows;
        /// <summary>
        /// Set only by the "overwrite" argument; lets a local file be rewritten even if it was in
        /// the output folder at start-up.
        /// </summary>
        private static bool CanOverWrite = false;
        /// <summary>
        /// Any of these in a name makes ReplaceFileSystemSpecialCharacters run its replacements;
        /// the space is included so that spaces are removed.
        /// </summary>
        private static char[] XmlSpecialChars = new char[] { '&', '<', '>', '\'', '"', '\\', '/', ':', ' ' };
        /// <summary>
        /// Read once when the type initializes; PrintMessage hides verbose messages unless this is
        /// true.
        /// </summary>
        private static bool VerboseMode = Config.GetBoolValueFromConfig("VerboseLog", false);
        private static DbxlHelper m_dbxlHelper;
        /// <summary>
        /// Upper bound on data rows read, set to 10 in the static constructor.
        /// </summary>
        private static readonly long MaxRows;
        private static readonly string LimitReachedError;
        /// <summary>
        /// Set in RunProgram from config; when true no DBXL helper is created and rows go only to
        /// local files.
        /// </summary>
        private static bool m_localOutputOnly;
        /// <summary>
        /// Field initializers run before the static constructor body, so this table exists before
        /// any file name is built.
        /// </summary>
        private static readonly string[] InvalidFileNameCharStrings = GetInvalidCharStrings();

        /// <summary>
        /// Fixes the row limit and the message printed when a sheet has more rows than that limit.
        /// </summary>
        static XLS_to_XML_Tool()
        {
            MaxRows = 10;
            LimitReachedError = "The trial version only allows " + 
                "processing the first 10 rows of a spreadsheet." + 
                Environment.NewLine + "Please purchase the full version " +
                "to process the whole spreadsheet.";
        }

        /// <summary>
        /// Any exception escaping the run, including a bad number in --startingRow, ends up here
        /// and only its message is printed.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {            
            try
            {
                RunProgram(args);
            }
            catch (Exception exception)
            {
                Console.WriteLine("An unexpected error occurred: " + exception.Message);
            }
        }

        /// <summary>
        /// Settings come from config first; command-line arguments override the URL and starting
        /// row, and the mapping's StartingRow fills in when neither gave one.
        /// </summary>
        private static void RunProgram(string[] args)
        {
            string webServiceUrl = Config.GetKeyValue("dbxlWebserviceURL");
            int? startingRow = null;
            bool displayUsage = false;
            // Returns early after usage is printed; no further work is done on a bad argument.
            ProcessArguments(args, ref webServiceUrl, ref startingRow, ref displayUsage);
            if (displayUsage)
            {
                return;
            }

            // The URL is required even in LocalOutputOnly mode, because this check runs before
            // that setting is read.
            if (string.IsNullOrEmpty(webServiceUrl))
            {
                Console.WriteLine("Error: Please Check the DBXL WebService URL in Config file.");
                return;
            }

            MappingDefinition mapping = MappingHandler.GetMapping();
            
            // Use settings from command line if unavailable in config settings
            if (startingRow == null)
            {
                startingRow = mapping.GeneralSettings.StartingRow;
            }
            
            // Null means the Excel file or a sheet could not be read; the reason was already
            // printed.
            Dictionary<string, DataTable> dataTables = GetDataTablesFromXlSheet(mapping);            

            if (dataTables == null)
            {
                return;
            }

            DataTable mainTable = GetMainTable(mapping, dataTables);
            if (mainTable == null || mainTable.Rows.Count == 0)
            {
                Console.WriteLine("ERROR : No rows present in the Excel Sheet or Excel Sheet is Null");
                return;
            }

			m_localOutputOnly = Config.GetBoolValueFromConfig("LocalOutputOnly", false);
						
			if (!m_localOutputOnly)
			{
				// Must exist before ProcessDataTable, since TrySubmitFormToDbxl and
				// GetIndexInfoForKey call it without a null check.
				m_dbxlHelper = new DbxlHelper(webServiceUrl);
			}

            ProcessDataTable(dataTables, webServiceUrl, startingRow.Value, mapping);
        }

        /// <summary>
        /// Each argument is either "overwrite" (case-insensitive) or name=value; the first two
        /// characters of the name are dropped, so "--dbxlUrl=x" yields "dbxlUrl". A value
        /// containing '=' splits into more than two parts and shows usage. Parsing stops at the
        /// first malformed argument, but an unknown name only sets the flag and the loop goes on.
        /// </summary>
        private static void ProcessArguments(string[] args, ref string webServiceUrl, 
            ref int? startingRow, ref bool displayUsage)
        {
            foreach (string arg in args)
            {
                if (string.Compare(arg, "overwrite", true) == 0)
                {
                    CanOverWrite = true;
                    continue;
                }

                string[] parts = arg.Split('=');
                if (parts.Length != 2)
                {
                    displayUsage = true;
                    break;
                }

                if (parts[0].Length < 3)
                {
                    displayUsage = true;
                    break;
                }
                
                string parameterName = parts[0].Substring(2);
                string parameterValue = parts[1];

                switch (parameterName)
                {
                    case DbxlUrlSwitchName:
                        webServiceUrl = parameterValue; 
                        break;
                    case StartingRowSwitchName:
                        // Convert.ToInt32 throws FormatException on non-numeric text; that reaches
                        // the handler in Main.
                        startingRow = Convert.ToInt32(parameterValue.Trim());
                        break;
                    default:
                        displayUsage = true;
                        break;
                }

            }
            if (displayUsage)
            {
                Console.WriteLine(" Usage : XLS_to_XML.exe  [overwrite] [--{0}=url] [--{1}=row]", DbxlUrlSwitchName, StartingRowSwitchName);
                Console.WriteLine("         The optional dbxlUrl and startingRow arguments allow to override the config settings");
            }
            return;
        }
                        
        /// <summary>
        /// GetDataTables always adds the main sheet under this name, so the lookup finds it once
        /// loading succeeded.
        /// </summary>
        private static DataTable GetMainTable(MappingDefinition mapping, Dictionary<string, 
            DataTable> tables)
        {
            return tables[mapping.Mapping.sheetname];
        }

        /// <summary>
        /// The main driver function for this process.
        /// </summary>
        public static void ProcessDataTable(Dictionary<string, DataTable> dataTables, string webServiceUrl,
			int startingRow, MappingDefinition mapping)
        {
            // Row numbers shown to the user start at 2: on the first row this is 2, passes the
            // test, becomes 3, and currentRow is 2. With startingRow 4, rows numbered 2 and 3 are
            // skipped.
            int displayRowErrCount = 2;
            int currentRow;
            DataTable dataTable = GetMainTable(mapping, dataTables);
			int totalRows = dataTable.Rows.Count;

            XmlDocument wrapperXmlDoc;
            GeneralSettings settings = mapping.GeneralSettings;
            // Null means no upper bound; when set, the row with that number is still processed and
            // the next one stops the loop.
            int? endingRow = DetermineEndingRow(settings);

            if (!DbxlSettingsAreValid(mapping, m_localOutputOnly))
            {
                return;
            }

            PrintMessage("Processing Data...", true);
            
            if (!ValidateStartingRowAndXmlFileName(startingRow, settings.TemplateXMLFile))
            {
                return;
            }

            wrapperXmlDoc = LoadXmlDoc(settings.TemplateXMLFile, out nsmgr);
            if (wrapperXmlDoc == null)
            {
                return;
            }

            string[] existingFiles;
            // True whenever an output directory is configured, even if it does not exist yet;
            // CreateXMLFile creates it later.
            bool writeFilesToLocalDirAlso = VerifyOutputPath(settings, out existingFiles);
            ArrayList existingFilesList = PrepareExistingFileList(existingFiles);

            int displayedRows = 0;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Counts every row from the top, including those before startingRow, so only the
                // first 10 sheet rows are ever looked at. The message is printed only when an 11th
                // row exists.
                if (displayedRows++ >= MaxRows)
                {
                    const bool VerboseMessage = false;
                    PrintMessage(LimitReachedError, VerboseMessage);
                    break;
                }

                if (displayRowErrCount++ >= startingRow)
                {
                    currentRow = displayRowErrCount - 1;

                    if (endingRow != null && currentRow > endingRow.GetValueOrDefault())
                    {
                        PrintMessage(string.Format("Reached specified last row at row {0}.  Stopping.", endingRow), false);
                        break;
                    }

                    if (CheckForBlankRow(currentRow, dataRow))
                    {
                        continue;
                    }

                    // In local-only mode nothing is checked against DBXL; the file is written
                    // unless it already existed and overwrite is off.
                    if (m_localOutputOnly)
                    {
                        PrintMessage(string.Format("Writing output for row {0}", currentRow), true);
                        WriteToLocalFile(dataRow, wrapperXmlDoc, mapping, nsmgr, existingFilesList, dataTables);
                    }
                    else if (!TrySubmitFormToDbxl(dataTables, webServiceUrl, mapping, currentRow, 
                        wrapperXmlDoc, writeFilesToLocalDirAlso, existingFilesList, dataRow))
                    {
                        // A false result means DBXL could not be reached or queried, so the whole
                        // run stops here and no summary is printed.
                        return;
                    }                    
                }
            }
            // show the results in console
            Console.WriteLine("\n-----------------------------------------------------------------------------\n");
            // Rows from startingRow to the last; e.g. 10 data rows (numbered 2 to 11) and
            // startingRow 4 give 10 - 4 + 2 = 8.
            Console.WriteLine("Total number of valid rows in XLS file\t\t\t\t: {0}", (totalRows - startingRow + 2));
            if (writeFilesToLocalDirAlso)
            {
                Console.WriteLine("Total Number of XML Files already existing In LocalDirectory\t: {0}", existingFilesList.Count);
                Console.WriteLine("Total Number of XML Files created In LocalDirectory\t\t: {0}", noOfFilesCreated);
            }
            Console.WriteLine("Total Number of Records created in DBXL\t\t\t\t: {0}", noOfRecordsCreatedInDB);
            Console.WriteLine("Total Number of Records that already exist in DBXL\t\t: {0}", noOfRecordsExistingInDB);
            Console.WriteLine("Total number of Error Rows encountered in XLS File\t\t: {0}\n", noOfErrorRows);
            Console.WriteLine("------------------------------------------------------------------------------\n");
        }

        /// <summary>
        /// A LastRow of zero or less counts as unset even when LastRowSpecified is true.
        /// </summary>
        private static int? DetermineEndingRow(GeneralSettings generalSettings)
        {
            if (generalSettings.LastRowSpecified && generalSettings.LastRow > 0)
            {
                return generalSettings.LastRow;
            }
            return null;
        }

        /// <summary>
        /// The existing-file snapshot is taken once, before any row is written; files created
        /// during the run are not added to it.
        /// </summary>
        private static bool VerifyOutputPath(GeneralSettings generalSettings, out string[] existingFiles)
        {
            existingFiles = null;
            bool writeFilesToLocalDirAlso;
            if (CheckForLocalDirectoryExistence(generalSettings.OutputDirectoryPath))
            {
                writeFilesToLocalDirAlso = true;
                if (Directory.Exists(generalSettings.OutputDirectoryPath))
                {
                    existingFiles = Directory.GetFiles(generalSettings.OutputDirectoryPath);
                }                
            }
            else
            {
                writeFilesToLocalDirAlso = false;
                PrintMessage("NOT writing files to local dir since LocalDirectoryPath is not specified in config file", true);
            }
            
            return writeFilesToLocalDirAlso;
        }

        /// <summary>
        /// Blank rows are counted as error rows and skipped; the message shows only in verbose
        /// mode.
        /// </summary>
        private static bool CheckForBlankRow(int currentRow, DataRow dataRow)
        {
            Object[] itemArray = dataRow.ItemArray;
            if (itemArray == null || itemArray.Length == 0 || IsBlankRow(itemArray))
            {
                PrintMessage(string.Format("Error: Row {0} is empty or null record.", currentRow), true);                
                noOfErrorRows++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only DBXL mode needs the submit options and a document type; local-only mode always
        /// passes.
        /// </summary>
        private static bool DbxlSettingsAreValid(MappingDefinition mapping, bool localOutputOnly)
        {
            DbxlSubmitOptions dbxlSettings = mapping.DbxlSubmitOptions;
            if (!localOutputOnly)
            {
                if (dbxlSettings == null)
                {
                    Console.WriteLine("ERROR: DBXL settings not specified.");
                    return false;
                }
                if (string.IsNullOrEmpty(dbxlSettings.DocumentType))
                {
                    Console.WriteLine("ERROR: Document type not specified.");
                    return false;
                }              
            }
            return true;
        }

        /// <summary>
        /// A row is blank when every cell is null or only whitespace; an empty array also returns
        /// true.
        /// </summary>
        private static bool IsBlankRow(object[] itemArray)
        {
            foreach (Object obj in itemArray)
            {
                if (obj != null && obj.ToString().Trim().Length > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false only when the DBXL lookup throws, which stops the run. With UseIndexes,
        /// the key-column index comparisons are sent with xPath "."; otherwise the index info is
        /// dropped and the filter XPath built from the key values is used. A missing document is
        /// submitted as new, a found one is overwritten or skipped, and a skipped row can still get
        /// a local file.
        /// </summary>
        private static bool TrySubmitFormToDbxl(Dictionary<string, DataTable> dataTables,
            string webServiceUrl, MappingDefinition mapping, int currentRow, 
            XmlDocument baseXmlDoc, bool writeFilesToLocalDirAlso, ArrayList existingFilesList, 
            DataRow dataRow)
        {            
            string xPath = "";
            DbxlSubmitOptions dbxlSubmitOptions = mapping.DbxlSubmitOptions;

            PrintMessage("\nGetting index information xpath for row " + currentRow + ".", true);
            // Always built, because the same call also fills xPath from the key values when
            // indexes are not used.
            IndexQueryInfo indexInfo = GetIndexInfoForKey(dataRow, mapping, ref xPath);

            if (dbxlSubmitOptions.UseIndexes)
            {                    
                xPath = ".";
            }
            else
            {
                indexInfo = null;
            }

            PrintMessage("Checking if row " + currentRow + " exists in DBXL.", true);
            
            try
            {
                long oldId;
                // oldId is the id of the matching document and is only used when docExists is
                // true.
                bool docExists = m_dbxlHelper.GetDocuments(indexInfo, xPath, mapping.DbxlSubmitOptions.DocumentType, out oldId);
                if (!docExists)
                {
                    return SubmitToDbxl(dataTables, webServiceUrl, mapping, currentRow, baseXmlDoc, dataRow, existingFilesList, null);
                }
                
                if (dbxlSubmitOptions.AllowDocumentOverwrite)
                {                
                    PrintMessage("Match was found with docId " + oldId + ".  Overwriting original document.", true);
                    return SubmitToDbxl(dataTables, webServiceUrl, mapping, currentRow, baseXmlDoc, dataRow, existingFilesList, oldId);
                }
                
                PrintMessage("Found an existing form for row " + currentRow + " with docId " + oldId + ". Skipping.", true);
                noOfRecordsExistingInDB++;

                if (writeFilesToLocalDirAlso)
                {
                    WriteToLocalFile(dataRow, baseXmlDoc, mapping, nsmgr, existingFilesList, dataTables);
                }
                
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Error submitting document to DBXL: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true even when the mapping fails or DBXL reports an unsuccessful submit, so
        /// those rows do not stop the run; false only when no client could be created. Passing
        /// oldDocId marks the document so DBXL replaces that one instead of creating a new one.
        /// </summary>
        private static bool SubmitToDbxl(Dictionary<string, DataTable> dataTables, string webServiceUrl, 
            MappingDefinition mapping, int currentRow, XmlDocument baseXmlDoc, DataRow dataRow, 
            ArrayList existingFilesList, long? oldDocId)
        {
            int docID;
            string errorMsg;
            DbxlSubmitOptions dbxlSubmitOptions = mapping.DbxlSubmitOptions;

            PrintMessage("Generating XML document for row " + currentRow + ".");
            // Also writes the local file when an output directory is configured, before anything
            // is sent.
            XmlDocument xmlDoc = CreateXMLFile(dataRow, baseXmlDoc, mapping, nsmgr, dataTables, existingFilesList);
            if (xmlDoc == null)
            {
                return true;
            }

            DbxlClient dbxl = DbxlHelper.GetDbxlInstance(webServiceUrl);
            if (dbxl == null)
            {
                Console.WriteLine("DBXL Webservice ERROR : Please check the DBXL WebService URL in config file.");
                return false;
            }

            PrintMessage("Submitting row " + currentRow + " to DBXL.");

            // Default author when no author column is mapped; description and name stay empty
            // unless their columns are set.
            string author = "Excel prepop";
            string description = string.Empty;
            string formName = string.Empty;
            if (!string.IsNullOrEmpty(dbxlSubmitOptions.FormDescriptionColumn))
            {
                // The DataRow indexer throws if the configured column does not exist in the sheet.
                description = dataRow[dbxlSubmitOptions.FormDescriptionColumn].ToString();
            }
            if (!string.IsNullOrEmpty(dbxlSubmitOptions.FormAuthorColumn))
            {
                author = dataRow[dbxlSubmitOptions.FormAuthorColumn].ToString();
            }
            if (!string.IsNullOrEmpty(dbxlSubmitOptions.FormNameColumn))
            {
                formName = dataRow[dbxlSubmitOptions.FormNameColumn].ToString();
            }

            if (oldDocId != null)
            {
                // Only overwrites get the instruction carrying the existing document id.
                AddDbxlPI(xmlDoc, (long)oldDocId, formName, author, description);
            }

            StatusInfo statusInfo = dbxl.DbxlDocumentService.SubmitDocument(
                dbxlSubmitOptions.DocumentType, xmlDoc.OuterXml, formName, author, description, 
                out docID, out errorMsg);
            
            if (!statusInfo.Success)
            {
                Console.Write("Error : Failed to submit the document.");
            }
            else
            {
                noOfRecordsCreatedInDB++;
            }
            return true;
        }

        /// <summary>
        /// Builds the attribute text by serializing a throwaway element, so quotes, ampersands and
        /// angle brackets in the values are escaped the same way as in XML attributes.
        /// </summary>
        private static void AddDbxlPI(XmlDocument doc, long docId, string name, string author, string description)
        {
            XmlDocument piDoc = new XmlDocument();
            piDoc.LoadXml("<root docid='' name='' author='' description='' />");
            XmlNode root = piDoc.DocumentElement;
            root.Attributes["docid"].InnerText = docId.ToString();
            root.Attributes["name"].InnerText = name;
            root.Attributes["author"].InnerText = author;
            root.Attributes["description"].InnerText = description;
            // remove the "<root " and "/>"
            string piText = piDoc.OuterXml.Substring(6, piDoc.OuterXml.Length - 6 - 2);
            // The instruction is looked up only at document level. Reusing an existing one keeps a
            // single NorrevikDBXL instruction in front of the root.
            XmlNode oldPI = doc.SelectSingleNode("/processing-instruction()[local-name(.) = 'NorrevikDBXL']");
            if (oldPI != null)
            {
                // reuse the old pi
                oldPI.Value = piText;
            }
            else
            {
                XmlProcessingInstruction pi =
                    doc.CreateProcessingInstruction("NorrevikDBXL", piText);

                doc.InsertBefore(pi, doc.DocumentElement);
            }
        }

        /// <summary>
        /// Zero passes the check; only negative values are rejected. The template file's existence
        /// is checked later when LoadXmlDoc opens it.
        /// </summary>
        private static bool ValidateStartingRowAndXmlFileName(int startingRow, string xmlFileName)
        {
            if (startingRow < 0)        
            {
                Console.WriteLine("ERROR : Starting row value should always be greater than 0.");
                return false;
            }

            if (string.IsNullOrEmpty(xmlFileName))
            {
                Console.WriteLine("ERROR : Wrapper XML File \"{0}\" doesn't exist", xmlFileName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// On any failure both the document and nsmgr come back null and the caller stops
        /// processing.
        /// </summary>
        private static XmlDocument LoadXmlDoc(string xmlFileName, out XmlNamespaceManager nsmgr)
        {
            XmlDocument XML = new XmlDocument();
            try
            {
                // Whitespace is preserved both on the document and on the reader so the template's
                // formatting survives into every output file.
                XML.PreserveWhitespace = true;
                string xmlPath = Helper.GetFullFilePathFromAppDomain(xmlFileName);
                using (XmlTextReader textReader = new XmlTextReader(xmlPath))
                {
                    textReader.WhitespaceHandling = WhitespaceHandling.All;
                    // No external DTDs or entities are fetched while reading the template.
                    textReader.XmlResolver = null;

                    XML.Load(textReader);
                }
                nsmgr = XmlUtil.BuildNamespaceManager( XML );
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                XML = null;
                nsmgr = null;
            }
            return XML;
        }

        /// <summary>
        /// Checks the target name before doing any mapping work, so an existing file is not
        /// regenerated unless overwrite is on.
        /// </summary>
        private static void WriteToLocalFile(DataRow dataRow, XmlDocument xmlDoc, MappingDefinition mappingDef,
            XmlNamespaceManager nsmgr, ArrayList existingFilesList, Dictionary<string, DataTable> tables)
        {
            string fileName = GetFileNameForKey(dataRow, mappingDef);
            
            // create full path and file name
            string fileNamePath = Path.Combine(mappingDef.GeneralSettings.OutputDirectoryPath, fileName);

            // ArrayList.Contains compares strings exactly, so a match needs the same directory
            // spelling and case as the paths Directory.GetFiles returned.
            if (CanOverWrite || !existingFilesList.Contains(fileNamePath))
            {
                CreateXMLFile(dataRow, xmlDoc, 
                    mappingDef, nsmgr, tables, existingFilesList);
            }
        }
               
        /// <summary>
        /// Prepare the ArrayList with existing file names
        /// </summary>
        public static ArrayList PrepareExistingFileList(string[] existingFiles)
        {
            // Returns an empty list for a null array, so callers can call Contains without a null
            // check.
            if (existingFiles == null || existingFiles.Length == 0)
            {
                return new ArrayList();
            }

            return new ArrayList(existingFiles);
        }
               
        /// <summary>
        /// Check for local directory existence
        /// </summary>
        public static bool CheckForLocalDirectoryExistence(string localPath)
        {
            if (localPath == null || localPath.Trim().Length == 0)
            {                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the filled document, or null when mapping fails. The template is cloned first so
        /// values from one row never leak into the next.
        /// </summary>
        private static XmlDocument CreateXMLFile(DataRow dataRow, XmlDocument baseDoc, 
            MappingDefinition mappingDef, XmlNamespaceManager nsmgr, Dictionary<string, 
            DataTable> tables, ArrayList existingFilesList)
        {
            // This only reports the missing mapping. The next line still dereferences mappingDef.
            if (mappingDef == null || mappingDef.Mapping == null)
            {
                Console.WriteLine("ERROR : Information regarding Xpaths is not specified.");
            }

            Mapping mapping = mappingDef.Mapping;
            
            XmlDocument xmlDoc = baseDoc.Clone() as XmlDocument;

            // The main row is passed as a one-element array; the full table dictionary lets the
            // mapping read child sheets.
            if (!MappingExecutor.PerformMapping(new DataRow[] { dataRow }, nsmgr, mapping, xmlDoc, tables))
            {
                Console.WriteLine("Error occurred generating XML document.  Skipping.");
                return null;
            }

            string fileName = GetFileNameForKey(dataRow, mappingDef);

            // create full path and file name
            string localPath = mappingDef.GeneralSettings.OutputDirectoryPath;
            // When an output directory is configured the file is written here in both modes, which
            // is why DBXL mode also produces local files.
            if (CheckForLocalDirectoryExistence(localPath))
            {
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }
                
                SubmitToLocalDirectory(xmlDoc.OuterXml, localPath, fileName, existingFilesList);
            }
            return xmlDoc;
        }
      
        /// <summary>
        /// Reparses the XML text with whitespace kept and no resolver, then saves it; Save replaces
        /// an existing file of the same name.
        /// </summary>
        public static void SubmitToLocalDirectory(string Xml, string localPath, string fileName, ArrayList existingFilesList)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.PreserveWhitespace = true;            
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Xml);

            // create full path and file name
            string fileNamePath = Path.Combine(localPath, fileName);

            // write files to local directory, only of user explictely specifies 
            // LocalDirectoryPath in config file                
            // check whether already file exists in the list
            if ((CanOverWrite) || !(existingFilesList.Contains(fileNamePath)))
            {
                xmlDoc.Save(fileNamePath);

                // Only files that were not present at start-up are counted as created, so rewrites
                // with overwrite on leave the count unchanged.
                if (!existingFilesList.Contains(fileNamePath))
                    noOfFilesCreated++;
            }            
        }
        
        /// <summary>
        /// Joins the values of the FileNameInfo columns with "_", trims underscores and whitespace,
        /// appends ".xml" if absent, then escapes. E.g. values "12" and "x y" give "12_x y.xml";
        /// legacy escaping turns it into "12_xy.xml", the other path leaves it as is.
        /// </summary>
        public static string GetFileNameForKey(DataRow dataRow, MappingDefinition mappingDef)
        {
            string fileName = string.Empty;

            foreach(string filenameelement in mappingDef.FileNameInfo.FieldName)
            {
                string value = dataRow[filenameelement].ToString();
                fileName += value + "_";
            }
            
            // Trimming also removes underscores that belong to the first or last value itself.
            fileName = fileName.Trim(new char[] {'_'}).Trim();
            if (!fileName.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase))
                fileName += ".xml";

            // check whether file name contains any special characters and replace them
            if (mappingDef.FileNameInfo.useLegacyFileEscaping)
            {
                fileName = ReplaceFileSystemSpecialCharacters(fileName);
            }
            else
            {
                fileName = MakeSharePointFileName(fileName);
            }
            
            return fileName;
        }
                
        /// <summary>
        /// Builds one EQUAL_TO comparison per key column, in KeyParamsInfo order. docXpath is only
        /// changed when indexes are off and there is at least one key; with no keys the method
        /// returns null and docXpath keeps its incoming value.
        /// </summary>
        public static IndexQueryInfo GetIndexInfoForKey(DataRow dataRow,
            MappingDefinition mapping, ref string docXpath)
        {
            ArrayList indexCompareList = new ArrayList();
            ArrayList constraintValuesList = new ArrayList();

            foreach (KeyInfo info in mapping.KeyParamsInfo)
            {
                IndexCompareInfo indexCompareInfo = new IndexCompareInfo();
                string colName = info.columnname;
                string value = dataRow[colName].ToString();
                
                indexCompareInfo.IndexName = info.indexname;
                indexCompareInfo.Operand = Operand.EQUAL_TO;
                indexCompareInfo.Value = value;

                indexCompareList.Add(indexCompareInfo);

                // constraintValuesList is used to generate an xpath if indexes are not to be used
                constraintValuesList.Add(value);
            }

            if (!mapping.DbxlSubmitOptions.UseIndexes && constraintValuesList.Count > 0)
            {
                string[] constraintValues = (string[])constraintValuesList.ToArray(typeof(string));
                docXpath = m_dbxlHelper.GetXPath(mapping.DbxlSubmitOptions.DocumentFilterXPath, constraintValues);
            }

            if (indexCompareList.Count == 0)
            {
                return null;
            }

            IndexQueryInfo indexQueryInfo = new IndexQueryInfo();
            // The ArrayList is copied into a typed array because CompareList is declared as
            // IndexCompareInfo[].
            indexQueryInfo.CompareList = new IndexCompareInfo[indexCompareList.Count];     

            for (int indexCounter = 0; indexCounter < indexCompareList.Count; indexCounter++)
            {
                indexQueryInfo.CompareList[indexCounter] = (IndexCompareInfo)indexCompareList[indexCounter];
            }

            return indexQueryInfo;
        }
        
        // Method replaces all special chars which are defined in XmlSpecialChars with "_" (underscore) 
        // except "/" and ":" replaced with "-" and " " replaced with ""
        public static string ReplaceFileSystemSpecialCharacters(string xmlValue)
        {
            // Replacements run only when at least one listed character is present; e.g. "a/b:c
            // d.xml" becomes "a-b-cd.xml".
            if (xmlValue.Length > 0 && xmlValue.IndexOfAny(XmlSpecialChars) != -1)
            {
                xmlValue = xmlValue.Replace("&", "_");
                xmlValue = xmlValue.Replace("<", "_");
                xmlValue = xmlValue.Replace(">", "_");
                xmlValue = xmlValue.Replace("'", "_");
                xmlValue = xmlValue.Replace("\"", "_");
                xmlValue = xmlValue.Replace("\\", "_");
                xmlValue = xmlValue.Replace("/", "-");
                xmlValue = xmlValue.Replace(":", "-");
                xmlValue = xmlValue.Replace(" ", "");                
            }
            return xmlValue;
        }

        /// <summary>
        /// Turns each invalid file-name char into a one-character string so String.Replace can
        /// remove it in MakeSharePointFileName.
        /// </summary>
        private static string[] GetInvalidCharStrings()
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            string[] invalidFileNameCharStrings = new string[invalidFileNameChars.Length];
            for (int index = 0; index < invalidFileNameChars.Length; index++)
            {
                invalidFileNameCharStrings[index] = invalidFileNameChars[index].ToString();
            }
            return invalidFileNameCharStrings;
        }

        private static string MakeSharePointFileName(string fileName)
        {
            // some characters are invalid in SharePoint, but valid 
            // as part of the NTFS file system:
            // #
            // %
            // &
            // *
            // :
            // <
            // >
            // ?
            // \
            // /
            // {
            // |
            // }
            // ~
            // [
            // ]
            // leading '.'
            // trailing '.'
            // TAB
            // Note: Leading and trailing spaces should be removed.
            //       Consecutive periods should be reduced to a single period.
            System.Text.RegularExpressions.Regex regex = 
                new System.Text.RegularExpressions.Regex(@"[#%&\*:;@<>?\\/{|}~\[\]\t]|^\.|\.$|^\s+|\s+$");
            // Each match becomes "_", so a leading or trailing dot or whitespace run is replaced
            // rather than dropped; a name ending in ".xml" is unaffected by the trailing-dot rule.
            fileName = regex.Replace(fileName, "_");
            // Runs after the first pass, so ".." left in the middle is reduced to one dot.
            regex = new System.Text.RegularExpressions.Regex(@"\.{2,}");
            fileName = regex.Replace(fileName, ".");
            // also remove anything that's invalid char in NTFS
            foreach (string invalidCharString in InvalidFileNameCharStrings)
            {
                // Characters invalid on the local file system are removed outright instead of
                // replaced.
                fileName = fileName.Replace(invalidCharString, "");
            }

            // truncate to 128 chars if necessary            
            if (fileName.Length > 128)
            {
                // Cuts the base name to 128 minus the extension length minus 1; with ".xml" the
                // name keeps 123 characters and the result is 127 long.
                string name = Path.GetFileNameWithoutExtension(fileName);
                string ext = Path.GetExtension(fileName);
                name = name.Substring(0, 128 - ext.Length - 1);
                if (ext.Length > 0)
                {
                    fileName = name + ext;
                }
                else
                {
                    fileName = name;
                }
            }
            
            return fileName;
        }

        /// <summary>
        /// Gets the xl file and reads the data
        /// </summary>
        public static Dictionary<string, DataTable> GetDataTablesFromXlSheet(MappingDefinition mapping)
        {
            // Relative names are resolved against the application's folder by Helper before the
            // existence check.
            string fileName = mapping.GeneralSettings.ExcelFileName;
            

            if (string.IsNullOrEmpty(fileName))
            {
                Console.WriteLine("ERROR : Excel File Name is Empty");
                return null;
            }
            fileName = Helper.GetFullFilePathFromAppDomain(fileName);
            if (!File.Exists(fileName))
            {                             
                Console.WriteLine("ERROR : Input XL file is not present");
                return null;
            }
            
            Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

            try
            {
                // Any exception from reading sheets, including the ApplicationExceptions thrown
                // below, is printed and turns into a null result.
                GetDataTables(fileName, mapping.Mapping, tables);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }

            return tables;
        }

        /// <summary>
        /// Walks the mapping tree depth-first, loading each named sheet once; a sheet that several
        /// mappings reference is read only the first time and shared afterwards.
        /// </summary>
        private static void GetDataTables(string fileName, Mapping mapping, Dictionary<string, DataTable> dataTables)
        {
            ExcelReader excelReader = null;
            DataTable table;
            string sheetName = mapping.sheetname;

            if (string.IsNullOrEmpty(sheetName))
            {
                throw new ApplicationException("ERROR : Sheet name is empty");
            }
            
            if (!dataTables.ContainsKey(sheetName))
            {
                try
                {
                    excelReader = ExcelReader.GetExcelReader(fileName, 
                        sheetName, true);
                    table = excelReader.GetTable();
                    dataTables.Add(sheetName, table);
                }
                finally
                {
                    // The reader is closed and disposed even when GetTable throws, and the
                    // exception still propagates to the caller.
                    if (excelReader != null)
                    {
                        excelReader.Close();
                        excelReader.Dispose();
                        excelReader = null;
                    }
                }
            }

            if (mapping.ChildSheets != null)
            {
                foreach (ChildSheet sheet in mapping.ChildSheets)
                {                   
                    if (sheet.Mapping == null)
                    {
                        throw new ApplicationException("Mapping unspecified for child sheet");
                    }
                    GetDataTables(fileName, sheet.Mapping, dataTables);
                }
            }
        }

        /// <summary>
        /// Messages with verbose false are always printed; verbose ones (the default) only when
        /// VerboseLog is on.
        /// </summary>
        private static void PrintMessage(string message, bool verbose = true)
        {
            if (false == verbose || VerboseMode)
            {
                Console.WriteLine(message);
            }
        }
    }
}
