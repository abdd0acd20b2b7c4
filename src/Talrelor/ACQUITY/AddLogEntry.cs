/*
 * The log entry dialog: the user types a note about the selected instrument (SelectedInstrument,
 * its id, e.g. "QSM#serial"), and OK posts it to the console's message log with the instrument as
 * the sender. That log is the one the host gave the instrument's form manager (its Log); when the
 * form manager has none yet, the entry goes to a new log, which still writes it to the trace log.
 * An empty entry is refused: OK is enabled only while the entry holds some text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Adds a log entry for an instrument to the console's message log.
    /// </summary>
    public class AddLogEntry : ConsoleForm
    {
        private const int entryWidth = 360;
        private const int entryHeight = 120;

        private string selectedInstrument = string.Empty;

        private ConsoleLabel instrumentLabel;
        private ConsoleTextBox entryBox;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;

        public AddLogEntry()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.instrumentLabel = new ConsoleLabel();
            this.instrumentLabel.Name = "instrumentLabel";
            this.instrumentLabel.Location = new Point(spacing, spacing);
            this.instrumentLabel.Size = new Size(entryWidth, buttonHeight);
            this.instrumentLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.entryBox = new ConsoleTextBox();
            this.entryBox.Name = "entryBox";
            this.entryBox.InitializationType = ConsoleTextBox.InitializationTypeEnum.Text;
            this.entryBox.Multiline = true;
            this.entryBox.AcceptsReturn = true;
            this.entryBox.ScrollBars = ScrollBars.Vertical;
            this.entryBox.Location = new Point(spacing, this.instrumentLabel.Bottom + spacing / 2);
            this.entryBox.Size = new Size(entryWidth, entryHeight);
            this.entryBox.TabIndex = 0;
            this.entryBox.TextChanged += new EventHandler(this.entryBox_TextChanged);

            int width = entryWidth + 2 * spacing;
            int buttonTop = this.entryBox.Bottom + spacing;

            this.cancelButton = NewButton("cancelButton", "Cancel", width - spacing - buttonWidth, buttonTop, 2);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.okButton = NewButton("okButton", "OK", this.cancelButton.Left - spacing - buttonWidth, buttonTop, 1);
            this.okButton.Enabled = false;
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.Controls.AddRange(new Control[] { this.instrumentLabel, this.entryBox, this.okButton, this.cancelButton });

            // No AcceptButton: Enter starts a new line of the entry.
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, buttonTop + buttonHeight + spacing);
            SetDialogStyle();
            this.Name = "AddLogEntry";
            this.Text = "Log Entry";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Id of the instrument the entry is about.
        /// </summary>
        public string SelectedInstrument
        {
            get { return selectedInstrument; }
            set
            {
                selectedInstrument = value ?? string.Empty;
                this.instrumentLabel.Text = selectedInstrument;
            }
        }

        private void entryBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = !this.entryBox.IsBlank;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string entry = this.entryBox.Text.Trim();
            if (entry.Length == 0)
                return;

            try
            {
                IStartupFormManager formManager = Globals.GetFormManager(selectedInstrument) as IStartupFormManager;
                MessageLog log = (formManager != null) ? formManager.Log : null;
                if (log == null)
                    log = new MessageLog();
                log.Post(selectedInstrument, entry);

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "AddLogEntry.okButton_Click");
                AcquityMessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
        }
    }
}
