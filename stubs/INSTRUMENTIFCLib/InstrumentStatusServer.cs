// Stand-in for the device's server library (there is no real device here): the status push.
// Device servers raise StatusDetail with their instrument id, state and full status XML after
// each state change and while a function runs; the program's status collator listens to it.
namespace INSTRUMENTIFCLib
{
    /// <summary>A status push: instrument id (as given to Identify), state (an _InstrStatus name) and status XML.</summary>
    public delegate void StatusDetailEventHandler(string instrumentId, string currentState, string statusDetail);

    /// <summary>Where the device servers push their status.</summary>
    public static class InstrumentStatusServer
    {
        public static event StatusDetailEventHandler StatusDetail;

        internal static void Raise(string instrumentId, string currentState, string statusDetail)
        {
            StatusDetailEventHandler handler = StatusDetail;
            if (handler != null)
                handler(instrumentId, currentState, statusDetail);
        }
    }
}
