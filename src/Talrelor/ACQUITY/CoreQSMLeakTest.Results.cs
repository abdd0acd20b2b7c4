/*
 * Results side of the QSM leak test dialog: it responds to the base dialog's test lifecycle and
 * turns the instrument's results XML into labels and a text report. The base class calls
 * ClearResults before a start. When a run ends, it calls DisplayResults with the results root and
 * then OnDiagResultsAvailable. It calls InstrumentAbort when a run is stopped, when the dialog
 * closes while running, or when the first status shows an error. DisplayResults and XmlToText read
 * the same result elements and choose between compress and monitor outcome in the same way, so
 * screen and report agree. Most methods log exceptions through TraceLog instead of letting them
 * escape.
 */
using System;
using System.Text;
using System.Xml;
using System.Threading;
using System.Drawing.Printing;

using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.PlotControl;
using Talrelor.ACQUITY.Plot;
using Talrelor.ACQUITY.Remote;
using AcquityPlot = Talrelor.ACQUITY.AcquityPlot;

namespace Talrelor.ACQUITY 
{
	#region Class CoreQSMLeakTest enclosing code
    public partial class CoreQSMLeakTest : DiagDialogBaseClass
    {
        /// <summary>The endpoint to use</summary>
        private static ServerLibEnum.QSM_LEAK_TEST_END_POINTS paramEndPoint = ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE;



        /// <summary>
        /// Display test results
        /// </summary>
        /// <param name="resultsRoot">The Dataitem tree node which represents the root element of the xml
        /// data stream returned by the instrument as test results</param>
        protected override void DisplayResults(System.Xml.XmlNode resultsRoot)
	{
		try
		{

            // Keeps the whole results element in resultsXML before any label is set, so it is
            // stored even when a later element lookup throws.
            resultsXML = resultsRoot.OuterXml;
            //Display results						
			if (resultsRoot["AccCompressResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_12"))
            {
                // The compress outcome is shown unless it equals the ICS tResult enumeration entry
                // Result_12; in that case the monitoring outcome (AccMonitorResult) is shown
                // instead.
                resultsAccExplanationLabel.Text = resultsRoot["AccCompressResult"].InnerText;
            }
            else
            {
                resultsAccExplanationLabel.Text = resultsRoot["AccMonitorResult"].InnerText;
            }

            // Same choice for the primary side, but compared against Result_28, so the two sides
            // test different enumeration entries.
            if (resultsRoot["PriCompressResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_28"))
            {
                resultsPriExplanationLabel.Text = resultsRoot["PriCompressResult"].InnerText;
            }
            else
            {
                resultsPriExplanationLabel.Text = resultsRoot["PriMonitorResult"].InnerText;
            }
            //Acc result table

            resultsAccLeakRateLabel.Text = resultsRoot["AccLeakRateDuringAccMonitoring"].InnerText;
            resultsPriLeakRateLabel.Text = resultsRoot["PriLeakRate"].InnerText;

            // Only the maximum pressures pass through Globals.LocalizePressure; rates,
            // percentages, volumes and attempt counts are shown exactly as the instrument sent
            // them.
            resultsAccMaximumPressureLabel.Text = Globals.LocalizePressure(resultsRoot["AccPressureMax"].InnerText);
            resultsPriMaximumPressureLabel.Text = Globals.LocalizePressure(resultsRoot["PriPressureMax"].InnerText);

            resultsAccPercentOfStrokeLabel.Text = resultsRoot["AccPercentOfStrokeForCompress"].InnerText;
            resultsPriPercentOfStrokeLabel.Text = resultsRoot["PriPercentOfStrokeForCompress"].InnerText;
            
            resultsAccCompressedVolumeLabel.Text = resultsRoot["AccVolumeForCompress"].InnerText;
            resultsPriCompressedVolumeLabel.Text = resultsRoot["PriVolumeForCompress"].InnerText;

            resultsAccCompressionAttemptsLabel.Text = resultsRoot["AccCompressAttempts"].InnerText;
            resultsPriCompressionAttemptsLabel.Text = resultsRoot["PriCompressAttempts"].InnerText;
			
			//Test attempts
            resultsTestAttemptsValueLabel.Text = resultsRoot["TestAttempts"].InnerText;
			
			//Enable print button
			resultsPrintButton.Enabled = true;
        }
        catch (System.Exception Ex) 
		{
			// A missing element makes its indexer return null and InnerText throw; labels set
			// before it keep their new text and the print button is not enabled by this call.
			TraceLog.WriteException(Ex);
        }
	}

    /// <summary>
    /// Display test results when they are available
    /// </summary>
    protected override void OnDiagResultsAvailable() 
	{
		try
		{
            // Plot updates are turned off before the results tab is brought forward; the base
            // calls this only after DisplayResults has filled the labels.
            QSMLeakTestPlot.EnableUpdates = false;
            tabControl.SelectedTab = resultsTab;                    
		}
        catch (System.Exception Ex) 
		{
            TraceLog.WriteException(Ex);
        }
	}

    /// <summary>
    /// Clears the test results
    /// </summary>
    protected override void ClearResults() 
	{
		try
		{
            // The base calls this on Start after its idle check and before Start itself, so a
            // start that fails still leaves the results empty.
            resultsAccExplanationLabel.Text = "";
            resultsPriExplanationLabel.Text = "";

            resultsAccLeakRateLabel.Text = "";
            resultsPriLeakRateLabel.Text = "";

            resultsAccMaximumPressureLabel.Text = "";
            resultsPriMaximumPressureLabel.Text = "";

            resultsAccPercentOfStrokeLabel.Text = "";
            resultsPriPercentOfStrokeLabel.Text = "";

            resultsAccCompressedVolumeLabel.Text = "";
            resultsPriCompressedVolumeLabel.Text = "";

            resultsAccCompressionAttemptsLabel.Text = "";
            resultsPriCompressionAttemptsLabel.Text = "";

            resultsTestAttemptsValueLabel.Text = "";
            // Printing stays off until a later DisplayResults runs to its end.
            resultsPrintButton.Enabled = false;
		}
        catch (System.Exception Ex) 
		{
            TraceLog.WriteException(Ex);
        }
	}

    /// <summary>
    /// To Abort Pump Timeout while pump is in compress mode
    /// </summary>
    protected override void InstrumentAbort()
    {
        // With no remote QSM nothing is sent and nothing is logged.
        if (iRemoteQSM != null)
        {
            try
            {                
                // Abort comes before reset; if AbortPump throws, ResetPump is skipped and only the
                // exception is logged.
                iRemoteQSM.AbortPump();
                iRemoteQSM.ResetPump();
            }
            catch (System.Exception Ex)
            {
                TraceLog.WriteException(Ex);
            }
        }
    }

    /// <summary>
    /// Close the dialog
    /// </summary>
    protected override void OnCloseClicked()
    {
        if (iRemoteQSM != null)
        {
            // The diagnostic-mode exit is sent only when the end point's numeric value is
            // non-zero.
            if ((int)paramEndPoint != 0)
            {
                iRemoteQSM.TellSMToExitDiagnosticMode();
            }
        }
        // The base closes the form whatever happened above; its OnFormClosing aborts a run still
        // in progress.
        base.OnCloseClicked();
    }

    /// <summary>
    /// Validate user input
    /// </summary>
    /// <returns>True if input is valid, false otherwise</returns>
    private bool AreParametersValid()
	{
		try
		{
            // The accumulator pressure box is checked before the retries box, so only the first
            // error is reported and that box takes the focus.
            if (paramPressureAccTextBox.HasError)
            {
				AcquityMessageBox.Show( Resources.GetString("LeakTest_ErrorAccumulatorPressure"),Resources.GetString("LeakTest_Error"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
				paramPressureAccTextBox.Focus();
				return false;
			}
			else if (paramRetriesTextBox.HasError)
			{
				AcquityMessageBox.Show(Resources.GetString("LeakTest_ErrorNumberOfRetries"),Resources.GetString("LeakTest_Error"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
				paramRetriesTextBox.Focus();
				return false;
			}			
			return true;
		}
        catch (System.Exception Ex) 
		{
            TraceLog.WriteException(Ex);
        }
		// An exception while checking or showing the message also counts as invalid input.
		return false;
	}
    /// <summary>
    /// Converts the results xml obtained from the remote into
    /// text, to send to the stream out buffer
    /// </summary>
    /// <param name="xml">resulting xml from the leak test remote</param>
    /// <returns>string with the actual results</returns>
    public static string XmlToText(string xml)
    {
        try
        {
            // Static and uses no dialog state, so the report depends only on the XML passed in.
            StringBuilder textBuffer = new StringBuilder();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlNode root = xmlDoc.DocumentElement;

            textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportTitle"), 
                Resources.GetString("LeakTest_ReportLeakTest"));
            textBuffer.Append("\r\n");
            
            // Parameters
            textBuffer.Append(Resources.GetString("LeakTest_ReportParameters"));
            // Pressure
            textBuffer.AppendFormat(	Resources.GetString("LeakTest_ReportAccumulatorPressure"),
                Convert.ToDouble(root["AccPresure"].InnerText).ToString(), Globals.PressureUnits);
            // Primary pressure
            string PrimaryPressure = CoreQSMLeakTest.GetPrimaryPressureValue(root["AccPresure"].InnerText).ToString();
            // The primary pressure is not read from the XML; it is derived from AccPresure by
            // GetPrimaryPressureValue.
            textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportPrimaryPressure"), 
                PrimaryPressure, Globals.PressureUnits);
            // Solvent key
            string valveNumberOfSelectedSource = string.Empty;
            int ssvPosition = (int)Convert.ToDouble(root["ParamSSVPosition"].InnerText);
            if (ssvPosition != 0) valveNumberOfSelectedSource = ssvPosition.ToString();
            int solventKey;
            solventKey = (int)Convert.ToDouble(root["ParamSolvent"].InnerText);
            // Solvent keys 0 to 3 select the A to D lines, each formatted with the valve number;
            // any other key adds no solvent line.
            if (solventKey == 0)
            {
                textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportSolventA"), 
                    valveNumberOfSelectedSource);
            }
            else if (solventKey == 1)
            {
                textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportSolventB"), 
                    valveNumberOfSelectedSource);
            }
            else if (solventKey == 2)
            {
                textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportSolventC"), 
                    valveNumberOfSelectedSource);
            }
            else if (solventKey == 3)
            {
                textBuffer.AppendFormat(Resources.GetString("LeakTest_ReportSolventD"), 
                    valveNumberOfSelectedSource);
            }

            // Prime
            if (Convert.ToDouble(root["ParamPrime"].InnerText) > 0)
                textBuffer.Append(Resources.GetString("LeakTest_ReportPrimeEnabled"));
            else
                textBuffer.Append(Resources.GetString("LeakTest_ReportPrimeDisabled"));

            // EndPoint
            int EndPoint;
            EndPoint = (int)Convert.ToDouble(root["ParamEndPoint"].InnerText);
            // End points 0 to 4 map to their report lines; any other value adds no end point line.
            if (EndPoint == 0)
                textBuffer.Append(Resources.GetString("LeakTest_ReportEndPointVentValve"));
            else if (EndPoint == 1)
                textBuffer.Append(Resources.GetString("LeakTest_ReportEndPointColumnMix1"));
            else if (EndPoint == 2)
                textBuffer.Append(Resources.GetString("LeakTest_ReportEndPointColumnMix1IncludeNeedle"));
            else if (EndPoint == 3)
                textBuffer.Append(Resources.GetString("LeakTest_ReportEndPointColumnMixer2"));
            else if (EndPoint == 4)
                textBuffer.Append(Resources.GetString("LeakTest_ReportEndPointColumnMixer2IncludeNeedle"));

            // Additional retries
            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportAdditionalTestAttempts"), Convert.ToDouble(root["AdditionalTestAtempt"].InnerText).ToString());

            textBuffer.Append("\r\n");

            // Accumulator results
            textBuffer.Append(Resources.GetString("LeakTest_ReportAccumulator"));
			// Same compress-or-monitor choice as DisplayResults, so the printed accumulator
			// outcome matches the label.
			if (root["AccCompressResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_12"))
                textBuffer.AppendFormat(
                    Resources.GetString("LeakTest_ReportResult"), root["AccCompressResult"].InnerText);
            else
                textBuffer.AppendFormat(
                    Resources.GetString("LeakTest_ReportResult"), root["AccMonitorResult"].InnerText);
            
            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportLeakRate"), root["AccLeakRateDuringAccMonitoring"].InnerText);

            // Maximum pressures are localized with an extra argument of 0 here and followed by the
            // pressure units, unlike the labels.
            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportMaximumPressure"), 
                Globals.LocalizePressure(root["AccPressureMax"].InnerText, 0), Globals.PressureUnits );

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportPercentOfStroke"), root["AccPercentOfStrokeForCompress"].InnerText);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportCompressedVolume"), root["AccVolumeForCompress"].InnerText);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportCompressionAttempts"), root["AccCompressAttempts"].InnerText);
            textBuffer.Append("\r\n");
            // PrimaryCompression results
            textBuffer.Append(Resources.GetString("LeakTest_ReportPrimary"));
			// The primary outcome uses Result_28, as in DisplayResults.
			if (root["PriCompressResult"].InnerText != Resources.GetICSEnumeration("tResult", "Result_28"))
                textBuffer.AppendFormat(
                    Resources.GetString("LeakTest_ReportResult"), root["PriCompressResult"].InnerText);
            else
                textBuffer.AppendFormat(
                    Resources.GetString("LeakTest_ReportResult"), root["PriMonitorResult"].InnerText);
            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportLeakRate"), root["PriLeakRate"].InnerText);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportMaximumPressure"), 
                Globals.LocalizePressure(root["PriPressureMax"].InnerText, 0), Globals.PressureUnits);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportPercentOfStroke"), root["PriPercentOfStrokeForCompress"].InnerText);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportCompressedVolume"), root["PriVolumeForCompress"].InnerText);

            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportCompressionAttempts"), root["PriCompressAttempts"].InnerText);
            textBuffer.Append("\r\n");
            
            textBuffer.AppendFormat(
                Resources.GetString("LeakTest_ReportTestAttempts"), root["TestAttempts"].InnerText);
            textBuffer.Append("\r\n");
            // Sections come in order: title, parameters, accumulator, primary, then test attempts,
            // separated by blank lines.
            return textBuffer.ToString();
        }
        catch (System.Exception Ex)
        {
            // Any parse or lookup failure, such as malformed XML or a missing element, is logged
            // and yields an empty string rather than a partial report.
            TraceLog.WriteException(Ex, "Exception in the method XmlToText " +
                "from the class CoreQSMLeakTest defined in rAcquityQSMLeakTest.cs");
        }
        return ""; 
    }
    /// <summary>
    /// Subtracts TARGET_PRESSURE_DIFFERENTIAL times Globals.PressureConversionFactor from the
    /// accumulator pressure; e.g. text "1000" with a differential of 50 and a factor of 1 gives
    /// 950. Non-numeric text throws, which XmlToText catches.
    /// </summary>
    private static double GetPrimaryPressureValue( string accPressureText )
	{
		double primaryPressureValue = Convert.ToDouble(accPressureText) ;
        primaryPressureValue = primaryPressureValue - (TARGET_PRESSURE_DIFFERENTIAL * Globals.PressureConversionFactor);  
		return primaryPressureValue;
	}

    #region Preserve Generated
    private void helpButton_Click(System.Object sender, System.EventArgs e) 
	{
        // Shows context-sensitive help through F1HelpFilter.
        F1HelpFilter.ShowContextHelp();
    }
    #endregion
    }
	#endregion
}
