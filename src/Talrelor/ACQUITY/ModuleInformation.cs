/*
 * The module information dialog: the instrument's serial number, firmware version and checksum
 * (from its configuration), and the versions of the console's client and of the instrument's
 * server. The serial number is in a text box that can be changed only in service mode
 * (Globals.isServiceMode). OK gives DialogResult.OK only when the serial number was changed
 * (NewSerialNumber then holds it, for the caller to send to the instrument); otherwise, and on
 * Cancel, the dialog gives DialogResult.Cancel. A blank serial number is refused. The caller sets
 * the caption (Text).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Shows the module's serial number and versions; in service mode, sets its serial number.
    /// </summary>
    public class ModuleInformation : ConsoleForm
    {
        private const int captionWidth = 120;
        private const int valueWidth = 180;

        private string serialNumber;

        private ConsoleTextBox serialNumberBox;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;

        public ModuleInformation(string serialNumber, string firmwareVersion, string checksum, string clientVersion, string serverVersion)
        {
            this.serialNumber = serialNumber ?? string.Empty;
            InitializeComponent(firmwareVersion, checksum, clientVersion, serverVersion);
        }

        private void InitializeComponent(string firmwareVersion, string checksum, string clientVersion, string serverVersion)
        {
            this.SuspendLayout();

            int top = spacing;
            AddCaption(Resources.GetString("DisplayName_SerialNumber"), top);
            this.serialNumberBox = new ConsoleTextBox();
            this.serialNumberBox.Name = "serialNumberBox";
            this.serialNumberBox.InitializationType = ConsoleTextBox.InitializationTypeEnum.Text;
            this.serialNumberBox.Text = this.serialNumber;
            this.serialNumberBox.ReadOnly = !Globals.isServiceMode;
            this.serialNumberBox.Location = new Point(2 * spacing + captionWidth, top);
            this.serialNumberBox.Size = new Size(valueWidth, buttonHeight);
            this.serialNumberBox.TabIndex = 0;
            this.Controls.Add(this.serialNumberBox);
            top += buttonHeight + spacing / 2;

            top = AddLine(Resources.GetString("Category_Software"), firmwareVersion, top);
            top = AddLine(Resources.GetString("DisplayName_Checksum"), checksum, top);
            top = AddLine("Client Version", clientVersion, top);
            top = AddLine("Server Version", serverVersion, top);

            int width = captionWidth + valueWidth + 3 * spacing;
            int buttonTop = top + spacing;

            this.cancelButton = NewButton("cancelButton", "Cancel", width - spacing - buttonWidth, buttonTop, 2);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.okButton = NewButton("okButton", "OK", this.cancelButton.Left - spacing - buttonWidth, buttonTop, 1);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, buttonTop + buttonHeight + spacing);
            SetDialogStyle();
            this.Name = "ModuleInformation";
            this.Text = Resources.GetString("AcquityQSM_ModuleInformationCaption");

            this.ResumeLayout(false);
        }

        private void AddCaption(string caption, int top)
        {
            ConsoleLabel label = new ConsoleLabel();
            label.Name = "captionLabel" + this.Controls.Count;
            label.Text = caption + ":";
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Location = new Point(spacing, top);
            label.Size = new Size(captionWidth, buttonHeight);
            this.Controls.Add(label);
        }

        // A caption and its value on one line; gives the top of the next line.
        private int AddLine(string caption, string value, int top)
        {
            AddCaption(caption, top);
            ConsoleLabel label = new ConsoleLabel();
            label.Name = "valueLabel" + this.Controls.Count;
            label.Text = value ?? string.Empty;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Location = new Point(2 * spacing + captionWidth, top);
            label.Size = new Size(valueWidth, buttonHeight);
            this.Controls.Add(label);
            return top + buttonHeight + spacing / 2;
        }

        /// <summary>
        /// The serial number in the box, without leading and trailing blanks.
        /// </summary>
        public string NewSerialNumber
        {
            get { return this.serialNumberBox.Text.Trim(); }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string newSerialNumber = this.NewSerialNumber;
            if (Globals.isServiceMode && newSerialNumber.Length == 0)
            {
                // A module keeps a serial number: a blank one is refused.
                this.serialNumberBox.errorProvider.SetError(this.serialNumberBox, "Enter a serial number.");
                this.serialNumberBox.Focus();
                return;
            }
            this.serialNumberBox.errorProvider.SetError(this.serialNumberBox, string.Empty);

            bool changed = Globals.isServiceMode && newSerialNumber != this.serialNumber;
            this.DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
