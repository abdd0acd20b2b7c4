using System.ComponentModel;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Base of the instrument status controls the host shows. Offline and Exclusive are passed to
    /// the console labels the control holds, which show them in the console's way.
    /// </summary>
    public class StatusControl : UserControl, ISupportInitialize
    {
        private bool offline = false;
        private bool exclusive = false;

        /// <summary>
        /// True while the instrument does not communicate.
        /// </summary>
        [DefaultValue(false)]
        public bool Offline
        {
            get { return offline; }
            set
            {
                offline = value;
                ApplyState(Controls);
            }
        }

        /// <summary>
        /// True while another client holds the instrument exclusively.
        /// </summary>
        [DefaultValue(false)]
        public bool Exclusive
        {
            get { return exclusive; }
            set
            {
                exclusive = value;
                ApplyState(Controls);
            }
        }

        private void ApplyState(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                ConsoleLabel label = c as ConsoleLabel;
                if (label != null)
                {
                    label.Offline = offline;
                    label.Exclusive = exclusive;
                }
                ApplyState(c.Controls);
            }
        }

        /// <summary>
        /// Layout is suspended between BeginInit and EndInit, as the designer code expects.
        /// </summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }
}
