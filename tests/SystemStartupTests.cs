/*
 * Drives the system startup dialog opened from the console's System menu and toolbar, and reads
 * instrument status from the startup runner's own instrument. The tests check priming and the
 * final flow, settings kept across reopenings and in both runner models' stores, refusal of a bad
 * composition, the licence-hidden shutdown item, and stop flow on shutdown. All tests share the
 * one console host, its instrument and the equilibration control, so several reset the pump before
 * or after they run.
 */
using System.Linq;
using System.Reflection;
using Crownwood.DotNetMagic.Menus;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// System startup and shutdown: the startup dialog from the system menu and toolbar, run and advanced
    /// through the runner and RemoterQSM, settings kept in each store, and the refusals.
    /// </summary>
    public class SystemStartupTests
    {
        /// <summary>
        /// The same object is cast in this class to IStartupFormManager, IStartupFormManager2 and
        /// IStartupShutdownFormManager as each test needs.
        /// </summary>
        private static IFormManager FormManager { get { return ConsoleHost.Main.FormManager; } }

        private static ToolStripMenuItem SystemMenuItem(string key)
        {
            // The first item of the main menu is taken as the System menu.
            ToolStripMenuItem system = (ToolStripMenuItem)ConsoleHost.Main.Menu.Items[0];
            system.ShowDropDown();   // the menu updates its items as it opens
            system.HideDropDown();
            // Items are matched by their shown text, so the key is first turned into text through
            // ConsoleHost.Text; First throws if no item matches.
            return system.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == ConsoleHost.Text(key));
        }

        /// <summary>Read from RemoterQSM itself (the startup runner's instrument), not the adapter's cached copy.</summary>
        private static string Status(string name)
        {
            // CompatStartupFormManager from IStartupFormManager2 is itself cast to IFormManager,
            // and its Instrument to IRemoteQSM.
            return ConsoleHost.Status((IRemoteQSM)((IFormManager)((IStartupFormManager2)FormManager).CompatStartupFormManager).Instrument, name);
        }

        private static AcquityQSMFlowControl EquilControl
        {
            // Tests set and read the final flow and the four percentages through this control.
            get { return (AcquityQSMFlowControl)((IStartupFormManager)FormManager).EquilControl; }
        }

        [Fact]
        public void SystemStartupPrimesLinesThenSetsFinalFlowAndKeepsSettings()
        {
            // Resetting the pump, selecting no solvent and setting the vent valve to its system
            // position gives a known state, so the status read later comes from this run.
            ConsoleHost.Instrument.ResetPump();
            ConsoleHost.Instrument.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_NONE);
            ConsoleHost.Instrument.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION);
            // A Stop flow before the startup must not make it abort.
            AcquityQSMGlobals.StopFlow_Click(null, System.EventArgs.Empty);

            // These flags are set inside the dialog callback and checked only after Answer
            // returns.
            bool primedA = false, primedB = false, advanced = false;
            // Answer runs the menu click that shows SysStartupForm and runs the callback on that
            // dialog.
            ConsoleHost.Answer<SysStartupForm>(SystemMenuItem("TopForm_MenuSysStartup").PerformClick, dlg =>
            {
                // Only A1 and B1 are left checked; every other prime box is cleared.
                foreach (CheckBox box in ((IStartupFormManager)FormManager).PrimeControl.Controls.OfType<CheckBox>())
                    box.Checked = box.Name == "primeA1" || box.Name == "primeB1";
                // A prime time of 0.1 keeps the run short.
                ConsoleHost.Control<Control>(dlg, "primeTime").Text = "0.1";
                // 60 + 40 + 0 + 0 = 100; these values come back below as "0.400 60.0 40.0 0.0
                // 0.0".
                EquilControl.Flow = "0.4";
                EquilControl.Pct1 = "60";
                EquilControl.Pct2 = "40";
                EquilControl.Pct3 = "0";
                EquilControl.Pct4 = "0";
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick();

                Button continueButton = ConsoleHost.Control<Button>(dlg, "continueButton");
                // Polls for up to 25 s until Continue is enabled; the |= keeps a 100.0 composition
                // seen at any single poll, and primedA also needs a non-empty Function.
                ConsoleHost.PumpUntil(() =>
                {
                    primedA |= Status("Function") != "" && Status("CompositionA") == "100.0";
                    primedB |= Status("CompositionB") == "100.0";
                    return continueButton.Enabled;
                }, 25000);
                // The result of PumpUntil is discarded, so whether Continue ended up enabled is
                // read here.
                advanced = continueButton.Enabled;
                continueButton.PerformClick();
                // A Start button enabled again is taken as the end of the run.
                ConsoleHost.PumpUntil(() => ConsoleHost.Control<Button>(dlg, "startButton").Enabled, 5000);
                dlg.Close();
            });

            Assert.True(primedA && primedB && advanced);
            // Status is passed to Select as a function; the five values are joined with spaces and
            // compared to one string.
            Assert.True(ConsoleHost.PumpUntil(() => "0.400 60.0 40.0 0.0 0.0" == string.Join(" ",
                new[] { "Flow", "CompositionA", "CompositionB", "CompositionC", "CompositionD" }.Select(Status)), 5000));
            // The user looks at the top form through the navigator (another test may have left another form in front).
            AcquityQSMTopForm top = ConsoleHost.TopForm();
            // Only prefixes are checked, so the boxes' number format is not pinned.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(top, "flowBox").Text.StartsWith("0.4")
                && ConsoleHost.Control<Control>(top, "pct1Box").Text.StartsWith("60"), 5000));

            // Reopened, the dialog shows the settings kept through RemoterQSM, not what its controls last held.
            Assert.Contains("<FinalFlowRate>0.400</FinalFlowRate>", ((IRemoteStartup)ConsoleHost.Instrument).RestoreSettings(false, false));
            // Flow and primeA1 are changed outside the dialog; reopening is expected to discard
            // both.
            EquilControl.Flow = "1";
            ((IStartupFormManager)FormManager).PrimeControl.Controls.OfType<CheckBox>().First(b => b.Name == "primeA1").Checked = false;
            string flow = null;
            // c1 starts true and a1, b1 false, so the assertion fails if the callback never runs.
            bool a1 = false, b1 = false, c1 = true;
            ConsoleHost.Answer<SysStartupForm>(SystemMenuItem("TopForm_MenuSysStartup").PerformClick, dlg =>
            {
                flow = EquilControl.Flow;
                a1 = ConsoleHost.Control<CheckBox>(dlg, "primeA1").Checked;
                b1 = ConsoleHost.Control<CheckBox>(dlg, "primeB1").Checked;
                c1 = ConsoleHost.Control<CheckBox>(dlg, "primeC1").Checked;
                ConsoleHost.Control<Button>(dlg, "cancelButton").PerformClick();
            });
            // Flow is parsed with the invariant format because its text uses '.' as the decimal
            // point.
            Assert.Equal(0.4f, float.Parse(flow, System.Globalization.NumberFormatInfo.InvariantInfo));
            Assert.True(a1 && b1 && !c1);
            ConsoleHost.Instrument.ResetPump();
        }

        [Fact]
        public void SystemToolBarStartupOpensTheStartupAndRunsIt()
        {
            ConsoleHost.Instrument.ResetPump();
            // The toolbar button is found by its Tag, not by text.
            ToolBarButton button = ConsoleHost.Main.ToolBar.Buttons.Cast<ToolBarButton>().First(b => Equals(b.Tag, ConsoleToolBar.ToolButton.SystemStartup));
            bool priming = false;
            // ToolBarButton has no PerformClick, so the protected ToolBar.OnButtonClick is called
            // through reflection to raise the click.
            ConsoleHost.Answer<SysStartupForm>(() => typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ConsoleHost.Main.ToolBar, new object[] { new ToolBarButtonClickEventArgs(button) }), dlg =>
            {
                foreach (CheckBox box in ((IStartupFormManager)FormManager).PrimeControl.Controls.OfType<CheckBox>())
                    box.Checked = box.Name == "primeA1";
                ConsoleHost.Control<Control>(dlg, "primeTime").Text = "0.1";
                EquilControl.Flow = "0.4";
                EquilControl.Pct1 = "100";
                EquilControl.Pct2 = EquilControl.Pct3 = EquilControl.Pct4 = "0";
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick();
                // Waits up to 5 s for the prime function, whose text ConsoleHost.Enum looks up,
                // with composition A at 100.0.
                priming = ConsoleHost.PumpUntil(() => Status("Function") == ConsoleHost.Enum("tFunction", "FunctionPrime_1002") && Status("CompositionA") == "100.0", 5000);
                dlg.Close();
            });
            Assert.True(priming);
            ConsoleHost.Instrument.ResetPump();
        }

        [Fact]
        public void ValidateRefusesBadCompositionAndShutdownItemIsRefusedByLicence()
        {
            Assert.False(Globals.IsAMTSupportedAndLicensed);
            // The shutdown command is hidden because the licence check above is false.
            Assert.False(((MenuCommand)SystemMenuItem("TopForm_MenuSysShutdown").Tag).Visible);

            EquilControl.Flow = "0.4";
            EquilControl.Pct1 = "60";
            // 60 + 60 = 120, over 100, so Validate is expected to refuse; the message box it shows
            // is closed by Answer.
            EquilControl.Pct2 = "60";
            EquilControl.Pct3 = "0";
            EquilControl.Pct4 = "0";
            bool valid = true;
            string msg;
            ConsoleHost.Answer<ConsoleForm>(() => valid = ((IStartupFormManager)FormManager).Validate(out msg), box => box.Close());
            Assert.False(valid);
        }

        [Fact]
        public void ShutdownWithStopFlowStopsThePumpAndKeepsTheChoice()
        {
            ConsoleHost.Instrument.SetFlow(0.3f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => Status("Flow") == "0.300", 5000));
            ConsoleHost.Answer<SysShutdownForm>(() =>
            {
                using (SysShutdownForm form = new SysShutdownForm(true, true))
                    form.ShowDialog();
            }, dlg =>
            {
                ConsoleHost.Control<CheckBox>(dlg, "StopFlowCheckBox").Checked = true;
                // OK shows a ConsoleForm message, which is closed; the dialog is closed here only
                // if it is still visible afterwards.
                ConsoleHost.Answer<ConsoleForm>(ConsoleHost.Control<Button>(dlg, "okButton").PerformClick, box => box.Close());
                if (dlg.Visible)
                    dlg.Close();
            });
            Assert.True(ConsoleHost.PumpUntil(() => Status("Flow") == "0.000", 5000));

            IStartupShutdownFormManager shutdown = (IStartupShutdownFormManager)FormManager;
            // The first shutdown option is taken as stop flow; after persisting, it is expected to
            // hold the kept choice "true", not the local edit to "false".
            ShutdownOption stopFlow = (ShutdownOption)shutdown.ShutdownOptions[0];
            stopFlow.value = "false";
            shutdown.PersistShutdownSettings(false, false);
            Assert.Equal("true", stopFlow.value);
        }

        [Fact]
        public void RunnersKeepTheirSettingsAfterDefaultsAndAStopFlowDoesNotAbortTheNext()
        {
            // R model: the settings file through rCompatQSMStartupSettings, edited after Defaults.
            IStartup runner = (IStartup)((IStartupFormManager2)FormManager).CompatStartupFormManager;
            ((IStartupFormManager)runner).Log = new MessageLog();
            // The runner's EquilControl is a separate control from the form manager's.
            AcquityQSMFlowControl flow = (AcquityQSMFlowControl)((IStartupFormManager)runner).EquilControl;
            runner.RestoreSettings();
            // Defaults comes after Restore and the flow edit after both, so the stored 0.7 shows
            // the edit wins over defaults.
            runner.DefaultSettings();
            flow.Flow = "0.7";
            runner.StoreSettings();
            // A separate settings object under the instrument id reads the stored value back.
            rCompatQSMStartupSettings stored = new rCompatQSMStartupSettings(ConsoleHost.InstrumentId, false);
            stored.Restore();
            Assert.Equal(0.7f, stored.Parameters.finalFlowRate);
            flow.Flow = "1";
            runner.RestoreSettings();
            // Restore overwrites the 1 and writes the flow with three decimals.
            Assert.Equal("0.700", flow.Flow);
            rQSMStartupParameters mixer = new rQSMStartupParameters();
            mixer.mixerPosition = 6;
            // Parameters made from another's string form keep mixerPosition.
            Assert.Equal(6, new rQSMStartupParameters(mixer.ToString()).mixerPosition);

            // The other model: the registry through CompatQSMStartupSettings.
            QSMFormManagerCompatibility compat = new QSMFormManagerCompatibility(null, ConsoleHost.InstrumentId);
            // Each runner gets a fresh MessageLog before its first call.
            compat.Log = new MessageLog();
            compat.RestoreSettings();
            foreach (CheckBox box in compat.PrimeControl.Controls.OfType<CheckBox>())
                box.Checked = false;
            ((AcquityQSMFlowControl)compat.EquilControl).Flow = "0.6";
            compat.StoreSettings();
            // A new instance reads back what the previous one stored.
            QSMFormManagerCompatibility next = new QSMFormManagerCompatibility(null, ConsoleHost.InstrumentId);
            next.Log = new MessageLog();
            next.RestoreSettings();
            Assert.Equal("0.600", ((AcquityQSMFlowControl)next.EquilControl).Flow);

            // A Stop flow given before the run does not abort it: it reaches its interactive stage.
            AcquityQSMGlobals.StopFlow_Click(null, System.EventArgs.Empty);
            // RunStartup returns true when the run starts; it is interrupted once Interactive is
            // reached so it does not keep running.
            Assert.True(next.RunStartup());
            Assert.True(ConsoleHost.PumpUntil(() => next.StartupState == StState.Interactive, 8000));
            next.InterruptStartup();

            // A run that fails (no instrument under the id) ends, and says so.
            QSMFormManagerCompatibility unknown = new QSMFormManagerCompatibility(null, "QSM#none");
            unknown.Log = new MessageLog();
            // With no instrument under this id, RunStartup still returns true; after one second of
            // pumping, the state is back to NotStarted.
            Assert.True(unknown.RunStartup());
            ConsoleHost.Pump(1000);
            Assert.Equal(StState.NotStarted, unknown.StartupState);
        }
    }
}
