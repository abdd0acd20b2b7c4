/*
 * Shows one pump's compression-to-decompression ratio, compressibility, pressure ripple minimum,
 * maximum and delta, and power and status LEDs. The two-argument constructor takes a remote
 * instrument interface and a top form, gets this form's menu and toolbar from the top form, and
 * subscribes to a real-time thread's two events. RealTimeThreadEvent polls the remote interface
 * for status XML and stores its online and exclusive flags in fields. DisplayStatusDataEvent
 * applies those flags and writes a status XML string to the labels and LEDs. Activation enables
 * thread updates and installs this page's help topic; deactivation disables updates and restores
 * the saved help ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Threading;

using System.Resources;
using System.Runtime.InteropServices;

using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.LogWriter;
using Talrelor.ACQUITY.PlotControl;
using System.Drawing.Drawing2D;
using RealtimeThread = Talrelor.ACQUITY.AcquityQSMRealtimeThread;

namespace Talrelor.ACQUITY
{
  /// <summary>
  /// Summary description for PerformanceForm.
  /// </summary>
  [ComVisible(false)]
    public class AcquityQSMPerformanceForm : ConsoleForm
  {
    #region base indicator controls

        private ConsolePanel panel3;
        private ConsoleLabel label28;
        private ConsoleLabel label5;
        private ConsoleLabel label10;

        private ConsoleLabel label26;
        private ConsolePanel panel1;
        private ConsoleLabel label4;
        private ConsoleLabel label6;
        private ConsoleLabel CDRatioLeft;
        private ConsoleLabel CompressibilityLeft;
        private ConsoleLabel minRipple;
        private ConsoleLabel maxRipple;
        private ConsoleLabel deltaRipple;

        private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
        /// <summary>
        /// Assigned only in the two-argument constructor; the Activated and Deactivate handlers
        /// dereference it.
        /// </summary>
        private RealtimeThread realtimeThread;
        private ConsolePanel ledPanel;
        private ConsoleStatusLED statusLed;
        private ConsoleLabel pumpState;
        private ConsoleLabel power;
        private ConsoleLabel rippleBox;
        private AcquityQSMTopForm AcquityQSMTopForm;
        private ConsoleStatusLED powerLed;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Not added to any panel; it only converts the LedState text into an LED mode, and is
        /// created only by the two-argument constructor.
        /// </summary>
        private ConsoleStatusLED statusLEDResource;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the status XML, the online and exclusive flags, and the instrument name; the
        /// code that reads it checks it for null first.
        /// </summary>
        private IRemoteQSM iRemoteQSM = null;
        public ConsoleToolBar toolbar = null;
        /// <summary>
        /// Written by the thread poll handler and read at the start of the display handler, so each
        /// display uses the flags from the most recent poll.
        /// </summary>
        private bool gIsOffLine=false;
        private bool gIsExclusive=false;
        /// <summary>
        /// Hold the help ID that was current when the form was activated, so Deactivate can hand it
        /// back.
        /// </summary>
        string filename;
        string keyword;
        string chmfilename;
        /// <summary>
        /// Starts empty so InstrumentID fetches the remote name on first use.
        /// </summary>
        string instrumentID = "";
#endregion base indicator controls


#region Constructors and Dispose

        //Constructor for serialization
        public AcquityQSMPerformanceForm()
        {
            try
            {
                InitializeComponent();


            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        public AcquityQSMPerformanceForm(IRemoteQSM iRemote, AcquityQSMTopForm pumpForm)
        {
            try
            {
        // Created before InitializeComponent and the event wiring, because the display handler
        // calls StringToMode on it.
        statusLEDResource = new ConsoleStatusLED();
        InitializeComponent();


                iRemoteQSM = iRemote;
                // The top form builds the menu and toolbar for this form; the toolbar is later
                // passed to SetPumpButtons on every status update.
                topMenu     = pumpForm.AddMenu(this, iRemote);
                toolbar     = pumpForm.AddToolbar(this);
                this.AcquityQSMTopForm = pumpForm;


                // Apply the console styles
                topMenu.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.WorkArea);
                ConsoleStyles.ChangeFont(topMenu, FontStyleType.MenuBarText);
                ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.WorkArea);

                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.WorkArea);
                ConsoleStyles.ChangeFont(this, FontStyleType.PumpPerformance);

                // Start the real-time thread
                realtimeThread = new RealtimeThread(this);
                // Both handlers are attached only after the remote interface and top form fields
                // are set, since both handlers read those fields.
                realtimeThread.DisplayStatusDataEvent
                    += new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent
                    += new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
    {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
    }

#endregion Constructors and Dispose

#region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMPerformanceForm));
        this.panel3 = new Talrelor.ACQUITY.CommonForms.ConsolePanel();
        this.CompressibilityLeft = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.CDRatioLeft = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label6 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label4 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label28 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label5 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.minRipple = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label10 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.maxRipple = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.deltaRipple = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.label26 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.panel1 = new Talrelor.ACQUITY.CommonForms.ConsolePanel();
        this.rippleBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.ledPanel = new Talrelor.ACQUITY.CommonForms.ConsolePanel();
        this.powerLed = new Talrelor.ACQUITY.CommonForms.ConsoleStatusLED();
        this.statusLed = new Talrelor.ACQUITY.CommonForms.ConsoleStatusLED();
        this.pumpState = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.power = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
        this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
        ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CompressibilityLeft)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CDRatioLeft)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.minRipple)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxRipple)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
        this.ledPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pumpState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.panel3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.panel3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Unknown;
        this.panel3.Controls.Add(this.CompressibilityLeft);
        this.panel3.Controls.Add(this.CDRatioLeft);
        this.panel3.Controls.Add(this.label6);
        this.panel3.Controls.Add(this.label4);
        this.panel3.Controls.Add(this.label28);
        this.panel3.Exclusive = false;
        this.panel3.Font = new System.Drawing.Font("Courier New", 8.25F);
        this.panel3.ForeColor = System.Drawing.Color.Red;
        resources.ApplyResources(this.panel3, "panel3");
        this.panel3.Name = "panel3";
        this.panel3.Offline = false;
        this.panel3.RoundedCorners = true;
        this.panel3.TabIndex = 163;
        this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
        // 
        // CompressibilityLeft
        // 
        this.CompressibilityLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.CompressibilityLeft.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.CompressibilityLeft.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValueBold;
        this.CompressibilityLeft.DecimalPlaces = 2;
        this.CompressibilityLeft.Exclusive = false;
        this.CompressibilityLeft.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
        this.CompressibilityLeft.ForeColor = System.Drawing.Color.Navy;
        this.CompressibilityLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.CompressibilityLeft, "CompressibilityLeft");
        this.CompressibilityLeft.Name = "CompressibilityLeft";
        this.CompressibilityLeft.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.CompressibilityLeft.Offline = false;
        this.CompressibilityLeft.TabIndex = 137;
        this.CompressibilityLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.CompressibilityLeft.WordWrap = false;
        // 
        // CDRatioLeft
        // 
        this.CDRatioLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.CDRatioLeft.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.CDRatioLeft.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValueBold;
        this.CDRatioLeft.DecimalPlaces = 2;
        this.CDRatioLeft.Exclusive = false;
        this.CDRatioLeft.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
        this.CDRatioLeft.ForeColor = System.Drawing.Color.Navy;
        this.CDRatioLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.CDRatioLeft, "CDRatioLeft");
        this.CDRatioLeft.Name = "CDRatioLeft";
        this.CDRatioLeft.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.CDRatioLeft.Offline = false;
        this.CDRatioLeft.TabIndex = 135;
        this.CDRatioLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.CDRatioLeft.WordWrap = false;
        // 
        // label6
        // 
        this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupText;
        this.label6.DecimalPlaces = -1;
        this.label6.Exclusive = false;
        this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.label6.ForeColor = System.Drawing.Color.SlateGray;
        this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        this.label6.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label6.Offline = false;
        this.label6.TabIndex = 134;
        this.label6.WordWrap = false;
        // 
        // label4
        // 
        this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupText;
        this.label4.DecimalPlaces = -1;
        this.label4.Exclusive = false;
        this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.label4.ForeColor = System.Drawing.Color.SlateGray;
        this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        this.label4.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label4.Offline = false;
        this.label4.TabIndex = 133;
        this.label4.WordWrap = false;
        // 
        // label28
        // 
        this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label28.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label28.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusLabel;
        this.label28.DecimalPlaces = -1;
        this.label28.Exclusive = false;
        this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        this.label28.ForeColor = System.Drawing.Color.SlateGray;
        this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label28, "label28");
        this.label28.Name = "label28";
        this.label28.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label28.Offline = false;
        this.label28.TabIndex = 130;
        this.label28.WordWrap = false;
        // 
        // label5
        // 
        this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label5.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label5.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupText;
        this.label5.DecimalPlaces = -1;
        this.label5.Exclusive = false;
        this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.label5.ForeColor = System.Drawing.Color.SlateGray;
        this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        this.label5.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label5.Offline = false;
        this.label5.TabIndex = 0;
        this.label5.WordWrap = false;
        // 
        // minRipple
        // 
        this.minRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.minRipple.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.minRipple.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValueBold;
        this.minRipple.DecimalPlaces = 0;
        this.minRipple.Exclusive = false;
        this.minRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
        this.minRipple.ForeColor = System.Drawing.Color.Navy;
        this.minRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.minRipple, "minRipple");
        this.minRipple.Name = "minRipple";
        this.minRipple.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.minRipple.Offline = false;
        this.minRipple.TabIndex = 0;
        this.minRipple.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.minRipple.WordWrap = false;
        // 
        // label10
        // 
        this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label10.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label10.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupText;
        this.label10.DecimalPlaces = -1;
        this.label10.Exclusive = false;
        this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.label10.ForeColor = System.Drawing.Color.SlateGray;
        this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        this.label10.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label10.Offline = false;
        this.label10.TabIndex = 0;
        this.label10.WordWrap = false;
        // 
        // maxRipple
        // 
        this.maxRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.maxRipple.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.maxRipple.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValueBold;
        this.maxRipple.DecimalPlaces = 0;
        this.maxRipple.Exclusive = false;
        this.maxRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
        this.maxRipple.ForeColor = System.Drawing.Color.Navy;
        this.maxRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.maxRipple, "maxRipple");
        this.maxRipple.Name = "maxRipple";
        this.maxRipple.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.maxRipple.Offline = false;
        this.maxRipple.TabIndex = 0;
        this.maxRipple.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.maxRipple.WordWrap = false;
        // 
        // deltaRipple
        // 
        this.deltaRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.deltaRipple.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.deltaRipple.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValueBold;
        this.deltaRipple.DecimalPlaces = 0;
        this.deltaRipple.Exclusive = false;
        this.deltaRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
        this.deltaRipple.ForeColor = System.Drawing.Color.Navy;
        this.deltaRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.deltaRipple, "deltaRipple");
        this.deltaRipple.Name = "deltaRipple";
        this.deltaRipple.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.deltaRipple.Offline = false;
        this.deltaRipple.TabIndex = 0;
        this.deltaRipple.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.deltaRipple.WordWrap = false;
        // 
        // label26
        // 
        this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.label26.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.label26.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupText;
        this.label26.DecimalPlaces = -1;
        this.label26.Exclusive = false;
        this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.label26.ForeColor = System.Drawing.Color.SlateGray;
        this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.label26, "label26");
        this.label26.Name = "label26";
        this.label26.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.label26.Offline = false;
        this.label26.TabIndex = 0;
        this.label26.WordWrap = false;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.panel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.panel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Unknown;
        this.panel1.Controls.Add(this.rippleBox);
        this.panel1.Controls.Add(this.label10);
        this.panel1.Controls.Add(this.maxRipple);
        this.panel1.Controls.Add(this.deltaRipple);
        this.panel1.Controls.Add(this.label26);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.minRipple);
        this.panel1.Exclusive = false;
        this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
        this.panel1.ForeColor = System.Drawing.Color.Red;
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        this.panel1.Offline = false;
        this.panel1.RoundedCorners = true;
        this.panel1.TabIndex = 164;
        // 
        // rippleBox
        // 
        this.rippleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
        this.rippleBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.List;
        this.rippleBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusLabel;
        this.rippleBox.DecimalPlaces = -1;
        this.rippleBox.Exclusive = false;
        this.rippleBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        this.rippleBox.ForeColor = System.Drawing.Color.SlateGray;
        this.rippleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.rippleBox, "rippleBox");
        this.rippleBox.Name = "rippleBox";
        this.rippleBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.rippleBox.Offline = false;
        this.rippleBox.TabIndex = 132;
        this.rippleBox.WordWrap = false;
        // 
        // ledPanel
        // 
        this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.ledPanel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListGroup;
        this.ledPanel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Unknown;
        this.ledPanel.Controls.Add(this.powerLed);
        this.ledPanel.Controls.Add(this.statusLed);
        this.ledPanel.Controls.Add(this.pumpState);
        this.ledPanel.Controls.Add(this.power);
        this.ledPanel.Exclusive = false;
        this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
        this.ledPanel.ForeColor = System.Drawing.Color.Red;
        resources.ApplyResources(this.ledPanel, "ledPanel");
        this.ledPanel.Name = "ledPanel";
        this.ledPanel.Offline = false;
        this.ledPanel.RoundedCorners = true;
        this.ledPanel.TabIndex = 165;
        // 
        // powerLed
        // 
        resources.ApplyResources(this.powerLed, "powerLed");
        this.powerLed.Mode = LED.Mode.Off;
        this.powerLed.Name = "powerLed";
        this.powerLed.TabIndex = 166;
        // 
        // statusLed
        // 
        resources.ApplyResources(this.statusLed, "statusLed");
        this.statusLed.Mode = LED.Mode.Off;
        this.statusLed.Name = "statusLed";
        this.statusLed.TabIndex = 73;
        this.statusLed.TabStop = false;
        // 
        // pumpState
        // 
        this.pumpState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.pumpState.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListGroup;
        this.pumpState.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValue;
        this.pumpState.DecimalPlaces = -1;
        this.pumpState.Exclusive = false;
        this.pumpState.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.pumpState.ForeColor = System.Drawing.Color.Navy;
        this.pumpState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.pumpState, "pumpState");
        this.pumpState.Name = "pumpState";
        this.pumpState.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.pumpState.Offline = false;
        this.pumpState.TabIndex = 67;
        this.pumpState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.pumpState.WordWrap = false;
        // 
        // power
        // 
        this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.power.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListGroup;
        this.power.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.StatusValue;
        this.power.DecimalPlaces = -1;
        this.power.Exclusive = false;
        this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.power.ForeColor = System.Drawing.Color.Navy;
        this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        resources.ApplyResources(this.power, "power");
        this.power.Name = "power";
        this.power.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FixedPoint;
        this.power.Offline = false;
        this.power.TabIndex = 74;
        this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.power.WordWrap = false;
        // 
        // AcquityQSMPerformanceForm
        // 
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
        this.ClientSize = new System.Drawing.Size(640, 480);
        this.ControlBox = false;
        this.Controls.Add(this.ledPanel);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel3);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MinimizeBox = false;
        this.Name = "AcquityQSMPerformanceForm";
        this.Tag = "Pump";
        this.Deactivate += new System.EventHandler(this.AcquityQSMPerformanceForm_Deactivate);
        this.Activated += new System.EventHandler(this.AcquityQSMPerformanceForm_Activated);
        ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
        this.panel3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.CompressibilityLeft)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CDRatioLeft)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.minRipple)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxRipple)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
        this.ledPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pumpState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion Designer generated code



    private void LocalizePressureUnits()
    {
      // Localize the pressure ripple labels
      string pressureUnits = Globals.PressureUnits;
      // Rebuilt on every activation, so a change to Globals.PressureUnits appears the next time
      // the form is activated.
      this.rippleBox.Text = Resources.GetString("TopForm_PressureRipplePrefix") + pressureUnits + Resources.GetString("Schematic_PressureRippleSuffix");
    }


    private void menuItem24_Click(object sender, EventArgs e)
    {
            // Opens the log entry dialog modally, with the instrument preselected by its remote
            // name.
            AddLogEntry fm = new AddLogEntry();
            fm.SelectedInstrument = iRemoteQSM.Name;
      fm.ShowDialog();
    }

    private void CDRatioB_Click(object sender, System.EventArgs e)
    {
    }

    private void CompressibilityB_Click(object sender, System.EventArgs e)
    {
    }

    private void label3_Click(object sender, System.EventArgs e)
    {
    }

    private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
    }

        /// <summary>
        /// Returns the cached name; while it is empty and the remote is non-null, each read copies
        /// iRemoteQSM.Name again, and any exception is swallowed, so the result may stay empty.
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
                            instrumentID = iRemoteQSM.Name;
                    }
                }
                catch { }
                return instrumentID;
            }
        }


        // Real-Time Thread event.
        private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            // This method is called by the real-time thread for each pump and gets the
            // status of that pump. The device status is passed back.
            try
            {
                // Exclusive is only updated while online, so going offline leaves the last
                // exclusive value in place.
                this.Offline = gIsOffLine;
                if (!gIsOffLine) this.Exclusive = gIsExclusive;
                // With no status object only the LEDs are refreshed, passing a null document, and
                // every label keeps its previous text.
                if (oStatusXml != null)
                {
                    // A status object that is not a string throws InvalidCastException, which the
                    // catch below logs.
                    string sStatusXml = (string)oStatusXml;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sStatusXml);
                    XmlNode node = xmlDoc.DocumentElement;
                    AcquityQSMGlobals.SetPumpButtons(InstrumentID, this.toolbar);
                    AcquityQSMTopForm.SetAcquityQSMLeds(this, xmlDoc, this.powerLed, this.statusLed);
                    // Each lookup returns null when its element is missing; for example, with no
                    // Compressibility element, InnerText throws, the exception is logged, and the
                    // ratio label is updated but the compressibility, ripple and LED values are
                    // not.
                    CDRatioLeft.Text = node["CompressionToDecompressionRatio"].InnerText;
                    CompressibilityLeft.Text = node["Compressibility"].InnerText;
                    // Update min, max, and delta pressure values
                    minRipple.Text = Globals.LocalizePressure(node["PressureRippleMin"].InnerText);
                    maxRipple.Text = Globals.LocalizePressure(node["PressureRippleMax"].InnerText);
                    deltaRipple.Text = Globals.LocalizePressure(node["PressureRippleDelta"].InnerText);

                    // Set after SetAcquityQSMLeds, so the status LED ends up in the mode given by
                    // the LedState element.
                    statusLed.Mode = statusLEDResource.StringToMode(node["LedState"].InnerText);
                }
                else
                    AcquityQSMTopForm.SetAcquityQSMLeds(this, null, this.powerLed, this.statusLed);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        private void AcquityQSMPerformanceForm_Activated(object sender, System.EventArgs e)
        {
            // Updates run only while this form is active.
            realtimeThread.EnableUpdates = true;
            // Localize the units of measure
            LocalizePressureUnits();
            // Saves the current help ID before this page's topic replaces it.
            F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_Performance");
        }

        private void AcquityQSMPerformanceForm_Deactivate(object sender, System.EventArgs e)
        {
            realtimeThread.EnableUpdates = false;
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }

        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            // Set to null first, so callers receive null when the remote is missing or a read
            // throws before the assignment.
            statusObject = null;
            try
            {
                if (iRemoteQSM != null)
                {
                    // Status is read before the flags; if IsOnLine throws, statusObject is already
                    // set while both flags keep their previous values.
                    statusObject = iRemoteQSM.PumpStatusXml;
                    gIsOffLine = !iRemoteQSM.IsOnLine;
                    gIsExclusive = iRemoteQSM.IsExclusive;
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
    }
}
