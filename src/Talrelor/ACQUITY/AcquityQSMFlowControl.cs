/*
 * Edits and applies a pump's flow settings: flow rate, four percentages that must add up to 100,
 * the solvent selection valves, a two-choice mixer, and optionally flow ramp and maximum pressure.
 * Establish (run when Remote is assigned) fills the boxes from the pump's status and configuration
 * XML, then resets the per-box change flags so the loaded values are not treated as edits. While
 * the user types, each percent box's Validating handler recomputes the other boxes according to
 * the AutoComplete mode, and HasError checks the rounded total before OnOk sends the values to the
 * pump. Apply and Retrieve copy the same fields to and from startup parameter objects, converting
 * pressure by Globals.PressureConversionFactor.
 */
namespace Talrelor.ACQUITY
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Panel hosted by a flow form; the remote must be set through Remote before OnOk, Xml or the
    /// valve logic can work, because they all dereference iRemote. WantsRampAndPressure decides
    /// whether the ramp, pressure and duration controls take part.
    /// </summary>
    public class AcquityQSMFlowControl : UserControl, IParameterControl, IFlowControlAMT
    {
        private ConsoleTextBox2 flowBox;
        /// <summary>
        /// Pump interface used for all reads and writes. Left null until the Remote setter runs, so
        /// anything the constructor derives from it sees null.
        /// </summary>
        public Talrelor.ACQUITY.Remote.IRemoteQSM iRemote = null;
        /// <summary>
        /// Static, so one assignment affects every instance. When true, WantsRampAndPressure
        /// returns true without a remote and ReadOnly skips OnEnabledChanged.
        /// </summary>
        private static bool isDesignMode = false;
        private ConsoleTextBox2 pctBox1;
        private ConsoleTextBox2 pctBox2;
        private ConsoleTextBox2 pctBox3;
        private ConsoleTextBox2 pctBox4;
        private ConsoleTextBox2 rampBox;
        private ConsoleTextBox2 maxPressureBox;
        private AcquityQSMFlowForm.Input defaultInput = AcquityQSMFlowForm.Input.Flow;
        private ConsoleLabel consoleLabel1;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel consoleLabel4;
        private ConsoleLabel consoleLabel5;
        private ConsoleLabel consoleLabel6;
        private ImageList imageList1;
        private ConsoleLabel consoleLabel7;
        private ConsoleLabel consoleLabel8;
        private ConsoleLabel consoleLabel9;
        private ConsoleLabel consoleLabel10;
        public ConsoleDropdown solventSelectA;
        public ConsoleDropdown solventSelectB;
        public ConsoleDropdown solventSelectC;
        public ConsoleDropdown solventSelectD;
        /// <summary>
        /// True only when Establish finds that valve A has more than one position and a current
        /// position other than 255. Apply, Retrieve and OnOk touch the A dropdown only when this is
        /// set.
        /// </summary>
        private bool hasSolventSelectionValveA = false;
        private bool hasSolventSelectionValveB = false;
        private bool hasSolventSelectionValveC = false;
        private bool hasSolventSelectionValveD = false;
        private ConsoleLabel flowRampLabel;
        private ConsoleLabel flowRampUnits;
        private ConsoleLabel maxPressureLabel;
        private ConsoleLabel maxPressureUnits;
        /// <summary>
        /// Set by TextChanged on pctBox1 and cleared by its Validating handler, Establish and
        /// BeginEdit. The handler recomputes the other boxes only while this is set, so leaving the
        /// box unchanged does nothing.
        /// </summary>
        private bool pctBox1TextChanged = false;
        private bool pctBox2TextChanged = false;
        private bool pctBox3TextChanged = false;
        private bool pctBox4TextChanged = false;
        /// <summary>
        /// When true, the B, C and D handlers take percentage away from A (and from B and C) to
        /// keep the total at 100 after an entry overflows. When false, an overflow is left for
        /// HasError to report.
        /// </summary>
        private bool forceValidComposition = false;
        private bool readOnly = false;
        private bool modified = false;
        /// <summary>
        /// Set through IgnoreModified; while true, SetModified neither sets Modified nor raises
        /// ChangesMade.
        /// </summary>
        private bool ignoreModified = false;
        private ConsoleDropdown durationChoice;
        private ConsoleTextBox2 durationBox;
        private ConsoleLabel durationUnits;
        private ConsoleLabel mixerLabel;
        public ConsoleDropdown mixerDropdown;
        /// <summary>
        /// Tracks the last value given to ColumnCatalogMode, which swaps the pressure controls for
        /// the duration controls.
        /// </summary>
        private bool columnCatalogMode = false;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Subscribes the change flags after InitializeComponent, because the designer code writes
        /// InvariantText and Value, and those writes must not count as user edits.
        /// </summary>
        public AcquityQSMFlowControl()
        {
            this.InitializeComponent();

            pctBox1.TextBox.TextChanged += new EventHandler(this.pctBox1_TextChanged);
            pctBox2.TextBox.TextChanged += new EventHandler(this.pctBox2_TextChanged);
            pctBox3.TextBox.TextChanged += new EventHandler(this.pctBox3_TextChanged);
            pctBox4.TextBox.TextChanged += new EventHandler(this.pctBox4_TextChanged);

            // Only flow text edits (and the duration choice) reach SetModified; percent edits do
            // not mark the panel modified.
            this.flowBox.TextBox.TextChanged += new EventHandler(this.SetModified);

            ConsoleStyles.ChangeBackground(this, BackgroundStyleType.MainForm);

            // When percent A is auto-completed from B, C and D, the A box is disabled so the user
            // cannot type into it.
            this.pctBox1.Enabled = (AutoComplete.AutoCompleteMode != AutoComplete.AutoCompleteComposition.PercentA);

            // adjust the units if they don't match the defaults
            this.maxPressureUnits.Text = Globals.PressureUnits;
            // The designer sets zero decimal places for pressure; this replaces it with the
            // configured precision so the box matches the unit label.
            this.maxPressureBox.DecimalPlaces = Globals.PressurePrecision;

            // iRemote is still null here, so outside design mode this is false and the ramp,
            // pressure and duration rows start hidden.
            bool wantsRampAndPressure = WantsRampAndPressure;
            
            this.flowRampLabel.Visible = wantsRampAndPressure;
            this.rampBox.Visible = wantsRampAndPressure;
            this.flowRampUnits.Visible = wantsRampAndPressure;

            this.maxPressureLabel.Visible = wantsRampAndPressure;
            this.maxPressureBox.Visible = wantsRampAndPressure;
            this.maxPressureUnits.Visible = wantsRampAndPressure;

            this.durationChoice.Visible = wantsRampAndPressure;
            this.durationBox.Visible = wantsRampAndPressure;
            this.durationUnits.Visible = wantsRampAndPressure;


            // Passing null reuses the same path as a real Enabled change, applying the ReadOnly
            // and PctAEditable rules to every box once at construction.
            this.OnEnabledChanged(null);

        }


        /// <summary>
        /// True in design mode. Otherwise it needs a remote and both a licensed feature check and
        /// the model's IsServer160(true). Re-evaluated on every read, so it can change once iRemote
        /// is set.
        /// </summary>
        private bool WantsRampAndPressure
        {
            get
            {
                if (AcquityQSMFlowControl.IsDesignMode)
                    return true;
                else if (iRemote != null)
                    return Globals.IsAMTSupportedAndLicensed && AcquityQSMGlobals.Compat(iRemote.Name).IsServer160(true);
                else
                    return false;
            }
        }


        public static bool IsDesignMode
        {
            get { return isDesignMode; }
            set { isDesignMode = value; }
        }


        /// <summary>
        /// Height in pixels the caller should reclaim when the ramp and pressure rows are unused.
        /// Reading it also shrinks this control. Example: Height 200 with rampBox at Y 150 returns
        /// 50 and leaves Height 150; a second read with the same layout returns 0, because the
        /// height now ends at the ramp box.
        /// </summary>
        public int AMTMargin
        {
            get
            {
                if (WantsRampAndPressure)
                    return 0;
                else
                {
                    int margin = this.Height - this.rampBox.Location.Y;
                    this.Height -= margin;
                    return margin;
                }
            }
        }


        /// <summary>
        /// Setting this moves focus to the matching box. PercentA goes to pctBox2 when A is
        /// auto-completed, because pctBox1 is disabled in that mode.
        /// </summary>
        public AcquityQSMFlowForm.Input DefaultInput
        {
            get
            {
                return this.defaultInput;
            }

            set
            {
                defaultInput = value;

                switch (this.defaultInput)
                {
                    case AcquityQSMFlowForm.Input.Flow:
                        this.ActiveControl = this.flowBox;
                        break;
                    case AcquityQSMFlowForm.Input.PercentA:
                        if (AutoComplete.AutoCompleteMode == AutoComplete.AutoCompleteComposition.PercentA)
                            this.ActiveControl = this.pctBox2;
                        else
                            this.ActiveControl = this.pctBox1;
                        break;
                    case AcquityQSMFlowForm.Input.PercentB:
                        this.ActiveControl = this.pctBox2;
                        break;
                    case AcquityQSMFlowForm.Input.PercentC:
                        this.ActiveControl = this.pctBox3;
                        break;
                    case AcquityQSMFlowForm.Input.PercentD:
                        this.ActiveControl = this.pctBox4;
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectA:
                        this.ActiveControl = this.solventSelectA;
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectB:
                        this.ActiveControl = this.solventSelectB;
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectC:
                        this.ActiveControl = this.solventSelectC;
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectD:
                        this.ActiveControl = this.solventSelectD;
                        break;
                }

            }
        }


        /// <summary>
        /// Parses with invariant culture. A non-numeric string throws FormatException; HasError
        /// calls this only after all boxes are non-blank and error-free.
        /// </summary>
        private float GetPctValue(string comp)
        {
            return Convert.ToSingle(comp, NumberFormatInfo.InvariantInfo);
        }


        /// <summary>
        /// None keeps the dialog open and OK lets it close. Reading HasError can show a message box
        /// when the total is not 100.
        /// </summary>
        public System.Windows.Forms.DialogResult ValidateFlow()
        {
            DialogResult retVal;

            //   Check each textbox for error first
            if (this.HasError)
                retVal = DialogResult.None;
            else
                retVal = DialogResult.OK;

            return retVal;
        }


        #region Percent Accessibility Interface


        /// <summary>
        /// Invariant text of the A box. The setter strips trailing percent signs, so "45%" is
        /// stored as "45". The setter also fires TextChanged, which sets pctBox1TextChanged.
        /// </summary>
        public string Pct1
        {
            get { return this.pctBox1.InvariantText; }
            set { this.pctBox1.InvariantText = value.TrimEnd('%'); }
        }


        public string Pct2
        {
            get { return this.pctBox2.InvariantText; }
            set { this.pctBox2.InvariantText = value.TrimEnd('%'); }
        }


        public string Pct3
        {
            get { return this.pctBox3.InvariantText; }
            set { this.pctBox3.InvariantText = value.TrimEnd('%'); }
        }


        public string Pct4
        {
            get { return this.pctBox4.InvariantText; }
            set { this.pctBox4.InvariantText = value.TrimEnd('%'); }
        }


        /// <summary>
        /// Unlike the percent setters, the flow, ramp and pressure string setters keep the value as
        /// given, with no trimming.
        /// </summary>
        public string Flow
        {
            get { return this.flowBox.InvariantText; }
            set { this.flowBox.InvariantText = value; }
        }


        public string FlowRampString
        {
            get { return this.rampBox.InvariantText; }
            set { this.rampBox.InvariantText = value; }
        }


        public string MaxPressureString
        {
            get { return this.maxPressureBox.InvariantText; }
            set { this.maxPressureBox.InvariantText = value; }
        }


        public bool ForceValidComposition
        {
            get { return this.forceValidComposition; }
            set { this.forceValidComposition = value; }
        }

        #endregion

        /// <summary>
        /// The four TextChanged handlers only mark their box as edited. The matching Validating
        /// handler does the recomputation when focus leaves.
        /// </summary>
        private void pctBox1_TextChanged(object sender, EventArgs e)
        {
            this.pctBox1TextChanged = true;
        }

        private void pctBox2_TextChanged(object sender, EventArgs e)
        {
            this.pctBox2TextChanged = true;
        }

        private void pctBox3_TextChanged(object sender, EventArgs e)
        {
            this.pctBox3TextChanged = true;
        }

        private void pctBox4_TextChanged(object sender, EventArgs e)
        {
            this.pctBox4TextChanged = true;
        }


        /// <summary>
        /// When the A box is left after an edit, the default AutoComplete mode sets B to the rest
        /// of 100 and clears C and D. Example: A=30 gives B=70, C=0, D=0. PercentA and None modes
        /// change nothing here. A parse failure cancels validation, which keeps focus in the box,
        /// logs the exception and shows its message through the error provider.
        /// </summary>
        private void pctBox1_Validating(object sender, CancelEventArgs e)
        {
            // Validation already cancelled earlier in the chain; the flag is kept so the box is
            // recomputed on the next attempt.
            if (e.Cancel)
                return;

            if (!this.pctBox1TextChanged)
                return;

            // Cleared before the writes below. Those writes set the other boxes' flags, not this
            // one, so this handler does not run again for its own output.
            this.pctBox1TextChanged = false;

            string errMsg = "";

            // An empty box skips the arithmetic and reaches SetError with an empty message, which
            // clears any earlier error; HasBlank and HasError report the empty box later.
            if (this.Pct1 != "")
            {
                try
                {
                    switch (AutoComplete.AutoCompleteMode)
                    {
                        case AutoComplete.AutoCompleteComposition.PercentA:
                            break;

                        case AutoComplete.AutoCompleteComposition.None:
                            break;

                        default:
                            float pct1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
                            float pct2 = 100f - pct1;
                            float pct3 = 0f;
                            float pct4 = 0f;

                            // float.ToString uses the invariant format. The value then goes through
                            // the InvariantText setter.
                            this.Pct2 = pct2.ToString(NumberFormatInfo.InvariantInfo);
                            this.Pct3 = pct3.ToString(NumberFormatInfo.InvariantInfo);
                            this.Pct4 = pct4.ToString(NumberFormatInfo.InvariantInfo);
                            break;

                    }

                }
                catch (Exception ex)
                {

                    e.Cancel = true;
                    errMsg = ex.Message;

                    TraceLog.WriteException(ex);
                }

            }

            // Called on every path that gets past the early returns, so a fixed entry clears the
            // error it had shown before.
            this.pctBox1.TextBox.errorProvider.SetError((Control)sender, errMsg);
        }


        /// <summary>
        /// Recomputes the composition after B is edited. In PercentA mode, A becomes 100 minus
        /// B+C+D, floored at 0: B=50, C=20, D=10 gives A=20, and B=80, C=30 gives A=0, leaving the
        /// total at 110 for HasError to reject. In default mode, C takes whatever A and B leave and
        /// D is set to 0: A=30, B=50 gives C=20.
        /// </summary>
        private void pctBox2_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            if (!this.pctBox2TextChanged)
                return;

            this.pctBox2TextChanged = false;


            string errMsg = "";


            if (this.Pct2 != "")
            {
                try
                {
                    float pct1;
                    float pct2;
                    float pct3;
                    float pct4;

                    switch (AutoComplete.AutoCompleteMode)
                    {
                        case AutoComplete.AutoCompleteComposition.PercentA:
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                            pct4 = Convert.ToSingle(this.Pct4, NumberFormatInfo.InvariantInfo);
                            pct1 = 100 - (pct2 + pct3 + pct4);
                            if (pct1 < 0)
                                pct1 = 0;

                            this.Pct1 = pct1.ToString();
                            break;

                        case AutoComplete.AutoCompleteComposition.None:
                            break;

                        default:
                            pct1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = 0f;
                            pct4 = 0f;

                            // B overflows when it exceeds what A leaves. Example: A=30, B=80 is
                            // over by 10. C then stays 0, and A changes only when
                            // forceValidComposition is set; with it, A becomes 100-80=20.
                            if (pct2 <= (100f - pct1))
                                pct3 = 100f - pct1 - pct2;
                            else
                            {
                                if (this.forceValidComposition)  //   Never enter this condition if validation is OK
                                {
                                    pct1 = 100 - pct2;
                                }
                            }

                            this.Pct1 = pct1.ToString();
                            this.Pct3 = pct3.ToString();
                            this.Pct4 = pct4.ToString();
                            break;

                    }

                }
                catch (Exception ex)
                {

                    e.Cancel = true;
                    errMsg = ex.Message;

                    TraceLog.WriteException(ex);
                }

            }

            this.pctBox2.TextBox.errorProvider.SetError((Control)sender, errMsg);
        }

        /// <summary>
        /// Recomputes after C is edited. PercentA mode fills A from B+C+D as in the B handler.
        /// Default mode keeps A and B and puts the remainder into D: A=30, B=20, C=40 gives D=10.
        /// </summary>
        private void pctBox3_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            if (!this.pctBox3TextChanged)
                return;

            this.pctBox3TextChanged = false;


            string errMsg = "";

            if (this.Pct3 != "")
            {
                try
                {
                    float pct1;
                    float pct2;
                    float pct3;
                    float pct4;

                    switch (AutoComplete.AutoCompleteMode)
                    {
                        case AutoComplete.AutoCompleteComposition.PercentA:
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                            pct4 = Convert.ToSingle(this.Pct4, NumberFormatInfo.InvariantInfo);
                            pct1 = 100 - (pct2 + pct3 + pct4);
                            if (pct1 < 0)
                                pct1 = 0;

                            this.Pct1 = pct1.ToString();
                            break;

                        case AutoComplete.AutoCompleteComposition.None:
                            break;

                        default:
                            pct1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                            pct4 = 0f;

                            // On overflow D stays 0. With forceValidComposition, B is cleared and
                            // A becomes 100 minus C: A=30, B=20, C=60 becomes A=40, B=0, D=0.
                            if (pct3 <= (100f - pct1 - pct2))
                                pct4 = 100f - pct1 - pct2 - pct3;
                            else
                            {
                                if (this.forceValidComposition)  //   Never enter this condition if validation is OK
                                {
                                    pct1 = 100 - pct3;
                                    pct2 = 0;
                                }
                            }

                            this.Pct1 = pct1.ToString();
                            this.Pct2 = pct2.ToString();
                            this.Pct4 = pct4.ToString();
                            break;

                    }

                }
                catch (Exception ex)
                {

                    e.Cancel = true;
                    errMsg = ex.Message;

                    TraceLog.WriteException(ex);
                }

            }

            this.pctBox3.TextBox.errorProvider.SetError((Control)sender, errMsg);
        }

        /// <summary>
        /// Recomputes after D is edited. PercentA mode fills A from B+C+D. In default mode nothing
        /// is rebalanced unless forceValidComposition is set, so an inconsistent total is left for
        /// HasError; the A, B and C boxes are still rewritten with their own values.
        /// </summary>
        private void pctBox4_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            if (!this.pctBox4TextChanged)
                return;

            this.pctBox4TextChanged = false;


            string errMsg = "";

            if (this.Pct4 != "")
            {
                try
                {
                    float pct1;
                    float pct2;
                    float pct3;
                    float pct4;

                    switch (AutoComplete.AutoCompleteMode)
                    {
                        case AutoComplete.AutoCompleteComposition.PercentA:
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                            pct4 = Convert.ToSingle(this.Pct4, NumberFormatInfo.InvariantInfo);
                            pct1 = 100 - (pct2 + pct3 + pct4);
                            if (pct1 < 0)
                                pct1 = 0;

                            this.Pct1 = pct1.ToString();
                            break;

                        case AutoComplete.AutoCompleteComposition.None:
                            break;

                        default:
                            pct1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
                            pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                            pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                            pct4 = Convert.ToSingle(this.Pct4, NumberFormatInfo.InvariantInfo);

                            if (this.forceValidComposition)
                            {
                                //	if D fits in the remainder, A takes what is left,
                                //	else A gets 100 - D and B and C are set to zero.
                                if (pct4 <= (100f - pct1 - pct2 - pct3))
                                    pct1 = 100 - pct2 - pct3 - pct4;
                                else
                                {
                                    pct1 = 100 - pct4;
                                    pct2 = 0f;
                                    pct3 = 0f;
                                }
                            }

                            this.Pct1 = pct1.ToString();
                            this.Pct2 = pct2.ToString();
                            this.Pct3 = pct3.ToString();
                            break;

                    }

                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    errMsg = ex.Message;

                    TraceLog.WriteException(ex);
                }

            }

            this.pctBox4.TextBox.errorProvider.SetError((Control)sender, errMsg);
        }

        /// <summary>
        /// Returns the Input value of whichever box has focus, checked in order flow, A to D, then
        /// the valve dropdowns. When none has focus it returns Flow. The setter focuses the
        /// matching control and ignores values outside the listed cases.
        /// </summary>
        public int ActiveField
        {
            get
            {
                if (this.flowBox.Focused)
                    return (int)AcquityQSMFlowForm.Input.Flow;
                else if (this.pctBox1.Focused)
                    return (int)AcquityQSMFlowForm.Input.PercentA;
                else if (this.pctBox2.Focused)
                    return (int)AcquityQSMFlowForm.Input.PercentB;
                else if (this.pctBox3.Focused)
                    return (int)AcquityQSMFlowForm.Input.PercentC;
                else if (this.pctBox4.Focused)
                    return (int)AcquityQSMFlowForm.Input.PercentD;
                else if (this.solventSelectA.Focused)
                    return (int)AcquityQSMFlowForm.Input.SolventSelectA;
                else if (this.solventSelectB.Focused)
                    return (int)AcquityQSMFlowForm.Input.SolventSelectB;
                else if (this.solventSelectC.Focused)
                    return (int)AcquityQSMFlowForm.Input.SolventSelectC;
                else if (this.solventSelectD.Focused)
                    return (int)AcquityQSMFlowForm.Input.SolventSelectD;

                return (int)AcquityQSMFlowForm.Input.Flow;

            }

            set
            {
                switch ((AcquityQSMFlowForm.Input)value)
                {
                    case AcquityQSMFlowForm.Input.Flow:
                        this.flowBox.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.PercentA:
                        this.pctBox1.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.PercentB:
                        this.pctBox2.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.PercentC:
                        this.pctBox3.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.PercentD:
                        this.pctBox4.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectA:
                        this.solventSelectA.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectB:
                        this.solventSelectB.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectC:
                        this.solventSelectC.Focus();
                        break;
                    case AcquityQSMFlowForm.Input.SolventSelectD:
                        this.solventSelectD.Focus();
                        break;


                }
            }

        }

        /// <summary>
        /// Copies the pump's current state into the panel. If there is no remote or the status XML
        /// is null, nothing changes. A missing element in either XML makes the indexer return null,
        /// and reading InnerText on it throws. Each call appends dropdown items for every valve
        /// present.
        /// </summary>
        public void Establish()
        {
            //    Get the initial values from the pump

            if (this.iRemote != null)
            {
                //    Get the pump values

                string xml1 = this.iRemote.PumpStatusXml;
                if (xml1 == null)
                    return;

                XmlDocument doc1 = new XmlDocument();
                doc1.LoadXml(xml1);
                XmlNode xmlnode_root1 = doc1.DocumentElement;
                // Element text is copied as is, with no reformatting, so the boxes show the pump's
                // own decimal form.
                this.Flow = xmlnode_root1["TargetFlowRate"].InnerText;
                this.Pct1 = xmlnode_root1["CompositionA"].InnerText;
                this.Pct2 = xmlnode_root1["CompositionB"].InnerText;
                this.Pct3 = xmlnode_root1["CompositionC"].InnerText;
                this.Pct4 = xmlnode_root1["CompositionD"].InnerText;

                string ventValveStateStr = xmlnode_root1["VentValveState"].InnerText;
                // The mixer dropdown has two choices. Index 1 is chosen only when the vent valve
                // state text equals the localized enumeration string loaded here; any other state
                // gives index 0.
                string systemPosStr = Resources.GetICSEnumeration("tVentValveState", "VentValveStateSystemPosition_6");
                if (ventValveStateStr == systemPosStr)
                {
                    mixerDropdown.SelectedIndex = 1;
                }
                else
                    mixerDropdown.SelectedIndex = 0;
                

                //  Set default pressure and ramp from model
                if (WantsRampAndPressure)
                {
                    // Ramp is shown with two decimals and pressure with Globals.PressurePrecision
                    // decimals. Example: precision 1 builds the format "F1".
                    this.FlowRampString = AcquityQSMGlobals.Compat(this.iRemote.Name).FlowRampRate.ToString("F2", AcquityResources.numericFormat);
                    string fmt = "F" + Globals.PressurePrecision.ToString(); // number of decimal places
                    this.MaxPressureString = AcquityQSMGlobals.Compat(this.iRemote.Name).HighPressureLimit.ToString(fmt, AcquityResources.numericFormat);
                }


                // The Pct setters above fired TextChanged. Clearing the flags stops the Validating
                // handlers from rebalancing values that came from the pump.
                this.pctBox1TextChanged = false;
                this.pctBox2TextChanged = false;
                this.pctBox3TextChanged = false;
                this.pctBox4TextChanged = false;


                //    Get the solvent selection valve values

                string pumpConfig = this.iRemote.PumpConfig;
                if (pumpConfig != null)
                {

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(pumpConfig);
                    XmlNode xmlnode_root1config = doc.DocumentElement;

                    // Valve position counts come from the configuration XML, but current positions
                    // come from the status document xmlnode_root1 parsed above.
                    int valveAPositionCount = System.Convert.ToInt32(xmlnode_root1config["SolventSelectionValveAPositionCount"].InnerText);
                    int valveAPosition = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveAPosition"].InnerText);
                    this.hasSolventSelectionValveA = valveAPositionCount > 1 && valveAPosition != 255;

                    int valveBPositionCount = System.Convert.ToInt32(xmlnode_root1config["SolventSelectionValveBPositionCount"].InnerText);
                    int valveBPosition = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveBPosition"].InnerText);
                    this.hasSolventSelectionValveB = valveBPositionCount > 1 && valveBPosition != 255;

                    int valveCPositionCount = System.Convert.ToInt32(xmlnode_root1config["SolventSelectionValveCPositionCount"].InnerText);
                    int valveCPosition = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveCPosition"].InnerText);
                    this.hasSolventSelectionValveC = valveCPositionCount > 1 && valveCPosition != 255;

                    int valveDPositionCount = System.Convert.ToInt32(xmlnode_root1config["SolventSelectionValveDPositionCount"].InnerText);
                    int valveDPosition = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveDPosition"].InnerText);
                    this.hasSolventSelectionValveD = valveDPositionCount > 1 && valveDPosition != 255;


                    if (this.hasSolventSelectionValveA)
                    {
                        // Items are numbered from 1, each a localized prefix plus a number; the
                        // pump position is 1-based, so position 3 selects index 2.
                        for (int i = 1; i <= valveAPositionCount; i++)
                            this.solventSelectA.Items.Add(Resources.GetString("SolventAPrefix") + i.ToString());

                        this.solventSelectA.SelectedIndex = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveAPosition"].InnerText) - 1;
                    }
                    else
                        this.solventSelectA.Hide();

                    if (this.hasSolventSelectionValveB)
                    {
                        for (int i = 1; i <= valveBPositionCount; i++)
                            this.solventSelectB.Items.Add(Resources.GetString("SolventBPrefix") + i.ToString());

                        this.solventSelectB.SelectedIndex = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveBPosition"].InnerText) - 1;
                    }
                    else
                        this.solventSelectB.Hide();

                    if (this.hasSolventSelectionValveC)
                    {
                        for (int i = 1; i <= valveCPositionCount; i++)
                            this.solventSelectC.Items.Add(Resources.GetString("SolventCPrefix") + i.ToString());

                        this.solventSelectC.SelectedIndex = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveCPosition"].InnerText) - 1;
                    }
                    else
                        this.solventSelectC.Hide();

                    if (this.hasSolventSelectionValveD)
                    {
                        for (int i = 1; i <= valveDPositionCount; i++)
                            this.solventSelectD.Items.Add(Resources.GetString("SolventDPrefix") + i.ToString());

                        this.solventSelectD.SelectedIndex = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveDPosition"].InnerText) - 1;
                    }
                    else
                        this.solventSelectD.Hide();
                }
                else
                {
                    // Without configuration XML, no valve dropdown is shown and every later valve
                    // step is skipped.
                    this.hasSolventSelectionValveA = false;
                    this.solventSelectA.Hide();

                    this.hasSolventSelectionValveB = false;
                    this.solventSelectB.Hide();

                    this.hasSolventSelectionValveC = false;
                    this.solventSelectC.Hide();

                    this.hasSolventSelectionValveD = false;
                    this.solventSelectD.Hide();
                }

            }

        }


        #region IParameterControl Members


        /// <summary>
        /// Uses non-short-circuit | so every box is evaluated. Ramp, pressure and duration are not
        /// included.
        /// </summary>
        public bool HasBlank
        {
            get
            {
                return ((this.flowBox.IsBlank | this.pctBox1.IsBlank | this.pctBox2.IsBlank | this.pctBox3.IsBlank) |
                       this.pctBox4.IsBlank);
            }
        }


        /// <summary>
        /// True when any flow or percent box reports an error or is blank, or when A+B+C+D, rounded
        /// to one decimal, differs from 100. A wrong total also shows an information message each
        /// time the property is read. Example: 33.33+33.33+33.34 rounds to 100.0 and passes, while
        /// 33.3×3=99.9 fails.
        /// </summary>
        public bool HasError
        {
            get
            {
                bool validData = false;

                if (
                   !this.flowBox.HasError &&
                   !this.pctBox1.HasError &&
                   !this.pctBox2.HasError &&
                   !this.pctBox3.HasError &&
                   !this.pctBox4.HasError)
                {
                    validData =
                        !this.flowBox.IsBlank &&
                        !this.pctBox1.IsBlank &&
                        !this.pctBox2.IsBlank &&
                        !this.pctBox3.IsBlank &&
                        !this.pctBox4.IsBlank;

                    if (validData)
                    {
                        // do a final check to see that the totals add up - the individual text boxes seem to be ok
                        float total = GetPctValue(this.Pct1) + GetPctValue(this.Pct2) + GetPctValue(this.Pct3) + GetPctValue(this.Pct4);

                        // and to allow for rounding, round that to a single decimal place before testing
                        total = (float)Math.Round(total, 1);

                        if (total == 100.0)
                            validData = true;
                        else
                        {
                            validData = false;
                            AcquityMessageBox.Show(Resources.GetString("AcquityQSMSetComposition_Error"),
                                                       Resources.GetString("AcquityQSMSetComposition_Caption"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Information);
                        }
                    }
                }

                return !validData;
            }

        }


        /// <summary>
        /// Puts focus in the flow box with its text selected so typing replaces it.
        /// </summary>
        public void OnActivate()
        {
            this.Focus();
            this.flowBox.TextBox.SelectAll();
            this.flowBox.Focus();
        }


        public void OnCancel()
        { }


        public void OnDeactivate()
        { }

        
        //
        //  Check the specified preference in the system settings
        //
        bool CheckUserPreference(string propertyName, bool allowNever)
        {
            // Returns whether to go ahead. The stored system setting under "Dialog" decides:
            // "Always" returns true, any other stored value such as "Never" returns false, and an
            // empty or "Ask" value shows a Yes/No question.
            bool retVal = true;

            string pref = AutomationSettings.LoadSystemSetting("Dialog", propertyName);
            if (String.IsNullOrEmpty(pref) || pref == "Ask")
            {
                Assembly assembly = Assembly.GetExecutingAssembly();	// for resource strings
                AssemblyName assemblyName = new AssemblyName(assembly.FullName);
                // The question text is looked up by propertyName in this assembly's resources, and
                // the parent form's title is used as the caption, so ParentForm must not be null
                // when asking.
                ResourceManager r = new ResourceManager(assemblyName.Name, assembly);

                if (AcquityMessageBox.Show(AcquityResources.GetString(propertyName, assemblyName.Name, assembly, ref r), this.ParentForm.Text, MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question, true) != DialogResult.Yes)
                    retVal = false;

                // If the user ticked the don't-ask option, the answer is remembered. With
                // allowNever false, "Always" is stored even after a No. Otherwise "Ask" is written
                // back, so the question appears next time.
                string s = "Ask";
                if (AcquityMessageBox.LastDontAsk)
                {
                    if (allowNever)
                        s = retVal ? "Always" : "Never";
                    else
                        s = "Always";
                }
                AutomationSettings.StoreSystemSetting("Dialog", propertyName, s);
            }
            else
                retVal = (pref == "Always");

            return retVal; // true if the user wants to go ahead
        }
        #endregion


        /// <summary>
        /// Writes the ramp and pressure to the model's compat settings first, when they apply. If
        /// the remote is an IRemoteAMT with liquid delivery automation enabled and the user agrees,
        /// it runs that function with the Xml payload. Otherwise it sends flow, composition and
        /// mixer directly, then moves each present valve. Always returns true.
        /// </summary>
        public bool OnOk()
        {
            bool appliedToSSV = false;

            if (this.WantsRampAndPressure)
            {
                // FlowRamp and MaxPressure are the boxes' float Value properties, so these
                // conversions only pass the numbers through.
                AcquityQSMGlobals.Compat(iRemote.Name).FlowRampRate = Convert.ToSingle(this.FlowRamp, NumberFormatInfo.InvariantInfo); 
                AcquityQSMGlobals.Compat(iRemote.Name).HighPressureLimit = Convert.ToSingle(this.MaxPressure, NumberFormatInfo.InvariantInfo);

                //  If the model has changed, we may have to change system state

                if (this.iRemote is Remote.IRemoteAMT)
                {
                    Remote.IRemoteAMT iRemoteAMT = (Remote.IRemoteAMT)this.iRemote;
                    if (iRemoteAMT.IsAutomationEnabled(Talrelor.ACQUITY.Remote.AutomationFunction.LiquidDelivery)) //  Only way to go from PurgeClean to SSV is with Prime/Flush - behind the scenes
                    {
                        if (CheckUserPreference("InteractiveFlushSSV", true))
                        {
                            appliedToSSV = true;                        
                            iRemoteAMT.OnRunFunction(Talrelor.ACQUITY.Remote.AutomationFunction.LiquidDelivery, false, this.Xml);
                        }
                    }
                }
            }

            // Direct path. It parses all boxes with invariant culture, so a blank or invalid box
            // throws here; the caller is expected to have checked HasError first. flow_ramp and
            // max_pressure are parsed but not sent in this branch.
            if (!appliedToSSV)
            {
                float flow = Convert.ToSingle(this.Flow, NumberFormatInfo.InvariantInfo);
                float pct1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
                float pct2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
                float pct3 = Convert.ToSingle(this.Pct3, NumberFormatInfo.InvariantInfo);
                float pct4 = Convert.ToSingle(this.Pct4, NumberFormatInfo.InvariantInfo);
                float flow_ramp = Convert.ToSingle(this.FlowRampString, NumberFormatInfo.InvariantInfo);
                float max_pressure = Convert.ToSingle(this.MaxPressureString, NumberFormatInfo.InvariantInfo);

                // set mixer volume
                int mixerPosition = 1;
                if (mixerDropdown.SelectedIndex == 0)
                {
                    mixerPosition = 1;
                }
                else if (mixerDropdown.SelectedIndex == 1)
                {
                    mixerPosition = 6;
                }
                iRemote.SetFlowAndValve(flow, pct1, pct2, pct3, pct4, mixerPosition);

                //    Get the pump values to compare to currently set ones

                string xml1 = this.iRemote.PumpStatusXml;
                
                XmlDocument doc1 = new XmlDocument();
                doc1.LoadXml(xml1);
                XmlNode xmlnode_root1 = doc1.DocumentElement;

                if (this.hasSolventSelectionValveA)
                {
                    int currentPos = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveAPosition"].InnerText);
                    if ((this.solventSelectA.SelectedIndex + 1) != currentPos)
                        this.iRemote.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A, (this.solventSelectA.SelectedIndex + 1));
                }

                if (this.hasSolventSelectionValveB)
                {
                    int currentPos = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveBPosition"].InnerText);
                    if ((this.solventSelectB.SelectedIndex + 1) != currentPos)
                        this.iRemote.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B, (this.solventSelectB.SelectedIndex + 1));
                }

                if (this.hasSolventSelectionValveC)
                {
                    int currentPos = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveCPosition"].InnerText);
                    if ((this.solventSelectC.SelectedIndex + 1) != currentPos)
                        this.iRemote.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C, (this.solventSelectC.SelectedIndex + 1));
                }

                if (this.hasSolventSelectionValveD)
                {
                    int currentPos = System.Convert.ToInt32(xmlnode_root1["SolventSelectionValveDPosition"].InnerText);
                    if ((this.solventSelectD.SelectedIndex + 1) != currentPos)
                        this.iRemote.SetSolventSelectionValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, (this.solventSelectD.SelectedIndex + 1));
                }
            }
            return true;
        }


        #region IFlowControlAMT Members 
        // for startup panel
        public void Apply(QSMStartupParameters theSettings)
        {
            rQSMStartupParameters rsettings = theSettings as rQSMStartupParameters;

            this.flowBox.Text =
                rsettings.finalFlowRate.ToString("F3", AcquityResources.NumericFormat);

            this.pctBox1.Text =
                rsettings.finalPercentA.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox2.Text =
                rsettings.finalPercentB.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox3.Text =
                rsettings.finalPercentC.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox4.Text =
                rsettings.finalPercentD.ToString("F2", AcquityResources.NumericFormat);

            // Stored positions are 1-based and dropdown indexes are 0-based; a stored 2 selects
            // index 1. Valves Establish did not find are left alone.
            if (this.hasSolventSelectionValveA)
                this.solventSelectA.SelectedIndex =
                    rsettings.solventSelectionValveAPosition - 1;

            if (this.hasSolventSelectionValveB)
                this.solventSelectB.SelectedIndex =
                    rsettings.solventSelectionValveBPosition - 1;

            if (this.hasSolventSelectionValveC)
                this.solventSelectC.SelectedIndex =
                    rsettings.solventSelectionValveCPosition - 1;

            if (this.hasSolventSelectionValveD)
                this.solventSelectD.SelectedIndex =
                    rsettings.solventSelectionValveDPosition - 1;

            if (WantsRampAndPressure)
            {
                this.rampBox.Text =
                    rsettings.flowRamp.ToString("F2", AcquityResources.NumericFormat);

                string fmt = "F" + Globals.PressurePrecision.ToString();

                // Stored pressure is scaled by the conversion factor for display. Example: with a
                // factor of 2, a stored 1000 shows as 2000 before formatting with the configured
                // precision.
                float pressure = (float)(rsettings.maxPressure * Globals.PressureConversionFactor);

                this.maxPressureBox.Text = pressure.ToString(fmt, AcquityResources.NumericFormat);
                this.maxPressureUnits.Text = Globals.PressureUnits;
                this.maxPressureBox.DecimalPlaces = Globals.PressurePrecision;
            }

            else
            {
                // When ramp and pressure do not apply, the boxes are disabled but their text is
                // not touched.
                this.rampBox.Enabled = false;
                this.maxPressureBox.Enabled = false;
            }

            // Mixer position 1 maps to index 0 and 6 to index 1. Any other stored value falls back
            // to index 0, as Retrieve writes only 1 or 6.
            if (rsettings.mixerPosition == 1)
                mixerDropdown.SelectedIndex = 0;
            else if (rsettings.mixerPosition == 6)
                mixerDropdown.SelectedIndex = 1;
            else
                mixerDropdown.SelectedIndex = 0; // default for invalid values

        }



        // for compat startup panel
        public void Apply(CompatQSMStartupParameters settings)
        {
            this.flowBox.Text =
                settings.finalFlowRate.ToString("F3", AcquityResources.NumericFormat);

            this.pctBox1.Text =
                settings.finalPercentA.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox2.Text =
                settings.finalPercentB.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox3.Text =
                settings.finalPercentC.ToString("F2", AcquityResources.NumericFormat);

            this.pctBox4.Text =
                settings.finalPercentD.ToString("F2", AcquityResources.NumericFormat);

            if (this.hasSolventSelectionValveA)
                this.solventSelectA.SelectedIndex =
                    settings.solventSelectionValveAPosition - 1;

            if (this.hasSolventSelectionValveB)
                this.solventSelectB.SelectedIndex =
                    settings.solventSelectionValveBPosition - 1;

            if (this.hasSolventSelectionValveC)
                this.solventSelectC.SelectedIndex =
                    settings.solventSelectionValveCPosition - 1;

            if (this.hasSolventSelectionValveD)
                this.solventSelectD.SelectedIndex =
                    settings.solventSelectionValveDPosition - 1;


            this.rampBox.Enabled = false;
            this.maxPressureBox.Enabled = false;
        }



        // for static bonded interface - from startup panel only
        public void Retrieve(rQSMStartupParameters settings)
        {
            settings.finalFlowRate =
                Convert.ToSingle(this.flowBox.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentA =
                Convert.ToSingle(this.pctBox1.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentB =
                Convert.ToSingle(this.pctBox2.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentC =
                Convert.ToSingle(this.pctBox3.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentD =
                Convert.ToSingle(this.pctBox4.Text,
                                 AcquityResources.NumericFormat);
            settings.solventSelectionValveAPosition = this.hasSolventSelectionValveA ? this.solventSelectA.SelectedIndex + 1 : 0;
            settings.solventSelectionValveBPosition = this.hasSolventSelectionValveB ? this.solventSelectB.SelectedIndex + 1 : 0;
            settings.solventSelectionValveCPosition = this.hasSolventSelectionValveC ? this.solventSelectC.SelectedIndex + 1 : 0;
            settings.solventSelectionValveDPosition = this.hasSolventSelectionValveD ? this.solventSelectD.SelectedIndex + 1 : 0;

            if (WantsRampAndPressure)
            {
                settings.flowRamp =
                    Convert.ToSingle(this.rampBox.Text,
                                     AcquityResources.NumericFormat);

                float pressure =
                    Convert.ToSingle(this.maxPressureBox.Text,
                                     AcquityResources.NumericFormat);

                // Converts displayed pressure back by dividing by the factor and truncating to
                // int. Example: factor 2 and display 2001 gives 1000.
                settings.maxPressure = (int)(pressure / Globals.PressureConversionFactor);

            }

            // Any index other than 0, including -1 for no selection, is stored as position 6.
            settings.mixerPosition = (mixerDropdown.SelectedIndex == 0 ? 1 : 6);



        }

        // for still-present dynamic bonded interface
        public void Retrieve(QSMStartupParameters settings)
        {}


        // for compat QSM startup panel
        public void Retrieve(CompatQSMStartupParameters settings)
        {
            settings.finalFlowRate =
                Convert.ToSingle(this.flowBox.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentA =
                Convert.ToSingle(this.pctBox1.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentB =
                Convert.ToSingle(this.pctBox2.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentC =
                Convert.ToSingle(this.pctBox3.Text,
                                 AcquityResources.NumericFormat);
            settings.finalPercentD =
                Convert.ToSingle(this.pctBox4.Text,
                                 AcquityResources.NumericFormat);

            settings.solventSelectionValveAPosition = this.hasSolventSelectionValveA ? this.solventSelectA.SelectedIndex + 1 : 0;
            settings.solventSelectionValveBPosition = this.hasSolventSelectionValveB ? this.solventSelectB.SelectedIndex + 1 : 0;
            settings.solventSelectionValveCPosition = this.hasSolventSelectionValveC ? this.solventSelectC.SelectedIndex + 1 : 0;
            settings.solventSelectionValveDPosition = this.hasSolventSelectionValveD ? this.solventSelectD.SelectedIndex + 1 : 0;
        }
        #endregion


        /// <summary>
        /// Setting the remote runs Establish right away. A value that is not an IRemoteQSM becomes
        /// null through the as cast, and Establish then leaves the panel unchanged.
        /// </summary>
        public Talrelor.ACQUITY.Remote.IInstrumentBase2 Remote
        {
            get
            {
                return this.iRemote;
            }

            set
            {
                this.iRemote = value as Talrelor.ACQUITY.Remote.IRemoteQSM;
                this.Establish();
            }

        }


        /// <summary>
        /// Builds the SetFlowParameters payload that OnOk passes to OnRunFunction, tagged with the
        /// remote's RoleID. Flow and percentages are parsed from the displayed text and written
        /// with invariant formatting. Ramp and pressure are added only when they apply, and
        /// pressure is divided by the conversion factor and truncated to int, as in Retrieve.
        /// </summary>
        public string Xml       // last use is in test or where the remote object is internal
        {
            get
            {
                int solvA = solventSelectA.SelectedIndex + 1;
                int solvB = solventSelectB.SelectedIndex + 1;
                int solvC = solventSelectC.SelectedIndex + 1;
                // SelectedIndex + 1 turns the 0-based index into a 1-based position. No selection
                // (index -1) gives 0.
                int solvD = solventSelectD.SelectedIndex + 1;
                float flow = Convert.ToSingle(this.flowBox.Text,
                                              AcquityResources.NumericFormat);
                float pctA =
                    Convert.ToSingle(this.pctBox1.Text,
                                     AcquityResources.NumericFormat);
                float pctB =
                    Convert.ToSingle(this.pctBox2.Text,
                                     AcquityResources.NumericFormat);
                float pctC =
                    Convert.ToSingle(this.pctBox3.Text,
                                     AcquityResources.NumericFormat);
                float pctD =
                    Convert.ToSingle(this.pctBox4.Text,
                                     AcquityResources.NumericFormat);


                string retVal;

                if (this.WantsRampAndPressure)
                {
                    // Ramp and pressure are read from InvariantText with invariant culture, unlike
                    // flow and percentages above, which use the displayed text and NumericFormat.
                    float flowRampRate =
                        Convert.ToSingle(this.rampBox.InvariantText,
                                         NumberFormatInfo.InvariantInfo);
                    float maxPressure =
                        Convert.ToSingle(this.maxPressureBox.InvariantText,
                                         NumberFormatInfo.InvariantInfo);

                    maxPressure /= (float)Globals.PressureConversionFactor;

                    retVal = "<SetFlowParameters role=\"" + this.iRemote.RoleID + "\">" +
                             "<FlowRate>" + flow.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRate>" +
                             "<CompositionA>" + pctA.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionA>" +
                             "<CompositionB>" + pctB.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionB>" +
                             "<CompositionC>" + pctC.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionC>" +
                             "<CompositionD>" + pctD.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionD>" +
                             "<SolventA>" + solvA.ToString() + "</SolventA>" +
                             "<SolventB>" + solvB.ToString() + "</SolventB>" +
                             "<SolventC>" + solvC.ToString() + "</SolventC>" +
                             "<SolventD>" + solvD.ToString() + "</SolventD>" +
                             "<FlowRamp>" + flowRampRate.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRamp>" +
                             "<MaxPressure>" + ((int)maxPressure).ToString() + "</MaxPressure>" +
                             "</SetFlowParameters>";
                }

                else
                {
                    retVal = "<SetFlowParameters role=\"" + this.iRemote.RoleID + "\">" +
                             "<FlowRate>" + flow.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRate>" +
                             "<CompositionA>" + pctA.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionA>" +
                             "<CompositionB>" + pctB.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionB>" +
                             "<CompositionC>" + pctC.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionC>" +
                             "<CompositionD>" + pctD.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionD>" +
                             "<SolventA>" + solvA.ToString() + "</SolventA>" +
                             "<SolventB>" + solvB.ToString() + "</SolventB>" +
                             "<SolventC>" + solvC.ToString() + "</SolventC>" +
                             "<SolventD>" + solvD.ToString() + "</SolventD>" +
                             "</SetFlowParameters>";
                }

                return retVal;
            }
        }

        #region AutomationAware


        /// <summary>
        /// Set to true by SetModified; nothing in this control sets it back to false, so the caller
        /// is expected to clear it.
        /// </summary>
        public bool Modified
        {
            get { return this.modified; }
            set
            {
                this.modified = value;

            }
        }

        #endregion

        #region AutomationAware


        /// <summary>
        /// Write-only switch read by SetModified.
        /// </summary>
        public bool IgnoreModified
        {
            set { this.ignoreModified = value; }
        }


        #endregion

        /// <summary>
        /// Marks the panel modified and then raises ChangesMade, in that order, so handlers already
        /// see Modified as true.
        /// </summary>
        private void SetModified(object sender, EventArgs e)
        {
            if (!ignoreModified)
            {
                this.Modified = true;
                OnChangesMade(e);
            }
        }

        #region ChangesMade


        public event FlowModifiedEventHandler ChangesMade;

        /// <summary>
        /// The delegate is copied into no local, so a handler removed on another thread between the
        /// check and the call could leave it null; in practice it is raised on the UI thread.
        /// </summary>
        private void OnChangesMade(EventArgs e)
        {
            if (this.ChangesMade != null)
                this.ChangesMade(this, e);
        }

        #endregion

        /// <summary>
        /// True hides the pressure row and shows the duration controls in its place; false does the
        /// reverse. The positions are copied only when entering the mode, and the duration controls
        /// keep them afterwards.
        /// </summary>
        public bool ColumnCatalogMode
        {
            get { return this.columnCatalogMode; }
            set
            {
                this.columnCatalogMode = value;

                this.maxPressureLabel.Visible = !value;
                this.maxPressureUnits.Visible = !value;
                this.maxPressureBox.Visible = !value;

                this.durationChoice.Visible = value;
                this.durationUnits.Visible = value;
                this.durationBox.Visible = value;

                //
                //  Since the three items have different widths, we want them roughly centered over their column header
                //
                if (value)
                {
                    this.durationChoice.Location = new Point(this.maxPressureLabel.Location.X, this.maxPressureLabel.Location.Y);
                    this.durationBox.Location = new Point(this.maxPressureBox.Location.X, this.maxPressureBox.Location.Y);
                    this.durationUnits.Location = new Point(this.maxPressureUnits.Location.X, this.maxPressureUnits.Location.Y);
                }
            }

        }

        /// <summary>
        /// Order is A, B, C, D. The setter ignores arrays that do not have exactly four entries.
        /// </summary>
        public float[] Composition  // for AutoMethod
        {
            get
            {
                float[] composition = new float[4];
                composition[0] = pctBox1.Value;
                composition[1] = pctBox2.Value;
                composition[2] = pctBox3.Value;
                composition[3] = pctBox4.Value;
                return composition;
            }

            set
            {
                if (value.Length == 4)
                {
                    pctBox1.Value = value[0];
                    pctBox2.Value = value[1];
                    pctBox3.Value = value[2];
                    pctBox4.Value = value[3];
                }
            }
        }

        /// <summary>
        /// Returns 0-based dropdown indexes, -1 where nothing is selected. Retrieve, Apply and OnOk
        /// use 1-based positions instead.
        /// </summary>
        public int[] SolventSelect  // for AutoMethod
        {
            get
            {
                int[] solvsel = new int[4];
                solvsel[0] = solventSelectA.SelectedIndex;
                solvsel[1] = solventSelectB.SelectedIndex;
                solvsel[2] = solventSelectC.SelectedIndex;
                solvsel[3] = solventSelectD.SelectedIndex;
                return solvsel;
            }

            set
            {
                // Only the upper bound is checked, so a value at or above the item count leaves
                // that dropdown unchanged. A hidden valve has no items, so every value is skipped
                // for it.
                if (value.Length == 4)
                {
                    // may not be actual indexes
                    if (value[0] < solventSelectA.Items.Count)
                        solventSelectA.SelectedIndex = value[0];
                    if (value[1] < solventSelectB.Items.Count)
                        solventSelectB.SelectedIndex = value[1];
                    if (value[2] < solventSelectC.Items.Count)
                        solventSelectC.SelectedIndex = value[2];
                    if (value[3] < solventSelectD.Items.Count)
                        solventSelectD.SelectedIndex = value[3];
                }
            }
        }

        public float FlowRamp
        {
            get
            {
                return rampBox.Value;
            }

            set
            {
                rampBox.Value = value;
            }
        }


        public float FlowRate
        {
            get
            {
                return flowBox.Value;
            }

            set
            {
                flowBox.Value = value;
            }
        }

        public float MaxPressure
        {
            get
            {
                return maxPressureBox.Value;
            }

            set
            {
                maxPressureBox.Value = value;
            }
        }

        public float Duration
        {
            get
            {
                return durationBox.Value;
            }

            set
            {
                durationBox.Value = value;
            }

        }

        /// <summary>
        /// Maps the duration dropdown index to VolumeMode. An index that is not a defined enum
        /// value, such as -1 with nothing selected, reads as Volumes.
        /// </summary>
        public FlowParameters.VolumeMode VolumeMode
        {
            get
            {
                int ivalue = durationChoice.SelectedIndex;
                if (!System.Enum.IsDefined(typeof(FlowParameters.VolumeMode), ivalue))
                    ivalue = (int)FlowParameters.VolumeMode.Volumes;
                return (FlowParameters.VolumeMode)(ivalue);
            }

            set
            {
                durationChoice.SelectedIndex = (int)value;   // will throw exception if invalid
            }

        }

        public bool ReadOnly
        {
            // Outside design mode, changing the flag reapplies read-only states through
            // OnEnabledChanged immediately.
            set { readOnly = value; if (!IsDesignMode) OnEnabledChanged(null); }
            get { return readOnly; }
        }


        /// <summary>
        /// Prepares the panel for editing. Ramp and pressure are enabled only when
        /// WantsRampAndPressure holds, read-only states are reapplied, and the change flags are
        /// cleared so the first Validating pass does not rebalance values that were loaded.
        /// </summary>
        public void BeginEdit()
        {
            bool wantsRampAndPressure = WantsRampAndPressure;

            this.flowRampLabel.Enabled = wantsRampAndPressure;
            this.flowRampUnits.Enabled = wantsRampAndPressure;
            this.rampBox.Enabled = wantsRampAndPressure;

            this.maxPressureLabel.Enabled = wantsRampAndPressure;
            this.maxPressureUnits.Enabled = wantsRampAndPressure;
            this.maxPressureBox.Enabled = wantsRampAndPressure;

            this.OnEnabledChanged(null);


            this.pctBox1TextChanged = false;
            this.pctBox2TextChanged = false;
            this.pctBox3TextChanged = false;
            this.pctBox4TextChanged = false;
        }


        public void EndEdit()
        { }


        /// <summary>
        /// False only when A is auto-completed from the other three, which is when the B, C and D
        /// handlers compute A.
        /// </summary>
        private bool PctAEditable
        {
            get { return AutoComplete.AutoCompleteMode != AutoComplete.AutoCompleteComposition.PercentA; }
        }


        /// <summary>
        /// Applies ReadOnly to every editable box; pctBox1 also stays read-only while A is
        /// auto-completed. Of the valve dropdowns, only D is toggled here. Ramp and pressure are
        /// updated only when they apply, so otherwise they keep the read-only state the designer
        /// gave them.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            this.pctBox1.ReadOnly   = this.ReadOnly || !PctAEditable;

            this.pctBox2.ReadOnly   = this.ReadOnly;
            this.pctBox3.ReadOnly   = this.ReadOnly;
            this.pctBox4.ReadOnly   = this.ReadOnly;

            this.solventSelectD.Enabled = !ReadOnly;

            this.flowBox.ReadOnly   = this.ReadOnly;

            if (WantsRampAndPressure)
            {
                this.rampBox.ReadOnly = this.ReadOnly;
                this.maxPressureBox.ReadOnly = this.ReadOnly;
            }

            this.durationBox.ReadOnly = readOnly;
            this.Invalidate();

        }
        private void AcquityQSMFlowControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates the duration unit label from the selected VolumeMode, with strings loaded from a
        /// separately loaded assembly on every change. Any mode other than Volumes or Time uses the
        /// DurationUnits_Volume string. The change also marks the panel modified.
        /// </summary>
        private void durationChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            string assemblyName = "Talrelor.ACQUITY.AutoMethodTransition";
            Assembly myAssembly = AcquitySettings.LoadWithPartialName(assemblyName);
            ResourceManager rmgr = new ResourceManager(assemblyName, myAssembly);

            switch (this.VolumeMode)
            {
                case FlowParameters.VolumeMode.Volumes:
                    this.durationUnits.Text = AcquityResources.GetString("DurationUnits_Volumes", rmgr);
                    break;

                case FlowParameters.VolumeMode.Time:
                    this.durationUnits.Text = AcquityResources.GetString("DurationUnits_Time", rmgr);
                    break;

                default:
                    this.durationUnits.Text = AcquityResources.GetString("DurationUnits_Volume", rmgr);
                    break;
            }

            SetModified(sender, e);
        }


        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base control disposes
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Every edit box starts read-only until OnEnabledChanged runs, and the
        /// composition starts at A=100 with B, C and D at 0. The limits are: flow 0 to 5 with three
        /// decimals, ramp 0.01 to 30 with two decimals, pressure and duration 0 to 15000, and each
        /// percentage 0 to 100. The mixer and duration dropdowns get their item texts from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMFlowControl));
            this.pctBox2 = new ConsoleTextBox2();
            this.pctBox1 = new ConsoleTextBox2();
            this.flowBox = new ConsoleTextBox2();
            this.consoleLabel1 = new ConsoleLabel();
            this.consoleLabel2 = new ConsoleLabel();
            this.consoleLabel3 = new ConsoleLabel();
            this.consoleLabel4 = new ConsoleLabel();
            this.consoleLabel5 = new ConsoleLabel();
            this.consoleLabel6 = new ConsoleLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pctBox4 = new ConsoleTextBox2();
            this.pctBox3 = new ConsoleTextBox2();
            this.consoleLabel7 = new ConsoleLabel();
            this.consoleLabel8 = new ConsoleLabel();
            this.consoleLabel9 = new ConsoleLabel();
            this.consoleLabel10 = new ConsoleLabel();
            this.solventSelectA = new ConsoleDropdown();
            this.solventSelectB = new ConsoleDropdown();
            this.solventSelectC = new ConsoleDropdown();
            this.solventSelectD = new ConsoleDropdown();
            this.flowRampLabel = new ConsoleLabel();
            this.rampBox = new ConsoleTextBox2();
            this.flowRampUnits = new ConsoleLabel();
            this.maxPressureLabel = new ConsoleLabel();
            this.maxPressureBox = new ConsoleTextBox2();
            this.maxPressureUnits = new ConsoleLabel();
            this.durationChoice = new ConsoleDropdown();
            this.durationBox = new ConsoleTextBox2();
            this.durationUnits = new ConsoleLabel();
            this.mixerLabel = new ConsoleLabel();
            this.mixerDropdown = new ConsoleDropdown();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRampLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRampUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationChoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerDropdown)).BeginInit();
            this.SuspendLayout();
            // 
            // pctBox2
            // 
            this.pctBox2.BackColor = System.Drawing.Color.LightGray;
            this.pctBox2.Exclusive = false;
            resources.ApplyResources(this.pctBox2, "pctBox2");
            this.pctBox2.HasError = false;
            this.pctBox2.InvariantText = "0.0";
            this.pctBox2.Maximum = 100F;
            this.pctBox2.Minimum = 0F;
            this.pctBox2.Name = "pctBox2";
            this.pctBox2.OffIsZero = false;
            this.pctBox2.Offline = false;
            this.pctBox2.ReadOnly = true;
            this.pctBox2.ToolTip = "";
            this.pctBox2.Value = 0F;
            this.pctBox2.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox2_Validating);
            // 
            // pctBox1
            // 
            this.pctBox1.BackColor = System.Drawing.Color.LightGray;
            this.pctBox1.Exclusive = false;
            resources.ApplyResources(this.pctBox1, "pctBox1");
            this.pctBox1.HasError = false;
            this.pctBox1.InvariantText = "100.0";
            this.pctBox1.Maximum = 100F;
            this.pctBox1.Minimum = 0F;
            this.pctBox1.Name = "pctBox1";
            this.pctBox1.OffIsZero = false;
            this.pctBox1.Offline = false;
            this.pctBox1.ReadOnly = true;
            this.pctBox1.ToolTip = "";
            this.pctBox1.Value = 100F;
            this.pctBox1.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox1_Validating);
            // 
            // flowBox
            // 
            this.flowBox.BackColor = System.Drawing.Color.LightGray;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.HasError = false;
            this.flowBox.InvariantText = "0.000";
            this.flowBox.Maximum = 5F;
            this.flowBox.Minimum = 0F;
            this.flowBox.Name = "flowBox";
            this.flowBox.OffIsZero = false;
            this.flowBox.Offline = false;
            this.flowBox.ReadOnly = true;
            this.flowBox.ToolTip = "";
            this.flowBox.Value = 0F;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel1.ConsoleFontStyle = FontStyleType.Normal;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel2.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel2.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel3.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel3.ConsoleFontStyle = FontStyleType.Normal;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.WordWrap = false;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel4.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel4.ConsoleFontStyle = FontStyleType.Normal;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel5.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel5.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Exclusive = false;
            resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
            this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.WordWrap = false;
            // 
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel6.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel6.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel6.DecimalPlaces = -1;
            this.consoleLabel6.Exclusive = false;
            resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
            this.consoleLabel6.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel6.ImageList = this.imageList1;
            this.consoleLabel6.Name = "consoleLabel6";
            this.consoleLabel6.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel6.Offline = false;
            this.consoleLabel6.WordWrap = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // pctBox4
            // 
            this.pctBox4.BackColor = System.Drawing.Color.LightGray;
            this.pctBox4.Exclusive = false;
            resources.ApplyResources(this.pctBox4, "pctBox4");
            this.pctBox4.HasError = false;
            this.pctBox4.InvariantText = "0.0";
            this.pctBox4.Maximum = 100F;
            this.pctBox4.Minimum = 0F;
            this.pctBox4.Name = "pctBox4";
            this.pctBox4.OffIsZero = false;
            this.pctBox4.Offline = false;
            this.pctBox4.ReadOnly = true;
            this.pctBox4.ToolTip = "";
            this.pctBox4.Value = 0F;
            this.pctBox4.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox4_Validating);
            // 
            // pctBox3
            // 
            this.pctBox3.BackColor = System.Drawing.Color.LightGray;
            this.pctBox3.Exclusive = false;
            resources.ApplyResources(this.pctBox3, "pctBox3");
            this.pctBox3.HasError = false;
            this.pctBox3.InvariantText = "0.0";
            this.pctBox3.Maximum = 100F;
            this.pctBox3.Minimum = 0F;
            this.pctBox3.Name = "pctBox3";
            this.pctBox3.OffIsZero = false;
            this.pctBox3.Offline = false;
            this.pctBox3.ReadOnly = true;
            this.pctBox3.ToolTip = "";
            this.pctBox3.Value = 0F;
            this.pctBox3.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox3_Validating);
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel7.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel7.ConsoleFontStyle = FontStyleType.Normal;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.WordWrap = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel8.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel8.ConsoleFontStyle = FontStyleType.Normal;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel9.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel9.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.WordWrap = false;
            // 
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel10.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.consoleLabel10.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel10.ImageList = this.imageList1;
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.WordWrap = false;
            // 
            // solventSelectA
            // 
            this.solventSelectA.BackColor = System.Drawing.Color.White;
            this.solventSelectA.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.solventSelectA.ConsoleFontStyle = FontStyleType.Normal;
            this.solventSelectA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventSelectA.Exclusive = false;
            resources.ApplyResources(this.solventSelectA, "solventSelectA");
            this.solventSelectA.ForeColor = System.Drawing.Color.Navy;
            this.solventSelectA.HasError = false;
            this.solventSelectA.Images = null;
            this.solventSelectA.Name = "solventSelectA";
            this.solventSelectA.Offline = false;
            this.solventSelectA.ToolTip = "";
            // 
            // solventSelectB
            // 
            this.solventSelectB.BackColor = System.Drawing.Color.White;
            this.solventSelectB.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.solventSelectB.ConsoleFontStyle = FontStyleType.Normal;
            this.solventSelectB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventSelectB.Exclusive = false;
            resources.ApplyResources(this.solventSelectB, "solventSelectB");
            this.solventSelectB.ForeColor = System.Drawing.Color.Navy;
            this.solventSelectB.HasError = false;
            this.solventSelectB.Images = null;
            this.solventSelectB.Name = "solventSelectB";
            this.solventSelectB.Offline = false;
            this.solventSelectB.ToolTip = "";
            // 
            // solventSelectC
            // 
            this.solventSelectC.BackColor = System.Drawing.Color.White;
            this.solventSelectC.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.solventSelectC.ConsoleFontStyle = FontStyleType.Normal;
            this.solventSelectC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventSelectC.Exclusive = false;
            resources.ApplyResources(this.solventSelectC, "solventSelectC");
            this.solventSelectC.ForeColor = System.Drawing.Color.Navy;
            this.solventSelectC.HasError = false;
            this.solventSelectC.Images = null;
            this.solventSelectC.Name = "solventSelectC";
            this.solventSelectC.Offline = false;
            this.solventSelectC.ToolTip = "";
            // 
            // solventSelectD
            // 
            this.solventSelectD.BackColor = System.Drawing.Color.White;
            this.solventSelectD.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.solventSelectD.ConsoleFontStyle = FontStyleType.Normal;
            this.solventSelectD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventSelectD.Exclusive = false;
            resources.ApplyResources(this.solventSelectD, "solventSelectD");
            this.solventSelectD.ForeColor = System.Drawing.Color.Navy;
            this.solventSelectD.HasError = false;
            this.solventSelectD.Images = null;
            this.solventSelectD.Name = "solventSelectD";
            this.solventSelectD.Offline = false;
            this.solventSelectD.ToolTip = "";
            // 
            // flowRampLabel
            // 
            this.flowRampLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowRampLabel.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.flowRampLabel.ConsoleFontStyle = FontStyleType.Heading;
            this.flowRampLabel.DecimalPlaces = -1;
            this.flowRampLabel.Exclusive = false;
            resources.ApplyResources(this.flowRampLabel, "flowRampLabel");
            this.flowRampLabel.ForeColor = System.Drawing.Color.Navy;
            this.flowRampLabel.Name = "flowRampLabel";
            this.flowRampLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.flowRampLabel.Offline = false;
            this.flowRampLabel.WordWrap = false;
            // 
            // rampBox
            // 
            this.rampBox.BackColor = System.Drawing.Color.LightGray;
            this.rampBox.DecimalPlaces = 2;
            this.rampBox.Exclusive = false;
            resources.ApplyResources(this.rampBox, "rampBox");
            this.rampBox.HasError = false;
            this.rampBox.InvariantText = "0.00";
            this.rampBox.Maximum = 30F;
            this.rampBox.Minimum = 0.01F;
            this.rampBox.Name = "rampBox";
            this.rampBox.OffIsZero = false;
            this.rampBox.Offline = false;
            this.rampBox.ReadOnly = true;
            this.rampBox.ToolTip = "";
            this.rampBox.Value = 0F;
            // 
            // flowRampUnits
            // 
            this.flowRampUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowRampUnits.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.flowRampUnits.ConsoleFontStyle = FontStyleType.Normal;
            this.flowRampUnits.DecimalPlaces = -1;
            this.flowRampUnits.Exclusive = false;
            resources.ApplyResources(this.flowRampUnits, "flowRampUnits");
            this.flowRampUnits.ForeColor = System.Drawing.Color.Navy;
            this.flowRampUnits.Name = "flowRampUnits";
            this.flowRampUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.flowRampUnits.Offline = false;
            this.flowRampUnits.WordWrap = false;
            // 
            // maxPressureLabel
            // 
            this.maxPressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.maxPressureLabel.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.maxPressureLabel.ConsoleFontStyle = FontStyleType.Heading;
            this.maxPressureLabel.DecimalPlaces = -1;
            this.maxPressureLabel.Exclusive = false;
            resources.ApplyResources(this.maxPressureLabel, "maxPressureLabel");
            this.maxPressureLabel.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureLabel.Name = "maxPressureLabel";
            this.maxPressureLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.maxPressureLabel.Offline = false;
            this.maxPressureLabel.WordWrap = false;
            // 
            // maxPressureBox
            // 
            this.maxPressureBox.BackColor = System.Drawing.Color.LightGray;
            this.maxPressureBox.DecimalPlaces = 0;
            this.maxPressureBox.Exclusive = false;
            resources.ApplyResources(this.maxPressureBox, "maxPressureBox");
            this.maxPressureBox.HasError = false;
            this.maxPressureBox.InvariantText = "0";
            this.maxPressureBox.Maximum = 15000F;
            this.maxPressureBox.Minimum = 0F;
            this.maxPressureBox.Name = "maxPressureBox";
            this.maxPressureBox.OffIsZero = false;
            this.maxPressureBox.Offline = false;
            this.maxPressureBox.ReadOnly = true;
            this.maxPressureBox.ToolTip = "";
            this.maxPressureBox.Value = 0F;
            // 
            // maxPressureUnits
            // 
            this.maxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.maxPressureUnits.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.maxPressureUnits.ConsoleFontStyle = FontStyleType.Normal;
            this.maxPressureUnits.DecimalPlaces = -1;
            this.maxPressureUnits.Exclusive = false;
            resources.ApplyResources(this.maxPressureUnits, "maxPressureUnits");
            this.maxPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureUnits.Name = "maxPressureUnits";
            this.maxPressureUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.maxPressureUnits.Offline = false;
            this.maxPressureUnits.WordWrap = false;
            // 
            // durationChoice
            // 
            this.durationChoice.BackColor = System.Drawing.Color.White;
            this.durationChoice.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.durationChoice.ConsoleFontStyle = FontStyleType.Normal;
            this.durationChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.durationChoice.Exclusive = false;
            resources.ApplyResources(this.durationChoice, "durationChoice");
            this.durationChoice.ForeColor = System.Drawing.Color.Navy;
            this.durationChoice.FormattingEnabled = true;
            this.durationChoice.HasError = false;
            this.durationChoice.Images = null;
            this.durationChoice.Items.AddRange(new object[] {
            resources.GetString("durationChoice.Items"),
            resources.GetString("durationChoice.Items1"),
            resources.GetString("durationChoice.Items2")});
            this.durationChoice.Name = "durationChoice";
            this.durationChoice.Offline = false;
            this.durationChoice.ToolTip = "";
            this.durationChoice.SelectedIndexChanged += new System.EventHandler(this.durationChoice_SelectedIndexChanged);
            // 
            // durationBox
            // 
            this.durationBox.BackColor = System.Drawing.Color.LightGray;
            this.durationBox.Exclusive = false;
            resources.ApplyResources(this.durationBox, "durationBox");
            this.durationBox.HasError = false;
            this.durationBox.InvariantText = "0.0";
            this.durationBox.Maximum = 15000F;
            this.durationBox.Minimum = 0F;
            this.durationBox.Name = "durationBox";
            this.durationBox.OffIsZero = false;
            this.durationBox.Offline = false;
            this.durationBox.ReadOnly = true;
            this.durationBox.ToolTip = "";
            this.durationBox.Value = 0F;
            // 
            // durationUnits
            // 
            this.durationUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.durationUnits.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.durationUnits.ConsoleFontStyle = FontStyleType.Normal;
            this.durationUnits.DecimalPlaces = -1;
            this.durationUnits.Exclusive = false;
            resources.ApplyResources(this.durationUnits, "durationUnits");
            this.durationUnits.ForeColor = System.Drawing.Color.Navy;
            this.durationUnits.Name = "durationUnits";
            this.durationUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.durationUnits.Offline = false;
            this.durationUnits.WordWrap = false;
            // 
            // mixerLabel
            // 
            this.mixerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.mixerLabel.ConsoleBackStyle = BackgroundStyleType.MainForm;
            this.mixerLabel.ConsoleFontStyle = FontStyleType.Heading;
            this.mixerLabel.DecimalPlaces = -1;
            this.mixerLabel.Exclusive = false;
            resources.ApplyResources(this.mixerLabel, "mixerLabel");
            this.mixerLabel.ForeColor = System.Drawing.Color.Navy;
            this.mixerLabel.Name = "mixerLabel";
            this.mixerLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
            this.mixerLabel.Offline = false;
            this.mixerLabel.WordWrap = false;
            // 
            // mixerDropdown
            // 
            this.mixerDropdown.BackColor = System.Drawing.Color.White;
            this.mixerDropdown.ConsoleBackStyle = BackgroundStyleType.EditControl;
            this.mixerDropdown.ConsoleFontStyle = FontStyleType.Normal;
            this.mixerDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mixerDropdown.Exclusive = false;
            resources.ApplyResources(this.mixerDropdown, "mixerDropdown");
            this.mixerDropdown.ForeColor = System.Drawing.Color.Navy;
            this.mixerDropdown.HasError = false;
            this.mixerDropdown.Images = null;
            this.mixerDropdown.Items.AddRange(new object[] {
            resources.GetString("mixerDropdown.Items"),
            resources.GetString("mixerDropdown.Items1")});
            this.mixerDropdown.Name = "mixerDropdown";
            this.mixerDropdown.Offline = false;
            this.mixerDropdown.ToolTip = "";
            // 
            // AcquityQSMFlowControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mixerDropdown);
            this.Controls.Add(this.mixerLabel);
            this.Controls.Add(this.durationUnits);
            this.Controls.Add(this.durationChoice);
            this.Controls.Add(this.solventSelectD);
            this.Controls.Add(this.solventSelectC);
            this.Controls.Add(this.solventSelectB);
            this.Controls.Add(this.solventSelectA);
            this.Controls.Add(this.pctBox2);
            this.Controls.Add(this.pctBox1);
            this.Controls.Add(this.consoleLabel8);
            this.Controls.Add(this.flowBox);
            this.Controls.Add(this.maxPressureUnits);
            this.Controls.Add(this.flowRampUnits);
            this.Controls.Add(this.consoleLabel7);
            this.Controls.Add(this.consoleLabel1);
            this.Controls.Add(this.durationBox);
            this.Controls.Add(this.maxPressureBox);
            this.Controls.Add(this.pctBox3);
            this.Controls.Add(this.rampBox);
            this.Controls.Add(this.pctBox4);
            this.Controls.Add(this.consoleLabel3);
            this.Controls.Add(this.consoleLabel4);
            this.Controls.Add(this.maxPressureLabel);
            this.Controls.Add(this.consoleLabel2);
            this.Controls.Add(this.flowRampLabel);
            this.Controls.Add(this.consoleLabel10);
            this.Controls.Add(this.consoleLabel9);
            this.Controls.Add(this.consoleLabel5);
            this.Controls.Add(this.consoleLabel6);
            this.Name = "AcquityQSMFlowControl";
            this.Load += new System.EventHandler(this.AcquityQSMFlowControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventSelectD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRampLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRampUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationChoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerDropdown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
