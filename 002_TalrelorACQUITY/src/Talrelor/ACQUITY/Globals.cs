using System;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The console's shared state: pressure units, the host it runs in and its licences.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// True when the console runs inside the mass spectrometry host program; set by that host.
        /// </summary>
        public static bool massSpecHostRunning = false;

        /// <summary>
        /// Factor from psi to the pressure units the console shows.
        /// </summary>
        public static double PressureConversionFactor = 1.0;

        public static bool MassLynxIsRunning()
        {
            return massSpecHostRunning;
        }

        /// <summary>
        /// Licence check of the automation (AMT) features: no licence is installed here.
        /// </summary>
        public static bool IsAMTSupportedAndLicensed
        {
            get { return false; }
        }
    }
}
