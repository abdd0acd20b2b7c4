using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Shows a dialog while holding the instrument exclusively, so that no other client commands
    /// it meanwhile. If the instrument refuses exclusive access the dialog is not shown.
    /// </summary>
    public class RequestExWrap
    {
        private readonly Form dialog;
        private readonly IInstrumentBase instrument;

        public RequestExWrap(Form dialog, IInstrumentBase instrument)
        {
            this.dialog = dialog;
            this.instrument = instrument;
        }

        /// <summary>
        /// Requests exclusive access, shows the dialog modally and releases the access when it
        /// closes. Returns the dialog's result, or Cancel when access was refused.
        /// </summary>
        public DialogResult Execute()
        {
            sbyte granted = 0;
            instrument.RequestExclusive(out granted);
            if (granted == 0)
            {
                AcquityMessageBox.Show(Resources.GetString("QSMLeakTest_Error"), dialog.Text,
                    MessageBoxButtons.OK, AcquityMessageBox.MessageType.ERROR);
                dialog.Dispose();
                return DialogResult.Cancel;
            }

            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                instrument.ReleaseExclusive();
                dialog.Dispose();
            }
        }
    }
}
