/*
 * Shows a live schematic of the pump and lets the user open dialogs that change flow, solvent
 * composition, solvent selection valves, vent valve and GPV settings. The full constructor builds
 * the toolbar and menu, loads the images and subscribes to a realtime thread. On each tick that
 * thread raises RealTimeThreadEvent, whose handler fetches the status XML string. It then raises
 * DisplayStatusDataEvent, whose handler parses that XML into pumpRoot and refreshes every label,
 * LED and picture. The detail popups read the same pumpRoot later. Activating the form turns
 * updates on; deactivating turns them off and gives back interactive control.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;

using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Instruments.Utilities;
using Microsoft.Samples;
using System.Diagnostics.CodeAnalysis;
using RealtimeThread = Talrelor.ACQUITY.AcquityQSMRealtimeThread;

namespace Talrelor.ACQUITY {
//----------------------------------------------------------------------------
/// <summary>
///
/// A form is a window. This class inherits the Form class and it will form the basis 
///   for the Console With Pump Display instrument.
/// 
/// Regarding Events: 
/// 
/// Event handler names may be fixed by the delegate signatures of the events that they handle.
/// For example, the System.Windows.Forms.Control.MouseDown event is represented by the 
/// System.Windows.Forms.MouseEventHandler delegate, which has the following signature: 
/// 
/// public delegate void MouseEventHandler(object sender, MouseEventArgs e);
/// 
/// An event handler that handles the MouseDown event must therefore have this signature. 
/// For example, the following statement specifies an event handler for the MouseDown event 
/// and sets the Name property of the current instance.
/// 
/// this.MouseDown += new MouseEventHandler(this.UserForm1_MouseDown);
/// 
/// The event handler must also be declared, as shown in the following code example:
/// 
///   Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
///   {
///   this.Name = "UserForm1";
///   }
/// 
/// Many of the events used in Windows Forms programming are based on delegates. For additional 
/// information about controls, also see Creating and Using Event Handlers.
///
/// </summary>
//----------------------------------------------------------------------------
  
 [System.Runtime.InteropServices.ComVisible(false)]
public class AcquityQSMSchematicForm : ConsoleForm {

    /// <summary>
    /// Remote pump interface, set only by the full constructor; it stays null when the
    /// parameterless constructor is used, which is why several handlers test it before calling it.
    /// </summary>
    private IRemoteQSM iRemoteQSM = null;
    /// <summary>
    /// Set to true on the first Activated event and never reset.
    /// </summary>
    private bool initialized = false;

#region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;
#endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public AcquityQSMSchematicForm() {
        // The parameterless constructor only builds the designer controls: no toolbar, realtime
        // thread or bitmaps are created. Any exception is logged and swallowed, so the form can
        // come out only partly built.
        try {

            // Required designer variable
            InitializeComponent();
        }
        catch (System.Exception e) {
            TraceLog.WriteException(e);
        }
    }

    /// <summary>
    /// Constructor for system conole
    /// </summary>
    /// <param name="iRemote"></param>
    public AcquityQSMSchematicForm(IRemoteQSM iRemote, AcquityQSMTopForm pumpForm) {

        // Everything in the full constructor shares one try block. A failure at any step logs the
        // exception and skips all the steps after it.
        try {

               // Used only to turn the LedState text from the status XML into an LED mode in the
               // display handler; it is never added to Controls.
               statusLEDResource = new ConsoleStatusLED();

            // Required designer variable
            InitializeComponent();

               // Overrides the designer value of -1 so the two pressure readouts show whole
               // numbers.
               pressureLeft.DecimalPlaces = 0;
               pressureRight.DecimalPlaces = 0;

               iRemoteQSM = iRemote;
               // Marks the form exclusive from the start; the display handler recomputes this on
               // every status update.
               Exclusive = true;

            // The top form builds the menu for this form and remote; it must exist before it is
            // styled further down.
            topMenu = pumpForm.AddMenu(this,iRemote);

            // Toolbar
            toolbar = new ConsoleToolBar(this.Size, 
                new ConsoleToolBar.ToolButton[] {
                    ConsoleToolBar.ToolButton.StopFlow,
                    ConsoleToolBar.ToolButton.Separator,
                    ConsoleToolBar.ToolButton.Exclusive, 
                    ConsoleToolBar.ToolButton.ReturnHome
               }
            );
               // Stretches the toolbar to the form height as InitializeComponent left it, before
               // the form is resized to the default screen size.
               toolbar.Size = new Size(toolbar.Width, this.Height);
               this.Controls.Add(toolbar);

            // StopFlow and ReturnHome go to shared global handlers; only the Exclusive button is
            // handled by this form.
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopFlow, 
                new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.StopFlow_Click));
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Exclusive, 
                new ConsoleToolBar.ToolButtonDelegate(ActivateSchematic_Click));
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, 
                new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));

            // Kept so the display handler can ask the top form to set the power and status LEDs.
            AcquityQSMTopForm = pumpForm;
               // Make changes to UI control at regular intervals
               realtimeThread = 
                    new RealtimeThread(this);
            // The thread first raises RealTimeThreadEvent to fetch the status and then
            // DisplayStatusDataEvent to show it. Both subscriptions are removed again in Dispose.
            realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
            realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            // Set the size of the form.  NOTE: This size needs to match the width and height
            // of the .png.  (Console size + Underground size) = .png size
            this.Size = new System.Drawing.Size(ConsoleStyles.Width_DefaultScreen, ConsoleStyles.Height_DefaultScreen);
            // Form and menu take the shared back-panel colour so the menu blends into the form.
            BackColor = ConsoleStyles.GetColor(BackgroundStyleType.BackPanel);
            topMenu.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.BackPanel);
            ConsoleStyles.ChangeFont(topMenu, FontStyleType.IndicatorLabelBold);

            // Applies the shared identification-label font to the static schematic captions,
            // overriding the fonts set by the designer.
            ConsoleStyles.ChangeFont(sealWashPumpLabel, FontStyleType.SystemIdentificationLabels);
            ConsoleStyles.ChangeFont(ventValveLabel, FontStyleType.SystemIdentificationLabels);
            ConsoleStyles.ChangeFont(leakDetectorLabel, FontStyleType.SystemIdentificationLabels);
            ConsoleStyles.ChangeFont(sealWashLabel, FontStyleType.SystemIdentificationLabels);
            ConsoleStyles.ChangeFont(wasteLabel, FontStyleType.SystemIdentificationLabels);

            // Looks only at the form's direct children and matches on name prefixes, so any
            // control whose name starts with, for example, "solventA" gets the solvent colour.
            foreach (Control c in this.Controls) {
                if (c.Name.StartsWith("VentValvePort")) c.BackColor = Color.FromArgb(253, 253, 204);
                if (c.Name.StartsWith("solventA") || c.Name.StartsWith("solventB") || c.Name.StartsWith("solventC") ||
                    c.Name.StartsWith("solventD")) c.BackColor = Color.FromArgb(178, 242, 255);
            }

            //load the images for the vent valve photo in diagram
            Assembly assembly = this.GetType().Assembly;
            // Each image is read from an embedded resource in this assembly. The streams are not
            // closed, because a GDI+ Bitmap built from a stream needs that stream for as long as
            // the bitmap lives.
            Stream s;
            //Image map
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_System.gif");
            // Four vent valve state images, loaded into fields here.
            ventValveSystemBm = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Vent.gif");
            ventValveVentBm = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Blocked.gif");
            ventValveBlockedBm = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Unknown.gif");
            ventValveUnknownBm = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.LeakDetector.gif");
            // The three leak sensor images. The display handler picks one of them for the
            // leakDetector picture on every update.
            leakSensorOk = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.LeakDetectorError.gif");
            leakSensorLeakDetected = new Bitmap(s);
            s = assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.LeakDetectorDisabled.gif");
            leakSensorDisabled = new Bitmap(s);

        }
        catch (System.Exception myException) {
            // A missing resource makes GetManifestResourceStream return null and the Bitmap
            // constructor throw. That lands here and leaves the remaining bitmaps null.
            TraceLog.WriteException(myException);
        }

    }

    /// <summary>
    /// Identifier of the remote pump instrument
    /// </summary>
    public string InstrumentID
    {
        get
        {
            // Fetches the name from the remote once and caches it. Until that succeeds it is
            // retried on every read, and errors are swallowed, so callers may get an empty string.
            try
            {
                // Get the instrument id if it is not initialized
                if (string.IsNullOrEmpty(instrumentID))
                {
                    if (iRemoteQSM != null)
                        instrumentID = iRemoteQSM.Name;
                }
            }
            catch
            {

            }
            // Returns "" when there is no remote, or when the remote name could not be read.
            return instrumentID;
        }
    }

    /// <summary>
    /// disposing
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        try
        {
            // Updates are stopped and both handlers unhooked before the controls are disposed, so
            // no tick can touch disposed controls. Removing with a new delegate instance works
            // because delegates compare equal by target and method.
            if (realtimeThread != null)
            {
                // Stop this thread
                realtimeThread.EnableUpdates = false;
                // Unregister events
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Every exception during disposal, including one from the base class, is swallowed.
            base.Dispose( disposing );
        }
        catch
        {

        }
    }

    	
	#region Windows Form Designer generated code
  
    /// <summary>
    /// Cache for InstrumentID. An empty value means the name has not been read yet.
    /// </summary>
    private string instrumentID = "";
    /// <summary>
    /// Copied from the remote system on every status fetch. The display handler reads it to decide
    /// whether the Exclusive button is disabled.
    /// </summary>
    private bool isInteractive = false;
    
    /// <summary>
    /// see toolbar parameter
    /// </summary>
    /// 
    public ConsoleToolBar toolbar = null;

    /// <summary>
    /// see toolbar parameter
    /// </summary>
    public override ConsoleToolBar ToolBar {
          // Null when the form was built with the parameterless constructor.
          get {return toolbar;}
    }

    //------------------------------------------------------------------------
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    //------------------------------------------------------------------------
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMSchematicForm));
        this.ventValveLabel = new ConsoleLabel();
        this.sealWashPumpLabel = new ConsoleLabel();
        this.wasteLabel = new ConsoleLabel();
        this.sealWashLabel = new ConsoleLabel();
        this.solventB = new ConsoleLabel();
        this.solventC = new ConsoleLabel();
        this.solventA = new ConsoleLabel();
        this.leakDetectorLabel = new ConsoleLabel();
        this.pressureLeft = new ConsoleLabel();
        this.pressureRight = new ConsoleLabel();
        this.leftPumpLabel = new ConsoleLabel();
        this.rightPumpLabel = new ConsoleLabel();
        this.flowRateSystem = new ConsoleLabel();
        this.compositionB = new ConsoleLabel();
        this.sealWashState = new ConsoleLabel();
        this.sealWashRate = new ConsoleLabel();
        this.leakDetector = new System.Windows.Forms.PictureBox();
        this.leakDetectorState = new ConsoleLabel();
        this.ventValve = new ConsoleLabel();
        this.power = new ConsoleLabel();
        this.schematicPanel = new System.Windows.Forms.Panel();
        this.consoleLabel4 = new ConsoleLabel();
        this.solventSelectC = new ConsoleLabel();
        this.solventSelectB = new ConsoleLabel();
        this.solventSelectA = new ConsoleLabel();
        this.solventSelectD = new ConsoleLabel();
        this.degasserPressure = new ConsoleLabel();
        this.degasserState = new ConsoleLabel();
        this.solventDName = new ConsoleLabel();
        this.solventCName = new ConsoleLabel();
        this.solventBName = new ConsoleLabel();
        this.solventAName = new ConsoleLabel();
        this.consoleLabel3 = new ConsoleLabel();
        this.solventOutletLabel = new ConsoleLabel();
        this.GPVLabel = new ConsoleLabel();
        this.MixerLabel = new ConsoleLabel();
        this.filterLabel = new ConsoleLabel();
        this.compositionA = new ConsoleLabel();
        this.powerSupplyState = new System.Windows.Forms.PictureBox();
        this.compositionC = new ConsoleLabel();
        this.compositionD = new ConsoleLabel();
        this.ledPanelDetail = new System.Windows.Forms.PictureBox();
        this.pressureRightDetail = new System.Windows.Forms.PictureBox();
        this.pressureLeftDetail = new System.Windows.Forms.PictureBox();
        this.ssvA = new System.Windows.Forms.PictureBox();
        this.ssvD = new System.Windows.Forms.PictureBox();
        this.ssvC = new System.Windows.Forms.PictureBox();
        this.ssvB = new System.Windows.Forms.PictureBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.ledPanel = new ConsolePanel();
        this.consoleLabel1 = new ConsoleLabel();
        this.consoleLabel2 = new ConsoleLabel();
        this.statusLed = new Talrelor.ACQUITY.CommonForms.ConsoleStatusLED();
        this.powerLed = new Talrelor.ACQUITY.CommonForms.ConsoleStatusLED();
        this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
        ((System.ComponentModel.ISupportInitialize)(this.ventValveLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashPumpLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wasteLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetectorLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureLeft)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureRight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftPumpLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rightPumpLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.flowRateSystem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashRate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetector)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetectorState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ventValve)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
        this.schematicPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.degasserState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventDName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventCName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventBName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventAName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventOutletLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GPVLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MixerLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureRightDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureLeftDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
        this.ledPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // ventValveLabel
        // 
        this.ventValveLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.ventValveLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.ventValveLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.ventValveLabel.DecimalPlaces = -1;
        this.ventValveLabel.Exclusive = false;
        this.ventValveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.ventValveLabel.ForeColor = System.Drawing.Color.Navy;
        this.ventValveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.ventValveLabel, "ventValveLabel");
        this.ventValveLabel.Name = "ventValveLabel";
        this.ventValveLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.ventValveLabel.Offline = false;
        this.ventValveLabel.TabIndex = 182;
        this.ventValveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ventValveLabel.WordWrap = false;
        // 
        // sealWashPumpLabel
        // 
        this.sealWashPumpLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.sealWashPumpLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.sealWashPumpLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.sealWashPumpLabel.DecimalPlaces = -1;
        this.sealWashPumpLabel.Exclusive = false;
        this.sealWashPumpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.sealWashPumpLabel.ForeColor = System.Drawing.Color.Navy;
        this.sealWashPumpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.sealWashPumpLabel, "sealWashPumpLabel");
        this.sealWashPumpLabel.Name = "sealWashPumpLabel";
        this.sealWashPumpLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.sealWashPumpLabel.Offline = false;
        this.sealWashPumpLabel.TabIndex = 178;
        this.sealWashPumpLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        this.sealWashPumpLabel.WordWrap = false;
        // 
        // wasteLabel
        // 
        this.wasteLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.wasteLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.wasteLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.wasteLabel.DecimalPlaces = -1;
        this.wasteLabel.Exclusive = false;
        this.wasteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.wasteLabel.ForeColor = System.Drawing.Color.Navy;
        this.wasteLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.wasteLabel, "wasteLabel");
        this.wasteLabel.Name = "wasteLabel";
        this.wasteLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.wasteLabel.Offline = false;
        this.wasteLabel.TabIndex = 166;
        this.wasteLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.wasteLabel.WordWrap = false;
        // 
        // sealWashLabel
        // 
        this.sealWashLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.sealWashLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.sealWashLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.sealWashLabel.DecimalPlaces = -1;
        this.sealWashLabel.Exclusive = false;
        this.sealWashLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.sealWashLabel.ForeColor = System.Drawing.Color.Navy;
        this.sealWashLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.sealWashLabel, "sealWashLabel");
        this.sealWashLabel.Name = "sealWashLabel";
        this.sealWashLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.sealWashLabel.Offline = false;
        this.sealWashLabel.TabIndex = 165;
        this.sealWashLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.sealWashLabel.WordWrap = false;
        // 
        // solventB
        // 
        this.solventB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
        this.solventB.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Context;
        this.solventB.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ContextMatchDisplay;
        this.solventB.DecimalPlaces = -1;
        this.solventB.Exclusive = false;
        this.solventB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventB.ForeColor = System.Drawing.Color.Navy;
        this.solventB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventB, "solventB");
        this.solventB.Name = "solventB";
        this.solventB.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventB.Offline = false;
        this.solventB.TabIndex = 162;
        this.solventB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.solventB.WordWrap = false;
        // 
        // solventC
        // 
        this.solventC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
        this.solventC.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Context;
        this.solventC.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ContextMatchDisplay;
        this.solventC.DecimalPlaces = -1;
        this.solventC.Exclusive = false;
        this.solventC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventC.ForeColor = System.Drawing.Color.Navy;
        this.solventC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventC, "solventC");
        this.solventC.Name = "solventC";
        this.solventC.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventC.Offline = false;
        this.solventC.TabIndex = 161;
        this.solventC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.solventC.WordWrap = false;
        // 
        // solventA
        // 
        this.solventA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
        this.solventA.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Context;
        this.solventA.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ContextMatchDisplay;
        this.solventA.DecimalPlaces = -1;
        this.solventA.Exclusive = false;
        this.solventA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventA.ForeColor = System.Drawing.Color.Navy;
        this.solventA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventA, "solventA");
        this.solventA.Name = "solventA";
        this.solventA.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventA.Offline = false;
        this.solventA.TabIndex = 159;
        this.solventA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.solventA.WordWrap = false;
        // 
        // leakDetectorLabel
        // 
        this.leakDetectorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.leakDetectorLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.leakDetectorLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.leakDetectorLabel.DecimalPlaces = -1;
        this.leakDetectorLabel.Exclusive = false;
        this.leakDetectorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.leakDetectorLabel.ForeColor = System.Drawing.Color.Navy;
        this.leakDetectorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.leakDetectorLabel, "leakDetectorLabel");
        this.leakDetectorLabel.Name = "leakDetectorLabel";
        this.leakDetectorLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.leakDetectorLabel.Offline = false;
        this.leakDetectorLabel.TabIndex = 187;
        this.leakDetectorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.leakDetectorLabel.Visible = false;
        this.leakDetectorLabel.WordWrap = false;
        // 
        // pressureLeft
        // 
        this.pressureLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.pressureLeft.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.pressureLeft.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.pressureLeft.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.pressureLeft.DecimalPlaces = -1;
        this.pressureLeft.Exclusive = false;
        this.pressureLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pressureLeft.ForeColor = System.Drawing.Color.Navy;
        this.pressureLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pressureLeft, "pressureLeft");
        this.pressureLeft.Name = "pressureLeft";
        this.pressureLeft.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.pressureLeft.Offline = false;
        this.pressureLeft.TabIndex = 189;
        this.pressureLeft.WordWrap = true;
        // 
        // pressureRight
        // 
        this.pressureRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.pressureRight.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.pressureRight.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.pressureRight.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.pressureRight.DecimalPlaces = -1;
        this.pressureRight.Exclusive = false;
        this.pressureRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pressureRight.ForeColor = System.Drawing.Color.Navy;
        this.pressureRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pressureRight, "pressureRight");
        this.pressureRight.Name = "pressureRight";
        this.pressureRight.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.pressureRight.Offline = false;
        this.pressureRight.TabIndex = 190;
        this.pressureRight.WordWrap = true;
        // 
        // leftPumpLabel
        // 
        this.leftPumpLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.leftPumpLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.leftPumpLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SubTextLabels;
        this.leftPumpLabel.DecimalPlaces = -1;
        this.leftPumpLabel.Exclusive = false;
        this.leftPumpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
        this.leftPumpLabel.ForeColor = System.Drawing.Color.Black;
        this.leftPumpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.leftPumpLabel, "leftPumpLabel");
        this.leftPumpLabel.Name = "leftPumpLabel";
        this.leftPumpLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.leftPumpLabel.Offline = false;
        this.leftPumpLabel.TabIndex = 200;
        this.leftPumpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.leftPumpLabel.WordWrap = false;
        // 
        // rightPumpLabel
        // 
        this.rightPumpLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.rightPumpLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.rightPumpLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SubTextLabels;
        this.rightPumpLabel.DecimalPlaces = -1;
        this.rightPumpLabel.Exclusive = false;
        this.rightPumpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
        this.rightPumpLabel.ForeColor = System.Drawing.Color.Black;
        this.rightPumpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.rightPumpLabel, "rightPumpLabel");
        this.rightPumpLabel.Name = "rightPumpLabel";
        this.rightPumpLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.rightPumpLabel.Offline = false;
        this.rightPumpLabel.TabIndex = 203;
        this.rightPumpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.rightPumpLabel.WordWrap = false;
        // 
        // flowRateSystem
        // 
        this.flowRateSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.flowRateSystem.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.flowRateSystem.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.flowRateSystem.Cursor = System.Windows.Forms.Cursors.Hand;
        this.flowRateSystem.DecimalPlaces = 3;
        this.flowRateSystem.Exclusive = false;
        this.flowRateSystem.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.flowRateSystem.ForeColor = System.Drawing.Color.Blue;
        this.flowRateSystem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.flowRateSystem, "flowRateSystem");
        this.flowRateSystem.Name = "flowRateSystem";
        this.flowRateSystem.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.flowRateSystem.Offline = false;
        this.flowRateSystem.TabIndex = 205;
        this.flowRateSystem.WordWrap = false;
        this.flowRateSystem.Click += new System.EventHandler(this.FlowRateSystem_Click);
        // 
        // compositionB
        // 
        this.compositionB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.compositionB.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.compositionB.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.compositionB.Cursor = System.Windows.Forms.Cursors.Hand;
        this.compositionB.DecimalPlaces = -1;
        this.compositionB.Exclusive = false;
        this.compositionB.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.compositionB.ForeColor = System.Drawing.Color.Blue;
        this.compositionB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.compositionB, "compositionB");
        this.compositionB.Name = "compositionB";
        this.compositionB.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.compositionB.Offline = false;
        this.compositionB.TabIndex = 207;
        this.compositionB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.compositionB.WordWrap = false;
        this.compositionB.Click += new System.EventHandler(this.CompositionB_Click);
        // 
        // sealWashState
        // 
        this.sealWashState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.sealWashState.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.sealWashState.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.sealWashState.DecimalPlaces = -1;
        this.sealWashState.Exclusive = false;
        this.sealWashState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sealWashState.ForeColor = System.Drawing.Color.Navy;
        this.sealWashState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.sealWashState, "sealWashState");
        this.sealWashState.Name = "sealWashState";
        this.sealWashState.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.sealWashState.Offline = false;
        this.sealWashState.TabIndex = 211;
        this.sealWashState.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.sealWashState.WordWrap = false;
        // 
        // sealWashRate
        // 
        this.sealWashRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.sealWashRate.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.sealWashRate.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.sealWashRate.DecimalPlaces = -1;
        this.sealWashRate.Exclusive = false;
        this.sealWashRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sealWashRate.ForeColor = System.Drawing.Color.Navy;
        this.sealWashRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.sealWashRate, "sealWashRate");
        this.sealWashRate.Name = "sealWashRate";
        this.sealWashRate.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.sealWashRate.Offline = false;
        this.sealWashRate.TabIndex = 210;
        this.sealWashRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.sealWashRate.WordWrap = false;
        // 
        // leakDetector
        // 
        this.leakDetector.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.leakDetector.Image = ((System.Drawing.Image)(resources.GetObject("leakDetector.Image")));
        this.leakDetector.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.leakDetector, "leakDetector");
        this.leakDetector.Name = "leakDetector";
        this.leakDetector.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.leakDetector.TabIndex = 212;
        this.leakDetector.TabStop = false;
        this.leakDetector.Visible = false;
        // 
        // leakDetectorState
        // 
        this.leakDetectorState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.leakDetectorState.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.leakDetectorState.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.leakDetectorState.DecimalPlaces = -1;
        this.leakDetectorState.Exclusive = false;
        this.leakDetectorState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.leakDetectorState.ForeColor = System.Drawing.Color.Navy;
        this.leakDetectorState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.leakDetectorState, "leakDetectorState");
        this.leakDetectorState.Name = "leakDetectorState";
        this.leakDetectorState.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.leakDetectorState.Offline = false;
        this.leakDetectorState.TabIndex = 213;
        this.leakDetectorState.Visible = false;
        this.leakDetectorState.WordWrap = false;
        // 
        // ventValve
        // 
        this.ventValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.ventValve.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.ventValve.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.ventValve.Cursor = System.Windows.Forms.Cursors.Hand;
        this.ventValve.DecimalPlaces = -1;
        this.ventValve.Exclusive = false;
        this.ventValve.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ventValve.ForeColor = System.Drawing.Color.Blue;
        this.ventValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.ventValve, "ventValve");
        this.ventValve.Name = "ventValve";
        this.ventValve.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.ventValve.Offline = false;
        this.ventValve.TabIndex = 224;
        this.ventValve.WordWrap = false;
        this.ventValve.Click += new System.EventHandler(this.ventValve_Click);
        // 
        // power
        // 
        this.power.BackColor = System.Drawing.Color.GreenYellow;
        this.power.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
        this.power.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.None;
        this.power.DecimalPlaces = -1;
        this.power.Exclusive = false;
        this.power.Font = new System.Drawing.Font("Courier New", 12F);
        this.power.ForeColor = System.Drawing.Color.Red;
        this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.power, "power");
        this.power.Name = "power";
        this.power.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.power.Offline = false;
        this.power.TabIndex = 0;
        this.power.WordWrap = false;
        // 
        // schematicPanel
        // 
        this.schematicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.schematicPanel.AutoScroll = true;
        this.schematicPanel.Controls.Add(this.consoleLabel4);
        this.schematicPanel.Controls.Add(this.solventB);
        this.schematicPanel.Controls.Add(this.solventC);
        this.schematicPanel.Controls.Add(this.solventA);
        this.schematicPanel.Controls.Add(this.solventSelectC);
        this.schematicPanel.Controls.Add(this.solventSelectB);
        this.schematicPanel.Controls.Add(this.solventSelectA);
        this.schematicPanel.Controls.Add(this.solventSelectD);
        this.schematicPanel.Controls.Add(this.degasserPressure);
        this.schematicPanel.Controls.Add(this.degasserState);
        this.schematicPanel.Controls.Add(this.solventDName);
        this.schematicPanel.Controls.Add(this.solventCName);
        this.schematicPanel.Controls.Add(this.solventBName);
        this.schematicPanel.Controls.Add(this.solventAName);
        this.schematicPanel.Controls.Add(this.consoleLabel3);
        this.schematicPanel.Controls.Add(this.solventOutletLabel);
        this.schematicPanel.Controls.Add(this.GPVLabel);
        this.schematicPanel.Controls.Add(this.MixerLabel);
        this.schematicPanel.Controls.Add(this.filterLabel);
        this.schematicPanel.Controls.Add(this.compositionA);
        this.schematicPanel.Controls.Add(this.compositionB);
        this.schematicPanel.Controls.Add(this.leakDetectorLabel);
        this.schematicPanel.Controls.Add(this.powerSupplyState);
        this.schematicPanel.Controls.Add(this.compositionC);
        this.schematicPanel.Controls.Add(this.compositionD);
        this.schematicPanel.Controls.Add(this.ledPanelDetail);
        this.schematicPanel.Controls.Add(this.pressureRightDetail);
        this.schematicPanel.Controls.Add(this.pressureLeftDetail);
        this.schematicPanel.Controls.Add(this.ventValveLabel);
        this.schematicPanel.Controls.Add(this.sealWashPumpLabel);
        this.schematicPanel.Controls.Add(this.wasteLabel);
        this.schematicPanel.Controls.Add(this.sealWashLabel);
        this.schematicPanel.Controls.Add(this.pressureLeft);
        this.schematicPanel.Controls.Add(this.pressureRight);
        this.schematicPanel.Controls.Add(this.leftPumpLabel);
        this.schematicPanel.Controls.Add(this.rightPumpLabel);
        this.schematicPanel.Controls.Add(this.flowRateSystem);
        this.schematicPanel.Controls.Add(this.sealWashRate);
        this.schematicPanel.Controls.Add(this.leakDetector);
        this.schematicPanel.Controls.Add(this.leakDetectorState);
        this.schematicPanel.Controls.Add(this.ventValve);
        this.schematicPanel.Controls.Add(this.sealWashState);
        this.schematicPanel.Controls.Add(this.ssvA);
        this.schematicPanel.Controls.Add(this.ssvD);
        this.schematicPanel.Controls.Add(this.ssvC);
        this.schematicPanel.Controls.Add(this.ssvB);
        this.schematicPanel.Controls.Add(this.pictureBox1);
        resources.ApplyResources(this.schematicPanel, "schematicPanel");
        this.schematicPanel.Name = "schematicPanel";
        this.schematicPanel.TabIndex = 227;
        // 
        // consoleLabel4
        // 
        this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
        this.consoleLabel4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Context;
        this.consoleLabel4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ContextMatchDisplay;
        this.consoleLabel4.DecimalPlaces = -1;
        this.consoleLabel4.Exclusive = false;
        this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
        this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
        this.consoleLabel4.Name = "consoleLabel4";
        this.consoleLabel4.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.consoleLabel4.Offline = false;
        this.consoleLabel4.TabIndex = 400;
        this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.consoleLabel4.WordWrap = false;
        // 
        // solventSelectC
        // 
        this.solventSelectC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventSelectC.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventSelectC.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.solventSelectC.Cursor = System.Windows.Forms.Cursors.Hand;
        this.solventSelectC.DecimalPlaces = -1;
        this.solventSelectC.Exclusive = false;
        this.solventSelectC.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventSelectC.ForeColor = System.Drawing.Color.Blue;
        this.solventSelectC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventSelectC, "solventSelectC");
        this.solventSelectC.Name = "solventSelectC";
        this.solventSelectC.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventSelectC.Offline = false;
        this.solventSelectC.TabIndex = 407;
        this.solventSelectC.Visible = false;
        this.solventSelectC.WordWrap = false;
        this.solventSelectC.Click += new System.EventHandler(this.solventSelectC_Click);
        // 
        // solventSelectB
        // 
        this.solventSelectB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventSelectB.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventSelectB.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.solventSelectB.Cursor = System.Windows.Forms.Cursors.Hand;
        this.solventSelectB.DecimalPlaces = -1;
        this.solventSelectB.Exclusive = false;
        this.solventSelectB.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventSelectB.ForeColor = System.Drawing.Color.Blue;
        this.solventSelectB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventSelectB, "solventSelectB");
        this.solventSelectB.Name = "solventSelectB";
        this.solventSelectB.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventSelectB.Offline = false;
        this.solventSelectB.TabIndex = 406;
        this.solventSelectB.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.solventSelectB.Visible = false;
        this.solventSelectB.WordWrap = false;
        this.solventSelectB.Click += new System.EventHandler(this.solventSelectB_Click);
        // 
        // solventSelectA
        // 
        this.solventSelectA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventSelectA.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventSelectA.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.solventSelectA.Cursor = System.Windows.Forms.Cursors.Hand;
        this.solventSelectA.DecimalPlaces = -1;
        this.solventSelectA.Exclusive = false;
        this.solventSelectA.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventSelectA.ForeColor = System.Drawing.Color.Blue;
        this.solventSelectA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventSelectA, "solventSelectA");
        this.solventSelectA.Name = "solventSelectA";
        this.solventSelectA.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventSelectA.Offline = false;
        this.solventSelectA.TabIndex = 405;
        this.solventSelectA.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.solventSelectA.Visible = false;
        this.solventSelectA.WordWrap = false;
        this.solventSelectA.Click += new System.EventHandler(this.solventSelectA_Click);
        // 
        // solventSelectD
        // 
        this.solventSelectD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventSelectD.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventSelectD.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.solventSelectD.Cursor = System.Windows.Forms.Cursors.Hand;
        this.solventSelectD.DecimalPlaces = -1;
        this.solventSelectD.Exclusive = false;
        this.solventSelectD.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventSelectD.ForeColor = System.Drawing.Color.Blue;
        this.solventSelectD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventSelectD, "solventSelectD");
        this.solventSelectD.Name = "solventSelectD";
        this.solventSelectD.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventSelectD.Offline = false;
        this.solventSelectD.TabIndex = 391;
        this.solventSelectD.WordWrap = false;
        this.solventSelectD.Click += new System.EventHandler(this.solventSelectD_Click);
        // 
        // degasserPressure
        // 
        this.degasserPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.degasserPressure.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.degasserPressure.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.degasserPressure.DecimalPlaces = -1;
        this.degasserPressure.Exclusive = false;
        this.degasserPressure.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.degasserPressure.ForeColor = System.Drawing.Color.Navy;
        this.degasserPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.degasserPressure, "degasserPressure");
        this.degasserPressure.Name = "degasserPressure";
        this.degasserPressure.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.degasserPressure.Offline = false;
        this.degasserPressure.TabIndex = 398;
        this.degasserPressure.WordWrap = false;
        // 
        // degasserState
        // 
        this.degasserState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.degasserState.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.degasserState.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.degasserState.DecimalPlaces = -1;
        this.degasserState.Exclusive = false;
        this.degasserState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.degasserState.ForeColor = System.Drawing.Color.Navy;
        this.degasserState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.degasserState, "degasserState");
        this.degasserState.Name = "degasserState";
        this.degasserState.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.degasserState.Offline = false;
        this.degasserState.TabIndex = 399;
        this.degasserState.WordWrap = false;
        // 
        // solventDName
        // 
        this.solventDName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventDName.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventDName.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.solventDName.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.solventDName.DecimalPlaces = -1;
        this.solventDName.Exclusive = false;
        this.solventDName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventDName.ForeColor = System.Drawing.Color.Navy;
        this.solventDName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventDName, "solventDName");
        this.solventDName.Name = "solventDName";
        this.solventDName.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventDName.Offline = false;
        this.solventDName.TabIndex = 397;
        this.solventDName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.solventDName.WordWrap = true;
        // 
        // solventCName
        // 
        this.solventCName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventCName.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventCName.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.solventCName.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.solventCName.DecimalPlaces = -1;
        this.solventCName.Exclusive = false;
        this.solventCName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventCName.ForeColor = System.Drawing.Color.Navy;
        this.solventCName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventCName, "solventCName");
        this.solventCName.Name = "solventCName";
        this.solventCName.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventCName.Offline = false;
        this.solventCName.TabIndex = 396;
        this.solventCName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.solventCName.WordWrap = true;
        // 
        // solventBName
        // 
        this.solventBName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventBName.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventBName.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.solventBName.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.solventBName.DecimalPlaces = -1;
        this.solventBName.Exclusive = false;
        this.solventBName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventBName.ForeColor = System.Drawing.Color.Navy;
        this.solventBName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventBName, "solventBName");
        this.solventBName.Name = "solventBName";
        this.solventBName.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventBName.Offline = false;
        this.solventBName.TabIndex = 395;
        this.solventBName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.solventBName.WordWrap = true;
        // 
        // solventAName
        // 
        this.solventAName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.solventAName.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.solventAName.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.IndicatorDisplay;
        this.solventAName.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.solventAName.DecimalPlaces = -1;
        this.solventAName.Exclusive = false;
        this.solventAName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.solventAName.ForeColor = System.Drawing.Color.Navy;
        this.solventAName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventAName, "solventAName");
        this.solventAName.Name = "solventAName";
        this.solventAName.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventAName.Offline = false;
        this.solventAName.TabIndex = 394;
        this.solventAName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.solventAName.WordWrap = true;
        // 
        // consoleLabel3
        // 
        this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.consoleLabel3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.consoleLabel3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.consoleLabel3.DecimalPlaces = -1;
        this.consoleLabel3.Exclusive = false;
        this.consoleLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
        this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
        this.consoleLabel3.Name = "consoleLabel3";
        this.consoleLabel3.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.consoleLabel3.Offline = false;
        this.consoleLabel3.TabIndex = 392;
        this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        this.consoleLabel3.WordWrap = false;
        // 
        // solventOutletLabel
        // 
        this.solventOutletLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.solventOutletLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.solventOutletLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.solventOutletLabel.DecimalPlaces = -1;
        this.solventOutletLabel.Exclusive = false;
        this.solventOutletLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.solventOutletLabel.ForeColor = System.Drawing.Color.Navy;
        this.solventOutletLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.solventOutletLabel, "solventOutletLabel");
        this.solventOutletLabel.Name = "solventOutletLabel";
        this.solventOutletLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.solventOutletLabel.Offline = false;
        this.solventOutletLabel.TabIndex = 389;
        this.solventOutletLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.solventOutletLabel.WordWrap = false;
        // 
        // GPVLabel
        // 
        this.GPVLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.GPVLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.GPVLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.GPVLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.GPVLabel.DecimalPlaces = -1;
        this.GPVLabel.Exclusive = false;
        this.GPVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.GPVLabel.ForeColor = System.Drawing.Color.Blue;
        this.GPVLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.GPVLabel, "GPVLabel");
        this.GPVLabel.Name = "GPVLabel";
        this.GPVLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.GPVLabel.Offline = false;
        this.GPVLabel.TabIndex = 386;
        this.GPVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.GPVLabel.WordWrap = false;
        this.GPVLabel.Click += new System.EventHandler(this.GPVLabel_Click);
        // 
        // MixerLabel
        // 
        this.MixerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.MixerLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.MixerLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.MixerLabel.DecimalPlaces = -1;
        this.MixerLabel.Exclusive = false;
        this.MixerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.MixerLabel.ForeColor = System.Drawing.Color.Navy;
        this.MixerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.MixerLabel, "MixerLabel");
        this.MixerLabel.Name = "MixerLabel";
        this.MixerLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.MixerLabel.Offline = false;
        this.MixerLabel.TabIndex = 383;
        this.MixerLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        this.MixerLabel.WordWrap = false;
        // 
        // filterLabel
        // 
        this.filterLabel.AutoSize = true;
        this.filterLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.filterLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.filterLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
        this.filterLabel.DecimalPlaces = -1;
        this.filterLabel.Exclusive = false;
        this.filterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.filterLabel.ForeColor = System.Drawing.Color.Navy;
        this.filterLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.filterLabel, "filterLabel");
        this.filterLabel.Name = "filterLabel";
        this.filterLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.filterLabel.Offline = false;
        this.filterLabel.TabIndex = 382;
        this.filterLabel.WordWrap = false;
        // 
        // compositionA
        // 
        this.compositionA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.compositionA.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.compositionA.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.compositionA.Cursor = System.Windows.Forms.Cursors.Hand;
        this.compositionA.DecimalPlaces = -1;
        this.compositionA.Exclusive = false;
        this.compositionA.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.compositionA.ForeColor = System.Drawing.Color.Blue;
        this.compositionA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.compositionA, "compositionA");
        this.compositionA.Name = "compositionA";
        this.compositionA.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.compositionA.Offline = false;
        this.compositionA.TabIndex = 206;
        this.compositionA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.compositionA.WordWrap = false;
        this.compositionA.Click += new System.EventHandler(this.CompositionA_Click);
        // 
        // powerSupplyState
        // 
        this.powerSupplyState.Image = ((System.Drawing.Image)(resources.GetObject("powerSupplyState.Image")));
        this.powerSupplyState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.powerSupplyState, "powerSupplyState");
        this.powerSupplyState.Name = "powerSupplyState";
        this.powerSupplyState.TabIndex = 372;
        this.powerSupplyState.TabStop = false;
        // 
        // compositionC
        // 
        this.compositionC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.compositionC.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.compositionC.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.compositionC.Cursor = System.Windows.Forms.Cursors.Hand;
        this.compositionC.DecimalPlaces = -1;
        this.compositionC.Exclusive = false;
        this.compositionC.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.compositionC.ForeColor = System.Drawing.Color.Blue;
        this.compositionC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.compositionC, "compositionC");
        this.compositionC.Name = "compositionC";
        this.compositionC.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.compositionC.Offline = false;
        this.compositionC.TabIndex = 376;
        this.compositionC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.compositionC.WordWrap = false;
        this.compositionC.Click += new System.EventHandler(this.CompositionC_Click);
        // 
        // compositionD
        // 
        this.compositionD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
        this.compositionD.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ControlPanel;
        this.compositionD.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.DynamicGradientLink;
        this.compositionD.Cursor = System.Windows.Forms.Cursors.Hand;
        this.compositionD.DecimalPlaces = -1;
        this.compositionD.Exclusive = false;
        this.compositionD.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.compositionD.ForeColor = System.Drawing.Color.Blue;
        this.compositionD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.compositionD, "compositionD");
        this.compositionD.Name = "compositionD";
        this.compositionD.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.compositionD.Offline = false;
        this.compositionD.TabIndex = 377;
        this.compositionD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.compositionD.WordWrap = false;
        this.compositionD.Click += new System.EventHandler(this.CompositionD_Click);
        // 
        // ledPanelDetail
        // 
        this.ledPanelDetail.BackColor = System.Drawing.Color.Transparent;
        this.ledPanelDetail.Cursor = System.Windows.Forms.Cursors.Hand;
        this.ledPanelDetail.Image = ((System.Drawing.Image)(resources.GetObject("ledPanelDetail.Image")));
        this.ledPanelDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.ledPanelDetail, "ledPanelDetail");
        this.ledPanelDetail.Name = "ledPanelDetail";
        this.ledPanelDetail.TabIndex = 231;
        this.ledPanelDetail.TabStop = false;
        this.ledPanelDetail.Click += new System.EventHandler(this.ledPanelDetail_Click);
        // 
        // pressureRightDetail
        // 
        this.pressureRightDetail.BackColor = System.Drawing.Color.Transparent;
        this.pressureRightDetail.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pressureRightDetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureRightDetail.Image")));
        this.pressureRightDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pressureRightDetail, "pressureRightDetail");
        this.pressureRightDetail.Name = "pressureRightDetail";
        this.pressureRightDetail.TabIndex = 227;
        this.pressureRightDetail.TabStop = false;
        this.pressureRightDetail.Click += new System.EventHandler(this.pressureRightDetail_Click);
        // 
        // pressureLeftDetail
        // 
        this.pressureLeftDetail.BackColor = System.Drawing.Color.Transparent;
        this.pressureLeftDetail.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pressureLeftDetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureLeftDetail.Image")));
        this.pressureLeftDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pressureLeftDetail, "pressureLeftDetail");
        this.pressureLeftDetail.Name = "pressureLeftDetail";
        this.pressureLeftDetail.TabIndex = 226;
        this.pressureLeftDetail.TabStop = false;
        this.pressureLeftDetail.Click += new System.EventHandler(this.pressureLeftDetail_Click);
        // 
        // ssvA
        // 
        this.ssvA.Image = ((System.Drawing.Image)(resources.GetObject("ssvA.Image")));
        resources.ApplyResources(this.ssvA, "ssvA");
        this.ssvA.Name = "ssvA";
        this.ssvA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.ssvA.TabIndex = 401;
        this.ssvA.TabStop = false;
        this.ssvA.Visible = false;
        // 
        // ssvD
        // 
        this.ssvD.Image = ((System.Drawing.Image)(resources.GetObject("ssvD.Image")));
        resources.ApplyResources(this.ssvD, "ssvD");
        this.ssvD.Margin = new System.Windows.Forms.Padding(0);
        this.ssvD.Name = "ssvD";
        this.ssvD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.ssvD.TabIndex = 404;
        this.ssvD.TabStop = false;
        // 
        // ssvC
        // 
        this.ssvC.Image = ((System.Drawing.Image)(resources.GetObject("ssvC.Image")));
        resources.ApplyResources(this.ssvC, "ssvC");
        this.ssvC.Name = "ssvC";
        this.ssvC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.ssvC.TabIndex = 403;
        this.ssvC.TabStop = false;
        this.ssvC.Visible = false;
        // 
        // ssvB
        // 
        this.ssvB.Image = ((System.Drawing.Image)(resources.GetObject("ssvB.Image")));
        resources.ApplyResources(this.ssvB, "ssvB");
        this.ssvB.Name = "ssvB";
        this.ssvB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.ssvB.TabIndex = 402;
        this.ssvB.TabStop = false;
        this.ssvB.Visible = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabIndex = 214;
        this.pictureBox1.TabStop = false;
        // 
        // ledPanel
        // 
        this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.ledPanel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.ledPanel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.None;
        this.ledPanel.Controls.Add(this.consoleLabel1);
        this.ledPanel.Controls.Add(this.consoleLabel2);
        this.ledPanel.Controls.Add(this.statusLed);
        this.ledPanel.Controls.Add(this.powerLed);
        this.ledPanel.Exclusive = false;
        this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
        this.ledPanel.ForeColor = System.Drawing.Color.Red;
        resources.ApplyResources(this.ledPanel, "ledPanel");
        this.ledPanel.Name = "ledPanel";
        this.ledPanel.Offline = false;
        this.ledPanel.RoundedCorners = true;
        this.ledPanel.TabIndex = 228;
        // 
        // consoleLabel1
        // 
        this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SystemIdentificationLabels;
        this.consoleLabel1.DecimalPlaces = -1;
        this.consoleLabel1.Exclusive = false;
        this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
        this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
        this.consoleLabel1.Name = "consoleLabel1";
        this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.consoleLabel1.Offline = false;
        this.consoleLabel1.TabIndex = 67;
        this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.consoleLabel1.WordWrap = false;
        // 
        // consoleLabel2
        // 
        this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.BackPanel;
        this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.SystemIdentificationLabels;
        this.consoleLabel2.DecimalPlaces = -1;
        this.consoleLabel2.Exclusive = false;
        this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
        this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
        this.consoleLabel2.Name = "consoleLabel2";
        this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LeadingZeros;
        this.consoleLabel2.Offline = false;
        this.consoleLabel2.TabIndex = 74;
        this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.consoleLabel2.WordWrap = false;
        // 
        // statusLed
        // 
        resources.ApplyResources(this.statusLed, "statusLed");
        this.statusLed.Mode = Talrelor.ACQUITY.CommonForms.LED.Mode.LEDModeOff;
        this.statusLed.Name = "statusLed";
        this.statusLed.TabIndex = 229;
        this.statusLed.TabStop = false;
        // 
        // powerLed
        // 
        resources.ApplyResources(this.powerLed, "powerLed");
        this.powerLed.Mode = Talrelor.ACQUITY.CommonForms.LED.Mode.LEDModeOff;
        this.powerLed.Name = "powerLed";
        this.powerLed.TabIndex = 230;
        // 
        // AcquityQSMSchematicForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(808, 560);
        this.ControlBox = false;
        this.Controls.Add(this.ledPanel);
        this.Controls.Add(this.schematicPanel);
        this.ForeColor = System.Drawing.Color.Navy;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MinimizeBox = false;
        this.Name = "AcquityQSMSchematicForm";
        this.Activated += new System.EventHandler(this.AcquityQSMSchematicForm_Activated);
        this.Deactivate += new System.EventHandler(this.AcquityQSMSchematicForm_Deactivate);
        this.Load += new System.EventHandler(this.AcquityQSMSchematicForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.ventValveLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashPumpLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wasteLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetectorLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureLeft)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureRight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftPumpLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rightPumpLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.flowRateSystem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sealWashRate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetector)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leakDetectorState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ventValve)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
        this.schematicPanel.ResumeLayout(false);
        this.schematicPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventSelectD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.degasserState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventDName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventCName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventBName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventAName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.solventOutletLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GPVLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MixerLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.compositionD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureRightDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pressureLeftDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ssvB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
        this.ledPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Opens the dialog for adding a log entry for this instrument.
    /// </summary>
    //------------------------------------------------------------------------
    private void menuItem24_Click(object sender, System.EventArgs e) {
        // Opens a modal log-entry dialog with this pump already selected. iRemoteQSM is used
        // without a null check here.
        AddLogEntry addLogEntry = new AddLogEntry();
        addLogEntry.SelectedInstrument = iRemoteQSM.Name;
        addLogEntry.ShowDialog();
    }

    /// <summary>
    /// Called when the schematic form is loaded
    /// </summary>
   private void AcquityQSMSchematicForm_Load(object sender, System.EventArgs e) {

    }

    /// <summary>
    /// The composition, solvent-select and flow click handlers all come through here. Each opens a
    /// new flow form on the same remote and passes which field to show.
    /// </summary>
    private void ChangeFlow_Click(AcquityQSMFlowForm.Input input) {
        AcquityQSMFlowForm f = new AcquityQSMFlowForm(iRemoteQSM);
        f.ShowSetFlow(input);
    }
    
    //------------------------------------------------------------------------
    private void CompositionA_Click(object sender, System.EventArgs e) {
        // Each of the four composition labels passes its own percentage field, A to D.
        ChangeFlow_Click(AcquityQSMFlowForm.Input.PercentA);
    }

     //------------------------------------------------------------------------
     private void CompositionB_Click(object sender, System.EventArgs e) {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.PercentB);
    }

    //------------------------------------------------------------------------
   private void CompositionC_Click(object sender, System.EventArgs e) {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.PercentC);
    }

    //------------------------------------------------------------------------
    private void CompositionD_Click(object sender, System.EventArgs e) {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.PercentD);
    }
 
    //------------------------------------------------------------------------
    private void solventSelectA_Click(object sender, System.EventArgs e)
    {
        // Solvent selection valve labels pass the matching SolventSelect input; these labels are
        // shown only when the valve is present.
        ChangeFlow_Click(AcquityQSMFlowForm.Input.SolventSelectA);
    }

    //------------------------------------------------------------------------
    private void solventSelectB_Click(object sender, System.EventArgs e)
    {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.SolventSelectB);
    }

    //------------------------------------------------------------------------
    private void solventSelectC_Click(object sender, System.EventArgs e)
    {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.SolventSelectC);
    }

    //------------------------------------------------------------------------
    private void solventSelectD_Click(object sender, System.EventArgs e)
    {
        ChangeFlow_Click(AcquityQSMFlowForm.Input.SolventSelectD);
    }

    //------------------------------------------------------------------------
    private void FlowRateSystem_Click(object sender, System.EventArgs e) {
        // The underlined flow readout opens the same flow form, focused on the flow rate.
        ChangeFlow_Click(AcquityQSMFlowForm.Input.Flow);
    }

    //------------------------------------------------------------------------
    private void AcquityQSMSchematicForm_Activated(object sender, System.EventArgs e) {
        if (!initialized) { 
            initialized = true;
        }
		// Live updates run only while this form is active.
		realtimeThread.EnableUpdates = true;
		//help buttons.
		F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
        // The help lookup just above saves the current help context into filename, keyword and
        // chmfilename, and Deactivate restores it. It therefore has to run before this line
        // switches help to this display.
        F1HelpFilter.SetDriverHelp(Identity.Info(), this,"HelpID_InteractiveDisplay");
    }

    /// <summary>
    /// Acts only while the remote system is interactive. It releases interactive control, resets
    /// the pump's diagnostics mode and tells the user that control was returned. In any other state
    /// it does nothing.
    /// </summary>
    private void ReleaseAndReset() {
        if (Globals.Remote.RemoteSystem.IsInteractive) {
            Globals.Remote.RemoteSystem.ReleaseInteractive();
            iRemoteQSM.ResetPump();  // Set diagnostics mode back to none
            AcquityMessageBox.Show(Resources.GetString("AcquityQSMSchematicForm_ReturnControlMessage"),
                                Resources.GetString("AcquityQSMSchematicForm_ReturnControlCaption"),
                                MessageBoxButtons.OK, AcquityMessageBox.MessageType.OK);
        }
    }

  //------------------------------------------------------------------------
    private void AcquityQSMSchematicForm_Deactivate(object sender, System.EventArgs e) {
        // Stopping updates first keeps the thread from writing to the form while control is being
        // released.
        realtimeThread.EnableUpdates = false;
        ReleaseAndReset();
		// Restores the help context that Activated saved.
		F1HelpFilter.SetPreviousHelpID(filename,keyword,chmfilename);
    }


    /// <summary>
    /// Manage the state of all the various controls.
    /// </summary>
    /// <param name="f"></param>
    /// <param name="tb"></param>
    public void ManageFlowButtons(ConsoleForm f, ConsoleToolBar tb) {

        // Marks the given form offline when the pump is not online. Exclusivity is updated only
        // while online, so an offline form keeps its last exclusive state.
        bool offline = !Globals.IsPumpOnline();
        f.SetOffline("Pump", offline);
        if (!offline) f.SetExclusive("Pump", iRemoteQSM.IsExclusive);
        // The pump-specific toolbar buttons are then set from the remote's state by the shared
        // helper.
        AcquityQSMGlobals.SetPumpButtons(iRemoteQSM, tb);
    }
  
    /// <summary>
    /// Calls back into this form on each tick; EnableUpdates turns those callbacks on and off.
    /// </summary>
    private RealtimeThread realtimeThread;
    private ConsoleLabel ventValveLabel;
    private ConsoleLabel sealWashPumpLabel;
    private ConsoleLabel wasteLabel;
    private ConsoleLabel sealWashLabel;
    private ConsoleLabel leakDetectorLabel;
    private ConsoleLabel solventB;
    private ConsoleLabel solventC;
    private ConsoleLabel solventA;
    private ConsoleLabel leftPumpLabel;
    private ConsoleLabel rightPumpLabel;
    private ConsoleLabel pressureLeft;
    private ConsoleLabel pressureRight;
    private ConsoleLabel flowRateSystem;
    private ConsoleLabel compositionA;
    private ConsoleLabel compositionB;
    private ConsoleLabel compositionC;
    private ConsoleLabel compositionD;
    private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
    private ConsoleLabel sealWashState;
    private ConsoleLabel sealWashRate;
    private System.Windows.Forms.PictureBox leakDetector;
    private ConsoleLabel leakDetectorState;
    /// <summary>
    /// Root of the most recent status document. It is null until the first status arrives, which is
    /// why the detail click handlers return early when it is null.
    /// </summary>
    private XmlNode pumpRoot;
    /// <summary>
    /// Popup for detail text, created on first use by ShowDetail and reused afterwards.
    /// </summary>
    ComponentInfo info = null;
    private ConsoleLabel power;
    private AcquityQSMTopForm AcquityQSMTopForm;
    private System.Windows.Forms.Panel schematicPanel;
    private System.Windows.Forms.PictureBox pressureLeftDetail;
    private System.Windows.Forms.PictureBox pressureRightDetail;
    private ConsoleLabel ventValve;
    private System.Windows.Forms.PictureBox powerSupplyState;
    private Bitmap ventValveSystemBm = null;
    private Bitmap ventValveVentBm = null;
    private Bitmap ventValveBlockedBm = null;
    private Bitmap ventValveUnknownBm = null;
    private ConsolePanel ledPanel;
    private ConsoleLabel consoleLabel1;
    private ConsoleLabel consoleLabel2;
    private ConsoleStatusLED powerLed;
    private ConsoleStatusLED statusLed;
    private IdentityInfo identityInfo = Identity.Info();
    /// <summary>
    /// Helper LED object, separate from the two LEDs shown on screen.
    /// </summary>
    private ConsoleStatusLED statusLEDResource;
    private LocalizationFilter localizationFilter1;
    private ConsoleLabel filterLabel;
    private ConsoleLabel GPVLabel;
    private ConsoleLabel MixerLabel;
    private System.Windows.Forms.PictureBox pictureBox1;
    private ConsoleLabel consoleLabel3;
    private ConsoleLabel solventSelectD;
    private ConsoleLabel solventDName;
    private ConsoleLabel solventCName;
    private ConsoleLabel solventBName;
    private ConsoleLabel solventAName;
    private ConsoleLabel degasserPressure;
    private ConsoleLabel degasserState;
    private ConsoleLabel consoleLabel4;
    private System.Windows.Forms.PictureBox ledPanelDetail;
    private System.Windows.Forms.PictureBox ssvA;
    private System.Windows.Forms.PictureBox ssvD;
    private System.Windows.Forms.PictureBox ssvC;
    private System.Windows.Forms.PictureBox ssvB;
    private ConsoleLabel solventSelectB;
    private ConsoleLabel solventSelectA;
    private ConsoleLabel solventSelectC;
    /// <summary>
    /// Help context saved on activation and restored on deactivation.
    /// </summary>
    private string filename;
    private string keyword;
    private string chmfilename;
    private ConsoleLabel solventOutletLabel;
    /// <summary>
    /// Leak sensor images chosen by the display handler; they stay null if loading stopped early in
    /// the constructor.
    /// </summary>
    private Bitmap leakSensorOk = null;
    private Bitmap leakSensorLeakDetected = null;
    private Bitmap leakSensorDisabled = null;

    /// <summary>
    /// Parses an element of the current status as a float, always with invariant formatting, so
    /// "12.5" gives 12.5 whatever the UI culture. A missing element throws NullReferenceException
    /// and non-numeric text throws FormatException; both are caught by the display handler.
    /// </summary>
    private float ReadbackValue(string elementName) {
        return Convert.ToSingle(pumpRoot[elementName].InnerText,
                    NumberFormatInfo.InvariantInfo);
    }

    //------------------------------------------------------
    private string ReadbackText(string elementName, int precision) {
        // Builds a fixed-point format from the precision, for example 3 gives "F3". A flow of 0.5
        // then shows three decimals, "0.500", using the decimal separator from
        // AcquityResources.NumericFormat.
        string f = string.Format("F{0}", precision);
        return ReadbackValue(elementName).ToString(f, AcquityResources.NumericFormat);
    }


    //------------------------------------------------------------------------
     /// <summary>
    ///
    /// This is an event handler for dealing with events that pump 
    /// and plot display thread posts to the schematic thread.
    /// 
    /// </summary>
    //------------------------------------------------------------------------
    private void realtimeThread_DisplayStatusDataEvent(object oStatusXml) {

        try {
            // Offline is recomputed on every tick, even when no status XML arrived.
            base.Offline = !InstrumentGlobals<IRemoteQSM>.IsOnline(InstrumentID);

            // A null status means the fetch failed or there is no remote; only the LEDs are
            // updated then.
            if (oStatusXml != null) {
                string statusXml = (string) oStatusXml;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(statusXml);
                // Replaced on every update, so the detail popups always read the latest status.
                pumpRoot = doc.DocumentElement;

                string sFlow = Resources.GetString("AcquityQSMSchematic_FlowUnits");
                string sSealWashRate = Resources.GetString("Schematic_SealWashRateUnits");

                // Pressures
                string pressureUnits = " " + Globals.PressureUnits;
                // Units are set before the values so each pressure readout shows the number
                // followed by the unit suffix.
                pressureLeft.Units = pressureUnits;
                pressureRight.Units = pressureUnits;
                
                // Compositions
                String sPercent = Resources.GetString("Schematic_PercentUnits");

                //Degasser
                degasserState.Text = pumpRoot["DegasserState"].InnerText;               
                // The degasser pressure is localized to two decimals and gets the
                // absolute-pressure suffix.
                degasserPressure.Text = Globals.LocalizePressure(pumpRoot["DegasserPressure"].InnerText, 2) + pressureUnits + 
                            Resources.GetString("Schematic_AbsolutePressureSuffix"); 
            
                //Solvent names
                solventAName.Text = pumpRoot["SolventNameA"].InnerText;
                solventBName.Text = pumpRoot["SolventNameB"].InnerText;
                solventCName.Text = pumpRoot["SolventNameC"].InnerText;
                solventDName.Text = pumpRoot["SolventNameD"].InnerText;

                // Image index 1 is shown while this instrument is exclusive and 0 otherwise.
                toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Exclusive, (InstrumentGlobals<IRemoteQSM>.IsExclusive(InstrumentID)) ? 1 : 0);
                string systemState = pumpRoot["State"].InnerText;
                // The state text is compared with the localized enumeration string, so both sides
                // have to come from the same resource set.
                bool initializing = systemState == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                // Three cases. Exclusive but not interactive disables the button. If the status
                // reports IsExclusive as exactly "true", the button is enabled only while online,
                // not initializing and exclusive. Otherwise the form is marked exclusive and the
                // button is enabled while online and not initializing.
                if (InstrumentGlobals<IRemoteQSM>.IsExclusive(InstrumentID) && !isInteractive) {
                toolbar.EnableButton(ConsoleToolBar.ToolButton.Exclusive, false);
                }
                else if (pumpRoot["IsExclusive"].InnerText == "true") {
                    base.Exclusive = !InstrumentGlobals<IRemoteQSM>.IsExclusive(InstrumentID);
                    toolbar.EnableButton(ConsoleToolBar.ToolButton.Exclusive, !base.Offline && !initializing && InstrumentGlobals<IRemoteQSM>.IsExclusive(InstrumentID));
                } else { // not exclusive
                    base.Exclusive = true;
                    toolbar.EnableButton(ConsoleToolBar.ToolButton.Exclusive, !base.Offline && !initializing);
                }

                // The top form sets both LEDs from the full status document.
                AcquityQSMTopForm.SetAcquityQSMLeds(this, doc, powerLed, statusLed);

                // Compositions use one decimal and flow uses three, for example 50 shows as "50.0"
                // plus the percent suffix.
                compositionA.TruncatedText = ReadbackText("CompositionA", 1) + sPercent;
                compositionB.TruncatedText = ReadbackText("CompositionB", 1) + sPercent;
                compositionC.TruncatedText = ReadbackText("CompositionC", 1) + sPercent;
                compositionD.TruncatedText = ReadbackText("CompositionD", 1) + sPercent;

                flowRateSystem.TruncatedText = ReadbackText("Flow", 3) + sFlow;
                float flow = ReadbackValue("Flow");

                pressureLeft.TruncatedText = Globals.LocalizePressure(pumpRoot["PrimaryPressure"].InnerText);
                pressureRight.TruncatedText = Globals.LocalizePressure(pumpRoot["AccumulatorPressure"].InnerText);
                sealWashState.TruncatedText = pumpRoot["SealWashPumpState"].InnerText;
                sealWashRate.TruncatedText = ReadbackText("SealWashPumpRate", 2) + sSealWashRate;

                // A disabled configuration takes precedence over a detected leak. Not-present and
                // not-supported states hide the whole leak group instead of changing its image.
                string leakState = pumpRoot["LeakSensorState"].InnerText;
                string leakConfig = pumpRoot["LeakSensorConfiguration"].InnerText;
                bool leakSensorNotPresent = leakState == Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateNotPresent_2") || 
                    leakState==Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateNotSupported_3");
                bool leakDetected = leakState == Resources.GetICSEnumeration("tLeakSensorState", "LeakSensorStateLeak_0");
                bool leakDisabled = leakConfig == Resources.GetICSEnumeration("tLeakSensorConfiguration", "LeakSensorConfigurationDisabled_0");
                if (leakDisabled)
                    leakDetector.Image = leakSensorDisabled;
                else if (leakDetected)
                    leakDetector.Image = leakSensorLeakDetected;
                else
                    leakDetector.Image = leakSensorOk;
                leakDetectorLabel.Visible = !leakSensorNotPresent;
                leakDetector.Visible = !leakSensorNotPresent;
                leakDetectorState.Visible = !leakSensorNotPresent;
                // The raw state text is shown even when the leak group is hidden.
                leakDetectorState.TruncatedText = leakState;

                // Status LED
                statusLed.Mode = statusLEDResource.StringToMode(pumpRoot["LedState"].InnerText);

                // Vent valve
                ventValve.Text = pumpRoot["VentValveState"].InnerText;

                // A valve position of 255 means that solvent has no selection valve assembly:
                // "255" hides the valve picture and its link label, while "3" shows them with the
                // text prefix + "3".
                string ssvAPos = pumpRoot["SolventSelectionValveAPosition"].InnerText;
                string ssvBPos = pumpRoot["SolventSelectionValveBPosition"].InnerText;
                string ssvCPos = pumpRoot["SolventSelectionValveCPosition"].InnerText;
                string ssvDPos = pumpRoot["SolventSelectionValveDPosition"].InnerText;

                // Non-numeric position text makes Convert.ToInt32 throw. The remaining controls
                // then keep their values from the previous update.
                bool hasAssemblyA = (Convert.ToInt32(ssvAPos) != 255);
                bool hasAssemblyB = (Convert.ToInt32(ssvBPos) != 255);
                bool hasAssemblyC = (Convert.ToInt32(ssvCPos) != 255);
                bool hasAssemblyD = (Convert.ToInt32(ssvDPos) != 255);
                ssvA.Visible = hasAssemblyA;
                solventSelectA.Visible = hasAssemblyA;
                // The text is reset to the prefix before the position is appended, so positions do
                // not pile up from one tick to the next.
                solventSelectA.Text = Resources.GetString("SolventAPrefix");
                solventSelectA.Text += ssvAPos;

                ssvB.Visible = hasAssemblyB;
                solventSelectB.Visible = hasAssemblyB;
                solventSelectB.Text = Resources.GetString("SolventBPrefix");
                solventSelectB.Text += ssvBPos;

                ssvC.Visible = hasAssemblyC;
                solventSelectC.Visible = hasAssemblyC;
                solventSelectC.Text = Resources.GetString("SolventCPrefix");
                solventSelectC.Text += ssvCPos;

                ssvD.Visible = hasAssemblyD;
                solventSelectD.Visible = hasAssemblyD;
                solventSelectD.Text = Resources.GetString("SolventDPrefix");
                solventSelectD.Text += ssvDPos;
            }
             else {
                 // With no status the LEDs are still refreshed, given a null document.
                 AcquityQSMTopForm.SetAcquityQSMLeds(this, null, powerLed, statusLed);
             }
        }
        catch (Exception myException) {
            // Because the steps run in order, an exception part-way through leaves the earlier
            // controls updated and the later ones showing old values.
            TraceLog.WriteException(myException);
        }
    }



    //------------------------------------------------------------------------
    private void realtimeThread_RealTimeThreadEvent(out object statusObject) {
        // Assigned first so the out parameter is null whenever there is no remote or the fetch
        // throws.
        statusObject = null;

        try {
               if (iRemoteQSM != null) {
                statusObject = InstrumentGlobals<IRemoteQSM>.StatusXml(InstrumentID);
                // Refreshed on the same tick as the status so the display handler sees both
                // together.
                isInteractive = Globals.Remote.RemoteSystem.IsInteractive;
			}
        }
        catch (Exception myException) {
            TraceLog.WriteException(myException);
        }
    }
    //------------------------------------------------------

    private string RemoveUnits(string s) {
        // Returns the text before the first space, so "1500 psi" gives "1500". Text without a
        // space is returned whole, and null input throws.
        string delStr = " ";
        char[] delimiter = delStr.ToCharArray();
        string[] split = null;

        split = s.Split(delimiter);
        s = split[0];
        return s;
    }

    //------------------------------------------------------
    private void ShowDetail(bool doShow, int size, string detail) {
        // The size argument counts only on the first call, when the popup is created; later calls
        // reuse that popup.
        if (info == null)
            info = new ComponentInfo(true, size);
        if (info.Visible)
            info.Hide();
        if (doShow) {
            // Centres the popup on the cursor: a 200 by 100 popup with the cursor at (500, 300) is
            // placed at (400, 250).
            Point p = new Point(Cursor.Position.X, Cursor.Position.Y);
            p.Offset(-info.Width / 2, -info.Height / 2);
            info.Location = p;
            info.SetText(detail);
            info.Display(true);
        }
    }

    //------------------------------------------------------
    private void ventValve_Click(object sender, System.EventArgs e) {
        if (iRemoteQSM != null) {
            // The dialog starts from the vent valve state currently shown and is disposed once it
            // closes.
            AcquityQSMSetVentValveForm f = new AcquityQSMSetVentValveForm(iRemoteQSM, ventValve.Text);
            f.ShowDialog();
            f.Dispose();
        }
    }

    //------------------------------------------------------------------------
    private void pressureLeftDetail_Click(object sender, System.EventArgs e) {
        // Without a status received yet there is nothing to show. Offsets are shown with three
        // decimals followed by the current pressure unit.
        if (pumpRoot == null) return;
        int decimals = 3;
        ShowDetail(true, 0, Resources.GetString("Schematic_PressureOffsetPrefix") +
            Globals.LocalizePressure(pumpRoot["PrimaryPressureTransducerOffset"].InnerText, decimals) + " " + Globals.PressureUnits);
    }

    //------------------------------------------------------------------------
    private void pressureRightDetail_Click(object sender, System.EventArgs e) {
        if (pumpRoot == null) return;
        int decimals = 3;
        ShowDetail(true, 0, Resources.GetString("Schematic_PressureOffsetPrefix") +
            Globals.LocalizePressure(pumpRoot["AccumulatorPressureTransducerOffset"].InnerText, decimals) + " " + Globals.PressureUnits);
    }

    //------------------------------------------------------------------------
    private void ledPanelDetail_Click(object sender, System.EventArgs e) {
        // Shows each supply voltage exactly as it appears in the status text, one per line, with
        // no parsing or rounding.
        if (pumpRoot == null) return;
        String sVolt = Resources.GetString("Schematic_VoltUnits");
        ShowDetail(true, 0, Resources.GetString("Schematic_VCCPrefix") + pumpRoot["VCC"].InnerText + " " + sVolt + "\n" +
            Resources.GetString("Schematic_VCCGroundPrefix") + pumpRoot["VCCGround"].InnerText + " " + sVolt + "\n" +
            Resources.GetString("Schematic_Plus15VPrefix") + pumpRoot["P15VDC"].InnerText + " " + sVolt + "\n" +
            Resources.GetString("Schematic_Minus15VPrefix") + pumpRoot["N15VDC"].InnerText + " " + sVolt + "\n" +
            Resources.GetString("Schematic_Plus24VPrefix") + pumpRoot["P24VDC"].InnerText + " " + sVolt + "\n" +
            Resources.GetString("Schematic_Plus24VGroundPrefix") + pumpRoot["P24VDCGround"].InnerText + " " + sVolt);
    }

    private void ActivateSchematic_Click(object sender, System.EventArgs e) {
        // The toolbar Exclusive button toggles: when the remote system is exclusive it releases
        // control, otherwise it asks for interactive control.
        if (Globals.Remote.RemoteSystem.IsExclusive)
            ReleaseAndReset();
        else
            Globals.Remote.RemoteSystem.RequestInteractive();
    }

    private void SetFlow_Click(object sender, System.EventArgs e) {
        // Hands the flow change to the shared pump helper, with the flow rate field selected.
        AcquityQSMGlobals.SetFlow(iRemoteQSM, AcquityQSMFlowForm.Input.Flow);
    }

    //------------------------------------------------------------------------
    private void GPVLabel_Click(object sender, System.EventArgs e) {

        if (iRemoteQSM != null) {
            // A modal GPV dialog for this pump, disposed after it closes.
            AcquityQSMSetGPVForm f = new AcquityQSMSetGPVForm(iRemoteQSM);
            f.ShowDialog();
            f.Dispose();
        }
    }
}
}
