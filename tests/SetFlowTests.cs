/*
 * Tests the set flow and stop flow paths from the user's side, through the top form, the system
 * toolbar, the system menu and the control panel, and checks the result in the remoter's status
 * XML and in the displays. Helpers raise the protected click handlers by reflection, type into the
 * form's boxes and move focus so that the percentage auto-complete runs, and read the flow and
 * composition as the form and the displays show them. The first test leaves the pump flowing, then
 * stops it and resets the stop flag and vent valve in a finally block. The second test snapshots
 * the status first and checks that refused entries change nothing.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// Set flow and composition (the flow form over AcquityQSMFlowControl) and stop flow, from
    /// the start: the top form, the system toolbar and menu, the control panel.
    /// </summary>
    public class SetFlowTests
    {
        /// <summary>
        /// Reads the remoter's status directly rather than the console's adapter, which follows it
        /// with a delay.
        /// </summary>
        private static XmlElement Status()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ConsoleHost.Remoter.PumpStatusXml);
            return doc.DocumentElement;
        }

        private static void Click(Control control)
        {
            // Calls Control's protected OnClick, because a plain Control has no public
            // PerformClick; this raises Click on a display box without a mouse.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void ClickToolButton(ConsoleToolBar.ToolButton button)
        {
            SystemToolBar toolBar = ConsoleHost.Main.ToolBar;
            // The button is matched by its Tag, not by its position or text.
            foreach (ToolBarButton b in toolBar.Buttons)
                if (button.Equals(b.Tag))
                {
                    // Asserting Enabled first makes a disabled button fail the test instead of
                    // being clicked anyway.
                    Assert.True(b.Enabled);
                    typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(b) });
                    return;
                }
            // Assert.Fail is only reached when no button carries the requested tag.
            Assert.Fail("The system toolbar has no " + button + " button");
        }

        private static void ClickMenu(string text)
        {
            // Assumes the first item of the main menu is the system menu.
            ToolStripMenuItem system = (ToolStripMenuItem)ConsoleHost.Main.Menu.Items[0];
            // The drop-down is opened and messages are pumped before DropDownItems is read, so
            // items that are filled in when the menu opens are present. With duplicate texts the
            // last match wins.
            system.ShowDropDown();
            ConsoleHost.Pump(100);
            ToolStripItem found = null;
            foreach (ToolStripItem item in system.DropDownItems)
                if (item.Text == text)
                    found = item;
            // The menu is hidden before the click, so the item is clicked on its own.
            system.HideDropDown();
            Assert.NotNull(found);
            found.PerformClick();
        }

        private static ConsoleTextBox2 Box(Form form, string name)
        {
            return ConsoleHost.Control<ConsoleTextBox2>(form, name);
        }

        /// <summary>Types into a box, then moves on to the next, as the user tabs through.</summary>
        private static void Type(Form form, string name, string text, string next)
        {
            Box(form, name).Text = text;
            // Moving focus and processing messages lets the left box's leave and validation
            // handlers run, which is where the auto-complete fills the next box.
            Box(form, next).TextBox.Focus();
            Application.DoEvents();
        }

        private static string Composition(Form form)
        {
            // Gives the four form percentages as, for example, "50/25/15/10".
            return Box(form, "pctBox1").Text + "/" + Box(form, "pctBox2").Text + "/" + Box(form, "pctBox3").Text + "/" + Box(form, "pctBox4").Text;
        }

        private static string Shown(Control parent)
        {
            string text = "";
            // The display boxes have different names from the form's boxes (pct1Box rather than
            // pctBox1); solvent4 shows the D line and its valve position, such as "D2".
            foreach (string name in new string[] { "flowBox", "pct1Box", "pct2Box", "pct3Box", "pct4Box", "solvent4" })
                text += ConsoleHost.Control<Control>(parent, name).Text + " ";
            return text.Trim();
        }

        [Fact]
        public void SetFlowReachesThePumpAndTheDisplaysAndStopFlowStopsIt()
        {
            Form top = ConsoleHost.TopForm();
            Control controlPanel = ConsoleHost.Find<QSMControlPanel>(ConsoleHost.Main);

            // The user clicks %A on the top form and tabs through the boxes: the gradient
            // auto-complete fills the next channel with the rest of 100.
            string[] filled = new string[3];
            ConsoleHost.Answer<AcquityQSMFlowForm>(() => Click(ConsoleHost.Control<Control>(top, "pct1Box")), f =>
            {
                Box(f, "flowBox").Text = "0.8";
                // After 50 in A, B gets the rest, 50. After 25 in B, C gets 100 - 50 - 25 = 25.
                // After 15 in C, D gets 10.
                Type(f, "pctBox1", "50", "pctBox2");
                filled[0] = Composition(f);
                Type(f, "pctBox2", "25", "pctBox3");
                filled[1] = Composition(f);
                Type(f, "pctBox3", "15", "pctBox4");
                filled[2] = Composition(f);
                // Selecting index 1 for D ends up as valve position 2 in the status checked below.
                ConsoleHost.Control<ComboBox>(f, "solventSelectD").SelectedIndex = 1;
                ConsoleHost.Control<Button>(f, "okButton").PerformClick();
            });
            Assert.Equal(new string[] { "50/50/0/0", "50/25/25/0", "50/25/15/10" }, filled);

            // Waits until the target flow arrives, then reads the status once more to check every
            // field from a single snapshot.
            Assert.True(ConsoleHost.PumpUntil(() => Status()["TargetFlowRate"].InnerText == "0.800", 3000));
            XmlElement status = Status();
            Assert.Equal("0.800", status["TargetFlowRate"].InnerText);
            Assert.Equal("50.0 25.0 15.0 10.0", status["CompositionA"].InnerText + " " + status["CompositionB"].InnerText + " " + status["CompositionC"].InnerText + " " + status["CompositionD"].InnerText);
            Assert.Equal("2", status["SolventSelectionValveDPosition"].InnerText);
            const string expected = "0.800 50.0 25.0 15.0 10.0 D2";
            // The failure message shows both displays, separated by "|", to make a mismatch
            // visible.
            Assert.True(ConsoleHost.PumpUntil(() => Shown(top) == expected && Shown(controlPanel) == expected, 5000), Shown(top) + " | " + Shown(controlPanel));

            // While the pump flows the system toolbar's Set Flow opens the form on the pump's
            // values; the R model's mixer choice goes out with them.
            Assert.True(ConsoleHost.PumpUntil(() => ((ToolBarButton)ConsoleHost.Main.ToolBar.Buttons[0]).Enabled, 5000));
            // The form is filled from the console's adapter, whose status follows the pump's once a second.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Status(ConsoleHost.Instrument, "TargetFlowRate") == "0.800", 5000));
            string loaded = null;
            ConsoleHost.Answer<AcquityQSMFlowForm>(() => ClickToolButton(ConsoleToolBar.ToolButton.SetFlow), f =>
            {
                loaded = Box(f, "flowBox").Text + " " + Composition(f);
                // The mixer chosen with index 1 goes out with the flow and shows up as the vent
                // valve state checked below.
                ConsoleHost.Control<ComboBox>(f, "mixerDropdown").SelectedIndex = 1;
                ConsoleHost.Control<Button>(f, "okButton").PerformClick();
            });
            Assert.Equal("0.800 50/25/15/10", loaded);
            string mixer2 = AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, "tVentValveState", "VentValveStateSystemPosition_6");
            Assert.True(ConsoleHost.PumpUntil(() => Status()["VentValveState"].InnerText == mixer2, 3000));

            // Stop Flow on the system toolbar stops the pump and tells a running startup so.
            try
            {
                ClickToolButton(ConsoleToolBar.ToolButton.StopFlow);
                // Stopping flow sets the stoppedFlow flag on Globals, which is how a running
                // startup hears of it.
                Assert.True(Globals.stoppedFlow);
                Assert.True(ConsoleHost.PumpUntil(() => float.Parse(Status()["Flow"].InnerText, NumberFormatInfo.InvariantInfo) == 0f, 3000));
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(top, "flowBox").Text == "0.000", 5000));
            }
            finally
            {
                // The flag and the vent valve are put back even when an assertion fails, so later
                // tests start from the default.
                Globals.stoppedFlow = false;
                ConsoleHost.Remoter.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION);
            }
        }

        [Fact]
        public void BadEntriesAndAnExclusivePumpAreRefused()
        {
            Form top = ConsoleHost.TopForm();
            // The status before the refused entries is kept so that the flow and composition
            // fields can be compared afterwards.
            string before = ConsoleHost.Remoter.PumpStatusXml;

            // 50/50/50/0 shows the composition message and keeps the form open; a blank or an
            // out-of-range flow keeps it open too. Nothing reaches the pump.
            string message = null;
            bool[] open = new bool[4];
            bool cancelled = false;
            ConsoleHost.Answer<AcquityQSMFlowForm>(() => ClickMenu("Start Flow"), f =>
            {
                Button ok = ConsoleHost.Control<Button>(f, "okButton");
                Box(f, "flowBox").Text = "1";
                // Typing 50 in A fills B with 50, typing 50 in B leaves C at 0, and typing 50 in C
                // gives 50/50/50/0, which adds up to 150.
                Type(f, "pctBox1", "50", "pctBox2");
                Type(f, "pctBox2", "50", "pctBox3");
                Type(f, "pctBox3", "50", "pctBox4");
                ConsoleHost.Answer<ConsoleForm>(ok.PerformClick, box =>
                {
                    message = box.Text;
                    // Setting DialogResult on the modal message box closes it.
                    box.DialogResult = DialogResult.OK;
                });
                // A DialogResult still at None means the flow form did not close.
                open[0] = f.DialogResult == DialogResult.None;
                Assert.Equal("50/50/50/0", Composition(f));

                Type(f, "pctBox2", "25", "pctBox3");
                // A blank flow with OK clicked must keep the form open without reaching the pump.
                Box(f, "flowBox").Text = "";
                ok.PerformClick();
                open[1] = f.DialogResult == DialogResult.None;
                // A flow of 9 is refused and, like the blank flow, keeps the form open.
                Box(f, "flowBox").Text = "9";
                ok.PerformClick();
                open[2] = f.DialogResult == DialogResult.None;
                // The refused flow is marked, and the mark goes once the flow is valid.
                System.Drawing.Color marked = Box(f, "flowBox").TextBox.BackColor;
                Box(f, "flowBox").Text = "2";
                open[3] = marked != Box(f, "flowBox").TextBox.BackColor;
                // Cancel, clicked while the box holds a refused flow, closes the form.
                Box(f, "flowBox").TextBox.Focus();
                Box(f, "flowBox").Text = "9";
                // A mouse click moves focus away from the box that holds the refused 9, so the
                // test checks that Cancel still closes the form while that value is there.
                ConsoleHost.MouseClick(ConsoleHost.Control<Button>(f, "cancelButton"));
                cancelled = f.DialogResult == DialogResult.Cancel;
                // Sets Cancel regardless of the check above, so the form closes and the test can
                // go on.
                f.DialogResult = DialogResult.Cancel;
            });
            Assert.False(string.IsNullOrEmpty(message));
            Assert.Equal(new bool[] { true, true, true, true }, open);
            Assert.True(cancelled);
            ConsoleHost.Pump(300);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(before);
            XmlElement after = Status();
            foreach (string name in new string[] { "TargetFlowRate", "CompositionA", "CompositionB", "CompositionC", "CompositionD" })
                Assert.Equal(doc.DocumentElement[name].InnerText, after[name].InnerText);

            // While another party holds the pump exclusively, Set Flow opens nothing.
            sbyte granted;
            // The granted flag is not checked; the wait below on IsExclusive decides whether the
            // exclusive hold took effect.
            ConsoleHost.Instrument.RequestExclusive(out granted);
            try
            {
                Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Instrument.IsExclusive, 5000));
                bool opened = false;
                // opened stays false unless a flow form appears.
                ConsoleHost.Answer<AcquityQSMFlowForm>(() => ClickMenu("Start Flow"), f => { opened = true; f.DialogResult = DialogResult.Cancel; });
                Assert.False(opened);
            }
            finally
            {
                // Releasing in finally stops a failed assertion from leaving the pump held for
                // later tests.
                ConsoleHost.Instrument.ReleaseExclusive();
            }
            Assert.True(ConsoleHost.PumpUntil(() => !ConsoleHost.Instrument.IsExclusive, 5000));
        }
    }
}
