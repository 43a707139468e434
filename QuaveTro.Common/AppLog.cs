/*
 * Appends timestamped, level-tagged lines to a daily file in a "log" folder under the program's
 * base directory. All writes share one lock, and any failure is swallowed.
 */
using System;
using System.IO;

namespace QuaveTro.Common
{
    public enum LogType
    {
        Info,
        Warn,
        Error
    }

    /// <summary>
    /// Appends lines to log\[logName_]yyyyMMdd.log beside the program. Never throws.
    /// </summary>
    public static class AppLog
    {
        private static readonly object sync = new object();

        public static void WriteLog(string msg, string logName = "")
        {
            Write(msg, LogType.Info, logName);
        }

        public static void WriteError(string msg, string logName = "")
        {
            Write(msg, LogType.Error, logName);
        }

        public static void WriteError(Exception ex, string logName = "")
        {
            // A null exception logs an empty message.
            Write(ex == null ? "" : ex.ToString(), LogType.Error, logName);
        }

        public static void Write(string msg, LogType type, string logName)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                // With logName "api" the file is "api_" plus yyyyMMdd plus ".log"; with an empty
                // name it is just the date.
                string file = (string.IsNullOrEmpty(logName) ? "" : logName + "_") + DateTime.Now.ToString("yyyyMMdd") + ".log";
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + type + "] " + msg + Environment.NewLine;
                // The lock keeps appends from this process from interleaving; other processes are
                // not covered.
                lock (sync)
                {
                    // Does nothing if the folder already exists, so it is safe to call on every
                    // write.
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, file), line);
                }
            }
            catch
            {
            }
        }
    }
}
