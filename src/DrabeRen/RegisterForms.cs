/*
 * Registers an InfoPath form template with InfoPath during setup and unregisters it on removal.
 * The installer framework calls Install and Uninstall, which warn if InfoPath is running, build
 * the template path from the "path" context parameter and pass it to RegisterForm or
 * UnregisterForm. Those two methods create InfoPath's external-application COM object late-bound
 * through its ProgID, invoke RegisterSolution or UnregisterSolution by name, and call Quit in a
 * finally block. Failures are shown in message boxes instead of failing the setup; COM errors from
 * unregistration are rethrown and then shown by Uninstall.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DrabeRen
{
    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil find and run this class as a
    /// custom action.
    /// </summary>
    [RunInstaller(true)]
    public class RegisterForms : System.Configuration.Install.Installer
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Created by InitializeComponent and released in Dispose; it stays empty because no
        /// components are added.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RegisterForms()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary savedState)
        {
            try
            {
                // This call sits inside the try block, so a failure in base installation is also
                // only shown to the user and does not abort setup.
                base.Install(savedState);

                // The dialog only pauses setup until the user clicks OK; the process list is not
                // checked again.
                if (Process.GetProcessesByName("infopath").Length > 0)
                {
                    MessageBox.Show("Please close InfoPath, then click OK to continue installation.", "XLS to XML",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Context.Parameters returns null for a missing key, and Path.Combine then throws,
                // which the catch below reports.
                string path = this.Context.Parameters["path"];
                // For example, a path of C:\App gives C:\App\Forms\XLS_to_XML_Mapper.xsn.
                RegisterForm(Path.Combine(path, @"Forms\XLS_to_XML_Mapper.xsn"), "XLS to XML Mapper");
            }
            catch (Exception ex)
            {
                // Members invoked through reflection wrap their errors in
                // TargetInvocationException, so the inner exception carries the real cause when
                // there is one.
                MessageBox.Show("An error occured registering forms. " + (ex.InnerException == null ? ex.ToString() : ex.InnerException.ToString()));
            }
  
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            try
            {
                if (Process.GetProcessesByName("infopath").Length > 0)
                {
                    MessageBox.Show("Please close InfoPath, then click OK to continue uninstallation.", "qRules", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                string path = this.Context.Parameters["path"];
                UnregisterForm(Path.Combine(path, @"Forms\XLS_to_XML_Mapper.xsn"), "XLS to XML Mapper");
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured unregistering forms. " + (ex.InnerException == null ? ex.ToString() : ex.InnerException.ToString()));
            }
            // This runs outside the try, so base uninstallation goes ahead even if unregistering
            // the form failed.
            base.Uninstall(savedState);
        }

        // Mono has no COM activation and throws where .NET returns null for an unregistered ProgID:
        // either way InfoPath is not there.
        private static Type InfoPathType()
        {
            try { return Type.GetTypeFromProgID("InfoPath.ExternalApplication"); }
            catch (NotImplementedException) { return null; }
        }

        public void UnregisterForm(string path, string name)
        {
            object ifApp = null;
            try
            {
                Type ifAppType = InfoPathType();

                if (ifAppType != null)
                {
                    // This starts a separate InfoPath instance that Quit must close afterwards.
                    ifApp = Activator.CreateInstance(ifAppType);
                    if (ifApp != null)
                    {
                        try
                        {
                            // This call has no catch of its own, so a failure here leaves the
                            // method after the finally block has run.
                            ifAppType.InvokeMember("UnregisterSolution", 
                                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                null, ifApp, new object[] {path});
                        }
                        finally
                        {
                            try
                            {
                                // Quit runs whether or not unregistration succeeded, and its own
                                // failure is only shown so that it cannot replace an exception
                                // that is already propagating.
                                ifAppType.InvokeMember("Quit", 
                                    BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                    null, ifApp, new object[] {});
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show(ex2.Message, "Failure closing InfoPath instance.");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Cannot unregister form {0}: InfoPath not found", name));
                }
            }
            catch (COMException ex)
            {
                // A COM error raised here reaches Uninstall, which shows it and then continues.
                throw ex;
            }
        }

        public void RegisterForm(string path, string name)
        {
            object ifApp = null;
            try
            {
                Type ifAppType = InfoPathType();

                if (ifAppType != null)
                {
                    ifApp = Activator.CreateInstance(ifAppType);
                    if (ifApp != null)
                    {
                        try
                        {
                            ifAppType.InvokeMember("RegisterSolution", 
                                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                null, ifApp, new object[] {path, "overwrite"});
                        }
                        catch (Exception ex)
                        {
                            // Errors from RegisterSolution are handled here, so the outer
                            // COMException handler mainly sees errors raised directly by creating
                            // the instance.
                            MessageBox.Show(ex.InnerException == null ? ex.ToString() : ex.InnerException.ToString());
                        }
                        finally
                        {
                            try
                            {
                                ifAppType.InvokeMember("Quit", 
                                    BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                    null, ifApp, new object[] {});
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show(ex2.Message, "Failure closing InfoPath instance.");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Cannot register form {0}: InfoPath not found", name));
                }
            }
            catch (COMException ex)
            {
                // Masking with 0x7FFFFFFF clears the top bit, so 0x80043002 and 0x00043002 both
                // match this test.
                if ((ex.ErrorCode & 0x7FFFFFFF) == 0x00043002)
                {
                    string msg = string.Format("The form {0} is already installed on this computer. You must uninstall the current form before you can install a new version of the form.", name);
                    MessageBox.Show(msg);
                }
                else
                {
                    MessageBox.Show(ex.InnerException == null ? ex.ToString() : ex.InnerException.ToString());
                }
            }
        }
    }
}
