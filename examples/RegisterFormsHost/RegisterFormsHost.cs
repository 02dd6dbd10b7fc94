// Example: does installutil's part for DrabeRen.dll (011). RegisterFormsHost.exe [/u] [/name=value ...] gives
// DrabeRen.RegisterForms an InstallContext built from the /name=value arguments (e.g. /path=folder, the install
// folder whose Forms\XLS_to_XML_Mapper.xsn is registered) and runs Install, keeping the saved state in
// DrabeRen.InstallState beside DrabeRen.dll as installutil does, or with /u Uninstall with that state.
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using DrabeRen;

namespace Norrevik.Examples
{
    public static class RegisterFormsHost
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Run(Console.Out, args);
        }

        /// <summary>Runs the installer as the command line args asks, writing each message box's text to output.</summary>
        public static void Run(TextWriter output, params string[] args)
        {
            string stateFile = Path.ChangeExtension(typeof(RegisterForms).Assembly.Location, ".InstallState");
            var installer = new RegisterForms();
            // installutil drops the leading / or - of a name; Mono's InstallContext keeps it.
            installer.Context = new InstallContext(null, args.Where(a => a != "/u").Select(a => a.TrimStart('/', '-')).ToArray());
            var formatter = new BinaryFormatter();
            if (args.Contains("/u"))
            {
                IDictionary state = new Hashtable();
                if (File.Exists(stateFile))
                    using (FileStream file = File.OpenRead(stateFile))
                        state = (IDictionary)formatter.Deserialize(file);
                ModalAnswers.Run(output, () => installer.Uninstall(state));
                File.Delete(stateFile);
            }
            else
            {
                var state = new Hashtable();
                ModalAnswers.Run(output, () => installer.Install(state));
                using (FileStream file = File.Create(stateFile))
                    formatter.Serialize(file, state);
            }
        }
    }
}
