using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CommonForms;

namespace QSMConsole
{
    /// <summary>
    /// The console shell's part, and no more: an MDI main form with the navigator, the system
    /// toolbar and menu, and the instrument's dashboard controls, over the console plug-in.
    /// </summary>
    public class MainForm : Form, IParentForm
    {
        public readonly ConsoleTreeView Navigator = new ConsoleTreeView();
        public readonly SystemToolBar ToolBar = new SystemToolBar(new Size(48, 48), new ConsoleToolBar.ToolButton[] { ConsoleToolBar.ToolButton.SetFlow, ConsoleToolBar.ToolButton.StopFlow });
        public readonly MenuControl Menu = Globals.CreateMenu();
        public readonly MessageLog Log = new MessageLog();
        public readonly ListBox LogView = new ListBox { Dock = DockStyle.Bottom, Height = 100, HorizontalScrollbar = true };
        public readonly IFormManager FormManager;
        private readonly Timer timer = new Timer();
        private Form front;

        public MainForm(string instrumentId, string consoleArguments)
        {
            Text = "Console";
            IsMdiContainer = true;
            Size = new Size(1280, 900);
            Globals.theParentForm = this;
            Globals.CreateRemoteSystem(consoleArguments);
            Globals.isServiceMode = Array.IndexOf(consoleArguments.Split(' '), "service") >= 0;

            // The licensed automation form manager only where its licence check passes.
            FormManager = Globals.IsAMTSupportedAndLicensed ? new QSMFormManagerAMT() : new rQSMFormManager();
            Globals.TopFormList[instrumentId] = FormManager;
            ((IConsoleArguments)FormManager).ConsoleArguments = consoleArguments;
            FormManager.Initialize(instrumentId, this, delegate { }, delegate { });
            ((IStartupFormManager)FormManager).Log = Log;
            Log.Posted += delegate (string line) { BeginInvoke((MethodInvoker)delegate { LogView.Items.Add(line); }); };

            Panel left = new Panel { Dock = DockStyle.Left, Width = 260, AutoScroll = true };
            FlowLayoutPanel dashboard = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Navigator.Dock = DockStyle.Top;
            Navigator.Height = 120;
            Navigator.Nodes.Add(FormManager.GetSubSystemNavigatorNode(instrumentId));
            Navigator.ExpandAll();
            FormManager.RegisterCallbacks(Navigator);
            // The shell activates the form a node brings to the front and deactivates the one that was in front (Mono
            // raises Activated only on a form's first show, and Deactivate only now and then).
            Navigator.AfterSelect += delegate { BeginInvoke((MethodInvoker)delegate { BringForward(); }); };
            // Likewise when the main window is active again, e.g. after a dialog closed.
            Activated += delegate { if (ActiveMdiChild != null) ActiveMdiChild.Activate(); };
            left.Controls.Add(dashboard);
            left.Controls.Add(LogView);
            left.Controls.Add(Navigator);

            ToolBar.Dock = DockStyle.Right;
            FormManager.SetSystemToolBar(ToolBar);
            Menu.MenuCommands.Add(new MenuCommand("System"));
            FormManager.SetSystemMenu(Menu);

            FormManager.LoadForms();
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = FormManager.ControlPanel.Height };
            AddDashboard(bottom, FormManager.ControlPanel, DockStyle.Fill);
            AddDashboard(dashboard, FormManager.Image, DockStyle.None);
            FormManager.Image.Click += delegate { FormManager.ShowForm(FormManager.TopFormNodeName); BringForward(); };
            UserControl status = FormManager.StatusControl;
            ICounterControl[] counters = FormManager.CounterControls ?? new ICounterControl[0];
            AddDashboard(dashboard, status, DockStyle.None);
            foreach (ICounterControl counter in counters)
                AddDashboard(dashboard, counter as Control, DockStyle.None);
            foreach (LeakDetectorUserControl detector in ((ILeakDetectors)FormManager).LeakDetControls ?? new LeakDetectorUserControl[0])
                AddDashboard(dashboard, detector, DockStyle.None);
            foreach (string formName in FormManager.AdditionalForms)
                AddDashboard(dashboard, AdditionalFormManager(formName, instrumentId).Image, DockStyle.None);

            Controls.Add(bottom);
            Controls.Add(left);
            Controls.Add(ToolBar);
            Controls.Add(Menu);
            Shown += delegate { FormManager.ShowForm(FormManager.TopFormNodeName); };

            timer.Interval = 1000;
            timer.Tick += delegate
            {
                FormManager.UpdateSystemGui();
                if (status is IStatusControl)
                    ((IStatusControl)status).UpdateControl();
                foreach (ICounterControl counter in counters)
                    counter.UpdateControl();
            };
            timer.Start();
        }

        private void BringForward()
        {
            Form leaving = front;
            front = ActiveMdiChild;
            if (leaving != front)
            {
                Raise(leaving, "OnDeactivate");
                Raise(front, "OnActivated");
            }
            if (front != null)
                front.Activate();
        }

        private static void Raise(Form form, string method)
        {
            if (form != null && !form.IsDisposed)
                typeof(Form).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The form manager of an additional navigator form, by the class the plug-in's identity names for it.
        /// </summary>
        private static IFormManager AdditionalFormManager(string formName, string instrumentId)
        {
            string className = Identity.Info().GetXmlTypeEntityBySibling("FormName", formName, "Class");
            IFormManager manager = (IFormManager)Activator.CreateInstance(typeof(QSMFormManager).Assembly.GetType("Talrelor.ACQUITY." + className), true);
            manager.Initialize(instrumentId, null, null, null);
            return manager;
        }

        private static void AddDashboard(Control parent, Control control, DockStyle dock)
        {
            if (control == null)
                return;
            control.Dock = dock;
            parent.Controls.Add(control);
        }

        public bool FreezePainting { get; set; }

        public void SetFormCaption(string caption)
        {
            Text = "Console - " + caption;
        }

        public void SetSchematicSize()
        {
        }
    }

    public static class Program
    {
        /// <summary>
        /// QSMConsole.exe [instrument id, default QSM#A12345] [service]
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string instrumentId = args.Length > 0 ? args[0] : "QSM#A12345";
            string consoleArguments = string.Join(" ", args);
            Application.EnableVisualStyles();
            Application.Run(new MainForm(instrumentId, consoleArguments));
        }
    }
}
