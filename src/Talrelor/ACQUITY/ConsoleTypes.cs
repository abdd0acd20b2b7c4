using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Tag of a navigator node: the instrument it stands for and whether it is the instrument's
    /// top node.
    /// </summary>
    public class NavigatorTag
    {
        private readonly IInstrumentBase2 instrument;
        private readonly bool isTopNode;

        public NavigatorTag(IInstrumentBase2 instrument, bool isTopNode)
        {
            this.instrument = instrument;
            this.isTopNode = isTopNode;
        }

        public IInstrumentBase2 Instrument
        {
            get { return instrument; }
        }

        public bool IsTopNode
        {
            get { return isTopNode; }
        }
    }

    /// <summary>
    /// One option of an instrument's system shutdown, as the shutdown dialog shows and returns it.
    /// </summary>
    public class ShutdownOption
    {
        public string configId;
        public string name;
        public string prompt;
        public TypeCode type;
        public string value;
    }

    /// <summary>
    /// While it is in use, resources are read in the neutral (English) language, e.g. for
    /// navigator node names that must not depend on the operator's language.
    /// </summary>
    public sealed class EnglishResourceContext : IDisposable
    {
        private readonly CultureInfo previousUICulture;

        public EnglishResourceContext()
        {
            previousUICulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = previousUICulture;
        }
    }

    /// <summary>
    /// Named mutexes shared by every console process of this user session.
    /// </summary>
    public static class MutexSecurity
    {
        public class MutexCreator
        {
            /// <summary>
            /// Opens the named mutex, creating it (not owned) when it does not exist yet.
            /// </summary>
            public Mutex CreateMutexNoSecurity(string name)
            {
                return new Mutex(false, name);
            }
        }
    }

    /// <summary>
    /// The brand (style) of the console's user interface: "HPLC" for the multi-flow style,
    /// any other name for the single-flow style.
    /// </summary>
    public static class Brand
    {
        private static string brand = string.Empty;

        public static string Get()
        {
            return brand;
        }

        public static void Set(string name)
        {
            brand = name ?? string.Empty;
        }
    }

    /// <summary>
    /// The system's style, set from its configuration XML: the types of its instruments.
    /// </summary>
    public class SystemStyle
    {
        private string[] instrumentTypes = new string[0];

        /// <summary>
        /// Reads the instrument types of a system configuration or instrument list
        /// (elements Instrument with attribute Type).
        /// </summary>
        public void SetType(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNodeList nodes = doc.SelectNodes("//Instrument/@Type");
            string[] types = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                types[i] = nodes[i].Value;
            instrumentTypes = types;
        }
    }

    /// <summary>
    /// Base of the startup settings of the older protocol, kept as text values of a registry
    /// key (booleans as true/false, numbers in invariant format).
    /// </summary>
    public abstract class SysStartupSettings
    {
        public abstract string ConfigName { get; }
        public abstract void SetDefaults();
        public abstract void SetNanoDefaults();
        public abstract void Set(string xml);
        public abstract void Restore();
        public abstract void Store();

        protected static bool GetBoolean(RegistryKey key, string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(key.GetValue(name) as string, out value) ? value : defaultValue;
        }

        protected static float GetFloat(RegistryKey key, string name, float defaultValue)
        {
            float value;
            return float.TryParse(key.GetValue(name) as string, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value) ? value : defaultValue;
        }

        /// <summary>
        /// An integer value; one stored as a number with decimals is rounded.
        /// </summary>
        protected static int GetInt(RegistryKey key, string name, int defaultValue)
        {
            double value;
            return double.TryParse(key.GetValue(name) as string, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value) ? (int)Math.Round(value) : defaultValue;
        }

        protected static void SetBoolean(RegistryKey key, string name, bool value)
        {
            key.SetValue(name, value ? "true" : "false");
        }

        protected static void SetFloat(RegistryKey key, string name, float value)
        {
            key.SetValue(name, value.ToString("R", NumberFormatInfo.InvariantInfo));
        }
    }

    /// <summary>
    /// Thrown inside a startup run when the operator stops the flow.
    /// </summary>
    public class StartupInterruptedException : Exception
    {
        public StartupInterruptedException(string message) : base(message)
        {
        }
    }
}
