using System;
using System.IO;
using System.Threading;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Where the console keeps its files: the settings file (XML) and the program folder.
    /// </summary>
    public static class AcquitySettings
    {
        public static string SettingsFilePath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrelor");
                string path = Path.Combine(folder, "AcquitySettings.xml");
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings />\n");
                }
                return path;
            }
        }

        /// <summary>
        /// Loads a library of the console by its short name; where it is not installed, the
        /// program's own assembly stands in, so that lookups in it fall back to the program's strings.
        /// </summary>
        public static System.Reflection.Assembly LoadWithPartialName(string assemblyName)
        {
            try
            {
                return System.Reflection.Assembly.Load(assemblyName);
            }
            catch (System.IO.IOException)
            {
                return typeof(AcquitySettings).Assembly;
            }
        }

        public static string BinDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }

    /// <summary>
    /// Holds the settings file for one reader or writer at a time while it is in use.
    /// </summary>
    public sealed class AcquitySettingsLock : IDisposable
    {
        private static readonly Mutex mutex = new Mutex(false, "Talrelor.AcquitySettings");

        public AcquitySettingsLock()
        {
            mutex.WaitOne();
        }

        public void Dispose()
        {
            mutex.ReleaseMutex();
        }
    }
}
