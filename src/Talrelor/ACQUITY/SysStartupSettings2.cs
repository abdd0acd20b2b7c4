using System;
using System.Globalization;
using System.Xml;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Base of an instrument's startup or shutdown configuration kept as XML. Derived classes
    /// store and restore their values in the settings file (AcquitySettings.SettingsFilePath),
    /// each value an element under the section of its configuration.
    /// </summary>
    public abstract class SysStartupSettings2
    {
        private readonly bool isAMT;
        private readonly bool isShutdown;

        protected SysStartupSettings2(bool _isAMT, bool _isShutdown)
        {
            isAMT = _isAMT;
            isShutdown = _isShutdown;
        }

        public bool IsAMT { get { return isAMT; } }

        public bool IsShutdown { get { return isShutdown; } }

        public abstract string ConfigName { get; }

        public abstract void SetDefaults();

        public abstract void SetNanoDefaults();

        public abstract void Set(string xml);

        public abstract string Restore();

        public abstract string Store();

        private XmlNode Section(XmlDocument xd, bool create)
        {
            string name = isShutdown ? "Shutdown" : "Startup";
            string id = ConfigName ?? string.Empty;
            foreach (XmlElement e in xd.DocumentElement.SelectNodes(name))
                if (e.GetAttribute("id") == id)
                    return e;
            if (!create)
                return null;
            XmlElement section = xd.CreateElement(name);
            section.SetAttribute("id", id);
            return xd.DocumentElement.AppendChild(section);
        }

        private string GetText(XmlDocument xd, string name)
        {
            XmlNode section = Section(xd, false);
            XmlNode node = section == null ? null : section[name];
            return node == null ? null : node.InnerText;
        }

        private void StoreText(XmlDocument xd, string name, string text)
        {
            XmlNode section = Section(xd, true);
            XmlNode node = section[name] ?? section.AppendChild(xd.CreateElement(name));
            node.InnerText = text;
        }

        protected bool GetBoolean(XmlDocument xd, string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetText(xd, name), out value) ? value : defaultValue;
        }

        protected float GetFloat(XmlDocument xd, string name, float defaultValue)
        {
            float value;
            return float.TryParse(GetText(xd, name), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value) ? value : defaultValue;
        }

        protected int GetInt(XmlDocument xd, string name, int defaultValue)
        {
            int value;
            return int.TryParse(GetText(xd, name), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out value) ? value : defaultValue;
        }

        protected void StoreBoolean(XmlDocument xd, string name, bool value)
        {
            StoreText(xd, name, value ? "true" : "false");
        }

        protected void StoreFloat(XmlDocument xd, string name, float value, int precision)
        {
            StoreText(xd, name, value.ToString("F" + precision, NumberFormatInfo.InvariantInfo));
        }

        protected void StoreInt(XmlDocument xd, string name, int value)
        {
            StoreText(xd, name, value.ToString(NumberFormatInfo.InvariantInfo));
        }
    }
}
