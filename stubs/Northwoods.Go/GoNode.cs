// Stands in for the outside diagram library the console imports as namespace Northwoods.Go.
// A plain stand-in written only from how this repo's code calls it: nodes with ports, links between
// ports, text labels and images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Northwoods.Go
{
    /// <summary>A node: a group with an icon, a label and ports (the children that are ports).</summary>
    public class GoNode : GoGroup
    {
        private GoObject icon;
        private GoText label;

        /// <summary>The picture of the node; kept lowest in painting order.</summary>
        public GoObject Icon
        {
            get { return icon; }
            set
            {
                if (icon != null)
                    Remove(icon);
                icon = value;
                if (icon != null)
                    Insert(0, icon);
            }
        }

        public GoText Label
        {
            get { return label; }
            set
            {
                if (label != null)
                    Remove(label);
                label = value;
                if (label != null)
                    Add(label);
            }
        }

        /// <summary>The node's ports, in the order they were added.</summary>
        public GoNodePortEnumerator Ports => new GoNodePortEnumerator(this.OfType<IGoPort>().ToList());

        /// <summary>Shown by the view while the mouse is over the node.</summary>
        public string ToolTipText { get; set; }

        /// <summary>Any object the caller wants to keep with the node.</summary>
        public object UserObject { get; set; }
    }

    /// <summary>A point of a node where links end.</summary>
    public interface IGoPort
    {
        GoObject GoObject { get; }
    }

    /// <summary>Walks a node's ports (also usable in foreach); First is the first port or null.</summary>
    public sealed class GoNodePortEnumerator : IEnumerator<IGoPort>, IEnumerable<IGoPort>
    {
        private readonly List<IGoPort> ports;
        private int index = -1;

        public GoNodePortEnumerator(List<IGoPort> ports)
        {
            this.ports = ports;
        }

        public IGoPort First => ports.Count > 0 ? ports[0] : null;

        public IGoPort Current => ports[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < ports.Count;

        public void Reset() => index = -1;

        public void Dispose()
        {
        }

        public GoNodePortEnumerator GetEnumerator() => new GoNodePortEnumerator(ports);

        IEnumerator<IGoPort> IEnumerable<IGoPort>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A port: a small filled square.</summary>
    public class GoPort : GoObject, IGoPort
    {
        private Color brushColor = Color.Gray;

        public GoPort()
        {
            Size = new SizeF(7, 7);
        }

        public Color BrushColor
        {
            get { return brushColor; }
            set { brushColor = value; Changed(); }
        }

        public GoObject GoObject => this;

        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = Bounds;
            using (Brush brush = new SolidBrush(brushColor))
                g.FillRectangle(brush, r);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
        }
    }

    /// <summary>A link: a line between the middles of two ports; its bounds follow the ports.</summary>
    public class GoLink : GoObject
    {
        private IGoPort fromPort;
        private IGoPort toPort;
        private Color penColor = Color.Black;

        public IGoPort FromPort
        {
            get { return fromPort; }
            set { fromPort = value; Changed(); }
        }

        public IGoPort ToPort
        {
            get { return toPort; }
            set { toPort = value; Changed(); }
        }

        public Color PenColor
        {
            get { return penColor; }
            set { penColor = value; Changed(); }
        }

        /// <summary>The box of the two end points; setting it does nothing (a link follows its ports).</summary>
        public override RectangleF Bounds
        {
            get
            {
                if (fromPort == null || toPort == null)
                    return RectangleF.Empty;
                PointF a = End(fromPort), b = End(toPort);
                return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            }
            set
            {
            }
        }

        internal override bool ContainsPoint(PointF p)
        {
            if (fromPort == null || toPort == null)
                return false;
            PointF a = End(fromPort), b = End(toPort);
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            float t = len2 > 0 ? Math.Max(0f, Math.Min(1f, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2)) : 0f;
            float ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return ex * ex + ey * ey <= 9f;
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (fromPort == null || toPort == null)
                return;
            using (Pen pen = new Pen(penColor, 2f))
                g.DrawLine(pen, End(fromPort), End(toPort));
        }

        private static PointF End(IGoPort port) => port.GoObject.GetSpotLocation(Middle);
    }

    /// <summary>A line of text; it raises Clicked when clicked in a view.</summary>
    public class GoText : GoObject
    {
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
        private string text = "";
        private int alignment = Left;

        public GoText()
        {
            FitToText();
        }

        public event EventHandler Clicked;

        /// <summary>Setting it makes the object as high as the text and at least as wide.</summary>
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; FitToText(); Changed(); }
        }

        /// <summary>Where the text sits across the width: Left, Middle or Right.</summary>
        public int Alignment
        {
            get { return alignment; }
            set { alignment = value; Changed(); }
        }

        internal override bool OnSingleClick(GoView view)
        {
            if (Clicked == null)
                return false;
            Clicked(this, EventArgs.Empty);
            return true;
        }

        public override void Paint(Graphics g, GoView view)
        {
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
            {
                format.Alignment = alignment == Middle ? StringAlignment.Center
                    : alignment == Right ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(text, Control.DefaultFont, Brushes.Black, Bounds, format);
            }
        }

        private void FitToText()
        {
            SizeF m;
            lock (measure)
                m = measure.MeasureString(text.Length > 0 ? text : " ", Control.DefaultFont);
            RectangleF b = Bounds;
            Bounds = new RectangleF(b.X, b.Y, Math.Max(b.Width, m.Width), m.Height);
        }
    }

    /// <summary>A picture drawn to fill its bounds.</summary>
    public class GoImage : GoObject
    {
        private Image image;

        /// <summary>Setting it sizes the object to the image.</summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (image != null)
                    Size = image.Size;
                Changed();
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (image != null)
                g.DrawImage(image, Bounds);
        }
    }
}
