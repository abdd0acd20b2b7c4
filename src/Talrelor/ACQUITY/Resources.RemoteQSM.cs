/*
 * Provides lazily initialised string lookup for the RemoteQSM resource set, keeping the shared
 * resource manager and assembly in static fields.
 */
using System.Reflection;
using System.Resources;

namespace Talrelor.ACQUITY
{
    [InitializeResources]
    internal class Resources : AcquityResources
    {
        private const string name = "RemoteQSM";

        /// <summary>
        /// Work happens only while rm is null, so later calls keep the first assembly whatever they
        /// pass.
        /// </summary>
        public static void Initialize(Assembly assembly)
        {
            if (rm == null)
            {
                assy = assembly;
                rm = AcquityResources.Initialize(name, assy);
                AcquityResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
            }
        }

        public static string GetString(string resourceName)
        {
            Initialize(Assembly.GetExecutingAssembly());
            // rm goes by reference so the shared helper can replace it.
            return AcquityResources.GetString(resourceName, name, assy, ref rm);
        }

        public Resources()
        {
        }

        private static ResourceManager rm = null;
        private static Assembly assy = null;
        private static IdentityInfo identityInfo = Identity.Info();
    }
}
