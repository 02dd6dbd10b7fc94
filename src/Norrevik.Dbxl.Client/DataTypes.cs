namespace Norrevik.Dbxl.Client {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class StatusInfo {
        
        private bool successField;
        
        private ErrorInfo[] errorsField;
        
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public ErrorInfo[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class ErrorInfo {
        
        private string codeField;
        
        private string descriptionField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentInfo {
        
        private int docIDField;
        
        public int DocID {
            get {
                return this.docIDField;
            }
            set {
                this.docIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentTypeInfo {
        
        private string nameField;
        
        private byte[] templateField;
        
        private string dataSourceField;
        
        private bool checkAccessPermissionsField;
        
        private bool historyFlgField;
        
        private string refIdFormatField;
        
        private string refIdXpathField;
        
        private NamespaceInfo[] namespacesField;
        
        private DocumentIndexInfo[] indexesField;
        
        private NodeMapInfo[] nodesField;
        
        private DocumentTypePermissionInfo[] permissionsField;
        
        private DocumentTypePropertyInfo[] propertiesField;
        
        private string piField;
        
        private SharePointListMapInfo[] sharePointListsField;
        
        private int idField;
        
        private string friendlyNameField;
        
        private System.Nullable<int> domainIdField;
        
        private System.Nullable<int> iconIdField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte[] Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        public string DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        public bool CheckAccessPermissions {
            get {
                return this.checkAccessPermissionsField;
            }
            set {
                this.checkAccessPermissionsField = value;
            }
        }
        
        public bool HistoryFlg {
            get {
                return this.historyFlgField;
            }
            set {
                this.historyFlgField = value;
            }
        }
        
        public string RefIdFormat {
            get {
                return this.refIdFormatField;
            }
            set {
                this.refIdFormatField = value;
            }
        }
        
        public string RefIdXpath {
            get {
                return this.refIdXpathField;
            }
            set {
                this.refIdXpathField = value;
            }
        }
        
        public NamespaceInfo[] Namespaces {
            get {
                return this.namespacesField;
            }
            set {
                this.namespacesField = value;
            }
        }
        
        public DocumentIndexInfo[] Indexes {
            get {
                return this.indexesField;
            }
            set {
                this.indexesField = value;
            }
        }
        
        public NodeMapInfo[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
        
        public DocumentTypePermissionInfo[] Permissions {
            get {
                return this.permissionsField;
            }
            set {
                this.permissionsField = value;
            }
        }
        
        public DocumentTypePropertyInfo[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public string PI {
            get {
                return this.piField;
            }
            set {
                this.piField = value;
            }
        }
        
        public SharePointListMapInfo[] SharePointLists {
            get {
                return this.sharePointListsField;
            }
            set {
                this.sharePointListsField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string FriendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DomainId {
            get {
                return this.domainIdField;
            }
            set {
                this.domainIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IconId {
            get {
                return this.iconIdField;
            }
            set {
                this.iconIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class SharePointListMapInfo {
        
        private string sharePointListUrlField;
        
        public string SharePointListUrl {
            get {
                return this.sharePointListUrlField;
            }
            set {
                this.sharePointListUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class NamespaceInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentIndexInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class NodeMapInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentTypePermissionInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentTypePropertyInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentTypeSummaryInfo {
        
        private int idField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DomainInfo {
        
        private int idField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class ResourceInfo {
        
        private string nameField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class EditDocuments {
        
        private string idField;
        
        private int[] docIdsField;
        
        private string[] newValuesField;
        
        private string[] xPathsField;
        
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int[] docIds {
            get {
                return this.docIdsField;
            }
            set {
                this.docIdsField = value;
            }
        }
        
        public string[] newValues {
            get {
                return this.newValuesField;
            }
            set {
                this.newValuesField = value;
            }
        }
        
        public string[] xPaths {
            get {
                return this.xPathsField;
            }
            set {
                this.xPathsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class EditResults {
        
        private int totalChangesField;
        
        public int TotalChanges {
            get {
                return this.totalChangesField;
            }
            set {
                this.totalChangesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class IndexQueryInfo {
        
        private IndexCompareInfo[] compareListField;
        
        public IndexCompareInfo[] CompareList {
            get {
                return this.compareListField;
            }
            set {
                this.compareListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class IndexCompareInfo {
        
        private string indexNameField;
        
        private Operand operandField;
        
        private string valueField;
        
        public string IndexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
            }
        }
        
        public Operand Operand {
            get {
                return this.operandField;
            }
            set {
                this.operandField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public enum Operand {
        
        EQUAL_TO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentStringInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentKeyDetails {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DocumentSummaryInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class ADProp {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public partial class DropdownList {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DropdownList", Namespace="http://norrevik.com/databaseservice")]
    public partial class DropdownList1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/webservices/")]
    public enum SearchType {
        
        StartsWith,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SearchType", Namespace="http://norrevik.com/webservices/")]
    public enum SearchType1 {
        
        AllWords,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class GetListItems {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class GetListItemsResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class GetMyListItems {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class GetMyListItemsResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class SearchEx {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class SearchExResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://norrevik.com/webservices/")]
    public partial class ArrayOfDBXLLicenseDBXLLicense {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://norrevik.com/databaseservice")]
    public partial class LicenseLimitInfo {
    }
}
