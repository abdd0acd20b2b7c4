namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// An instrument that builds an automation (AMT) flow module of its own (see AMTFlowModule).
    /// </summary>
    public interface IAMTFlowModule
    {
    }
}
