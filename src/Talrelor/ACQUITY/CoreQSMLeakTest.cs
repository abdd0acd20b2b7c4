/*
 * Declares the state of a leak-test diagnostic dialog. Its controls are split across parameter,
 * status and results tabs, and most values appear twice, once for the accumulator side and once
 * for the primary side. The parameters are held in static fields, so every instance of the dialog
 * shares them. Each instance keeps its own results XML and file-name strings.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Microsoft.Samples;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class CoreQSMLeakTest : DiagDialogBaseClass
    {
        /// <summary>
        /// Hosts the three tab pages below, which split the form into input, live status and final
        /// results.
        /// </summary>
        private ConsoleTabControl tabControl;
        private Crownwood.DotNetMagic.Controls.TabPage parametersTab;
        private Crownwood.DotNetMagic.Controls.TabPage statusTab;
        private Crownwood.DotNetMagic.Controls.TabPage resultsTab;
        /// <summary>
        /// Only the accumulator target is typed into a text box; the primary target sits in a value
        /// label, so the user cannot edit it directly here.
        /// </summary>
        private ConsoleGroupBox paramPressureGroupBox;
        private ConsoleLabel paramPressureAccLabel;
        private ConsoleTextBox paramPressureAccTextBox;
        private ConsoleLabel paramPressureAccPsiLabel;
        private ConsoleLabel paramPressurePriLabel;
        private ConsoleLabel paramPressurePriValueLabel;
        private ConsoleLabel paramPressurePriPsiLabel;
        /// <summary>
        /// The four solvent choices each pair a radio button with a dropdown, and the prime
        /// checkbox sits in the same group.
        /// </summary>
        private ConsoleGroupBox paramSolventGroupBox;
        private ConsoleRadioButton paramSolventARadioButton;
        private ConsoleDropdown paramSolventADropDown;
        private ConsoleRadioButton paramSolventBRadioButton;
        private ConsoleDropdown paramSolventBDropDown;
        private ConsoleRadioButton paramSolventCRadioButton;
        private ConsoleDropdown paramSolventCDropDown;
        private ConsoleRadioButton paramSolventDRadioButton;
        private ConsoleDropdown paramSolventDDropDown;
        private ConsoleCheckBox paramSolventPrimeCheckBox;
        /// <summary>
        /// The two radio buttons pick where the test ends, vent valve or column, while the needle
        /// checkbox is a separate on/off choice beside them.
        /// </summary>
        private ConsoleGroupBox paramEndPointGroupBox;
        private ConsoleRadioButton paramEndPointVentValveRadioButton;
        private ConsoleRadioButton paramEndPointColumnRadioButton;
        private ConsoleCheckBox paramEndPointIncludeNeedleCheckBox;
        /// <summary>
        /// The begin and end labels bracket the retries text box so it reads as one sentence.
        /// </summary>
        private ConsoleLabel paramRetriesBeginLabel;
        private ConsoleTextBox paramRetriesTextBox;
        /// <summary>
        /// Status labels come in accumulator and primary pairs for leak rate and pressure, plus the
        /// current attempt and the previous result.
        /// </summary>
        private ConsoleLabel statusAccLabel;
        private ConsoleLabel statusPriLabel;
        private ConsoleLabel statusLeakRateLabel;
        private ConsoleLabel statusAccLeakRateLabel;
        private ConsoleLabel statusPriLeakRateLabel;
        private ConsoleLabel statusPressureLabel;
        private ConsoleLabel statusAccPressureLabel;
        private ConsoleLabel statusPriPressureLabel;
        private ConsoleLabel statusTestAttemptLabel;
        private ConsoleLabel statusTestAttemptValueLabel;
        private ConsoleLabel statusPreviousResultLabel;
        private ConsoleLabel statusPreviousResultValueLabel;
        private StatusPlot QSMLeakTestPlot;
        /// <summary>
        /// Each results metric has a row caption, accumulator and primary value labels, and, where
        /// the metric has units, a units label beside each value.
        /// </summary>
        private ConsoleLabel resultsAccLabel;
        private ConsoleLabel resultsPriLabel;
        private ConsoleLabel resultsResultLabel;
        private ConsoleLabel resultsAccExplanationLabel;
        private ConsoleLabel resultsPriExplanationLabel;
        private ConsoleLabel resultsLeakRateLabel;
        private ConsoleLabel resultsAccLeakRateLabel;
        private ConsoleLabel resultsAccLeakRateNlMinLabel;
        private ConsoleLabel resultsPriLeakRateLabel;
        private ConsoleLabel resultsPriLeakRateNlMinLabel;
        private ConsoleLabel resultsMaximumPressureLabel;
        private ConsoleLabel resultsAccMaximumPressureLabel;
        private ConsoleLabel resultsAccMaximumPressurePsiLabel;
        private ConsoleLabel resultsPriMaximumPressureLabel;
        private ConsoleLabel resultsPriMaximumPressurePsiLabel;
        private ConsoleLabel resultsPercentOfStrokeLabel;
        private ConsoleLabel resultsAccPercentOfStrokeLabel;
        private ConsoleLabel resultsAccPercentOfStrokePercentLabel;
        private ConsoleLabel resultsPriPercentOfStrokeLabel;
        private ConsoleLabel resultsPriPercentOfStrokePercentLabel;
        private ConsoleLabel resultsCompressedVolumeLabel;
        private ConsoleLabel resultsAccCompressedVolumeLabel;
        private ConsoleLabel resultsAccCompressedVolumeUlLabel;
        private ConsoleLabel resultsPriCompressedVolumeLabel;
        private ConsoleLabel resultsPriCompressedVolumeUlLabel;
        private ConsoleLabel resultsCompressionAttemptsLabel;
        private ConsoleLabel resultsAccCompressionAttemptsLabel;
        private ConsoleLabel resultsPriCompressionAttemptsLabel;
        private ConsoleLabel resultsTestAttemptsLabel;
        private ConsoleLabel resultsTestAttemptsValueLabel;
        private ConsoleButton resultsPrintButton;
        private ConsoleLabel runTimeLabel;
        /// <summary>
        /// Displays elapsed run time beside its caption label.
        /// </summary>
        private Talrelor.Controls.CounterControl runTimeCounter;
        private ConsoleLabel functionStateLabel;
        /// <summary>
        /// A single button both starts and stops the test, so its meaning depends on the current
        /// run state.
        /// </summary>
        private ConsoleButton startStopButton;
        private ConsoleButton closeButton;
        private ConsoleLabel paramRetriesEndLabel;
        private ConsoleLabel mixerPositionListLabel;
        private ConsoleDropdown mixersDropdown;
        private ConsoleButton helpButton;
        /// <summary>
        /// Sample localization component attached to the form.
        /// </summary>
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        // Named constants used by this class.
        // Parameters choices regarding pressures.
        private const float TARGET_PRESSURE_DIFFERENTIAL = 2000;

        // Function parameters.
        private static string paramAccTargetPressure;
        /// <summary>
        /// Both target pressures are stored as strings, in the form they are entered or shown, not
        /// as numbers.
        /// </summary>
        private static string paramPriTargetPressure;
        /// <summary>
        /// Solvent and valve-position enums are kept separately even though both relate to the
        /// solvent choice.
        /// </summary>
        private static ServerLibEnum.QSM_SOLVENTS paramSolvent;
        private static ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS paramSSVPosition;
        /// <summary>
        /// The prime duration is fractional minutes, so values below one minute are possible.
        /// </summary>
        private static float paramPrimeMinutes;
        /// <summary>
        /// Because these parameter fields are static, changes made in one dialog instance are seen
        /// by every other instance in the process.
        /// </summary>
        private static int paramTestRetriesMax;

        // Test results information.
        private string resultsXML;

        // XML data file names and format.
        private String filename;
        /// <summary>
        /// These name strings are per-instance, unlike the static test parameters above.
        /// </summary>
        private String keyword;
        private String chmfilename;
    }
}
