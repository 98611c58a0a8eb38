/*
 * Appends timestamped lines to a log file under the user's local application data folder, dropping
 * messages below the level given at construction. All instances share one static lock, so writes
 * from several threads or loggers in this process do not interleave.
 */
using System;
using System.IO;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Integration.Utilities
{
    public enum LoggerLevel
    {
        Info,
        Warning,
        Error
    }

    public class LoggerService : ILoggerService
    {
        private static readonly object _fileLock = new object();
        private readonly LoggerLevel _level;

        public LoggerService(LoggerLevel level)
        {
            _level = level;
        }

        public static string LogFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "belsaRix", "belsaRix.log");
            }
        }

        public void Info(string message)
        {
            Write(LoggerLevel.Info, message, null);
        }

        public void Warning(string message, Exception exception)
        {
            Write(LoggerLevel.Warning, message, exception);
        }

        public void Error(string message, Exception exception)
        {
            Write(LoggerLevel.Error, message, exception);
        }

        // only messages at or above the service's level are written
        private void Write(LoggerLevel level, string message, Exception exception)
        {
            // The enum order Info, Warning, Error drives the filter: a Warning-level logger drops
            // Info but keeps Warning and Error.
            if (level < _level)
            {
                return;
            }

            lock (_fileLock)
            {
                // Creating the folder on every write covers the first write and does nothing when
                // it exists.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                // An exception adds its full text on the following lines; without one the entry is
                // a single line of time, level and message.
                File.AppendAllText(LogFile, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}{4}",
                    DateTime.Now, level, message, Environment.NewLine,
                    exception == null ? string.Empty : exception + Environment.NewLine));
            }
        }
    }
}
