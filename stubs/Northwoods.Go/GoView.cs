// Stand-in for the Northwoods.Go diagram library, which no package registry serves: the view, its
// document, layers, selection and tools, with only the members the common library calls or
// overrides. A view paints its document's objects and hands mouse input to its current tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Northwoods.Go
{
    public class GoInputEventArgs : EventArgs
    {
        public Point ViewPoint { get; internal set; }
        public PointF DocPoint { get; internal set; }
        public MouseButtons Buttons { get; internal set; }
    }

    /// <summary>
    /// Objects painted in the order they were added.
    /// </summary>
    public class GoLayer : IEnumerable<GoObject>
    {
        private readonly List<GoObject> objects = new List<GoObject>();
        internal GoView view;
        internal GoDocument document;

        public int Count
        {
            get { return objects.Count; }
        }

        public void Add(GoObject obj)
        {
            obj.Remove();
            objects.Add(obj);
            obj.Layer = this;
            Invalidate();
        }

        public void Remove(GoObject obj)
        {
            if (objects.Remove(obj))
            {
                obj.Layer = null;
                if (document != null)
                    foreach (GoView v in document.views)
                        v.Selection.Remove(obj);
                if (view != null)
                    view.Selection.Remove(obj);
                Invalidate();
            }
        }

        internal void Invalidate()
        {
            if (view != null)
                view.Invalidate();
            if (document != null)
                foreach (GoView v in document.views)
                    v.Invalidate();
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GoLayerCollection
    {
        public GoLayer Default { get; internal set; }
    }

    /// <summary>
    /// The objects a view shows; one document may be shown by several views.
    /// </summary>
    public class GoDocument : IEnumerable<GoObject>
    {
        private readonly GoLayer layer = new GoLayer();
        internal readonly List<GoView> views = new List<GoView>();

        public GoDocument()
        {
            layer.document = this;
        }

        public bool FixedSize { get; set; }

        public int Count
        {
            get { return layer.Count; }
        }

        public void Add(GoObject obj)
        {
            layer.Add(obj);
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return layer.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GoSelection : IEnumerable<GoObject>
    {
        private readonly List<GoObject> selected = new List<GoObject>();

        public GoObject Primary
        {
            get { return selected.Count > 0 ? selected[0] : null; }
        }

        /// <summary>
        /// Makes obj the only selected object.
        /// </summary>
        public void Select(GoObject obj)
        {
            selected.Clear();
            selected.Add(obj);
            obj.InvalidateViews();
        }

        internal void Remove(GoObject obj)
        {
            selected.Remove(obj);
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return selected.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A mode of mouse handling; the view hands its mouse input to its current tool.
    /// </summary>
    public class GoTool
    {
        public GoTool(GoView view)
        {
            View = view;
        }

        public GoView View { get; private set; }

        public GoInputEventArgs FirstInput
        {
            get { return View.FirstInput; }
        }

        public GoInputEventArgs LastInput
        {
            get { return View.LastInput; }
        }

        public virtual void Start() { }
        public virtual void Stop() { }
        public virtual void DoMouseDown() { }
        public virtual void DoMouseMove() { }
        public virtual void DoMouseUp() { }

        // This stand-in keeps no undo history, so a transaction only brackets the changes.
        public void StartTransaction() { }
        public void StopTransaction() { }
    }

    /// <summary>
    /// The view's tool when no other is set: a press selects the object under the mouse and a
    /// drag moves it through its DoMove; a drag from a resize handle of a selected object
    /// resizes it through its DoResize.
    /// </summary>
    internal class GoToolSelectingMoving : GoTool
    {
        private GoObject dragged;
        private PointF origLoc;
        private bool moved;
        private int handle = -1;
        private RectangleF origRect;

        public GoToolSelectingMoving(GoView view) : base(view) { }

        private void Resize(GoInputState state)
        {
            dragged.DoResize(View, origRect, LastInput.DocPoint, handle, state, SizeF.Empty, new SizeF(float.MaxValue, float.MaxValue));
        }

        public override void DoMouseDown()
        {
            handle = View.PickHandle(LastInput.DocPoint, out dragged);
            if (handle >= 0)
            {
                origRect = dragged.Bounds;
                return;
            }
            dragged = View.PickObject(LastInput.DocPoint);
            moved = false;
            if (dragged != null && !dragged.Selectable)
                dragged = null;
            if (dragged != null)
            {
                View.Selection.Select(dragged);
                origLoc = dragged.Location;
            }
        }

        public override void DoMouseMove()
        {
            if (dragged == null || LastInput.Buttons != MouseButtons.Left)
                return;
            if (handle >= 0)
                Resize(GoInputState.Continue);
            else
            {
                PointF to = new PointF(origLoc.X + LastInput.DocPoint.X - FirstInput.DocPoint.X,
                                       origLoc.Y + LastInput.DocPoint.Y - FirstInput.DocPoint.Y);
                dragged.DoMove(View, dragged.Location, to);
                moved = true;
            }
        }

        public override void DoMouseUp()
        {
            if (handle >= 0)
            {
                Resize(GoInputState.Finish);
                View.Invalidate();
            }
            else if (moved)
                View.RaiseSelectionMoved();
            dragged = null;
            handle = -1;
        }
    }

    public class GoView : Control
    {
        private GoDocument document;
        private GoTool tool;
        private readonly GoTool defaultTool;
        private readonly GoLayerCollection layers = new GoLayerCollection();
        private readonly GoSelection selection = new GoSelection();

        public GoView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            layers.Default = new GoLayer { view = this };
            Document = new GoDocument();
            defaultTool = new GoToolSelectingMoving(this);
            tool = defaultTool;
        }

        public bool AllowLink { get; set; }
        public bool AllowCopy { get; set; }
        public GoInputEventArgs FirstInput { get; private set; } = new GoInputEventArgs();
        public GoInputEventArgs LastInput { get; private set; } = new GoInputEventArgs();

        public GoDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                    document.views.Remove(this);
                document = value;
                document.views.Add(this);
                Invalidate();
            }
        }

        public GoSelection Selection
        {
            get { return selection; }
        }

        public GoLayerCollection Layers
        {
            get { return layers; }
        }

        /// <summary>
        /// Setting a tool stops the current one and starts the new one; null goes back to
        /// selecting and moving.
        /// </summary>
        public GoTool Tool
        {
            get { return tool; }
            set
            {
                tool.Stop();
                tool = value ?? defaultTool;
                tool.Start();
                if (value == null)
                    Cursor = Cursors.Default;
            }
        }

        protected virtual void OnSelectionMoved(EventArgs evt)
        {
        }

        internal void RaiseSelectionMoved()
        {
            OnSelectionMoved(EventArgs.Empty);
        }

        /// <summary>
        /// The topmost document object whose bounds hold the point.
        /// </summary>
        internal GoObject PickObject(PointF p)
        {
            GoObject found = null;
            foreach (GoObject obj in document)
                if (obj.Bounds.Contains(p))
                    found = obj;
            return found;
        }

        private const float HandleSize = 6;

        private static PointF[] HandlesOf(GoObject obj)
        {
            return obj.Resizable ? obj.ResizeHandles() : new PointF[0];
        }

        /// <summary>
        /// The index of the resize handle of a selected, resizable object under the point, or -1.
        /// </summary>
        internal int PickHandle(PointF p, out GoObject obj)
        {
            foreach (GoObject sel in selection)
            {
                PointF[] handles = HandlesOf(sel);
                for (int i = 0; i < handles.Length; i++)
                    if (Math.Abs(handles[i].X - p.X) <= HandleSize / 2 && Math.Abs(handles[i].Y - p.Y) <= HandleSize / 2)
                    {
                        obj = sel;
                        return i;
                    }
            }
            obj = null;
            return -1;
        }

        private GoInputEventArgs Input(MouseEventArgs e)
        {
            return new GoInputEventArgs { ViewPoint = e.Location, DocPoint = e.Location, Buttons = e.Button };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            FirstInput = LastInput = Input(e);
            if (e.Button == MouseButtons.Right)
            {
                GoObject obj = PickObject(LastInput.DocPoint);
                if (obj != null)
                    obj.OnContextClick(LastInput, this);
                return;
            }
            tool.DoMouseDown();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            LastInput = Input(e);
            tool.DoMouseMove();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            LastInput = Input(e);
            if (e.Button != MouseButtons.Right)
                tool.DoMouseUp();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            LastInput = Input(e);
            GoObject obj = PickObject(LastInput.DocPoint);
            if (obj != null)
                obj.OnDoubleClick(LastInput, this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (GoObject obj in document)
                obj.Paint(e.Graphics, this);
            foreach (GoObject obj in layers.Default)
                obj.Paint(e.Graphics, this);
            using (Pen handle = new Pen(Color.DodgerBlue) { DashStyle = DashStyle.Dash })
                foreach (GoObject obj in selection)
                {
                    e.Graphics.DrawRectangle(handle, Rectangle.Round(obj.Bounds));
                    foreach (PointF p in HandlesOf(obj))
                        e.Graphics.FillRectangle(Brushes.DodgerBlue, p.X - HandleSize / 2, p.Y - HandleSize / 2, HandleSize, HandleSize);
                }
        }
    }

    /// <summary>
    /// A view offering objects to pick from.
    /// </summary>
    public class GoPalette : GoView
    {
        public bool AutomaticLayout { get; set; }
    }
}
