using System.Collections.Generic;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// The nodes of an AMT flow module, in the order they were added.
    /// </summary>
    public class MultiPortNodeList : List<MultiPortNode>
    {
    }
}
