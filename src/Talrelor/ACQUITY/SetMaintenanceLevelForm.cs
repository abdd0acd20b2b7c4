/*
 * The maintenance level dialog of a counter control (e.g. the liters-pumped counter): it shows the
 * counter's value through the caller's label (a format, e.g. "Pumped volume: {0,2:F1}", given the
 * value) and its current warning threshold in a box the user may change. The box takes a number
 * between Minimum and Maximum; OK refuses anything else (the dialog stays open and the box shows
 * its error). After OK, Setting is the new threshold; the caller sends it to the instrument.
 * Help shows the driver's help of the help id the caller gave (F1 too, while the dialog is open).
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Sets the warning threshold (maintenance level) of a counter.
    /// </summary>
    public class SetMaintenanceLevelForm : ConsoleForm
    {
        private const int width = 3 * buttonWidth + 4 * spacing;

        private IdentityInfo identityInfo;
        private string helpId;
        private string previousHelpFile = string.Empty;
        private string previousKeyword = string.Empty;
        private string previousChmFile = string.Empty;

        private ConsoleLabel valueLabel;
        private ConsoleLabel thresholdLabel;
        private ConsoleTextBox thresholdBox;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;
        private ConsoleButton helpButton;

        /// <param name="label">Caption of the counter's value; a format given the value.</param>
        /// <param name="counter">The counter whose threshold is set.</param>
        public SetMaintenanceLevelForm(string label, Talrelor.Controls.CounterControl counter, IdentityInfo info, string helpID)
        {
            identityInfo = info;
            helpId = helpID;
            InitializeComponent();

            string text = label ?? string.Empty;
            try
            {
                text = string.Format(CultureInfo.CurrentCulture, text, counter.Value);
            }
            catch (FormatException)
            {
            }
            this.valueLabel.Text = text + (counter.Units.Length > 0 ? " " + counter.Units : string.Empty);
            this.thresholdLabel.Text = "Warning threshold" + (counter.Units.Length > 0 ? " (" + counter.Units + ")" : string.Empty) + ":";
            this.thresholdBox.DecimalPlaces = counter.DecimalPlaces;
            this.thresholdBox.Value = (float)counter.Threshold;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.valueLabel = new ConsoleLabel();
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Location = new Point(spacing, spacing);
            this.valueLabel.Size = new Size(width - 2 * spacing, buttonHeight);
            this.valueLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.thresholdLabel = new ConsoleLabel();
            this.thresholdLabel.Name = "thresholdLabel";
            this.thresholdLabel.Location = new Point(spacing, this.valueLabel.Bottom + spacing);
            this.thresholdLabel.Size = new Size(width - 3 * spacing - buttonWidth - spacing, buttonHeight);
            this.thresholdLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.thresholdBox = new ConsoleTextBox();
            this.thresholdBox.Name = "thresholdBox";
            this.thresholdBox.Location = new Point(this.thresholdLabel.Right + spacing, this.thresholdLabel.Top);
            this.thresholdBox.Size = new Size(width - spacing - this.thresholdLabel.Right - spacing, buttonHeight);
            this.thresholdBox.TextAlign = HorizontalAlignment.Right;
            this.thresholdBox.TabIndex = 0;
            this.thresholdBox.TextChanged += new EventHandler(this.thresholdBox_TextChanged);

            int buttonTop = this.thresholdBox.Bottom + 2 * spacing;
            this.helpButton = NewButton("helpButton", "Help", width - spacing - buttonWidth, buttonTop, 3);
            this.helpButton.Click += new EventHandler(this.helpButton_Click);
            this.helpButton.CausesValidation = false;
            this.cancelButton = NewButton("cancelButton", "Cancel", this.helpButton.Left - spacing - buttonWidth, buttonTop, 2);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.CausesValidation = false;
            this.okButton = NewButton("okButton", "OK", this.cancelButton.Left - spacing - buttonWidth, buttonTop, 1);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.Controls.AddRange(new Control[] { this.valueLabel, this.thresholdLabel, this.thresholdBox,
                this.okButton, this.cancelButton, this.helpButton });

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, buttonTop + buttonHeight + spacing);
            SetDialogStyle();
            this.Name = "SetMaintenanceLevelForm";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// The dialog's caption.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Smallest threshold the box takes.
        /// </summary>
        public float Minimum
        {
            get { return this.thresholdBox.Minimum; }
            set { this.thresholdBox.Minimum = value; }
        }

        /// <summary>
        /// Largest threshold the box takes.
        /// </summary>
        public float Maximum
        {
            get { return this.thresholdBox.Maximum; }
            set { this.thresholdBox.Maximum = value; }
        }

        /// <summary>
        /// The threshold entered.
        /// </summary>
        public double Setting
        {
            get { return this.thresholdBox.Value; }
        }

        // The driver's help of this dialog is current while it is open; the help before it after.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            F1HelpFilter.GetHelpID(ref previousHelpFile, ref previousKeyword, ref previousChmFile);
            if (identityInfo != null)
                F1HelpFilter.SetDriverHelp(identityInfo, this, helpId);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(previousHelpFile, previousKeyword, previousChmFile);
            base.OnFormClosed(e);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = true;
            F1HelpFilter.ShowContextHelp();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            F1HelpFilter.ShowContextHelp();
        }

        private void thresholdBox_TextChanged(object sender, EventArgs e)
        {
            if (!this.thresholdBox.HasError && !this.thresholdBox.IsBlank)
                this.thresholdBox.errorProvider.SetError(this.thresholdBox, string.Empty);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.thresholdBox.HasError || this.thresholdBox.IsBlank)
            {
                string format = "F" + Math.Max(this.thresholdBox.DecimalPlaces, 0).ToString(CultureInfo.InvariantCulture);
                this.thresholdBox.errorProvider.SetError(this.thresholdBox, string.Format(CultureInfo.CurrentCulture,
                    "Enter a value from {0} to {1}.", this.Minimum.ToString(format), this.Maximum.ToString(format)));
                this.thresholdBox.Focus();
                this.thresholdBox.SelectAll();
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
