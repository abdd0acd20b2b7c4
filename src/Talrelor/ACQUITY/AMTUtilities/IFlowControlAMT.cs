namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A flow panel (flow rate, composition, solvent selection) that the automation (AMT) layer can
    /// host; this program reaches the panel's members through its own class.
    /// </summary>
    public interface IFlowControlAMT
    {
    }
}
