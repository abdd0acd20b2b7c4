// Stands in for the docking part of the outside UI library the console imports as namespace
// Crownwood.DotNetMagic.Docking. A plain stand-in written only from how this repo's code calls it:
// the callers import this namespace but use none of its types, so it only has to exist.
namespace Crownwood.DotNetMagic.Docking
{
    /// <summary>Holds nothing: it makes the namespace exist for the callers' using directives.</summary>
    internal static class DockingNamespace
    {
    }
}
