/*
 * Holds the startup parameters for one solvent manager, adding a mixer position to the inherited
 * fields. ToString writes every field as a child of a Startup element, using invariant-culture
 * numbers and fixed decimals. Set reads the same element names back, so ToString output fed to Set
 * restores the values up to that rounding. Set stops silently at the first element it cannot read,
 * leaving the remaining fields unchanged. The parameterless and XML constructors set maxPressure
 * to 9500 before anything else.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Globalization;

namespace Talrelor.ACQUITY
{
	/// <summary><para>
	/// Parameters for the Isocratic Solvent Manager module.
	/// Usable both by the frame and by the Startup form.  Also used by instrument gateway. </para><para>
	/// ToString() converts to XML, and Set() converts the XML back to parameters. </para>
	/// </summary>
	public class rQSMStartupParameters : QSMStartupParameters
	{
		/// <summary>
		/// Shared element name for ToString and Set, so the mixer position is written and read
		/// under the same tag.
		/// </summary>
		public const string mixerName = "Mixer";
		public int mixerPosition = 0;
		/// <summary>
		/// Runs the base constructor and then forces maxPressure to 9500, replacing whatever the
		/// base set.
		/// </summary>
		public rQSMStartupParameters()
			: base()
		{
			SetMaxPressure();
		}
		/// <summary>
		/// Copies mixerPosition here; SetMaxPressure is not called, so maxPressure is whatever the
		/// base copy constructor gives.
		/// </summary>
		public rQSMStartupParameters(rQSMStartupParameters src)
			: base(src)
		{
			mixerPosition = src.mixerPosition;
		}
		/// <summary>
		/// The implicit base() runs first, then maxPressure is set to 9500, then Set runs. If
		/// parsing fails partway, fields read before the failure keep their new values and the rest
		/// keep their constructor values.
		/// </summary>
		public rQSMStartupParameters(string xml)
		{
			SetMaxPressure();
			Set(xml);
		}
		private void SetMaxPressure()
		{
			maxPressure = 9500;
		}
		/// <summary>
		/// Every element is required: a missing one makes the indexer return null, the InnerText
		/// access throws, and the empty catch stops parsing there. For example, if FlowRamp is
		/// absent, all values through FinalSSVDPosition are updated, while FlowRamp, MaxPressure
		/// and the mixer position keep their previous values. No error reaches the caller, and
		/// maxPressure is not capped here, so 12000 stays 12000.
		/// </summary>
		public override void Set(string xml)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xml);

				XmlElement rootElement = xmlDoc.DocumentElement;
        
				// primeInParameters
				primeA1 = (rootElement["PrimeA1"].InnerText == "true");
				primeA2 = (rootElement["PrimeA2"].InnerText == "true");
				primeA3 = (rootElement["PrimeA3"].InnerText == "true");
				primeA4 = (rootElement["PrimeA4"].InnerText == "true");
				primeA5 = (rootElement["PrimeA5"].InnerText == "true");
				primeA6 = (rootElement["PrimeA6"].InnerText == "true");
				primeB1 = (rootElement["PrimeB1"].InnerText == "true");
				primeB2 = (rootElement["PrimeB2"].InnerText == "true");
				primeB3 = (rootElement["PrimeB3"].InnerText == "true");
				primeB4 = (rootElement["PrimeB4"].InnerText == "true");
				primeB5 = (rootElement["PrimeB5"].InnerText == "true");
				primeB6 = (rootElement["PrimeB6"].InnerText == "true");
				primeC1 = (rootElement["PrimeC1"].InnerText == "true");
				primeC2 = (rootElement["PrimeC2"].InnerText == "true");
				primeC3 = (rootElement["PrimeC3"].InnerText == "true");
				primeC4 = (rootElement["PrimeC4"].InnerText == "true");
				primeC5 = (rootElement["PrimeC5"].InnerText == "true");
				primeC6 = (rootElement["PrimeC6"].InnerText == "true");
				primeD1 = (rootElement["PrimeD1"].InnerText == "true");
				primeD2 = (rootElement["PrimeD2"].InnerText == "true");
				primeD3 = (rootElement["PrimeD3"].InnerText == "true");
				primeD4 = (rootElement["PrimeD4"].InnerText == "true");
				primeD5 = (rootElement["PrimeD5"].InnerText == "true");
				primeD6 = (rootElement["PrimeD6"].InnerText == "true");
				primeSealWash = (rootElement["PrimeSealWash"].InnerText == "true");
				// Float fields parse with the invariant culture, matching the '.' decimal point
				// that ToString writes whatever the machine's culture is.
				primeTime = Convert.ToSingle(rootElement["PrimeTime"].InnerText, 
					CultureInfo.InvariantCulture.NumberFormat);

				// lowFlowEquilibrationParameters
				finalFlowRate = Convert.ToSingle(rootElement["FinalFlowRate"].InnerText, 
					CultureInfo.InvariantCulture.NumberFormat);
				finalPercentA = Convert.ToSingle(rootElement["FinalPercentA"].InnerText,
					CultureInfo.InvariantCulture.NumberFormat);
				finalPercentB = Convert.ToSingle(rootElement["FinalPercentB"].InnerText,
					CultureInfo.InvariantCulture.NumberFormat);
				finalPercentC = Convert.ToSingle(rootElement["FinalPercentC"].InnerText,
					CultureInfo.InvariantCulture.NumberFormat);
				finalPercentD = Convert.ToSingle(rootElement["FinalPercentD"].InnerText,
					CultureInfo.InvariantCulture.NumberFormat);
				solventSelectionValveAPosition = Convert.ToInt32(rootElement["FinalSSVAPosition"].InnerText);
				solventSelectionValveBPosition = Convert.ToInt32(rootElement["FinalSSVBPosition"].InnerText);
				solventSelectionValveCPosition = Convert.ToInt32(rootElement["FinalSSVCPosition"].InnerText);
				solventSelectionValveDPosition = Convert.ToInt32(rootElement["FinalSSVDPosition"].InnerText);
				flowRamp = Convert.ToSingle(rootElement["FlowRamp"].InnerText, 
					CultureInfo.InvariantCulture.NumberFormat);
				maxPressure = Convert.ToInt32(rootElement["MaxPressure"].InnerText);
				mixerPosition = Convert.ToInt32(rootElement[mixerName].InnerText);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Writes one child per field under Startup, using the same names Set reads. Fragment
		/// conformance and the omitted declaration let the result be placed inside other XML as it
		/// is.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
			xmlWriterSettings.ConformanceLevel = ConformanceLevel.Fragment;
			xmlWriterSettings.OmitXmlDeclaration = true;
			xmlWriterSettings.Indent = true;
			XmlWriter writer = XmlWriter.Create(sb, xmlWriterSettings);

			writer.WriteStartElement("Startup");

			// Low Flow Parameters
			string flowRateFormat = @"F" + 3;
			string percentSolventFormat = @"F" + 1;
			string timeFormat = @"F" + 1;
			string rampFormat = @"F" + 2;

			// primeInParameters
			writer.WriteElementString("PrimeA1", primeA1 ? "true" : "false");
			writer.WriteElementString("PrimeA2", primeA2 ? "true" : "false");
			writer.WriteElementString("PrimeA3", primeA3 ? "true" : "false");
			writer.WriteElementString("PrimeA4", primeA4 ? "true" : "false");
			writer.WriteElementString("PrimeA5", primeA5 ? "true" : "false");
			writer.WriteElementString("PrimeA6", primeA6 ? "true" : "false");
			writer.WriteElementString("PrimeB1", primeB1 ? "true" : "false");
			writer.WriteElementString("PrimeB2", primeB2 ? "true" : "false");
			writer.WriteElementString("PrimeB3", primeB3 ? "true" : "false");
			writer.WriteElementString("PrimeB4", primeB4 ? "true" : "false");
			writer.WriteElementString("PrimeB5", primeB5 ? "true" : "false");
			writer.WriteElementString("PrimeB6", primeB6 ? "true" : "false");
			writer.WriteElementString("PrimeC1", primeC1 ? "true" : "false");
			writer.WriteElementString("PrimeC2", primeC2 ? "true" : "false");
			writer.WriteElementString("PrimeC3", primeC3 ? "true" : "false");
			writer.WriteElementString("PrimeC4", primeC4 ? "true" : "false");
			writer.WriteElementString("PrimeC5", primeC5 ? "true" : "false");
			writer.WriteElementString("PrimeC6", primeC6 ? "true" : "false");
			writer.WriteElementString("PrimeD1", primeD1 ? "true" : "false");
			writer.WriteElementString("PrimeD2", primeD2 ? "true" : "false");
			writer.WriteElementString("PrimeD3", primeD3 ? "true" : "false");
			writer.WriteElementString("PrimeD4", primeD4 ? "true" : "false");
			writer.WriteElementString("PrimeD5", primeD5 ? "true" : "false");
			writer.WriteElementString("PrimeD6", primeD6 ? "true" : "false");
			writer.WriteElementString("PrimeSealWash", primeSealWash ? "true" : "false");
			writer.WriteElementString("PrimeTime", primeTime.ToString(timeFormat, 
				CultureInfo.InvariantCulture.NumberFormat));

			// lowFlowEquilibrationParameters
			writer.WriteElementString("FinalFlowRate", 
				finalFlowRate.ToString(flowRateFormat, CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("FinalPercentA", 
				finalPercentA.ToString(percentSolventFormat, CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("FinalPercentB", 
				finalPercentB.ToString(percentSolventFormat, CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("FinalPercentC", 
				finalPercentC.ToString(percentSolventFormat, CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("FinalPercentD", 
				finalPercentD.ToString(percentSolventFormat, CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("FinalSSVAPosition", solventSelectionValveAPosition.ToString());
			writer.WriteElementString("FinalSSVBPosition", solventSelectionValveBPosition.ToString());
			writer.WriteElementString("FinalSSVCPosition", solventSelectionValveCPosition.ToString());
			writer.WriteElementString("FinalSSVDPosition", solventSelectionValveDPosition.ToString());
			writer.WriteElementString("FlowRamp", flowRamp.ToString(rampFormat, 
				CultureInfo.InvariantCulture.NumberFormat));
			writer.WriteElementString("MaxPressure", maxPressure.ToString());
			writer.WriteElementString(mixerName, mixerPosition.ToString());

			writer.WriteEndElement();

			// Flush and Close move all buffered output into sb before it is read, so the returned
			// string holds the complete fragment.
			writer.Flush();
			writer.Close();

			return sb.ToString();
		}
	}
}
