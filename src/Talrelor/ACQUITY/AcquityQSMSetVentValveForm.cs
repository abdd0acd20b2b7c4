/*
 * Shows a small fixed dialog where the operator picks one of four vent valve positions with radio
 * buttons. On OK, the chosen position is sent to the instrument through the IRemoteQSM passed to
 * the constructor. The constructor preselects the button whose localized enumeration text matches
 * the valve's current text. OK and Cancel come from either the form's buttons or the toolbar,
 * whose Tag routes to the same handlers. While active, the form installs its own F1 help ID and
 * puts back the previous one when deactivated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// ComVisible(false) keeps this form out of COM type exposure even when the assembly itself is
    /// COM-visible. On top of ConsoleForm it adds four mutually exclusive vent positions, an
    /// OK/Cancel pair and a toolbar.
    /// </summary>
    [ComVisible(false)]
    public class AcquityQSMSetVentValveForm : ConsoleForm
    {
        /// <summary>
        /// Assigned only by the two-argument constructor; okButton_Click uses it to send the
        /// selected position.
        /// </summary>
        IRemoteQSM iRemoteQSM = null;
        private ConsoleLabel instructionsLabel;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private System.Windows.Forms.RadioButton mixer1Check;
        private System.Windows.Forms.RadioButton ventCheck;
        private System.Windows.Forms.RadioButton mixer2Check;
        private RadioButton closeCheck;
        private ParameterToolbar toolBar1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Help context saved on Activated and handed back on Deactivate, so the caller's F1 target
        /// returns when focus leaves this dialog.
        /// </summary>
        private string filename, keyword, chmfilename;
        /// <summary>
        /// Builds the controls and logs any exception to TraceLog instead of rethrowing, so a
        /// failed layout still yields a form object. This constructor leaves iRemoteQSM null and
        /// preselects no radio button.
        /// </summary>
        public AcquityQSMSetVentValveForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }

        }
        /// <summary>
        /// Unlike the parameterless constructor, this one discards exceptions without logging them.
        /// The valve text is read only here, so the selection is not refreshed if the instrument's
        /// position changes while the dialog is open.
        /// </summary>
        public AcquityQSMSetVentValveForm(IRemoteQSM iRemote, string ventValveText)
        {
            try
            {
                // Stored before InitializeComponent, so the reference is kept even if a later step
                // throws into the empty catch.
                iRemoteQSM = iRemote;
                InitializeComponent();
                // These are exact string comparisons with the localized enumeration texts. Text
                // matching none of them, null included, falls through to the vent button. For
                // example, text equal to mixer2Enum checks mixer2Check.
                string ventEnum = Resources.GetICSEnumeration("tVentValveState", "VentValveStateVentPosition_0");
                string mixerEnum = Resources.GetICSEnumeration("tVentValveState", "VentValveStateSystemPosition_1");
                string mixer2Enum = Resources.GetICSEnumeration("tVentValveState", "VentValveStateSystemPosition_6");
                string closeEnum = Resources.GetICSEnumeration("tVentValveState", "VentValveStateClosedPosition_2");
                if (ventValveText == ventEnum)
                    ventCheck.Checked = true;
                else if (ventValveText == mixerEnum)
                    mixer1Check.Checked = true;
                else if (ventValveText == mixer2Enum)
                    mixer2Check.Checked = true;
                else if (ventValveText == closeEnum)
                    closeCheck.Checked = true;
                else ventCheck.Checked = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only forwards to the base class disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        

        /// <summary>
        /// Creates the controls, then each ApplyResources call fills in localized text, positions
        /// and sizes from the form's resources. Because each call comes after the explicit
        /// settings, a resource entry wins over an earlier value for the same property. Activated
        /// and Deactivate are wired first, before any control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.Deactivate += new System.EventHandler(this.AcquityQSMSetVentValveForm_Deactivate);
            this.Activated += new System.EventHandler(this.AcquityQSMSetVentValveForm_Activated);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMSetVentValveForm));
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.instructionsLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.mixer1Check = new System.Windows.Forms.RadioButton();
            this.ventCheck = new System.Windows.Forms.RadioButton();
            this.mixer2Check = new System.Windows.Forms.RadioButton();
            this.closeCheck = new System.Windows.Forms.RadioButton();
            this.toolBar1 = new Talrelor.ACQUITY.CommonForms.ParameterToolbar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.instructionsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.AccessibleDescription = "";
            this.instructionsLabel.AccessibleName = "";
            this.instructionsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.instructionsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Center;
            this.instructionsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.BigArialBlack;
            this.instructionsLabel.DecimalPlaces = -1;
            this.instructionsLabel.Exclusive = false;
            this.instructionsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.instructionsLabel.ForeColor = System.Drawing.Color.Navy;
            this.instructionsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.eFixed;
            this.instructionsLabel.Offline = false;
            this.instructionsLabel.TabIndex = 0;
            this.instructionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.instructionsLabel.WordWrap = false;
            
            // 
            // mixer1Check
            // 
            this.mixer1Check.AutoSize = true;
            resources.ApplyResources(this.mixer1Check, "mixer1Check");
            this.mixer1Check.Name = "mixer1Check";
            this.mixer1Check.TabIndex = 2;
            this.mixer1Check.TabStop = true;
            this.mixer1Check.UseVisualStyleBackColor = true;
            // 
            // ventCheck
            // 
            this.ventCheck.AutoSize = true;
            resources.ApplyResources(this.ventCheck, "ventCheck");
            this.ventCheck.Name = "ventCheck";
            this.ventCheck.TabIndex = 1;
            this.ventCheck.TabStop = true;
            this.ventCheck.UseVisualStyleBackColor = true;
            // 
            // mixer2Check
            // 
            this.mixer2Check.AutoSize = true;
            resources.ApplyResources(this.mixer2Check, "mixer2Check");
            this.mixer2Check.Name = "mixer2Check";
            this.mixer2Check.TabIndex = 3;
            this.mixer2Check.TabStop = true;
            this.mixer2Check.UseVisualStyleBackColor = true;
            // 
            // closeCheck
            // 
            this.closeCheck.AutoSize = true;
            resources.ApplyResources(this.closeCheck, "closeCheck");
            this.closeCheck.Name = "closeCheck";
            this.closeCheck.TabIndex = 4;
            this.closeCheck.TabStop = true;
            this.closeCheck.UseVisualStyleBackColor = true;
            // 
            // toolBar1
            // 
            this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBar1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.toolBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolBar1.CausesValidation = false;
            resources.ApplyResources(this.toolBar1, "toolBar1");
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.TabIndex = 15;
            this.toolBar1.TabStop = false;
            this.toolBar1.Click += new System.EventHandler(this.toolBar1_Click);
            // 
            // okButton
            // 
            this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 0;
            this.okButton.TabStop = false;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.CausesValidation = false;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 0;
            this.cancelButton.TabStop = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // AcquityQSMSetVentValveForm
            //
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(286, 195);
            this.ControlBox = false;
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.closeCheck);
            this.Controls.Add(this.mixer2Check);
            this.Controls.Add(this.ventCheck);
            this.Controls.Add(this.mixer1Check);
            this.Controls.Add(this.instructionsLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquityQSMSetVentValveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.instructionsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Activated fires each time the dialog regains focus, so this save-then-install pair runs
        /// again on every return and refreshes the three saved fields.
        /// </summary>
        private void AcquityQSMSetVentValveForm_Activated(object sender, System.EventArgs e)
        {
            //Setup F1 context sensitive help
            F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
            // Runs after GetHelpID has saved the current help context, so Deactivate can restore
            // it.
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_ModComponentsInteractiveDisplay");
        }

        /// <summary>
        /// Passes back whatever the last Activated stored. Only GetHelpID writes these fields,
        /// through its ref parameters.
        /// </summary>
        private void AcquityQSMSetVentValveForm_Deactivate(object sender, System.EventArgs e)
        {
            //Restore the previous HelpID
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }
        private void closeButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs for the button, for the Enter key through AcceptButton, and for the toolbar's "ok"
        /// tag. The command is sent before the dialog closes, so an exception from
        /// SetVentValvePosition leaves the dialog open.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            ServerLibEnum.QSM_VENT_VALVE_STATES ventValve;
            // The radio buttons share one container, so at most one is checked. If none is
            // checked, the value becomes ERROR: nothing is sent, but the dialog still closes with
            // OK.
            if (ventCheck.Checked)
                ventValve = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_VENT_POSITION;
            else if (mixer1Check.Checked)
                ventValve = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION;
            else if (mixer2Check.Checked)
                ventValve = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION_2;
            else if (closeCheck.Checked)
                ventValve = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_CLOSED_POSITION;
            else
                ventValve = ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_UNKNOWN;

            if (ventValve != ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_UNKNOWN)
                iRemoteQSM.SetVentValvePosition(ventValve);
            // The result is set here as well as through okButton.DialogResult. The toolbar route
            // never clicks the button, yet it still returns OK to a ShowDialog caller.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // As in okButton_Click, the toolbar route needs an explicit result. Cancel sends
            // nothing to the instrument.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        private void toolBar1_Click(object sender, System.EventArgs e)
        {
            // The toolbar's Tag names the action. "ok" moves focus to okButton before reusing its
            // handler. Unknown tags do nothing. The handlers receive null EventArgs and do not
            // read them.
            ParameterToolbar btn = sender as ParameterToolbar;
            if (btn != null)
            {
                // The cast expects Tag to be a string or null. A null Tag matches no case, while a
                // non-string Tag throws InvalidCastException here.
                switch ((string)btn.Tag)
                {
                    case "ok":
                        this.okButton.Focus();
                        this.okButton_Click(sender, null);
                        break;
                    case "cancel":
                        this.cancelButton_Click(sender, null);
                        break;

                    // Help reads no form state and leaves the dialog open, unlike the ok and
                    // cancel cases.
                    case "help":
                        F1HelpFilter.ShowContextHelp();
                        break;
                }
            }
        }
    }
}
