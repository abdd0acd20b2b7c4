/*
 * Keeps one active and one default set of startup parameters for a solvent manager, and moves the
 * active set to and from the shared settings file. Restore loads the whole file and touches only
 * the named elements. Store does the same, then saves the file back, and both work inside one
 * AcquitySettingsLock scope. Restore passes the default object's value as the fallback for each
 * value it reads, and both directions cap the pressure limit at MAX_PRESSURE. Every constructor
 * runs InitParameters first, so sp and dp exist before either method is called.
 */
using System.Xml;

namespace Talrelor.ACQUITY
{
	public class rCompatQSMStartupSettings : rQSMStartupSettingsBase
	{
		/// <summary>
		/// Enforced in both Restore and Store, so after Restore the active value never exceeds it
		/// and Store never writes a larger one.
		/// </summary>
		private const int MAX_PRESSURE = 9500;     // System pressure must not exceed 9500 psi

		/// <summary>
		/// The currently active settings
		/// </summary>
		private rQSMStartupParameters sp = null;

		/// <summary>
		/// The default settings, overridable by the user (but not saved)
		/// </summary>
		private rQSMStartupParameters dp = null;
		/// <summary>
		/// Each constructor calls InitParameters before anything else in its body, so sp and dp are
		/// non-null before Restore, Store or Set can use them.
		/// </summary>
		public rCompatQSMStartupSettings()	: base(false, false, null)
		{
			InitParameters();
		}
		public rCompatQSMStartupSettings(string _id, bool _isAMT)
			: base(_isAMT, false, _id)
		{
			InitParameters();
		}
		public rCompatQSMStartupSettings(string _id, bool _isAMT, string _xml)
			: base(_isAMT, false, _id)
		{
			InitParameters();
			// Set runs only after InitParameters, so the new parameter objects already exist when
			// it is called.
			Set(_xml);
		}
		/// <summary>
		/// Creates new objects for the base class's parameters and defaults fields and keeps typed
		/// references to those same two objects in sp and dp. Each new object starts with
		/// maxPressure 9500 from the rQSMStartupParameters constructor. Calling this again replaces
		/// both objects, so a reference obtained earlier from Parameters or Defaults no longer sees
		/// later changes.
		/// </summary>
		public void InitParameters()
		{
			// these are shadow copies
			parameters = new rQSMStartupParameters();
			sp = parameters;

			defaults = new rQSMStartupParameters();
			dp = defaults;
		}

		/// <summary>
		/// Parameters. A shadow copy of base.parameters
		/// </summary>
		public rQSMStartupParameters Parameters
		{
			// Returns the object held in sp, which InitParameters made the same instance as the
			// base parameters field.
			get
			{
				return sp;
			}
		}

		/// <summary>
		/// Defaults. A shadow copy of base.defaults.
		/// </summary>
		public rQSMStartupParameters Defaults
		{
			get
			{
				return dp;
			}
		}
		/// <summary>
		/// Reads every startup value from the settings file into sp, using the matching dp value as
		/// the fallback for each one, then caps maxPressure. For example, a stored MaxPressure of
		/// 12000 becomes 9500, while 8000 stays 8000. The return value is the XML fragment produced
		/// by rQSMStartupParameters.ToString.
		/// </summary>
		public override string Restore()
		{
			using (new AcquitySettingsLock())
			{
				// Define the XmlDocument to store settings
				XmlDocument xmlDoc = new XmlDocument();
				// Load the settings file into the XmlDocument
				xmlDoc.Load(AcquitySettings.SettingsFilePath);

				// primeInParameters
				sp.primeA1 = GetBoolean(xmlDoc, "PrimeA1", dp.primeA1);
				sp.primeA2 = GetBoolean(xmlDoc, "PrimeA2", dp.primeA2);
				sp.primeA3 = GetBoolean(xmlDoc, "PrimeA3", dp.primeA3);
				sp.primeA4 = GetBoolean(xmlDoc, "PrimeA4", dp.primeA4);
				sp.primeA5 = GetBoolean(xmlDoc, "PrimeA5", dp.primeA5);
				sp.primeA6 = GetBoolean(xmlDoc, "PrimeA6", dp.primeA6);
				sp.primeB1 = GetBoolean(xmlDoc, "PrimeB1", dp.primeB1);
				sp.primeB2 = GetBoolean(xmlDoc, "PrimeB2", dp.primeB2);
				sp.primeB3 = GetBoolean(xmlDoc, "PrimeB3", dp.primeB3);
				sp.primeB4 = GetBoolean(xmlDoc, "PrimeB4", dp.primeB4);
				sp.primeB5 = GetBoolean(xmlDoc, "PrimeB5", dp.primeB5);
				sp.primeB6 = GetBoolean(xmlDoc, "PrimeB6", dp.primeB6);
				sp.primeC1 = GetBoolean(xmlDoc, "PrimeC1", dp.primeC1);
				sp.primeC2 = GetBoolean(xmlDoc, "PrimeC2", dp.primeC2);
				sp.primeC3 = GetBoolean(xmlDoc, "PrimeC3", dp.primeC3);
				sp.primeC4 = GetBoolean(xmlDoc, "PrimeC4", dp.primeC4);
				sp.primeC5 = GetBoolean(xmlDoc, "PrimeC5", dp.primeC5);
				sp.primeC6 = GetBoolean(xmlDoc, "PrimeC6", dp.primeC6);
				sp.primeD1 = GetBoolean(xmlDoc, "PrimeD1", dp.primeD1);
				sp.primeD2 = GetBoolean(xmlDoc, "PrimeD2", dp.primeD2);
				sp.primeD3 = GetBoolean(xmlDoc, "PrimeD3", dp.primeD3);
				sp.primeD4 = GetBoolean(xmlDoc, "PrimeD4", dp.primeD4);
				sp.primeD5 = GetBoolean(xmlDoc, "PrimeD5", dp.primeD5);
				sp.primeD6 = GetBoolean(xmlDoc, "PrimeD6", dp.primeD6);
				sp.primeSealWash = GetBoolean(xmlDoc, "PrimeSealWash", dp.primeSealWash);
				sp.primeTime = GetFloat(xmlDoc, "PrimeTime", dp.primeTime);

				// lowFlowEquilibrationParameters
				sp.finalFlowRate = GetFloat(xmlDoc, "FinalFlowRate", dp.finalFlowRate);
				sp.finalPercentA = GetFloat(xmlDoc, "FinalPercentA", dp.finalPercentA);
				sp.finalPercentB = GetFloat(xmlDoc, "FinalPercentB", dp.finalPercentB);
				sp.finalPercentC = GetFloat(xmlDoc, "FinalPercentC", dp.finalPercentC);
				sp.finalPercentD = GetFloat(xmlDoc, "FinalPercentD", dp.finalPercentD);
				sp.solventSelectionValveAPosition = GetInt(xmlDoc, "FinalSSVAPosition", dp.solventSelectionValveAPosition);
				sp.solventSelectionValveBPosition = GetInt(xmlDoc, "FinalSSVBPosition", dp.solventSelectionValveBPosition);
				sp.solventSelectionValveCPosition = GetInt(xmlDoc, "FinalSSVCPosition", dp.solventSelectionValveCPosition);
				sp.solventSelectionValveDPosition = GetInt(xmlDoc, "FinalSSVDPosition", dp.solventSelectionValveDPosition);
				sp.flowRamp =		GetFloat(xmlDoc, "FlowRamp", dp.flowRamp);
				sp.maxPressure =	GetInt(  xmlDoc, "MaxPressure", dp.maxPressure);
				if (sp.maxPressure > MAX_PRESSURE)
					sp.maxPressure = MAX_PRESSURE;		// System pressure must not exceed 9500 psi
				sp.mixerPosition =	GetInt(  xmlDoc, "Mixer", dp.mixerPosition);
			}
			// return debug string representation of the parameters
			return sp.ToString();
		}
		/// <summary>
		/// Loads the current settings file, overwrites the startup elements with the values in sp
		/// and saves the file again, so other content in the file is carried over. Unlike Restore,
		/// it never reads dp.
		/// </summary>
		public override string Store()
		{
			using (new AcquitySettingsLock())
			{
				// Define the XmlDocument to store settings
				XmlDocument xmlDoc = new XmlDocument();
				
				// Load the settings file into the XmlDocument
				xmlDoc.Load(AcquitySettings.SettingsFilePath);

				// primeInParameters
				StoreBoolean(xmlDoc, "PrimeA1", sp.primeA1);
				StoreBoolean(xmlDoc, "PrimeA2", sp.primeA2);
				StoreBoolean(xmlDoc, "PrimeA3", sp.primeA3);
				StoreBoolean(xmlDoc, "PrimeA4", sp.primeA4);
				StoreBoolean(xmlDoc, "PrimeA5", sp.primeA5);
				StoreBoolean(xmlDoc, "PrimeA6", sp.primeA6);
				StoreBoolean(xmlDoc, "PrimeB1", sp.primeB1);
				StoreBoolean(xmlDoc, "PrimeB2", sp.primeB2);
				StoreBoolean(xmlDoc, "PrimeB3", sp.primeB3);
				StoreBoolean(xmlDoc, "PrimeB4", sp.primeB4);
				StoreBoolean(xmlDoc, "PrimeB5", sp.primeB5);
				StoreBoolean(xmlDoc, "PrimeB6", sp.primeB6);
				StoreBoolean(xmlDoc, "PrimeC1", sp.primeC1);
				StoreBoolean(xmlDoc, "PrimeC2", sp.primeC2);
				StoreBoolean(xmlDoc, "PrimeC3", sp.primeC3);
				StoreBoolean(xmlDoc, "PrimeC4", sp.primeC4);
				StoreBoolean(xmlDoc, "PrimeC5", sp.primeC5);
				StoreBoolean(xmlDoc, "PrimeC6", sp.primeC6);
				StoreBoolean(xmlDoc, "PrimeD1", sp.primeD1);
				StoreBoolean(xmlDoc, "PrimeD2", sp.primeD2);
				StoreBoolean(xmlDoc, "PrimeD3", sp.primeD3);
				StoreBoolean(xmlDoc, "PrimeD4", sp.primeD4);
				StoreBoolean(xmlDoc, "PrimeD5", sp.primeD5);
				StoreBoolean(xmlDoc, "PrimeD6", sp.primeD6);
				StoreBoolean(xmlDoc, "PrimeSealWash", sp.primeSealWash);
				StoreFloat(xmlDoc, "PrimeTime", sp.primeTime, 1);

				// lowFlowEquilibrationParameters
				StoreFloat(xmlDoc, "FinalFlowRate", sp.finalFlowRate, 3);
				StoreFloat(xmlDoc, "FinalPercentA", sp.finalPercentA, 1);
				StoreFloat(xmlDoc, "FinalPercentB", sp.finalPercentB, 1);
				StoreFloat(xmlDoc, "FinalPercentC", sp.finalPercentC, 1);
				StoreFloat(xmlDoc, "FinalPercentD", sp.finalPercentD, 1);
				StoreInt(xmlDoc, "FinalSSVAPosition", sp.solventSelectionValveAPosition);
				StoreInt(xmlDoc, "FinalSSVBPosition", sp.solventSelectionValveBPosition);
				StoreInt(xmlDoc, "FinalSSVCPosition", sp.solventSelectionValveCPosition);
				StoreInt(xmlDoc, "FinalSSVDPosition", sp.solventSelectionValveDPosition);
				StoreFloat(xmlDoc, "FlowRamp", sp.flowRamp, 2);
				// The cap changes sp itself, not only the stored text, so after Store the
				// in-memory value also stays at or below 9500.
				if (sp.maxPressure > MAX_PRESSURE)
					sp.maxPressure = MAX_PRESSURE;		// System pressure must not exceed 9500 psi
				StoreInt(xmlDoc, "MaxPressure", sp.maxPressure);
				StoreInt(xmlDoc, "Mixer", sp.mixerPosition);

				// Save the settings file
				xmlDoc.Save(AcquitySettings.SettingsFilePath);
			}
			// parameters is the same object as sp, so this is the XML of the values just written,
			// including any capped pressure.
			return parameters.ToString();	// for debugging
		}
	}
}
