/*
 * Shows a dialog where the operator sets two mixer volumes and sends them to the instrument. When
 * built with a remote interface, the constructor reads the instrument's configuration XML and
 * copies the VolumeMix1 and VolumeMix2 elements into two numeric boxes, which have designer
 * defaults of 760 and 380, a range of 0 to 5000 and no decimals. On OK, the dialog refuses to
 * close while either box reports an error; otherwise it parses both boxes and sends them in one
 * SetMixerVolume call. The toolbar's ok, cancel and help tags run the same handlers as the
 * buttons. Activation saves the current help context into three fields and deactivation restores
 * it, so those two handlers work as a pair.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Runtime.InteropServices;

using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// This class represents the mixer volumes form.
    /// </summary>
    [ComVisible(false)]
    public class rQSMSetVolumesForm : ConsoleForm
    {
        #region Data Members

        // Localization filter for this UI
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private ParameterToolbar toolBar1;
        private System.Windows.Forms.Button okButton;

        private ConsoleLabel mixer1Label;
        private ConsoleLabel mixer2Label;
        private ConsoleLabel mixer1Unit;
        private ConsoleLabel mixer2Unit;
        public ConsoleTextBox mixer1Box;
        public ConsoleTextBox mixer2Box;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// These three fields hold the help context that GetHelpID returned when the form was
        /// activated, and Deactivate hands them back unchanged.
        /// </summary>
        private string filename;
        private string keyword;
        private string chmfilename;

        // Remote instrument interface used to set the mixer volumes.
        private IRemoteQSM iRemoteQSM = null;

        #endregion


        #region Constructors and destructor


        /// <summary>
		/// Constructor A: 
        /// Default constructor.
		/// </summary>
        public rQSMSetVolumesForm()
        {
            // Any failure while building the controls is logged instead of thrown, so the
            // constructor always returns.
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
		/// Constructor B: 
        /// Constructor with the remote instrument interface; initializes 
        /// the volumes from the instrument configuration.
		/// </summary>
        /// <param name="iRemote">This is an accessible instance of "IRemoteQSM"
        /// interface.</param>
        public rQSMSetVolumesForm(IRemoteQSM iRemote)
        {
            // Any exception here is swallowed, including one from a null interface or malformed
            // XML, so the dialog still opens with whatever values were set before the failure.
            try
            {
                this.iRemoteQSM = iRemote;
                
                // InitializeComponent must run before the configuration is read, because it
                // creates the boxes and sets their defaults, which the values read from the
                // configuration then overwrite.
                InitializeComponent();
                
                // *********  Initialize the below controls here  *********
                string configXML = iRemoteQSM.ConfigurationXml;
                // An empty or null configuration leaves both boxes at their designer defaults.
                if (!String.IsNullOrEmpty(configXML))
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(configXML);
                    // The DocumentElement indexer returns the first child element with that name,
                    // or null. Each element is optional; for example, a root holding only
                    // <VolumeMix1>500</VolumeMix1> sets the first box to 500 and leaves the second
                    // at 380.
                    System.Xml.XmlNode node = xmlDoc.DocumentElement["VolumeMix1"];
                    if(node!=null)
                        mixer1Box.InvariantText = node.InnerText;
                    node = xmlDoc.DocumentElement["VolumeMix2"];
                    if (node != null)
                        mixer2Box.InvariantText = node.InnerText;
                }
            }
            catch (Exception)
            {
                //this was not designed to do anything, snuff any exceptions.
            }
        }


        /// <summary>
        /// Public for Unit Test only.
        /// </summary>
        public bool HasError
        {
            // This is true when either box flags an error. ValidateSetVolume bases its decision on
            // it.
            get { return (mixer1Box.HasError || mixer2Box.HasError); }
        }
        

        /// <summary>
        /// Clean any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The form releases nothing of its own and defers entirely to the base class.
            base.Dispose(disposing);
        }


        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {


            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(rQSMSetVolumesForm));
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.toolBar1 = new ParameterToolbar();
			this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mixer1Label = new ConsoleLabel();
            this.mixer2Label = new ConsoleLabel();
            this.mixer1Unit = new ConsoleLabel();
            this.mixer2Unit = new ConsoleLabel();
            this.mixer1Box = new ConsoleTextBox();
            this.mixer2Box = new ConsoleTextBox();

			((System.ComponentModel.ISupportInitialize)(this.toolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBar1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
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
            // mixer1Label
            // 
            this.mixer1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mixer1Label.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Transparent;
            this.mixer1Label.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelText;
            this.mixer1Label.DecimalPlaces = -1;
            this.mixer1Label.Exclusive = false;
            this.mixer1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer1Label.ForeColor = System.Drawing.Color.Navy;
            this.mixer1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mixer1Label, "mixer1Label");
            this.mixer1Label.Name = "mixer1Label";
            this.mixer1Label.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FormatOn;
            this.mixer1Label.Offline = false;
            this.mixer1Label.TabIndex = 16;
            this.mixer1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mixer1Label.WordWrap = false;
            // 
            // mixer2Label
            // 
            this.mixer2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mixer2Label.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Transparent;
            this.mixer2Label.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelText;
            this.mixer2Label.DecimalPlaces = -1;
            this.mixer2Label.Exclusive = false;
            this.mixer2Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer2Label.ForeColor = System.Drawing.Color.Navy;
            this.mixer2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mixer2Label, "mixer2Label");
            this.mixer2Label.Name = "mixer2Label";
            this.mixer2Label.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FormatOn;
            this.mixer2Label.Offline = false;
            this.mixer2Label.TabIndex = 17;
            this.mixer2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mixer2Label.WordWrap = false;
            // 
            // mixer1Unit
            // 
            this.mixer1Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mixer1Unit.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Transparent;
            this.mixer1Unit.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelNoTextLimit2;
            this.mixer1Unit.DecimalPlaces = -1;
            this.mixer1Unit.Exclusive = false;
            this.mixer1Unit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer1Unit.ForeColor = System.Drawing.Color.Navy;
            this.mixer1Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mixer1Unit, "mixer1Unit");
            this.mixer1Unit.Name = "mixer1Unit";
            this.mixer1Unit.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FormatOn;
            this.mixer1Unit.Offline = false;
            this.mixer1Unit.TabIndex = 20;
            this.mixer1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mixer1Unit.WordWrap = false;
            // 
            // mixer2Unit
            // 
            this.mixer2Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.mixer2Unit.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Transparent;
            this.mixer2Unit.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelNoTextLimit2;
            this.mixer2Unit.DecimalPlaces = -1;
            this.mixer2Unit.Exclusive = false;
            this.mixer2Unit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer2Unit.ForeColor = System.Drawing.Color.Navy;
            this.mixer2Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.mixer2Unit, "mixer2Unit");
            this.mixer2Unit.Name = "mixer2Unit";
            this.mixer2Unit.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FormatOn;
            this.mixer2Unit.Offline = false;
            this.mixer2Unit.TabIndex = 21;
            this.mixer2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mixer2Unit.WordWrap = false;
            // 
            // mixer1Box
            // 
            this.mixer1Box.BackColor = System.Drawing.Color.White;
            this.mixer1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixer1Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.PanelInput;
            this.mixer1Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelNoTextLimit2;
            this.mixer1Box.DecimalPlaces = 0;
            this.mixer1Box.Exclusive = false;
            this.mixer1Box.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer1Box.ForeColor = System.Drawing.Color.Navy;
            this.mixer1Box.HasError = false;
            this.mixer1Box.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.IniKey;
            this.mixer1Box.InvariantText = "760";
            resources.ApplyResources(this.mixer1Box, "mixer1Box");
            this.mixer1Box.Maximum = 5000F;
            this.mixer1Box.Minimum = 0F;
            this.mixer1Box.Name = "mixer1Box";
            this.mixer1Box.OffIsZero = false;
            this.mixer1Box.Offline = false;
            this.mixer1Box.TabIndex = 22;
            this.mixer1Box.ToolTip = "";
            this.mixer1Box.ValidationElement = null;
            this.mixer1Box.ValidationSchema = "";
            this.mixer1Box.ValidationXPath = "";
            this.mixer1Box.Value = 760F;
            // 
            // mixer2Box
            // 
            this.mixer2Box.BackColor = System.Drawing.Color.White;
            this.mixer2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixer2Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.PanelInput;
            this.mixer2Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.PanelNoTextLimit2;
            this.mixer2Box.DecimalPlaces = 0;
            this.mixer2Box.Exclusive = false;
            this.mixer2Box.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixer2Box.ForeColor = System.Drawing.Color.Navy;
            this.mixer2Box.HasError = false;
            this.mixer2Box.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.IniKey;
            this.mixer2Box.InvariantText = "380";
            resources.ApplyResources(this.mixer2Box, "mixer2Box");
            this.mixer2Box.Maximum = 5000F;
            this.mixer2Box.Minimum = 0F;
            this.mixer2Box.Name = "mixer2Box";
            this.mixer2Box.OffIsZero = false;
            this.mixer2Box.Offline = false;
            this.mixer2Box.TabIndex = 23;
            this.mixer2Box.ToolTip = "";
            this.mixer2Box.ValidationElement = null;
            this.mixer2Box.ValidationSchema = "";
            this.mixer2Box.ValidationXPath = "";
            this.mixer2Box.Value = 380F;
            // 
            // rQSMSetVolumesForm
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(283, 164);
            this.ControlBox = false;
            this.Controls.Add(this.mixer2Box);
            this.Controls.Add(this.mixer1Box);
            this.Controls.Add(this.mixer2Unit);
            this.Controls.Add(this.mixer1Unit);
            this.Controls.Add(this.mixer2Label);
            this.Controls.Add(this.mixer1Label);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rQSMSetVolumesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.rQSMSetVolumesForm_Activated);
            this.Deactivate += new System.EventHandler(this.rQSMSetVolumesForm_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.toolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer1Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixer2Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        /// <summary>
        /// Sets the driver help for this form.
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rQSMSetVolumesForm_Activated(object sender, System.EventArgs e)
        {
            // GetHelpID captures the help context that is current before SetDriverHelp replaces it
            // with this dialog's help ID.
            F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_Volumes");
        }


        /// <summary>
        /// This routine is called on deactivation of the form.
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rQSMSetVolumesForm_Deactivate(object sender, System.EventArgs e)
        {
            // This puts back the help context captured on activation.
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }


        /// <summary>
        /// This routine is called by an event handler that closes the form.
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// This routine sets volume (Mixer Volume Set).
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Do not do the command if any error presented
            this.DialogResult = ValidateSetVolume();

            // The OK button leaves the form's result to this handler: a result of OK set by the
            // button would already close the modal dialog, while None keeps it open on an invalid entry.
            if (this.DialogResult == DialogResult.OK)
            {
                // Invariant culture is used so the stored text parses the same whatever the
                // operator's regional number settings are.
                float mixer1Volume = Convert.ToSingle(mixer1Box.InvariantText, System.Globalization.NumberFormatInfo.InvariantInfo);
                float mixer2Volume = Convert.ToSingle(mixer2Box.InvariantText, System.Globalization.NumberFormatInfo.InvariantInfo);
                // Without an interface nothing is sent, but the dialog still closes with OK.
                if (iRemoteQSM != null) iRemoteQSM.SetMixerVolume(mixer1Volume, mixer2Volume);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }


        /// <summary>
        /// This routine verifies that the volume level is OK to send.
        /// </summary>
        /// <returns></returns>
        private DialogResult ValidateSetVolume()
        {
            // None means at least one box has an error; OK means both passed the boxes' own range
            // checks.
            return (this.HasError) ? DialogResult.None : DialogResult.OK;
        }


        /// <summary>
        /// This routine is called by an event handler that closes the form. 
        /// It ignores any changes that have been made to the dialog box.
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is sent to the instrument on cancel, so edits in the boxes are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// This routine implements the toolbar controls.
        /// This event is supported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBar1_Click(object sender, System.EventArgs e)
        {
            ParameterToolbar toolbar = sender as ParameterToolbar;
            if (toolbar != null)
            {
                // The toolbar's Tag names the command that was clicked. A null or unknown tag
                // falls through to the default case and does nothing.
                switch ((string)toolbar.Tag)
                {
                    case "ok":
                        // Focus moves to the OK button, then the button's own handler runs with
                        // null event args. That handler does not read its event args.
                        okButton.Focus();
                        okButton_Click(sender, null);
                        break;
                    case "cancel":
                        cancelButton_Click(sender, null);
                        break;
                    case "help":
                        // Context help is shown without closing or validating the dialog.
                        F1HelpFilter.ShowContextHelp();
                        break;
                    default: // Do NOT remove this (for unknown case only).
                        break;
                }
            }
        }


    }
}
