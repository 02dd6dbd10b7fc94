/*
 * Resolves $name variables and an Environment function inside XPath expressions by acting as the
 * XsltContext for compiled queries, and keeps variables in a stack of scopes. Lookups search from
 * the innermost scope outward, while additions always go to the innermost one. A pushed scope can
 * therefore shadow outer names, and its own names disappear when it is popped. Evaluate runs an
 * XPath against a node and flattens the result to a string, while EvaluateRaw returns the
 * unconverted value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace Norrevik.DocumentDeployer.Core
{
    public class VariableResolver : XsltContext
    {
        /// <summary>
        /// The innermost scope is on top. The constructor pushes a base scope and
        /// PopExecutionContext never removes it, so Peek in AddVariable always has a target.
        /// </summary>
        private Stack<Dictionary<string, object>> _contextStack;
        private EnvironmentFunction _environment;

        #region Variable class definition

        /// <summary>
        /// Returned for each $name reference. The value is looked up only when the expression
        /// evaluates, so it reflects the variable's value at that moment.
        /// </summary>
        internal class Variable : IXsltContextVariable
        {
            private string _variableName;

            public Variable(string variableName)
            {
                _variableName = variableName;
            }

            public object Evaluate(XsltContext xsltContext)
            {
                return ((VariableResolver)xsltContext).ResolveVariable(_variableName);
            }

            public bool IsLocal
            {
                get { throw new NotImplementedException(); }
            }

            public bool IsParam
            {
                get { throw new NotImplementedException(); }
            }

            public XPathResultType VariableType
            {
                get { throw new NotImplementedException(); }
            }
        }
        #endregion

        #region Public and internal methods

        public VariableResolver()
        {
            _contextStack = new Stack<Dictionary<string, object>>();
            _environment = new EnvironmentFunction();
            PushExecutionContext();
        }

        /// <summary>
        /// Stack enumeration starts at the top, so the innermost definition wins. A name found in
        /// no scope throws DeployerCoreException.
        /// </summary>
        internal object ResolveVariable(string variableName)
        {
            foreach (Dictionary<string, object> variableDict in _contextStack)
            {
                if (variableDict.ContainsKey(variableName))
                {
                    return variableDict[variableName];
                }
            }
            throw new DeployerCoreException("Failed to resolve an undefined variable '{0}'.", variableName);
        }

        /// <summary>
        /// Writes to the innermost scope only, replacing any value of the same name there; outer
        /// scopes are left untouched.
        /// </summary>
        public void AddVariable(string variableName, object value)
        {
            _contextStack.Peek()[variableName] = value;
        }

        internal void PushExecutionContext()
        {
            _contextStack.Push(new Dictionary<string, object>());
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException rather than remove the base scope.
        /// </summary>
        internal void PopExecutionContext()
        {
            if (_contextStack.Count < 2)
            {
                throw new ArgumentOutOfRangeException();
            }
            _contextStack.Pop();
        }

        /// <summary>
        /// Turns an XPath result into text. Strings pass through, numbers use the current culture's
        /// ToString, booleans become "true" or "false", and a node-set gives the string value of
        /// its first node, or null when it is empty. For example, count(//Run) over three Run
        /// elements yields "3".
        /// </summary>
        private static string ConvertEvaluateResult(object value, string xpathExpression)
        {
            if (value is string)
            {
                return (string)value;
            }
            else if (value is double?)
            {
                return ((double?)value).Value.ToString();
            }
            else if (value is int?)
            {
                return ((int?)value).Value.ToString();
            }
            else if (value is Boolean?)
            {
                return ((Boolean?)value).Value ? "true" : "false";
            }
            else if (value is XPathNodeIterator)
            {
                XPathNodeIterator iterator = (XPathNodeIterator)value;
                return iterator.MoveNext() ? iterator.Current.Value : null;
            }
            else
            {
                throw new DeployerCoreException("Could not evaluate the following xpath: {0}.", xpathExpression);
            }
        }

        /// <summary>
        /// A null result from an empty node-set is passed on to the caller.
        /// </summary>
        public string Evaluate(XmlNode contextNode, string xpath)
        {
            object value = EvaluateRaw(contextNode, xpath);

            // We actually need to convert booleans to strings as the XPathExpression class doesn't do it itself.
            // we do this in the ConvertEvaluateResult call.

            return ConvertEvaluateResult(value, xpath);
        }

        /// <summary>
        /// Compiling the expression and calling SetContext(this) is what lets it reach $variables
        /// and Environment(). The type of the result depends on the expression.
        /// </summary>
        internal object EvaluateRaw(XmlNode contextNode, string xpath)
        {
            XPathNavigator navigator = contextNode.CreateNavigator();
            XPathExpression expression = navigator.Compile(xpath);
            expression.SetContext(this);

            // value can either be a constant or a XPathNodeIterator so don't belive that the intellisense picks up the possibile overloads
            // its a limitation of .NET 2.0
            return navigator.Evaluate(expression);
        }

        /// <summary>
        /// Same evaluation as EvaluateRaw, but rooted at a whole document and returning the raw
        /// value through the out parameter.
        /// </summary>
        internal void Evaluate(XmlDocument contextDocument, string xpath, out object value)
        {
            XPathNavigator navigator = contextDocument.CreateNavigator();
            XPathExpression expression = navigator.Compile(xpath);
            expression.SetContext(this);

            // value can either be a constant or a XPathNodeIterator so don't belive that the intellisense picks up the possibile overloads
            // its a limitation of .NET 2.0
            value = navigator.Evaluate(expression);
        }

        /// <summary>
        /// Appends name=value lines scope by scope, from the innermost outward, adding one more
        /// leading space for each outer scope.
        /// </summary>
        internal void ListVariables(StringBuilder variableList)
        {
            string indent = string.Empty;
            foreach (Dictionary<string, object> variableDict in _contextStack)
            {
                foreach (KeyValuePair<string, object> variable in variableDict)
                {
                    variableList.AppendFormat("{0}{1}={2}{3}", indent, variable.Key, variable.Value, Environment.NewLine);
                }

                indent += " ";
            }
        }

        /// <summary>
        /// Merges all scopes into a new dictionary. Iteration runs from innermost to outermost, so
        /// a name defined in several scopes keeps its outer value here.
        /// </summary>
        internal Dictionary<string, object> GetVariables()
        {
            Dictionary<string, object> variableDictionary = new Dictionary<string, object>();
            foreach (Dictionary<string, object> tempVariableDictionary in _contextStack)
            {
                foreach (KeyValuePair<string, object> tempVariable in tempVariableDictionary)
                {
                    variableDictionary[tempVariable.Key] = tempVariable.Value;
                }
            }
            return variableDictionary;
        }
        #endregion

        #region Implemented abstract methods

        public override int CompareDocument(string baseUri, string nextbaseUri)
        {
            throw new NotImplementedException();
        }

        public override bool PreserveWhitespace(XPathNavigator node)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only the unprefixed Environment function is supported; any other function name throws
        /// ArgumentException.
        /// </summary>
        public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] ArgTypes)
        {
            if (prefix == string.Empty && name == "Environment")
            {
                return _environment;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// The prefix is ignored, so $p:name and $name refer to the same variable.
        /// </summary>
        public override IXsltContextVariable ResolveVariable(string prefix, string name)
        {
            return new VariableResolver.Variable(name);
        }

        public override bool Whitespace
        {
            get { return true; }
        }
        #endregion
    }

    /// <summary>
    /// Environment('NAME') returns the value of that process environment variable, or an empty
    /// string when it is not set. It takes exactly one string argument.
    /// </summary>
    class EnvironmentFunction : IXsltContextFunction
    {
        #region Implemented abstract methods

        public XPathResultType[] ArgTypes
        {
            get { return new XPathResultType[] { XPathResultType.String }; }
        }

        public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
        {
            string result = Environment.GetEnvironmentVariable((string)args[0]);
            return null == result ? string.Empty : result;
        }

        public int Maxargs
        {
            get { return 1; }
        }

        public int Minargs
        {
            get { return 1; }
        }

        public XPathResultType ReturnType
        {
            get { return XPathResultType.String; }
        }
        #endregion
    }
}
