/*
 * Provides a dialog for stepping either of two plungers on a remote QSM pump forward or backward,
 * and shows the outcome of each move. Everything goes through the remote interface passed to the
 * constructor. The move buttons send MovePlunger for the plunger picked by the left/right radio
 * buttons. GetStatusAndData gives the base class the pump status XML. Changes to the
 * function-state text are turned into forward/backward captions under the matching plunger.
 * Closing resets the pump, and activating or deactivating the window swaps this dialog's F1 help
 * in and out.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
	/// <summary><para>Summary description for AcquityQSMManualPlungerCtrl.</para>
	/// </summary>
	[ComVisible(false)]
	public class AcquityQSMManualPlungerCtrl : DiagDialogBaseClass
	{

		#region members

        private ConsoleButton closeButton;
        private ConsoleLabel functionState;
        private Container components = null;
        private ConsolePanel resultsPanel;
        private ConsoleButton moveForward;
        private ConsoleButton moveBackward;
        private ConsoleRadioButton right;
        private ConsoleRadioButton left;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel LeftText;
        private ConsoleLabel RightText;
        private Talrelor.ACQUITY.Remote.IRemoteQSM iRemote = null;
        /// <summary>
        /// Help identifiers saved when the window is activated and restored when it is deactivated.
        /// </summary>
        private string filename, keyword, chmfilename;
        private ConsoleButton helpButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		#endregion //members

		/// <summary>
		/// Builds the controls only: iRemote stays null and the base-class label, button and names
		/// are left unset.
		/// </summary>
		public AcquityQSMManualPlungerCtrl()
		{
            try
            {
                //
                // InitializeComponent - Required for Windows Form Designer support
                //
                InitializeComponent();

            }
            catch (Exception ex) { TraceLog.WriteException(ex); }
					
		}

		public AcquityQSMManualPlungerCtrl(Talrelor.ACQUITY.Remote.IRemoteQSM r)
		{
			try
			{
				iRemote = r;
				//
				// InitializeComponent - Required for Windows Form Designer support
				//
				InitializeComponent();
				// iRemote must already be assigned here, because the instrument identifier is read
				// from its PumpName.
				base.FunctionStateLabel = functionState;
				base.CloseButton = closeButton;
				base.InstrIdentifier = iRemote.PumpName;
        		base.FunctionNameToLog = this.Text;
				base.FunctionName = Resources.GetICSEnumeration("tFunction", "FunctionHeadMaintenanceDiagnostic_1005");
					
				// Subscribed only after InitializeComponent has created functionState; its text
				// changes drive the LeftText and RightText captions.
				this.functionState.TextChanged += new System.EventHandler(this.functionState_TextChanged);
			}
			
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				// Unlike the parameterless constructor, a failure here is logged and then passed
				// on to the caller.
				throw;
			}
		}

		/// <summary><para> Clean up any resources being used.</para>
		/// </summary>

		protected override void Dispose( bool disposing )
		{
			// Any exception raised during disposal is swallowed.
			try
			{
				if( disposing )
				{
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception) {} //do nothing 
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMManualPlungerCtrl));
            this.closeButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            this.functionState = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.moveForward = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            this.moveBackward = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            this.resultsPanel = new Talrelor.ACQUITY.CommonForms.ConsolePanel();
            this.RightText = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.LeftText = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.right = new Talrelor.ACQUITY.CommonForms.ConsoleRadioButton();
            this.left = new Talrelor.ACQUITY.CommonForms.ConsoleRadioButton();
            this.consoleLabel2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.helpButton = new Talrelor.ACQUITY.CommonForms.ConsoleButton();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NotUsed;
            this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ButtonText;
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
            this.closeButton.TabIndex = 1;
            this.closeButton.ToolTip = "";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Panel;
            this.functionState.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelX;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // moveForward
            // 
            this.moveForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveForward.BackColor = System.Drawing.Color.GreenYellow;
            this.moveForward.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NotUsed;
            this.moveForward.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ButtonText;
            this.moveForward.Exclusive = false;
            this.moveForward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.moveForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.moveForward.ForeColor = System.Drawing.Color.Black;
            this.moveForward.HasError = false;
            this.moveForward.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.moveForward, "moveForward");
            this.moveForward.Name = "moveForward";
            this.moveForward.Offline = false;
            this.moveForward.TabIndex = 7;
            this.moveForward.ToolTip = "";
            this.moveForward.UseVisualStyleBackColor = false;
            this.moveForward.Click += new System.EventHandler(this.moveForward_Click);
            // 
            // moveBackward
            // 
            this.moveBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveBackward.BackColor = System.Drawing.Color.GreenYellow;
            this.moveBackward.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NotUsed;
            this.moveBackward.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ButtonText;
            this.moveBackward.Exclusive = false;
            this.moveBackward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.moveBackward.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.moveBackward.ForeColor = System.Drawing.Color.Black;
            this.moveBackward.HasError = false;
            this.moveBackward.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.moveBackward, "moveBackward");
            this.moveBackward.Name = "moveBackward";
            this.moveBackward.Offline = false;
            this.moveBackward.TabIndex = 8;
            this.moveBackward.ToolTip = "";
            this.moveBackward.UseVisualStyleBackColor = false;
            this.moveBackward.Click += new System.EventHandler(this.moveBackward_Click);
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.InteractiveObject;
            this.resultsPanel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.GroupHeader;
            this.resultsPanel.Controls.Add(this.RightText);
            this.resultsPanel.Controls.Add(this.LeftText);
            this.resultsPanel.Controls.Add(this.right);
            this.resultsPanel.Controls.Add(this.left);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.resultsPanel.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 28;
            // 
            // RightText
            // 
            this.RightText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.RightText.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.InteractiveObject;
            this.RightText.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelX;
            this.RightText.DecimalPlaces = -1;
            this.RightText.Exclusive = false;
            this.RightText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.RightText.ForeColor = System.Drawing.Color.Navy;
            this.RightText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.RightText, "RightText");
            this.RightText.Name = "RightText";
            this.RightText.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.RightText.Offline = false;
            this.RightText.TabIndex = 8;
            this.RightText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.RightText.WordWrap = false;
            // 
            // LeftText
            // 
            this.LeftText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.LeftText.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.InteractiveObject;
            this.LeftText.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelX;
            this.LeftText.DecimalPlaces = -1;
            this.LeftText.Exclusive = false;
            this.LeftText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.LeftText.ForeColor = System.Drawing.Color.Navy;
            this.LeftText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.LeftText, "LeftText");
            this.LeftText.Name = "LeftText";
            this.LeftText.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.LeftText.Offline = false;
            this.LeftText.TabIndex = 7;
            this.LeftText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LeftText.WordWrap = false;
            // 
            // right
            // 
            this.right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.right.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.InteractiveObject;
            this.right.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.CheckBoxRadioButton;
            this.right.Exclusive = false;
            this.right.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right.ForeColor = System.Drawing.Color.Navy;
            this.right.HasError = false;
            this.right.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right, "right");
            this.right.Name = "right";
            this.right.Offline = false;
            this.right.TabIndex = 4;
            this.right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.right.ToolTip = "";
            this.right.UseVisualStyleBackColor = false;
            // 
            // left
            // 
            this.left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.left.Checked = true;
            this.left.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.InteractiveObject;
            this.left.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.CheckBoxRadioButton;
            this.left.Exclusive = false;
            this.left.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left.ForeColor = System.Drawing.Color.Navy;
            this.left.HasError = false;
            this.left.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left, "left");
            this.left.Name = "left";
            this.left.Offline = false;
            this.left.TabIndex = 3;
            this.left.TabStop = true;
            this.left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.left.ToolTip = "";
            this.left.UseVisualStyleBackColor = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.GreenYellow;
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NotUsed;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.NotUsed;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Courier New", 12F);
            this.consoleLabel2.ForeColor = System.Drawing.Color.Red;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.BackColor = System.Drawing.Color.GreenYellow;
            this.helpButton.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.NotUsed;
            this.helpButton.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.ButtonText;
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
            // AcquityQSMManualPlungerCtrl
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(442, 240);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.moveForward);
            this.Controls.Add(this.moveBackward);
            this.Controls.Add(this.resultsPanel);
            this.Name = "AcquityQSMManualPlungerCtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Activated += new System.EventHandler(this.AcquityQSMHeadMaint_Activated);
            this.Deactivate += new System.EventHandler(this.AcquityQSMHeadMaint_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion 

		#region private functions

		/// <summary> override the base class method 
		///  returns the pump status to refresh the display
		/// </summary>
		protected override Queue GetStatusAndData()
		{
			// The queue holds a single item, the pump status XML read at call time.
			Queue varQ  = new Queue();
			varQ.Enqueue(iRemote.PumpStatusXml);
			return varQ;
		}

		/// <summary> Method gets the selected plunger
		/// </summary>
		private void GetSelectedHead(ref Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_PLUNGERS plunger)
		{

			// The left button starts checked in the designer; any state other than left checked
			// selects the accumulator.
			if(left.Checked)
				plunger = Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_PLUNGERS.QSM_PLUNGER_PRIMARY;
			else
				plunger = Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_PLUNGERS.QSM_PLUNGER_ACCUMULATOR;

		}

		#endregion //private functions

		#region event handler
		
		private void moveForward_Click(object sender, System.EventArgs e)
		{
			// This starting value only satisfies the ref argument, since GetSelectedHead always
			// overwrites it.
			Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_PLUNGERS myPlunger = Remote.ServerLibEnum.QSM_PLUNGERS.QSM_PLUNGER_PRIMARY;
			GetSelectedHead(ref myPlunger);
			iRemote.MovePlunger(myPlunger,Remote.ServerLibEnum.QSM_PLUNGER_DIRECTIONS.QSM_PLUNGER_DIRECTION_FORWARD);
		}	
		
		private void moveBackward_Click(object sender, System.EventArgs e)
		{
            Talrelor.ACQUITY.Remote.ServerLibEnum.QSM_PLUNGERS myPlunger = Remote.ServerLibEnum.QSM_PLUNGERS.QSM_PLUNGER_PRIMARY;
			GetSelectedHead(ref myPlunger);
			iRemote.MovePlunger(myPlunger,Remote.ServerLibEnum.QSM_PLUNGER_DIRECTIONS.QSM_PLUNGER_DIRECTION_BACKWARD);
		}

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // closeButton is both AcceptButton and CancelButton, so Enter and Escape also reset
            // the pump as the dialog closes.
            iRemote.ResetPump();
        }

        private void AcquityQSMHeadMaint_Activated(object sender, System.EventArgs e)
        {
            // The current help IDs are saved before this dialog's help is installed, so Deactivate
            // can restore them.
            F1HelpFilter.GetHelpID(ref filename, ref keyword, ref chmfilename);
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_Heads");
        }

        private void AcquityQSMHeadMaint_Deactivate(object sender, System.EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(filename, keyword, chmfilename);
        }

        private void helpButton_Click(object sender, System.EventArgs e)
        {
            F1HelpFilter.ShowContextHelp();
        }

        private void functionState_TextChanged(object sender, System.EventArgs e)
        {
            // Primary texts set the left caption and accumulator texts set the right one; any
            // other text leaves both captions unchanged.
            if (functionState.Text == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDHeadMaintenancePrimaryAForward_103"))

                LeftText.Text = Resources.GetString("AcquityQSMManualPlungerCtrl_Forward");

            else if (functionState.Text == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDHeadMaintenancePrimaryABack_105"))

                LeftText.Text = Resources.GetString("AcquityQSMManualPlungerCtrl_Backward");

            else if (functionState.Text == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDHeadMaintenanceAccumulatorAForward_107"))

                RightText.Text = Resources.GetString("AcquityQSMManualPlungerCtrl_Forward");

            else if (functionState.Text == Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDHeadMaintenanceAccumulatorABack_109"))

                RightText.Text = Resources.GetString("AcquityQSMManualPlungerCtrl_Backward");
        }
		
		#endregion //event handler
	}
}
