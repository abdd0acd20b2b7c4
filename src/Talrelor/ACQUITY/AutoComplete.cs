using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The composition auto-complete setting and its dialog. AutoCompleteMode tells the
    /// composition editors (flow control, wet prime) how to fill the other percentages after an
    /// edit so that they add up to 100. The dialog sets it and keeps it in the settings file.
    /// </summary>
    public class AutoComplete : ConsoleForm
    {
        /// <summary>
        /// The ways of completing a composition. Two of them have a second name used by the
        /// prime dialogs.
        /// </summary>
        public enum AutoCompleteComposition
        {
            /// <summary>Each edited percentage sets the next solvent to what is left of 100
            /// (A gives B, B gives C, C gives D).</summary>
            QSMGradient = 0,
            /// <summary>A is always 100 minus B, C and D, and cannot be edited.</summary>
            PercentA = 1,
            /// <summary>Nothing is completed; the user enters every percentage.</summary>
            None = 2,
            QSM2LineMode = PercentA,
            QSMSingleLineMode = None
        }

        private const string SettingName = "AutoCompleteComposition";
        private static AutoCompleteComposition mode = AutoCompleteComposition.QSMGradient;
        private static bool loaded = false;
        private static readonly object sync = new object();

        private readonly RadioButton gradientButton = new RadioButton();
        private readonly RadioButton percentAButton = new RadioButton();
        private readonly RadioButton noneButton = new RadioButton();

        /// <summary>
        /// The mode in use; read from the settings file on first use (QSMGradient if none is
        /// stored there).
        /// </summary>
        public static AutoCompleteComposition AutoCompleteMode
        {
            get
            {
                lock (sync)
                {
                    if (!loaded)
                    {
                        mode = Load();
                        loaded = true;
                    }
                    return mode;
                }
            }
            set
            {
                lock (sync)
                {
                    mode = value;
                    loaded = true;
                }
            }
        }

        public AutoComplete()
        {
            Text = Resources.GetString("TopForm_MenuAutoComplete");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            gradientButton.Text = "Gradient: an edited percentage sets the next solvent to the rest of 100";
            percentAButton.Text = "Percent A: A is 100% minus B, C and D";
            noneButton.Text = "None: every percentage is entered";
            RadioButton[] buttons = { gradientButton, percentAButton, noneButton };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(16, 16 + i * 28, 420, 24);
                Controls.Add(buttons[i]);
            }
            switch (AutoCompleteMode)
            {
                case AutoCompleteComposition.PercentA: percentAButton.Checked = true; break;
                case AutoCompleteComposition.None: noneButton.Checked = true; break;
                default: gradientButton.Checked = true; break;
            }

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(270, 110, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(355, 110, 75, 23);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(446, 146);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (percentAButton.Checked)
                AutoCompleteMode = AutoCompleteComposition.PercentA;
            else if (noneButton.Checked)
                AutoCompleteMode = AutoCompleteComposition.None;
            else
                AutoCompleteMode = AutoCompleteComposition.QSMGradient;
            Store(AutoCompleteMode);
            DialogResult = DialogResult.OK;
            Close();
        }

        private static AutoCompleteComposition Load()
        {
            try
            {
                using (new AcquitySettingsLock())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(AcquitySettings.SettingsFilePath);
                    XmlElement element = doc.DocumentElement[SettingName];
                    int value;
                    if (element != null && int.TryParse(element.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                        && Enum.IsDefined(typeof(AutoCompleteComposition), value))
                        return (AutoCompleteComposition)value;
                }
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "AutoComplete.Load");
            }
            return AutoCompleteComposition.QSMGradient;
        }

        private static void Store(AutoCompleteComposition value)
        {
            try
            {
                using (new AcquitySettingsLock())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(AcquitySettings.SettingsFilePath);
                    XmlElement element = doc.DocumentElement[SettingName];
                    if (element == null)
                        element = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(SettingName));
                    element.InnerText = ((int)value).ToString(CultureInfo.InvariantCulture);
                    doc.Save(AcquitySettings.SettingsFilePath);
                }
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "AutoComplete.Store");
            }
        }
    }
}
