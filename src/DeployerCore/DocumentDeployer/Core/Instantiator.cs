/*
 * Creates objects described in an XML configuration file and calls their methods by reflection.
 * The constructor deserializes the file, looking in the executable's directory when the given path
 * does not exist. ExecuteMethod asks CreateObject for an instance by alias. CreateObject finds the
 * class definition and gets its assembly by compiling a C# source file in memory, using this
 * assembly, or loading one by name. It then converts each constructor argument from its typed
 * string and caches the instance per alias. ResultsDocument and VariableResolver feed the "xpath"
 * and "special" argument types, so they must be set before a class using them is first created.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Norrevik.DocumentDeployer.Xml;
using System.Collections;

namespace Norrevik.DocumentDeployer.Core
{
    public class Instantiator
    {
        /// <summary>
        /// Class definitions read from the configuration file; they are searched before those added
        /// through AddClass.
        /// </summary>
        Configuration _configuration;
        List<Class> _additionalClasses;
        VariableResolver _variableResolver;
        XmlDocument _resultsDocument = null;
        /// <summary>
        /// Assemblies by name, consulted before Assembly.Load when a definition names an assembly
        /// and has no source file.
        /// </summary>
        Dictionary<string, Assembly> _loadedAssemblies;
        Hashtable _objects;

        /// <summary>
        /// This value is used to look up XPath expressions in "Special" arguments.
        /// </summary>
        public XmlDocument ResultsDocument
        {
            set { _resultsDocument = value; }
        }

        internal VariableResolver VariableResolver
        {
            set { _variableResolver = value; }
        }

        /// <summary>
        /// Adds a new class for instantiation.
        /// </summary>
        /// <param name="classDefinition">The class to add.</param>
        public void AddClass(Class classDefinition)
        {
            // Added classes are searched only when no configured class has the same alias, so they
            // cannot replace a configured one.
            _additionalClasses.Add(classDefinition);
        }

        public Configuration Configuration
        {
            get { return _configuration; }
        }

        private static Assembly CompileAssembly(string assemblyName, string source)
        {
            System.CodeDom.Compiler.CodeDomProvider provider = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp");
            System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
            parameters.GenerateExecutable = false;
            parameters.OutputAssembly = assemblyName;
            parameters.GenerateInMemory = true;
            // With warnings treated as errors, any warning stops the build, and only the first
            // error's text is reported. The source can reference DeployerCore.dll and
            // System.Xml.dll.
            parameters.TreatWarningsAsErrors = true;
            parameters.ReferencedAssemblies.Add("DeployerCore.dll");
            parameters.ReferencedAssemblies.Add("System.Xml.dll");
            System.CodeDom.Compiler.CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
            if (results.Errors.Count > 0)
                throw new DeployerCoreException(results.Errors[0].ErrorText);
            return results.CompiledAssembly;
        }

        private object ResolveSpecialValue(string argumentValue)
        {
            // DBXLRoot is the only special value and is matched case-sensitively; any other text
            // throws.
            if (argumentValue == "DBXLRoot")
            {
                return _variableResolver.ResolveVariable("DBXLRoot");
            }
            throw new DeployerCoreException("Unknown special value: {0}", argumentValue);
        }

        private object ResolveXPathValue(string argumentValue)
        {
            // The expression is evaluated with the whole results document as its context node.
            return _variableResolver.Evaluate(_resultsDocument, argumentValue);
        }

        private object CreateObject(string classNameAlias)
        {
            // Instances are cached per alias, its case ignored as in the lookup below, so one object
            // is shared by all calls using that alias and its constructor runs only once.
            if (_objects.ContainsKey(classNameAlias))
            {
                return _objects[classNameAlias];
            }

            Class classDefinition = null;
            // Configured classes are searched first, then those from AddClass; the first alias
            // match wins, ignoring case.
            foreach (Class availableClass in _configuration.Class)
            {
                if (availableClass.Alias.Equals(classNameAlias, StringComparison.CurrentCultureIgnoreCase))
                {
                    classDefinition = availableClass;
                    break;
                }
            }
            if (classDefinition == null)
            {
                foreach (Class availableClass in _additionalClasses)
                {
                    if (availableClass.Alias.Equals(classNameAlias, StringComparison.CurrentCultureIgnoreCase))
                    {
                        classDefinition = availableClass;
                        break;
                    }
                }
            }
            if (classDefinition == null)
                throw new DeployerCoreException("Could not find a class definition matching alias {0}.", classNameAlias);

            Assembly assembly;
            // A non-empty Source path takes precedence: that file is read and compiled, with
            // Assembly as the output name. Otherwise an empty Assembly means the type is looked up
            // in this assembly.
            if (classDefinition.Source != null && classDefinition.Source.Length > 0)
            {
                string source = null;
                try
                {
                    source = System.IO.File.ReadAllText(classDefinition.Source);
                }
                catch (FileNotFoundException e)
                {
                    throw new DeployerCoreException("Could not load file {0}.", e, classDefinition.Source);
                }
                catch (UnauthorizedAccessException e)
                {
                    throw new DeployerCoreException("Could not load file {0}.", e, classDefinition.Source);
                }

                assembly = CompileAssembly(classDefinition.Assembly, source);
            }
            else if (classDefinition.Assembly.Length == 0)
            {
                assembly = Assembly.GetExecutingAssembly();
            }
            else if (_loadedAssemblies.ContainsKey(classDefinition.Assembly))
            {
                assembly = _loadedAssemblies[classDefinition.Assembly];
            }
            else
            {
                try
                {
                    assembly = Assembly.Load(classDefinition.Assembly);
                }
                catch (FileLoadException e)
                {
                    throw new DeployerCoreException("Could not load assembly {0}.", e, classDefinition.Assembly);
                }
                catch (ArgumentNullException e)
                {
                    throw new DeployerCoreException("Could not load assembly {0}.", e, classDefinition.Assembly);
                }
                catch (BadImageFormatException e)
                {
                    throw new DeployerCoreException("Could not load assembly {0}.", e, classDefinition.Assembly);
                }
            }

            // The type name is matched ignoring case, and a missing type yields null rather than
            // an exception, hence the check.
            Type type = assembly.GetType(classDefinition.Name, false, true);
            if (type == null)
                throw new DeployerCoreException("Could not load type {0}.", classDefinition.Name);

            if (null == classDefinition.ConstructorArgument)
            {
                // A definition without arguments gets an empty array, so the loop runs zero times
                // and the parameterless constructor is chosen.
                classDefinition.ConstructorArgument = new ClassConstructorArgument[0];
            }
            int i = 0;
            object[] parameters = new object[classDefinition.ConstructorArgument.Length];
            foreach (ClassConstructorArgument argument in classDefinition.ConstructorArgument)
            {
                try
                {
                    // The Type string selects the conversion. "bool" or "boolean" goes through
                    // bool.Parse, so "true" gives true, and "int" or "integer" goes through
                    // int.Parse, so "12" gives 12. Numbers are parsed with the current culture.
                    switch (argument.Type)
                    {
                        case "string":
                            parameters[i++] = argument.Value;
                            break;
                        case "bool":
                        case "boolean":
                            parameters[i++] = bool.Parse(argument.Value);
                            break;
                        case "int":
                        case "integer":
                            parameters[i++] = int.Parse(argument.Value);
                            break;
                        case "double":
                            parameters[i++] = double.Parse(argument.Value);
                            break;
                        case "special":
                            parameters[i++] = ResolveSpecialValue(argument.Value);
                            break;
                        case "xpath":
                            parameters[i++] = ResolveXPathValue(argument.Value);
                            break;
                        default:
                            throw new DeployerCoreException("Unknown argument type: {0}", argument.Type);
                    }
                }
                catch (ArgumentNullException e)
                {
                    // Conversion failures are rethrown naming the offending value;
                    // ArgumentNullException is caught before ArgumentException because it derives
                    // from it.
                    throw new DeployerCoreException("Invalid type for argument '{0}'", e, argument.Value);
                }
                catch (FormatException e)
                {
                    throw new DeployerCoreException("Invalid type for argument '{0}'", e, argument.Value);
                }
                catch (OverflowException e)
                {
                    throw new DeployerCoreException("Invalid type for argument '{0}'", e, argument.Value);
                }
                catch (ArgumentException e)
                {
                    throw new DeployerCoreException("Invalid type for argument '{0}'", e, argument.Value);
                }
            }

            // InvokeMember picks the constructor whose parameters match the converted values, e.g.
            // a string and an int select a (string, int) constructor. The instance is cached only
            // once it is built, so a failing constructor runs again on the next call.
            object instance = type.InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, parameters);
            _objects[classNameAlias] = instance;
            return instance;
        }

        /// <summary>
        /// Executes a method as a C# user-supplied method.  This will use a class definition as 
        /// defined in the external configuration file.
        /// </summary>
        /// <param name="classNameAlias">The alias for the class definition to load.</param>
        /// <param name="methodName">The method name to execute.</param>
        /// <param name="arguments">An array of arguments.</param>
        public Object ExecuteMethod(string classNameAlias, string methodName, Object[] arguments)
        {
            // Repeated calls with one alias reuse one instance, so state held by that object
            // carries over between calls.
            Object instance = CreateObject(classNameAlias);
            Type type = instance.GetType();

            try
            {
                return type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, instance, arguments);
            }
            catch (MissingMemberException e)
            {
                throw new DeployerCoreException("Could not find the specified method: {0}.", e, methodName);
            }
            catch (TargetInvocationException e)
            {
                // A DeployerCoreException thrown inside the invoked method is rethrown unwrapped,
                // so callers see it like those raised here; other failures keep the
                // TargetInvocationException wrapper.
                if (e.InnerException is DeployerCoreException)
                    throw (e.InnerException);
                throw;
            }
        }

        public Instantiator(string documentDeployerConfigPath)
        {
            string documentDeployerConfigPathTry = documentDeployerConfigPath;
            // Path.Combine returns the second path unchanged when it is rooted, so the fallback
            // only alters relative paths.
            if (!File.Exists(documentDeployerConfigPath))
            {
                // try finding it in the executable directory
                string executableDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                documentDeployerConfigPathTry = Path.Combine(executableDirectory, documentDeployerConfigPath);
            }
            _loadedAssemblies = new Dictionary<string, Assembly>();
            // The comparer matches the alias comparison in CreateObject, so "Foo" and "foo" share
            // one cached object.
            _objects = new Hashtable(StringComparer.CurrentCultureIgnoreCase);
            _additionalClasses = new List<Class>();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                using (FileStream stream = File.OpenRead(documentDeployerConfigPathTry))
                {
                    _configuration = (Configuration)serializer.Deserialize(stream);
                }
            }
            catch (FileNotFoundException e)
            {
                // Only a missing file is wrapped; other failures, such as a malformed file making
                // the serializer throw InvalidOperationException, propagate unchanged.
                throw new DeployerCoreException("Could not find the config file", e);
            }
        }
    }
}
