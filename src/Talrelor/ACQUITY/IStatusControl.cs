namespace Talrelor.ACQUITY
{
    /// <summary>
    /// A status control the host shows for an instrument (the form manager's StatusControl).
    /// </summary>
    public interface IStatusControl
    {
        /// <summary>
        /// Refreshes the control from the instrument's status at once.
        /// </summary>
        void UpdateControl();

        /// <summary>
        /// A warning line when a maintenance counter is past its threshold, else an empty string.
        /// </summary>
        string MaintenanceThresholdExceededText { get; }
    }
}
