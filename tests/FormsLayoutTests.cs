/*
 * Builds each console form, dialog and control over the host's remote instrument and checks its
 * layout, collecting every problem into one list so that the single test reports all of them at
 * once. Show and ShowModal each add an ErrorListener to Trace.Listeners only while their form
 * runs, so trace lines containing " Error [" written in that window become failures as well.
 * ShowControl puts a control on an autosizing Form and passes it to Show. CheckLayout walks the
 * control tree recursively, and the test asserts at the end that the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.SolventLibrary;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// Each form, dialog and control of the console, created as its callers create it
    /// over the host's remote instrument, shows its controls laid out from its .resx, and nothing
    /// throws (nor logs an exception) on the way.
    /// </summary>
    public class FormsLayoutTests
    {
        /// <summary>Collects the error lines the console's trace log writes.</summary>
        private class ErrorListener : TraceListener
        {
            /// <summary>
            /// Filled only by WriteLine; Write is ignored, so a message written in pieces through
            /// Write is never seen.
            /// </summary>
            public readonly List<string> Errors = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message)
            {
                // Only lines containing " Error [" (space and bracket included) count; every other
                // trace line passes without a failure.
                if (message != null && message.Contains(" Error ["))
                    Errors.Add(message);
            }
        }

        /// <summary>Shows a form, lets it run, checks its layout and closes it.</summary>
        private static void Show(Form form, string name, List<string> failures)
        {
            ErrorListener listener = new ErrorListener();
            // Added before Show so errors logged while the form loads are caught, and removed in
            // finally so it does not collect lines from the next form.
            Trace.Listeners.Add(listener);
            try
            {
                form.Show();
                ConsoleHost.Pump(250);
                CheckLayout(form, name, failures);
                form.Close();
                ConsoleHost.Pump(100);
            }
            catch (Exception e)
            {
                // An exception from showing, checking or closing becomes a failure named after the
                // form instead of ending the test, so the forms after it are still checked.
                failures.Add(name + ": " + e);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                // Disposed in finally, so a form whose Show threw is released too.
                form.Dispose();
            }
            // Logged errors are reported after the listener is removed, whether or not an
            // exception was caught.
            foreach (string error in listener.Errors)
                failures.Add(name + " logged: " + error);
        }

        /// <summary>Shows a control on a plain form of its own.</summary>
        private static void ShowControl(Func<Control> create, string name, List<string> failures)
        {
            Form host = new Form();
            // AutoSize lets the host grow to the control, so the control's buttons are not
            // reported cut off because of the default form size.
            host.AutoSize = true;
            try
            {
                // create() runs inside the try, so a throwing constructor is reported under the
                // control's name and Show is skipped.
                host.Controls.Add(create());
            }
            catch (Exception e)
            {
                failures.Add(name + ": " + e);
                return;
            }
            Show(host, name, failures);
        }

        /// <summary>Opens a modal dialog the way its caller does, checks it and closes it.</summary>
        private static void ShowModal<T>(Action open, string name, List<string> failures) where T : Form
        {
            // Set only inside the Answer callback; if no dialog of type T is answered, the failure
            // "did not show" is added.
            bool shown = false;
            ErrorListener listener = new ErrorListener();
            Trace.Listeners.Add(listener);
            try
            {
                ConsoleHost.Answer<T>(open, delegate (T dialog)
                {
                    shown = true;
                    // Layout failures found inside the callback go straight into the shared list.
                    CheckLayout(dialog, name, failures);
                    dialog.Close();
                });
            }
            catch (Exception e)
            {
                failures.Add(name + ": " + e);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            if (!shown)
                failures.Add(name + ": did not show");
            foreach (string error in listener.Errors)
                failures.Add(name + " logged: " + error);
        }

        /// <summary>The form has controls, each visible one has a size, and its buttons show whole.</summary>
        private static void CheckLayout(Control form, string name, List<string> failures)
        {
            // An empty form is a failure; the recursive check then finds nothing to check.
            if (form.Controls.Count == 0)
                failures.Add(name + ": no controls");
            CheckChildren(form, form, name, failures);
        }

        private static void CheckChildren(Control form, Control parent, string name, List<string> failures)
        {
            foreach (Control c in parent.Controls)
            {
                // continue also skips the children of a hidden control, so nothing under it is
                // checked.
                if (!c.Visible)
                    continue;
                // A zero or negative width or height on any visible control is reported.
                if (c.Width <= 0 || c.Height <= 0)
                    failures.Add(name + ": " + c.Name + " has no size");
                // The button's client rectangle goes to screen coordinates and back into the
                // form's, so nesting depth does not matter. Example: form client width 300, button
                // at x 250 and width 75 ends at 325, outside, so "cut off".
                if (c is ButtonBase && !form.ClientRectangle.Contains(form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))))
                    failures.Add(name + ": " + c.Name + " is cut off");
                CheckChildren(form, c, name, failures);
            }
        }

        [Fact]
        public void EachFormDialogAndControlShowsLaidOutWithoutException()
        {
            // The instrument is cast to IRemoteQSM because every form below is built over it.
            IFormManager fm = ConsoleHost.Main.FormManager;
            IRemoteQSM remote = (IRemoteQSM)fm.Instrument;
            List<string> failures = new List<string>();

            // top is built first because the schematic and performance forms take it, and it is
            // shown and disposed only after both of them.
            AcquityQSMTopForm top = new AcquityQSMTopForm(remote);
            Show(new AcquityQSMSchematicForm(remote, top), "schematic", failures);
            Show(new AcquityQSMPerformanceForm(remote, top), "performance", failures);
            Show(top, "top", failures);
            Show(new AcquityQSMFlowForm(remote), "flow form", failures);
            Show(new AcquityQSMWetPrimeForm(remote), "wet prime", failures);
            Show(new AcquityQSMSetGPVForm(remote), "set GPV", failures);
            Show(new AcquityQSMSetVentValveForm(remote, "Vent"), "set vent valve", failures);
            Show(new rQSMSetVolumesForm(remote), "volumes", failures);
            Show(new AcquityQSMAutoPrimeConfigForm(remote), "auto prime", failures);
            Show(new AcquityQSMAutoShutdownConfigForm(remote), "auto shutdown", failures);
            Show(new CoreQSMLeakTest(remote), "leak test", failures);
            Show(new CoreQSMDegasserHealthCheckTest(remote), "degasser health check", failures);
            Show(new AcquityQSMManualPlungerCtrl(remote), "manual plunger", failures);
            // Startup is modal, so it goes through ShowModal, with RunStartup opening it as its
            // caller does.
            ShowModal<SysStartupForm>(SysStartupForm.RunStartup, "startup", failures);
            SysShutdownForm shutdown = new SysShutdownForm(true, true);
            // ApplyDefaults runs before showing, so the form is checked with its defaults filled
            // in.
            shutdown.ApplyDefaults();
            Show(shutdown, "shutdown", failures);
            ReportLib.SummaryForm summary = new ReportLib.SummaryForm();
            summary.SetInstrumentCaption(remote.Name);
            // The summary gets the form manager's maintenance-report XML, read through the
            // IMaintenanceReport cast.
            summary.SetData(((IMaintenanceReport)fm).DetailXml);
            Show(summary, "summary", failures);
            Show(new ModuleInformation("H100", "1.0", "0", "1.0", "1.0"), "module information", failures);
            Show(new AddLogEntry(), "add log entry", failures);
            Show(new SetMaintenanceLevelForm("Volume", new Talrelor.Controls.CounterControl(), Identity.Info(), "HelpID_PumpedVolume"),
                "set maintenance level", failures);
            Show(new LeakDetectorForm(ConsoleHost.Main), "leak detector form", failures);
            SolventLibraryForm library = new SolventLibraryForm();
            library.HasBufferSystems = true;
            Show(library, "solvent library", failures);

            // panel is assigned inside the first lambda so the console button is built on the same
            // panel; if that constructor throws, the button receives null.
            QSMControlPanel panel = null;
            ShowControl(() => panel = new QSMControlPanel(ConsoleHost.InstrumentId), "control panel", failures);
            ShowControl(() => new CPConsoleButton(panel, false), "CP console button", failures);
            ShowControl(() => new AcquityQSMStatusControlLarge(remote), "status control large", failures);
            ShowControl(() => new AcquityQSMLitersPumpedCounterControl(), "liters pumped counter", failures);
            ShowControl(() => new QSMInstrumentImage(remote.Name), "instrument image", failures);
            ShowControl(() => new CoreQSMBottleInstrumentImage("QSMBottles"), "bottle image", failures);

            // One assertion lists every failure, one per line.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
