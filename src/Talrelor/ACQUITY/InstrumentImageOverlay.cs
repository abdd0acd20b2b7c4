using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// A control laid over an instrument image (e.g. a solvent label). It remembers where it was
    /// placed on the unscaled image and moves with the image's scaling.
    /// </summary>
    public class InstrumentImageOverlay
    {
        private readonly Control control;
        private readonly Point location;

        public InstrumentImageOverlay(Control control)
        {
            this.control = control;
            this.location = control.Location;
        }

        /// <summary>
        /// Moves the control to its place on the image scaled by the given factor.
        /// </summary>
        public void Reposition(float scaling)
        {
            control.Location = new Point((int)(location.X * scaling), (int)(location.Y * scaling));
            control.BringToFront();
        }
    }
}
