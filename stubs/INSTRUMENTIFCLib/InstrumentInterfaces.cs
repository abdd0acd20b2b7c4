// Stand-in for the device's server library (there is no real device here): the generic
// instrument interfaces and enums of the INSTRUMENTIFCLib namespace, with only the members the
// program calls. rAcquityQSMServerLib.QSMServerClass implements them.
namespace INSTRUMENTIFCLib
{
    /// <summary>Instrument status reported with the status detail (names follow the server's convention).</summary>
    public enum _InstrStatus
    {
        InstrStatus_NOTFOUND = -1,
        InstrStatus_INITIALIZING = 0,
        InstrStatus_IDLE = 1,
        InstrStatus_RUNNING = 4,
        InstrStatus_ERROR = 5,
        AmtCsStateStarting_9 = 9,
    }

    /// <summary>How IInstrument.Stop stops the instrument.</summary>
    public enum _InstrStopType
    {
        InstrStopMode_Stop = 0,
        InstrStopMode_Abort = 1,
    }

    /// <summary>Control and status of an instrument.</summary>
    public interface IInstrument
    {
        /// <summary>Sets the instrument id (e.g. "QSM#A12345"); the second argument is unused (-1).</summary>
        void Identify(string instrumentId, int index);
        void RequestExclusive(string owner, out sbyte granted);
        void ReleaseExclusive();
        void Stop(_InstrStopType stopType);
        /// <summary>Current status; <paramref name="isExclusive"/> is 1 while exclusive access is held.</summary>
        void GetStatusDetail(out _InstrStatus status, out sbyte isExclusive, out string statusDetail);
        /// <summary>Configuration XML, packed two ASCII bytes per char (little-endian).</summary>
        void GetConfiguration(out string configuration);
        /// <summary>Runs a functions XML, e.g. &lt;Functions&gt;&lt;Pump&gt;&lt;Flow&gt;On&lt;/Flow&gt;&lt;/Pump&gt;&lt;/Functions&gt;.</summary>
        void RunFunctions(string functionsXml);
    }

    /// <summary>Second version of the instrument interface.</summary>
    public interface IInstrument2 : IInstrument
    {
    }

    /// <summary>Third version of the instrument interface: properties.</summary>
    public interface IInstrument3 : IInstrument2
    {
        /// <summary>Sets properties: &lt;SetProperty&gt;&lt;Property name="..."&gt;value&lt;/Property&gt;...&lt;/SetProperty&gt;.</summary>
        void SetProperty(string propertyXml);
    }

    /// <summary>Support for the console.</summary>
    public interface IConsoleSupport
    {
        /// <summary>Configuration XML, packed like IInstrument.GetConfiguration.</summary>
        void GetConfigurationDetail(out string configuration);
    }

    /// <summary>Detector interface (a pump is not a detector; the program only casts to it).</summary>
    public interface IDetector
    {
    }

    /// <summary>Autosampler interface (a pump is not an autosampler; the program only names it).</summary>
    public interface IAutoSampler
    {
    }
}
