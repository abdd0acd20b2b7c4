using System.ComponentModel;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AcquityQSMSetGPVForm: ConsoleForm
	{
		private ConsoleLabel instructionsLabel;
		private ConsoleRadioButton aCheckBox;
		private ConsoleRadioButton bCheckBox;
		private ConsoleRadioButton cCheckBox;
		private ConsoleRadioButton dCheckBox;
		private ConsoleRadioButton noneCheckBox;
		private ConsoleButton closeButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
      private ConsoleButton helpButton;
		private string filename;
		private string keyword;
		private string chmfilename;
		private IRemoteQSM iRemoteQSM = null;
		private float flow = 0.5F;
		private float compositionA = 100;
		private float compositionB = 0;
		private float compositionC = 0;
		private float compositionD = 0;
		private bool originalStored = false;

		public AcquityQSMSetGPVForm()
		{
			try
			{
				InitializeComponent();
			}
			catch (System.Exception e)
			{ TraceLog.WriteException(e); }
		}

		public AcquityQSMSetGPVForm(IRemoteQSM iRemote)
		{
			try
			{
				iRemoteQSM = iRemote;
				InitializeComponent();

				// Store original composition so we can set it back

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(iRemote.PumpStatusXml);
				System.Xml.XmlNode node = doc.DocumentElement;

				flow = System.Convert.ToSingle(node["TargetFlowRate"].InnerText);
				compositionA = System.Convert.ToSingle(node["CompositionA"].InnerText);
				compositionB = System.Convert.ToSingle(node["CompositionB"].InnerText);
				compositionC = System.Convert.ToSingle(node["CompositionC"].InnerText);
				compositionD = System.Convert.ToSingle(node["CompositionD"].InnerText);
				originalStored = true;
			}
			catch(System.Exception e)
			{ TraceLog.WriteException(e); }
		}

		protected
			override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Deactivate += new System.EventHandler(AcquityQSMSetGPVForm_Deactivate);
			this.Activated += new System.EventHandler(AcquityQSMSetGPVForm_Activated);
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMSetGPVForm));
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.closeButton = new ConsoleButton();
			this.instructionsLabel = new ConsoleLabel();
			this.cCheckBox = new ConsoleRadioButton();
			this.dCheckBox = new ConsoleRadioButton();
			this.aCheckBox = new ConsoleRadioButton();
			this.bCheckBox = new ConsoleRadioButton();
			this.noneCheckBox = new ConsoleRadioButton();
			this.helpButton = new ConsoleButton();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.instructionsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noneCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
			this.closeButton.CausesValidation = false;
			this.closeButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
			this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.BoldFalse;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Exclusive = false;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", ((System.Single)(8.25F)));
			this.closeButton.ForeColor = System.Drawing.Color.Black;
			this.closeButton.HasError = false;
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.Offline = false;
			this.closeButton.TabIndex = 6;
			this.closeButton.ToolTip = "";
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.AccessibleDescription = "";
			this.instructionsLabel.AccessibleName = "";
			this.instructionsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.instructionsLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.instructionsLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Italic;
			this.instructionsLabel.DecimalPlaces = -1;
			this.instructionsLabel.Exclusive = false;
			this.instructionsLabel.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)));
			this.instructionsLabel.ForeColor = System.Drawing.Color.Navy;
			this.instructionsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
			this.instructionsLabel.Name = "instructionsLabel";
			this.instructionsLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.FreeFormat;
			this.instructionsLabel.Offline = false;
			this.instructionsLabel.TabIndex = 0;
			this.instructionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.instructionsLabel.WordWrap = false;
			// 
			// cCheckBox
			// 
			this.cCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.cCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Regular;
			this.cCheckBox.Exclusive = false;
			this.cCheckBox.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)), System.Drawing.FontStyle.Bold);
			this.cCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.cCheckBox.HasError = false;
			this.cCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cCheckBox, "cCheckBox");
			this.cCheckBox.Name = "cCheckBox";
			this.cCheckBox.Offline = false;
			this.cCheckBox.TabIndex = 3;
			this.cCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cCheckBox.ToolTip = "";
			this.cCheckBox.UseVisualStyleBackColor = false;
			this.cCheckBox.CheckedChanged += new System.EventHandler(this.cCheckBox_CheckedChanged);
			// 
			// dCheckBox
			// 
			this.dCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.dCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.dCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Regular;
			this.dCheckBox.Exclusive = false;
			this.dCheckBox.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)), System.Drawing.FontStyle.Bold);
			this.dCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.dCheckBox.HasError = false;
			this.dCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dCheckBox, "dCheckBox");
			this.dCheckBox.Name = "dCheckBox";
			this.dCheckBox.Offline = false;
			this.dCheckBox.TabIndex = 4;
			this.dCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dCheckBox.ToolTip = "";
			this.dCheckBox.UseVisualStyleBackColor = false;
			this.dCheckBox.CheckedChanged += new System.EventHandler(this.dCheckBox_CheckedChanged);
			// 
			// aCheckBox
			// 
			this.aCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.aCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.aCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.aCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Regular;
			this.aCheckBox.Exclusive = false;
			this.aCheckBox.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)), System.Drawing.FontStyle.Bold);
			this.aCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.aCheckBox.HasError = false;
			this.aCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.aCheckBox, "aCheckBox");
			this.aCheckBox.Name = "aCheckBox";
			this.aCheckBox.Offline = false;
			this.aCheckBox.TabIndex = 1;
			this.aCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.aCheckBox.ToolTip = "";
			this.aCheckBox.UseVisualStyleBackColor = false;
			this.aCheckBox.CheckedChanged += new System.EventHandler(this.aCheckBox_CheckedChanged);
			// 
			// bCheckBox
			// 
			this.bCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.bCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.bCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.bCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Regular;
			this.bCheckBox.Exclusive = false;
			this.bCheckBox.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)), System.Drawing.FontStyle.Bold);
			this.bCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.bCheckBox.HasError = false;
			this.bCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bCheckBox, "bCheckBox");
			this.bCheckBox.Name = "bCheckBox";
			this.bCheckBox.Offline = false;
			this.bCheckBox.TabIndex = 2;
			this.bCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bCheckBox.ToolTip = "";
			this.bCheckBox.UseVisualStyleBackColor = false;
			this.bCheckBox.CheckedChanged += new System.EventHandler(this.bCheckBox_CheckedChanged);
			// 
			// noneCheckBox
			// 
			this.noneCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.noneCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.noneCheckBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Form;
			this.noneCheckBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Regular;
			this.noneCheckBox.Exclusive = false;
			this.noneCheckBox.Font = new System.Drawing.Font("Tahoma", ((System.Single)(8.25F)), System.Drawing.FontStyle.Bold);
			this.noneCheckBox.ForeColor = System.Drawing.Color.Navy;
			this.noneCheckBox.HasError = false;
			this.noneCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.noneCheckBox, "noneCheckBox");
			this.noneCheckBox.Name = "noneCheckBox";
			this.noneCheckBox.Offline = false;
			this.noneCheckBox.TabIndex = 5;
			this.noneCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.noneCheckBox.ToolTip = "";
			this.noneCheckBox.UseVisualStyleBackColor = false;
			this.noneCheckBox.CheckedChanged += new System.EventHandler(this.noneCheckBox_CheckedChanged);
			// 
			// helpButton
			// 
			this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
			this.helpButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
			this.helpButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.BoldFalse;
			this.helpButton.Exclusive = false;
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", ((System.Single)(8.25F)));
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
			// AcquityQSMSetGPVForm
			// 
			this.AccessibleDescription = "";
			this.AccessibleName = "";
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(222, 168);
			this.ControlBox = false;
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.noneCheckBox);
			this.Controls.Add(this.cCheckBox);
			this.Controls.Add(this.dCheckBox);
			this.Controls.Add(this.aCheckBox);
			this.Controls.Add(this.bCheckBox);
			this.Controls.Add(this.instructionsLabel);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AcquityQSMSetGPVForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.instructionsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noneCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		private void AcquityQSMSetGPVForm_Activated(object sender, System.EventArgs e)
		{
			F1HelpFilter.GetHelpID(ref this.filename, ref this.keyword, ref this.chmfilename);
			F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_ModComponentsInteractiveDisplay"); 
		}

		private void AcquityQSMSetGPVForm_Deactivate(object sender, System.EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(this.filename, this.keyword, this.chmfilename);
		}

		private void aCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (aCheckBox.Checked && (iRemoteQSM != null))
				iRemoteQSM.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A);
		}

		private void bCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bCheckBox.Checked && (iRemoteQSM != null))
				iRemoteQSM.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_B);
		}

		private void cCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cCheckBox.Checked && (iRemoteQSM != null))
				iRemoteQSM.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C);
		}

		private void dCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dCheckBox.Checked && (iRemoteQSM != null))
				iRemoteQSM.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D);
		}

		private void noneCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (noneCheckBox.Checked && (iRemoteQSM != null))
				iRemoteQSM.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_NONE);
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// Restore the original flow and composition

			if ((iRemoteQSM != null) && originalStored)
				iRemoteQSM.SetFlow(flow, compositionA, compositionB, compositionC, compositionD);
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			F1HelpFilter.ShowContextHelp();
		}
	}
}
