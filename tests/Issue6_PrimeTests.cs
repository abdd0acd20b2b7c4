using System;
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
    /// Wet prime, prime seal wash and wash plungers, from the start's menus and control panel.
    /// </summary>
    public class Issue6_PrimeTests
    {
        private static IRemoteQSM Remote
        {
            get { return (IRemoteQSM)ConsoleHost.Main.FormManager.Instrument; }
        }

        private static string Status(string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Remote.PumpStatusXml);
            return doc.DocumentElement[element].InnerText;
        }

        private static string Enum(string type, string id)
        {
            return AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, type, id);
        }

        /// <summary>The console's text of a string key.</summary>
        private static string Text(string key)
        {
            Type resources = typeof(AcquityQSMTopForm).Assembly.GetType("Talrelor.ACQUITY.Resources");
            return (string)resources.GetMethod("GetString", new[] { typeof(string) }).Invoke(null, new object[] { key });
        }

        private static bool Priming
        {
            get { return Status("Function") == Enum("tFunction", "FunctionPrime_1002"); }
        }

        private static AcquityQSMTopForm TopForm()
        {
            QSMConsole.MainForm main = ConsoleHost.Main;
            main.Navigator.SelectedNode = main.Navigator.Nodes[0];
            ConsoleHost.Pump(300);
            Assert.True(ConsoleHost.PumpUntil(() => Remote.IsOnLine, 5000));
            return (AcquityQSMTopForm)main.ActiveMdiChild;
        }

        /// <summary>Opens a menu bar's menu by its text and returns its item of that text.</summary>
        private static ToolStripMenuItem MenuItem(MenuStrip menu, string top, string item)
        {
            ToolStripMenuItem parent = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == top);
            parent.ShowDropDown();
            ToolStripMenuItem found = parent.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item);
            parent.HideDropDown();
            return found;
        }

        /// <summary>Chooses the control panel's popup command of that text, updated as before it shows; returns whether it showed checked.</summary>
        private static bool ChoosePopup(string text)
        {
            Control panel = Find<QSMControlPanel>(ConsoleHost.Main);
            PopupMenu popup = (PopupMenu)panel.GetType().GetField("popup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            MenuCommand command = popup.MenuCommands.First(c => c.Text == text);
            typeof(MenuCommand).GetMethod("RaiseUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            Assert.True(command.Enabled);
            bool isChecked = command.Checked;
            typeof(MenuCommand).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            return isChecked;
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        private static void Reset()
        {
            Remote.ResetPump();
            ConsoleHost.PumpUntil(() => !Priming, 3000);
        }

        private static void Tick(AcquityQSMWetPrimeForm dlg, params string[] boxes)
        {
            foreach (string name in new[] { "aCheckBox", "bCheckBox", "cCheckBox", "d1CheckBox", "d2CheckBox", "d3CheckBox", "d4CheckBox", "d5CheckBox", "d6CheckBox" })
                ConsoleHost.Control<CheckBox>(dlg, name).Checked = boxes.Contains(name);
        }

        private static string AllText(Control c)
        {
            string s = c.Text;
            foreach (Control child in c.Controls) s += "|" + AllText(child);
            return s;
        }

        private static bool Ticked(Form dlg, string name)
        {
            return ConsoleHost.Control<CheckBox>(dlg, name).Checked;
        }

        [Fact]
        public void PrimeLinesAAndCFromTopFormMenuRunsOnDevice()
        {
            Reset();
            AcquityQSMTopForm top = TopForm();
            MenuStrip menu = top.Controls.OfType<MenuStrip>().First();
            ToolStripMenuItem wetPrime = MenuItem(menu, Text("TopForm_MenuControl"), Text("TopForm_MenuWetPrime"));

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
            Assert.Equal("100.0", Status("CompositionA"));
            Control panelState = Find<QSMControlPanel>(ConsoleHost.Main).Controls.Find("stateText", true)[0];
            Assert.True(ConsoleHost.PumpUntil(() => panelState.Text.Contains(Enum("tFunction", "FunctionPrime_1002")), 5000), "control panel shows the prime");
            Reset();

            // The system menu's prime form comes back with the settings stored.
            bool[] shown = null;
            ToolStripMenuItem sysPrime = MenuItem(ConsoleHost.Main.Menu, "System", Text("TopForm_MenuWetPrime"));
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(sysPrime.PerformClick, dlg =>
            {
                shown = new[] { Ticked(dlg, "aCheckBox"), Ticked(dlg, "bCheckBox"), Ticked(dlg, "cCheckBox"), Ticked(dlg, "d1CheckBox") };
                Assert.Equal("1", ConsoleHost.Control<TextBox>(dlg, "durationPerLineTextBox").Text);
                dlg.Close();
            });
            Assert.Equal(new[] { true, false, true, false }, shown);
            ConsoleHost.Pump(500);
            Assert.False(Priming);

            // The control panel's popup menu primes too.
            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(() => ChoosePopup(Text("TopForm_MenuWetPrime")), dlg =>
                ConsoleHost.Control<Button>(dlg, "startButton").PerformClick());
            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000));
            Reset();
        }

        [Fact]
        public void WetPrimeRefusesBadInputAndAlreadyPriming()
        {
            Reset();
            AcquityQSMTopForm top = TopForm();
            MenuStrip menu = top.Controls.OfType<MenuStrip>().First();
            ToolStripMenuItem wetPrime = MenuItem(menu, Text("TopForm_MenuControl"), Text("TopForm_MenuWetPrime"));
            string shown = "";

            ConsoleHost.Answer<AcquityQSMWetPrimeForm>(wetPrime.PerformClick, dlg =>
            {
                Button start = ConsoleHost.Control<Button>(dlg, "startButton");
                // No line ticked.
                ConsoleHost.Control<CheckBox>(dlg, "primeBySolventLineCheckBox").Checked = true;
                ConsoleHost.Control<CheckBox>(dlg, "primeByCompositionCheckBox").Checked = false;
                Tick(dlg);
                ConsoleHost.Answer<ConsoleForm>(start.PerformClick, box => { shown += AllText(box); box.Close(); });
                // A composition that does not add up to 100.
                Tick(dlg, "aCheckBox");
                ConsoleHost.Control<CheckBox>(dlg, "primeByCompositionCheckBox").Checked = true;
                ConsoleHost.Control<TextBox>(dlg, "aPrimeTextBox").Text = "50";
                ConsoleHost.Control<TextBox>(dlg, "bPrimeTextBox").Text = "20";
                ConsoleHost.Answer<ConsoleForm>(start.PerformClick, box => { shown += "#" + AllText(box); box.Close(); });
                // A blank field: the form stays open.
                ConsoleHost.Control<TextBox>(dlg, "bPrimeTextBox").Text = "";
                start.PerformClick();
                Assert.True(dlg.Visible);
                dlg.Close();
            });
            Assert.Contains(Text("AcquityQSMWetPrimeForm_SolventSelectionError"), shown);
            Assert.Contains(Text("AcquityQSMSetComposition_Error"), shown);
            ConsoleHost.Pump(1000);
            Assert.False(Priming);

            // Already priming: the menu tells so and opens no prime form.
            Remote.PrimePump(1f, new[] { true, false, false, false, false, false }, new bool[6], new bool[6], new bool[6], false);
            Assert.True(ConsoleHost.PumpUntil(() => Priming, 3000));
            ConsoleHost.Answer<ConsoleForm>(wetPrime.PerformClick, box => { shown = AllText(box); box.Close(); });
            Assert.Contains(Text("PumpAlreadyPrimingMessage"), shown);
            Reset();
        }

        [Fact]
        public void SealWashAndWashPlungersFromMenusAndControlPanel()
        {
            Reset();
            AcquityQSMTopForm top = TopForm();
            MenuStrip menu = top.Controls.OfType<MenuStrip>().First();
            string sealPriming = Enum("tSealWashPumpState", "SealWashPumpStatePriming_2");
            string washing = Enum("tFunction", "FunctionWashPlungers_1008");

            // Top form menu: asks first, then primes the seal wash; chosen again, it stops.
            ToolStripMenuItem sealWash = MenuItem(menu, Text("TopForm_MenuControl"), Text("TopForm_MenuPrimeSealWash"));
            ConsoleHost.Answer<ConsoleForm>(sealWash.PerformClick, box => ConsoleHost.Control<Button>(box, "Yes").PerformClick());
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") == sealPriming, 3000));
            MenuItem(menu, Text("TopForm_MenuControl"), Text("TopForm_MenuPrimeSealWash")).PerformClick();
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") != sealPriming, 3000));

            // System menu starts it, the control panel's popup stops it.
            ToolStripMenuItem sysSeal = MenuItem(ConsoleHost.Main.Menu, "System", Text("TopForm_MenuPrimeSealWash"));
            ConsoleHost.Answer<ConsoleForm>(sysSeal.PerformClick, box => ConsoleHost.Control<Button>(box, "Yes").PerformClick());
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") == sealPriming, 3000));
            ConsoleHost.Pump(1500);
            Assert.True(ChoosePopup(Text("TopForm_MenuPrimeSealWash")));
            Assert.True(ConsoleHost.PumpUntil(() => Status("SealWashPumpState") != sealPriming, 3000));

            // Wash plungers from the top form's Maintain menu and from the control panel.
            MenuItem(menu, Text("TopForm_MenuMaintain"), Text("TopForm_MenuWashPlungers")).PerformClick();
            Assert.True(ConsoleHost.PumpUntil(() => Status("Function") == washing, 3000));
            Reset();
            ChoosePopup(Text("TopForm_MenuWashPlungers"));
            Assert.True(ConsoleHost.PumpUntil(() => Status("Function") == washing, 3000));
            Reset();
        }
    }
}
