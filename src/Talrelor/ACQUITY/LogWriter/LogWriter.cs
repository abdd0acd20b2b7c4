using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Talrelor.ACQUITY.LogWriter
{
    /// <summary>
    /// Writes logged results to the console's diagnostic log, an XML file beside the settings
    /// file. Each entry keeps the results XML as the instrument returned it, so a log viewer can
    /// turn it into text through the form manager's XmlToText.
    /// </summary>
    public class LogWriter
    {
        private const string LogFileName = "DiagnosticLog.xml";
        private static readonly object sync = new object();

        private readonly string context;

        /// <param name="context">The diagnostic context of the remote system (GetContext), stored
        /// with every entry.</param>
        public LogWriter(string context)
        {
            this.context = context ?? string.Empty;
        }

        /// <summary>
        /// Logs the results of a diagnostic function run on an instrument.
        /// </summary>
        public void Diagnostic(string functionName, string instrumentName, string resultsXml)
        {
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(AcquitySettings.SettingsFilePath), LogFileName);
                lock (sync)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    if (File.Exists(path))
                        doc.Load(path);
                    else
                        doc.LoadXml("<Log />");

                    XmlElement entry = doc.CreateElement("Diagnostic");
                    entry.SetAttribute("Time", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
                    entry.SetAttribute("Function", functionName ?? string.Empty);
                    entry.SetAttribute("Instrument", instrumentName ?? string.Empty);
                    entry.SetAttribute("Context", context);

                    if (!string.IsNullOrEmpty(resultsXml))
                    {
                        XmlDocument results = new XmlDocument();
                        results.XmlResolver = null;
                        results.LoadXml(resultsXml);
                        entry.AppendChild(doc.ImportNode(results.DocumentElement, true));
                    }
                    doc.DocumentElement.AppendChild(entry);
                    doc.Save(path);
                }
                Utilities.TraceLog.Write(TraceLevel.Info,
                    string.Format("Diagnostic '{0}' of {1} logged", functionName, instrumentName), "LogWriter");
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "LogWriter.Diagnostic");
            }
        }
    }
}
