/*
 * Marks a COM type as implementing the two component categories named below, by creating their
 * subkeys under its CLSID's Implemented Categories key in HKEY_CLASSES_ROOT, and removes them
 * again on unregistration.
 */
using System;
using Microsoft.Win32;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Registers COM-visible console controls as safe for scripting and for initializing, so a
    /// hosting page may create and script them.
    /// </summary>
    public static class ComHelper
    {
        private const string SafeForScripting = "{7DD95801-9882-11CF-9FA9-00AA006C498B}";
        private const string SafeForInitializing = "{7DD95802-9882-11CF-9FA9-00AA006C498B}";

        public static void RegisterSafeForScripting(Type t)
        {
            // CreateSubKey also creates any missing keys on the path and opens the result for
            // writing.
            using (RegistryKey categories = Registry.ClassesRoot.CreateSubKey(CategoriesKey(t)))
            {
                categories.CreateSubKey(SafeForScripting).Close();
                categories.CreateSubKey(SafeForInitializing).Close();
            }
        }

        public static void UnregisterSafeForScripting(Type t)
        {
            using (RegistryKey categories = Registry.ClassesRoot.OpenSubKey(CategoriesKey(t), true))
            {
                // Null when the type was never registered; unregistering then does nothing.
                if (categories == null)
                    return;
                // Passing false keeps a missing subkey from throwing; the Implemented Categories
                // key itself is left in place.
                categories.DeleteSubKey(SafeForScripting, false);
                categories.DeleteSubKey(SafeForInitializing, false);
            }
        }

        private static string CategoriesKey(Type t)
        {
            return @"CLSID\" + t.GUID.ToString("B") + @"\Implemented Categories";
        }
    }
}
