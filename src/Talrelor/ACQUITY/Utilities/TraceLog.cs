using System;
using System.Diagnostics;
using System.IO;

namespace Talrelor.ACQUITY.Utilities
{
    /// <summary>
    /// The console's trace log: lines of time, level, source and message.
    /// </summary>
    public static class TraceLog
    {
        private static readonly object sync = new object();
        private static string logPath = null;

        public static void Initialize(string fileName, bool append)
        {
            lock (sync)
            {
                logPath = Path.Combine(Path.GetTempPath(), fileName);
                if (!append && File.Exists(logPath))
                    File.Delete(logPath);
            }
        }

        public static void Write(TraceLevel level, string message, string source)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}", DateTime.Now, level, source, message);
            lock (sync)
            {
                Trace.WriteLine(line);
                if (logPath != null)
                    File.AppendAllText(logPath, line + Environment.NewLine);
            }
        }

        public static void WriteException(Exception excp)
        {
            WriteException(excp, excp.Source);
        }

        public static void WriteException(Exception excp, string source)
        {
            Write(TraceLevel.Error, excp.ToString(), source);
        }
    }
}
