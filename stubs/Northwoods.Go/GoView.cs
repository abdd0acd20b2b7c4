// Stands in for the outside diagram library the console imports as namespace Northwoods.Go.
// A plain stand-in written only from how this repo's code calls it: the control that shows a document.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Northwoods.Go
{
    /// <summary>
    /// Paints a document's objects (document coordinates = pixels), passes left clicks to the object
    /// under the mouse (then to its groups), calls OnEnterLeave as the mouse moves between top-level
    /// objects and shows a node's ToolTipText.
    /// </summary>
    public class GoView : Control
    {
        private readonly ToolTip toolTip = new ToolTip();
        private GoDocument document;
        private GoObject hovered;

        public GoView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            Document = new GoDocument();
        }

        public GoDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                    document.Changed -= DocumentChanged;
                document = value ?? new GoDocument();
                document.Changed += DocumentChanged;
                hovered = null;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (GoObject obj in document)
                if (obj.Visible)
                    obj.Paint(e.Graphics, this);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GoObject top = Pick(e.Location);
            while (top != null && top.Parent != null)
                top = top.Parent;
            Hover(top);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Hover(null);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            for (GoObject obj = Pick(e.Location); obj != null; obj = obj.Parent)
                if (obj.OnSingleClick(this))
                    break;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                document.Changed -= DocumentChanged;
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private GoObject Pick(PointF p)
        {
            foreach (GoObject obj in document.Reverse())
            {
                GoObject hit = obj.Pick(p);
                if (hit != null)
                    return hit;
            }
            return null;
        }

        private void Hover(GoObject top)
        {
            if (top == hovered)
                return;
            GoObject from = hovered;
            hovered = top;
            from?.OnEnterLeave(from, top, this);
            top?.OnEnterLeave(from, top, this);
            toolTip.SetToolTip(this, (top as GoNode)?.ToolTipText ?? "");
        }

        private void DocumentChanged(object sender, EventArgs e)
        {
            if (!InvokeRequired)
                Invalidate();
            else if (IsHandleCreated)
                BeginInvoke((MethodInvoker)Invalidate);
        }
    }
}
