using System;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// The console's way to the instruments: the system and each instrument by its id.
    /// </summary>
    public interface IRemote
    {
        IRemoteSystem RemoteSystem { get; }

        /// <summary>
        /// The remote object of an instrument, by configuration name ("QSM#serial") or by
        /// instrument type ("QSM", the first of that type); null when there is none.
        /// </summary>
        IInstrumentBase GetRemoteInterface(string id);
    }

    /// <summary>
    /// What the console asks of the system as a whole.
    /// </summary>
    public interface IRemoteSystem
    {
        /// <summary>
        /// The system-wide operation that holds the instruments, if any.
        /// </summary>
        ExclusiveOperationState ExclusiveOperation { get; set; }

        /// <summary>
        /// True while this console holds the instruments for interactive control.
        /// </summary>
        bool IsInteractive { get; }

        /// <summary>
        /// True when an instrument of the system is held exclusively.
        /// </summary>
        bool IsExclusive { get; }

        void RequestInteractive();

        void ReleaseInteractive();

        /// <summary>
        /// XML list of the instruments of the system.
        /// </summary>
        string InstrumentList { get; }

        /// <summary>
        /// XML of the system configuration: each instrument with its name and type.
        /// </summary>
        string SystemConfigXml { get; }

        /// <summary>
        /// The context (system, user) the log records are written under.
        /// </summary>
        string GetContext();

        /// <summary>
        /// The pump with the given index in the system; null past the last one.
        /// </summary>
        IInstrumentBase Pump(int index);
    }

    /// <summary>
    /// System-wide operations that hold the instruments.
    /// </summary>
    public enum ExclusiveOperationState
    {
        NONE
    }

    /// <summary>
    /// State of an instrument's startup run.
    /// </summary>
    public enum StState
    {
        NotStarted,
        Running,
        Interactive,
        Priming,
        PrimingDone,
        Idle
    }

    /// <summary>
    /// An instrument's startup run: settings, run, advance and interrupt.
    /// </summary>
    public interface IStartup
    {
        bool AdvanceStartup();
        void DefaultNanoSettings();
        void DefaultSettings();
        void InterruptStartup();
        bool LogResult(string functionName, string instrumentName, string context);
        void RestoreSettings();
        bool RunStartup();
        string Settings { get; set; }
        int StartupStage { get; set; }
        StState StartupState { get; }
        void StoreSettings();
    }

    /// <summary>
    /// Instruments that keep their startup and shutdown settings as XML.
    /// </summary>
    public interface IRemoteStartup
    {
        void StoreSettings(bool isAMT, bool isShutdown, string xml);
        string RestoreSettings(bool isAMT, bool isShutdown);
    }

    /// <summary>
    /// Remote systems that have an automation server.
    /// </summary>
    public interface IRemoteAutomation
    {
        IAutomationServer AutomationServer { get; }
    }

    /// <summary>
    /// Functions an automation server can run on an instrument.
    /// </summary>
    public enum AutomationFunction
    {
        LiquidDelivery
    }

    /// <summary>
    /// Instruments whose functions the automation server can run.
    /// </summary>
    public interface IRemoteAMT
    {
        bool IsAutomationEnabled(AutomationFunction function);
        void OnRunFunction(AutomationFunction function, bool wait, string parametersXml);
    }
}
