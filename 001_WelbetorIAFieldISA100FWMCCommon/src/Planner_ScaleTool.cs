/*
 * A press-drag-release tool for drawing a scale. Mouse down puts a zero-length scale at the press
 * point in the view's default layer as a preview, and each mouse move drags its second point.
 * Mouse up moves the scale into the document inside a transaction and opens its settings dialog.
 * The scale stays, and OnScaleCreated is raised, only when the dialog returns OK.
 */
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Scale Planner Tool
    /// </summary>
    public class Planner_ScaleTool : GoTool
    {
        private ISA100Scale plannerScale;

        /// <summary>
        /// Scale OnCreated Event
        /// </summary>
        public event ScaleCreated OnScaleCreated;

        public delegate void ScaleCreated(ISA100Scale newObject);
           
        public Planner_ScaleTool(GoView view)
            : base(view)
        {
            view.Cursor = Cursors.Cross;
        }

        // Used when this tool becomes the current tool.
        public override void Start()
        {
        }

        public override void Stop()
        {
            if (plannerScale != null)
            {
                plannerScale.Remove();
                plannerScale = null;
            }
        }

        public override void DoMouseDown()
        {
            if (plannerScale == null && System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
            {
                // Both points start at the press point, so the preview has zero length until the
                // mouse moves.
                plannerScale = new ISA100Scale(FirstInput.DocPoint, FirstInput.DocPoint);
                View.Layers.Default.Add(plannerScale);
            }
        }

        public override void DoMouseMove()
        {
            if (plannerScale != null)
            {
                plannerScale.SetRightPoint(LastInput.DocPoint);

                View.Invalidate();
            }
        }

        public override void DoMouseUp()
        {
            if (plannerScale != null)
            {
                this.StartTransaction();
               
                // Taken out of the view layer first so that it is not in both the layer and the
                // document.
                plannerScale.Remove();

                View.Document.Add(plannerScale);
                View.Selection.Select(plannerScale);

                if (!plannerScale.SetScale())
                {
                    plannerScale.Remove();
                }
                else
                {
                    if (OnScaleCreated != null)
                    {
                        OnScaleCreated(plannerScale);
                    }
                }

                // Cleared so that moves and releases are ignored until the next left press.
                plannerScale = null;

                this.StopTransaction();

                View.Invalidate();
            }
        }
    }
}
