using System;
using System.Diagnostics;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The console's message log. The host creates one and hands it to the form managers
    /// (their Log property); the startup runners post their progress to it, and a log entry
    /// made for an instrument is posted with the instrument's name as the sender. Each message
    /// becomes one line of the trace log, tagged with its sender, and is raised as Posted for
    /// the host to show. Post may be called from any thread.
    /// </summary>
    public class MessageLog
    {
        private const string Source = "MessageLog";

        /// <summary>
        /// Raised with each message's line, on the thread that posted it.
        /// </summary>
        public event Action<string> Posted;

        /// <summary>
        /// Adds a message. The sender is shown by name: a string sender (an instrument name) as
        /// it is, any other object by its type name.
        /// </summary>
        public void Post(object sender, string message)
        {
            string from;
            if (sender == null)
                from = string.Empty;
            else if (sender is string)
                from = (string)sender;
            else
                from = sender.GetType().Name;

            string line = string.Format("{0}: {1}", from, message);
            Utilities.TraceLog.Write(TraceLevel.Info, line, Source);
            Action<string> posted = Posted;
            if (posted != null)
                posted(line);
        }
    }
}
