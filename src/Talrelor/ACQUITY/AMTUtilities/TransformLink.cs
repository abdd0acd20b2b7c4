using System.Drawing;
using System.Globalization;
using System.Xml;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// Lays a link out as a diagram layout says: the layout's link element whose name attribute is
    /// the link's name gives, in y, the height of the link's horizontal run. The link leaves its
    /// from port upright, runs across at that height and meets its to port upright.
    /// </summary>
    public class TransformLink
    {
        /// <summary>
        /// Sets the link's corner points from the layout. A link the layout does not name, or one
        /// without both ports, keeps its points.
        /// </summary>
        public void Restore(AMTLink link, XmlNodeList links)
        {
            AMTUserInfo info = link.UserObject as AMTUserInfo;
            GoObject from = link.FromPort as GoObject;
            GoObject to = link.ToPort as GoObject;
            if (info == null || links == null || from == null || to == null)
                return;

            foreach (XmlNode n in links)
            {
                XmlElement e = n as XmlElement;
                if (e == null || e.GetAttribute("name") != info.Name)
                    continue;

                float y = float.Parse(e.GetAttribute("y"), NumberFormatInfo.InvariantInfo);
                link.Points = new PointF[] {
                    new PointF(from.Location.X + from.Size.Width / 2, y),
                    new PointF(to.Location.X + to.Size.Width / 2, y)
                };
                return;
            }
        }
    }
}
