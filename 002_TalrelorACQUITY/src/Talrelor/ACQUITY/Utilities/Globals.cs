namespace Talrelor.ACQUITY.Utilities
{
    /// <summary>
    /// The shared console state under the utilities name that some callers use; it is the one
    /// kept by Talrelor.ACQUITY.Globals.
    /// </summary>
    public static class Globals
    {
        public static string PressureUnits
        {
            get { return global::Talrelor.ACQUITY.Globals.PressureUnits; }
        }
    }
}
