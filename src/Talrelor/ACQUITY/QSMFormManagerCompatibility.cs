/*
 * Adapts the QSM startup to the IStartupFormManager protocol by driving a cached remote pump proxy
 * from a worker thread. RunStartup launches StartupProc. StartupProc sends one XML prime command
 * and polls the pump until it is idle, in error or cancelled. It then waits in the Interactive
 * state for AdvanceStartup and finally applies the flow, composition and valve positions.
 * startupStage is the signal shared between threads: the worker polls it once a second, while
 * AdvanceStartup, RunStartup and InterruptStartup write it. RestoreSettings must run before
 * DefaultSettings, StoreSettings, Settings or RunStartup use qsmStartupSettings, and Log must be
 * assigned before any call that posts a message.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.PlotControl;
using Talrelor.ACQUITY.Utilities;
using System.Xml;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Take an old panel and initializes it to work for a new message protocol
	/// </summary>
    public class QSMFormManagerCompatibility: 
        IStartupFormManager, Talrelor.ACQUITY.Remote.IStartup, IFormManager2, IFormManager
    {
        #region Declarations
        /// <summary>
        /// SetState, the StartupStage setter, DefaultSettings and RunStartup post to this log, so
        /// the Log property must be set before any of them runs.
        /// </summary>
        MessageLog log = null;

        /// <summary>
        /// Read through StartupState and changed only by SetState; a full startup moves it
        /// NotStarted, Running, Interactive, Running, NotStarted.
        /// </summary>
        StState startupState = StState.NotStarted;

        /// <summary>
        /// Key for the cached proxy and for the settings store, and part of the worker thread's
        /// name.
        /// </summary>
        string instId = null;
        /// <summary>
        /// Null when no proxy is cached under the id or the cached object does not implement
        /// IRemoteQSM; PrimeControl then falls back to single-position valves.
        /// </summary>
        IRemoteQSM iRemoteQSM = null;

        // stage: 1 means priming control is active, 2 means the equilibration control is active
        private enum Stage : int { Null = 0, Priming = 1, SettingMethod = 2 }
        /// <summary>
        /// The worker keeps polling only while this is nonzero; writing 0 from any thread ends each
        /// polling loop in StartupProc at its next check.
        /// </summary>
        Stage startupStage = Stage.Null;

        /// <summary>
        /// When true, StartupProc finishes without sending the final flow and valve commands; it is
        /// set through Set("StartupWashColumn", ...).
        /// </summary>
        bool startupWashColumn = false;

        // ref to implement thread
        System.Threading.Thread startupThread = null;
        /// <summary>
        /// Created by RestoreSettings; its parameters object is applied to and retrieved from both
        /// the prime and flow controls.
        /// </summary>
        private CompatQSMStartupSettings qsmStartupSettings = null;

        /// <summary>
        /// Built on first access by PrimeControl and EquilControl and reused after that.
        /// </summary>
        AcquityQSMPrimeControl qsmPrimeControl = null;
        AcquityQSMFlowControl qsmEquilControl = null;
        #endregion
        private QSMFormManagerCompatibility()
        {}

        /// <summary>
        /// This constructor checks to see if a Remote Instrument proxy has 
        /// been cached with the key in instId, and try to retrieve it and cast
        /// it to an IRemoteQSM.  Generic, non-driver software, would work this way
        /// if there is not an instrument reference available at runtime
        /// </summary>
        /// <param name="instId"></param>
        public QSMFormManagerCompatibility(QSMFormManager fm, string id)
        {
            instId = id;
            // The as cast leaves the proxy null rather than throwing when the cached object is of
            // another type.
            iRemoteQSM = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(instId) as IRemoteQSM;
        }

        private void SetState(StState newState)
        {
            // Posts only on an actual change, so repeated calls with the same state add nothing to
            // the log.
            if (startupState != newState)
            {
                log.Post(this,
                    string.Format("In Stage {0}, changing state from {1} to {2}",
                    startupStage.ToString(),
                    startupState.ToString(),
                    newState.ToString()));
                startupState = newState;
            }
        }

        /// <summary>
		/// StartupProc is run as an auxiliary thread of execution.  When started, it will
		/// do the following:
		/// (1) Send a command to the instrument to Prime the solvent lines
		/// (2) Poll the instrument to determine when the prime command has completed
		/// (3) Wait for the user to advance to the next stage
		/// (4) Send commands to the instrument to set the active flow and composition
		/// </summary>
		private void StartupProc()
		{
            CompatQSMStartupParameters p;

			// The stage is set before the state so that the logged transition reads as happening
			// in Priming.
			StartupStage=(int)Stage.Priming;
			SetState(StState.Running);

			try
            {

                p = qsmStartupSettings.parameters;
                // Builds one element per selected line; for example, primeA1 and primeB2 with
                // primeTime 5 give
                // "<Startup><PrimeA1/><PrimeB2/><PrimeTime>5.00</PrimeTime></Startup>".
                string prime = "";
                if (p.primeA1) prime += "<PrimeA1/>";
                if (p.primeA2) prime += "<PrimeA2/>";
                if (p.primeA3) prime += "<PrimeA3/>";
                if (p.primeA4) prime += "<PrimeA4/>";
                if (p.primeA5) prime += "<PrimeA5/>";
                if (p.primeA6) prime += "<PrimeA6/>";
                if (p.primeB1) prime += "<PrimeB1/>";
                if (p.primeB2) prime += "<PrimeB2/>";
                if (p.primeB3) prime += "<PrimeB3/>";
                if (p.primeB4) prime += "<PrimeB4/>";
                if (p.primeB5) prime += "<PrimeB5/>";
                if (p.primeB6) prime += "<PrimeB6/>";
                if (p.primeC1) prime += "<PrimeC1/>";
                if (p.primeC2) prime += "<PrimeC2/>";
                if (p.primeC3) prime += "<PrimeC3/>";
                if (p.primeC4) prime += "<PrimeC4/>";
                if (p.primeC5) prime += "<PrimeC5/>";
                if (p.primeC6) prime += "<PrimeC6/>";
                if (p.primeD1) prime += "<PrimeD1/>";
                if (p.primeD2) prime += "<PrimeD2/>";
                if (p.primeD3) prime += "<PrimeD3/>";
                if (p.primeD4) prime += "<PrimeD4/>";
                if (p.primeD5) prime += "<PrimeD5/>";
                if (p.primeD6) prime += "<PrimeD6/>";
                if (p.primeSealWash) prime += "<PrimeSealWash/>";
                // InvariantInfo keeps the decimal separator a period whatever the operator's
                // culture, and F2 fixes two decimals, so 2.5 becomes 2.50.
                prime += string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<PrimeTime>{0:F2}</PrimeTime>", p.primeTime);
                // PrimeTime is always appended above, so the string is never empty and the command
                // is sent even when no line is selected.
                if (prime.Length > 0)
                    iRemoteQSM.DoCommand("<Startup>" + prime + "</Startup>");

                //  if the flow has been stopped, abort
                if (Globals.stoppedFlow)
                {
                    // The handler below resets the pump through InterruptStartup and returns.
                    throw new StartupInterruptedException("Startup interrupted by stop flow button");
                }

                // wait for the priming to start ticking
                System.Threading.Thread.Sleep(3000);

                // Exits when the pump reports idle or error, or when another thread sets the stage
                // to 0; the stop-flow flag is checked each second.
                while (!iRemoteQSM.IsIdle && !iRemoteQSM.IsError && startupStage != Stage.Null)
                {
                    //  if the flow has been stopped, abort
                    if (Globals.stoppedFlow)
                    {
                        throw new StartupInterruptedException("Startup interrupted by stop flow button");
                    }

                    System.Threading.Thread.Sleep(1000);
                }

                // On error the pump is reset and the stage becomes 0, so the interactive block
                // below is skipped.
                if (iRemoteQSM.IsError)
                    InterruptStartup();

                // The stage is still Priming only when priming ended without a cancel or an error.
                if (startupStage == Stage.Priming)
                {
                    // Interactive tells the caller that AdvanceStartup will now be accepted.
                    SetState(StState.Interactive);

                    // Waits for AdvanceStartup to move the stage to 2, or for a cancel to set it
                    // to 0.
                    while (startupStage != Stage.SettingMethod && startupStage != Stage.Null)
                    {
                        //  if the flow has been stopped, abort
                        if (Globals.stoppedFlow)
                        {
                            throw new StartupInterruptedException("Startup interrupted by stop flow button");
                        }

                        System.Threading.Thread.Sleep(1000);
                    }

                    // A cancel during the wait leaves the stage at 0 and skips the final settings.
                    if (startupStage == Stage.SettingMethod)
                    {
                        if (!startupWashColumn)
                        {
                            // Percentages go in A, B, C, D order, followed by one valve-position
                            // command per solvent.
                            iRemoteQSM.SetFlow(p.finalFlowRate, p.finalPercentA, p.finalPercentB, p.finalPercentC, p.finalPercentD);
                            iRemoteQSM.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A, p.solventSelectionValveAPosition);
                            iRemoteQSM.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B, p.solventSelectionValveBPosition);
                            iRemoteQSM.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C, p.solventSelectionValveCPosition);
                            iRemoteQSM.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, p.solventSelectionValveDPosition);
                        }

                        // Returns to NotStarted once the final settings have been sent, or skipped
                        // for a column wash.
                        SetState(StState.NotStarted);

                    }
                }
            }
            catch(StartupInterruptedException ie)
            {
                // Stop-flow path: trace at Info level, then reset the pump and return, because
                // InterruptStartup has already cleared the stage.
                TraceLog.Write(TraceLevel.Info, "Exception :" + ie.Message, "CompatQSMFormManager.StartupProc");
                InterruptStartup();
                return;
            }
            catch (Exception ee)
            {
                // Other failures are traced, then the pump is reset and the state returns to
                // NotStarted; control falls through to clear the stage.
                TraceLog.Write(TraceLevel.Error, "Exception :" + ee.Message, "CompatQSMFormManager.StartupProc");
                try
                {
                    InterruptStartup();
                }
                catch (Exception re)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + re.Message, "CompatQSMFormManager.StartupProc");
                }
            }

            // Reached on normal completion, after a cancel and after a traced failure; it clears
            // the state and the stage when the run ends.
            SetState(StState.NotStarted);
            StartupStage = (int)Stage.Null;
		}

        #region IFormManager Members

        public System.Windows.Forms.UserControl CharacterizeControl
        {
            get 
            {
                // No characterization control is offered.
                return null;
            }
        }

        public System.Windows.Forms.UserControl EquilControl
        {
            get 
            {
                // Created once and bound to the proxy, which may be null.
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
            // Only the StartupWashColumn key is known; it reads back "true" or "false", and any
            // other name gives null.
            if (parameter == "StartupWashColumn")
                return startupWashColumn ? "true" : "false";
            else
                return null;
        }

        public void LoadSettings()
        {
            // startupSettings is already loaded in Restore()
        }

        public MessageLog Log
        {
            get
            {
                return log;
            }
            set
            {
                log = value;
            }
        }

        public System.Windows.Forms.UserControl PrimeControl
        {
            get 
            {
                // The control is reused, but the valve position counts are reread from the pump
                // configuration on every access.
                if (qsmPrimeControl == null)
                    qsmPrimeControl = new AcquityQSMPrimeControl();
				if(null != iRemoteQSM)
				{
					// PumpConfig is XML whose root holds one position-count child per solvent
					// valve; Convert.ToInt32 parses the text of each child.
					string pumpConfig = iRemoteQSM.PumpConfig;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml( pumpConfig ); 
					XmlNode node = doc.DocumentElement; 
					int numSvsAPos = Convert.ToInt32( node["SolventSelectionValveAPositionCount"].InnerText );
					int numSvsBPos = Convert.ToInt32( node["SolventSelectionValveBPositionCount"].InnerText );
					int numSvsCPos = Convert.ToInt32( node["SolventSelectionValveCPositionCount"].InnerText );
					int numSvsDPos = Convert.ToInt32( node["SolventSelectionValveDPositionCount"].InnerText );
					qsmPrimeControl.SetSolventSelectionValvePositionCounts(numSvsAPos, numSvsBPos, numSvsCPos, numSvsDPos);
				}
				else
				{
					// Without a proxy, each valve is treated as having one position.
					qsmPrimeControl.SetSolventSelectionValvePositionCounts(1,1,1,1);
				}
				return qsmPrimeControl;
            }
        }

        public void Set(string parameter, string value)
        {
            // The match is exact and case-sensitive: only "true" enables the wash, while "True",
            // "1" or null disable it.
            if (parameter == "StartupWashColumn")
                startupWashColumn = (value == "true");
        }

        public void UpdateData(bool readFromForms)
        {
    
        }

        public bool Validate(out string msg)
        {
            msg = "";
            // msg is always empty; the result depends only on the flow control's error flag, so
            // EquilControl must have been created before this runs.
            if (qsmEquilControl.HasError)
                return false;
            else
                return true;
        }

        public System.Xml.XmlDocument doc
        {
            get
            {
                // Returns a new empty document on every read.
                return new XmlDocument();
            }
        }

        #endregion

        #region IStartupFormManager Members

        public bool AdvanceStartup()
        {
            // Accepted only in the Interactive state. From Priming it moves to stage 2 and
            // Running, so the worker applies the final settings. From SettingMethod it clears the
            // stage. Any other combination returns false and changes nothing.
            if (StartupState == StState.Interactive)
            {
                switch (startupStage)
                {
                    case Stage.Priming:
                        StartupStage = (int)Stage.SettingMethod;
                        SetState(StState.Running);
                        return true;
                    case Stage.SettingMethod:
                        StartupStage = (int)Stage.Null;
                        return true;
                }
            }

            return false;
        }

        public void DefaultNanoSettings()
        {
        }

        public void DefaultSettings()
        {
            // Needs qsmStartupSettings to exist, which RestoreSettings ensures; the defaults are
            // then pushed into both controls, creating them if needed.
            log.Post(this, "Setting defaults");
            qsmStartupSettings.SetDefaults();
            ((AcquityQSMPrimeControl)this.PrimeControl).Apply(qsmStartupSettings.parameters);
            ((AcquityQSMFlowControl)this.EquilControl).Apply(qsmStartupSettings.parameters);
        }

        public void InterruptStartup()
        {
            // Called by the worker on error or stop flow, and callable from outside. Clearing
            // stoppedFlow keeps the next run from aborting at its first check.
            if (iRemoteQSM != null)
                iRemoteQSM.ResetPump();
            SetState(StState.NotStarted);
            StartupStage = (int)Stage.Null;
            Globals.stoppedFlow = false;
        }

        public bool LogResult(string functionName, string instrumentName, string context)
        {
            // Always reports success.
            return true;
        }

        public void RestoreSettings()
        {
            // either we have one, or we have a poor GUI which hasn't assigned startupSettings yet...
            // either way, don't wipe a valid configuration just because nothing has been stored
            // in this session.
            if (qsmStartupSettings == null)
            {
                // Created at most once per manager, so an existing instance is kept and only
                // reloaded.
                qsmStartupSettings = new CompatQSMStartupSettings(instId);
            }
            // Restore runs before Apply so that the controls show the stored values.
            qsmStartupSettings.Restore();
            ((AcquityQSMPrimeControl)this.PrimeControl).Apply(qsmStartupSettings.parameters);
            ((AcquityQSMFlowControl)this.EquilControl).Apply(qsmStartupSettings.parameters);
        }

        public bool RunStartup()
        {
            log.Post(this, "RunStartup() begins");
            // Only one worker runs per manager. While one is alive, this call sets the stage to 0
            // so its loops end, and returns false without starting another.
            if (startupThread != null && startupThread.IsAlive)
            {
                // tickle the startup
                StartupStage = (int)Stage.Null;
                return false;
            }

            // A Stop flow given before this run must not abort it.
            Globals.stoppedFlow = false;

            // start up thread to monitor pump
            try
            {
                // created thread based on StartupThread method
                startupThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartupProc));
                // The thread name carries the instrument id for tracing.
                startupThread.Name = string.Format("Startup Thread - {0}", instId);
                startupThread.Start();
                return true;
            }
            catch (Exception e)
            {
                // A failure to create or start the thread is traced and reported as false.
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemotenQSM.RunStartup");
                return false;
            }
        }

        public string Settings
        {
            get
            {
                // getter returns the current XML string representing the settings on the current GUI
                string returnVal = null;
                // The XML text comes from qsmStartupSettings, so RestoreSettings must have run
                // first.
                returnVal = qsmStartupSettings.ToString();
                return returnVal;
            }
            set
            {
                // setter passes the incoming XML string to Set() where it is expected to be parsed and used
                // (if valid) to modify the current GUI.
                qsmStartupSettings.Set(value);
            }
        }

        public int StartupStage
        {
            get
            {
                // The stage is exposed as 0, 1 or 2; the setter casts any int to Stage and logs
                // only when the value changes.
                return (int)startupStage;
            }
            set
            {
                if ((int)startupStage != value)
                    log.Post(this, string.Format("Changing stage {0} --> {1}",
                        startupStage.ToString(), ((Stage) value).ToString()));
                startupStage = (Stage) value;
            }
        }

        public StState StartupState
        {
            get
            {
                return startupState;
            }
        }

        public void StoreSettings()
        {
            ((AcquityQSMPrimeControl)this.PrimeControl).Retrieve(qsmStartupSettings.parameters);
            ((AcquityQSMFlowControl)this.EquilControl).Retrieve(qsmStartupSettings.parameters);
            qsmStartupSettings.Store();
        }

        public System.Windows.Forms.Panel ControlPanelViewPort(
            int height, int width)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IParameterControl FlowControl
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        #endregion

        #region IFormManager Members

        public string[] AdditionalForms
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public System.Windows.Forms.UserControl ControlPanel
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public ICounterControl[] CounterControls
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public System.Windows.Forms.TreeNode GetSubSystemNavigatorNode(string configuration)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public InstrumentImage Image
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void Initialize(string instrumentId, System.Windows.Forms.Form mdiParentForm, System.EventHandler showSystemHandler, System.EventHandler showPageHandler)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Talrelor.ACQUITY.Remote.IInstrumentBase Instrument
        {
            // May be null when no matching proxy was cached.
            get { return iRemoteQSM; }
        }

        public string InstrumentId
        {
            get { return instId; }
        }

        public void LoadForms()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RegisterCallbacks(ConsoleTreeView navigatorTree)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetSystemMenu(Crownwood.DotNetMagic.Menus.MenuControl systemMenu)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetSystemToolBar(ConsoleToolBar toolBar)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ShowForm(string formName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Windows.Forms.UserControl StatusControl
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string TopFormNodeName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void UpdateSystemGui()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UseLongName
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public bool XmlToText(string xmlIn, out string textOut)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
