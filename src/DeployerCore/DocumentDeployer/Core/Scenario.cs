/*
 * Loads an XML scenario definition, along with any scenarios it imports, and executes its named
 * runs, recording the results as XML. Construction builds the results document, seeds a
 * VariableResolver with built-in, global and command-line variables, and registers user classes
 * with the Instantiator. Only after that does it create the DeployerObjectModel that every invoked
 * method receives. ExecuteRun finds a run, appends a Run element and walks its Action, For and If
 * items. Each action binds its parameters into the resolver and calls its methods through the
 * Instantiator, and their XmlNode results are copied under the action's element. The results
 * document, the variables and the cancel flag are shared by every run executed on one instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Norrevik.DocumentDeployer.Xml;
using System.Xml.XPath;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml;

namespace Norrevik.DocumentDeployer.Core
{
    public class Scenario
    {
        /// <summary>
        /// Creates user-defined classes and invokes their methods by name. During initialization it
        /// also receives the results document and the resolver.
        /// </summary>
        private Instantiator _instantiator;
        /// <summary>
        /// Passed as the first argument to every invoked method and carries logging, the cancel
        /// flag and the current XML context. It stays null until the last steps of
        /// InitializeScenario.
        /// </summary>
        private DeployerObjectModel _deployerObjectModel;
        /// <summary>
        /// The top-level scenario, whose action definitions are searched before any imported ones.
        /// </summary>
        private ScenarioDefinition _scenarioDefinition;

        /// <summary>Map of action definitions for action names. Faster lookup for subsequent usage.</summary>
        private Dictionary<string, ScenarioDefinitionActionDefinition> _actionDefinitionMap;

        /// <summary>List of action definitions from all imported scenarios.</summary>
        private List<ScenarioDefinitionActionDefinition> _importedActionDefinitions;

        /// <summary>
        /// UpdateResolver applies these after the global variables, so a command-line value
        /// overrides a global of the same name.
        /// </summary>
        private Dictionary<string, string> _commandLineArguments;
        /// <summary>
        /// Globals from the scenario and from every import, keyed by name. A later definition of a
        /// name replaces the earlier one.
        /// </summary>
        private Dictionary<string, string> _globalVariables;
        private VariableResolver _variableResolver;
        /// <summary>
        /// Starts as an empty Results element, holds Run elements copied from an import log, and
        /// gains one Run element per ExecuteRun call.
        /// </summary>
        private XmlDocument _resultsDocument;

        /// <summary>
        /// Loads the import log from a file path. A null or empty path means no earlier results are
        /// carried over, and a load or parse failure is wrapped in DeployerCoreException together
        /// with the path.
        /// </summary>
        public Scenario(Instantiator instantiator, string scenarioPath, Dictionary<string, string> commandLineArguments, string importLogPath)
        {
            XmlDocument xmlDocument = null;
            if (!string.IsNullOrEmpty(importLogPath))
            {
                xmlDocument = new XmlDocument();
                try
                {
                    xmlDocument.Load(importLogPath);
                }
                catch (Exception ex)
                {
                    throw new DeployerCoreException("Failed to load the specified import log as XML: {0}", ex, importLogPath);
                }
            }
            InitializeScenario(instantiator, scenarioPath, commandLineArguments, xmlDocument);
        }

        /// <summary>
        /// Takes an import log that is already loaded; it may be null.
        /// </summary>
        public Scenario(Instantiator instantiator, string scenarioPath, Dictionary<string, string> commandLineArguments, XmlDocument importLogDocument)
        {
            InitializeScenario(instantiator, scenarioPath, commandLineArguments, importLogDocument);
        }

        /// <summary>
        /// The order of these steps matters. The results document must exist before globals or
        /// imports using useXpath are evaluated against it, and the resolver must exist before
        /// AddGlobalVariables calls it. The object model is created last, so nothing earlier may
        /// log through it or execute actions.
        /// </summary>
        public void InitializeScenario(Instantiator instantiator, string scenarioPath, Dictionary<string, string> commandLineArguments, XmlDocument importLogDocument)
        {
            _instantiator = instantiator;
            _commandLineArguments = commandLineArguments;
            _globalVariables = new Dictionary<string, string>();

            Logging deployerObjectLogging;
            // Without a logging configuration, output uses the Normal level without timestamps,
            // and no destination is added here.
            if (instantiator.Configuration.Logging != null)
            {
                deployerObjectLogging = new Logging(
                    (Logging.LoggingLevel)instantiator.Configuration.Logging.CurrentLevel,
                    instantiator.Configuration.Logging.OutputTime);

                if (instantiator.Configuration.Logging.Destination != null)
                {
                    foreach (ConfigurationLoggingDestination destination in instantiator.Configuration.Logging.Destination)
                    {
                        // Destination names other than these two are ignored.
                        switch (destination.name)
                        {
                            case "ConsoleLoggingDestination":
                                deployerObjectLogging.AddLoggingDestination(new ConsoleLoggingDestination());
                                break;
                            case "FileLoggingDestination":
                                deployerObjectLogging.AddLoggingDestination(new FileLoggingDestination(destination.argument, false));
                                break;
                        }
                    }
                }
            }
            else
            {
                deployerObjectLogging = new Logging(Logging.LoggingLevel.Normal, false);
            }

            deployerObjectLogging.LogLine(string.Format("Loading scenario {0}...", scenarioPath));

            _actionDefinitionMap = new Dictionary<string, ScenarioDefinitionActionDefinition>();
            _importedActionDefinitions = new List<ScenarioDefinitionActionDefinition>();

            _scenarioDefinition = LoadScenarioDefinition(scenarioPath);

            InitializeResultsDocument(importLogDocument);
            // The Instantiator shares this same document object, so results written during runs
            // are visible through it.
            _instantiator.ResultsDocument = _resultsDocument;

            InitializeResolver();
            // Top-level globals are evaluated before imports. An XPath-valued global here
            // therefore sees only the built-in variables and the import log results.
            AddGlobalVariables(_scenarioDefinition);
            _instantiator.VariableResolver = _variableResolver;

            AddUserDefinedClasses(_scenarioDefinition);

            // Imports are processed after the top-level globals, so a global in an imported
            // scenario replaces a top-level global of the same name.
            AddImports(_scenarioDefinition);

            // Makes sure command-line values are written last, so they win over every global set
            // during imports.
            UpdateResolver();

            _deployerObjectModel = new DeployerObjectModel(new DbxlServices(_variableResolver), this);
            _deployerObjectModel.Logging = deployerObjectLogging;
            _deployerObjectModel.VariableResolver = _variableResolver;
        }

        /// <summary>
        /// Copies every global and then every command-line argument into the resolver's current
        /// scope. Because AddVariable overwrites, a command-line argument with the same name as a
        /// global wins. This runs again after each batch of globals, so command-line values are
        /// reasserted each time.
        /// </summary>
        private void UpdateResolver()
        {
            foreach (KeyValuePair<string, string> variable in _globalVariables)
            {
                _variableResolver.AddVariable(variable.Key, variable.Value);
            }
            foreach (KeyValuePair<string, string> argument in _commandLineArguments)
            {
                _variableResolver.AddVariable(argument.Key, argument.Value);
            }
        }

        /// <summary>
        /// Seeds the base scope with built-in variables, which globals and command-line arguments
        /// may later overwrite. ScenariosPath is derived from DocumentDeployerPath: with the
        /// executing assembly in a folder ...\Deployer, it becomes ...\Deployer\Scenarios. DBXLUrl
        /// starts with the same value as DBXLRoot.
        /// </summary>
        private void InitializeResolver()
        {
            _variableResolver = new VariableResolver();
            _variableResolver.AddVariable("DBXLRoot", _instantiator.Configuration.DbxlRoot);
            _variableResolver.AddVariable("DocumentDeployerPath", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            _variableResolver.AddVariable("ScenariosPath", Path.Combine((string)_variableResolver.ResolveVariable("DocumentDeployerPath"), "Scenarios"));
            _variableResolver.AddVariable("DBXLUrl", _variableResolver.ResolveVariable("DBXLRoot"));
            _variableResolver.AddVariable("DocServiceTimeout", Constants.DefaultWebServiceTimeout);
            _variableResolver.AddVariable("EnumDBTimeout", Constants.DefaultWebServiceTimeout);
            _variableResolver.AddVariable("ResourceTimeout", Constants.DefaultWebServiceTimeout);
            _variableResolver.AddVariable("AdminTimeout", Constants.DefaultWebServiceTimeout);
            _variableResolver.AddVariable("Username", string.Empty);
            _variableResolver.AddVariable("Password", string.Empty);
        }

        /// <summary>
        /// Registers each Class element of the given definition with the Instantiator; a definition
        /// without Classes adds nothing.
        /// </summary>
        private void AddUserDefinedClasses(ScenarioDefinition scenarioDefinition)
        {
            if (scenarioDefinition.Classes != null)
            {
                foreach (Norrevik.DocumentDeployer.Xml.Class loadClass in scenarioDefinition.Classes)
                {
                    _instantiator.AddClass(loadClass);
                }
            }
        }

        /// <summary>
        /// Loads each import path, optionally computed by XPath over the results document. It
        /// merges the import's globals, classes and nested imports recursively, then appends the
        /// import's action definitions. Nested imports therefore land in _importedActionDefinitions
        /// ahead of the importing scenario's own definitions, and the first match in that list wins
        /// at lookup.
        /// </summary>
        private void AddImports(ScenarioDefinition scenarioDefinition)
        {
            if (scenarioDefinition.Imports != null)
            {
                // useXpath counts only when the attribute was present in the XML and set to true.
                bool useXpath = scenarioDefinition.Imports.useXpathSpecified && scenarioDefinition.Imports.useXpath;
                foreach (string importScenarioPath in scenarioDefinition.Imports.ImportActionDefinitions)
                {
                    ScenarioDefinition importedScenario = LoadScenarioDefinition(useXpath
                        ? _variableResolver.Evaluate(_resultsDocument, importScenarioPath)
                        : importScenarioPath);

                    AddGlobalVariables(importedScenario);
                    AddUserDefinedClasses(importedScenario);
                    AddImports(importedScenario);

                    if (importedScenario.ActionDefinitions != null)
                    {
                        foreach (ScenarioDefinitionActionDefinition actionDefinition in importedScenario.ActionDefinitions)
                        {
                            _importedActionDefinitions.Add(actionDefinition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the /Results/Run elements of the import log, with their content, under a
        /// fresh Results root. Any other content of the log is dropped.
        /// </summary>
        private void InitializeResultsDocument(XmlDocument importLogDocument)
        {
            _resultsDocument = new XmlDocument();
            _resultsDocument.LoadXml("<Results></Results>");
            if (importLogDocument != null)
            {
                XmlNodeList runNodes = importLogDocument.SelectNodes("/Results/Run");
                foreach (XmlNode runNode in runNodes)
                {
                    // ImportNode is required because nodes belonging to another XmlDocument cannot
                    // be appended directly.
                    _resultsDocument.DocumentElement.AppendChild(_resultsDocument.ImportNode(runNode, true));
                }
            }
        }

        /// <summary>
        /// Each global is either a literal or, with useXpath, an XPath evaluated against the
        /// results document using the variables defined so far. Because values are assigned by
        /// indexer, a repeated name keeps its last value.
        /// </summary>
        private void AddGlobalVariables(ScenarioDefinition scenarioDefinition)
        {
            if (scenarioDefinition.GlobalVariables != null)
            {
                foreach (ScenarioDefinitionGlobalVariable globalVariable in scenarioDefinition.GlobalVariables)
                {
                    if (globalVariable.useXpathSpecified && globalVariable.useXpath)
                    {
                        _globalVariables[globalVariable.name] = _variableResolver.Evaluate(_resultsDocument, globalVariable.value);
                    }
                    else
                    {
                        _globalVariables[globalVariable.name] = globalVariable.value;
                    }
                }
            }
            UpdateResolver();
        }

        /// <summary>
        /// Only a missing file is wrapped in DeployerCoreException. Other failures, such as invalid
        /// XML reported by XmlSerializer, propagate unchanged.
        /// </summary>
        private static ScenarioDefinition LoadScenarioDefinition(string scenarioPath)
        {
            try
            {
                return Deserialize<ScenarioDefinition>(scenarioPath);
            }
            catch (FileNotFoundException ex)
            {
                throw new DeployerCoreException("Failed to load the scenario file from '{0}'", ex, scenarioPath);
            }
        }

        /// <summary>
        /// Deserializes any XmlSerializer-compatible type from a file. The stream is closed even
        /// when deserialization throws.
        /// </summary>
        public static T Deserialize<T>(string filePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            T result;
            // We use a FileStream vs a StreamReader here to load the document correctly as .NET 2.0's encoding
            // detection doesn't do a great job (files that use a byte-order-marker in UTF-16 or UTF-32, for instance).
            using (FileStream fileStream = File.OpenRead(filePath))
            {
                // We use the Deserialize(Stream) overload rather than an XML reader since it honours encodings better.
                result = (T)serializer.Deserialize(fileStream);
            }
            return result;
        }

        /// <summary>
        /// Forwards to the DeployerObjectModel, so it is usable only once construction has
        /// finished.
        /// </summary>
        public void LogLine(string logLine, Logging.LoggingLevel loggingLevel)
        {
            _deployerObjectModel.LogLine(logLine, loggingLevel);
        }

        /// <summary>
        /// Uses the result node itself as the XPath context for the action's parameters.
        /// </summary>
        internal void ExecuteAction(Xml.Action action, XmlNode runResultNode)
        {
            ExecuteAction(action, runResultNode, runResultNode);
        }

        /// <summary>
        /// Resolves the definition, then binds each supplied parameter case-insensitively to a
        /// declared variable. It records the action and its output parameters under runResultNode,
        /// publishes every variable into the resolver, and runs the definition's methods in order.
        /// An unknown or repeated parameter throws before anything is written. A declared parameter
        /// that was not supplied is detected only after the action element has been appended.
        /// </summary>
        internal void ExecuteAction(Xml.Action action, XmlNode runResultNode, XmlNode xmlContext)
        {
            ScenarioDefinitionActionDefinition actionDefinitionRef = null;

            // Invoked methods read the document and the context from the shared object model, so
            // both are set before anything runs.
            _deployerObjectModel.ResultsDocument = runResultNode.OwnerDocument;
            _deployerObjectModel.XmlContext = xmlContext;

            _deployerObjectModel.LogLine(string.Format("Executing action {0}...", action.name), Logging.LoggingLevel.Normal);

            // A definition found once is cached under the exact action name. A differently cased
            // name searches again and gets its own cache entry.
            if (!_actionDefinitionMap.ContainsKey(action.name))
            {
                actionDefinitionRef = FindActionDefinition(action);
            }
            else
            {
                actionDefinitionRef = _actionDefinitionMap[action.name];
            }

            Dictionary<string, ScenarioDefinitionActionDefinitionVariable> actionParams = new Dictionary<string, ScenarioDefinitionActionDefinitionVariable>();

            // Empty arrays replace null so the loops below need no null checks; this writes back
            // into the definition and action objects.
            if (actionDefinitionRef.Variables == null)
            {
                actionDefinitionRef.Variables = new ScenarioDefinitionActionDefinitionVariable[] { };
            }
            if (action.param == null)
            {
                action.param = new ActionParam[] { };
            }

            foreach (ScenarioDefinitionActionDefinitionVariable var in actionDefinitionRef.Variables)
            {
                var.IsMapped = false;
                // Two declared variables whose names differ only in case make Dictionary.Add throw
                // ArgumentException.
                actionParams.Add(var.name.ToLower(CultureInfo.InvariantCulture), var);
            }

            Dictionary<string, bool> usedParameters = new Dictionary<string, bool>();

            foreach (ActionParam actionParam in action.param)
            {
                // For example, parameters SiteName and sitename both map to the key sitename, so
                // the second one throws as a duplicate.
                string actionParamNameKey = actionParam.name.ToLower(CultureInfo.InvariantCulture);

                if (usedParameters.ContainsKey(actionParamNameKey))
                {
                    throw new DeployerCoreException("Action parameter {0} for action {1} is defined more than once.", actionParam.name, action.name);
                }
                usedParameters.Add(actionParamNameKey, true);

                if (!actionParams.ContainsKey(actionParamNameKey))
                {
                    throw new DeployerCoreException("Undefined action parameter {0} for action {1}.", actionParam.name, action.name);
                }

                // Values are stored on the shared definition objects; IsMapped is cleared above for
                // every call, so every declared variable must be mapped again here or the check
                // below throws.
                actionParams[actionParamNameKey].IsMapped = true;
                // XPath values are evaluated against xmlContext, which inside a For loop is the
                // node currently matched.
                if (actionParam.useXpathSpecified && actionParam.useXpath)
                {
                    actionParams[actionParamNameKey].Value = _variableResolver.Evaluate(xmlContext, actionParam.Value);
                }
                else
                {
                    actionParams[actionParamNameKey].Value = actionParam.Value;
                }
            }

            XmlElement actionResult = null;
            // With noOutput set, nothing is written to the results for this action: no inputs and
            // no method results.
            if (!actionDefinitionRef.noOutput)
            {
                // The element is named after the action, so an action name that is not a valid XML
                // name makes CreateElement throw.
                actionResult = runResultNode.OwnerDocument.CreateElement(action.name);
                runResultNode.AppendChild(actionResult);
            }

            foreach (ScenarioDefinitionActionDefinitionVariable actionParam in actionParams.Values)
            {
                if (!actionParam.IsMapped)
                {
                    throw new DeployerCoreException("Action {0} does not specify an expected parameter {1}.", action.name, actionParam.name);
                }
                // Each output variable adds its own Input element carrying a single attribute
                // named after the variable, for example Input with Site="x".
                if (actionParam.output && !actionDefinitionRef.noOutput)
                {
                    XmlElement actionParamResult = runResultNode.OwnerDocument.CreateElement("Input");
                    XmlAttribute actionParamResultAttribute = runResultNode.OwnerDocument.CreateAttribute(actionParam.name);
                    actionParamResultAttribute.Value = actionParam.Value;
                    actionParamResult.Attributes.Append(actionParamResultAttribute);
                    actionResult.AppendChild(actionParamResult);
                }
                // Variables go into the resolver's current scope under their declared name. Later
                // methods and actions can therefore reference them as $name, and they remain
                // defined after this action ends.
                _variableResolver.AddVariable(actionParam.name, actionParam.Value);
            }

            foreach (Norrevik.DocumentDeployer.Xml.Method method in actionDefinitionRef.Methods)
            {
                // Cancellation is checked between methods; a method that is already running is not
                // interrupted here.
                if (_deployerObjectModel.CancelCurrentOperation)
                    break;

                _deployerObjectModel.LogLine(string.Format("Executing method {0}...", method.name), Logging.LoggingLevel.Detailed);
                XmlNode result = ExecuteMethod(method);
                if (!actionDefinitionRef.noOutput)
                {
                    XmlElement actionResultNode = runResultNode.OwnerDocument.CreateElement("ActionResult");
                    actionResult.AppendChild(actionResultNode);
                    if (!string.IsNullOrEmpty(method.tag))
                    {
                        XmlAttribute tagAttribute = runResultNode.OwnerDocument.CreateAttribute("Tag");
                        tagAttribute.InnerText = method.tag;
                        actionResultNode.Attributes.Append(tagAttribute);
                    }
                    // The returned node is copied as XML text and reparsed into the results
                    // document, so it may come from any document. A MethodConditionFalse node is
                    // recorded the same way.
                    actionResultNode.InnerXml = result.OuterXml;
                }
            }
        }

        /// <summary>
        /// Searches the top-level definitions first, then imported ones, matching names
        /// case-insensitively. The first match is cached and returned; no match throws
        /// DeployerCoreException.
        /// </summary>
        private ScenarioDefinitionActionDefinition FindActionDefinition(Xml.Action action)
        {
            ScenarioDefinitionActionDefinition actionDefinitionRef = null;

            _deployerObjectModel.LogLine(string.Format("Loading scenario {0}...", action.name), Logging.LoggingLevel.Verbose);

            if (_scenarioDefinition.ActionDefinitions != null)
            {
                foreach (ScenarioDefinitionActionDefinition actionDefinition in _scenarioDefinition.ActionDefinitions)
                {
                    if (actionDefinition.name.Equals(action.name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        actionDefinitionRef = actionDefinition;
                        break;
                    }
                }
            }
            if (actionDefinitionRef == null)
            {
                foreach (ScenarioDefinitionActionDefinition actionDefinition in _importedActionDefinitions)
                {
                    if (actionDefinition.name.Equals(action.name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        actionDefinitionRef = actionDefinition;
                        break;
                    }
                }
            }
            if (actionDefinitionRef == null)
            {
                throw new DeployerCoreException("Action definition is missing for action {0}.", action.name);
            }

            _actionDefinitionMap.Add(action.name, actionDefinitionRef);
            return actionDefinitionRef;
        }

        /// <summary>
        /// Invokes a class method by name with the object model prepended, so arguments (a, b)
        /// become (model, a, b). A result that is null or not an XmlNode throws
        /// DeployerCoreException.
        /// </summary>
        internal XmlNode ExecuteMethod(string className, string methodName, params object[] arguments)
        {
            object[] methodArguments = new object[arguments.Length + 1];

            int methodArgumentsCounter = 0;
            methodArguments[methodArgumentsCounter++] = _deployerObjectModel;

            foreach (object argument in arguments)
            {
                methodArguments[methodArgumentsCounter++] = argument;
            }
            object result = _instantiator.ExecuteMethod(className, methodName, methodArguments);

            if (result == null || !(result is XmlNode))
            {
                throw new DeployerCoreException("Method {0} did not return a valid XmlNode.", methodName);
            }

            return (XmlNode)result;
        }

        /// <summary>
        /// Builds the argument list from the method element's parallel ItemsElementName and Items
        /// arrays, puts the object model first, and invokes the method through the Instantiator.
        /// For example, kinds [LiteralParameter, XPathParameter] with items ["a", "count(//Run)"]
        /// give (model, "a", "2") when the results hold two Run elements.
        /// </summary>
        private XmlNode ExecuteMethod(Xml.Method method)
        {
            // A condition is an XPath over the whole results document, and only the string results
            // "true" and "1" let the method run. Otherwise a MethodConditionFalse element holding
            // the condition text is returned in place of a result.
            if (!string.IsNullOrEmpty(method.condition))
            {
                string condition = _variableResolver.Evaluate(_resultsDocument, method.condition);
                if (!condition.Equals("true") && !condition.Equals("1"))
                {
                    XmlElement methodConditionFalseNode = _resultsDocument.CreateElement("MethodConditionFalse");
                    methodConditionFalseNode.InnerText = method.condition;
                    return methodConditionFalseNode;
                }
            }

            if (method.ItemsElementName == null)
                method.ItemsElementName = new ItemsChoiceType[] { };

            // One slot for each parameter, plus the leading object model.
            object[] arguments = new object[method.ItemsElementName.Length + 1];

            int argumentsCounter = 0;
            arguments[argumentsCounter++] = _deployerObjectModel;

            int nameArgCounter = 0;
            // nameArgCounter indexes Items in step with ItemsElementName, while argumentsCounter
            // stays one ahead because of the model slot.
            foreach (ItemsChoiceType choice in method.ItemsElementName)
            {
                switch (choice)
                {
                    case ItemsChoiceType.LiteralParameter:
                        string literalParameter = (string)method.Items[nameArgCounter];
                        arguments[argumentsCounter++] = literalParameter;
                        break;
                    case ItemsChoiceType.PluginParameter:
                        PluginParameter pluginParameter = (PluginParameter)method.Items[nameArgCounter];
                        // The nested plugin method runs in its own resolver context, so variables
                        // it adds are discarded when the context is popped, also when it throws.
                        _deployerObjectModel.VariableResolver.PushExecutionContext();
                        try
                        {
                            // The nested plugin method runs recursively, including its own
                            // condition check, and its XmlNode becomes this argument.
                            arguments[argumentsCounter++] = ExecuteMethod(pluginParameter.Method);
                        }
                        finally
                        {
                            _deployerObjectModel.VariableResolver.PopExecutionContext();
                        }
                        break;
                    case ItemsChoiceType.XPathParameter:
                        string xpathParameter = (string)method.Items[nameArgCounter];
                        // Evaluated against the results document rather than the action's XPath
                        // context, then converted to a string.
                        arguments[argumentsCounter++] = _deployerObjectModel.VariableResolver.Evaluate(_resultsDocument, xpathParameter);
                        break;
                    default:
                        // Unrecognized parameter kinds still take a slot, passed as null, so the
                        // positions stay aligned.
                        arguments[argumentsCounter++] = null;
                        break;
                }
                nameArgCounter++;
            }

            // @class is a class name looked up by the Instantiator.
            object result = _instantiator.ExecuteMethod(method.@class, method.name, arguments);

            if (result == null || !(result is XmlNode))
            {
                throw new DeployerCoreException("Method {0} did not return a valid XmlNode.", method.name);
            }

            return (XmlNode)result;
        }

        public Logging Logging
        {
            get { return _deployerObjectModel.Logging; }
        }

        /// <summary>
        /// Finds the named run case-insensitively, appends a Run element to the shared results
        /// document and executes the run's items. runDocument is that same document, so repeated
        /// runs accumulate Run elements. Any exception is logged at the Errors level and rethrown
        /// unchanged.
        /// </summary>
        public void ExecuteRun(string runName, out XmlDocument runDocument)
        {
            try
            {
                ScenarioDefinitionRun runToExecute = null;
                runDocument = _resultsDocument;
                // Clears any earlier cancellation so each run starts fresh.
                _deployerObjectModel.CancelCurrentOperation = false;

                if (_scenarioDefinition.Runs != null)
                {
                    foreach (ScenarioDefinitionRun run in _scenarioDefinition.Runs)
                    {
                        // A run without a name throws only if it is reached before the requested
                        // run.
                        if (string.IsNullOrEmpty(run.name))
                        {
                            throw new DeployerCoreException("A run exists with no name set.");
                        }
                        if (run.name.Equals(runName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            runToExecute = run;
                            break;
                        }
                    }
                }

                if (runToExecute == null)
                {
                    throw new DeployerCoreException("Failed to locate run {0}.", runName);
                }

                XmlNode runNode = runDocument.CreateElement("Run");
                XmlAttribute runNameAttribute = runDocument.CreateAttribute("name");
                runNameAttribute.Value = runToExecute.name;
                runNode.Attributes.Append(runNameAttribute);
                runDocument.DocumentElement.AppendChild(runNode);

                object[] runChildren = runToExecute.Items;
                // Children start with the Results root as their context, so top-level For paths
                // and If tests are relative to it.
                ExecuteRunChildren(runDocument, runChildren, runDocument.DocumentElement);
            }
            catch (Exception ex)
            {
                try
                {
                    _deployerObjectModel.LogLine("Error occurred: " + ex.ToString(), Core.Logging.LoggingLevel.Errors);
                }
                catch
                {
                    // the logger itself might have failed. so we ignore any logging errors.
                }
                throw;
            }
        }

        /// <summary>
        /// Executes Action, For and If items in order, checking cancellation before each one. Other
        /// item types, and For or If elements with no children, are skipped.
        /// </summary>
        private void ExecuteRunChildren(XmlDocument runDocument, object[] runChildren, XmlNode contextNode)
        {
            foreach (object runChild in runChildren)
            {
                if (_deployerObjectModel.CancelCurrentOperation)
                    break;

                Norrevik.DocumentDeployer.Xml.Action actionItem = runChild as Norrevik.DocumentDeployer.Xml.Action;
                if (actionItem != null)
                {
                    TryRunAction(runDocument, actionItem, contextNode);
                    continue;
                }

                Xml.For forItem = runChild as Xml.For;
                if (forItem != null && forItem.Items != null)
                {
                    // For paths are evaluated with XmlNode.SelectNodes relative to the current
                    // context node. Each matched node becomes the context for the nested items,
                    // and when nothing matches they never run.
                    foreach (XmlNode contextItem in contextNode.SelectNodes(forItem.path))
                    {
                        ExecuteRunChildren(runDocument, forItem.Items, contextItem);
                    }
                    continue;
                }

                Xml.If ifItem = runChild as Xml.If;
                if (ifItem != null && ifItem.Items != null)
                {
                    EvaluateIfItem(ifItem, runDocument, contextNode);
                    continue;
                }
            }
        }

        /// <summary>
        /// Wrapping the test in boolean() makes any XPath yield true or false. A node-set test such
        /// as Run/Deploy is true when at least one node matches, and a number is true when it is
        /// non-zero.
        /// </summary>
        private void EvaluateIfItem(Xml.If ifItem, XmlDocument runDocument, XmlNode contextNode)
        {
            string xpathItem = string.Format("boolean({0})", ifItem.test);
            bool xpathValue = (bool)_variableResolver.EvaluateRaw(contextNode, xpathItem);
            if (xpathValue == true)
            {
                ExecuteRunChildren(runDocument, ifItem.Items, contextNode);
            }
        }

        /// <summary>
        /// Only a DeployerCoreException can be ignored, and only when ignoreFailure is present and
        /// true; it is then logged as a warning and the run continues. Any other exception type
        /// propagates.
        /// </summary>
        private void TryRunAction(XmlDocument runDocument, Norrevik.DocumentDeployer.Xml.Action actionItem, XmlNode contextNode)
        {
            try
            {
                // Results go to the last Run element in the document, the one this run just added.
                ExecuteAction(actionItem, runDocument.SelectSingleNode("/Results/Run[last()]"), contextNode);
            }
            catch (DeployerCoreException exception)
            {
                if (actionItem.ignoreFailureSpecified && actionItem.ignoreFailure)
                {
                    this.LogLine(string.Format("Action {0} failed but execution continued, exception: {1}.", actionItem.name, exception.Message), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Warning);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a list containing the names of all the runs in this scenario.
        /// </summary>
        public List<string> GetRuns()
        {
            // Names come back in definition order, and a run without a name contributes null.
            List<string> runNames = new List<String>();
            if (_scenarioDefinition.Runs != null)
            {
                foreach (ScenarioDefinitionRun run in _scenarioDefinition.Runs)
                {
                    runNames.Add(run.name);
                }
            }
            return runNames;
        }

        /// <summary>
        /// Logs each run name on its own line at the Normal level.
        /// </summary>
        public void ListRuns()
        {
            foreach (string runName in this.GetRuns())
            {
                this.LogLine(runName, Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Normal);
            }
        }

        /// <summary>
        /// Returns a merged copy built by VariableResolver.GetVariables.
        /// </summary>
        public Dictionary<string, object> GetVariables()
        {
            return _variableResolver.GetVariables();
        }

        /// <summary>
        /// The leading blank line starts the variable listing on a new line of the log.
        /// </summary>
        public void ListVariables()
        {
            StringBuilder output = new StringBuilder();
            output.AppendLine();
            _variableResolver.ListVariables(output);
            this.LogLine(output.ToString(), Norrevik.DocumentDeployer.Core.Logging.LoggingLevel.Normal);
        }

        /// <summary>
        /// Only sets a flag. The run stops before its next item or method, not in the middle of a
        /// method.
        /// </summary>
        public void CancelCurrentOperation()
        {
            _deployerObjectModel.CancelCurrentOperation = true;
        }
    }
}
