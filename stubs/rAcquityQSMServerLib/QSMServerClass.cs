// Stand-in for the device's server library (there is no real device here): the solvent manager
// server object. It keeps the commanded state (flow, composition, valves, running function,
// settings, exclusive access) and reports it back in status, configuration and results XML with
// the element names and text formats the program reads. Measured values (pressures, ripple,
// degasser vacuum...) are plain values derived from what was commanded. Status texts come from
// the program's enumeration file QSMEnumerations.xml, embedded in this assembly. Status is pushed
// through InstrumentStatusServer.StatusDetail after each state change and every 500 ms while a
// function runs or the pump flows (and once when it ends). A flow whose pressure would pass the high pressure limit
// stops the flow and puts the pump in Error; it starts no function until it is reset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using INSTRUMENTIFCLib;

namespace rAcquityQSMServerLib
{
    public class QSMServerClass : IQSMDiagnostics, IrQSMDiagnostics, IInstrument, IInstrument2, IInstrument3, IConsoleSupport
    {
        // Function ids (tFunction) and function text ids (tFunctionTextID, = ServerLibEnum.QSM_FUNCTION_STATES).
        private const int FnNone = 1000, FnPrime = 1002, FnHeadMaintenance = 1005, FnDegasserCheck = 1007, FnWashPlungers = 1008, FnLeakTest = 1011;
        private const int TxtNone = 0, TxtPriming = 241, TxtLeakTestRunning = 320, TxtDegasserTestRunning = 330;
        private static readonly int[] TxtWashPlungers = { 181, 182, 183 };   // filling accumulator, filling primary, emptying
        private const double ShortRunSeconds = 5;          // wash plungers, plunger move, leak test, degasser check
        private const float PsiPerMlPerMin = 1000f;        // pressure reported per mL/min of flow
        private const float PrimaryBelowAccumulatorPsi = 2000f;  // leak test: primary target = accumulator target - 2000 psi
        private const int NotInstalled = 255;              // QSM_SOLVENT_SELECTION_VALVE_POSITION_NOT_INSTALLED
        private const string FirmwareVersion = "1.70", IcsVersion = "1.70", Checksum = "00000000";
        private static readonly int[] PositionCounts = { 1, 1, 1, 6 };   // solvent selection valve on D only

        private readonly object sync = new object();
        private readonly object pushSync = new object();
        private Timer timer;
        private bool pushPending;
        private long statusSeq, lastPushedSeq;
        private readonly DateTime created = DateTime.UtcNow;
        private DateTime lastAccumulate = DateTime.UtcNow;

        // Commanded state
        private string instrumentId = "";
        private string serialNumber = "";
        private float flow, resumeFlow;
        private readonly float[] composition = { 100f, 0f, 0f, 0f };
        private readonly int[] ssv = { NotInstalled, NotInstalled, NotInstalled, 1 };
        private int gpv = -1;
        private int ventValve = 1;           // system (mixer 1)
        private int sealWash;                // 0 off, 2 priming
        private bool exclusive;
        private bool faulted;                // over the high pressure limit: flow stopped, state Error until reset
        private string exclusiveOwner;
        private int role;
        private uint clockTime;
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        // Settings
        private float autoPrimeFlow, autoPrimeTime, flowRampRate, highPressureLimit, mixer1Volume, mixer2Volume;
        private float litersPumped, litersPumpedThreshold, lifetimeLiters;
        private int noFlowShutdownTime;
        private bool leakDetectorEnabled;

        // Counters (diagnostic data)
        private int ventValveCycles, timesFlowStopped, timesFlowResumed;
        private readonly int[] ssvCycles = new int[4], gpvCycles = new int[4];
        private readonly double[] pressureMinutes = new double[16], flowMinutes = new double[20];

        // Running function
        private int function = FnNone;
        private DateTime functionStart, functionEnd;
        private int plungerText;
        private readonly List<int[]> primeLines = new List<int[]>();   // {solvent, position}
        private double primeLineSeconds;
        private float[] primeComposition;    // by-composition phase, null if none
        private int primeDPosition;
        private bool primeHasFinal;
        private float finalFlow;
        private float[] finalComposition;
        private int finalDPosition, finalMixer;
        private float leakTarget, leakPrime;
        private int leakSolvent, leakSsv, leakEndPoint, leakRetries, leakAttempts;
        private string leakResults, degasserResults;

        public QSMServerClass() { SetDefaults(); }

        private void SetDefaults()
        {
            autoPrimeFlow = 2f; autoPrimeTime = 1f; noFlowShutdownTime = 5;
            flowRampRate = 0.45f; highPressureLimit = 15000f; role = 0;
            mixer1Volume = 760f; mixer2Volume = 380f;
            litersPumped = 0f; litersPumpedThreshold = 0f; leakDetectorEnabled = true;
        }

        public void Identify(string instrumentId, int index)
        {
            Command(() =>
            {
                this.instrumentId = instrumentId ?? "";
                int i = this.instrumentId.IndexOf('#');
                if (serialNumber.Length == 0 && i >= 0)
                    serialNumber = this.instrumentId.Substring(i + 1);
                pushPending = true;      // push again from the timer, once the listeners are hooked
                StartTimer();
            });
        }

        public void RequestExclusive(string owner, out sbyte granted)
        {
            bool ok = false;
            Command(() =>
            {
                ok = !exclusive || exclusiveOwner == owner;
                if (ok) { exclusive = true; exclusiveOwner = owner; }
            });
            granted = (sbyte)(ok ? 1 : 0);
        }

        public void ReleaseExclusive() { Command(() => { exclusive = false; exclusiveOwner = null; }); }

        public void Stop(_InstrStopType stopType) { Command(() => { AbortFunction(); SetCommandedFlow(0f); }); }

        public void GetStatusDetail(out _InstrStatus status, out sbyte isExclusive, out string statusDetail)
        {
            lock (sync)
            {
                Update();
                status = Status;
                isExclusive = (sbyte)(exclusive ? 1 : 0);
                statusDetail = BuildStatus();
            }
        }

        public void GetConfiguration(out string configuration) { lock (sync) configuration = Pack(BuildConfiguration()); }

        public void GetConfigurationDetail(out string configuration) { GetConfiguration(out configuration); }

        public void RunFunctions(string functionsXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(functionsXml);
            XmlNode node = doc.SelectSingleNode("//Flow");
            if (node == null)
                return;
            bool on = string.Equals(node.InnerText.Trim(), "On", StringComparison.OrdinalIgnoreCase);
            Command(() =>
            {
                if (!on && flow > 0f) { resumeFlow = flow; SetCommandedFlow(0f); }
                else if (on && flow == 0f && resumeFlow > 0f) SetCommandedFlow(resumeFlow);
            });
        }

        public void SetProperty(string propertyXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(propertyXml);
            lock (sync)
                foreach (XmlNode p in doc.SelectNodes("//Property"))
                    if (p.Attributes["name"] != null)
                        properties[p.Attributes["name"].Value] = p.InnerText;
        }

        public string GetContext() { return string.Empty; }

        public void SetVentValvePosition(int position) { Command(() => SetVentValve(position)); }

        public void SetFlowParameters(float flow, float percentA, float percentB, float percentC, float percentD)
        { Command(() => { SetCommandedFlow(flow); SetComposition(percentA, percentB, percentC, percentD); }); }

        public void SetFlowAndValve(float flow, float percentA, float percentB, float percentC, float percentD, int position)
        { Command(() => { SetCommandedFlow(flow); SetComposition(percentA, percentB, percentC, percentD); SetVentValve(position); }); }

        public void PrimePump(float durationPerLine, sbyte[] solventA, sbyte[] solventB, sbyte[] solventC, sbyte[] solventD, sbyte primeSealWash)
        {
            Command(() =>
            {
                StartPrime(new[] { solventA, solventB, solventC, solventD }, durationPerLine, null, 0, 0f);
                primeHasFinal = false;
                if (primeSealWash != 0) sealWash = 2;
            });
        }

        public void PrimePumpEx(sbyte primeBySolventLine, sbyte primeALine, sbyte primeBLine, sbyte primeCLine, sbyte[] primeDLine, float durationPerLine,
            sbyte primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, int primeDPosition, float duration,
            float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, int finalDPosition)
        {
            PrimePumpEx2(primeBySolventLine, primeALine, primeBLine, primeCLine, primeDLine, durationPerLine, primeByComposition,
                primeAPercent, primeBPercent, primeCPercent, primeDPercent, primeDPosition, duration,
                finalFlowRate, finalAPercent, finalBPercent, finalCPercent, finalDPercent, finalDPosition, -1);
        }

        public void PrimePumpEx2(sbyte primeBySolventLine, sbyte primeALine, sbyte primeBLine, sbyte primeCLine, sbyte[] primeDLine, float durationPerLine,
            sbyte primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, int primeDPosition, float duration,
            float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, int finalDPosition, int mixerPosition)
        {
            Command(() =>
            {
                sbyte[][] lines = primeBySolventLine != 0
                    ? new[] { new[] { primeALine }, new[] { primeBLine }, new[] { primeCLine }, primeDLine }
                    : new sbyte[0][];
                float[] comp = primeByComposition != 0 ? new[] { primeAPercent, primeBPercent, primeCPercent, primeDPercent } : null;
                StartPrime(lines, durationPerLine, comp, primeDPosition, comp != null ? duration : 0f);
                primeHasFinal = true;
                finalFlow = finalFlowRate;
                finalComposition = new[] { finalAPercent, finalBPercent, finalCPercent, finalDPercent };
                this.finalDPosition = finalDPosition;
                finalMixer = mixerPosition;
            });
        }

        public void SupportsSystemLeakTest(out sbyte supports) { supports = 1; }

        public void PerformLeakTest(float accTargetPressure, int solvent, int ssvPosition, float primeMinutes, int endPoint, int testRetriesMax)
        {
            Command(() =>
            {
                StartFunction(FnLeakTest, ShortRunSeconds);
                SetCommandedFlow(0f);
                leakTarget = accTargetPressure; leakSolvent = solvent; leakSsv = ssvPosition; leakPrime = primeMinutes;
                leakEndPoint = endPoint; leakRetries = testRetriesMax; leakAttempts = 1;
                if (solvent >= 0 && solvent < 4) SetSsv(solvent, ssvPosition);
            });
        }

        public void GetLeakTestResults(out string resultsXml) { lock (sync) { Update(); resultsXml = leakResults ?? BuildLeakResults(1, 1, 1, 1, 0); } }

        public void TellSMToExitDiagnosticMode() { }   // no sample manager here

        public void RunWashPlungersDiagnostic() { Command(() => { StartFunction(FnWashPlungers, ShortRunSeconds); SetCommandedFlow(0f); }); }

        public void GetNoFlowShutdownConfiguration(out int timeLimit) { lock (sync) timeLimit = noFlowShutdownTime; }

        public void SetNoFlowShutdownConfiguration(int timeLimit) { Command(() => noFlowShutdownTime = timeLimit); }

        public void GetAutomaticPrimeConfiguration(out float flowRate, out float timePerSolvent) { lock (sync) { flowRate = autoPrimeFlow; timePerSolvent = autoPrimeTime; } }

        public void SetAutomaticPrimeConfiguration(float flowRate, float timePerSolvent) { Command(() => { autoPrimeFlow = flowRate; autoPrimeTime = timePerSolvent; }); }

        public void SetGPV(int valveToOpen)
        {
            Command(() =>
            {
                gpv = valveToOpen;
                if (valveToOpen >= 0 && valveToOpen < 4)
                {
                    gpvCycles[valveToOpen]++;
                    for (int i = 0; i < 4; i++) composition[i] = i == valveToOpen ? 100f : 0f;
                }
            });
        }

        public void SetClockTime(uint time) { lock (sync) clockTime = time; }

        public void SetRole(int role) { Command(() => this.role = role); }

        public void SetFlowRampRate(float flowRampRate) { Command(() => this.flowRampRate = flowRampRate); }

        public void SetHighPressureLimit(float highPressureLimit) { Command(() => this.highPressureLimit = highPressureLimit); }

        public void SetSolventSelectionValvePosition(int valve, int position) { Command(() => { if (valve >= 0 && valve < 4) SetSsv(valve, position); }); }

        public void MovePlunger(int plunger, int direction)
        {
            Command(() =>
            {
                StartFunction(FnHeadMaintenance, ShortRunSeconds);
                SetCommandedFlow(0f);
                plungerText = 103 + 4 * (plunger == 1 ? 1 : 0) + 2 * (direction == 1 ? 1 : 0);
            });
        }

        public void ResetInstrument() { Command(() => { AbortFunction(); SetCommandedFlow(0f); sealWash = 0; faulted = false; }); }

        public void ResetNVRam() { Command(() => SetDefaults()); }

        public void SetLitersPumpedThreshold(float threshold) { Command(() => litersPumpedThreshold = threshold); }

        public void SetLitersPumped(float liters) { Command(() => litersPumped = liters); }

        public void SetSealWashPumpState(int state)
        {
            // Switching the seal wash pump on primes the seal wash (reported "Priming") until switched off.
            Command(() => sealWash = state == 0 ? 0 : 2);
        }

        public void GetDiagnosticData(out string resultsXml) { lock (sync) { Update(); resultsXml = BuildDiagnosticData(); } }

        public void SetSerialNumber(string serialNumber) { Command(() => this.serialNumber = serialNumber ?? ""); }

        public void VisualID(int seconds) { }

        public void SetLeakDetectConfig(sbyte enable, int index) { Command(() => leakDetectorEnabled = enable != 0); }

        public void StartDegasserHealthCheck(sbyte primeSolventLineA, sbyte primeSolventLineB, sbyte primeSolventLineC, sbyte[] primeSolventLineD, sbyte ssvEnabled, float duration)
        {
            Command(() => { StartFunction(FnDegasserCheck, ShortRunSeconds); degasserResults = null; });
        }

        public void GetDegasserHealthCheckResult(out string resultsXml) { lock (sync) { Update(); resultsXml = degasserResults ?? string.Empty; } }

        public void SetMixerVolume(float volumeMixer1, float volumeMixer2) { Command(() => { mixer1Volume = volumeMixer1; mixer2Volume = volumeMixer2; }); }

        private void SetCommandedFlow(float value)
        {
            if (value < 0f) value = 0f;
            if (flow > 0f && value == 0f) timesFlowStopped++;
            if (flow == 0f && value > 0f) timesFlowResumed++;
            flow = value;
        }

        private void SetComposition(float a, float b, float c, float d) { composition[0] = a; composition[1] = b; composition[2] = c; composition[3] = d; }

        private void SetVentValve(int position)
        {
            // 0 vent, 1 mixer 1, 2 closed, 6 mixer 2; 3 (no change) and other values leave it as is.
            if ((position == 0 || position == 1 || position == 2 || position == 6) && position != ventValve)
            {
                ventValve = position;
                ventValveCycles++;
            }
        }

        private void SetSsv(int valve, int position)
        {
            // 0 = no change; positions beyond the valve (or on a valve that is not installed) are ignored.
            if (PositionCounts[valve] > 1 && position >= 1 && position <= PositionCounts[valve] && ssv[valve] != position)
            {
                ssv[valve] = position;
                ssvCycles[valve]++;
            }
        }

        private void StartFunction(int fn, double seconds)
        {
            AbortFunction();
            if (faulted) return;    // an instrument in Error runs nothing until it is reset
            function = fn;
            functionStart = DateTime.UtcNow;
            functionEnd = functionStart.AddSeconds(seconds);
            StartTimer();
        }

        private void StartPrime(sbyte[][] lines, float minutesPerLine, float[] comp, int dPosition, float compMinutes)
        {
            primeLines.Clear();
            for (int s = 0; s < lines.Length && s < 4; s++)
                for (int i = 0; lines[s] != null && i < lines[s].Length && i < PositionCounts[s]; i++)
                    if (lines[s][i] != 0)
                        primeLines.Add(new[] { s, PositionCounts[s] > 1 ? i + 1 : 0 });
            primeLineSeconds = Math.Max(0f, minutesPerLine) * 60.0;
            primeComposition = comp;
            primeDPosition = dPosition;
            StartFunction(FnPrime, primeLines.Count * primeLineSeconds + Math.Max(0f, compMinutes) * 60.0);
        }

        private void AbortFunction()
        {
            if (function == FnLeakTest)
                leakResults = BuildLeakResults(40, 40, 40, 40, leakAttempts);   // test cancelled
            if (function == FnPrime)
                sealWash = 0;
            function = FnNone;
        }

        /// <summary>Ends a function whose time is up (results become available); accumulates counters.</summary>
        private void Update()
        {
            DateTime now = DateTime.UtcNow;
            double minutes = (now - lastAccumulate).TotalMinutes;
            lastAccumulate = now;
            if (minutes > 0)
            {
                float f = EffectiveFlow();
                litersPumped += (float)(f * minutes / 1000.0);
                lifetimeLiters += (float)(f * minutes / 1000.0);
                float p = f * PsiPerMlPerMin;
                pressureMinutes[p < 50f ? 0 : p < 1000f ? 1 : Math.Min(15, 1 + (int)(p / 1000f))] += minutes;
                flowMinutes[Math.Min(19, (int)(f / 0.1f))] += minutes;
            }
            if (function == FnNone || now < functionEnd)
                return;

            int ended = function;
            function = FnNone;
            if (ended == FnPrime)
            {
                sealWash = 0;
                if (primeHasFinal)
                {
                    SetCommandedFlow(finalFlow);
                    SetComposition(finalComposition[0], finalComposition[1], finalComposition[2], finalComposition[3]);
                    SetSsv(3, finalDPosition);
                    if (finalMixer == 1 || finalMixer == 6) SetVentValve(finalMixer);
                }
                else
                    SetCommandedFlow(0f);
            }
            else if (ended == FnLeakTest)
                leakResults = BuildLeakResults(12, 20, 28, 39, leakAttempts);   // passed
            else if (ended == FnDegasserCheck)
                degasserResults = "<DegasserHealthCheckResults><Result>0</Result><OffendingValue>-1</OffendingValue></DegasserHealthCheckResults>";
            pushPending = true;
            StartTimer();
        }

        private _InstrStatus Status { get { return faulted ? _InstrStatus.InstrStatus_ERROR : function == FnNone ? _InstrStatus.InstrStatus_IDLE : _InstrStatus.InstrStatus_RUNNING; } }

        private double Elapsed { get { return (DateTime.UtcNow - functionStart).TotalSeconds; } }

        /// <summary>The prime line being primed, or null in the by-composition phase.</summary>
        private int[] CurrentPrimeLine
        {
            get
            {
                if (function != FnPrime || primeLines.Count == 0 || primeLineSeconds <= 0) return null;
                int i = (int)(Elapsed / primeLineSeconds);
                return i < primeLines.Count ? primeLines[i] : null;
            }
        }

        // A prime runs at the automatic prime flow; -1 there is automatic prime off (the console's disable value): no flow.
        private float EffectiveFlow() { return function == FnPrime ? Math.Max(0f, autoPrimeFlow) : function == FnNone ? flow : 0f; }

        private float[] EffectiveComposition()
        {
            int[] line = CurrentPrimeLine;
            int solvent = line != null ? line[0] : function == FnLeakTest ? leakSolvent : -1;
            if (solvent >= 0 && solvent < 4)
                return new[] { solvent == 0 ? 100f : 0f, solvent == 1 ? 100f : 0f, solvent == 2 ? 100f : 0f, solvent == 3 ? 100f : 0f };
            if (function == FnPrime && primeComposition != null)
                return primeComposition;
            return composition;
        }

        private int EffectiveSsv(int valve)
        {
            int[] line = CurrentPrimeLine;
            if (line != null && line[0] == valve && line[1] > 0) return line[1];
            if (function == FnPrime && line == null && primeComposition != null && valve == 3
                && primeDPosition >= 1 && primeDPosition <= PositionCounts[3]) return primeDPosition;
            return ssv[valve];
        }

        private int FunctionTextId
        {
            get
            {
                switch (function)
                {
                    case FnPrime: return TxtPriming;
                    case FnLeakTest: return TxtLeakTestRunning;
                    case FnDegasserCheck: return TxtDegasserTestRunning;
                    case FnHeadMaintenance: return plungerText;
                    case FnWashPlungers: return TxtWashPlungers[Math.Min(2, (int)(3 * Elapsed / ShortRunSeconds))];
                    default: return TxtNone;
                }
            }
        }

        // Status elements: State, Function, FunctionText, FunctionTextID, IsExclusive, Flow, TargetFlowRate,
        // CompositionA-D, SolventSelectionValveA-DPosition, OpenGPV, VentValveState, Pressure, PrimaryPressure,
        // AccumulatorPressure, PressureRippleMin/Max/Delta, PrimaryPressureTransducerOffset,
        // AccumulatorPressureTransducerOffset, CompressionToDecompressionRatio, Compressibility,
        // SealWashPumpState, SealWashPumpRate, LeakSensorState, LeakSensorConfiguration, LedState,
        // LedAlarm (Type, TypeValue, Text, Value1), DegasserState, DegasserPressure, DegasserHealthCheckStatus,
        // SolventNameA-D, LitersPumped, LitersPumpedThreshold, AccumulatorLeakRate, PrimaryLeakRate,
        // LeakTestTestAttempts, LeakTestAccPreviousTestAttemptResult, LeakTestPriPreviousTestAttemptResult,
        // VCC, VCCGround, P15VDC, N15VDC, P24VDC, P24VDCGround. Pressures in psi.
        private string BuildStatus()
        {
            float f = EffectiveFlow();
            float[] comp = EffectiveComposition();
            float pressure = f * PsiPerMlPerMin;
            bool leakTest = function == FnLeakTest;
            float acc = leakTest ? leakTarget : pressure;
            float pri = leakTest ? Math.Max(0f, leakTarget - PrimaryBelowAccumulatorPsi) : pressure;
            StringBuilder sb = new StringBuilder("<QSMStatus>");
            E(sb, "State", Text("tSystemState", faulted ? 5 : function == FnNone ? 1 : 4));
            E(sb, "Function", Text("tFunction", function));
            E(sb, "FunctionText", Text("tFunction", function));
            E(sb, "FunctionTextID", Text("tFunctionTextID", FunctionTextId));
            E(sb, "IsExclusive", exclusive ? "true" : "false");
            E(sb, "Flow", N(f, "F3"));
            E(sb, "TargetFlowRate", N(f, "F3"));
            for (int i = 0; i < 4; i++) E(sb, "Composition" + (char)('A' + i), N(comp[i], "F1"));
            for (int i = 0; i < 4; i++) E(sb, "SolventSelectionValve" + (char)('A' + i) + "Position", EffectiveSsv(i).ToString(CultureInfo.InvariantCulture));
            E(sb, "OpenGPV", gpv.ToString(CultureInfo.InvariantCulture));
            E(sb, "VentValveState", Text("tVentValveState", ventValve));
            E(sb, "Pressure", N(pressure, "F0"));
            E(sb, "PrimaryPressure", N(pri, "F0"));
            E(sb, "AccumulatorPressure", N(acc, "F0"));
            E(sb, "PressureRippleMin", N(pressure, "F0"));
            E(sb, "PressureRippleMax", N(pressure, "F0"));
            E(sb, "PressureRippleDelta", "0");
            E(sb, "PrimaryPressureTransducerOffset", "0.000");
            E(sb, "AccumulatorPressureTransducerOffset", "0.000");
            E(sb, "CompressionToDecompressionRatio", "0.00");
            E(sb, "Compressibility", "0.0");
            E(sb, "SealWashPumpState", Text("tSealWashPumpState", sealWash));
            E(sb, "SealWashPumpRate", "0.00");
            E(sb, "LeakSensorState", Text("tLeakSensorState", 1));
            E(sb, "LeakSensorConfiguration", Text("tLeakSensorConfiguration", leakDetectorEnabled ? 1 : 0));
            E(sb, "LedState", f > 0f || function != FnNone ? "Green" : "Off");
            sb.Append("<LedAlarm>");
            E(sb, "Type", Text("tLedAlarmType", 0));
            E(sb, "TypeValue", "0");
            E(sb, "Text", "");
            E(sb, "Value1", "-1");
            sb.Append("</LedAlarm>");
            E(sb, "DegasserState", Text("tDegasserState", 1));
            E(sb, "DegasserPressure", "0.00");
            E(sb, "DegasserHealthCheckStatus", Text("tDegasserHealthCheckState", 1));
            for (int i = 0; i < 4; i++) E(sb, "SolventName" + (char)('A' + i), ((char)('A' + i)).ToString());   // unnamed lines go by their letter
            E(sb, "LitersPumped", N(litersPumped, "F3"));
            E(sb, "LitersPumpedThreshold", N(litersPumpedThreshold, "F3"));
            E(sb, "AccumulatorLeakRate", "0.000");
            E(sb, "PrimaryLeakRate", "0.000");
            E(sb, "LeakTestTestAttempts", leakAttempts.ToString(CultureInfo.InvariantCulture));
            E(sb, "LeakTestAccPreviousTestAttemptResult", Text("tResult", 1));
            E(sb, "LeakTestPriPreviousTestAttemptResult", Text("tResult", 1));
            E(sb, "VCC", "5.0"); E(sb, "VCCGround", "0.0");
            E(sb, "P15VDC", "15.0"); E(sb, "N15VDC", "-15.0");
            E(sb, "P24VDC", "24.0"); E(sb, "P24VDCGround", "0.0");
            return sb.Append("</QSMStatus>").ToString();
        }

        private string BuildConfiguration()
        {
            StringBuilder sb = new StringBuilder("<QSMConfiguration>");
            E(sb, "SerialNumber", serialNumber);
            E(sb, "FirmwareVersion", FirmwareVersion);
            E(sb, "Checksum", Checksum);
            E(sb, "IcsVersion", IcsVersion);
            for (int i = 0; i < 4; i++)
                E(sb, "SolventSelectionValve" + (char)('A' + i) + "PositionCount", PositionCounts[i].ToString(CultureInfo.InvariantCulture));
            E(sb, "VolumeMix1", N(mixer1Volume, "F0"));
            E(sb, "VolumeMix2", N(mixer2Volume, "F0"));
            E(sb, "Role", role.ToString(CultureInfo.InvariantCulture));
            E(sb, "FlowRampRate", N(flowRampRate, "F2"));
            E(sb, "HighPressureLimit", N(highPressureLimit, "F0"));
            E(sb, "AutomaticPrimeFlowRate", N(autoPrimeFlow, "F3"));
            E(sb, "AutomaticPrimeTimePerSolvent", N(autoPrimeTime, "F1"));
            E(sb, "NoFlowShutdownTime", noFlowShutdownTime.ToString(CultureInfo.InvariantCulture));
            return sb.Append("</QSMConfiguration>").ToString();
        }

        /// <summary>Leak test results; the four results are tResult values (12/20/28/39 passed, 40 cancelled, 1 not run).</summary>
        private string BuildLeakResults(int accCompress, int accMonitor, int priCompress, int priMonitor, int attempts)
        {
            bool ran = attempts > 0;
            StringBuilder sb = new StringBuilder("<LeakTestResults>");
            E(sb, "AccPresure", N(leakTarget, "F0"));
            E(sb, "ParamSolvent", leakSolvent.ToString(CultureInfo.InvariantCulture));
            E(sb, "ParamSSVPosition", leakSsv.ToString(CultureInfo.InvariantCulture));
            E(sb, "ParamPrime", N(leakPrime, "F1"));
            E(sb, "ParamEndPoint", leakEndPoint.ToString(CultureInfo.InvariantCulture));
            E(sb, "AdditionalTestAtempt", leakRetries.ToString(CultureInfo.InvariantCulture));
            E(sb, "AccCompressResult", Text("tResult", accCompress));
            E(sb, "AccMonitorResult", Text("tResult", accMonitor));
            E(sb, "AccLeakRateDuringAccMonitoring", "0.000");
            E(sb, "AccPressureMax", N(ran ? leakTarget : 0f, "F0"));
            E(sb, "AccPercentOfStrokeForCompress", "0.0");
            E(sb, "AccVolumeForCompress", "0.0");
            E(sb, "AccCompressAttempts", ran ? "1" : "0");
            E(sb, "PriCompressResult", Text("tResult", priCompress));
            E(sb, "PriMonitorResult", Text("tResult", priMonitor));
            E(sb, "PriLeakRate", "0.000");
            E(sb, "PriPressureMax", N(ran ? Math.Max(0f, leakTarget - PrimaryBelowAccumulatorPsi) : 0f, "F0"));
            E(sb, "PriPercentOfStrokeForCompress", "0.0");
            E(sb, "PriVolumeForCompress", "0.0");
            E(sb, "PriCompressAttempts", ran ? "1" : "0");
            E(sb, "TestAttempts", attempts.ToString(CultureInfo.InvariantCulture));
            return sb.Append("</LeakTestResults>").ToString();
        }

        /// <summary>Maintenance counters, one "Key: value" line each (leak sensor lines "Key = value").</summary>
        private string BuildDiagnosticData()
        {
            StringBuilder sb = new StringBuilder();
            Action<string, string> line = (k, v) => sb.Append(k).Append(": ").Append(v).Append("\r\n");
            line("Version", FirmwareVersion);
            line("Serial Number", serialNumber);
            line("Checksum", Checksum);
            line("Power on minutes", ((int)(DateTime.UtcNow - created).TotalMinutes).ToString(CultureInfo.InvariantCulture));
            line("Run counter", "0");
            line("Vent valve cycles", ventValveCycles.ToString(CultureInfo.InvariantCulture));
            line("User liters pumped", N(litersPumped, "F3"));
            line("Liters pumped threshold", N(litersPumpedThreshold, "F3"));
            line("Pump cycles", "0");
            line("Lifetime liters pumped", N(lifetimeLiters, "F3"));
            line("Number of times flow stopped", timesFlowStopped.ToString(CultureInfo.InvariantCulture));
            line("Number of times flow resumed from stopped state", timesFlowResumed.ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < 16; i++)
            {
                string range = i == 0 ? "at 0 to 50" : i == 1 ? "at 50 to 1000" : i == 15 ? "above 14000"
                    : string.Format(CultureInfo.InvariantCulture, "at {0} to {1}", (i - 1) * 1000, i * 1000);
                line("Minutes " + range + " psi", N((float)pressureMinutes[i], "F1"));
            }
            for (int i = 0; i < 20; i++)
            {
                string lo = i == 0 ? "0" : (i * 0.1).ToString("F3", CultureInfo.InvariantCulture);
                line("Minutes at " + lo + " to " + ((i + 1) * 0.1).ToString("F3", CultureInfo.InvariantCulture) + " mL/min", N((float)flowMinutes[i], "F1"));
            }
            for (int i = 0; i < 4; i++)
                line("Solvent selection valve " + (char)('A' + i) + " cycles", ssvCycles[i].ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < 4; i++)
                line("Valve " + (char)('A' + i) + " cycles", gpvCycles[i].ToString(CultureInfo.InvariantCulture));
            sb.Append("Leak sensor\r\n");
            sb.Append("State = No Leak\r\n");
            sb.Append("Enabled = ").Append(leakDetectorEnabled ? "Yes" : "No").Append("\r\n");
            sb.Append("Counts = 0\r\n");
            return sb.ToString();
        }

        private static void E(StringBuilder sb, string name, string value)
        { sb.Append('<').Append(name).Append('>').Append(SecurityElement.Escape(value ?? "")).Append("</").Append(name).Append('>'); }

        private static string N(float value, string format) { return value.ToString(format, CultureInfo.InvariantCulture); }

        /// <summary>Packs text two ASCII bytes per char, little-endian (odd length padded with a space).</summary>
        private static string Pack(string xml)
        {
            StringBuilder ascii = new StringBuilder(xml.Length + 1);
            foreach (char c in xml) ascii.Append(c < 0x80 ? c : '?');
            if (ascii.Length % 2 == 1) ascii.Append(' ');
            char[] packed = new char[ascii.Length / 2];
            for (int i = 0; i < packed.Length; i++)
                packed[i] = (char)(ascii[2 * i] | (ascii[2 * i + 1] << 8));
            return new string(packed);
        }

        private static Dictionary<string, Dictionary<int, string>> texts;

        /// <summary>Text of an entry of QSMEnumerations.xml by type and numeric value (the number after the last '_' of its id).</summary>
        private static string Text(string type, int value)
        {
            if (texts == null)
            {
                Dictionary<string, Dictionary<int, string>> t = new Dictionary<string, Dictionary<int, string>>();
                using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("QSMEnumerations.xml"))
                {
                    if (s != null)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(s);
                        foreach (XmlElement typeNode in doc.SelectNodes("/ICSEnumerations/Type"))
                        {
                            Dictionary<int, string> entries = new Dictionary<int, string>();
                            foreach (XmlElement entry in typeNode.SelectNodes("Entry"))
                            {
                                string id = entry.GetAttribute("id");
                                int n;
                                if (int.TryParse(id.Substring(id.LastIndexOf('_') + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                                    entries[n] = entry.InnerText;
                            }
                            t[typeNode.GetAttribute("name")] = entries;
                        }
                    }
                }
                texts = t;
            }
            Dictionary<int, string> e;
            string text;
            return texts.TryGetValue(type, out e) && e.TryGetValue(value, out text) ? text : value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Runs a state change under the lock, then pushes the new status.</summary>
        private void Command(Action change)
        {
            string id, state, xml;
            long seq;
            lock (sync)
            {
                Update();
                change();
                if (EffectiveFlow() * PsiPerMlPerMin > highPressureLimit) { faulted = true; SetCommandedFlow(0f); }
                if (flow > 0f) StartTimer();
                id = instrumentId; state = Status.ToString(); xml = BuildStatus(); seq = ++statusSeq;
            }
            Push(id, state, xml, seq);
        }

        private void Push(string id, string state, string xml, long seq)
        {
            // Raised under the lock, so that an older status never arrives after a newer one.
            lock (pushSync)
            {
                if (seq <= lastPushedSeq) return;   // a newer status was already pushed
                lastPushedSeq = seq;
                InstrumentStatusServer.Raise(id, state, xml);
            }
        }

        private void StartTimer()
        {
            if (timer == null)
                timer = new Timer(Tick, null, 500, 500);
            else
                timer.Change(500, 500);
        }

        private void Tick(object unused)
        {
            string id, state, xml;
            long seq;
            lock (sync)
            {
                Update();
                bool push = pushPending || function != FnNone || flow > 0f;
                pushPending = false;
                if (function == FnNone && flow == 0f)
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                if (!push) return;
                id = instrumentId; state = Status.ToString(); xml = BuildStatus(); seq = ++statusSeq;
            }
            Push(id, state, xml, seq);
        }

    }
}
