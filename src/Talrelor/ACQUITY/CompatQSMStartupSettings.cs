/*
 * Keeps one named configuration's pump startup settings in a CompatQSMStartupParameters object and
 * moves them between three forms: an XML string, the HKEY_LOCAL_MACHINE registry, and built-in
 * defaults. ToString writes a Startup element whose children are named by the constants, and Set
 * reads the same children back, so the two round-trip. Restore reads each value under qsmKeyName,
 * passing the matching defaults field to the base-class reader, or calls SetDefaults when the key
 * is absent; Store writes every value back to that key. The defaults object itself is never
 * replaced, and SetDefaults copies it so later edits to parameters leave it unchanged.
 */
#region

using System;
using System.Globalization;
using System.Xml;

#endregion

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Backwards compatible stuff to read/write the shared QSM startup parameters
    /// to the same location as the classical QSM default (global) settings.
    /// </summary>
    internal class CompatQSMStartupSettings : SysStartupSettings
    {
        #region Constants

        /// <summary>
        /// Each name serves both as the XML element name in ToString and Set and as the registry
        /// value name in Restore and Store, so renaming one changes both stored formats and values
        /// already saved under the old name would no longer be read.
        /// </summary>
        public const string primeA1Name = "PrimeA1";
        public const string primeA2Name = "PrimeA2";
        public const string primeA3Name = "PrimeA3";
        public const string primeA4Name = "PrimeA4";
        public const string primeA5Name = "PrimeA5";
        public const string primeA6Name = "PrimeA6";
        public const string primeB1Name = "PrimeB1";
        public const string primeB2Name = "PrimeB2";
        public const string primeB3Name = "PrimeB3";
        public const string primeB4Name = "PrimeB4";
        public const string primeB5Name = "PrimeB5";
        public const string primeB6Name = "PrimeB6";
        public const string primeC1Name = "PrimeC1";
        public const string primeC2Name = "PrimeC2";
        public const string primeC3Name = "PrimeC3";
        public const string primeC4Name = "PrimeC4";
        public const string primeC5Name = "PrimeC5";
        public const string primeC6Name = "PrimeC6";
        public const string primeD1Name = "PrimeD1";
        public const string primeD2Name = "PrimeD2";
        public const string primeD3Name = "PrimeD3";
        public const string primeD4Name = "PrimeD4";
        public const string primeD5Name = "PrimeD5";
        public const string primeD6Name = "PrimeD6";
        public const string primeSealWashName = "PrimeSealWash";
        public const string primeTimeName = "PrimeTime";

        public const string finalFlowRateName = "FinalFlowRate";
        public const string finalPercentAName = "FinalPercentA";
        public const string finalPercentBName = "FinalPercentB";
        public const string finalPercentCName = "FinalPercentC";
        public const string finalPercentDName = "FinalPercentD";
        /// <summary>
        /// The valve constants lack the Name suffix but play the same double role as the others.
        /// </summary>
        public const string finalSSVAPosition = "FinalSSVAPosition";
        public const string finalSSVBPosition = "FinalSSVBPosition";
        public const string finalSSVCPosition = "FinalSSVCPosition";
        public const string finalSSVDPosition = "FinalSSVDPosition";
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE that the constructor extends with the instrument
        /// type and configuration id.
        /// </summary>
        public const string rootKeyName = @"Software\Talrelor\Instruments";

        #endregion

        #region Private Fields

        /// <summary>
        /// Configuration id given to the public constructor and returned by ConfigName.
        /// </summary>
        private readonly string configName;

        /// <summary>
        /// Working values that Set, Restore and SetDefaults fill and that ToString and Store read;
        /// public and mutable, so callers may also edit them directly.
        /// </summary>
        public CompatQSMStartupParameters parameters = new CompatQSMStartupParameters();
        /// <summary>
        /// Template for SetDefaults and fallback source for Restore; readonly fixes only the
        /// reference, its fields stay writable, so changing them changes every later default.
        /// </summary>
        public readonly CompatQSMStartupParameters defaults = new CompatQSMStartupParameters();

        #endregion

        #region Public Fields

        /// <summary>
        /// Full registry path used by both Restore and Store; as a public field, reassigning it
        /// redirects both.
        /// </summary>
        public string qsmKeyName;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so outside code must supply an id and thus gets a key path.
        /// </summary>
        private CompatQSMStartupSettings()
        {
        }

        public CompatQSMStartupSettings(string id)
        {
            configName = id;

            var identityInfo = Identity.Info();
            // For id Default this yields Software\Talrelor\Instruments\<instrument
            // type>\Configurations\Default\Startup Settings.
            qsmKeyName = string.Format(@"{0}\{1}\Configurations\{2}\Startup Settings",
                rootKeyName, identityInfo.InstrumentType, id);
        }

        #endregion

        #region Public Methods

        public override void SetDefaults()
        {
            // Copies rather than assigns, so later edits through parameters never reach defaults.
            parameters = new CompatQSMStartupParameters(defaults);
        }

        public override void SetNanoDefaults()
        {
        }

        public override void Set(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // Children are looked up by name, so their order doesn't matter; each must be present,
            // since the indexer gives null for a missing child and reading InnerText then throws,
            // leaving the fields already assigned changed.
            var elem = doc.DocumentElement;

            // Prime Pump Params
            parameters.primeA1 = elem[primeA1Name].InnerText == "true";
            // Flags match only the exact lowercase text true, which ToString writes; True or 1
            // read as false.
            parameters.primeA2 = elem[primeA2Name].InnerText == "true";
            parameters.primeA3 = elem[primeA3Name].InnerText == "true";
            parameters.primeA4 = elem[primeA4Name].InnerText == "true";
            parameters.primeA5 = elem[primeA5Name].InnerText == "true";
            parameters.primeA6 = elem[primeA6Name].InnerText == "true";

            parameters.primeB1 = elem[primeB1Name].InnerText == "true";
            parameters.primeB2 = elem[primeB2Name].InnerText == "true";
            parameters.primeB3 = elem[primeB3Name].InnerText == "true";
            parameters.primeB4 = elem[primeB4Name].InnerText == "true";
            parameters.primeB5 = elem[primeB5Name].InnerText == "true";
            parameters.primeB6 = elem[primeB6Name].InnerText == "true";

            parameters.primeC1 = elem[primeC1Name].InnerText == "true";
            parameters.primeC2 = elem[primeC2Name].InnerText == "true";
            parameters.primeC3 = elem[primeC3Name].InnerText == "true";
            parameters.primeC4 = elem[primeC4Name].InnerText == "true";
            parameters.primeC5 = elem[primeC5Name].InnerText == "true";
            parameters.primeC6 = elem[primeC6Name].InnerText == "true";

            parameters.primeD1 = elem[primeD1Name].InnerText == "true";
            parameters.primeD2 = elem[primeD2Name].InnerText == "true";
            parameters.primeD3 = elem[primeD3Name].InnerText == "true";
            parameters.primeD4 = elem[primeD4Name].InnerText == "true";
            parameters.primeD5 = elem[primeD5Name].InnerText == "true";
            parameters.primeD6 = elem[primeD6Name].InnerText == "true";

            parameters.primeSealWash = elem[primeSealWashName].InnerText == "true";
            // Prime time and flow rate use invariant digits, matching the invariant F2 text
            // ToString writes, e.g. <PrimeTime>2.00</PrimeTime> reads back as 2.
            parameters.primeTime = Convert.ToSingle(elem[primeTimeName].InnerText,
                NumberFormatInfo.InvariantInfo);

            // Update Flow Rate
            parameters.finalFlowRate = Convert.ToSingle(elem[finalFlowRateName].InnerText,
                NumberFormatInfo.InvariantInfo);

            // Update %A, %B, %C, & %D
            parameters.finalPercentA = Convert.ToSingle(elem[finalPercentAName].InnerText);
            // The percentages use the current culture here and in ToString, so they round-trip as
            // long as writing and reading happen under the same culture.
            parameters.finalPercentB = Convert.ToSingle(elem[finalPercentBName].InnerText);
            parameters.finalPercentC = Convert.ToSingle(elem[finalPercentCName].InnerText);
            parameters.finalPercentD = Convert.ToSingle(elem[finalPercentDName].InnerText);

            // Update SSV Positions
            parameters.solventSelectionValveAPosition = Convert.ToInt32(elem[finalSSVAPosition].InnerText);
            // Valve positions must be whole numbers in the text; Convert.ToInt32 throws on text
            // such as 1.5.
            parameters.solventSelectionValveBPosition = Convert.ToInt32(elem[finalSSVBPosition].InnerText);
            parameters.solventSelectionValveCPosition = Convert.ToInt32(elem[finalSSVCPosition].InnerText);
            parameters.solventSelectionValveDPosition = Convert.ToInt32(elem[finalSSVDPosition].InnerText);
        }

        public override string ToString()
        {
            // Builds the XML that Set parses by concatenation; with default values this gives
            // <PrimeTime>2.00</PrimeTime>, <FinalFlowRate>0.50</FinalFlowRate> and
            // <FinalPercentA>100</FinalPercentA>.
            var s = "<Startup>" +
                    // primeX values are stored as true/false, not 1/0
                    "<PrimeA1>" + (parameters.primeA1 ? "true" : "false") + "</PrimeA1>" +
                    "<PrimeA2>" + (parameters.primeA2 ? "true" : "false") + "</PrimeA2>" +
                    "<PrimeA3>" + (parameters.primeA3 ? "true" : "false") + "</PrimeA3>" +
                    "<PrimeA4>" + (parameters.primeA4 ? "true" : "false") + "</PrimeA4>" +
                    "<PrimeA5>" + (parameters.primeA5 ? "true" : "false") + "</PrimeA5>" +
                    "<PrimeA6>" + (parameters.primeA6 ? "true" : "false") + "</PrimeA6>" +

                    "<PrimeB1>" + (parameters.primeB1 ? "true" : "false") + "</PrimeB1>" +
                    "<PrimeB2>" + (parameters.primeB2 ? "true" : "false") + "</PrimeB2>" +
                    "<PrimeB3>" + (parameters.primeB3 ? "true" : "false") + "</PrimeB3>" +
                    "<PrimeB4>" + (parameters.primeB4 ? "true" : "false") + "</PrimeB4>" +
                    "<PrimeB5>" + (parameters.primeB5 ? "true" : "false") + "</PrimeB5>" +
                    "<PrimeB6>" + (parameters.primeB6 ? "true" : "false") + "</PrimeB6>" +

                    "<PrimeC1>" + (parameters.primeC1 ? "true" : "false") + "</PrimeC1>" +
                    "<PrimeC2>" + (parameters.primeC2 ? "true" : "false") + "</PrimeC2>" +
                    "<PrimeC3>" + (parameters.primeC3 ? "true" : "false") + "</PrimeC3>" +
                    "<PrimeC4>" + (parameters.primeC4 ? "true" : "false") + "</PrimeC4>" +
                    "<PrimeC5>" + (parameters.primeC5 ? "true" : "false") + "</PrimeC5>" +
                    "<PrimeC6>" + (parameters.primeC6 ? "true" : "false") + "</PrimeC6>" +

                    "<PrimeD1>" + (parameters.primeD1 ? "true" : "false") + "</PrimeD1>" +
                    "<PrimeD2>" + (parameters.primeD2 ? "true" : "false") + "</PrimeD2>" +
                    "<PrimeD3>" + (parameters.primeD3 ? "true" : "false") + "</PrimeD3>" +
                    "<PrimeD4>" + (parameters.primeD4 ? "true" : "false") + "</PrimeD4>" +
                    "<PrimeD5>" + (parameters.primeD5 ? "true" : "false") + "</PrimeD5>" +
                    "<PrimeD6>" + (parameters.primeD6 ? "true" : "false") + "</PrimeD6>" +

                    "<PrimeSealWash>" + (parameters.primeSealWash ? "true" : "false") + "</PrimeSealWash>" +
                    "<PrimeTime>" + parameters.primeTime.ToString("F2", NumberFormatInfo.InvariantInfo) + "</PrimeTime>" +

                    "<FinalFlowRate>" + parameters.finalFlowRate.ToString("F2", NumberFormatInfo.InvariantInfo) +
                    "</FinalFlowRate>" +

                    "<FinalPercentA>" + parameters.finalPercentA + "</FinalPercentA>" +
                    "<FinalPercentB>" + parameters.finalPercentB + "</FinalPercentB>" +
                    "<FinalPercentC>" + parameters.finalPercentC + "</FinalPercentC>" +
                    "<FinalPercentD>" + parameters.finalPercentD + "</FinalPercentD>" +

                    "<FinalSSVAPosition>" + parameters.solventSelectionValveAPosition + "</FinalSSVAPosition>" +
                    "<FinalSSVBPosition>" + parameters.solventSelectionValveBPosition + "</FinalSSVBPosition>" +
                    "<FinalSSVCPosition>" + parameters.solventSelectionValveCPosition + "</FinalSSVCPosition>" +
                    "<FinalSSVDPosition>" + parameters.solventSelectionValveDPosition + "</FinalSSVDPosition>" +
                    "</Startup>";

            return s;
        }

        public override void Restore()
        {
            // Opens the key read-only; a missing key yields null, which leads to SetDefaults
            // instead of per-value reads.
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(qsmKeyName))
            {
                if (key != null)
                {
                    // Prime Pump Params
                    parameters.primeA1 = GetBoolean(key, primeA1Name, defaults.primeA1);
                    // Each read passes the key, the value name and the matching defaults field to
                    // the base-class GetBoolean, GetFloat or GetInt.
                    parameters.primeA2 = GetBoolean(key, primeA2Name, defaults.primeA2);
                    parameters.primeA3 = GetBoolean(key, primeA3Name, defaults.primeA3);
                    parameters.primeA4 = GetBoolean(key, primeA4Name, defaults.primeA4);
                    parameters.primeA5 = GetBoolean(key, primeA5Name, defaults.primeA5);
                    parameters.primeA6 = GetBoolean(key, primeA6Name, defaults.primeA6);

                    parameters.primeB1 = GetBoolean(key, primeB1Name, defaults.primeB1);
                    parameters.primeB2 = GetBoolean(key, primeB2Name, defaults.primeB2);
                    parameters.primeB3 = GetBoolean(key, primeB3Name, defaults.primeB3);
                    parameters.primeB4 = GetBoolean(key, primeB4Name, defaults.primeB4);
                    parameters.primeB5 = GetBoolean(key, primeB5Name, defaults.primeB5);
                    parameters.primeB6 = GetBoolean(key, primeB6Name, defaults.primeB6);

                    parameters.primeC1 = GetBoolean(key, primeC1Name, defaults.primeC1);
                    parameters.primeC2 = GetBoolean(key, primeC2Name, defaults.primeC2);
                    parameters.primeC3 = GetBoolean(key, primeC3Name, defaults.primeC3);
                    parameters.primeC4 = GetBoolean(key, primeC4Name, defaults.primeC4);
                    parameters.primeC5 = GetBoolean(key, primeC5Name, defaults.primeC5);
                    parameters.primeC6 = GetBoolean(key, primeC6Name, defaults.primeC6);

                    parameters.primeD1 = GetBoolean(key, primeD1Name, defaults.primeD1);
                    parameters.primeD2 = GetBoolean(key, primeD2Name, defaults.primeD2);
                    parameters.primeD3 = GetBoolean(key, primeD3Name, defaults.primeD3);
                    parameters.primeD4 = GetBoolean(key, primeD4Name, defaults.primeD4);
                    parameters.primeD5 = GetBoolean(key, primeD5Name, defaults.primeD5);
                    parameters.primeD6 = GetBoolean(key, primeD6Name, defaults.primeD6);

                    parameters.primeSealWash = GetBoolean(key, primeSealWashName, defaults.primeSealWash);
                    // Prime time goes through the float reader; the valve positions below go
                    // through the integer one.
                    parameters.primeTime = GetFloat(key, primeTimeName, defaults.primeTime);

                    // Update Flow Rate
                    parameters.finalFlowRate = GetFloat(key, finalFlowRateName, defaults.finalFlowRate);

                    // Update %A, %B, %C, & %D
                    parameters.finalPercentA = GetFloat(key, finalPercentAName, defaults.finalPercentA);
                    parameters.finalPercentB = GetFloat(key, finalPercentBName, defaults.finalPercentB);
                    parameters.finalPercentC = GetFloat(key, finalPercentCName, defaults.finalPercentC);
                    parameters.finalPercentD = GetFloat(key, finalPercentDName, defaults.finalPercentD);

                    // Update SSV Positions
                    parameters.solventSelectionValveAPosition = GetInt(key, finalSSVAPosition,
                        defaults.solventSelectionValveAPosition);
                    parameters.solventSelectionValveBPosition = GetInt(key, finalSSVBPosition,
                        defaults.solventSelectionValveBPosition);
                    parameters.solventSelectionValveCPosition = GetInt(key, finalSSVCPosition,
                        defaults.solventSelectionValveCPosition);
                    parameters.solventSelectionValveDPosition = GetInt(key, finalSSVDPosition,
                        defaults.solventSelectionValveDPosition);
                }
                else
                {
                    // With no key at all, every field is reset from defaults, discarding anything
                    // an earlier Set or Restore loaded.
                    SetDefaults();
                }
            }
        }

        public override void Store()
        {
            // CreateSubKey opens the key for writing or creates it together with any missing
            // parent keys, so Store works even when Restore found no key.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(qsmKeyName))
            {
                if (key != null)
                {
                    // Prime Pump Params
                    SetBoolean(key, primeA1Name, parameters.primeA1);
                    // Flags go through the base-class SetBoolean, the counterpart of the
                    // GetBoolean calls in Restore.
                    SetBoolean(key, primeA2Name, parameters.primeA2);
                    SetBoolean(key, primeA3Name, parameters.primeA3);
                    SetBoolean(key, primeA4Name, parameters.primeA4);
                    SetBoolean(key, primeA5Name, parameters.primeA5);
                    SetBoolean(key, primeA6Name, parameters.primeA6);

                    SetBoolean(key, primeB1Name, parameters.primeB1);
                    SetBoolean(key, primeB2Name, parameters.primeB2);
                    SetBoolean(key, primeB3Name, parameters.primeB3);
                    SetBoolean(key, primeB4Name, parameters.primeB4);
                    SetBoolean(key, primeB5Name, parameters.primeB5);
                    SetBoolean(key, primeB6Name, parameters.primeB6);

                    SetBoolean(key, primeC1Name, parameters.primeC1);
                    SetBoolean(key, primeC2Name, parameters.primeC2);
                    SetBoolean(key, primeC3Name, parameters.primeC3);
                    SetBoolean(key, primeC4Name, parameters.primeC4);
                    SetBoolean(key, primeC5Name, parameters.primeC5);
                    SetBoolean(key, primeC6Name, parameters.primeC6);

                    SetBoolean(key, primeD1Name, parameters.primeD1);
                    SetBoolean(key, primeD2Name, parameters.primeD2);
                    SetBoolean(key, primeD3Name, parameters.primeD3);
                    SetBoolean(key, primeD4Name, parameters.primeD4);
                    SetBoolean(key, primeD5Name, parameters.primeD5);
                    SetBoolean(key, primeD6Name, parameters.primeD6);

                    SetBoolean(key, primeSealWashName, parameters.primeSealWash);
                    SetFloat(key, primeTimeName, parameters.primeTime);

                    // Update Flow Rate
                    SetFloat(key, finalFlowRateName, parameters.finalFlowRate);

                    // Update %A, %B, %C, & %D
                    SetFloat(key, finalPercentAName, parameters.finalPercentA);
                    SetFloat(key, finalPercentBName, parameters.finalPercentB);
                    SetFloat(key, finalPercentCName, parameters.finalPercentC);
                    SetFloat(key, finalPercentDName, parameters.finalPercentD);

                    // Update SSV Positions
                    SetFloat(key, finalSSVAPosition, parameters.solventSelectionValveAPosition);
                    // The integer valve positions reach SetFloat through implicit int-to-float
                    // conversion, while Restore reads them back with GetInt.
                    SetFloat(key, finalSSVBPosition, parameters.solventSelectionValveBPosition);
                    SetFloat(key, finalSSVCPosition, parameters.solventSelectionValveCPosition);
                    SetFloat(key, finalSSVDPosition, parameters.solventSelectionValveDPosition);
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the id passed to the public constructor.
        /// </summary>
        public override string ConfigName
        {
            get { return configName; }
        }

        #endregion
    }

    /// <summary>
    /// Plain data holder of 35 public fields whose initializers are the built-in defaults: every
    /// prime flag true, prime time 2, flow rate 0.5, solvent A at 100 percent with B to D at 0, and
    /// each valve at position 1.
    /// </summary>
    public class CompatQSMStartupParameters
    {
        public CompatQSMStartupParameters()
        {
        }

        /// <summary>
        /// Copies every field one by one, and all are value types, so the copy shares nothing with
        /// src; a new field has to be added here too, or copies will carry its initializer instead
        /// of the source value.
        /// </summary>
        public CompatQSMStartupParameters(CompatQSMStartupParameters src)
        {
            primeA1 = src.primeA1;
            primeA2 = src.primeA2;
            primeA3 = src.primeA3;
            primeA4 = src.primeA4;
            primeA5 = src.primeA5;
            primeA6 = src.primeA6;
            primeB1 = src.primeB1;
            primeB2 = src.primeB2;
            primeB3 = src.primeB3;
            primeB4 = src.primeB4;
            primeB5 = src.primeB5;
            primeB6 = src.primeB6;
            primeC1 = src.primeC1;
            primeC2 = src.primeC2;
            primeC3 = src.primeC3;
            primeC4 = src.primeC4;
            primeC5 = src.primeC5;
            primeC6 = src.primeC6;
            primeD1 = src.primeD1;
            primeD2 = src.primeD2;
            primeD3 = src.primeD3;
            primeD4 = src.primeD4;
            primeD5 = src.primeD5;
            primeD6 = src.primeD6;
            primeTime = src.primeTime;
            primeSealWash = src.primeSealWash;

            finalFlowRate = src.finalFlowRate;
            finalPercentA = src.finalPercentA;
            finalPercentB = src.finalPercentB;
            finalPercentC = src.finalPercentC;
            finalPercentD = src.finalPercentD;
            solventSelectionValveAPosition = src.solventSelectionValveAPosition;
            solventSelectionValveBPosition = src.solventSelectionValveBPosition;
            solventSelectionValveCPosition = src.solventSelectionValveCPosition;
            solventSelectionValveDPosition = src.solventSelectionValveDPosition;
        }

        public bool primeA1 = true;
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
        public float primeTime = 2F;
        public bool primeSealWash = true;
        public float finalFlowRate = 0.5F;
        /// <summary>
        /// The four default percentages sum to 100: A at 100, and B, C and D left at 0.
        /// </summary>
        public float finalPercentA = 100F;
        public float finalPercentB;
        public float finalPercentC;
        public float finalPercentD;
        public int solventSelectionValveAPosition = 1;
        public int solventSelectionValveBPosition = 1;
        public int solventSelectionValveCPosition = 1;
        public int solventSelectionValveDPosition = 1;
    }
}
