/*
 * An orange two-point line that serves as a map scale. It is painted with its value and units as
 * outlined text turned to follow the line, plus a 15-unit tick at each end. Paint reads the
 * endpoints from two cached fields, which SetPoint, DoMove and DoResize refresh from the stroke's
 * points. Double-clicking opens a settings dialog bound to the scale.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Scale
    /// </summary>
    public class ISA100Scale : GoStroke
    {
        /// <summary>
        /// Copies of stroke points 0 and 1; Paint reads these rather than the stroke itself.
        /// </summary>
        private PointF startPoint;
        private PointF endPoint;

        private string scaleValue = "10";
        private string scaleValueUnits = "[m]";

        /// <summary>
        /// Invalidates the views so the new value is painted right away.
        /// </summary>
        public string ScaleValue
        {
            get
            {
                return scaleValue ;
            }
            set
            {
                scaleValue = value;
                this.InvalidateViews();
            }
        }

        public ISA100Scale(PointF startPoint, PointF endPoint)
        {
            CreateScale(startPoint, endPoint, scaleValue);
        }

        public ISA100Scale(PointF startPoint, PointF endPoint, string scaleValue)
        {
            CreateScale(startPoint, endPoint, scaleValue);
        }

        private void CreateScale(PointF startPoint, PointF endPoint, string scaleValue)
        {
            // Exactly two points are added, matching the two indices that SetPoint tracks.
            AddPoint(startPoint);
            AddPoint(endPoint);

            this.scaleValue = scaleValue;
            this.startPoint = startPoint;
            this.endPoint = endPoint;

            this.FromArrow = false;
            this.ToArrow = false;

            this.PenColor = System.Drawing.Color.Orange;
            this.PenWidth = 2f;
        }

        public override void Paint(Graphics g, GoView view)
        {
            base.Paint(g, view);

            DrawScaleValue(g);

            DrawPortLine(g);
        }

        private void DrawScaleValue(Graphics g)
        {
            RectangleF scaleValueRect;
            float angle;
            // Screen Y grows downward, so start Y minus end Y is positive when the line rises to
            // the right.
            float oppo_kal = startPoint.Y - endPoint.Y;  // 対辺
            float adja_kal = endPoint.X - startPoint.X;  // 隣辺

            // 角度の計算 
            if (adja_kal != 0 && oppo_kal != 0)
            {
                // The angle is negated in degrees so the text follows the line. From (0,100) to
                // (100,0), atan(100/100) is 45°, which gives −45. A vertical line gets 90, and a
                // horizontal or zero-length line gets 0.
                angle = (float)(-((Math.Atan(oppo_kal / adja_kal) * 180) / Math.PI));
            }
            else if (oppo_kal == 0)
            {
                angle = 0;
            }
            else
            {
                angle = 90;
            }

            // A 60×20 box centered on the stroke's X, whose middle sits 6 units above the stroke's
            // center.
            scaleValueRect = new RectangleF(this.Center.X - 30, this.Center.Y - 16, 60, 20);
            // The rotation point is the box's middle moved left by 5·sin of the line's angle,
            // about 3.5 units for a 45° rise.
            PointF drawPoint = new PointF((float)(scaleValueRect.X + scaleValueRect.Width / 2 - 5 * Math.Sin(Math.Atan(oppo_kal / adja_kal))),
                                            (float)(scaleValueRect.Y + scaleValueRect.Height / 2));

            Matrix m = new Matrix();
            m.RotateAt(angle, drawPoint);

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            GraphicsPath p = new GraphicsPath();
            FontFamily fontFamily = new FontFamily("Arial");
            p.AddString(
                        scaleValue + scaleValueUnits,             // text to draw
                        fontFamily,    // or any other font family
                        (int)FontStyle.Regular,      // font style (bold, italic, etc.)
                        10,                         // em size
                        scaleValueRect,                     // location where to draw text
                        drawFormat);                 // set options here (e.g. center alignment)
            p.Transform(m);
            using (Pen pen = new Pen(Color.Black))
            {
                g.DrawPath(pen, p);
            }
            fontFamily.Dispose();
            p.Dispose();
            drawFormat.Dispose();
            m.Dispose();
        }


        /// <summary>
        /// Each tick starts at an endpoint and runs 15 units along (−sin θ, −cos θ), where θ is
        /// atan(rise/run). The tick points straight up for a horizontal line and up-left at 45° for
        /// a 45° rise, which keeps it perpendicular to the line.
        /// </summary>
        private void DrawPortLine(Graphics g)
        {
            float oppo_kal = startPoint.Y - endPoint.Y;  // 対辺
            float adja_kal = endPoint.X - startPoint.X;  // 隣辺

            g.DrawLine(this.Pen, startPoint.X, startPoint.Y,
                        (float)(startPoint.X - 15 * Math.Sin(Math.Atan(oppo_kal / adja_kal))),
                        (float)(startPoint.Y - 15 * Math.Cos(Math.Atan(oppo_kal / adja_kal))));

            g.DrawLine(this.Pen, endPoint.X, endPoint.Y,
                        (float)(endPoint.X - 15 * Math.Sin(Math.Atan(oppo_kal / adja_kal))),
                        (float)(endPoint.Y - 15 * Math.Cos(Math.Atan(oppo_kal / adja_kal))));

        }
            
        /// <summary>
        /// The endpoints are read before the base resize runs. The whole view is then invalidated
        /// so the text and ticks drawn around the line are repainted.
        /// </summary>
        public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            startPoint = this.GetPoint(0);
            endPoint = this.GetPoint(1);

            base.DoResize(view, origRect, newPoint, whichHandle, evttype, min, max);

            view.Invalidate();
        }

        /// <summary>
        /// Unlike DoResize, the endpoints are re-read after the base move has shifted the points.
        /// </summary>
        public override void DoMove(GoView view, PointF origLoc, PointF newLoc)
        {
            base.DoMove(view, origLoc, newLoc);

            startPoint = this.GetPoint(0);
            endPoint = this.GetPoint(1);

            view.Invalidate();
        }

        /// <summary>
        /// Sets index 0, the first point, whether or not it lies to the left of the other.
        /// </summary>
        public void SetLeftPoint(PointF p)
        {
            SetPoint(0, p);
        }

        public void SetRightPoint(PointF p)
        {
            SetPoint(1, p);
        }

        /// <summary>
        /// Updates the cached copy before passing the point to the base; indices other than 0 and 1
        /// only reach the base.
        /// </summary>
        public override void SetPoint(int index, PointF p)
        {
            switch (index)
            {
                case 0:
                    startPoint = p;
                    break;
                case 1:
                    endPoint = p;
                    break;
                default:
                    break;
            }

            base.SetPoint(index, p);           
        }

        public override PointF GetPoint(int index)
        {
            return base.GetPoint(index);
        }
        
        /// <summary>
        /// Returns true only when the dialog closes with OK; the dialog is disposed either way.
        /// </summary>
        public bool SetScale()
        {
            using (ISA100ScaleSetting isa100ScaleSetting = new ISA100ScaleSetting(this))
            {
                if (isa100ScaleSetting.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            SetScale();
			return base.OnDoubleClick(evt, view);
        }
    }
}
