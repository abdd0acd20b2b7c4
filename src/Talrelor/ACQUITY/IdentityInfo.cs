using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Identity of an instrument assembly, read from its embedded Identity.xml.
    /// </summary>
    public class IdentityInfo
    {
        private readonly XmlDocument doc = new XmlDocument();

        public IdentityInfo(Assembly assembly)
        {
            using (Stream stream = assembly.GetManifestResourceStream("Identity.xml"))
                doc.Load(stream);
        }

        private string Entry(string name)
        {
            XmlNode node = doc.DocumentElement[name];
            return node == null ? string.Empty : node.InnerText;
        }

        public string InstrumentType { get { return Entry("InstrumentType"); } }
        public string FilenameRoot { get { return Entry("FilenameRoot"); } }
        public string ProductRoot { get { return Entry("ProductRoot"); } }
        public string Family { get { return Entry("Family"); } }
        public string EditorExtName { get { return Entry("EditorExtName"); } }
        public string CoreResources { get { return Entry("CoreResources"); } }
        public string Resources { get { return Entry("Resources"); } }
        public string HelpSubFile { get { return Entry("HelpSubFile"); } }

        public string GetCustomString(string name)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode("CustomStrings/" + name);
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// Finds the XML type whose entity <paramref name="entity"/> is <paramref name="value"/>
        /// and returns its entity <paramref name="sibling"/>.
        /// </summary>
        public string GetXmlTypeEntityBySibling(string entity, string value, string sibling)
        {
            foreach (XmlNode type in doc.DocumentElement.SelectNodes("XmlTypes/XmlType"))
            {
                XmlNode node = type[entity];
                if (node != null && node.InnerText == value && type[sibling] != null)
                    return type[sibling].InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// The root element of the XML of a kind (e.g. "Method").
        /// </summary>
        public string RootElement(string kind)
        {
            return GetXmlTypeEntityBySibling("Kind", kind, "RootElement");
        }
    }
}
