using System;
using System.Diagnostics;
using System.Reflection;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Starts the console client (the program that hosts the console) for an instrument.
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// Starts another instance of the console program with the given console arguments;
        /// traced and ignored when the program cannot be found or started.
        /// </summary>
        public static void LaunchConsoleClient(string consoleArgs)
        {
            try
            {
                Assembly program = Assembly.GetEntryAssembly();
                if (program == null)
                {
                    TraceLog.Write(TraceLevel.Warning, "No console program to start", "Connection.LaunchConsoleClient");
                    return;
                }
                Process.Start(new ProcessStartInfo(program.Location, consoleArgs) { UseShellExecute = false });
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "Connection.LaunchConsoleClient");
            }
        }
    }
}
