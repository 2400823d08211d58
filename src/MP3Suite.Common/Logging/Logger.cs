/*
 * Appends timestamped lines to one text file per application per day, and creates the log folder
 * on every call before writing.
 */
#region Using Directives

using System;
using System.IO;

#endregion

namespace MP3Suite.Common.Logging
{
    public static class Logger
    {
        #region Constants

        private const string gsLogDir = @"C:\MP3Suite\logs";

        #endregion

        #region Public Methods

        // Appends one line to C:\MP3Suite\logs\{appName}_Log_{yyyyMMdd}.txt, which Help > Open Log reads
        public static void Log(string appName, string message, LogSeverity severity)
        {
            Directory.CreateDirectory(gsLogDir);
            // The date goes into the name as eight yyyyMMdd digits, so each new day starts a new
            // file while calls on the same day append to one file.
            string sLogFile = Path.Combine(gsLogDir, string.Format("{0}_Log_{1:yyyyMMdd}.txt", appName, DateTime.Now));
            // The enum name is written, giving lines like "[Info] Application started";
            // AppendAllText adds no line break, so one is added here.
            File.AppendAllText(sLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, severity, message) + Environment.NewLine);
        }

        #endregion
    }
}
