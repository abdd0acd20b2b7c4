using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A node of an AMT flow diagram (an instrument or a bottle): an icon, a label and any number
    /// of ports where links attach. Its UserObject is an AMTUserInfo with the instrument and the
    /// node's name, under which its place in the diagram layout is kept.
    /// </summary>
    public class MultiPortNode : GoNode
    {
        private readonly List<IGoPort> ports = new List<IGoPort>();
        private object userObject = null;
        private GoObject icon = null;
        private AMTLabel label = null;
        private string toolTipText = string.Empty;
        private bool needsHandCursor = false;

        public MultiPortNode(IAMTInstrument instrument, string name)
        {
            userObject = new AMTUserInfo(instrument, name);
        }

        /// <summary>
        /// Gives the node its label and, when a resource manager and an icon name are given, its
        /// icon from that image resource.
        /// </summary>
        public void Initialize(ResourceManager res, string iconName, string name)
        {
            if (res != null && iconName != null)
            {
                GoImage image = new GoImage();
                image.Image = (Image)res.GetObject(iconName);
                icon = image;
            }

            string text = name ?? string.Empty;
            label = new AMTLabel(text, null, TextRenderer.MeasureText(text, Control.DefaultFont).Width, GoObject.Middle);
            label.Text = text;
        }

        public object UserObject
        {
            get { return userObject; }
            set { userObject = value; }
        }

        public GoObject Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// The icon when it is an image, otherwise null.
        /// </summary>
        public GoImage Image
        {
            get { return icon as GoImage; }
        }

        public AMTLabel Label
        {
            get { return label; }
        }

        /// <summary>
        /// The node's ports in the order of their indexes.
        /// </summary>
        public GoNodePortEnumerator Ports
        {
            get { return new GoNodePortEnumerator(ports); }
        }

        /// <summary>
        /// Shown when the pointer rests on the node.
        /// </summary>
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// True when the node answers a click, so the pointer over it is a hand.
        /// </summary>
        public bool NeedsHandCursor
        {
            get { return needsHandCursor; }
            set { needsHandCursor = value; }
        }

        /// <summary>
        /// Adds a port at the given offset from the icon's top left corner.
        /// </summary>
        /// <param name="index">Place of the port among the node's ports.</param>
        /// <param name="offset">Where the port's centre is, from the icon's top left corner.</param>
        /// <param name="spot">The side the port's links leave from (a GoObject spot).</param>
        public MultiPortNodePort AddPort(int index, SizeF offset, int spot)
        {
            MultiPortNodePort port = new MultiPortNodePort(spot);
            PointF origin = icon != null ? icon.Location : Location;
            port.Location = new PointF(origin.X + offset.Width - port.Size.Width / 2,
                                       origin.Y + offset.Height - port.Size.Height / 2);
            ports.Insert(Math.Min(Math.Max(index, 0), ports.Count), port);
            return port;
        }

        /// <summary>
        /// Returns a copy of the image drawn at the given opacity, in percent.
        /// </summary>
        public Image SetOpacity(Image image, float opacity)
        {
            Bitmap faded = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(faded))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = opacity / 100f;
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height),
                            0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return faded;
        }

        /// <summary>
        /// Scales the icon to the given width, keeping its image's proportions.
        /// </summary>
        public void SetWidth(float width)
        {
            if (icon == null)
                return;
            Image image = Image != null ? Image.Image : null;
            float height = (image != null && image.Width > 0) ? width * image.Height / image.Width : icon.Size.Height;
            icon.Size = new SizeF(width, height);
        }

        /// <summary>
        /// Scales the icon to the given height, keeping its image's proportions.
        /// </summary>
        public void SetHeight(float height)
        {
            if (icon == null)
                return;
            Image image = Image != null ? Image.Image : null;
            float width = (image != null && image.Height > 0) ? height * image.Width / image.Height : icon.Size.Width;
            icon.Size = new SizeF(width, height);
        }
    }
}
