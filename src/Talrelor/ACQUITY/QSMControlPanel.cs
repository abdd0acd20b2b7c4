/*
 * A COM-visible WinForms user control that shows the live status of one pump instrument: flow, A–D
 * composition, pressure and its ripple delta, vent valve, solvent selection, state text and LED.
 * It also offers a right-click menu of pump actions. A caller connects it through ConnectToServer
 * or SetConfig, which resolve the IRemoteQSM that every action uses and turn on realtime thread
 * updates. The realtime thread raises RealTimeThreadEvent to fetch a status XML string and
 * DisplayStatusDataEvent to hand that string back, where it is parsed into the labels; a null
 * status shows the panel as not connected. Clicks on value boxes open the flow form, and the Load
 * handler builds the popup menu for startup, priming, seal wash, washing, reset and help.
 */
using Northwoods.Go;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using System.Reflection;
using System.Xml;
using System.Globalization;

using Talrelor.ACQUITY;
using Talrelor.ACQUITY.AMTUtilities;
using Talrelor.ACQUITY.CounterControl;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.SolventLibrary;

using INSTRUMENTIFCLib;
using RealtimeThread = Talrelor.ACQUITY.AcquityQSMRealtimeThread;
namespace Talrelor.ACQUITY
{
    /// <summary>
    /// COM-visible with an automation-dispatch class interface, so COM clients can call public
    /// members such as ConnectToServer, SetConfig, StopFlow and ShowWetPrime.
    /// </summary>
    [Guid("75DAC972-DA8B-44BA-A845-BD4C9E786667")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class QSMControlPanel : UserControl
    {
        #region Com Registration Methods

        /// <summary>
        /// Runs when the assembly is registered for COM and passes the registered type to the
        /// ComHelper registration helper.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterFunction(Type t)
        {
            ComHelper.RegisterSafeForScripting(t);
        }

        /// <summary>
        /// Counterpart of RegisterFunction, run when the assembly is unregistered for COM.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type t)
        {
            ComHelper.UnregisterSafeForScripting(t);
        }

        #endregion
        /// <summary>
        /// Created in ConstructControlPanel after InitializeComponent. It holds the console
        /// arguments that ReconnectToServer reuses, receives the liters warning text on each status
        /// update, and supplies the handler for the console menu item.
        /// </summary>
        CPConsoleButton cpConsoleButton1 = null; 

        #region Constants

        #endregion

        #region Class Member Variables
        
        private System.ComponentModel.IContainer components;
        private ConsoleLabel flowBox;
        private ConsoleLabel solvent1;
        private ConsoleLabel solvent4;
        private ConsoleLabel pct1Box;
        private ConsoleLabel pct2Box;
        private ConsoleLabel pct3Box;
        private ConsoleLabel pct4Box;
        private ConsoleLabel pumpPressureBox;
        /// <summary>
        /// Created once per panel. Its EnableUpdates flag is turned on by either ConnectToServer
        /// overload and turned off in Dispose.
        /// </summary>
        private	RealtimeThread		realtimeThread;
        /// <summary>
        /// Set from each status update when the seal wash pump state matches the priming
        /// enumeration text. It decides whether the seal wash menu item is checked and whether
        /// choosing that item turns seal wash on or off.
        /// </summary>
        private bool isSealWashActive = false;
        /// <summary>
        /// Pushed to every leaf console control by SetControlState after each update. It is true
        /// when the instrument reports offline or when no status XML arrived.
        /// </summary>
        private bool isOffline = false;
        /// <summary>
        /// Updated from the IsExclusive element only while online, so it keeps its last value while
        /// the instrument is offline.
        /// </summary>
        private bool Exclusive = false;
        /// <summary>
        /// Set through RoundedCorners; rounded records that the corners were already rounded so
        /// OnLayout does it only once.
        /// </summary>
        private bool roundedCorners = false;
        private bool rounded = false;
        private Bitmap stopFlowBmp;
        private Bitmap stopFlowDisabledBmp;

        private Bitmap spargeBmp;
        private Bitmap spargeDisabledBmp;
        private ConsoleLabel stateText;
        private string configID;
        private global::ControlPanelPopupMenu popup;
        private MenuCommand sysShutdownCommand = null;
        private MenuCommand sealWashCommand;
        /// <summary>
        /// Designer positions captured right after InitializeComponent. Each update puts stateText
        /// at its own position when the alarm icon shows, or slides it left to the icon's X when
        /// the icon is hidden.
        /// </summary>
        private Point origStateTextLocation;
        private Point origAlarmHelpLocation;
        /// <summary>
        /// Each flag is true when the pump config XML gives that valve more than one position. Only
        /// A and D change the display; D also decides whether clicking solvent4 does anything.
        /// </summary>
        private bool hasSolventSelectionValveA = false;
        private bool hasSolventSelectionValveB = false;
        private bool hasSolventSelectionValveC = false;
        private bool hasSolventSelectionValveD = false;
        private IRemoteQSM iRemoteQSM;
        private ButtonWithStyle stopFlowButton;
        private Label label2;
        private ToolTip toolTip1;
        private ConsoleLabel caption;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        internal ConsoleStatusLED statusLed;
        private ConsoleStatusLED statusLEDResource;        
        private PictureBox alarmHelp;
        /// <summary>
        /// Taken from Globals.Remote when the control is built, and retried on every status update
        /// while it is still null.
        /// </summary>
        private IRemoteAutomation iAutomation = Globals.Remote as IRemoteAutomation;
        private Panel parameters;
        private ConsoleLabel valveLabel;
        private ConsoleLabel flowLabel;
        private ConsoleLabel pressureLabel;
        private ConsoleLabel mixerBox;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel consoleLabel1;
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel deltaPressureBox;
        private ConsoleLabel deltaPressureLabel;
        /// <summary>
        /// Alarm type from the last error status that carried alarm text. -1 means no alarm is
        /// known, and alarmHelp_Click then returns without showing help.
        /// </summary>
        private int alarmID = -1;
        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// Filled lazily by the InstrumentID property and kept once it is non-empty.
        /// </summary>
        string instrumentID = "";
        #endregion

        #region Class Constructor and Destructor

        /// <summary>
        /// Constructor. 
        /// </summary>
        public QSMControlPanel()
        {
            // With this constructor configID stays null until SetConfig supplies one.
            ConstructControlPanel();
        }


        public QSMControlPanel(string id)
        {
            // Stored before construction so that later SetRoles lookups use this id.
            configID = id;
            ConstructControlPanel();
        }

        /// <summary>
        /// Initializes a QSM control panel
        /// </summary>
        void ConstructControlPanel()
        {
            // Any exception during setup is logged and swallowed, which can leave a partly built
            // control; Dispose tolerates this by ignoring its own failures.
            try
            {
                AcquityResources.SetCulture();

                // Double-buffered user painting keeps redraws smooth, since every status update
                // invalidates the whole control and its children.
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                // TraceLog intialization
                TraceLog.Initialize("AcquityConsoleLog.txt", true);

                // Never shown; kept only to turn LED state strings from the status XML into LED
                // modes.
                this.statusLEDResource = new ConsoleStatusLED();

                // Called before Resources.Initialize and before the culture is set a second time;
                // the designer resources are applied after both.
                Utilities.Utilities.DemandLoad();
                Resources.Initialize(this.GetType().Assembly);

                AcquityResources.SetCulture();

                // The designer controls must exist before the console button is made and before
                // the positions of stateText and alarmHelp are read below.
                InitializeComponent();
                cpConsoleButton1 = new CPConsoleButton(this, false);

                origStateTextLocation = new Point(stateText.Location.X, stateText.Location.Y);

                origAlarmHelpLocation = new Point(alarmHelp.Location.X, alarmHelp.Location.Y);

                //
                // Create the realtime thread
                //
                this.realtimeThread = new RealtimeThread(this);
                // Both handlers are detached in Dispose with matching delegates, so nothing fires
                // into a disposed panel.
                this.realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                this.realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

                // Replaces the fixed tooltip text set in the designer with the localised string.
                toolTip1.SetToolTip(stopFlowButton, Resources.GetString("QSMControlPanel_StopFlowButtonTooltip"));
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Clean up managed and unmanaged objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // If construction failed before realtimeThread was created, these lines throw, and the
            // catch lets disposal carry on.
            try
            {
                // Updates are stopped before the handlers are detached.
                realtimeThread.EnableUpdates = false;
                this.realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                this.realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception)
            {
                //
                // just ignore any exception.
                //
            }

            // Designer components are released only on explicit disposal; the base call runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSMControlPanel));
            this.caption = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.flowBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solvent1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solvent4 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct1Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct2Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pumpPressureBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.stateText = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.stopFlowButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.pct3Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct4Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.statusLed = new Talrelor.ACQUITY.CommonForms.ConsoleStatusLED();
            this.alarmHelp = new System.Windows.Forms.PictureBox();
            this.parameters = new System.Windows.Forms.Panel();
            this.consoleLabel2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.consoleLabel1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.flowLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.valveLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pressureLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.mixerBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.deltaPressureBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.deltaPressureLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.caption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
            this.parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valveLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaPressureLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.caption.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.caption.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallSansLabel;
            this.caption.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.caption.DecimalPlaces = -1;
            this.caption.Exclusive = false;
            this.caption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.caption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.caption, "caption");
            this.caption.Name = "caption";
            this.caption.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.caption.Offline = false;
            this.caption.TabIndex = 0;
            this.caption.WordWrap = false;
            this.caption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QSMControlPanel_MouseUp);
            // 
            // flowBox
            // 
            this.flowBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.flowBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.flowBox.ForeColor = System.Drawing.Color.Blue;
            this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flowBox.Name = "flowBox";
            this.flowBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.flowBox.Offline = false;
            this.flowBox.TabIndex = 161;
            this.flowBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.flowBox.WordWrap = false;
            this.flowBox.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent1
            // 
            this.solvent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.solvent1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SolventText;
            this.solvent1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.solvent1.DecimalPlaces = -1;
            this.solvent1.Exclusive = false;
            this.solvent1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solvent1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent1, "solvent1");
            this.solvent1.Name = "solvent1";
            this.solvent1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.solvent1.Offline = false;
            this.solvent1.TabIndex = 165;
            this.solvent1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.solvent1.WordWrap = false;
            this.solvent1.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent4
            // 
            this.solvent4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.solvent4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SolventText;
            this.solvent4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.solvent4.DecimalPlaces = -1;
            this.solvent4.Exclusive = false;
            this.solvent4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solvent4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.solvent4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent4, "solvent4");
            this.solvent4.Name = "solvent4";
            this.solvent4.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.solvent4.Offline = false;
            this.solvent4.TabIndex = 165;
            this.solvent4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.solvent4.WordWrap = false;
            this.solvent4.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct1Box
            // 
            this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pct1Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.pct1Box.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pct1Box.DecimalPlaces = 1;
            this.pct1Box.Exclusive = false;
            this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.pct1Box.ForeColor = System.Drawing.Color.Blue;
            this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct1Box, "pct1Box");
            this.pct1Box.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pct1Box.Name = "pct1Box";
            this.pct1Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pct1Box.Offline = false;
            this.pct1Box.TabIndex = 163;
            this.pct1Box.WordWrap = false;
            this.pct1Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct2Box
            // 
            this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pct2Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.pct2Box.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pct2Box.DecimalPlaces = 1;
            this.pct2Box.Exclusive = false;
            this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.pct2Box.ForeColor = System.Drawing.Color.Blue;
            this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct2Box, "pct2Box");
            this.pct2Box.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pct2Box.Name = "pct2Box";
            this.pct2Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pct2Box.Offline = false;
            this.pct2Box.TabIndex = 162;
            this.pct2Box.WordWrap = false;
            this.pct2Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pumpPressureBox
            // 
            this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pumpPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxReadOnlyText;
            this.pumpPressureBox.DecimalPlaces = 0;
            this.pumpPressureBox.Exclusive = false;
            this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.pumpPressureBox.ForeColor = System.Drawing.Color.Navy;
            this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
            this.pumpPressureBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pumpPressureBox.Name = "pumpPressureBox";
            this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pumpPressureBox.Offline = false;
            this.pumpPressureBox.TabIndex = 170;
            this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.pumpPressureBox.WordWrap = false;
            this.pumpPressureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QSMControlPanel_MouseUp);
            // 
            // stateText
            // 
            this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.stateText.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.stateText.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallReadOnlyTitle;
            this.stateText.DecimalPlaces = -1;
            this.stateText.Exclusive = false;
            this.stateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stateText.ForeColor = System.Drawing.Color.Navy;
            this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stateText, "stateText");
            this.stateText.Name = "stateText";
            this.stateText.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.stateText.Offline = false;
            this.stateText.TabIndex = 171;
            this.stateText.WordWrap = false;
            this.stateText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QSMControlPanel_MouseUp);
            // 
            // stopFlowButton
            // 
            this.stopFlowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopFlowButton.Image = ((System.Drawing.Image)(resources.GetObject("stopFlowButton.Image")));
            resources.ApplyResources(this.stopFlowButton, "stopFlowButton");
            this.stopFlowButton.Name = "stopFlowButton";
            this.stopFlowButton.TabIndex = 172;
            this.toolTip1.SetToolTip(this.stopFlowButton, "Stop flow now");
            this.stopFlowButton.Click += new System.EventHandler(this.stopFlowButton_Click);
            this.stopFlowButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QSMControlPanel_MouseUp);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 6F);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TabIndex = 173;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolTip1.ShowAlways = true;
            // 
            // pct3Box
            // 
            this.pct3Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct3Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pct3Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.pct3Box.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pct3Box.DecimalPlaces = 1;
            this.pct3Box.Exclusive = false;
            this.pct3Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.pct3Box.ForeColor = System.Drawing.Color.Blue;
            this.pct3Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct3Box, "pct3Box");
            this.pct3Box.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pct3Box.Name = "pct3Box";
            this.pct3Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pct3Box.Offline = false;
            this.pct3Box.TabIndex = 176;
            this.pct3Box.WordWrap = false;
            this.pct3Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct4Box
            // 
            this.pct4Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct4Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pct4Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.pct4Box.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pct4Box.DecimalPlaces = 1;
            this.pct4Box.Exclusive = false;
            this.pct4Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.pct4Box.ForeColor = System.Drawing.Color.Blue;
            this.pct4Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct4Box, "pct4Box");
            this.pct4Box.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pct4Box.Name = "pct4Box";
            this.pct4Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pct4Box.Offline = false;
            this.pct4Box.TabIndex = 175;
            this.pct4Box.WordWrap = false;
            this.pct4Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // statusLed
            // 
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.ACQUITY.CommonForms.LED.Mode.Standby;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 181;
            this.statusLed.TabStop = false;
            // 
            // alarmHelp
            // 
            this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
            this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmHelp, "alarmHelp");
            this.alarmHelp.Name = "alarmHelp";
            this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.alarmHelp.TabIndex = 181;
            this.alarmHelp.TabStop = false;
            this.alarmHelp.Visible = false;
            this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
            // 
            // parameters
            // 
            this.parameters.Controls.Add(this.consoleLabel2);
            this.parameters.Controls.Add(this.consoleLabel1);
            this.parameters.Controls.Add(this.solvent4);
            this.parameters.Controls.Add(this.solvent1);
            this.parameters.Controls.Add(this.flowLabel);
            this.parameters.Controls.Add(this.valveLabel);
            this.parameters.Controls.Add(this.pressureLabel);
            this.parameters.Controls.Add(this.mixerBox);
            this.parameters.Controls.Add(this.pct2Box);
            this.parameters.Controls.Add(this.pct1Box);
            this.parameters.Controls.Add(this.pct4Box);
            this.parameters.Controls.Add(this.pct3Box);
            this.parameters.Controls.Add(this.consoleLabel3);
            this.parameters.Controls.Add(this.pumpPressureBox);
            this.parameters.Controls.Add(this.flowBox);
            resources.ApplyResources(this.parameters, "parameters");
            this.parameters.Name = "parameters";
            this.parameters.TabIndex = 182;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SolventText;
            this.consoleLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 165;
            this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.consoleLabel2.WordWrap = false;
            this.consoleLabel2.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SolventText;
            this.consoleLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 165;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.consoleLabel1.WordWrap = false;
            this.consoleLabel1.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // flowLabel
            // 
            this.flowLabel.BackColor = System.Drawing.Color.Transparent;
            this.flowLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.flowLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallReadOnlyLabel;
            this.flowLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLabel.DecimalPlaces = -1;
            this.flowLabel.Exclusive = false;
            this.flowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.flowLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.flowLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowLabel, "flowLabel");
            this.flowLabel.Name = "flowLabel";
            this.flowLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.flowLabel.Offline = false;
            this.flowLabel.TabIndex = 178;
            this.flowLabel.WordWrap = false;
            // 
            // valveLabel
            // 
            this.valveLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.valveLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.valveLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SolventText;
            this.valveLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.valveLabel.DecimalPlaces = -1;
            this.valveLabel.Exclusive = false;
            this.valveLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.valveLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.valveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.valveLabel, "valveLabel");
            this.valveLabel.Name = "valveLabel";
            this.valveLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.valveLabel.Offline = false;
            this.valveLabel.TabIndex = 179;
            this.valveLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.valveLabel.WordWrap = false;
            // 
            // pressureLabel
            // 
            this.pressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.pressureLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallReadOnlyLabel;
            this.pressureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pressureLabel.DecimalPlaces = -1;
            this.pressureLabel.Exclusive = false;
            this.pressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.pressureLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureLabel, "pressureLabel");
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.pressureLabel.Offline = false;
            this.pressureLabel.TabIndex = 177;
            this.pressureLabel.WordWrap = false;
            // 
            // mixerBox
            // 
            this.mixerBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mixerBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.mixerBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxText;
            this.mixerBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mixerBox.DecimalPlaces = 3;
            this.mixerBox.Exclusive = false;
            this.mixerBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.mixerBox.ForeColor = System.Drawing.Color.Blue;
            this.mixerBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mixerBox, "mixerBox");
            this.mixerBox.Name = "mixerBox";
            this.mixerBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.mixerBox.Offline = false;
            this.mixerBox.TabIndex = 180;
            this.mixerBox.WordWrap = false;
            this.mixerBox.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallReadOnlyLabel;
            this.consoleLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 178;
            this.consoleLabel3.WordWrap = false;
            // 
            // deltaPressureBox
            // 
            this.deltaPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.deltaPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.deltaPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ConsoleBoxReadOnlyText;
            this.deltaPressureBox.DecimalPlaces = 0;
            this.deltaPressureBox.Exclusive = false;
            this.deltaPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.deltaPressureBox.ForeColor = System.Drawing.Color.Navy;
            this.deltaPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.deltaPressureBox, "deltaPressureBox");
            this.deltaPressureBox.Name = "deltaPressureBox";
            this.deltaPressureBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.deltaPressureBox.Offline = false;
            this.deltaPressureBox.TabIndex = 184;
            this.deltaPressureBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.deltaPressureBox.WordWrap = false;
            // 
            // deltaPressureLabel
            // 
            this.deltaPressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.deltaPressureLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.e_InvertedEmbossed;
            this.deltaPressureLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SmallReadOnlyLabel;
            this.deltaPressureLabel.DecimalPlaces = -1;
            this.deltaPressureLabel.Exclusive = false;
            this.deltaPressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.deltaPressureLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.deltaPressureLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.deltaPressureLabel, "deltaPressureLabel");
            this.deltaPressureLabel.Name = "deltaPressureLabel";
            this.deltaPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Numeric;
            this.deltaPressureLabel.Offline = false;
            this.deltaPressureLabel.TabIndex = 183;
            this.deltaPressureLabel.WordWrap = false;
            // 
            // QSMControlPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.deltaPressureBox);
            this.Controls.Add(this.deltaPressureLabel);
            this.Controls.Add(this.stopFlowButton);
            this.Controls.Add(this.parameters);
            this.Controls.Add(this.statusLed);
            this.Controls.Add(this.alarmHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.caption);
            this.Name = "QSMControlPanel";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.QSMControlPanel_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QSMControlPanel_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.caption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
            this.parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valveLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaPressureLabel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        #region Control and button handling
        /// <summary>Reconnects using the console arguments of the last connection</summary>
        private bool ReconnectToServer()
        {
            // Reuses the ConsoleArgs stored by the last ConnectToServer call.
            return ConnectToServer(this.cpConsoleButton1.ConsoleArgs);
        }

        /// <summary>Attempts to establish a connection to an ACQUITY server</summary>
        public bool ConnectToServer(string consoleArgs)
        {
            // Starts as true, so when the context is not locked the method reports success without
            // connecting.
            bool success = true;

            // The context is disposed at the end of the using block, and all work happens only
            // while it reports IsLocked.
            using (ControlPanelContext context = new ControlPanelContext())
            {
                if (context.IsLocked)
                {
                    // Stored first so that a later ReconnectToServer repeats these arguments even
                    // if this attempt fails.
                    this.cpConsoleButton1.ConsoleArgs = consoleArgs;

                    try
                    {
                        // The remote system is created once and then shared through Globals with
                        // every later call.
                        if (Globals.Remote == null)
                            Globals.CreateRemoteSystem(consoleArgs);

                        string xml = Globals.Remote.RemoteSystem.SystemConfigXml;
                        Brand.Set("Acquity");

                        IInstrumentBase ii0 = Globals.Remote.RemoteSystem.Pump(0);

                        // When MassLynx is running, the instrument list replaces the system
                        // configuration XML as the input to the system style.
                        if (Globals.MassLynxIsRunning())
                        {
                            xml = Globals.Remote.RemoteSystem.InstrumentList;
                        }

                        Globals.systemStyle.SetType(xml);
                        // Looks the pump up by identityInfo.InstrumentType, not by configID.
                        // Unlike the other overload, this one does not call SetRoles, so the
                        // caption is left as it is.
                        iRemoteQSM = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(identityInfo.InstrumentType) as IRemoteQSM;
                    }
                    catch (Exception e)
                    {
                        TraceLog.WriteException(e);
                        success = false;

                    }

                    // Updates are enabled whether or not the connection succeeded; a null status
                    // from the poll is shown as not connected.
                    this.realtimeThread.EnableUpdates = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Takes the pump object from the caller instead of looking it up. SetRoles then sets
        /// iRemoteQSM again from the lookup for configID, so the passed object is kept only if that
        /// lookup leaves iRemoteQSM unchanged in effect.
        /// </summary>
        public bool ConnectToServer(IRemoteQSM AcquityQSM, string consoleArgs)
        {
            this.cpConsoleButton1.ConsoleArgs = consoleArgs;
            this.iRemoteQSM = AcquityQSM;
            this.realtimeThread.EnableUpdates = true;
            SetRoles();
            return true;
        }

        /// <summary>
        /// Points the control panel at the instrument with the given configuration id.
        /// </summary>
        public void SetConfig(string id)
        {
            // Uses the same lock as ConnectToServer: nothing changes unless the context reports
            // IsLocked.
            using (ControlPanelContext context = new ControlPanelContext())
            {
                if (context.IsLocked)
                {

                    this.configID = id;
                    bool isset = false;
                    // If the cached adapter for this id is not an IRemoteQSM, iRemoteQSM becomes
                    // null and later actions return false.
                    IInstrumentBase ib = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(this.configID);
                    isset = ib != null;

                    iRemoteQSM = ib as IRemoteQSM;
                    if (iRemoteQSM != null)
                    {
                        string xml = iRemoteQSM.PumpConfig;
                        // A null or empty pump config leaves the valve flags and the solvent boxes
                        // as they were.
                        if (xml != null && xml != "")
                        {
                            XmlDocument xmlConfig = new XmlDocument();
                            xmlConfig.XmlResolver = null;
                            xmlConfig.LoadXml(xml);
                            XmlNode node = xmlConfig.DocumentElement;
                            // For example, a position count of 1 sets the flag false and 6 sets it
                            // true. A missing element throws out of SetConfig, because nothing
                            // here catches it.
                            hasSolventSelectionValveA = Convert.ToInt32(node["SolventSelectionValveAPositionCount"].InnerText) > 1;
                            hasSolventSelectionValveB = Convert.ToInt32(node["SolventSelectionValveBPositionCount"].InnerText) > 1;
                            hasSolventSelectionValveC = Convert.ToInt32(node["SolventSelectionValveCPositionCount"].InnerText) > 1;
                            hasSolventSelectionValveD = Convert.ToInt32(node["SolventSelectionValveDPositionCount"].InnerText) > 1;
                            if (hasSolventSelectionValveA)
                            {
                                // A solvent A selection valve turns solvent1 into a clickable box
                                // style; without one, solvent1 keeps its designer style.
                                this.solvent1.ConsoleFontStyle = FontStyleType.ConsoleBoxText;
                            }
                            if (hasSolventSelectionValveD)
                            {
                                this.solvent4.ConsoleFontStyle = FontStyleType.ConsoleBoxText;
                                // Moves solvent4 up by one pixel when it becomes a clickable box.
                                Point point = new Point(solvent4.Location.X, solvent4.Location.Y - 1);

                                solvent4.Location = point;
                            }
                            else
                            {
                                // Without valve D the box shows only the letter until the next
                                // status update rewrites it with the localised prefix.
                                solvent4.Text = "D";
                            }
                        }
                    }
                    // Resolves iRemoteQSM again for configID and sets the caption from the role
                    // name.
                    SetRoles();
                }
            }
          
                       
            
        }
        #endregion

        #region Exposed Functions
        /// <summary>
        /// Takes the name from iRemoteQSM on first use and caches it. Any exception is swallowed,
        /// and an empty string is returned until a name is found.
        /// </summary>
        public string InstrumentID
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(instrumentID))
                    {
                        if (iRemoteQSM != null)
                            instrumentID = ((IInstrumentBase)iRemoteQSM).Name;
                    }
                }
                catch
                { }
                return instrumentID;
                
            }
        }
        /// <summary>
        /// Shows the wet prime dialog and sends the choices made in it. Returns true even when the
        /// dialog is cancelled or Globals.Remote is null, and false only when something throws.
        /// </summary>
        public bool ShowWetPrime()
        {
            bool success = false;
            try
            {
                using (AcquityQSMWetPrimeForm form = new AcquityQSMWetPrimeForm(iRemoteQSM))
                if ((Globals.Remote != null) && form.ShowDialog() == DialogResult.OK)
                {
                    // Each line gets six slots. A, B and C use only slot 0, while D fills all six
                    // from the D1–D6 choices.
                    bool[] primeALine = new bool[6];
                    bool[] primeBLine = new bool[6];
                    bool[] primeCLine = new bool[6];
                    bool[] primeDLine = new bool[6];
                    primeALine[0] = form.primeALine;
                    primeBLine[0] = form.primeBLine;
                    primeCLine[0] = form.primeCLine;
                    primeDLine[0] = form.primeD1Line;
                    primeDLine[1] = form.primeD2Line;
                    primeDLine[2] = form.primeD3Line;
                    primeDLine[3] = form.primeD4Line;
                    primeDLine[4] = form.primeD5Line;
                    primeDLine[5] = form.primeD6Line;

                    // Servers that pass the IsServer160 check get the extended call, which carries
                    // composition, duration and final flow settings; other servers get the
                    // per-line prime using the arrays built above.
                    if (AcquityQSMGlobals.Compat(iRemoteQSM.Name).IsServer160(true))
                    {
                        iRemoteQSM.PrimePumpEx2(form.primeBySolventLine, form.primeALine, form.primeBLine, form.primeCLine,
                                                       primeDLine, form.primeDurationPerLine, form.primeByComposition,
                                                       form.primeAPercent, form.primeBPercent, form.primeCPercent, form.primeDPercent, form.primeDPosition,
                                                       form.primeDuration, form.finalFlowRate, form.finalAPercent, form.finalBPercent,
                                                       form.finalCPercent, form.finalDPercent, form.finalDPosition, (int)form.mixerPosition);
                    }
                    else
                    {
                        iRemoteQSM.PrimePump(form.primeDurationPerLine, primeALine, primeBLine, primeCLine, primeDLine, false);
                    }           
                }
                success =true;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
                success = false;

            }
            return success;
        }

       
        /// <summary>
        /// Opens the flow form on the field that matches the clicked box and returns the form's
        /// result. Returns false when there is no pump, or for solvent4 when there is no valve D.
        /// </summary>
        public bool ShowSetFlow(Label sender)
        {
            if (sender == solvent4 && !hasSolventSelectionValveD)
                return false;
            if (iRemoteQSM != null)
            {
                AcquityQSMFlowForm form = new AcquityQSMFlowForm(iRemoteQSM);
                // Flow is the default, so flowBox, mixerBox, consoleLabel1 and consoleLabel2,
                // which share this click handler, all open on the flow field.
                AcquityQSMFlowForm.Input input = AcquityQSMFlowForm.Input.Flow;
                if (sender == this.pct1Box)
                    input = AcquityQSMFlowForm.Input.PercentA;
                else if (sender == this.pct2Box)
                    input = AcquityQSMFlowForm.Input.PercentB;
                else if (sender == this.pct3Box)
                    input = AcquityQSMFlowForm.Input.PercentC;
                else if (sender == this.pct4Box)
                    input = AcquityQSMFlowForm.Input.PercentD;
                else if (sender == this.solvent1)
                    input = AcquityQSMFlowForm.Input.SolventSelectA;
                else if (sender == this.solvent4)
                    input = AcquityQSMFlowForm.Input.SolventSelectD;
                return form.ShowSetFlow(input);
            }
            else
                return false;
        }

        /// <summary>
        /// ResetInstrument, WashPlungers and StopFlow work the same way: false when no pump is
        /// resolved or the call throws (the exception is logged), true otherwise.
        /// </summary>
        public bool ResetInstrument()
        {
            bool success = false;
            try
            {
                if (iRemoteQSM != null)
                {

                    iRemoteQSM.ResetPump();
                    success = true;
                }
            }

                catch (Exception e)
            {
                TraceLog.WriteException(e);
                success = false;

            }
            return success;
        }
        

        public bool WashPlungers()
        {
            bool success = false;
            try
            {
                if (iRemoteQSM != null)
                {

                    iRemoteQSM.RunWashPlungersDiagnostic();
                    success = true;
                }
            }

            catch (Exception e)
            {
                TraceLog.WriteException(e);
                success = false;

            }
            return success;
        }

        public bool StopFlow()
        {
            bool success = false;
            try
            {
                if (iRemoteQSM != null)
                {
                    iRemoteQSM.StopPump();
                    success = true;
                }
            }

            catch (Exception e)
            {
                TraceLog.WriteException(e);
                success = false;

            }
            return success;
        }

        /// <summary>
        /// Turning seal wash on needs a Yes in the confirmation box, and answering No returns
        /// false. Turning it off is sent without asking.
        /// </summary>
        public bool SetSealWash(bool bOn)
        {
            bool success = false;
            try
            {
                if (iRemoteQSM != null)
                {
                    if (bOn)
                    {
                        if ((AcquityMessageBox.Show(Resources.GetString("QSMControlPanel_StartSealWashPrimeMessage"),
                            Resources.GetString("QSMControlPanel_PrimeSealWashCaption"),
                            MessageBoxButtons.YesNo,
                            AcquityMessageBox.MessageType.Question) == DialogResult.Yes))
                        {
                            iRemoteQSM.SetSealWash(true);
                            success = true;
                        }
                    }
                    else
                    {
                        iRemoteQSM.SetSealWash(false);
                        success = true;
                    }
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
                success = false;

            }
            return success;
        }

        #endregion

        #region Control Panel Routines

        /// <summary>
        /// Returns true when an active automation server has a non-empty control-panel message for
        /// configID. The parameters panel is hidden while that holds and shown again otherwise.
        /// </summary>
        private bool ShowAutomationDetail()
        {
            string detail = string.Empty;
            bool show = false;

            if (iAutomation != null)
            {
                IAutomationServer2 acquityServer = iAutomation.AutomationServer as IAutomationServer2;

                if (acquityServer != null && acquityServer.IsActive)
                {
                    detail = acquityServer.GetControlPanelMessage(configID);
                    show = !string.IsNullOrEmpty(detail);
                } // if server exists
            } // if automation exists 

            // Hide or show the automation message
            parameters.Visible = !show;

            return show;
        }


        /*-----------------------------------------------------------*/
        /// <summary>
        /// Update the display using information in the status xml
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            // Any exception inside, including a missing XML element, ends the rest of this update
            // and is logged. The invalidation and the offline and exclusive push below still run.
            try
            {
                // Automation may have come online, who knows, so try to get
                // reference to IRemoteAutomation
                if (iAutomation == null)
                    iAutomation = Globals.Remote as IRemoteAutomation;

                // check to see if automation is busy
                bool bShowAutomationDetail = ShowAutomationDetail();

                // let's check the roles.
                isOffline = !InstrumentGlobals<IRemoteQSM>.IsOnline(InstrumentID);
                // The caption follows the role name when one exists; otherwise it keeps the text
                // SetRoles gave it.
                if (!string.IsNullOrEmpty(AcquityQSMGlobals.RoleName(InstrumentID)))
                    this.caption.TruncatedText = AcquityQSMGlobals.RoleName(InstrumentID);

                // A non-null status is treated as a string of status XML and parsed in full on
                // each update.
                if (oStatusXml != null)
                {
                    // Parse the status XML string into a real XmlDocument   
                    string sStatusXml = (string)oStatusXml;
                    XmlDocument docStatusXml = new XmlDocument();
                    docStatusXml.XmlResolver = null;
                    docStatusXml.LoadXml(sStatusXml);
                    XmlNode nodeStatusXml = docStatusXml.DocumentElement;

                    XmlNode alarmstatuswarningnode = nodeStatusXml["LedAlarm"];

                    // Compared against the enumeration text from Resources rather than a number.
                    isSealWashActive = (nodeStatusXml["SealWashPumpState"].InnerText == Resources.GetICSEnumeration("tSealWashPumpState", "SealWashPumpStatePriming_2"));

                    // Both values are parsed with the invariant culture, so the result does not
                    // depend on the UI culture.
                    float litersPumped = Convert.ToSingle(nodeStatusXml["LitersPumped"].InnerText, NumberFormatInfo.InvariantInfo);
                    float litersPumpedThreshold = Convert.ToSingle(nodeStatusXml["LitersPumpedThreshold"].InnerText, NumberFormatInfo.InvariantInfo);

                    int statuscount = 0;
                    string statusmessage = String.Empty;

                    // A threshold of 0 or less turns the warning off. For example, 120.5 pumped
                    // against a threshold of 100 adds the liters warning, while 80 against 100
                    // leaves the message empty.
                    if (litersPumped > litersPumpedThreshold && litersPumpedThreshold > 0)
                    {
                        statuscount++;
                        statusmessage += Resources.GetString("AcquityQSMLitersWarning");

                    }

                    // Called on every parsed status, with an empty string when no warning applies.
                    cpConsoleButton1.SetState(statusmessage);

 
                    if (!isOffline)
                        this.Exclusive = nodeStatusXml["IsExclusive"].InnerText == "true";

                    // Rebuilt each time: the D prefix alone, or the prefix followed by the valve
                    // position (for example, the prefix then "3") when valve D exists.
                    this.solvent4.Text = Resources.GetString("SolventDPrefix");

                    if (hasSolventSelectionValveD)
                        solvent4.Text += nodeStatusXml["SolventSelectionValveDPosition"].InnerText;

                    flowBox.Text = nodeStatusXml["Flow"].InnerText;
                    float flow = Convert.ToSingle(flowBox.Text, NumberFormatInfo.InvariantInfo);
                    // Shows the active stop image when flow is positive or the current function
                    // can be interrupted. For example, "0.000" with no interruptible function
                    // shows the disabled image. Both images come from the Load handler.
                    stopFlowButton.Image = ((flow > 0.0f) || AcquityQSMGlobals.IsInterruptableFunction(InstrumentID)) ? stopFlowBmp : stopFlowDisabledBmp;
                    pct1Box.Text = nodeStatusXml["CompositionA"].InnerText;
                    pct2Box.Text = nodeStatusXml["CompositionB"].InnerText;
                    pct3Box.Text = nodeStatusXml["CompositionC"].InnerText;
                    pct4Box.Text = nodeStatusXml["CompositionD"].InnerText;
                    string pressure = nodeStatusXml["Pressure"].InnerText;
                    // Units are refreshed before the value and both unit labels are localised, so
                    // a unit change shows up in the same update.
                    Globals.ResetPressureUnits();
                    pumpPressureBox.Text = Globals.LocalizePressure(pressure);
                    pressureLabel.Text = Talrelor.ACQUITY.Globals.PressureUnits;
                    mixerBox.Text = nodeStatusXml["VentValveState"].InnerText;
                    deltaPressureBox.Text = Globals.LocalizePressure(nodeStatusXml["PressureRippleDelta"].InnerText);
                    deltaPressureLabel.Text = "\u2206 " + Globals.PressureUnits;

                    // The LED text from the XML is mapped to a mode through the hidden
                    // statusLEDResource.
                    statusLed.Mode = statusLEDResource.StringToMode(nodeStatusXml["LedState"].InnerText);
                    // The error state turns stateText red, and every other state restores the
                    // normal title style; the same test is repeated below to pick the text.
                    if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5"))
                        this.stateText.ConsoleFontStyle = FontStyleType.SmallRedLabel;
                    else
                        this.stateText.ConsoleFontStyle = FontStyleType.SmallReadOnlyTitle;

                    // An error with alarm text shows that text and the help icon, and keeps the
                    // alarm type for alarmHelp_Click. An error without text shows the state name
                    // and hides the icon.
                    if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5"))
                    {
                        if (alarmstatuswarningnode["Text"].InnerText != "")
                        {
                            stateText.TruncatedText = alarmstatuswarningnode["Text"].InnerText;
                            alarmID = Convert.ToInt16(alarmstatuswarningnode["TypeValue"].InnerText);
                            alarmHelp.Visible = true;
                        }

                        else
                        {
                            stateText.TruncatedText = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                            alarmHelp.Visible = false;
                        }
                    }
                    else if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4"))
                    {
                        // While running, a function other than inject shows as "function: text",
                        // and inject shows only the state name.
                        if (nodeStatusXml["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "FunctionInject_1001"))
                        {
                            stateText.TruncatedText = nodeStatusXml["Function"].InnerText + ": " + nodeStatusXml["FunctionTextID"].InnerText;
                        }
                        else
                            stateText.TruncatedText = nodeStatusXml["State"].InnerText;

                        alarmHelp.Visible = false;
                    }
                    else if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0"))
                    {
                        // Initializing shows the function text as it is.
                        stateText.TruncatedText = nodeStatusXml["FunctionTextID"].InnerText;  // either Initializing or Running Diagnostic 
                        alarmHelp.Visible = false;
                    }

                    else if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1"))
                    {
                        // Idle shows text only during equilibration or automatic prime; otherwise
                        // stateText is blank.
                        if (nodeStatusXml["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionEquilibration_1009")
                            || nodeStatusXml["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionAutomaticPrime_1010"))
                            stateText.TruncatedText = nodeStatusXml["FunctionTextID"].InnerText;
                        else
                            stateText.TruncatedText = "";
                        alarmHelp.Visible = false;
                    }
                    else if (nodeStatusXml["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2"))
                    {
                        // Getting ready shows the function text for equilibration, automatic prime
                        // or start-of-run synchronising, and otherwise the state name.
                        if (nodeStatusXml["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionEquilibration_1009")
                            || nodeStatusXml["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "FunctionAutomaticPrime_1010"))
                            stateText.TruncatedText = nodeStatusXml["FunctionTextID"].InnerText;
                        else if (nodeStatusXml["FunctionTextID"].InnerText == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDSynchronizingStartOfRun_300"))
                            stateText.TruncatedText = nodeStatusXml["FunctionTextID"].InnerText;
                        else
                            stateText.TruncatedText = nodeStatusXml["State"].InnerText;
                        alarmHelp.Visible = false;
                    }
                    else
                    {
                        // Any other state shows its own name.
                        stateText.TruncatedText = nodeStatusXml["State"].InnerText;
                        alarmHelp.Visible = false;
                    }


                }
                else
                {
                    // A null status, from a failed or empty fetch, marks the panel offline in
                    // standby with the not-connected text.
                    statusLed.Mode = LED.Mode.Standby;
                    isOffline = true;
                    stateText.TruncatedText = Resources.GetString("QSMControlPanel_NotConnected");
                }

                // With the icon hidden, stateText moves left to the icon's X and keeps its own Y.
                if (alarmHelp.Visible == true)
                    stateText.Location = new Point(origStateTextLocation.X, origStateTextLocation.Y);

                else
                    stateText.Location = new Point(origAlarmHelpLocation.X, origStateTextLocation.Y);

            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }

            // Runs after both success and failure, so offline and exclusive flags reach the
            // controls even when parsing stopped early.
            this.Invalidate(true);
            foreach (Control ctl in this.Controls)
                SetControlState(ctl);
        }

        /// <summary>
        /// Recurses into any control that has children and sets Offline and Exclusive only on leaf
        /// controls that implement IConsoleControl. The labels inside the parameters panel are
        /// reached this way, while the panel itself is skipped.
        /// </summary>
        private void SetControlState(Control ctl)
        {
            if (ctl.Controls != null && ctl.Controls.Count > 0)
            {
                foreach (Control subctl in ctl.Controls)
                    SetControlState(subctl);
            }
            else if (ctl is IConsoleControl)
            {
                IConsoleControl consoleControl = (IConsoleControl)ctl;
                consoleControl.Offline = isOffline;
                consoleControl.Exclusive = Exclusive;
            }
        }

        /// <summary>
        /// Called by the realtime thread. The out value is the status XML, or null when fetching it
        /// throws.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;

            // Try to get the status xml, but if it fails, log the excption 
            // and return a null status object
            try
            {
                statusObject = InstrumentGlobals<IRemoteQSM>.StatusXml(InstrumentID);  //get the status xml from the instrument;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }



        #endregion

        #region Events

        /*--------------------------------------------------*/
        private void stopFlowButton_Click(object sender, EventArgs e)
        {
            StopFlow();
        }


        /*--------------------------------------------------*/
        private void flowBox_Click(object sender, EventArgs e)
        {
            // Shared by every clickable value box; a sender that is not a Label is ignored.
            if (sender is Label)
                this.ShowSetFlow(sender as Label);
        }


        /*--------------------------------------------------*/
        private void wetPrimeMenu_Click(object sender, System.EventArgs e)
        {
            ShowWetPrime();
        }

        /*--------------------------------------------------*/
        private void washPlungersMenu_Click(object sender, System.EventArgs e)
        {
            WashPlungers();
        }

        /*--------------------------------------------------*/
        private void resetMenu_Click(object sender, System.EventArgs e)
        {
            ResetInstrument();
        }


        /*--------------------------------------------------*/
        private void helpMenu_Click(object sender, System.EventArgs e)
        {
            // Sets the control panel help topic for this driver before showing context help.
            F1HelpFilter.SetDriverHelp(identityInfo, this, "HelpID_ControlPanel");
            F1HelpFilter.ShowContextHelp();
        }


        /*--------------------------------------------------*/
        private void primeSealMenu_Click(object sender, System.EventArgs e)
        {
            // Toggles seal wash based on the state seen in the last status update.
            SetSealWash(!isSealWashActive);
        }


        /*--------------------------------------------------*/
        private void sysStartup_Click(object sender, EventArgs e)
        {
            SysStartupForm.RunStartup();
        }


        /*--------------------------------------------------*/
        private void sysShutdown_Click(object sender, EventArgs e)
        {
            // Built with both flags true, given its defaults, shown modally and disposed
            // afterwards.
            using (SysShutdownForm form = new SysShutdownForm(true, true))
            {
                form.ApplyDefaults();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Handles right mouse pad click to display a context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QSMControlPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared by the panel and several child controls. The popup exists only after the Load
            // handler has run.
            if (e.Button == MouseButtons.Right)
            {
                popup.TrackPopup(this.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
            }
        }


        /// <summary>
        /// Checks the seal wash menu item while seal wash priming is active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sealWashCommand_Update(object sender, System.EventArgs e)
        {
            // Update handler that checks the seal wash item while priming is active.
            MenuCommand command = sender as MenuCommand;
            command.Checked = isSealWashActive;
        }


        /// <summary>
        /// Update handler that enables an item only while the pump reports itself available, and
        /// disables it when no pump is resolved.
        /// </summary>
        private void MenuItemOnlineOffline(object sender, EventArgs e)
        {
            if (iRemoteQSM != null)
                ((MenuCommand)sender).Enabled = iRemoteQSM.IsAvailable;
            else
                ((MenuCommand)sender).Enabled = false;
        }


        /// <summary>
        /// With no automation, or an automation server that is not licensed, removes the shutdown
        /// item once and clears the field so later updates skip it.
        /// </summary>
        private void UpdateShutdownMenuItem(object sender, EventArgs e)
        {
            IRemoteAutomation automation = Globals.Remote as IRemoteAutomation;
            if (automation == null || !(automation.AutomationServer).Licensed)
            {
                if (this.popup.MenuCommands.Contains(sysShutdownCommand))
                {
                    this.popup.MenuCommands.Remove(sysShutdownCommand);
                    this.sysShutdownCommand = null;
                }
            }
            if (sysShutdownCommand != null)
                MenuItemOnlineOffline(sender, e);
        }

        /// <summary>
        /// Update handler that disables reset while the pump is held exclusively or when no pump is
        /// resolved.
        /// </summary>
        private void MenuItemNotExclusive(object sender, EventArgs e)
        {
            if (iRemoteQSM != null)
                ((MenuCommand)sender).Enabled = !iRemoteQSM.IsExclusive;
            else
                ((MenuCommand)sender).Enabled = false;
        }

        #endregion

        #endregion

        /// <summary>
        /// Read by OnLayout; it has to be set before the first layout to have any effect.
        /// </summary>
        public bool RoundedCorners
        {
            get { return this.roundedCorners; }

            set { this.roundedCorners = value; }
        }

        /// <summary>
        /// Corners are rounded at the first layout after RoundedCorners becomes true. Setting it
        /// back to false does not undo the rounding.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (this.RoundedCorners && !this.rounded)
            {
                ConsoleStyles.MakeRoundedCorners(this);
                this.rounded = true;
                
            }

            base.OnLayout(levent);
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the popup menu, loads the images, reads the pump config if a pump was already
        /// resolved, and applies console styling. Right-click menus and stop-flow images depend on
        /// this handler having run.
        /// </summary>
        private void QSMControlPanel_Load(object sender, EventArgs e)
        {
            string strReset = Resources.GetString("rQSMTopForm_MenuReset");
            MenuCommand sysStartupCommand = null;

            // Create the context menu.
            this.popup = new global::ControlPanelPopupMenu();

            // Menu order: startup, then wet prime, seal wash, wash plungers and a separator, then
            // the optional console item, then reset and help.
            popup.MenuCommands.AddRange(new MenuCommand[]{
                sysStartupCommand = new MenuCommand(Resources.GetString("TopForm_MenuSysStartup"), new System.EventHandler(this.sysStartup_Click))});

            MenuCommand wetPrimeCommand, washPlungersCommand;
            popup.MenuCommands.AddRange(new MenuCommand[] {
                wetPrimeCommand = new MenuCommand(Resources.GetString("TopForm_MenuWetPrime"), new System.EventHandler(this.wetPrimeMenu_Click)),
                this.sealWashCommand = new MenuCommand(Resources.GetString("TopForm_MenuPrimeSealWash"), new System.EventHandler(this.primeSealMenu_Click)),
                washPlungersCommand = new MenuCommand(Resources.GetString("TopForm_MenuWashPlungers"), new System.EventHandler(this.washPlungersMenu_Click)),

            new MenuCommand("-")        // It's a line
                });

            // The console launcher is added only when the host process name does not start with
            // ACQUITYConsole, compared without regard to case.
            if (!Process.GetCurrentProcess().ProcessName.StartsWith("ACQUITYConsole", StringComparison.InvariantCultureIgnoreCase))
                this.popup.MenuCommands.Add(new MenuCommand(Resources.GetString("QSMControlPanel_MenuConsole"), this.cpConsoleButton1.LaunchConsoleMenuEvent));

            MenuCommand resetCommand;
                         popup.MenuCommands.AddRange(new MenuCommand[]{
             resetCommand = new MenuCommand(strReset, new System.EventHandler(this.resetMenu_Click)),
             new MenuCommand(Resources.GetString("QSMControlPanel_MenuHelp"), new System.EventHandler(this.helpMenu_Click))});

            // Startup, wet prime, seal wash and wash plungers are enabled by availability; reset
            // is enabled by the exclusive check.
            if (sysStartupCommand != null)
                sysStartupCommand.Update += new System.EventHandler(this.MenuItemOnlineOffline);

            wetPrimeCommand.Update += new System.EventHandler(this.MenuItemOnlineOffline);

            this.sealWashCommand.Update += new System.EventHandler(this.MenuItemOnlineOffline);
            // Seal wash has two Update handlers: one sets whether it is enabled, the other sets
            // its check mark.
            this.sealWashCommand.Update += new System.EventHandler(this.sealWashCommand_Update);

            washPlungersCommand.Update += new System.EventHandler(this.MenuItemOnlineOffline);

            resetCommand.Update += new System.EventHandler(this.MenuItemNotExclusive);

            // Load the bitmaps we need
            this.stopFlowBmp = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap("Talrelor.ACQUITY.CommonForms", "Talrelor.ACQUITY.Images.StopFlowTool_small.gif", new System.Drawing.Point(0, 0));
            // These two images are swapped on stopFlowButton by every status update.
            this.stopFlowDisabledBmp = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap("Talrelor.ACQUITY.CommonForms", "Talrelor.ACQUITY.Images.StopFlowToolDisabled_small.gif", new System.Drawing.Point(0, 0));

            Assembly assembly = this.GetType().Assembly;

            // The sparge images are read from this assembly's embedded resources.
            Stream stream = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.sparge.gif");
            spargeBmp = new Bitmap(stream);

            stream = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.sparge_disabled.gif");
            spargeDisabledBmp = new Bitmap(stream);

            // Runs only when a pump was resolved before Load, for example by a connect call made
            // earlier; the parsing matches SetConfig.
            if (iRemoteQSM != null)
            {
                string xml = iRemoteQSM.PumpConfig;
                if (xml != null && xml != "")
                {
                    XmlDocument xmlConfig = new XmlDocument();
                    xmlConfig.XmlResolver = null;
                    xmlConfig.LoadXml(xml);
                    XmlNode node = xmlConfig.DocumentElement;
                    hasSolventSelectionValveA = Convert.ToInt32(node["SolventSelectionValveAPositionCount"].InnerText) > 1;
                    hasSolventSelectionValveB = Convert.ToInt32(node["SolventSelectionValveBPositionCount"].InnerText) > 1;
                    hasSolventSelectionValveC = Convert.ToInt32(node["SolventSelectionValveCPositionCount"].InnerText) > 1;
                    hasSolventSelectionValveD = Convert.ToInt32(node["SolventSelectionValveDPositionCount"].InnerText) > 1;
                    if (hasSolventSelectionValveA)
                    {
                        this.solvent1.ConsoleFontStyle = FontStyleType.ConsoleBoxText;
                    }
                    if (hasSolventSelectionValveD)
                    {
                        this.solvent4.ConsoleFontStyle = FontStyleType.ConsoleBoxText;
                        Point point = new Point(solvent4.Location.X, solvent4.Location.Y - 1);

                        solvent4.Location = point;
                    }
                    else
                    {
                        solvent4.Text = "D";
                    }
                }
            }

            // The same localised tooltip goes on the value and its label.
            toolTip1.SetToolTip(deltaPressureBox, Resources.GetString("Tooltip_DeltaPressure"));
            toolTip1.SetToolTip(deltaPressureLabel, Resources.GetString("Tooltip_DeltaPressure"));

            Brand.Set("Acquity");

            // set the facade for the boxes before setting background so we can grab the correct colors
            ConsoleFontDef.Facade = ConsoleFacadeType.eRev116;
            Color c = ConsoleStyles.GetColor(BackgroundStyleType.e_Embossed);

            // now set the style.
            ConsoleStyles.ChangeBackground(this, BackgroundStyleType.e_Embossed);

            // set custom bg on various console items that need to be set back.

            foreach (Control ctl in this.Controls)
            {
                // Only direct children that are ConsoleLabels are re-embossed; labels inside the
                // parameters panel keep their own background.
                if (ctl is ConsoleLabel)
                    ConsoleStyles.ChangeBackground(ctl, BackgroundStyleType.e_Embossed);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void statusLed_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reconciles role names first so RoleName is current. It then sets iRemoteQSM to the
        /// instrument found for configID and gives the caption that role name, or the default
        /// caption when there is no role.
        /// </summary>
        private void SetRoles()
        {
            //Helper function to get all the Ses, IS or QSM and reconcile with the remote and hence the role names 
            Globals.ReconcileRoles();

            bool isset = false;
            iRemoteQSM = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(this.configID) as IRemoteQSM;
            isset = (iRemoteQSM != null);
            // Logs whether a pump was found for configID.
            TraceLog.Write(TraceLevel.Info, "ConnectToServer : " + isset.ToString(), "QSM Control Panel");

            IInstrumentBase2 iSet = iRemoteQSM as IInstrumentBase2;
            if (iSet == null || string.IsNullOrEmpty(iSet.RoleName))
                caption.TruncatedText = Resources.GetString("QSMControlPanel_ACQUITYCaption");
            else
                caption.TruncatedText = iSet.RoleName;
        }

        private void alarmHelp_Click(object sender, EventArgs e)
        {
            // -1 means no alarm has been recorded yet.
            if (alarmID == -1)
                return;

            F1HelpFilter.SetDriverAlarmHelp(Identity.Info(), alarmID);
            F1HelpFilter.ShowContextHelp();
            // Restores the general control panel topic, so later context help shows that topic
            // instead of the alarm.
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_ControlPanel");
        }

    }
}
