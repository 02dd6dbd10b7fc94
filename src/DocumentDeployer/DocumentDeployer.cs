using System;
using System.Collections.Generic;
using Norrevik.DocumentDeployer.Core;
using System.IO;
using System.Xml;

namespace Norrevik.DocumentDeployer
{
  internal class DocumentDeployer
  {
    /// <summary>
    /// The program's main entry point.
    /// </summary>
    /// <param name="args">Command line arguments used to affect what DocumentDeployer does.
    /// </param>
    /// <returns>Returns an integer value indicating what happened during execution. See
    /// the Error*() constants in the Constants class.
    /// </returns>
    public static int Main(string[] args)
    {
      // Declared outside the try so the finally block can save whatever results a failed run left
      // behind; it stays null unless ExecuteRun fills it.
      XmlDocument resultsDocument = null;
      string resultsFilename = null;

      try
      {
        List<string> argList = new List<string>(args);

        // Statically assigned variables on the command line.
        Dictionary<string, string> dynamicVariables = new Dictionary<string, string>();

        int ArgsIndex = 0;
        string importLogPath = string.Empty;
        bool dumpVariables = false;
        while (ArgsIndex < argList.Count)
        {
          string arg = argList[ArgsIndex];
          if (arg == Constants.DebugFlag)
          {
            // Recognised flags are removed in place and the index is not advanced, so the next
            // argument slides into the same slot.
            argList.RemoveAt(ArgsIndex);
            System.Diagnostics.Debugger.Break();
          }
          else if (arg == Constants.DumpVariablesFlag)
          {
            dumpVariables = true;
            argList.RemoveAt(ArgsIndex);
          }
          else if (arg.StartsWith(Constants.ImportLogFlag))
          {
            // Split on every '=', unlike dynamic variables, so a log path that itself contains '='
            // is rejected as a bad argument.
            string[] splitParts = arg.Split(Constants.DynamicArgumentSeparator);
            if (splitParts.Length != 2)
            {
              throw new DeployerCoreException(Constants.ImportLogBadArgumentError, arg);
            }

            importLogPath = splitParts[1];
            argList.RemoveAt(ArgsIndex);
          }
          else if (arg.StartsWith(Constants.DynamicArgumentPrefix))
          {
            // Split into at most two parts, so "--a=b=c" assigns "b=c" to "a"; an argument with no
            // '=' is rejected.
            string[] parts = arg.Substring(Constants.DynamicArgumentPrefix.Length).Split(
              new char[] { Constants.DynamicArgumentSeparator }, 2);
            if (parts.Length != 2)
            {
              throw new DeployerCoreException(Constants.DynamicArgumentError, arg);
            }

            // A repeated variable name keeps the last value given on the command line.
            dynamicVariables[parts[0]] = parts[1];
            argList.RemoveAt(ArgsIndex);            
          }
          else
          {
            ArgsIndex += 1;
          }
        }

        // The loop already removes every debug flag, so this check only matters if that loop
        // changes.
        if (argList.Count > 0 && argList[0] == Constants.DebugFlag)
        {
          argList.RemoveAt(0);
        }

        // A third positional argument is taken as the results filename, leaving scenario file and
        // run name.
        if (argList.Count == 3)
        {
          resultsFilename = argList[2];
          argList.RemoveAt(2);          
        }

        // It's time to print usage information.
        if (argList.Count != 1 && argList.Count != 2)
        {
          Console.WriteLine(Constants.ProgramUsage);
          return Constants.ErrorLevelBadArguments;
        }

        Scenario scenario = new Scenario(new Instantiator(Constants.DefaultConfigurationFilename), argList[0],
          dynamicVariables, importLogPath);

        // If the user specified a run, execute it.
        if (argList.Count == 2)
        {
          scenario.ExecuteRun(argList[1], out resultsDocument);
        }
        else if (dumpVariables)
        {
          // Otherwise list the runs or variables in the scenario they requested.
          scenario.ListVariables();
        }
        else
        {
          scenario.ListRuns();
        }
      }
      catch (DeployerCoreException e)
      {
        // We want to identity exceptions that we raised as opposed to general exceptions (e.g. FileNotFoundException)
        // because they more likely convey to other people how the program is supposed to be used. They're wrappers
        // around exceptions anyway so they should have identical information, it's just a matter of extracting it.
        Console.WriteLine(Constants.ErrorCoreExceptionOccured, e.Message);

        if (e.InnerException != null)
        {
          Console.WriteLine(e.InnerException.Message);
        }

        // Only the message and the direct inner message are printed, with no stack trace, unlike
        // the general handler below.
        return Constants.ErrorLevelDeployerException;
      }
      catch(Exception e)
      {
        Console.WriteLine(Constants.ErrorGeneralExceptionOccured, e.Message, e.StackTrace);

        Exception inner = e.InnerException;
        // Walks the whole inner-exception chain so each wrapped cause is reported with its own
        // stack trace.
        while (inner != null)
        {
          Console.WriteLine(Constants.ErrorGeneralExceptionOccured, inner.Message, inner.StackTrace);
          inner = inner.InnerException;
        }

        return Constants.ErrorLevelGeneralException;
      }
      finally
      {
        // If we were told to save the results document along the way, save it. If it was being used as working
        // space and the run fails, the user will be left with faults but we don't require being able to save
        // the results to generate it.
        if (resultsFilename != null && resultsDocument != null)
        {
          // Any existing results file is removed first, so the output holds only this run's
          // results.
          if (File.Exists(resultsFilename))
          {
            File.Delete(resultsFilename);
          }

          // The saved-from marker goes on the first line, ahead of the document's markup, so the
          // written file always starts with it.
          string result = Constants.SavedFromString + Environment.NewLine +
            resultsDocument.OuterXml;

          File.WriteAllText(resultsFilename, result);
        }
      }

      // We didn't crash, no errors.
      return Constants.ErrorLevelNormal;
    }
  }
}
