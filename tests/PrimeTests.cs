/*
 * Drives the wet prime form, the seal wash prime and the wash plungers command through the top
 * form's menus, the system menu, the control panel's popup menu and buttons, then reads the
 * instrument's status fields to see that the device acted. Each test starts with Reset, and most
 * end with it. Reset resets the pump and waits until the Function status no longer reads as a
 * prime, because all the tests work on one shared instrument. The helpers read a status value by
 * name, tick exactly the named line boxes of the wet prime form, and flatten a control tree's text
 * so that a refusal message can be searched for.
 */
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// Wet prime, prime seal wash and wash plungers, from the start's menus and control panel.
    /// </summary>
    public class PrimeTests
    {
        /// <summary>
        /// Returns one named status value of the console's instrument as a string, so the tests
        /// compare it with enumeration texts or formatted numbers rather than with numeric codes.
        /// </summary>
        private static string Status(string name) => ConsoleHost.Status(ConsoleHost.Instrument, name);

        private static bool Priming
        {
            // A prime counts as running only while the Function status equals the displayed text
            // of the prime enumeration value, so a change in that resource text changes what
            // counts as priming.
            get { return Status("Function") == ConsoleHost.Enum("tFunction", "FunctionPrime_1002"); }
        }

        private static void Reset()
        {
            ConsoleHost.Instrument.ResetPump();
            // The wait lets the next step begin only once the prime has ended; its result is not
            // checked here, so a pump that keeps priming shows up later as a failed Priming
            // assertion.
            ConsoleHost.PumpUntil(() => !Priming, 3000);
        }

        private static void Tick(AcquityQSMWetPrimeForm dlg, params string[] boxes)
        {
            // Sets all nine line boxes and checks only the names passed, so Tick(dlg) clears them
            // all, and Tick(dlg, "aCheckBox") leaves A on with B, C and D1 to D6 off.
            foreach (string name in new[] { "aCheckBox", "bCheckBox", "cCheckBox", "d1CheckBox", "d2CheckBox", "d3CheckBox", "d4CheckBox", "d5CheckBox", "d6CheckBox" })
                ConsoleHost.Control<CheckBox>(dlg, name).Checked = boxes.Contains(name);
        }

        private static string AllText(Control c)
        {
            string s = c.Text;
            // Walks the tree depth first with the parent's text first, joining each piece with
            // "|". A message box with a label and a button gives "caption|label text|button text",
            // which lets Assert.Contains find a message at any depth.
            foreach (Control child in c.Controls) s += "|" + AllText(child);
            return s;
        }

        /// <summary>The top form's Control > Wet Prime menu item.</summary>
        private static ToolStripMenuItem WetPrimeMenuItem()
        {
            // Takes the first menu strip on the top form; First throws if the form has none.
            MenuStrip menu = ConsoleHost.TopForm().Controls.OfType<MenuStrip>().First();
            // The item is found by its localized resource texts, so the lookup follows whatever
            // language the resources supply.
            return ConsoleHost.MenuItem(menu, ConsoleHost.Text("TopForm_MenuControl"), ConsoleHost.Text("TopForm_MenuWetPrime"));
        }

        private static bool Ticked(Form dlg, string name)
        {
            return ConsoleHost.Control<CheckBox>(dlg, name).Checked;
        }

        [Fact]
        public void PrimeLinesAAndCFromTopFormMenuRunsOnDevice()
        {
            // Resetting first means a prime left over from an earlier test cannot satisfy the
            // Priming wait below.
            Reset();
            ToolStripMenuItem wetPrime = WetPrimeMenuItem();

            // The callback fills in the form opened by the click: prime by solvent line rather
            // than by composition, lines A and C only, a duration of 1 per line, then Start.
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(wetPrime.PerformClick, dlg =>
            {
                ConsoleHost.Control<CheckBox>(dlg, "primeBySolventLineCheckBox").Checked = true;
                ConsoleHost.Control<CheckBox>(dlg, "primeByCompositionCheckBox").Checked = false;
                Tick(dlg, "aCheckBox", "cCheckBox");
                ConsoleHost.Control<TextBox>(dlg, "durationPerLineTextBox").Text = "1";
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick();
            });

            // The device primes line A first; the start's control panel shows the prime running.
            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000), "device priming");
            // With only A and C ticked, composition A reads "100.0" at this point; the expected
            // string also fixes the one-decimal format of the status.
            Assert.Equal("100.0", Status("CompositionA"));
            // Searches the whole control panel, children included, for stateText; the [0] index
            // throws if nothing is found.
            Control panelState = ConsoleHost.Find<QSMControlPanel>(ConsoleHost.Main).Controls.Find("stateText", true)[0];
            // The panel's state text is checked with a longer wait than the device status, and it
            // only has to contain the prime text.
            Assert.True(ConsoleHost.PumpUntil(() => panelState.Text.Contains(ConsoleHost.Enum("tFunction", "FunctionPrime_1002")), 5000), "control panel shows the prime");
            // The reset comes before the form is reopened, so the stored-settings check runs with
            // the pump idle.
            Reset();

            // The system menu's prime form comes back with the settings stored.
            bool[] shown = null;
            ToolStripMenuItem sysPrime = ConsoleHost.MenuItem(ConsoleHost.Main.Menu, "System", ConsoleHost.Text("TopForm_MenuWetPrime"));
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(sysPrime.PerformClick, dlg =>
            {
                // The boxes are copied inside the callback because the form is closed before the
                // assertion runs. The expected true, false, true, false is the A and C choice kept
                // from the first run.
                shown = new[] { Ticked(dlg, "aCheckBox"), Ticked(dlg, "bCheckBox"), Ticked(dlg, "cCheckBox"), Ticked(dlg, "d1CheckBox") };
                Assert.Equal("1", ConsoleHost.Control<TextBox>(dlg, "durationPerLineTextBox").Text);
                // The form is closed without Start, so nothing may begin priming.
                dlg.Close();
            });
            Assert.Equal(new[] { true, false, true, false }, shown);
            // The half-second pause gives a prime that was started by mistake time to appear in
            // the status before the check.
            ConsoleHost.Pump(500);
            Assert.False(Priming);

            // The control panel's popup menu primes too.
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(() => ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuWetPrime")), dlg =>
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick());
            // The popup opens the form with the settings already stored, so clicking Start alone
            // is enough to start a prime.
            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000));
            Reset();
        }

        [Fact]
        public void WetPrimeRunsWithAutomaticPrimeOff()
        {
            Reset();
            float flow, time;
            // The current automatic prime flow and time are saved so that they can be put back at
            // the end of the test.
            ConsoleHost.Instrument.GetAutomaticPrimeConfiguration(out flow, out time);
            ConsoleHost.Instrument.SetAutomaticPrimeConfiguration(-1, -1);   // as the automatic prime dialog sends "off"
            ToolStripMenuItem wetPrime = WetPrimeMenuItem();
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(wetPrime.PerformClick, dlg => ConsoleHost.Control<Button>(dlg, "startButton").PerformClick());

            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000), "device priming");
            // The flow is read only after this pause, so the value checked is one published during
            // the prime.
            ConsoleHost.Pump(1500);   // the stand-in's timer updates its counters while priming
            string flowShown = Status("Flow");
            // Reset and restore both happen before any assertion, so a failed assert cannot leave
            // automatic prime switched off for later tests.
            ConsoleHost.Instrument.ResetPump();
            bool stopped = ConsoleHost.PumpUntil(() => !Priming, 3000);
            ConsoleHost.Instrument.SetAutomaticPrimeConfiguration(flow, time);
            // With automatic prime off, the status must show no flow, formatted to three decimals,
            // even while the prime runs.
            Assert.Equal("0.000", flowShown);
            Assert.True(stopped, "the stand-in still answers");
        }

        [Fact]
        public void WetPrimeRefusesBadInputAndAlreadyPriming()
        {
            Reset();
            ToolStripMenuItem wetPrime = WetPrimeMenuItem();
            // shown starts empty so that += can append to it; completed starts as null so a
            // callback that never ran fails the "87,5" check.
            string shown = "", completed = null;

            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(wetPrime.PerformClick, dlg =>
            {
                // In a culture with a decimal comma, the A percentage typed completes B.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Only this thread's culture is changed, and the finally block restores it, so
                // later code and tests keep their own culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    TextBox a = ConsoleHost.Control<TextBox>(dlg, "aPrimeTextBox");
                    a.Text = "12,5";
                    // Setting Text does not raise Validating, so the private handler is called by
                    // reflection. If the handler is renamed, GetMethod returns null and Invoke
                    // throws.
                    typeof(AcquityQSMWetPrimeForm).GetMethod("APrimeTextBox_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dlg, new object[] { a, new CancelEventArgs() });
                    // "12,5" is read as 12.5 under de-DE, which leaves 100 - 12.5 = 87.5 for B,
                    // written with a comma as "87,5".
                    completed = ConsoleHost.Control<TextBox>(dlg, "bPrimeTextBox").Text;
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                Button start = ConsoleHost.Control<Button>(dlg, "startButton");
                // No line ticked.
                ConsoleHost.Control<CheckBox>(dlg, "primeBySolventLineCheckBox").Checked = true;
                ConsoleHost.Control<CheckBox>(dlg, "primeByCompositionCheckBox").Checked = false;
                // Clearing every line box while priming by solvent line must make Start refuse
                // with the solvent selection message.
                Tick(dlg);
                // The message box's text is appended to shown; closing the box returns control to
                // the wet prime form, which is still open.
                ConsoleHost.Answer<ConsoleForm>(start.PerformClick, box => { shown += AllText(box); box.Close(); });
                // A composition that does not add up to 100.
                Tick(dlg, "aCheckBox");
                ConsoleHost.Control<CheckBox>(dlg, "primeByCompositionCheckBox").Checked = true;
                // A at 50 and B at 20 with only line A ticked are expected to fail the rule that
                // the composition adds up to 100.
                ConsoleHost.Control<TextBox>(dlg, "aPrimeTextBox").Text = "50";
                ConsoleHost.Control<TextBox>(dlg, "bPrimeTextBox").Text = "20";
                // The "#" separates the second message from the first inside shown.
                ConsoleHost.Answer<ConsoleForm>(start.PerformClick, box => { shown += "#" + AllText(box); box.Close(); });
                // A blank field: the form stays open.
                ConsoleHost.Control<TextBox>(dlg, "bPrimeTextBox").Text = "";
                // No message box is answered here, because the only expectation is that the form
                // stays visible after Start with a blank field.
                start.PerformClick();
                Assert.True(dlg.Visible);
                dlg.Close();
            });
            Assert.Equal("87,5", completed);
            Assert.Contains(ConsoleHost.Text("AcquityQSMWetPrimeForm_SolventSelectionError"), shown);
            Assert.Contains(ConsoleHost.Text("AcquityQSMSetComposition_Error"), shown);
            // The pause lets any prime started by one of the refused clicks appear before the
            // check that nothing is priming.
            ConsoleHost.Pump(1000);
            Assert.False(Priming);

            // Already priming: the menu tells so and opens no prime form.
            ConsoleHost.Instrument.PrimePump(1f, new[] { true, false, false, false, false, false }, new bool[6], new bool[6], new bool[6], false);
            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000));
            // shown is overwritten rather than appended to, so only the already-priming message is
            // searched for.
            ConsoleHost.Answer<ConsoleForm>(wetPrime.PerformClick, box => { shown = AllText(box); box.Close(); });
            Assert.Contains(ConsoleHost.Text("PumpAlreadyPrimingMessage"), shown);
            Reset();
        }

        [Fact]
        public void SealWashAndWashPlungersFromMenusAndControlPanel()
        {
            Reset();
            AcquityQSMTopForm top = ConsoleHost.TopForm();
            MenuStrip menu = top.Controls.OfType<MenuStrip>().First();
            // The expected status texts are looked up from the enumeration resources once and
            // compared as strings below.
            string sealPriming = ConsoleHost.Enum("tSealWashPumpState", "SealWashPumpStatePriming_2");
            string washing = ConsoleHost.Enum("tFunction", "FunctionWashPlungers_1008");

            // Top form menu: asks first, then primes the seal wash; chosen again, it stops.
            ToolStripMenuItem sealWash = ConsoleHost.MenuItem(menu, ConsoleHost.Text("TopForm_MenuControl"), ConsoleHost.Text("TopForm_MenuPrimeSealWash"));
            // The menu asks for confirmation first; answering Yes is what starts the seal wash
            // prime.
            ConsoleHost.Answer<ConsoleForm>(sealWash.PerformClick, box => ConsoleHost.Control<Button>(box, "Yes").PerformClick());
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") == sealPriming, 3000));
            // The same menu item is looked up again and clicked with no confirmation box to
            // answer, because choosing it a second time stops the seal wash.
            ConsoleHost.MenuItem(menu, ConsoleHost.Text("TopForm_MenuControl"), ConsoleHost.Text("TopForm_MenuPrimeSealWash")).PerformClick();
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") != sealPriming, 3000));

            // System menu starts it, the control panel's popup stops it.
            ToolStripMenuItem sysSeal = ConsoleHost.MenuItem(ConsoleHost.Main.Menu, "System", ConsoleHost.Text("TopForm_MenuPrimeSealWash"));
            ConsoleHost.Answer<ConsoleForm>(sysSeal.PerformClick, box => ConsoleHost.Control<Button>(box, "Yes").PerformClick());
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") == sealPriming, 3000));
            ConsoleHost.Pump(1500);
            // ChoosePopup's result is asserted, so a popup item that cannot be found fails the
            // test here.
            Assert.True(ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuPrimeSealWash")));
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") != sealPriming, 3000));

            // Wash plungers from the top form's Maintain menu and from the control panel.
            ConsoleHost.MenuItem(menu, ConsoleHost.Text("TopForm_MenuMaintain"), ConsoleHost.Text("TopForm_MenuWashPlungers")).PerformClick();
            Assert.True(ConsoleHost.PumpUntil(() => Status("Function") == washing, 3000));
            // A reset between the two wash runs means the second wait cannot be satisfied by the
            // first run.
            Reset();
            ConsoleHost.ChoosePopup(ConsoleHost.Text("TopForm_MenuWashPlungers"));
            Assert.True(ConsoleHost.PumpUntil(() => Status("Function") == washing, 3000));
            Reset();
        }
    }
}
