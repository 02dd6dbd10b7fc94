namespace Norrevik.DocumentDeployer.Xml {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Configuration {
        
        private string dbxlRootField;
        
        private Class[] classField;
        
        private ConfigurationLogging loggingField;
        
        public string DbxlRoot {
            get {
                return this.dbxlRootField;
            }
            set {
                this.dbxlRootField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Class", Namespace="http://www.norrevik.example/DocumentDeployer")]
        public Class[] Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        public ConfigurationLogging Logging {
            get {
                return this.loggingField;
            }
            set {
                this.loggingField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigurationLogging {
        
        private int currentLevelField;
        
        private bool outputTimeField;
        
        private ConfigurationLoggingDestination[] destinationField;
        
        public int CurrentLevel {
            get {
                return this.currentLevelField;
            }
            set {
                this.currentLevelField = value;
            }
        }
        
        public bool OutputTime {
            get {
                return this.outputTimeField;
            }
            set {
                this.outputTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Destination")]
        public ConfigurationLoggingDestination[] Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ConfigurationLoggingDestination {
        private string nameField;
        private string argumentField;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string argument {
            get {
                return this.argumentField;
            }
            set {
                this.argumentField = value;
            }
        }
    }
}
