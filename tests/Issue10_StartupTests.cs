using System.Linq;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// System startup and shutdown: the startup dialog from the system menu, run and advanced
    /// through the runner and RemoterQSM, settings kept in each store, and the refusals.
    /// </summary>
    public class Issue10_StartupTests
    {
        private static IFormManager FormManager { get { return ConsoleHost.Main.FormManager; } }

        private static IRemoteQSM Remote { get { return (IRemoteQSM)FormManager.Instrument; } }

        private static ToolStripMenuItem SystemMenuItem(string key)
        {
            ToolStripMenuItem system = (ToolStripMenuItem)ConsoleHost.Main.Menu.Items[0];
            return system.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == Text(key));
        }

        private static string Text(string key)
        {
            System.Type resources = typeof(SysStartupForm).Assembly.GetType("Talrelor.ACQUITY.Resources");
            return (string)resources.GetMethod("GetString", new[] { typeof(string) }).Invoke(null, new object[] { key });
        }

        private static string Status(string name)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(Remote.PumpStatusXml);
            return doc.DocumentElement[name].InnerText;
        }

        private static AcquityQSMFlowControl EquilControl
        {
            get { return (AcquityQSMFlowControl)((IStartupFormManager)FormManager).EquilControl; }
        }

        [Fact]
        public void SystemStartupPrimesLinesThenSetsFinalFlowAndKeepsSettings()
        {
            Remote.ResetPump();
            // A Stop flow before the startup must not make it abort.
            AcquityQSMGlobals.StopFlow_Click(null, System.EventArgs.Empty);

            bool primedA = false, primedB = false, advanced = false;
            ConsoleHost.Answer<SysStartupForm>(SystemMenuItem("TopForm_MenuSysStartup").PerformClick, dlg =>
            {
                foreach (CheckBox box in ((IStartupFormManager)FormManager).PrimeControl.Controls.OfType<CheckBox>())
                    box.Checked = box.Name == "primeA1" || box.Name == "primeB1";
                ConsoleHost.Control<Control>(dlg, "primeTime").Text = "0.1";
                EquilControl.Flow = "0.4";
                EquilControl.Pct1 = "60";
                EquilControl.Pct2 = "40";
                EquilControl.Pct3 = "0";
                EquilControl.Pct4 = "0";
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick();

                Button continueButton = ConsoleHost.Control<Button>(dlg, "continueButton");
                ConsoleHost.PumpUntil(() =>
                {
                    primedA |= Status("Function") != "" && Status("CompositionA") == "100.0";
                    primedB |= Status("CompositionB") == "100.0";
                    return continueButton.Enabled;
                }, 25000);
                advanced = continueButton.Enabled;
                continueButton.PerformClick();
                ConsoleHost.PumpUntil(() => ConsoleHost.Control<Button>(dlg, "startButton").Enabled, 5000);
                dlg.Close();
            });

            Assert.True(primedA && primedB && advanced);
            Assert.True(ConsoleHost.PumpUntil(() => "0.400 60.0 40.0 0.0 0.0" == string.Join(" ",
                new[] { "Flow", "CompositionA", "CompositionB", "CompositionC", "CompositionD" }.Select(Status)), 5000));
            AcquityQSMTopForm top = ConsoleHost.Find<AcquityQSMTopForm>();
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Control<Control>(top, "flowBox").Text.StartsWith("0.4")
                && ConsoleHost.Control<Control>(top, "pct1Box").Text.StartsWith("60"), 5000));

            // Reopened, the dialog shows the settings kept through RemoterQSM.
            string flow = null;
            bool a1 = false, b1 = false, c1 = true;
            ConsoleHost.Answer<SysStartupForm>(SystemMenuItem("TopForm_MenuSysStartup").PerformClick, dlg =>
            {
                flow = EquilControl.Flow;
                a1 = ConsoleHost.Control<CheckBox>(dlg, "primeA1").Checked;
                b1 = ConsoleHost.Control<CheckBox>(dlg, "primeB1").Checked;
                c1 = ConsoleHost.Control<CheckBox>(dlg, "primeC1").Checked;
                ConsoleHost.Control<Button>(dlg, "cancelButton").PerformClick();
            });
            Assert.Equal(0.4f, float.Parse(flow, System.Globalization.NumberFormatInfo.InvariantInfo));
            Assert.True(a1 && b1 && !c1);
            Remote.ResetPump();
        }
    }
}
