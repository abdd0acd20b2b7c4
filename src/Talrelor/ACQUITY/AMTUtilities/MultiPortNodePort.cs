using System.Drawing;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A port of a MultiPortNode where a link attaches; drawn in BrushColor, and marked while
    /// solvent flows through it.
    /// </summary>
    public class MultiPortNodePort : GoObject, IGoPort
    {
        private const float PortSize = 6;

        private readonly int spot;
        private Color brushColor = Color.Black;
        private bool flowing = false;

        /// <param name="spot">The side of the node the port's links leave from (a GoObject spot).</param>
        internal MultiPortNodePort(int spot)
        {
            this.spot = spot;
            Size = new SizeF(PortSize, PortSize);
        }

        public GoObject GoObject
        {
            get { return this; }
        }

        public int Spot
        {
            get { return spot; }
        }

        public Color BrushColor
        {
            get { return brushColor; }
            set { brushColor = value; }
        }

        public bool Flowing
        {
            get { return flowing; }
            set { flowing = value; }
        }
    }
}
