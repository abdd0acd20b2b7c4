using System.Drawing;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A tube of an AMT flow diagram from one port to another, drawn in PenColor through its
    /// corner Points, and marked while solvent flows through it. Its UserObject is an AMTUserInfo
    /// with the instrument and the link's name, under which its layout is kept.
    /// </summary>
    public class AMTLink : GoObject
    {
        public enum LinkStyle
        {
            Straight,
            Round
        }

        private object userObject = null;
        private LinkStyle style = LinkStyle.Straight;
        private Color penColor = Color.Black;
        private IGoPort fromPort = null;
        private IGoPort toPort = null;
        private PointF[] points = new PointF[0];
        private bool flowing = false;

        public AMTLink(IAMTInstrument instrument, string name)
        {
            userObject = new AMTUserInfo(instrument, name);
        }

        public object UserObject
        {
            get { return userObject; }
            set { userObject = value; }
        }

        /// <summary>
        /// Straight corners, or Round ones.
        /// </summary>
        public void SetLinkStyle(LinkStyle style)
        {
            this.style = style;
        }

        public LinkStyle Style
        {
            get { return style; }
        }

        public Color PenColor
        {
            get { return penColor; }
            set { penColor = value; }
        }

        public IGoPort FromPort
        {
            get { return fromPort; }
            set { fromPort = value; }
        }

        public IGoPort ToPort
        {
            get { return toPort; }
            set { toPort = value; }
        }

        /// <summary>
        /// The corners the link passes between its from port and its to port; none for a straight
        /// line from one to the other.
        /// </summary>
        public PointF[] Points
        {
            get { return points; }
            set { points = value ?? new PointF[0]; }
        }

        /// <summary>
        /// True while solvent flows through the link.
        /// </summary>
        public bool Flowing
        {
            get { return flowing; }
            set { flowing = value; }
        }
    }
}
