/*
 * Runs the startup sequence for one remote solvent manager on a worker thread and supplies the
 * prime and flow controls that edit its startup settings. RunStartup starts StartupProc, which
 * sends the prime command and waits for the pump. It then waits in PrimingDone until
 * AdvanceStartup moves the stage on, and finally applies the equilibration flow and valve
 * settings. The worker and the caller share startupStage: the worker polls it each second, and the
 * caller ends a run by setting it to Null through InterruptStartup, AdvanceStartup or RunStartup.
 * Log must be assigned before any stage or state change, and RestoreSettings must run before the
 * other settings members because it creates qsmStartupSettings.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using Talrelor.ACQUITY.Remote;


namespace Talrelor.ACQUITY
{
	public class rQSMFormManagerCompatibility : IStartupFormManager, IStartup, IFormManager2, IFormManager
	{
		/// <summary>
		/// Null means no run is in progress; StartupProc sets the stage back to Null on its way
		/// out.
		/// </summary>
		private enum Stage { Null = 0, Priming, SettingMethod };

		private StState startupState;
		private string instId = null;
		private IRemoteQSM iRemoteQSM = null;
		private Thread startupThread = null;
		private rCompatQSMStartupSettings qsmStartupSettings = null;
		private AcquityQSMPrimeControl qsmPrimeControl = null;
		private AcquityQSMFlowControl qsmEquilControl = null;
		private MessageLog log = null;
		private Stage startupStage = Stage.Null;
		/// <summary>
		/// When true, the method stage skips sending flow and valve settings and only returns the
		/// state to Idle.
		/// </summary>
		private bool startupWashColumn = false;

		private rQSMFormManagerCompatibility()
		{ }

		/// <summary>
		/// Keeps the id and fetches the remote interface for it; the explicit cast throws
		/// InvalidCastException if the returned object does not implement IRemoteQSM.
		/// </summary>
		public rQSMFormManagerCompatibility(QSMFormManager fm, string id)
		{
			instId = id;
			iRemoteQSM = (IRemoteQSM)Globals.Remote.GetRemoteInterface(instId);
		}

		/// <summary>
		/// Logs and assigns only on an actual change, so repeated calls with the same state add no
		/// log lines; log must already be set.
		/// </summary>
		private void SetState(StState newState)
		{
			if (startupState != newState)
			{
				log.Post(this, String.Format("In Stage {0}, changing state from {1} to {2}",
					startupStage.ToString(),
					startupState.ToString(), newState.ToString()));

				startupState = newState;
			}
		}

		/// <summary>
		/// Worker body started by RunStartup. Stage and state move from Priming/Priming to
		/// Priming/PrimingDone while waiting for AdvanceStartup, then to SettingMethod until the
		/// state reaches Idle. The stage is set back to Null at the end whether the run finished,
		/// was interrupted or threw.
		/// </summary>
		private void StartupProc()
		{
			StartupStage = (int)Stage.Priming;
			SetState(StState.Priming);
			try
			{
				rQSMStartupParameters parms = qsmStartupSettings.parameters;

				string primeData = "";
				// Each selected solvent line adds an empty element. For example, primeA1 and
				// primeSealWash set with primeTime 5 give
				// <PrimeA1/><PrimeSealWash/><PrimeTime>5.00</PrimeTime>.
				if (parms.primeA1) primeData += "<PrimeA1/>";
				if (parms.primeA2) primeData += "<PrimeA2/>";
				if (parms.primeA3) primeData += "<PrimeA3/>";
				if (parms.primeA4) primeData += "<PrimeA4/>";
				if (parms.primeA5) primeData += "<PrimeA5/>";
				if (parms.primeA6) primeData += "<PrimeA6/>";
				if (parms.primeB1) primeData += "<PrimeB1/>";
				if (parms.primeB2) primeData += "<PrimeB2/>";
				if (parms.primeB3) primeData += "<PrimeB3/>";
				if (parms.primeB4) primeData += "<PrimeB4/>";
				if (parms.primeB5) primeData += "<PrimeB5/>";
				if (parms.primeB6) primeData += "<PrimeB6/>";
				if (parms.primeC1) primeData += "<PrimeC1/>";
				if (parms.primeC2) primeData += "<PrimeC2/>";
				if (parms.primeC3) primeData += "<PrimeC3/>";
				if (parms.primeC4) primeData += "<PrimeC4/>";
				if (parms.primeC5) primeData += "<PrimeC5/>";
				if (parms.primeC6) primeData += "<PrimeC6/>";
				if (parms.primeD1) primeData += "<PrimeD1/>";
				if (parms.primeD2) primeData += "<PrimeD2/>";
				if (parms.primeD3) primeData += "<PrimeD3/>";
				if (parms.primeD4) primeData += "<PrimeD4/>";
				if (parms.primeD5) primeData += "<PrimeD5/>";
				if (parms.primeD6) primeData += "<PrimeD6/>";
				if (parms.primeSealWash) primeData += "<PrimeSealWash/>";
				// Checked before PrimeTime is appended, because PrimeTime is always added and
				// would otherwise make the string non-empty.
				bool anySelected = primeData.Length > 0;
				primeData +=
					string.Format(CultureInfo.InvariantCulture.NumberFormat,
					"<PrimeTime>{0:F2}</PrimeTime>",
					parms.primeTime);

				// With nothing selected no command is sent, but the 3-second wait and the idle
				// poll still run, so the stage reaches PrimingDone once the pump reports idle.
				if (anySelected)			// If we select none of the solvents, then don't send the <Startup> command
					iRemoteQSM.DoCommand("<Startup>" + primeData + "</Startup>");

				// Wait for purge to start
				Thread.Sleep(3000);

				// Keep waiting until purge is complete or we enter the Idle state or an error occurs
				while (!iRemoteQSM.IsIdle && !iRemoteQSM.IsError && startupStage != Stage.Null)
					Thread.Sleep(1000);

				// If an error occurs, interrupt the startup
				if (iRemoteQSM.IsError)
					InterruptStartup();

				// If we have successfully completed the Purge operation, enter the next phase
				if (startupStage == Stage.Priming)
				{
					// Reached only if neither an error nor another thread has set the stage to
					// Null. The worker then polls each second until AdvanceStartup sets
					// SettingMethod or something else sets Null.
					SetState(StState.PrimingDone);

					while (startupStage != Stage.SettingMethod && startupStage != Stage.Null)
						Thread.Sleep(1000);

					if (startupStage == Stage.SettingMethod)
					{
						if (!startupWashColumn)
						{
							// The flow rate, four percentages and mixer position go out first,
							// then each of the four valve positions; an exception from any call
							// lands in the catch below.
							iRemoteQSM.SetFlowAndValve(parms.finalFlowRate, parms.finalPercentA, parms.finalPercentB,
								parms.finalPercentC, parms.finalPercentD, parms.mixerPosition);
							iRemoteQSM.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A, parms.solventSelectionValveAPosition);
							iRemoteQSM.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B, parms.solventSelectionValveBPosition);
							iRemoteQSM.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C, parms.solventSelectionValveCPosition);
							iRemoteQSM.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, parms.solventSelectionValveDPosition);
						}
						SetState(StState.Idle);
					}
				}
			}
			catch (Exception e)
			{
				TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteQSM.StartupProc");
				// If the reset itself throws, the state is forced to Idle here so the reported
				// state does not stay at a priming value.
				try
				{
					InterruptStartup();
				}
				catch (Exception ex)
				{
					TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteQSM.StartupProc");
					SetState(StState.Idle);
				}
			}
			// Stages complete. Reset the stage


			StartupStage = (int)Stage.Null;
		}

		#region IStartupFormManager Members

		public UserControl CharacterizeControl
		{
			get { return null; }
		}

		public UserControl EquilControl
		{
			get
			{
				// Created once on first read and reused afterwards, so values applied through it
				// persist across reads; it is given iRemoteQSM as its Remote.
				if (qsmEquilControl == null)
				{
					qsmEquilControl = new AcquityQSMFlowControl();
					qsmEquilControl.ReadOnly = false;
					qsmEquilControl.Enabled = true;

					qsmEquilControl.Remote = iRemoteQSM;
					qsmEquilControl.ForceValidComposition = false;
				}
				return qsmEquilControl;
			}
		}

		public string Get(string parameter)
		{
			// Only the StartupWashColumn key is recognised; any other name returns null.
			if (parameter == "StartupWashColumn")
				return startupWashColumn ? "true" : "false";
			else
				return null;
		}

		public void LoadSettings()
		{ }

		public MessageLog Log
		{
			get { return log; }
			set { log = value; }
		}

		public UserControl PrimeControl
		{
			get
			{
				// The control is created once, but every read queries PumpConfig again and resets
				// the valve position counts, so each access makes a remote call and parses XML.
				if (qsmPrimeControl == null)
					qsmPrimeControl = new AcquityQSMPrimeControl();

				// Without a remote interface, every valve is given one position.
				if (iRemoteQSM != null)
				{
					// Get remote configuration
					string xml = iRemoteQSM.PumpConfig;

					// Retrieve configuration
					XmlDocument document = new XmlDocument();
					document.LoadXml(xml);
					XmlNode parent = document.DocumentElement;

					// Each count must be present as integer text: a missing element makes the
					// indexer return null and the read throw, and non-numeric text throws
					// FormatException.
					int positionCountA = Convert.ToInt32(parent["SolventSelectionValveAPositionCount"].InnerText);
					int positionCountB = Convert.ToInt32(parent["SolventSelectionValveBPositionCount"].InnerText);
					int positionCountC = Convert.ToInt32(parent["SolventSelectionValveCPositionCount"].InnerText);
					int positionCountD = Convert.ToInt32(parent["SolventSelectionValveDPositionCount"].InnerText);

					qsmPrimeControl.SetSolventSelectionValvePositionCounts(
						positionCountA, positionCountB, positionCountC, positionCountD);
				}
				else
					qsmPrimeControl.SetSolventSelectionValvePositionCounts(1, 1, 1, 1);

				return qsmPrimeControl;
			}
		}

		public void Set(string parameter, string value)
		{
			// The comparison is exact, so only "true" turns the option on; "True" or "1" turn it
			// off.
			if (parameter == "StartupWashColumn")
				startupWashColumn = (value == "true") ? true : false;
		}

        public void UpdateData(bool readFromForms)
        { }

		public bool Validate(out string msg)
		{
			msg = "";

			// qsmEquilControl is created only by reading EquilControl, which RestoreSettings and
			// DefaultSettings do; msg is always returned empty.
			if (qsmEquilControl.HasError)
				return false;

			return true;
		}
		public System.Xml.XmlDocument doc
		{
			get
			{
				// for debugging only: not implemented
				return new XmlDocument();
			}
		}

		#endregion IStartupFormManager Members

		#region IStartup Members

		/// <summary>
		/// Acts only while the state is PrimingDone. From Priming, it moves the stage to
		/// SettingMethod, which releases the worker's wait, and sets the state back to Priming
		/// until the worker reaches Idle. From SettingMethod, it clears the stage to Null. Any
		/// other case returns false and changes nothing.
		/// </summary>
		public bool AdvanceStartup()
		{
			if (StartupState == Remote.StState.PrimingDone)
			{
				switch (startupStage)
				{
					case Stage.Priming:
						StartupStage = (int)Stage.SettingMethod;
						SetState(StState.Priming);
						return true;

					case Stage.SettingMethod:
						StartupStage = (int)Stage.Null;
						return true;
				}
			}
			return false;
		}

		public void DefaultNanoSettings()
		{ }

		/// <summary>
		/// Requires qsmStartupSettings, which RestoreSettings creates; after SetDefaults the
		/// parameters are pushed into both controls so the form shows them.
		/// </summary>
		public void DefaultSettings()
		{
			log.Post(this, "Setting defaults");
			qsmStartupSettings.SetDefaults();
			((AcquityQSMPrimeControl)PrimeControl).Apply(qsmStartupSettings.parameters);
			((AcquityQSMFlowControl)EquilControl).Apply(qsmStartupSettings.parameters);
		}

		/// <summary>
		/// The pump reset is sent first; setting the stage to Null is what ends the worker's
		/// polling loops.
		/// </summary>
		public void InterruptStartup()
		{
			iRemoteQSM.ResetPump();

			SetState(StState.Idle);
			StartupStage = (int)Stage.Null;
		}

        public Boolean LogResult(String functionName, String instrumentName, String context)
        {
            return true;
        }

		/// <summary>
		/// The settings object is created with the AMT flag off on the first call and reused
		/// afterwards. Reading PrimeControl here also refreshes the valve counts from the remote
		/// config.
		/// </summary>
		public void RestoreSettings()
		{
			// Do we have startup settings?
			if (qsmStartupSettings == null)
				qsmStartupSettings = new rCompatQSMStartupSettings(instId, false);

			// Read settings into qsmStartupSettings
			qsmStartupSettings.Restore();

			// Populate form with settings
			((AcquityQSMPrimeControl)PrimeControl).Apply(qsmStartupSettings.parameters);
			((AcquityQSMFlowControl)EquilControl).Apply(qsmStartupSettings.parameters);
		}

		/// <summary>
		/// If an earlier worker is still alive, the stage is set to Null so that worker leaves its
		/// waiting loops, and false is returned without starting a new one; the caller must call
		/// again once the old worker has ended.
		/// </summary>
		public bool RunStartup()
		{
			log.Post(this, "RunStartup() begins");

			// Check if thread is busy
			if (startupThread != null && startupThread.IsAlive)
			{
				StartupStage = (int)Stage.Null;
				return false;
			}

			try
			{
				// Otherwise create and start a thread with the startup method
				startupThread = new Thread(new ThreadStart(StartupProc));
				startupThread.Name = string.Format("Startup Thread - {0}", instId);
				startupThread.Start();

				return true;
			}
			catch (Exception e)
			{
				TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemotenQSM.RunStartup");

				return false;
			}
		}

		public string Settings
		{
			get
			{ return qsmStartupSettings.ToString(); }
			set
			{ qsmStartupSettings.Set(value); }
		}

		public int StartupStage
		{
			get
			{ return (int)startupStage; }
			// Any int is accepted and cast to Stage without a range check; a change is logged
			// first, and an undefined value such as 5 logs as its number.
			set
			{
				if ((int)startupStage != value)
					log.Post(this, string.Format("Changing stage {0} --> {1}", startupStage.ToString(), ((Stage)value).ToString()));

				startupStage = (Stage)value;
			}
		}

		public StState StartupState
		{
			get
			{ return startupState; }
		}

		/// <summary>
		/// Copies the values from both controls into the parameters before Store writes them, so
		/// the file reflects the form; Store also caps maxPressure at 9500.
		/// </summary>
		public void StoreSettings()
		{
			// Retrieve settings from CurrentMethod form
			((AcquityQSMPrimeControl)PrimeControl).Retrieve(qsmStartupSettings.parameters);
			((AcquityQSMFlowControl)EquilControl).Retrieve(qsmStartupSettings.parameters);

			// Save settings
			qsmStartupSettings.Store();
		}
		#endregion IStartup Members

		#region IFormManager2 Members

		/// <summary>
		/// Apart from Instrument and InstrumentId, the IFormManager2 and IFormManager members below
		/// throw NotSupportedException, so only the startup members are usable on this object.
		/// </summary>
		public Panel ControlPanelViewPort(int height, int width)
		{
			throw new NotSupportedException();
		}

		public IParameterControl FlowControl
		{
			get { throw new NotSupportedException(); }
		}

		#endregion

		#region IFormManager Members

		public string[] AdditionalForms
		{
			get { throw new NotSupportedException(); }
		}

		public UserControl ControlPanel
		{
			get { throw new NotSupportedException(); }
		}

		public ICounterControl[] CounterControls
		{
			get { throw new NotSupportedException(); }
		}

		public System.Windows.Forms.TreeNode GetSubSystemNavigatorNode(string configuration)
		{
			throw new NotSupportedException();
		}

		public InstrumentImage Image
		{
			get { throw new NotSupportedException(); }
		}

		public void Initialize(string instrumentId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
		{
			throw new NotSupportedException();
		}

		public Remote.IInstrumentBase Instrument
		{
			get { return iRemoteQSM; }
		}

		public string InstrumentId
		{
			get { return instId; }
		}

		public void LoadForms()
		{
			throw new NotSupportedException();
		}

		public void RegisterCallbacks(ConsoleTreeView navigatorTree)
		{
			throw new NotSupportedException();
		}

		public void SetSystemMenu(Crownwood.DotNetMagic.Menus.MenuControl systemMenu)
		{
			throw new NotSupportedException();
		}

		public void SetSystemToolBar(ConsoleToolBar toolBar)
		{
			throw new NotSupportedException();
		}

		public void ShowForm(string formName)
		{
			throw new NotSupportedException();
		}

		public UserControl StatusControl
		{
			get { throw new NotSupportedException(); }
		}

		public string TopFormNodeName
		{
			get { throw new NotSupportedException(); }
		}

		public void UpdateSystemGui()
		{
			throw new NotSupportedException();
		}

		public bool UseLongName
		{
			set { throw new NotSupportedException(); }
		}

		public bool XmlToText(string xmlIn, out string textOut)
		{
			throw new NotSupportedException();
		}

		#endregion IFormManager Members
	}
}
