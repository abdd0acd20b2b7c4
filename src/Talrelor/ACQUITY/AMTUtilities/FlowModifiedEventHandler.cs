using System;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// Raised by a flow panel when the user has changed one of its values.
    /// </summary>
    public delegate void FlowModifiedEventHandler(object sender, EventArgs e);
}
