/*
 * Drives a leak test on a remote pump from a three-tab dialog (parameters, status and results) and
 * plots the primary and accumulator leak rates while the test runs. The constructor stores the
 * IRemoteQSM interface, builds the plot toolbar and fills the parameter tab from the pump's XML
 * configuration and status. Start turns the parameter selections into instrument enumerations,
 * asks the user to confirm when a column end point is chosen, and calls PerformLeakTest. Real-time
 * status events then refresh the status labels from the pump status XML. OnDiagStopped returns the
 * controls to idle, and GetResults fetches the result XML that the print button turns into a
 * report.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using Talrelor.ACQUITY.AcquityPlot;
using Talrelor.ACQUITY.Remote;


namespace Talrelor.ACQUITY
{
    public partial class CoreQSMLeakTest : DiagDialogBaseClass
    {
        /// <summary>
        /// Designer container for components; Dispose releases it only when disposing and only if
        /// it was created.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region General Declarations

        // Form and Control Variables
        private ConsoleToolBar statusPlotToolbar = null;

        // Interface pointers
        private IRemoteQSM iRemoteQSM = null;           // interface to diagnostic

        /// <summary>
        /// Makes the first Activated event do the one-time work (minimum size and plot setup), so
        /// that later activations only refresh the help ID.
        /// </summary>
        private bool dialogBoxActivated = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CoreQSMLeakTest class.
        /// </summary>
        public CoreQSMLeakTest()
        {
            // Builds the designer controls only, leaving iRemoteQSM and the toolbar null. Handlers
            // that test these for null then skip their work.
            try
            {
                InitializeComponent();
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Main constructor. The remote interface must be stored before
        /// ConfigureControlsToDefaults, which reads the pump configuration and status through it.
        /// </summary>
        public CoreQSMLeakTest(IRemoteQSM _iRemoteQSM)
        {
            try
            {
                InitializeComponent();
                parametersTab.Title = Resources.GetString("LeakTest_Parameters");
                statusTab.Title = Resources.GetString("LeakTest_Status");
                resultsTab.Title = Resources.GetString("LeakTest_Results");
                iRemoteQSM = _iRemoteQSM;
                // FunctionName comes from an ICS enumeration lookup, and FunctionNameToLog copies
                // the window text, which InitializeComponent has already set.
                FunctionName = Resources.GetICSEnumeration("tFunction", "FunctionLeakTest_1011");
                FunctionNameToLog = Text;
                // If _iRemoteQSM is null, the exception thrown here is caught and logged, so the
                // toolbar is never created and the defaults are never loaded.
                InstrIdentifier = iRemoteQSM.PumpName;

                // The toolbar is built before the defaults so that the tab control already holds
                // it. It starts hidden until the status tab is selected.
                CreateStatusPlotToolbar();

                ConfigureControlsToDefaults();
                // Defaults first, then the idle state, which hides the run-time labels that
                // ConfigureControlsToDefaults has just cleared.
                ConfigureControlsForIdle();
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// disposes of the resources (other than memory) used by this class
        /// </summary>
        /// <param name="disposing">
        ///         A Boolean value indicating whether or not the managed 
        ///         resources should be released</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed components are released only on an explicit dispose. The base class is
                // disposed in both cases.
                if (disposing && (components != null))
                    components.Dispose();
                base.Dispose(disposing);
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the real-time, full-view and unzoom buttons for the status plot and wires each
        /// one to its click handler. It then adds the toolbar to the tab control in front of the
        /// tab title and hides it. tabControl_SelectionChanged later places and shows it.
        /// </summary>
        private void CreateStatusPlotToolbar()
        {
            try
            {
                ConsoleToolBar.ToolButton[] toolButtons = { ConsoleToolBar.ToolButton.RealTimeButton, // Round joy stick for turning realtime on and off
                                                      ConsoleToolBar.ToolButton.ZoomOutButton,  // Reset zoom to full view
                                                      ConsoleToolBar.ToolButton.UnzoomButton    // Un-Zoom the plot
                                                    };
                // Instantiate a new tool bar, which automatically loads bitmaps
                statusPlotToolbar = new ConsoleToolBar(Size, toolButtons);

                // Move the tool bar to the correct location on the tab
                statusPlotToolbar.Location = new Point(
                    statusPlotToolbar.Location.X - 9, // Bitmaps contain a 9 pixel wide border on left
                    130);   // y-location below the rtics and system state frames

                // Both zoom buttons start disabled because there is nothing to undo yet.
                // QSMLeakTestPlot_ZoomChanged turns them on once ZoomDepth exceeds zero.
                statusPlotToolbar.EnableButton(ConsoleToolBar.ToolButton.ZoomOutButton, false);
                statusPlotToolbar.EnableButton(ConsoleToolBar.ToolButton.UnzoomButton, false);

                // assign correct call-back
                statusPlotToolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.RealTimeButton, statusPlotToolbarRealtimeButton_Click);
                // The full-view button resets the plot completely, while the unzoom button pops a
                // single zoom level.
                statusPlotToolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ZoomOutButton, statusPlotToolbarFullViewButton_Click);
                statusPlotToolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.UnzoomButton, statusPlotToolbarUnzoomButton_Click);

                // attach toolbar to control
                tabControl.Controls.Add(statusPlotToolbar);

                // Toolbar in front of title
                statusPlotToolbar.BringToFront();

                // hide until the status tab is shown
                statusPlotToolbar.Hide();
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Loads the parameter tab from fixed limits and from the pump's XML, then blanks every
        /// status and results field. Any exception, such as a missing XML element, is logged and
        /// stops the rest of this method, so later fields keep their designer values.
        /// </summary>
        private void ConfigureControlsToDefaults()
        {
            try
            {
                // Set the Parameters Page as shown to the user
                tabControl.SelectedTab = parametersTab;

                // Populate Parameters Page with default values
                paramPressureAccTextBox.Minimum = (float)(3000 * Globals.PressureConversionFactor);
                // The limits are given in base units and scaled into display units. With a factor
                // of 1 the range is 3000 to 9000, and the default below starts at the top of that
                // range.
                paramPressureAccTextBox.Maximum = (float)(9000 * Globals.PressureConversionFactor);
                paramPressureAccTextBox.Value = paramPressureAccTextBox.Maximum;
                paramPressureAccPsiLabel.Text = Globals.PressureUnits;
                // This is only the initial estimate. paramPressureAccTextBox_TextChanged
                // overwrites it once the accumulator value changes.
                paramPressurePriValueLabel.Text = (7000 * Globals.PressureConversionFactor).ToString();
                paramPressurePriPsiLabel.Text = Globals.PressureUnits;

                // Solvent A is the default, so below only the A drop-down is enabled and the B to
                // D drop-downs stay disabled, matching the radio handlers.
                paramSolventARadioButton.Checked = true;
                paramSolventBRadioButton.Checked = false;
                paramSolventCRadioButton.Checked = false;
                paramSolventDRadioButton.Checked = false;

                // Without a remote interface the solvent drop-downs get no items, and Start then
                // sends valve position 0.
                if (iRemoteQSM != null)
                {
                    string pumpConfig = iRemoteQSM.PumpConfig;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(pumpConfig);
                    XmlNode pumpConfigElement = xmlDoc.DocumentElement;
                    // Each count is read from a child element of the configuration root. A missing
                    // element gives a null node, and the exception it causes is caught by the
                    // method's handler.
                    int solventSelectionValveAPositionCount = Convert.ToInt32(pumpConfigElement["SolventSelectionValveAPositionCount"].InnerText);
                    int solventSelectionValveBPositionCount = Convert.ToInt32(pumpConfigElement["SolventSelectionValveBPositionCount"].InnerText);
                    int solventSelectionValveCPositionCount = Convert.ToInt32(pumpConfigElement["SolventSelectionValveCPositionCount"].InnerText);
                    int solventSelectionValveDPositionCount = Convert.ToInt32(pumpConfigElement["SolventSelectionValveDPositionCount"].InnerText);

                    string pumpStatus = iRemoteQSM.PumpStatusXml;
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.LoadXml(pumpStatus);
                    XmlNode pumpStatusElement = xmlDoc2.DocumentElement;

                    /////////////////////
                    // Solvent A
                    if (solventSelectionValveAPositionCount > 1)
                    {
                        // The valve drop-down is filled only when there is more than one position.
                        // A count of 3 adds the prefix followed by 1, 2 and 3, and a count of 0 or
                        // 1 leaves the list empty.
                        for (int i = 1; i <= solventSelectionValveAPositionCount; i++)
                            paramSolventADropDown.Items.Add(Resources.GetString("SolventAPrefix") + i.ToString());
                        // The pump reports 1-based positions, so a reported position of 3 selects
                        // index 2. Start adds the 1 back.
                        paramSolventADropDown.SelectedIndex = Convert.ToInt32(pumpStatusElement["SolventSelectionValveAPosition"].InnerText) - 1;
                        paramSolventADropDown.Show();
                        // Only A's drop-down is enabled because solvent A is the radio button
                        // checked above.
                        paramSolventADropDown.Enabled = true;
                    }

                    /////////////////////
                    // Solvent B
                    if (solventSelectionValveBPositionCount > 1)
                    {
                        for (int i = 1; i <= solventSelectionValveBPositionCount; i++)
                            paramSolventBDropDown.Items.Add(Resources.GetString("SolventBPrefix") + i.ToString());
                        paramSolventBDropDown.SelectedIndex = Convert.ToInt32(pumpStatusElement["SolventSelectionValveBPosition"].InnerText) - 1;
                        paramSolventBDropDown.Show();
                        // B is shown but disabled until its radio button is checked.
                        paramSolventBDropDown.Enabled = false;
                    }

                    /////////////////////
                    // Solvent C
                    if (solventSelectionValveCPositionCount > 1)
                    {
                        for (int i = 1; i <= solventSelectionValveCPositionCount; i++)
                            paramSolventCDropDown.Items.Add(Resources.GetString("SolventCPrefix") + i.ToString());
                        paramSolventCDropDown.SelectedIndex = Convert.ToInt32(pumpStatusElement["SolventSelectionValveCPosition"].InnerText) - 1;
                        paramSolventCDropDown.Show();
                        paramSolventCDropDown.Enabled = false;
                    }

                    /////////////////////
                    // Solvent D
                    if (solventSelectionValveDPositionCount > 1)
                    {
                        for (int i = 1; i <= solventSelectionValveDPositionCount; i++)
                            paramSolventDDropDown.Items.Add(Resources.GetString("SolventDPrefix") + i.ToString());
                        paramSolventDDropDown.SelectedIndex = Convert.ToInt32(pumpStatusElement["SolventSelectionValveDPosition"].InnerText) - 1;
                        paramSolventDDropDown.Show();
                        paramSolventDDropDown.Enabled = false;
                    }
                }

                // Priming is on by default, which Start turns into 2 priming minutes.
                paramSolventPrimeCheckBox.Checked = true;
                paramEndPointVentValveRadioButton.Checked = true;
                paramEndPointColumnRadioButton.Checked = false;
                // The needle option stays disabled until the column end point is chosen, because
                // it only affects the column end points in Start.
                paramEndPointIncludeNeedleCheckBox.Checked = true;
                paramEndPointIncludeNeedleCheckBox.Enabled = false;

                // mixer1/mixer2 drop down stays disabled until the column end point is selected
                mixersDropdown.Items.Add(Resources.GetString("Mixer1"));
                // Index 0 is mixer 1 and index 1 is mixer 2. Start uses only these two indexes to
                // pick the MIX1 or MIX2 end points.
                mixersDropdown.Items.Add(Resources.GetString("Mixer2"));
                mixersDropdown.SelectedIndex = 0;
                mixersDropdown.Show();
                mixersDropdown.Enabled = false;

                // hide needle leak checkbox for older instrument, we are not supporting the needle leak test
                // for the older instrument...(G1)
                if (iRemoteQSM != null)
                {
                    // When unsupported, the needle box is unchecked and hidden, so Start always
                    // reads it as false and never chooses a needle end point.
                    if (iRemoteQSM.SupportsSystemLeakTest() == false)
                    {
                        paramEndPointIncludeNeedleCheckBox.Checked = false;
                        paramEndPointIncludeNeedleCheckBox.Hide();
                    }
                }

                // Zero retries by default. Start reads this control's Value and casts it to an
                // int.
                paramRetriesTextBox.Text = "0";

                // Set the Status Page
                statusAccLeakRateLabel.Text = "";
                statusPriLeakRateLabel.Text = "";
                // The pressure caption includes the current display units, and the numeric fields
                // stay blank until status arrives.
                statusPressureLabel.Text = Resources.GetString("LeakTest_Pressure") + " (" + Globals.PressureUnits + "):";
                statusAccPressureLabel.Text = "";
                statusPriPressureLabel.Text = "";
                statusTestAttemptValueLabel.Text = "";
                statusPreviousResultValueLabel.Text = "";
                QSMLeakTestPlot.XAxisLabel = Resources.GetString("LeakTest_Minutes");

                // Set the Results Page
                resultsAccExplanationLabel.Text = "";
                resultsPriExplanationLabel.Text = "";
                resultsAccLeakRateLabel.Text = "";
                resultsPriLeakRateLabel.Text = "";
                resultsAccMaximumPressureLabel.Text = "";
                resultsAccMaximumPressurePsiLabel.Text = Globals.PressureUnits;
                resultsPriMaximumPressureLabel.Text = "";
                resultsPriMaximumPressurePsiLabel.Text = Globals.PressureUnits;
                resultsAccPercentOfStrokeLabel.Text = "";
                resultsPriPercentOfStrokeLabel.Text = "";
                resultsAccCompressedVolumeLabel.Text = "";
                resultsPriCompressedVolumeLabel.Text = "";
                resultsAccCompressionAttemptsLabel.Text = "";
                resultsPriCompressionAttemptsLabel.Text = "";
                resultsTestAttemptsValueLabel.Text = "";
                // Printing stays disabled until there are results to format.
                resultsPrintButton.Enabled = false;

                runTimeCounter.Units = Resources.GetString("LeakTest_Min");

                // Set Generic Stuff
                functionStateLabel.Text = "";
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }


        /// <summary>
        /// Unlocks the parameter tab and hides the labels that only matter during a run. It is
        /// called after construction and again from OnDiagStopped.
        /// </summary>
        private void ConfigureControlsForIdle()
        {
            try
            {
                // Page 1 - Parameters Page
                parametersTab.Enabled = true;

                // Page 2 - Status Page
                statusTestAttemptLabel.Hide();
                statusTestAttemptValueLabel.Hide();

                runTimeLabel.Hide();
                runTimeCounter.Hide();
                functionStateLabel.Hide();
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }


        /// <summary>
        /// Locks the parameters while the instrument runs and shows the run-time labels. It also
        /// turns on live plot updates and resets the plot to full view.
        /// </summary>
        private void ConfigureControlsForRunning()
        {
            try
            {
                // Page 1 - Parameters Page
                parametersTab.Enabled = false;

                // Page 2 - Status Page
                statusTestAttemptLabel.Show();
                statusTestAttemptValueLabel.Show();
                // The real-time toolbar image follows this flag on the next status event.
                QSMLeakTestPlot.EnableUpdates = true;
                QSMLeakTestPlot.ResetFullView();

                runTimeLabel.Show();
                runTimeCounter.Show();
                functionStateLabel.Show();
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }


        /// <summary>
        /// On first activation, fixes the minimum size at the current size and sets up the plot
        /// with the two leak-rate channels for this pump. On every activation, it switches the F1
        /// help to this dialog.
        /// </summary>
        private void CoreQSMLeakTest_Activated(object sender, System.EventArgs e)
        {
            try
            {
                if (!dialogBoxActivated)
                {
                    dialogBoxActivated = true;
                    // Taken on the first activation, so the user cannot shrink the form below its
                    // initial laid-out size.
                    this.MinimumSize = Size;
                    // Setup Plot
                    if (Globals.Remote != null && iRemoteQSM != null)
                    {
                        // set properties
                        string[] channels = { "PrimaryLeakRate", "AccumulatorLeakRate" };
                        QSMLeakTestPlot.ChannelsToShowOnInit = channels;
                        // Channels are assigned before Initialize so that the plot shows the
                        // primary and accumulator leak rates from the start. Pressure units and
                        // the conversion factor are passed so its values match the labels.
                        QSMLeakTestPlot.Initialize(Globals.Remote, new string[] { iRemoteQSM.PumpName }, Globals.PressureUnits, Globals.PressureConversionFactor);

                        // Hook handlers
                        QSMLeakTestPlot.ZoomChanged += QSMLeakTestPlot_ZoomChanged;
                    }
                }

                // set help filter
                Talrelor.ACQUITY.CommonForms.F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
                // The filename, keyword and chm fields are filled by reference first.
                // CoreQSMLeakTest_Deactivate passes them back to restore the previous help when
                // the dialog loses focus.
                Talrelor.ACQUITY.CommonForms.F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_LeakTest");
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }


        /// <summary>
        /// Pairs with the Activated handler and hands back the help fields saved there.
        /// </summary>
        private void CoreQSMLeakTest_Deactivate(object sender, System.EventArgs e)
        {
            try
            {
                Talrelor.ACQUITY.CommonForms.F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        #endregion

        #region Event Handlers

        //---------------------------------------------------------------------
        // Process Real Time Communication
        //---------------------------------------------------------------------

        protected override void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            // Ignores oStatusXml and reads the current status from the pump instead, filling the
            // leak-rate, pressure and attempt labels. It always calls the base handler afterwards,
            // even when there is no remote interface or the update fails.
            if (iRemoteQSM != null)
            {
                try
                {
                    string pumpStatus = iRemoteQSM.PumpStatusXml;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(pumpStatus);
                    XmlNode diagStatusElement = xmlDoc.DocumentElement;
                    // The leak rates are shown as sent, but the pressures go through
                    // LocalizePressure to match the display units.
                    string text = diagStatusElement["AccumulatorLeakRate"].InnerText;
                    statusAccLeakRateLabel.Text = text;
                    text = diagStatusElement["PrimaryLeakRate"].InnerText;
                    statusPriLeakRateLabel.Text = text;
                    statusAccPressureLabel.Text = Globals.LocalizePressure(diagStatusElement["AccumulatorPressure"].InnerText);
                    statusPriPressureLabel.Text = Globals.LocalizePressure(diagStatusElement["PrimaryPressure"].InnerText);

                    // An attempt count of 0 blanks the attempt label. Any count above 1 means a
                    // previous attempt exists, so its result is shown.
                    int numTestsAttempts = Convert.ToInt32(diagStatusElement["LeakTestTestAttempts"].InnerText);
                    if (numTestsAttempts > 0)
                        statusTestAttemptValueLabel.Text = diagStatusElement["LeakTestTestAttempts"].InnerText;
                    else
                        statusTestAttemptValueLabel.Text = "";

                    // if not the first test show the previous results
                    if (numTestsAttempts > 1)
                    {
                        // The accumulator's previous result is shown unless it is one of the three
                        // listed enumerations. In that case the primary's previous result is shown
                        // instead.
                        if (diagStatusElement["LeakTestAccPreviousTestAttemptResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_1") && //"Passed"
                            diagStatusElement["LeakTestAccPreviousTestAttemptResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_12") && //"Needs More Time"
                            diagStatusElement["LeakTestAccPreviousTestAttemptResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_20"))  //"None"
                        {
                            statusPreviousResultValueLabel.Text = Resources.GetString("LeakTest_Accumulator") +
                                ":\r\n" + diagStatusElement["LeakTestAccPreviousTestAttemptResult"].InnerText;
                        }
                        else
                        {
                            statusPreviousResultValueLabel.Text = Resources.GetString("LeakTest_Primary") +
                                ":\r\n" + diagStatusElement["LeakTestPriPreviousTestAttemptResult"].InnerText;
                        }
                        // statusTestAttemptLabel is visible only in the running state, so the
                        // previous result stays hidden while idle.
                        if (statusTestAttemptLabel.Visible)
                        {
                            statusPreviousResultLabel.Show();
                            statusPreviousResultValueLabel.Show();
                        }
                        else
                        {
                            statusPreviousResultLabel.Hide();
                            statusPreviousResultValueLabel.Hide();
                        }
                    }
                    else // else clear result field
                    {
                        // With zero or one attempt there is no previous result, so the field is
                        // cleared and hidden.
                        statusPreviousResultValueLabel.Text = "";
                        statusPreviousResultLabel.Hide();
                        statusPreviousResultValueLabel.Hide();
                    }

                    // update real time button color as configuration change may have
                    // come from our application (in response to first plot view)
                    statusPlotToolbar.SetButtonImage(ConsoleToolBar.ToolButton.RealTimeButton, QSMLeakTestPlot.EnableUpdates ? (int)ConsoleToolBar.ButtonColor.Color : (int)ConsoleToolBar.ButtonColor.BW);
                }
                catch (System.Exception e)
                {
                    TraceLog.WriteException(e);
                }
            }
            // call base class
            base.realtimeThread_DisplayStatusDataEvent(oStatusXml);
        }

        /// <summary>
        /// Keeps the plot toolbar centered in the space to the right of the plot and shows it only
        /// on the status tab.
        /// </summary>
        private void tabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            try
            {
                // The toolbar is null when the constructor failed before creating it.
                if (statusPlotToolbar != null) // could be null if function aborted
                {
                    // Move the tool bar to the correct location on the tab
                    int x = (QSMLeakTestPlot.Location.X + QSMLeakTestPlot.Width) +
                        ((ClientSize.Width - (QSMLeakTestPlot.Location.X + QSMLeakTestPlot.Width)) / 2) -
                        (statusPlotToolbar.Width / 2);
                    // For example, a plot at x = 10 with width 500, a client width of 700 and a
                    // toolbar width of 40 gives 510 + 95 − 20 = 585.
                    statusPlotToolbar.Location = new Point(x, statusPlotToolbar.Location.Y);

                    // if state page, show toolbar
                    if (newPage == statusTab)
                        statusPlotToolbar.Show();
                    else
                        statusPlotToolbar.Hide();
                }
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Recomputes the estimated primary pressure as the accumulator set point minus
        /// TARGET_PRESSURE_DIFFERENTIAL scaled to display units.
        /// </summary>
        private void paramPressureAccTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Remove the value in the pri estimated pressure
                paramPressurePriValueLabel.Text = "";

                // Ensure Value Range
                float accSetPointMin = paramPressureAccTextBox.Minimum;
                float accSetPointMax = paramPressureAccTextBox.Maximum;
                float accSetPoint = paramPressureAccTextBox.Value;
                // If the value is outside the limits, the estimate stays blank, which is also what
                // Start then records as the primary target.
                if (accSetPoint >= accSetPointMin && accSetPoint <= accSetPointMax)
                {
                    // The differential is held in base units and scaled the same way as the
                    // limits, so set point 8000 in display units shows 8000 − (differential ×
                    // factor).
                    double val = TARGET_PRESSURE_DIFFERENTIAL * Talrelor.ACQUITY.Globals.PressureConversionFactor;
                    paramPressurePriValueLabel.Text = (accSetPoint - val).ToString();
                }
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Each radio handler enables the drop-down of its own solvent when checked and sets the
        /// other three to the opposite state. The handlers run both when a button is checked and
        /// when it is unchecked.
        /// </summary>
        private void paramSolventARadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                paramSolventADropDown.Enabled = paramSolventARadioButton.Checked;
                paramSolventBDropDown.Enabled = !paramSolventARadioButton.Checked;
                paramSolventCDropDown.Enabled = !paramSolventARadioButton.Checked;
                paramSolventDDropDown.Enabled = !paramSolventARadioButton.Checked;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Same pattern with B as the active solvent.
        /// </summary>
        private void paramSolventBRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                paramSolventADropDown.Enabled = !paramSolventBRadioButton.Checked;
                paramSolventBDropDown.Enabled = paramSolventBRadioButton.Checked;
                paramSolventCDropDown.Enabled = !paramSolventBRadioButton.Checked;
                paramSolventDDropDown.Enabled = !paramSolventBRadioButton.Checked;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }


        /// <summary>
        /// Same pattern with C as the active solvent.
        /// </summary>
        private void paramSolventCRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                paramSolventADropDown.Enabled = !paramSolventCRadioButton.Checked;
                paramSolventBDropDown.Enabled = !paramSolventCRadioButton.Checked;
                paramSolventCDropDown.Enabled = paramSolventCRadioButton.Checked;
                paramSolventDDropDown.Enabled = !paramSolventCRadioButton.Checked;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }


        /// <summary>
        /// Same pattern with D as the active solvent.
        /// </summary>
        private void paramSolventDRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                paramSolventADropDown.Enabled = !paramSolventDRadioButton.Checked;
                paramSolventBDropDown.Enabled = !paramSolventDRadioButton.Checked;
                paramSolventCDropDown.Enabled = !paramSolventDRadioButton.Checked;
                paramSolventDDropDown.Enabled = paramSolventDRadioButton.Checked;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// The needle option and the mixer choice apply only to the column end point. They are
        /// enabled exactly while that radio button is checked.
        /// </summary>
        private void paramEndPointColumnRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            paramEndPointIncludeNeedleCheckBox.Enabled = paramEndPointColumnRadioButton.Checked;
            mixersDropdown.Enabled = paramEndPointColumnRadioButton.Checked;
        }


        /// <summary>
        /// Toggles live plot updates. The button image is brought in line with this on the next
        /// status event.
        /// </summary>
        private void statusPlotToolbarRealtimeButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                QSMLeakTestPlot.EnableUpdates = !QSMLeakTestPlot.EnableUpdates;
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }


        /// <summary>
        /// Returns to the full view. Button state is then updated through
        /// QSMLeakTestPlot_ZoomChanged if the plot raises it.
        /// </summary>
        private void statusPlotToolbarFullViewButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                QSMLeakTestPlot.ResetFullView();
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }


        /// <summary>
        /// Undoes one zoom step.
        /// </summary>
        private void statusPlotToolbarUnzoomButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                QSMLeakTestPlot.PopZoom();
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Both zoom buttons are enabled only while at least one zoom level is stacked, so a depth
        /// of 0 disables both.
        /// </summary>
        private void QSMLeakTestPlot_ZoomChanged(object sender, EventArgs e)
        {
            try
            {
                statusPlotToolbar.EnableButton(ConsoleToolBar.ToolButton.ZoomOutButton, QSMLeakTestPlot.ZoomDepth > 0);
                statusPlotToolbar.EnableButton(ConsoleToolBar.ToolButton.UnzoomButton, QSMLeakTestPlot.ZoomDepth > 0);
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
        

        /// <summary>
        /// Turns resultsXML into report text and prints it, adding the plot picture when one is
        /// available.
        /// </summary>
        private void resultsPrintButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                String textString = XmlToText(resultsXML);

                // if plot image can be found, use the overloaded print method that uses an image
                Bitmap image = QSMLeakTestPlot.GetImage() as Bitmap;
                // GetImage is cast with as, so a null image or one that is not a Bitmap falls back
                // to a text-only print.
                if (image != null)
                    Print(textString, image);
                else
                    Print(textString);
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        #endregion

        #region Status Diag Start/Stop Methods

        /// <summary>
        /// Gives the test function a queue holding only the pump status XML. The queue is empty
        /// when there is no remote interface.
        /// </summary>
        protected override Queue GetStatusAndData()
        {
            try
            {
                Queue queue = new Queue();

                // Only the pump status is passed to the test function
                if (iRemoteQSM != null)
                    queue.Enqueue(iRemoteQSM.PumpStatusXml);

                return queue;
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
            // Reached only after an exception, so callers get null rather than an empty queue.
            return null;
        }

        /// <summary>
        /// Checks the parameters and converts the GUI selections into instrument values. It asks
        /// for confirmation before any column end point, starts the test, and records the
        /// parameters for logging. It returns false if validation fails, the user cancels, the
        /// instrument refuses, or an exception occurs.
        /// </summary>
        protected override bool Start()
        {
            try
            {
                // check command range validity
                if (!AreParametersValid()) return false;

                // Get the values from the Diagnostic Parameters GUI Component
                // convert back to base psi units from local pressure units
                double paramPressureAccPsiSetPoint = (double)paramPressureAccTextBox.Value / Globals.PressureConversionFactor;

                // convert GUI selection to instrument values...
                // Get solvent selection
                ServerLibEnum.QSM_SOLVENTS paramSolvent = ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A;
                // Position 0 is sent when the selected solvent's drop-down has no items. Otherwise
                // the 0-based index plus 1 is sent, so index 2 becomes position 3.
                int paramSSVPosition = 0;
                // Exactly one radio button is expected to be checked. If none is, solvent A with
                // position 0 is sent.
                if (paramSolventARadioButton.Checked)
                {
                    paramSolvent = ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A;
                    if (paramSolventADropDown.Items.Count > 0)
                        paramSSVPosition = paramSolventADropDown.SelectedIndex + 1;

                }
                else if (paramSolventBRadioButton.Checked)
                {
                    paramSolvent = ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B;
                    if (paramSolventBDropDown.Items.Count > 0)
                        paramSSVPosition = paramSolventBDropDown.SelectedIndex + 1;

                }
                else if (paramSolventCRadioButton.Checked)
                {
                    paramSolvent = ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C;
                    if (paramSolventCDropDown.Items.Count > 0)
                        paramSSVPosition = paramSolventCDropDown.SelectedIndex + 1;

                }
                else if (paramSolventDRadioButton.Checked)
                {
                    paramSolvent = ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D;
                    if (paramSolventDDropDown.Items.Count > 0)
                        paramSSVPosition = paramSolventDDropDown.SelectedIndex + 1;
                }

                // Get Prime Solvent Selection
                float paramPrimeMinutes = paramSolventPrimeCheckBox.Checked ? 2.0f : 0.0f;

                // get end point option is selected
                ServerLibEnum.QSM_LEAK_TEST_END_POINTS paramEndPoint;
                if (paramEndPointColumnRadioButton.Checked)
                {
                    // check for needle check
                    bool needleCheckSelected = paramEndPointIncludeNeedleCheckBox.Checked;

                    // check for mixers1 or mixers2
                    int mixerIndex = mixersDropdown.SelectedIndex;

                    // Index 0 selects the MIX1 end points and every other index selects MIX2. The
                    // needle box then picks the variant that runs through the needle.
                    if (mixerIndex == 0)
                        paramEndPoint = needleCheckSelected ?
                            ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_COLUMN_THRU_SM_NEEDLE_MIX1 :
                            ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_COLUMN_MIX1;
                    else
                        // mixerIndex == 1
                        paramEndPoint = needleCheckSelected ?
                            ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_COLUMN_THRU_SM_NEEDLE_MIX2 : // needle check for mixer2 was selected
                            ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_COLUMN_MIX2;
                }
                else
                    paramEndPoint = ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE;

                // Only the integer part of the retries value is sent.
                int paramTestRetriesMax = (int)paramRetriesTextBox.Value;

                // user must plug tube before needle check
                if (paramEndPoint != ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE)
                { 
                    DialogResult dlgResultNC = AcquityMessageBox.Show(Resources.GetString("LeakTest_AttentionPlug"),
                                                                      Resources.GetString("LeakTest_Attention"),
                                                                      MessageBoxButtons.OKCancel, AcquityMessageBox.MessageType.Hint);
                    // Any answer other than OK returns false before the instrument is contacted,
                    // and leaves the controls and logged parameters unchanged.
                    if (dlgResultNC != DialogResult.OK)
                        return false;
                }

                // Interface Call to the Instrument
                bool result = iRemoteQSM.PerformLeakTest((float)paramPressureAccPsiSetPoint,
                                                         paramSolvent,
                                                         (ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS)paramSSVPosition,
                                                         paramPrimeMinutes,
                                                         paramEndPoint,
                                                         paramTestRetriesMax);
                // If successful 
                // then update the diagnostic GUI in a predicatble state
                if (result) // true means test was started successfully, else it was not
                    ConfigureControlsForRunning();

                // Set the Diagnostic Execution Page
                tabControl.SelectedTab = statusTab;

                // Save the parameters in the DLL for logging.  If we are to do this,
                // we need to do it now because if the user does suspend/resume, we
                // will lose the parameters that were on the GUI when the test was
                // initially started.
                paramAccTargetPressure = paramPressureAccTextBox.Text;
                // The primary target is taken from the label text, so it is blank when the
                // accumulator value was out of range.
                paramPriTargetPressure = paramPressurePriValueLabel.Text;
                // These fields are qualified with the class name because the locals of the same
                // name hide them. Type-qualified access means they are static and shared by all
                // instances of this dialog.
                CoreQSMLeakTest.paramSolvent = paramSolvent;
                CoreQSMLeakTest.paramSSVPosition = (ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS)paramSSVPosition;
                CoreQSMLeakTest.paramPrimeMinutes = paramPrimeMinutes;
                CoreQSMLeakTest.paramEndPoint = paramEndPoint;
                CoreQSMLeakTest.paramTestRetriesMax = paramTestRetriesMax;

                // The status tab and the saved parameters are updated even when the instrument
                // refused the start. Only the running layout depends on the result.
                return result;
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            return false;
        }

        /// <summary>
        /// Nothing to do here, because Start already switched to the running layout when the test
        /// began.
        /// </summary>
        protected override void OnDiagStarted()
        {
            // Do nothing
        }

        /// <summary>
        /// Restores the idle layout when the diagnostic ends.
        /// </summary>
        protected override void OnDiagStopped()
        {
            try
            {
                ConfigureControlsForIdle();
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Fetches the leak test result XML from the pump, if there is a remote interface.
        /// </summary>
        protected override void GetResults(out String resultsXml, out bool xmlResults)
        {
            // if results exist for Instrument Pump
            resultsXml = "";
            // Both outputs are preset so that callers get an empty string and false when there is
            // no remote interface.
            xmlResults = false;
            if (iRemoteQSM != null)
            {
                // get the results XML for Instrument Pump
                try
                {
                    // xmlResults is set to true only after GetLeakTestResults returns without
                    // throwing.
                    iRemoteQSM.GetLeakTestResults(out resultsXml);
                    xmlResults = true;
                }
                catch (System.Exception e)
                {
                    TraceLog.WriteException(e);
                }
            }
        }
        #endregion
    }
}
