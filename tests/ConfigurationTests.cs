/*
 * Drives the top form's Configure dialogs from end to end. Each test opens a dialog through
 * Configure, fills in or reads its controls, and clicks its buttons. It then reads the
 * instrument's values through ConsoleHost.Instrument, and often reopens the dialog to check that
 * the values are shown again. RefusedOk gathers one flag for each invalid entry, recording whether
 * the dialog stayed open. The last test compares instrument values taken before and after, to show
 * that refused entries and Cancel send nothing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The top form's Configure menu: automatic prime, no-flow shutdown, mixer volumes,
    /// auto-complete and module information, through the adapter and RemoterQSM to the stand-in.
    /// </summary>
    public class ConfigurationTests
    {
        /// <summary>
        /// Chooses Configure > item in the top form's menu and answers the dialog it opens. On a
        /// desktop the window manager activates the dialog (its Activated handler reads the
        /// instrument's values); Xvfb has no window manager, so the test activates it.
        /// </summary>
        private static void Configure<T>(string itemKey, Action<T> answer) where T : Form
        {
            // Uses the first MenuControl found among the top form's controls.
            MenuControl menu = ConsoleHost.TopForm().Controls.OfType<MenuControl>().First();
            // The item's Enabled state is asserted only after the instrument reports available,
            // waiting up to 5000 ms.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Instrument.IsAvailable, 5000));
            // The menu and item are looked up by their localized texts, not by fixed strings.
            ToolStripMenuItem item = ConsoleHost.MenuItem(menu, ConsoleHost.Text("TopForm_MenuConfigure"), ConsoleHost.Text(itemKey));
            Assert.True(item.Enabled);
            // The flag proves the answer ran; if no dialog of type T opened, the assertion below
            // fails.
            bool answered = false;
            ConsoleHost.Answer<T>(() => item.PerformClick(), dlg =>
            {
                // Activating first lets the dialog load the instrument's values before the test
                // reads or overwrites them.
                Activate(dlg);
                answered = true;
                answer(dlg);
            });
            Assert.True(answered);
        }

        private static void Activate(Form dlg)
        {
            // OnActivated is protected on Form, so reflection calls it to raise Activated.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { EventArgs.Empty });
        }

        private static string Box(Form dlg, string name)
        {
            return ConsoleHost.Control<ConsoleTextBox>(dlg, name).Text;
        }

        private static void Enter(Form dlg, string name, string text)
        {
            ConsoleHost.Control<ConsoleTextBox>(dlg, name).Text = text;
        }

        /// <summary>Clicks the dialog's own button of that name, else one in its toolbar.</summary>
        private static void Click(Form dlg, string button)
        {
            (dlg.Controls[button] as Button ?? ConsoleHost.Control<Button>(dlg, button)).PerformClick();
            // Pumping messages for 100 ms lets the click's effects finish before the next step.
            ConsoleHost.Pump(100);
        }

        /// <summary>
        /// Types an invalid entry into a box and clicks OK with the mouse, as the user does (the
        /// focus leaves the box), and notes whether the dialog stayed open (began no closing).
        /// </summary>
        private static void RefusedOk(Form dlg, string box, string text, System.Collections.Generic.List<bool> stayedOpen)
        {
            // Focusing the box first means the mouse click moves focus away from it, so the box's
            // leave handling runs as it would for a user.
            ConsoleHost.Control<ConsoleTextBox>(dlg, box).Focus();
            Enter(dlg, box, text);
            bool closing = false;
            // The handler is attached only around the click, so later actions on the dialog do not
            // set the flag.
            FormClosingEventHandler onClosing = delegate { closing = true; };
            dlg.FormClosing += onClosing;
            ConsoleHost.MouseClick(ConsoleHost.Control<Button>(dlg, "okButton"));
            dlg.FormClosing -= onClosing;
            // Counts as open only if no closing began and the dialog is still visible.
            stayedOpen.Add(!closing && dlg.Visible);
        }

        [Fact]
        public void AutomaticPrimeIsSentAndShownAgain()
        {
            Configure<AcquityQSMAutoPrimeConfigForm>("TopForm_MenuAutomaticPrime", dlg =>
            {
                ConsoleHost.Control<CheckBox>(dlg, "mainCheckBox").Checked = true;
                Enter(dlg, "flowEditBox", "1.5");
                Enter(dlg, "durationOfPrimeEditBox", "3");
                Activate(dlg);   // back from another window: the entries stay
                Click(dlg, "okButton");
            });
            float flow, time;
            // Values are read back from the instrument, so this checks what was sent rather than
            // what the dialog holds.
            Assert.True(ConsoleHost.Instrument.GetAutomaticPrimeConfiguration(out flow, out time));
            Assert.Equal(new float[] { 1.5f, 3f }, new float[] { flow, time });

            string shown = null;
            Configure<AcquityQSMAutoPrimeConfigForm>("TopForm_MenuAutomaticPrime", dlg =>
            {
                // Builds one string such as "True 1.5/3" from the check box and both boxes.
                shown = ConsoleHost.Control<CheckBox>(dlg, "mainCheckBox").Checked + " " + Box(dlg, "flowEditBox") + "/" + Box(dlg, "durationOfPrimeEditBox");
                Click(dlg, "cancelButton");
            });
            Assert.Equal("True 1.5/3", shown);
        }

        [Fact]
        public void NoFlowShutdownIsSentAndShownAgainAndOffIsZero()
        {
            int minutes;
            // The second pass uses the localized off text in place of a number.
            foreach (string entry in new string[] { "120", ConsoleHost.Text("EditBoxOffText") })
            {
                Configure<AcquityQSMAutoShutdownConfigForm>("TopForm_MenuNoFlowShutdown", dlg =>
                {
                    Enter(dlg, "minutesEditBox", entry);
                    Activate(dlg);
                    Click(dlg, "okButton");
                });
                Assert.True(ConsoleHost.Instrument.GetNoFlowShutdownConfiguration(out minutes));
                // "120" must arrive as 120 minutes; the off text must arrive as 0.
                Assert.Equal(entry == "120" ? 120 : 0, minutes);

                string shown = null;
                Configure<AcquityQSMAutoShutdownConfigForm>("TopForm_MenuNoFlowShutdown", dlg =>
                {
                    shown = Box(dlg, "minutesEditBox");
                    Click(dlg, "cancelButton");
                });
                // Reopening must show the text as typed, so a stored 0 reads back as the off text.
                Assert.Equal(entry, shown);
            }
        }

        [Fact]
        public void MixerVolumesAreSentAndShownAgain()
        {
            Configure<rQSMSetVolumesForm>("rQSMTopForm_MenuVolumes", dlg =>
            {
                Enter(dlg, "mixer1Box", "700");
                Enter(dlg, "mixer2Box", "350");
                Click(dlg, "okButton");
            });
            string shown = null;
            Configure<rQSMSetVolumesForm>("rQSMTopForm_MenuVolumes", dlg =>
            {
                shown = Box(dlg, "mixer1Box") + "/" + Box(dlg, "mixer2Box");
                Click(dlg, "cancelButton");
            });
            Assert.Equal("700/350", shown);
        }

        [Fact]
        public void AutoCompleteIsSetAndModuleInformationShowsTheConfiguration()
        {
            // Index 1 is set first and index 0 last, leaving the mode at the enum's 0 value.
            foreach (int choice in new int[] { 1, 0 })
            {
                Configure<AutoComplete>("TopForm_MenuAutoComplete", dlg =>
                {
                    dlg.Controls.OfType<RadioButton>().ElementAt(choice).Checked = true;
                    ((Button)dlg.AcceptButton).PerformClick();
                });
                // The radio button's index, cast to the enum, must equal the static mode.
                Assert.Equal((AutoComplete.AutoCompleteComposition)choice, AutoComplete.AutoCompleteMode);
            }

            string caption = null, serial = null, texts = null;
            Configure<ModuleInformation>("TopForm_MenuViewModuleInfo", dlg =>
            {
                caption = dlg.Text;
                serial = Box(dlg, "serialNumberBox");
                texts = string.Join("|", dlg.Controls.OfType<Label>().Select(l => l.Text));
                Click(dlg, "cancelButton");
            });
            Assert.Equal(ConsoleHost.Text("AcquityQSM_ModuleInformationCaption"), caption);
            // The serial is the text after the first '#'; with no '#', IndexOf gives -1 and the
            // whole id is expected.
            Assert.Equal(ConsoleHost.InstrumentId.Substring(ConsoleHost.InstrumentId.IndexOf('#') + 1), serial);
            // Joining with '|' makes "|1.70|" match one whole label that is neither the first nor
            // the last.
            Assert.Contains("|1.70|", texts);
        }

        [Fact]
        public void InvalidEntriesKeepTheDialogsOpenAndSendNothing()
        {
            // RefusedOk is called seven times below, so seven true flags are expected at the end.
            System.Collections.Generic.List<bool> stayedOpen = new System.Collections.Generic.List<bool>();
            float flow, time;
            // Baseline values, compared after the dialog is cancelled.
            ConsoleHost.Instrument.GetAutomaticPrimeConfiguration(out flow, out time);
            Configure<AcquityQSMAutoPrimeConfigForm>("TopForm_MenuAutomaticPrime", dlg =>
            {
                ConsoleHost.Control<CheckBox>(dlg, "mainCheckBox").Checked = true;
                // A valid duration is entered first, so only the flow box is at fault in the next
                // two refusals.
                Enter(dlg, "durationOfPrimeEditBox", "1");
                RefusedOk(dlg, "flowEditBox", "20", stayedOpen);
                RefusedOk(dlg, "flowEditBox", "abc", stayedOpen);
                // A valid flow is put back, so the empty duration is the only invalid entry.
                Enter(dlg, "flowEditBox", "0.5");
                RefusedOk(dlg, "durationOfPrimeEditBox", "", stayedOpen);
                Click(dlg, "cancelButton");
            });
            float flowAfter, timeAfter;
            ConsoleHost.Instrument.GetAutomaticPrimeConfiguration(out flowAfter, out timeAfter);
            Assert.Equal(new float[] { flow, time }, new float[] { flowAfter, timeAfter });

            int minutes, minutesAfter;
            ConsoleHost.Instrument.GetNoFlowShutdownConfiguration(out minutes);
            Configure<AcquityQSMAutoShutdownConfigForm>("TopForm_MenuNoFlowShutdown", dlg =>
            {
                // Both "2" and the fraction "12.5" must be refused.
                RefusedOk(dlg, "minutesEditBox", "2", stayedOpen);
                RefusedOk(dlg, "minutesEditBox", "12.5", stayedOpen);
                Click(dlg, "cancelButton");
            });
            ConsoleHost.Instrument.GetNoFlowShutdownConfiguration(out minutesAfter);
            Assert.Equal(minutes, minutesAfter);

            // Snapshot of the whole configuration, compared after Cancel.
            string config = ConsoleHost.Instrument.ConfigurationXml;
            bool cancelled = false;
            Configure<rQSMSetVolumesForm>("rQSMTopForm_MenuVolumes", dlg =>
            {
                Enter(dlg, "mixer1Box", "700");
                RefusedOk(dlg, "mixer2Box", "x", stayedOpen);
                RefusedOk(dlg, "mixer2Box", "", stayedOpen);
                // Cancel (in the toolbar) closes the dialog over the refused entry.
                bool closed = false;
                dlg.FormClosed += delegate { closed = true; };
                ConsoleHost.MouseClick(ConsoleHost.Control<Button>(dlg, "cancelButton"));
                cancelled = closed;
                // If Cancel did not close the dialog, a valid value is entered and the dialog is
                // closed so Answer can return; cancelled stays false and the assertion below
                // fails.
                if (!closed)
                {
                    Enter(dlg, "mixer2Box", "380");
                    dlg.Close();
                }
            });
            Assert.True(cancelled);
            Assert.Equal(config, ConsoleHost.Instrument.ConfigurationXml);
            Assert.Equal(new bool[] { true, true, true, true, true, true, true }, stayedOpen);
        }
    }
}
