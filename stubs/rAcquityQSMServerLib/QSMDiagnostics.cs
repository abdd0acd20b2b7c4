// Stand-in for the device's server library (there is no real device here): the pump's
// diagnostic/control interfaces, with only the members the program calls. Bools are sbyte
// (0/1), enums are passed as int with the values of ServerLibEnum.
namespace rAcquityQSMServerLib
{
    /// <summary>Control and diagnostics of the solvent manager.</summary>
    public interface IQSMDiagnostics
    {
        string GetContext();
        /// <summary>0 vent, 1 system (mixer 1), 2 closed, 3 no change, 6 system (mixer 2).</summary>
        void SetVentValvePosition(int position);
        void SetFlowParameters(float flow, float percentA, float percentB, float percentC, float percentD);
        void PrimePump(float durationPerLine, sbyte[] solventA, sbyte[] solventB, sbyte[] solventC, sbyte[] solventD, sbyte primeSealWash);
        void PrimePumpEx(sbyte primeBySolventLine, sbyte primeALine, sbyte primeBLine, sbyte primeCLine, sbyte[] primeDLine, float durationPerLine,
            sbyte primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, int primeDPosition, float duration,
            float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, int finalDPosition);
        void SupportsSystemLeakTest(out sbyte supports);
        /// <summary>solvent 0..3 = A..D; endPoint 0 vent valve, 1 column mixer 1, 2 + needle, 3 column mixer 2, 4 + needle.</summary>
        void PerformLeakTest(float accTargetPressure, int solvent, int ssvPosition, float primeMinutes, int endPoint, int testRetriesMax);
        void GetLeakTestResults(out string resultsXml);
        void TellSMToExitDiagnosticMode();
        void RunWashPlungersDiagnostic();
        void GetNoFlowShutdownConfiguration(out int timeLimit);
        void SetNoFlowShutdownConfiguration(int timeLimit);
        void GetAutomaticPrimeConfiguration(out float flowRate, out float timePerSolvent);
        void SetAutomaticPrimeConfiguration(float flowRate, float timePerSolvent);
        /// <summary>Opens the proportioning valve of solvent 0..3 (A..D); -1 none.</summary>
        void SetGPV(int valveToOpen);
        void SetClockTime(uint time);
        void SetRole(int role);
        void SetFlowRampRate(float flowRampRate);
        void SetHighPressureLimit(float highPressureLimit);
        void SetSolventSelectionValvePosition(int valve, int position);
        /// <summary>plunger 0 primary, 1 accumulator; direction 0 forward, 1 backward.</summary>
        void MovePlunger(int plunger, int direction);
        void ResetInstrument();
        void ResetNVRam();
        void SetLitersPumpedThreshold(float threshold);
        void SetLitersPumped(float liters);
        /// <summary>0 off, 1 on, 2 priming.</summary>
        void SetSealWashPumpState(int state);
        /// <summary>Maintenance counters as "Key: value" text lines.</summary>
        void GetDiagnosticData(out string resultsXml);
        void SetSerialNumber(string serialNumber);
        void VisualID(int seconds);
        void SetLeakDetectConfig(sbyte enable, int index);
        void StartDegasserHealthCheck(sbyte primeSolventLineA, sbyte primeSolventLineB, sbyte primeSolventLineC, sbyte[] primeSolventLineD, sbyte ssvEnabled, float duration);
        void GetDegasserHealthCheckResult(out string resultsXml);
    }

    /// <summary>Control of the R model (mixers, vent valve with flow).</summary>
    public interface IrQSMDiagnostics
    {
        /// <summary>Sets flow and composition and the vent valve position (1 mixer 1, 6 mixer 2).</summary>
        void SetFlowAndValve(float flow, float percentA, float percentB, float percentC, float percentD, int position);
        void SetMixerVolume(float volumeMixer1, float volumeMixer2);
        void PrimePumpEx2(sbyte primeBySolventLine, sbyte primeALine, sbyte primeBLine, sbyte primeCLine, sbyte[] primeDLine, float durationPerLine,
            sbyte primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, int primeDPosition, float duration,
            float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, int finalDPosition, int mixerPosition);
    }
}
