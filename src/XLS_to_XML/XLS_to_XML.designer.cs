namespace XLS_to_XML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/XLStoXML", IsNullable=false)]
    public class KeyParamsInfo
    {
        private KeyInfo[] keyInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KeyInfo")]
        public KeyInfo[]  KeyInfo {
            get {
                return this.keyInfoField;
            }
            set {
                this.keyInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/XLStoXML", IsNullable=false)]
    public class Fields
    {
        private Field[] fieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public Field[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/XLStoXML", IsNullable=false)]
    public class ChildSheets
    {
        private ChildSheet[] childSheetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChildSheet")]
        public ChildSheet[] ChildSheet {
            get {
                return this.childSheetField;
            }
            set {
                this.childSheetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/XLStoXML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/XLStoXML", IsNullable=false)]
    public class ParentKeys
    {
        private ParentKey[] parentKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ParentKey")]
        public ParentKey[] ParentKey {
            get {
                return this.parentKeyField;
            }
            set {
                this.parentKeyField = value;
            }
        }
    }
}
