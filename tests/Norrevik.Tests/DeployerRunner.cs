using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norrevik.Tests
{
    /// <summary>Runs DocumentDeployer's own Main in this process and captures what it prints.</summary>
    public static class DeployerRunner
    {
        public static int Run(out string output, params string[] args)
        {
            Assembly deployer = Assembly.Load("DocumentDeployer");
            MethodInfo main = deployer.GetType("Norrevik.DocumentDeployer.DocumentDeployer")
                .GetMethod("Main", BindingFlags.Public | BindingFlags.Static);
            // As a user runs it: from its own folder, where a Class compiled from Source finds DeployerCore.dll.
            Environment.CurrentDirectory = Path.GetDirectoryName(deployer.Location);
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                return (int)main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        /// <summary>A loopback port that nothing listens on now.</summary>
        public static int FreePort()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Starts the replacement server on a free loopback port and returns its URL.</summary>
        public static string StartServer(DbxlServer.Server server)
        {
            int port = FreePort();
            server.Start(port);
            return "http://127.0.0.1:" + port;
        }

        /// <summary>A new empty folder under the temp path.</summary>
        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "norrevik-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes a scenario (the inner XML of ScenarioDefinition) into folder and returns its path.</summary>
        public static string WriteScenario(string folder, string innerXml)
        {
            string path = Path.Combine(folder, "scenario.xml");
            File.WriteAllText(path, "<ScenarioDefinition xmlns:dd=\"http://www.norrevik.example/DocumentDeployer\">" + innerXml + "</ScenarioDefinition>");
            return path;
        }
    }
}
