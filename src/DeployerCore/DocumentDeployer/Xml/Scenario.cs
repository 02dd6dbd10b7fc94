namespace Norrevik.DocumentDeployer.Xml {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.example/DocumentDeployer")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.norrevik.example/DocumentDeployer", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Class {
        
        private ClassConstructorArgument[] constructorArgumentField;
        
        private string assemblyField;
        
        private string sourceField;
        
        private string nameField;
        
        private string aliasField;
        
        [System.Xml.Serialization.XmlElementAttribute("ConstructorArgument")]
        public ClassConstructorArgument[] ConstructorArgument {
            get {
                return this.constructorArgumentField;
            }
            set {
                this.constructorArgumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Assembly {
            get {
                return this.assemblyField;
            }
            set {
                this.assemblyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.norrevik.example/DocumentDeployer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClassConstructorArgument {
        
        private string valueField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScenarioDefinition {
        
        private ScenarioDefinitionImports importsField;
        
        private ScenarioDefinitionGlobalVariable[] globalVariablesField;
        
        private Class[] classesField;
        
        private ScenarioDefinitionActionDefinition[] actionDefinitionsField;
        
        private ScenarioDefinitionRun[] runsField;
        
        public ScenarioDefinitionImports Imports {
            get {
                return this.importsField;
            }
            set {
                this.importsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GlobalVariable", IsNullable=false)]
        public ScenarioDefinitionGlobalVariable[] GlobalVariables {
            get {
                return this.globalVariablesField;
            }
            set {
                this.globalVariablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Class", Namespace="http://www.norrevik.example/DocumentDeployer", IsNullable=false)]
        public Class[] Classes {
            get {
                return this.classesField;
            }
            set {
                this.classesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionDefinition", IsNullable=false)]
        public ScenarioDefinitionActionDefinition[] ActionDefinitions {
            get {
                return this.actionDefinitionsField;
            }
            set {
                this.actionDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Run", IsNullable=false)]
        public ScenarioDefinitionRun[] Runs {
            get {
                return this.runsField;
            }
            set {
                this.runsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScenarioDefinitionImports {
        
        private string[] importActionDefinitionsField;
        
        private bool useXpathField;
        
        private bool useXpathFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ImportActionDefinitions")]
        public string[] ImportActionDefinitions {
            get {
                return this.importActionDefinitionsField;
            }
            set {
                this.importActionDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool useXpath {
            get {
                return this.useXpathField;
            }
            set {
                this.useXpathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useXpathSpecified {
            get {
                return this.useXpathFieldSpecified;
            }
            set {
                this.useXpathFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScenarioDefinitionActionDefinition {
        
        private ScenarioDefinitionActionDefinitionVariable[] variablesField;
        
        private Method[] methodsField;
        
        private string nameField;
        
        private bool noOutputField;
        
        private bool noOutputFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Variable", IsNullable=false)]
        public ScenarioDefinitionActionDefinitionVariable[] Variables {
            get {
                return this.variablesField;
            }
            set {
                this.variablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Method", IsNullable=false)]
        public Method[] Methods {
            get {
                return this.methodsField;
            }
            set {
                this.methodsField = value;
            }
        }
        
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
        public bool noOutput {
            get {
                return this.noOutputField;
            }
            set {
                this.noOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOutputSpecified {
            get {
                return this.noOutputFieldSpecified;
            }
            set {
                this.noOutputFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScenarioDefinitionRun {
        
        private object[] itemsField;
        
        private string[] textField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute("Action", typeof(Action))]
        [System.Xml.Serialization.XmlElementAttribute("For", typeof(For))]
        [System.Xml.Serialization.XmlElementAttribute("If", typeof(If))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class For {
        
        private object[] itemsField;
        
        private string[] textField;
        
        private string pathField;
        
        [System.Xml.Serialization.XmlElementAttribute("Action", typeof(Action))]
        [System.Xml.Serialization.XmlElementAttribute("For", typeof(For))]
        [System.Xml.Serialization.XmlElementAttribute("If", typeof(If))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class If {
        
        private object[] itemsField;
        
        private string[] textField;
        
        private string testField;
        
        [System.Xml.Serialization.XmlElementAttribute("Action", typeof(Action))]
        [System.Xml.Serialization.XmlElementAttribute("For", typeof(For))]
        [System.Xml.Serialization.XmlElementAttribute("If", typeof(If))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string test {
            get {
                return this.testField;
            }
            set {
                this.testField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Action {
        private ActionParam[] paramField;
        private string nameField;
        private bool ignoreFailureField;
        private bool ignoreFailureFieldSpecified;
        [System.Xml.Serialization.XmlElementAttribute("param")]
        public ActionParam[] param {
            get {
                return this.paramField;
            }
            set {
                this.paramField = value;
            }
        }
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
        public bool ignoreFailure {
            get {
                return this.ignoreFailureField;
            }
            set {
                this.ignoreFailureField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreFailureSpecified {
            get {
                return this.ignoreFailureFieldSpecified;
            }
            set {
                this.ignoreFailureFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ActionParam {
        private string nameField;
        private string valueField;
        private bool useXpathField;
        private bool useXpathFieldSpecified;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool useXpath {
            get {
                return this.useXpathField;
            }
            set {
                this.useXpathField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useXpathSpecified {
            get {
                return this.useXpathFieldSpecified;
            }
            set {
                this.useXpathFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Method {
        private object[] itemsField;
        private ItemsChoiceType[] itemsElementNameField;
        private string classField;
        private string nameField;
        private string tagField;
        private string conditionField;
        [System.Xml.Serialization.XmlElementAttribute("LiteralParameter", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("PluginParameter", typeof(PluginParameter))]
        [System.Xml.Serialization.XmlElementAttribute("XPathParameter", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string @class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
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
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PluginParameter {
        private Method methodField;
        public Method Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ScenarioDefinitionGlobalVariable {
        private string nameField;
        private string valueField;
        private bool useXpathField;
        private bool useXpathFieldSpecified;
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
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool useXpath {
            get {
                return this.useXpathField;
            }
            set {
                this.useXpathField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useXpathSpecified {
            get {
                return this.useXpathFieldSpecified;
            }
            set {
                this.useXpathFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ScenarioDefinitionActionDefinitionVariable {
        private string nameField;
        private bool outputField;
        private string valueField;
        private bool isMappedField;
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
        public bool output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        /// <summary>Run-time state: the value bound by the current call, not read from XML.</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        /// <summary>Run-time state: set when the current call binds this variable.</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMapped {
            get {
                return this.isMappedField;
            }
            set {
                this.isMappedField = value;
            }
        }
    }
}
