/*
 * Resolves the console's localized strings and the text of instrument status enumerations.
 * GetString searches the given ResourceManager first, then every string table embedded in the
 * assembly, trying the key and then its prefix-swapped twin; if nothing matches, it returns the
 * key itself. Status enumeration texts come from XML documents embedded in this assembly and are
 * cached by instrument type and file name root. A root that was never registered is filled from
 * the identity's resources on its first lookup. Both caches share one lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Xml;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Marks a class that initializes an assembly's resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InitializeResourcesAttribute : Attribute
    {
    }

    /// <summary>
    /// The console's localized strings, number format and instrument status enumeration texts.
    /// </summary>
    public class AcquityResources
    {
        /// <summary>
        /// A key that starts with either prefix is also tried under the other, e.g. "AcquityTitle"
        /// is also tried as "DallenorTitle".
        /// </summary>
        private const string AcquityPrefix = "Acquity";
        private const string DallenorPrefix = "Dallenor";

        private static readonly object sync = new object();
        private static readonly Dictionary<string, XmlDocument> icsResources = new Dictionary<string, XmlDocument>();
        private static readonly Dictionary<Assembly, List<ResourceManager>> stringTables = new Dictionary<Assembly, List<ResourceManager>>();

        /// <summary>
        /// Number format of the values the console shows and reads.
        /// </summary>
        public static NumberFormatInfo NumericFormat
        {
            get { return CultureInfo.CurrentCulture.NumberFormat; }
        }

        public static NumberFormatInfo numericFormat
        {
            get { return NumericFormat; }
        }

        public static void SetCulture()
        {
            // ResourceManager lookups without an explicit culture use the UI culture, so the texts
            // come in the same culture as NumericFormat.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
        }

        public static ResourceManager Initialize(string name, Assembly assembly)
        {
            SetCulture();
            return new ResourceManager(name, assembly);
        }

        /// <summary>
        /// Looks a string up in the given manager, then in every string table of the assembly;
        /// a key named with one of the two resource prefixes is found under the other one too.
        /// </summary>
        public static string GetString(string resourceName, string name, Assembly assembly, ref ResourceManager rm)
        {
            // A manager created here goes back through ref, so the caller's field keeps it for
            // later calls.
            if (rm == null && assembly != null)
                rm = Initialize(name, assembly);
            // With no assembly given, the string tables searched are those of the assembly that
            // called GetString.
            return Find(resourceName, rm, assembly ?? Assembly.GetCallingAssembly());
        }

        public static string GetString(string resourceName, ResourceManager rm)
        {
            return Find(resourceName, rm, Assembly.GetCallingAssembly());
        }

        private static string Find(string resourceName, ResourceManager rm, Assembly assembly)
        {
            string alternate = null;
            // A name with neither prefix leaves alternate null, and the loop below skips it.
            if (resourceName.StartsWith(AcquityPrefix))
                alternate = DallenorPrefix + resourceName.Substring(AcquityPrefix.Length);
            else if (resourceName.StartsWith(DallenorPrefix))
                alternate = AcquityPrefix + resourceName.Substring(DallenorPrefix.Length);

            List<ResourceManager> managers = new List<ResourceManager>();
            if (rm != null)
                managers.Add(rm);
            managers.AddRange(StringTables(assembly));
            // The exact key is tried in every manager before the alternate, so an exact match in
            // any table wins over the alternate in the given manager.
            foreach (string key in new string[] { resourceName, alternate })
            {
                if (key == null)
                    continue;
                foreach (ResourceManager manager in managers)
                {
                    // A table with no resources for the culture, or one that cannot be read,
                    // counts as a miss and the search goes on.
                    try
                    {
                        string text = manager.GetString(key);
                        if (text != null)
                            return text;
                    }
                    catch (MissingManifestResourceException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
            // With no match, the caller shows the key itself rather than null.
            return resourceName;
        }

        private static List<ResourceManager> StringTables(Assembly assembly)
        {
            lock (sync)
            {
                List<ResourceManager> tables;
                // Each assembly's tables are built once under the lock and reused; a manifest name
                // such as "X.Strings.resources" becomes the base name "X.Strings".
                if (!stringTables.TryGetValue(assembly, out tables))
                {
                    tables = new List<ResourceManager>();
                    foreach (string resource in assembly.GetManifestResourceNames())
                        if (resource.EndsWith(".resources"))
                            tables.Add(new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly));
                    stringTables[assembly] = tables;
                }
                return tables;
            }
        }

        /// <summary>
        /// Registers the status enumeration texts of an instrument under its type and file name root.
        /// </summary>
        public static void AddICSResources(string instrumentType, string filenameRoot, string coreResources, string resources)
        {
            XmlDocument doc = LoadICSResource(resources);
            lock (sync)
            {
                // The same document is filed under both keys, so a lookup by either finds it;
                // registering again replaces the earlier document.
                icsResources[instrumentType] = doc;
                icsResources[filenameRoot] = doc;
            }
        }

        /// <summary>
        /// The text of a status enumeration entry, e.g. ("QSM", "tSystemState", "SystemStateIdle_1").
        /// </summary>
        public static string GetICSEnumeration(string root, string typeName, string id)
        {
            XmlDocument doc;
            lock (sync)
            {
                // A null root is looked up under the empty string. A miss loads the identity's
                // resources and caches them under that root, so they are not loaded again.
                if (!icsResources.TryGetValue(root ?? string.Empty, out doc))
                {
                    IdentityInfo info = Identity.Info();
                    doc = LoadICSResource(info.Resources);
                    icsResources[root ?? string.Empty] = doc;
                }
            }
            // For ("tSystemState", "SystemStateIdle_1") this selects
            // Type[@name='tSystemState']/Entry[@id='SystemStateIdle_1']; if there is no such
            // entry, the result is the empty string.
            XmlNode node = doc.DocumentElement.SelectSingleNode(string.Format("Type[@name='{0}']/Entry[@id='{1}']", typeName, id));
            return node == null ? string.Empty : node.InnerText;
        }

        private static XmlDocument LoadICSResource(string resourceName)
        {
            XmlDocument doc = new XmlDocument();
            // The stream is read from this class's own assembly, whichever assembly registers the
            // instrument.
            using (Stream stream = typeof(AcquityResources).Assembly.GetManifestResourceStream(resourceName))
                doc.Load(stream);
            return doc;
        }
    }
}
