/*
 * Writes log messages to the text file named by the LogFilePath setting and falls back to the
 * Windows event log when the file write fails. The static constructor registers the event source
 * once per process and keeps an EventLog, or null if that fails. WriteLog opens, appends and
 * closes the file on every call. LogMessage instead goes through the shared writer field under a
 * lock.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Configuration;

namespace CommonUtilities
{
    public class LogInfo
    {
        private static EventLog eventLog = null;
        private static Object lockObject = new Object();
        private static StreamWriter sw = null;

        public LogInfo()
        {
        }

        static LogInfo()
        {
            try
            {
                // Creating an event source needs rights the process may lack; any failure is
                // swallowed and leaves eventLog null, which WriteEvent checks before writing.
                if (!EventLog.SourceExists("WebcastWebservice"))
                {
                    EventLog.CreateEventSource("WebcastWebservice", "Application");
                }
                eventLog = new EventLog();
                eventLog.Source = "WebcastWebservice";
            }
            catch (Exception e)
            {
                String errorMessage = e.Message;
            }
        }

        private static void OpenLogFile()
        {
            // Does nothing when a writer is already open. A missing LogFilePath setting leaves an
            // empty path, on which the file calls throw.
            if (sw == null)
            {
                string logFilePath = string.Empty;
                Object logFilePathObj = ConfigurationManager.AppSettings["LogFilePath"];
                if (logFilePathObj != null)
                    logFilePath = logFilePathObj.ToString();

                if (!File.Exists(logFilePath))
                {
                    StreamWriter w = File.CreateText(logFilePath);
                    w.Close();
                }

                sw = File.AppendText(logFilePath);
            }
        }

        private static void closeLogFile()
        {
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
        }

        //Write to log files.
        public static void LogMessage(string fileName, string message)
        {
            // The shared writer is opened and closed on every call under the lock object, so
            // concurrent calls take turns.
            lock (lockObject)
            {
                try
                {
                    OpenLogFile();

                    // Each line has the form date:time:fileName:message, written through the
                    // private format overload below.
                    LogMessage("{0}:{1}:{2}:{3}", DateTime.Now.ToShortDateString(),
                        DateTime.Now.ToShortTimeString(),
                        fileName, message);
                }
                catch (Exception)
                {
                }
                finally
                {
                    closeLogFile();
                }
            }
        }

        private static void LogMessage(String message, params Object[] args)
        {
            // Nothing is written unless a file is open, so output only appears between OpenLogFile
            // and closeLogFile.
            if (sw != null)
            {
                sw.WriteLine(message, args);
            }
        }

        // Method WriteLog
        // Parameters,
        // message
        //
        // Description
        // Writes to Webcast log file given the log level and the message to write.

        public static void WriteLog(int logLevel, String message)
        {
            // A message is kept when its level is at or below Config.LogLevel; with that level at
            // 1, level 1 messages are written and level 4 messages are dropped.
            if (logLevel <= Config.LogLevel)
            {
                WriteLog(message);
            }
        }

        // Method WriteLog
        // Parameters,
        // message
        //
        // Description
        // Writes to Webcast log file

        public static void WriteLog(String message)
        {
            StreamWriter w = null;
            // The path is read straight from ConfigurationManager, not through Config.GetKeyValue,
            // because that method logs missing keys by calling back into this one.
            try
            {
                // A missing LogFilePath setting leaves an empty path, so the file calls throw and
                // the message ends up in the event log path instead.
                string logFilePath = ConfigurationManager.AppSettings["LogFilePath"] ?? string.Empty;

                StringBuilder sb = new StringBuilder(message);

                // The date and time follow the message text on the same line.
                sb.Append("  Date :" + DateTime.Now.ToShortDateString());
                sb.Append("  Time :" + DateTime.Now.ToShortTimeString());

                if (!File.Exists(logFilePath))
                {
                    StreamWriter sw = File.CreateText(logFilePath);
                    sw.Close();
                }

                w = File.AppendText(logFilePath);
                w.WriteLine(sb.ToString());
            }
            catch (Exception e)
            {
                // A failed file write goes to the event log together with the original message, so
                // the text still reaches the event log when that log is enabled.
                WriteEvent("FAILED TO WRITE LOG. Error : " + e.Message +
                    "     ORIGINAL Message was : " + message);
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                    w = null;
                }

            }
        }

        //Method WriteEvent
        // Parameters,
        // messageText
        //
        // Description
        // Writes to Windows Event Log  
        public static void WriteEvent(String messageText)
        {
            try
            {
                // Entries are written only when the event source was set up and
                // Config.WriteToEventLog is true; every entry has the Error type, and any failure
                // here is swallowed.
                if (eventLog != null && Config.WriteToEventLog)
                {
                    eventLog.WriteEntry(messageText, EventLogEntryType.Error);
                }
            }
            catch (Exception e)
            {
                String errorMessage = e.Message;
            }
        }
    }
}
