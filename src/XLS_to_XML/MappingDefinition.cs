#pragma warning disable 1591

namespace XLS_to_XML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class MappingDefinition {
        
        private GeneralSettings generalSettingsField;
        
        private DbxlSubmitOptions dbxlSubmitOptionsField;
        
        private FileNameInfo fileNameInfoField;
        
        private KeyInfo[] keyParamsInfoField;
        
        private Mapping mappingField;
        
        private byte[] formTemplateField;
        
        /// <remarks/>
        public GeneralSettings GeneralSettings {
            get {
                return this.generalSettingsField;
            }
            set {
                this.generalSettingsField = value;
            }
        }
        
        /// <remarks/>
        public DbxlSubmitOptions DbxlSubmitOptions {
            get {
                return this.dbxlSubmitOptionsField;
            }
            set {
                this.dbxlSubmitOptionsField = value;
            }
        }
        
        /// <remarks/>
        public FileNameInfo FileNameInfo {
            get {
                return this.fileNameInfoField;
            }
            set {
                this.fileNameInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("KeyInfo", IsNullable=false)]
        public KeyInfo[] KeyParamsInfo {
            get {
                return this.keyParamsInfoField;
            }
            set {
                this.keyParamsInfoField = value;
            }
        }
        
        /// <remarks/>
        public Mapping Mapping {
            get {
                return this.mappingField;
            }
            set {
                this.mappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] FormTemplate {
            get {
                return this.formTemplateField;
            }
            set {
                this.formTemplateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class GeneralSettings {
        private string excelFileNameField;
        
        private int startingRowField;
        
        private int lastRowField;
        
        private bool lastRowFieldSpecified;
        
        private string templateXMLFileField;
        
        private string outputDirectoryPathField;
        
        public GeneralSettings() {
            this.excelFileNameField = "";
            this.startingRowField = 2;
            this.templateXMLFileField = "";
            this.outputDirectoryPathField = "";
        }
        
        /// <remarks/>
        public string ExcelFileName {
            get {
                return this.excelFileNameField;
            }
            set {
                this.excelFileNameField = value;
            }
        }
        
        /// <remarks/>
        public int StartingRow {
            get {
                return this.startingRowField;
            }
            set {
                this.startingRowField = value;
            }
        }
        
        /// <remarks/>
        public int LastRow {
            get {
                return this.lastRowField;
            }
            set {
                this.lastRowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastRowSpecified {
            get {
                return this.lastRowFieldSpecified;
            }
            set {
                this.lastRowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TemplateXMLFile {
            get {
                return this.templateXMLFileField;
            }
            set {
                this.templateXMLFileField = value;
            }
        }
        
        /// <remarks/>
        public string OutputDirectoryPath {
            get {
                return this.outputDirectoryPathField;
            }
            set {
                this.outputDirectoryPathField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class DbxlSubmitOptions {
        
        private string documentTypeField;
        
        private string formNameColumnField;
        
        private string formAuthorColumnField;
        
        private string formDescriptionColumnField;
        
        private bool useIndexesField;
        
        private string documentFilterXPathField;
        
        private bool allowDocumentOverwriteField;
        
        public DbxlSubmitOptions() {
            this.documentTypeField = "";
            this.formNameColumnField = "";
            this.formAuthorColumnField = "";
            this.formDescriptionColumnField = "";
            this.useIndexesField = true;
            this.documentFilterXPathField = "";
            this.allowDocumentOverwriteField = false;
        }
        
        /// <remarks/>
        public string DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FormNameColumn {
            get {
                return this.formNameColumnField;
            }
            set {
                this.formNameColumnField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FormAuthorColumn {
            get {
                return this.formAuthorColumnField;
            }
            set {
                this.formAuthorColumnField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FormDescriptionColumn {
            get {
                return this.formDescriptionColumnField;
            }
            set {
                this.formDescriptionColumnField = value;
            }
        }
        
        /// <remarks/>
        public bool UseIndexes {
            get {
                return this.useIndexesField;
            }
            set {
                this.useIndexesField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentFilterXPath {
            get {
                return this.documentFilterXPathField;
            }
            set {
                this.documentFilterXPathField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AllowDocumentOverwrite {
            get {
                return this.allowDocumentOverwriteField;
            }
            set {
                this.allowDocumentOverwriteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class FileNameInfo {
        
        private string[] fieldNameField;
        
        private bool useLegacyFileEscapingField;
        
        public FileNameInfo() {
            this.useLegacyFileEscapingField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldName")]
        public string[] FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool useLegacyFileEscaping {
            get {
                return this.useLegacyFileEscapingField;
            }
            set {
                this.useLegacyFileEscapingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class KeyInfo {
        
        private string indexnameField;
        
        private string columnnameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string indexname {
            get {
                return this.indexnameField;
            }
            set {
                this.indexnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string columnname {
            get {
                return this.columnnameField;
            }
            set {
                this.columnnameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class Mapping {
        
        private Field[] fieldsField;
        
        private ChildSheet[] childSheetsField;
        
        private string sheetnameField;
        
        private string rootField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ChildSheet", IsNullable=false)]
        public ChildSheet[] ChildSheets {
            get {
                return this.childSheetsField;
            }
            set {
                this.childSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sheetname {
            get {
                return this.sheetnameField;
            }
            set {
                this.sheetnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string root {
            get {
                return this.rootField;
            }
            set {
                this.rootField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class Field {
        
        private string nameField;
        
        private string xpathField;
        
        private string typeField;
        
        private bool nillableField;
        
        private bool specialvalueField;
        
        public Field() {
            this.nillableField = false;
            this.specialvalueField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xpath {
            get {
                return this.xpathField;
            }
            set {
                this.xpathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool nillable {
            get {
                return this.nillableField;
            }
            set {
                this.nillableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool specialvalue {
            get {
                return this.specialvalueField;
            }
            set {
                this.specialvalueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class ChildSheet {
        
        private ParentKey[] parentKeysField;
        
        private Mapping mappingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParentKey", IsNullable=false)]
        public ParentKey[] ParentKeys {
            get {
                return this.parentKeysField;
            }
            set {
                this.parentKeysField = value;
            }
        }
        
        /// <remarks/>
        public Mapping Mapping {
            get {
                return this.mappingField;
            }
            set {
                this.mappingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.com/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.com/XLStoXML", IsNullable=false)]
    public partial class ParentKey {
        
        private string parentfieldField;
        
        private string childfieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string parentfield {
            get {
                return this.parentfieldField;
            }
            set {
                this.parentfieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string childfield {
            get {
                return this.childfieldField;
            }
            set {
                this.childfieldField = value;
            }
        }
    }
}

#pragma warning restore 1591
