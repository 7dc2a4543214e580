// Stand-in for CalraVia.Core's Logger: the maker's library can't be had.
namespace CalraVia.Core.Logging
{
    using System;
    using System.IO;

    /// <summary>
    /// Writes timestamped lines to a log file in a folder.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// How the log file is opened.
        /// </summary>
        public enum LoggerOptions
        {
            /// <summary>
            /// A new timestamped file is created at each open.
            /// </summary>
            CreateNewFileOnOpen
        }

        private readonly string _filePath;

        /// <summary>
        /// Opens a new log file named after the logger and the time in the folder.
        /// </summary>
        /// <param name="folder">Log folder, created when missing.</param>
        /// <param name="name">Logger name.</param>
        /// <param name="options">Open options.</param>
        public Logger(string folder, string name, LoggerOptions options)
        {
            Directory.CreateDirectory(folder);
            _filePath = Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log");
            File.WriteAllText(_filePath, string.Empty);
        }

        /// <summary>
        /// Appends a timestamped line.
        /// </summary>
        /// <param name="message">Line to write.</param>
        public void Log(string message)
        {
            lock (this)
            {
                File.AppendAllText(_filePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
            }
        }
    }
}
