/*
 * Runs a pump degasser health check as a diagnostic dialog over an IRemoteQSM connection. The base
 * dialog drives it: Start sends the check with the chosen solvent lines, line-D valve position and
 * duration. GetStatusAndData polls the pump status XML, and realtimeThread_DisplayStatusDataEvent
 * parses each reply into shared fields that set the status, the recommendation and the Start/Stop
 * button state. Four flags track one run: start sent, check seen running, pump found in error at
 * Start, and result shown; ResetControlFlags clears all four together. When Start finds the pump
 * in error it resets the pump and sends the check only once a later status reports idle.
 */
using System;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.Controls;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.Remote;
using Microsoft.Samples;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// This dialog implements the Core QSM degasser health check
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CoreQSMDegasserHealthCheckTest : DiagDialogBaseClass
	{
		private ConsoleButton cancelButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private string filename;
		private string keyword;
		private string chmfilename;
		private ConsoleLabel healthCheckDetailsLabel;
		private ConsoleLabel healthCheckDurationLabel;
		private ConsoleLabel primeSolventLineLabel;
		private ConsoleCheckBox primeD;
		private ConsoleCheckBox primeC;
		private ConsoleCheckBox primeB;
		private ConsoleLabel primeLabel;
		private ConsoleCheckBox primeA;
		private ConsoleLabel primeUnitsLabel;
		private ConsoleLabel optionsDetailsLabel;
		private ConsoleLabel resultText;
		private ConsoleLabel resultLabel;
		private ConsoleLabel resultDetailsLabel;
		private ConsoleLabel result;
		private ConsoleLabel resultDetails;
		private ConsoleLabel optionsLabel;
		private ConsoleLabel statusLabel;
		private ConsoleLabel recommendationLabel;
		private ConsoleLabel pumpStatusLabel;
		private ConsoleButton startStopButton;
		private ConsoleLabel recommendation;
		private ConsoleLabel pumpStatus;
		private ConsoleLabel label15;
		private Talrelor.Controls.CounterControl runtimeCounter;
		/// <summary>
		/// Run length in minutes, parsed from minutesEditBox in Start and passed to
		/// StartDegasserHealthCheck; it is zero until a parse succeeds.
		/// </summary>
		private float duration;
		private string globalPreviousStatus;
		/// <summary>
		/// These fields are refilled by UpdateStatusVariabels on every status tick and read by the
		/// state handling that follows it.
		/// </summary>
		private string globalStatus;
		private string globalFunctionText;
		private string globalFunctionTextID;
		/// <summary>
		/// Parsed copy of the latest status. SendStartCommand may rewrite its State and Function
		/// before it is passed on to the base class, so the string form below is kept in step with
		/// it.
		/// </summary>
		private XmlDocument globalStatusXMLDoc;
		private string globalStatusXMLDocAsString;
		/// <summary>
		/// Localized state and function texts set in the constructor, compared with the parsed
		/// status by exact string equality.
		/// </summary>
		private string errorStatusString;
		private string idleStatusString;
		private string degasserHealthCheckRunningStatusString;
		private ConsoleLabel additionalMessageLabel;
		private ConsoleLabel ssvPositionLabel;
		private ComboBox ssvPosition;
		private RichTextBox additionalMessage;

		public ConsoleTextBox minutesEditBox;

		/// <summary>
		/// Null only when the parameterless constructor is used; Start then returns false and the
		/// polling, abort and result overrides skip the instrument.
		/// </summary>
		private IRemoteQSM iRemoteQSM = null;
		/// <summary>
		/// DegasserHealthCheckStatus text from the latest status, matched by ShowRecommendation
		/// against three localized states.
		/// </summary>
		private String healthCheckStatus;

		/// <summary>
		/// Set once StartDegasserHealthCheck accepts the command; it stops SendStartCommand from
		/// sending again on later idle ticks.
		/// </summary>
		private bool hasSentStartDiagnosticCommand = false;
		/// <summary>
		/// Latched true by the status handler once CheckIfTestIsRunning sees the check itself
		/// running, which lets HandleError tell a priming failure from a test failure.
		/// </summary>
		private bool hasStartedTheActualTest = false;
		/// <summary>
		/// Keeps HandleError from fetching and showing results again on each later error tick.
		/// </summary>
		private bool wasResultDisplayed = false;
		/// <summary>
		/// Set when Start found the pump in error and reset it instead of starting; the next idle
		/// status then sends the deferred start.
		/// </summary>
		private bool wasInstrumentInErrorStateOnStartButtonClicked = false;
		/// <summary>
		/// One entry per line-D valve position D1 to D6, in the order of the ssvPosition items, so
		/// SelectedIndex maps straight to an entry.
		/// </summary>
		private bool[] primeDSSV = new bool[6];


		/// <summary>
		/// Builds only the layout: no remote, no valve setup and no Start/Stop click handler.
		/// </summary>
		public CoreQSMDegasserHealthCheckTest()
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

		/// <summary>
		/// Order matters: the remote is stored before ConfigureSSVControls reads its pump
		/// configuration, and InitializeComponent runs before any control is touched. Any exception
		/// is logged and leaves the dialog partly set up.
		/// </summary>
		public CoreQSMDegasserHealthCheckTest(IRemoteQSM iRemote)
		{
			try
			{
				iRemoteQSM = iRemote;

				InitializeComponent();

				// The base-class switches are turned off; Start and HandleError deal with a pump
				// found in error instead.
				shouldShowErrorOnStartCommandIfStatusIsNotIdle = false;
				shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError = false;

				shouldUseStartStopButtonEnableTimer = false;

				this.FunctionName = Resources.GetICSEnumeration("tFunction", "FunctionPrime_1002");
				this.FunctionNameToLog = this.Text;
				this.InstrIdentifier = iRemoteQSM.PumpName;
				this.RuntimeCounter.Units = Resources.GetString("DegasserHealthCheck_Min");

				ConfigureSSVControls();

				//to make the info boxes appear as static labels
				this.BackColor = healthCheckDetailsLabel.BackColor;
				this.pumpStatus.BackColor = this.healthCheckDetailsLabel.BackColor;
				this.recommendation.BackColor = this.healthCheckDetailsLabel.BackColor;
				this.result.BackColor = this.healthCheckDetailsLabel.BackColor;
				this.resultDetails.BackColor = this.healthCheckDetailsLabel.BackColor;
				this.additionalMessage.BackColor = this.healthCheckDetailsLabel.BackColor;

				//initializing comparison strings for instrument statuses
				errorStatusString = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
				idleStatusString = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
				degasserHealthCheckRunningStatusString = Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDDegasserTestRunning_330");

				//making the reason an additionalMessage labels invisible at start
				EnableResultDetailsLabels(false, false);

				//display "Not available" in the Result label
				SetLabelText(false, false, false, result, Resources.GetString("DegasserHealthCheck_ResultNotAvailable"));

				//enable the start/stop button
				startStopButton.Enabled = true;
				//set up the start-stop button handler
				this.StartStopButton.Click += new EventHandler(StartStopButton_Click);
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				base.Dispose(disposing);
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreQSMDegasserHealthCheckTest));
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.cancelButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
			this.minutesEditBox = new Talrelor.ACQUITY.CommonForms.ConsoleTextBox();
			this.healthCheckDetailsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.healthCheckDurationLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.primeSolventLineLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.primeD = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
			this.primeC = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
			this.primeB = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
			this.primeLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.primeA = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
			this.primeUnitsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.optionsDetailsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.resultText = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.resultLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.resultDetailsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.result = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.resultDetails = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.optionsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.statusLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.recommendationLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.pumpStatusLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.startStopButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
			this.recommendation = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.pumpStatus = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.label15 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.runtimeCounter = new Talrelor.Controls.CounterControl();
			this.additionalMessageLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.ssvPositionLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
			this.ssvPosition = new System.Windows.Forms.ComboBox();
			this.additionalMessage = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckDetailsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckDurationLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeSolventLineLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsDetailsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultDetailsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.result)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.recommendationLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpStatusLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.recommendation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.additionalMessageLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ssvPositionLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
			this.cancelButton.CausesValidation = false;
			this.cancelButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NoStyle;
			this.cancelButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControl;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Exclusive = false;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cancelButton.ForeColor = System.Drawing.Color.Black;
			this.cancelButton.HasError = false;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Offline = false;
			this.cancelButton.TabIndex = 90;
			this.cancelButton.ToolTip = "";
			this.cancelButton.UseVisualStyleBackColor = false;
			// 
			// minutesEditBox
			// 
			this.minutesEditBox.BackColor = System.Drawing.Color.White;
			this.minutesEditBox.BorderStyle = BorderStyle.FixedSingle;
			this.minutesEditBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.OfflineLabel;
			this.minutesEditBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.minutesEditBox.Exclusive = false;
			this.minutesEditBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.minutesEditBox.ForeColor = System.Drawing.Color.Navy;
			this.minutesEditBox.HasError = false;
			this.minutesEditBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.OffIsZero;
			this.minutesEditBox.InvariantText = "5.0";
			resources.ApplyResources(this.minutesEditBox, "minutesEditBox");
			this.minutesEditBox.Maximum = ((float)(60));
			this.minutesEditBox.Minimum = ((float)(0.1));
			this.minutesEditBox.Name = "minutesEditBox";
			this.minutesEditBox.OffIsZero = false;
			this.minutesEditBox.Offline = false;
			this.minutesEditBox.TabIndex = 1;
			this.minutesEditBox.ToolTip = "";
			this.minutesEditBox.ValidationElement = null;
			this.minutesEditBox.ValidationSchema = "";
			this.minutesEditBox.ValidationXPath = "";
			this.minutesEditBox.Value = ((float)(5));
			// 
			// healthCheckDetailsLabel
			// 
			this.healthCheckDetailsLabel.AccessibleDescription = "";
			this.healthCheckDetailsLabel.AccessibleName = "";
			this.healthCheckDetailsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.healthCheckDetailsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.healthCheckDetailsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.healthCheckDetailsLabel.DecimalPlaces = -1;
			this.healthCheckDetailsLabel.Exclusive = false;
			this.healthCheckDetailsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.healthCheckDetailsLabel.ForeColor = System.Drawing.Color.Navy;
			this.healthCheckDetailsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.healthCheckDetailsLabel, "healthCheckDetailsLabel");
			this.healthCheckDetailsLabel.Name = "healthCheckDetailsLabel";
			this.healthCheckDetailsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.healthCheckDetailsLabel.Offline = false;
			this.healthCheckDetailsLabel.TabIndex = 0;
			this.healthCheckDetailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.healthCheckDetailsLabel.WordWrap = false;
			// 
			// healthCheckDurationLabel
			// 
			this.healthCheckDurationLabel.AccessibleDescription = "";
			this.healthCheckDurationLabel.AccessibleName = "";
			this.healthCheckDurationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.healthCheckDurationLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.healthCheckDurationLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.healthCheckDurationLabel.DecimalPlaces = -1;
			this.healthCheckDurationLabel.Exclusive = false;
			this.healthCheckDurationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.healthCheckDurationLabel.ForeColor = System.Drawing.Color.Navy;
			this.healthCheckDurationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.healthCheckDurationLabel, "healthCheckDurationLabel");
			this.healthCheckDurationLabel.Name = "healthCheckDurationLabel";
			this.healthCheckDurationLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.healthCheckDurationLabel.Offline = false;
			this.healthCheckDurationLabel.TabIndex = 252;
			this.healthCheckDurationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.healthCheckDurationLabel.WordWrap = false;
			// 
			// primeSolventLineLabel
			// 
			this.primeSolventLineLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeSolventLineLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeSolventLineLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeSolventLineLabel.DecimalPlaces = -1;
			this.primeSolventLineLabel.Exclusive = false;
			this.primeSolventLineLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeSolventLineLabel.ForeColor = System.Drawing.Color.Navy;
			this.primeSolventLineLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeSolventLineLabel, "primeSolventLineLabel");
			this.primeSolventLineLabel.Name = "primeSolventLineLabel";
			this.primeSolventLineLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.primeSolventLineLabel.Offline = false;
			this.primeSolventLineLabel.TabIndex = 261;
			this.primeSolventLineLabel.WordWrap = false;
			// 
			// primeD
			// 
			this.primeD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeD.Checked = true;
			this.primeD.CheckState = System.Windows.Forms.CheckState.Checked;
			this.primeD.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeD.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeD.Exclusive = false;
			this.primeD.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeD.ForeColor = System.Drawing.Color.Navy;
			this.primeD.HasError = false;
			this.primeD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeD, "primeD");
			this.primeD.Name = "primeD";
			this.primeD.Offline = false;
			this.primeD.TabIndex = 260;
			this.primeD.ToolTip = "";
			this.primeD.UseVisualStyleBackColor = false;
			this.primeD.CheckedChanged += new System.EventHandler(this.primeD_CheckedChanged);
			// 
			// primeC
			// 
			this.primeC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeC.Checked = true;
			this.primeC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.primeC.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeC.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeC.Exclusive = false;
			this.primeC.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeC.ForeColor = System.Drawing.Color.Navy;
			this.primeC.HasError = false;
			this.primeC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeC, "primeC");
			this.primeC.Name = "primeC";
			this.primeC.Offline = false;
			this.primeC.TabIndex = 259;
			this.primeC.ToolTip = "";
			this.primeC.UseVisualStyleBackColor = false;
			// 
			// primeB
			// 
			this.primeB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeB.Checked = true;
			this.primeB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.primeB.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeB.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeB.Exclusive = false;
			this.primeB.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeB.ForeColor = System.Drawing.Color.Navy;
			this.primeB.HasError = false;
			this.primeB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeB, "primeB");
			this.primeB.Name = "primeB";
			this.primeB.Offline = false;
			this.primeB.TabIndex = 258;
			this.primeB.ToolTip = "";
			this.primeB.UseVisualStyleBackColor = false;
			// 
			// primeLabel
			// 
			this.primeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeLabel.DecimalPlaces = -1;
			this.primeLabel.Exclusive = false;
			this.primeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeLabel.ForeColor = System.Drawing.Color.Navy;
			this.primeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeLabel, "primeLabel");
			this.primeLabel.Name = "primeLabel";
			this.primeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.primeLabel.Offline = false;
			this.primeLabel.TabIndex = 255;
			this.primeLabel.WordWrap = false;
			// 
			// primeA
			// 
			this.primeA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeA.Checked = true;
			this.primeA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.primeA.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeA.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeA.Exclusive = false;
			this.primeA.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeA.ForeColor = System.Drawing.Color.Navy;
			this.primeA.HasError = false;
			this.primeA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeA, "primeA");
			this.primeA.Name = "primeA";
			this.primeA.Offline = false;
			this.primeA.TabIndex = 254;
			this.primeA.ToolTip = "";
			this.primeA.UseVisualStyleBackColor = false;
			// 
			// primeUnitsLabel
			// 
			this.primeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.primeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.primeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.primeUnitsLabel.DecimalPlaces = -1;
			this.primeUnitsLabel.Exclusive = false;
			this.primeUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.primeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.primeUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeUnitsLabel, "primeUnitsLabel");
			this.primeUnitsLabel.Name = "primeUnitsLabel";
			this.primeUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.primeUnitsLabel.Offline = false;
			this.primeUnitsLabel.TabIndex = 257;
			this.primeUnitsLabel.WordWrap = false;
			// 
			// optionsDetailsLabel
			// 
			this.optionsDetailsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.optionsDetailsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.optionsDetailsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.optionsDetailsLabel.DecimalPlaces = -1;
			this.optionsDetailsLabel.Exclusive = false;
			this.optionsDetailsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.optionsDetailsLabel.ForeColor = System.Drawing.Color.Navy;
			this.optionsDetailsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.optionsDetailsLabel, "optionsDetailsLabel");
			this.optionsDetailsLabel.Name = "optionsDetailsLabel";
			this.optionsDetailsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.optionsDetailsLabel.Offline = false;
			this.optionsDetailsLabel.TabIndex = 253;
			this.optionsDetailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.optionsDetailsLabel.WordWrap = false;
			// 
			// resultText
			// 
			this.resultText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultText.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.resultText.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineLabel;
			this.resultText.DecimalPlaces = -1;
			this.resultText.Exclusive = false;
			this.resultText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.resultText.ForeColor = System.Drawing.Color.Navy;
			this.resultText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultText, "resultText");
			this.resultText.Name = "resultText";
			this.resultText.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.resultText.Offline = false;
			this.resultText.TabIndex = 262;
			this.resultText.WordWrap = false;
			// 
			// resultLabel
			// 
			this.resultLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.resultLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.resultLabel.DecimalPlaces = -1;
			this.resultLabel.Exclusive = false;
			this.resultLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.resultLabel.ForeColor = System.Drawing.Color.Navy;
			this.resultLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultLabel, "resultLabel");
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.resultLabel.Offline = false;
			this.resultLabel.TabIndex = 263;
			this.resultLabel.WordWrap = false;
			// 
			// resultDetailsLabel
			// 
			this.resultDetailsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultDetailsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.resultDetailsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.resultDetailsLabel.DecimalPlaces = -1;
			this.resultDetailsLabel.Exclusive = false;
			this.resultDetailsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.resultDetailsLabel.ForeColor = System.Drawing.Color.Navy;
			this.resultDetailsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultDetailsLabel, "resultDetailsLabel");
			this.resultDetailsLabel.Name = "resultDetailsLabel";
			this.resultDetailsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.resultDetailsLabel.Offline = false;
			this.resultDetailsLabel.TabIndex = 264;
			this.resultDetailsLabel.WordWrap = false;
			// 
			// result
			// 
			this.result.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.result.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LabelBackStyle;
			this.result.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.result.DecimalPlaces = -1;
			this.result.Exclusive = false;
			this.result.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.result.ForeColor = System.Drawing.Color.Navy;
			this.result.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.result, "result");
			this.result.Name = "result";
			this.result.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.result.Offline = false;
			this.result.TabIndex = 265;
			this.result.WordWrap = false;
			// 
			// resultDetails
			// 
			this.resultDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultDetails.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LabelBackStyle;
			this.resultDetails.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.resultDetails.DecimalPlaces = -1;
			this.resultDetails.Exclusive = false;
			this.resultDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.resultDetails.ForeColor = System.Drawing.Color.Navy;
			this.resultDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultDetails, "resultDetails");
			this.resultDetails.Name = "resultDetails";
			this.resultDetails.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.resultDetails.Offline = false;
			this.resultDetails.TabIndex = 266;
			this.resultDetails.WordWrap = false;
			// 
			// optionsLabel
			// 
			this.optionsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.optionsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.optionsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineLabel;
			this.optionsLabel.DecimalPlaces = -1;
			this.optionsLabel.Exclusive = false;
			this.optionsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.optionsLabel.ForeColor = System.Drawing.Color.Navy;
			this.optionsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.optionsLabel, "optionsLabel");
			this.optionsLabel.Name = "optionsLabel";
			this.optionsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.optionsLabel.Offline = false;
			this.optionsLabel.TabIndex = 267;
			this.optionsLabel.WordWrap = false;
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.statusLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.statusLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineLabel;
			this.statusLabel.DecimalPlaces = -1;
			this.statusLabel.Exclusive = false;
			this.statusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusLabel.ForeColor = System.Drawing.Color.Navy;
			this.statusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.statusLabel.Offline = false;
			this.statusLabel.TabIndex = 268;
			this.statusLabel.WordWrap = false;
			// 
			// recommendationLabel
			// 
			this.recommendationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.recommendationLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.recommendationLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.recommendationLabel.DecimalPlaces = -1;
			this.recommendationLabel.Exclusive = false;
			this.recommendationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.recommendationLabel.ForeColor = System.Drawing.Color.Navy;
			this.recommendationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.recommendationLabel, "recommendationLabel");
			this.recommendationLabel.Name = "recommendationLabel";
			this.recommendationLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.recommendationLabel.Offline = false;
			this.recommendationLabel.TabIndex = 270;
			this.recommendationLabel.WordWrap = false;
			// 
			// pumpStatusLabel
			// 
			this.pumpStatusLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pumpStatusLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.pumpStatusLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.pumpStatusLabel.DecimalPlaces = -1;
			this.pumpStatusLabel.Exclusive = false;
			this.pumpStatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pumpStatusLabel.ForeColor = System.Drawing.Color.Navy;
			this.pumpStatusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpStatusLabel, "pumpStatusLabel");
			this.pumpStatusLabel.Name = "pumpStatusLabel";
			this.pumpStatusLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.pumpStatusLabel.Offline = false;
			this.pumpStatusLabel.TabIndex = 269;
			this.pumpStatusLabel.WordWrap = false;
			// 
			// startStopButton
			// 
			this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
			this.startStopButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NoStyle;
			this.startStopButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControl;
			this.startStopButton.Exclusive = false;
			this.startStopButton.FlatStyle = FlatStyle.System;
			this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.startStopButton.ForeColor = System.Drawing.Color.Black;
			this.startStopButton.HasError = false;
			this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.startStopButton, "startStopButton");
			this.startStopButton.Name = "startStopButton";
			this.startStopButton.Offline = false;
			this.startStopButton.TabIndex = 272;
			this.startStopButton.ToolTip = "";
			this.startStopButton.UseVisualStyleBackColor = false;
			// 
			// recommendation
			// 
			this.recommendation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.recommendation.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LabelBackStyle;
			this.recommendation.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.recommendation.DecimalPlaces = -1;
			this.recommendation.Exclusive = false;
			this.recommendation.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.recommendation.ForeColor = System.Drawing.Color.Navy;
			this.recommendation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.recommendation, "recommendation");
			this.recommendation.Name = "recommendation";
			this.recommendation.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.recommendation.Offline = false;
			this.recommendation.TabIndex = 274;
			this.recommendation.WordWrap = false;
			// 
			// pumpStatus
			// 
			this.pumpStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pumpStatus.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LabelBackStyle;
			this.pumpStatus.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.pumpStatus.DecimalPlaces = -1;
			this.pumpStatus.Exclusive = false;
			this.pumpStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pumpStatus.ForeColor = System.Drawing.Color.Navy;
			this.pumpStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpStatus, "pumpStatus");
			this.pumpStatus.Name = "pumpStatus";
			this.pumpStatus.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.pumpStatus.Offline = false;
			this.pumpStatus.TabIndex = 273;
			this.pumpStatus.WordWrap = false;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label15.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.label15.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineMenu;
			this.label15.DecimalPlaces = -1;
			this.label15.Exclusive = false;
			this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.label15.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.label15.Offline = false;
			this.label15.TabIndex = 276;
			this.label15.WordWrap = false;
			// 
			// runtimeCounter
			// 
			this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
			this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
			this.runtimeCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
			this.runtimeCounter.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.runtimeCounter.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.NotReadyTimer;
			this.runtimeCounter.CounterHeight = 20;
			this.runtimeCounter.CounterY = 1;
			this.runtimeCounter.DecimalPlaces = 1;
			this.runtimeCounter.EnableThumbDragging = true;
			this.runtimeCounter.EnableWarningPoint = false;
			this.runtimeCounter.Exclusive = false;
			this.runtimeCounter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.runtimeCounter.ForeColor = System.Drawing.Color.Navy;
			this.runtimeCounter.IsWaste = false;
			resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
			this.runtimeCounter.Maximum = ((double)(100));
			this.runtimeCounter.Minimum = ((double)(0));
			this.runtimeCounter.Name = "runtimeCounter";
			this.runtimeCounter.Offline = false;
			this.runtimeCounter.SetPoint = ((double)(100));
			this.runtimeCounter.SetWarningPointColor = System.Drawing.Color.Green;
			this.runtimeCounter.ShowExtents = true;
			this.runtimeCounter.ShowMaximum = true;
			this.runtimeCounter.ShowMinimum = true;
			this.runtimeCounter.ShowSetPointLine = true;
			this.runtimeCounter.ShowTickMarks = false;
			this.runtimeCounter.ShowWarningPointLine = false;
			this.runtimeCounter.TabIndex = 275;
			this.runtimeCounter.Unbounded = true;
			this.runtimeCounter.Value = ((double)(0));
			this.runtimeCounter.WarningPoint = ((double)(90));
			// 
			// additionalMessageLabel
			// 
			this.additionalMessageLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.additionalMessageLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.additionalMessageLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.additionalMessageLabel.DecimalPlaces = -1;
			this.additionalMessageLabel.Exclusive = false;
			this.additionalMessageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.additionalMessageLabel.ForeColor = System.Drawing.Color.Navy;
			this.additionalMessageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.additionalMessageLabel, "additionalMessageLabel");
			this.additionalMessageLabel.Name = "additionalMessageLabel";
			this.additionalMessageLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.additionalMessageLabel.Offline = false;
			this.additionalMessageLabel.TabIndex = 278;
			this.additionalMessageLabel.WordWrap = false;
			// 
			// ssvPositionLabel
			// 
			this.ssvPositionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ssvPositionLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.DialogBackStyle;
			this.ssvPositionLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.OfflineControlText;
			this.ssvPositionLabel.DecimalPlaces = -1;
			this.ssvPositionLabel.Exclusive = false;
			this.ssvPositionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ssvPositionLabel.ForeColor = System.Drawing.Color.Navy;
			this.ssvPositionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ssvPositionLabel, "ssvPositionLabel");
			this.ssvPositionLabel.Name = "ssvPositionLabel";
			this.ssvPositionLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.GeneralNumber;
			this.ssvPositionLabel.Offline = false;
			this.ssvPositionLabel.TabIndex = 279;
			this.ssvPositionLabel.WordWrap = false;
			// 
			// ssvPosition
			// 
			this.ssvPosition.FormattingEnabled = true;
			this.ssvPosition.Items.AddRange(new object[] {
            "D1",
            "D2",
            "D3",
            "D4",
            "D5",
            "D6"});
			resources.ApplyResources(this.ssvPosition, "ssvPosition");
			this.ssvPosition.Name = "ssvPosition";
			this.ssvPosition.TabIndex = 280;
			// 
			// additionalMessage
			// 
			this.additionalMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.additionalMessage.BorderStyle = BorderStyle.None;
			this.additionalMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.additionalMessage.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.additionalMessage, "additionalMessage");
			this.additionalMessage.Name = "additionalMessage";
			this.additionalMessage.ReadOnly = true;
			this.additionalMessage.TabIndex = 281;
			// 
			// CoreQSMDegasserHealthCheckTest
			// 
			this.AccessibleDescription = "";
			this.AccessibleName = "";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ClientSize = new System.Drawing.Size(598, 688);
			this.CloseButton = cancelButton;
			this.Controls.Add(this.additionalMessage);
			this.Controls.Add(this.ssvPosition);
			this.Controls.Add(this.ssvPositionLabel);
			this.Controls.Add(this.additionalMessageLabel);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.runtimeCounter);
			this.Controls.Add(this.recommendation);
			this.Controls.Add(this.pumpStatus);
			this.Controls.Add(this.startStopButton);
			this.Controls.Add(this.recommendationLabel);
			this.Controls.Add(this.pumpStatusLabel);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.optionsLabel);
			this.Controls.Add(this.resultDetails);
			this.Controls.Add(this.result);
			this.Controls.Add(this.resultDetailsLabel);
			this.Controls.Add(this.resultLabel);
			this.Controls.Add(this.resultText);
			this.Controls.Add(this.primeSolventLineLabel);
			this.Controls.Add(this.primeD);
			this.Controls.Add(this.primeC);
			this.Controls.Add(this.primeB);
			this.Controls.Add(this.primeLabel);
			this.Controls.Add(this.primeA);
			this.Controls.Add(this.primeUnitsLabel);
			this.Controls.Add(this.optionsDetailsLabel);
			this.Controls.Add(this.healthCheckDurationLabel);
			this.Controls.Add(this.minutesEditBox);
			this.Controls.Add(this.healthCheckDetailsLabel);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "CoreQSMDegasserHealthCheckTest";
			this.RuntimeCounter = this.runtimeCounter;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StartStopButton = this.startStopButton;
			resources.ApplyResources(this, "$this");
			this.Activated += new System.EventHandler(this.AcquityQSMDegasserHealthCheckForm_Activated);
			this.Deactivate += new System.EventHandler(this.AcquityQSMDegasserHealthCheckForm_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckDetailsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckDurationLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeSolventLineLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsDetailsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultDetailsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.result)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.recommendationLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpStatusLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.recommendation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.additionalMessageLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ssvPositionLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Button handlers

		private void acceptButton_Click(object sender, EventArgs e)
		{
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
		/// <summary>
		/// Saves the help IDs in use before pointing F1 help at this dialog's topic; Deactivate
		/// puts the saved ones back.
		/// </summary>
		private void AcquityQSMDegasserHealthCheckForm_Activated(object sender, EventArgs e)
		{
			F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_DegasserHealthCheck");
		}
		private void AcquityQSMDegasserHealthCheckForm_Deactivate(object sender, EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
		}
		private void helpButton_Click(object sender, EventArgs e)
		{
			F1HelpFilter.ShowContextHelp();
		}

		/// <summary>
		/// ConfigureSSVControls also resets the selection to D1, so toggling line D clears an
		/// earlier valve choice. When the pump has at most one D position, the list stays hidden
		/// and its enabled state is left alone.
		/// </summary>
		private void primeD_CheckedChanged(object sender, EventArgs e)
		{
			if (ConfigureSSVControls())
				ssvPosition.Enabled = primeD.Checked;
		}

		/// <summary>
		/// Only a click while the button reads Start clears the flags, so a Stop click keeps them
		/// for the error and result handling that follows.
		/// </summary>
		private void StartStopButton_Click(object sender, EventArgs e)
		{
			if (this.startStopButton.Text == this.StartText)
			{
				ResetControlFlags();
			}
		}

		/// <summary>
		/// Runs on each status tick. The base class receives a queue rebuilt from
		/// globalStatusXMLDocAsString instead of the original object, so a State rewrite made by
		/// SendStartCommand reaches it.
		/// </summary>
		protected override void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
		{
			if (iRemoteQSM != null)
			{
				try
				{
					// Reads the cached status for this pump by name, not the oStatusXml argument.
					UpdateStatusVariabels(InstrumentGlobals<IRemoteQSM>.StatusXml(iRemoteQSM.Name));

					//handling instrument state flow (diagnostic mode)
					if (string.Equals(globalStatus, errorStatusString))
					{
						HandleError();
					}
					else if (string.Equals(globalStatus, idleStatusString))
					{
						SetLabelText(false, false, false, pumpStatus, globalStatus);
						// A start deferred by Start because the pump was in error is sent here
						// once the reset has brought the pump back to idle. Repeat idle ticks send
						// nothing, because SendStartCommand checks hasSentStartDiagnosticCommand.
						if (wasInstrumentInErrorStateOnStartButtonClicked)
							SendStartCommand();
					}
					else
					{
						// Any other state shows the function text ID, for example the
						// degasser-running text while the check is under way.
						SetLabelText(false, false, false, pumpStatus, globalFunctionTextID);
					}

					ShowRecommendation();
					SetStartStopButtonValues();

					// Once true, this stays set until ResetControlFlags clears it.
					if (!hasStartedTheActualTest)
						hasStartedTheActualTest = CheckIfTestIsRunning();
					oStatusXml = new System.Collections.Queue(new string[] { globalStatusXMLDocAsString });
				}
				catch (Exception e)
				{
					TraceLog.WriteException(e);
				}
			}
			base.realtimeThread_DisplayStatusDataEvent(oStatusXml);
		}

		/// <summary>
		/// Returns true when the check was sent, or when the pump was in error and has been reset
		/// so the check can follow on the idle tick. It returns false without contacting the pump
		/// when the minutes box has an error, is blank or does not parse; the box allows 0.1 to 60
		/// minutes, default 5.
		/// </summary>
		protected override bool Start()
		{
			ResetControlFlags();
			bool startResult = false;
			duration = 0;
			wasInstrumentInErrorStateOnStartButtonClicked = false;
			
			runtimeCounter.ResetText();
			runtimeCounter.Enabled = false;


			//disabled the Start/Stop button
			startStopButton.Enabled = false;

			if (iRemoteQSM != null && !minutesEditBox.HasError && !minutesEditBox.IsBlank)
			{
				if (float.TryParse(minutesEditBox.Text, out duration))
				{
					try
					{
						// Uses the status from the last tick. If none has been parsed yet, the
						// field is null, the exception is logged and startResult stays false.
						if (string.Equals(globalStatusXMLDoc.DocumentElement["State"].InnerText, errorStatusString))
						{
							// The pump is reset instead of started; the prime controls stay locked
							// until OnDiagStopped re-enables them.
							iRemoteQSM.ResetPump();
							wasInstrumentInErrorStateOnStartButtonClicked = true;
							startResult = true;
							//disabled primeControls
							EnablePrimeControls(false);
						}
						else
						{
							//send start command
							startResult = SendStartCommand();
						}
					}
					catch (Exception e)
					{
						TraceLog.WriteException(e);
					}
				}
			}
			return startResult;
		}

		protected override void OnDiagStopped()
		{
			EnablePrimeControls(true);
		}

		/// <summary>
		/// Queues one raw status XML string per poll. The queue is empty without a remote, and the
		/// method returns null if reading the status throws.
		/// </summary>
		protected override System.Collections.Queue GetStatusAndData()
		{
			try
			{
				System.Collections.Queue queue = new System.Collections.Queue();
				if (iRemoteQSM != null)
					queue.Enqueue(iRemoteQSM.PumpStatusXml);
				return queue;
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
			return null;
		}

		protected override void InstrumentAbort()
		{
			if (iRemoteQSM != null)
			{
				try
				{
					// Both calls run in order; if the abort throws, the reset is skipped and the
					// exception logged.
					iRemoteQSM.AbortPump();
					iRemoteQSM.ResetPump();
				}
				catch (Exception e)
				{
					TraceLog.WriteException(e);
				}
			}
		}

		/// <summary>
		/// xmlResults is true only when the remote call returned without throwing; resultsXml then
		/// holds what that call gave back.
		/// </summary>
		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			resultsXml = "";
			xmlResults = false;
			if (iRemoteQSM != null)
			{
				try
				{
					iRemoteQSM.GetDegasserHealthCheckResult(out resultsXml);
					xmlResults = true;
				}
				catch (Exception e)
				{
					TraceLog.WriteException(e);
				}
			}
		}

		/// <summary>
		/// Result "0" is a pass, shown in green bold. Any other code is a failure whose reason
		/// comes from GetReasonFromResult, with "{0:D0}" replaced by OffendingValue: code "22" with
		/// value "3" shows the vacuum error text carrying 3, and an unknown code gives an empty
		/// reason. An OffendingValue other than "-1" adds a red extra message. Showing any result
		/// also clears the run flags.
		/// </summary>
		protected override void DisplayResults(XmlNode resultsRoot)
		{
			try
			{
				string resultsAsText = resultsRoot.OuterXml;

				bool enableAdditionalMessageLabels = false;
				if (resultsRoot["Result"].InnerText == "0")
				{
					SetLabelText(false, true, true, result, Resources.GetString("DegasserHealthCheck_ResultPassed"));
				}
				else
				{
					string reason = GetReasonFromResult(resultsRoot["Result"].InnerText);
					SetLabelText(true, false, true, result, Resources.GetString("DegasserHealthCheck_ResultFailed"));
					SetLabelText(true, false, true, resultDetails, reason.Replace("{0:D0}", resultsRoot["OffendingValue"].InnerText));

					//display additional message in case of fuse failure for degasser or faz
					if (resultsRoot["OffendingValue"].InnerText != "-1")
					{
						additionalMessage.Text = GetAdditionalMessageFromResult(resultsRoot["Result"].InnerText, resultsRoot["OffendingValue"].InnerText);
						additionalMessage.ForeColor = Color.Red;
						enableAdditionalMessageLabels = true;
					}
					EnableResultDetailsLabels(true, enableAdditionalMessageLabels);
				}
				wasResultDisplayed = true;
				//reset variables
				ResetControlFlags();
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Puts the result area back to the constructor's state: empty pump status, the
		/// not-available text in regular navy, and details hidden.
		/// </summary>
		protected override void ClearResults()
		{
			try
			{
				SetLabelText(false, false, false, pumpStatus, "");
				SetLabelText(false, false, false, result, Resources.GetString("DegasserHealthCheck_ResultNotAvailable"));
				result.ForeColor = Color.Navy;
				result.Font = new Font(result.Font, FontStyle.Regular);
				EnableResultDetailsLabels(false, false);
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}
		#region private methods

		/// <summary>
		/// Asks the pump to leave diagnostic mode before the base close runs.
		/// </summary>
		protected override void OnCloseClicked()
		{
			if (iRemoteQSM != null)
				iRemoteQSM.TellSMToExitDiagnosticMode();
			base.OnCloseClicked();
		}

		/// <summary>
		/// The raw string is stored before parsing, so a failed parse still leaves it updated. A
		/// status missing State, FunctionText, FunctionTextID or DegasserHealthCheckStatus throws,
		/// because the element indexer returns null; the status handler logs it.
		/// </summary>
		private void UpdateStatusVariabels(string statusXml)
		{
			globalStatusXMLDocAsString = statusXml;
			globalStatusXMLDoc = new XmlDocument();
			// With no resolver, the parser does not fetch external DTDs or entities.
			globalStatusXMLDoc.XmlResolver = null;

			globalStatusXMLDoc.LoadXml(statusXml);

			globalStatus = globalStatusXMLDoc.DocumentElement["State"].InnerText;
			globalFunctionText = globalStatusXMLDoc.DocumentElement["FunctionText"].InnerText;
			globalFunctionTextID = globalStatusXMLDoc.DocumentElement["FunctionTextID"].InnerText;
			if (globalPreviousStatus != globalStatus)
				globalPreviousStatus = globalStatus;
			healthCheckStatus = globalStatusXMLDoc.DocumentElement["DegasserHealthCheckStatus"].InnerText;
		}

		/// <summary>
		/// Builds the line-D valve flags sent with the start command. With line D checked and the
		/// valve list active, only the selected position is true: SelectedIndex 2 gives false,
		/// false, true, false, false, false. Otherwise every entry copies line D, so all are true
		/// if it is checked and all false if not. Each call replaces primeDSSV with a fresh array.
		/// </summary>
		private bool[] GetSSVPrimeConfiguration()
		{
			primeDSSV = new bool[6];
			//First store prime configuration from D1 into primeDSSV array
			if (primeD.Checked && IsSSVPositionActive())
			{
				for (int i = 0; i < primeDSSV.Length; i++)
				{
					primeDSSV[i] = false;
					if (i == ssvPosition.SelectedIndex)
					{
						primeDSSV[i] = true;
					}
				}
			}
			else
			{
				for (int i = 0; i < primeDSSV.Length; i++)
				{
					primeDSSV[i] = primeD.Checked;
				}
			}
			return primeDSSV;
		}

		/// <summary>
		/// Returns true only when this call sent the command and the pump accepted it; a call after
		/// a successful send returns false without sending.
		/// </summary>
		private bool SendStartCommand()
		{
			bool sendStartCommandResult = false;

			//update "globalStatusXMLDoc":
			if (wasInstrumentInErrorStateOnStartButtonClicked && !hasStartedTheActualTest)
			{
				// For a start deferred from an error state, the cached status is marked Running
				// with this dialog's function before it goes to the base class, ahead of the pump
				// reporting it.
				globalStatusXMLDoc.DocumentElement["State"].InnerText = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
				globalStatusXMLDoc.DocumentElement["Function"].InnerText = FunctionName;
				globalStatusXMLDocAsString = globalStatusXMLDoc.DocumentElement.OuterXml;
			}

			if (!hasSentStartDiagnosticCommand)
			{
				// The line flags, valve flags and active flag are read from the controls at send
				// time.
				bool localRresult = iRemoteQSM.StartDegasserHealthCheck(primeA.Checked, primeB.Checked, primeC.Checked, GetSSVPrimeConfiguration(), IsSSVPositionActive(), duration);
				if (localRresult)
				{
					runtimeCounter.Enabled = true;
					runtimeCounter.Show();
					EnablePrimeControls(false);
					ClearResults();
				}
				hasSentStartDiagnosticCommand = localRresult;
				sendStartCommandResult = localRresult;
			}
			return sendStartCommandResult;
		}

		/// <summary>
		/// Called on each error tick. If no result has been shown and a start was sent, it fetches
		/// results: non-empty result XML is shown and logged as a diagnostic. With none, and the
		/// check never seen running, a failure while priming is shown instead. Either way it ends
		/// by writing the state and the LED alarm text into pumpStatus.
		/// </summary>
		private void HandleError()
		{
			//show error only when driver is started not when the instrument is in an error state and the start button was not clicked.
			//the error message is shown when the instrument is found in an error state and the start button was clicked
			//set error in the status error code textbox

			string resultsXml = string.Empty;
			bool xmlResults = false;
			if (!wasResultDisplayed)
				GetResults(out resultsXml, out xmlResults);

			//If the error state is caused by a fuse failure, thisdriver is started(after the instrument is found in error state), 
			//the prime was launched and the actual test was not started yet, we display the results
			if (!wasResultDisplayed && xmlResults && resultsXml != null && resultsXml != string.Empty && hasSentStartDiagnosticCommand)
			{
				XmlDocument tempXMLDoc = new XmlDocument();
				tempXMLDoc.XmlResolver = null;
				tempXMLDoc.LoadXml(resultsXml);
				XmlNode resultsRoot = tempXMLDoc.DocumentElement;
				DisplayResults(resultsRoot);

				//log the diagnostics message for fuse failure after displaying the results
				LogWriter.LogWriter logWriter = new LogWriter.LogWriter(Globals.Remote.RemoteSystem.GetContext());
				logWriter.Diagnostic(FunctionNameToLog, InstrIdentifier, resultsXml);
			}
			//If the prime was not sent because the start button was clicked and
			//the instrument was in Error state while the fuse failed and ICS launched, 
			//we display and inform the user that the degasser fuse failed during pripming.
			else if (!wasResultDisplayed && hasSentStartDiagnosticCommand && !hasStartedTheActualTest)
			{
				//Result
				SetLabelText(true, false, true, result, Resources.GetString("DegasserHealthCheck_ResultFailed"));
				SetLabelText(true, false, true, resultDetails, Resources.GetString("DegasserHealthCheck_FailedWhilePrimingMessage"));
				EnableResultDetailsLabels(true, false);
				
				//set variables
				wasResultDisplayed = true;
				ResetControlFlags();
			}

			//set the pump status
			XmlNode ledAlarmNode = globalStatusXMLDoc.DocumentElement.SelectSingleNode("LedAlarm");
			// Uses the same code table and placeholder as results: TypeValue "47" with Value1 "2"
			// gives the degasser fuse text carrying 2, so pumpStatus reads "<state>; <text>". An
			// unknown type gives "<state>; ".
			string localString = GetReasonFromResult(ledAlarmNode["TypeValue"].InnerText);
			string offendingValueString = ledAlarmNode["Value1"].InnerText;
			localString = localString.Replace("{0:D0}", offendingValueString);
			SetLabelText(true, false, true, pumpStatus, string.Format("{0}; {1}", globalStatus, localString));
		}

		/// <summary>
		/// True only for a run this dialog started or deferred, while the button is enabled and no
		/// result is shown. FunctionTextID must equal the localized degasser-running text and must
		/// not begin with the function name, compared case-insensitively.
		/// </summary>
		private bool CheckIfTestIsRunning()
		{
			bool result = false;
			//if the test is running and the pump had an error state before ICS was launched
			if ((hasSentStartDiagnosticCommand || wasInstrumentInErrorStateOnStartButtonClicked) && startStopButton.Enabled && !wasResultDisplayed && !globalFunctionTextID.ToLower().StartsWith(FunctionName.ToLower())
				&& string.Equals(globalFunctionTextID, degasserHealthCheckRunningStatusString))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Clears all four run flags together; called on Start, on a Start click and after any
		/// result is shown.
		/// </summary>
		private void ResetControlFlags()
		{
			hasSentStartDiagnosticCommand = false;
			hasStartedTheActualTest = false;
			wasInstrumentInErrorStateOnStartButtonClicked = false;
			wasResultDisplayed = false;
		}

		/// <summary>
		/// The Running text is looked up on every call. Outside Running, the recommendation shows
		/// Recommended or Not recommended on an exact match and Powering up for any other value,
		/// including an empty one.
		/// </summary>
		private void ShowRecommendation()
		{
			//hide the recommendation while the instrument is running

			string systemStateRunning = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");

			if (globalStatus == systemStateRunning)
			{
				recommendation.Hide();
				recommendationLabel.Hide();
			}
			else
			{
				string recommendationPoweringUp = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStatePoweringUp_0");
				string recommendationNotRecommended = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStateNotRecommended_1");
				string recommendationRecommended = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStateRecommended_2");
				if (healthCheckStatus == recommendationRecommended)
					SetLabelText(false, false, false, recommendation, recommendationRecommended);
				else if (healthCheckStatus == recommendationNotRecommended)
					SetLabelText(false, false, false, recommendation, recommendationNotRecommended);
				else
					SetLabelText(false, false, false, recommendation, recommendationPoweringUp);

				recommendation.Show();
				recommendationLabel.Show();
			}
		}

		/// <summary>
		/// The rules are applied in order on each tick, so the last can undo the earlier ones. The
		/// button is re-enabled when the pump is in error with no start sent, when a sent run
		/// reports the degasser-running text, or when the function text ID begins with the function
		/// name for a sent or deferred run. The final rule disables it again for a sent or deferred
		/// run with no result shown, whose function text does not begin with the function name and
		/// whose ID is not the running text.
		/// </summary>
		private void SetStartStopButtonValues()
		{
			//enable the start/stop button and set the Start state
			if (string.Equals(globalStatus, errorStatusString) && !hasSentStartDiagnosticCommand && !startStopButton.Enabled)
				startStopButton.Enabled = true;
			if (hasSentStartDiagnosticCommand && string.Equals(globalFunctionTextID, degasserHealthCheckRunningStatusString))
				startStopButton.Enabled = true;

			//First case when the instrument is in an error state, ICS is being launched and the function is already "Degasser Health Check"
			if (globalFunctionTextID.ToLower().StartsWith(FunctionName.ToLower()) && (hasSentStartDiagnosticCommand || wasInstrumentInErrorStateOnStartButtonClicked) && !startStopButton.Enabled)
			{
				startStopButton.Enabled = true;
			}

			if ((hasSentStartDiagnosticCommand || wasInstrumentInErrorStateOnStartButtonClicked) && startStopButton.Enabled && !wasResultDisplayed && !globalFunctionText.ToLower().StartsWith(FunctionName.ToLower())
				&& !(string.Equals(globalFunctionTextID, degasserHealthCheckRunningStatusString)))
				startStopButton.Enabled = false;
		}

		private void EnableResultDetailsLabels(bool enableReasonLabels, bool enableAdditionalMessageLabels)
		{
			if (enableReasonLabels)
			{
				this.resultDetails.Show();
				this.resultDetailsLabel.Show();
			}
			else
			{
				this.resultDetails.Hide();
				this.resultDetailsLabel.Hide();
			}

			if (enableAdditionalMessageLabels)
			{
				this.additionalMessage.Show();
				this.additionalMessageLabel.Show();
			}
			else
			{
				this.additionalMessage.Hide();
				this.additionalMessageLabel.Hide();
			}
		}

		/// <summary>
		/// The valve list is enabled only when line D is also checked, which is what
		/// IsSSVPositionActive reads while the controls are unlocked.
		/// </summary>
		private void EnablePrimeControls(bool enable)
		{
			primeA.Enabled = enable;
			primeB.Enabled = enable;
			primeC.Enabled = enable;
			primeD.Enabled = enable;
			primeSolventLineLabel.Enabled = enable;
			primeLabel.Enabled = enable;
			primeUnitsLabel.Enabled = enable;
			minutesEditBox.Enabled = enable;
			ssvPosition.Enabled = enable && primeD.Checked;
		}

		/// <summary>
		/// EnablePrimeControls(false) forces the list's Enabled to false, so while locked that
		/// property cannot tell whether the valve choice applies.
		/// </summary>
		private bool IsSSVPositionActive()
		{
			//while the prime controls are locked the SSV position follows line D
			return primeD.Enabled ? ssvPosition.Enabled : primeD.Checked;
		}

		/// <summary>
		/// Returns false and hides the valve list when the pump configuration reports at most one D
		/// position. A missing or malformed configuration is logged, leaves the list visible and
		/// returns true.
		/// </summary>
		private bool ConfigureSSVControls()
		{
			bool result = true;
			// This runs before the configuration is read, so every call resets the choice to D1.
			ssvPosition.SelectedIndex = 0;

			try
			{
				string pumpConfig = iRemoteQSM.PumpConfig;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(pumpConfig);
				XmlNode root = doc.DocumentElement;
				int ssvCount = Convert.ToInt32(root["SolventSelectionValveDPositionCount"].InnerText);

				if (!(ssvCount > 1))
				{
					result = false;
					ssvPosition.Hide();
					ssvPositionLabel.Hide();
				}
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Red takes priority over green, and with neither the text is navy. The font is rebuilt
		/// from the current one with only the chosen style.
		/// </summary>
		private void SetLabelText(bool isColorRed, bool isColorGreen, bool isFontBold, Label label, string text)
		{
			label.Text = text;
			if (isColorRed)
				label.ForeColor = Color.Red;
			else if (isColorGreen)
				label.ForeColor = Color.Green;
			else
				label.ForeColor = Color.Navy;
			if (isFontBold)
				label.Font = new Font(label.Font, FontStyle.Bold);
			else
				label.Font = new Font(label.Font, FontStyle.Regular);
		}

		/// <summary>
		/// Builds the plain-text report of a result XML: a header line, then the pass or fail line.
		/// A failure adds a reason line and, when OffendingValue is not "-1", an additional message
		/// line. Any parse or missing-element error is logged and gives an empty string.
		/// </summary>
		public static string XmlToText(string xml)
		{
			try
			{
				System.Text.StringBuilder sb = new StringBuilder();
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				XmlNode root = doc.DocumentElement;
				sb.Append(Resources.GetString("AcquityQSMName"));
				sb.Append(string.Format("  {0}", Resources.GetString("DegasserTest_ReportDegasserTest")));
				sb.Append("\r\n");

				if (root["Result"].InnerText == "0")
				{
					sb.Append(Resources.GetString("DegasserHealthCheck_ReportResult"));
					sb.Append(Resources.GetString("DegasserHealthCheck_ResultPassed"));
				}
				else
				{
					sb.Append(Resources.GetString("DegasserHealthCheck_ReportResult"));
					sb.Append(Resources.GetString("DegasserHealthCheck_ResultFailed"));
					sb.Append("\r\n");

					sb.Append(Resources.GetString("DegasserHealthCheck_ReportResultReason"));
					string reason = GetReasonFromResult(root["Result"].InnerText);
					sb.Append(reason.Replace("{0:D0}", root["OffendingValue"].InnerText));

					//display additional message in case of fuse failure for degasser or faz
					sb.Append("\r\n");
					if (root["OffendingValue"].InnerText != "-1")
					{
						sb.Append(Resources.GetString("DegasserHealthCheck_AdditionalMessageReport"));
						sb.Append(GetAdditionalMessageFromResult(root["Result"].InnerText, root["OffendingValue"].InnerText));
					}
				}
				sb.Append("\r\n");
				return sb.ToString();
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
			return "";
		}

		/// <summary>
		/// Maps a result or LED alarm code to its localized reason text, which may contain a
		/// "{0:D0}" placeholder that the caller fills. Codes other than 22, 23, 40 and 47 give an
		/// empty string.
		/// </summary>
		private static string GetReasonFromResult(string result)
		{
			switch (result)
			{
				case "22":
					//vacuum error
					return Resources.GetICSEnumeration("tLedAlarmType", "LedAlarmTypeDegasserVacuumError_22");
				case "23":
					//fault correcion error
					return Resources.GetICSEnumeration("tLedAlarmType", "LedAlarmTypeDegasserFault_23");
				case "47":
					//fuse failure with dego being responsible for it
					return Resources.GetICSEnumeration("tLedAlarmType", "LedAlarmTypeFuseFailureDegasser_47");
				case "40":
					//fuse failure with fan being responsible for it
					return Resources.GetICSEnumeration("tLedAlarmType", "LedAlarmTypeFuseFailureFan_40");
				default:
					return "";
			}
		}

		/// <summary>
		/// The resource key is built from both values: result "40" with offending value "1" looks
		/// up DegasserHealthCheck_AdditionalMessage_40_1.
		/// </summary>
		private static string GetAdditionalMessageFromResult(string result, string offendingValue)
		{
			//display additional message in case of fuse failure for degasser or faz
			return Resources.GetString(String.Format("DegasserHealthCheck_AdditionalMessage_{0}_{1}", result, offendingValue));
		}
	}
}
