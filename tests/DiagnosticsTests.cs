/*
 * Opens the top form's Maintain dialogs, fills in their parameters, and checks both the dialogs'
 * labels and the instrument's status and result XML. ClickMaintain clicks the menu item, which
 * opens a modal dialog or a message box and blocks. InDialog runs the test's steps on that dialog
 * from ConsoleHost.Answer's timer, and carries any assertion failure out after the dialog closes.
 * Progress is followed through StatusFunction, which reparses the status XML on each read and is
 * compared with enumeration texts from Function. Tests that start a run outside a dialog end it in
 * a finally block (abort or reset), so the shared instrument is idle for the next test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// Diagnostics from the top form's Maintenance menu: leak test, degasser health check, manual
    /// plunger control, maintenance summary, and logged results as text.
    /// </summary>
    public class DiagnosticsTests
    {
        /// <summary>
        /// Parses the text and returns its root element. Malformed XML throws an XmlException.
        /// </summary>
        private static XmlElement Xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>
        /// A property, not a field, so every PumpUntil poll reparses the current status.
        /// </summary>
        private static string StatusFunction => Xml(ConsoleHost.Instrument.PumpStatusXml)["Function"].InnerText;

        /// <summary>
        /// Compares localized texts, not ids, because the status XML carries the text.
        /// </summary>
        private static string Function(string id) => AcquityResources.GetICSEnumeration("QSM", "tFunction", id);

        /// <summary>Chooses Maintenance > item on the top form's menu, as the user does.</summary>
        private static void ClickMaintain(string itemKey)
        {
            // Runs while Answer waits for a message box: it pumps no messages, so Answer cannot take the top form for the box.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Main.FormManager.Instrument.IsOnLine, 5000));
            // First throws if the top form or the named item is missing, which fails the test
            // rather than clicking nothing. Only available items are considered.
            AcquityQSMTopForm top = ConsoleHost.Main.MdiChildren.OfType<AcquityQSMTopForm>().First();
            MenuControl menu = top.Controls.OfType<MenuControl>().First();
            ToolStripMenuItem maintain = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == ConsoleHost.Text("TopForm_MenuMaintain"));
            // PerformClick blocks while the opened dialog is modal, and InDialog's callback runs
            // inside that block.
            maintain.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == ConsoleHost.Text(itemKey) && i.Available).PerformClick();
        }

        /// <summary>
        /// ConsoleHost.Answer, with a failure inside the dialog (which the menu handlers would
        /// swallow) closing the dialog and rethrown here.
        /// </summary>
        private static void InDialog<T>(Action open, Action<T> answer) where T : Form
        {
            // Set from inside the timer callback and read after the modal loop has returned.
            Exception failure = null;
            ConsoleHost.Answer<T>(open, dlg =>
            {
                try { answer(dlg); }
                catch (Exception e) { failure = e; dlg.Close(); }
            });
            if (failure != null)
                throw new Exception("In " + typeof(T).Name, failure);
        }

        /// <summary>Clicks a button that opens a message box; answers it and returns its caption.</summary>
        private static string Message(Control button, DialogResult answer)
        {
            string caption = null;
            // Setting DialogResult closes the modal box, so PerformClick returns. caption stays
            // null if no box ever showed.
            ConsoleHost.Answer<ConsoleForm>(() => ((Button)button).PerformClick(), box => { caption = box.Text; box.DialogResult = answer; });
            return caption;
        }

        [Fact]
        public void LeakTestRunsWithItsParametersShowsResultsReportAndReRunsFromResults()
        {
            // Set in the print callback, and asserted only after the whole dialog has closed.
            bool printShown = false;
            InDialog<CoreQSMLeakTest>(() => ClickMaintain("TopForm_MenuLeakTest"), dlg =>
            {
                ConsoleHost.Control<ConsoleTextBox>(dlg, "paramPressureAccTextBox").Text = "6000";
                ConsoleHost.Control<ConsoleRadioButton>(dlg, "paramSolventDRadioButton").Checked = true;
                // Choosing index 1 together with the solvent D radio makes the run use solvent D
                // on selection valve position 2.
                ConsoleHost.Control<ConsoleDropdown>(dlg, "paramSolventDDropDown").SelectedIndex = 1;   // valve 2
                ConsoleHost.Control<ConsoleTextBox>(dlg, "paramRetriesTextBox").Text = "1";
                ConsoleButton start = ConsoleHost.Control<ConsoleButton>(dlg, "startStopButton");
                start.PerformClick();

                // Live progress, then the results once the stand-in's test is over.
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionLeakTest_1011"), 3000));
                // The accumulator pressure label shows the entered 6000 while the test is running.
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(dlg, "statusAccPressureLabel").Text == "6000", 5000));
                Control attempts = ConsoleHost.Control<Control>(dlg, "resultsTestAttemptsValueLabel");
                // Up to 20 s for the single additional attempt to finish and show in the results.
                Assert.True(ConsoleHost.PumpUntil(() => attempts.Text == "1", 20000));
                Assert.Equal("6000", ConsoleHost.Control<Control>(dlg, "resultsAccMaximumPressureLabel").Text);
                Assert.Equal(AcquityResources.GetICSEnumeration("QSM", "tResult", "Result_20"), ConsoleHost.Control<Control>(dlg, "resultsAccExplanationLabel").Text);

                string results;
                ConsoleHost.Instrument.GetLeakTestResults(out results);
                XmlElement root = Xml(results);
                // Element names are read as the result XML spells them. Solvent D is recorded as
                // "3" and dropdown index 1 as valve position "2".
                Assert.Equal("6000", root["AccPresure"].InnerText);
                Assert.Equal("3", root["ParamSolvent"].InnerText);
                Assert.Equal("2", root["ParamSSVPosition"].InnerText);
                Assert.Equal("1", root["AdditionalTestAtempt"].InnerText);

                // Report text with the parameters, and Print (the print dialog is cancelled).
                string report = CoreQSMLeakTest.XmlToText(results);
                // Each report line is the string table's format filled with the run's values.
                // Pressure also carries the console's pressure units.
                Assert.Contains(string.Format(ConsoleHost.Text("LeakTest_ReportAccumulatorPressure"), "6000", Globals.PressureUnits), report);
                Assert.Contains(string.Format(ConsoleHost.Text("LeakTest_ReportSolventD"), "2"), report);
                Assert.Contains(string.Format(ConsoleHost.Text("LeakTest_ReportAdditionalTestAttempts"), "1"), report);
                Assert.Contains(ConsoleHost.Text("LeakTest_ReportEndPointVentValve"), report);
                // Answer<Form> takes the newest visible non-MDI form of any type. printShown
                // becomes true only if that form is not a ConsoleForm message box.
                ConsoleHost.Answer<Form>(() => ConsoleHost.Control<ConsoleButton>(dlg, "resultsPrintButton").PerformClick(),
                    f => { printShown = !(f is ConsoleForm); f.Close(); });

                // A re-run started from the Results tab sends the same valve position; Stop aborts it.
                ConsoleHost.Pump(2100);
                // The same startStopButton starts a run here and stops it on its second press
                // below.
                start.PerformClick();
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionLeakTest_1011"), 3000));
                ConsoleHost.Pump(2100);
                start.PerformClick();
                // Stopping returns the function to none.
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionNone_1000"), 3000));
                ConsoleHost.Instrument.GetLeakTestResults(out results);
                // The re-run keeps valve position 2 from the results, and its compress result is
                // the Result_40 text.
                Assert.Equal("2", Xml(results)["ParamSSVPosition"].InnerText);
                Assert.Equal(AcquityResources.GetICSEnumeration("QSM", "tResult", "Result_40"), Xml(results)["AccCompressResult"].InnerText);

                ConsoleHost.Control<ConsoleButton>(dlg, "closeButton").PerformClick();
            });
            Assert.True(printShown);
            // Once Close has run, no leak test dialog remains open.
            Assert.Null(ConsoleHost.Find<CoreQSMLeakTest>());
        }
    
        [Fact]
        public void DiagnosticsRefuseBadParametersThePlugWarningCancelAndARunningTest()
        {
            InDialog<CoreQSMLeakTest>(() => ClickMaintain("TopForm_MenuLeakTest"), dlg =>
            {
                ConsoleTextBox pressure = ConsoleHost.Control<ConsoleTextBox>(dlg, "paramPressureAccTextBox");
                ConsoleTextBox retries = ConsoleHost.Control<ConsoleTextBox>(dlg, "paramRetriesTextBox");
                ConsoleButton start = ConsoleHost.Control<ConsoleButton>(dlg, "startStopButton");
                ConsoleHost.Pump(1200);

                pressure.Text = "100";
                // A pressure of 100 is refused with the error box, and focus goes to the offending
                // field.
                Assert.Equal(ConsoleHost.Text("LeakTest_Error"), Message(start, DialogResult.OK));
                Assert.Same(pressure, dlg.ActiveControl);
                // A pause after each refusal before the next press of Start.
                ConsoleHost.Pump(2100);

                pressure.Text = "6000";
                retries.Text = "100";
                // With pressure valid again, retries of 100 is the refused field and gets the
                // focus.
                Assert.Equal(ConsoleHost.Text("LeakTest_Error"), Message(start, DialogResult.OK));
                Assert.Same(retries, dlg.ActiveControl);
                ConsoleHost.Pump(2100);

                // The column end point asks for the plug; Cancel starts nothing.
                retries.Text = "1";
                ConsoleHost.Control<ConsoleRadioButton>(dlg, "paramEndPointColumnRadioButton").Checked = true;
                // Choosing the column end point brings up an attention box before starting. Cancel
                // on that box must leave the function at none.
                Assert.Equal(ConsoleHost.Text("LeakTest_Attention"), Message(start, DialogResult.Cancel));
                ConsoleHost.Pump(1200);
                Assert.Equal(Function("FunctionNone_1000"), StatusFunction);
                dlg.Close();
            });

            // An invalid degasser check duration starts nothing; a corrected one starts from the same
            // dialog, whose Start and Close show below the recommendation.
            InDialog<CoreQSMDegasserHealthCheckTest>(() => ClickMaintain("TopForm_MenuDegasserTest"), dlg =>
            {
                ConsoleHost.Pump(1200);
                Button start = ConsoleHost.Control<Button>(dlg, "startStopButton");
                // The Close button lies inside the client area, and Start does not overlap the
                // recommendation text.
                Assert.True(dlg.ClientRectangle.Contains(ConsoleHost.Control<Control>(dlg, "cancelButton").Bounds));
                Assert.False(start.Bounds.IntersectsWith(ConsoleHost.Control<Control>(dlg, "recommendation").Bounds));
                // A duration of 100 minutes is refused: after Start and a wait, the function is
                // still none.
                ConsoleHost.Control<ConsoleTextBox>(dlg, "minutesEditBox").Text = "100";
                start.PerformClick();
                ConsoleHost.Pump(1200);
                Assert.Equal(Function("FunctionNone_1000"), StatusFunction);
                ConsoleHost.Control<ConsoleTextBox>(dlg, "minutesEditBox").Text = "0.5";
                start.PerformClick();
                // A 0.5 minute duration is accepted and the health check function starts.
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionDegasserHealthCheck_1007"), 5000));
                dlg.Close();
            });
            // Closing the dialog while the check runs ends it, and the function returns to none.
            Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionNone_1000"), 3000));

            // A leak test already running: the menu says so instead of opening the dialog.
            ConsoleHost.Instrument.PerformLeakTest(6000f, ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_NO_CHANGE,
                0f, ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE, 0);
            try
            {
                // Waits for the directly started leak test to become the status's function before
                // using the menu.
                ConsoleHost.Pump(2500);
                string caption = null;
                ConsoleHost.Answer<ConsoleForm>(() => ClickMaintain("TopForm_MenuLeakTest"), box => { caption = box.Text; box.Close(); });
                // With a test running, the menu shows a message box whose caption is the leak test
                // report title, and no dialog opens.
                Assert.Equal(ConsoleHost.Text("LeakTest_ReportLeakTest"), caption);
                Assert.Null(ConsoleHost.Find<CoreQSMLeakTest>());
            }
            finally
            {
                // Runs even when an assertion fails, so no leak test keeps running into the next
                // test.
                ConsoleHost.Instrument.AbortPump();
                ConsoleHost.Pump(2500);
            }
        }

        [Fact]
        public void DegasserCheckResetsAPumpInErrorThenRunsAndShowsItsResult()
        {
            // Over the high pressure limit the pump stops in Error.
            ConsoleHost.Instrument.SetHighPressureLimit(500f);
            // A 500 limit with 1.0 flow drives the pump over its limit into the error state the
            // dialog must deal with.
            ConsoleHost.Instrument.SetFlow(1.0F, 100, 0, 0, 0);
            try
            {
                Assert.True(ConsoleHost.PumpUntil(() => Xml(ConsoleHost.Instrument.PumpStatusXml)["State"].InnerText == AcquityResources.GetICSEnumeration("QSM", "tSystemState", "SystemStateError_5"), 3000));
                InDialog<CoreQSMDegasserHealthCheckTest>(() => ClickMaintain("TopForm_MenuDegasserTest"), dlg =>
                {
                    // Lets the dialog take in status before its options are set.
                    ConsoleHost.Pump(1200);
                    ConsoleHost.Control<CheckBox>(dlg, "primeD").Checked = true;
                    ConsoleHost.Control<ComboBox>(dlg, "ssvPosition").SelectedIndex = 1;
                    ConsoleHost.Control<ConsoleTextBox>(dlg, "minutesEditBox").Text = "1";
                    ConsoleHost.Control<Button>(dlg, "startStopButton").PerformClick();
                    // Start resets the pump first, and starts the check once it is idle.
                    Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionDegasserHealthCheck_1007"), 5000));
                    // The valve position locks together with the other prime options once the
                    // check is running.
                    Assert.False(ConsoleHost.Control<ComboBox>(dlg, "ssvPosition").Enabled);   // locked with the other prime options

                    Control result = ConsoleHost.Control<Control>(dlg, "result");
                    // Up to 20 s for the one-minute check to report as passed.
                    Assert.True(ConsoleHost.PumpUntil(() => result.Text == ConsoleHost.Text("DegasserHealthCheck_ResultPassed"), 20000));

                    // A failed result shows its reason.
                    typeof(CoreQSMDegasserHealthCheckTest).GetMethod("DisplayResults", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dlg, new object[] { Xml("<DegasserHealthCheckResults><Result>22</Result><OffendingValue>-1</OffendingValue></DegasserHealthCheckResults>") });
                    // Calling DisplayResults directly, with result 22 and offending value -1,
                    // shows the failed text. The details show the tLedAlarmType text for the same
                    // id.
                    Assert.Equal(ConsoleHost.Text("DegasserHealthCheck_ResultFailed"), result.Text);
                    Assert.Equal(AcquityResources.GetICSEnumeration("QSM", "tLedAlarmType", "LedAlarmTypeDegasserVacuumError_22"),
                        ConsoleHost.Control<Control>(dlg, "resultDetails").Text);
                    dlg.Close();
                });
            }
            finally
            {
                // Restores a high limit and clears the error, so later tests can flow.
                ConsoleHost.Instrument.SetHighPressureLimit(15000f);
                ConsoleHost.Instrument.ResetPump();
            }
        }

        [Fact]
        public void PlungerMovesShowInTheStatusTextAndCloseResetsThePump()
        {
            InDialog<AcquityQSMManualPlungerCtrl>(() => ClickMaintain("TopForm_MenuHeads"), dlg =>
            {
                ConsoleHost.Control<RadioButton>(dlg, "left").Checked = true;
                ConsoleHost.Control<Button>(dlg, "moveForward").PerformClick();
                // Left moves forward and right moves backward. Each side's status text must show
                // its own direction.
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(dlg, "LeftText").Text == ConsoleHost.Text("AcquityQSMManualPlungerCtrl_Forward"), 5000));

                ConsoleHost.Control<RadioButton>(dlg, "right").Checked = true;
                ConsoleHost.Control<Button>(dlg, "moveBackward").PerformClick();
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(dlg, "RightText").Text == ConsoleHost.Text("AcquityQSMManualPlungerCtrl_Backward"), 5000));
                // While the plungers are under manual control, the function is the head
                // maintenance diagnostic.
                Assert.Equal(Function("FunctionHeadMaintenanceDiagnostic_1005"), StatusFunction);

                ConsoleHost.Control<Button>(dlg, "closeButton").PerformClick();
                // Close ends the diagnostic, so the function returns to none before the dialog is
                // gone.
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionNone_1000"), 3000));
            });
            Assert.Null(ConsoleHost.Find<AcquityQSMManualPlungerCtrl>());
        }

        [Fact]
        public void MaintenanceSummaryShowsTheStandInsCounters()
        {
            string data;
            Assert.True(ConsoleHost.Instrument.GetDiagnosticData(out data));
            // Takes the value after the colon on the "Vent valve cycles:" line of the diagnostic
            // text, trimmed. For example, "Vent valve cycles: 12" gives "12".
            string ventValveCycles = data.Split('\n').First(l => l.StartsWith("Vent valve cycles:")).Split(':')[1].Trim();

            ListViewItem[] rows = null;
            InDialog<ReportLib.SummaryForm>(() => ClickMaintain("TopForm_MaintenanceSummary"), dlg =>
            {
                rows = ConsoleHost.Control<ListView>(dlg, "propertyList").Items.Cast<ListViewItem>().ToArray();
                dlg.Close();
            });
            // Looks up a row by its second column (the property name) and returns the third column
            // (the value). First throws if the name is absent.
            Func<string, string> value = name => rows.First(r => r.SubItems[1].Text == ConsoleHost.Text(name)).SubItems[2].Text;
            // Every row's first column and property name together are unique, so repeated
            // properties differ by their range or valve.
            Assert.Equal(rows.Length, rows.Select(r => r.Text + r.SubItems[1].Text).Distinct().Count());   // ranges and valves named
            // The serial number is the part of the instrument id after '#': "QSM#H100" gives
            // "H100".
            Assert.Equal(ConsoleHost.InstrumentId.Split('#')[1], value("DisplayName_SerialNumber"));
            Assert.Equal(ventValveCycles, value("DisplayName_CountVentValveCycles"));

            // Diagnostic text lines, "Key: value" and "Key = value", reach the summary's XML.
            CoreQSMDiagnosticData parsed = new CoreQSMDiagnosticData("QSM#X1");
            // Both "Key: value" and "Key = value" lines parse, with CRLF line ends.
            Assert.True(parsed.Parse("Power on minutes: 90\r\nMinutes above 14000 psi: 120\r\nState = Leak\r\nEnabled = Yes\r\n"));
            XmlElement xml = Xml(parsed.GetXml());
            Func<string, string> property = name => xml.SelectSingleNode("//*[@name='" + name + "']").InnerText;
            // 90 power-on minutes show as 1.5 hours with one decimal. ToString uses the current
            // culture, as the summary does.
            Assert.Equal((1.5f).ToString("F1"), property(ConsoleHost.Text("DisplayName_CountPowerOnHours")));
            // 120 minutes above 14000 psi show as 2 hours with two decimals, under a name
            // formatted with that pressure.
            Assert.Equal((2f).ToString("F2"), property(string.Format(ConsoleHost.Text("DisplayName_PressureMinutesLast"), 14000)));
            Assert.Equal(AcquityResources.GetICSEnumeration("QSM", "tLeakSensorState", "LeakSensorStateLeak_0"), property(ConsoleHost.Text("DisplayName_LeakSensorState")));
            // "Enabled = Yes" comes out as the boolean true's text.
            Assert.Equal(true.ToString(), property(ConsoleHost.Text("DisplayName_LeakSensorEnabled")));
        }

        [Fact]
        public void LoggedResultsTurnIntoTheTextOfTheirClass()
        {
            // The form manager converts any logged result XML to text and reports through its
            // return value whether it recognized the class.
            IFormManager fm = ConsoleHost.Main.FormManager;
            string text;
            string leak;
            ConsoleHost.Instrument.GetLeakTestResults(out leak);
            Assert.True(fm.XmlToText(leak, out text));
            // For leak test results, the manager's text is exactly CoreQSMLeakTest.XmlToText.
            Assert.Equal(CoreQSMLeakTest.XmlToText(leak), text);
            Assert.Contains(ConsoleHost.Text("LeakTest_ReportParameters"), text);

            // Two logged runs, each with its own valve and end point.
            Func<int, ServerLibEnum.QSM_LEAK_TEST_END_POINTS, string> run = (valve, endPoint) =>
            {
                // The int is cast straight to the valve position enum, and solvent D is fixed.
                ConsoleHost.Instrument.PerformLeakTest(6000f, ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, (ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS)valve, 0f, endPoint, 0);
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionLeakTest_1011"), 3000));
                // Up to 10 s for the run to finish before its results are read.
                Assert.True(ConsoleHost.PumpUntil(() => StatusFunction == Function("FunctionNone_1000"), 10000));
                ConsoleHost.Instrument.GetLeakTestResults(out leak);
                // Returns null when the manager does not recognize the XML, which makes the
                // Contains checks below fail.
                return fm.XmlToText(leak, out text) ? text : null;
            };
            string d2 = run(2, ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE);
            string d5 = run(5, ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_COLUMN_THRU_SM_NEEDLE_MIX2);
            // The solvent, prime-disabled and vent valve end point lines follow one another with
            // nothing between them.
            Assert.Contains(string.Format(ConsoleHost.Text("LeakTest_ReportSolventD"), "2") + ConsoleHost.Text("LeakTest_ReportPrimeDisabled") + ConsoleHost.Text("LeakTest_ReportEndPointVentValve"), d2);
            Assert.Contains(string.Format(ConsoleHost.Text("LeakTest_ReportSolventD"), "5"), d5);
            // This text is read from a separate resource table of the form manager's assembly, not
            // through ConsoleHost.Text.
            Assert.Contains(new ResourceManager("Talrelor.DALLENOR.ConsolerQSM", typeof(QSMFormManager).Assembly).GetString("LeakTest_ReportEndPointColumnMixer2IncludeNeedle"), d5);

            Assert.True(fm.XmlToText("<DegasserHealthCheckResults><Result>0</Result><OffendingValue>-1</OffendingValue></DegasserHealthCheckResults>", out text));
            // A result of 0 is reported as passed.
            Assert.Contains("Result: " + ConsoleHost.Text("DegasserHealthCheck_ResultPassed"), text);

            // A failed check gives its reason and additional message.
            Assert.True(fm.XmlToText("<DegasserHealthCheckResults><Result>47</Result><OffendingValue>1</OffendingValue></DegasserHealthCheckResults>", out text));
            Assert.Contains(ConsoleHost.Text("DegasserHealthCheck_ResultFailed"), text);
            // A failed result of 47 shows the matching tLedAlarmType text. Its offending value of
            // 1 selects the additional message keyed 47_1.
            Assert.Contains(AcquityResources.GetICSEnumeration("QSM", "tLedAlarmType", "LedAlarmTypeFuseFailureDegasser_47"), text);
            Assert.Contains(ConsoleHost.Text("DegasserHealthCheck_AdditionalMessage_47_1"), text);
        }
}
}
