using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Base of the diagnostic dialogs. While the dialog is open it polls the instrument once a
    /// second (GetStatusAndData gives the status queue, whose first item is the status XML) and
    /// passes the status to realtimeThread_DisplayStatusDataEvent, which a dialog may extend.
    /// The Start/Stop button runs Start and, while the test runs, InstrumentAbort. A test that
    /// was started is over once the instrument is idle again (or in error) after it was seen
    /// running FunctionName, or some seconds after the start if it never was; its results are
    /// then fetched (GetResults), shown (DisplayResults, OnDiagResultsAvailable) and logged. The
    /// run time is counted in RuntimeCounter (minutes) and the function text shown in
    /// FunctionStateLabel. Print prints a report through a PrintDocument.
    /// </summary>
    public abstract class DiagDialogBaseClass : ConsoleForm
    {
        /// <summary>Start refuses with a message unless the instrument is idle.</summary>
        protected bool shouldShowErrorOnStartCommandIfStatusIsNotIdle = true;
        /// <summary>An instrument found in error when the dialog opens is reported and reset
        /// (InstrumentAbort).</summary>
        protected bool shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError = true;
        /// <summary>The Start/Stop button is disabled for a moment after each click.</summary>
        protected bool shouldUseStartStopButtonEnableTimer = true;

        private const string DefaultStartText = "Start";
        private const string StopText = "Stop";
        private const int StartStopButtonDelayMs = 2000;
        private const double EndGraceSeconds = 10;

        private readonly AcquityQSMRealtimeThread realtimeThread;
        private readonly Timer startStopButtonTimer = new Timer();
        private Button startStopButton = null;
        private Button closeButton = null;
        private string startText = DefaultStartText;
        private bool running = false;
        private bool seenRunning = false;
        private bool firstStatus = true;
        private DateTime startedAt = DateTime.Now;
        private string lastState = string.Empty;

        protected DiagDialogBaseClass()
        {
            realtimeThread = new AcquityQSMRealtimeThread(this);
            realtimeThread.PollingIntervalMs = 1000;
            realtimeThread.RealTimeThreadEvent += new AcquityQSMRealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            realtimeThread.DisplayStatusDataEvent += new AcquityQSMRealtimeThread.DisplayStatusDataHandler(OnStatusData);

            startStopButtonTimer.Interval = StartStopButtonDelayMs;
            startStopButtonTimer.Tick += new EventHandler(startStopButtonTimer_Tick);
        }

        #region Properties

        /// <summary>
        /// Status text of the instrument function this dialog runs (the status Function element).
        /// </summary>
        public string FunctionName { get; set; }

        /// <summary>
        /// Name under which the results are logged.
        /// </summary>
        public string FunctionNameToLog { get; set; }

        /// <summary>
        /// Instrument named in the log and on the printout.
        /// </summary>
        public string InstrIdentifier { get; set; }

        /// <summary>
        /// Shows the function text (FunctionTextID) while the instrument runs FunctionName.
        /// </summary>
        public Label FunctionStateLabel { get; set; }

        /// <summary>
        /// Counts the minutes of a running test.
        /// </summary>
        public Talrelor.Controls.CounterControl RuntimeCounter { get; set; }

        /// <summary>
        /// Closes the dialog through OnCloseClicked.
        /// </summary>
        public Button CloseButton
        {
            get { return closeButton; }
            set
            {
                if (closeButton != null)
                    closeButton.Click -= new EventHandler(closeButton_Click);
                closeButton = value;
                if (closeButton != null)
                    closeButton.Click += new EventHandler(closeButton_Click);
            }
        }

        /// <summary>
        /// Starts the test, or stops it while it runs; its text when assigned is the start text.
        /// </summary>
        public Button StartStopButton
        {
            get { return startStopButton; }
            set
            {
                if (startStopButton != null)
                    startStopButton.Click -= new EventHandler(startStopButton_Click);
                startStopButton = value;
                if (startStopButton != null)
                {
                    if (!string.IsNullOrEmpty(startStopButton.Text))
                        startText = startStopButton.Text;
                    startStopButton.Click += new EventHandler(startStopButton_Click);
                }
            }
        }

        /// <summary>
        /// Text of the Start/Stop button while no test runs.
        /// </summary>
        public string StartText
        {
            get { return startText; }
        }

        #endregion

        #region Overridables

        /// <summary>
        /// The instrument's status for one poll; the first item is its status XML. Called on the
        /// polling thread.
        /// </summary>
        protected abstract Queue GetStatusAndData();

        /// <summary>
        /// Sends the command that starts the test; false if it was not started.
        /// </summary>
        protected virtual bool Start()
        {
            return false;
        }

        /// <summary>
        /// Stops the instrument when the user stops the test or closes the dialog while it runs.
        /// </summary>
        protected virtual void InstrumentAbort()
        {
        }

        /// <summary>
        /// The test's results; xmlResults is false when there are none.
        /// </summary>
        protected virtual void GetResults(out string resultsXml, out bool xmlResults)
        {
            resultsXml = string.Empty;
            xmlResults = false;
        }

        /// <summary>
        /// Shows the results (root element of the results XML).
        /// </summary>
        protected virtual void DisplayResults(XmlNode resultsRoot)
        {
        }

        /// <summary>
        /// Clears the results shown, before a new test starts.
        /// </summary>
        protected virtual void ClearResults()
        {
        }

        /// <summary>Called after a test has started.</summary>
        protected virtual void OnDiagStarted()
        {
        }

        /// <summary>Called after a test has ended or was stopped.</summary>
        protected virtual void OnDiagStopped()
        {
        }

        /// <summary>Called after the results of a test have been shown.</summary>
        protected virtual void OnDiagResultsAvailable()
        {
        }

        /// <summary>
        /// The close button was clicked; closes the dialog.
        /// </summary>
        protected virtual void OnCloseClicked()
        {
            Close();
        }

        /// <summary>
        /// Handles one poll of the status (a Queue from GetStatusAndData): follows the test,
        /// counts its run time and shows the function text.
        /// </summary>
        protected virtual void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            try
            {
                Queue queue = oStatusXml as Queue;
                string statusXml = (queue != null && queue.Count > 0) ? queue.Peek() as string : oStatusXml as string;
                if (string.IsNullOrEmpty(statusXml))
                    return;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(statusXml);
                XmlNode root = doc.DocumentElement;
                string state = ElementText(root, "State");
                string function = ElementText(root, "Function");
                string idle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                string error = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                bool ourFunction = !string.IsNullOrEmpty(FunctionName)
                    && string.Equals(function, FunctionName, StringComparison.OrdinalIgnoreCase);
                lastState = state;

                if (firstStatus)
                {
                    firstStatus = false;
                    if (shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError && state == error)
                    {
                        XmlNode alarm = root["LedAlarm"];
                        string message = state;
                        if (alarm != null && alarm["Text"] != null && alarm["Text"].InnerText.Length > 0)
                            message += ": " + alarm["Text"].InnerText;
                        AcquityMessageBox.Show(message, Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
                        InstrumentAbort();
                    }
                }

                if (FunctionStateLabel != null)
                    FunctionStateLabel.Text = ourFunction ? ElementText(root, "FunctionTextID") : string.Empty;

                if (!running)
                    return;

                if (RuntimeCounter != null)
                    RuntimeCounter.Value = (DateTime.Now - startedAt).TotalMinutes;

                bool busy = state != idle && state != error;
                if (ourFunction && busy)
                    seenRunning = true;
                else if (!busy && (seenRunning || (DateTime.Now - startedAt).TotalSeconds >= EndGraceSeconds))
                    DiagEnded();
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "DiagDialogBaseClass");
            }
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints a report: the dialog's title, the instrument and date, then the text.
        /// </summary>
        protected void Print(string text)
        {
            Print(text, null);
        }

        /// <summary>
        /// Prints a report as Print(text) does, with a picture (e.g. a plot) after the text.
        /// </summary>
        protected void Print(string text, Bitmap image)
        {
            string[] lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            int next = 0;
            bool firstPage = true;
            bool imageDone = image == null;
            try
            {
                using (PrintDocument document = new PrintDocument())
                using (PrintDialog dialog = new PrintDialog())
                using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
                using (Font textFont = new Font(FontFamily.GenericMonospace, 9))
                {
                    document.DocumentName = Text;
                    document.BeginPrint += delegate
                    {
                        next = 0;
                        firstPage = true;
                        imageDone = image == null;
                    };
                    document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        Graphics g = e.Graphics;
                        Rectangle m = e.MarginBounds;
                        float y = m.Top;
                        if (firstPage)
                        {
                            firstPage = false;
                            g.DrawString(Text, titleFont, Brushes.Black, m.Left, y);
                            y += titleFont.GetHeight(g) + 4;
                            g.DrawString(string.Format("{0}   {1:g}", InstrIdentifier, DateTime.Now), textFont, Brushes.Black, m.Left, y);
                            y += 2 * textFont.GetHeight(g);
                        }
                        while (next < lines.Length)
                        {
                            float h = Math.Max(textFont.GetHeight(g), g.MeasureString(lines[next], textFont, m.Width).Height);
                            if (y + h > m.Bottom && y > m.Top)
                                break;
                            g.DrawString(lines[next], textFont, Brushes.Black, new RectangleF(m.Left, y, m.Width, h));
                            y += h;
                            next++;
                        }
                        if (next >= lines.Length && !imageDone)
                        {
                            float scale = Math.Min(1f, Math.Min((float)m.Width / image.Width, (float)m.Height / image.Height));
                            float h = image.Height * scale;
                            if (y + h <= m.Bottom || y <= m.Top)
                            {
                                g.DrawImage(image, m.Left, y, image.Width * scale, h);
                                imageDone = true;
                            }
                        }
                        e.HasMorePages = next < lines.Length || !imageDone;
                    };
                    dialog.Document = document;
                    dialog.UseEXDialog = true;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
                }
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "DiagDialogBaseClass.Print");
                AcquityMessageBox.Show(e.Message, Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
            }
        }

        #endregion

        #region Private

        private static string ElementText(XmlNode root, string name)
        {
            XmlNode node = root[name];
            return node == null ? string.Empty : node.InnerText;
        }

        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;
            try
            {
                statusObject = GetStatusAndData();
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "DiagDialogBaseClass");
            }
        }

        private void OnStatusData(object statusObject)
        {
            realtimeThread_DisplayStatusDataEvent(statusObject);
        }

        private void startStopButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!running)
                {
                    string idle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                    if (shouldShowErrorOnStartCommandIfStatusIsNotIdle && lastState.Length > 0 && lastState != idle)
                    {
                        AcquityMessageBox.Show(Resources.GetString("QSMLeakTest_Error"), Text,
                            MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
                        return;
                    }
                    ClearResults();
                    if (Start())
                    {
                        running = true;
                        seenRunning = false;
                        startedAt = DateTime.Now;
                        if (RuntimeCounter != null)
                            RuntimeCounter.Value = 0;
                        startStopButton.Text = StopText;
                        OnDiagStarted();
                    }
                    else
                        startStopButton.Enabled = true;
                }
                else
                {
                    InstrumentAbort();
                    running = false;
                    startStopButton.Text = startText;
                    OnDiagStopped();
                }

                if (shouldUseStartStopButtonEnableTimer)
                {
                    startStopButton.Enabled = false;
                    startStopButtonTimer.Stop();
                    startStopButtonTimer.Start();
                }
            }
            catch (Exception ex)
            {
                Utilities.TraceLog.WriteException(ex, "DiagDialogBaseClass");
            }
        }

        private void startStopButtonTimer_Tick(object sender, EventArgs e)
        {
            startStopButtonTimer.Stop();
            if (startStopButton != null)
                startStopButton.Enabled = true;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            OnCloseClicked();
        }

        /// <summary>
        /// The started test is over: fetch, show and log its results.
        /// </summary>
        private void DiagEnded()
        {
            running = false;
            if (startStopButton != null)
                startStopButton.Text = startText;

            string resultsXml;
            bool xmlResults;
            GetResults(out resultsXml, out xmlResults);
            if (xmlResults && !string.IsNullOrEmpty(resultsXml))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(resultsXml);
                DisplayResults(doc.DocumentElement);
                OnDiagResultsAvailable();

                string context = Globals.Remote != null ? Globals.Remote.RemoteSystem.GetContext() : string.Empty;
                new LogWriter.LogWriter(context).Diagnostic(FunctionNameToLog, InstrIdentifier, resultsXml);
            }
            OnDiagStopped();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            realtimeThread.EnableUpdates = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;
            realtimeThread.EnableUpdates = false;
            startStopButtonTimer.Stop();
            if (running)
            {
                running = false;
                InstrumentAbort();
                OnDiagStopped();
            }
        }

        protected override void Dispose(bool disposing)
        {
            realtimeThread.EnableUpdates = false;
            if (disposing)
                startStopButtonTimer.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
