using System;
using System.IO;
using System.Reflection;

namespace Talrelor.ACQUITY.Utilities
{
    /// <summary>
    /// Loads the console's libraries on demand from the program's folder.
    /// </summary>
    public static class Utilities
    {
        private static bool registered = false;

        public static void DemandLoad()
        {
            if (registered)
                return;
            registered = true;
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs args)
            {
                string path = Path.Combine(AcquitySettings.BinDirectory, new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };
        }
    }
}
