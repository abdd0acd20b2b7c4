/*
 * Shows a dialog for turning automatic prime on or off and for setting its flow and per-solvent
 * duration, kept on an IRemoteQSM. The first time the form activates, it reads the current setting
 * from the remote. If either value is -1, the box is unchecked, both edit boxes are disabled and
 * they show the default values. OK checks that both fields have text, sends either the entered
 * pair or (-1, -1), then closes. Activate and Deactivate swap this form's F1 help id in and then
 * restore the previous one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AcquityQSMAutoPrimeConfigForm : ConsoleForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        public AcquityQSMAutoPrimeConfigForm()
            :
            base()
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                // Designer failures are logged and swallowed, so construction itself does not
                // throw.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
        /// <summary>
        /// Overloaded constructor for the form.
        /// </summary>
        public AcquityQSMAutoPrimeConfigForm(IRemoteQSM iRemote)
            :
            base()
        {
            //
            // Required for Windows Form Designer support
            //

            try
            {
                // With a null remote the form still opens, but Activated loads nothing and OK
                // sends nothing.
                iRemoteQSM = iRemote;
                InitializeComponent();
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
            base.Dispose(disposing);
        }


        #region COMPONENT DESIGNER GENERATED CODE
        /// <summary>
        /// Besides layout, this wires the OK, check box and help Click handlers and the form's
        /// Activated and Deactivate handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMAutoPrimeConfigForm));
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.cancelButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            this.okButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            this.mainCheckBox = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.flowEditBox = new Talrelor.ACQUITY.CommonForms.ConsoleTextBox();
            this.consoleLabel1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.label2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.durationOfPrimeEditBox = new Talrelor.ACQUITY.CommonForms.ConsoleTextBox();
            this.helpButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationOfPrimeEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
            this.cancelButton.CausesValidation = false;
            this.cancelButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Propagate;
            this.cancelButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Value;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Exclusive = false;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.HasError = false;
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Offline = false;
            this.cancelButton.TabIndex = 8;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.Color.GreenYellow;
            this.okButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Propagate;
            this.okButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Value;
            this.okButton.Exclusive = false;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.HasError = false;
            this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Offline = false;
            this.okButton.TabIndex = 7;
            this.okButton.ToolTip = "";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // mainCheckBox
            // 
            this.mainCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mainCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Parent;
            this.mainCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.mainCheckBox.Exclusive = false;
            this.mainCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainCheckBox.ForeColor = System.Drawing.Color.Navy;
            this.mainCheckBox.HasError = false;
            this.mainCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mainCheckBox, "mainCheckBox");
            this.mainCheckBox.Name = "mainCheckBox";
            this.mainCheckBox.Offline = false;
            this.mainCheckBox.TabIndex = 0;
            this.mainCheckBox.ToolTip = "";
            this.mainCheckBox.UseVisualStyleBackColor = false;
            this.mainCheckBox.Click += new System.EventHandler(this.mainCheckBox_Click);
            // 
            // flowEditBox
            // 
            this.flowEditBox.BackColor = System.Drawing.Color.White;
            this.flowEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowEditBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LimitedPropagate;
            this.flowEditBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.flowEditBox.DecimalPlaces = 3;
            this.flowEditBox.Exclusive = false;
            this.flowEditBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.flowEditBox.ForeColor = System.Drawing.Color.Navy;
            this.flowEditBox.HasError = false;
            this.flowEditBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Invariant;
            this.flowEditBox.InvariantText = "1.000";
            resources.ApplyResources(this.flowEditBox, "flowEditBox");
            this.flowEditBox.Maximum = 10F;
            this.flowEditBox.Minimum = 0F;
            this.flowEditBox.Name = "flowEditBox";
            this.flowEditBox.OffIsZero = false;
            this.flowEditBox.Offline = false;
            this.flowEditBox.TabIndex = 5;
            this.flowEditBox.ToolTip = "";
            this.flowEditBox.ValidationElement = null;
            this.flowEditBox.ValidationSchema = "";
            this.flowEditBox.ValidationXPath = "";
            this.flowEditBox.Value = 1F;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Parent;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LikeTextBox;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 6;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.consoleLabel1.WordWrap = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "";
            this.label2.AccessibleName = "";
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Parent;
            this.label2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.label2.DecimalPlaces = -1;
            this.label2.Exclusive = false;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LikeTextBox;
            this.label2.Offline = false;
            this.label2.TabIndex = 3;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Parent;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LikeTextBox;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 4;
            this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Parent;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LikeTextBox;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 1;
            this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.consoleLabel3.WordWrap = false;
            // 
            // durationOfPrimeEditBox
            // 
            this.durationOfPrimeEditBox.BackColor = System.Drawing.Color.White;
            this.durationOfPrimeEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.durationOfPrimeEditBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.LimitedPropagate;
            this.durationOfPrimeEditBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Label;
            this.durationOfPrimeEditBox.DecimalPlaces = 2;
            this.durationOfPrimeEditBox.Exclusive = false;
            this.durationOfPrimeEditBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.durationOfPrimeEditBox.ForeColor = System.Drawing.Color.Navy;
            this.durationOfPrimeEditBox.HasError = false;
            this.durationOfPrimeEditBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Invariant;
            this.durationOfPrimeEditBox.InvariantText = "1.00";
            resources.ApplyResources(this.durationOfPrimeEditBox, "durationOfPrimeEditBox");
            this.durationOfPrimeEditBox.Maximum = 60F;
            this.durationOfPrimeEditBox.Minimum = ((float)(0.1));
            this.durationOfPrimeEditBox.Name = "durationOfPrimeEditBox";
            this.durationOfPrimeEditBox.OffIsZero = false;
            this.durationOfPrimeEditBox.Offline = false;
            this.durationOfPrimeEditBox.TabIndex = 2;
            this.durationOfPrimeEditBox.ToolTip = "";
            this.durationOfPrimeEditBox.ValidationElement = null;
            this.durationOfPrimeEditBox.ValidationSchema = null;
            this.durationOfPrimeEditBox.ValidationXPath = null;
            this.durationOfPrimeEditBox.Value = 1F;
            // 
            // helpButton
            // 
            this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
            this.helpButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Propagate;
            this.helpButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Value;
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
            this.helpButton.Visible = false;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // AcquityQSMAutoPrimeConfigForm
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(270, 175);
            this.ControlBox = false;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.durationOfPrimeEditBox);
            this.Controls.Add(this.consoleLabel3);
            this.Controls.Add(this.consoleLabel2);
            this.Controls.Add(this.flowEditBox);
            this.Controls.Add(this.consoleLabel1);
            this.Controls.Add(this.mainCheckBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquityQSMAutoPrimeConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Activated += new System.EventHandler(this.AcquityQSMAutoPrimeConfigForm_Activated);
            this.Deactivate += new System.EventHandler(this.AcquityQSMAutoPrimeConfigForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationOfPrimeEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region fields
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// These three hold the help id that was in effect before this form activated, so
        /// Deactivate can restore it.
        /// </summary>
        private string filename;
        private string keyword;
        private string chmfilename;
        public ConsoleTextBox flowEditBox;
        private ConsoleLabel consoleLabel1;

        IRemoteQSM iRemoteQSM = null;
        IdentityInfo identityInfo = Identity.Info();
        private ConsoleLabel label2;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel consoleLabel3;
        private ConsoleTextBox durationOfPrimeEditBox;
        private ConsoleCheckBox mainCheckBox;
        /// <summary>
        /// Values shown when the remote reports auto prime as disabled, replacing the designer's
        /// initial 1.00 and 1.000.
        /// </summary>
        private const string DURATION_DEFAULT = "2.00";
        private const string FLOW_DEFAULT = "10.000";
        /// <summary>
        /// Sentinel exchanged with the remote for both flow and duration to mean auto prime is off.
        /// </summary>
        private const float DISABLE_VALUE = -1;
        /// <summary>
        /// Limits the remote read to the first activation, so later re-activations keep the user's
        /// edits.
        /// </summary>
        private bool configLoaded = false;

        #endregion fields


        #region Event Handlers
        private ConsoleButton helpButton;

        private void acceptButton_Click(object sender, System.EventArgs e)
        {
            // An empty field gets focus and the dialog stays open; this check runs even when the
            // box is unchecked.
            if (durationOfPrimeEditBox.Text.Length == 0)
            {
                durationOfPrimeEditBox.Focus();
            }
            else if (flowEditBox.Text.Length == 0)
            {
                flowEditBox.Focus();
            }
            else
            {
                // When unchecked, (-1, -1) is sent whatever the edit boxes contain.
                float timePerSolvent = DISABLE_VALUE;
                float flow = DISABLE_VALUE;
                if (mainCheckBox.Checked)
                {
                    // Convert.ToSingle parses with the current culture and throws on text that is
                    // not a number.
                    timePerSolvent = Convert.ToSingle(durationOfPrimeEditBox.Text);
                    flow = Convert.ToSingle(flowEditBox.Text);
                }
                // Flow comes first, then duration; the same order is used by
                // GetAutomaticPrimeConfiguration.
                if (iRemoteQSM != null) iRemoteQSM.SetAutomaticPrimeConfiguration(flow, timePerSolvent);
                Close();
            }
        }


        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void mainCheckBox_Click(object sender, System.EventArgs e)
        {
            // Both edit boxes follow the check box state, matching what Activated sets on load.
            durationOfPrimeEditBox.Enabled = this.mainCheckBox.Checked;
            flowEditBox.Enabled = this.mainCheckBox.Checked;
        }
        #endregion

        #region Event Handlers
        private void AcquityQSMAutoPrimeConfigForm_Activated(object sender, System.EventArgs e)
        {
            if (iRemoteQSM != null && !configLoaded)
            {
                configLoaded = true;
                float Duration, Flow;
                iRemoteQSM.GetAutomaticPrimeConfiguration(out Flow, out Duration);
                if ((Duration != DISABLE_VALUE) && (Flow != DISABLE_VALUE))
                {
                    mainCheckBox.Checked = true;
                    durationOfPrimeEditBox.Enabled = true;
                    flowEditBox.Enabled = true;
                    // Convert.ToString uses default formatting, so 2 appears as "2" rather than
                    // "2.00".
                    durationOfPrimeEditBox.Text = Convert.ToString(Duration);
                    flowEditBox.Text = Convert.ToString(Flow);
                }
                else
                {
                    mainCheckBox.Checked = false;
                    durationOfPrimeEditBox.Enabled = false;
                    flowEditBox.Enabled = false;
                    durationOfPrimeEditBox.Text = DURATION_DEFAULT;
                    flowEditBox.Text = FLOW_DEFAULT;

                }
            }
            // context help
            F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
            // Installs this dialog's help topic after the previous id is saved in the three
            // fields.
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_AutomaticPrime");
        }

        private void helpButton_Click(object sender, System.EventArgs e)
        {
            F1HelpFilter.ShowContextHelp();
        }

        /// <summary>
        /// Hands F1 help back to whatever id was active before this dialog.
        /// </summary>
        private void AcquityQSMAutoPrimeConfigForm_Deactivate(object sender, System.EventArgs e)
        {
            // context help
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }
        #endregion Event Handlers
    }
}
