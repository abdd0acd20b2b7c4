/*
 * Wraps one method XML document and reads its initial mobile-phase settings: per-solvent starting
 * percent and valve position, flow rate, flow ramp and maximum pressure. A constructor decides
 * which of three layouts the XML has (a startup block, a set-flow block, or otherwise a gradient
 * table), and each getter picks its XPath from those two flags, with startup taking priority when
 * both are set. Values are queried on every read, not cached. Flow ramp, and pressure in the
 * startup and flow layouts, fall back to per-configuration registry values when the document lacks
 * them.
 */
using System;
using System.Globalization;
using System.Xml;
using Microsoft.Win32;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    internal class QSMMethod : IMobilePhase
    {
        /// <summary>
        /// Getters query this at call time, so edits made through Document show up on the next
        /// read.
        /// </summary>
        private XmlDocument doc = new XmlDocument();
        private bool isStartupXml = false;
        private bool isFlowXml = false;
        /// <summary>
        /// Configuration id used for registry fallbacks; null or empty makes GetRegistryValue
        /// return its defaults.
        /// </summary>
        private string qsmID = null;

        private QSMMethod()
        {
        }

        /// <summary>
        /// Any Startup element anywhere marks startup XML and any SetFlowParameters element marks
        /// flow XML, so both flags can be true. LoadXml throws on malformed input before either
        /// flag is set.
        /// </summary>
        public QSMMethod(string xml, string id)
        {
            qsmID = id;
            doc.LoadXml(xml);
            isStartupXml = doc.DocumentElement.SelectSingleNode("//Startup") != null;
            isFlowXml = doc.DocumentElement.SelectSingleNode("//SetFlowParameters") != null;
        }

        /// <summary>
        /// When startup is true the flow flag stays false without inspecting the document; when
        /// false, flow detection runs and Startup elements are not checked.
        /// </summary>
        public QSMMethod(string xml, bool startup, string id)
        {
            qsmID = id;
            doc.LoadXml(xml);
            isStartupXml = startup;
            if (!startup)
                isFlowXml = doc.DocumentElement.SelectSingleNode("//SetFlowParameters") != null;
        }

        public XmlDocument Document
        {
            get { return doc; }
        }

        public bool IsStartup
        {
            get { return isStartupXml; }
        }

        public float InitialCompositionA
        {
            get { return GetInitialComposition(0); }
        }

        public float InitialCompositionB
        {
            get { return GetInitialComposition(1); }
        }

        public float InitialCompositionC
        {
            get { return GetInitialComposition(2); }
        }

        /// <summary>
        /// The index maps to a letter by offset from 'A', so 0 gives A and 3 gives D.
        /// </summary>
        public bool NeedsSolvent(int index)
        {
            string label = ((char)('A' + index)).ToString();
            return UsesSolvent(label);
        }

        public bool NeedsA
        {
            get { return UsesSolvent("A"); }
        }

        public bool NeedsB
        {
            get { return UsesSolvent("B"); }
        }

        public bool NeedsC
        {
            get { return UsesSolvent("C"); }
        }

        public bool NeedsD
        {
            get { return UsesSolvent("D"); }
        }

        /// <summary>
        /// Startup and flow layouts hold one value per solvent, so only that first match is
        /// checked. The gradient layout scans every row and returns true at the first positive one,
        /// so rows with B at 0 then 20 give true. A missing node or an empty row list gives false.
        /// </summary>
        private bool UsesSolvent(string label)
        {
            if (isStartupXml || isFlowXml)
            {
                string xpath;
                if (isStartupXml)
                    xpath = string.Format("//FinalPercent{0}", label);
                else
                    xpath = string.Format("//Composition{0}", label);
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node != null)
                {
                    float percent = Convert.ToSingle(node.InnerText);
                    if (percent > 0f)
                        return true;
                }
            }
            else
            {
                string xpath = "//GradientTable/GradientRow/Composition" + label;
                XmlNodeList nodes = doc.SelectNodes(xpath);
                foreach (XmlNode node in nodes)
                {
                    float percent = Convert.ToSingle(node.InnerText);
                    if (percent > 0f)
                        return true;
                }
            }
            return false;
        }

        public float InitialCompositionD
        {
            get { return GetInitialComposition(3); }
        }

        /// <summary>
        /// Indexes outside 0 to 3 return 0 without querying, so -1 or 4 give 0.
        /// </summary>
        public int SolventSelection(int index)
        {
            if (index >= 0 && index <= 3)
                return GetSolventSelection(index);
            return 0;
        }

        public int SolventSelectionA
        {
            get { return GetSolventSelection(0); }
        }

        public int SolventSelectionB
        {
            get { return GetSolventSelection(1); }
        }

        public int SolventSelectionC
        {
            get { return GetSolventSelection(2); }
        }

        public int SolventSelectionD
        {
            get { return GetSolventSelection(3); }
        }

        /// <summary>
        /// In the gradient layout SelectSingleNode returns the first matching row in document
        /// order, which serves as the initial composition. Startup and flow branches return 0 when
        /// the node is absent. Text is parsed with invariant culture, so "12.5" reads as 12.5 in
        /// any locale.
        /// </summary>
        private float GetInitialComposition(int solvent)
        {
            if (isStartupXml || isFlowXml)
            {
                string xpath;
                string label = ((char)('A' + solvent)).ToString();
                if (isStartupXml)
                    xpath = string.Format("//FinalPercent{0}", label);
                else
                    xpath = string.Format("//Composition{0}", label);
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node == null)
                    return 0f;
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode(string.Format("//GradientTable/GradientRow/Composition{0}", ((char)('A' + solvent)).ToString()));
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
        }

        private int GetSolventSelection(int solvent)
        {
            if (isStartupXml || isFlowXml)
            {
                string label = ((char)('A' + solvent)).ToString();
                string xpath;
                if (isStartupXml)
                    xpath = string.Format("//FinalSSV{0}Position", label);
                else
                    xpath = string.Format("//Solvent{0}", label);
                XmlNode node = doc.SelectSingleNode(xpath);
                return Convert.ToInt32(node.InnerText);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode(string.Format("//SolventSelectionValve{0}Position", ((char)('A' + solvent)).ToString()));
                return Convert.ToInt32(node.InnerText);
            }
        }

        /// <summary>
        /// The gradient branch takes Flow from the first row, matching how initial composition is
        /// read.
        /// </summary>
        private float GetInitialFlowRate()
        {
            if (isStartupXml || isFlowXml)
            {
                string xpath;
                if (isStartupXml)
                    xpath = "//FinalFlowRate";
                else
                    xpath = "//FlowRate";
                XmlNode node = doc.SelectSingleNode(xpath);
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode("//GradientTable/GradientRow/Flow");
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Formats the default with the given decimals, e.g. 0.45 at precision 2 gives "0.45" and
        /// 15000 at precision 0 gives "15000", so it can stand in for registry text. A missing id,
        /// key or value leaves the default; any exception, including a non-string stored value
        /// failing the cast, also falls back. Text that does not parse returns defaultValue
        /// directly.
        /// </summary>
        private float GetRegistryValue(string valueName, float defaultValue, int precision)
        {
            string defaultText = string.Format("{0:F" + precision.ToString() + "}", defaultValue);
            string valueText = defaultText;
            float result;
            try
            {
                if (string.IsNullOrEmpty(qsmID))
                {
                    valueText = defaultText;
                }
                else
                {
                    string keyPath = string.Format("Software\\Talrelor\\Instruments\\{0}\\Configurations\\{1}", Identity.Info().InstrumentType, qsmID);
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath, false))
                    {
                        if (key != null)
                            valueText = (string)key.GetValue(valueName, defaultText);
                    }
                }
            }
            catch (Exception)
            {
                valueText = defaultText;
            }
            if (!float.TryParse(valueText, out result))
                result = defaultValue;
            return result;
        }

        /// <summary>
        /// A missing node in either layout falls back to the registry FlowRampRate, defaulting to
        /// 0.45.
        /// </summary>
        private float GetFlowRamp()
        {
            if (isStartupXml || isFlowXml)
            {
                XmlNode node = doc.SelectSingleNode("//FlowRamp");
                if (node == null)
                    return GetRegistryValue("FlowRampRate", 0.45f, 2);
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode("//FlowRampRate");
                if (node != null)
                    return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
                return GetRegistryValue("FlowRampRate", 0.45f, 2);
            }
        }

        /// <summary>
        /// Only the startup and flow layouts fall back to the registry HighPressureLimit (default
        /// 15000); the gradient layout reads HighPressureLimit straight from the document.
        /// </summary>
        private float GetMaxPressure()
        {
            if (isStartupXml || isFlowXml)
            {
                XmlNode node = doc.SelectSingleNode("//MaxPressure");
                if (node == null)
                    return GetRegistryValue("HighPressureLimit", 15000.0f, 0);
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode("//HighPressureLimit");
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Every setting must be exactly equal, with no float tolerance, so 0.45 and 0.4500001
        /// differ. Both sides re-run their lookups, and parse exceptions from either side
        /// propagate.
        /// </summary>
        public bool Matches(QSMMethod method2)
        {
            return InitialFlowRate == method2.InitialFlowRate
                && InitialCompositionA == method2.InitialCompositionA
                && InitialCompositionB == method2.InitialCompositionB
                && InitialCompositionC == method2.InitialCompositionC
                && InitialCompositionD == method2.InitialCompositionD
                && SolventSelectionA == method2.SolventSelectionA
                && SolventSelectionB == method2.SolventSelectionB
                && SolventSelectionC == method2.SolventSelectionC
                && SolventSelectionD == method2.SolventSelectionD
                && FlowRamp == method2.FlowRamp
                && MaxPressure == method2.MaxPressure;
        }

        /// <summary>
        /// These setters and the next two discard the assigned value; reads always come from the
        /// document or registry.
        /// </summary>
        public float InitialFlowRate
        {
            get { return GetInitialFlowRate(); }
            set { }
        }

        public float FlowRamp
        {
            get { return GetFlowRamp(); }
            set { }
        }

        public int MaxPressure
        {
            // The cast truncates, so 15000.9 becomes 15000, and Matches compares this truncated
            // value.
            get { return (int)GetMaxPressure(); }
            set { }
        }

        public ISolventParameters[] Solvent
        {
            get
            {
                // Builds a fresh four-entry array on every read, index 0 for A through 3 for D,
                // filled by the same lookups as the composition and selection getters.
                ISolventParameters[] solvents = new SolventParameters[4];
                for (int index = 0; index < 4; index++)
                {
                    solvents[index] = new SolventParameters();
                    solvents[index].Percent = GetInitialComposition(index);
                    solvents[index].Position = GetSolventSelection(index);
                }
                return solvents;
            }
        }
    }
}
