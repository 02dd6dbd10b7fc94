/*
 * Drives MainForm through reflection: Get reads private control fields by name, and Click invokes
 * private handlers with the form as sender. Window installs a WinForms synchronization context
 * before building the form and restores the previous context afterwards. Pump starts a job, keeps
 * pumping messages until the form's worker stops or a minute passes, and returns the text of each
 * box its timer closed. The tests cover the startup state, the Custom tab with a written scenario,
 * an unreachable server, and a seeded server whose domains and types are listed and then
 * reshredded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrevik.MigrationTool.UI;
using Xunit;

namespace Norrevik.Tests
{
	// The migration window as its user drives it: MainForm made and shown on the test thread, its own click
	// handlers called, and the thread pumped until its BackgroundWorker is done. The worker reports back through
	// the WinForms synchronization context (xunit's own would send it to the thread pool). Each run ends in a
	// modal "Success"/"Failure" box: a timer on this thread reads and closes it, as in RegisterFormsTests.
	public class MigrationWindowTests
	{
		/// <summary>
		/// Hello logs 'hello ' followed by its text parameter, the global who evaluated as XPath,
		/// so by default it logs 'hello world'. Domains calls EnumerateDomains and so needs a
		/// reachable server.
		/// </summary>
		const string Scenario =
			"<ActionDefinitions>" +
			"<ActionDefinition name=\"Greet\"><Variables><Variable name=\"text\" /></Variables>" +
			"<Methods><Method class=\"Core\" name=\"LogLine\"><XPathParameter>concat('hello ', $text)</XPathParameter></Method></Methods></ActionDefinition>" +
			"<ActionDefinition name=\"Domains\"><Methods><Method class=\"Core\" name=\"EnumerateDomains\" /></Methods></ActionDefinition>" +
			"</ActionDefinitions>" +
			"<GlobalVariables><GlobalVariable name=\"who\" value=\"world\" /></GlobalVariables>" +
			"<Runs><Run name=\"Hello\"><Action name=\"Greet\"><param name=\"text\" useXpath=\"true\">$who</param></Action></Run>" +
			"<Run name=\"Domains\"><Action name=\"Domains\" /></Run></Runs>";

		[Fact]
		public void StartsWithVersionAndScenariosAndRunStaysOffWithNoTypeChosen()
		{
			Window(form =>
			{
				string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
				// The expected version is read from the MigrationTool assembly in the test's own
				// bin folder.
				Version version = AssemblyName.GetAssemblyName(Path.Combine(bin, "Norrevik.MigrationTool.dll")).Version;
				Assert.Equal("Version: " + version, Get<Label>(form, "labelVersion").Text);
				// The scenario box lists the scenario files by file name.
				string[] listed = Get<ComboBox>(form, "comboBoxScenarioPath").Items.Cast<object>().Select(i => i.ToString()).ToArray();
				Assert.Contains("Migrate.xml", listed);
				Assert.Contains("ReshredDocuments.xml", listed);

				// The Export tab with no configuration chosen keeps Run off.
				Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
				// Switching away and back runs the tab-change handling that sets Run's state.
				Get<TabControl>(form, "tabControl1").SelectedIndex = 0;
				Assert.False(Get<Button>(form, "buttonRun").Enabled);
			});
		}

		[Fact]
		public void CustomTabRunsAChosenRunWithAnEditedVariable()
		{
			Window(form =>
			{
				LoadScenario(form, null);
				// Runs are listed in scenario order.
				Assert.Equal(new[] { "Hello", "Domains" }, Get<ListBox>(form, "listBoxScenarioRuns").Items.Cast<string>());
				// Overrides the global who, so Hello logs 'hello there'.
				SetVariable(form, "who", "there");

				Assert.Equal(new[] { "Success" }, Run(form, "Hello"));
				Assert.Contains("hello there", Get<TextBox>(form, "textBoxLog").Text);
			});
		}

		[Fact]
		public void UnreachableServerEndsInFailureWithTheMessageInTheLog()
		{
			Window(form =>
			{
				// A free port with nothing listening, so the Domains run cannot connect.
				LoadScenario(form, "http://127.0.0.1:" + DeployerRunner.FreePort());

				Assert.Equal(new[] { "Failure" }, Run(form, "Domains"));
				Assert.Contains("An exception has occurred", Get<TextBox>(form, "textBoxLog").Text);
			});
		}

		[Fact]
		public void ConnectListsDomainsAndTypesAndReshredsTheChosenType()
		{
			var server = new DbxlServer.Server();
			// This test starts its own server and stops it in finally.
			string url = DeployerRunner.StartServer(server);
			try
			{
				string folder = DeployerRunner.TempFolder(), output;
				File.WriteAllText(Path.Combine(folder, "form.xsn"), "template");
				File.WriteAllText(Path.Combine(folder, "doc.xml"), "<order/>");
				// Seeds one type, Orders, with one document (id 1), so the lists hold more than
				// their placeholder.
				string seed = DeployerRunner.WriteScenario(folder, "<ActionDefinitions><ActionDefinition name='Seed'><Methods>"
					+ "<Method class='Core' name='SetDocumentType'><LiteralParameter>Orders</LiteralParameter><LiteralParameter>" + folder + "/form.xsn</LiteralParameter></Method>"
					+ "<Method class='Core' name='AddDocument'><LiteralParameter>Orders</LiteralParameter><PluginParameter><Method class='Core' name='LoadXmlDocument'>"
					+ "<LiteralParameter>" + folder + "/doc.xml</LiteralParameter></Method></PluginParameter><LiteralParameter>d</LiteralParameter>"
					+ "<LiteralParameter>me</LiteralParameter><LiteralParameter>d</LiteralParameter></Method>"
					+ "</Methods></ActionDefinition></ActionDefinitions><Runs><Run name='Seed'><Action name='Seed'/></Run></Runs>");
				Assert.True(DeployerRunner.Run(out output, seed, "Seed", Path.Combine(folder, "r.xml"), "--DBXLUrl=" + url) == 0, output);

				Window(form =>
				{
					Get<ComboBox>(form, "comboBoxDbxlUrl").Text = url;
					Get<TextBox>(form, "textBoxImportPath").Text = folder;
					// While a job runs, nothing that starts another is on: not the Import tab's Load, nor, after a tab
					// change, the other tab's domain pick or Run.
					Assert.Empty(Pump(form, () =>
					{
						// Load is checked while the job has just started, before Pump runs the
						// worker to its end.
						Click(form, "buttonLoad_Click");
						Assert.False(Get<Button>(form, "buttonLoadImportedConfigurations").Enabled);
					}));
					ComboBox domains = Get<ComboBox>(form, "comboBoxDomainsOtherTab");
					// Placeholder first, then the no-domain entry, then the server's one domain.
					Assert.Equal(new[] { "Select...", "(No Domain)", "Default" }, domains.Items.Cast<object>().Select(i => i.ToString()));

					Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPageOtherOperations");
					Assert.Empty(Pump(form, () =>
					{
						// Picking the domain starts loading its types; while that runs, the first
						// tab's domain box and Run must both stay off.
						domains.SelectedIndex = 2;
						Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPage1");
						Assert.False(Get<ComboBox>(form, "comboBoxDomains").Enabled || Get<Button>(form, "buttonRun").Enabled);
						Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPageOtherOperations");
					}));
					ComboBox types = Get<ComboBox>(form, "comboBoxDocTypesOtherTab");
					Assert.Equal(new[] { "Select...", "Orders" }, types.Items.Cast<object>().Select(i => i.ToString()));
					// Run stays off until a type is chosen.
					Assert.False(Get<Button>(form, "buttonRun").Enabled);

					types.SelectedIndex = 1;
					// With Orders chosen, Run on this tab reshreds its one document.
					Assert.Equal(new[] { "Success" }, Pump(form, () => Click(form, "buttonRun_Click")));
					Assert.Contains("Reshredding document with id 1", Get<TextBox>(form, "textBoxLog").Text);
				});
			}
			finally
			{
				server.Stop();
			}
		}

		static void Window(Action<MainForm> job)
		{
			// Kept so the test thread's previous context is put back in finally.
			SynchronizationContext context = SynchronizationContext.Current;
			// The worker reports progress and completion through the current context; this one
			// posts them to the form's thread, where Application.DoEvents runs them.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (MainForm form = new MainForm())
				{
					form.Show();
					// Lets the form process its pending show and load messages before the job
					// touches it.
					Application.DoEvents();
					Get<CheckBox>(form, "storeLogs").Checked = false;
					job(form);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		// Writes the scenario to a temp folder and loads it on the Custom tab (a full path in the box is used as is).
		static void LoadScenario(MainForm form, string url)
		{
			if (url != null)
				Get<ComboBox>(form, "comboBoxDbxlUrl").Text = url;
			Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPage4");
			Get<ComboBox>(form, "comboBoxScenarioPath").Text = DeployerRunner.WriteScenario(DeployerRunner.TempFolder(), Scenario);
			Click(form, "buttonLoadScenario_Click");
		}

		static void SetVariable(MainForm form, string name, string value)
		{
			// Column 0 holds the variable name and column 1 its value; every row with that name is
			// set.
			foreach (DataGridViewRow row in Get<DataGridView>(form, "dataGridViewScenarioVariables").Rows)
				if ((string)row.Cells[0].Value == name)
					row.Cells[1].Value = value;
		}

		// Chooses the run on the Custom tab and clicks Run.
		static List<string> Run(MainForm form, string run)
		{
			Get<ListBox>(form, "listBoxScenarioRuns").SelectedItem = run;
			return Pump(form, () => Click(form, "buttonRun_Click"));
		}

		// Starts a job, pumps until the worker is done and returns the boxes shown.
		static List<string> Pump(MainForm form, Action start)
		{
			var shown = new List<string>();
			// The form's own worker, polled to know when the job has ended.
			BackgroundWorker worker = Get<BackgroundWorker>(form, "backgroundWorkerDocumentDeployer");
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					// Every other open form on this thread is read as a message box: its text
					// comes from the private msgbox_text field, and it is closed so the run can go
					// on.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && !f.InvokeRequired).ToList())
					{
						shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						box.Close();
					}
				};
				timer.Start();
				start();
				// Gives up after sixty seconds; the assertion below then fails if the worker is
				// still busy.
				DateTime end = DateTime.Now.AddSeconds(60);
				while (worker.IsBusy && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				// A final pump runs messages still queued when the worker stopped.
				Application.DoEvents();
			}
			Assert.False(worker.IsBusy);
			return shown;
		}

		static T Get<T>(MainForm form, string field)
		{
			// A wrong field name makes GetField return null, and the call then throws.
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static void Click(MainForm form, string handler)
		{
			// Calls the handler as a click would, with the form as sender and empty event args.
			typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
		}
	}
}
