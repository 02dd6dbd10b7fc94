namespace Norrevik.MigrationTool {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class RemapDocumentType {
        
        private RemapDocumentTypeRemapPath[] remapPathField;
        
        private string documentTypeNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RemapPath")]
        public RemapDocumentTypeRemapPath[] RemapPath {
            get {
                return this.remapPathField;
            }
            set {
                this.remapPathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentTypeName {
            get {
                return this.documentTypeNameField;
            }
            set {
                this.documentTypeNameField = value;
            }
        }
    }
}
