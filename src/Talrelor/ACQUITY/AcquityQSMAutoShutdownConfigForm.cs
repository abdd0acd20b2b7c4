/*
 * Shows and edits the pump's no-flow shutdown time in minutes. Each activation reads the current
 * value from the instrument, shows the localized off text for 0, and swaps in this dialog's
 * context help; Deactivate restores the previous help. OK validates the entry, sends it to the
 * instrument and closes the dialog, and Cancel closes it through its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Talrelor.ACQUITY;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Dialog for configuring the no-flow automatic shutdown time.
	/// </summary>
	/// 
	[ComVisible(false)]

    public class AcquityQSMAutoShutdownConfigForm : ConsoleForm
    {
        private ConsoleLabel label2;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Together with keyword and chmfilename, this holds the help context that was active
        /// before the dialog. GetHelpID fills them by ref on each activation, and Deactivate passes
        /// them back.
        /// </summary>
        private string filename;
        private string keyword;
        private string chmfilename;
        /// <summary>
        /// Set by the first activation that has a proxy, so later activations keep the operator's
        /// edit instead of rereading the instrument.
        /// </summary>
        private bool configLoaded = false;
        private ConsoleLabel label1;
        private ConsoleButton helpButton;
        /// <summary>
        /// The designer limits it to 5 to 999 minutes, with the off text standing for 0.
        /// </summary>
        public ConsoleTextBox minutesEditBox;
        /// <summary>
        /// Left null by the parameterless constructor; the dialog then neither reads nor sends a
        /// value.
        /// </summary>
        IRemoteQSM iRemoteQSM = null;

        /// <summary>
        /// Any exception from InitializeComponent is traced and swallowed, so construction never
        /// throws even if some controls were not built.
        /// </summary>
        public AcquityQSMAutoShutdownConfigForm()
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
        /// The proxy is stored before InitializeComponent runs. Any exception here is discarded
        /// without being traced.
        /// </summary>
        public AcquityQSMAutoShutdownConfigForm(IRemoteQSM iRemote)
        {
            try
            {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMAutoShutdownConfigForm));
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.cancelButton = new ConsoleButton();
            this.okButton = new ConsoleButton();
            this.minutesEditBox = new ConsoleTextBox();
            this.label2 = new ConsoleLabel();
            this.label1 = new ConsoleLabel();
            this.helpButton = new ConsoleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
            this.cancelButton.CausesValidation = false;
            this.cancelButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.cancelButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Blank;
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
            this.cancelButton.TabIndex = 90;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.Color.GreenYellow;
            this.okButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.okButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Blank;
            this.okButton.Exclusive = false;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.HasError = false;
            this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Offline = false;
            this.okButton.TabIndex = 89;
            this.okButton.ToolTip = "";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // minutesEditBox
            // 
            this.minutesEditBox.BackColor = System.Drawing.Color.White;
            this.minutesEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minutesEditBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.EditBoxControl;
            this.minutesEditBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.EditBoxLabelControl;
            this.minutesEditBox.DecimalPlaces = 0;
            this.minutesEditBox.Exclusive = false;
            this.minutesEditBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.minutesEditBox.ForeColor = System.Drawing.Color.Navy;
            this.minutesEditBox.HasError = false;
            this.minutesEditBox.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.NumericalTextBox;
            this.minutesEditBox.InvariantText = "999";
            resources.ApplyResources(this.minutesEditBox, "minutesEditBox");
            this.minutesEditBox.Maximum = 999F;
            this.minutesEditBox.Minimum = 5F;
            this.minutesEditBox.Name = "minutesEditBox";
            this.minutesEditBox.OffIsZero = true;
            this.minutesEditBox.Offline = false;
            this.minutesEditBox.TabIndex = 1;
            this.minutesEditBox.ToolTip = "";
            this.minutesEditBox.ValidationElement = null;
            this.minutesEditBox.ValidationSchema = "";
            this.minutesEditBox.ValidationXPath = "";
            this.minutesEditBox.Value = 999F;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "";
            this.label2.AccessibleName = "";
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.VisibleContainer;
            this.label2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.EditBoxLabelControl;
            this.label2.DecimalPlaces = -1;
            this.label2.Exclusive = false;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Time;
            this.label2.Offline = false;
            this.label2.TabIndex = 2;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "";
            this.label1.AccessibleName = "";
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.VisibleContainer;
            this.label1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.EditBoxLabelControl;
            this.label1.DecimalPlaces = -1;
            this.label1.Exclusive = false;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Time;
            this.label1.Offline = false;
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.WordWrap = false;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
            this.helpButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.helpButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Blank;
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
            // AcquityQSMAutoShutdownConfigForm
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(285, 103);
            this.ControlBox = false;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.minutesEditBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquityQSMAutoShutdownConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Activated += new System.EventHandler(this.AcquityQSMAutoShutdownConfigForm_Activated);
            this.Deactivate += new System.EventHandler(this.AcquityQSMAutoShutdownConfigForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void acceptButton_Click(object sender, System.EventArgs e)
        {
            // Empty text, or the off text matched case-insensitively, gives 0, which is always
            // accepted. Otherwise the number must be within the box's limits: 120 is sent and the
            // dialog closes, while 3 clears the box and keeps the dialog open.
            int minutes=0;
            // While the box reports a validation error, focus goes back to it, and nothing is sent
            // and the dialog stays open.
            if (minutesEditBox.HasError)
            {
                minutesEditBox.Focus();
            }
            else
            {
                // Empty text skips parsing and leaves minutes at 0, which is sent as off.
                if (minutesEditBox.Text.Length > 0)
                {
                    // Logic for the setting the Time as Off.
                    if (minutesEditBox.Text.ToLower() == Resources.GetString("EditBoxOffText").ToLower())
                        minutes = 0;
                    else
                        minutes = Convert.ToInt32(minutesEditBox.Text);

                }

                // Minimum and Maximum are floats, so minutes is widened for the comparison. With
                // the designer limits of 5 and 999, the value 5 is accepted and 1000 is rejected.
                if ((minutes == 0) || ((minutes >= minutesEditBox.Minimum) && (minutes <= minutesEditBox.Maximum)))
                {
                    // Without a proxy, a valid entry still closes the dialog, but nothing reaches
                    // the instrument.
                    if (iRemoteQSM != null)
                        iRemoteQSM.SetNoFlowShutdownConfiguration(minutes);

                    this.Close();
                }
                else
                {
                    minutesEditBox.Text = "";
                }
            }
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This runs every time the dialog gains focus. The instrument read happens at most once,
        /// but the selection and help swap repeat on every activation.
        /// </summary>
        private void AcquityQSMAutoShutdownConfigForm_Activated(object sender, System.EventArgs e)
        {
            if (iRemoteQSM != null && !configLoaded)
            {
                // The flag is set before the read, so a read that throws is not retried on a later
                // activation.
                configLoaded = true;
                int minutes;
                iRemoteQSM.GetNoFlowShutdownConfiguration(out minutes);
                minutesEditBox.Text = Convert.ToString(minutes);
                // A 0 from the instrument is shown as the off text rather than as "0".
                if (minutes == 0)
                    minutesEditBox.Text = Resources.GetString("EditBoxOffText");
            }
            // The value is selected so that typing replaces it.
            minutesEditBox.SelectAll();

           // set context help so that StatusBar picks it up
			F1HelpFilter.GetHelpID(ref filename, ref keyword,  ref chmfilename);
            // The current help IDs were saved into the fields just above, so Deactivate can
            // restore them after this dialog's ID replaces them.
            F1HelpFilter.SetDriverHelp( Identity.Info(), this, "HelpID_NoFlowShutdown");
        }

        /// <summary>
        /// The designer hides this button. When shown, it opens the help for the ID that Activated
        /// installed.
        /// </summary>
        private void helpButton_Click(object sender, System.EventArgs e)
        {
            F1HelpFilter.ShowContextHelp();
        }

        /// <summary>
        /// This puts back whatever the latest Activated saved, so each deactivation undoes that
        /// activation's help swap.
        /// </summary>
        private void AcquityQSMAutoShutdownConfigForm_Deactivate(object sender, System.EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }
    }
}
