/*
 * Parses an instrument's plain-text diagnostic dump into counters, pressure and flow histograms,
 * valve cycle counts and leak sensor data, then renders them as an XML fragment of read-only
 * properties for display. A caller builds the object with the instrument name, calls Parse with
 * the dump text, then calls GetXml; fields that no line sets keep their zero or empty defaults.
 * ParseLine sends each line, by its exact key, to typed helpers that turn bad numbers into zero.
 * GetXml walks the same fields and looks up localized category names, labels and units through
 * Resources.
 */
using System;
using System.IO;

namespace Talrelor.ACQUITY
{
    public class CoreQSMDiagnosticData
    {
        /// <summary>
        /// Written as the name attribute of the Properties root; the public constructor replaces it
        /// with the caller's value.
        /// </summary>
        private string instName = "Instrument"; // default

        private string version = string.Empty;
        private string serialNumber = string.Empty;
        private string checksum = string.Empty;

        private UInt32 countPowerOnMinutes = 0;
        private float countPowerOnHours = 0f;
        private UInt32 countRun = 0;
        private UInt32 countVentValveCycles = 0;
        private float countLifetimeLitersPumped = 0f;
        private float countUserLitersPumped = 0f;
        private float litersPumpedThreshold = 0f;
        private UInt32 countPumpCycles = 0;
        private UInt32 countI2VCycles = 0;
        private UInt32 countTimesFlowStopped = 0;
        private UInt32 countTimesFlowResumed = 0;

        /// <summary>
        /// One slot per parse key: 16 pressure bins (indices 0 to 15) and 20 flow bins (0 to 19),
        /// each holding minutes; GetXml loops over Length, so array sizes and the ParseLine cases
        /// must change together.
        /// </summary>
        private float[] pressureHistory = new float[16];
        private float[] flowHistory = new float[20];

        /// <summary>
        /// Cycle counts per valve, index 0 to 3 for valves A to D.
        /// </summary>
        private UInt32[] ssvCycles = new UInt32[4];
        private UInt32[] gpvCycles = new UInt32[4];

        private string leakSensorState = string.Empty;
        private bool leakSensorEnabled = false;
        private UInt32 leakSensorCounts = 0;

        /// <summary>
        /// Hidden so every instance is built with an instrument name.
        /// </summary>
        private CoreQSMDiagnosticData() { }

        public CoreQSMDiagnosticData(string instrumentName) 
        { 
            instName = instrumentName; 
        }

        /// <summary>
        /// Returns false only when an exception escapes the loop; fields assigned by lines before
        /// that point keep their new values, so a false result can leave the object partly updated.
        /// Lines with unknown keys or unparsable numbers do not fail the parse.
        /// </summary>
        public bool Parse(string text)
        {
            bool retVal = true;
            try
            {
                StringReader sReader = new StringReader(text);
                string line = sReader.ReadLine();
                while (line != null)
                {
                    ParseLine(line);
                    line = sReader.ReadLine();
                }
            }
            catch (System.Exception)
            {
                // Any exception, including the ArgumentNullException that the StringReader
                // constructor throws for a null text, ends parsing here and is reported only
                // through the return value.
                retVal = false;
            }
            return retVal;
        }
        /*********************************************************************************************/
        #region get the Xml for whole qsm data
        public string GetXml()
        {
            // The writer fills this builder, whose text is returned once the writer has been
            // flushed and closed.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            // Fragment conformance and no XML declaration make the returned text a bare element
            // that can be placed inside another document.
            settings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            System.Xml.XmlWriter xtw = System.Xml.XmlWriter.Create(sb, settings);

            // Root element; every Property and PropertyList below is its child until the matching
            // WriteEndElement near the end.
            xtw.WriteStartElement("Properties");
            xtw.WriteAttributeString("name", instName);

            // Version, serial number and checksum are copied as parsed text; the checksum is
            // tagged with type checksum rather than string.
            string catSoft = Resources.GetString("Category_Software");
            AppendPropertyXml(xtw, "Version", catSoft, "string", version, "", "");
            AppendPropertyXml(xtw, "SerialNumber", catSoft, "string", serialNumber, "", "");
            AppendPropertyXml(xtw, "Checksum", catSoft, "checksum", checksum, "", "");

            string catCount = Resources.GetString("Category_Counters");
            // Hours come from the parsed minutes: 90 minutes becomes 1.5 and is written as "1.5"
            // with F1, while the liter counters use two decimals.
            AppendPropertyXml(xtw, "CountPowerOnHours", catCount, "float", countPowerOnHours.ToString("F1"), Resources.GetString("Units_Hours"), "");
            AppendPropertyXml(xtw, "CountRun", catCount, "int", countRun.ToString(), "", "");
            AppendPropertyXml(xtw, "CountVentValveCycles", catCount, "int", countVentValveCycles.ToString(), "", "");
            AppendPropertyXml(xtw, "CountLifetimeLitersPumped", catCount, "float", countLifetimeLitersPumped.ToString("F2"), Resources.GetString("Units_Liters"), "");
            AppendPropertyXml(xtw, "CountUserLitersPumped", catCount, "float", countUserLitersPumped.ToString("F2"), Resources.GetString("Units_Liters"), "");
            AppendPropertyXml(xtw, "LitersPumpedThreshold", catCount, "float", litersPumpedThreshold.ToString("F2"), Resources.GetString("Units_Liters"), "");
            AppendPropertyXml(xtw, "CountPumpCycles", catCount, "int", countPumpCycles.ToString(), "", "");
            AppendPropertyXml(xtw, "CountTimesFlowStopped", catCount, "int", countTimesFlowStopped.ToString(), "", "");
            AppendPropertyXml(xtw, "CountTimesFlowResumed", catCount, "int", countTimesFlowResumed.ToString(), "", "");

            // history
            string catHist = Resources.GetString("Category_History");

            // pressure history
            string catPress = Resources.GetString("Category_Pressure");
            // Pressure bins go into one PropertyList typed float-bargraph, each bin a Value child
            // whose tick is the bin's upper bound.
            string pressLbl = Resources.GetString("DisplayName_PressureMinutes");
            string pressName;
            // pStart and pMax carry the bin bounds from one pass to the next; the default case
            // builds on the pMax left by the previous pass.
            int pStart = 0;
            int pMax = 0;
            xtw.WriteStartElement("PropertyList");
            xtw.WriteAttributeString("name", catPress);
            xtw.WriteAttributeString("category", catHist);
            xtw.WriteAttributeString("type", "float-bargraph");
            xtw.WriteAttributeString("yUnits", Resources.GetString("Units_Hours"));
            xtw.WriteAttributeString("xUnits", Resources.GetString("Units_PSI"));
            xtw.WriteAttributeString("precision", "1");
            for (int index = 0; index < pressureHistory.Length; ++index)
            {
                // The first three bins have uneven widths, so their bounds are fixed here: 0 to
                // 50, 50 to 1000, 1000 to 2000 psi.
                switch (index)
                {
                    case 0:
                        pStart = 0;         // low
                        pMax = 50;          // high
                        break;
                    case 1:
                        pStart = 50;        // low
                        pMax = 1000;         // high
                        break;
                    case 2:
                        pStart = 1000;        // low
                        pMax = 2000;         // high
                        break;
                    // From index 3 on, each bin starts where the last ended and is 1000 psi wide:
                    // index 3 gives 2000 to 3000, index 14 gives 13000 to 14000, and index 15
                    // gives 14000 to 15000.
                    default:
                        pStart = pMax;      // low
                        pMax += 1000;       // high
                        break;
                }

                string pressTick = pMax.ToString();
                // The last bin is open-ended, so its label takes only the lower bound (14000)
                // through the Last format; its tick still shows pMax, 15000.
                if (index == (pressureHistory.Length - 1))
                    pressName = String.Format(Resources.GetString("DisplayName_PressureMinutesLast"), pStart);
                else
                    pressName = String.Format(pressLbl, pStart, pMax);
                
                // Stored minutes become hours: 90 minutes is written as "1.50".
                AppendPropertyValue(xtw, pressName, pressTick, "float", (pressureHistory[index] / 60f).ToString("F2"), Resources.GetString("Units_Hours"));
            }
            xtw.WriteEndElement();

            // flow history
            string catFlow = Resources.GetString("Category_Flow");
            // Flow bins use the same bargraph layout as pressure, with 20 bins each 0.1 mL/min
            // wide.
            string flowLbl = Resources.GetString("DisplayName_FlowMinutes");
            // Bounds start at 0 to 0.1 and both move up by 0.1 after each bin, so index 5 covers
            // 0.5 to 0.6 and the last bin's label starts at about 1.9.
            float fStart = 0.0f;          // low
            float fMax = 0.1f;            // high
            xtw.WriteStartElement("PropertyList");
            xtw.WriteAttributeString("name", catFlow);
            xtw.WriteAttributeString("category", catHist);
            xtw.WriteAttributeString("type", "float-bargraph");
            xtw.WriteAttributeString("yUnits", Resources.GetString("Units_Hours"));
            xtw.WriteAttributeString("xUnits", Resources.GetString("Units_MlMin"));
            xtw.WriteAttributeString("precision", "1");
            for (int index = 0; index < flowHistory.Length; ++index)
            {
                if (index == (flowHistory.Length - 1))
                    pressName = String.Format(Resources.GetString("DisplayName_FlowMinutesLast"), fStart);
                else
                    pressName = String.Format(flowLbl, fStart, fMax);

                // Three decimals print the upper bound as "0.100", "0.200" and so on, which also
                // rounds away small float error from the repeated additions.
                string pressTick = fMax.ToString("F3");
                AppendPropertyValue(xtw, pressName, pressTick, "float", (flowHistory[index] / 60f).ToString("F2"), Resources.GetString("Units_Hours"));

                // Advancing only after the Value is written keeps each label, tick and value on
                // the same bin.
                fStart = fMax;
                fMax += 0.1f;
            }
            xtw.WriteEndElement();

            // solvent selection valve cycles (SSV)
            string catSSV = Resources.GetString("Category_SSV");

            // gradient proportioning valve cycles (GPV)
            string catGPV = Resources.GetString("Category_GPV");

            // valve cycle labels
            string ssvLbl = Resources.GetString("DisplayName_ValveCycles");
            // Writes four entries labelled A to D from gpvCycles under the GPV category, each
            // letter built by adding the index to 'A'.
            for (int index = 0; index < 4; ++index)
            {
                pressName = String.Format(ssvLbl, ((char)('A' + index)).ToString());
                AppendPropertyXmlWithName(xtw, pressName, catGPV, "int", gpvCycles[index].ToString(), "", "");
            }

            // One more entry under the SSV category, labelled D and taken from ssvCycles[3].
            pressName = String.Format(ssvLbl, 'D'.ToString());
            AppendPropertyXmlWithName(xtw, pressName, catSSV, "int", ssvCycles[3].ToString(), "", "");

            // leak sensor
            string catLeak = Resources.GetString("Category_LeakSensor");
            // The state text was already localized by ParseLine; Enabled is written as bool's True
            // or False text with type bool-yesno.
            AppendPropertyXml(xtw, "LeakSensorState", catLeak, "string", leakSensorState, "", "");
            AppendPropertyXml(xtw, "LeakSensorEnabled", catLeak, "bool-yesno", leakSensorEnabled.ToString(), "", "");
            AppendPropertyXml(xtw, "LeakSensorCounts", catLeak, "int", leakSensorCounts.ToString(), "", "");

            // Closes the Properties root opened at the top.
            xtw.WriteEndElement();

            // The writer buffers its output, so it must be flushed and closed before the builder
            // holds the complete text.
            xtw.Flush();
            xtw.Close();
            return sb.ToString();
        }
        #endregion

        #region helper funcs to get markup string
        /// <summary>
        /// Looks up the display name under the resource key "DisplayName_" plus the property name,
        /// e.g. DisplayName_CountRun, and writes the Property under that localized name.
        /// </summary>
        private void AppendPropertyXml
        (
            System.Xml.XmlWriter xtw,
            string propertyName,
            string category,
            string type,
            string initial,
            string units,
            string comment
        )
        {
            string localName = Resources.GetString("DisplayName_" + propertyName);
            AppendPropertyXmlWithName(xtw, localName, category, type, initial, units, comment);
        }

        /// <summary>
        /// Writes one Property element whose text is the value; units and comment are written even
        /// when empty, and every property is flagged readonly.
        /// </summary>
        private void AppendPropertyXmlWithName
        (
            System.Xml.XmlWriter xtw,
            string propertyName,
            string category,
            string type,
            string initial,
            string units,
            string comment
        )
        {
            xtw.WriteStartElement("Property");
            xtw.WriteAttributeString("category", category);
            xtw.WriteAttributeString("name", propertyName);
            xtw.WriteAttributeString("type", type);
            xtw.WriteAttributeString("units", units);
            xtw.WriteAttributeString("comment", comment);
            xtw.WriteAttributeString("readonly", "true");
            xtw.WriteValue(initial);
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Writes one bar of a bargraph PropertyList; tick carries the bin's upper bound as text
        /// and the element text is the bar's value.
        /// </summary>
        private void AppendPropertyValue
        (
            System.Xml.XmlWriter xtw,
            string propertyName,
            string tick,
            string type,
            string initial,
            string units
        )
        {
            xtw.WriteStartElement("Value");
            xtw.WriteAttributeString("name", propertyName);
            xtw.WriteAttributeString("tick", tick);
            xtw.WriteAttributeString("type", type);
            xtw.WriteAttributeString("units", units);
            xtw.WriteValue(initial);
            xtw.WriteEndElement();
        }
        #endregion
        /*********************************************************************************************/
        #region helpers to parse a line
        string StringValue(string[] segments)
        {
            // Callers pass the two pieces of a split, so index 1 is the text after the separator;
            // surrounding spaces are removed, so "Version: 1.2 " yields "1.2".
            string val = segments[1].Trim();
            return val;
        }
        /// <summary>
        /// Parses with the current culture into the unsigned range; empty, negative, decimal or
        /// too-large text such as "-3" or "12.5" gives 0 instead of failing the parse.
        /// </summary>
        uint IntValue(string[] segments)
        {
            string val = StringValue(segments);
            uint iVal;
            if (!UInt32.TryParse(val, out iVal))
                iVal = 0;

            return iVal;
        }
        /// <summary>
        /// Uses the invariant culture, so "1.5" always reads as one and a half whatever the
        /// operator's locale; unparsable text gives 0.
        /// </summary>
        float FloatValue(string[] segments)
        {
            string val = StringValue(segments);
            float fVal;
            if (!float.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                fVal = 0;

            return fVal;
        }
        /// <summary>
        /// Only "Yes" in any letter case is true; "No", "true" or anything else gives false.
        /// </summary>
        bool BoolValue(string[] segments)
        {
            string val = StringValue(segments);
            bool bVal = false;
            if (String.Compare(val, "Yes", true) == 0)
                bVal = true;

            return bVal;
        }
        /// <summary>
        /// Dispatches one line by its exact, case-sensitive key; a key that matches no case is
        /// ignored and leaves every field unchanged.
        /// </summary>
        void ParseLine(string line)
        {
            char[] stringSeparators = new char[] { ':' };
            // Splitting at the first colon only, with a limit of two pieces, keeps colons inside
            // the value: "Version: 1:2" gives key "Version" and value "1:2".
            string[] segments = line.Split(stringSeparators, 2);
            // Lines without a colon fall through to the key = value form below; a line with a
            // colon never reaches it, even when its key is unknown.
            if (segments.Length == 2)
            {
                // The key is not trimmed, so a space before the colon makes the line match no
                // case.
                switch (segments[0])
                {
                    case "Version": version = StringValue(segments); break;
                    case "Serial Number": serialNumber = StringValue(segments); break;
                    case "Checksum": checksum = StringValue(segments); break;

                    // Both the minutes and the derived hours are kept; e.g. 150 minutes gives 2.5
                    // hours.
                    case "Power on minutes":
                        {
                            countPowerOnMinutes = IntValue(segments);
                            countPowerOnHours = (float)countPowerOnMinutes / 60f;
                        }
                        break;

                    case "Run counter": countRun = IntValue(segments); break;
                    case "Vent valve cycles": countVentValveCycles = IntValue(segments); break;
                    case "User liters pumped": countUserLitersPumped = FloatValue(segments); break;
                    case "Liters pumped threshold": litersPumpedThreshold = FloatValue(segments); break;
                    case "Pump cycles": countPumpCycles = IntValue(segments); break;
                    case "Lifetime liters pumped": countLifetimeLitersPumped = FloatValue(segments); break;
                    case "Number of times flow stopped": countTimesFlowStopped = IntValue(segments); break;
                    case "Number of times flow resumed from stopped state": countTimesFlowResumed = IntValue(segments); break;

                    // Each key maps to a fixed bin index, matching the bounds GetXml computes for
                    // that same index.
                    case "Minutes at 0 to 50 psi": pressureHistory[0] = FloatValue(segments); break;
                    case "Minutes at 50 to 1000 psi": pressureHistory[1] = FloatValue(segments); break;
                    case "Minutes at 1000 to 2000 psi": pressureHistory[2] = FloatValue(segments); break;
                    case "Minutes at 2000 to 3000 psi": pressureHistory[3] = FloatValue(segments); break;
                    case "Minutes at 3000 to 4000 psi": pressureHistory[4] = FloatValue(segments); break;
                    case "Minutes at 4000 to 5000 psi": pressureHistory[5] = FloatValue(segments); break;
                    case "Minutes at 5000 to 6000 psi": pressureHistory[6] = FloatValue(segments); break;
                    case "Minutes at 6000 to 7000 psi": pressureHistory[7] = FloatValue(segments); break;
                    case "Minutes at 7000 to 8000 psi": pressureHistory[8] = FloatValue(segments); break;
                    case "Minutes at 8000 to 9000 psi": pressureHistory[9] = FloatValue(segments); break;
                    case "Minutes at 9000 to 10000 psi": pressureHistory[10] = FloatValue(segments); break;
                    case "Minutes at 10000 to 11000 psi": pressureHistory[11] = FloatValue(segments); break;
                    case "Minutes at 11000 to 12000 psi": pressureHistory[12] = FloatValue(segments); break;
                    case "Minutes at 12000 to 13000 psi": pressureHistory[13] = FloatValue(segments); break;
                    case "Minutes at 13000 to 14000 psi": pressureHistory[14] = FloatValue(segments); break;
                    case "Minutes above 14000 psi": pressureHistory[15] = FloatValue(segments); break;

                    // Flow keys map in order to indices 0 to 19 in 0.1 mL/min steps.
                    case "Minutes at 0 to 0.100 mL/min": flowHistory[0] = FloatValue(segments); break;
                    case "Minutes at 0.100 to 0.200 mL/min": flowHistory[1] = FloatValue(segments); break;
                    case "Minutes at 0.200 to 0.300 mL/min": flowHistory[2] = FloatValue(segments); break;
                    case "Minutes at 0.300 to 0.400 mL/min": flowHistory[3] = FloatValue(segments); break;
                    case "Minutes at 0.400 to 0.500 mL/min": flowHistory[4] = FloatValue(segments); break;
                    case "Minutes at 0.500 to 0.600 mL/min": flowHistory[5] = FloatValue(segments); break;
                    case "Minutes at 0.600 to 0.700 mL/min": flowHistory[6] = FloatValue(segments); break;
                    case "Minutes at 0.700 to 0.800 mL/min": flowHistory[7] = FloatValue(segments); break;
                    case "Minutes at 0.800 to 0.900 mL/min": flowHistory[8] = FloatValue(segments); break;
                    case "Minutes at 0.900 to 1.000 mL/min": flowHistory[9] = FloatValue(segments); break;
                    case "Minutes at 1.000 to 1.100 mL/min": flowHistory[10] = FloatValue(segments); break;
                    case "Minutes at 1.100 to 1.200 mL/min": flowHistory[11] = FloatValue(segments); break;
                    case "Minutes at 1.200 to 1.300 mL/min": flowHistory[12] = FloatValue(segments); break;
                    case "Minutes at 1.300 to 1.400 mL/min": flowHistory[13] = FloatValue(segments); break;
                    case "Minutes at 1.400 to 1.500 mL/min": flowHistory[14] = FloatValue(segments); break;
                    case "Minutes at 1.500 to 1.600 mL/min": flowHistory[15] = FloatValue(segments); break;
                    case "Minutes at 1.600 to 1.700 mL/min": flowHistory[16] = FloatValue(segments); break;
                    case "Minutes at 1.700 to 1.800 mL/min": flowHistory[17] = FloatValue(segments); break;
                    case "Minutes at 1.800 to 1.900 mL/min": flowHistory[18] = FloatValue(segments); break;
                    case "Minutes at 1.900 to 2.000 mL/min": flowHistory[19] = FloatValue(segments); break;

                    // Solvent selection valve keys fill ssvCycles, while the plain Valve keys
                    // below fill gpvCycles.
                    case "Solvent selection valve A cycles": ssvCycles[0] = IntValue(segments); break;
                    case "Solvent selection valve B cycles": ssvCycles[1] = IntValue(segments); break;
                    case "Solvent selection valve C cycles": ssvCycles[2] = IntValue(segments); break;
                    case "Solvent selection valve D cycles": ssvCycles[3] = IntValue(segments); break;

                    case "Valve A cycles": gpvCycles[0] = IntValue(segments); break;
                    case "Valve B cycles": gpvCycles[1] = IntValue(segments); break;
                    case "Valve C cycles": gpvCycles[2] = IntValue(segments); break;
                    case "Valve D cycles": gpvCycles[3] = IntValue(segments); break;

                    default: break;
                }
            }
            else
            { // try to take care of a "key = value" case
                // The separator includes its spaces, so "Enabled=Yes" written without them is not
                // recognized.
                string[] stringSeparators2 = new string[] { " = " };
                string[] segments2 = line.Split(stringSeparators2, StringSplitOptions.None);
                // Needs exactly one separator; a line with two " = " splits into three pieces and
                // is ignored, as is a line with none.
                if (segments2.Length == 2)
                {
                    switch (segments2[0])
                    {
                        case "State":
                            leakSensorState = StringValue(segments2);
                            // Maps the four known English states to localized enumeration text;
                            // any other state is kept as the raw trimmed text.
                            if (leakSensorState == "Leak")
                                leakSensorState = Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateLeak_0");
                            else if (leakSensorState == "No Leak")
                                leakSensorState = Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateNoLeak_1");
                            else if (leakSensorState == "Not Present")
                                leakSensorState = Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateNotPresent_2");
                            else if (leakSensorState == "Not Supported")
                                leakSensorState = Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateNotSupported_3");
                            break;

                        // Enabled goes through BoolValue, so only Yes turns it on; Counts uses the
                        // same unsigned parse as the colon lines.
                        case "Enabled": leakSensorEnabled = BoolValue(segments2); break;
                        case "Counts": leakSensorCounts = IntValue(segments2); break;

                        default: break;
                    }
                }
            }
        }
        #endregion
    }
}
