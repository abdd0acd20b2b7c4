namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// A remote instrument whose solvent bottles the automation (AMT) layer manages.
    /// </summary>
    public interface IAutomationBase
    {
        /// <summary>
        /// The instrument's solvents, one per solvent line (A, B, C, D).
        /// </summary>
        AutomationSolvent[] Solvents { get; }
    }
}
