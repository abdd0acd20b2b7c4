/*
 * Gives per-assembly access to localized resources. Initialize creates the resource manager and
 * registers the instrument resources on its first call only. The static helpers then look up
 * strings and enumeration text through AcquityResources, using the stored assembly and name.
 */
using System.Reflection;
using System.Resources;
using Talrelor.ACQUITY;

namespace Talrelor.ACQUITY
{
    [InitializeResourcesAttribute]
    class Resources : AcquityResources
    {
        static IdentityInfo identityInfo = Identity.Info();
        static ResourceManager rm = null;
        static Assembly assy = null;
        static string name = string.Empty;

        public static ResourceManager TheResourceManager
        {
            get
            {
                return rm;
            }
        }

        public static void Initialize(Assembly a)
        {
            // Later calls are ignored once a manager exists.
            if (rm == null)
            {
                assy = a;
                AssemblyName assemblyName = new AssemblyName(a.FullName);
                name = assemblyName.Name;
                rm = AcquityResources.Initialize(name, assy);
                AcquityResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
            }
        }

        public static string GetString(string resourceName)
        {
            // rm is passed by reference so that the helper can replace the stored manager.
            return AcquityResources.GetString(resourceName, name, assy, ref rm);
        }

        public static string GetICSEnumeration(string typeName, string id)
        {
            return AcquityResources.GetICSEnumeration(identityInfo.FilenameRoot, typeName, id);
        }
    }
}
