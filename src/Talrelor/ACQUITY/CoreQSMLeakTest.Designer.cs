using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// A Leak Test for the Conductor Mixer.
	/// Puts the pump into a well defined state, and then measures the compression of the fluid
	/// at a set pressure.  Computes two numbers from the compression.
	/// </summary>
	public partial class CoreQSMLeakTest : DiagDialogBaseClass
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreQSMLeakTest));
			this.startStopButton = new ConsoleButton();
			this.runTimeCounter = new Talrelor.Controls.CounterControl();
			this.paramSolventGroupBox = new ConsoleGroupBox();
			this.paramSolventPrimeCheckBox = new ConsoleCheckBox();
			this.paramSolventDDropDown = new ConsoleDropdown();
			this.paramSolventCDropDown = new ConsoleDropdown();
			this.paramSolventBDropDown = new ConsoleDropdown();
			this.paramSolventADropDown = new ConsoleDropdown();
			this.paramSolventCRadioButton = new ConsoleRadioButton();
			this.paramSolventDRadioButton = new ConsoleRadioButton();
			this.paramSolventARadioButton = new ConsoleRadioButton();
			this.paramSolventBRadioButton = new ConsoleRadioButton();
			this.resultsPriExplanationLabel = new ConsoleLabel();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.paramPressureGroupBox = new ConsoleGroupBox();
			this.paramPressurePriValueLabel = new ConsoleLabel();
			this.paramPressurePriPsiLabel = new ConsoleLabel();
			this.paramPressureAccPsiLabel = new ConsoleLabel();
			this.paramPressureAccTextBox = new ConsoleTextBox();
			this.paramPressurePriLabel = new ConsoleLabel();
			this.paramPressureAccLabel = new ConsoleLabel();
			this.paramEndPointGroupBox = new ConsoleGroupBox();
			this.mixerPositionListLabel = new ConsoleLabel();
			this.mixersDropdown = new ConsoleDropdown();
			this.paramEndPointIncludeNeedleCheckBox = new ConsoleCheckBox();
			this.paramEndPointVentValveRadioButton = new ConsoleRadioButton();
			this.paramEndPointColumnRadioButton = new ConsoleRadioButton();
			this.resultsAccMaximumPressurePsiLabel = new ConsoleLabel();
			this.resultsAccCompressedVolumeUlLabel = new ConsoleLabel();
			this.resultsAccPercentOfStrokePercentLabel = new ConsoleLabel();
			this.resultsAccLeakRateNlMinLabel = new ConsoleLabel();
			this.resultsPriMaximumPressureLabel = new ConsoleLabel();
			this.resultsAccMaximumPressureLabel = new ConsoleLabel();
			this.resultsPriCompressedVolumeLabel = new ConsoleLabel();
			this.resultsAccCompressedVolumeLabel = new ConsoleLabel();
			this.resultsPriPercentOfStrokeLabel = new ConsoleLabel();
			this.resultsAccPercentOfStrokeLabel = new ConsoleLabel();
			this.resultsPriLeakRateLabel = new ConsoleLabel();
			this.resultsAccLeakRateLabel = new ConsoleLabel();
			this.resultsAccLabel = new ConsoleLabel();
			this.resultsPriLabel = new ConsoleLabel();
			this.resultsMaximumPressureLabel = new ConsoleLabel();
			this.resultsCompressedVolumeLabel = new ConsoleLabel();
			this.resultsPercentOfStrokeLabel = new ConsoleLabel();
			this.resultsLeakRateLabel = new ConsoleLabel();
			this.resultsAccExplanationLabel = new ConsoleLabel();
			this.statusAccLeakRateLabel = new ConsoleLabel();
			this.statusAccPressureLabel = new ConsoleLabel();
			this.statusPriLeakRateLabel = new ConsoleLabel();
			this.statusPriPressureLabel = new ConsoleLabel();
			this.statusLeakRateLabel = new ConsoleLabel();
			this.statusPressureLabel = new ConsoleLabel();
			this.statusPriLabel = new ConsoleLabel();
			this.statusAccLabel = new ConsoleLabel();
			this.runTimeLabel = new ConsoleLabel();
			this.closeButton = new ConsoleButton();
			this.resultsPrintButton = new ConsoleButton();
			this.tabControl = new ConsoleTabControl();
			this.parametersTab = new Crownwood.DotNetMagic.Controls.TabPage();
			this.paramRetriesEndLabel = new ConsoleLabel();
			this.paramRetriesTextBox = new ConsoleTextBox();
			this.paramRetriesBeginLabel = new ConsoleLabel();
			this.statusTab = new Crownwood.DotNetMagic.Controls.TabPage();
			this.statusPreviousResultValueLabel = new ConsoleLabel();
			this.statusTestAttemptValueLabel = new ConsoleLabel();
			this.statusPreviousResultLabel = new ConsoleLabel();
			this.statusTestAttemptLabel = new ConsoleLabel();
			this.QSMLeakTestPlot = new StatusPlot();
			this.resultsTab = new Crownwood.DotNetMagic.Controls.TabPage();
			this.resultsTestAttemptsLabel = new ConsoleLabel();
			this.resultsTestAttemptsValueLabel = new ConsoleLabel();
			this.resultsCompressionAttemptsLabel = new ConsoleLabel();
			this.resultsPriCompressionAttemptsLabel = new ConsoleLabel();
			this.resultsAccCompressionAttemptsLabel = new ConsoleLabel();
			this.resultsPriMaximumPressurePsiLabel = new ConsoleLabel();
			this.resultsPriCompressedVolumeUlLabel = new ConsoleLabel();
			this.resultsPriPercentOfStrokePercentLabel = new ConsoleLabel();
			this.resultsPriLeakRateNlMinLabel = new ConsoleLabel();
			this.resultsResultLabel = new ConsoleLabel();
			this.functionStateLabel = new ConsoleLabel();
			this.helpButton = new ConsoleButton();
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.runTimeCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventGroupBox)).BeginInit();
			this.paramSolventGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventPrimeCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventDDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventCDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventBDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventADropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventCRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventDRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventARadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventBRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriExplanationLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureGroupBox)).BeginInit();
			this.paramPressureGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriValueLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriPsiLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccPsiLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointGroupBox)).BeginInit();
			this.paramEndPointGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mixerPositionListLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mixersDropdown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointIncludeNeedleCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointVentValveRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointColumnRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccMaximumPressurePsiLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressedVolumeUlLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccPercentOfStrokePercentLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLeakRateNlMinLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriMaximumPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccMaximumPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressedVolumeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressedVolumeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriPercentOfStrokeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccPercentOfStrokeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsMaximumPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsCompressedVolumeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPercentOfStrokeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccExplanationLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLeakRateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPrintButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.parametersTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesEndLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesBeginLabel)).BeginInit();
			this.statusTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusPreviousResultValueLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusTestAttemptValueLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPreviousResultLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusTestAttemptLabel)).BeginInit();
			this.resultsTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultsTestAttemptsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsTestAttemptsValueLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsCompressionAttemptsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressionAttemptsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressionAttemptsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriMaximumPressurePsiLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressedVolumeUlLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriPercentOfStrokePercentLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLeakRateNlMinLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsResultLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.functionStateLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// startStopButton
			// 
			this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.startStopButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.startStopButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.startStopButton.ConsoleFontStyle = FontStyleType.AxisTick;
			this.startStopButton.Exclusive = false;
			this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.startStopButton.ForeColor = System.Drawing.Color.Black;
			this.startStopButton.HasError = false;
			this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.startStopButton, "startStopButton");
			this.startStopButton.Name = "startStopButton";
			this.startStopButton.Offline = false;
			this.startStopButton.TabIndex = 3;
			this.startStopButton.ToolTip = "";
			this.startStopButton.UseVisualStyleBackColor = false;
			// 
			// runTimeCounter
			// 
			this.runTimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
			this.runTimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
			this.runTimeCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.runTimeCounter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.runTimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.runTimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
			this.runTimeCounter.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.runTimeCounter.ConsoleFontStyle = FontStyleType.MessageBoxBody;
			this.runTimeCounter.CounterHeight = 20;
			this.runTimeCounter.CounterY = 1;
			this.runTimeCounter.DecimalPlaces = ((System.Byte)(1));
			this.runTimeCounter.EnableThumbDragging = false;
			this.runTimeCounter.EnableWarningPoint = false;
			this.runTimeCounter.Exclusive = false;
			this.runTimeCounter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.runTimeCounter.ForeColor = System.Drawing.Color.Navy;
			this.runTimeCounter.IsWaste = false;
			resources.ApplyResources(this.runTimeCounter, "runTimeCounter");
			this.runTimeCounter.Maximum = 100;
			this.runTimeCounter.Minimum = 0;
			this.runTimeCounter.Name = "runTimeCounter";
			this.runTimeCounter.Offline = false;
			this.runTimeCounter.SetPoint = 100;
			this.runTimeCounter.SetWarningPointColor = System.Drawing.Color.Green;
			this.runTimeCounter.ShowExtents = true;
			this.runTimeCounter.ShowMaximum = true;
			this.runTimeCounter.ShowMinimum = true;
			this.runTimeCounter.ShowSetPointLine = true;
			this.runTimeCounter.ShowTickMarks = false;
			this.runTimeCounter.ShowWarningPointLine = false;
			this.runTimeCounter.TabIndex = 1;
			this.runTimeCounter.Unbounded = true;
			this.runTimeCounter.Value = 0;
			this.runTimeCounter.WarningPoint = 90;
			// 
			// paramSolventGroupBox
			// 
			this.paramSolventGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventGroupBox.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventGroupBox.ConsoleFontStyle = FontStyleType.GroupName;
			this.paramSolventGroupBox.Controls.Add(this.paramSolventPrimeCheckBox);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventDDropDown);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventCDropDown);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventBDropDown);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventADropDown);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventCRadioButton);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventDRadioButton);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventARadioButton);
			this.paramSolventGroupBox.Controls.Add(this.paramSolventBRadioButton);
			this.paramSolventGroupBox.Exclusive = false;
			this.paramSolventGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventGroupBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.paramSolventGroupBox, "paramSolventGroupBox");
			this.paramSolventGroupBox.Name = "paramSolventGroupBox";
			this.paramSolventGroupBox.Offline = false;
			this.paramSolventGroupBox.TabIndex = 1;
			this.paramSolventGroupBox.TabStop = false;
			this.paramSolventGroupBox.ToolTip = "";
			// 
			// paramSolventPrimeCheckBox
			// 
			this.paramSolventPrimeCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventPrimeCheckBox.Checked = true;
			this.paramSolventPrimeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.paramSolventPrimeCheckBox.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventPrimeCheckBox.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramSolventPrimeCheckBox.Exclusive = false;
			this.paramSolventPrimeCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventPrimeCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventPrimeCheckBox.HasError = false;
			this.paramSolventPrimeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramSolventPrimeCheckBox, "paramSolventPrimeCheckBox");
			this.paramSolventPrimeCheckBox.Name = "paramSolventPrimeCheckBox";
			this.paramSolventPrimeCheckBox.Offline = false;
			this.paramSolventPrimeCheckBox.TabIndex = 8;
			this.paramSolventPrimeCheckBox.ToolTip = "";
			this.paramSolventPrimeCheckBox.UseVisualStyleBackColor = false;
			// 
			// paramSolventDDropDown
			// 
			this.paramSolventDDropDown.BackColor = System.Drawing.Color.White;
			this.paramSolventDDropDown.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramSolventDDropDown.ConsoleFontStyle = FontStyleType.Title;
			this.paramSolventDDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paramSolventDDropDown.Enabled = false;
			this.paramSolventDDropDown.Exclusive = false;
			this.paramSolventDDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramSolventDDropDown.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventDDropDown.HasError = false;
			this.paramSolventDDropDown.Images = null;
			this.paramSolventDDropDown.ItemHeight = 13;
			resources.ApplyResources(this.paramSolventDDropDown, "paramSolventDDropDown");
			this.paramSolventDDropDown.Name = "paramSolventDDropDown";
			this.paramSolventDDropDown.Offline = false;
			this.paramSolventDDropDown.TabIndex = 7;
			this.paramSolventDDropDown.ToolTip = "";
			this.paramSolventDDropDown.Visible = false;
			// 
			// paramSolventCDropDown
			// 
			this.paramSolventCDropDown.BackColor = System.Drawing.Color.White;
			this.paramSolventCDropDown.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramSolventCDropDown.ConsoleFontStyle = FontStyleType.Title;
			this.paramSolventCDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paramSolventCDropDown.Enabled = false;
			this.paramSolventCDropDown.Exclusive = false;
			this.paramSolventCDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramSolventCDropDown.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventCDropDown.HasError = false;
			this.paramSolventCDropDown.Images = null;
			this.paramSolventCDropDown.ItemHeight = 13;
			resources.ApplyResources(this.paramSolventCDropDown, "paramSolventCDropDown");
			this.paramSolventCDropDown.Name = "paramSolventCDropDown";
			this.paramSolventCDropDown.Offline = false;
			this.paramSolventCDropDown.TabIndex = 6;
			this.paramSolventCDropDown.ToolTip = "";
			this.paramSolventCDropDown.Visible = false;
			// 
			// paramSolventBDropDown
			// 
			this.paramSolventBDropDown.BackColor = System.Drawing.Color.White;
			this.paramSolventBDropDown.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramSolventBDropDown.ConsoleFontStyle = FontStyleType.Title;
			this.paramSolventBDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paramSolventBDropDown.Enabled = false;
			this.paramSolventBDropDown.Exclusive = false;
			this.paramSolventBDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramSolventBDropDown.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventBDropDown.HasError = false;
			this.paramSolventBDropDown.Images = null;
			this.paramSolventBDropDown.ItemHeight = 13;
			resources.ApplyResources(this.paramSolventBDropDown, "paramSolventBDropDown");
			this.paramSolventBDropDown.Name = "paramSolventBDropDown";
			this.paramSolventBDropDown.Offline = false;
			this.paramSolventBDropDown.TabIndex = 5;
			this.paramSolventBDropDown.ToolTip = "";
			this.paramSolventBDropDown.Visible = false;
			// 
			// paramSolventADropDown
			// 
			this.paramSolventADropDown.BackColor = System.Drawing.Color.White;
			this.paramSolventADropDown.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramSolventADropDown.ConsoleFontStyle = FontStyleType.Title;
			this.paramSolventADropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paramSolventADropDown.Enabled = false;
			this.paramSolventADropDown.Exclusive = false;
			this.paramSolventADropDown.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramSolventADropDown.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventADropDown.HasError = false;
			this.paramSolventADropDown.Images = null;
			this.paramSolventADropDown.ItemHeight = 13;
			resources.ApplyResources(this.paramSolventADropDown, "paramSolventADropDown");
			this.paramSolventADropDown.Name = "paramSolventADropDown";
			this.paramSolventADropDown.Offline = false;
			this.paramSolventADropDown.TabIndex = 4;
			this.paramSolventADropDown.ToolTip = "";
			this.paramSolventADropDown.Visible = false;
			// 
			// paramSolventCRadioButton
			// 
			this.paramSolventCRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventCRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramSolventCRadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventCRadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramSolventCRadioButton.Exclusive = false;
			this.paramSolventCRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventCRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventCRadioButton.HasError = false;
			this.paramSolventCRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramSolventCRadioButton, "paramSolventCRadioButton");
			this.paramSolventCRadioButton.Name = "paramSolventCRadioButton";
			this.paramSolventCRadioButton.Offline = false;
			this.paramSolventCRadioButton.TabIndex = 2;
			this.paramSolventCRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.paramSolventCRadioButton.ToolTip = "";
			this.paramSolventCRadioButton.UseVisualStyleBackColor = false;
			this.paramSolventCRadioButton.CheckedChanged += new System.EventHandler(this.paramSolventCRadioButton_CheckedChanged);
			// 
			// paramSolventDRadioButton
			// 
			this.paramSolventDRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventDRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramSolventDRadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventDRadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramSolventDRadioButton.Exclusive = false;
			this.paramSolventDRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventDRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventDRadioButton.HasError = false;
			this.paramSolventDRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramSolventDRadioButton, "paramSolventDRadioButton");
			this.paramSolventDRadioButton.Name = "paramSolventDRadioButton";
			this.paramSolventDRadioButton.Offline = false;
			this.paramSolventDRadioButton.TabIndex = 3;
			this.paramSolventDRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.paramSolventDRadioButton.ToolTip = "";
			this.paramSolventDRadioButton.UseVisualStyleBackColor = false;
			this.paramSolventDRadioButton.CheckedChanged += new System.EventHandler(this.paramSolventDRadioButton_CheckedChanged);
			// 
			// paramSolventARadioButton
			// 
			this.paramSolventARadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventARadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramSolventARadioButton.Checked = true;
			this.paramSolventARadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventARadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramSolventARadioButton.Exclusive = false;
			this.paramSolventARadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventARadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventARadioButton.HasError = false;
			this.paramSolventARadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramSolventARadioButton, "paramSolventARadioButton");
			this.paramSolventARadioButton.Name = "paramSolventARadioButton";
			this.paramSolventARadioButton.Offline = false;
			this.paramSolventARadioButton.TabIndex = 0;
			this.paramSolventARadioButton.TabStop = true;
			this.paramSolventARadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.paramSolventARadioButton.ToolTip = "";
			this.paramSolventARadioButton.UseVisualStyleBackColor = false;
			this.paramSolventARadioButton.CheckedChanged += new System.EventHandler(this.paramSolventARadioButton_CheckedChanged);
			// 
			// paramSolventBRadioButton
			// 
			this.paramSolventBRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramSolventBRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramSolventBRadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramSolventBRadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramSolventBRadioButton.Exclusive = false;
			this.paramSolventBRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramSolventBRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramSolventBRadioButton.HasError = false;
			this.paramSolventBRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramSolventBRadioButton, "paramSolventBRadioButton");
			this.paramSolventBRadioButton.Name = "paramSolventBRadioButton";
			this.paramSolventBRadioButton.Offline = false;
			this.paramSolventBRadioButton.TabIndex = 1;
			this.paramSolventBRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.paramSolventBRadioButton.ToolTip = "";
			this.paramSolventBRadioButton.UseVisualStyleBackColor = false;
			this.paramSolventBRadioButton.CheckedChanged += new System.EventHandler(this.paramSolventBRadioButton_CheckedChanged);
			// 
			// resultsPriExplanationLabel
			// 
			this.resultsPriExplanationLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriExplanationLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriExplanationLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.resultsPriExplanationLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriExplanationLabel.DecimalPlaces = -1;
			this.resultsPriExplanationLabel.Exclusive = false;
			this.resultsPriExplanationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.resultsPriExplanationLabel.ForeColor = System.Drawing.Color.Navy;
			this.resultsPriExplanationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultsPriExplanationLabel, "resultsPriExplanationLabel");
			this.resultsPriExplanationLabel.Name = "resultsPriExplanationLabel";
			this.resultsPriExplanationLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriExplanationLabel.Offline = false;
			this.resultsPriExplanationLabel.TabIndex = 4;
			this.resultsPriExplanationLabel.WordWrap = true;
			// 
			// paramPressureGroupBox
			// 
			this.paramPressureGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramPressureGroupBox.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramPressureGroupBox.ConsoleFontStyle = FontStyleType.GroupName;
			this.paramPressureGroupBox.Controls.Add(this.paramPressurePriValueLabel);
			this.paramPressureGroupBox.Controls.Add(this.paramPressurePriPsiLabel);
			this.paramPressureGroupBox.Controls.Add(this.paramPressureAccPsiLabel);
			this.paramPressureGroupBox.Controls.Add(this.paramPressureAccTextBox);
			this.paramPressureGroupBox.Controls.Add(this.paramPressurePriLabel);
			this.paramPressureGroupBox.Controls.Add(this.paramPressureAccLabel);
			this.paramPressureGroupBox.Exclusive = false;
			this.paramPressureGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressureGroupBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.paramPressureGroupBox, "paramPressureGroupBox");
			this.paramPressureGroupBox.Name = "paramPressureGroupBox";
			this.paramPressureGroupBox.Offline = false;
			this.paramPressureGroupBox.TabIndex = 0;
			this.paramPressureGroupBox.TabStop = false;
			this.paramPressureGroupBox.ToolTip = "";
			// 
			// paramPressurePriValueLabel
			// 
			this.paramPressurePriValueLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.paramPressurePriValueLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.paramPressurePriValueLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramPressurePriValueLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.paramPressurePriValueLabel.DecimalPlaces = ((System.Byte)(0));
			this.paramPressurePriValueLabel.Exclusive = false;
			this.paramPressurePriValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressurePriValueLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramPressurePriValueLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramPressurePriValueLabel, "paramPressurePriValueLabel");
			this.paramPressurePriValueLabel.Name = "paramPressurePriValueLabel";
			this.paramPressurePriValueLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramPressurePriValueLabel.Offline = false;
			this.paramPressurePriValueLabel.TabIndex = 4;
			this.paramPressurePriValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.paramPressurePriValueLabel.WordWrap = false;
			// 
			// paramPressurePriPsiLabel
			// 
			this.paramPressurePriPsiLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramPressurePriPsiLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramPressurePriPsiLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramPressurePriPsiLabel.DecimalPlaces = -1;
			this.paramPressurePriPsiLabel.Exclusive = false;
			this.paramPressurePriPsiLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressurePriPsiLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramPressurePriPsiLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramPressurePriPsiLabel, "paramPressurePriPsiLabel");
			this.paramPressurePriPsiLabel.Name = "paramPressurePriPsiLabel";
			this.paramPressurePriPsiLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramPressurePriPsiLabel.Offline = false;
			this.paramPressurePriPsiLabel.TabIndex = 5;
			this.paramPressurePriPsiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.paramPressurePriPsiLabel.WordWrap = false;
			// 
			// paramPressureAccPsiLabel
			// 
			this.paramPressureAccPsiLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramPressureAccPsiLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramPressureAccPsiLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramPressureAccPsiLabel.DecimalPlaces = -1;
			this.paramPressureAccPsiLabel.Exclusive = false;
			this.paramPressureAccPsiLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressureAccPsiLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramPressureAccPsiLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramPressureAccPsiLabel, "paramPressureAccPsiLabel");
			this.paramPressureAccPsiLabel.Name = "paramPressureAccPsiLabel";
			this.paramPressureAccPsiLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramPressureAccPsiLabel.Offline = false;
			this.paramPressureAccPsiLabel.TabIndex = 2;
			this.paramPressureAccPsiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.paramPressureAccPsiLabel.WordWrap = false;
			// 
			// paramPressureAccTextBox
			// 
			this.paramPressureAccTextBox.BackColor = System.Drawing.Color.White;
			this.paramPressureAccTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paramPressureAccTextBox.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramPressureAccTextBox.ConsoleFontStyle = FontStyleType.Title;
			this.paramPressureAccTextBox.DecimalPlaces = ((System.Byte)(0));
			this.paramPressureAccTextBox.Exclusive = false;
			this.paramPressureAccTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramPressureAccTextBox.ForeColor = System.Drawing.Color.Navy;
			this.paramPressureAccTextBox.HasError = false;
			this.paramPressureAccTextBox.InitializationType = ConsoleTextBox.InitializationTypeEnum.Doubles;
			this.paramPressureAccTextBox.InvariantText = "9000";
			resources.ApplyResources(this.paramPressureAccTextBox, "paramPressureAccTextBox");
			this.paramPressureAccTextBox.Maximum = 9000F;
			this.paramPressureAccTextBox.Minimum = 3000F;
			this.paramPressureAccTextBox.Name = "paramPressureAccTextBox";
			this.paramPressureAccTextBox.OffIsZero = false;
			this.paramPressureAccTextBox.Offline = false;
			this.paramPressureAccTextBox.TabIndex = 1;
			this.paramPressureAccTextBox.ToolTip = null;
			this.paramPressureAccTextBox.ValidationElement = "";
			this.paramPressureAccTextBox.ValidationSchema = "";
			this.paramPressureAccTextBox.ValidationXPath = null;
			this.paramPressureAccTextBox.Value = 9000F;
			this.paramPressureAccTextBox.TextChanged += new System.EventHandler(this.paramPressureAccTextBox_TextChanged);
			// 
			// paramPressurePriLabel
			// 
			this.paramPressurePriLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramPressurePriLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramPressurePriLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramPressurePriLabel.DecimalPlaces = -1;
			this.paramPressurePriLabel.Exclusive = false;
			this.paramPressurePriLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressurePriLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramPressurePriLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramPressurePriLabel, "paramPressurePriLabel");
			this.paramPressurePriLabel.Name = "paramPressurePriLabel";
			this.paramPressurePriLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramPressurePriLabel.Offline = false;
			this.paramPressurePriLabel.TabIndex = 3;
			this.paramPressurePriLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramPressurePriLabel.WordWrap = false;
			// 
			// paramPressureAccLabel
			// 
			this.paramPressureAccLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramPressureAccLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramPressureAccLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramPressureAccLabel.DecimalPlaces = -1;
			this.paramPressureAccLabel.Exclusive = false;
			this.paramPressureAccLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramPressureAccLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramPressureAccLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramPressureAccLabel, "paramPressureAccLabel");
			this.paramPressureAccLabel.Name = "paramPressureAccLabel";
			this.paramPressureAccLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramPressureAccLabel.Offline = false;
			this.paramPressureAccLabel.TabIndex = 0;
			this.paramPressureAccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramPressureAccLabel.WordWrap = false;
			// 
			// paramEndPointGroupBox
			// 
			this.paramEndPointGroupBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramEndPointGroupBox.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramEndPointGroupBox.ConsoleFontStyle = FontStyleType.GroupName;
			this.paramEndPointGroupBox.Controls.Add(this.mixerPositionListLabel);
			this.paramEndPointGroupBox.Controls.Add(this.mixersDropdown);
			this.paramEndPointGroupBox.Controls.Add(this.paramEndPointIncludeNeedleCheckBox);
			this.paramEndPointGroupBox.Controls.Add(this.paramEndPointVentValveRadioButton);
			this.paramEndPointGroupBox.Controls.Add(this.paramEndPointColumnRadioButton);
			this.paramEndPointGroupBox.Exclusive = false;
			this.paramEndPointGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramEndPointGroupBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.paramEndPointGroupBox, "paramEndPointGroupBox");
			this.paramEndPointGroupBox.Name = "paramEndPointGroupBox";
			this.paramEndPointGroupBox.Offline = false;
			this.paramEndPointGroupBox.TabIndex = 2;
			this.paramEndPointGroupBox.TabStop = false;
			this.paramEndPointGroupBox.ToolTip = "";
			// 
			// mixerPositionListLabel
			// 
			this.mixerPositionListLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.mixerPositionListLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.mixerPositionListLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.mixerPositionListLabel.DecimalPlaces = -1;
			this.mixerPositionListLabel.Exclusive = false;
			this.mixerPositionListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mixerPositionListLabel.ForeColor = System.Drawing.Color.Navy;
			this.mixerPositionListLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.mixerPositionListLabel, "mixerPositionListLabel");
			this.mixerPositionListLabel.Name = "mixerPositionListLabel";
			this.mixerPositionListLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.mixerPositionListLabel.Offline = false;
			this.mixerPositionListLabel.TabIndex = 11;
			this.mixerPositionListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mixerPositionListLabel.WordWrap = false;
			// 
			// mixersDropdown
			// 
			this.mixersDropdown.BackColor = System.Drawing.Color.White;
			this.mixersDropdown.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.mixersDropdown.ConsoleFontStyle = FontStyleType.Title;
			this.mixersDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mixersDropdown.Enabled = false;
			this.mixersDropdown.Exclusive = false;
			this.mixersDropdown.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.mixersDropdown.ForeColor = System.Drawing.Color.Navy;
			this.mixersDropdown.HasError = false;
			this.mixersDropdown.Images = null;
			this.mixersDropdown.ItemHeight = 13;
			resources.ApplyResources(this.mixersDropdown, "mixersDropdown");
			this.mixersDropdown.Name = "mixersDropdown";
			this.mixersDropdown.Offline = false;
			this.mixersDropdown.TabIndex = 10;
			this.mixersDropdown.ToolTip = "";
			// 
			// paramEndPointIncludeNeedleCheckBox
			// 
			this.paramEndPointIncludeNeedleCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramEndPointIncludeNeedleCheckBox.Checked = true;
			this.paramEndPointIncludeNeedleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.paramEndPointIncludeNeedleCheckBox.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramEndPointIncludeNeedleCheckBox.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramEndPointIncludeNeedleCheckBox.Exclusive = false;
			this.paramEndPointIncludeNeedleCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramEndPointIncludeNeedleCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.paramEndPointIncludeNeedleCheckBox.HasError = false;
			this.paramEndPointIncludeNeedleCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramEndPointIncludeNeedleCheckBox, "paramEndPointIncludeNeedleCheckBox");
			this.paramEndPointIncludeNeedleCheckBox.Name = "paramEndPointIncludeNeedleCheckBox";
			this.paramEndPointIncludeNeedleCheckBox.Offline = false;
			this.paramEndPointIncludeNeedleCheckBox.TabIndex = 9;
			this.paramEndPointIncludeNeedleCheckBox.ToolTip = "";
			this.paramEndPointIncludeNeedleCheckBox.UseVisualStyleBackColor = false;
			// 
			// paramEndPointVentValveRadioButton
			// 
			this.paramEndPointVentValveRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramEndPointVentValveRadioButton.Checked = true;
			this.paramEndPointVentValveRadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramEndPointVentValveRadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramEndPointVentValveRadioButton.Exclusive = false;
			this.paramEndPointVentValveRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramEndPointVentValveRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramEndPointVentValveRadioButton.HasError = false;
			this.paramEndPointVentValveRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramEndPointVentValveRadioButton, "paramEndPointVentValveRadioButton");
			this.paramEndPointVentValveRadioButton.Name = "paramEndPointVentValveRadioButton";
			this.paramEndPointVentValveRadioButton.Offline = false;
			this.paramEndPointVentValveRadioButton.TabIndex = 0;
			this.paramEndPointVentValveRadioButton.TabStop = true;
			this.paramEndPointVentValveRadioButton.ToolTip = "";
			this.paramEndPointVentValveRadioButton.UseVisualStyleBackColor = false;
			// 
			// paramEndPointColumnRadioButton
			// 
			this.paramEndPointColumnRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramEndPointColumnRadioButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramEndPointColumnRadioButton.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramEndPointColumnRadioButton.Exclusive = false;
			this.paramEndPointColumnRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramEndPointColumnRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.paramEndPointColumnRadioButton.HasError = false;
			this.paramEndPointColumnRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramEndPointColumnRadioButton, "paramEndPointColumnRadioButton");
			this.paramEndPointColumnRadioButton.Name = "paramEndPointColumnRadioButton";
			this.paramEndPointColumnRadioButton.Offline = false;
			this.paramEndPointColumnRadioButton.TabIndex = 1;
			this.paramEndPointColumnRadioButton.ToolTip = "";
			this.paramEndPointColumnRadioButton.UseVisualStyleBackColor = false;
			this.paramEndPointColumnRadioButton.CheckedChanged += new System.EventHandler(this.paramEndPointColumnRadioButton_CheckedChanged);
			// 
			// resultsAccMaximumPressurePsiLabel
			// 
			this.resultsAccMaximumPressurePsiLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsAccMaximumPressurePsiLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsAccMaximumPressurePsiLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsAccMaximumPressurePsiLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccMaximumPressurePsiLabel.DecimalPlaces = -1;
			this.resultsAccMaximumPressurePsiLabel.Exclusive = false;
			this.resultsAccMaximumPressurePsiLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsAccMaximumPressurePsiLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsAccMaximumPressurePsiLabel, "resultsAccMaximumPressurePsiLabel");
			this.resultsAccMaximumPressurePsiLabel.Name = "resultsAccMaximumPressurePsiLabel";
			this.resultsAccMaximumPressurePsiLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccMaximumPressurePsiLabel.Offline = false;
			this.resultsAccMaximumPressurePsiLabel.TabIndex = 12;
			this.resultsAccMaximumPressurePsiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsAccMaximumPressurePsiLabel.WordWrap = false;
			// 
			// resultsAccCompressedVolumeUlLabel
			// 
			this.resultsAccCompressedVolumeUlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsAccCompressedVolumeUlLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsAccCompressedVolumeUlLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsAccCompressedVolumeUlLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccCompressedVolumeUlLabel.DecimalPlaces = -1;
			this.resultsAccCompressedVolumeUlLabel.Exclusive = false;
			this.resultsAccCompressedVolumeUlLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsAccCompressedVolumeUlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsAccCompressedVolumeUlLabel, "resultsAccCompressedVolumeUlLabel");
			this.resultsAccCompressedVolumeUlLabel.Name = "resultsAccCompressedVolumeUlLabel";
			this.resultsAccCompressedVolumeUlLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccCompressedVolumeUlLabel.Offline = false;
			this.resultsAccCompressedVolumeUlLabel.TabIndex = 22;
			this.resultsAccCompressedVolumeUlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsAccCompressedVolumeUlLabel.WordWrap = false;
			// 
			// resultsAccPercentOfStrokePercentLabel
			// 
			this.resultsAccPercentOfStrokePercentLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsAccPercentOfStrokePercentLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsAccPercentOfStrokePercentLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsAccPercentOfStrokePercentLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccPercentOfStrokePercentLabel.DecimalPlaces = -1;
			this.resultsAccPercentOfStrokePercentLabel.Exclusive = false;
			this.resultsAccPercentOfStrokePercentLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsAccPercentOfStrokePercentLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsAccPercentOfStrokePercentLabel, "resultsAccPercentOfStrokePercentLabel");
			this.resultsAccPercentOfStrokePercentLabel.Name = "resultsAccPercentOfStrokePercentLabel";
			this.resultsAccPercentOfStrokePercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccPercentOfStrokePercentLabel.Offline = false;
			this.resultsAccPercentOfStrokePercentLabel.TabIndex = 19;
			this.resultsAccPercentOfStrokePercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsAccPercentOfStrokePercentLabel.WordWrap = false;
			// 
			// resultsAccLeakRateNlMinLabel
			// 
			this.resultsAccLeakRateNlMinLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsAccLeakRateNlMinLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsAccLeakRateNlMinLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsAccLeakRateNlMinLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccLeakRateNlMinLabel.DecimalPlaces = -1;
			this.resultsAccLeakRateNlMinLabel.Exclusive = false;
			this.resultsAccLeakRateNlMinLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsAccLeakRateNlMinLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsAccLeakRateNlMinLabel, "resultsAccLeakRateNlMinLabel");
			this.resultsAccLeakRateNlMinLabel.Name = "resultsAccLeakRateNlMinLabel";
			this.resultsAccLeakRateNlMinLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccLeakRateNlMinLabel.Offline = false;
			this.resultsAccLeakRateNlMinLabel.TabIndex = 7;
			this.resultsAccLeakRateNlMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsAccLeakRateNlMinLabel.WordWrap = false;
			// 
			// resultsPriMaximumPressureLabel
			// 
			this.resultsPriMaximumPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriMaximumPressureLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriMaximumPressureLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsPriMaximumPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriMaximumPressureLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsPriMaximumPressureLabel.Exclusive = false;
			this.resultsPriMaximumPressureLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsPriMaximumPressureLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPriMaximumPressureLabel, "resultsPriMaximumPressureLabel");
			this.resultsPriMaximumPressureLabel.Name = "resultsPriMaximumPressureLabel";
			this.resultsPriMaximumPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriMaximumPressureLabel.Offline = false;
			this.resultsPriMaximumPressureLabel.TabIndex = 13;
			this.resultsPriMaximumPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriMaximumPressureLabel.WordWrap = false;
			// 
			// resultsAccMaximumPressureLabel
			// 
			this.resultsAccMaximumPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccMaximumPressureLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccMaximumPressureLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsAccMaximumPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccMaximumPressureLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsAccMaximumPressureLabel.Exclusive = false;
			this.resultsAccMaximumPressureLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsAccMaximumPressureLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsAccMaximumPressureLabel, "resultsAccMaximumPressureLabel");
			this.resultsAccMaximumPressureLabel.Name = "resultsAccMaximumPressureLabel";
			this.resultsAccMaximumPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccMaximumPressureLabel.Offline = false;
			this.resultsAccMaximumPressureLabel.TabIndex = 11;
			this.resultsAccMaximumPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccMaximumPressureLabel.WordWrap = false;
			// 
			// resultsPriCompressedVolumeLabel
			// 
			this.resultsPriCompressedVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriCompressedVolumeLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriCompressedVolumeLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsPriCompressedVolumeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriCompressedVolumeLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsPriCompressedVolumeLabel.Exclusive = false;
			this.resultsPriCompressedVolumeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsPriCompressedVolumeLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPriCompressedVolumeLabel, "resultsPriCompressedVolumeLabel");
			this.resultsPriCompressedVolumeLabel.Name = "resultsPriCompressedVolumeLabel";
			this.resultsPriCompressedVolumeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriCompressedVolumeLabel.Offline = false;
			this.resultsPriCompressedVolumeLabel.TabIndex = 23;
			this.resultsPriCompressedVolumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriCompressedVolumeLabel.WordWrap = false;
			// 
			// resultsAccCompressedVolumeLabel
			// 
			this.resultsAccCompressedVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccCompressedVolumeLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccCompressedVolumeLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsAccCompressedVolumeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccCompressedVolumeLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsAccCompressedVolumeLabel.Exclusive = false;
			this.resultsAccCompressedVolumeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsAccCompressedVolumeLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsAccCompressedVolumeLabel, "resultsAccCompressedVolumeLabel");
			this.resultsAccCompressedVolumeLabel.Name = "resultsAccCompressedVolumeLabel";
			this.resultsAccCompressedVolumeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccCompressedVolumeLabel.Offline = false;
			this.resultsAccCompressedVolumeLabel.TabIndex = 21;
			this.resultsAccCompressedVolumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccCompressedVolumeLabel.WordWrap = false;
			// 
			// resultsPriPercentOfStrokeLabel
			// 
			this.resultsPriPercentOfStrokeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriPercentOfStrokeLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriPercentOfStrokeLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsPriPercentOfStrokeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriPercentOfStrokeLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsPriPercentOfStrokeLabel.Exclusive = false;
			this.resultsPriPercentOfStrokeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsPriPercentOfStrokeLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPriPercentOfStrokeLabel, "resultsPriPercentOfStrokeLabel");
			this.resultsPriPercentOfStrokeLabel.Name = "resultsPriPercentOfStrokeLabel";
			this.resultsPriPercentOfStrokeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriPercentOfStrokeLabel.Offline = false;
			this.resultsPriPercentOfStrokeLabel.TabIndex = 18;
			this.resultsPriPercentOfStrokeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriPercentOfStrokeLabel.WordWrap = false;
			// 
			// resultsAccPercentOfStrokeLabel
			// 
			this.resultsAccPercentOfStrokeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccPercentOfStrokeLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccPercentOfStrokeLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsAccPercentOfStrokeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccPercentOfStrokeLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsAccPercentOfStrokeLabel.Exclusive = false;
			this.resultsAccPercentOfStrokeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsAccPercentOfStrokeLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsAccPercentOfStrokeLabel, "resultsAccPercentOfStrokeLabel");
			this.resultsAccPercentOfStrokeLabel.Name = "resultsAccPercentOfStrokeLabel";
			this.resultsAccPercentOfStrokeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccPercentOfStrokeLabel.Offline = false;
			this.resultsAccPercentOfStrokeLabel.TabIndex = 16;
			this.resultsAccPercentOfStrokeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccPercentOfStrokeLabel.WordWrap = false;
			// 
			// resultsPriLeakRateLabel
			// 
			this.resultsPriLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriLeakRateLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsPriLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriLeakRateLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsPriLeakRateLabel.Exclusive = false;
			this.resultsPriLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsPriLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPriLeakRateLabel, "resultsPriLeakRateLabel");
			this.resultsPriLeakRateLabel.Name = "resultsPriLeakRateLabel";
			this.resultsPriLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriLeakRateLabel.Offline = false;
			this.resultsPriLeakRateLabel.TabIndex = 8;
			this.resultsPriLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriLeakRateLabel.WordWrap = false;
			// 
			// resultsAccLeakRateLabel
			// 
			this.resultsAccLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccLeakRateLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsAccLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccLeakRateLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsAccLeakRateLabel.Exclusive = false;
			this.resultsAccLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsAccLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsAccLeakRateLabel, "resultsAccLeakRateLabel");
			this.resultsAccLeakRateLabel.Name = "resultsAccLeakRateLabel";
			this.resultsAccLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccLeakRateLabel.Offline = false;
			this.resultsAccLeakRateLabel.TabIndex = 6;
			this.resultsAccLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccLeakRateLabel.WordWrap = false;
			// 
			// resultsAccLabel
			// 
			this.resultsAccLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsAccLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsAccLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsAccLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccLabel.DecimalPlaces = -1;
			this.resultsAccLabel.Exclusive = false;
			this.resultsAccLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsAccLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsAccLabel, "resultsAccLabel");
			this.resultsAccLabel.Name = "resultsAccLabel";
			this.resultsAccLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccLabel.Offline = false;
			this.resultsAccLabel.TabIndex = 0;
			this.resultsAccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccLabel.WordWrap = false;
			// 
			// resultsPriLabel
			// 
			this.resultsPriLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPriLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPriLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPriLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriLabel.DecimalPlaces = -1;
			this.resultsPriLabel.Exclusive = false;
			this.resultsPriLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPriLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPriLabel, "resultsPriLabel");
			this.resultsPriLabel.Name = "resultsPriLabel";
			this.resultsPriLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriLabel.Offline = false;
			this.resultsPriLabel.TabIndex = 1;
			this.resultsPriLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriLabel.WordWrap = false;
			// 
			// resultsMaximumPressureLabel
			// 
			this.resultsMaximumPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsMaximumPressureLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsMaximumPressureLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsMaximumPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsMaximumPressureLabel.DecimalPlaces = -1;
			this.resultsMaximumPressureLabel.Exclusive = false;
			this.resultsMaximumPressureLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsMaximumPressureLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsMaximumPressureLabel, "resultsMaximumPressureLabel");
			this.resultsMaximumPressureLabel.Name = "resultsMaximumPressureLabel";
			this.resultsMaximumPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsMaximumPressureLabel.Offline = false;
			this.resultsMaximumPressureLabel.TabIndex = 10;
			this.resultsMaximumPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsMaximumPressureLabel.WordWrap = false;
			// 
			// resultsCompressedVolumeLabel
			// 
			this.resultsCompressedVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsCompressedVolumeLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsCompressedVolumeLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsCompressedVolumeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsCompressedVolumeLabel.DecimalPlaces = -1;
			this.resultsCompressedVolumeLabel.Exclusive = false;
			this.resultsCompressedVolumeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsCompressedVolumeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsCompressedVolumeLabel, "resultsCompressedVolumeLabel");
			this.resultsCompressedVolumeLabel.Name = "resultsCompressedVolumeLabel";
			this.resultsCompressedVolumeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsCompressedVolumeLabel.Offline = false;
			this.resultsCompressedVolumeLabel.TabIndex = 20;
			this.resultsCompressedVolumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsCompressedVolumeLabel.WordWrap = false;
			// 
			// resultsPercentOfStrokeLabel
			// 
			this.resultsPercentOfStrokeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPercentOfStrokeLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPercentOfStrokeLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPercentOfStrokeLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPercentOfStrokeLabel.DecimalPlaces = -1;
			this.resultsPercentOfStrokeLabel.Exclusive = false;
			this.resultsPercentOfStrokeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPercentOfStrokeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPercentOfStrokeLabel, "resultsPercentOfStrokeLabel");
			this.resultsPercentOfStrokeLabel.Name = "resultsPercentOfStrokeLabel";
			this.resultsPercentOfStrokeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPercentOfStrokeLabel.Offline = false;
			this.resultsPercentOfStrokeLabel.TabIndex = 15;
			this.resultsPercentOfStrokeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsPercentOfStrokeLabel.WordWrap = false;
			// 
			// resultsLeakRateLabel
			// 
			this.resultsLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsLeakRateLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsLeakRateLabel.DecimalPlaces = -1;
			this.resultsLeakRateLabel.Exclusive = false;
			this.resultsLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsLeakRateLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsLeakRateLabel, "resultsLeakRateLabel");
			this.resultsLeakRateLabel.Name = "resultsLeakRateLabel";
			this.resultsLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsLeakRateLabel.Offline = false;
			this.resultsLeakRateLabel.TabIndex = 5;
			this.resultsLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsLeakRateLabel.WordWrap = false;
			// 
			// resultsAccExplanationLabel
			// 
			this.resultsAccExplanationLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccExplanationLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccExplanationLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.resultsAccExplanationLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccExplanationLabel.DecimalPlaces = -1;
			this.resultsAccExplanationLabel.Exclusive = false;
			this.resultsAccExplanationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.resultsAccExplanationLabel.ForeColor = System.Drawing.Color.Navy;
			this.resultsAccExplanationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultsAccExplanationLabel, "resultsAccExplanationLabel");
			this.resultsAccExplanationLabel.Name = "resultsAccExplanationLabel";
			this.resultsAccExplanationLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccExplanationLabel.Offline = false;
			this.resultsAccExplanationLabel.TabIndex = 3;
			this.resultsAccExplanationLabel.WordWrap = true;
			// 
			// statusAccLeakRateLabel
			// 
			this.statusAccLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusAccLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusAccLeakRateLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusAccLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusAccLeakRateLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusAccLeakRateLabel.Exclusive = false;
			this.statusAccLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusAccLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusAccLeakRateLabel, "statusAccLeakRateLabel");
			this.statusAccLeakRateLabel.Name = "statusAccLeakRateLabel";
			this.statusAccLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusAccLeakRateLabel.Offline = false;
			this.statusAccLeakRateLabel.TabIndex = 3;
			this.statusAccLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusAccLeakRateLabel.WordWrap = false;
			// 
			// statusAccPressureLabel
			// 
			this.statusAccPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusAccPressureLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusAccPressureLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusAccPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusAccPressureLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusAccPressureLabel.Exclusive = false;
			this.statusAccPressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusAccPressureLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusAccPressureLabel, "statusAccPressureLabel");
			this.statusAccPressureLabel.Name = "statusAccPressureLabel";
			this.statusAccPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusAccPressureLabel.Offline = false;
			this.statusAccPressureLabel.TabIndex = 6;
			this.statusAccPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusAccPressureLabel.WordWrap = false;
			// 
			// statusPriLeakRateLabel
			// 
			this.statusPriLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusPriLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusPriLeakRateLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusPriLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPriLeakRateLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusPriLeakRateLabel.Exclusive = false;
			this.statusPriLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPriLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusPriLeakRateLabel, "statusPriLeakRateLabel");
			this.statusPriLeakRateLabel.Name = "statusPriLeakRateLabel";
			this.statusPriLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPriLeakRateLabel.Offline = false;
			this.statusPriLeakRateLabel.TabIndex = 4;
			this.statusPriLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusPriLeakRateLabel.WordWrap = false;
			// 
			// statusPriPressureLabel
			// 
			this.statusPriPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusPriPressureLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusPriPressureLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusPriPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPriPressureLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusPriPressureLabel.Exclusive = false;
			this.statusPriPressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPriPressureLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusPriPressureLabel, "statusPriPressureLabel");
			this.statusPriPressureLabel.Name = "statusPriPressureLabel";
			this.statusPriPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPriPressureLabel.Offline = false;
			this.statusPriPressureLabel.TabIndex = 7;
			this.statusPriPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusPriPressureLabel.WordWrap = false;
			// 
			// statusLeakRateLabel
			// 
			this.statusLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusLeakRateLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusLeakRateLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusLeakRateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusLeakRateLabel.DecimalPlaces = -1;
			this.statusLeakRateLabel.Exclusive = false;
			this.statusLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusLeakRateLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusLeakRateLabel, "statusLeakRateLabel");
			this.statusLeakRateLabel.Name = "statusLeakRateLabel";
			this.statusLeakRateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusLeakRateLabel.Offline = false;
			this.statusLeakRateLabel.TabIndex = 2;
			this.statusLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.statusLeakRateLabel.WordWrap = false;
			// 
			// statusPressureLabel
			// 
			this.statusPressureLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusPressureLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusPressureLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusPressureLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPressureLabel.DecimalPlaces = -1;
			this.statusPressureLabel.Exclusive = false;
			this.statusPressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPressureLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusPressureLabel, "statusPressureLabel");
			this.statusPressureLabel.Name = "statusPressureLabel";
			this.statusPressureLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPressureLabel.Offline = false;
			this.statusPressureLabel.TabIndex = 5;
			this.statusPressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.statusPressureLabel.WordWrap = false;
			// 
			// statusPriLabel
			// 
			this.statusPriLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusPriLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusPriLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusPriLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPriLabel.DecimalPlaces = -1;
			this.statusPriLabel.Exclusive = false;
			this.statusPriLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPriLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusPriLabel, "statusPriLabel");
			this.statusPriLabel.Name = "statusPriLabel";
			this.statusPriLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPriLabel.Offline = false;
			this.statusPriLabel.TabIndex = 1;
			this.statusPriLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusPriLabel.WordWrap = false;
			// 
			// statusAccLabel
			// 
			this.statusAccLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusAccLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusAccLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusAccLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusAccLabel.DecimalPlaces = -1;
			this.statusAccLabel.Exclusive = false;
			this.statusAccLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusAccLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusAccLabel, "statusAccLabel");
			this.statusAccLabel.Name = "statusAccLabel";
			this.statusAccLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusAccLabel.Offline = false;
			this.statusAccLabel.TabIndex = 0;
			this.statusAccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusAccLabel.WordWrap = false;
			// 
			// runTimeLabel
			// 
			this.runTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.runTimeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.runTimeLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.runTimeLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.runTimeLabel.DecimalPlaces = -1;
			this.runTimeLabel.Exclusive = false;
			this.runTimeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.runTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			this.runTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.runTimeLabel, "runTimeLabel");
			this.runTimeLabel.Name = "runTimeLabel";
			this.runTimeLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.runTimeLabel.Offline = false;
			this.runTimeLabel.TabIndex = 0;
			this.runTimeLabel.WordWrap = false;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.closeButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.closeButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.closeButton.ConsoleFontStyle = FontStyleType.AxisTick;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Exclusive = false;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
			// resultsPrintButton
			// 
			this.resultsPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.resultsPrintButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPrintButton.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPrintButton.ConsoleFontStyle = FontStyleType.AxisTick;
			this.resultsPrintButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPrintButton.Exclusive = false;
			this.resultsPrintButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resultsPrintButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.resultsPrintButton.ForeColor = System.Drawing.Color.Black;
			this.resultsPrintButton.HasError = false;
			this.resultsPrintButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultsPrintButton, "resultsPrintButton");
			this.resultsPrintButton.Name = "resultsPrintButton";
			this.resultsPrintButton.Offline = false;
			this.resultsPrintButton.TabIndex = 30;
			this.resultsPrintButton.ToolTip = "";
			this.resultsPrintButton.UseVisualStyleBackColor = false;
			this.resultsPrintButton.Click += new System.EventHandler(this.resultsPrintButton_Click);
			// 
			// tabControl
			// 
			this.tabControl.AllowDragReorder = false;
			this.tabControl.AllowDrop = false;
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.tabControl.BoldSelectedPage = true;
			this.tabControl.ButtonActiveColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.tabControl.ButtonInactiveColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.tabControl.CausesValidation = false;
			this.tabControl.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.tabControl.ConsoleFontStyle = FontStyleType.Title;
			this.tabControl.DragOverSelect = false;
			this.tabControl.Exclusive = false;
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tabControl.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.Offline = false;
			this.tabControl.PositionTop = true;
			this.tabControl.RecordFocus = false;
			this.tabControl.SelectedIndex = 2;
			this.tabControl.ShrinkPagesToFit = false;
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.parametersTab,
            this.statusTab,
            this.resultsTab});
			this.tabControl.TextColor = System.Drawing.Color.Navy;
			this.tabControl.TextTips = true;
			this.tabControl.ToolTip = "";
			this.tabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabControl_SelectionChanged);
			// 
			// parametersTab
			// 
			this.parametersTab.Controls.Add(this.paramRetriesEndLabel);
			this.parametersTab.Controls.Add(this.paramRetriesTextBox);
			this.parametersTab.Controls.Add(this.paramRetriesBeginLabel);
			this.parametersTab.Controls.Add(this.paramEndPointGroupBox);
			this.parametersTab.Controls.Add(this.paramPressureGroupBox);
			this.parametersTab.Controls.Add(this.paramSolventGroupBox);
			this.parametersTab.InactiveBackColor = System.Drawing.Color.Empty;
			this.parametersTab.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.parametersTab.InactiveTextColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.parametersTab, "parametersTab");
			this.parametersTab.Name = "parametersTab";
			this.parametersTab.SelectBackColor = System.Drawing.Color.Empty;
			this.parametersTab.Selected = false;
			this.parametersTab.SelectTextBackColor = System.Drawing.Color.Empty;
			this.parametersTab.SelectTextColor = System.Drawing.Color.Empty;
			this.parametersTab.TabIndex = 0;
			this.parametersTab.Title = " Parameters ";
			this.parametersTab.ToolTip = "";
			// 
			// paramRetriesEndLabel
			// 
			this.paramRetriesEndLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramRetriesEndLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramRetriesEndLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramRetriesEndLabel.DecimalPlaces = -1;
			this.paramRetriesEndLabel.Exclusive = false;
			this.paramRetriesEndLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramRetriesEndLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramRetriesEndLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramRetriesEndLabel, "paramRetriesEndLabel");
			this.paramRetriesEndLabel.Name = "paramRetriesEndLabel";
			this.paramRetriesEndLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramRetriesEndLabel.Offline = false;
			this.paramRetriesEndLabel.TabIndex = 5;
			this.paramRetriesEndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.paramRetriesEndLabel.WordWrap = false;
			// 
			// paramRetriesTextBox
			// 
			this.paramRetriesTextBox.BackColor = System.Drawing.Color.White;
			this.paramRetriesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paramRetriesTextBox.ConsoleBackStyle = BackgroundStyleType.EditBox;
			this.paramRetriesTextBox.ConsoleFontStyle = FontStyleType.Title;
			this.paramRetriesTextBox.DecimalPlaces = ((System.Byte)(0));
			this.paramRetriesTextBox.Exclusive = false;
			this.paramRetriesTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.paramRetriesTextBox.ForeColor = System.Drawing.Color.Navy;
			this.paramRetriesTextBox.HasError = false;
			this.paramRetriesTextBox.InitializationType = ConsoleTextBox.InitializationTypeEnum.Doubles;
			this.paramRetriesTextBox.InvariantText = "0";
			resources.ApplyResources(this.paramRetriesTextBox, "paramRetriesTextBox");
			this.paramRetriesTextBox.Maximum = 99F;
			this.paramRetriesTextBox.Minimum = 0F;
			this.paramRetriesTextBox.Name = "paramRetriesTextBox";
			this.paramRetriesTextBox.OffIsZero = false;
			this.paramRetriesTextBox.Offline = false;
			this.paramRetriesTextBox.TabIndex = 4;
			this.paramRetriesTextBox.ToolTip = null;
			this.paramRetriesTextBox.ValidationElement = "";
			this.paramRetriesTextBox.ValidationSchema = "";
			this.paramRetriesTextBox.ValidationXPath = null;
			this.paramRetriesTextBox.Value = 0F;
			// 
			// paramRetriesBeginLabel
			// 
			this.paramRetriesBeginLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.paramRetriesBeginLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.paramRetriesBeginLabel.ConsoleFontStyle = FontStyleType.RadioButton;
			this.paramRetriesBeginLabel.DecimalPlaces = -1;
			this.paramRetriesBeginLabel.Exclusive = false;
			this.paramRetriesBeginLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.paramRetriesBeginLabel.ForeColor = System.Drawing.Color.Navy;
			this.paramRetriesBeginLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.paramRetriesBeginLabel, "paramRetriesBeginLabel");
			this.paramRetriesBeginLabel.Name = "paramRetriesBeginLabel";
			this.paramRetriesBeginLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.paramRetriesBeginLabel.Offline = false;
			this.paramRetriesBeginLabel.TabIndex = 3;
			this.paramRetriesBeginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.paramRetriesBeginLabel.WordWrap = false;
			// 
			// statusTab
			// 
			this.statusTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.statusTab.Controls.Add(this.statusPreviousResultValueLabel);
			this.statusTab.Controls.Add(this.statusTestAttemptValueLabel);
			this.statusTab.Controls.Add(this.statusPreviousResultLabel);
			this.statusTab.Controls.Add(this.statusTestAttemptLabel);
			this.statusTab.Controls.Add(this.QSMLeakTestPlot);
			this.statusTab.Controls.Add(this.statusAccLeakRateLabel);
			this.statusTab.Controls.Add(this.statusAccPressureLabel);
			this.statusTab.Controls.Add(this.statusPriLeakRateLabel);
			this.statusTab.Controls.Add(this.statusPressureLabel);
			this.statusTab.Controls.Add(this.statusPriPressureLabel);
			this.statusTab.Controls.Add(this.statusLeakRateLabel);
			this.statusTab.Controls.Add(this.statusPriLabel);
			this.statusTab.Controls.Add(this.statusAccLabel);
			this.statusTab.InactiveBackColor = System.Drawing.Color.Empty;
			this.statusTab.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.statusTab.InactiveTextColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.statusTab, "statusTab");
			this.statusTab.Name = "statusTab";
			this.statusTab.SelectBackColor = System.Drawing.Color.Empty;
			this.statusTab.Selected = false;
			this.statusTab.SelectTextBackColor = System.Drawing.Color.Empty;
			this.statusTab.SelectTextColor = System.Drawing.Color.Empty;
			this.statusTab.TabIndex = 0;
			this.statusTab.Title = " Status ";
			this.statusTab.ToolTip = "";
			// 
			// statusPreviousResultValueLabel
			// 
			this.statusPreviousResultValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.statusPreviousResultValueLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusPreviousResultValueLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusPreviousResultValueLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusPreviousResultValueLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPreviousResultValueLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusPreviousResultValueLabel.Exclusive = false;
			this.statusPreviousResultValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPreviousResultValueLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusPreviousResultValueLabel, "statusPreviousResultValueLabel");
			this.statusPreviousResultValueLabel.Name = "statusPreviousResultValueLabel";
			this.statusPreviousResultValueLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPreviousResultValueLabel.Offline = false;
			this.statusPreviousResultValueLabel.TabIndex = 11;
			this.statusPreviousResultValueLabel.WordWrap = false;
			// 
			// statusTestAttemptValueLabel
			// 
			this.statusTestAttemptValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.statusTestAttemptValueLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.statusTestAttemptValueLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.statusTestAttemptValueLabel.ConsoleFontStyle = FontStyleType.TabControlUnselectedTabs;
			this.statusTestAttemptValueLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusTestAttemptValueLabel.DecimalPlaces = ((System.Byte)(0));
			this.statusTestAttemptValueLabel.Exclusive = false;
			this.statusTestAttemptValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusTestAttemptValueLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.statusTestAttemptValueLabel, "statusTestAttemptValueLabel");
			this.statusTestAttemptValueLabel.Name = "statusTestAttemptValueLabel";
			this.statusTestAttemptValueLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusTestAttemptValueLabel.Offline = false;
			this.statusTestAttemptValueLabel.TabIndex = 9;
			this.statusTestAttemptValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusTestAttemptValueLabel.WordWrap = false;
			// 
			// statusPreviousResultLabel
			// 
			this.statusPreviousResultLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.statusPreviousResultLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusPreviousResultLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusPreviousResultLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusPreviousResultLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusPreviousResultLabel.DecimalPlaces = -1;
			this.statusPreviousResultLabel.Exclusive = false;
			this.statusPreviousResultLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusPreviousResultLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusPreviousResultLabel, "statusPreviousResultLabel");
			this.statusPreviousResultLabel.Name = "statusPreviousResultLabel";
			this.statusPreviousResultLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusPreviousResultLabel.Offline = false;
			this.statusPreviousResultLabel.TabIndex = 10;
			this.statusPreviousResultLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.statusPreviousResultLabel.WordWrap = false;
			// 
			// statusTestAttemptLabel
			// 
			this.statusTestAttemptLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.statusTestAttemptLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.statusTestAttemptLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.statusTestAttemptLabel.ConsoleFontStyle = FontStyleType.GroupName;
			this.statusTestAttemptLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.statusTestAttemptLabel.DecimalPlaces = -1;
			this.statusTestAttemptLabel.Exclusive = false;
			this.statusTestAttemptLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusTestAttemptLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.statusTestAttemptLabel, "statusTestAttemptLabel");
			this.statusTestAttemptLabel.Name = "statusTestAttemptLabel";
			this.statusTestAttemptLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.statusTestAttemptLabel.Offline = false;
			this.statusTestAttemptLabel.TabIndex = 8;
			this.statusTestAttemptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.statusTestAttemptLabel.WordWrap = false;
			// 
			// QSMLeakTestPlot
			// 
			this.QSMLeakTestPlot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.QSMLeakTestPlot.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.QSMLeakTestPlot.ChannelsToShowOnInit = null;
			this.QSMLeakTestPlot.Cursor = System.Windows.Forms.Cursors.Default;
			this.QSMLeakTestPlot.EnableUpdates = true;
			this.QSMLeakTestPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QSMLeakTestPlot.FullMenu = false;
			this.QSMLeakTestPlot.GridLinesPerMinorTick = false;
			this.QSMLeakTestPlot.GridLineStyle = "NONE";
			this.QSMLeakTestPlot.HoverTimePause = 5000;
			this.QSMLeakTestPlot.HoverTimeStart = 1500;
			this.QSMLeakTestPlot.InitialXml = null;
			this.QSMLeakTestPlot.InWindowForm = false;
			resources.ApplyResources(this.QSMLeakTestPlot, "QSMLeakTestPlot");
			this.QSMLeakTestPlot.MaxPoints = 2000;
			this.QSMLeakTestPlot.Name = "QSMLeakTestPlot";
			this.QSMLeakTestPlot.PenDataLine1 = System.Drawing.Color.MediumBlue;
			this.QSMLeakTestPlot.PenDataLine10 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine2 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine3 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine4 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine5 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine6 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine7 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine8 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PenDataLine9 = System.Drawing.Color.Blue;
			this.QSMLeakTestPlot.PlotId = null;
			this.QSMLeakTestPlot.PlotImagePath = null;
			this.QSMLeakTestPlot.PlotLabel = "";
			this.QSMLeakTestPlot.PropPage = null;
			this.QSMLeakTestPlot.SampleInterval = 0.001666667F;
			this.QSMLeakTestPlot.SampleIntervalMs = ((short)(100));
			this.QSMLeakTestPlot.SelectedGrobId = "";
			this.QSMLeakTestPlot.SessionId = null;
			this.QSMLeakTestPlot.StartTime = 0F;
			this.QSMLeakTestPlot.StoreDrawDefInIso = true;
			this.QSMLeakTestPlot.SystemName = null;
			this.QSMLeakTestPlot.TabIndex = 12;
			this.QSMLeakTestPlot.TabStop = false;
			this.QSMLeakTestPlot.UseScrollBars = false;
			this.QSMLeakTestPlot.VisibleChromatogramsXml = "";
			this.QSMLeakTestPlot.WindowMinutes = 10;
			this.QSMLeakTestPlot.XAxisLabel = null;
			this.QSMLeakTestPlot.YAxisLabel = "AU";
			// 
			// resultsTab
			// 
			this.resultsTab.Controls.Add(this.resultsTestAttemptsLabel);
			this.resultsTab.Controls.Add(this.resultsTestAttemptsValueLabel);
			this.resultsTab.Controls.Add(this.resultsCompressionAttemptsLabel);
			this.resultsTab.Controls.Add(this.resultsPriCompressionAttemptsLabel);
			this.resultsTab.Controls.Add(this.resultsAccCompressionAttemptsLabel);
			this.resultsTab.Controls.Add(this.resultsPriMaximumPressurePsiLabel);
			this.resultsTab.Controls.Add(this.resultsPriCompressedVolumeUlLabel);
			this.resultsTab.Controls.Add(this.resultsPriPercentOfStrokePercentLabel);
			this.resultsTab.Controls.Add(this.resultsPriLeakRateNlMinLabel);
			this.resultsTab.Controls.Add(this.resultsPrintButton);
			this.resultsTab.Controls.Add(this.resultsPriExplanationLabel);
			this.resultsTab.Controls.Add(this.resultsAccMaximumPressurePsiLabel);
			this.resultsTab.Controls.Add(this.resultsAccCompressedVolumeUlLabel);
			this.resultsTab.Controls.Add(this.resultsAccExplanationLabel);
			this.resultsTab.Controls.Add(this.resultsAccPercentOfStrokePercentLabel);
			this.resultsTab.Controls.Add(this.resultsResultLabel);
			this.resultsTab.Controls.Add(this.resultsAccLeakRateNlMinLabel);
			this.resultsTab.Controls.Add(this.resultsLeakRateLabel);
			this.resultsTab.Controls.Add(this.resultsPercentOfStrokeLabel);
			this.resultsTab.Controls.Add(this.resultsCompressedVolumeLabel);
			this.resultsTab.Controls.Add(this.resultsPriMaximumPressureLabel);
			this.resultsTab.Controls.Add(this.resultsMaximumPressureLabel);
			this.resultsTab.Controls.Add(this.resultsAccMaximumPressureLabel);
			this.resultsTab.Controls.Add(this.resultsPriLabel);
			this.resultsTab.Controls.Add(this.resultsPriCompressedVolumeLabel);
			this.resultsTab.Controls.Add(this.resultsAccLabel);
			this.resultsTab.Controls.Add(this.resultsAccCompressedVolumeLabel);
			this.resultsTab.Controls.Add(this.resultsAccLeakRateLabel);
			this.resultsTab.Controls.Add(this.resultsPriPercentOfStrokeLabel);
			this.resultsTab.Controls.Add(this.resultsPriLeakRateLabel);
			this.resultsTab.Controls.Add(this.resultsAccPercentOfStrokeLabel);
			this.resultsTab.InactiveBackColor = System.Drawing.Color.Empty;
			this.resultsTab.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.resultsTab.InactiveTextColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.resultsTab, "resultsTab");
			this.resultsTab.Name = "resultsTab";
			this.resultsTab.SelectBackColor = System.Drawing.Color.Empty;
			this.resultsTab.SelectTextBackColor = System.Drawing.Color.Empty;
			this.resultsTab.SelectTextColor = System.Drawing.Color.Empty;
			this.resultsTab.TabIndex = 0;
			this.resultsTab.Title = " Results ";
			this.resultsTab.ToolTip = "";
			// 
			// resultsTestAttemptsLabel
			// 
			this.resultsTestAttemptsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsTestAttemptsLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsTestAttemptsLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsTestAttemptsLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsTestAttemptsLabel.DecimalPlaces = -1;
			this.resultsTestAttemptsLabel.Exclusive = false;
			this.resultsTestAttemptsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsTestAttemptsLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsTestAttemptsLabel, "resultsTestAttemptsLabel");
			this.resultsTestAttemptsLabel.Name = "resultsTestAttemptsLabel";
			this.resultsTestAttemptsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsTestAttemptsLabel.Offline = false;
			this.resultsTestAttemptsLabel.TabIndex = 28;
			this.resultsTestAttemptsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsTestAttemptsLabel.WordWrap = false;
			// 
			// resultsTestAttemptsValueLabel
			// 
			this.resultsTestAttemptsValueLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsTestAttemptsValueLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsTestAttemptsValueLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsTestAttemptsValueLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsTestAttemptsValueLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsTestAttemptsValueLabel.Exclusive = false;
			this.resultsTestAttemptsValueLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsTestAttemptsValueLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsTestAttemptsValueLabel, "resultsTestAttemptsValueLabel");
			this.resultsTestAttemptsValueLabel.Name = "resultsTestAttemptsValueLabel";
			this.resultsTestAttemptsValueLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsTestAttemptsValueLabel.Offline = false;
			this.resultsTestAttemptsValueLabel.TabIndex = 29;
			this.resultsTestAttemptsValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsTestAttemptsValueLabel.WordWrap = false;
			// 
			// resultsCompressionAttemptsLabel
			// 
			this.resultsCompressionAttemptsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsCompressionAttemptsLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsCompressionAttemptsLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsCompressionAttemptsLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsCompressionAttemptsLabel.DecimalPlaces = -1;
			this.resultsCompressionAttemptsLabel.Exclusive = false;
			this.resultsCompressionAttemptsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsCompressionAttemptsLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsCompressionAttemptsLabel, "resultsCompressionAttemptsLabel");
			this.resultsCompressionAttemptsLabel.Name = "resultsCompressionAttemptsLabel";
			this.resultsCompressionAttemptsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsCompressionAttemptsLabel.Offline = false;
			this.resultsCompressionAttemptsLabel.TabIndex = 25;
			this.resultsCompressionAttemptsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsCompressionAttemptsLabel.WordWrap = false;
			// 
			// resultsPriCompressionAttemptsLabel
			// 
			this.resultsPriCompressionAttemptsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPriCompressionAttemptsLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsPriCompressionAttemptsLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsPriCompressionAttemptsLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriCompressionAttemptsLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsPriCompressionAttemptsLabel.Exclusive = false;
			this.resultsPriCompressionAttemptsLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsPriCompressionAttemptsLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPriCompressionAttemptsLabel, "resultsPriCompressionAttemptsLabel");
			this.resultsPriCompressionAttemptsLabel.Name = "resultsPriCompressionAttemptsLabel";
			this.resultsPriCompressionAttemptsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriCompressionAttemptsLabel.Offline = false;
			this.resultsPriCompressionAttemptsLabel.TabIndex = 27;
			this.resultsPriCompressionAttemptsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsPriCompressionAttemptsLabel.WordWrap = false;
			// 
			// resultsAccCompressionAttemptsLabel
			// 
			this.resultsAccCompressionAttemptsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsAccCompressionAttemptsLabel.ConsoleBackStyle = BackgroundStyleType.RecessedBox;
			this.resultsAccCompressionAttemptsLabel.ConsoleFontStyle = FontStyleType.TabControl;
			this.resultsAccCompressionAttemptsLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsAccCompressionAttemptsLabel.DecimalPlaces = ((System.Byte)(0));
			this.resultsAccCompressionAttemptsLabel.Exclusive = false;
			this.resultsAccCompressionAttemptsLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.resultsAccCompressionAttemptsLabel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsAccCompressionAttemptsLabel, "resultsAccCompressionAttemptsLabel");
			this.resultsAccCompressionAttemptsLabel.Name = "resultsAccCompressionAttemptsLabel";
			this.resultsAccCompressionAttemptsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsAccCompressionAttemptsLabel.Offline = false;
			this.resultsAccCompressionAttemptsLabel.TabIndex = 26;
			this.resultsAccCompressionAttemptsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.resultsAccCompressionAttemptsLabel.WordWrap = false;
			// 
			// resultsPriMaximumPressurePsiLabel
			// 
			this.resultsPriMaximumPressurePsiLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPriMaximumPressurePsiLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPriMaximumPressurePsiLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPriMaximumPressurePsiLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriMaximumPressurePsiLabel.DecimalPlaces = -1;
			this.resultsPriMaximumPressurePsiLabel.Exclusive = false;
			this.resultsPriMaximumPressurePsiLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPriMaximumPressurePsiLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPriMaximumPressurePsiLabel, "resultsPriMaximumPressurePsiLabel");
			this.resultsPriMaximumPressurePsiLabel.Name = "resultsPriMaximumPressurePsiLabel";
			this.resultsPriMaximumPressurePsiLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriMaximumPressurePsiLabel.Offline = false;
			this.resultsPriMaximumPressurePsiLabel.TabIndex = 14;
			this.resultsPriMaximumPressurePsiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsPriMaximumPressurePsiLabel.WordWrap = false;
			// 
			// resultsPriCompressedVolumeUlLabel
			// 
			this.resultsPriCompressedVolumeUlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPriCompressedVolumeUlLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPriCompressedVolumeUlLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPriCompressedVolumeUlLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriCompressedVolumeUlLabel.DecimalPlaces = -1;
			this.resultsPriCompressedVolumeUlLabel.Exclusive = false;
			this.resultsPriCompressedVolumeUlLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPriCompressedVolumeUlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPriCompressedVolumeUlLabel, "resultsPriCompressedVolumeUlLabel");
			this.resultsPriCompressedVolumeUlLabel.Name = "resultsPriCompressedVolumeUlLabel";
			this.resultsPriCompressedVolumeUlLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriCompressedVolumeUlLabel.Offline = false;
			this.resultsPriCompressedVolumeUlLabel.TabIndex = 24;
			this.resultsPriCompressedVolumeUlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsPriCompressedVolumeUlLabel.WordWrap = false;
			// 
			// resultsPriPercentOfStrokePercentLabel
			// 
			this.resultsPriPercentOfStrokePercentLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPriPercentOfStrokePercentLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPriPercentOfStrokePercentLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPriPercentOfStrokePercentLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriPercentOfStrokePercentLabel.DecimalPlaces = -1;
			this.resultsPriPercentOfStrokePercentLabel.Exclusive = false;
			this.resultsPriPercentOfStrokePercentLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPriPercentOfStrokePercentLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPriPercentOfStrokePercentLabel, "resultsPriPercentOfStrokePercentLabel");
			this.resultsPriPercentOfStrokePercentLabel.Name = "resultsPriPercentOfStrokePercentLabel";
			this.resultsPriPercentOfStrokePercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriPercentOfStrokePercentLabel.Offline = false;
			this.resultsPriPercentOfStrokePercentLabel.TabIndex = 17;
			this.resultsPriPercentOfStrokePercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsPriPercentOfStrokePercentLabel.WordWrap = false;
			// 
			// resultsPriLeakRateNlMinLabel
			// 
			this.resultsPriLeakRateNlMinLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsPriLeakRateNlMinLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsPriLeakRateNlMinLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsPriLeakRateNlMinLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsPriLeakRateNlMinLabel.DecimalPlaces = -1;
			this.resultsPriLeakRateNlMinLabel.Exclusive = false;
			this.resultsPriLeakRateNlMinLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsPriLeakRateNlMinLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsPriLeakRateNlMinLabel, "resultsPriLeakRateNlMinLabel");
			this.resultsPriLeakRateNlMinLabel.Name = "resultsPriLeakRateNlMinLabel";
			this.resultsPriLeakRateNlMinLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsPriLeakRateNlMinLabel.Offline = false;
			this.resultsPriLeakRateNlMinLabel.TabIndex = 9;
			this.resultsPriLeakRateNlMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.resultsPriLeakRateNlMinLabel.WordWrap = false;
			// 
			// resultsResultLabel
			// 
			this.resultsResultLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.resultsResultLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.resultsResultLabel.ConsoleFontStyle = FontStyleType.TabControlSelectedTabs;
			this.resultsResultLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultsResultLabel.DecimalPlaces = -1;
			this.resultsResultLabel.Exclusive = false;
			this.resultsResultLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultsResultLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			resources.ApplyResources(this.resultsResultLabel, "resultsResultLabel");
			this.resultsResultLabel.Name = "resultsResultLabel";
			this.resultsResultLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.resultsResultLabel.Offline = false;
			this.resultsResultLabel.TabIndex = 2;
			this.resultsResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.resultsResultLabel.WordWrap = false;
			// 
			// functionStateLabel
			// 
			this.functionStateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.functionStateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.functionStateLabel.ConsoleBackStyle = BackgroundStyleType.ColorBlock;
			this.functionStateLabel.ConsoleFontStyle = FontStyleType.Heading;
			this.functionStateLabel.DecimalPlaces = -1;
			this.functionStateLabel.Exclusive = false;
			this.functionStateLabel.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.functionStateLabel.ForeColor = System.Drawing.Color.Navy;
			this.functionStateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.functionStateLabel, "functionStateLabel");
			this.functionStateLabel.Name = "functionStateLabel";
			this.functionStateLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Signed;
			this.functionStateLabel.Offline = false;
			this.functionStateLabel.TabIndex = 2;
			this.functionStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.functionStateLabel.WordWrap = false;
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
			this.helpButton.ConsoleBackStyle = BackgroundStyleType.None;
			this.helpButton.ConsoleFontStyle = FontStyleType.AxisTick;
			this.helpButton.Exclusive = false;
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
			// CoreQSMLeakTest
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(834, 479);
			this.CloseButton = this.closeButton;
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.functionStateLabel);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.startStopButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.runTimeCounter);
			this.Controls.Add(this.runTimeLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.FunctionStateLabel = this.functionStateLabel;
			this.Name = "CoreQSMLeakTest";
			this.RuntimeCounter = this.runTimeCounter;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.StartStopButton = this.startStopButton;
			resources.ApplyResources(this, "$this");
			this.Activated += new System.EventHandler(this.CoreQSMLeakTest_Activated);
			this.Deactivate += new System.EventHandler(this.CoreQSMLeakTest_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.runTimeCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventGroupBox)).EndInit();
			this.paramSolventGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paramSolventPrimeCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventDDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventCDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventBDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventADropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventCRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventDRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventARadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramSolventBRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriExplanationLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureGroupBox)).EndInit();
			this.paramPressureGroupBox.ResumeLayout(false);
			this.paramPressureGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriValueLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriPsiLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccPsiLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressurePriLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramPressureAccLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointGroupBox)).EndInit();
			this.paramEndPointGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mixerPositionListLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mixersDropdown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointIncludeNeedleCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointVentValveRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramEndPointColumnRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccMaximumPressurePsiLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressedVolumeUlLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccPercentOfStrokePercentLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLeakRateNlMinLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriMaximumPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccMaximumPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressedVolumeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressedVolumeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriPercentOfStrokeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccPercentOfStrokeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsMaximumPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsCompressedVolumeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPercentOfStrokeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccExplanationLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLeakRateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPriLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusAccLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPrintButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.parametersTab.ResumeLayout(false);
			this.parametersTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesEndLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paramRetriesBeginLabel)).EndInit();
			this.statusTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusPreviousResultValueLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusTestAttemptValueLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPreviousResultLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusTestAttemptLabel)).EndInit();
			this.resultsTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultsTestAttemptsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsTestAttemptsValueLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsCompressionAttemptsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressionAttemptsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsAccCompressionAttemptsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriMaximumPressurePsiLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriCompressedVolumeUlLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriPercentOfStrokePercentLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPriLeakRateNlMinLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsResultLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.functionStateLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
