namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// The form manager that shows the automation (AMT) flow diagrams of the system.
    /// </summary>
    public interface IAMTFormManager
    {
        /// <summary>
        /// Starts the diagram's flow animation again after a flow path has changed.
        /// </summary>
        void RestartAnimation();
    }
}
