/*
 * Shows a pump's live status page and routes the user's commands to the pump through an
 * IRemoteQSM. The constructor that takes a remote builds the layout, reads the pump configuration
 * XML to decide which solvent labels are clickable, adds the menu and toolbar, and sets up a
 * polling thread that ticks once a second. On each tick the thread raises RealTimeThreadEvent to
 * fetch the status XML, then DisplayStatusDataEvent parses it into the flow, composition,
 * pressure, ripple, LED, state and alarm fields and into the running-function flags that some menu
 * handlers read. Activated and Deactivate turn plot and polling updates on and off and swap the F1
 * help topic, so polling only runs while the form is active. Clicks on the value labels, menu
 * commands and toolbar buttons open dialogs or call the remote directly, and several static
 * helpers are internal so other forms can reuse them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using CommonControl = Talrelor.ACQUITY.CommonForms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.AcquityPlot;
using Talrelor.ACQUITY.Plot;
using RealtimeThread = Talrelor.ACQUITY.AcquityQSMRealtimeThread;


namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Summary description for PumpForm.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AcquityQSMTopForm : ConsoleForm
	{
		/// <summary>
		/// Pump connection set by the second constructor. The menu, toolbar, plot, counter control
		/// and every dialog opened here go through it, and several handlers dereference it without
		/// checking for null.
		/// </summary>
		private IRemoteQSM	iRemoteQSM		= null;
		/// <summary>
		/// Created only by the constructor that takes a remote, which is why Dispose tests it for
		/// null.
		/// </summary>
		private	RealtimeThread	realtimeThread;
		private	DateTime		lastTime		= DateTime.Now;
		/// <summary>
		/// Set on the first Activated so the plot is initialized only once; later activations only
		/// refresh the pressure conversion.
		/// </summary>
		private	bool			initialized		= false;
		/// <summary>
		/// Built by AddToolbar in the constructor and handed out through the ToolBar override; it
		/// stays null when the parameterless constructor is used.
		/// </summary>
		public	ConsoleToolBar	toolbar			= null;
        /// <summary>
        /// The running flags are recomputed from the status Function element on every tick;
        /// leakTestIsRunning makes the leak test menu show a message instead of starting a second
        /// test.
        /// </summary>
        private bool staticLeakTestIsRunning = false;
        private bool dynamicLeakTestIsRunning = false;
        private bool leakTestIsRunning = false;
        private bool degasserTestIsRunning = false;
		/// <summary>
		/// Holds the flow box text from the last status tick.
		/// </summary>
		private string flowRateText				= string.Empty;
		/// <summary>
		/// True while the status Function equals the prime enumeration text.
		/// </summary>
		private bool isPriming					= false;
        /// <summary>
        /// True when the configuration reports more than one position for that solvent line. This
        /// decides whether the label becomes clickable and whether the valve position is appended
        /// to its text.
        /// </summary>
        private bool hasSolventSelectionValveA = false;
        private bool hasSolventSelectionValveB = false;
        private bool hasSolventSelectionValveC = false;
        private bool hasSolventSelectionValveD = false;
        /// <summary>
        /// Valve positions parsed from the status XML on each tick, and only for lines that have a
        /// valve.
        /// </summary>
        private int solventSelectionValveAPosition = 0;
        private int solventSelectionValveBPosition = 0;
        private int solventSelectionValveCPosition = 0;
        private int solventSelectionValveDPosition = 0;
		private ConsoleLabel pumpState;
		private ConsoleLabel label4;
		private ConsoleLabel ventValve;
		private ConsolePanel panel2;
		private ConsoleLabel flowBox;
		private ConsoleLabel solvent2;
		private ConsoleLabel solvent1;
		private ConsoleLabel solvent3;
		private ConsoleLabel solvent4;
		private ConsoleLabel pct1Box;
		private ConsoleLabel pct2Box;
		private ConsoleLabel pct3Box;
		private ConsoleLabel pct4Box;
		private ConsolePanel panel3;
		private ConsoleLabel label5;
		private ConsoleLabel label10;
		private ConsoleLabel label26;
		private ConsoleLabel minRipple;
		private ConsoleLabel maxRipple;
		private ConsoleLabel deltaRipple;
		private ConsoleGroupBox rippleBox;
		private ConsolePanel ledPanel;
		private ConsoleLabel power;
		private ConsoleLabel label1;
		private ConsoleLabel label6;
		private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel pumpPressureBox;
		private ConsoleLabel stateText;
		private ConsoleLabel alarmText;
        /// <summary>
        /// Read by the seal wash menu update, which needs its FilenameRoot to look up the priming
        /// enumeration.
        /// </summary>
        private IdentityInfo identityInfo = Identity.Info();
		/// <summary>
		/// Alarm type from the last error status; -1 means there is no alarm, and then the help
		/// icon click does nothing.
		/// </summary>
		private int alarmID = -1;
        private StatusPlot QSMPlot;
        private ConsoleLabel pressureUnits;
        internal ConsoleStatusLED powerLed;
        private ConsoleLabel flowUnits;
        private AcquityQSMLitersPumpedCounterControl litersPumpedCounterControl;
        internal ConsoleStatusLED statusLed;
		/// <summary>
		/// Filled lazily by the InstrumentID property from the remote's name.
		/// </summary>
		private string instrumentID = "";
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private System.Windows.Forms.PictureBox alarmHelp;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel degasserPressure;
		private ConsoleLabel degasserLabel;
		private ConsoleLabel degasserPressureUnits;
		/// <summary>
		/// Used only to turn the status LedState text into an LED mode. It is created before
		/// InitializeComponent because the status display can use it as soon as polling starts.
		/// </summary>
		private ConsoleStatusLED statusLEDResource;
		/// <summary>
		/// The three help fields hold the help topic that was current when the form was activated,
		/// so Deactivate can put it back.
		/// </summary>
		private String filename;
		private String	keyword;
		private String	chmfilename;
		
		#region InitializeComponent
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds only the designer layout: there is no remote, menu, toolbar or polling thread, so
		/// ToolBar returns null.
		/// </summary>
		public AcquityQSMTopForm()
		{
			try
			{
				if (System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();
				InitializeComponent();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// The order matters here: the remote must be stored before AddMenu and AddToolbar run,
		/// because both read its name, and the polling thread is created last, once every control
		/// it updates exists.
		/// </summary>
		public AcquityQSMTopForm(IRemoteQSM iRemote) 
		{
			try
			{
				statusLEDResource = new ConsoleStatusLED();
				iRemoteQSM = iRemote;
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				TraceLog.Write(System.Diagnostics.TraceLevel.Info, string.Format("instrumentID={0}", instrumentID), "QSM");

				//////////////////////////////
				// Set solvent select buttons
				//////////////////////////////
                String pumpConfig = iRemoteQSM.PumpConfig;
				// The configuration is parsed only when it is non-empty; with no configuration,
				// all four valve flags stay false and no solvent label becomes clickable.
				if( null != pumpConfig && "" != pumpConfig )
				{
					// The elements are read in order A to D. If one is missing or not numeric, the
					// exception stops the reading there: for example, a missing B element leaves A
					// as read and B, C and D false.
					try
					{
						XmlDocument configDoc = new XmlDocument();
						configDoc.LoadXml( pumpConfig );
						XmlNode ConfigNode = configDoc.DocumentElement;

						// A count of 1 means the line has a single fixed inlet, so a valve only
						// counts when there are at least two positions.
						hasSolventSelectionValveA = Convert.ToInt32( ConfigNode["SolventSelectionValveAPositionCount"].InnerText ) > 1 ;
						hasSolventSelectionValveB = Convert.ToInt32( ConfigNode["SolventSelectionValveBPositionCount"].InnerText ) > 1;
						hasSolventSelectionValveC = Convert.ToInt32( ConfigNode["SolventSelectionValveCPositionCount"].InnerText ) > 1;
						hasSolventSelectionValveD = Convert.ToInt32( ConfigNode["SolventSelectionValveDPositionCount"].InnerText ) > 1;
					}
					catch (Exception ex)
					{
						TraceLog.WriteException(ex);
					}
					// The clickable style also works as a flag: SetFlow reads it back and ignores
					// clicks on solvent labels that do not have it.
					if ( hasSolventSelectionValveA )	
						solvent1.ConsoleFontStyle = FontStyleType.ClickableLabel;
					if ( hasSolventSelectionValveB )	
						solvent2.ConsoleFontStyle = FontStyleType.ClickableLabel;
					if ( hasSolventSelectionValveC )	
						solvent3.ConsoleFontStyle = FontStyleType.ClickableLabel;
					if ( hasSolventSelectionValveD )	
						solvent4.ConsoleFontStyle = FontStyleType.ClickableLabel;
				}
				// Set after InitializeComponent, because the designer code sets XAxisLabel to
				// null.
				QSMPlot.XAxisLabel = Resources.GetString( "TopForm_GraphTimeUnits" );
				litersPumpedCounterControl.RemoteQSM = iRemoteQSM;
				// The menu is kept in topMenu and styled below, after it has been added to the
				// form.
				topMenu = AddMenu(this, iRemote);
                toolbar = AddToolbar(this);
				topMenu.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.ControlPanel);
				ConsoleStyles.ChangeFont(topMenu, FontStyleType.TopFormText);
				ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.ControlPanel);
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.ControlPanel);
				ConsoleStyles.ChangeBackground(QSMPlot, BackgroundStyleType.Control);
				ConsoleStyles.ChangeFont(this, FontStyleType.TopFormText);

				
				// Polling starts disabled in effect: PumpForm_Activated sets EnableUpdates, so
				// status only flows while the form is active.
				realtimeThread = new RealtimeThread(this);
				realtimeThread.PollingIntervalMs = 1000;	// 1 times a sec
				// RealTimeThreadEvent supplies the status object, and DisplayStatusDataEvent
				// receives it for display.
				realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);	
			}
			catch (Exception ex)
			{
				// Any failure is logged and the form is left partly set up; for example, an
				// exception before the thread is created leaves realtimeThread null.
				TraceLog.WriteException(ex);
			}
		}

		#endregion InitializeComponent
		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Plot and thread updates are stopped and the handlers detached before the base
				// dispose, so a pending tick does not write into disposed controls. Removing a
				// newly created delegate works because delegates compare equal by target and
				// method.
				QSMPlot.EnableUpdates = false;
				if (null != realtimeThread)
				{
					realtimeThread.EnableUpdates = false;
					realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
					realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
				}
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				// Exceptions during disposal, including those from the base, are swallowed by the
				// empty catch below.
				base.Dispose( disposing );
			}
			catch(Exception){}
		}

		#endregion Dispose

        /// <summary>
        /// Exposes the toolbar that AddToolbar built for this form.
        /// </summary>
        public override ConsoleToolBar ToolBar
        {
            get
            {
                return toolbar;
            }
        }
		#region initializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMTopForm));
this.pumpState = new CommonControl.ConsoleLabel();
this.QSMPlot = new Talrelor.ACQUITY.StatusPlot();
this.ledPanel = new CommonControl.ConsolePanel();
this.power = new CommonControl.ConsoleLabel();
this.statusLed = new CommonControl.ConsoleStatusLED();
this.powerLed = new CommonControl.ConsoleStatusLED();
this.label4 = new CommonControl.ConsoleLabel();
this.ventValve = new CommonControl.ConsoleLabel();
this.panel2 = new CommonControl.ConsolePanel();
this.degasserPressureUnits = new CommonControl.ConsoleLabel();
this.degasserPressure = new CommonControl.ConsoleLabel();
this.degasserLabel = new CommonControl.ConsoleLabel();
this.solvent4 = new CommonControl.ConsoleLabel();
this.solvent3 = new CommonControl.ConsoleLabel();
this.solvent2 = new CommonControl.ConsoleLabel();
this.solvent1 = new CommonControl.ConsoleLabel();
this.consoleLabel4 = new CommonControl.ConsoleLabel();
this.consoleLabel1 = new CommonControl.ConsoleLabel();
this.pct4Box = new CommonControl.ConsoleLabel();
this.pct3Box = new CommonControl.ConsoleLabel();
this.label6 = new CommonControl.ConsoleLabel();
this.label1 = new CommonControl.ConsoleLabel();
this.flowBox = new CommonControl.ConsoleLabel();
this.pressureUnits = new CommonControl.ConsoleLabel();
this.pct1Box = new CommonControl.ConsoleLabel();
this.pct2Box = new CommonControl.ConsoleLabel();
this.flowUnits = new CommonControl.ConsoleLabel();
this.consoleLabel2 = new CommonControl.ConsoleLabel();
this.pumpPressureBox = new CommonControl.ConsoleLabel();
this.panel3 = new CommonControl.ConsolePanel();
this.rippleBox = new CommonControl.ConsoleGroupBox();
this.label5 = new CommonControl.ConsoleLabel();
this.minRipple = new CommonControl.ConsoleLabel();
this.label10 = new CommonControl.ConsoleLabel();
this.maxRipple = new CommonControl.ConsoleLabel();
this.deltaRipple = new CommonControl.ConsoleLabel();
this.label26 = new CommonControl.ConsoleLabel();
this.consoleLabel3 = new CommonControl.ConsoleLabel();
this.stateText = new CommonControl.ConsoleLabel();
this.alarmText = new CommonControl.ConsoleLabel();
this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
this.alarmHelp = new System.Windows.Forms.PictureBox();
this.litersPumpedCounterControl = new Talrelor.ACQUITY.AcquityQSMLitersPumpedCounterControl();
((System.ComponentModel.ISupportInitialize)(this.pumpState)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
this.ledPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.ventValve)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
this.panel2.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.degasserPressureUnits)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.degasserLabel)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.solvent4)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.solvent3)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pct4Box)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pct3Box)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.flowUnits)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
this.panel3.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.rippleBox)).BeginInit();
this.rippleBox.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.minRipple)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.maxRipple)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.alarmText)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.litersPumpedCounterControl)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
this.SuspendLayout();
// 
// pumpState
// 
this.pumpState.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.pumpState.ConsoleBackStyle = CommonControl.BackgroundStyleType.ControlPanel;
this.pumpState.ConsoleFontStyle = CommonControl.FontStyleType.GroupBoxText;
this.pumpState.DecimalPlaces = -1;
this.pumpState.Exclusive = false;
this.pumpState.Font = new System.Drawing.Font("Tahoma", 8.25F);
this.pumpState.ForeColor = System.Drawing.Color.Navy;
this.pumpState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pumpState, "pumpState");
this.pumpState.Name = "pumpState";
this.pumpState.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pumpState.Offline = false;
this.pumpState.TabIndex = 67;
this.pumpState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.pumpState.WordWrap = false;
// 
// QSMPlot
// 
this.QSMPlot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
this.QSMPlot.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.QSMPlot.ChannelsToShowOnInit = null;
this.QSMPlot.Cursor = System.Windows.Forms.Cursors.Default;
this.QSMPlot.EnableUpdates = true;
this.QSMPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
this.QSMPlot.FullMenu = true;
this.QSMPlot.GridLinesPerMinorTick = false;
this.QSMPlot.GridLineStyle = "NONE";
this.QSMPlot.HoverTimePause = 5000;
this.QSMPlot.HoverTimeStart = 1500;
this.QSMPlot.InitialXml = null;
this.QSMPlot.InWindowForm = false;
resources.ApplyResources(this.QSMPlot, "QSMPlot");
this.QSMPlot.MaxPoints = 2000;
this.QSMPlot.Name = "QSMPlot";
this.QSMPlot.PenDataLine1 = System.Drawing.Color.MediumBlue;
this.QSMPlot.PenDataLine10 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine2 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine3 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine4 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine5 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine6 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine7 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine8 = System.Drawing.Color.Blue;
this.QSMPlot.PenDataLine9 = System.Drawing.Color.Blue;
this.QSMPlot.PlotId = null;
this.QSMPlot.PlotImagePath = null;
this.QSMPlot.PlotLabel = "";
this.QSMPlot.PropPage = null;
this.QSMPlot.SampleInterval = 0.001666667F;
this.QSMPlot.SampleIntervalMs = 100;
this.QSMPlot.SelectedGrobId = "";
this.QSMPlot.SessionId = null;
this.QSMPlot.StartTime = 0F;
this.QSMPlot.StoreDrawDefInIso = true;
this.QSMPlot.SystemName = null;
this.QSMPlot.TabIndex = 11;
this.QSMPlot.UseScrollBars = false;
this.QSMPlot.VisibleChromatogramsXml = "";
this.QSMPlot.WindowMinutes = 10;
this.QSMPlot.XAxisLabel = null;
this.QSMPlot.YAxisLabel = "AU";
// 
// ledPanel
// 
this.ledPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.ledPanel.ConsoleBackStyle = CommonControl.BackgroundStyleType.ControlPanel;
this.ledPanel.ConsoleFontStyle = CommonControl.FontStyleType.Standard;
this.ledPanel.Controls.Add(this.pumpState);
this.ledPanel.Controls.Add(this.power);
this.ledPanel.Controls.Add(this.statusLed);
this.ledPanel.Controls.Add(this.powerLed);
this.ledPanel.Exclusive = false;
this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
this.ledPanel.ForeColor = System.Drawing.Color.Red;
resources.ApplyResources(this.ledPanel, "ledPanel");
this.ledPanel.Name = "ledPanel";
this.ledPanel.Offline = false;
this.ledPanel.RoundedCorners = true;
this.ledPanel.TabIndex = 72;
this.ledPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
// 
// power
// 
this.power.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.power.ConsoleBackStyle = CommonControl.BackgroundStyleType.ControlPanel;
this.power.ConsoleFontStyle = CommonControl.FontStyleType.GroupBoxText;
this.power.DecimalPlaces = -1;
this.power.Exclusive = false;
this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
this.power.ForeColor = System.Drawing.Color.Navy;
this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.power, "power");
this.power.Name = "power";
this.power.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.power.Offline = false;
this.power.TabIndex = 74;
this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.power.WordWrap = false;
// 
// statusLed
// 
resources.ApplyResources(this.statusLed, "statusLed");
this.statusLed.Mode = CommonControl.LED.Mode.Off;
this.statusLed.Name = "statusLed";
this.statusLed.TabIndex = 167;
this.statusLed.TabStop = false;
// 
// powerLed
// 
resources.ApplyResources(this.powerLed, "powerLed");
this.powerLed.Mode = CommonControl.LED.Mode.Off;
this.powerLed.Name = "powerLed";
this.powerLed.TabIndex = 168;
// 
// label4
// 
this.label4.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label4.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label4.ConsoleFontStyle = CommonControl.FontStyleType.ControlLabelText;
this.label4.DecimalPlaces = -1;
this.label4.Exclusive = false;
this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label4.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label4, "label4");
this.label4.Name = "label4";
this.label4.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label4.Offline = false;
this.label4.TabIndex = 74;
this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.label4.WordWrap = false;
// 
// ventValve
// 
this.ventValve.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.ventValve.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.ventValve.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.ventValve.Cursor = System.Windows.Forms.Cursors.Arrow;
this.ventValve.DecimalPlaces = -1;
this.ventValve.Exclusive = false;
this.ventValve.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.ventValve.ForeColor = System.Drawing.Color.Silver;
this.ventValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.ventValve, "ventValve");
this.ventValve.Name = "ventValve";
this.ventValve.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.ventValve.Offline = true;
this.ventValve.TabIndex = 75;
this.ventValve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.ventValve.WordWrap = false;
this.ventValve.Click += new System.EventHandler(this.SetFlow);
// 
// panel2
// 
this.panel2.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.panel2.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.panel2.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelText;
this.panel2.Controls.Add(this.degasserPressureUnits);
this.panel2.Controls.Add(this.degasserPressure);
this.panel2.Controls.Add(this.degasserLabel);
this.panel2.Controls.Add(this.solvent4);
this.panel2.Controls.Add(this.solvent3);
this.panel2.Controls.Add(this.solvent2);
this.panel2.Controls.Add(this.solvent1);
this.panel2.Controls.Add(this.consoleLabel4);
this.panel2.Controls.Add(this.consoleLabel1);
this.panel2.Controls.Add(this.pct4Box);
this.panel2.Controls.Add(this.pct3Box);
this.panel2.Controls.Add(this.label6);
this.panel2.Controls.Add(this.label1);
this.panel2.Controls.Add(this.flowBox);
this.panel2.Controls.Add(this.pressureUnits);
this.panel2.Controls.Add(this.pct1Box);
this.panel2.Controls.Add(this.pct2Box);
this.panel2.Controls.Add(this.flowUnits);
this.panel2.Controls.Add(this.label4);
this.panel2.Controls.Add(this.ventValve);
this.panel2.Controls.Add(this.consoleLabel2);
this.panel2.Controls.Add(this.pumpPressureBox);
this.panel2.Exclusive = false;
this.panel2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
this.panel2.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.panel2, "panel2");
this.panel2.Name = "panel2";
this.panel2.Offline = false;
this.panel2.RoundedCorners = true;
this.panel2.TabIndex = 77;
// 
// degasserPressureUnits
// 
this.degasserPressureUnits.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.degasserPressureUnits.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.degasserPressureUnits.ConsoleFontStyle = CommonControl.FontStyleType.ControlLabelText;
this.degasserPressureUnits.DecimalPlaces = -1;
this.degasserPressureUnits.Exclusive = false;
this.degasserPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.degasserPressureUnits.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.degasserPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.degasserPressureUnits, "degasserPressureUnits");
this.degasserPressureUnits.Name = "degasserPressureUnits";
this.degasserPressureUnits.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.degasserPressureUnits.Offline = false;
this.degasserPressureUnits.TabIndex = 177;
this.degasserPressureUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.degasserPressureUnits.WordWrap = false;
// 
// degasserPressure
// 
this.degasserPressure.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.degasserPressure.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.degasserPressure.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabelGrayReadOnly;
this.degasserPressure.DecimalPlaces = 2;
this.degasserPressure.Exclusive = false;
this.degasserPressure.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.degasserPressure.ForeColor = System.Drawing.Color.Silver;
this.degasserPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.degasserPressure, "degasserPressure");
this.degasserPressure.Name = "degasserPressure";
this.degasserPressure.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.degasserPressure.Offline = true;
this.degasserPressure.TabIndex = 176;
this.degasserPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.degasserPressure.WordWrap = false;
// 
// degasserLabel
// 
this.degasserLabel.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.degasserLabel.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.degasserLabel.ConsoleFontStyle = CommonControl.FontStyleType.ControlLabelText;
this.degasserLabel.DecimalPlaces = -1;
this.degasserLabel.Exclusive = false;
this.degasserLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.degasserLabel.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.degasserLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.degasserLabel, "degasserLabel");
this.degasserLabel.Name = "degasserLabel";
this.degasserLabel.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.degasserLabel.Offline = false;
this.degasserLabel.TabIndex = 175;
this.degasserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.degasserLabel.WordWrap = false;
// 
// solvent4
// 
this.solvent4.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.solvent4.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.solvent4.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelLabelCyan;
this.solvent4.DecimalPlaces = -1;
this.solvent4.Exclusive = false;
this.solvent4.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.solvent4.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.solvent4, "solvent4");
this.solvent4.Name = "solvent4";
this.solvent4.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.solvent4.Offline = false;
this.solvent4.TabIndex = 174;
this.solvent4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.solvent4.WordWrap = false;
this.solvent4.Click += new System.EventHandler(this.SetFlow);
// 
// solvent3
// 
this.solvent3.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.solvent3.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.solvent3.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelLabelCyan;
this.solvent3.DecimalPlaces = -1;
this.solvent3.Exclusive = false;
this.solvent3.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.solvent3.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.solvent3, "solvent3");
this.solvent3.Name = "solvent3";
this.solvent3.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.solvent3.Offline = false;
this.solvent3.TabIndex = 173;
this.solvent3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.solvent3.WordWrap = false;
this.solvent3.Click += new System.EventHandler(this.SetFlow);
// 
// solvent2
// 
this.solvent2.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.solvent2.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.solvent2.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelLabelCyan;
this.solvent2.DecimalPlaces = -1;
this.solvent2.Exclusive = false;
this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.solvent2.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.solvent2, "solvent2");
this.solvent2.Name = "solvent2";
this.solvent2.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.solvent2.Offline = false;
this.solvent2.TabIndex = 172;
this.solvent2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.solvent2.WordWrap = false;
this.solvent2.Click += new System.EventHandler(this.SetFlow);
// 
// solvent1
// 
this.solvent1.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.solvent1.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.solvent1.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelLabelCyan;
this.solvent1.DecimalPlaces = -1;
this.solvent1.Exclusive = false;
this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.solvent1.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.solvent1, "solvent1");
this.solvent1.Name = "solvent1";
this.solvent1.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.solvent1.Offline = false;
this.solvent1.TabIndex = 171;
this.solvent1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.solvent1.WordWrap = false;
this.solvent1.Click += new System.EventHandler(this.SetFlow);
// 
// consoleLabel4
// 
this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.consoleLabel4.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.consoleLabel4.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.consoleLabel4.DecimalPlaces = -1;
this.consoleLabel4.Exclusive = false;
this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.consoleLabel4.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
this.consoleLabel4.Name = "consoleLabel4";
this.consoleLabel4.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.consoleLabel4.Offline = false;
this.consoleLabel4.TabIndex = 170;
this.consoleLabel4.WordWrap = false;
// 
// consoleLabel1
// 
this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.consoleLabel1.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.consoleLabel1.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.consoleLabel1.DecimalPlaces = -1;
this.consoleLabel1.Exclusive = false;
this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
this.consoleLabel1.Name = "consoleLabel1";
this.consoleLabel1.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.consoleLabel1.Offline = false;
this.consoleLabel1.TabIndex = 169;
this.consoleLabel1.WordWrap = false;
// 
// pct4Box
// 
this.pct4Box.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pct4Box.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pct4Box.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.pct4Box.Cursor = System.Windows.Forms.Cursors.Arrow;
this.pct4Box.DecimalPlaces = 1;
this.pct4Box.Exclusive = false;
this.pct4Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.pct4Box.ForeColor = System.Drawing.Color.Silver;
this.pct4Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pct4Box, "pct4Box");
this.pct4Box.Name = "pct4Box";
this.pct4Box.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pct4Box.Offline = true;
this.pct4Box.TabIndex = 168;
this.pct4Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.pct4Box.WordWrap = false;
this.pct4Box.Click += new System.EventHandler(this.SetFlow);
// 
// pct3Box
// 
this.pct3Box.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pct3Box.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pct3Box.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.pct3Box.Cursor = System.Windows.Forms.Cursors.Arrow;
this.pct3Box.DecimalPlaces = 1;
this.pct3Box.Exclusive = false;
this.pct3Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.pct3Box.ForeColor = System.Drawing.Color.Silver;
this.pct3Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pct3Box, "pct3Box");
this.pct3Box.Name = "pct3Box";
this.pct3Box.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pct3Box.Offline = true;
this.pct3Box.TabIndex = 167;
this.pct3Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.pct3Box.WordWrap = false;
this.pct3Box.Click += new System.EventHandler(this.SetFlow);
// 
// label6
// 
this.label6.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label6.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label6.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.label6.DecimalPlaces = -1;
this.label6.Exclusive = false;
this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label6.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label6, "label6");
this.label6.Name = "label6";
this.label6.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label6.Offline = false;
this.label6.TabIndex = 126;
this.label6.WordWrap = false;
// 
// label1
// 
this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label1.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label1.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.label1.DecimalPlaces = -1;
this.label1.Exclusive = false;
this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label1.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label1, "label1");
this.label1.Name = "label1";
this.label1.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label1.Offline = false;
this.label1.TabIndex = 125;
this.label1.WordWrap = false;
// 
// flowBox
// 
this.flowBox.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.flowBox.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.flowBox.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.flowBox.Cursor = System.Windows.Forms.Cursors.Arrow;
this.flowBox.DecimalPlaces = 3;
this.flowBox.Exclusive = false;
this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.flowBox.ForeColor = System.Drawing.Color.Silver;
this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.flowBox, "flowBox");
this.flowBox.Name = "flowBox";
this.flowBox.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.flowBox.Offline = true;
this.flowBox.TabIndex = 29;
this.flowBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.flowBox.WordWrap = false;
this.flowBox.Click += new System.EventHandler(this.SetFlow);
// 
// pressureUnits
// 
this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pressureUnits.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pressureUnits.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.pressureUnits.DecimalPlaces = -1;
this.pressureUnits.Exclusive = false;
this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.pressureUnits.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pressureUnits, "pressureUnits");
this.pressureUnits.Name = "pressureUnits";
this.pressureUnits.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pressureUnits.Offline = false;
this.pressureUnits.TabIndex = 38;
this.pressureUnits.WordWrap = false;
// 
// pct1Box
// 
this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pct1Box.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pct1Box.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.pct1Box.Cursor = System.Windows.Forms.Cursors.Arrow;
this.pct1Box.DecimalPlaces = 1;
this.pct1Box.Exclusive = false;
this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.pct1Box.ForeColor = System.Drawing.Color.Silver;
this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pct1Box, "pct1Box");
this.pct1Box.Name = "pct1Box";
this.pct1Box.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pct1Box.Offline = true;
this.pct1Box.TabIndex = 37;
this.pct1Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.pct1Box.WordWrap = false;
this.pct1Box.Click += new System.EventHandler(this.SetFlow);
// 
// pct2Box
// 
this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pct2Box.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pct2Box.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabel;
this.pct2Box.Cursor = System.Windows.Forms.Cursors.Arrow;
this.pct2Box.DecimalPlaces = 1;
this.pct2Box.Exclusive = false;
this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.pct2Box.ForeColor = System.Drawing.Color.Silver;
this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pct2Box, "pct2Box");
this.pct2Box.Name = "pct2Box";
this.pct2Box.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pct2Box.Offline = true;
this.pct2Box.TabIndex = 36;
this.pct2Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.pct2Box.WordWrap = false;
this.pct2Box.Click += new System.EventHandler(this.SetFlow);
// 
// flowUnits
// 
this.flowUnits.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.flowUnits.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.flowUnits.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.flowUnits.DecimalPlaces = -1;
this.flowUnits.Exclusive = false;
this.flowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.flowUnits.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.flowUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.flowUnits, "flowUnits");
this.flowUnits.Name = "flowUnits";
this.flowUnits.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.flowUnits.Offline = false;
this.flowUnits.TabIndex = 52;
this.flowUnits.WordWrap = false;
// 
// consoleLabel2
// 
this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.consoleLabel2.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.consoleLabel2.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelText;
this.consoleLabel2.DecimalPlaces = -1;
this.consoleLabel2.Exclusive = false;
this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
this.consoleLabel2.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
this.consoleLabel2.Name = "consoleLabel2";
this.consoleLabel2.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.consoleLabel2.Offline = false;
this.consoleLabel2.TabIndex = 160;
this.consoleLabel2.WordWrap = false;
// 
// pumpPressureBox
// 
this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.pumpPressureBox.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.pumpPressureBox.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabelGrayReadOnly;
this.pumpPressureBox.DecimalPlaces = 0;
this.pumpPressureBox.Exclusive = false;
this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.pumpPressureBox.ForeColor = System.Drawing.Color.Silver;
this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
this.pumpPressureBox.Name = "pumpPressureBox";
this.pumpPressureBox.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.pumpPressureBox.Offline = true;
this.pumpPressureBox.TabIndex = 160;
this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
this.pumpPressureBox.WordWrap = false;
// 
// panel3
// 
this.panel3.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.panel3.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.panel3.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelText;
this.panel3.Controls.Add(this.rippleBox);
this.panel3.Controls.Add(this.consoleLabel3);
this.panel3.Controls.Add(this.litersPumpedCounterControl);
this.panel3.Exclusive = false;
this.panel3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
this.panel3.ForeColor = System.Drawing.Color.SlateGray;
resources.ApplyResources(this.panel3, "panel3");
this.panel3.Name = "panel3";
this.panel3.Offline = false;
this.panel3.RoundedCorners = true;
this.panel3.TabIndex = 133;
// 
// rippleBox
// 
this.rippleBox.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.rippleBox.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.rippleBox.ConsoleFontStyle = CommonControl.FontStyleType.ControlLabelText;
this.rippleBox.Controls.Add(this.label5);
this.rippleBox.Controls.Add(this.minRipple);
this.rippleBox.Controls.Add(this.label10);
this.rippleBox.Controls.Add(this.maxRipple);
this.rippleBox.Controls.Add(this.deltaRipple);
this.rippleBox.Controls.Add(this.label26);
this.rippleBox.Exclusive = false;
this.rippleBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.rippleBox.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
resources.ApplyResources(this.rippleBox, "rippleBox");
this.rippleBox.Name = "rippleBox";
this.rippleBox.Offline = false;
this.rippleBox.TabIndex = 131;
this.rippleBox.TabStop = false;
this.rippleBox.ToolTip = "";
// 
// label5
// 
this.label5.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label5.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label5.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.label5.DecimalPlaces = -1;
this.label5.Exclusive = false;
this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label5.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label5, "label5");
this.label5.Name = "label5";
this.label5.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label5.Offline = false;
this.label5.TabIndex = 0;
this.label5.WordWrap = false;
// 
// minRipple
// 
this.minRipple.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.minRipple.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.minRipple.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabelGrayReadOnly;
this.minRipple.DecimalPlaces = 0;
this.minRipple.Exclusive = false;
this.minRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.minRipple.ForeColor = System.Drawing.Color.Silver;
this.minRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.minRipple, "minRipple");
this.minRipple.Name = "minRipple";
this.minRipple.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.minRipple.Offline = true;
this.minRipple.TabIndex = 0;
this.minRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.minRipple.WordWrap = false;
// 
// label10
// 
this.label10.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label10.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label10.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.label10.DecimalPlaces = -1;
this.label10.Exclusive = false;
this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label10.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label10, "label10");
this.label10.Name = "label10";
this.label10.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label10.Offline = false;
this.label10.TabIndex = 0;
this.label10.WordWrap = false;
// 
// maxRipple
// 
this.maxRipple.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.maxRipple.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.maxRipple.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabelGrayReadOnly;
this.maxRipple.DecimalPlaces = 0;
this.maxRipple.Exclusive = false;
this.maxRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.maxRipple.ForeColor = System.Drawing.Color.Silver;
this.maxRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.maxRipple, "maxRipple");
this.maxRipple.Name = "maxRipple";
this.maxRipple.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.maxRipple.Offline = true;
this.maxRipple.TabIndex = 0;
this.maxRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.maxRipple.WordWrap = false;
// 
// deltaRipple
// 
this.deltaRipple.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.deltaRipple.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.deltaRipple.ConsoleFontStyle = CommonControl.FontStyleType.ClickableLabelGrayReadOnly;
this.deltaRipple.DecimalPlaces = 0;
this.deltaRipple.Exclusive = false;
this.deltaRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
this.deltaRipple.ForeColor = System.Drawing.Color.Silver;
this.deltaRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.deltaRipple, "deltaRipple");
this.deltaRipple.Name = "deltaRipple";
this.deltaRipple.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.deltaRipple.Offline = true;
this.deltaRipple.TabIndex = 0;
this.deltaRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
this.deltaRipple.WordWrap = false;
// 
// label26
// 
this.label26.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.label26.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.label26.ConsoleFontStyle = CommonControl.FontStyleType.LabelText;
this.label26.DecimalPlaces = -1;
this.label26.Exclusive = false;
this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
this.label26.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.label26, "label26");
this.label26.Name = "label26";
this.label26.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.label26.Offline = false;
this.label26.TabIndex = 0;
this.label26.WordWrap = false;
// 
// consoleLabel3
// 
this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.consoleLabel3.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.consoleLabel3.ConsoleFontStyle = CommonControl.FontStyleType.ControlPanelText;
this.consoleLabel3.DecimalPlaces = -1;
this.consoleLabel3.Exclusive = false;
this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
this.consoleLabel3.ForeColor = System.Drawing.Color.FromArgb(((byte)(80)), ((byte)(95)), ((byte)(110)));
this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
this.consoleLabel3.Name = "consoleLabel3";
this.consoleLabel3.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.consoleLabel3.Offline = false;
this.consoleLabel3.TabIndex = 160;
this.consoleLabel3.WordWrap = false;
// 
// stateText
// 
this.stateText.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.stateText.ConsoleBackStyle = CommonControl.BackgroundStyleType.ControlPanel;
this.stateText.ConsoleFontStyle = CommonControl.FontStyleType.TopFormLabel;
this.stateText.DecimalPlaces = -1;
this.stateText.Exclusive = false;
this.stateText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
this.stateText.ForeColor = System.Drawing.Color.Navy;
this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.stateText, "stateText");
this.stateText.Name = "stateText";
this.stateText.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.stateText.Offline = false;
this.stateText.TabIndex = 160;
this.stateText.WordWrap = false;
// 
// alarmText
// 
this.alarmText.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.alarmText.ConsoleBackStyle = CommonControl.BackgroundStyleType.ControlPanel;
this.alarmText.ConsoleFontStyle = CommonControl.FontStyleType.TopFormMessageText;
this.alarmText.DecimalPlaces = -1;
this.alarmText.Exclusive = false;
this.alarmText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
this.alarmText.ForeColor = System.Drawing.Color.Red;
this.alarmText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.alarmText, "alarmText");
this.alarmText.Name = "alarmText";
this.alarmText.NumericFormat = CommonControl.ConsoleLabel.NumericFormatEnum.Fixed;
this.alarmText.Offline = false;
this.alarmText.TabIndex = 161;
this.alarmText.WordWrap = false;
// 
// alarmHelp
// 
this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
resources.ApplyResources(this.alarmHelp, "alarmHelp");
this.alarmHelp.Name = "alarmHelp";
this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
this.alarmHelp.TabIndex = 164;
this.alarmHelp.TabStop = false;
this.alarmHelp.Visible = false;
this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
// 
// litersPumpedCounterControl
// 
this.litersPumpedCounterControl.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
this.litersPumpedCounterControl.ConsoleBackStyle = CommonControl.BackgroundStyleType.Control;
this.litersPumpedCounterControl.ConsoleFontStyle = CommonControl.FontStyleType.Standard;
this.litersPumpedCounterControl.CounterValue = 0;
this.litersPumpedCounterControl.Exclusive = false;
this.litersPumpedCounterControl.Font = new System.Drawing.Font("Courier New", 12F);
this.litersPumpedCounterControl.ForeColor = System.Drawing.Color.Red;
resources.ApplyResources(this.litersPumpedCounterControl, "litersPumpedCounterControl");
this.litersPumpedCounterControl.Name = "litersPumpedCounterControl";
this.litersPumpedCounterControl.Offline = false;
this.litersPumpedCounterControl.RemoteQSM = null;
this.litersPumpedCounterControl.TabIndex = 161;
this.litersPumpedCounterControl.Threshold = 0;
// 
// AcquityQSMTopForm
// 
this.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
this.ClientSize = new System.Drawing.Size(640, 480);
this.ControlBox = false;
this.Controls.Add(this.alarmHelp);
this.Controls.Add(this.alarmText);
this.Controls.Add(this.stateText);
this.Controls.Add(this.panel3);
this.Controls.Add(this.panel2);
this.Controls.Add(this.ledPanel);
this.Controls.Add(this.QSMPlot);
this.ForeColor = System.Drawing.SystemColors.InfoText;
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "AcquityQSMTopForm";
this.Tag = "Pump";
this.Deactivate += new System.EventHandler(this.PumpForm_Deactivate);
this.Activated += new System.EventHandler(this.PumpForm_Activated);
((System.ComponentModel.ISupportInitialize)(this.pumpState)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
this.ledPanel.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.ventValve)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
this.panel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.degasserPressureUnits)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.degasserLabel)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.solvent4)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.solvent3)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pct4Box)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pct3Box)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.flowUnits)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
this.panel3.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.rippleBox)).EndInit();
this.rippleBox.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.minRipple)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.maxRipple)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.alarmText)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.litersPumpedCounterControl)).EndInit();
((System.ComponentModel.ISupportInitialize)(this)).EndInit();
this.ResumeLayout(false);

		}

		#endregion initializeComponent

		/// <summary>
		/// Shared click handler for the flow, percent, solvent and vent labels, also reached from
		/// the Set Flow menu. It maps the sender to the box that gets focus in the set flow dialog,
		/// which sends its values to the pump on OK.
		/// </summary>
		private void SetFlow( object sender, System.EventArgs e )
		{
			// Without a remote, clicks do nothing.
			if( null != iRemoteQSM )
			{
				// A solvent label that did not get the clickable style in the constructor has no
				// selection valve, so its click is ignored.
				if ( sender == solvent1 && solvent1.ConsoleFontStyle != FontStyleType.ClickableLabel) return;	
				if ( sender == solvent2 && solvent2.ConsoleFontStyle != FontStyleType.ClickableLabel) return;	
				if ( sender == solvent3 && solvent3.ConsoleFontStyle != FontStyleType.ClickableLabel) return;	
				if ( sender == solvent4 && solvent4.ConsoleFontStyle != FontStyleType.ClickableLabel) return;	

				AcquityQSMFlowForm setFlowForm = new AcquityQSMFlowForm(iRemoteQSM);
				// Flow is the default, so the vent valve label and the menu command, which match
				// no branch below, open the dialog on the flow box.
				AcquityQSMFlowForm.Input initialInput = AcquityQSMFlowForm.Input.Flow;

				if ( sender.Equals(pct1Box) )
					initialInput = AcquityQSMFlowForm.Input.PercentA;
				else if ( sender.Equals(pct2Box) )
					initialInput = AcquityQSMFlowForm.Input.PercentB;
				else if ( sender.Equals(pct3Box) )
					initialInput = AcquityQSMFlowForm.Input.PercentC;
				else if ( sender.Equals(pct4Box) )
					initialInput = AcquityQSMFlowForm.Input.PercentD;
				else if ( sender.Equals(flowBox) )
					initialInput = AcquityQSMFlowForm.Input.Flow;
				else if ( sender.Equals(solvent1) )
					initialInput = AcquityQSMFlowForm.Input.SolventSelectA;
				else if ( sender.Equals(solvent2) )
					initialInput = AcquityQSMFlowForm.Input.SolventSelectB;
				else if ( sender.Equals(solvent3) )
					initialInput = AcquityQSMFlowForm.Input.SolventSelectC;
				else if ( sender.Equals(solvent4) )
					initialInput = AcquityQSMFlowForm.Input.SolventSelectD;

				// The dialog's result is not used here; the next status tick shows whatever the
				// pump now reports.
				setFlowForm.ShowSetFlow(initialInput);
			}
		}

		/// <summary>
		/// Static and internal so other forms can start a wet prime with their own remote; the form
		/// parameter is not used in the body.
		/// </summary>
		internal static void WetPrimeRequested( IRemoteQSM iRemote, AcquityQSMTopForm form )
		{
			try
			{
				if( null != iRemote)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml( iRemote.StatusXml );
					XmlNode root = doc.DocumentElement;
					// The status Function text is compared with the enumeration text from
					// resources. If the pump is already priming, only an information box is shown.
					if (root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionPrime_1002"))
					{
						AcquityMessageBox.Show( Resources.GetString("PumpAlreadyPrimingMessage"), Resources.GetString("AcquityQSMWetPrimeForm_Caption"), 
							MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info );
					}
					else
					{
                        AcquityQSMWetPrimeForm dlg = new AcquityQSMWetPrimeForm(iRemote);
						if( dlg.ShowDialog() == DialogResult.OK)
						{
                            
							// priming lines: a0,b0,c0,d0{6} 	
							bool[] primeALine = new bool[6] {false, false, false, false, false, false};	
							// Six slots per line. A, B and C use only slot 0, while the D line
							// fills all six from the dialog's D1 to D6 choices.
							bool[] primeBLine = new bool[6] {false, false, false, false, false, false};	
							bool[] primeCLine = new bool[6] {false, false, false, false, false, false};	
							bool[] primeD1Line = new bool[6] {false, false, false, false, false, false};	

							primeALine[0] = dlg.primeALine;
							primeBLine[0] = dlg.primeBLine;
							primeCLine[0] = dlg.primeCLine;
							primeD1Line[0] = dlg.primeD1Line;
							primeD1Line[1] = dlg.primeD2Line;
							primeD1Line[2] = dlg.primeD3Line;
							primeD1Line[3] = dlg.primeD4Line;
							primeD1Line[4] = dlg.primeD5Line;
							primeD1Line[5] = dlg.primeD6Line;

							// Servers that pass the compatibility check get PrimePumpEx2, which
							// carries prime-by-line and prime-by-composition settings, the final
							// flow and composition, and the mixer position. Otherwise the older
							// PrimePump gets only the per-line duration and the four line arrays.
							if (AcquityQSMGlobals.Compat(iRemote.Name).IsServer160(true))
							{
								iRemote.PrimePumpEx2( dlg.primeBySolventLine, dlg.primeALine, dlg.primeBLine, dlg.primeCLine, primeD1Line,
															dlg.primeDurationPerLine, 
															dlg.primeByComposition, dlg.primeAPercent, dlg.primeBPercent, dlg.primeCPercent,
															dlg.primeDPercent, dlg.primeDPosition,
															dlg.primeDuration, 
															dlg.finalFlowRate,
															dlg.finalAPercent, dlg.finalBPercent, dlg.finalCPercent,
															dlg.finalDPercent, dlg.finalDPosition,
															(int)dlg.mixerPosition );
							}
							else
							{
								iRemote.PrimePump( dlg.primeDurationPerLine, primeALine, primeBLine, primeCLine, primeD1Line, false );

							}
						}											

					}
				}
			}
			catch( Exception ex )
			{
				// A malformed status, a missing Function element or a failing remote call ends up
				// here and is only logged.
				TraceLog.WriteException( ex );
			}
		}
		
		protected void leakDetectors_Click( object sender, System.EventArgs e )
		{
			// The global parent form must implement IParentForm and be a Form; otherwise these
			// casts throw.
			IParentForm parent = (IParentForm)Globals.theParentForm;
			Form parentForm = (Form)parent;
			LeakDetectorForm leakDetectorForm = new LeakDetectorForm( parentForm );
			leakDetectorForm.ShowDialog();
		}

		private void wetPrimeMenu_Click(object sender, System.EventArgs e)
		{
			WetPrimeRequested(iRemoteQSM, this);
		}

		#region OnMenuItemClicked
		/// <summary>
		/// Collects serial number, firmware version and checksum from the pump configuration, and
		/// client and server versions from the compatibility object, for the module information
		/// dialog. With an empty configuration the three configuration fields stay empty.
		/// </summary>
		private void OnMenuItemClickedAcquityQSMInfo(object sender, EventArgs e)
		{
			String serNum = "", fwVer="", csum="", icsVer="";
			String config = iRemoteQSM.PumpConfig;
			if( null != config && "" != config)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(config);
				XmlNode root = doc.DocumentElement;
				// All four elements must be present, because the XmlNode indexer returns null for
				// a missing child and reading InnerText from it throws.
				serNum = root["SerialNumber"].InnerText;
				fwVer = root["FirmwareVersion"].InnerText;
				csum = root["Checksum"].InnerText;
				icsVer = root["IcsVersion"].InnerText;
			}
			
			String cVer = AcquityQSMGlobals.Compat(iRemoteQSM.Name).ClientVersion;
			String sVer = AcquityQSMGlobals.Compat(iRemoteQSM.Name).ServerVersion;
			// The help topic is switched to the dialog's topic while it is open and set back to
			// the top form topic afterwards; the same pattern is used in the other menu handlers
			// below.
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_ModuleInformation");
			ModuleInformation dlg = new ModuleInformation(serNum, fwVer, csum, cVer, sVer);
			dlg.Text = Resources.GetString("AcquityQSM_ModuleInformationCaption");

			// OK writes the serial number typed in the dialog back to the pump.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				iRemoteQSM.SetSerialNumber(dlg.NewSerialNumber);
			}
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_TopForm");
		}

		private void OnMenuClickPlotProperties(object sender, EventArgs e)
		{
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_PlotProperties");
			// Passes the menu event on to the plot's own properties handler.
			QSMPlot.MenuClickPlotProperties(sender, e);
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_TopForm");
		}

		private void OnMenuClickAutoComplete(object sender, EventArgs e)
		{
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_AutoCompleteComposition");
			// The auto-complete dialog is shown without a remote; its result is not read here.
			AutoComplete dlg = new AutoComplete();
			dlg.ShowDialog();
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_TopForm");
		}

		private void OnMenuClickSaveAs(object sender, EventArgs e)
		{
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_SavePlotFile");
			// Saving the plot file is left to the plot's own handler.
			QSMPlot.MenuClickSaveAs(sender, e);
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_TopForm");
		}

		#endregion

		/// <summary>
		/// Update data in form from the PumpStatusXML string.  This method gets called from
		/// the update thread so must use Invoke() for control updates
		/// </summary>
		/// <param name="oStatusXml"></param>
		protected void realtimeThread_DisplayStatusDataEvent( object oStatusXml )
		{
			// An exception anywhere in the parse ends the update for this tick and leaves labels
			// already written with their new values and later ones with their old values. A state
			// that matches none of the branches below turns both LEDs off and leaves the state and
			// alarm texts as they were.
			try
			{
				//
				// Disable controls if not communicating with the server
				//
				Offline = !InstrumentGlobals <IRemoteQSM>.IsOnline(InstrumentID);
				// Image 1 shows while live updates are on and image 0 while frozen, so the button
				// follows realtimeUpdate_Click on the next tick.
				toolbar.SetButtonImage(ConsoleToolBar.ToolButton.GraphFreezeThaw, (QSMPlot.EnableUpdates) ? 1 : 0);
				toolbar.EnableButton(ConsoleToolBar.ToolButton.GraphFreezeThaw, !Offline);
				if(null != oStatusXml)
				{
					string statusXml = (string) oStatusXml;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(statusXml);
					XmlNode root = doc.DocumentElement;
					XmlNode ledAlarm = root["LedAlarm"];
					// Exclusive is only updated while online and is true only for the exact
					// lowercase text "true".
					if (!Offline) Exclusive = root["IsExclusive"].InnerText == ("true");

					// Each label is reset to its prefix on every tick and then gets the valve
					// position appended; for example, position text 3 shows as the prefix followed
					// by 3, and a line without a valve shows the prefix alone.
					solvent1.Text = Resources.GetString("SolventAPrefix");
					if ( hasSolventSelectionValveA ) 
					{
						solvent1.Text += root["SolventSelectionValveAPosition"].InnerText;
						solventSelectionValveAPosition = Convert.ToInt32(root["SolventSelectionValveAPosition"].InnerText);
					}
					solvent2.Text = Resources.GetString("SolventBPrefix");
					if ( hasSolventSelectionValveB ) 
					{
						solvent2.Text += root["SolventSelectionValveBPosition"].InnerText;
						solventSelectionValveBPosition = Convert.ToInt32(root["SolventSelectionValveBPosition"].InnerText);
					}
					solvent3.Text = Resources.GetString("SolventCPrefix");
					if ( hasSolventSelectionValveC ) 
					{
						solvent3.Text += root["SolventSelectionValveCPosition"].InnerText;
						solventSelectionValveCPosition = Convert.ToInt32(root["SolventSelectionValveCPosition"].InnerText);
					}
					solvent4.Text = Resources.GetString("SolventDPrefix");
					if ( hasSolventSelectionValveD ) 
					{
						solvent4.Text += root["SolventSelectionValveDPosition"].InnerText;
						solventSelectionValveDPosition = Convert.ToInt32(root["SolventSelectionValveDPosition"].InnerText);
					}
					//
					// refresh Flow and Pressure block
					//
					flowBox.Text = root["Flow"].InnerText;
					// Copies the flow text just shown.
					flowRateText = flowBox.Text;
					// Uses the parsed document, so the power LED follows Offline and the status
					// LED follows LedState.
					SetAcquityQSMLeds(this, doc, powerLed, statusLed);
					// Toolbar button states are worked out from the instrument's global state
					// rather than from this document.
					AcquityQSMGlobals.SetPumpButtons(InstrumentID, toolbar);
					pct1Box.Text = root["CompositionA"].InnerText;
					pct2Box.Text = root["CompositionB"].InnerText;
					pct3Box.Text = root["CompositionC"].InnerText;
					pct4Box.Text = root["CompositionD"].InnerText;
					pumpPressureBox.Text = Globals.LocalizePressure(root["Pressure"].InnerText);
                    // The degasser pressure is localized to two decimal places; the pump and
                    // ripple pressures use the default of the helper.
                    degasserPressure.Text = Globals.LocalizePressure(root["DegasserPressure"].InnerText, 2);
					ventValve.Text = root["VentValveState"].InnerText;
					litersPumpedCounterControl.UpdateControl();
                    

					//
					// refresh pressure ripple
					//
					minRipple.Text = Globals.LocalizePressure(root["PressureRippleMin"].InnerText);
					maxRipple.Text = Globals.LocalizePressure(root["PressureRippleMax"].InnerText);
					deltaRipple.Text = Globals.LocalizePressure(root["PressureRippleDelta"].InnerText);

					// Each flag compares the same Function text with a different enumeration, so
					// at most one of them is true on a given tick.
					isPriming = root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionPrime_1002");
					staticLeakTestIsRunning = root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionStaticLeakTest_1003");
					dynamicLeakTestIsRunning = root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionDynamicLeakTest_1004");
					leakTestIsRunning = root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionLeakTest_1011");

					//
					// set stateText and alarmText fields of the Pump controlpanel based on the ICS status
					// 
					if (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5"))
					{
						// Error state: the alarm text and its type come from LedAlarm, and the
						// help icon appears only when the alarm has text.
						stateText.TruncatedText = root["State"].InnerText;
						if (ledAlarm["Text"].InnerText != "")
						{
							alarmText.TruncatedText = ledAlarm["Text"].InnerText;
							// The stored type is what alarmHelp_Click opens help for.
							alarmID = Convert.ToInt16(ledAlarm["TypeValue"].InnerText);
							alarmHelp.Visible = true;
						}
						else
						{
							// An error without alarm text shows a generic message, and the help
							// icon is hidden because there is no alarm topic.
							alarmText.TruncatedText = Resources.GetString("rQSMTopForm_RQSMError");
							alarmHelp.Visible = false;
						}
					}
					else if (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4"))
					{
						// While running, any function other than inject is shown as the function,
						// a delimiter and the function text; inject shows the state alone.
						if (root["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "FunctionInject_1001"))
						{
							String delim = Resources.GetString("StateDelimiter");
							stateText.TruncatedText = root["Function"].InnerText + delim + root["FunctionTextID"].InnerText;
						}
						else
							stateText.TruncatedText = root["State"].InnerText;

						alarmText.TruncatedText = "";
						alarmHelp.Visible = false;
					}
					else if (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0"))
					{
						// While initializing, the function text tells which step is in progress.
						stateText.TruncatedText = root["FunctionTextID"].InnerText;
						alarmText.TruncatedText = "";
						alarmHelp.Visible = false;
					}
					else if (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1"))
					{
						// While idle, only equilibration and automatic prime show text; any other
						// function clears the state text.
						if (root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionEquilibration_1009") ||
							root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionAutomaticPrime_1010"))
							stateText.TruncatedText = root["FunctionTextID"].InnerText;
						else
							stateText.TruncatedText = "";
						alarmText.TruncatedText = "";
						alarmHelp.Visible = false;
					}
					else if (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2"))
					{
						// Getting ready shows the function text for equilibration, automatic prime
						// or the synchronizing-start text, and the state name otherwise.
						if (root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionEquilibration_1009") ||
							root["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionAutomaticPrime_1010"))
							stateText.TruncatedText = root["FunctionTextID"].InnerText;
						else if (root["FunctionTextID"].InnerText == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDSynchronizingStartOfRun_300"))
							stateText.TruncatedText = root["FunctionTextID"].InnerText;
						else
							stateText.TruncatedText = root["State"].InnerText;

						alarmText.TruncatedText = "";
						alarmHelp.Visible = false;
					}
					else
						SetAcquityQSMLeds(this, null, powerLed, statusLed);
				}
			}
			catch ( Exception ex ) 
			{
				// Covers malformed XML and missing elements; the next tick tries again.
				TraceLog.WriteException ( ex );
			} 
		}

		/// <summary>
		/// Runs on every activation: the first one sets up the plot channel, and each one
		/// re-enables updates and refreshes the pressure units and help.
		/// </summary>
		private void PumpForm_Activated(object sender, System.EventArgs e)
		{
			if (!initialized)
			{
				initialized = true;
				string name = identityInfo.InstrumentType;

				// The plot is initialized only when both the global remote and this pump's remote
				// exist; otherwise it stays uninitialized, and the initialized flag keeps this
				// from being tried again.
				if ( ( null != Globals.Remote ) && ( null != iRemoteQSM ))
				{
					name = iRemoteQSM.PumpName;
					
					QSMPlot.FullMenu = false;
					// The plot shows one channel, named by the pump, and converts pressure with
					// the current global units and factor.
					QSMPlot.Initialize(Globals.Remote, new String[] {name}, Globals.PressureUnits, Globals.PressureConversionFactor);
					QSMPlot.ZoomChanged += new Talrelor.ACQUITY.StatusPlot.ZoomChangedEventHandler(this.AcquityQSMPlot_ZoomChanged);
					// Called once by hand so the zoom buttons start in the right state before any
					// zoom happens.
					AcquityQSMPlot_ZoomChanged(QSMPlot, EventArgs.Empty);
				}
			}
			else
			{
				// The pressure units may have changed while another form was active, so the
				// conversion is refreshed on each later activation.
				QSMPlot.SetPressureConversion ( Globals.PressureUnits, Globals.PressureConversionFactor );
			}
			QSMPlot.EnableUpdates = true;
			// Polling runs only while this form is active; Deactivate turns it off again.
			realtimeThread.EnableUpdates = true;
			// The unit labels are redone on each activation to follow any change in the global
			// pressure units.
			LocalizePressureUnits();	
			
			// set F1 Help for the Top form
			F1HelpFilter.GetHelpID( ref filename, ref keyword, ref chmfilename );
			// The help topic saved just before is restored by Deactivate.
			F1HelpFilter.SetDriverHelp( Identity.Info(), this, "HelpID_TopForm");
			
		}

		/// <summary>
		/// Stops plot and status updates and restores the help topic saved in PumpForm_Activated;
		/// the saved fields are only meaningful after an activation.
		/// </summary>
		private void PumpForm_Deactivate(object sender, System.EventArgs e)
		{
			QSMPlot.EnableUpdates = false;
			realtimeThread.EnableUpdates = false;
			// Set F1 Help to what it was when this form was shown
			F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename );

		}

		/// <summary>
		/// this is the realtimethread event method that retrieves the current status of the instrument
		/// </summary>
		/// <param name="statusObject"></param>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			// Set to null before the call, so a failed fetch hands null to the display handler,
			// which then only refreshes the offline state and the toolbar.
			statusObject = null;
			try
			{
				statusObject = InstrumentGlobals <IRemoteQSM>.StatusXml(InstrumentID);
			}
			catch (Exception exp)
			{
				TraceLog.WriteException(exp);
			}
		}  
	
		private void LocalizePressureUnits()
		{
			// The same units string is used for three labels: pump pressure, degasser pressure
			// with its absolute suffix, and the ripple group title.
			string units = Globals.PressureUnits;
			pressureUnits.Text = units;
            degasserPressureUnits.Text = units + Resources.GetString("Schematic_AbsolutePressureSuffix");
			rippleBox.Text = Resources.GetString("TopForm_PressureRipplePrefix") + units + Resources.GetString("Schematic_PressureRippleSuffix");
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// The menu command is not one of the labels, so SetFlow opens the dialog on the flow box.
		/// </summary>
		private void OnMenuSetFlow( object sender, EventArgs e )
		{
			SetFlow( sender, e );
		}

		private void OnMenuStopFlow( object sender, EventArgs e )
		{
			// The global stop flow handler is called with no sender or arguments.
			AcquityQSMGlobals.StopFlow_Click( null, null );
		}

		private void OnMenuResetPump( object sender, EventArgs e )
		{
			// Sends the reset straight to the pump with no confirmation.
			iRemoteQSM.ResetPump();
		}
		
		private void addLog_Click(object sender, System.EventArgs e)
		{
			// The log entry dialog opens with this pump already selected.
			AddLogEntry dlg = new AddLogEntry();
			dlg.SelectedInstrument = iRemoteQSM.Name;
			dlg.ShowDialog();
		}

		private void leakTestMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The flag comes from the last status tick, so a test started in the last second
				// may not be caught yet.
				if (leakTestIsRunning )
				{
					AcquityMessageBox.Show(Resources.GetString("TopForm_LeakTestAlreadyRunning"),Resources.GetString("LeakTest_ReportLeakTest"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info);
				}
				else
				{
					// The test dialog is wrapped together with the remote and run through
					// RequestExWrap.Execute, as are the other configuration dialogs below.
					CoreQSMLeakTest dlg = new CoreQSMLeakTest(iRemoteQSM);
					RequestExWrap rExWrap = new RequestExWrap(dlg, iRemoteQSM);
					rExWrap.Execute();
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private void degasserTestMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern as the leak test, using the degasser test flag.
				if (degasserTestIsRunning)
				{
					AcquityMessageBox.Show(Resources.GetString("TopForm_DegasserTestAlreadyRunning"), Resources.GetString("LeakTest_ReportDegasserTest"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info);
				}
				else
				{
					CoreQSMDegasserHealthCheckTest dlg = new CoreQSMDegasserHealthCheckTest(iRemoteQSM);
					RequestExWrap rExWrap = new RequestExWrap(dlg, iRemoteQSM);
					rExWrap.Execute();
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		protected void washPlungersMenu_Click( object sender, System.EventArgs e )
		{
		    if( null != iRemoteQSM)
		    {
			    // Starts the diagnostic directly, with no dialog or confirmation.
			    iRemoteQSM.RunWashPlungersDiagnostic();
		    }
		}

		// TROUBLESHOOT menu methods
		internal void MenuItemOnlineOffline(object sender, System.EventArgs e)
		{
			// Update handler shared by many menu commands: always enabled in simulation, otherwise
			// enabled only while the remote reports IsAvailable, and disabled when there is no
			// remote.
			if (Globals.Simulation) 
			{
				((MenuCommand)sender).Enabled = true;
			}
			else if (null != iRemoteQSM)
				((MenuCommand)sender).Enabled = iRemoteQSM.IsAvailable;
			else
				((MenuCommand)sender).Enabled = false;
		}

		/// <summary>
		/// Only sets visibility; enabling is left to other handlers.
		/// </summary>
		private void troubleshootMeasureLeakRate_Update( object sender, System.EventArgs e )
		{
			((MenuCommand)sender).Visible = true;
		}

		/// <summary>
		/// The reset command is disabled while the remote reports IsExclusive, and always when
		/// there is no remote.
		/// </summary>
		private void MenuItemNotExclusive(object sender, System.EventArgs e)
		{
			if (null != iRemoteQSM) 
				((MenuCommand)sender).Enabled = !iRemoteQSM.IsExclusive;
			else
				((MenuCommand)sender).Enabled = false;
		}

		/// <summary>
		/// Toggles seal wash priming. If it is not priming, the user is asked to confirm before it
		/// is started; if it is priming, it is stopped without asking. Nothing happens while the
		/// pump is offline or there is no remote.
		/// </summary>
		internal static void SealWashPrimeRequested( IRemoteQSM iRemote )
		{
			try
			{
				if ( null == iRemote ) return;
				if( iRemote.IsOnLine )
				{
					XmlDocument doc = new XmlDocument();
					// This reads PumpStatusXml, which carries the seal wash state, rather than the
					// StatusXml that the polling thread uses.
					doc.LoadXml( iRemote.PumpStatusXml );
					XmlNode root = doc.DocumentElement;
					String sealWashState = root["SealWashPumpState"].InnerText;

					IdentityInfo identityInfo = Identity.Info();
					String prime = AcquityResources.GetICSEnumeration( identityInfo.FilenameRoot, "tSealWashPumpState", "SealWashPumpStatePriming_2" );

					bool onOff = ((sealWashState == prime));
					
					if( !onOff){			
                        String filename = string.Empty;
                        string keyword = string.Empty;
                        string chmfilename = string.Empty;
                        
                        // The message box sets its own help topic, so the current one is saved
                        // here and restored after the box closes.
                        F1HelpFilter.GetHelpID( ref filename, ref keyword, ref chmfilename );

					    if( AcquityMessageBox.Show( Resources.GetString("QSMControlPanel_StartSealWashPrimeMessage"),  Resources.GetString("QSMControlPanel_PrimeSealWashCaption"),
						    MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question,
						    Identity.Info(), "HelpID_PrimeSealWash" ) == DialogResult.Yes) 
					    {
							iRemote.SetSealWash( true );
					    }

                        F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
									
					}else{
							// Already priming, so the same command turns seal wash off.
							iRemote.SetSealWash( false );
					}

				}
			}
			catch( Exception ex )
			{
				TraceLog.WriteException( ex );
			}
		}

		protected void sealWashPrimeMenu_Click( object sender, System.EventArgs e )
		{
			// Uses this form's remote for the shared static helper.
			SealWashPrimeRequested( iRemoteQSM );
		}

		//SealWash
		private void sealWashPrimeMenu_Update( object sender, EventArgs e )
		{
			//Pump SealWashPumpState: Priming (True) or Standby (False)
			if( null != iRemoteQSM.PumpStatusXml)
			{
				// The check mark mirrors the seal wash state, because the status is parsed again
				// each time the menu is updated; a null status leaves the check mark unchanged.
				XmlDocument doc = new XmlDocument();
				doc.LoadXml( iRemoteQSM.PumpStatusXml );
				XmlNode root = doc.DocumentElement;
				String sealWashState = root["SealWashPumpState"].InnerText;
				String prime = AcquityResources.GetICSEnumeration( identityInfo.FilenameRoot, "tSealWashPumpState", "SealWashPumpStatePriming_2" );

				// Checked while the reported state equals the priming enumeration text, and
				// unchecked for any other state.
				bool onOff = (sealWashState == prime);

				MenuCommand mi = sender as MenuCommand;
				mi.Checked = onOff;
			}
		}

		internal static void ControlSpargeRequested( IRemoteQSM iRemote )
		{
			try
			{
                
			}
			catch( Exception ex )
			{
				TraceLog.WriteException( ex );
			}
		}
		private void plungerManualCtrl_Click( object sender, System.EventArgs e )
		{
			try
			{
				// Opens the modal manual plunger control dialog for this pump; errors are only
				// logged.
				AcquityQSMManualPlungerCtrl parent = new AcquityQSMManualPlungerCtrl(iRemoteQSM);
				parent.ShowDialog();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}


		protected void troubleshootResetNVRam_Click( object sender, System.EventArgs e ) 
		{
			// The reset is confirmed with a warning box first, and afterwards the user is told to
			// cycle power.
			if( null != iRemoteQSM)
			{
				string resetWarning = Resources.GetString("ResetNVRam_Warning");
				if( AcquityMessageBox.Show( 2, resetWarning, Resources.GetString("ResetNVRam_Caption"),
					MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Warning) == DialogResult.Yes) 
				{
					iRemoteQSM.ResetNVRam();
					string cyclePower = Resources.GetString("ResetNVRam_CyclePower");
					AcquityMessageBox.Show( cyclePower,  Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info );
				}
			}
		}

		/// <summary>
		/// Visible only in service mode; used for the NVRAM reset entry and its separator.
		/// </summary>
		private void serviceModeOnly_Visable( object sender, System.EventArgs e) 
		{
			((MenuCommand)sender).Visible = Globals.isServiceMode;
		}

		private void configLeakDetector_Click( object sender, System.EventArgs e )
		{

		}


		#region Care and Feeding

		/// <summary>
		/// Create the toolbar for the main form.
		/// </summary>
		/// <param name="f">The main form.</param>
		/// <returns>The ToolBar assigned to the main form.</returns>
		public ConsoleToolBar AddToolbar(Form f)
		{
			// The form itself gets the graph buttons: freeze/thaw, zoom window and zoom out. Any
			// other form gets only set flow, stop flow and return home.
			ConsoleToolBar toolbar;
			if (f is AcquityQSMTopForm)
			{
				toolbar = new ConsoleToolBar(
				Size,
				new ConsoleToolBar.ToolButton[] 
								{ 
									ConsoleToolBar.ToolButton.GraphSetFlow,
									ConsoleToolBar.ToolButton.GraphStopFlow,
									ConsoleToolBar.ToolButton.Space,
									ConsoleToolBar.ToolButton.ReturnHome,
									ConsoleToolBar.ToolButton.Space,
									ConsoleToolBar.ToolButton.GraphFreezeThaw,
									ConsoleToolBar.ToolButton.GraphZoomWindow,
									ConsoleToolBar.ToolButton.GraphZoomOut
								});
			}
			else
			{
				toolbar = new ConsoleToolBar(
				Size,
				new ConsoleToolBar.ToolButton[] 
								{ 
									ConsoleToolBar.ToolButton.GraphSetFlow,
									ConsoleToolBar.ToolButton.GraphStopFlow,
									ConsoleToolBar.ToolButton.Space,
									ConsoleToolBar.ToolButton.ReturnHome
								});
			}
			// The toolbar keeps its own width but takes this form's height.
			toolbar.Size = new Size(toolbar.Width, Height);
			f.Controls.Add(toolbar);
            
			// Delegates are set for all six buttons. The set flow delegate also receives the
			// instrument name, so it needs a remote with a name.
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.GraphSetFlow, new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.SetFlow_Click), iRemoteQSM.Name);
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.GraphStopFlow, new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.StopFlow_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
			// Freeze/thaw and the zoom buttons call back into this form's plot handlers.
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.GraphFreezeThaw, new ConsoleToolBar.ToolButtonDelegate(this.realtimeUpdate_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.GraphZoomWindow, new ConsoleToolBar.ToolButtonDelegate(this.fullView_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.GraphZoomOut, new ConsoleToolBar.ToolButtonDelegate(this.zoomOut_Click));

			return toolbar;
		}



		/// <summary>
		/// Create the menu for the main form.
		/// </summary>
		/// <param name="f">The main form.</param>
		/// <param name="ir">A connection to the instrument.</param>
		/// <returns>The Menu assigned to the main form.</returns>
		public MenuControl AddMenu(Form f, IRemoteQSM ir)
		{
			// The two form name checks decide which items are built: a name ending in TopForm adds
			// the plot save and print items to the troubleshooting menu, and only the exact name
			// AcquityQSMTopForm gets the full Configure menu.
			bool isTop = f.Name.EndsWith("TopForm");
			string resetText = Resources.GetString("rQSMTopForm_MenuReset");
			MenuControl topMenu = Globals.CreateMenu();

			MenuCommand mcTop = new MenuCommand(Resources.GetString( "TopForm_MenuControl" ));
			topMenu.MenuCommands.Add(mcTop);
			MenuCommand miSetFlow,miStopFlow,miReset;
			MenuCommand miWetPrime;
			MenuCommand miSealWash;
			mcTop.MenuCommands.AddRange(new MenuCommand[]
			{
				miSetFlow= new MenuCommand( Resources.GetString( "TopForm_MenuSetFlow" ) ),
				miStopFlow = new MenuCommand(Resources.GetString( "TopForm_MenuStopFlow" )),
				new MenuCommand("-"),
				miWetPrime = new MenuCommand(Resources.GetString( "TopForm_MenuWetPrime" )),
				miSealWash = new MenuCommand(Resources.GetString("TopForm_MenuPrimeSealWash")),
				new MenuCommand("-"),
				miReset = new MenuCommand(resetText)  
				
			});
			// Click handlers run the commands, and the Update handlers below set Enabled or
			// Checked before the menu is shown.
			miSetFlow.Click +=new EventHandler(this.OnMenuSetFlow);
			miStopFlow.Click +=new EventHandler(this.OnMenuStopFlow);
			miWetPrime.Click +=new EventHandler(this.wetPrimeMenu_Click);
			miSealWash.Click +=new EventHandler(this.sealWashPrimeMenu_Click);
			miReset.Click +=new EventHandler(this.OnMenuResetPump);
			miSetFlow.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miStopFlow.Update +=new EventHandler(this.controlStopFlow_Update);
			miWetPrime.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miSealWash.Update +=new EventHandler(this.MenuItemOnlineOffline);
			// Seal wash has two Update handlers: one for enabling and one that sets the check mark
			// from the pump status.
			miSealWash.Update +=new EventHandler(this.sealWashPrimeMenu_Update);
			miReset.Update +=new EventHandler(this.MenuItemNotExclusive);


			MenuCommand mcPump = new MenuCommand(Resources.GetString( "TopForm_MenuConfigure" ));
			MenuCommand miAutoPrime, miAutoShutOff, miModuleInfo, miSolventLibrary;
			// Always created and wired below, but shown only when the full Configure menu is
			// built.
			MenuCommand volumes = new MenuCommand(Resources.GetString( "rQSMTopForm_MenuVolumes" ));
			topMenu.MenuCommands.Add(mcPump);
			if ( f.Name == "AcquityQSMTopForm" )
			{
				mcPump.MenuCommands.AddRange(new MenuCommand[] 
				{    		      
					miAutoPrime = new MenuCommand(Resources.GetString( "TopForm_MenuAutomaticPrime" )),
					miAutoShutOff = new MenuCommand(Resources.GetString( "TopForm_MenuNoFlowShutdown" )),
					new MenuCommand("-"), 
                    miSolventLibrary = new MenuCommand(Resources.GetString("MenuSolventLibrary"), new EventHandler(this.solventLibraryMenu_Click)),
                    new MenuCommand(Resources.GetString( "TopForm_MenuAutoComplete" ), new EventHandler( this.OnMenuClickAutoComplete )),
					new MenuCommand("-"), 
					miModuleInfo = new MenuCommand(Resources.GetString( "TopForm_MenuViewModuleInfo" )),
					new MenuCommand(Resources.GetString( "TopForm_MenuPlotProperties" ), new EventHandler( this.OnMenuClickPlotProperties ) ),
					volumes
				});
			}
			else
			{
				mcPump.MenuCommands.AddRange(new MenuCommand[] 
				{    		      
					miAutoPrime = new MenuCommand(Resources.GetString( "TopForm_MenuAutomaticPrime" )),
					miAutoShutOff = new MenuCommand(Resources.GetString( "TopForm_MenuNoFlowShutdown" )),
					new MenuCommand("-"), 
					new MenuCommand(Resources.GetString( "TopForm_MenuAutoComplete" ), new EventHandler( this.OnMenuClickAutoComplete )),
					new MenuCommand("-"), 
					miModuleInfo = new MenuCommand(Resources.GetString( "TopForm_MenuViewModuleInfo" ))
				});
			}
			// These two commands are created in both branches above, so wiring them here is valid
			// for any form.
			miModuleInfo.Click += new EventHandler(this.OnMenuItemClickedAcquityQSMInfo);
			miAutoPrime.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miAutoPrime.Click +=new EventHandler(this.automaticPrimeMenu_Click);
			miAutoShutOff.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miAutoShutOff.Click +=new EventHandler(this.noFlowShutdownMenu_Click);
			volumes.Update +=new EventHandler(this.MenuItemOnlineOffline);
			volumes.Click +=new EventHandler(this.mixerVolumes_Click);


            MenuCommand miMaintain = new MenuCommand(Resources.GetString("TopForm_MenuMaintain"));
			topMenu.MenuCommands.Add(miMaintain);
            MenuCommand miLeakTest, miHeads, miLog, miResetLiterCounter, miWashPlungers, miDegasserTest, miMaintReport;
			miMaintain.MenuCommands.AddRange(new MenuCommand[] 
			{
				miHeads = new MenuCommand(Resources.GetString( "TopForm_MenuHeads" )),
                miLeakTest = new MenuCommand(Resources.GetString("TopForm_MenuLeakTest")),
                miDegasserTest = new MenuCommand(Resources.GetString("TopForm_MenuDegasserTest")),
                miWashPlungers = new MenuCommand(Resources.GetString("TopForm_MenuWashPlungers")),
				new MenuCommand("-"),
				miResetLiterCounter = new MenuCommand(Resources.GetString("TopForm_ResetPumpedVolume")),
				miLog = new MenuCommand(Resources.GetString("TopForm_CreateLogEntry")),
                miMaintReport = new MenuCommand(Resources.GetString("TopForm_MaintenanceSummary"))});
            
			miLog.Click +=new EventHandler(this.addLog_Click);
            // The maintenance summary has no Update handler, so it stays enabled even when the
            // pump is offline.
            miMaintReport.Click += new EventHandler(maintenanceSummary_Click);
            miLeakTest.Click += new EventHandler(this.leakTestMenu_Click);
            miLeakTest.Update += new EventHandler(this.MenuItemOnlineOffline);
            miDegasserTest.Click += new EventHandler(this.degasserTestMenu_Click);
            miDegasserTest.Update += new EventHandler(this.MenuItemOnlineOffline);
            miHeads.Update += new EventHandler(this.MenuItemOnlineOffline);
			miHeads.Click +=new EventHandler(this.plungerManualCtrl_Click);

			miResetLiterCounter.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miResetLiterCounter.Click +=new EventHandler(this.resetLiterCounter_Click);
            miWashPlungers.Update +=new EventHandler(this.MenuItemOnlineOffline);
			miWashPlungers.Click +=new EventHandler(this.washPlungersMenu_Click);
			
			MenuCommand mcTroubleshoot = new MenuCommand(Resources.GetString( "TopForm_MenuTroubleshoot" ));
			MenuCommand mt0=null, mt1=null;
			// The NVRAM reset entry and its separator are built for every form; their Update
			// handlers hide them outside service mode.
			MenuCommand mcResetNVR_AM = new MenuCommand( Resources.GetString( "Menu_ResetNVRam" ), new EventHandler(troubleshootResetNVRam_Click));
			MenuCommand mcResetNVrAmSep = new MenuCommand("-");

			topMenu.MenuCommands.Add(mcTroubleshoot);
			if ( isTop ) 
			{
				mcTroubleshoot.MenuCommands.AddRange(new MenuCommand[] 
				{	mcResetNVR_AM, 
					mcResetNVrAmSep, 
					mt0 = new MenuCommand(Resources.GetString( "TopForm_SavePlotFile" ), new EventHandler(OnMenuClickSaveAs)),
					new MenuCommand(Resources.GetString( "TopForm_PrintPlot" ),new System.EventHandler(this.print_Click)),
					new MenuCommand("-")
				});
			}
			else
			{
				mcTroubleshoot.MenuCommands.AddRange(new MenuCommand[] 
				{
					mcResetNVR_AM, mcResetNVrAmSep
				});
			}
			if (null != mt1) 
				mt1.Update += new EventHandler(this.troubleshootMeasureLeakRate_Update );
			// Visibility comes from service mode and enabling from availability; both handlers run
			// on each update.
			mcResetNVR_AM.Update += new EventHandler(this.serviceModeOnly_Visable);
			mcResetNVR_AM.Update +=new EventHandler(this.MenuItemOnlineOffline);

			mcResetNVrAmSep.Update += new EventHandler(this.serviceModeOnly_Visable);
			if (null != mt1)
				mt1.Update +=new EventHandler(this.MenuItemOnlineOffline);

			// Service items and the help menu are added after the form's own items, so they appear
			// last.
			Globals.AddServiceMenuItems( mcTroubleshoot ); // add the service menu if it exists
			Globals.AddHelpMenu(topMenu);

			f.Controls.Add(topMenu);

			// Hide the Degasser Test for older instruments
			//
			bool dempEnabled = ir != null && AcquityQSMGlobals.IsServer170(true, ir.Name);
			if ( ! dempEnabled )
			{
				miDegasserTest.Visible = false;
			}
			

			return topMenu;
		}

        /// <summary>
        /// Does nothing unless the global form manager also implements IMaintenanceReport; the
        /// report's detail XML fills the summary dialog.
        /// </summary>
        private void maintenanceSummary_Click(Object sender, EventArgs e)
        {
            String id = string.Empty;
            IMaintenanceReport report = AcquityQSMGlobals.FormManager as IMaintenanceReport;
            if (null != report)
            {
                ReportLib.SummaryForm dlg = new ReportLib.SummaryForm();
                dlg.SetInstrumentCaption(iRemoteQSM.Name);
                dlg.SetData(report.DetailXml);
                dlg.ShowDialog();
            }
        }

		/// <summary>
		/// Cached on first successful read; it stays empty while there is no remote, and an
		/// exception from Name is swallowed so the next call tries again.
		/// </summary>
		public string InstrumentID
		{
			get
			{
				try
				{
					if (string.IsNullOrEmpty(instrumentID))
					{
						if (null != iRemoteQSM)
							instrumentID = iRemoteQSM.Name;
					}
				}
				catch
				{
				}
				return instrumentID;
			}
		}


        private void solventLibraryMenu_Click(Object sender, EventArgs e)
        {
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_SolventCatalog");
			SolventLibraryForm dlg = new SolventLibraryForm();
            // The solvent library is opened with buffer systems enabled; the help topic is swapped
            // around the dialog.
            dlg.HasBufferSystems = true;
			
			dlg.ShowDialog();
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_TopForm");
		}

		private void calLeakDetectorMenu_Click( object sender, System.EventArgs e )
		{

		}

		
		/// <summary>
		/// Toggles live updating of the plot.
		/// </summary>
		private void realtimeUpdate_Click(object sender, System.EventArgs e)
		{
			// Only flips the plot's flag; the toolbar image follows on the next status tick.
			QSMPlot.EnableUpdates = !QSMPlot.EnableUpdates;
		}
		private void fullView_Click(object sender, System.EventArgs e)
		{
			// Returns the plot to its full view.
			QSMPlot.ResetFullView();
		}

		private void zoomOut_Click(object sender, System.EventArgs e)
		{
			// Undoes one zoom step.
			QSMPlot.PopZoom();
		}

		/// <summary>
		/// Enabled while online and either flowing or running an interruptible function. The remote
		/// must also implement IPumpBase2, because the cast result is used without a check.
		/// </summary>
		public void controlStopFlow_Update( object sender, System.EventArgs e )
		{
			IPumpBase2 pb = iRemoteQSM as IPumpBase2;

			((MenuCommand)sender).Enabled = iRemoteQSM.IsOnLine && ( pb.IsFlowing || iRemoteQSM.IsInterruptableFunction );
		}

		private void troubleshootService_Update( object sender, System.EventArgs e )
		{
			MenuCommand mi = sender as MenuCommand;

			// Checks the entry while service mode is on.
			mi.Checked = Globals.isServiceMode;
		}

		private void print_Click(object sender, System.EventArgs e)
		{
            // Prints the plot with a localized title.
            QSMPlot.Print(Resources.GetString("AcquityQSMTopForm_AcquityQSMPlotsTitle"));
		}

		private void troubleshootCalLeakDetectors_Update( object sender, System.EventArgs e )
		{
			// Outside service mode the command is always disabled; in service mode it follows the
			// online check.
			if ( Globals.isServiceMode ) 
				MenuItemOnlineOffline( sender, e );
			else 
				((MenuCommand)sender).Enabled = false;
		}

		/// <summary>
		/// Static helper: after a yes it sets the pumped volume counter to zero, and in either case
		/// it resets the help topic to the top form with no owning form.
		/// </summary>
		internal static void ResetLiterCounterRequested( IRemoteQSM iRemote )
		{
			if( null != iRemote )
			{
				string msg= Resources.GetString("TopForm_ResetVolumeMessage");
				
				if( AcquityMessageBox.Show( msg, Resources.GetString("TopForm_ResetVolumeCaption"), 
					MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question, Identity.Info(),"HelpID_ResetPumpedVolume") == DialogResult.Yes) 
				{
					iRemote.SetLitersPumped( 0 );
				}
				
				F1HelpFilter.SetDriverHelp( Identity.Info(), null, "HelpID_TopForm");
				
			}
		}

		private void resetLiterCounter_Click( object sender, System.EventArgs e )
		{
			ResetLiterCounterRequested( iRemoteQSM );
		}

		private void AcquityQSMPlot_ZoomChanged(object sender, System.EventArgs e)
		{
			// Both zoom buttons are enabled only while at least one zoom level is stacked, that
			// is, while ZoomDepth is above zero.
			toolbar.EnableButton( ConsoleToolBar.ToolButton.GraphZoomWindow, (QSMPlot.ZoomDepth > 0) ? true : false );
			toolbar.EnableButton( ConsoleToolBar.ToolButton.GraphZoomOut, (QSMPlot.ZoomDepth > 0) ? true : false );
		}


		/// <summary>
		/// With no document, both LEDs are turned off. Otherwise power shows Online unless the form
		/// is offline, and the flow LED takes the mode named by the LedState text.
		/// </summary>
		internal void SetAcquityQSMLeds( ConsoleForm f, XmlDocument pumpDoc, ConsoleStatusLED power, ConsoleStatusLED flow )
		{
			if( null == pumpDoc){
				power.Mode =  LED.Mode.Off;
				flow.Mode = LED.Mode.Off;
			}else{

				XmlNode root = pumpDoc.DocumentElement;
				power.Mode = f.Offline ? LED.Mode.Off : LED.Mode.Online;
				flow.Mode = statusLEDResource.StringToMode(root["LedState"].InnerText);
			}

		}

		private void noFlowShutdownMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the no-flow shutdown settings through RequestExWrap; errors are logged.
				AcquityQSMAutoShutdownConfigForm dlg = new AcquityQSMAutoShutdownConfigForm(iRemoteQSM);
				RequestExWrap rExWrap = new RequestExWrap(dlg, iRemoteQSM);
				rExWrap.Execute();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private void automaticPrimeMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the automatic prime settings the same way.
				AcquityQSMAutoPrimeConfigForm dlg = new AcquityQSMAutoPrimeConfigForm(iRemoteQSM);
				RequestExWrap rExWrap = new RequestExWrap(dlg, iRemoteQSM);
				rExWrap.Execute();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private void mixerVolumes_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the mixer volume settings the same way.
				rQSMSetVolumesForm dlg = new rQSMSetVolumesForm(iRemoteQSM);
				RequestExWrap rExWrap = new RequestExWrap(dlg, iRemoteQSM);
				rExWrap.Execute();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private void alarmHelp_Click(object sender, System.EventArgs e)
		{
			// Returns when no alarm has been recorded. Otherwise it opens the help for the stored
			// alarm type, then points F1 back at the top form topic.
			if (alarmID == -1)
				return;
			
			F1HelpFilter.SetDriverAlarmHelp(Identity.Info(), alarmID);
			F1HelpFilter.ShowContextHelp();
			F1HelpFilter.SetDriverHelp( Identity.Info(), this, "HelpID_TopForm");

		}

        #endregion Care and Feeding
    }
}
