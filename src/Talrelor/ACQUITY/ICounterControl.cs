namespace Talrelor.ACQUITY
{
    /// <summary>
    /// A maintenance counter control the host shows for an instrument (the form manager's
    /// CounterControls).
    /// </summary>
    public interface ICounterControl
    {
        /// <summary>
        /// Refreshes the counter from the instrument's status.
        /// </summary>
        void UpdateControl();
    }
}
