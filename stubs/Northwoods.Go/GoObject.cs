// Stand-in for the Northwoods.Go diagram library, which no package registry serves: the drawable
// objects the common library builds its map from, with only the members it calls or overrides.
// Objects keep their bounds, paint themselves and belong to one layer of a document or a view.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Northwoods.Go
{
    public enum GoInputState
    {
        Start,
        Continue,
        Finish,
        Cancel
    }

    public enum GoFigure
    {
        Rectangle,
        Ellipse
    }

    public class GoObject
    {
        /// <summary>Spot at the middle of the bottom edge (SetSpotLocation).</summary>
        public const int BottomCenter = 128;

        private RectangleF bounds = new RectangleF(0, 0, 10, 10);

        public GoObject() { Selectable = true; Editable = true; Resizable = true; }

        public GoLayer Layer { get; internal set; }
        public GoObject Parent { get; internal set; }
        public bool Selectable { get; set; }
        public bool Editable { get; set; }
        public bool Resizable { get; set; }
        public bool Shadowed { get; set; }
        public string ToolTipText { get; set; }

        public virtual RectangleF Bounds
        {
            get { return bounds; }
            set { bounds = value; InvalidateViews(); }
        }

        public virtual PointF Location
        {
            get { return Bounds.Location; }
            set { Bounds = new RectangleF(value, Bounds.Size); }
        }

        public SizeF Size
        {
            get { return Bounds.Size; }
            set { Bounds = new RectangleF(Bounds.Location, value); }
        }

        public float Height
        {
            get { return Bounds.Height; }
            set { Size = new SizeF(Bounds.Width, value); }
        }

        public PointF Center
        {
            get { return new PointF(Bounds.X + Bounds.Width / 2, Bounds.Y + Bounds.Height / 2); }
            internal set { Bounds = new RectangleF(value.X - Bounds.Width / 2, value.Y - Bounds.Height / 2, Bounds.Width, Bounds.Height); }
        }

        private PointF GetSpotLocation(int spot)
        {
            return spot == BottomCenter ? new PointF(Bounds.X + Bounds.Width / 2, Bounds.Bottom) : Center;
        }

        /// <summary>
        /// Moves this object so its spot lies at the other object's spot plus the offset.
        /// </summary>
        public void SetSpotLocation(int spot, GoObject obj, int otherSpot, SizeF offset)
        {
            PointF target = obj.GetSpotLocation(otherSpot) + offset;
            PointF own = GetSpotLocation(spot);
            Bounds = new RectangleF(Bounds.X + target.X - own.X, Bounds.Y + target.Y - own.Y, Bounds.Width, Bounds.Height);
        }

        public void Remove()
        {
            if (Layer != null)
            {
                Layer.Remove(this);
            }
        }

        public void InvalidateViews()
        {
            if (Parent != null)
            {
                Parent.InvalidateViews();
            }
            else if (Layer != null)
            {
                Layer.Invalidate();
            }
        }

        public virtual void Paint(Graphics g, GoView view)
        {
        }

        public virtual bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        public virtual bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        /// <summary>
        /// Where a drag from origLoc to newLoc puts the object; anywhere by default.
        /// </summary>
        public virtual PointF ComputeMove(PointF origLoc, PointF newLoc)
        {
            return newLoc;
        }

        public virtual void DoMove(GoView view, PointF origLoc, PointF newLoc)
        {
            Location = ComputeMove(origLoc, newLoc);
        }

        /// <summary>
        /// Drags one resize handle to newPoint; handle 0 is the top-left corner, any other the
        /// bottom-right one.
        /// </summary>
        public virtual void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            Bounds = whichHandle == 0
                ? RectangleF.FromLTRB(newPoint.X, newPoint.Y, origRect.Right, origRect.Bottom)
                : RectangleF.FromLTRB(origRect.Left, origRect.Top, newPoint.X, newPoint.Y);
        }

        /// <summary>
        /// Where the view paints the resize handles of a selected object; handle i is whichHandle
        /// i of DoResize.
        /// </summary>
        internal virtual PointF[] ResizeHandles()
        {
            return new[] { Bounds.Location, new PointF(Bounds.Right, Bounds.Bottom) };
        }
    }

    public class GoShape : GoObject
    {
        public Color BrushColor { get; set; } = Color.Transparent;
        public Color PenColor { get; set; } = Color.Black;
        public float PenWidth { get; set; } = 1f;

        public Pen Pen
        {
            get { return new Pen(PenColor, PenWidth); }
        }
    }

    /// <summary>
    /// A rectangle or ellipse, turned by Angle degrees around its centre.
    /// </summary>
    public class GoDrawing : GoShape
    {
        public GoFigure Figure { get; set; }
        public float Angle { get; set; }

        public GoDrawing()
        {
            Bounds = new RectangleF(0, 0, 100, 60);
        }

        public override void Paint(Graphics g, GoView view)
        {
            GraphicsPath path = new GraphicsPath();
            if (Figure == GoFigure.Ellipse)
                path.AddEllipse(Bounds);
            else
                path.AddRectangle(Bounds);
            Matrix m = new Matrix();
            m.RotateAt(Angle, Center);
            path.Transform(m);
            using (Brush brush = new SolidBrush(BrushColor))
            {
                g.FillPath(brush, path);
            }
            g.DrawPath(Pen, path);
        }
    }

    /// <summary>
    /// A line through the points it is given; its bounds enclose them.
    /// </summary>
    public class GoStroke : GoShape
    {
        private readonly List<PointF> points = new List<PointF>();

        public bool FromArrow { get; set; }
        public bool ToArrow { get; set; }

        public int AddPoint(PointF p)
        {
            points.Add(p);
            InvalidateViews();
            return points.Count - 1;
        }

        public virtual PointF GetPoint(int index)
        {
            return points[index];
        }

        public virtual void SetPoint(int index, PointF p)
        {
            points[index] = p;
            InvalidateViews();
        }

        public override RectangleF Bounds
        {
            get
            {
                if (points.Count == 0)
                    return RectangleF.Empty;
                float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
                foreach (PointF p in points)
                {
                    left = Math.Min(left, p.X); top = Math.Min(top, p.Y);
                    right = Math.Max(right, p.X); bottom = Math.Max(bottom, p.Y);
                }
                return RectangleF.FromLTRB(left, top, right, bottom);
            }
            set
            {
                RectangleF old = Bounds;
                for (int i = 0; i < points.Count; i++)
                    points[i] = new PointF(points[i].X + value.X - old.X, points[i].Y + value.Y - old.Y);
                InvalidateViews();
            }
        }

        /// <summary>
        /// Handle i moves point i.
        /// </summary>
        public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            SetPoint(whichHandle, newPoint);
        }

        internal override PointF[] ResizeHandles()
        {
            return points.ToArray();
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (points.Count > 1)
                g.DrawLines(Pen, points.ToArray());
        }
    }

    public class GoText : GoObject
    {
        private string text = "";
        private Font font = SystemFonts.DefaultFont;

        public bool TransparentBackground { get; set; } = true;
        public Color BackgroundColor { get; set; } = Color.White;
        public Color TextColor { get; set; } = Color.Black;
        public bool Multiline { get; set; }
        public bool AutoRescales { get; set; }
        public bool AutoResizes { get; set; } = true;

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; FitText(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; FitText(); }
        }

        private void FitText()
        {
            if (AutoResizes)
            {
                using (Bitmap b = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(b))
                {
                    SizeF size = g.MeasureString(text.Length > 0 ? text : " ", font);
                    Size = new SizeF((float)Math.Ceiling(size.Width), (float)Math.Ceiling(size.Height));
                }
            }
            InvalidateViews();
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (!TransparentBackground)
            {
                using (Brush back = new SolidBrush(BackgroundColor))
                    g.FillRectangle(back, Bounds);
            }
            using (Brush fore = new SolidBrush(TextColor))
                g.DrawString(text, font, fore, Bounds);
        }
    }

    public class GoImage : GoObject
    {
        private Image image;

        /// <summary>
        /// Setting an image gives the object the image's size.
        /// </summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (image != null)
                    Size = image.Size;
                InvalidateViews();
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (image != null)
                g.DrawImage(image, Bounds);
        }
    }

    /// <summary>
    /// Where links attach to a node; it draws nothing.
    /// </summary>
    public class GoPort : GoObject
    {
    }

    /// <summary>
    /// A group of parts moved and painted together; its bounds enclose the parts.
    /// </summary>
    public class GoNode : GoObject
    {
        protected readonly List<GoObject> parts = new List<GoObject>();

        // Its bounds only enclose its parts, so a node is moved, not resized.
        public GoNode() { Resizable = false; }

        protected void SetPart(GoObject old, GoObject part)
        {
            if (old != null)
            {
                parts.Remove(old);
                old.Parent = null;
            }
            if (part != null)
            {
                parts.Add(part);
                part.Parent = this;
            }
            InvalidateViews();
        }

        public override RectangleF Bounds
        {
            get
            {
                RectangleF r = RectangleF.Empty;
                foreach (GoObject part in parts)
                    r = r.IsEmpty ? part.Bounds : RectangleF.Union(r, part.Bounds);
                return r;
            }
            set
            {
                RectangleF old = Bounds;
                foreach (GoObject part in parts)
                    part.Location = new PointF(part.Location.X + value.X - old.X, part.Location.Y + value.Y - old.Y);
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            foreach (GoObject part in parts)
                if (!(part is GoPort))
                    part.Paint(g, view);
        }
    }

    /// <summary>
    /// A node of an icon with a label under it and a port; its Location is the icon's centre.
    /// </summary>
    public class GoIconicNode : GoNode
    {
        private GoObject icon;
        private GoText label;
        private GoPort port;

        public bool DraggableLabel { get; set; }

        public void Initialize(ResourceManager res, string iconname, string name)
        {
            Icon = new GoImage { Size = new SizeF(16, 16) };
            label = new GoText { Text = name };
            SetPart(null, label);
            label.SetSpotLocation(BottomCenter, icon, BottomCenter, new SizeF(0, label.Height));
            port = new GoPort { Bounds = icon.Bounds };
            SetPart(null, port);
        }

        /// <summary>
        /// A new icon takes the place of the old one, centred where it was.
        /// </summary>
        public GoObject Icon
        {
            get { return icon; }
            set
            {
                if (icon != null)
                    value.Center = icon.Center;
                SetPart(icon, value);
                icon = value;
            }
        }

        public GoText Label
        {
            get { return label; }
        }

        public GoPort Port
        {
            get { return port; }
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public override PointF Location
        {
            get { return icon.Center; }
            set
            {
                PointF c = icon.Center;
                RectangleF b = Bounds;
                Bounds = new RectangleF(b.X + value.X - c.X, b.Y + value.Y - c.Y, b.Width, b.Height);
            }
        }
    }
}
