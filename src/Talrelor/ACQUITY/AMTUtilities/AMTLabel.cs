using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A text of an AMT flow diagram, e.g. the flow rate or a solvent's percentage. A writable
    /// label answers a click (PerformClick) by calling OnClicked, unless its flow module is
    /// read-only (Exclusive).
    /// </summary>
    public class AMTLabel : GoObject
    {
        public delegate void LabelClickHandler(AMTLabel sender);

        private readonly string name;
        private readonly AMTFlowModule module;
        private readonly int alignment;
        private string text = string.Empty;
        private bool writable = false;
        private LabelClickHandler onClicked = null;

        /// <param name="name">The label's name in the diagram.</param>
        /// <param name="module">The flow module the label belongs to, if any.</param>
        /// <param name="width">Width of the label, in pixels.</param>
        /// <param name="alignment">Where the text sits in the label (a GoObject spot: Left, Middle, Right).</param>
        public AMTLabel(string name, AMTFlowModule module, int width, int alignment)
        {
            this.name = name;
            this.module = module;
            this.alignment = alignment;
            Size = new SizeF(width, Control.DefaultFont.Height);
        }

        public string Name
        {
            get { return name; }
        }

        public int Alignment
        {
            get { return alignment; }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        /// <summary>
        /// True when the user may change the value the label shows by clicking it.
        /// </summary>
        public bool Writable
        {
            get { return writable; }
            set { writable = value; }
        }

        public LabelClickHandler OnClicked
        {
            get { return onClicked; }
            set { onClicked = value; }
        }

        /// <summary>
        /// A click on the label.
        /// </summary>
        public void PerformClick()
        {
            if (writable && onClicked != null && (module == null || !module.Exclusive))
                onClicked(this);
        }
    }
}
