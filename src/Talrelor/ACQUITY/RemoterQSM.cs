/*
 * Adapts a remote QSM pump server, reached through the server library's IInstr and IDiag
 * interfaces, to the console's pump, instrument, leak-detector and automation interfaces. The
 * two-argument constructor creates the server library and calls Initialize, which identifies the
 * instrument by its ID, subscribes to its status buffer, caches leak-sensor enumeration texts and
 * loads the configuration XML. Status events then refresh the cached status XML and the idle,
 * error, exclusive and function flags that most read-only properties report, while serial number,
 * firmware and solvent counts come from the loaded configuration. Many commands forward to IDiag
 * after a null check, catch exceptions (usually logging them through TraceLog) and report them as
 * false or not at all. Pressure limit and flow ramp rate are kept as strings under the
 * instrument's registry configuration key, and role names under a separate registry configuration.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;
using Talrelor.ACQUITY.Remote;
using INSTRUMENTIFCLib;
using rAcquityQSMServerLib;
using ServerLibEnum = Talrelor.ACQUITY.Remote.ServerLibEnum;
using Microsoft.Win32;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Holds one pump's connection and cached state. The parameterless constructor leaves serverLib
    /// and iInstr null, so members that reach the server without a null check depend on the
    /// two-argument constructor having connected.
    /// </summary>
    public class RemoterQSM : RemoteCommon, IRemoteQSM, IInstrumentBase3, IInstrumentBase2, IInstrumentBase, IRemoteQSM2, IRemoteQSM3, IInstrumentInterfaces, IEditorManager, IPumpBase3, IPumpBase2, IPumpBase, ICommand, ILeakDetector, IRemoterQSM, IRemoteStartup,
        IAutomationBase
    {
        /// <summary>
        /// Instrument identifier passed to Identify and used in registry paths. The text before the
        /// first '#' is InstrumentType and the text after it is the fallback serial number, so
        /// "X#42" yields type "X" and serial "42".
        /// </summary>
        protected String AcquityQSMID;
        protected ServerLibClass serverLib = null;
        /// <summary>
        /// Consumer interface taken from serverLib, set only in Initialize. StopPump, AbortPump,
        /// FlowRate and the status and configuration reads call it directly.
        /// </summary>
        protected INSTRUMENTIFCLib.IInstrument iInstr = null;
        /// <summary>
        /// Cache for PumpHasNoHardware. -1 means not yet read, 0 means the registry says there is
        /// no hardware, and 1 means hardware is present or the read failed.
        /// </summary>
        int pumpHardware = -1;
        /// <summary>
        /// Base of RoleID. Role 1 uses it unchanged, and role N above 1 appends "-N", so role 3
        /// gives "QSM-R-3".
        /// </summary>
        private String roleRoot = "QSM-R";
        private string roleID = "";
        private string roleName = "";
        private int roleIndex = 0;
        private int roleCount = 0;
        private int rank = 0;
        /// <summary>
        /// Captured once at construction. Its FilenameRoot selects the enumeration resources that
        /// status text is compared against, and its InstrumentType forms the registry path in
        /// PumpHasNoHardware.
        /// </summary>
        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// Starts true. The IsPrimaryFlow setter compares against it so that SetRole is sent only
        /// when the value actually changes.
        /// </summary>
        protected bool isPrimaryFlow = true;
        /// <summary>
        /// Latest status detail XML. It is written by the status handler and fetched on demand by
        /// the PumpStatusXml getter while it is still null.
        /// </summary>
        private string pumpStatusXml;
        /// <summary>
        /// Current state string from the status buffer. It is null until the first status arrives,
        /// which keeps IsOnLine false.
        /// </summary>
        private string pumpIcsStatus;
        private string productName;
        /// <summary>
        /// Set from the IsExclusive element of each parsed status; only the exact text "true"
        /// counts.
        /// </summary>
        private bool isExclusive = false;
        /// <summary>
        /// Set only after Initialize finishes every step. While it is false, a later Initialize
        /// call repeats the whole sequence.
        /// </summary>
        private bool isAcquityQSMInitialized = false;
        protected bool isInjectionRunning = false;
        protected bool isIdle = true;
        protected bool isError = false;
        /// <summary>
        /// Localized leak-sensor state texts looked up in Initialize. State maps the status
        /// LeakSensorState text to a result by equality against these.
        /// </summary>
        private string leakDetectorLeak;
        private string leakDetectorNoLeak;
        private string leakDetectorNotPresent;
        private string leakDetectorHWNotSupported;
        /// <summary>
        /// The enabled and disabled configuration texts below are used the same way by Config for
        /// LeakSensorConfiguration.
        /// </summary>
        private string leakDetectorDisabled;
        private string leakDetectorEnabled;
        /// <summary>
        /// Unpacked configuration XML from the last read. It is null if Decompress failed.
        /// </summary>
        private string pumpConfig;
        /// <summary>
        /// The status-derived flags in this group are rewritten on each parsed status. A flag keeps
        /// its old value if parsing fails before its assignment is reached.
        /// </summary>
        protected bool isInitializing = false;
        protected bool isPriming = false;
        protected bool isSealWashPumpPriming = false;
        protected bool isInterruptableFunction = false;

        /// <summary>
        /// Parsed form of PumpConfig. Its DocumentElement stays null until a load succeeds; until
        /// then SerialNumber and SoftwareVersion take their fallbacks and Solvents reports one
        /// position per line.
        /// </summary>
        System.Xml.XmlDocument configXmlDoc = new System.Xml.XmlDocument();

        public RemoterQSM() { }

        /// <summary>
        /// Creates the server library first because Initialize reads serverLib.IInstr from it.
        /// </summary>
        public RemoterQSM(Object temp, String id)
        {
            serverLib = new ServerLibClass();
            Initialize(temp, id);
        }

        #region QSM methods
        /// <summary>
        /// Runs only for a non-empty ID on an object not yet initialized. Any exception is logged
        /// and leaves isAcquityQSMInitialized false.
        /// </summary>
        public void Initialize(Object temp, String id)
        {
            AcquityQSMID = id;
            try
            {
                if (AcquityQSMID != "" && isAcquityQSMInitialized == false)
                {
                    //Reference to CQSM_Instrument_Server consumers interface
                    iInstr = serverLib.IInstr;
                    iInstr.Identify(AcquityQSMID, -1);
                    // Registers the ID with the shared collator. Its buffer raises
                    // DetailedStatusArrived with the state string and detail XML, which
                    // AcquityQSMServer_OnStatusDetail turns into the cached flags.
                    ChannelBuffer buffer = StatusCollator.TheCollator.AddInstrument(AcquityQSMID);
                    buffer.DetailedStatusArrived += new ChannelBuffer.DetailedStatusEventHandler(AcquityQSMServer_OnStatusDetail);

                    string root = identityInfo.FilenameRoot;
                    // Display texts are looked up by enumeration type and member name in resources
                    // chosen by FilenameRoot, so that State and Config can compare status text
                    // against them by plain equality.
                    leakDetectorLeak = AcquityResources.GetICSEnumeration(root, "tLeakSensorState", "LeakSensorStateLeak_0");
                    leakDetectorNoLeak = AcquityResources.GetICSEnumeration(root, "tLeakSensorState", "LeakSensorStateNoLeak_1");
                    leakDetectorNotPresent = AcquityResources.GetICSEnumeration(root, "tLeakSensorState", "LeakSensorStateNotPresent_2");
                    leakDetectorHWNotSupported = AcquityResources.GetICSEnumeration(root, "tLeakSensorState", "LeakSensorStateNotSupported_3");

                    leakDetectorDisabled = AcquityResources.GetICSEnumeration(root, "tLeakSensorConfiguration", "LeakSensorConfigurationDisabled_0");
                    leakDetectorEnabled = AcquityResources.GetICSEnumeration(root, "tLeakSensorConfiguration", "LeakSensorConfigurationEnabled_1");

                    // Loads the configuration now, so serial number, firmware and solvent counts
                    // are available before any reset, mixer change or serial-number change reloads
                    // it.
                    GetPumpConfigDetailAndLoadXml();

                    isAcquityQSMInitialized = true;
                }
            }
            catch (Exception excp)
            {
                TraceLog.WriteException(excp, "RemoteQSM CTOR");
            }
        }

        /// <summary>
        /// A null lease makes the remoting infrastructure keep this object alive with no expiry.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void RequestExclusive(out sbyte granted)
        {
            // Reports 0 (not granted) when there is no instrument connection. Otherwise the server
            // fills it for the "Console" requester.
            granted = 0;
            if (iInstr != null)
                iInstr.RequestExclusive("Console", out granted);
        }

        public void ReleaseExclusive()
        {
            if (iInstr != null)
                iInstr.ReleaseExclusive();
        }

        public string GetContext()
        {
            // Returns empty text when IDiag is absent or the call throws.
            string context = String.Empty;
            try
            {
                if (serverLib.IDiag != null)
                    context = serverLib.IDiag.GetContext();
            }
            catch (Exception excp)
            {
                TraceLog.WriteException(excp, "RemoteQSM.GetContext");
            }
            return context;
        }

        public void UpdateStatus()
        { }

        public string PumpName
        { get { return AcquityQSMID; } }

        public string Name
        { get { return AcquityQSMID; } }

        public string ProductName
        {
            get { return this.productName; }
            set { this.productName = value; }
        }

        public string RoleName
        {
            get { return this.roleName; }
            // Null is stored as empty text, so the getter never returns null.
            set { this.roleName = (value == null ? "" : value); }
        }

        public void SetVentValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_VENT_VALVE_STATES position)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_VENT_VALVE_STATES value;
                    switch (position)
                    {
                        case ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_VENT_POSITION:
                            value = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_VENT_POSITION;
                            break;
                        case ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION:
                            value = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION;
                            break;
                        case ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_CLOSED_POSITION:
                            value = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_CLOSED_POSITION;
                            break;
                        case ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_NO_CHANGE:
                            value = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_NO_CHANGE;
                            break;
                        default:
                            value = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_UNKNOWN;
                            break;
                    }

                    // Only UNKNOWN is withheld. Every other value, including ones outside the
                    // named cases, is sent to the server as its integer.
                    if (position != ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_UNKNOWN)
                        serverLib.IDiag.SetVentValvePosition((int)position);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoterQSM.SetVentValvePosition");
            }
        }

        public string RoleID
        {
            get
            {
                // An empty ID is rebuilt from RoleIndex. Index 0 calls ApplyRole(1) and gives
                // RoleRoot; index 2 calls ApplyRole(3), gives "QSM-R-3" and leaves the index at 2.
                if (roleID == String.Empty)
                    this.ApplyRole(RoleIndex + 1);
                return this.roleID;
            }
            set { roleID = value; }
        }

        public string RoleRoot
        {
            get { return roleRoot; }
            set { roleRoot = value; }
        }

        public int RoleIndex
        {
            get { return this.roleIndex; }
            set { this.roleIndex = value; }
        }

        /// <summary>
        /// Maps a one-based role number to RoleIndex and RoleID. Numbers of 1 or less, including 0
        /// and negatives, all become index 0 with the bare root.
        /// </summary>
        public void ApplyRole(int roleNumber)
        {
            this.RoleRoot = roleRoot;
            if (roleNumber <= 1)
            {
                this.RoleIndex = 0;
                this.RoleID = RoleRoot;
            }
            else
            {
                this.RoleIndex = roleNumber - 1;
                this.RoleID = string.Format("{0}-{1}", RoleRoot, roleNumber);
            }
        }

        /// <summary>
        /// Sets the ID text alone and leaves RoleIndex unchanged. Passing empty text makes the
        /// RoleID getter rebuild the ID from the index.
        /// </summary>
        public void ApplyRole(String roleString)
        {
            RoleID = roleString;
        }

        public int RoleCount
        {
            get { return this.roleCount; }
            set { this.roleCount = value; }
        }

        // Persists the user-modified roleName to WPC
        public void SetWPCRoleName(int roleNumber, string roleName)
        {
            // When MassLynx is not running, do not write the role names back to the registry.
            if (!Globals.MassLynxIsRunning()) return;

            // Only roles 1 and 2 have registry entries here; any other number does nothing.
            if (roleNumber == 1 || roleNumber == 2)
            {
                try
                {
                    //path to WPC RoleName GeneralInfo
                    string path = string.Format(@"SOFTWARE\Talrelor\Instruments\WPrep\Configurations\WBGM_1\BGM{0}", roleNumber);
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                    {
                        if (key != null)
                        {
                            // The role key's default value names the configuration subkey that
                            // holds the editable name. An empty or missing value ends the write
                            // without error.
                            string subKeyName = (string)key.GetValue("");
                            if (!string.IsNullOrEmpty(subKeyName))
                            {
                                string subPath = string.Format(@"SOFTWARE\Talrelor\Instruments\WPrep\Configurations\{0}", subKeyName);

                                // Opened writable. If the subkey is missing, subKey is null and
                                // the resulting exception is swallowed; a failure to open it for
                                // writing is swallowed the same way.
                                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(subPath, true))
                                {
                                    string model = (string)subKey.GetValue("Model", "");
                                    // The name is written only when the configuration's Model
                                    // equals InstrumentType. A null InstrumentType (an ID with no
                                    // '#' after its first character) never matches, so nothing is
                                    // written.
                                    if (model == this.InstrumentType)
                                        subKey.SetValue(@"Name", roleName);
                                    subKey.Close();
                                }
                            }
                            key.Close();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        // Reads the user-modified roleName from WPC
        public string WPCRoleName(int roleNumber)
        {
            // Both start empty, so any failure below ends in the branch that returns an empty
            // string.
            String name = "";
            String model = "";

            // When MassLynx is not running, use the locally held role name.
            if (!Globals.MassLynxIsRunning()) return this.RoleName;

            if (roleNumber == 1 || roleNumber == 2)
            {
                try
                {
                    //path to WPC RoleName GeneralInfo
                    string path = string.Format(@"SOFTWARE\Talrelor\Instruments\WPrep\Configurations\WBGM_1\BGM{0}", roleNumber);
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                    {
                        if (key != null)
                        {
                            string subKeyName = (string)key.GetValue("");
                            if (!string.IsNullOrEmpty(subKeyName))
                            {
                                string subPath = string.Format(@"SOFTWARE\Talrelor\Instruments\WPrep\Configurations\{0}", subKeyName);

                                // Opened read-only. A missing subkey throws inside the try and
                                // leaves name and model empty.
                                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(subPath, false))
                                {
                                    name = (string)subKey.GetValue(@"Name", "");
                                    model = (string)subKey.GetValue("Model", "");
                                    subKey.Close();
                                }
                            }
                            key.Close();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

            // To avoid exposing the user roleName to multiple pumps when profiling, when 
            // the current pump when profiling is not a WPC type pump then return a blank string.
            if (model == this.InstrumentType)
                return name;
            else
                return string.Empty;
        }


        /// <summary>
        /// Combines ProductName with the serial number in brackets, so "Pump" and "42" give "Pump
        /// [42]". Without a serial it is ProductName alone, and it is empty when ProductName is
        /// null.
        /// </summary>
        public string DefaultRoleName
        {
            get
            {
                if (this.ProductName == null)
                    return string.Empty;

                String roleName = "";
                String serialNumber = this.SerialNumber;
                if (serialNumber.Length > 0)
                    roleName = string.Format("{0} [{1}]", this.ProductName, serialNumber);
                else
                    roleName = this.ProductName;
                return roleName;
            }
        }


        /// <summary>
        /// Text before the first '#'. It is null when there is no '#' or the '#' is the first
        /// character, and a null AcquityQSMID throws.
        /// </summary>
        public string InstrumentType  //now QSM-R
        {
            get
            {
                int i = AcquityQSMID.IndexOf('#');
                if (i > 0)
                    return AcquityQSMID.Substring(0, i);
                else
                    return null;
            }
        }

        /// <summary>
        /// Prefers the configuration's SerialNumber element. A missing document or element throws,
        /// is logged, and falls through to the ID-based fallback.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                string serialNumber = "";
                try
                {
                    XmlNode root = configXmlDoc.DocumentElement;
                    serialNumber = root["SerialNumber"].InnerText;
                }
                catch (Exception excp)
                {
                    TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SerialNumber");
                }

                // An empty result, whether from a failure or from an empty element, is replaced by
                // the text after the first '#', so "X#42" gives "42". With no usable '#' the
                // result stays empty.
                if (serialNumber.Length == 0)
                {
                    int i = AcquityQSMID.IndexOf('#');
                    if (i > 0)
                        serialNumber = AcquityQSMID.Substring(i + 1);
                }

                return serialNumber;
            }
        }

        /// <summary>
        /// Reads FirmwareVersion from the configuration and returns empty text on any failure, with
        /// no ID-based fallback.
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                string softwareVersion = "";
                try
                {
                    XmlNode root = configXmlDoc.DocumentElement;
                    softwareVersion = root["FirmwareVersion"].InnerText;
                }
                catch (Exception excp)
                {
                    TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SoftwareVersion");
                }
                return softwareVersion;
            }
        }

        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }

        /// <summary>
        /// Unpacks configuration text that carries two single-byte characters in each UTF-16
        /// character, which doubles its length. After logging, it returns null if the input is null
        /// or a length check fails.
        /// </summary>
        private string Decompress(string compressedString)
        {
            string decompressedString = ""; ;
            try
            {
                // UTF-16 encoding gives two bytes per character, so n characters should give 2n
                // bytes.
                int expectedLength = compressedString.Length * 2;
                Encoding unicode = Encoding.Unicode;
                byte[] byteArray = unicode.GetBytes(compressedString);
                Exception excp = new Exception("Byte count mismatch");
                if (byteArray.Length != expectedLength)
                    throw excp;
                ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                // ASCII decoding makes one character per byte, taking the low byte of each source
                // character first. For example, U+6241 becomes bytes 0x41 and 0x62 and then "Ab".
                // Bytes above 0x7F come out as '?'.
                decompressedString = ascii.GetString(byteArray, 0, byteArray.Length);
                if (decompressedString.Length != expectedLength)
                    throw excp;
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "Decompress()");
                return null;
            }
            return decompressedString;
        }


        /// <summary>
        /// Set only by GetPumpConfigDetailAndLoadXml, and exposed again as ConfigurationXml.
        /// </summary>
        public string PumpConfig
        {
            get { return pumpConfig; }
            private set { pumpConfig = value; }
        }

        /// <summary>
        /// Controls whether SetFlow and SetFlowAndValve push the pressure limit and ramp rate ahead
        /// of the flow.
        /// </summary>
        private bool WantsRampAndPressure
        {
            get { return Globals.IsAMTSupportedAndLicensed; }
        }

        /// <summary>
        /// When ramp and pressure are wanted, the stored limit and ramp rate go out before the flow
        /// parameters. The limit is divided by the conversion factor because HighPressureLimit
        /// multiplied the stored psi value by it, so a stored 15000 is sent as 15000.
        /// </summary>
        public virtual void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    // We want these calls only if MassLynx wants Ramp And Pressure
                    if (WantsRampAndPressure)
                    {
                        // Send out pressure always into QSM using machanical high pressure limit
                        this.SetHighPressureLimit(this.HighPressureLimit / (float)Globals.PressureConversionFactor);
                        this.SetFlowRampRate(this.FlowRampRate);
                    }
                    serverLib.IDiag.SetFlowParameters(flow, percentA, percentB, percentC, percentD);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetFlow");
            }
        }

        /// <summary>
        /// Same preamble as SetFlow, then sends flow, composition and valve position in one call on
        /// irQSMDiagnostics.
        /// </summary>
        public void SetFlowAndValve(float flow, float percentA, float percentB, float percentC, float percentD, int position)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    // We want these calls only if MassLynx wants Ramp And Pressure
                    if (WantsRampAndPressure)
                    {
                        this.SetHighPressureLimit(this.HighPressureLimit / (float)Globals.PressureConversionFactor);
                        this.SetFlowRampRate(this.FlowRampRate);
                    }
                    serverLib.irQSMDiagnostics.SetFlowAndValve(flow, percentA, percentB, percentC, percentD, position);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetFlowAndValve");
            }
        }

        /// <summary>
        /// Re-reads the configuration after the change, so PumpConfig and configXmlDoc are
        /// refreshed.
        /// </summary>
        public void SetMixerVolume(float volumemixer1, float volumemixer2)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.irQSMDiagnostics.SetMixerVolume(volumemixer1, volumemixer2);
                    GetPumpConfigDetailAndLoadXml();
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetMixerVolume");
            }
        }

        /// <summary>
        /// Returns false only when an exception is raised, including when primeDLine has fewer than
        /// six entries. With no IDiag it returns true without sending anything.
        /// </summary>
        public bool PrimePumpEx2(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition,int mixerPosition)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                    // Only the first six D-line flags are sent, each as 1 for true and 0 for
                    // false. Enum positions go as their integers.
                    sbyte[] sbPrimeDLine = new sbyte[6];
                    sbPrimeDLine[0] = Convert.ToSByte(primeDLine[0]);
                    sbPrimeDLine[1] = Convert.ToSByte(primeDLine[1]);
                    sbPrimeDLine[2] = Convert.ToSByte(primeDLine[2]);
                    sbPrimeDLine[3] = Convert.ToSByte(primeDLine[3]);
                    sbPrimeDLine[4] = Convert.ToSByte(primeDLine[4]);
                    sbPrimeDLine[5] = Convert.ToSByte(primeDLine[5]);
                    serverLib.irQSMDiagnostics.PrimePumpEx2(Convert.ToSByte(primeBySolventLine), Convert.ToSByte(primeALine), Convert.ToSByte(primeBLine), Convert.ToSByte(primeCLine), sbPrimeDLine, durationPerLine, Convert.ToSByte(primeByComposition), primeAPercent, primeBPercent, primeCPercent, primeDPercent, (int)primeDPosition, duration, finalFlowRate, finalAPercent, finalBPercent, finalCPercent, finalDPercent, (int)finalDPosition,mixerPosition);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.PrimePumpEx2");
                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// Uses the caller's ramp and maximum pressure in place of the registry values and does not
        /// store them. maxPressure is in the same display units as HighPressureLimit and is divided
        /// back to psi.
        /// </summary>
        public virtual void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    // We want these calls only if MassLynx wants Ramp And Pressure
                    if (WantsRampAndPressure)
                    {
                        // Send out pressure always into QSM using machanical high pressure limit
                        this.SetHighPressureLimit(maxPressure / (float)Globals.PressureConversionFactor);
                        this.SetFlowRampRate(flowRamp);
                    }
                    serverLib.IDiag.SetFlowParameters(flow, percentA, percentB, percentC, percentD);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetFlow");
            }
        }


        /// <summary>
        /// Reads a per-instrument string value and parses it as a float. The default, formatted
        /// with the given decimals, is used when the key or value is missing, when the value is not
        /// a string (the cast throws), or when parsing fails. Formatting here and in
        /// SetRegistryValue, and the parsing, all use the current culture.
        /// </summary>
        private float GetRegistryValue(string valueName, float defaultValue, int precision)
        {
            // A default of 0.45 with precision 2 gives "0.45"; 15000 with precision 0 gives
            // "15000".
            string formatString = string.Format("{0:F" + precision.ToString() + "}", defaultValue);
            string valueAsString = formatString;

            try
            {
                // The path combines the instrument type from a fresh Identity.Info() call with
                // this ID.
                string subPath = string.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}", Identity.Info().InstrumentType, AcquityQSMID);

                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(subPath, false))
                {
                    if (subKey != null)
                        valueAsString = (string)subKey.GetValue(valueName, formatString);
                }
            }
            catch (Exception)
            {
                valueAsString = formatString;
            }

            float value;
            if (!float.TryParse(valueAsString, out value))
                value = defaultValue;

            return value;
        }


        /// <summary>
        /// Writes the value as a string rounded to the given decimals. It never creates the key, so
        /// nothing is stored when the configuration key is absent, and any failure is ignored.
        /// </summary>
        private void SetRegistryValue(string valueName, float value, int precision)
        {
            try
            {
                // F formatting rounds: 0.456 with precision 2 stores "0.46", and 15000.4 with
                // precision 0 stores "15000".
                string formatString = string.Format("{0:F" + precision.ToString() + "}", value);
                string subPath = string.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}",
                        Identity.Info().InstrumentType, AcquityQSMID);

                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(subPath, true))
                {
                    if (subKey != null)
                        subKey.SetValue(valueName, formatString, RegistryValueKind.String);
                }

            }
            catch (Exception)
            {
            }
        }

        #region Pressure
        /// <summary>
        /// The registry holds psi with no decimals. The getter scales by the conversion factor into
        /// display units and the setter divides back, so any fraction of a psi is lost between a
        /// set and a later read.
        /// </summary>
        public float HighPressureLimit  //in psi
        {
            get
            {
                // Used when nothing valid is stored.
                const float DefaultHighPressureLimit = 15000.0f;
                const int DecimalPlaces = 0;
                float value = this.GetRegistryValue("HighPressureLimit", DefaultHighPressureLimit, DecimalPlaces);
                value *= (float)Globals.PressureConversionFactor;
                return value;
            }
            set
            {
                float psiValue = value / (float)Globals.PressureConversionFactor;
                this.SetRegistryValue("HighPressureLimit", psiValue, 0);   // zero decimal places
            }
        }

        /// <summary>
        /// Stored with two decimals and defaulting to 0.45, so setting 0.456 reads back as 0.46.
        /// </summary>
        public float FlowRampRate   //mL/min max in mL/min/s
        {
            get { return this.GetRegistryValue("FlowRampRate", 0.45f, 2); }    // Two decimal places
            set { this.SetRegistryValue("FlowRampRate", value, 2); }
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////////

        public bool StopPump()
        {
            // Uses iInstr without a null check. A missing connection raises an exception that is
            // logged and returns false. The Stop mode here differs from the Abort mode used by
            // AbortPump.
            bool retVal = true;
            try
            {
                iInstr.Stop(_InstrStopType.InstrStopMode_Stop);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.StopPump");
                retVal = false;
            }
            return retVal;
        }

        public void SetVentValvePosition(int position)
        {
            try
            {
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetVentValvePosition");
            }
        }

        public void SetSparge(bool isSparge, float solventA, float solventB, float solventC, float solventD, float initialCycle, float minutes, float normalCycle)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetSparge");
            }
        }

        /// <summary>
        /// Each solvent array needs at least six entries, one per selection-valve position. A
        /// shorter array throws, the exception is only logged, and nothing is sent.
        /// </summary>
        public void PrimePump(float duration, bool[] solventA, bool[] solventB, bool[] solventC, bool[] solventD, bool primeSealWash)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    sbyte[] sbSolventA = new sbyte[6];
                    sbyte[] sbSolventB = new sbyte[6];
                    sbyte[] sbSolventC = new sbyte[6];
                    sbyte[] sbSolventD = new sbyte[6];
                    for (int i = 0; i < 6; i++)
                    {
                        sbSolventA[i] = Convert.ToSByte(solventA[i]);
                        sbSolventB[i] = Convert.ToSByte(solventB[i]);
                        sbSolventC[i] = Convert.ToSByte(solventC[i]);
                        sbSolventD[i] = Convert.ToSByte(solventD[i]);
                    }
                    serverLib.IDiag.PrimePump(duration, sbSolventA, sbSolventB, sbSolventC, sbSolventD, Convert.ToSByte(primeSealWash));
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.PrimePump");
            }
        }

        /// <summary>
        /// True only when the server answers with a non-zero flag. No IDiag or an exception yields
        /// false.
        /// </summary>
        public bool SupportsSystemLeakTest()
        {
            bool retVal = false;
            try
            {
                if (serverLib.IDiag != null)
                {
                    sbyte bSupports = 0;
                    serverLib.IDiag.SupportsSystemLeakTest(out bSupports);
                    retVal = Convert.ToBoolean(bSupports);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SupportsSystemLeakTest");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// The result reports only that no exception was raised, not the test outcome. It is true
        /// when IDiag is null and nothing was sent. Outcomes come from GetLeakTestResults.
        /// </summary>
        public bool PerformLeakTest(float accTargetPressure, ServerLibEnum.QSM_SOLVENTS solvent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS ssvPosition, float primeMinutes, ServerLibEnum.QSM_LEAK_TEST_END_POINTS endPoint, int testRetriesMax)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.PerformLeakTest(accTargetPressure, (int)solvent, (int)ssvPosition, primeMinutes, (int)endPoint, testRetriesMax);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.LeakTest");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// resultsXml is empty when IDiag is absent and null after an exception, so the two cases
        /// can be told apart.
        /// </summary>
        public bool GetLeakTestResults(out string resultsXml)
        {
            bool retVal = true;
            resultsXml = "";
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.GetLeakTestResults(out resultsXml);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetLeakTestResults");
                resultsXml = null;
                retVal = false;
            }
            return retVal;
        }

        public bool TellSMToExitDiagnosticMode()
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.TellSMToExitDiagnosticMode();
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.TellSMToExitDiagnosticMode");
                retVal = false;
            }
            return retVal;
        }

        public bool RunWashPlungersDiagnostic()
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.RunWashPlungersDiagnostic();
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.RunWashPlungersDiagnostic");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// timeLimit is preset to 5 and stays 5 when IDiag is absent, while the method still
        /// returns true.
        /// </summary>
        public bool GetNoFlowShutdownConfiguration(out int timeLimit)
        {
            bool retVal = true;
            timeLimit = 5;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.GetNoFlowShutdownConfiguration(out timeLimit);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetNoFlowShutdownConfiguration");
                retVal = false;
            }
            return retVal;
        }

        public bool SetNoFlowShutdownConfiguration(int timeLimit)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetNoFlowShutdownConfiguration(timeLimit);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetNoFlowShutdownConfiguration");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Defaults of 2 for flow rate and 1 for time per solvent are returned unchanged when IDiag
        /// is absent.
        /// </summary>
        public bool GetAutomaticPrimeConfiguration(out float flowRate, out float timePerSolvent)
        {
            bool retVal = true;
            flowRate = 2;
            timePerSolvent = 1;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.GetAutomaticPrimeConfiguration(out flowRate, out timePerSolvent);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetAutomaticPrimeConfiguration");
                retVal = false;
            }
            return retVal;
        }

        public bool SetAutomaticPrimeConfiguration(float flowRate, float timePerSolvent)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetAutomaticPrimeConfiguration(flowRate, timePerSolvent);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetAutomaticPrimeConfiguration");
                retVal = false;
            }
            return retVal;
        }

        public bool SetGPV(ServerLibEnum.QSM_SOLVENTS valveToOpen)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetGPV((int)valveToOpen);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetGPV");
                retVal = false;
            }
            return retVal;
        }

        public bool SetClockTime(UInt32 time)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetClockTime(time);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetClockTime");
                retVal = false;
            }
            return retVal;
        }

        public bool SetRole(ServerLibEnum.QSM_ROLES role)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetRole((int)role);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetRole");
                retVal = false;
            }
            return retVal;
        }

        public bool SetFlowRampRate(float flowRampRate)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetFlowRampRate(flowRampRate);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetFlowRampRate");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Expects psi. SetFlow divides display-unit values by the conversion factor before calling
        /// it.
        /// </summary>
        public bool SetHighPressureLimit(float highPressureLimit)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetHighPressureLimit(highPressureLimit);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetHighPressureLimit");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// The valve is sent as its enum integer, with the position number unchanged. The FlowXml
        /// setter calls this once for each of lines A to D.
        /// </summary>
        public bool SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS valve, int position)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetSolventSelectionValvePosition((int)valve, position);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetSolventSelectionValvePosition");
                retVal = false;
            }
            return retVal;
        }



        public bool PerformSystemLeakTest(float setPressure, bool pumpChecked)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.PerformSystemLeakTest");
                retVal = false;
            }
            return retVal;
        }

        public void MovePlunger(ServerLibEnum.QSM_PLUNGERS plunger, ServerLibEnum.QSM_PLUNGER_DIRECTIONS plungerDirection)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.MovePlunger((int)plunger, (int)plungerDirection);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.MovePlunger");
            }
        }

        public void EnableLeakDetector(bool enable)
        {
        }

        /// <summary>
        /// After the reset the configuration is read again, refreshing PumpConfig and configXmlDoc.
        /// ResetInstrument routes here, so an override changes both.
        /// </summary>
        public virtual void ResetPump()
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.ResetInstrument();
                    GetPumpConfigDetailAndLoadXml();
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.ResetPump");
            }
        }

        public void ResetInstrument()
        {
            ResetPump();
        }

        /// <summary>
        /// Same as StopPump but with the abort stop mode. Failures are only logged, not reported.
        /// </summary>
        public void AbortPump()
        {
            try
            {
                iInstr.Stop(_InstrStopType.InstrStopMode_Abort);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.AbortPump");
            }
        }

        public void SetLitersPumpedThreshold(float threshold)
        {
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetLitersPumpedThreshold(threshold);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetLitersPumpedThreshold");
            }
        }

        public void SetLitersPumped(float liters)
        {
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.SetLitersPumped(liters);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetLitersPumped");
            }
        }

        /// <summary>
        /// Returns the cached status. Only while it is null does it poll the server; it keeps the
        /// XML and discards the returned state values. The setter lets the status handler replace
        /// the cache.
        /// </summary>
        public string PumpStatusXml
        {
            get
            {
                try
                {
                    if (pumpStatusXml == null)
                    {
                        sbyte sbState;
                        _InstrStatus state = _InstrStatus.AmtCsStateStarting_9;
                        iInstr.GetStatusDetail(out state, out sbState, out pumpStatusXml);
                    }
                }
                catch (Exception excp)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetStatusDetail");
                }
                return pumpStatusXml;
            }
            set { pumpStatusXml = value; }
        }

        public string PumpIcsStatus
        {
            get { return pumpIcsStatus; }
            set { pumpIcsStatus = value; }
        }

        /// <summary>
        /// Same value as PumpIcsStatus, exposed read-only for the instrument interfaces.
        /// </summary>
        public string IcsStatus
        {
            get { return pumpIcsStatus; }
        }


        public bool IsPumpPriming
        {
            get { return isPriming; }
        }

        public bool IsInitializing
        {
            get { return isInitializing; }
        }

        public bool IsSealWashPumpPriming
        {
            get { return isSealWashPumpPriming; }
        }

        public bool IsInterruptableFunction
        {
            get { return isInterruptableFunction; }
        }

        #region some IQSMDiagnostics methods
        /// <summary>
        /// Maps true and false to the seal-wash ON and OFF states and sends the integer value.
        /// </summary>
        public void SetSealWash(bool bOn)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    ServerLibEnum.QSM_SEAL_WASH_PUMP_STATES state;
                    if (bOn)
                        state = ServerLibEnum.QSM_SEAL_WASH_PUMP_STATES.QSM_SEAL_WASH_PUMP_STATE_ON;
                    else
                        state = ServerLibEnum.QSM_SEAL_WASH_PUMP_STATES.QSM_SEAL_WASH_PUMP_STATE_OFF;

                    serverLib.IDiag.SetSealWashPumpState((int)state);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetSealWash");
            }
        }

        /// <summary>
        /// Returns empty text with no IDiag and null after an exception. GetDiagnosticXmlData
        /// returns the same.
        /// </summary>
        public bool GetDiagnosticData(out string resultsXml)
        {
            bool retVal = true;
            resultsXml = "";
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.GetDiagnosticData(out resultsXml);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetDiagnosticData");
                resultsXml = null;
                retVal = false;
            }
            return retVal;            
        }

        public bool GetDiagnosticXmlData(out string resultsXml)
        {
            return this.GetDiagnosticData(out resultsXml);
        }

        /// <summary>
        /// Reloads the configuration so that SerialNumber reads the refreshed document. Always
        /// returns true; failures are only logged.
        /// </summary>
        public bool SetSerialNumber(string serialNumber)
        {
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.SetSerialNumber(serialNumber);
                    GetPumpConfigDetailAndLoadXml();
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.SetSerialNumber");
            }

            return true;
        }

        public void VisualID(int seconds)
        {
            try
            {
                if (serverLib.IDiag != null)
                    serverLib.IDiag.VisualID(seconds);
            }
            catch (Exception excp)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.VisualID");
            }
        }

        #endregion

        /// <summary>
        /// Requires at least one status event (or a setter call) and a state other than
        /// "InstrStatus_NOTFOUND".
        /// </summary>
        public bool IsOnLine
        {
            get { return ((this.pumpIcsStatus != null) && (this.pumpIcsStatus != "InstrStatus_NOTFOUND")); }
        }

        public bool IsExclusive
        {
            get { return this.isExclusive; }
        }

        /// <summary>
        /// Available means online, not exclusive, and not initializing, all taken from the latest
        /// status.
        /// </summary>
        public bool IsAvailable
        {
            get { return (this.IsOnLine && !this.isExclusive && !this.isInitializing); }
        }

        public bool IsIdle
        {
            get { return (this.isIdle); }
        }

        public string StatusXml
        {
            get { return this.PumpStatusXml; }
        }

        public string ConfigurationXml
        {
            get { return this.PumpConfig; }
        }

        public SystemRole Role
        {
            get { return SystemRole.Channel; }
        }

        public bool IsInjectionRunning
        {
            get
            {
                return this.isInjectionRunning;
            }
        }

        /// <summary>
        /// Handles commands by root element name: StopPump stops the pump and Startup primes. Any
        /// other name, null input, malformed XML or a server failure returns false.
        /// </summary>
        public bool DoCommand(String commandXml)
        {
            bool rc = false;
            try
            {
                if (commandXml != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(commandXml);
                    XmlNode root = xmlDoc.DocumentElement;
                    switch (root.Name)
                    {
                        case "StopPump":
                            rc = StopPump();
                            break;
                        case "Startup":
                            sbyte[] sbPrimeSolventA = new sbyte[6];
                            sbyte[] sbPrimeSolventB = new sbyte[6];
                            sbyte[] sbPrimeSolventC = new sbyte[6];
                            sbyte[] sbPrimeSolventD = new sbyte[6];
                            for (int i = 0; i < 6; i++)
                            {
                                string num = (i + 1).ToString();
                                // The "//" query finds the element anywhere in the document. A
                                // line is primed when its element exists and its text is anything
                                // other than exactly "false", so "False" or "1" prime and a
                                // missing element does not.
                                XmlNode primeNode = root.SelectSingleNode("//PrimeA" + num);
                                sbPrimeSolventA[i] = Convert.ToSByte(primeNode != null && !primeNode.InnerText.Equals("false"));
                                primeNode = root.SelectSingleNode("//PrimeB" + num);
                                sbPrimeSolventB[i] = Convert.ToSByte(primeNode != null && !primeNode.InnerText.Equals("false"));
                                primeNode = root.SelectSingleNode("//PrimeC" + num);
                                sbPrimeSolventC[i] = Convert.ToSByte(primeNode != null && !primeNode.InnerText.Equals("false"));
                                primeNode = root.SelectSingleNode("//PrimeD" + num);
                                sbPrimeSolventD[i] = Convert.ToSByte(primeNode != null && !primeNode.InnerText.Equals("false"));
                            }
                            XmlNode primeSealWashNode = root.SelectSingleNode("//PrimeSealWash");
                            bool primeSealWash = (primeSealWashNode != null && !primeSealWashNode.InnerText.Equals("false"));
                            float duration = 0;
                            // Duration is parsed with invariant culture and stays 0 when PrimeTime
                            // is absent. For example,
                            // <Startup><PrimeA1>true</PrimeA1><PrimeTime>2.5</PrimeTime></Startup>
                            // primes only A position 1, for a duration of 2.5.
                            XmlNode primeTimeNode = root.SelectSingleNode("//PrimeTime");
                            if (primeTimeNode != null)
                                duration = Convert.ToSingle(primeTimeNode.InnerText, NumberFormatInfo.InvariantInfo);
                            // Calls IDiag without a null check. An exception here is caught below
                            // and returns false.
                            serverLib.IDiag.PrimePump(duration, sbPrimeSolventA, sbPrimeSolventB, sbPrimeSolventC, sbPrimeSolventD, Convert.ToSByte(primeSealWash));
                            rc = true;
                            break;
                        default:
                            rc = false;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                rc = false;
            }
            return rc;
        }

        public bool DoCommand(String commandXml, out String resultXml)
        {
            bool rc = false;
            resultXml = "";
            try
            {
                if (commandXml != null && commandXml.Length > 0)
                {
                    // A bare command word is wrapped as an empty element, so "Status" becomes
                    // "<Status/>" before parsing.
                    if (commandXml[0] != '<')
                        commandXml = string.Format("<{0}/>", commandXml);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(commandXml);
                    XmlNode root = xmlDoc.DocumentElement;
                    switch (root.Name)
                    {
                        default:
                            rc = false;
                            break;
                    }
                }
            }
            catch
            {
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// No null check on IDiag. A missing interface raises an exception that is only logged.
        /// </summary>
        public void ResetNVRam()
        {
            try
            {
                serverLib.IDiag.ResetNVRam();
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.ResetNVRam");
            }
        }

        public bool IsError
        {
            get { return isError; }
        }

        /// <summary>
        /// Same conversion as PrimePumpEx2, but sent through IDiag without a mixer position. Fewer
        /// than six D flags makes it return false.
        /// </summary>
        public virtual bool PrimePumpEx(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition)
        {
            bool retVal = true;
            try
            {
                if (serverLib.IDiag != null)
                {
                    sbyte[] sbPrimeDLine = new sbyte[6];
                    sbPrimeDLine[0] = Convert.ToSByte(primeDLine[0]);
                    sbPrimeDLine[1] = Convert.ToSByte(primeDLine[1]);
                    sbPrimeDLine[2] = Convert.ToSByte(primeDLine[2]);
                    sbPrimeDLine[3] = Convert.ToSByte(primeDLine[3]);
                    sbPrimeDLine[4] = Convert.ToSByte(primeDLine[4]);
                    sbPrimeDLine[5] = Convert.ToSByte(primeDLine[5]);
                    serverLib.IDiag.PrimePumpEx(Convert.ToSByte(primeBySolventLine), Convert.ToSByte(primeALine), Convert.ToSByte(primeBLine), Convert.ToSByte(primeCLine), sbPrimeDLine, durationPerLine, Convert.ToSByte(primeByComposition), primeAPercent, primeBPercent, primeCPercent, primeDPercent, (int)primeDPosition, duration, finalFlowRate, finalAPercent, finalBPercent, finalCPercent, finalDPercent, (int)finalDPosition);
                }
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.PrimePumpEx");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Prefers the detailed configuration when iInstr also implements IConsoleSupport, and
        /// otherwise uses the plain configuration. The text is unpacked by Decompress, stored in
        /// PumpConfig and parsed into configXmlDoc. Any failure, including a null iInstr or
        /// unparseable text, is logged and not reported.
        /// </summary>
        private void GetPumpConfigDetailAndLoadXml()
        {
            try
            {
                string configXml = "";
                
                IConsoleSupport consoleSupport = iInstr as IConsoleSupport;
                if(consoleSupport != null)
                    consoleSupport.GetConfigurationDetail(out configXml);
                else
                    iInstr.GetConfiguration(out configXml);
                
                // PumpConfig is assigned before parsing, so it can hold text, or null, that
                // configXmlDoc then fails to load.
                PumpConfig = Decompress(configXml);
                configXmlDoc.LoadXml(PumpConfig);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteCoreQSM.GetPumpConfigDetailAndLoadXml");
            }
        }

        #region Private properties and methods

        /// <summary>
        /// Read once from the instrument's registry Hardware value and cached in pumpHardware. It
        /// is false when there is no connection, when the key is missing (the default is 1), or
        /// when reading fails.
        /// </summary>
        private bool PumpHasNoHardware
        {
            get
            {
                if (iInstr == null)
                    return false;
                if (pumpHardware == -1)
                {
                    // Set before the read, so a failed read is cached as having hardware and is
                    // not retried.
                    pumpHardware = 1;
                    try
                    {
                        string subPath = string.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}", identityInfo.InstrumentType, AcquityQSMID);
                        using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(subPath, false))
                        {
                            if (subKey != null)
                            {
                                // Any non-zero value means hardware. A non-integer value makes the
                                // cast throw, and the exception is logged.
                                int hw_value = (int) subKey.GetValue("Hardware", 1);
                                pumpHardware = (hw_value == 0 ? 0 : 1);
                            }
                        }
                    }
                    catch (Exception excp)
                    {
                        TraceLog.WriteException(excp, "PumpHasNoHardware");
                    }
                }
                return (pumpHardware == 0);
            }
        }

        /// <summary>
        /// Handles each status from the collator buffer. A null detail is ignored entirely;
        /// otherwise the state string and raw XML are stored before parsing, so even unparseable
        /// detail is kept.
        /// </summary>
        private void AcquityQSMServer_OnStatusDetail(string currentState, string statusDetail)
        {
            if (statusDetail == null)
                return;
            PumpIcsStatus = currentState;
            PumpStatusXml = statusDetail;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(statusDetail);
                XmlNode root = xmlDoc.DocumentElement;
                string filenameRoot = identityInfo.FilenameRoot;
                // Each flag compares element text with the localized enumeration text. A missing
                // element throws at that point and leaves this flag and every later one with its
                // previous value.
                isIdle = root["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateIdle_1");
                isError = root["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateError_5");
                isInitializing = root["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateInitializing_0");
                isExclusive = root["IsExclusive"].InnerText == "true";
                // An injection counts as running only when the state is Running and the function
                // is Inject at the same time.
                isInjectionRunning = root["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateRunning_4") && root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionInject_1001");
                isPriming = root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionPrime_1002") || root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionSysPrep_1006");
                isSealWashPumpPriming = root["SealWashPumpState"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSealWashPumpState", "SealWashPumpStatePriming_2");
                // Prime, wash plungers, equilibration and automatic prime are the functions
                // reported as interruptible. Priming itself also includes system preparation.
                isInterruptableFunction = (root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionPrime_1002")
                                          || root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionWashPlungers_1008")
                                          || root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionEquilibration_1009")
                                          || root["Function"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "FunctionAutomaticPrime_1010"));
                // Replaces the raw text with the reserialized document once every flag has been
                // set.
                PumpStatusXml = xmlDoc.OuterXml;
            }
            catch (Exception excp)
            {
                TraceLog.WriteException(excp, "RemoteQSM.AcquityQSMServer_OnStatusDetail");
            }
        }

        #endregion


        #region IRemoteQSM2 Members

        #region IInstrument3 Members

        public IAutoSampler AutosamplerInterface
        {
            get { return null; }
        }

        /// <summary>
        /// Exposes the instrument object itself when it implements the detector interface, or
        /// IInstrument2 for the next property, and null otherwise.
        /// </summary>
        public IDetector DetectorInterface
        {
            get { return this.iInstr as IDetector; }
        }

        public IInstrument2 InstrumentInterface
        {
            get { return this.iInstr as IInstrument2; }
        }

        #endregion

        #region IMobilePhase Members
        
        public string ShortName
        {
            get { return identityInfo.InstrumentType; }
        }

        // The tag that wraps the method text
        public string RootXmlElement
        {
            get { return identityInfo.RootElement("Method"); }
        }

        public string ProgID
        {
            get { return identityInfo.EditorExtName; }
        }
        #endregion



        /// <summary>
        /// Builds a fixed Functions document with the ID "DHCP" and Flow On or Off, and runs it on
        /// iInstr with no null check or error handling.
        /// </summary>
        public void FlowRate(bool on)
        {
            string functions = string.Empty;
            if (on)
            {
                functions = "<Functions><Pump><ID>DHCP</ID><Flow>On</Flow></Pump></Functions>";
            }
            else
            {
                functions = "<Functions><Pump><ID>DHCP</ID><Flow>Off</Flow></Pump></Functions>";
            }
            iInstr.RunFunctions(functions);
        }

        /// <summary>
        /// Reads Flow and Pressure from the cached status with invariant culture. Flowing means
        /// flow above 0 or pressure of at least 500, so flow 0 with pressure 600 counts. An empty
        /// status gives false, and missing or malformed elements throw to the caller.
        /// </summary>
        public bool IsFlowing
        {
            get
            {
                float flow = 0;          
                float pressure = 0;
                if (!string.IsNullOrEmpty(pumpStatusXml))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(pumpStatusXml);
                    XmlNode root = xmlDoc.DocumentElement;
                    string sflow = root["Flow"].InnerText;
                    string spressure = root["Pressure"].InnerText;
                    flow = Convert.ToSingle(sflow, System.Globalization.NumberFormatInfo.InvariantInfo);
                    pressure = Convert.ToSingle(spressure, System.Globalization.NumberFormatInfo.InvariantInfo);
                }
                if (flow > 0 || pressure >= 500)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns 0 for an empty status or any parse failure, which are swallowed here, unlike in
        /// IsFlowing.
        /// </summary>
        public float Rate
        {
            get
            {
                float flow = 0;
                if (!string.IsNullOrEmpty(pumpStatusXml))
                {
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(pumpStatusXml);
                        XmlNode root = xmlDoc.DocumentElement;
                        flow = Convert.ToSingle(root["Flow"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
                return flow;
            }
        }

        /// <summary>
        /// Discards StopPump's result.
        /// </summary>
        public void StopFlow()
        {
            this.StopPump();
        }
        #endregion
        #region IPumpBase3 Members

        public bool IsPrimaryFlow
        {
            get { return this.isPrimaryFlow; }
            // SetRole is sent only when the value changes, but the PrimaryFlow property is sent on
            // every set. Switching from true to false sends the secondary role and PrimaryFlow
            // false. Exceptions from SetProperty are not caught.
            set
            {
                if (this.isPrimaryFlow != value)
                    this.SetRole(value ? ServerLibEnum.QSM_ROLES.QSM_ROLE_PRIMARY : ServerLibEnum.QSM_ROLES.QSM_ROLE_SECONDARY);
                this.isPrimaryFlow = value;
                SetProperty(new Property("PrimaryFlow", value));
            }
        }

        #endregion

        #region ICommand Members

        public string FlowXml
        {
            // Copies the Flow element, the four Composition elements and the four valve-position
            // elements from StatusXml into a QSMFlow element. If any is missing or the status
            // cannot be parsed, the result is null.
            get
            {
                string resultXml = null;
                try
                {
                    //read eflc compostion and position
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(this.StatusXml);
                    XmlNode root = xmlDoc.DocumentElement;
                    resultXml = "<QSMFlow>";
                    resultXml += root["Flow"].OuterXml;
                    resultXml += root["CompositionA"].OuterXml;
                    resultXml += root["CompositionB"].OuterXml;
                    resultXml += root["CompositionC"].OuterXml;
                    resultXml += root["CompositionD"].OuterXml;
                    resultXml += root["SolventSelectionValveAPosition"].OuterXml;
                    resultXml += root["SolventSelectionValveBPosition"].OuterXml;
                    resultXml += root["SolventSelectionValveCPosition"].OuterXml;
                    resultXml += root["SolventSelectionValveDPosition"].OuterXml;
                    resultXml += "</QSMFlow>";
                }
                catch (Exception)
                {
                    resultXml = null;
                }
                return resultXml;
            }
            // Accepts the getter's format and applies it by calling SetFlow first, which may also
            // push the stored pressure limit and ramp rate, then one valve call per line from A to
            // D. All nine values are parsed before anything is sent, so one bad value sends
            // nothing. Failures are swallowed.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(value);
                        XmlNode root = xmlDoc.DocumentElement;
                        float flow = Convert.ToSingle(root["Flow"].InnerText, NumberFormatInfo.InvariantInfo);
                        float compositionA = Convert.ToSingle(root["CompositionA"].InnerText, NumberFormatInfo.InvariantInfo);
                        float compositionB = Convert.ToSingle(root["CompositionB"].InnerText, NumberFormatInfo.InvariantInfo);
                        float compositionC = Convert.ToSingle(root["CompositionC"].InnerText, NumberFormatInfo.InvariantInfo);
                        float compositionD = Convert.ToSingle(root["CompositionD"].InnerText, NumberFormatInfo.InvariantInfo);
                        int valvePositionA = Convert.ToInt32(root["SolventSelectionValveAPosition"].InnerText);
                        int valvePositionB = Convert.ToInt32(root["SolventSelectionValveBPosition"].InnerText);
                        int valvePositionC = Convert.ToInt32(root["SolventSelectionValveCPosition"].InnerText);
                        int valvePositionD = Convert.ToInt32(root["SolventSelectionValveDPosition"].InnerText);
                        //now set everything
                        this.SetFlow(flow, compositionA, compositionB, compositionC, compositionD);
                        this.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A, valvePositionA);
                        this.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B, valvePositionB);
                        this.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C, valvePositionC);
                        this.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, valvePositionD);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Returns the four composition percentages, A to D in that order, from StatusXml. Parsing
        /// errors or a missing status are not caught.
        /// </summary>
        public float[] Composition
        {
            get
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(this.StatusXml);
                XmlNode root = xmlDoc.DocumentElement;
                float[] compositon = new float[4];
                compositon[0] = Convert.ToSingle(root["CompositionA"].InnerText, NumberFormatInfo.InvariantInfo);
                compositon[1] = Convert.ToSingle(root["CompositionB"].InnerText, NumberFormatInfo.InvariantInfo);
                compositon[2] = Convert.ToSingle(root["CompositionC"].InnerText, NumberFormatInfo.InvariantInfo);
                compositon[3] = Convert.ToSingle(root["CompositionD"].InnerText, NumberFormatInfo.InvariantInfo);
                return compositon;
            }
        }


        #endregion
        #region IAutomationBase Members

        // The solvent lines A-D with the number of bottles each line's selection valve chooses from.
        public AutomationSolvent[] Solvents
        {
            // Lines A to D each get their position count from the configuration element
            // SolventSelectionValve<label>PositionCount, or 1 when the configuration or element is
            // missing. A configuration with SolventSelectionValveDPositionCount 6 gives D six
            // bottles. A non-numeric count throws.
            get
            {
                AutomationSolvent[] solvents = new AutomationSolvent[4];
                for (int i = 0; i < 4; i++)
                {
                    // Labels 'A' to 'D' come from adding the loop index to the character 'A'.
                    string label = ((char)('A' + i)).ToString();
                    XmlNode count = configXmlDoc.DocumentElement == null ? null : configXmlDoc.DocumentElement["SolventSelectionValve" + label + "PositionCount"];
                    solvents[i] = new AutomationSolvent(label, AcquityQSMID, count == null ? 1 : Convert.ToInt32(count.InnerText));
                }
                return solvents;
            }
        }

        #endregion
        #region IRemoteQSM2 Members

        /// <summary>
        /// Wraps the method XML in a QSMMethod tied to this instrument ID.
        /// </summary>
        public Talrelor.ACQUITY.Remote.IMobilePhase InitialFlowFromMethod(string methodXml)
        {
            return new QSMMethod(methodXml, this.AcquityQSMID);
        }

        /// <summary>
        /// Parses the current status and maps LeakSensorState by equality to the cached texts. Text
        /// matching none of them yields NotAvailable, the same result as the not-present text.
        /// Parsing errors reach the caller.
        /// </summary>
        public LeakDetectorState State(int index)
        {      
            //default of "not available"
            LeakDetectorState result = LeakDetectorState.NotAvailable;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(this.PumpStatusXml);

            XmlElement ld_status = xmlDoc.DocumentElement;
            string state = ld_status["LeakSensorState"].InnerText;
            if (state == leakDetectorLeak)
                result = LeakDetectorState.Leak;
            else if (state == leakDetectorNoLeak)
                result = LeakDetectorState.NoLeak;

            else if(state == leakDetectorNotPresent)
                result = LeakDetectorState.NotAvailable;

            else if (state == leakDetectorHWNotSupported)
                result = LeakDetectorState.NotSupported;

            return result;
        }

        /// <summary>
        /// Maps LeakSensorConfiguration the same way. Unrecognized text is reported as Disabled.
        /// </summary>
        public LeakDetectorConfig Config(int index)
        {
            //default of "disabled"
            LeakDetectorConfig result = LeakDetectorConfig.Disabled; 
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(this.PumpStatusXml);
            XmlElement ld_status = xmlDoc.DocumentElement;
            string state = ld_status["LeakSensorConfiguration"].InnerText;

            if (state == leakDetectorDisabled)
                result = LeakDetectorConfig.Disabled;
            else if (state == leakDetectorEnabled)
                result = LeakDetectorConfig.Enabled;

            return result;
        }

        /// <summary>
        /// Sends the flag as 1 or 0 together with the index, without a null check or catch.
        /// </summary>
        public void EnableConfig(bool enable, int index)
        {
            this.serverLib.IDiag.SetLeakDetectConfig(Convert.ToSByte(enable), index);
        }

        /// <summary>
        /// Builds &lt;SetProperty&gt;&lt;Property
        /// name=...&gt;value&lt;/Property&gt;&lt;/SetProperty&gt; with no XML declaration and sends
        /// it through IInstr3. Booleans become lowercase "true" or "false", floats use invariant
        /// culture with p.precision decimals (1.5 with precision 2 gives "1.50"), and other values
        /// use ToString. A null value throws to the caller.
        /// </summary>
        public void SetProperty(Property p)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("SetProperty");
            xw.WriteStartElement("Property");
            xw.WriteAttributeString("name", p.name);
            Type valueType = p.value.GetType();
            String payload = "";
            String valueText = "";
            // The type is matched by its full name text. Int32, String and any other type all use
            // ToString.
            switch (valueType.ToString())
            {
                case "System.Boolean":
                    valueText = p.value.ToString();
                    payload = valueText == "True" ? "true" : "false";
                    break;
                case "System.Single":
                    // Doubled braces produce a literal brace, so precision 2 gives the format
                    // "{0:F2}".
                    string fmt = string.Format("{{0:F{0}}}", p.precision);
                    payload = string.Format(NumberFormatInfo.InvariantInfo, fmt, (Single)p.value);
                    break;
                case "System.Int32":
                    payload = p.value.ToString();
                    break;
                case "System.String":
                default:
                    payload = p.value.ToString();
                    break;
            }

            xw.WriteValue(payload);
            xw.WriteEndElement();
            xw.WriteEndElement();
            this.serverLib.IInstr3.SetProperty(sw.ToString());
        }
        /// <summary>
        /// Same encoding as SetProperty, with every property as a child of one SetProperty element
        /// that carries the group name and RoleID. Reading RoleID may first apply a role built from
        /// RoleIndex.
        /// </summary>
        public void SetPropertyGroup(string groupName, Property[] properties)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("SetProperty");
            xw.WriteAttributeString("group", groupName);
            xw.WriteAttributeString("role", this.RoleID);
            foreach (Property prop in properties)
            {
                xw.WriteStartElement("Property");
                xw.WriteAttributeString("name", prop.name);
                Type valueType = prop.value.GetType();
                String payload = "";
                String valueText = "";
                switch (valueType.ToString())
                {
                    case "System.Boolean":
                        valueText = prop.value.ToString();
                        payload = valueText == "True" ? "true" : "false";
                        break;
                    case "System.Single":
                        string fmt = string.Format("{{0:F{0}}}", prop.precision);
                        payload = string.Format(NumberFormatInfo.InvariantInfo, fmt, (Single)prop.value);
                        break;
                    case "System.Int32":
                        payload = prop.value.ToString();
                        break;
                    case "System.String":
                    default:
                        payload = prop.value.ToString();
                        break;
                }
                xw.WriteValue(payload);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            this.serverLib.IInstr3.SetProperty(sw.ToString());
        }

        #endregion
        #region IRemoteQSM3 Members

        /// <summary>
        /// Sends the A to C flags, six D-line flags and the selection-valve flag, each as 1 or 0.
        /// There is no IDiag check, so a missing interface or a short D array returns false after
        /// logging.
        /// </summary>
        public bool StartDegasserHealthCheck(bool primeSolventLineA, bool primeSolventLineB, bool primeSolventLineC, bool[] primeSolventLineD, bool ssvEnabled, float duration)
        {
            bool retVal = true;
            try
            {
                sbyte[] sbPrimeSolventLineD = new sbyte[6];
                sbPrimeSolventLineD[0] = Convert.ToSByte(primeSolventLineD[0]);
                sbPrimeSolventLineD[1] = Convert.ToSByte(primeSolventLineD[1]);
                sbPrimeSolventLineD[2] = Convert.ToSByte(primeSolventLineD[2]);
                sbPrimeSolventLineD[3] = Convert.ToSByte(primeSolventLineD[3]);
                sbPrimeSolventLineD[4] = Convert.ToSByte(primeSolventLineD[4]);
                sbPrimeSolventLineD[5] = Convert.ToSByte(primeSolventLineD[5]);
                this.serverLib.IDiag.StartDegasserHealthCheck(Convert.ToSByte(primeSolventLineA), Convert.ToSByte(primeSolventLineB), Convert.ToSByte(primeSolventLineC), sbPrimeSolventLineD, Convert.ToSByte(ssvEnabled), duration);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.StartDegasserHealthCheck");
                retVal = false;
            }
            return retVal;
        }

        #endregion
        #region IRemoteQSM2 Members

        /// <summary>
        /// resultsXml starts empty, and the return is false after an exception.
        /// </summary>
        public bool GetDegasserHealthCheckResult(out string resultsXml)
        {
            bool retVal = true;
            resultsXml = "";
            try
            {
                this.serverLib.IDiag.GetDegasserHealthCheckResult(out resultsXml);
            }
            catch (Exception excp)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + excp.Message, "RemoteQSM.GetDegasserHealthCheckResult");
                retVal = false;
            }
            return retVal;
        }

        #endregion
        #region IRemoteStartup Members

        /// <summary>
        /// Shutdown and startup settings are kept by separate classes keyed by this ID and the
        /// isAMT flag.
        /// </summary>
        public void StoreSettings(bool isAMT, bool isShutdown, string xml)
        {
            if (isShutdown)
                new QSMRemoteShutdownSettings(AcquityQSMID, isAMT, xml).Store();
            else
                new QSMRemoteStartupSettings(AcquityQSMID, isAMT, xml).Store();
        }

        /// <summary>
        /// Reads back what StoreSettings stored for the same ID, isAMT flag and shutdown choice.
        /// </summary>
        public string RestoreSettings(bool isAMT, bool isShutdown)
        {
            if (isShutdown)
                return new QSMRemoteShutdownSettings(AcquityQSMID, isAMT).Restore();
            return new QSMRemoteStartupSettings(AcquityQSMID, isAMT).Restore();
        }

        #endregion
    }
    #endregion
}
