/*
 * Drives the console's interactive display and performance form through the host's main window.
 * Each test opens a form through the navigator, changes the instrument directly or by invoking the
 * form's private event handlers through reflection, then polls until the form's control text
 * matches the status value the adapter reports. Modal dialogs raised by a handler are answered
 * with ConsoleHost.Answer, whose callback sets controls and closes the dialog. Taking control
 * makes the remote system interactive and the instrument exclusive, so the tests that take control
 * also give it back, either in a finally block or by leaving through the top form.
 */
using System;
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
    /// The interactive display (schematic): taking control, live status, set GPV, set vent valve,
    /// detail pop-ups; the performance form's values.
    /// </summary>
    public class InteractiveDisplayTests
    {
        /// <summary>A value of the device stand-in's status, as the console's adapter reports it.</summary>
        private static string Status(string name) => ConsoleHost.Status(ConsoleHost.Instrument, name);

        /// <summary>Opens a form through its navigator node (0 interactive display, 1 performance).</summary>
        private static T Open<T>(int node) where T : Form
        {
            // Nodes[0] is the first top-level navigator node and node picks its child; after
            // pumping, the new form must be the active MDI child, or IsType fails.
            QSMConsole.MainForm main = ConsoleHost.Main;
            main.Navigator.SelectedNode = main.Navigator.Nodes[0].Nodes[node];
            ConsoleHost.Pump(500);
            Assert.IsType<T>(main.ActiveMdiChild);
            return (T)main.ActiveMdiChild;
        }

        /// <summary>Runs a form's event handler as its control's event does.</summary>
        private static void Click(object form, string handler)
        {
            // Only non-public instance methods are searched; the form itself is passed as sender,
            // as a control's event would pass it.
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                method.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so an assertion or error inside the
                // handler reaches the test unwrapped.
                throw e.InnerException;
            }
        }

        private static string Text(Control form, string name)
        {
            // The control is found by name through ConsoleHost.Control and only its Text is read.
            return ConsoleHost.Control<Control>(form, name).Text;
        }

        [Fact]
        public void SchematicTakesControlShowsLiveStatusAndReturnsControl()
        {
            AcquityQSMSchematicForm form = Open<AcquityQSMSchematicForm>(0);
            IRemoteSystem system = Globals.Remote.RemoteSystem;
            // The toolbar with the take-control button is not covered by the schematic.
            Assert.False(form.ToolBar.Bounds.IntersectsWith(ConsoleHost.Control<Control>(form, "schematicPanel").Bounds));
            try
            {
                // The first click takes control: IsInteractive must be true at once, while
                // exclusivity is polled for up to 3000 ms.
                Click(form, "ActivateSchematic_Click");
                Assert.True(system.IsInteractive);
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Instrument.IsExclusive, 3000));

                // Flow 0.75 with composition 40/30/20/10 for A to D; the labels then show A as
                // "40.0" and D as "10.0", each with one decimal.
                ConsoleHost.Instrument.SetFlow(0.75F, 40, 30, 20, 10);
                Assert.True(ConsoleHost.PumpUntil(() => Text(form, "flowRateSystem").StartsWith("0.75"), 5000));
                Assert.StartsWith("40.0", Text(form, "compositionA"));
                Assert.StartsWith("10.0", Text(form, "compositionD"));
                // The vent valve label must equal the status string exactly, but solventSelectD
                // only has to end with the status position.
                Assert.Equal(Status("VentValveState"), Text(form, "ventValve"));
                Assert.EndsWith(Status("SolventSelectionValveDPosition"), Text(form, "solventSelectD"));
                Assert.NotEqual("", Text(form, "pressureLeft"));
                ConsoleStatusLED led = ConsoleHost.Control<ConsoleStatusLED>(form, "statusLed");
                // The LED's mode is compared with the LedState status after StringToMode converts
                // it, polled for up to 3 s.
                Assert.True(ConsoleHost.PumpUntil(() => led.StringToMode(Status("LedState")) == led.Mode, 3000));

                // A composition value opens the flow form on that value.
                bool flowForm = false;
                // Cancel closes the flow dialog; the test only checks that it opened.
                ConsoleHost.Answer<AcquityQSMFlowForm>(() => Click(form, "CompositionB_Click"),
                    dialog => { flowForm = true; dialog.DialogResult = DialogResult.Cancel; });
                Assert.True(flowForm);

                // Returning control releases the pump and tells the user so.
                string caption = null;
                // The same handler clicked again gives control back, and the ConsoleForm box it
                // raises is answered with OK after its caption is read.
                ConsoleHost.Answer<ConsoleForm>(() => Click(form, "ActivateSchematic_Click"),
                    box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
                Assert.NotNull(caption);
                Assert.False(system.IsInteractive);
                Assert.True(ConsoleHost.PumpUntil(() => !ConsoleHost.Instrument.IsExclusive, 3000));
            }
            finally
            {
                // Runs if an assertion failed while still in control, so the next test does not
                // start interactive.
                if (system.IsInteractive)
                    system.ReleaseInteractive();
            }
        }

        [Fact]
        public void LeavingTheInteractiveDisplayReturnsControlEachTime()
        {
            // Two rounds, so giving control back by leaving must also work a second time.
            for (int i = 0; i < 2; i++)
            {
                Click(Open<AcquityQSMSchematicForm>(0), "ActivateSchematic_Click");
                IRemoteSystem system = Globals.Remote.RemoteSystem;
                Assert.True(system.IsInteractive);
                string caption = null;
                // Going to the top form while in control raises a ConsoleForm box; after OK,
                // IsInteractive must be false.
                ConsoleHost.Answer<ConsoleForm>(() => ConsoleHost.TopForm(), box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
                Assert.NotNull(caption);
                Assert.False(system.IsInteractive);
            }
        }

        [Fact]
        public void MenusAndFirstToolbarLampShowBelowTheMenuBar()
        {
            // The same check runs on the top form, the schematic and the performance form.
            foreach (Form form in new Form[] { ConsoleHost.TopForm(), Open<AcquityQSMSchematicForm>(0), Open<AcquityQSMPerformanceForm>(1) })
            {
                MenuControl menu = form.Controls.OfType<MenuControl>().First();
                // Controls before the menu in Controls are above it in z-order, so none of them
                // that is visible may overlap the menu.
                Assert.DoesNotContain(form.Controls.Cast<Control>().TakeWhile(c => c != menu), c => c.Visible && c.Bounds.IntersectsWith(menu.Bounds));
                // The first toolbar must start at or below the menu's bottom edge.
                Assert.True(form.Controls.OfType<ConsoleToolBar>().First().Top >= menu.Bottom);
            }
        }

        [Fact]
        public void SetGPVOpensValvesAtOnceAndCloseRestoresFlow()
        {
            AcquityQSMSchematicForm form = Open<AcquityQSMSchematicForm>(0);
            // Flow 0.6 with 70/30 on A and B is the state the dialog saves and later restores.
            ConsoleHost.Instrument.SetFlow(0.6F, 70, 30, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => Status("TargetFlowRate").StartsWith("0.6"), 3000));

            string gpvB = null, gpvNone = null;
            ConsoleHost.Answer<AcquityQSMSetGPVForm>(() => Click(form, "GPVLabel_Click"), dialog =>
            {
                // Choosing B must set OpenGPV to "1" while the dialog is still open; the value is
                // recorded here and asserted only after Answer returns.
                ConsoleHost.Control<RadioButton>(dialog, "bCheckBox").Checked = true;
                ConsoleHost.PumpUntil(() => Status("OpenGPV") == "1", 3000);
                gpvB = Status("OpenGPV");
                ConsoleHost.Control<RadioButton>(dialog, "noneCheckBox").Checked = true;
                // Choosing none must set OpenGPV to "-1".
                ConsoleHost.PumpUntil(() => Status("OpenGPV") == "-1", 3000);
                gpvNone = Status("OpenGPV");
                ConsoleHost.Control<Button>(dialog, "closeButton").PerformClick();
            });
            Assert.Equal("1", gpvB);
            Assert.Equal("-1", gpvNone);

            // Closing puts back the flow and composition saved when the dialog opened.
            Assert.True(ConsoleHost.PumpUntil(() => Status("CompositionA").StartsWith("70"), 3000));
            Assert.StartsWith("0.6", Status("TargetFlowRate"));
            Assert.StartsWith("30", Status("CompositionB"));
        }

        [Fact]
        public void SetVentValvePreselectsCurrentPositionOkSetsItCancelChangesNothing()
        {
            AcquityQSMSchematicForm form = Open<AcquityQSMSchematicForm>(0);
            // Sets the system position and waits until the label shows it; that status text is
            // kept in mixer.
            ConsoleHost.Instrument.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION);
            ConsoleHost.Pump(300);
            string mixer = Status("VentValveState");
            Assert.True(ConsoleHost.PumpUntil(() => Text(form, "ventValve") == mixer, 5000));

            // OK: the dialog shows the current position; the other one chosen reaches the device.
            bool preselected = false, shown = false;
            ConsoleHost.Answer<AcquityQSMSetVentValveForm>(() => Click(form, "ventValve_Click"), dialog =>
            {
                // The system position must appear as mixer1Check already checked when the dialog
                // opens.
                preselected = ConsoleHost.Control<RadioButton>(dialog, "mixer1Check").Checked;
                ConsoleHost.Control<RadioButton>(dialog, "ventCheck").Checked = true;
                Button ok = ConsoleHost.Control<Button>(dialog, "okButton");
                // ok.Bounds is in its parent's coordinates, so it must lie wholly inside the
                // parent's client area.
                shown = ok.Parent.ClientRectangle.Contains(ok.Bounds);
                ok.PerformClick();
            });
            Assert.True(preselected);
            Assert.True(shown);
            // Waits until the device leaves the recorded position, then keeps the new text as
            // vent.
            Assert.True(ConsoleHost.PumpUntil(() => Status("VentValveState") != mixer, 3000));
            string vent = Status("VentValveState");
            Assert.True(ConsoleHost.PumpUntil(() => Text(form, "ventValve") == vent, 5000));

            // Cancel: another choice is not sent.
            ConsoleHost.Answer<AcquityQSMSetVentValveForm>(() => Click(form, "ventValve_Click"), dialog =>
            {
                // A different choice is made and then cancelled.
                ConsoleHost.Control<RadioButton>(dialog, "closeCheck").Checked = true;
                ConsoleHost.Control<Button>(dialog, "cancelButton").PerformClick();
            });
            // A change that must not happen cannot be polled for, so a fixed 1500 ms pause is
            // followed by checks that nothing moved.
            ConsoleHost.Pump(1500);
            Assert.Equal(vent, Status("VentValveState"));
            Assert.Equal(vent, Text(form, "ventValve"));
        }

        [Fact]
        public void DetailPopupsShowStatusValues()
        {
            // The private field info holds the detail pop-up form; it is read through reflection.
            FieldInfo info = typeof(AcquityQSMSchematicForm).GetField("info", BindingFlags.Instance | BindingFlags.NonPublic);
            // Before the first status has arrived the details show nothing, and do not throw.
            using (AcquityQSMSchematicForm early = new AcquityQSMSchematicForm(ConsoleHost.Instrument, ConsoleHost.TopForm()))
            {
                // A form that was never opened and has no status yet runs all three detail
                // handlers, and info must stay null.
                foreach (string handler in new[] { "pressureLeftDetail_Click", "pressureRightDetail_Click", "ledPanelDetail_Click" })
                    Click(early, handler);
                Assert.Null(info.GetValue(early));
            }
            AcquityQSMSchematicForm form = Open<AcquityQSMSchematicForm>(0);
            // A non-empty vent valve label shows that status has arrived before the details are
            // opened.
            Assert.True(ConsoleHost.PumpUntil(() => Text(form, "ventValve") != "", 5000));
            Click(form, "pressureLeftDetail_Click");
            // The left pressure detail must contain the transducer offset, localized with the same
            // call and arguments used here.
            Assert.Contains(Globals.LocalizePressure(Status("PrimaryPressureTransducerOffset"), 3), ((Form)info.GetValue(form)).Controls[0].Text);
            Click(form, "ledPanelDetail_Click");
            // The LED panel detail must contain the raw P24VDC status text.
            Assert.Contains(Status("P24VDC"), ((Form)info.GetValue(form)).Controls[0].Text);
            ((Form)info.GetValue(form)).Hide();
        }

        [Fact]
        public void PerformanceFormShowsDeviceValuesLive()
        {
            AcquityQSMPerformanceForm form = Open<AcquityQSMPerformanceForm>(1);
            // Flow 0.5 on 100% A, then the three values are polled together for up to 5 s.
            ConsoleHost.Instrument.SetFlow(0.5F, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => Text(form, "CompressibilityLeft") == Status("Compressibility")
                && Text(form, "CDRatioLeft") == Status("CompressionToDecompressionRatio")
                && Text(form, "maxRipple") == Globals.LocalizePressure(Status("PressureRippleMax")), 5000));
            // Once the poll succeeds, the ripple minimum and delta are compared directly,
            // localized as pressures.
            Assert.Equal(Globals.LocalizePressure(Status("PressureRippleMin")), Text(form, "minRipple"));
            Assert.Equal(Globals.LocalizePressure(Status("PressureRippleDelta")), Text(form, "deltaRipple"));
            // Each value fits its label's height (a label too low for its font draws no text).
            foreach (string name in new[] { "CompressibilityLeft", "CDRatioLeft", "minRipple", "maxRipple", "deltaRipple" })
            {
                Label value = ConsoleHost.Control<Label>(form, name);
                // Fails, naming the label, when the label is shorter than its PreferredHeight.
                Assert.True(value.PreferredHeight <= value.Height, name);
            }
        }
    }
}
