namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// Terms of the flow settings of an automation (AMT) step.
    /// </summary>
    public static class FlowParameters
    {
        /// <summary>
        /// How a flow step's duration is given, in the order of a flow panel's duration choices.
        /// </summary>
        public enum VolumeMode
        {
            Volumes,
            Time,
            Volume
        }
    }
}
