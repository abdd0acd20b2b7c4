/*
 * The set flow and composition dialog: an AcquityQSMFlowControl over the pump, with OK and Cancel.
 * Giving the control its remote runs Establish, which fills the boxes from the pump's status and
 * configuration. OK first asks the control to validate (ValidateFlow: the dialog stays open while
 * a box is in error or the composition does not add up to 100). ShowSetFlow opens the dialog on the
 * chosen box and, after OK, sends the values to the pump through the control's OnOk. A caller that
 * only wants the entered values (the startup dialog of the status control) sets Flow and Pct1 to
 * Pct4, calls ShowDialog and reads them back; nothing is sent to the pump then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Set flow and composition dialog over AcquityQSMFlowControl.
    /// </summary>
    public class AcquityQSMFlowForm : ConsoleForm
    {
        /// <summary>
        /// The box or valve that has the focus when the dialog opens.
        /// </summary>
        public enum Input
        {
            Flow,
            PercentA,
            PercentB,
            PercentC,
            PercentD,
            SolventSelectA,
            SolventSelectB,
            SolventSelectC,
            SolventSelectD
        }


        private AcquityQSMFlowControl flowControl;
        private ConsolePanel buttonPanel;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;
        private IRemoteQSM iRemoteQSM = null;

        public AcquityQSMFlowForm(IRemoteQSM iRemote)
        {
            iRemoteQSM = iRemote;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // The remote is given before the layout is measured: Establish fills the boxes, and
            // AMTMargin then takes away the ramp and pressure rows that this pump does not use.
            this.flowControl = new AcquityQSMFlowControl();
            this.flowControl.Remote = iRemoteQSM;
            this.flowControl.ForceValidComposition = false;
            int unusedHeight = this.flowControl.AMTMargin;
            Size controlSize = this.flowControl.Size;
            this.flowControl.Name = "flowControl";
            this.flowControl.Dock = DockStyle.Fill;
            this.flowControl.TabIndex = 0;

            int width = Math.Max(controlSize.Width, 2 * buttonWidth + 3 * spacing);
            this.cancelButton = NewButton("cancelButton", "Cancel", width - spacing - buttonWidth, spacing, 1);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.CausesValidation = false;
            this.okButton = NewButton("okButton", "OK", this.cancelButton.Left - spacing - buttonWidth, spacing, 0);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.buttonPanel = new ConsolePanel();
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.CausesValidation = false;   // Cancel closes over a refused entry; OK validates itself
            this.buttonPanel.Size = new Size(width, buttonHeight + 2 * spacing);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);

            this.Controls.Add(this.flowControl);
            this.Controls.Add(this.buttonPanel);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, controlSize.Height + this.buttonPanel.Height);
            SetDialogStyle();
            this.Name = "AcquityQSMFlowForm";
            this.Text = Resources.GetString("TopForm_MenuSetFlow");
            if (iRemoteQSM != null)
                this.Text += " - " + iRemoteQSM.Name;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the control's change flags, so that values loaded from the pump or given by the
        /// caller are not rebalanced as edits when the focus first leaves a percent box.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.flowControl.BeginEdit();
        }

        /// <summary>
        /// Puts the focus in the box chosen through DefaultInput; assigning it again now that the
        /// dialog is visible moves the focus there (to B when A is auto-completed).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ActiveControl = this.flowControl;
            this.flowControl.DefaultInput = this.flowControl.DefaultInput;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // None keeps the dialog open so the user can correct the entry.
            DialogResult result = this.flowControl.ValidateFlow();
            if (result == DialogResult.OK)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the dialog with the focus on the given box; on OK the flow, composition, mixer and
        /// solvent selection valves are sent to the pump. True when they were sent.
        /// </summary>
        public bool ShowSetFlow(Input input)
        {
            this.DefaultInput = input;

            if (this.ShowDialog() != DialogResult.OK)
                return false;

            try
            {
                return this.flowControl.OnOk();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "AcquityQSMFlowForm.ShowSetFlow");
                return false;
            }
        }

        public Input DefaultInput
        {
            get { return this.flowControl.DefaultInput; }
            set { this.flowControl.DefaultInput = value; }
        }

        public string Flow
        {
            get { return this.flowControl.Flow; }
            set { this.flowControl.Flow = value; }
        }

        public string Pct1
        {
            get { return this.flowControl.Pct1; }
            set { this.flowControl.Pct1 = value; }
        }

        public string Pct2
        {
            get { return this.flowControl.Pct2; }
            set { this.flowControl.Pct2 = value; }
        }

        public string Pct3
        {
            get { return this.flowControl.Pct3; }
            set { this.flowControl.Pct3 = value; }
        }

        public string Pct4
        {
            get { return this.flowControl.Pct4; }
            set { this.flowControl.Pct4 = value; }
        }
    }
}
