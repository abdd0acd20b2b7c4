// Stands in for the outside diagram library the console imports as namespace Northwoods.Go.
// A plain stand-in written only from how this repo's code calls it: basic diagram objects and groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
    /// <summary>A diagram object: a rectangle in document coordinates that paints itself.</summary>
    public class GoObject
    {
        // Spots: named points of an object's bounds.
        public const int TopLeft = 1;
        public const int Top = 2;
        public const int Left = 3;
        public const int Middle = 4;
        public const int Right = 5;
        public const int BottomLeft = 6;
        public const int Bottom = 7;

        private RectangleF bounds;
        private bool visible = true;

        /// <summary>The group this object belongs to, or null.</summary>
        internal GoGroup Parent { get; set; }

        /// <summary>The layer holding this object (top-level objects only), or null.</summary>
        internal GoLayer Layer { get; set; }

        /// <summary>The document of the top-level object above this one, or null.</summary>
        internal GoDocument Document
        {
            get
            {
                GoObject top = this;
                while (top.Parent != null)
                    top = top.Parent;
                return top.Layer?.Document;
            }
        }

        public virtual RectangleF Bounds
        {
            get { return bounds; }
            set { if (bounds != value) { bounds = value; Changed(); } }
        }

        /// <summary>The top-left corner.</summary>
        public PointF Location
        {
            get { return Bounds.Location; }
            set { Bounds = new RectangleF(value, Bounds.Size); }
        }

        public SizeF Size
        {
            get { return Bounds.Size; }
            set { Bounds = new RectangleF(Bounds.Location, value); }
        }

        public float Width
        {
            get { return Bounds.Width; }
        }

        public float Height
        {
            get { return Bounds.Height; }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; Changed(); } }
        }

        // Editing permissions, held for the callers; the plain view offers no editing.
        public bool Selectable { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public bool Reshapable { get; set; } = true;
        public bool Movable { get; set; } = true;
        public bool Deletable { get; set; } = true;
        public bool DragsNode { get; set; }

        /// <summary>When its group is resized: true = scaled with it, false = only moved.</summary>
        public bool AutoRescales { get; set; } = true;

        internal PointF GetSpotLocation(int spot)
        {
            RectangleF r = Bounds;
            PointF f = SpotFraction(spot);
            return new PointF(r.X + f.X * r.Width, r.Y + f.Y * r.Height);
        }

        /// <summary>Moves this object so that its spot lies at the point.</summary>
        internal void SetSpotLocation(int spot, PointF point)
        {
            PointF here = GetSpotLocation(spot);
            PointF loc = Location;
            Location = new PointF(loc.X + point.X - here.X, loc.Y + point.Y - here.Y);
        }

        /// <summary>Moves this object so that its spot lies at another object's spot.</summary>
        public void SetSpotLocation(int spot, GoObject obj, int otherSpot)
        {
            SetSpotLocation(spot, obj.GetSpotLocation(otherSpot));
        }

        internal virtual bool ContainsPoint(PointF p) => Bounds.Contains(p);

        public virtual void Paint(Graphics g, GoView view)
        {
        }

        /// <summary>Called by the view on a left click; true = handled (else the parent gets it).</summary>
        internal virtual bool OnSingleClick(GoView view) => false;

        /// <summary>Called by the view when the mouse moves from one top-level object to another (either may be null).</summary>
        public virtual bool OnEnterLeave(GoObject from, GoObject to, GoView view) => false;

        /// <summary>The deepest visible object at the point, or null.</summary>
        internal virtual GoObject Pick(PointF p) => Visible && ContainsPoint(p) ? this : null;

        /// <summary>Tells the document (and so its views) that this object changed.</summary>
        protected void Changed() => Document?.RaiseChanged();

        private static PointF SpotFraction(int spot)
        {
            switch (spot)
            {
                case TopLeft: return new PointF(0f, 0f);
                case Top: return new PointF(0.5f, 0f);
                case Left: return new PointF(0f, 0.5f);
                case Middle: return new PointF(0.5f, 0.5f);
                case Right: return new PointF(1f, 0.5f);
                case BottomLeft: return new PointF(0f, 1f);
                case Bottom: return new PointF(0.5f, 1f);
                default: throw new ArgumentOutOfRangeException(nameof(spot));
            }
        }
    }

    /// <summary>An object made of child objects; its bounds are the union of theirs.</summary>
    public class GoGroup : GoObject, IEnumerable<GoObject>
    {
        private readonly List<GoObject> children = new List<GoObject>();

        public void Add(GoObject obj) => Insert(children.Count, obj);

        public void Remove(GoObject obj)
        {
            if (children.Remove(obj))
            {
                obj.Parent = null;
                Changed();
            }
        }

        internal void Insert(int index, GoObject obj)
        {
            obj.Parent?.Remove(obj);
            obj.Layer?.Remove(obj);
            obj.Parent = this;
            children.Insert(index, obj);
            Changed();
        }

        /// <summary>Setting it moves the children, and scales them (or only their places) by the change of size.</summary>
        public override RectangleF Bounds
        {
            get
            {
                RectangleF r = RectangleF.Empty;
                for (int i = 0; i < children.Count; i++)
                    r = i == 0 ? children[i].Bounds : RectangleF.Union(r, children[i].Bounds);
                return r;
            }
            set
            {
                RectangleF old = Bounds;
                if (children.Count == 0 || old == value)
                    return;
                float sx = old.Width > 0 ? value.Width / old.Width : 1f;
                float sy = old.Height > 0 ? value.Height / old.Height : 1f;
                foreach (GoObject c in children.ToArray())
                {
                    RectangleF b = c.Bounds;
                    float x = value.X + (b.X - old.X) * sx;
                    float y = value.Y + (b.Y - old.Y) * sy;
                    c.Bounds = c.AutoRescales
                        ? new RectangleF(x, y, b.Width * sx, b.Height * sy)
                        : new RectangleF(x, y, b.Width, b.Height);
                }
            }
        }

        internal override bool ContainsPoint(PointF p) => Pick(p) != null;

        public override void Paint(Graphics g, GoView view)
        {
            foreach (GoObject c in children.ToArray())
                if (c.Visible)
                    c.Paint(g, view);
        }

        internal override GoObject Pick(PointF p)
        {
            if (!Visible)
                return null;
            for (int i = children.Count - 1; i >= 0; i--)
            {
                GoObject hit = children[i].Pick(p);
                if (hit != null)
                    return hit;
            }
            return null;
        }

        public IEnumerator<GoObject> GetEnumerator() => ((IEnumerable<GoObject>)children.ToArray()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
