using System.Xml;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// System-wide automation (AMT) settings, kept in the settings file
    /// (AcquitySettings.SettingsFilePath) as SystemSetting elements named by section and name, e.g.
    /// the answer remembered for a question ("Dialog") or the solvent in a bottle ("Solvents").
    /// </summary>
    public static class AutomationSettings
    {
        private const string ElementName = "SystemSetting";

        /// <summary>
        /// Returns the stored value, or null when none is stored.
        /// </summary>
        public static string LoadSystemSetting(string section, string name)
        {
            using (new AcquitySettingsLock())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(AcquitySettings.SettingsFilePath);

                XmlElement setting = Find(xmlDoc, section, name);
                return setting == null ? null : setting.InnerText;
            }
        }

        /// <summary>
        /// Stores the value, replacing any value stored before under the same section and name.
        /// </summary>
        public static void StoreSystemSetting(string section, string name, string value)
        {
            using (new AcquitySettingsLock())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(AcquitySettings.SettingsFilePath);

                XmlElement setting = Find(xmlDoc, section, name);
                if (setting == null)
                {
                    setting = xmlDoc.CreateElement(ElementName);
                    setting.SetAttribute("section", section);
                    setting.SetAttribute("name", name);
                    xmlDoc.DocumentElement.AppendChild(setting);
                }
                setting.InnerText = value ?? string.Empty;

                xmlDoc.Save(AcquitySettings.SettingsFilePath);
            }
        }

        private static XmlElement Find(XmlDocument xmlDoc, string section, string name)
        {
            foreach (XmlElement e in xmlDoc.DocumentElement.SelectNodes(ElementName))
                if (e.GetAttribute("section") == section && e.GetAttribute("name") == name)
                    return e;
            return null;
        }
    }
}
