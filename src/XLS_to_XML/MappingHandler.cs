/*
 * Builds the mapping that drives the conversion, either by checking an external XML file against
 * an embedded schema and deserializing it, or by assembling it from legacy configuration keys and
 * sections. GetMapping picks the source from a boolean setting. On the external path
 * ValidateMapping must succeed before LoadMapping deserializes, so the file is opened twice. The
 * legacy path fills the field list, key list, file-name parts, submit options and general
 * settings, each from its own section or keys. Parse and schema errors print to the console and
 * yield null, while other failures surface as ApplicationException.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using CommonUtilities;
using Utilities;

namespace XLS_to_XML
{
    /// <summary>
    /// Handles loading the mapping
    /// </summary>
    class MappingHandler
    {
        /// <summary>
        /// Loads the mapping from the appropriate source.
        /// </summary>
        internal static MappingDefinition GetMapping()
        {
            // The external mapping file replaces all the legacy config sections. The legacy
            // readers below are used only when this is false.
            bool useExternalMapping = Config.GetBoolValueFromConfig("UseExternalMapping", false);
            if (useExternalMapping)
            {
                // Only null is rejected here; an empty path reaches File.OpenRead in
                // ValidateMapping, and the exception that throws is wrapped by LoadMapping's
                // general catch.
                string externalMappingFile = Config.GetKeyValue("ExternalMappingFile");
                if (externalMappingFile == null)
                {
                    throw new ApplicationException("Error: External Mapping File path is unspecified.");
                }

                // Returns null when schema validation fails. The caller uses the result without a
                // null check.
                return LoadMapping(externalMappingFile);
            }

            return LoadLegacyMapping();
        }        
        
        private static MappingDefinition LoadLegacyMapping()
        {
            MappingInfoCollection mappingInfoCollection =
                Config.GetMappingInfoSectionFromConfigSection("MappingInfo").MappingInfoCollection;
            // map is attached before it is filled, and the fields set on it afterwards still reach
            // the returned mapping through the same reference.
            MappingDefinition mapping = new MappingDefinition();

            Mapping map = new Mapping();
            mapping.Mapping = map;
            
            mapping.FileNameInfo = LoadLegacyFileNameInfo();
            mapping.KeyParamsInfo = LoadLegacyKeyParamsInfo();
            mapping.DbxlSubmitOptions = LoadLegacyDbxlSubmitOptions();
            mapping.GeneralSettings = LoadLegacyGeneralSettings();

            // Legacy mappings always map from the document root and read a single sheet, with no
            // child sheets.
            map.root = "/";
            // A missing or empty sheet name is not caught here; GetDataTables later throws "Sheet
            // name is empty" for it.
            map.sheetname = Config.GetKeyValue("ExcelSheetName");
            
            // The array is sized from the section count, so every slot is filled by the loop
            // below, and an empty section gives an empty field array.
            Field[] fields = new Field[mappingInfoCollection.Count];
            map.Fields = fields;
            
            int fieldCounter = 0;
            foreach(MappingInfoElement element in mappingInfoCollection)
            {
                Field field = new Field();
                field.name = element.Key;
                field.xpath = element.Value;
                field.type = element.NodeType;
                field.nillable = element.Nillable;
                field.specialvalue = element.SpecialValue;
                
                // Fields keep the order of the configuration section.
                fields[fieldCounter++] = field;
            }

            return mapping;
        }

        private static DbxlSubmitOptions LoadLegacyDbxlSubmitOptions()
        {
            DbxlSubmitOptions options = new DbxlSubmitOptions();
            // Any of these column keys may be absent; SubmitToDbxl skips a null or empty column
            // and keeps its default, such as the fixed author text.
            options.FormNameColumn = Config.GetKeyValue("DBXLNameIndex");
            options.FormDescriptionColumn = Config.GetKeyValue("DBXLDescIndex");
            options.FormAuthorColumn = Config.GetKeyValue("DBXLAuthorIndex");
            options.DocumentType = Config.GetKeyValue("docTypeName");
            // When the key is absent this defaults to true, so legacy setups look documents up by
            // index values unless told otherwise.
            options.UseIndexes = Config.GetBoolValueFromConfig("UseIndexes", true);
            options.DocumentFilterXPath = Config.GetKeyValue("xPath");
            return options;
        }

        private static GeneralSettings LoadLegacyGeneralSettings()
        {
            GeneralSettings settings = new GeneralSettings();
            
            settings.TemplateXMLFile = Config.GetKeyValue("WrapperXMLFile");
            settings.ExcelFileName = Config.GetKeyValue("ExcelFileName");
            settings.OutputDirectoryPath = Config.GetKeyValue("LocalDirectoryPath");
            settings.StartingRow = Config.GetIntKeyValue("StartingRow");
            
            return settings;
        }

        private static KeyInfo[] LoadLegacyKeyParamsInfo()
        {
            System.Collections.Specialized.NameValueCollection keyParamsInfo = 
                Config.GetNameValueCollectionFromConfigSection("KeyParamsInfo");
            // An empty KeyParamsInfo section gives an empty array, and GetIndexInfoForKey then
            // returns null and builds no key xpath.
            KeyInfo[] keys = new KeyInfo[keyParamsInfo.Count];
           
            int count = 0;
            // Each key is the DBXL index name and its value is the spreadsheet column. Array order
            // follows the section's key order.
            foreach (string key in keyParamsInfo.Keys)
            {
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.indexname = key;
                keyInfo.columnname = keyParamsInfo[key];
                keys[count++] = keyInfo;
            }
            return keys;
        }

        private static FileNameInfo LoadLegacyFileNameInfo()
        {            
            FileNameInfo info = new FileNameInfo();
            info.FieldName = GetStringList("FileNameParamsInfo");
            return info;
        }
        
        private static string[] GetStringList(string elementName)
        {
            System.Collections.Specialized.NameValueCollection keys = Config.GetNameValueCollectionFromConfigSection(elementName);               

            string[] items = new string[keys.Count];
            for (int count = 0; count < keys.Count; count++)
            {
                // Only the values are taken, by position. The keys serve as labels, and the order
                // of the entries sets the order of the file-name parts.
                items[count] = keys[count];
            }
            return items;
        }

        private static MappingDefinition LoadMapping(string externalMappingFile)
        {
            try
            {
                // Validation failure returns null before the serializer runs, so a file that
                // breaks the schema is never deserialized.
                if (!ValidateMapping(externalMappingFile))
                {
                    return null;
                }
                XmlSerializer xs = new XmlSerializer(typeof(MappingDefinition));
                MappingDefinition mapping;
                using (FileStream fs = File.OpenRead(externalMappingFile))
                {
                    mapping = (MappingDefinition)xs.Deserialize(fs);
                }
                return mapping;
            }
            catch (FileNotFoundException)
            {
                // ValidateMapping does not catch FileNotFoundException, so a missing file usually
                // surfaces here, on the first open, without the original exception attached.
                throw new ApplicationException("Unable to access file " + externalMappingFile);
            }
            catch (Exception ex)
            {
                // Everything else is wrapped with the original as the inner exception, including
                // the InvalidOperationException that XmlSerializer throws when the XML does not
                // match MappingDefinition.
                throw new ApplicationException("An error occurred trying to load the mapping: " + ex.Message,
                    ex);
            }
        }

        private static bool ValidateMapping(string externalMappingFile)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();

                // No ValidationEventHandler is attached, so the first schema error throws an
                // XmlSchemaValidationException, which the XmlSchemaException catch below handles.
                settings.ValidationType = ValidationType.Schema;

                // XmlSchemaSet.Add compiles the schema while the reader is open, so both the
                // resource stream and its reader can be disposed right after the call.
                using (Stream schemaStream = EmbeddedResourceAccess.GetEmbeddedResourceStream(@"Mapping.xsd"))
                using (XmlReader schemaReader = XmlReader.Create(schemaStream))
                {
                    // The mapping file must use this target namespace, or the schema will not
                    // apply to its elements.
                    settings.Schemas.Add("http://www.norrevik.com/XLStoXML", schemaReader);
                }

                // Reading every node to the end is what runs the validation; the loop has no body,
                // and the read document is discarded.
                using (FileStream mappingStream = File.OpenRead(externalMappingFile))
                using (XmlReader mappingReader = XmlReader.Create(mappingStream, settings))
                {
                    while (mappingReader.Read());
                }
                
                return true;
            }
            catch (XmlException xEx)
            {
                // This covers malformed XML in either the mapping file or the embedded schema, and
                // reports it as a load error rather than a schema error.
                Console.WriteLine("Error loading mapping: " + Environment.NewLine + xEx.Message);
                return false;
            }
            catch (XmlSchemaException xEx)
            {
                Console.WriteLine("There appears to be an error in your mapping file:" + Environment.NewLine +  xEx.Message);
                return false;
            }
        }

        /// <summary>
        /// This matches the ValidationEventHandler signature. ValidateMapping does not attach it.
        /// </summary>
        public static void ShowCompileErrors(object sender, ValidationEventArgs args)
        {
            Console.WriteLine("Validation Error: {0}", args.Message);
        }

    }
}
