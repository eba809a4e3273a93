/*
 * A device node that can only move up and down between two Y limits while keeping its X position.
 * Its status starts as None.
 */
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Height Adjust Graph Node
    ///  - horizontal fixed, vertical variable with in a range which is created by scale from start point to end point.
    /// </summary>
    public class ISA100HeightAdjustGraphNode : ISA100GraphNode
    {
        private PointF startBoundaryPoint = new PointF();

        private PointF endBoundaryPoint = new PointF();

        public PointF StartBoundaryPoint
        {
            get
            {
                return startBoundaryPoint;
            }
            set
            {
                startBoundaryPoint = value;
            }
        }

        public PointF EndBoundaryPoint
        {
            get
            {
                return endBoundaryPoint;
            }
            set
            {
                endBoundaryPoint = value;
            }
        }

        /// <summary>
        /// Only the getter is overridden, and it returns the same field; setting the status still
        /// runs the base setter and rebuilds the icon.
        /// </summary>
        public override NodeStatus ISA100NodeStatus
        {
            get
            {
                return isa100NodeStatus;
            }
        }

        public ISA100HeightAdjustGraphNode(string objName, NodeType objType, PointF objLocation, PointF StartBoundaryPoint, PointF EndBoundaryPoint) : 
            base(objName, objType, NodeStatus.None, objLocation)
        {
            startBoundaryPoint = StartBoundaryPoint;
            endBoundaryPoint = EndBoundaryPoint;
        }

        /// <summary>
        /// Clamps the new Y to the range from the start point's Y to the end point's Y, and always
        /// keeps the original X. With limits 50 and 200, a drag to Y 30 gives 50 and a drag to Y
        /// 250 gives 200. This requires the start Y to be no greater than the end Y; if the two are
        /// swapped, any target below the start Y snaps to the start and every other target snaps to
        /// the end.
        /// </summary>
        public override PointF ComputeMove(PointF origLoc, PointF newLoc)
        {
            if (newLoc.Y >= startBoundaryPoint.Y && newLoc.Y <= endBoundaryPoint.Y)
            {
                return new PointF(origLoc.X, newLoc.Y);
            }
            else if (newLoc.Y < startBoundaryPoint.Y)
            {
                return new PointF(origLoc.X, startBoundaryPoint.Y);
            }

            return new PointF(origLoc.X, endBoundaryPoint.Y);
        }
    }
}
