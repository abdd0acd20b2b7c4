using System.Collections.Generic;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// The links of an AMT flow module, in the order they were added.
    /// </summary>
    public class ConnectionList : List<AMTLink>
    {
    }
}
