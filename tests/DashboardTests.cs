/*
 * Drives the console's dashboard controls through the one main form that ConsoleHost shares, and
 * checks them against the device's status XML. Each test changes the device, either directly
 * through ConsoleHost.Remoter or through a UI action such as a button, a popup command or a
 * protected OnClick invoked by reflection. It then either polls with PumpUntil until a control
 * shows the new value, or reads Status at once to see what reached the device. Modal dialogs are
 * answered inside ConsoleHost.Answer, whose timer callback acts on the dialog while the opening
 * call is blocked. Most tests stop the pump or restore thresholds at the end, so the next test
 * starts from a quiet device.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The dashboard controls the start shows outside the forms: control panel, large status
    /// control, liters-pumped counter, leak detector, instrument and bottle images.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>A value of the status of the RemoterQSM behind the console's adapter.</summary>
        private static string Status(string name) => ConsoleHost.Status(ConsoleHost.Remoter, name);

        /// <summary>
        /// Presses a button of a dialog that ConsoleHost.Answer has found. ConsoleHost.Control
        /// returns null for a missing or non-Button control, so a wrong name fails here with a
        /// NullReferenceException rather than leaving the dialog open.
        /// </summary>
        private static void Answer(Control button)
        {
            ((Button)button).PerformClick();
        }

        [Fact]
        public void ControlPanelFollowsFlowAndItsCommandsReachTheDevice()
        {
            // Find searches the whole control tree under the main form and takes the first panel
            // it meets.
            QSMControlPanel panel = ConsoleHost.Find<QSMControlPanel>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(panel, "flowBox");
            ConsoleLabel pct2Box = ConsoleHost.Control<ConsoleLabel>(panel, "pct2Box");

            // Arguments are the flow and then four percentages. The panel shows flow with three
            // decimals and the second percentage with one, so 0.75 reads "0.750" and 30 reads
            // "30.0". Polling is needed because the panel only refreshes from status updates.
            ConsoleHost.Remoter.SetFlow(0.75f, 40, 30, 20, 10);
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.750" && pct2Box.Text == "30.0", 4000));

            // Stop flow button.
            ConsoleHost.Control<Button>(panel, "stopFlowButton").PerformClick();
            // The stop button sends zero flow. The label follows on a later status update, hence
            // the poll rather than an immediate check.
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.000", 4000));

            // Reset reaches the device: the flow it was running stops.
            ConsoleHost.Remoter.SetFlow(0.5f, 100, 0, 0, 0);
            // Status reads the device directly, so this needs no pumping. The check after the
            // reset is also immediate, which shows the popup command reaches the device during
            // ChoosePopup itself.
            Assert.Equal("0.500", Status("Flow"));
            // ChoosePopup fails if the command is disabled after its Update, so this also checks
            // that Reset is enabled while flow runs.
            ConsoleHost.ChoosePopup(ConsoleHost.Text("rQSMTopForm_MenuReset"));
            Assert.Equal("0.000", Status("Flow"));

            // Prime seal wash asks first: No leaves the seal wash alone, Yes starts it.
            string priming = ConsoleHost.Enum("tSealWashPumpState", "SealWashPumpStatePriming_2");
            // ChoosePopup blocks on the confirmation box; Answer's timer finds that ConsoleForm
            // and presses No.
            ConsoleHost.Answer<ConsoleForm>(() => ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuPrimeSealWash")), box => Answer(ConsoleHost.Control<Button>(box, "No")));
            // Compared as enumeration text, because the status XML carries the localized state
            // string.
            Assert.NotEqual(priming, Status("SealWashPumpState"));
            ConsoleHost.Answer<ConsoleForm>(() => ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuPrimeSealWash")), box => Answer(ConsoleHost.Control<Button>(box, "Yes")));
            // After Yes, the device's seal wash state is the priming text, so confirmation is what
            // reaches the device.
            Assert.Equal(priming, Status("SealWashPumpState"));

            // System startup and Wet prime open their dialogs.
            string opened = null;
            // The callback records the found dialog's type name and closes it, which lets the
            // blocked ChoosePopup return. If no dialog ever shows, opened keeps its previous value
            // and the assertion fails.
            ConsoleHost.Answer<SysStartupForm>(() => ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuSysStartup")), f => { opened = f.GetType().Name; f.Close(); });
            Assert.Equal(typeof(SysStartupForm).Name, opened);
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(() => ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuWetPrime")), f => { opened = f.GetType().Name; f.Close(); });
            Assert.Equal(typeof(AcquityQSMWetPrimeForm).Name, opened);

            // Wash plungers runs its function; Reset ends it.
            ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuWashPlungers"));
            // Any state other than idle shows the wash function started; the following Reset must
            // bring it back to idle.
            Assert.NotEqual(ConsoleHost.Enum("tSystemState", "SystemStateIdle_1"), Status("State"));
            ConsoleHost.ChoosePopup(ConsoleHost.Text("rQSMTopForm_MenuReset"));
            Assert.Equal(ConsoleHost.Enum("tSystemState", "SystemStateIdle_1"), Status("State"));
        }

        [Fact]
        public void ControlPanelShowsOfflineWhileTheServerDoesNotFindTheInstrument()
        {
            QSMControlPanel panel = ConsoleHost.Find<QSMControlPanel>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(panel, "flowBox");
            // Starts from a reset, online pump. The fixed wait lets the reset's status reach the
            // panel before polling for online.
            ConsoleHost.Remoter.ResetPump();
            ConsoleHost.Pump(700);
            Assert.True(ConsoleHost.PumpUntil(() => !flowBox.Offline, 4000));

            // The instrument server reports the instrument not found.
            typeof(INSTRUMENTIFCLib.InstrumentStatusServer).GetMethod("Raise", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { ConsoleHost.InstrumentId, "InstrStatus_NOTFOUND", ConsoleHost.Remoter.PumpStatusXml });
            // The reflection call above raises a not-found status from the instrument server with
            // the current status XML, and the panel's label must switch to offline.
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Offline, 4000));

            // Its next status brings it back.
            ConsoleHost.Remoter.SetFlow(0.2f, 100, 0, 0, 0);
            // Any fresh status from the device brings it back. Both conditions are needed, so a
            // stale online flag with the old text does not pass.
            Assert.True(ConsoleHost.PumpUntil(() => !flowBox.Offline && flowBox.Text == "0.200", 4000));
            // Leaves the device stopped for later tests.
            ConsoleHost.Remoter.StopPump();
        }

        [Fact]
        public void StatusControlUpdatesAndOpensTheFlowForm()
        {
            // This is the large status control, a separate control from the control panel, with
            // its own flowBox.
            AcquityQSMStatusControlLarge status = ConsoleHost.Find<AcquityQSMStatusControlLarge>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(status, "flowBox");
            ConsoleHost.Remoter.SetFlow(0.25f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.250", 4000));

            bool opened = false;
            // OnClick is protected, so it is invoked by reflection. The flow form opens modally
            // and setting DialogResult to Cancel closes it, which returns the invoke.
            ConsoleHost.Answer<AcquityQSMFlowForm>(
                () => flowBox.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(flowBox, new object[] { System.EventArgs.Empty }),
                form => { opened = true; form.DialogResult = DialogResult.Cancel; });
            Assert.True(opened);

            string startupXml;
            // A direct call with a null argument must give back null startup XML.
            status.ShowInstDialog("AcquityQSMFlowForm", null, out startupXml);
            Assert.Null(startupXml);
            ConsoleHost.Remoter.StopPump();
        }

        [Fact]
        public void LitersPumpedCounterThresholdAndReset()
        {
            AcquityQSMLitersPumpedCounterControl counter = ConsoleHost.Find<AcquityQSMLitersPumpedCounterControl>(ConsoleHost.Main);
            ConsoleHost.Remoter.SetLitersPumped(1.5f);
            // 1.5 is exact in both float and double, so the equality test is safe against
            // rounding.
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue == 1.5, 4000));

            // It rises while the pump flows (1 mL takes 12 s at 5 mL/min).
            ConsoleHost.Remoter.SetFlow(5f, 100, 0, 0, 0);
            // Polls up to 20 s; at 5 mL/min the first millilitre needs 12 s, so a shorter timeout
            // could miss the rise.
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue > 1.5, 20000));
            ConsoleHost.Remoter.StopPump();

            // Its click sets the warning threshold; Cancel over a refused threshold keeps it.
            Control display = counter.Controls.OfType<Talrelor.Controls.CounterControl>().First();
            // Kept as a delegate because the same click opens the threshold dialog twice below.
            System.Action open = () => display.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { System.EventArgs.Empty });
            string threshold = Status("LitersPumpedThreshold");
            bool cancelled = false;
            // The first pass enters an invalid threshold, and the second enters a valid one.
            ConsoleHost.Answer<SetMaintenanceLevelForm>(open, form =>
            {
                TextBox box = ConsoleHost.Control<TextBox>(form, "thresholdBox");
                box.Focus();
                box.Text = "-1";
                // MouseClick, not PerformClick, so focus leaves the box and its validation runs.
                // The refused value must keep the dialog open.
                ConsoleHost.MouseClick(ConsoleHost.Control<Button>(form, "okButton"));
                ConsoleHost.MouseClick(ConsoleHost.Control<Button>(form, "cancelButton"));
                // Captured before the next line forces Cancel, so the assertion checks what the
                // Cancel button itself did.
                cancelled = form.DialogResult == DialogResult.Cancel;
                // Forces the dialog closed even if Cancel did not, so Answer's open call returns
                // and the test can report failure instead of hanging.
                form.DialogResult = DialogResult.Cancel;
            });
            Assert.True(cancelled);
            // The refused value never reached the device.
            Assert.Equal(threshold, Status("LitersPumpedThreshold"));
            ConsoleHost.Answer<SetMaintenanceLevelForm>(open,
                form =>
                {
                    ConsoleHost.Control<TextBox>(form, "thresholdBox").Text = "1.000";
                    Answer(ConsoleHost.Control<Button>(form, "okButton"));
                });
            // The device reports the threshold with three decimals.
            Assert.Equal("1.000", Status("LitersPumpedThreshold"));
            // The counter's threshold follows only on a later status update, hence the poll.
            Assert.True(ConsoleHost.PumpUntil(() => counter.Threshold == 1.0, 4000));

            // Reset pumped volume (top form, Maintain menu) brings it to 0.
            AcquityQSMTopForm top = ConsoleHost.TopForm();
            // MenuItem opens the drop-down so items refresh their availability. If the reset item
            // is hidden it returns null, and the next line fails.
            ToolStripMenuItem reset = ConsoleHost.MenuItem(ConsoleHost.Find<MenuControl>(top), ConsoleHost.Text("TopForm_MenuMaintain"), ConsoleHost.Text("TopForm_ResetPumpedVolume"));
            // The reset asks for confirmation first; Yes confirms it.
            ConsoleHost.Answer<ConsoleForm>(() => reset.PerformClick(), box => Answer(ConsoleHost.Control<Button>(box, "Yes")));
            // By the time PerformClick returns, the device already reads zero.
            Assert.Equal("0.000", Status("LitersPumped"));
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue == 0, 4000));
            // Clears the threshold set above so later tests see no warning.
            ConsoleHost.Remoter.SetLitersPumpedThreshold(0);
        }

        [Fact]
        public void LeakSensorDisabledAndEnabledFromItsControl()
        {
            LeakDetectorUserControl detector = ConsoleHost.Find<LeakDetectorUserControl>(ConsoleHost.Main);
            // Only the first CheckBox of the detector is used.
            CheckBox enabled = detector.Controls.OfType<CheckBox>().First();
            // The box must be enabled and checked once status arrives, so the toggles below start
            // from enabled.
            Assert.True(ConsoleHost.PumpUntil(() => enabled.Enabled && enabled.Checked, 4000));

            enabled.Checked = false;
            // Unchecking writes the disabled configuration straight to the device; both the status
            // text and ILeakDetector.Config for sensor 0 agree.
            Assert.Equal(ConsoleHost.Enum("tLeakSensorConfiguration", "LeakSensorConfigurationDisabled_0"), Status("LeakSensorConfiguration"));
            Assert.Equal(LeakDetectorConfig.Disabled, ((ILeakDetector)ConsoleHost.Remoter).Config(0));
            // Lets several status updates arrive, then checks that they did not check the box
            // again.
            ConsoleHost.Pump(1500);
            Assert.False(enabled.Checked);

            enabled.Checked = true;
            // Rechecking must restore the enabled configuration, and the box must stay checked.
            Assert.True(ConsoleHost.PumpUntil(() => ((ILeakDetector)ConsoleHost.Remoter).Config(0) == LeakDetectorConfig.Enabled && enabled.Checked, 4000));
        }

        [Fact]
        public void InstrumentImagesShowLedsAndSolventLabelsFromStatus()
        {
            // The bottle image (the additional form's picture) labels its bottles with the solvent names of the status.
            Control bottles = ConsoleHost.Find<CoreQSMBottleInstrumentImage>(ConsoleHost.Main);
            // Each bottle label follows its solvent name in the status; the first label shows A
            // and the second shows B.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(bottles, "solventLabel1").Text == Status("SolventNameA")
                && ConsoleHost.Control<Control>(bottles, "solventLabel2").Text == Status("SolventNameB"), 4000));
            // Under Mono a label lower than its text draws no text.
            foreach (Control label in bottles.Controls.Find("solventLabel1", true).Concat(bottles.Controls.Find("solventLabel2", true)))
                Assert.True(label.ClientSize.Height >= TextRenderer.MeasureText(label.Text, label.Font).Height);

            QSMInstrumentImage image = ConsoleHost.Find<QSMInstrumentImage>(ConsoleHost.Main);
            PictureBox statusLed = ConsoleHost.Control<PictureBox>(image, "ledPictureBox2");

            // The host's timer calls UpdateSystemGui: the status LED lights while flowing (green) and goes dark.
            System.Func<bool> green = () => ((System.Drawing.Bitmap)statusLed.Image).GetPixel(statusLed.Width / 2, statusLed.Height / 2).G > 150;
            ConsoleHost.Remoter.SetFlow(0.5f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(green, 5000));
            ConsoleHost.Remoter.StopPump();
            // After the stop, the same pixel must drop to 150 or below.
            Assert.True(ConsoleHost.PumpUntil(() => !green(), 5000));

            // Clicking the instrument image shows the top form, as its navigator node does.
            Globals.ReturnHome_Click(null, null);
            // OnClick is protected, so it is reached through typeof(Control) by reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(image, new object[] { System.EventArgs.Empty });
            ConsoleHost.Pump(300);
            // The top form must be both the active MDI child and visible, as the navigator's node
            // would leave it.
            Assert.IsType<AcquityQSMTopForm>(ConsoleHost.Main.ActiveMdiChild);
            Assert.True(ConsoleHost.Main.ActiveMdiChild.Visible);
        }

        [Fact]
        public void ValuesShowInFullAndTheControlPanelWhole()
        {
            // TopForm waits for online and selects the first navigator node, so the top form
            // exists before its labels are measured.
            AcquityQSMTopForm top = ConsoleHost.TopForm();
            QSMControlPanel panel = ConsoleHost.Find<QSMControlPanel>(ConsoleHost.Main);
            // The vent valve's system-position text, measured below in the three labels that can
            // show it.
            string mixer1 = ConsoleHost.Enum("tVentValveState", "VentValveStateSystemPosition_1");
            Control units = ConsoleHost.Control<Control>(top, "degasserPressureUnits");
            // The units label is filled from status, so it is measured only once it has text.
            Assert.True(ConsoleHost.PumpUntil(() => units.Text.Length > 0, 4000));
            using (Graphics g = top.CreateGraphics())
            {
                foreach (Control label in new Control[] { ConsoleHost.Control<Control>(top, "ventValve"), ConsoleHost.Control<Control>(panel, "mixerBox"),
                    ConsoleHost.Control<Control>(ConsoleHost.Find<AcquityQSMStatusControlLarge>(ConsoleHost.Main), "ventValve") })
                    Assert.True(g.MeasureString(mixer1, label.Font).Width <= label.ClientSize.Width, label.Name);
                Assert.True(g.MeasureString(units.Text, units.Font).Width <= units.ClientSize.Width);
                // The performance form must already be an MDI child; First throws otherwise.
                Control maximum = ConsoleHost.Control<Control>(ConsoleHost.Main.MdiChildren.OfType<AcquityQSMPerformanceForm>().First(), "label10");
                Assert.True(g.MeasureString(maximum.Text, maximum.Font).Width <= maximum.ClientSize.Width);
            }
            // The system toolbar and the top form's toolbar are as wide as their buttons.
            foreach (ToolBar bar in new ToolBar[] { ConsoleHost.Main.ToolBar, top.ToolBar })
                foreach (ToolBarButton button in bar.Buttons)
                    Assert.True(button.Rectangle.Right <= bar.ClientSize.Width, button.Text);

            // The start gives the control panel its whole height; with no alarm, the state text
            // leaves the console button (the liters-threshold warning) free.
            Assert.True(ConsoleHost.Control<Control>(panel, "parameters").Bottom <= panel.Height);
            // With no alarm the help control is hidden, so the state text is free to lay out as
            // checked next.
            Assert.False(ConsoleHost.Control<Control>(panel, "alarmHelp").Visible);
            // The state text's bounds must not overlap the panel's console button.
            Assert.False(ConsoleHost.Control<Control>(panel, "stateText").Bounds.IntersectsWith(ConsoleHost.Find<CPConsoleButton>(panel).Bounds));
        }
    }
}
