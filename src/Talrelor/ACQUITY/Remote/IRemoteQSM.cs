/*
 * Declares the remote contract for a pump controller reached through .NET Remoting, adding pump
 * commands and status properties to the members of three base instrument interfaces. Members
 * marked OneWay are sent without the caller waiting for them to finish or seeing any exception
 * thrown on the server, so their effect shows up only through later reads such as PumpStatusXml,
 * IsPumpPriming or IsError. The other calls return a bool, and three of them pass XML results back
 * through an out string. The interface repeats the members of IRemoteQSM2 and IRemoteQSM3 but does
 * not inherit those interfaces.
 */
using System.Runtime.Remoting.Messaging;

namespace Talrelor.ACQUITY.Remote
{
    public interface IRemoteQSM : IInstrumentBase3, IInstrumentBase2, IInstrumentBase
    {
        /// <summary>
        /// The call returns at once, so a rejected flow, percentage or valve position never reaches
        /// the caller.
        /// </summary>
        [OneWay]
        void SetFlowAndValve(float flow, float percentA, float percentB, float percentC, float percentD, int position);

        [OneWay]
        void SetMixerVolume(float volumemixer1, float volumemixer2);

        [OneWay]
        bool PrimePumpEx2(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition, int mixerPosition);

        string PumpName { get; }

        string PumpConfig { get; }

        string PumpStatusXml { get; }

        bool IsPumpPriming { get; }

        bool IsSealWashPumpPriming { get; }

        bool IsInterruptableFunction { get; }

        string PumpIcsStatus { get; }

        /// <summary>
        /// This overload sends no ramp or pressure values; the seven-argument overload further down
        /// adds both.
        /// </summary>
        [OneWay]
        void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD);

        /// <summary>
        /// Unlike AbortPump and ResetPump, this is a normal call, so the caller waits for its bool
        /// result.
        /// </summary>
        bool StopPump();

        [OneWay]
        void SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES position);

        [OneWay]
        void SetSparge(bool isSparge, float solventA, float solventB, float solventC, float solventD, float initialCycle, float minutes, float normalCycle);

        /// <summary>
        /// Each solvent gets its own bool array of lines, and because the call does not wait, it
        /// returns before priming ends.
        /// </summary>
        [OneWay]
        void PrimePump(float duration, bool[] solventA, bool[] solventB, bool[] solventC, bool[] solventD, bool primeSealWash);

        bool SupportsSystemLeakTest();

        bool PerformLeakTest(float accTargetPressure, ServerLibEnum.QSM_SOLVENTS solvent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS ssvPosition, float primeMinutes, ServerLibEnum.QSM_LEAK_TEST_END_POINTS endPoint, int testRetriesMax);

        /// <summary>
        /// The test results are handed back as an XML string through the out parameter, apart from
        /// the bool return.
        /// </summary>
        bool GetLeakTestResults(out string resultsXml);

        bool TellSMToExitDiagnosticMode();

        bool RunWashPlungersDiagnostic();

        /// <summary>
        /// The out parameter carries the current time limit, while the bool return reports the
        /// outcome of the call itself.
        /// </summary>
        bool GetNoFlowShutdownConfiguration(out int timeLimit);

        bool SetNoFlowShutdownConfiguration(int timeLimit);

        bool GetAutomaticPrimeConfiguration(out float flowRate, out float timePerSolvent);

        bool SetAutomaticPrimeConfiguration(float flowRate, float timePerSolvent);

        bool SetGPV(ServerLibEnum.QSM_SOLVENTS valveToOpen);

        bool SetClockTime(uint time);

        bool SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS valve, int position);

        bool PerformSystemLeakTest(float setPressure, bool pumpChecked);

        [OneWay]
        void MovePlunger(ServerLibEnum.QSM_PLUNGERS plunger, ServerLibEnum.QSM_PLUNGER_DIRECTIONS plungerDirection);

        [OneWay]
        void EnableLeakDetector(bool enable);

        [OneWay]
        void ResetPump();

        [OneWay]
        void AbortPump();

        [OneWay]
        void SetLitersPumpedThreshold(float threshold);

        [OneWay]
        void SetLitersPumped(float liters);

        [OneWay]
        void SetSealWash(bool bOn);

        bool GetDiagnosticData(out string resultsXml);

        bool SetSerialNumber(string serialNumber);

        [OneWay]
        void ResetNVRam();

        /// <summary>
        /// Role names are keyed by an int roleNumber, and reads and writes go through separate
        /// members.
        /// </summary>
        string WPCRoleName(int roleNumber);

        void SetWPCRoleName(int roleNumber, string roleName);

        string DefaultRoleName { get; }

        bool IsError { get; }

        /// <summary>
        /// As in the prime calls, line D is passed as a bool array, while lines A to C are single
        /// flags.
        /// </summary>
        bool StartDegasserHealthCheck(bool primeSolventLineA, bool primeSolventLineB, bool primeSolventLineC, bool[] primeSolventLineD, bool ssvEnabled, float duration);

        bool GetDegasserHealthCheckResult(out string resultsXml);

        bool IsInitializing { get; }

        bool SetRole(ServerLibEnum.QSM_ROLES role);

        bool SetFlowRampRate(float flowRampRate);

        bool SetHighPressureLimit(float highPressureLimit);

        /// <summary>
        /// Unlike the matching member in IRemoteQSM3, this one has no OneWay mark, so a remote
        /// caller blocks until it returns.
        /// </summary>
        void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure);

        /// <summary>
        /// This takes the same arguments as PrimePumpEx2 without the trailing mixerPosition.
        /// </summary>
        bool PrimePumpEx(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition);

        /// <summary>
        /// This settable property sits next to SetHighPressureLimit, which returns a bool where the
        /// setter returns nothing.
        /// </summary>
        float HighPressureLimit { get; set; }

        float FlowRampRate { get; set; }
    }
}
