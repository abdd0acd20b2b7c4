/*
 * The instrument shutdown dialog. It shows the shutdown options that the form manager provides
 * (ShutdownOptions: one check box per yes/no option, e.g. "stop the flow"); ApplyDefaults checks
 * them as the options' stored values say. OK writes the choices back into the options, stores them
 * with PersistShutdownSettings when the dialog was made to store, and carries them out now when it
 * was made to shut down: the form manager gets Set("Shutdown", xml), xml holding one element per
 * instrument (named after the option's configId, encoded as an XML name) with one child per option, e.g.
 * "<QSM><StopFlow>true</StopFlow></QSM>".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Instrument shutdown options.
    /// </summary>
    public class SysShutdownForm : ConsoleForm
    {
        private const int optionWidth = 300;

        private IStartupShutdownFormManager formManager = null;
        private bool storeSettings = false;
        private bool shutdownNow = false;
        private List<ConsoleCheckBox> optionBoxes = new List<ConsoleCheckBox>();

        private ConsoleButton okButton;
        private ConsoleButton cancelButton;

        /// <param name="store">OK stores the chosen options as the instrument's shutdown settings.</param>
        /// <param name="shutdown">OK carries the chosen options out now.</param>
        public SysShutdownForm(bool store, bool shutdown)
        {
            storeSettings = store;
            shutdownNow = shutdown;

            ArrayList options = null;
            try
            {
                formManager = AcquityQSMGlobals.FormManager as IStartupShutdownFormManager;
                if (formManager != null)
                    options = formManager.ShutdownOptions;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "SysShutdownForm");
            }

            InitializeComponent(options);
        }

        private void InitializeComponent(ArrayList options)
        {
            this.SuspendLayout();

            int top = spacing;
            if (options != null)
            {
                foreach (object o in options)
                {
                    ShutdownOption option = o as ShutdownOption;
                    if (option == null || option.type != TypeCode.Boolean)
                        continue;

                    ConsoleCheckBox box = new ConsoleCheckBox();
                    box.Name = option.name + "CheckBox";
                    box.Text = option.prompt;
                    box.Tag = option;
                    box.Location = new Point(spacing, top);
                    box.Size = new Size(optionWidth, buttonHeight);
                    box.TabIndex = optionBoxes.Count;
                    optionBoxes.Add(box);
                    this.Controls.Add(box);
                    top += buttonHeight + spacing / 2;
                }
            }

            int width = optionWidth + 2 * spacing;
            int buttonTop = top + spacing;

            this.cancelButton = NewButton("cancelButton", "Cancel", width - spacing - buttonWidth, buttonTop, optionBoxes.Count + 1);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.okButton = NewButton("okButton", "OK", this.cancelButton.Left - spacing - buttonWidth, buttonTop, optionBoxes.Count);
            this.okButton.Enabled = formManager != null;
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(width, buttonTop + buttonHeight + spacing);
            SetDialogStyle();
            this.Name = "SysShutdownForm";
            this.Text = Resources.GetString("TopForm_MenuSysShutdown");

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks each option's box as its stored value says.
        /// </summary>
        public void ApplyDefaults()
        {
            foreach (ConsoleCheckBox box in optionBoxes)
                box.Checked = ((ShutdownOption)box.Tag).value == "true";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ConsoleCheckBox box in optionBoxes)
                    ((ShutdownOption)box.Tag).value = box.Checked ? "true" : "false";

                if (storeSettings)
                    formManager.PersistShutdownSettings(true, false);

                if (shutdownNow)
                    Shutdown();

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "SysShutdownForm.okButton_Click");
                AcquityMessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
        }

        /// <summary>
        /// Gives the form manager each instrument's chosen options.
        /// </summary>
        private void Shutdown()
        {
            IStartupFormManager startupManager = formManager as IStartupFormManager;
            if (startupManager == null)
                return;

            Dictionary<string, XmlDocument> instruments = new Dictionary<string, XmlDocument>();
            foreach (ConsoleCheckBox box in optionBoxes)
            {
                ShutdownOption option = (ShutdownOption)box.Tag;
                XmlDocument doc;
                if (!instruments.TryGetValue(option.configId, out doc))
                {
                    doc = new XmlDocument();
                    doc.AppendChild(doc.CreateElement(XmlConvert.EncodeLocalName(option.configId)));
                    instruments.Add(option.configId, doc);
                }
                XmlElement setting = doc.CreateElement(option.name);
                setting.InnerText = option.value;
                doc.DocumentElement.AppendChild(setting);
            }

            foreach (XmlDocument doc in instruments.Values)
                startupManager.Set("Shutdown", doc.OuterXml);
        }
    }
}
