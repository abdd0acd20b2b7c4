using System.Drawing;
using System.Globalization;
using System.Xml;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// Puts a node where a diagram layout says: the layout's node element whose name attribute is
    /// the node's name gives, in x and y, the top left corner of the node's icon.
    /// </summary>
    public class TransformMultiPortNode
    {
        /// <summary>
        /// Moves the node, with its icon, label and ports, to its place in the layout. A node the
        /// layout does not name stays where it is.
        /// </summary>
        public void Restore(MultiPortNode node, XmlNodeList nodes)
        {
            AMTUserInfo info = node.UserObject as AMTUserInfo;
            if (info == null || nodes == null)
                return;

            foreach (XmlNode n in nodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null || e.GetAttribute("name") != info.Name)
                    continue;

                float x = float.Parse(e.GetAttribute("x"), NumberFormatInfo.InvariantInfo);
                float y = float.Parse(e.GetAttribute("y"), NumberFormatInfo.InvariantInfo);
                PointF origin = node.Icon != null ? node.Icon.Location : node.Location;
                float dx = x - origin.X;
                float dy = y - origin.Y;

                Move(node, dx, dy);
                Move(node.Icon, dx, dy);
                Move(node.Label, dx, dy);
                foreach (IGoPort port in node.Ports)
                    Move(port as GoObject, dx, dy);
                return;
            }
        }

        private static void Move(GoObject obj, float dx, float dy)
        {
            if (obj != null)
                obj.Location = new PointF(obj.Location.X + dx, obj.Location.Y + dy);
        }
    }
}
