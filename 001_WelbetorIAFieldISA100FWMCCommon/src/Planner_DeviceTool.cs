/*
 * A click-to-place tool for device nodes of one type, fixed when the tool is built. The
 * constructor sets the view's cursor to that type's image. Each left click creates an unnamed node
 * with status None at the click point, then adds and selects it inside a transaction and raises
 * OnNodeCreated. No dialog is shown, and the node is always kept.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;
using Welbetor.Properties;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Device Planner Tool
    /// </summary>
    public class Planner_DeviceTool : GoTool
    {
        private ISA100GraphNode plannerDevNode;

        private NodeType isa100NodeType;
        
        /// <summary>
        /// Create Node OnCreated Event
        /// </summary>
        public event NodeCreated OnNodeCreated;

        public delegate void NodeCreated(ISA100GraphNode node);

        public Planner_DeviceTool(GoView view, NodeType objType) : base(view)
        {
            //
            // Create Cursor by node type.
            //
            isa100NodeType = objType;
            view.Cursor = CreateCursorbyType(objType);
        }

        /// <summary>
        /// Device types that have status images use their None image, while GW and OtherDev copy
        /// their resource into a new Bitmap. Any other type falls back to the OtherDev image.
        /// </summary>
        private Cursor CreateCursorbyType(NodeType objType)
        {
            Bitmap image = null;
            switch (objType)
            {
                case NodeType.SM:
                    image = ISA100NodeImageLib.SM_None; break;
                case NodeType.GW:
                    image = new Bitmap(Resources.GW); break;
                case NodeType.BBR:
                    image = ISA100NodeImageLib.BBR_None; break;
                case NodeType.Group:
                    image = ISA100NodeImageLib.Group_None; break;
                case NodeType.IO:
                    image = ISA100NodeImageLib.IO_None; break;
                case NodeType.RT:
                    image = ISA100NodeImageLib.RT_None; break;
                case NodeType.OtherDev:
                    image = new Bitmap(Resources.Other_Device); break;
                default:
                    image = new Bitmap(Resources.Other_Device); break;
            }
            return CustomCursor.CreateCursorFromImage(image);
        }

        // Used when this tool becomes the current tool.
        public override void Start()
        {
        }

        /// <summary>
        /// Removes any node still held before the tool stops.
        /// </summary>
        public override void Stop()
        {
            if (plannerDevNode != null)
            {
                plannerDevNode.Remove();
                plannerDevNode = null;
            }
        }
        
        public override void DoMouseDown()
        {
            // Only a left press with no node pending creates a new one.
            if (System.Windows.Forms.Control.MouseButtons == MouseButtons.Left && plannerDevNode == null)
            {
                CreateDevNode();
            }
        }

        private void CreateDevNode()
        {
            plannerDevNode = new ISA100GraphNode("", isa100NodeType, NodeStatus.None, LastInput.DocPoint);

            this.StartTransaction();

            View.Document.Add(plannerDevNode);
            View.Selection.Select(plannerDevNode);

            // Handlers run while the transaction is still open and the node is already selected.
            if (OnNodeCreated != null)
            {
                OnNodeCreated(plannerDevNode);
            }

            // Cleared so that each click adds a fresh node.
            plannerDevNode = null;

            this.StopTransaction();
        }

        public override void DoMouseMove()
        {
            
        }

        public override void DoMouseUp()
        {
            
        }
    }
}
