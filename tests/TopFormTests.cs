using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.SolventLibrary;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The top form from the start: its pressure plot (live trace, freeze/thaw, zoom, save) and
    /// its menu commands (reset, module information, solvent library, log entry, reset NVRAM).
    /// </summary>
    public class TopFormTests
    {
        private static string Status(string name) => ConsoleHost.Status(ConsoleHost.Remoter, name);

        /// <summary>Opens a menu of the top form as the user does; its item, or null where it is not shown.</summary>
        private static ToolStripMenuItem Item(string menuKey, string itemKey)
        {
            return ConsoleHost.MenuItem(ConsoleHost.TopForm().Controls.OfType<MenuControl>().First(), ConsoleHost.Text(menuKey), ConsoleHost.Text(itemKey));
        }

        private static void Click(string menuKey, string itemKey)
        {
            ToolStripMenuItem item = Item(menuKey, itemKey);
            Assert.True(item != null && item.Enabled, itemKey);
            item.PerformClick();
        }

        private static ToolBarButton Button(ConsoleToolBar.ToolButton button)
        {
            return ConsoleHost.TopForm().Controls.OfType<ConsoleToolBar>().First().Buttons.Cast<ToolBarButton>().First(b => button.Equals(b.Tag));
        }

        private static void ClickButton(ConsoleToolBar.ToolButton button)
        {
            ToolBar toolBar = ConsoleHost.TopForm().Controls.OfType<ConsoleToolBar>().First();
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(Button(button)) });
        }

        /// <summary>Drags the left mouse button from one point to another on a control.</summary>
        private static void Drag(Control control, Point from, Point to)
        {
            foreach (object[] step in new object[][] { new object[] { "OnMouseDown", from }, new object[] { "OnMouseMove", to }, new object[] { "OnMouseUp", to } })
                typeof(Control).GetMethod((string)step[0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, ((Point)step[1]).X, ((Point)step[1]).Y, 0) });
        }

        /// <summary>
        /// Runs open, which shows a dialog form of the named type (a common dialog's form on Mono is
        /// a DialogForm), and answer on that form once it shows.
        /// </summary>
        private static void AnswerDialog(string typeName, Action open, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            try { open(); } finally { timer.Dispose(); }
        }

        /// <summary>Troubleshoot > Save plot file, as a text file; returns its sample lines.</summary>
        private static string[] SavePlot(string path)
        {
            File.Delete(path);
            AnswerDialog("DialogForm", () => Click("TopForm_MenuTroubleshoot", "TopForm_SavePlotFile"), d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Assert.True(File.Exists(path));
            return File.ReadAllLines(path).Where(l => l.Length > 0 && char.IsDigit(l[0])).ToArray();
        }

        [Fact]
        public void PlotTracesThePressureFreezesThawsZoomsAndSavesTheTrace()
        {
            AcquityQSMTopForm top = ConsoleHost.TopForm();
            StatusPlot plot = ConsoleHost.Control<StatusPlot>(top, "QSMPlot");
            string path = Path.Combine(Path.GetTempPath(), "issue12-plot.txt");
            ConsoleHost.Instrument.SetFlow(1.0f, 100, 0, 0, 0);
            try
            {
                Assert.True(ConsoleHost.PumpUntil(() => float.Parse(Status("Pressure"), CultureInfo.InvariantCulture) > 0, 5000));
                ConsoleHost.Pump(1500);
                string[] trace = SavePlot(path);
                Assert.NotEmpty(trace);
                Assert.Contains(trace, l => double.Parse(l.Split('\t')[1], CultureInfo.InvariantCulture) > 0);

                // Freeze (toolbar): no more samples; thaw: the trace goes on.
                ClickButton(ConsoleToolBar.ToolButton.GraphFreezeThaw);
                Assert.False(plot.EnableUpdates);
                int frozen = SavePlot(path).Length;
                ConsoleHost.Pump(1000);
                Assert.Equal(frozen, SavePlot(path).Length);
                ClickButton(ConsoleToolBar.ToolButton.GraphFreezeThaw);
                ConsoleHost.Pump(1000);
                Assert.True(SavePlot(path).Length > frozen);

                // A rectangle dragged on the plot zooms into it; the toolbar's zoom buttons go back.
                Assert.False(Button(ConsoleToolBar.ToolButton.GraphZoomOut).Enabled);
                Drag(plot, new Point(plot.Width / 2, plot.Height / 3), new Point(plot.Width / 2 + 60, plot.Height / 3 + 40));
                Assert.Equal(1, plot.ZoomDepth);
                Assert.True(Button(ConsoleToolBar.ToolButton.GraphZoomOut).Enabled);
                ClickButton(ConsoleToolBar.ToolButton.GraphZoomOut);
                Assert.Equal(0, plot.ZoomDepth);
                Assert.False(Button(ConsoleToolBar.ToolButton.GraphZoomWindow).Enabled);

                // Configure > Plot properties sets the time window; Troubleshoot > Print plot shows the print dialog.
                AnswerDialog("PlotPropertiesForm", () => Click("TopForm_MenuConfigure", "TopForm_MenuPlotProperties"), d =>
                {
                    d.Controls.OfType<NumericUpDown>().First().Value = 5;
                    ((Button)d.AcceptButton).PerformClick();
                });
                Assert.Equal(5, plot.WindowMinutes);
                bool printDialog = false;
                AnswerDialog("DialogForm", () => Click("TopForm_MenuTroubleshoot", "TopForm_PrintPlot"), d => { printDialog = true; d.DialogResult = DialogResult.Cancel; });
                Assert.True(printDialog);
            }
            finally
            {
                plot.EnableUpdates = true;
                plot.WindowMinutes = 10;
                ConsoleHost.Instrument.StopPump();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Runs open and answers each message box it shows: the first with first, the others
        /// with OK. Returns the messages' texts.
        /// </summary>
        private static string[] Messages(Action open, DialogResult first)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType() == typeof(ConsoleForm) && f.Visible && f.DialogResult == DialogResult.None);
                if (box == null)
                    return;
                texts.Add(string.Join(" ", Descendants(box).OfType<Label>().Select(l => l.Text)));
                box.DialogResult = texts.Count == 1 ? first : DialogResult.OK;
            };
            timer.Start();
            try { open(); } finally { timer.Dispose(); }
            return texts.ToArray();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }

        [Fact]
        public void MenuCommandsReachTheInstrumentAndShowWhatTheyName()
        {
            ConsoleHost.TopForm();
            // Control > Reset resets the pump: its flow stops.
            ConsoleHost.Instrument.SetFlow(0.5f, 100, 0, 0, 0);
            Assert.True(ConsoleHost.PumpUntil(() => Status("TargetFlowRate") == "0.500", 3000));
            Click("TopForm_MenuControl", "rQSMTopForm_MenuReset");
            Assert.True(ConsoleHost.PumpUntil(() => Status("TargetFlowRate") == "0.000", 3000));

            // Configure > Module information: the instrument's serial number, firmware, checksum, server
            // version (the client version is the installed server program's, which is not here).
            string shown = null, help = null;
            ConsoleHost.Answer<ModuleInformation>(() => Click("TopForm_MenuConfigure", "TopForm_MenuViewModuleInfo"), d =>
            {
                shown = string.Join(" ", Descendants(d).Where(c => c.Name.StartsWith("serialNumberBox") || c.Name.StartsWith("valueLabel")).Select(c => c.Text));
                string file = null, keyword = null, chm = null;
                F1HelpFilter.GetHelpID(ref file, ref keyword, ref chm);
                help = file + " " + keyword;
                d.DialogResult = DialogResult.Cancel;
            });
            XmlDocument config = new XmlDocument();
            config.LoadXml(ConsoleHost.Remoter.PumpConfig);
            XmlElement root = config.DocumentElement;
            Assert.StartsWith(string.Join(" ", root["SerialNumber"].InnerText, root["FirmwareVersion"].InnerText, root["Checksum"].InnerText), shown);
            Assert.EndsWith(" " + AcquityQSMGlobals.Compat(ConsoleHost.InstrumentId).ServerVersion, shown);
            Assert.Equal("H100", root["SerialNumber"].InnerText);
            Assert.Equal(Identity.Info().FilenameRoot + ".chm HelpID_ModuleInformation", help);   // F1 help while it shows

            // Maintain > Create log entry: the entry shows in the console's message log.
            ConsoleHost.Answer<AddLogEntry>(() => Click("TopForm_MenuMaintain", "TopForm_CreateLogEntry"), d =>
            {
                ConsoleHost.Control<Control>(d, "entryBox").Text = "Seals replaced";
                ConsoleHost.Control<Button>(d, "okButton").PerformClick();
            });
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Main.LogView.Items.Contains(ConsoleHost.InstrumentId + ": Seals replaced"), 2000));

            // Configure > Solvents: a solvent added to the library is listed the next time.
            string name = "Library methanol";
            ConsoleHost.Answer<SolventLibraryForm>(() => Click("TopForm_MenuConfigure", "MenuSolventLibrary"), d =>
            {
                d.Controls.OfType<DataGridView>().First().Rows.Add(name, false);
                d.AcceptButton.PerformClick();
            });
            bool listed = false;
            ConsoleHost.Answer<SolventLibraryForm>(() => Click("TopForm_MenuConfigure", "MenuSolventLibrary"), d =>
            {
                DataGridView grid = d.Controls.OfType<DataGridView>().First();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => name.Equals(r.Cells[0].Value));
                listed = row != null;
                if (listed)
                    grid.Rows.Remove(row);
                d.AcceptButton.PerformClick();
            });
            Assert.True(listed);

            // Troubleshoot > Reset NVRAM, in service mode: Yes on the warning resets it, then the power-cycle message.
            Globals.isServiceMode = true;
            try
            {
                ConsoleHost.Instrument.SetLitersPumped(5f);
                Assert.True(ConsoleHost.PumpUntil(() => Status("LitersPumped") == "5.000", 3000));
                string[] texts = Messages(() => Click("TopForm_MenuTroubleshoot", "Menu_ResetNVRam"), DialogResult.Yes);
                Assert.Equal(new string[] { ConsoleHost.Text("ResetNVRam_Warning"), ConsoleHost.Text("ResetNVRam_CyclePower") }, texts);
                Assert.True(ConsoleHost.PumpUntil(() => Status("LitersPumped") == "0.000", 3000));
            }
            finally
            {
                Globals.isServiceMode = false;
            }
        }

        [Fact]
        public void ExclusiveDisablesServiceModeOffHidesAndNoOnTheWarningSendsNothing()
        {
            ConsoleHost.TopForm();
            // Out of service mode Reset NVRAM is not shown.
            Assert.Null(Item("TopForm_MenuTroubleshoot", "Menu_ResetNVRam"));

            Globals.isServiceMode = true;
            try
            {
                // No on the warning: nothing reaches the instrument, no power-cycle message.
                ConsoleHost.Instrument.SetLitersPumped(5f);
                Assert.True(ConsoleHost.PumpUntil(() => Status("LitersPumped") == "5.000", 3000));
                Assert.Single(Messages(() => Click("TopForm_MenuTroubleshoot", "Menu_ResetNVRam"), DialogResult.No));
                ConsoleHost.Pump(500);
                Assert.Equal("5.000", Status("LitersPumped"));

                // While another party holds the instrument, Reset and Reset NVRAM are disabled.
                sbyte granted;
                ConsoleHost.Instrument.RequestExclusive(out granted);
                try
                {
                    Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Instrument.IsExclusive, 5000));
                    Assert.False(Item("TopForm_MenuControl", "rQSMTopForm_MenuReset").Enabled);
                    Assert.False(Item("TopForm_MenuTroubleshoot", "Menu_ResetNVRam").Enabled);
                }
                finally
                {
                    ConsoleHost.Instrument.ReleaseExclusive();
                }
                Assert.True(ConsoleHost.PumpUntil(() => !ConsoleHost.Instrument.IsExclusive, 5000));
            }
            finally
            {
                Globals.isServiceMode = false;
                ConsoleHost.Instrument.SetLitersPumped(0f);
            }
        }
    }
}
