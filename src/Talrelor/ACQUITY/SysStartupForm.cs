/*
 * The instrument startup dialog. It shows the form manager's prime settings (PrimeControl) and
 * equilibration flow settings (EquilControl), restored from the stored startup settings. Start
 * checks them with the form manager's Validate, stores them with PersistStartupSettings and hands
 * them to the form manager's startup runner (its compatibility manager, a Remote.IStartup), whose
 * worker thread primes the solvent lines. When the prime is done the runner waits in its
 * interactive stage (Interactive, or PrimingDone for the R model); Continue then calls
 * AdvanceStartup and the runner sets the final flow, composition and valves. Cancel, or closing
 * the dialog, while the startup runs calls InterruptStartup.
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
    /// Instrument startup: prime, then equilibrate at the final flow and composition.
    /// </summary>
    public class SysStartupForm : ConsoleForm
    {

        private IStartupFormManager formManager = null;
        private IStartup runner = null;
        private UserControl primeControl = null;
        private UserControl equilControl = null;
        private bool running = false;

        private ConsoleGroupBox primeGroupBox;
        private ConsoleGroupBox equilGroupBox;
        private ConsoleLabel statusLabel;
        private ConsoleButton startButton;
        private ConsoleButton continueButton;
        private ConsoleButton cancelButton;
        private Timer pollTimer;

        /// <summary>
        /// Shows the startup dialog for this instrument's form manager.
        /// </summary>
        public static void RunStartup()
        {
            try
            {
                IStartupFormManager fm = AcquityQSMGlobals.FormManager as IStartupFormManager;
                IStartup startupRunner = StartupRunner(fm);
                if (fm == null || startupRunner == null)
                    return;

                using (SysStartupForm form = new SysStartupForm(fm, startupRunner))
                    form.ShowDialog();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "SysStartupForm.RunStartup");
            }
        }

        /// <summary>
        /// The runner is the form manager itself when it runs startups, otherwise its
        /// compatibility startup manager.
        /// </summary>
        private static IStartup StartupRunner(IStartupFormManager fm)
        {
            IStartup startupRunner = fm as IStartup;
            if (startupRunner == null && fm is IStartupFormManager2)
                startupRunner = ((IStartupFormManager2)fm).CompatStartupFormManager as IStartup;
            return startupRunner;
        }

        private SysStartupForm(IStartupFormManager fm, IStartup startupRunner)
        {
            formManager = fm;
            runner = startupRunner;
            primeControl = fm.PrimeControl;
            equilControl = fm.EquilControl;

            // Reading AMTMargin takes the unused ramp and pressure rows off the flow control.
            AcquityQSMFlowControl flowControl = equilControl as AcquityQSMFlowControl;
            if (flowControl != null)
            {
                int reclaimed = flowControl.AMTMargin;
            }

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.primeGroupBox = new ConsoleGroupBox();
            this.primeGroupBox.Name = "primeGroupBox";
            this.primeGroupBox.Text = "Prime";
            this.equilGroupBox = new ConsoleGroupBox();
            this.equilGroupBox.Name = "equilGroupBox";
            this.equilGroupBox.Text = "Equilibrate";

            int top = 3 * spacing;
            int groupHeight = top + spacing + Math.Max(
                primeControl != null ? primeControl.Height : 0,
                equilControl != null ? equilControl.Height : 0);

            this.primeGroupBox.Location = new Point(spacing, spacing);
            this.primeGroupBox.Size = new Size(2 * spacing + (primeControl != null ? primeControl.Width : 0), groupHeight);
            if (primeControl != null)
            {
                primeControl.Location = new Point(spacing, top);
                this.primeGroupBox.Controls.Add(primeControl);
            }

            this.equilGroupBox.Location = new Point(this.primeGroupBox.Right + spacing, spacing);
            this.equilGroupBox.Size = new Size(2 * spacing + (equilControl != null ? equilControl.Width : 0), groupHeight);
            if (equilControl != null)
            {
                equilControl.Location = new Point(spacing, top);
                this.equilGroupBox.Controls.Add(equilControl);
            }

            int width = Math.Max(this.equilGroupBox.Right + spacing, 4 * buttonWidth + 5 * spacing);
            int buttonTop = this.primeGroupBox.Bottom + spacing;

            this.cancelButton = NewButton("cancelButton", "Cancel", width - spacing - buttonWidth, buttonTop);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.CausesValidation = false;
            this.continueButton = NewButton("continueButton", "Continue", this.cancelButton.Left - spacing - buttonWidth, buttonTop);
            this.continueButton.Enabled = false;
            this.continueButton.Click += new EventHandler(this.continueButton_Click);
            this.startButton = NewButton("startButton", "Start", this.continueButton.Left - spacing - buttonWidth, buttonTop);
            this.startButton.Click += new EventHandler(this.startButton_Click);

            this.statusLabel = new ConsoleLabel();
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new Point(spacing, buttonTop + 4);
            this.statusLabel.Size = new Size(Math.Max(0, this.startButton.Left - 2 * spacing), buttonHeight - 4);

            this.pollTimer = new Timer();
            this.pollTimer.Interval = 1000;
            this.pollTimer.Tick += new EventHandler(this.pollTimer_Tick);

            this.Controls.Add(this.primeGroupBox);
            this.Controls.Add(this.equilGroupBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.cancelButton);

            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, buttonTop + buttonHeight + spacing);
            SetDialogStyle();
            this.Name = "SysStartupForm";
            this.Text = Resources.GetString("TopForm_MenuSysStartup");
            IFormManager instrumentManager = formManager as IFormManager;
            if (instrumentManager != null && instrumentManager.Instrument != null)
                this.Text += " - " + instrumentManager.Instrument.Name;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the controls from the stored startup settings.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IStartupShutdownFormManager settings = formManager as IStartupShutdownFormManager;
            if (settings != null)
            {
                try
                {
                    settings.PersistStartupSettings(false, false);
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex, "SysStartupForm.OnLoad");
                }
            }

            AcquityQSMFlowControl flowControl = equilControl as AcquityQSMFlowControl;
            if (flowControl != null)
                flowControl.BeginEdit();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            string msg;
            if (!formManager.Validate(out msg))
            {
                if (!string.IsNullOrEmpty(msg))
                    AcquityMessageBox.Show(msg, this.Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
                return;
            }

            try
            {
                string startupSettings = null;
                IStartupShutdownFormManager settings = formManager as IStartupShutdownFormManager;
                if (settings != null)
                    startupSettings = settings.PersistStartupSettings(true, false);

                // The runner posts its progress to its log, which must be there before it runs.
                IStartupFormManager runnerManager = runner as IStartupFormManager;
                if (runnerManager != null && runnerManager.Log == null)
                    runnerManager.Log = formManager.Log != null ? formManager.Log : new MessageLog();

                // The runner reads its own stored settings first; the settings just stored replace
                // them.
                runner.RestoreSettings();
                if (!string.IsNullOrEmpty(startupSettings))
                    runner.Settings = startupSettings;

                if (runner.RunStartup())
                {
                    SetRunning(true);
                    this.pollTimer.Start();
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "SysStartupForm.startButton_Click");
                AcquityMessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            this.continueButton.Enabled = false;
            runner.AdvanceStartup();
        }

        /// <summary>
        /// Follows the runner: Continue is offered in its interactive stage, and the run is over
        /// when its stage is back at 0 (the worker sets it to 1 as soon as it starts).
        /// </summary>
        private void pollTimer_Tick(object sender, EventArgs e)
        {
            StState state = runner.StartupState;
            this.statusLabel.Text = "Startup: " + state.ToString();
            this.continueButton.Enabled = (state == StState.Interactive || state == StState.PrimingDone);

            if (runner.StartupStage == 0)
            {
                this.pollTimer.Stop();
                SetRunning(false);
            }
        }

        private void SetRunning(bool value)
        {
            running = value;
            this.startButton.Enabled = !value;
            this.primeGroupBox.Enabled = !value;
            this.equilGroupBox.Enabled = !value;
            if (!value)
                this.continueButton.Enabled = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.pollTimer.Stop();
            if (running)
            {
                try
                {
                    runner.InterruptStartup();
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex, "SysStartupForm.OnFormClosing");
                }
                SetRunning(false);
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The prime and flow controls belong to the form manager, which shows them again later:
        /// they are taken off the dialog so that disposing it leaves them alone.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (primeControl != null)
                this.primeGroupBox.Controls.Remove(primeControl);
            if (equilControl != null)
                this.equilGroupBox.Controls.Remove(equilControl);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.pollTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
