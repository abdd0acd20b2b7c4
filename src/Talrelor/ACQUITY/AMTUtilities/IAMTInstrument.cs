namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// An instrument drawn in an automation (AMT) flow diagram; the nodes and links of its
    /// diagram keep it in their AMTUserInfo.
    /// </summary>
    public interface IAMTInstrument
    {
    }
}
