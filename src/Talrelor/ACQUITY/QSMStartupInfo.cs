/*
 * Holds the QSM startup and shutdown parameter sets, turns them to and from XML text, and ties
 * them to named configurations that are saved in and loaded from the settings file at
 * AcquitySettings.SettingsFilePath. Each parameter object starts from its field defaults, and its
 * Set parses an XML string whose elements match the names its own ToString writes, so a ToString
 * result can be fed straight back into Set. QSMStartupSettingsBase owns a current and a default
 * parameter object, while the two settings classes create both in InitParameters and keep typed
 * aliases to them. Restore and Store load the settings file while an AcquitySettingsLock is held
 * and move each parameter between the file and the current object by the same element names. Both
 * return the current parameters as XML.
 */
using System;
using System.Text;
using System.Globalization;
using System.Xml;
using System.IO;
using System.Reflection;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Base class for all QSM-specific parameter objects.
    /// </summary>
    public abstract class QSMParameters
    {
        /// <summary>
        /// Sets object's parameters according to XML provided.
        /// </summary>
        /// <param name="xml">XML to set parameters from.</param>
        public abstract void Set(String xml);
    }

    /// <summary>
    /// QSM-specific startup parameters object.
    /// </summary>
    public class QSMStartupParameters : QSMParameters
    {
        // XML element names.
        public const String primeA1Name = "PrimeA1";
        /// <summary>
        /// Each name constant serves three purposes: it is the child element name that Set reads,
        /// the one ToString writes, and the key given to the settings file getters and setters in
        /// QSMRemoteStartupSettings, so renaming one changes all three formats at once.
        /// </summary>
        public const String primeA2Name = "PrimeA2";
        public const String primeA3Name = "PrimeA3";
        public const String primeA4Name = "PrimeA4";
        public const String primeA5Name = "PrimeA5";
        public const String primeA6Name = "PrimeA6";
        public const String primeB1Name = "PrimeB1";
        public const String primeB2Name = "PrimeB2";
        public const String primeB3Name = "PrimeB3";
        public const String primeB4Name = "PrimeB4";
        public const String primeB5Name = "PrimeB5";
        public const String primeB6Name = "PrimeB6";
        public const String primeC1Name = "PrimeC1";
        public const String primeC2Name = "PrimeC2";
        public const String primeC3Name = "PrimeC3";
        public const String primeC4Name = "PrimeC4";
        public const String primeC5Name = "PrimeC5";
        public const String primeC6Name = "PrimeC6";
        public const String primeD1Name = "PrimeD1";
        public const String primeD2Name = "PrimeD2";
        public const String primeD3Name = "PrimeD3";
        public const String primeD4Name = "PrimeD4";
        public const String primeD5Name = "PrimeD5";
        public const String primeD6Name = "PrimeD6";
        public const String primeSealWashName = "PrimeSealWash";
        public const String primeTimeName = "PrimeTime";
        public const String finalFlowRateName = "FinalFlowRate";
        public const String finalPercentAName = "FinalPercentA";
        public const String finalPercentBName = "FinalPercentB";
        public const String finalPercentCName = "FinalPercentC";
        public const String finalPercentDName = "FinalPercentD";
        /// <summary>
        /// The FinalSSV names pair with the solventSelectionValve...Position fields, not with
        /// fields of a matching name, so follow this pairing when tracing a valve position through
        /// Set, ToString, Restore and Store.
        /// </summary>
        public const String finalSSVAPositionName = "FinalSSVAPosition";
        public const String finalSSVBPositionName = "FinalSSVBPosition";
        public const String finalSSVCPositionName = "FinalSSVCPosition";
        public const String finalSSVDPositionName = "FinalSSVDPosition";
        public const String flowRampName = "FlowRamp";
        public const String maxPressureName = "MaxPressure";

        // Precision values to use in numeric output.
        public const int timePrecision = 1;
        /// <summary>
        /// These are the digits kept after the decimal point in ToString's F format strings and the
        /// values handed to StoreFloat; flowRatePrecision 3 turns 0.5 into 0.500.
        /// </summary>
        public const int flowRatePrecision = 3;
        public const int percentPrecision = 1;
        public const int flowRampPrecision = 2;

        // Default startup parameters.
        public bool primeA1 = true;
        /// <summary>
        /// Every prime flag defaults to true. The flags are read, written and stored one field at a
        /// time, so a new parameter needs its own line in the copy constructor, Set, ToString,
        /// Restore and Store.
        /// </summary>
        public bool primeA2 = true;
        public bool primeA3 = true;
        public bool primeA4 = true;
        public bool primeA5 = true;
        public bool primeA6 = true;
        public bool primeB1 = true;
        public bool primeB2 = true;
        public bool primeB3 = true;
        public bool primeB4 = true;
        public bool primeB5 = true;
        public bool primeB6 = true;
        public bool primeC1 = true;
        public bool primeC2 = true;
        public bool primeC3 = true;
        public bool primeC4 = true;
        public bool primeC5 = true;
        public bool primeC6 = true;
        public bool primeD1 = true;
        public bool primeD2 = true;
        public bool primeD3 = true;
        public bool primeD4 = true;
        public bool primeD5 = true;
        public bool primeD6 = true;
        /// <summary>
        /// With timePrecision 1 this default is written as 2.0.
        /// </summary>
        public float primeTime = 2.0f;
        public bool primeSealWash = true;
        public float finalFlowRate = 0.5f;
        /// <summary>
        /// Set and ToString take the four percentages as given and do not check that they add up;
        /// the defaults total 100, with A at 100 and the rest at 0.
        /// </summary>
        public float finalPercentA = 100.0f;
        public float finalPercentB = 0.0f;
        public float finalPercentC = 0.0f;
        public float finalPercentD = 0.0f;
        /// <summary>
        /// Valve positions are plain integers with no range check in this class, and each defaults
        /// to 1.
        /// </summary>
        public int solventSelectionValveAPosition = 1;
        public int solventSelectionValveBPosition = 1;
        public int solventSelectionValveCPosition = 1;
        public int solventSelectionValveDPosition = 1;
        public float flowRamp = 2.0f;
        /// <summary>
        /// maxPressure is written with no decimals and read back with Convert.ToInt32, so text such
        /// as 15000.5 fails to parse and makes Set roll back.
        /// </summary>
        public int maxPressure = 15000;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public QSMStartupParameters()
        { }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src">...object to copy.</param>
        public QSMStartupParameters(QSMStartupParameters src)
        {
            // Copies field by field. Set also uses this constructor to take its snapshot, so a
            // field left out here would be reset to its initializer value, not its prior value,
            // when Set rolls back. A null src throws NullReferenceException.
            this.primeA1 = src.primeA1;
            this.primeA2 = src.primeA2;
            this.primeA3 = src.primeA3;
            this.primeA4 = src.primeA4;
            this.primeA5 = src.primeA5;
            this.primeA6 = src.primeA6;
            this.primeB1 = src.primeB1;
            this.primeB2 = src.primeB2;
            this.primeB3 = src.primeB3;
            this.primeB4 = src.primeB4;
            this.primeB5 = src.primeB5;
            this.primeB6 = src.primeB6;
            this.primeC1 = src.primeC1;
            this.primeC2 = src.primeC2;
            this.primeC3 = src.primeC3;
            this.primeC4 = src.primeC4;
            this.primeC5 = src.primeC5;
            this.primeC6 = src.primeC6;
            this.primeD1 = src.primeD1;
            this.primeD2 = src.primeD2;
            this.primeD3 = src.primeD3;
            this.primeD4 = src.primeD4;
            this.primeD5 = src.primeD5;
            this.primeD6 = src.primeD6;
            this.primeTime = src.primeTime;
            this.primeSealWash = src.primeSealWash;
            this.finalFlowRate = src.finalFlowRate;
            this.finalPercentA = src.finalPercentA;
            this.finalPercentB = src.finalPercentB;
            this.finalPercentC = src.finalPercentC;
            this.finalPercentD = src.finalPercentD;
            this.solventSelectionValveAPosition = src.solventSelectionValveAPosition;
            this.solventSelectionValveBPosition = src.solventSelectionValveBPosition;
            this.solventSelectionValveCPosition = src.solventSelectionValveCPosition;
            this.solventSelectionValveDPosition = src.solventSelectionValveDPosition;
            this.flowRamp = src.flowRamp;
            this.maxPressure = src.maxPressure;
        }

        /// <summary>
        /// XML converting constructor.
        /// </summary>
        /// <param name="xml">...to convert from.</param>
        public QSMStartupParameters(String xml)
        {
            // The field initializers have already run, so if the XML cannot be parsed the new
            // object keeps the defaults declared above.
            Set(xml);
        }

        /// <summary>
        /// Sets object's parameters according to XML provided.
        /// </summary>
        /// <param name="xml">XML to set parameters from.</param>
        override public void Set(String xml)
        {
            // Snapshot of every value taken before anything changes. The assignments below run one
            // by one, so a failure part way through would otherwise leave a mix of old and new
            // values.
            QSMStartupParameters saved = new QSMStartupParameters(this);
            // Any exception in here is swallowed, whether it comes from bad XML, a missing element
            // or text that does not convert. The catch copies every public instance field back
            // from the snapshot by reflection, so Set either applies the whole XML or leaves the
            // object as it was, and the caller gets no signal of which happened.
            try
            {
                // load XML and extract root element
                XmlDocument xd = new XmlDocument();
                // LoadXml throws XmlException for an empty or malformed string, which lands in the
                // catch before any field is touched.
                xd.LoadXml(xml);
                // The root's own name is not checked: the Startup root that ToString writes works,
                // but so does any root holding the right child elements.
                XmlElement root = xd.DocumentElement;

                // set member variables from appropriate elements' values
                this.primeA1 = root[QSMStartupParameters.primeA1Name].InnerText == "true";
                // The indexer returns the first child element with that name, or null. A missing
                // element therefore throws NullReferenceException and triggers the rollback, while
                // the order of elements does not matter. Only the exact lowercase text true gives
                // true, so True or 1 read as false.
                this.primeA2 = root[QSMStartupParameters.primeA2Name].InnerText == "true";
                this.primeA3 = root[QSMStartupParameters.primeA3Name].InnerText == "true";
                this.primeA4 = root[QSMStartupParameters.primeA4Name].InnerText == "true";
                this.primeA5 = root[QSMStartupParameters.primeA5Name].InnerText == "true";
                this.primeA6 = root[QSMStartupParameters.primeA6Name].InnerText == "true";
                this.primeB1 = root[QSMStartupParameters.primeB1Name].InnerText == "true";
                this.primeB2 = root[QSMStartupParameters.primeB2Name].InnerText == "true";
                this.primeB3 = root[QSMStartupParameters.primeB3Name].InnerText == "true";
                this.primeB4 = root[QSMStartupParameters.primeB4Name].InnerText == "true";
                this.primeB5 = root[QSMStartupParameters.primeB5Name].InnerText == "true";
                this.primeB6 = root[QSMStartupParameters.primeB6Name].InnerText == "true";
                this.primeC1 = root[QSMStartupParameters.primeC1Name].InnerText == "true";
                this.primeC2 = root[QSMStartupParameters.primeC2Name].InnerText == "true";
                this.primeC3 = root[QSMStartupParameters.primeC3Name].InnerText == "true";
                this.primeC4 = root[QSMStartupParameters.primeC4Name].InnerText == "true";
                this.primeC5 = root[QSMStartupParameters.primeC5Name].InnerText == "true";
                this.primeC6 = root[QSMStartupParameters.primeC6Name].InnerText == "true";
                this.primeD1 = root[QSMStartupParameters.primeD1Name].InnerText == "true";
                this.primeD2 = root[QSMStartupParameters.primeD2Name].InnerText == "true";
                this.primeD3 = root[QSMStartupParameters.primeD3Name].InnerText == "true";
                this.primeD4 = root[QSMStartupParameters.primeD4Name].InnerText == "true";
                this.primeD5 = root[QSMStartupParameters.primeD5Name].InnerText == "true";
                this.primeD6 = root[QSMStartupParameters.primeD6Name].InnerText == "true";
                this.primeSealWash = root[QSMStartupParameters.primeSealWashName].InnerText == "true";
                // Floats are parsed with the invariant culture, matching the invariant formatting
                // ToString uses, so the result does not depend on the machine's locale.
                this.primeTime = System.Convert.ToSingle(root[QSMStartupParameters.primeTimeName].InnerText, NumberFormatInfo.InvariantInfo);
                this.finalFlowRate = System.Convert.ToSingle(root[QSMStartupParameters.finalFlowRateName].InnerText, NumberFormatInfo.InvariantInfo);
                this.finalPercentA = System.Convert.ToSingle(root[QSMStartupParameters.finalPercentAName].InnerText, NumberFormatInfo.InvariantInfo);
                this.finalPercentB = System.Convert.ToSingle(root[QSMStartupParameters.finalPercentBName].InnerText, NumberFormatInfo.InvariantInfo);
                this.finalPercentC = System.Convert.ToSingle(root[QSMStartupParameters.finalPercentCName].InnerText, NumberFormatInfo.InvariantInfo);
                this.finalPercentD = System.Convert.ToSingle(root[QSMStartupParameters.finalPercentDName].InnerText, NumberFormatInfo.InvariantInfo);
                // Valve positions and maxPressure are parsed as whole numbers. Text such as 1.0,
                // or a number beyond the Int32 range, throws and rolls back the whole call.
                this.solventSelectionValveAPosition = System.Convert.ToInt32(root[QSMStartupParameters.finalSSVAPositionName].InnerText);
                this.solventSelectionValveBPosition = System.Convert.ToInt32(root[QSMStartupParameters.finalSSVBPositionName].InnerText);
                this.solventSelectionValveCPosition = System.Convert.ToInt32(root[QSMStartupParameters.finalSSVCPositionName].InnerText);
                this.solventSelectionValveDPosition = System.Convert.ToInt32(root[QSMStartupParameters.finalSSVDPositionName].InnerText);
                this.flowRamp = System.Convert.ToSingle(root[QSMStartupParameters.flowRampName].InnerText, NumberFormatInfo.InvariantInfo);
                this.maxPressure = System.Convert.ToInt32(root[QSMStartupParameters.maxPressureName].InnerText);
            }
            catch (Exception)
            {
                // ignore exception, leaving parameters as they were before the call.
                foreach (FieldInfo field in typeof(QSMStartupParameters).GetFields(BindingFlags.Instance | BindingFlags.Public))
                    field.SetValue(this, field.GetValue(saved));
            }
        }

        /// <summary>
        /// ToString method.
        /// </summary>
        /// <returns>String equivalent of object.</returns>
        override public String ToString()
        {
            // Collects the XML text. The output has no declaration, is indented and can be handed
            // back to Set.
            StringBuilder outputBuilder = new StringBuilder();
            XmlWriterSettings xws = new XmlWriterSettings();
            // Fragment conformance lets the writer emit bare elements without demanding a full
            // document.
            xws.ConformanceLevel = ConformanceLevel.Fragment;
            xws.OmitXmlDeclaration = true;
            xws.Indent = true;
            XmlWriter xw = XmlWriter.Create(outputBuilder, xws);

            // The Startup root wraps one child per parameter in a fixed order; Set reads the
            // children by name and ignores both the root name and the order.
            xw.WriteStartElement("Startup");
            // Format strings are built from the precision constants: F3 for flow rate, F1 for
            // percent and time, and F2 for flow ramp.
            String flowRatePrecisionString = "F" + QSMStartupParameters.flowRatePrecision.ToString();
            String percentPrecisionString = "F" + QSMStartupParameters.percentPrecision.ToString();
            String timePrecisionString = "F" + QSMStartupParameters.timePrecision.ToString();
            String flowRampPrecisionString = "F" + QSMStartupParameters.flowRampPrecision.ToString();

            // Booleans are written as lowercase true or false, the only spelling Set reads back as
            // true.
            xw.WriteElementString(QSMStartupParameters.primeA1Name, this.primeA1 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeA2Name, this.primeA2 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeA3Name, this.primeA3 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeA4Name, this.primeA4 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeA5Name, this.primeA5 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeA6Name, this.primeA6 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB1Name, this.primeB1 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB2Name, this.primeB2 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB3Name, this.primeB3 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB4Name, this.primeB4 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB5Name, this.primeB5 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeB6Name, this.primeB6 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC1Name, this.primeC1 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC2Name, this.primeC2 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC3Name, this.primeC3 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC4Name, this.primeC4 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC5Name, this.primeC5 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeC6Name, this.primeC6 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD1Name, this.primeD1 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD2Name, this.primeD2 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD3Name, this.primeD3 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD4Name, this.primeD4 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD5Name, this.primeD5 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeD6Name, this.primeD6 ? "true" : "false");
            xw.WriteElementString(QSMStartupParameters.primeSealWashName, this.primeSealWash ? "true" : "false");
            // Numbers use the invariant culture, so the decimal separator is always a dot, which
            // matches Set's parsing.
            xw.WriteElementString(QSMStartupParameters.primeTimeName, this.primeTime.ToString(timePrecisionString, NumberFormatInfo.InvariantInfo));
            // Rounding happens here. A flow rate of 0.12345 is written as 0.123, so a ToString
            // then Set round trip, as in SetDefaults, keeps only three decimals.
            xw.WriteElementString(QSMStartupParameters.finalFlowRateName, this.finalFlowRate.ToString(flowRatePrecisionString, NumberFormatInfo.InvariantInfo));
            xw.WriteElementString(QSMStartupParameters.finalPercentAName, this.finalPercentA.ToString(percentPrecisionString, NumberFormatInfo.InvariantInfo));
            xw.WriteElementString(QSMStartupParameters.finalPercentBName, this.finalPercentB.ToString(percentPrecisionString, NumberFormatInfo.InvariantInfo));
            xw.WriteElementString(QSMStartupParameters.finalPercentCName, this.finalPercentC.ToString(percentPrecisionString, NumberFormatInfo.InvariantInfo));
            xw.WriteElementString(QSMStartupParameters.finalPercentDName, this.finalPercentD.ToString(percentPrecisionString, NumberFormatInfo.InvariantInfo));
            // Integers are written with no format string, as plain whole numbers.
            xw.WriteElementString(QSMStartupParameters.finalSSVAPositionName, this.solventSelectionValveAPosition.ToString());
            xw.WriteElementString(QSMStartupParameters.finalSSVBPositionName, this.solventSelectionValveBPosition.ToString());
            xw.WriteElementString(QSMStartupParameters.finalSSVCPositionName, this.solventSelectionValveCPosition.ToString());
            xw.WriteElementString(QSMStartupParameters.finalSSVDPositionName, this.solventSelectionValveDPosition.ToString());
            // Under F2 a flow ramp of 2.0 is written as 2.00.
            xw.WriteElementString(QSMStartupParameters.flowRampName, this.flowRamp.ToString(flowRampPrecisionString, NumberFormatInfo.InvariantInfo));
            xw.WriteElementString(QSMStartupParameters.maxPressureName, this.maxPressure.ToString());
            xw.WriteEndElement();

            // Flush and Close push any buffered output into the builder; reading the builder
            // before this could give incomplete XML.
            xw.Flush();
            xw.Close();

            return outputBuilder.ToString();
        }
    }

    /// <summary>
    /// QSM-specific shutdown parameters class.
    /// </summary>
    public class QSMShutdownParameters : QSMParameters
    {
        // XML element names
        public const String shutdownStopFlowName = "ShutdownStopFlow";

        // Default shutdown parameters.
        public Boolean shutdownStopFlow = true;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public QSMShutdownParameters()
        { }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src">...object to copy.</param>
        public QSMShutdownParameters(QSMShutdownParameters src)
        {
            // Copies the only parameter; a null src throws NullReferenceException.
            this.shutdownStopFlow = src.shutdownStopFlow;
        }

        /// <summary>
        /// XML converting constructor.
        /// </summary>
        /// <param name="xml">...to convert from.</param>
        public QSMShutdownParameters(String xml)
        {
            // shutdownStopFlow already holds its default of true, and that value stays if the XML
            // cannot be read.
            Set(xml);
        }

        /// <summary>
        /// Sets object's parameters according to XML provided.
        /// </summary>
        /// <param name="xml">XML to set parameters from.</param>
        override public void Set(String xml)
        {
            // Unlike the startup version, no snapshot is taken. The single field is assigned as
            // the last step, so a failure anywhere leaves shutdownStopFlow with the value it had
            // before the call.
            try
            {
                // load XML and extract root element
                XmlDocument xd = new XmlDocument();
                // Malformed or empty XML throws here and goes to the catch.
                xd.LoadXml(xml);
                // The XPath starts with //, so it searches the whole document and the Settings
                // element can sit at any depth, for example under the Shutdown root that ToString
                // writes; root only serves as the node the query runs from.
                XmlElement root = xd.DocumentElement;

                // set member variables from appropriate elements' values
                XmlNode stopFlowNode = root.SelectSingleNode(String.Format("//Settings/Setting[@name='{0}']/Value",
                                                                           QSMShutdownParameters.shutdownStopFlowName));
                // SelectSingleNode returns null when no Setting is named ShutdownStopFlow, and
                // reading InnerText then throws into the catch. Only the exact lowercase text true
                // is read as true.
                this.shutdownStopFlow = stopFlowNode.InnerText == "true";
            }
            catch (Exception)
            {
                // ignore exception, leaving parameters at defaults.
            }
        }

        /// <summary>
        /// ToString method.
        /// </summary>
        /// <returns>String equivalent of object.</returns>
        override public String ToString()
        {
            StringBuilder outputBuilder = new StringBuilder();
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.ConformanceLevel = ConformanceLevel.Fragment;
            xws.OmitXmlDeclaration = true;
            xws.Indent = true;
            XmlWriter xw = XmlWriter.Create(outputBuilder, xws);

            // Writes Shutdown, then Settings, then a Setting element named ShutdownStopFlow
            // holding a Value and an empty Detail, which is the path Set's XPath looks for.
            xw.WriteStartElement("Shutdown");
            xw.WriteStartElement("Settings");
            xw.WriteStartElement("Setting");
            xw.WriteAttributeString("name", QSMShutdownParameters.shutdownStopFlowName);
            xw.WriteElementString("Value", this.shutdownStopFlow ? "true" : "false");
            xw.WriteElementString("Detail", "");
            // The three end calls close Setting, Settings and Shutdown, in that order.
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();

            // Flush and Close must come before the builder is read, so the returned text is
            // complete.
            xw.Flush();
            xw.Close();

            return outputBuilder.ToString();
        }
    }

    /// <summary>
    /// Base class for QSMRemoteStartup/QSMRemoteShutdown configurations objects.
    /// Note: SWITCHING FROM SETTINGS LIST TO XML
    /// This class needs to inherit from SysStartupSettings2 to indicate to Startup/Shutdown
    /// that we now use XML.
    /// </summary>
    public abstract class QSMStartupSettingsBase : SysStartupSettings2
    {
        /// <summary>
        /// Name returned by ConfigName; only the constructor sets it.
        /// </summary>
        protected String configName;
        /// <summary>
        /// Current parameters. Derived classes must assign both this field and defaults while they
        /// are constructed, because Set, ToString and SetDefaults use them without a null check.
        /// </summary>
        protected QSMParameters parameters = null;
        /// <summary>
        /// Default values kept beside the current ones; SetDefaults reads from this object.
        /// </summary>
        protected QSMParameters defaults = null;

        /// <summary>
        /// Private default constructor - should NEVER get called, hence private.
        /// </summary>
        private QSMStartupSettingsBase()
            : base(false, false)
        { }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="_configName">Configuration name.</param>
        protected QSMStartupSettingsBase(Boolean _isAMT, Boolean _isShutdown, String _configName)
            : base(_isAMT, _isShutdown)
        {
            // Only the name is kept here; the two flags go to the SysStartupSettings2 constructor.
            configName = _configName;
        }

        /// <summary>
        /// Resets current parameters to the defaults.
        /// </summary>
        override public void SetDefaults()
        {
            // Copies the defaults into the current object by writing them as XML and parsing that
            // back. This keeps the same parameters instance, which derived classes alias as sp.
            // Values pass through ToString's precision, so a default flow rate of 0.5 comes back
            // from the text 0.500.
            parameters.Set(defaults.ToString());
        }

        /// <summary>
        /// Derived class can override this to implement its own startup
        /// presets (to NanoUPLC, for example).
        /// </summary>
        override public void SetNanoDefaults()
        {}

        /// <summary>
        /// Set to config according to settings in <xml> argument.
        /// </summary>
        /// <param name="xml">...to set to.</param>
        override public void Set(String xml)
        {
            // Delegates to the parameter object, whose Set catches its own exceptions, so a bad
            // XML string leaves the current values in place and nothing is thrown here.
            parameters.Set(xml);
        }

        /// <summary>
        /// Returns current parameters as XML.
        /// </summary>
        /// <returns>String.</returns>
        override public String ToString()
        {
            // The XML comes from the concrete parameter type, Startup or Shutdown.
            return parameters.ToString();
        }

        /// <summary>
        /// Configuration name.
        /// </summary>
        override public String ConfigName
        {
            get
            {
                // Always the name given at construction; it does not change.
                return configName;
            }
        }
    }

    /// <summary>
    /// QSM-specific shutdown settings class.
    /// </summary>
    public class QSMRemoteShutdownSettings : QSMStartupSettingsBase
    {
        /// <summary>
        /// Typed aliases of parameters and defaults, set in InitParameters. They refer to the same
        /// objects, so a change made through sp shows up in ToString and Store.
        /// </summary>
        private QSMShutdownParameters sp = null;
        private QSMShutdownParameters dp = null;

        /// <summary>
        /// Private default constructor - should NEVER get called, hence private.
        /// </summary>
        private QSMRemoteShutdownSettings()
            : base(false, false, null)
        {
            InitParameters();
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="_id">Configuration ID.</param>
        public QSMRemoteShutdownSettings(String _id, Boolean _isAMT)
            : base(_isAMT, true, _id)
        {
            // InitParameters must run before anything that touches parameters.
            InitParameters();
        }

        /// <summary>
        /// Initialising class constructor.
        /// </summary>
        /// <param name="_id">Configuration ID.</param>
        /// <param name="_xml">XML to initialise from.</param>
        public QSMRemoteShutdownSettings(String _id, Boolean _isAMT, String _xml)
            : base(_isAMT, true, _id)
        {
            // Order matters: Set goes through parameters, which stays null until InitParameters
            // has run.
            InitParameters();
            // If _xml cannot be read, the new object keeps the default values.
            Set(_xml);
        }

        /// <summary>
        /// Performs parameters initialisation.
        /// </summary>
        private void InitParameters()
        {
            // parameters and defaults are separate instances, so editing the current values never
            // alters the defaults.
            this.parameters = new QSMShutdownParameters();
            sp = (QSMShutdownParameters)(this.parameters);
            this.defaults = new QSMShutdownParameters();
            dp = (QSMShutdownParameters)(this.defaults);
        }

        /// <summary>
        /// Provides access to current parameters.
        /// </summary>
        public QSMShutdownParameters Parameters
        {
            get
            {
                // Returns the live object, not a copy, so callers edit the current settings
                // directly.
                return sp;
            }
        }

        /// <summary>
        /// Provides access to default parameters.
        /// </summary>
        public QSMShutdownParameters Defaults
        {
            get
            {
                // Also the live object: changing it alters what SetDefaults restores and the
                // values Restore passes alongside each key.
                return dp;
            }
        }

        /// <summary>
        /// Restores settings from settings file and updates all data members
        /// with settings from file.
        /// </summary>
        /// <returns>Returns restored settings as XML string.</returns>
        override public String Restore()
        {
            // The file is loaded and read inside this using block, so the lock object stays alive
            // for the whole read and is disposed when the block ends.
            using (AcquitySettingsLock settings = new AcquitySettingsLock())
            {
                XmlDocument xd = new XmlDocument();
                // Loads the whole settings file on each call; nothing here catches an unreadable
                // or missing file, so that exception leaves Restore.
                xd.Load(AcquitySettings.SettingsFilePath);

                // Reads the value kept under the ShutdownStopFlow key, passing the matching
                // default from dp as the third argument.
                sp.shutdownStopFlow = GetBoolean(xd, QSMShutdownParameters.shutdownStopFlowName, dp.shutdownStopFlow);
            }

            // Returns the XML of the updated current parameters, the same text ToString gives.
            return parameters.ToString();
        }

        /// <summary>
        /// Stores settings to settings file.
        /// </summary>
        /// <returns>Returns identical XML to ToString() method call's.</returns>
        override public String Store()
        {
            // Loading, changing and saving the file all happen while the lock object is held.
            using (AcquitySettingsLock settings = new AcquitySettingsLock())
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(AcquitySettings.SettingsFilePath);

                // Writes the current value under the same key that Restore reads.
                StoreBoolean(xd, QSMShutdownParameters.shutdownStopFlowName, sp.shutdownStopFlow);

                // Saves the document that was loaded, so entries this class did not change are
                // written back as they were read.
                xd.Save(AcquitySettings.SettingsFilePath);
            }
            // Returns the same XML that ToString gives, as the summary states.
            return parameters.ToString();
        }
    }

    /// <summary>
    /// QSM-specific startup settings class.
    /// This object is equivalent to one "startup configuration" - represents their make-up.
    /// </summary>
    public class QSMRemoteStartupSettings : QSMStartupSettingsBase
    {
        /// <summary>
        /// Typed aliases of parameters and defaults, created together in InitParameters.
        /// </summary>
        private QSMStartupParameters sp = null;
        private QSMStartupParameters dp = null;

        /// <summary>
        /// Private default constructor - should NEVER get called, hence private.
        /// </summary>
        private QSMRemoteStartupSettings()
            : base(false, false, null)
        {
            InitParameters();
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="_id">Configuration ID.</param>
        public QSMRemoteStartupSettings(String _id, Boolean _isAMT)
            : base(_isAMT, false, _id)
        {
            // Creates both parameter objects; ConfigName then returns _id.
            InitParameters();
        }

        /// <summary>
        /// Initialising class constructor.
        /// </summary>
        /// <param name="_id">Configuration ID.</param>
        /// <param name="_xml">XML to initialise from.</param>
        public QSMRemoteStartupSettings(String _id, Boolean _isAMT, String _xml)
            : base(_isAMT, false, _id)
        {
            InitParameters();
            // Runs after InitParameters because Set goes through parameters; XML that cannot be
            // read leaves the defaults in place.
            Set(_xml);
        }

        /// <summary>
        /// Performs parameters initialisation.
        /// </summary>
        private void InitParameters()
        {
            // The current and default objects are separate instances with the same initial field
            // values.
            this.parameters = new QSMStartupParameters();
            sp = (QSMStartupParameters)(this.parameters);
            this.defaults = new QSMStartupParameters();
            dp = (QSMStartupParameters)(this.defaults);
        }

        /// <summary>
        /// Provides access to current parameters.
        /// </summary>
        public QSMStartupParameters Parameters
        {
            get
            {
                // Live object: edits through this property are what ToString and Store see.
                return sp;
            }
        }

        /// <summary>
        /// Provides access to default parameters.
        /// </summary>
        public QSMStartupParameters Defaults
        {
            get
            {
                // Live object: editing it changes what SetDefaults restores and the dp values
                // Restore passes for each key.
                return dp;
            }
        }

        /// <summary>
        /// Restores settings from settings file and updates all data members
        /// with settings from file.
        /// </summary>
        /// <returns>Returns restored settings as XML string.</returns>
        override public String Restore()
        {
            // The whole read of the settings file takes place while the lock object is held.
            using (AcquitySettingsLock settings = new AcquitySettingsLock())
            {
                XmlDocument xd = new XmlDocument();
                // A missing or malformed settings file throws out of Restore before any field
                // changes.
                xd.Load(AcquitySettings.SettingsFilePath);

                // Each field is read under its XML element name with its dp default supplied. The
                // keys mirror those in Store, so a Store followed by Restore uses the same
                // entries.
                sp.primeA1 = GetBoolean(xd, QSMStartupParameters.primeA1Name, dp.primeA1);
                sp.primeA2 = GetBoolean(xd, QSMStartupParameters.primeA2Name, dp.primeA2);
                sp.primeA3 = GetBoolean(xd, QSMStartupParameters.primeA3Name, dp.primeA3);
                sp.primeA4 = GetBoolean(xd, QSMStartupParameters.primeA4Name, dp.primeA4);
                sp.primeA5 = GetBoolean(xd, QSMStartupParameters.primeA5Name, dp.primeA5);
                sp.primeA6 = GetBoolean(xd, QSMStartupParameters.primeA6Name, dp.primeA6);
                sp.primeB1 = GetBoolean(xd, QSMStartupParameters.primeB1Name, dp.primeB1);
                sp.primeB2 = GetBoolean(xd, QSMStartupParameters.primeB2Name, dp.primeB2);
                sp.primeB3 = GetBoolean(xd, QSMStartupParameters.primeB3Name, dp.primeB3);
                sp.primeB4 = GetBoolean(xd, QSMStartupParameters.primeB4Name, dp.primeB4);
                sp.primeB5 = GetBoolean(xd, QSMStartupParameters.primeB5Name, dp.primeB5);
                sp.primeB6 = GetBoolean(xd, QSMStartupParameters.primeB6Name, dp.primeB6);
                sp.primeC1 = GetBoolean(xd, QSMStartupParameters.primeC1Name, dp.primeC1);
                sp.primeC2 = GetBoolean(xd, QSMStartupParameters.primeC2Name, dp.primeC2);
                sp.primeC3 = GetBoolean(xd, QSMStartupParameters.primeC3Name, dp.primeC3);
                sp.primeC4 = GetBoolean(xd, QSMStartupParameters.primeC4Name, dp.primeC4);
                sp.primeC5 = GetBoolean(xd, QSMStartupParameters.primeC5Name, dp.primeC5);
                sp.primeC6 = GetBoolean(xd, QSMStartupParameters.primeC6Name, dp.primeC6);
                sp.primeD1 = GetBoolean(xd, QSMStartupParameters.primeD1Name, dp.primeD1);
                sp.primeD2 = GetBoolean(xd, QSMStartupParameters.primeD2Name, dp.primeD2);
                sp.primeD3 = GetBoolean(xd, QSMStartupParameters.primeD3Name, dp.primeD3);
                sp.primeD4 = GetBoolean(xd, QSMStartupParameters.primeD4Name, dp.primeD4);
                sp.primeD5 = GetBoolean(xd, QSMStartupParameters.primeD5Name, dp.primeD5);
                sp.primeD6 = GetBoolean(xd, QSMStartupParameters.primeD6Name, dp.primeD6);
                sp.primeSealWash = GetBoolean(xd, QSMStartupParameters.primeSealWashName, dp.primeSealWash);
                // Float parameters are read through GetFloat, and each one is given its own
                // default.
                sp.primeTime = GetFloat(xd, QSMStartupParameters.primeTimeName, dp.primeTime);
                sp.finalFlowRate = GetFloat(xd, QSMStartupParameters.finalFlowRateName, dp.finalFlowRate);
                sp.finalPercentA = GetFloat(xd, QSMStartupParameters.finalPercentAName, dp.finalPercentA);
                sp.finalPercentB = GetFloat(xd, QSMStartupParameters.finalPercentBName, dp.finalPercentB);
                sp.finalPercentC = GetFloat(xd, QSMStartupParameters.finalPercentCName, dp.finalPercentC);
                sp.finalPercentD = GetFloat(xd, QSMStartupParameters.finalPercentDName, dp.finalPercentD);
                // Valve positions are read under the FinalSSV keys.
                sp.solventSelectionValveAPosition = GetInt(xd, QSMStartupParameters.finalSSVAPositionName, dp.solventSelectionValveAPosition);
                sp.solventSelectionValveBPosition = GetInt(xd, QSMStartupParameters.finalSSVBPositionName, dp.solventSelectionValveBPosition);
                sp.solventSelectionValveCPosition = GetInt(xd, QSMStartupParameters.finalSSVCPositionName, dp.solventSelectionValveCPosition);
                sp.solventSelectionValveDPosition = GetInt(xd, QSMStartupParameters.finalSSVDPositionName, dp.solventSelectionValveDPosition);
                sp.flowRamp = GetFloat(xd, QSMStartupParameters.flowRampName, dp.flowRamp);
                sp.maxPressure = GetInt(xd, QSMStartupParameters.maxPressureName, dp.maxPressure);
            }

            // sp and parameters are the same object, so this returns the same text as ToString.
            return sp.ToString();
        }

        /// <summary>
        /// Stores settings to settings file.
        /// </summary>
        /// <returns>Returns identical XML to ToString() method call's.</returns>
        override public String Store()
        {
            // Loading, changing and saving the file all happen inside the lock's using block.
            using (AcquitySettingsLock settings = new AcquitySettingsLock())
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(AcquitySettings.SettingsFilePath);

                // Each value is written under the same key that Restore reads back for it.
                StoreBoolean(xd, QSMStartupParameters.primeA1Name, sp.primeA1);
                StoreBoolean(xd, QSMStartupParameters.primeA2Name, sp.primeA2);
                StoreBoolean(xd, QSMStartupParameters.primeA3Name, sp.primeA3);
                StoreBoolean(xd, QSMStartupParameters.primeA4Name, sp.primeA4);
                StoreBoolean(xd, QSMStartupParameters.primeA5Name, sp.primeA5);
                StoreBoolean(xd, QSMStartupParameters.primeA6Name, sp.primeA6);
                StoreBoolean(xd, QSMStartupParameters.primeB1Name, sp.primeB1);
                StoreBoolean(xd, QSMStartupParameters.primeB2Name, sp.primeB2);
                StoreBoolean(xd, QSMStartupParameters.primeB3Name, sp.primeB3);
                StoreBoolean(xd, QSMStartupParameters.primeB4Name, sp.primeB4);
                StoreBoolean(xd, QSMStartupParameters.primeB5Name, sp.primeB5);
                StoreBoolean(xd, QSMStartupParameters.primeB6Name, sp.primeB6);
                StoreBoolean(xd, QSMStartupParameters.primeC1Name, sp.primeC1);
                StoreBoolean(xd, QSMStartupParameters.primeC2Name, sp.primeC2);
                StoreBoolean(xd, QSMStartupParameters.primeC3Name, sp.primeC3);
                StoreBoolean(xd, QSMStartupParameters.primeC4Name, sp.primeC4);
                StoreBoolean(xd, QSMStartupParameters.primeC5Name, sp.primeC5);
                StoreBoolean(xd, QSMStartupParameters.primeC6Name, sp.primeC6);
                StoreBoolean(xd, QSMStartupParameters.primeD1Name, sp.primeD1);
                StoreBoolean(xd, QSMStartupParameters.primeD2Name, sp.primeD2);
                StoreBoolean(xd, QSMStartupParameters.primeD3Name, sp.primeD3);
                StoreBoolean(xd, QSMStartupParameters.primeD4Name, sp.primeD4);
                StoreBoolean(xd, QSMStartupParameters.primeD5Name, sp.primeD5);
                StoreBoolean(xd, QSMStartupParameters.primeD6Name, sp.primeD6);
                StoreBoolean(xd, QSMStartupParameters.primeSealWashName, sp.primeSealWash);
                // StoreFloat is given the same precision constant that ToString uses for each
                // float.
                StoreFloat(xd, QSMStartupParameters.primeTimeName, sp.primeTime, QSMStartupParameters.timePrecision);
                StoreFloat(xd, QSMStartupParameters.finalFlowRateName, sp.finalFlowRate, QSMStartupParameters.flowRatePrecision);
                StoreFloat(xd, QSMStartupParameters.finalPercentAName, sp.finalPercentA, QSMStartupParameters.percentPrecision);
                StoreFloat(xd, QSMStartupParameters.finalPercentBName, sp.finalPercentB, QSMStartupParameters.percentPrecision);
                StoreFloat(xd, QSMStartupParameters.finalPercentCName, sp.finalPercentC, QSMStartupParameters.percentPrecision);
                StoreFloat(xd, QSMStartupParameters.finalPercentDName, sp.finalPercentD, QSMStartupParameters.percentPrecision);
                // Valve positions and maxPressure go through StoreInt with no precision argument.
                StoreInt(xd, QSMStartupParameters.finalSSVAPositionName, sp.solventSelectionValveAPosition);
                StoreInt(xd, QSMStartupParameters.finalSSVBPositionName, sp.solventSelectionValveBPosition);
                StoreInt(xd, QSMStartupParameters.finalSSVCPositionName, sp.solventSelectionValveCPosition);
                StoreInt(xd, QSMStartupParameters.finalSSVDPositionName, sp.solventSelectionValveDPosition);
                StoreFloat(xd, QSMStartupParameters.flowRampName, sp.flowRamp, QSMStartupParameters.flowRampPrecision);
                StoreInt(xd, QSMStartupParameters.maxPressureName, sp.maxPressure);

                // Saves the loaded document, so keys not written above are kept as they were read.
                xd.Save(AcquitySettings.SettingsFilePath);
            }

            // Returns the same XML that ToString gives, as the summary states.
            return parameters.ToString();
        }
    }
}
