/*
 * Tests the deployer end to end through DeployerRunner. Each test builds a fresh temp folder
 * holding a template, a plugin source, an imported action file and a scenario, then calls Main
 * with command-line arguments. It checks the exit code, the captured console text and the results
 * XML written to disk. Setup splices each test's Run elements into one shared scenario, whose
 * actions exercise generation, escaping, the compiled Echo class, conditional methods, asserts,
 * nested actions, failures and export. The exit codes checked are 0 for success, 1 for a missing
 * or extra positional argument, and 2 for errors found while parsing arguments or running.
 */
using System.IO;
using Xunit;

namespace Norrevik.Tests
{
    public class DocumentDeployerTests
    {
        /// <summary>
        /// Gen records a tagged generated document, the escaped literal, the Echo result, and a
        /// LogLine whose condition is false for every value the tests pass. Check asserts its
        /// expression and stores the result under the name given by Assert's third literal, which
        /// is why the next LogLine can print $checked. Export builds $target from the global $dir
        /// before updating the selected node and exporting it.
        /// </summary>
        const string Actions = @"
  <ActionDefinitions>
    <ActionDefinition name='Gen'>
      <Variables><Variable name='value' output='true' /></Variables>
      <Methods>
        <Method class='Core' name='GenerateDocumentFromTemplate' tag='doc'><XPathParameter>$tpl</XPathParameter><LiteralParameter>/my:form/my:a</LiteralParameter><XPathParameter>$value</XPathParameter></Method>
        <Method class='Core' name='EscapeXml'><LiteralParameter>a&amp;b</LiteralParameter></Method>
        <Method class='Echo' name='Upper'><XPathParameter>$value</XPathParameter></Method>
        <Method class='Core' name='LogLine' condition=""$value = 'skip'""><LiteralParameter>never</LiteralParameter></Method>
      </Methods>
    </ActionDefinition>
    <ActionDefinition name='Check'>
      <Variables><Variable name='expr' /></Variables>
      <Methods>
        <Method class='Core' name='Assert'><XPathParameter>$expr</XPathParameter><LiteralParameter>assert failed</LiteralParameter><LiteralParameter>checked</LiteralParameter></Method>
        <Method class='Core' name='LogLine'><XPathParameter>concat('checked=', $checked)</XPathParameter></Method>
      </Methods>
    </ActionDefinition>
    <ActionDefinition name='Fail'><Methods><Method class='Core' name='FailExecution'><LiteralParameter>stop here</LiteralParameter></Method></Methods></ActionDefinition>
    <ActionDefinition name='Nested'>
      <Methods><Method class='Core' name='ExecuteAction'><LiteralParameter>Say</LiteralParameter><LiteralParameter>line</LiteralParameter><LiteralParameter>from nested</LiteralParameter></Method></Methods>
    </ActionDefinition>
    <ActionDefinition name='Export'>
      <Variables><Variable name='path' /></Variables>
      <Methods>
        <Method class='Core' name='SetVariable'><LiteralParameter>target</LiteralParameter><XPathParameter>concat($dir, '/out.xml')</XPathParameter></Method>
        <Method class='Core' name='UpdateXmlNode'><XPathParameter>$path</XPathParameter><LiteralParameter>*[local-name()='a']</LiteralParameter><LiteralParameter>updated</LiteralParameter></Method>
        <Method class='Core' name='ExportResultXml'><XPathParameter>$path</XPathParameter><XPathParameter>$target</XPathParameter><LiteralParameter>true</LiteralParameter></Method>
      </Methods>
    </ActionDefinition>
    <ActionDefinition name='Here'>
      <Methods>
        <Method class='Core' name='ExecuteAction'><LiteralParameter>Say</LiteralParameter><LiteralParameter>line</LiteralParameter><LiteralParameter>nested</LiteralParameter></Method>
        <Method class='Echo' name='Resolve'><LiteralParameter>string(Input/@value)</LiteralParameter></Method>
      </Methods>
    </ActionDefinition>
    <ActionDefinition name='Load'>
      <Methods><Method class='Core' name='LoadXmlDocument'><XPathParameter>$tpl</XPathParameter></Method></Methods>
    </ActionDefinition>
  </ActionDefinitions>";

        /// <summary>
        /// Builds a new folder on every call, so tests never share files. The runs argument becomes
        /// the content of Runs, and the folder is returned through the out parameter so tests can
        /// read the files written into it.
        /// </summary>
        static string Setup(out string folder, string runs)
        {
            folder = DeployerRunner.TempFolder();
            // The template has a single empty my:a. Gen fills it from $value through the literal
            // XPath /my:form/my:a, and Export later rewrites it to "updated".
            File.WriteAllText(Path.Combine(folder, "tpl.xml"), "<my:form xmlns:my='urn:my'><my:a/></my:form>");
            // Echo is compiled from this source with the constructor argument 0.1, so Upper turns
            // "one" into ONE0.1: the upper-cased text followed by the stored double. Resolve first
            // evaluates its XPath through the object model, then passes the result to Upper.
            File.WriteAllText(Path.Combine(folder, "Echo.cs"), "using System.Xml; public class Echo { double f; public Echo(double f) { this.f = f; } public XmlNode Upper(Norrevik.DocumentDeployer.Core.IDeployerObjectModel m, string t) { XmlDocument d = new XmlDocument(); d.LoadXml(\"<Upper/>\"); d.DocumentElement.InnerText = t.ToUpper() + f; return d.DocumentElement; }"
                + " public XmlNode Resolve(Norrevik.DocumentDeployer.Core.IDeployerObjectModel m, string x) { return Upper(m, m.ResolveXPath(x)); } }");
            // Say is defined only in this file, so every run that uses it depends on the Imports
            // entry loading the file. Say writes its line with Trace.
            File.WriteAllText(Path.Combine(folder, "imported.xml"), @"<ScenarioDefinition><ActionDefinitions><ActionDefinition name='Say'><Variables><Variable name='line' /></Variables>
              <Methods><Method class='Core' name='Trace'><XPathParameter>$line</XPathParameter></Method></Methods></ActionDefinition></ActionDefinitions></ScenarioDefinition>");
            // The runs global has useXpath set, so it counts Run elements in the results document;
            // the failed-run test relies on it reading 1 after one run has been imported.
            return DeployerRunner.WriteScenario(folder, @"
  <Imports><ImportActionDefinitions>" + folder + @"/imported.xml</ImportActionDefinitions></Imports>
  <GlobalVariables>
    <GlobalVariable name='dir' value='" + folder + @"' />
    <GlobalVariable name='tpl' value='" + folder + @"/tpl.xml' />
    <GlobalVariable name='runs' value='count(/Results/Run)' useXpath='true' />
  </GlobalVariables>
  <Classes><dd:Class Alias='Echo' Name='Echo' Source='" + folder + @"/Echo.cs' Assembly=''><dd:ConstructorArgument Type='double' Value='0.1' /></dd:Class></Classes>" + Actions + "<Runs>" + runs + "</Runs>");
        }

        [Fact]
        public void ListsRunsAndVariablesWithCommandLineOverride()
        {
            string folder, scenario = Setup(out folder, "<Run name='First' /><Run name='Second' />");
            string output;
            Assert.Equal(0, DeployerRunner.Run(out output, scenario));
            Assert.Contains("First\r\nSecond\r\n", output);
            // With only the scenario argument, Main lists run names one per line. With -vars it
            // lists variables instead, where --name=value overrides dir and adds extra, and it
            // prints no run names.
            Assert.Equal(0, DeployerRunner.Run(out output, scenario, "-vars", "--dir=elsewhere", "--extra=1"));
            Assert.Contains("dir=elsewhere", output);
            Assert.Contains("extra=1", output);
            Assert.DoesNotContain("First", output);
        }

        [Fact]
        public void RunExecutesActionsLoopsConditionsAndCompiledClasses()
        {
            // Covers each construct once. The two Gen calls feed the For over their doc-tagged
            // results, and the first If counts them. Fail is ignored because of ignoreFailure.
            // Load puts the template into the results so that Export can select it.
            string folder, scenario = Setup(out folder, @"<Run name='All'>
      <Action name='Gen'><param name='value'>one</param></Action>
      <Action name='Gen'><param name='value'>two</param></Action>
      <For path='Run/Gen/ActionResult[@Tag=""doc""]'><Action name='Say'><param name='line' useXpath='true'>string(.)</param></Action></For>
      <If test='count(Run/Gen) = 2'><Action name='Say'><param name='line'>two gens</param></Action></If>
      <If test='false()'><Action name='Say'><param name='line'>never</param></Action></If>
      <Action name='Check'><param name='expr'>/Results/Run/Gen/Input[@value='two']/@value</param></Action>
      <Action name='Nested' />
      <Action name='Fail' ignoreFailure='true' />
      <Action name='Load' />
      <Action name='Export'><param name='path'>/Results/Run/Load/ActionResult/*</param></Action>
    </Run>");
            string output, results = Path.Combine(folder, "results.xml");
            // Passing a results path makes Main write the results file. Its first line is a
            // saved-from-url comment, and its second line holds the whole results XML.
            Assert.Equal(0, DeployerRunner.Run(out output, scenario, "All", results));
            string[] lines = File.ReadAllLines(results);
            Assert.StartsWith("<!-- saved from url=", lines[0]);
            string xml = lines[1];
            Assert.Contains("<my:a>two</my:a>", xml);
            // EscapeXml turns a&b into a&amp;b, and writing that as element text escapes it again,
            // so the file contains a&amp;amp;b.
            Assert.Contains("<Escaped>a&amp;amp;b</Escaped>", xml);
            Assert.Contains("<Upper>ONE0.1</Upper>", xml);
            // Gen's LogLine has the condition $value = 'skip', which is false for both "one" and
            // "two". It is therefore recorded as MethodConditionFalse instead of logging "never".
            Assert.Contains("<MethodConditionFalse>", xml);
            Assert.Contains("checked=two", output);
            Assert.Contains("Action Fail failed but execution continued", output);
            // Expected order: the For traces one and then two, the true If adds "two gens", the
            // false If adds nothing, and Nested calls Say with "from nested".
            Assert.Equal(new[] { "one", "two", "two gens", "from nested" }, Traces(output));
            Assert.Contains("<my:a>updated</my:a>", File.ReadAllText(Path.Combine(folder, "out.xml")));
        }

        /// <summary>
        /// Collects the line printed after each "Executing action Say" header, which is where Say's
        /// trace appears. The loop starts at 1 so each line can be paired with the one before it.
        /// TrimEnd removes the \r left over from splitting CRLF output on \n.
        /// </summary>
        static string[] Traces(string output)
        {
            var traces = new System.Collections.Generic.List<string>();
            string[] lines = output.Split('\n');
            for (int i = 1; i < lines.Length; i++)
                if (lines[i - 1].StartsWith("Executing action Say")) traces.Add(lines[i].TrimEnd('\r'));
            return traces.ToArray();
        }

        [Fact]
        public void FailedRunWritesItsOwnRunAfterTheImportedLog()
        {
            // Broken reads $runs before it fails. With first.xml imported as a prior log, the
            // count must see exactly the one earlier Run.
            string folder, scenario = Setup(out folder, @"<Run name='Ok'><Action name='Say'><param name='line'>ok</param></Action></Run>
              <Run name='Broken'><Action name='Say'><param name='line' useXpath='true'>concat('runs before: ', $runs)</param></Action><Action name='Fail' /></Run>");
            string output, first = Path.Combine(folder, "first.xml"), second = Path.Combine(folder, "second.xml");
            Assert.Equal(0, DeployerRunner.Run(out output, scenario, "Ok", first));
            // -importLog= makes the second call start from first.xml, so second.xml holds both
            // runs. The exit code 2 comes from Fail, which here has no ignoreFailure.
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "Broken", second, "-importLog=" + first));
            Assert.Contains("Execution halted for the following reason: stop here.", output);
            var results = new System.Xml.XmlDocument();
            results.LoadXml(File.ReadAllLines(second)[1]);
            Assert.Equal("ok", results.SelectSingleNode("/Results/Run[@name='Ok']//TraceResult").InnerText);
            Assert.Equal("runs before: 1", results.SelectSingleNode("/Results/Run[@name='Broken']/Say//TraceResult").InnerText);
            // The failing action still gets its own element in the results.
            Assert.NotNull(results.SelectSingleNode("/Results/Run[@name='Broken']/Fail"));
        }

        [Fact]
        public void LaterCallThatLeavesOutADeclaredParameterFails()
        {
            // The first Say supplies line and the second omits it. The deployer must not reuse the
            // earlier value, so it reports the missing parameter and exits with 2.
            string folder, scenario = Setup(out folder, "<Run name='R'><Action name='Say'><param name='line'>x</param></Action><Action name='Say' /></Run>");
            string output;
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "R"));
            Assert.Contains("Action Say does not specify an expected parameter line.", output);
        }

        [Fact]
        public void PluginXPathIsEvaluatedAtTheNodeOfTheFor()
        {
            // The For visits both Gen elements. Inside it, Resolve's string(Input/@value) and
            // Check's Input/@value are both evaluated relative to the current Gen, so each pass
            // sees its own value.
            string folder, scenario = Setup(out folder, @"<Run name='R'><Action name='Gen'><param name='value'>one</param></Action><Action name='Gen'><param name='value'>two</param></Action>
              <For path='Run/Gen'><Action name='Here' /><Action name='Check'><param name='expr'>Input/@value</param></Action></For></Run>");
            string output, results = Path.Combine(folder, "results.xml");
            Assert.Equal(0, DeployerRunner.Run(out output, scenario, "R", results));
            Assert.Contains("checked=one", output);
            Assert.Contains("checked=two", output);
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(File.ReadAllLines(results)[1]);
            // Here[1] and Here[2] are the two passes of the For, in the order of the Gen calls.
            Assert.Equal("ONE0.1", xml.SelectSingleNode("/Results/Run/Here[1]/ActionResult/Upper").InnerText);
            Assert.Equal("TWO0.1", xml.SelectSingleNode("/Results/Run/Here[2]/ActionResult/Upper").InnerText);
        }

        [Fact]
        public void BadArgumentsGiveUsageOrErrorCodes()
        {
            string folder, scenario = Setup(out folder, "<Run name='R' />"), output;
            // No arguments, or a fourth positional argument, prints usage and returns 1. Errors in
            // later argument handling return 2: --name without =value, -importLog without =path,
            // or an unknown run name.
            Assert.Equal(1, DeployerRunner.Run(out output));
            Assert.Contains("Usage:", output);
            Assert.Equal(1, DeployerRunner.Run(out output, scenario, "R", "results.xml", "extra"));
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "--novalue"));
            Assert.Contains("Dynamic arguments should be of the form", output);
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "-importLog"));
            Assert.Equal(2, DeployerRunner.Run(out output, scenario, "Missing"));
            Assert.Contains("Failed to locate run Missing.", output);
        }
    }
}
