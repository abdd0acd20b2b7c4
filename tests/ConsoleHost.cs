using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using QSMConsole;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The console as the start runs it: one main form over the device stand-in, shared by the
    /// tests, and helpers to let the UI run and to answer the dialogs it opens.
    /// </summary>
    public static class ConsoleHost
    {
        public const string InstrumentId = "QSM#H100";
        private static MainForm main;

        public static MainForm Main
        {
            get
            {
                if (main == null)
                {
                    main = new MainForm(InstrumentId, InstrumentId);
                    main.Show();
                    Pump(1500);
                }
                return main;
            }
        }

        /// <summary>The console's instrument: the adapter over RemoterQSM.</summary>
        public static IRemoteQSM Instrument
        {
            get { return (IRemoteQSM)Main.FormManager.Instrument; }
        }

        /// <summary>The RemoterQSM behind the console's adapter.</summary>
        public static RemoterQSM Remoter
        {
            get { return (RemoterQSM)Globals.Remote.GetRemoteInterface(InstrumentId); }
        }

        /// <summary>One value of an instrument's status.</summary>
        public static string Status(IRemoteQSM instrument, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(instrument.PumpStatusXml);
            return doc.DocumentElement[name].InnerText;
        }

        private static ResourceManager strings;

        /// <summary>A string of the console's string table, as its menus and messages show it.</summary>
        public static string Text(string key)
        {
            return AcquityResources.GetString(key, "Talrelor.QSM", typeof(QSMFormManager).Assembly, ref strings);
        }

        /// <summary>The text of an instrument enumeration value.</summary>
        public static string Enum(string type, string id)
        {
            return AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, type, id);
        }

        /// <summary>Shows the top form through the navigator, as the user does, once the instrument is online.</summary>
        public static AcquityQSMTopForm TopForm()
        {
            Assert.True(PumpUntil(() => Instrument.IsOnLine, 5000));
            Main.Navigator.SelectedNode = Main.Navigator.Nodes[0];
            Pump(300);
            return Main.MdiChildren.OfType<AcquityQSMTopForm>().First();
        }

        /// <summary>Opens a menu bar's menu of that text; its shown item of that text, or null.</summary>
        public static ToolStripMenuItem MenuItem(MenuStrip menu, string top, string item)
        {
            ToolStripMenuItem parent = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == top);
            parent.ShowDropDown();   // the menu updates its items as it opens
            Application.DoEvents();
            ToolStripMenuItem found = parent.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == item && i.Available);
            parent.HideDropDown();
            return found;
        }

        /// <summary>
        /// Chooses the control panel's popup command of that text as the menu does: Update, then
        /// Click; returns whether it showed checked.
        /// </summary>
        public static bool ChoosePopup(string text)
        {
            QSMControlPanel panel = Find<QSMControlPanel>(Main);
            PopupMenu popup = (PopupMenu)typeof(QSMControlPanel).GetField("popup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            MenuCommand command = popup.MenuCommands.First(c => c.Text == text);
            typeof(MenuCommand).GetMethod("RaiseUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            Assert.True(command.Enabled);
            bool isChecked = command.Checked;
            typeof(MenuCommand).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            return isChecked;
        }

        /// <summary>Runs the UI's messages and timers for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Runs <paramref name="open"/>, which opens a modal dialog, and <paramref name="answer"/>
        /// on that dialog once it shows (the dialog found as the newest open form of type T that is
        /// not one of the main window's forms).
        /// </summary>
        public static void Answer<T>(Action open, Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                T dialog = Find<T>();
                if (dialog != null && dialog.Visible && !dialog.IsMdiChild)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public static T Find<T>() where T : Form
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i] is T)
                    return (T)Application.OpenForms[i];
            return null;
        }

        /// <summary>Finds the first control of a type below a parent.</summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks a control with the mouse, as the user does: the focus moves to it first (and the
        /// box it leaves validates), where PerformClick would not move it.
        /// </summary>
        public static void MouseClick(Control control)
        {
            foreach (int message in new int[] { 0x0201, 0x0202 })   // WM_LBUTTONDOWN, WM_LBUTTONUP
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 0), (IntPtr)0x50005) });
            Pump(100);
        }

        /// <summary>Finds a control by name below a parent.</summary>
        public static T Control<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] as T : null;
        }
    }
}
