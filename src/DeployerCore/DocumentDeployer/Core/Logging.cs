using System;
using System.Collections.Generic;

namespace Norrevik.DocumentDeployer.Core
{
    /// <summary>
    /// The Logging object is responsible for sending log messages to all the defined
    /// destinations of those messages.
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// Lower values are more severe; a message is written when its level is at or below the
        /// current level.
        /// </summary>
        public enum LoggingLevel { Critical = 0, Errors = 1, Warning = 2, Normal = 3, Detailed = 4, Verbose = 5, Verbose1 = 6, Verbose2 = 7, Verbose3 = 8 }
        LoggingLevel _currentLevel;
        List<ILoggingDestination> _loggingDestinations;

        bool _addTimestamp;

        /// <summary>
        /// Creates a new Logging object.
        /// </summary>
        /// <param name="currentLevel">The maximum LoggingLevel of messages that are logged.</param>
        /// <param name="addTimestamp">Sets whether the messages should be prepended by the timestamp.</param>
        public Logging(LoggingLevel currentLevel, bool addTimestamp)
        {
            _currentLevel = currentLevel;
            _addTimestamp = addTimestamp;
            _loggingDestinations = new List<ILoggingDestination>();
        }

        /// <summary>
        /// Outputs a message at LoggingLevel.Normal.
        /// </summary>
        /// <param name="line">The message to log.</param>
        public void LogLine(string line)
        {
            LogLine(line, LoggingLevel.Normal);
        }

        /// <summary>
        /// Outputs a message at the specified logging level.  If the message is greater in the 
        /// level than the "current level", or the level at which messages are logged, it will not
        /// be logged.
        /// </summary>
        /// <param name="line">The message to log.</param>
        /// <param name="level">The logging level at which to log.</param>
        public void LogLine(string line, LoggingLevel level)
        {
            if (level <= _currentLevel)
            {
                if (_addTimestamp)
                {
                    // The timestamp uses the local clock and 24-hour format.
                    line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line;
                }
                // Each destination receives the line with its CRLF ending already added, so
                // destinations write it as is.
                line += "\r\n";
                foreach (ILoggingDestination destination in _loggingDestinations)
                {
                    destination.LogLine(line);
                }
            }
        }

        /// <summary>
        /// Adds a new destination to which the Logging object should output all its messages.
        /// </summary>
        /// <param name="destination">The destination.</param>
        public void AddLoggingDestination(ILoggingDestination destination)
        {
            _loggingDestinations.Add(destination);
        }
    }

    /// <summary>
    /// The ConsoleLoggingDestination logs all its messages to the console (i.e. stdout).
    /// </summary>
    public class ConsoleLoggingDestination : ILoggingDestination
    {
        #region ILoggingDestination Members

        public void LogLine(string line)
        {
            Console.Write(line);
        }
        #endregion
    }

    /// <summary>
    /// The FileLoggingDestination logs all its messages to a file.  If the file does not exist,
    /// it is created.
    /// </summary>
    public class FileLoggingDestination : ILoggingDestination
    {
        string _filename;

        /// <summary>
        /// Creates a new FileLoggingDestination
        /// </summary>
        /// <param name="filename">The filename to log to.</param>
        /// <param name="append">Sets whether to append to the file, or wipe it out and start over.</param>
        public FileLoggingDestination(string filename, bool append)
        {
            _filename = filename;
            if (!append)
            {
                try
                {
                    // we could do File.CreateText(_filename).Close(), which would create a
                    // blank file, except this way we actually retain metadata rather than just
                    // destroying the file and starting over with a blank file.
                    System.IO.File.Delete(filename);
                }
                catch (Exception) { }
            }
        }
        #region ILoggingDestination Members

        public void LogLine(string line)
        {
            try
            {
                // The file is opened and closed for every line, so no handle is held between
                // messages and a missing file is created.
                System.IO.File.AppendAllText(_filename, line);
            }
            catch (Exception)
            {
                // Does not have to be included to satisfy the interface, but if we DO do something
                // productive here, some issues with potential infinite loops would have to be addressed,
                // e.g. if we logged that we could not log to the console and that could not be logged either,
                // hilarity would ensue for a bit before TimeLimit killed the whole thing.
            }
        }
        #endregion
    }
}
