/*
 * Shows a dialog for priming solvent lines on the device behind an IRemoteQSM, and keeps the
 * chosen settings in public fields and in the local-machine registry. The constructor reads the
 * pump configuration to size the D-line controls, loads the saved values, copies them into the
 * controls, then enables or blanks sections according to the IsServer160 check. While the dialog
 * is open, each composition box recomputes its sibling percentages when it loses focus, following
 * the global AutoComplete mode. Start validates the enabled boxes and copies the controls into the
 * fields. It then checks that a line is chosen and that the compositions total 100, writes the
 * registry and closes with DialogResult.OK.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY;
using Microsoft.Win32;
using System.Xml;
using Talrelor.ACQUITY.Remote;
using static Talrelor.ACQUITY.Remote.ServerLibEnum;

namespace Talrelor.ACQUITY
{
#region Global Class

	/// <summary>
	/// Summary description for AcquityWetPrimeForm.
	/// </summary>
	[ComVisible(false)]
	public class AcquityQSMWetPrimeForm : ConsoleForm
	{
		#region Designer Controls
		private ConsoleGroupBox primeBySolventLineGroupBox;
		private ConsoleCheckBox primeBySolventLineCheckBox;
		private ConsoleCheckBox aCheckBox;
		private ConsoleCheckBox bCheckBox;
		private ConsoleCheckBox cCheckBox;
		private ConsoleCheckBox d1CheckBox;
		private ConsoleCheckBox d2CheckBox;
		private ConsoleCheckBox d3CheckBox;
		private ConsoleCheckBox d4CheckBox;
		private ConsoleCheckBox d5CheckBox;
		private ConsoleCheckBox d6CheckBox;
		private ConsoleLabel durationPerLineLabel;
		private ConsoleTextBox durationPerLineTextBox;
		private ConsoleLabel durationPerLineUnitsLabel;
		private ConsoleGroupBox primeByCompositionGroupBox;
		private ConsoleCheckBox primeByCompositionCheckBox;
		private ConsoleLabel aPrimeLabel;
		private ConsoleTextBox aPrimeTextBox;
		private ConsoleLabel aPrimeUnitsLabel;
		private ConsoleLabel bPrimeLabel;
		private ConsoleTextBox bPrimeTextBox;
		private ConsoleLabel bPrimeUnitsLabel;
		private ConsoleLabel cPrimeLabel;
		private ConsoleTextBox cPrimeTextBox;
		private ConsoleLabel cPrimeUnitsLabel;
		private ConsoleLabel dPrimeLabel;
		private ConsoleTextBox dPrimeTextBox;
		private ConsoleLabel dPrimeUnitsLabel;
		private ConsoleDropdown dPrimeDropDown;
		private ConsoleLabel durationLabel;
		private ConsoleTextBox durationTextBox;
		private ConsoleLabel durationUnitsLabel;
		private ConsoleGroupBox finalConditionsGroupBox;
		private ConsoleLabel flowLabel;
		private ConsoleTextBox flowTextBox;
		private ConsoleLabel flowUnitsLabel;
		private ConsoleLabel aFinalLabel;
		private ConsoleTextBox aFinalTextBox;
		private ConsoleLabel aFinalUnitsLabel;
		private ConsoleLabel bFinalLabel;
		private ConsoleTextBox bFinalTextBox;
		private ConsoleLabel bFinalUnitsLabel;
		private ConsoleLabel cFinalLabel;
		private ConsoleTextBox cFinalTextBox;
		private ConsoleLabel cFinalUnitsLabel;
		private ConsoleLabel dFinalLabel;
		private ConsoleTextBox dFinalTextBox;
		private ConsoleLabel dFinalUnitsLabel;
		private ConsoleDropdown dFinalDropDown;
		private ConsoleButton startButton;
		private ConsoleButton closeButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private ConsoleDropdown mixerDropdown;
        private ConsoleLabel consoleLabel1;
        /// <summary>
        /// Help context that AcquityQSMWetPrimeForm_Activated saves and
        /// AcquityQSMWetPrimeForm_Deactivate hands back, so the help target that was active before
        /// this form returns when the form loses focus.
        /// </summary>
        private string filename;
        private string keyword;
        private string chmfilename;
		#endregion Designer Controls
        /// <summary>
        /// InitializeComponent sets Visible to false on this button, so helpButton_Click can only
        /// run if other code shows it.
        /// </summary>
        private ConsoleButton helpButton;

		#region Fields
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Remote device proxy. It stays null under the parameterless constructor, and then none of
		/// the pump-configuration or registry steps run.
		/// </summary>
		private IRemoteQSM iRemoteQSM = null;
		/// <summary>
		/// True when the compatibility check for this device name reports a 160 server. It decides
		/// whether the prime-by-composition and final-condition controls are usable, validated and
		/// saved.
		/// </summary>
		private bool serverIs160 = false;

		/// <summary>
		/// Public results of the dialog, preloaded from the registry; the declared defaults apply
		/// when no saved key exists. GetSettingsFromControls overwrites them on each Start press
		/// once the text boxes pass, even when a later line or total check then refuses to close.
		/// </summary>
		public bool primeBySolventLine = true;
		public bool primeALine = true;
		public bool primeBLine = true;
		public bool primeCLine = true;
		public bool primeD1Line = true;
		public bool primeD2Line = true;
		public bool primeD3Line = true;
		public bool primeD4Line = true;
		public bool primeD5Line = true;
		public bool primeD6Line = true;
		/// <summary>
		/// Per-line prime duration; its text box accepts values from 0.1 to 60.
		/// </summary>
		public float primeDurationPerLine = 2;
		public bool primeByComposition = false;
		public float primeAPercent = 100;
		public float primeBPercent = 0;
		public float primeCPercent = 0;
		public float primeDPercent = 0;
		/// <summary>
		/// D valve position for composition priming. GetSettingsFromControls maps dropdown index i
		/// to position i + 1, and stores 0 when the dropdown is hidden.
		/// </summary>
		public QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition = QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_FIRST;
		public float primeDuration = 2;
		/// <summary>
		/// Final flow rate; its text box limits it to 0 through 5, shown with three decimals.
		/// </summary>
		public float finalFlowRate = 0.5f;
		public float finalAPercent = 100;
		public float finalBPercent = 0;
		public float finalCPercent = 0;
		public float finalDPercent = 0;
		public QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition = QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_FIRST;
        /// <summary>
        /// Set from mixerDropdown: index 0 means SYSTEM_POSITION, and any other index, including no
        /// selection, means SYSTEM_POSITION_2.
        /// </summary>
        public QSM_VENT_VALVE_STATES mixerPosition = QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION;
		string helpFile = null;
		IdentityInfo identityInfo = Identity.Info();

		/// <summary>
		/// Dirty flags. Each TextChanged handler sets one and the matching Validating handler
		/// clears it, so a box recomputes its siblings only after its text has changed. Text
		/// written into a box by another box's handler also sets its flag.
		/// </summary>
		bool aPrimeTextChanged = false;
		bool bPrimeTextChanged = false;
		bool cPrimeTextChanged = false;
		bool dPrimeTextChanged = false;

		bool aFinalTextChanged = false;
		bool bFinalTextChanged = false;
		bool cFinalTextChanged = false;
		bool dFinalTextChanged = false;

		/// <summary>
		/// Decides whether the gradient branches of the Validating handlers correct entries that
		/// push the total past 100. While it is false, its initial value, an over-filled entry is
		/// left as typed and only the total check in StartButton_Click catches it.
		/// </summary>
		bool forceValidComposition = false;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds only the controls and binds no device, so the fields keep their declared defaults
		/// and the controls keep their designer values.
		/// </summary>
		public AcquityQSMWetPrimeForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch (Exception e)
			{
				// Construction failures are logged, not thrown, so the caller still gets a form,
				// possibly only partly built.
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// The order matters. ConfigureSSVControls must fill the D dropdowns before
		/// CopySettingsToControls selects an index in them. ConfigureControls(true) runs last so
		/// that, on a non-160 server, it blanks the values the copy just put into the composition
		/// and final boxes.
		/// </summary>
		public AcquityQSMWetPrimeForm(IRemoteQSM iRemote)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				iRemoteQSM = iRemote;
                // Computed before any configuration call, because ConfigureControls,
                // GetSettingsFromControls, SaveSettingsToRegistry and the Start checks all branch
                // on it.
                serverIs160 = AcquityQSMGlobals.Compat(iRemoteQSM.Name).IsServer160(true);
				ConfigureSSVControls();
				LoadSettingsFromRegistry();
				CopySettingsToControls();
				ConfigureControls(true);

			}
			catch (Exception e)
			{
				// A failure at any step, for example a null iRemote, skips every later step and
				// leaves the designer defaults on screen.
				TraceLog.WriteException(e);
			}
		}
		#endregion Constructor

		#region Methods

		#region Class Methods

		/// <summary>
		/// 
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}
		#endregion Class Methods

		#region Windows Forms Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMWetPrimeForm));
			this.startButton = new ConsoleButton();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.primeBySolventLineGroupBox = new ConsoleGroupBox();
			this.primeBySolventLineCheckBox = new ConsoleCheckBox();
			this.durationPerLineUnitsLabel = new ConsoleLabel();
			this.durationPerLineTextBox = new ConsoleTextBox();
			this.durationPerLineLabel = new ConsoleLabel();
			this.d6CheckBox = new ConsoleCheckBox();
			this.d5CheckBox = new ConsoleCheckBox();
			this.d4CheckBox = new ConsoleCheckBox();
			this.d3CheckBox = new ConsoleCheckBox();
			this.d2CheckBox = new ConsoleCheckBox();
			this.d1CheckBox = new ConsoleCheckBox();
			this.cCheckBox = new ConsoleCheckBox();
			this.bCheckBox = new ConsoleCheckBox();
			this.aCheckBox = new ConsoleCheckBox();
			this.primeByCompositionGroupBox = new ConsoleGroupBox();
			this.primeByCompositionCheckBox = new ConsoleCheckBox();
			this.dPrimeDropDown = new ConsoleDropdown();
			this.dPrimeUnitsLabel = new ConsoleLabel();
			this.cPrimeUnitsLabel = new ConsoleLabel();
			this.bPrimeUnitsLabel = new ConsoleLabel();
			this.aPrimeUnitsLabel = new ConsoleLabel();
			this.dPrimeTextBox = new ConsoleTextBox();
			this.cPrimeTextBox = new ConsoleTextBox();
			this.bPrimeTextBox = new ConsoleTextBox();
			this.aPrimeTextBox = new ConsoleTextBox();
			this.dPrimeLabel = new ConsoleLabel();
			this.cPrimeLabel = new ConsoleLabel();
			this.bPrimeLabel = new ConsoleLabel();
			this.aPrimeLabel = new ConsoleLabel();
			this.durationUnitsLabel = new ConsoleLabel();
			this.durationTextBox = new ConsoleTextBox();
			this.durationLabel = new ConsoleLabel();
			this.finalConditionsGroupBox = new ConsoleGroupBox();
            this.mixerDropdown = new ConsoleDropdown();
            this.consoleLabel1 = new ConsoleLabel();
			this.flowUnitsLabel = new ConsoleLabel();
			this.flowTextBox = new ConsoleTextBox();
			this.flowLabel = new ConsoleLabel();
			this.dFinalDropDown = new ConsoleDropdown();
			this.dFinalUnitsLabel = new ConsoleLabel();
			this.cFinalUnitsLabel = new ConsoleLabel();
			this.bFinalUnitsLabel = new ConsoleLabel();
			this.aFinalUnitsLabel = new ConsoleLabel();
			this.dFinalTextBox = new ConsoleTextBox();
			this.cFinalTextBox = new ConsoleTextBox();
			this.bFinalTextBox = new ConsoleTextBox();
			this.aFinalTextBox = new ConsoleTextBox();
			this.dFinalLabel = new ConsoleLabel();
			this.cFinalLabel = new ConsoleLabel();
			this.bFinalLabel = new ConsoleLabel();
			this.aFinalLabel = new ConsoleLabel();
			this.closeButton = new ConsoleButton();
			this.helpButton = new ConsoleButton();
			((System.ComponentModel.ISupportInitialize)(this.startButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeBySolventLineGroupBox)).BeginInit();
			this.primeBySolventLineGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.primeBySolventLineCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d6CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d5CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d4CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d3CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d2CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.d1CheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeByCompositionGroupBox)).BeginInit();
			this.primeByCompositionGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.primeByCompositionCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.finalConditionsGroupBox)).BeginInit();
			this.finalConditionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerDropdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			//
			// startButton
			//
			this.startButton.BackColor = System.Drawing.Color.GreenYellow;
			this.startButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFill;
			this.startButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Buttons;
			this.startButton.Exclusive = false;
			this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startButton.ForeColor = System.Drawing.Color.Black;
			this.startButton.HasError = false;
			this.startButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.startButton, "startButton");
			this.startButton.Name = "startButton";
			this.startButton.Offline = false;
			this.startButton.TabIndex = 3;
			this.startButton.ToolTip = "";
			this.startButton.UseVisualStyleBackColor = false;
			this.startButton.Click += new System.EventHandler(this.StartButton_Click);
			//
			// primeBySolventLineGroupBox
			//
			this.primeBySolventLineGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.primeBySolventLineGroupBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.primeBySolventLineGroupBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.primeBySolventLineGroupBox.Controls.Add(this.primeBySolventLineCheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.durationPerLineUnitsLabel);
			this.primeBySolventLineGroupBox.Controls.Add(this.durationPerLineTextBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.durationPerLineLabel);
			this.primeBySolventLineGroupBox.Controls.Add(this.d6CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.d5CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.d4CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.d3CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.d2CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.d1CheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.cCheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.bCheckBox);
			this.primeBySolventLineGroupBox.Controls.Add(this.aCheckBox);
			this.primeBySolventLineGroupBox.Exclusive = false;
			this.primeBySolventLineGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primeBySolventLineGroupBox.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.primeBySolventLineGroupBox, "primeBySolventLineGroupBox");
			this.primeBySolventLineGroupBox.Name = "primeBySolventLineGroupBox";
			this.primeBySolventLineGroupBox.Offline = false;
			this.primeBySolventLineGroupBox.TabIndex = 0;
			this.primeBySolventLineGroupBox.TabStop = false;
			this.primeBySolventLineGroupBox.ToolTip = "";
			//
			// primeBySolventLineCheckBox
			//
			this.primeBySolventLineCheckBox.AutoSize = true;
			this.primeBySolventLineCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.primeBySolventLineCheckBox.Checked = true;
			this.primeBySolventLineCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.primeBySolventLineCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.primeBySolventLineCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.primeBySolventLineCheckBox.Exclusive = false;
			this.primeBySolventLineCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primeBySolventLineCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.primeBySolventLineCheckBox.HasError = false;
			this.primeBySolventLineCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeBySolventLineCheckBox, "primeBySolventLineCheckBox");
			this.primeBySolventLineCheckBox.Name = "primeBySolventLineCheckBox";
			this.primeBySolventLineCheckBox.Offline = false;
			this.primeBySolventLineCheckBox.TabIndex = 0;
			this.primeBySolventLineCheckBox.ToolTip = "";
			this.primeBySolventLineCheckBox.UseVisualStyleBackColor = false;
			this.primeBySolventLineCheckBox.CheckedChanged += new System.EventHandler(this.PrimeBySolventLineCheckBox_CheckedChanged);
			//
			// durationPerLineUnitsLabel
			//
			this.durationPerLineUnitsLabel.AutoSize = true;
			this.durationPerLineUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.durationPerLineUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.durationPerLineUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationPerLineUnitsLabel.DecimalPlaces = -1;
			this.durationPerLineUnitsLabel.Exclusive = false;
			this.durationPerLineUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationPerLineUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.durationPerLineUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.durationPerLineUnitsLabel, "durationPerLineUnitsLabel");
			this.durationPerLineUnitsLabel.Name = "durationPerLineUnitsLabel";
			this.durationPerLineUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.durationPerLineUnitsLabel.Offline = false;
			this.durationPerLineUnitsLabel.TabIndex = 12;
			this.durationPerLineUnitsLabel.WordWrap = false;
			//
			// durationPerLineTextBox
			//
			this.durationPerLineTextBox.BackColor = System.Drawing.Color.White;
			this.durationPerLineTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.durationPerLineTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.durationPerLineTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationPerLineTextBox.Exclusive = false;
			this.durationPerLineTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationPerLineTextBox.ForeColor = System.Drawing.Color.Navy;
			this.durationPerLineTextBox.HasError = false;
			this.durationPerLineTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.durationPerLineTextBox.InvariantText = "2.0";
			resources.ApplyResources(this.durationPerLineTextBox, "durationPerLineTextBox");
			this.durationPerLineTextBox.Maximum = 60F;
			this.durationPerLineTextBox.Minimum = 0.1F;
			this.durationPerLineTextBox.Name = "durationPerLineTextBox";
			this.durationPerLineTextBox.OffIsZero = false;
			this.durationPerLineTextBox.Offline = false;
			this.durationPerLineTextBox.TabIndex = 11;
			this.durationPerLineTextBox.ToolTip = "";
			this.durationPerLineTextBox.ValidationElement = "";
			this.durationPerLineTextBox.ValidationSchema = "";
			this.durationPerLineTextBox.ValidationXPath = null;
			this.durationPerLineTextBox.Value = 2F;
			this.durationPerLineTextBox.WordWrap = false;
			//
			// durationPerLineLabel
			//
			this.durationPerLineLabel.AutoSize = true;
			this.durationPerLineLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.durationPerLineLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.durationPerLineLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationPerLineLabel.DecimalPlaces = -1;
			this.durationPerLineLabel.Exclusive = false;
			this.durationPerLineLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationPerLineLabel.ForeColor = System.Drawing.Color.Navy;
			this.durationPerLineLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.durationPerLineLabel, "durationPerLineLabel");
			this.durationPerLineLabel.Name = "durationPerLineLabel";
			this.durationPerLineLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.durationPerLineLabel.Offline = false;
			this.durationPerLineLabel.TabIndex = 10;
			this.durationPerLineLabel.WordWrap = false;
			//
			// d6CheckBox
			//
			this.d6CheckBox.AutoSize = true;
			this.d6CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d6CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d6CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d6CheckBox.Exclusive = false;
			this.d6CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d6CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d6CheckBox.HasError = false;
			this.d6CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d6CheckBox, "d6CheckBox");
			this.d6CheckBox.Name = "d6CheckBox";
			this.d6CheckBox.Offline = false;
			this.d6CheckBox.TabIndex = 9;
			this.d6CheckBox.ToolTip = "";
			this.d6CheckBox.UseVisualStyleBackColor = false;
			//
			// d5CheckBox
			//
			this.d5CheckBox.AutoSize = true;
			this.d5CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d5CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d5CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d5CheckBox.Exclusive = false;
			this.d5CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d5CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d5CheckBox.HasError = false;
			this.d5CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d5CheckBox, "d5CheckBox");
			this.d5CheckBox.Name = "d5CheckBox";
			this.d5CheckBox.Offline = false;
			this.d5CheckBox.TabIndex = 8;
			this.d5CheckBox.ToolTip = "";
			this.d5CheckBox.UseVisualStyleBackColor = false;
			//
			// d4CheckBox
			//
			this.d4CheckBox.AutoSize = true;
			this.d4CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d4CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d4CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d4CheckBox.Exclusive = false;
			this.d4CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d4CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d4CheckBox.HasError = false;
			this.d4CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d4CheckBox, "d4CheckBox");
			this.d4CheckBox.Name = "d4CheckBox";
			this.d4CheckBox.Offline = false;
			this.d4CheckBox.TabIndex = 7;
			this.d4CheckBox.ToolTip = "";
			this.d4CheckBox.UseVisualStyleBackColor = false;
			//
			// d3CheckBox
			//
			this.d3CheckBox.AutoSize = true;
			this.d3CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d3CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d3CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d3CheckBox.Exclusive = false;
			this.d3CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d3CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d3CheckBox.HasError = false;
			this.d3CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d3CheckBox, "d3CheckBox");
			this.d3CheckBox.Name = "d3CheckBox";
			this.d3CheckBox.Offline = false;
			this.d3CheckBox.TabIndex = 6;
			this.d3CheckBox.ToolTip = "";
			this.d3CheckBox.UseVisualStyleBackColor = false;
			//
			// d2CheckBox
			//
			this.d2CheckBox.AutoSize = true;
			this.d2CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d2CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d2CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d2CheckBox.Exclusive = false;
			this.d2CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d2CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d2CheckBox.HasError = false;
			this.d2CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d2CheckBox, "d2CheckBox");
			this.d2CheckBox.Name = "d2CheckBox";
			this.d2CheckBox.Offline = false;
			this.d2CheckBox.TabIndex = 5;
			this.d2CheckBox.ToolTip = "";
			this.d2CheckBox.UseVisualStyleBackColor = false;
			//
			// d1CheckBox
			//
			this.d1CheckBox.AutoSize = true;
			this.d1CheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.d1CheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.d1CheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.d1CheckBox.Exclusive = false;
			this.d1CheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.d1CheckBox.ForeColor = System.Drawing.Color.Navy;
			this.d1CheckBox.HasError = false;
			this.d1CheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.d1CheckBox, "d1CheckBox");
			this.d1CheckBox.Name = "d1CheckBox";
			this.d1CheckBox.Offline = false;
			this.d1CheckBox.TabIndex = 4;
			this.d1CheckBox.ToolTip = "";
			this.d1CheckBox.UseVisualStyleBackColor = false;
			//
			// cCheckBox
			//
			this.cCheckBox.AutoSize = true;
			this.cCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.cCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cCheckBox.Exclusive = false;
			this.cCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.cCheckBox.HasError = false;
			this.cCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cCheckBox, "cCheckBox");
			this.cCheckBox.Name = "cCheckBox";
			this.cCheckBox.Offline = false;
			this.cCheckBox.TabIndex = 3;
			this.cCheckBox.ToolTip = "";
			this.cCheckBox.UseVisualStyleBackColor = false;
			//
			// bCheckBox
			//
			this.bCheckBox.AutoSize = true;
			this.bCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.bCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bCheckBox.Exclusive = false;
			this.bCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.bCheckBox.HasError = false;
			this.bCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bCheckBox, "bCheckBox");
			this.bCheckBox.Name = "bCheckBox";
			this.bCheckBox.Offline = false;
			this.bCheckBox.TabIndex = 2;
			this.bCheckBox.ToolTip = "";
			this.bCheckBox.UseVisualStyleBackColor = false;
			//
			// aCheckBox
			//
			this.aCheckBox.AutoSize = true;
			this.aCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.aCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aCheckBox.Exclusive = false;
			this.aCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.aCheckBox.HasError = false;
			this.aCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aCheckBox, "aCheckBox");
			this.aCheckBox.Name = "aCheckBox";
			this.aCheckBox.Offline = false;
			this.aCheckBox.TabIndex = 1;
			this.aCheckBox.ToolTip = "";
			this.aCheckBox.UseVisualStyleBackColor = false;
			//
			// primeByCompositionGroupBox
			//
			this.primeByCompositionGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.primeByCompositionGroupBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.primeByCompositionGroupBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.primeByCompositionGroupBox.Controls.Add(this.primeByCompositionCheckBox);
			this.primeByCompositionGroupBox.Controls.Add(this.dPrimeDropDown);
			this.primeByCompositionGroupBox.Controls.Add(this.dPrimeUnitsLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.cPrimeUnitsLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.bPrimeUnitsLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.aPrimeUnitsLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.dPrimeTextBox);
			this.primeByCompositionGroupBox.Controls.Add(this.cPrimeTextBox);
			this.primeByCompositionGroupBox.Controls.Add(this.bPrimeTextBox);
			this.primeByCompositionGroupBox.Controls.Add(this.aPrimeTextBox);
			this.primeByCompositionGroupBox.Controls.Add(this.dPrimeLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.cPrimeLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.bPrimeLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.aPrimeLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.durationUnitsLabel);
			this.primeByCompositionGroupBox.Controls.Add(this.durationTextBox);
			this.primeByCompositionGroupBox.Controls.Add(this.durationLabel);
			this.primeByCompositionGroupBox.Exclusive = false;
			this.primeByCompositionGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primeByCompositionGroupBox.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.primeByCompositionGroupBox, "primeByCompositionGroupBox");
			this.primeByCompositionGroupBox.Name = "primeByCompositionGroupBox";
			this.primeByCompositionGroupBox.Offline = false;
			this.primeByCompositionGroupBox.TabIndex = 1;
			this.primeByCompositionGroupBox.TabStop = false;
			this.primeByCompositionGroupBox.ToolTip = "";
			//
			// primeByCompositionCheckBox
			//
			this.primeByCompositionCheckBox.AutoSize = true;
			this.primeByCompositionCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.primeByCompositionCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.primeByCompositionCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.primeByCompositionCheckBox.Exclusive = false;
			this.primeByCompositionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primeByCompositionCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.primeByCompositionCheckBox.HasError = false;
			this.primeByCompositionCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primeByCompositionCheckBox, "primeByCompositionCheckBox");
			this.primeByCompositionCheckBox.Name = "primeByCompositionCheckBox";
			this.primeByCompositionCheckBox.Offline = false;
			this.primeByCompositionCheckBox.TabIndex = 0;
			this.primeByCompositionCheckBox.ToolTip = "";
			this.primeByCompositionCheckBox.UseVisualStyleBackColor = false;
			this.primeByCompositionCheckBox.CheckedChanged += new System.EventHandler(this.PrimeByCompositionCheckBox_CheckedChanged);
			//
			// dPrimeDropDown
			//
			this.dPrimeDropDown.BackColor = System.Drawing.Color.White;
			this.dPrimeDropDown.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.dPrimeDropDown.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dPrimeDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dPrimeDropDown.Exclusive = false;
			this.dPrimeDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dPrimeDropDown.ForeColor = System.Drawing.Color.Navy;
			this.dPrimeDropDown.FormattingEnabled = true;
			this.dPrimeDropDown.HasError = false;
			this.dPrimeDropDown.Images = null;
			this.dPrimeDropDown.ItemHeight = 13;
			resources.ApplyResources(this.dPrimeDropDown, "dPrimeDropDown");
			this.dPrimeDropDown.Name = "dPrimeDropDown";
			this.dPrimeDropDown.Offline = false;
			this.dPrimeDropDown.TabIndex = 13;
			this.dPrimeDropDown.ToolTip = "";
			//
			// dPrimeUnitsLabel
			//
			this.dPrimeUnitsLabel.AutoSize = true;
			this.dPrimeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.dPrimeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.dPrimeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dPrimeUnitsLabel.DecimalPlaces = -1;
			this.dPrimeUnitsLabel.Exclusive = false;
			this.dPrimeUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dPrimeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.dPrimeUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dPrimeUnitsLabel, "dPrimeUnitsLabel");
			this.dPrimeUnitsLabel.Name = "dPrimeUnitsLabel";
			this.dPrimeUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.dPrimeUnitsLabel.Offline = false;
			this.dPrimeUnitsLabel.TabIndex = 12;
			this.dPrimeUnitsLabel.WordWrap = false;
			//
			// cPrimeUnitsLabel
			//
			this.cPrimeUnitsLabel.AutoSize = true;
			this.cPrimeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cPrimeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.cPrimeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cPrimeUnitsLabel.DecimalPlaces = -1;
			this.cPrimeUnitsLabel.Exclusive = false;
			this.cPrimeUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cPrimeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.cPrimeUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cPrimeUnitsLabel, "cPrimeUnitsLabel");
			this.cPrimeUnitsLabel.Name = "cPrimeUnitsLabel";
			this.cPrimeUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.cPrimeUnitsLabel.Offline = false;
			this.cPrimeUnitsLabel.TabIndex = 9;
			this.cPrimeUnitsLabel.WordWrap = false;
			//
			// bPrimeUnitsLabel
			//
			this.bPrimeUnitsLabel.AutoSize = true;
			this.bPrimeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bPrimeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.bPrimeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bPrimeUnitsLabel.DecimalPlaces = -1;
			this.bPrimeUnitsLabel.Exclusive = false;
			this.bPrimeUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bPrimeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.bPrimeUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bPrimeUnitsLabel, "bPrimeUnitsLabel");
			this.bPrimeUnitsLabel.Name = "bPrimeUnitsLabel";
			this.bPrimeUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.bPrimeUnitsLabel.Offline = false;
			this.bPrimeUnitsLabel.TabIndex = 6;
			this.bPrimeUnitsLabel.WordWrap = false;
			//
			// aPrimeUnitsLabel
			//
			this.aPrimeUnitsLabel.AutoSize = true;
			this.aPrimeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aPrimeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.aPrimeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aPrimeUnitsLabel.DecimalPlaces = -1;
			this.aPrimeUnitsLabel.Exclusive = false;
			this.aPrimeUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aPrimeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.aPrimeUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aPrimeUnitsLabel, "aPrimeUnitsLabel");
			this.aPrimeUnitsLabel.Name = "aPrimeUnitsLabel";
			this.aPrimeUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.aPrimeUnitsLabel.Offline = false;
			this.aPrimeUnitsLabel.TabIndex = 3;
			this.aPrimeUnitsLabel.WordWrap = false;
			//
			// dPrimeTextBox
			//
			this.dPrimeTextBox.BackColor = System.Drawing.Color.White;
			this.dPrimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dPrimeTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.dPrimeTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dPrimeTextBox.Exclusive = false;
			this.dPrimeTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dPrimeTextBox.ForeColor = System.Drawing.Color.Navy;
			this.dPrimeTextBox.HasError = false;
			this.dPrimeTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.dPrimeTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.dPrimeTextBox, "dPrimeTextBox");
			this.dPrimeTextBox.Maximum = 100F;
			this.dPrimeTextBox.Minimum = 0F;
			this.dPrimeTextBox.Name = "dPrimeTextBox";
			this.dPrimeTextBox.OffIsZero = false;
			this.dPrimeTextBox.Offline = false;
			this.dPrimeTextBox.TabIndex = 11;
			this.dPrimeTextBox.ToolTip = "";
			this.dPrimeTextBox.ValidationElement = "";
			this.dPrimeTextBox.ValidationSchema = "";
			this.dPrimeTextBox.ValidationXPath = null;
			this.dPrimeTextBox.Value = 100F;
			this.dPrimeTextBox.WordWrap = false;
			this.dPrimeTextBox.TextChanged += new System.EventHandler(this.DPrimeTextBox_TextChanged);
			this.dPrimeTextBox.Validating += new CancelEventHandler(this.DPrimeTextBox_Validating);
			//
			// cPrimeTextBox
			//
			this.cPrimeTextBox.BackColor = System.Drawing.Color.White;
			this.cPrimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cPrimeTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.cPrimeTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cPrimeTextBox.Exclusive = false;
			this.cPrimeTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cPrimeTextBox.ForeColor = System.Drawing.Color.Navy;
			this.cPrimeTextBox.HasError = false;
			this.cPrimeTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.cPrimeTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.cPrimeTextBox, "cPrimeTextBox");
			this.cPrimeTextBox.Maximum = 100F;
			this.cPrimeTextBox.Minimum = 0F;
			this.cPrimeTextBox.Name = "cPrimeTextBox";
			this.cPrimeTextBox.OffIsZero = false;
			this.cPrimeTextBox.Offline = false;
			this.cPrimeTextBox.TabIndex = 8;
			this.cPrimeTextBox.ToolTip = "";
			this.cPrimeTextBox.ValidationElement = "";
			this.cPrimeTextBox.ValidationSchema = "";
			this.cPrimeTextBox.ValidationXPath = null;
			this.cPrimeTextBox.Value = 100F;
			this.cPrimeTextBox.WordWrap = false;
			this.cPrimeTextBox.TextChanged += new System.EventHandler(this.CPrimeTextBox_TextChanged);
			this.cPrimeTextBox.Validating += new CancelEventHandler(this.CPrimeTextBox_Validating);
			//
			// bPrimeTextBox
			//
			this.bPrimeTextBox.BackColor = System.Drawing.Color.White;
			this.bPrimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bPrimeTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.bPrimeTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bPrimeTextBox.Exclusive = false;
			this.bPrimeTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bPrimeTextBox.ForeColor = System.Drawing.Color.Navy;
			this.bPrimeTextBox.HasError = false;
			this.bPrimeTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.bPrimeTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.bPrimeTextBox, "bPrimeTextBox");
			this.bPrimeTextBox.Maximum = 100F;
			this.bPrimeTextBox.Minimum = 0F;
			this.bPrimeTextBox.Name = "bPrimeTextBox";
			this.bPrimeTextBox.OffIsZero = false;
			this.bPrimeTextBox.Offline = false;
			this.bPrimeTextBox.TabIndex = 5;
			this.bPrimeTextBox.ToolTip = "";
			this.bPrimeTextBox.ValidationElement = "";
			this.bPrimeTextBox.ValidationSchema = "";
			this.bPrimeTextBox.ValidationXPath = null;
			this.bPrimeTextBox.Value = 100F;
			this.bPrimeTextBox.WordWrap = false;
			this.bPrimeTextBox.TextChanged += new System.EventHandler(this.BPrimeTextBox_TextChanged);
			this.bPrimeTextBox.Validating += new CancelEventHandler(this.BPrimeTextBox_Validating);
			//
			// aPrimeTextBox
			//
			this.aPrimeTextBox.BackColor = System.Drawing.Color.White;
			this.aPrimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aPrimeTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.aPrimeTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aPrimeTextBox.Exclusive = false;
			this.aPrimeTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aPrimeTextBox.ForeColor = System.Drawing.Color.Navy;
			this.aPrimeTextBox.HasError = false;
			this.aPrimeTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.aPrimeTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.aPrimeTextBox, "aPrimeTextBox");
			this.aPrimeTextBox.Maximum = 100F;
			this.aPrimeTextBox.Minimum = 0F;
			this.aPrimeTextBox.Name = "aPrimeTextBox";
			this.aPrimeTextBox.OffIsZero = false;
			this.aPrimeTextBox.Offline = false;
			this.aPrimeTextBox.TabIndex = 2;
			this.aPrimeTextBox.ToolTip = "";
			this.aPrimeTextBox.ValidationElement = "";
			this.aPrimeTextBox.ValidationSchema = "";
			this.aPrimeTextBox.ValidationXPath = null;
			this.aPrimeTextBox.Value = 100F;
			this.aPrimeTextBox.WordWrap = false;
			this.aPrimeTextBox.TextChanged += new System.EventHandler(this.APrimeTextBox_TextChanged);
			this.aPrimeTextBox.Validating += new CancelEventHandler(this.APrimeTextBox_Validating);
			//
			// dPrimeLabel
			//
			this.dPrimeLabel.AutoSize = true;
			this.dPrimeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.dPrimeLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.dPrimeLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dPrimeLabel.DecimalPlaces = -1;
			this.dPrimeLabel.Exclusive = false;
			this.dPrimeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dPrimeLabel.ForeColor = System.Drawing.Color.Navy;
			this.dPrimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dPrimeLabel, "dPrimeLabel");
			this.dPrimeLabel.Name = "dPrimeLabel";
			this.dPrimeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.dPrimeLabel.Offline = false;
			this.dPrimeLabel.TabIndex = 10;
			this.dPrimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.dPrimeLabel.WordWrap = false;
			//
			// cPrimeLabel
			//
			this.cPrimeLabel.AutoSize = true;
			this.cPrimeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cPrimeLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.cPrimeLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cPrimeLabel.DecimalPlaces = -1;
			this.cPrimeLabel.Exclusive = false;
			this.cPrimeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cPrimeLabel.ForeColor = System.Drawing.Color.Navy;
			this.cPrimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cPrimeLabel, "cPrimeLabel");
			this.cPrimeLabel.Name = "cPrimeLabel";
			this.cPrimeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.cPrimeLabel.Offline = false;
			this.cPrimeLabel.TabIndex = 7;
			this.cPrimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.cPrimeLabel.WordWrap = false;
			//
			// bPrimeLabel
			//
			this.bPrimeLabel.AutoSize = true;
			this.bPrimeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bPrimeLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.bPrimeLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bPrimeLabel.DecimalPlaces = -1;
			this.bPrimeLabel.Exclusive = false;
			this.bPrimeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bPrimeLabel.ForeColor = System.Drawing.Color.Navy;
			this.bPrimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bPrimeLabel, "bPrimeLabel");
			this.bPrimeLabel.Name = "bPrimeLabel";
			this.bPrimeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.bPrimeLabel.Offline = false;
			this.bPrimeLabel.TabIndex = 4;
			this.bPrimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bPrimeLabel.WordWrap = false;
			//
			// aPrimeLabel
			//
			this.aPrimeLabel.AutoSize = true;
			this.aPrimeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aPrimeLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.aPrimeLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aPrimeLabel.DecimalPlaces = -1;
			this.aPrimeLabel.Exclusive = false;
			this.aPrimeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aPrimeLabel.ForeColor = System.Drawing.Color.Navy;
			this.aPrimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aPrimeLabel, "aPrimeLabel");
			this.aPrimeLabel.Name = "aPrimeLabel";
			this.aPrimeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.aPrimeLabel.Offline = false;
			this.aPrimeLabel.TabIndex = 1;
			this.aPrimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.aPrimeLabel.WordWrap = false;
			//
			// durationUnitsLabel
			//
			this.durationUnitsLabel.AutoSize = true;
			this.durationUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.durationUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.durationUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationUnitsLabel.DecimalPlaces = -1;
			this.durationUnitsLabel.Exclusive = false;
			this.durationUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.durationUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.durationUnitsLabel, "durationUnitsLabel");
			this.durationUnitsLabel.Name = "durationUnitsLabel";
			this.durationUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.durationUnitsLabel.Offline = false;
			this.durationUnitsLabel.TabIndex = 16;
			this.durationUnitsLabel.WordWrap = false;
			//
			// durationTextBox
			//
			this.durationTextBox.BackColor = System.Drawing.Color.White;
			this.durationTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.durationTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.durationTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationTextBox.Exclusive = false;
			this.durationTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationTextBox.ForeColor = System.Drawing.Color.Navy;
			this.durationTextBox.HasError = false;
			this.durationTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.durationTextBox.InvariantText = "2.0";
			resources.ApplyResources(this.durationTextBox, "durationTextBox");
			this.durationTextBox.Maximum = 60F;
			this.durationTextBox.Minimum = 0.1F;
			this.durationTextBox.Name = "durationTextBox";
			this.durationTextBox.OffIsZero = false;
			this.durationTextBox.Offline = false;
			this.durationTextBox.TabIndex = 15;
			this.durationTextBox.ToolTip = "";
			this.durationTextBox.ValidationElement = "";
			this.durationTextBox.ValidationSchema = "";
			this.durationTextBox.ValidationXPath = null;
			this.durationTextBox.Value = 2F;
			this.durationTextBox.WordWrap = false;
			//
			// durationLabel
			//
			this.durationLabel.AutoSize = true;
			this.durationLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.durationLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.durationLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.durationLabel.DecimalPlaces = -1;
			this.durationLabel.Exclusive = false;
			this.durationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.durationLabel.ForeColor = System.Drawing.Color.Navy;
			this.durationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.durationLabel, "durationLabel");
			this.durationLabel.Name = "durationLabel";
			this.durationLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.durationLabel.Offline = false;
			this.durationLabel.TabIndex = 14;
			this.durationLabel.WordWrap = false;
			//
			// finalConditionsGroupBox
			//
			this.finalConditionsGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.finalConditionsGroupBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.finalConditionsGroupBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
            this.finalConditionsGroupBox.Controls.Add(this.mixerDropdown);
            this.finalConditionsGroupBox.Controls.Add(this.consoleLabel1);
			this.finalConditionsGroupBox.Controls.Add(this.flowUnitsLabel);
			this.finalConditionsGroupBox.Controls.Add(this.flowTextBox);
			this.finalConditionsGroupBox.Controls.Add(this.flowLabel);
			this.finalConditionsGroupBox.Controls.Add(this.dFinalDropDown);
			this.finalConditionsGroupBox.Controls.Add(this.dFinalUnitsLabel);
			this.finalConditionsGroupBox.Controls.Add(this.cFinalUnitsLabel);
			this.finalConditionsGroupBox.Controls.Add(this.bFinalUnitsLabel);
			this.finalConditionsGroupBox.Controls.Add(this.aFinalUnitsLabel);
			this.finalConditionsGroupBox.Controls.Add(this.dFinalTextBox);
			this.finalConditionsGroupBox.Controls.Add(this.cFinalTextBox);
			this.finalConditionsGroupBox.Controls.Add(this.bFinalTextBox);
			this.finalConditionsGroupBox.Controls.Add(this.aFinalTextBox);
			this.finalConditionsGroupBox.Controls.Add(this.dFinalLabel);
			this.finalConditionsGroupBox.Controls.Add(this.cFinalLabel);
			this.finalConditionsGroupBox.Controls.Add(this.bFinalLabel);
			this.finalConditionsGroupBox.Controls.Add(this.aFinalLabel);
			this.finalConditionsGroupBox.Exclusive = false;
			this.finalConditionsGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.finalConditionsGroupBox.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.finalConditionsGroupBox, "finalConditionsGroupBox");
			this.finalConditionsGroupBox.Name = "finalConditionsGroupBox";
			this.finalConditionsGroupBox.Offline = false;
			this.finalConditionsGroupBox.TabIndex = 2;
			this.finalConditionsGroupBox.TabStop = false;
			this.finalConditionsGroupBox.ToolTip = "";
			//
            // mixerDropdown
            //
            this.mixerDropdown.BackColor = System.Drawing.Color.White;
            this.mixerDropdown.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
            this.mixerDropdown.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
            this.mixerDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mixerDropdown.Exclusive = false;
            this.mixerDropdown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mixerDropdown.ForeColor = System.Drawing.Color.Navy;
            this.mixerDropdown.FormattingEnabled = true;
            this.mixerDropdown.HasError = false;
            this.mixerDropdown.Images = null;
            this.mixerDropdown.ItemHeight = 13;
            resources.ApplyResources(this.mixerDropdown, "mixerDropdown");
            this.mixerDropdown.Name = "mixerDropdown";
            this.mixerDropdown.Offline = false;
            this.mixerDropdown.TabIndex = 17;
            this.mixerDropdown.ToolTip = "";
            this.mixerDropdown.Items.Add(Resources.GetString("Mixer1"));
            this.mixerDropdown.Items.Add(Resources.GetString("Mixer2"));
            //
            // consoleLabel1
            //
            this.consoleLabel1.AutoSize = true;
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 16;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.consoleLabel1.WordWrap = false;
			//
			// flowUnitsLabel
			//
			this.flowUnitsLabel.AutoSize = true;
			this.flowUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.flowUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.flowUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.flowUnitsLabel.DecimalPlaces = -1;
			this.flowUnitsLabel.Exclusive = false;
			this.flowUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flowUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.flowUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowUnitsLabel, "flowUnitsLabel");
			this.flowUnitsLabel.Name = "flowUnitsLabel";
			this.flowUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.flowUnitsLabel.Offline = false;
			this.flowUnitsLabel.TabIndex = 2;
			this.flowUnitsLabel.WordWrap = false;
			//
			// flowTextBox
			//
			this.flowTextBox.BackColor = System.Drawing.Color.White;
			this.flowTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.flowTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.flowTextBox.DecimalPlaces = 3;
			this.flowTextBox.Exclusive = false;
			this.flowTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flowTextBox.ForeColor = System.Drawing.Color.Navy;
			this.flowTextBox.HasError = false;
			this.flowTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.flowTextBox.InvariantText = "0.500";
			resources.ApplyResources(this.flowTextBox, "flowTextBox");
			this.flowTextBox.Maximum = 5F;
			this.flowTextBox.Minimum = 0F;
			this.flowTextBox.Name = "flowTextBox";
			this.flowTextBox.OffIsZero = false;
			this.flowTextBox.Offline = false;
			this.flowTextBox.TabIndex = 1;
			this.flowTextBox.ToolTip = "";
			this.flowTextBox.ValidationElement = "";
			this.flowTextBox.ValidationSchema = "";
			this.flowTextBox.ValidationXPath = null;
			this.flowTextBox.Value = 0.5F;
			this.flowTextBox.WordWrap = false;
			//
			// flowLabel
			//
			this.flowLabel.AutoSize = true;
			this.flowLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.flowLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.flowLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.flowLabel.DecimalPlaces = -1;
			this.flowLabel.Exclusive = false;
			this.flowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flowLabel.ForeColor = System.Drawing.Color.Navy;
			this.flowLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowLabel, "flowLabel");
			this.flowLabel.Name = "flowLabel";
			this.flowLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.flowLabel.Offline = false;
			this.flowLabel.TabIndex = 0;
			this.flowLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.flowLabel.WordWrap = false;
			//
			// dFinalDropDown
			//
			this.dFinalDropDown.BackColor = System.Drawing.Color.White;
			this.dFinalDropDown.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.dFinalDropDown.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dFinalDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dFinalDropDown.Exclusive = false;
			this.dFinalDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dFinalDropDown.ForeColor = System.Drawing.Color.Navy;
			this.dFinalDropDown.FormattingEnabled = true;
			this.dFinalDropDown.HasError = false;
			this.dFinalDropDown.Images = null;
			this.dFinalDropDown.ItemHeight = 13;
			resources.ApplyResources(this.dFinalDropDown, "dFinalDropDown");
			this.dFinalDropDown.Name = "dFinalDropDown";
			this.dFinalDropDown.Offline = false;
			this.dFinalDropDown.TabIndex = 15;
			this.dFinalDropDown.ToolTip = "";
			//
			// dFinalUnitsLabel
			//
			this.dFinalUnitsLabel.AutoSize = true;
			this.dFinalUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.dFinalUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.dFinalUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dFinalUnitsLabel.DecimalPlaces = -1;
			this.dFinalUnitsLabel.Exclusive = false;
			this.dFinalUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dFinalUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.dFinalUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dFinalUnitsLabel, "dFinalUnitsLabel");
			this.dFinalUnitsLabel.Name = "dFinalUnitsLabel";
			this.dFinalUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.dFinalUnitsLabel.Offline = false;
			this.dFinalUnitsLabel.TabIndex = 14;
			this.dFinalUnitsLabel.WordWrap = false;
			//
			// cFinalUnitsLabel
			//
			this.cFinalUnitsLabel.AutoSize = true;
			this.cFinalUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cFinalUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.cFinalUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cFinalUnitsLabel.DecimalPlaces = -1;
			this.cFinalUnitsLabel.Exclusive = false;
			this.cFinalUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cFinalUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.cFinalUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cFinalUnitsLabel, "cFinalUnitsLabel");
			this.cFinalUnitsLabel.Name = "cFinalUnitsLabel";
			this.cFinalUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.cFinalUnitsLabel.Offline = false;
			this.cFinalUnitsLabel.TabIndex = 11;
			this.cFinalUnitsLabel.WordWrap = false;
			//
			// bFinalUnitsLabel
			//
			this.bFinalUnitsLabel.AutoSize = true;
			this.bFinalUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bFinalUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.bFinalUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bFinalUnitsLabel.DecimalPlaces = -1;
			this.bFinalUnitsLabel.Exclusive = false;
			this.bFinalUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bFinalUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.bFinalUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bFinalUnitsLabel, "bFinalUnitsLabel");
			this.bFinalUnitsLabel.Name = "bFinalUnitsLabel";
			this.bFinalUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.bFinalUnitsLabel.Offline = false;
			this.bFinalUnitsLabel.TabIndex = 8;
			this.bFinalUnitsLabel.WordWrap = false;
			//
			// aFinalUnitsLabel
			//
			this.aFinalUnitsLabel.AutoSize = true;
			this.aFinalUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aFinalUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.aFinalUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aFinalUnitsLabel.DecimalPlaces = -1;
			this.aFinalUnitsLabel.Exclusive = false;
			this.aFinalUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aFinalUnitsLabel.ForeColor = System.Drawing.Color.Navy;
			this.aFinalUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aFinalUnitsLabel, "aFinalUnitsLabel");
			this.aFinalUnitsLabel.Name = "aFinalUnitsLabel";
			this.aFinalUnitsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.aFinalUnitsLabel.Offline = false;
			this.aFinalUnitsLabel.TabIndex = 5;
			this.aFinalUnitsLabel.WordWrap = false;
			//
			// dFinalTextBox
			//
			this.dFinalTextBox.BackColor = System.Drawing.Color.White;
			this.dFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dFinalTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.dFinalTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dFinalTextBox.Exclusive = false;
			this.dFinalTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dFinalTextBox.ForeColor = System.Drawing.Color.Navy;
			this.dFinalTextBox.HasError = false;
			this.dFinalTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.dFinalTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.dFinalTextBox, "dFinalTextBox");
			this.dFinalTextBox.Maximum = 100F;
			this.dFinalTextBox.Minimum = 0F;
			this.dFinalTextBox.Name = "dFinalTextBox";
			this.dFinalTextBox.OffIsZero = false;
			this.dFinalTextBox.Offline = false;
			this.dFinalTextBox.TabIndex = 13;
			this.dFinalTextBox.ToolTip = "";
			this.dFinalTextBox.ValidationElement = "";
			this.dFinalTextBox.ValidationSchema = "";
			this.dFinalTextBox.ValidationXPath = null;
			this.dFinalTextBox.Value = 100F;
			this.dFinalTextBox.WordWrap = false;
			this.dFinalTextBox.TextChanged += new System.EventHandler(this.DFinalTextBox_TextChanged);
			this.dFinalTextBox.Validating += new CancelEventHandler(this.DFinalTextBox_Validating);
			//
			// cFinalTextBox
			//
			this.cFinalTextBox.BackColor = System.Drawing.Color.White;
			this.cFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cFinalTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.cFinalTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cFinalTextBox.Exclusive = false;
			this.cFinalTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cFinalTextBox.ForeColor = System.Drawing.Color.Navy;
			this.cFinalTextBox.HasError = false;
			this.cFinalTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.cFinalTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.cFinalTextBox, "cFinalTextBox");
			this.cFinalTextBox.Maximum = 100F;
			this.cFinalTextBox.Minimum = 0F;
			this.cFinalTextBox.Name = "cFinalTextBox";
			this.cFinalTextBox.OffIsZero = false;
			this.cFinalTextBox.Offline = false;
			this.cFinalTextBox.TabIndex = 10;
			this.cFinalTextBox.ToolTip = "";
			this.cFinalTextBox.ValidationElement = "";
			this.cFinalTextBox.ValidationSchema = "";
			this.cFinalTextBox.ValidationXPath = null;
			this.cFinalTextBox.Value = 100F;
			this.cFinalTextBox.WordWrap = false;
			this.cFinalTextBox.TextChanged += new System.EventHandler(this.CFinalTextBox_TextChanged);
			this.cFinalTextBox.Validating += new CancelEventHandler(this.CFinalTextBox_Validating);
			//
			// bFinalTextBox
			//
			this.bFinalTextBox.BackColor = System.Drawing.Color.White;
			this.bFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bFinalTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.bFinalTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bFinalTextBox.Exclusive = false;
			this.bFinalTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bFinalTextBox.ForeColor = System.Drawing.Color.Navy;
			this.bFinalTextBox.HasError = false;
			this.bFinalTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.bFinalTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.bFinalTextBox, "bFinalTextBox");
			this.bFinalTextBox.Maximum = 100F;
			this.bFinalTextBox.Minimum = 0F;
			this.bFinalTextBox.Name = "bFinalTextBox";
			this.bFinalTextBox.OffIsZero = false;
			this.bFinalTextBox.Offline = false;
			this.bFinalTextBox.TabIndex = 7;
			this.bFinalTextBox.ToolTip = "";
			this.bFinalTextBox.ValidationElement = "";
			this.bFinalTextBox.ValidationSchema = "";
			this.bFinalTextBox.ValidationXPath = null;
			this.bFinalTextBox.Value = 100F;
			this.bFinalTextBox.WordWrap = false;
			this.bFinalTextBox.TextChanged += new System.EventHandler(this.BFinalTextBox_TextChanged);
			this.bFinalTextBox.Validating += new CancelEventHandler(this.BFinalTextBox_Validating);
			//
			// aFinalTextBox
			//
			this.aFinalTextBox.BackColor = System.Drawing.Color.White;
			this.aFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aFinalTextBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.ListBox;
			this.aFinalTextBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aFinalTextBox.Exclusive = false;
			this.aFinalTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aFinalTextBox.ForeColor = System.Drawing.Color.Navy;
			this.aFinalTextBox.HasError = false;
			this.aFinalTextBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Numeric;
			this.aFinalTextBox.InvariantText = "100.0";
			resources.ApplyResources(this.aFinalTextBox, "aFinalTextBox");
			this.aFinalTextBox.Maximum = 100F;
			this.aFinalTextBox.Minimum = 0F;
			this.aFinalTextBox.Name = "aFinalTextBox";
			this.aFinalTextBox.OffIsZero = false;
			this.aFinalTextBox.Offline = false;
			this.aFinalTextBox.TabIndex = 4;
			this.aFinalTextBox.ToolTip = "";
			this.aFinalTextBox.ValidationElement = "";
			this.aFinalTextBox.ValidationSchema = "";
			this.aFinalTextBox.ValidationXPath = null;
			this.aFinalTextBox.Value = 100F;
			this.aFinalTextBox.WordWrap = false;
			this.aFinalTextBox.TextChanged += new System.EventHandler(this.AFinalTextBox_TextChanged);
			this.aFinalTextBox.Validating += new CancelEventHandler(this.AFinalTextBox_Validating);
			//
			// dFinalLabel
			//
			this.dFinalLabel.AutoSize = true;
			this.dFinalLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.dFinalLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.dFinalLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.dFinalLabel.DecimalPlaces = -1;
			this.dFinalLabel.Exclusive = false;
			this.dFinalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dFinalLabel.ForeColor = System.Drawing.Color.Navy;
			this.dFinalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dFinalLabel, "dFinalLabel");
			this.dFinalLabel.Name = "dFinalLabel";
			this.dFinalLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.dFinalLabel.Offline = false;
			this.dFinalLabel.TabIndex = 12;
			this.dFinalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.dFinalLabel.WordWrap = false;
			//
			// cFinalLabel
			//
			this.cFinalLabel.AutoSize = true;
			this.cFinalLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cFinalLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.cFinalLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.cFinalLabel.DecimalPlaces = -1;
			this.cFinalLabel.Exclusive = false;
			this.cFinalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cFinalLabel.ForeColor = System.Drawing.Color.Navy;
			this.cFinalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cFinalLabel, "cFinalLabel");
			this.cFinalLabel.Name = "cFinalLabel";
			this.cFinalLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.cFinalLabel.Offline = false;
			this.cFinalLabel.TabIndex = 9;
			this.cFinalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.cFinalLabel.WordWrap = false;
			//
			// bFinalLabel
			//
			this.bFinalLabel.AutoSize = true;
			this.bFinalLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bFinalLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.bFinalLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.bFinalLabel.DecimalPlaces = -1;
			this.bFinalLabel.Exclusive = false;
			this.bFinalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bFinalLabel.ForeColor = System.Drawing.Color.Navy;
			this.bFinalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bFinalLabel, "bFinalLabel");
			this.bFinalLabel.Name = "bFinalLabel";
			this.bFinalLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.bFinalLabel.Offline = false;
			this.bFinalLabel.TabIndex = 6;
			this.bFinalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bFinalLabel.WordWrap = false;
			//
			// aFinalLabel
			//
			this.aFinalLabel.AutoSize = true;
			this.aFinalLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aFinalLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFillBorder;
			this.aFinalLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.UILabel;
			this.aFinalLabel.DecimalPlaces = -1;
			this.aFinalLabel.Exclusive = false;
			this.aFinalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aFinalLabel.ForeColor = System.Drawing.Color.Navy;
			this.aFinalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aFinalLabel, "aFinalLabel");
			this.aFinalLabel.Name = "aFinalLabel";
			this.aFinalLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.F1;
			this.aFinalLabel.Offline = false;
			this.aFinalLabel.TabIndex = 3;
			this.aFinalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.aFinalLabel.WordWrap = false;
			//
			// closeButton
			//
			this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
			this.closeButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFill;
			this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Buttons;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Exclusive = false;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeButton.ForeColor = System.Drawing.Color.Black;
			this.closeButton.HasError = false;
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.Offline = false;
			this.closeButton.TabIndex = 4;
			this.closeButton.ToolTip = "";
			this.closeButton.UseVisualStyleBackColor = false;
			//
			// helpButton
			//
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
            this.helpButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.SolidFill;
            this.helpButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Buttons;
            this.helpButton.Exclusive = false;
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpButton.ForeColor = System.Drawing.Color.Black;
            this.helpButton.HasError = false;
            this.helpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.helpButton.Offline = false;
            this.helpButton.TabIndex = 251;
            this.helpButton.ToolTip = "";
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            this.helpButton.Visible = false;
			//
			// AcquityQSMWetPrimeForm
			//
			this.AcceptButton = this.startButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(616, 282);
			this.ControlBox = false;
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.finalConditionsGroupBox);
			this.Controls.Add(this.primeByCompositionGroupBox);
			this.Controls.Add(this.primeBySolventLineGroupBox);
			this.Controls.Add(this.startButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AcquityQSMWetPrimeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.AcquityQSMWetPrimeForm_Activated);
			this.Deactivate += new System.EventHandler(this.AcquityQSMWetPrimeForm_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.startButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeBySolventLineGroupBox)).EndInit();
			this.primeBySolventLineGroupBox.ResumeLayout(false);
			this.primeBySolventLineGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.primeBySolventLineCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationPerLineLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d6CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d5CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d4CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d3CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d2CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.d1CheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeByCompositionGroupBox)).EndInit();
			this.primeByCompositionGroupBox.ResumeLayout(false);
			this.primeByCompositionGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.primeByCompositionCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dPrimeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cPrimeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bPrimeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aPrimeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.finalConditionsGroupBox)).EndInit();
			this.finalConditionsGroupBox.ResumeLayout(false);
			this.finalConditionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerDropdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFinalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cFinalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bFinalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aFinalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion Windows Forms Designer Generated Code

		/// <summary>
		/// The two mode check boxes are independent and both can be checked at once. Toggling
		/// either one only re-evaluates which controls are enabled; it never changes the other box.
		/// </summary>
		void PrimeBySolventLineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ConfigureControls(false);
		}

		void PrimeByCompositionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ConfigureControls(false);
		}

		/// <summary>
		/// Checks the text boxes in a fixed order and focuses the first enabled one that has an
		/// error or is blank, then returns without closing. Disabled boxes are skipped, which is
		/// how the blanked sections on a non-160 server pass.
		/// </summary>
		void StartButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Validate ...

				if (durationPerLineTextBox.Enabled)
				{
					if (durationPerLineTextBox.HasError || durationPerLineTextBox.IsBlank)
					{
						durationPerLineTextBox.Focus();
						return;
					}
				}

				if (aPrimeTextBox.Enabled)
				{
					if (aPrimeTextBox.HasError || aPrimeTextBox.IsBlank)
					{
						aPrimeTextBox.Focus();
						return;
					}
				}

				if (bPrimeTextBox.Enabled)
				{
					if (bPrimeTextBox.HasError || bPrimeTextBox.IsBlank)
					{
						bPrimeTextBox.Focus();
						return;
					}
				}

				if (cPrimeTextBox.Enabled)
				{
					if (cPrimeTextBox.HasError || cPrimeTextBox.IsBlank)
					{
						cPrimeTextBox.Focus();
						return;
					}
				}

				if (dPrimeTextBox.Enabled)
				{
					if (dPrimeTextBox.HasError || dPrimeTextBox.IsBlank)
					{
						dPrimeTextBox.Focus();
						return;
					}
				}

				// The composition duration box is checked after the four prime percentages, so a
				// bad percentage takes focus first.
				if (durationTextBox.Enabled)
				{
					if (durationTextBox.HasError || durationTextBox.IsBlank)
					{
						durationTextBox.Focus();
						return;
					}
				}

				// On a non-160 server the final group box is disabled, so this and the following
				// final checks are skipped.
				if (flowTextBox.Enabled)
				{
					if (flowTextBox.HasError || flowTextBox.IsBlank)
					{
						flowTextBox.Focus();
						return;
					}
				}

				if (aFinalTextBox.Enabled)
				{
					if (aFinalTextBox.HasError || aFinalTextBox.IsBlank)
					{
						aFinalTextBox.Focus();
						return;
					}
				}

				if (bFinalTextBox.Enabled)
				{
					if (bFinalTextBox.HasError || bFinalTextBox.IsBlank)
					{
						bFinalTextBox.Focus();
						return;
					}
				}

				if (cFinalTextBox.Enabled)
				{
					if (cFinalTextBox.HasError || cFinalTextBox.IsBlank)
					{
						cFinalTextBox.Focus();
						return;
					}
				}

				if (dFinalTextBox.Enabled)
				{
					if (dFinalTextBox.HasError || dFinalTextBox.IsBlank)
					{
						dFinalTextBox.Focus();
						return;
					}
				}

				// The fields are overwritten here, before the line and total checks, so a refused
				// Start still leaves the public fields holding the current control values.
				GetSettingsFromControls();

				if (primeBySolventLine)
				{
					// At least one line must be chosen. Hidden D2 to D6 boxes already read as
					// false, because GetSettingsFromControls ignores their Checked state.
					if (!primeALine && !primeBLine && !primeCLine && !primeD1Line
						&& !primeD2Line && !primeD3Line && !primeD4Line && !primeD5Line && !primeD6Line)
					{
						AcquityMessageBox.Show(Resources.GetString("AcquityQSMWetPrimeForm_SolventSelectionError"),
							Resources.GetString("AcquityQSMWetPrimeForm_Caption"),
							MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
						aCheckBox.Focus();
						return;
					}
				}

				if (primeByComposition)
				{
					// The sum is rounded to one decimal before the exact comparison, so float
					// noise passes. For example, 33.3 + 33.3 + 33.4 + 0 may add to 99.99999 and
					// rounds to 100.0, while 33.3 + 33.3 + 33.3 + 0 rounds to 99.9 and is
					// rejected.
					if (Math.Round(primeAPercent + primeBPercent + primeCPercent + primeDPercent, 1) != 100)
					{
						AcquityMessageBox.Show(Resources.GetString("AcquityQSMSetComposition_Error"),
							Resources.GetString("AcquityQSMSetComposition_Caption"),
							MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
						aPrimeTextBox.Focus();
						return;
					}
				}

				if (serverIs160)
				{
					// The final composition is checked only on a 160 server; on other servers
					// GetSettingsFromControls has zeroed it.
					if (Math.Round(finalAPercent + finalBPercent + finalCPercent + finalDPercent, 1) != 100)
					{
						AcquityMessageBox.Show(Resources.GetString("AcquityQSMSetComposition_Error"),
							Resources.GetString("AcquityQSMSetComposition_Caption"),
							MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
						aFinalTextBox.Focus();
						return;
					}
				}

				// SaveSettingsToRegistry logs its own failures, so the dialog still closes with OK
				// even if the registry write fails.
				SaveSettingsToRegistry();
				DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				// An exception is logged and the form stays open with its DialogResult unchanged.
				TraceLog.WriteException(ex);
			}
		}

		void CloseButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void AcquityQSMWetPrimeForm_Activated(object sender, System.EventArgs e)
		{
		    // Stores the help context that was active before this form in the three fields, then
		    // points F1 help at this form's help ID; Deactivate later hands the saved context
		    // back.
		    F1HelpFilter.GetHelpID(
				ref this.filename,
				ref this.keyword,
				ref this.chmfilename);

			// Associate F1 Help for this form...
			F1HelpFilter.SetDriverHelp(
				Identity.Info(), this, "HelpID_PrimeSolvents");
		}

		private void AcquityQSMWetPrimeForm_Deactivate(object sender, System.EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(
				this.filename,
				this.keyword,
				this.chmfilename);
		}
		/// <summary>
		/// Sizes the D-line controls from the device's pump configuration XML, using the root
		/// element's SolventSelectionValveDPositionCount child. With a count of 3, for example, d4
		/// to d6 are hidden, and each dropdown gets the prefix text followed by 1, 2 and 3, with
		/// the first entry selected. With a count of 1 or less, d1 shows the bare prefix, d2 to d6
		/// and both dropdowns are hidden, and the dropdowns stay empty. CopySettingsToControls
		/// relies on that emptiness to skip setting an index.
		/// </summary>
		private void ConfigureSSVControls()
		{
			try
			{
				string xmlPumpConfig = iRemoteQSM.PumpConfig;
				XmlDocument pumpConfigDoc = new XmlDocument();
				// LoadXml throws on malformed text, and the catch below then leaves every D
				// control visible and both dropdowns empty.
				pumpConfigDoc.LoadXml(xmlPumpConfig);
				XmlNode parentNode = pumpConfigDoc.DocumentElement;

				// A missing element makes the indexer return null, and reading InnerText then
				// throws into the same catch.
				int NumSSVDs = Convert.ToInt32(parentNode["SolventSelectionValveDPositionCount"].InnerText);

				if (NumSSVDs <= 1)
				{
					// This is a binary solvent manager which only has two valve positions, blank unused controls in QSM
					d1CheckBox.Text = Resources.GetString("SolventDPrefix");
				}
				// Each Dn check box stays visible only when the count is at least n.
				if (NumSSVDs < 2)
					d2CheckBox.Hide();
				if (NumSSVDs < 3)
					d3CheckBox.Hide();
				if (NumSSVDs < 4)
					d4CheckBox.Hide();
				if (NumSSVDs < 5)
					d5CheckBox.Hide();
				if (NumSSVDs < 6)
					d6CheckBox.Hide();

				if (NumSSVDs <= 1)
				{
					dPrimeDropDown.Hide();
					dFinalDropDown.Hide();
				}
				else
				{
					for (int ssvNum = 1; ssvNum <= NumSSVDs; ssvNum++)
					{
						dPrimeDropDown.Items.Add(Resources.GetString("SolventDPrefix") + ssvNum);
						dFinalDropDown.Items.Add(Resources.GetString("SolventDPrefix") + ssvNum);
					}
					// Index 0 is a starting selection; CopySettingsToControls replaces it with the
					// saved position.
					dPrimeDropDown.SelectedIndex = 0;
					dFinalDropDown.SelectedIndex = 0;
				}
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}
		/// <summary>
		/// Reads the saved settings from the local-machine key for this instrument type and device
		/// name. An absent value falls back to the same default as its field declaration.
		/// </summary>
		private void LoadSettingsFromRegistry()
		{
			try
			{
                string configKey = String.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}", Identity.Info().InstrumentType, iRemoteQSM.Name);
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(configKey))
				{
					// No saved key means the fields keep their declared defaults.
					if (key == null) return;

					// The (int) casts expect integer values, as SaveSettingsToRegistry writes
					// them. A value of another type throws, and the catch then leaves that field
					// and all later ones at their current values.
					primeBySolventLine = ((int)key.GetValue("PrimeBySolventLine", 1) == 1);
					primeALine = ((int)key.GetValue("PrimeA1", 1) == 1);
					primeBLine = ((int)key.GetValue("PrimeB1", 1) == 1);
					primeCLine = ((int)key.GetValue("PrimeC1", 1) == 1);
					primeD1Line = ((int)key.GetValue("PrimeD1", 1) == 1);
					primeD2Line = ((int)key.GetValue("PrimeD2", 1) == 1);
					primeD3Line = ((int)key.GetValue("PrimeD3", 1) == 1);
					primeD4Line = ((int)key.GetValue("PrimeD4", 1) == 1);
					primeD5Line = ((int)key.GetValue("PrimeD5", 1) == 1);
					primeD6Line = ((int)key.GetValue("PrimeD6", 1) == 1);
					// Convert.ToSingle is used instead of a cast because the stored object need
					// not be a float.
					primeDurationPerLine = Convert.ToSingle(key.GetValue("PrimeTime", 2.0f));

					primeByComposition = ((int)key.GetValue("PrimeByComposition", 0) == 1);
					primeAPercent = Convert.ToSingle(key.GetValue("PrimeAPercent", 100.0f));
					primeBPercent = Convert.ToSingle(key.GetValue("PrimeBPercent", 0.0f));
					primeCPercent = Convert.ToSingle(key.GetValue("PrimeCPercent", 0.0f));
					primeDPercent = Convert.ToSingle(key.GetValue("PrimeDPercent", 0.0f));
					primeDPosition = (QSM_SOLVENT_SELECTION_VALVE_POSITIONS)(int)key.GetValue("PrimeDPosition", (int)QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_FIRST);
					primeDuration = Convert.ToSingle(key.GetValue("PrimeDuration", 2.0f));

					finalFlowRate = Convert.ToSingle(key.GetValue("FinalFlowRate", 0.5f));
					finalAPercent = Convert.ToSingle(key.GetValue("FinalAPercent", 100.0f));
					finalBPercent = Convert.ToSingle(key.GetValue("FinalBPercent", 0.0f));
					finalCPercent = Convert.ToSingle(key.GetValue("FinalCPercent", 0.0f));
					finalDPercent = Convert.ToSingle(key.GetValue("FinalDPercent", 0.0f));
					finalDPosition = (QSM_SOLVENT_SELECTION_VALVE_POSITIONS)(int)key.GetValue("FinalDPosition", (int)QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_FIRST);
                    mixerPosition = (QSM_VENT_VALVE_STATES)(int)key.GetValue("MixerPosition", (int)QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION);
                }
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Pushes the fields into the controls. It must run after ConfigureSSVControls has filled
		/// the dropdowns and before ConfigureControls blanks sections.
		/// </summary>
		private void CopySettingsToControls()
		{
			try
			{
				primeBySolventLineCheckBox.Checked = primeBySolventLine;
				aCheckBox.Checked = primeALine;
				bCheckBox.Checked = primeBLine;
				cCheckBox.Checked = primeCLine;
				d1CheckBox.Checked = primeD1Line;
				d2CheckBox.Checked = primeD2Line;
				d3CheckBox.Checked = primeD3Line;
				d4CheckBox.Checked = primeD4Line;
				d5CheckBox.Checked = primeD5Line;
				d6CheckBox.Checked = primeD6Line;
				durationPerLineTextBox.Value = primeDurationPerLine;

				primeByCompositionCheckBox.Checked = primeByComposition;
				aPrimeTextBox.Value = primeAPercent;
				bPrimeTextBox.Value = primeBPercent;
				cPrimeTextBox.Value = primeCPercent;
				dPrimeTextBox.Value = primeDPercent;
				// Position p selects index p - 1. The count check skips dropdowns that
				// ConfigureSSVControls left empty, where setting any index would throw.
				if (dPrimeDropDown.Items.Count > 0)
					dPrimeDropDown.SelectedIndex = (int)primeDPosition - 1;
				durationTextBox.Value = primeDuration;

				flowTextBox.Value = finalFlowRate;
				aFinalTextBox.Value = finalAPercent;
				bFinalTextBox.Value = finalBPercent;
				cFinalTextBox.Value = finalCPercent;
				dFinalTextBox.Value = finalDPercent;
				if (dFinalDropDown.Items.Count > 0)
					dFinalDropDown.SelectedIndex = (int)finalDPosition - 1;
                // Only SYSTEM_POSITION maps to index 0; any other stored state shows index 1.
                mixerDropdown.SelectedIndex = mixerPosition == QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION ? 0 : 1;
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Enables controls from the two mode check boxes and the server type. On a 160 server both
		/// sections are re-evaluated on every call. On other servers the composition and final
		/// sections are disabled, cleared and emptied only when initialConfiguration is true, so
		/// later calls from the check boxes leave them as they are.
		/// </summary>
		private void ConfigureControls(bool initialConfiguration)
		{
			try
			{
				aCheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				bCheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				cCheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d1CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d2CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d3CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d4CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d5CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				d6CheckBox.Enabled = primeBySolventLineCheckBox.Checked;
				durationPerLineLabel.Enabled = primeBySolventLineCheckBox.Checked;
				durationPerLineTextBox.Enabled = primeBySolventLineCheckBox.Checked;
				durationPerLineUnitsLabel.Enabled = primeBySolventLineCheckBox.Checked;

				if (serverIs160)
				{
					aPrimeLabel.Enabled = primeByCompositionCheckBox.Checked;
					// In 2-line mode the A percentage is computed by the B, C and D Validating
					// handlers rather than typed, so its box stays disabled.
					aPrimeTextBox.Enabled = primeByCompositionCheckBox.Checked && AutoComplete.AutoCompleteMode != AutoComplete.AutoCompleteComposition.QSM2LineMode;
					aPrimeUnitsLabel.Enabled = primeByCompositionCheckBox.Checked;
					bPrimeLabel.Enabled = primeByCompositionCheckBox.Checked;
					bPrimeTextBox.Enabled = primeByCompositionCheckBox.Checked;
					bPrimeUnitsLabel.Enabled = primeByCompositionCheckBox.Checked;
					cPrimeLabel.Enabled = primeByCompositionCheckBox.Checked;
					cPrimeTextBox.Enabled = primeByCompositionCheckBox.Checked;
					cPrimeUnitsLabel.Enabled = primeByCompositionCheckBox.Checked;
					dPrimeLabel.Enabled = primeByCompositionCheckBox.Checked;
					dPrimeTextBox.Enabled = primeByCompositionCheckBox.Checked;
					dPrimeUnitsLabel.Enabled = primeByCompositionCheckBox.Checked;
					dPrimeDropDown.Enabled = primeByCompositionCheckBox.Checked;
					durationLabel.Enabled = primeByCompositionCheckBox.Checked;
					durationTextBox.Enabled = primeByCompositionCheckBox.Checked;
					durationUnitsLabel.Enabled = primeByCompositionCheckBox.Checked;
				}
				else if (initialConfiguration)
				{
					// Unchecking here raises CheckedChanged, which re-enters this method with
					// false; that nested call changes only the solvent-line controls.
					primeByCompositionCheckBox.Enabled = false;
					primeByCompositionCheckBox.Checked = false;
					aPrimeLabel.Enabled = false;
					aPrimeTextBox.Enabled = false;
					// Clearing the text sets the box's dirty flag. A blank box is skipped by its
					// Validating handler and, because it is disabled, by the Start checks.
					aPrimeTextBox.Text = "";
					aPrimeUnitsLabel.Enabled = false;
					bPrimeLabel.Enabled = false;
					bPrimeTextBox.Enabled = false;
					bPrimeTextBox.Text = "";
					bPrimeUnitsLabel.Enabled = false;
					cPrimeLabel.Enabled = false;
					cPrimeTextBox.Enabled = false;
					cPrimeTextBox.Text = "";
					cPrimeUnitsLabel.Enabled = false;
					dPrimeLabel.Enabled = false;
					dPrimeTextBox.Enabled = false;
					dPrimeTextBox.Text = "";
					dPrimeUnitsLabel.Enabled = false;
					dPrimeDropDown.Enabled = false;
					// The composition box was just unchecked, so GetSettingsFromControls never
					// reads a position from this emptied dropdown.
					dPrimeDropDown.Items.Clear();
					durationLabel.Enabled = false;
					durationTextBox.Enabled = false;
					durationTextBox.Text = "";
					durationUnitsLabel.Enabled = false;
				}

				if (serverIs160)
				{
					// The A final percentage is only enabled when not in 2 Line QSM Mode
					aFinalTextBox.Enabled = AutoComplete.AutoCompleteMode != AutoComplete.AutoCompleteComposition.QSM2LineMode;
				}
				else if (initialConfiguration)
				{
					// Disabling the group box also disables every child, which is what makes Start
					// skip the final checks; the lines below additionally blank the values.
					finalConditionsGroupBox.Enabled = false;
					flowLabel.Enabled = false;
					flowTextBox.Enabled = false;
					flowTextBox.Text = "";
					flowUnitsLabel.Enabled = false;
					aFinalLabel.Enabled = false;
					aFinalTextBox.Enabled = false;
					aFinalTextBox.Text = "";
					aFinalUnitsLabel.Enabled = false;
					bFinalLabel.Enabled = false;
					bFinalTextBox.Enabled = false;
					bFinalTextBox.Text = "";
					bFinalUnitsLabel.Enabled = false;
					cFinalLabel.Enabled = false;
					cFinalTextBox.Enabled = false;
					cFinalTextBox.Text = "";
					cFinalUnitsLabel.Enabled = false;
					dFinalLabel.Enabled = false;
					dFinalTextBox.Enabled = false;
					dFinalTextBox.Text = "";
					dFinalUnitsLabel.Enabled = false;
					dFinalDropDown.Enabled = false;
					dFinalDropDown.Items.Clear();
				}
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Copies the controls into the public fields. A mode that is off has all its fields zeroed
		/// rather than keeping earlier values.
		/// </summary>
		private void GetSettingsFromControls()
		{
			try
			{
				if (primeBySolventLineCheckBox.Checked)
				{
					primeBySolventLine = true;
					primeALine = aCheckBox.Checked;
					primeBLine = bCheckBox.Checked;
					primeCLine = cCheckBox.Checked;
					primeD1Line = d1CheckBox.Checked;
					// A hidden D box counts as unselected, whatever Checked state
					// CopySettingsToControls gave it from the registry.
					primeD2Line = (d2CheckBox.Visible ? d2CheckBox.Checked : false);
					primeD3Line = (d3CheckBox.Visible ? d3CheckBox.Checked : false);
					primeD4Line = (d4CheckBox.Visible ? d4CheckBox.Checked : false);
					primeD5Line = (d5CheckBox.Visible ? d5CheckBox.Checked : false);
					primeD6Line = (d6CheckBox.Visible ? d6CheckBox.Checked : false);
					primeDurationPerLine = durationPerLineTextBox.Value;
				}
				else
				{
					primeBySolventLine = false;
					primeALine = false;
					primeBLine = false;
					primeCLine = false;
					primeD1Line = false;
					primeD2Line = false;
					primeD3Line = false;
					primeD4Line = false;
					primeD5Line = false;
					primeD6Line = false;
					primeDurationPerLine = 0;
				}

				if (primeByCompositionCheckBox.Checked)
				{
					primeByComposition = true;
					primeAPercent = aPrimeTextBox.Value;
					primeBPercent = bPrimeTextBox.Value;
					primeCPercent = cPrimeTextBox.Value;
					primeDPercent = dPrimeTextBox.Value;
					// Visible is false when ConfigureSSVControls hid the dropdown, and then
					// position 0 is stored.
					if (dPrimeDropDown.Visible)
						primeDPosition = (QSM_SOLVENT_SELECTION_VALVE_POSITIONS)(dPrimeDropDown.SelectedIndex + 1);
					else
						primeDPosition = 0;
					primeDuration = durationTextBox.Value;
				}
				else
				{
					primeByComposition = false;
					primeAPercent = 0;
					primeBPercent = 0;
					primeCPercent = 0;
					primeDPercent = 0;
					primeDPosition = 0;
					primeDuration = 0;
				}

				if (serverIs160)
				{
					finalFlowRate = flowTextBox.Value;
					finalAPercent = aFinalTextBox.Value;
					finalBPercent = bFinalTextBox.Value;
					finalCPercent = cFinalTextBox.Value;
					finalDPercent = dFinalTextBox.Value;
					if (dFinalDropDown.Visible)
						finalDPosition = (QSM_SOLVENT_SELECTION_VALVE_POSITIONS)(dFinalDropDown.SelectedIndex + 1);
					else
						finalDPosition = 0;
				}
				else
				{
					finalFlowRate = 0;
					finalAPercent = 0;
					finalBPercent = 0;
					finalCPercent = 0;
					finalDPercent = 0;
					finalDPosition = 0;
				}

                // Read for every server type, although SaveSettingsToRegistry stores it only on a
                // 160 server.
                mixerPosition = (mixerDropdown.SelectedIndex == 0 ? QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION : QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION_2);
            }
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Writes to the local-machine key, creating it when it is missing. Mode-specific values
		/// are written only for a mode that is on, so the last values of a mode that is off stay in
		/// the registry and load again next time, even though GetSettingsFromControls zeroed them
		/// in the fields.
		/// </summary>
		private void SaveSettingsToRegistry()
		{
			try
			{
                string configKey = String.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}", Identity.Info().InstrumentType, iRemoteQSM.Name);
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(configKey))
				{
					if (key == null) return;

					key.SetValue("PrimeBySolventLine", (primeBySolventLine ? 1 : 0));
					if (primeBySolventLine)
					{
						key.SetValue("PrimeA1", (primeALine ? 1 : 0));
						key.SetValue("PrimeB1", (primeBLine ? 1 : 0));
						key.SetValue("PrimeC1", (primeCLine ? 1 : 0));
						key.SetValue("PrimeD1", (primeD1Line ? 1 : 0));
						key.SetValue("PrimeD2", (primeD2Line ? 1 : 0));
						key.SetValue("PrimeD3", (primeD3Line ? 1 : 0));
						key.SetValue("PrimeD4", (primeD4Line ? 1 : 0));
						key.SetValue("PrimeD5", (primeD5Line ? 1 : 0));
						key.SetValue("PrimeD6", (primeD6Line ? 1 : 0));
						key.SetValue("PrimeTime", primeDurationPerLine);
					}

					key.SetValue("PrimeByComposition", (primeByComposition ? 1 : 0));
					if (primeByComposition)
					{
						key.SetValue("PrimeAPercent", primeAPercent);
						key.SetValue("PrimeBPercent", primeBPercent);
						key.SetValue("PrimeCPercent", primeCPercent);
						key.SetValue("PrimeDPercent", primeDPercent);
						key.SetValue("PrimeDPosition", (int)primeDPosition);
						key.SetValue("PrimeDuration", primeDuration);
					}

					// Final conditions and the mixer position are stored only on a 160 server, the
					// only case where ConfigureControls leaves them editable.
					if (serverIs160)
					{
						key.SetValue("FinalFlowRate", finalFlowRate);
						key.SetValue("FinalAPercent", finalAPercent);
						key.SetValue("FinalBPercent", finalBPercent);
						key.SetValue("FinalCPercent", finalCPercent);
						key.SetValue("FinalDPercent", finalDPercent);
						key.SetValue("FinalDPosition", (int)finalDPosition);
						key.SetValue("MixerPosition", (int)mixerPosition);
					}
				}
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// TextChanged also fires when another box's Validating handler writes this box's text, so
		/// this box recomputes the next time focus leaves it.
		/// </summary>
		private void APrimeTextBox_TextChanged(object sender, EventArgs e)
		{
			aPrimeTextChanged = true;
		}

		private void BPrimeTextBox_TextChanged(object sender, EventArgs e)
		{
			bPrimeTextChanged = true;
		}

		private void CPrimeTextBox_TextChanged(object sender, EventArgs e)
		{
			cPrimeTextChanged = true;
		}

		private void DPrimeTextBox_TextChanged(object sender, EventArgs e)
		{
			dPrimeTextChanged = true;
		}

		/// <summary>
		/// Runs when focus leaves the A prime box. In 2-line and single-line modes it changes
		/// nothing. Otherwise B gets the remainder and C and D are zeroed, so A = 70 yields B = 30,
		/// C = 0 and D = 0.
		/// </summary>
		private void APrimeTextBox_Validating(object sender, CancelEventArgs e)
		{
			// An earlier handler already refused the change, so nothing more is done.
			if (e.Cancel == true) return;

			if (!aPrimeTextChanged) return;
			aPrimeTextChanged = false;
			string error = "";

			// A blank box is not parsed; its error is cleared, and Start's IsBlank check deals
			// with it.
			if (aPrimeTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							break;

						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							bPercent = 100 - aPercent;
							cPercent = 0;
							dPercent = 0;
							bPrimeTextBox.Text = Convert.ToString(bPercent);
							cPrimeTextBox.Text = Convert.ToString(cPercent);
							dPrimeTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}
				catch (Exception error_exception)
				{
					// Cancelling keeps focus in the box until its text parses, and the exception
					// message is shown on the box.
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			// An empty string clears any error shown earlier for this box.
			aPrimeTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// In 2-line mode A becomes 100 minus B, C and D: B 30, C 10, D 0 gives A 60. In the
		/// gradient branch C takes what A and B leave and D is zeroed: A 70, B 20 gives C 10, D 0.
		/// </summary>
		private void BPrimeTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!bPrimeTextChanged) return;
			bPrimeTextChanged = false;
			string error = "";

			if (bPrimeTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							cPercent = Convert.ToSingle(cPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							dPercent = Convert.ToSingle(dPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							// The floor only keeps A non-negative; B, C and D are not reduced, so
							// B 80 with C 30 gives A 0 and a total of 110, which the Start check
							// rejects.
							if (aPercent < 0) aPercent = 0;

							aPrimeTextBox.Text = Convert.ToString(aPercent);
							break;

						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							cPercent = 0;
							dPercent = 0;

							// When B exceeds what A leaves, for example A 70 and B 50, C stays 0
							// and A is kept, unless forceValidComposition is set, in which case A
							// becomes 50.
							if (bPercent <= (100.0f - aPercent))
							{
								cPercent = (100.0f - aPercent) - bPercent;
							}
							else if (forceValidComposition)
							{
								// As aggregate has bomb proofing for invalid gradients, and assuming serious sanity issues with
								// non optional fields not being set, this block handles user error of invalid gradient proportions
								// not handled in validation that stops users going to next panels, which is the controlling logic
								// for us of what range values should lie between.
								aPercent = 100.0f - bPercent;
								cPercent = 0;
							}

							// All three sibling boxes are rewritten, which also sets their dirty
							// flags.
							aPrimeTextBox.Text = Convert.ToString(aPercent);
							cPrimeTextBox.Text = Convert.ToString(cPercent);
							dPrimeTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			bPrimeTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Same 2-line rule as the B box. In the gradient branch D takes what A, B and C leave: A
		/// 50, B 20, C 10 gives D 20. If C is too large and forceValidComposition is set, A becomes
		/// 100 minus C and B becomes 0.
		/// </summary>
		private void CPrimeTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!cPrimeTextChanged) return;
			cPrimeTextChanged = false;
			string error = "";

			if (cPrimeTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							cPercent = Convert.ToSingle(cPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							dPercent = Convert.ToSingle(dPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							if (aPercent < 0) aPercent = 0;

							aPrimeTextBox.Text = Convert.ToString(aPercent);
							break;
						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							cPercent = Convert.ToSingle(cPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							dPercent = 0;

							// For example, A 60, B 30, C 20 exceeds the 10 that is left, so D
							// stays 0.
							if (cPercent <= (100.0f - aPercent - bPercent))
							{
								dPercent = (100.0f - aPercent - bPercent) - cPercent;
							}
							else if (forceValidComposition)
							{
								// As aggregate has bomb proofing for invalid gradients, and assuming serious sanity issues with
								// non optional fields not being set, this block handles user error of invalid gradient proportions
								// not handled in validation that stops users going to next panels, which is the controlling logic
								// for us of what range values should lie between.
								aPercent = 100.0f - cPercent;
								bPercent = 0;

							}

							aPrimeTextBox.Text = Convert.ToString(aPercent);
							bPrimeTextBox.Text = Convert.ToString(bPercent);
							dPrimeTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			cPrimeTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Same 2-line rule as the B box. In the gradient branch D is kept as typed and A, B and C
		/// are rewritten, corrected only when forceValidComposition is set.
		/// </summary>
		private void DPrimeTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!dPrimeTextChanged) return;
			dPrimeTextChanged = false;
			string error = "";

			if (dPrimeTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							cPercent = Convert.ToSingle(cPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							dPercent = Convert.ToSingle(dPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							if (aPercent < 0) aPercent = 0;
							aPrimeTextBox.Text = Convert.ToString(aPercent);
							break;

						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							bPercent = Convert.ToSingle(bPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							cPercent = Convert.ToSingle(cPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);
							dPercent = Convert.ToSingle(dPrimeTextBox.Text, NumberFormatInfo.CurrentInfo);

							// As aggregate has bomb proofing for invalid gradients this bit isn't technically needed
							// But we'll have support users ringing help desks in anger, so we'll elect to make sure that
							// the other channels are adjusted to not overfill, and to make sure the A line is properly filled
							if (forceValidComposition)
							{
								// When D fits, A takes the remainder: B 10, C 10, D 20 gives A 60.
								// When D is too large, A becomes 100 minus D and B and C are
								// zeroed.
								if (dPercent <= (100.0f - aPercent - bPercent - cPercent))
								{
									aPercent = 100.0f - bPercent - cPercent - dPercent;
								}
								else
								{
									aPercent = 100.0f - dPercent;
									bPercent = 0;
									cPercent = 0;
								}
							}

							// Without the flag this writes A, B and C back with their own parsed
							// values, which only reformats them.
							aPrimeTextBox.Text = Convert.ToString(aPercent);
							bPrimeTextBox.Text = Convert.ToString(bPercent);
							cPrimeTextBox.Text = Convert.ToString(cPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			dPrimeTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Same dirty-flag scheme as the prime boxes, applied to the final-condition boxes.
		/// </summary>
		private void AFinalTextBox_TextChanged(object sender, EventArgs e)
		{
			aFinalTextChanged = true;
		}

		private void BFinalTextBox_TextChanged(object sender, EventArgs e)
		{
			bFinalTextChanged = true;
		}

		private void CFinalTextBox_TextChanged(object sender, EventArgs e)
		{
			cFinalTextChanged = true;
		}

		private void DFinalTextBox_TextChanged(object sender, EventArgs e)
		{
			dFinalTextChanged = true;
		}

		/// <summary>
		/// Final-condition counterpart of APrimeTextBox_Validating: in gradient mode B = 100 - A
		/// and C = D = 0, so A 90 gives B 10. Numbers here are parsed with the invariant format
		/// rather than the current culture.
		/// </summary>
		private void AFinalTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!aFinalTextChanged) return;
			aFinalTextChanged = false;
			string error = "";

			if (aFinalTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							break;

						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							bPercent = 100 - aPercent;
							cPercent = 0;
							dPercent = 0;
							bFinalTextBox.Text = Convert.ToString(bPercent);
							cFinalTextBox.Text = Convert.ToString(cPercent);
							dFinalTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			aFinalTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Matches BPrimeTextBox_Validating for the final boxes, including the zero floor on A in
		/// 2-line mode and the C remainder in gradient mode.
		/// </summary>
		private void BFinalTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!bFinalTextChanged) return;
			bFinalTextChanged = false;
			string error = "";

			if (bFinalTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							cPercent = Convert.ToSingle(cFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							dPercent = Convert.ToSingle(dFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							if (aPercent < 0) aPercent = 0;

							aFinalTextBox.Text = Convert.ToString(aPercent);
							break;
						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							cPercent = 0;
							dPercent = 0;

							if (bPercent <= (100.0f - aPercent))
							{
								cPercent = (100.0f - aPercent) - bPercent;
							}
							else if (forceValidComposition)
							{
								// As aggregate has bomb proofing for invalid gradients, and assuming serious sanity issues with
								// non optional fields not being set, this block handles user error of invalid gradient proportions
								// not handled in validation that stops users going to next panels, which is the controlling logic
								// for us of what range values should lie between.
								aPercent = 100.0f - bPercent;
								cPercent = 0;
							}

							aFinalTextBox.Text = Convert.ToString(aPercent);
							cFinalTextBox.Text = Convert.ToString(cPercent);
							dFinalTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			bFinalTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Matches CPrimeTextBox_Validating for the final boxes: D gets the remainder, so A 40, B
		/// 40, C 10 gives D 10.
		/// </summary>
		private void CFinalTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!cFinalTextChanged) return;
			cFinalTextChanged = false;
			string error = "";

			if (cFinalTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							cPercent = Convert.ToSingle(cFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							dPercent = Convert.ToSingle(dFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							if (aPercent < 0) aPercent = 0;

							aFinalTextBox.Text = Convert.ToString(aPercent);
							break;
						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							cPercent = Convert.ToSingle(cFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							dPercent = 0;

							if (cPercent <= (100.0f - aPercent - bPercent))
							{
								dPercent = (100.0f - aPercent - bPercent) - cPercent;
							}
							else if (forceValidComposition)
							{
								// As aggregate has bomb proofing for invalid gradients, and assuming serious sanity issues with
								// non optional fields not being set, this block handles user error of invalid gradient proportions
								// not handled in validation that stops users going to next panels, which is the controlling logic
								// for us of what range values should lie between.
								aPercent = 100.0f - cPercent;
								bPercent = 0;
							}

							aFinalTextBox.Text = Convert.ToString(aPercent);
							bFinalTextBox.Text = Convert.ToString(bPercent);
							dFinalTextBox.Text = Convert.ToString(dPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			cFinalTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Matches DPrimeTextBox_Validating for the final boxes. With forceValidComposition false,
		/// checking the total is left to StartButton_Click on a 160 server.
		/// </summary>
		private void DFinalTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (e.Cancel == true) return;

			if (!dFinalTextChanged) return;
			dFinalTextChanged = false;
			string error = "";

			if (dFinalTextBox.Text != "")
			{
				try
				{
					float aPercent;
					float bPercent;
					float cPercent;
					float dPercent;

					switch (AutoComplete.AutoCompleteMode)
					{
						case AutoComplete.AutoCompleteComposition.QSM2LineMode:
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							cPercent = Convert.ToSingle(cFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							dPercent = Convert.ToSingle(dFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							aPercent = (float)(100.0 - (bPercent + cPercent + dPercent));
							if (aPercent < 0) aPercent = 0;
							aFinalTextBox.Text = Convert.ToString(aPercent);
							break;

						case AutoComplete.AutoCompleteComposition.QSMSingleLineMode:
							// A line must always be 100% in Single line mode
							break;

						case AutoComplete.AutoCompleteComposition.QSMGradient:
						default:
							aPercent = Convert.ToSingle(aFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							bPercent = Convert.ToSingle(bFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							cPercent = Convert.ToSingle(cFinalTextBox.Text, NumberFormatInfo.InvariantInfo);
							dPercent = Convert.ToSingle(dFinalTextBox.Text, NumberFormatInfo.InvariantInfo);

							// As aggregate has bomb proofing for invalid gradients this bit isn't technically needed
							// But we'll have support users ringing help desks in anger, so we'll elect to make sure that
							// the other channels are adjusted to not overfill, and to make sure the A line is properly filled
							if (forceValidComposition)
							{
								if (dPercent <= (100.0f - aPercent - bPercent - cPercent))
								{
									aPercent = 100.0f - bPercent - cPercent - dPercent;
								}
								else
								{
									aPercent = 100.0f - dPercent;
									bPercent = 0;
									cPercent = 0;
								}
							}

							aFinalTextBox.Text = Convert.ToString(aPercent);
							bFinalTextBox.Text = Convert.ToString(bPercent);
							cFinalTextBox.Text = Convert.ToString(cPercent);

							break;
					}
				}

				catch (Exception error_exception)
				{
					e.Cancel = true;
					error = error_exception.Message;
					TraceLog.WriteException(error_exception);
				}
			}

			dFinalTextBox.errorProvider.SetError((Control)sender, error);
		}

		/// <summary>
		/// Opens context help; InitializeComponent hides the button that raises this.
		/// </summary>
		private void helpButton_Click(object sender, EventArgs e)
		{
			F1HelpFilter.ShowContextHelp();
		}
	}

#endregion Methods
}
#endregion

#pragma warning restore 1591
