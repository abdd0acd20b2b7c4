using System.Linq;
using System.Reflection;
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
    /// The dashboard controls the start shows outside the forms: control panel, large status
    /// control, liters-pumped counter, leak detector, instrument and bottle images.
    /// </summary>
    public class Issue11_DashboardTests
    {
        /// <summary>The RemoterQSM behind the console's adapter.</summary>
        private static IRemoteQSM Remote
        {
            get { return (IRemoteQSM)Globals.Remote.GetRemoteInterface(ConsoleHost.Main.FormManager.Instrument.Name); }
        }

        private static string Status(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Remote.PumpStatusXml);
            return doc.DocumentElement[name].InnerText;
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static string Text(string type, string id)
        {
            return AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, type, id);
        }

        /// <summary>A string of the console's own string table, as its menus name their commands.</summary>
        private static string Str(string key)
        {
            return (string)typeof(QSMControlPanel).Assembly.GetType("Talrelor.ACQUITY.Resources")
                .GetMethod("GetString", new[] { typeof(string) }).Invoke(null, new object[] { key });
        }

        /// <summary>Chooses a command of the control panel's popup menu as the menu does: Update, then Click.</summary>
        private static void Choose(QSMControlPanel panel, string key)
        {
            PopupMenu popup = (PopupMenu)typeof(QSMControlPanel).GetField("popup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            MenuCommand command = popup.MenuCommands.First(c => c.Text == Str(key));
            typeof(MenuCommand).GetMethod("RaiseUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            Assert.True(command.Enabled);
            typeof(MenuCommand).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
        }

        private static void Answer(Control button)
        {
            ((Button)button).PerformClick();
        }

        [Fact]
        public void ControlPanelFollowsFlowAndItsCommandsReachTheDevice()
        {
            QSMControlPanel panel = Find<QSMControlPanel>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(panel, "flowBox");
            ConsoleLabel pct2Box = ConsoleHost.Control<ConsoleLabel>(panel, "pct2Box");

            Remote.SetFlow(0.75f, 40, 30, 20, 10);
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.750" && pct2Box.Text == "30.0", 4000));

            // Stop flow button.
            ConsoleHost.Control<Button>(panel, "stopFlowButton").PerformClick();
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.000", 4000));

            // Reset reaches the device: the flow it was running stops.
            Remote.SetFlow(0.5f, 100, 0, 0, 0);
            Assert.Equal("0.500", Status("Flow"));
            Choose(panel, "rQSMTopForm_MenuReset");
            Assert.Equal("0.000", Status("Flow"));

            // Prime seal wash asks first: No leaves the seal wash alone, Yes starts it.
            string priming = Text("tSealWashPumpState", "SealWashPumpStatePriming_2");
            ConsoleHost.Answer<ConsoleForm>(() => Choose(panel, "TopForm_MenuPrimeSealWash"), box => Answer(ConsoleHost.Control<Button>(box, "No")));
            Assert.NotEqual(priming, Status("SealWashPumpState"));
            ConsoleHost.Answer<ConsoleForm>(() => Choose(panel, "TopForm_MenuPrimeSealWash"), box => Answer(ConsoleHost.Control<Button>(box, "Yes")));
            Assert.Equal(priming, Status("SealWashPumpState"));

            // System startup and Wet prime open their dialogs.
            string opened = null;
            ConsoleHost.Answer<SysStartupForm>(() => Choose(panel, "TopForm_MenuSysStartup"), f => { opened = f.GetType().Name; f.Close(); });
            Assert.Equal(typeof(SysStartupForm).Name, opened);
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(() => Choose(panel, "TopForm_MenuWetPrime"), f => { opened = f.GetType().Name; f.Close(); });
            Assert.Equal(typeof(AcquityQSMWetPrimeForm).Name, opened);

            // Wash plungers runs its function; Reset ends it.
            Choose(panel, "TopForm_MenuWashPlungers");
            Assert.NotEqual(Text("tSystemState", "SystemStateIdle_1"), Status("State"));
            Choose(panel, "rQSMTopForm_MenuReset");
            Assert.Equal(Text("tSystemState", "SystemStateIdle_1"), Status("State"));
        }

        [Fact]
        public void ControlPanelShowsOfflineWhileTheServerDoesNotFindTheInstrument()
        {
            QSMControlPanel panel = Find<QSMControlPanel>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(panel, "flowBox");
            Remote.ResetPump();
            ConsoleHost.Pump(700);
            Assert.True(ConsoleHost.PumpUntil(() => !flowBox.Offline, 4000));

            // The instrument server reports the instrument not found.
            typeof(INSTRUMENTIFCLib.InstrumentStatusServer).GetMethod("Raise", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { ConsoleHost.InstrumentId, "InstrStatus_NOTFOUND", Remote.PumpStatusXml });
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Offline, 4000));

            // Its next status brings it back.
            Remote.SetFlow(0.2f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => !flowBox.Offline && flowBox.Text == "0.200", 4000));
            Remote.StopPump();
        }

        [Fact]
        public void StatusControlUpdatesAndOpensTheFlowForm()
        {
            AcquityQSMStatusControlLarge status = Find<AcquityQSMStatusControlLarge>(ConsoleHost.Main);
            ConsoleLabel flowBox = ConsoleHost.Control<ConsoleLabel>(status, "flowBox");
            Remote.SetFlow(0.25f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.250", 4000));

            bool opened = false;
            ConsoleHost.Answer<AcquityQSMFlowForm>(
                () => flowBox.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(flowBox, new object[] { System.EventArgs.Empty }),
                form => { opened = true; form.DialogResult = DialogResult.Cancel; });
            Assert.True(opened);
            Remote.StopPump();
        }

        [Fact]
        public void LitersPumpedCounterThresholdAndReset()
        {
            AcquityQSMLitersPumpedCounterControl counter = Find<AcquityQSMLitersPumpedCounterControl>(ConsoleHost.Main);
            Remote.SetLitersPumped(1.5f);
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue == 1.5, 4000));

            // It rises while the pump flows (1 mL takes 12 s at 5 mL/min).
            Remote.SetFlow(5f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue > 1.5, 20000));
            Remote.StopPump();

            // Its click sets the warning threshold.
            Control display = counter.Controls.OfType<Talrelor.Controls.CounterControl>().First();
            ConsoleHost.Answer<SetMaintenanceLevelForm>(
                () => display.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { System.EventArgs.Empty }),
                form =>
                {
                    ConsoleHost.Control<TextBox>(form, "thresholdBox").Text = "1.000";
                    Answer(ConsoleHost.Control<Button>(form, "okButton"));
                });
            Assert.Equal("1.000", Status("LitersPumpedThreshold"));
            Assert.True(ConsoleHost.PumpUntil(() => counter.Threshold == 1.0, 4000));

            // Reset pumped volume (top form, Maintain menu) brings it to 0.
            ConsoleHost.Main.FormManager.ShowForm(ConsoleHost.Main.FormManager.TopFormNodeName);
            AcquityQSMTopForm top = ConsoleHost.Find<AcquityQSMTopForm>();
            ToolStripMenuItem maintain = Find<MenuControl>(top).Items.OfType<ToolStripMenuItem>().First(i => i.Text == Str("TopForm_MenuMaintain"));
            maintain.ShowDropDown();
            ToolStripItem reset = maintain.DropDownItems.OfType<ToolStripItem>().First(i => i.Text == Str("TopForm_ResetPumpedVolume"));
            ConsoleHost.Answer<ConsoleForm>(() => reset.PerformClick(), box => Answer(ConsoleHost.Control<Button>(box, "Yes")));
            maintain.HideDropDown();
            Assert.Equal("0.000", Status("LitersPumped"));
            Assert.True(ConsoleHost.PumpUntil(() => counter.CounterValue == 0, 4000));
            Remote.SetLitersPumpedThreshold(0);
        }

        [Fact]
        public void LeakSensorDisabledAndEnabledFromItsControl()
        {
            LeakDetectorUserControl detector = Find<LeakDetectorUserControl>(ConsoleHost.Main);
            CheckBox enabled = detector.Controls.OfType<CheckBox>().First();
            Assert.True(ConsoleHost.PumpUntil(() => enabled.Enabled && enabled.Checked, 4000));

            enabled.Checked = false;
            Assert.Equal(Text("tLeakSensorConfiguration", "LeakSensorConfigurationDisabled_0"), Status("LeakSensorConfiguration"));
            Assert.Equal(LeakDetectorConfig.Disabled, ((ILeakDetector)Remote).Config(0));
            ConsoleHost.Pump(1500);
            Assert.False(enabled.Checked);

            enabled.Checked = true;
            Assert.True(ConsoleHost.PumpUntil(() => ((ILeakDetector)Remote).Config(0) == LeakDetectorConfig.Enabled && enabled.Checked, 4000));
        }

        [Fact]
        public void InstrumentImagesShowLedsAndSolventLabelsFromStatus()
        {
            // The bottle image (the additional form's picture) labels its bottles with the solvent names of the status.
            Control bottles = Find<CoreQSMBottleInstrumentImage>(ConsoleHost.Main);
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(bottles, "solventLabel1").Text == Status("SolventNameA")
                && ConsoleHost.Control<Control>(bottles, "solventLabel2").Text == Status("SolventNameB"), 4000));

            QSMInstrumentImage image = Find<QSMInstrumentImage>(ConsoleHost.Main);
            PictureBox statusLed = ConsoleHost.Control<PictureBox>(image, "ledPictureBox2");

            // The host's timer calls UpdateSystemGui: the status LED lights while flowing (green) and goes dark.
            System.Func<bool> green = () => ((System.Drawing.Bitmap)statusLed.Image).GetPixel(statusLed.Width / 2, statusLed.Height / 2).G > 150;
            Remote.SetFlow(0.5f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(green, 5000));
            Remote.StopPump();
            Assert.True(ConsoleHost.PumpUntil(() => !green(), 5000));
        }
    }
}
