using System.Collections.Generic;
using System.Xml;

namespace Talrelor.ACQUITY.SolventLibrary
{
    /// <summary>
    /// The solvent library: the solvents, and the buffer systems, a bottle can hold, each with an
    /// id (what a bottle's setting names) and a name. Kept in the settings file
    /// (AcquitySettings.SettingsFilePath) as Solvent elements (id, name, buffer) of SolventCatalog.
    /// </summary>
    public class SolventCatalog
    {
        private const string CatalogName = "SolventCatalog";
        private const string SolventName = "Solvent";

        /// <summary>
        /// One entry of the library.
        /// </summary>
        public class Solvent
        {
            private string id;
            private string name;
            private bool isBufferSystem;

            public Solvent(string id, string name, bool isBufferSystem)
            {
                this.id = id;
                this.name = name;
                this.isBufferSystem = isBufferSystem;
            }

            public string Id
            {
                get { return id; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public bool IsBufferSystem
            {
                get { return isBufferSystem; }
                set { isBufferSystem = value; }
            }
        }

        private readonly List<Solvent> solvents = new List<Solvent>();
        private bool withBufferSystems = false;

        /// <summary>
        /// Reads the library: the solvents, and the buffer systems too when bufferSystems is true.
        /// </summary>
        public void Load(bool bufferSystems)
        {
            withBufferSystems = bufferSystems;
            solvents.Clear();

            using (new AcquitySettingsLock())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(AcquitySettings.SettingsFilePath);

                XmlNode catalog = xmlDoc.DocumentElement[CatalogName];
                if (catalog == null)
                    return;
                foreach (XmlElement e in catalog.SelectNodes(SolventName))
                {
                    bool isBuffer = e.GetAttribute("buffer") == "true";
                    if (!isBuffer || bufferSystems)
                        solvents.Add(new Solvent(e.GetAttribute("id"), e.GetAttribute("name"), isBuffer));
                }
            }
        }

        /// <summary>
        /// The entries read by Load, which Save writes back.
        /// </summary>
        public List<Solvent> Solvents
        {
            get { return solvents; }
        }

        /// <summary>
        /// The name of the entry with the given id, or an empty string when there is none.
        /// </summary>
        public string GetSolventNameById(string id)
        {
            if (!string.IsNullOrEmpty(id))
                foreach (Solvent s in solvents)
                    if (s.Id == id)
                        return s.Name;
            return string.Empty;
        }

        /// <summary>
        /// Writes the entries back in place of the ones Load read; buffer systems Load left out
        /// are kept as they are.
        /// </summary>
        public void Save()
        {
            using (new AcquitySettingsLock())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(AcquitySettings.SettingsFilePath);

                XmlNode catalog = xmlDoc.DocumentElement[CatalogName];
                if (catalog == null)
                    catalog = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement(CatalogName));

                List<XmlElement> replaced = new List<XmlElement>();
                foreach (XmlElement e in catalog.SelectNodes(SolventName))
                    if (e.GetAttribute("buffer") != "true" || withBufferSystems)
                        replaced.Add(e);
                foreach (XmlElement e in replaced)
                    catalog.RemoveChild(e);

                foreach (Solvent s in solvents)
                {
                    XmlElement e = xmlDoc.CreateElement(SolventName);
                    e.SetAttribute("id", s.Id);
                    e.SetAttribute("name", s.Name);
                    e.SetAttribute("buffer", s.IsBufferSystem ? "true" : "false");
                    catalog.AppendChild(e);
                }

                xmlDoc.Save(AcquitySettings.SettingsFilePath);
            }
        }
    }
}
