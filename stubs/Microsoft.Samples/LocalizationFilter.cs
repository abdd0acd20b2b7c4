// Stands in for the outside component the console uses as Microsoft.Samples.LocalizationFilter.
// A plain stand-in written only from how this repo's code calls it: the forms' designer code only constructs it,
// so it is an empty component.
using System.ComponentModel;

namespace Microsoft.Samples
{
    public class LocalizationFilter : Component
    {
    }
}
