using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The console's shared state: pressure units, the host it runs in and its licences, the
    /// remote system and its instruments, the form managers and the system-wide commands.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// True when the console runs inside the mass spectrometry host program; set by that host.
        /// </summary>
        public static bool massSpecHostRunning = false;

        /// <summary>
        /// Factor from psi to the pressure units the console shows.
        /// </summary>
        public static double PressureConversionFactor = 1.0;

        /// <summary>
        /// The remote system (see CreateRemoteSystem); null until it is created.
        /// </summary>
        public static IRemote s_IRemote = null;

        /// <summary>
        /// The host's main form (MDI parent, also an IParentForm); set by the host.
        /// </summary>
        public static Form theParentForm = null;

        /// <summary>
        /// The host's form managers by instrument id ("QSM#serial"); the host adds each one it
        /// creates. GetFormManager finds them here.
        /// </summary>
        public static Hashtable TopFormList = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// The style of the system, set from its configuration.
        /// </summary>
        public static SystemStyle systemStyle = new SystemStyle();

        /// <summary>
        /// Set when the operator stops the flow, so that a running startup stops; cleared when
        /// the startup is interrupted.
        /// </summary>
        public static bool stoppedFlow = false;

        /// <summary>
        /// True while the console is in service mode (service menu items shown); set by the host,
        /// cleared by the service menu item.
        /// </summary>
        public static bool isServiceMode = false;

        /// <summary>
        /// True when the console runs without instruments (menus always enabled); the console
        /// here always has its instruments, so the host leaves it false.
        /// </summary>
        public static bool Simulation = false;

        private const string PressureUnitsSetting = "PressureUnits";

        private static readonly object sync = new object();
        private static readonly Dictionary<string, CachedRemoteAdapter2> adapters = new Dictionary<string, CachedRemoteAdapter2>();
        private static string pressureUnitsName = null;
        private static int pressurePrecision = 0;

        public static bool MassLynxIsRunning()
        {
            return massSpecHostRunning;
        }

        /// <summary>
        /// Licence check of the automation (AMT) features: no licence is installed here.
        /// </summary>
        public static bool IsAMTSupportedAndLicensed
        {
            get { return false; }
        }

        #region Pressure units

        /// <summary>
        /// The pressure units the console shows, from the setting PressureUnits of the settings
        /// file (psi, bar, kPa or MPa; psi when not set).
        /// </summary>
        public static string PressureUnits
        {
            get
            {
                if (pressureUnitsName == null)
                    ResetPressureUnits();
                return pressureUnitsName == "psi" ? Resources.GetString("Units_PSI") : pressureUnitsName;
            }
        }

        /// <summary>
        /// Number of decimals of a pressure in the units shown.
        /// </summary>
        public static int PressurePrecision
        {
            get
            {
                if (pressureUnitsName == null)
                    ResetPressureUnits();
                return pressurePrecision;
            }
        }

        /// <summary>
        /// Reads the pressure units setting again and sets the units, the factor from psi and the
        /// precision.
        /// </summary>
        public static void ResetPressureUnits()
        {
            string units = null;
            try
            {
                using (new AcquitySettingsLock())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(AcquitySettings.SettingsFilePath);
                    XmlNode node = doc.DocumentElement[PressureUnitsSetting];
                    if (node != null)
                        units = node.InnerText.Trim();
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "Globals.ResetPressureUnits");
            }

            double factor;
            int precision;
            switch ((units ?? string.Empty).ToLowerInvariant())
            {
                case "bar":
                    units = "bar"; factor = 0.0689475729; precision = 1;
                    break;
                case "kpa":
                    units = "kPa"; factor = 6.89475729; precision = 0;
                    break;
                case "mpa":
                    units = "MPa"; factor = 0.00689475729; precision = 2;
                    break;
                default:
                    units = "psi"; factor = 1.0; precision = 0;
                    break;
            }

            lock (sync)
            {
                PressureConversionFactor = factor;
                pressurePrecision = precision;
                pressureUnitsName = units;
            }
        }

        /// <summary>
        /// A pressure in psi as the instrument reports it (invariant number) shown in the console's
        /// units with PressurePrecision decimals; text that is not a number is returned as it is.
        /// </summary>
        public static string LocalizePressure(string psi)
        {
            return LocalizePressure(psi, PressurePrecision);
        }

        /// <summary>
        /// A pressure in psi shown in the console's units with the given number of decimals.
        /// </summary>
        public static string LocalizePressure(string psi, int decimals)
        {
            double value;
            if (!double.TryParse(psi, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value))
                return psi;
            if (pressureUnitsName == null)
                ResetPressureUnits();
            return (value * PressureConversionFactor).ToString("F" + decimals, AcquityResources.NumericFormat);
        }

        #endregion

        #region Remote system and instruments

        /// <summary>
        /// The remote system; null until CreateRemoteSystem.
        /// </summary>
        public static IRemote Remote
        {
            get { return s_IRemote; }
        }

        /// <summary>
        /// Creates the remote system, in this process, with the instruments the console
        /// arguments name (ids separated by blanks, commas or semicolons; may be empty).
        /// An existing remote system is kept and the named instruments are added to it.
        /// </summary>
        public static void CreateRemoteSystem(string consoleArgs)
        {
            lock (sync)
            {
                if (s_IRemote == null)
                {
                    s_IRemote = new LocalRemoteSystem(consoleArgs);
                    return;
                }
            }
            if (!string.IsNullOrEmpty(consoleArgs))
            {
                foreach (string id in consoleArgs.Split(new char[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    s_IRemote.GetRemoteInterface(id);
            }
        }

        /// <summary>
        /// The console's adapter (of type T) over the remote instrument with the given
        /// configuration name or instrument type, creating the remote system with the console
        /// arguments first if there is none. One adapter is kept per instrument; null when the
        /// instrument is not in the remote system.
        /// </summary>
        public static T GetRemoteInstrument<T>(string consoleArgs, string id) where T : CachedRemoteAdapter2, new()
        {
            if (s_IRemote == null)
                CreateRemoteSystem(consoleArgs);

            IInstrumentBase remote = s_IRemote.GetRemoteInterface(id);
            if (remote == null)
                return null;

            string key = typeof(T).FullName + "|" + remote.Name;
            lock (adapters)
            {
                CachedRemoteAdapter2 adapter;
                if (!adapters.TryGetValue(key, out adapter))
                {
                    adapter = new T();
                    adapter.Initialize(remote);
                    adapters[key] = adapter;
                }
                return (T)adapter;
            }
        }

        /// <summary>
        /// GetRemoteInstrument without console arguments.
        /// </summary>
        public static T GetRemoteInstrument<T>(string id) where T : CachedRemoteAdapter2, new()
        {
            return GetRemoteInstrument<T>(string.Empty, id);
        }

        /// <summary>
        /// The configuration name ("QSM#serial") of the first instrument of the given type;
        /// empty when there is none.
        /// </summary>
        public static string GetInstrumentConfigName(string instrumentType)
        {
            IInstrumentBase instrument = (s_IRemote == null) ? null : s_IRemote.GetRemoteInterface(instrumentType);
            return (instrument == null) ? string.Empty : instrument.Name;
        }

        /// <summary>
        /// The form manager of the instrument with the given id, or of the first instrument of
        /// the given type, among those the host put in TopFormList; null when there is none.
        /// </summary>
        public static IFormManager GetFormManager(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            lock (TopFormList.SyncRoot)
            {
                IFormManager formManager = TopFormList[id] as IFormManager;
                if (formManager != null)
                    return formManager;

                foreach (object o in TopFormList.Values)
                {
                    formManager = o as IFormManager;
                    if (formManager != null && (formManager.InstrumentId == id || LocalRemoteSystem.TypeOf(formManager.InstrumentId) == id))
                        return formManager;
                }
            }
            return null;
        }

        /// <summary>
        /// Number of pumps in the system.
        /// </summary>
        public static int HowManyPumps
        {
            get
            {
                int count = 0;
                if (s_IRemote != null)
                    while (s_IRemote.RemoteSystem.Pump(count) != null)
                        count++;
                return count;
            }
        }

        /// <summary>
        /// True when a pump of the system is flowing.
        /// </summary>
        public static bool HasSystemFlow
        {
            get
            {
                foreach (IPumpBase pump in Pumps)
                    if (pump.IsFlowing)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// True when the system's primary flow pump (else its first pump) is online.
        /// </summary>
        public static bool IsPumpOnline()
        {
            IInstrumentBase pump = PrimaryPump;
            return (pump != null) && pump.IsOnLine;
        }

        /// <summary>
        /// Numbers the roles of the system's instruments: the instruments of one type, in the
        /// order they joined the system, take roles 1, 2, ... of that type, each with the count
        /// of its type.
        /// </summary>
        public static void ReconcileRoles()
        {
            LocalRemoteSystem system = s_IRemote as LocalRemoteSystem;
            if (system == null)
                return;

            Dictionary<string, List<IInstrumentBase2>> byType = new Dictionary<string, List<IInstrumentBase2>>();
            foreach (IInstrumentBase instrument in system.Instruments)
            {
                IInstrumentBase2 instrument2 = instrument as IInstrumentBase2;
                if (instrument2 == null)
                    continue;
                string type = LocalRemoteSystem.TypeOf(instrument.Name);
                if (!byType.ContainsKey(type))
                    byType[type] = new List<IInstrumentBase2>();
                byType[type].Add(instrument2);
            }

            foreach (List<IInstrumentBase2> group in byType.Values)
            {
                for (int i = 0; i < group.Count; i++)
                {
                    group[i].RoleCount = group.Count;
                    group[i].ApplyRole(i + 1);
                }
            }
        }

        private static List<IPumpBase> Pumps
        {
            get
            {
                List<IPumpBase> pumps = new List<IPumpBase>();
                if (s_IRemote != null)
                {
                    IInstrumentBase pump;
                    for (int i = 0; (pump = s_IRemote.RemoteSystem.Pump(i)) != null; i++)
                        pumps.Add((IPumpBase)pump);
                }
                return pumps;
            }
        }

        // The pump that has the system's primary flow, else the first pump; null without pumps.
        private static IInstrumentBase PrimaryPump
        {
            get
            {
                List<IPumpBase> pumps = Pumps;
                foreach (IPumpBase pump in pumps)
                {
                    IPumpBase2 pump2 = pump as IPumpBase2;
                    if (pump2 != null && pump2.IsPrimaryFlow)
                        return (IInstrumentBase)pump;
                }
                return (pumps.Count > 0) ? (IInstrumentBase)pumps[0] : null;
            }
        }

        #endregion

        #region System commands

        /// <summary>
        /// System set flow: opens the set flow dialog of the primary flow pump.
        /// </summary>
        public static void SetFlow_click(object sender, ToolButtonEventArgs e)
        {
            IInstrumentBase pump = PrimaryPump;
            if (pump != null)
                AcquityQSMGlobals.SetFlow_Click(AcquityQSMFlowForm.Input.Flow, pump.Name);
        }

        /// <summary>
        /// System stop flow: ends the exclusive operation and stops every pump.
        /// </summary>
        public static void StopFlow_click(object sender, ToolButtonEventArgs e)
        {
            if (s_IRemote == null)
                return;

            s_IRemote.RemoteSystem.ExclusiveOperation = ExclusiveOperationState.NONE;
            foreach (IPumpBase pump in Pumps)
            {
                try
                {
                    pump.StopFlow();
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "Globals.StopFlow_click");
                }
            }
        }

        /// <summary>
        /// Returns to the host's home page: hides the instrument pages shown in the main form.
        /// </summary>
        public static void ReturnHome_Click(object sender, ToolButtonEventArgs e)
        {
            if (theParentForm == null)
                return;

            IParentForm parent = theParentForm as IParentForm;
            if (parent != null)
                parent.FreezePainting = true;
            foreach (Form child in theParentForm.MdiChildren)
                child.Hide();
            if (parent != null)
            {
                parent.FreezePainting = false;
                parent.SetFormCaption(string.Empty);
            }
        }

        #endregion

        #region Menus

        /// <summary>
        /// A new menu bar for a console form, docked at its top.
        /// </summary>
        public static MenuControl CreateMenu()
        {
            MenuControl menu = new MenuControl();
            menu.Dock = DockStyle.Top;
            return menu;
        }

        /// <summary>
        /// In service mode, adds to the given menu the item that leaves service mode.
        /// </summary>
        public static void AddServiceMenuItems(MenuCommand menu)
        {
            if (!isServiceMode)
                return;

            MenuCommand serviceMode = new MenuCommand(Resources.GetString("Menu_ServiceMode"));
            serviceMode.Checked = true;
            serviceMode.Click += delegate (object sender, EventArgs e)
            {
                isServiceMode = false;
            };
            serviceMode.Update += delegate (object sender, EventArgs e)
            {
                ((MenuCommand)sender).Checked = isServiceMode;
                ((MenuCommand)sender).Visible = isServiceMode;
            };
            menu.MenuCommands.AddRange(new MenuCommand[] { new MenuCommand("-"), serviceMode });
        }

        /// <summary>
        /// Adds the Help menu, which shows the help of the active console page.
        /// </summary>
        public static void AddHelpMenu(MenuControl menu)
        {
            MenuCommand help = new MenuCommand(Resources.GetString("QSMControlPanel_MenuHelp"));
            help.Click += delegate (object sender, EventArgs e)
            {
                F1HelpFilter.ShowContextHelp();
            };
            menu.MenuCommands.Add(help);
        }

        #endregion
    }
}
