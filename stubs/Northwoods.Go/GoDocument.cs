// Stands in for the outside diagram library the console imports as namespace Northwoods.Go.
// A plain stand-in written only from how this repo's code calls it: the document holding the objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Northwoods.Go
{
    /// <summary>An ordered set of top-level objects (later ones paint on top).</summary>
    public class GoLayer : IEnumerable<GoObject>
    {
        private readonly List<GoObject> objects = new List<GoObject>();

        internal GoLayer(GoDocument document)
        {
            Document = document;
        }

        internal GoDocument Document { get; }

        public void Add(GoObject obj)
        {
            obj.Parent?.Remove(obj);
            obj.Layer?.Remove(obj);
            obj.Layer = this;
            objects.Add(obj);
            Document.RaiseChanged();
        }

        internal void Remove(GoObject obj)
        {
            if (objects.Remove(obj))
            {
                obj.Layer = null;
                Document.RaiseChanged();
            }
        }

        public IEnumerator<GoObject> GetEnumerator() => ((IEnumerable<GoObject>)objects.ToArray()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The objects a view shows; enumerating it gives the top-level objects.</summary>
    public class GoDocument : IEnumerable<GoObject>
    {
        public GoDocument()
        {
            DefaultLayer = new GoLayer(this);
        }

        public GoLayer DefaultLayer { get; }

        /// <summary>Raised when an object in the document changes, or one is added or removed (the views repaint).</summary>
        internal event EventHandler Changed;

        public virtual void Add(GoObject obj) => DefaultLayer.Add(obj);

        public IEnumerator<GoObject> GetEnumerator() => DefaultLayer.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
