/*
 * A map node for a network device, made of a 15×15 icon chosen by device type and status, a
 * white-backed label under it, and an optional green ring. Setting the type or status rebuilds the
 * icon through one dispatch method. That method picks a fixed resource image for some types and a
 * per-status image for the others. The constructor sets up layout and label first, fills the type
 * and status fields directly, and builds the icon once at the end.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using Northwoods.Go;
using Welbetor.Properties;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ISA100GraphNode : GoIconicNode
    {
        /// <summary>
        /// Protected so that subclasses can read the type and status without going through the
        /// property setters, which rebuild the icon.
        /// </summary>
        protected NodeType isa100NodeType;

        protected NodeStatus isa100NodeStatus;

        /// <summary>
        /// When true, Paint draws a green ring around the icon.
        /// </summary>
        private bool isIOAuto = false;

        protected string isa100NodeName = "";

        /// <summary>
        /// Setting the name also updates the tooltip and the label text, keeping all three equal;
        /// the constructor fills them separately.
        /// </summary>
        public string ISA100NodeName
        {
            get
            {
                return isa100NodeName;
            }
            set
            {
                isa100NodeName = value;
                this.ToolTipText = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// Every set rebuilds the icon from the new type and the current status, even when the
        /// value has not changed.
        /// </summary>
        public NodeType ISA100NodeType
        {
            get
            {
                return isa100NodeType;
            }
            set
            {
                isa100NodeType = value;
                // The whole icon is rebuilt; it keeps the old icon's size and place.
                SetNodeIcon(isa100NodeType, isa100NodeStatus);
            }
        }

        /// <summary>
        /// Virtual so that a subclass can override it; like the type setter, each set rebuilds the
        /// icon.
        /// </summary>
        public virtual NodeStatus ISA100NodeStatus
        {
            get
            {
                return isa100NodeStatus;
            }
            set
            {
                isa100NodeStatus = value;
                SetNodeIcon(isa100NodeType, isa100NodeStatus);
            }
        }

        /// <summary>
        /// Invalidates the views so the ring appears or disappears without waiting for another
        /// change.
        /// </summary>
        public bool IsIOAuto
        {
            get
            {
                return isIOAuto;
            }
            set
            {
                isIOAuto = value;
                InvalidateViews();
            }
        }

        public ISA100GraphNode(string objName, NodeType objType, NodeStatus objStatus, PointF objLocation)
            : base()
        {
            // Initialize gets no resource manager, no icon name and no label text; the real image
            // comes from SetNodeIcon at the end of this constructor.
            Initialize(null, null, "");

            this.Editable = false;

            this.Label.Editable = false;

            this.Icon.Size = new SizeF(15, 15);
            // The port takes the icon's bounds at this moment, so links attach to the 15×15 icon
            // area.
            this.Port.Bounds = this.Icon.Bounds;

            this.Shadowed = false;

            this.Location = objLocation;

            this.Text = objName;
            this.ToolTipText = objName;
            this.Label.Font = DRANOTROFontStyle.NormalFont;

            this.DraggableLabel = true;
            // Places the label's bottom center 21 units below the icon's bottom center.
            // DraggableLabel is on only for this call and is switched off again afterwards, so
            // users cannot drag the label later.
            this.Label.SetSpotLocation(GoObject.BottomCenter, this.Icon, GoObject.BottomCenter, new SizeF(0, 21));
            this.DraggableLabel = false;

            this.Label.TransparentBackground = false;
            this.Label.BackgroundColor = Color.White;

            this.Label.Height = this.Label.Height - 4;

            // The fields are set directly rather than through the properties, so the icon is built
            // once below instead of once per setter with partly filled state.
            isa100NodeName = objName;
            isa100NodeType = objType;
            isa100NodeStatus = objStatus;

            SetNodeByType(objType);

            SetNodeIcon(objType, objStatus);

        }

        /// <summary>
        /// SM nodes cannot be selected, Comment nodes get no shadow, and all other types are left
        /// unchanged.
        /// </summary>
        private void SetNodeByType(NodeType nodeType)
        {
            switch (nodeType)
            {
                case NodeType.SM:
                    this.Selectable = false;
                    break;
                case NodeType.Comment:
                    this.Shadowed = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Comment, GW and OtherDev always use one fixed image whatever the status; SM, BBR, IO, RT
        /// and Group pick an image by status. A type outside the switch leaves the image null.
        /// </summary>
        private void SetNodeIcon(NodeType nodeType, NodeStatus nodeStatus)
        {
            GoImage nodeIcon = new GoImage();
            switch (nodeType)
            {
                case NodeType.Comment:
                    nodeIcon.Image = Resources.Comment;
                    break;
                case NodeType.GW:
                    nodeIcon.Image = Resources.GW;
                    break;
                case NodeType.OtherDev:
                    nodeIcon.Image = Resources.Other_Device;
                    break;
                case NodeType.SM:
                    nodeIcon.Image = CreateSMImage(nodeStatus);
                    break;
                case NodeType.BBR:
                    nodeIcon.Image = CreateBBRImage(nodeStatus);
                    break;
                case NodeType.IO:
                    nodeIcon.Image = CreateIOImage(nodeStatus);
                    break;
                case NodeType.RT:
                    nodeIcon.Image = CreateRTImage(nodeStatus);
                    break;
                case NodeType.Group:
                    nodeIcon.Image = CreateGroupImage(nodeStatus);
                    break;
            }

            // A new GoImage replaces the icon. It keeps the 15×15 set in the constructor, so the
            // port still covers it.
            nodeIcon.Size = this.Icon.Size;
            this.Icon = nodeIcon;
            // The whole node is invalidated so the views repaint with the new image.
            this.InvalidateViews();
        }

        /// <summary>
        /// SM handles five statuses; NotJoin and any other value return null, which leaves the icon
        /// without an image.
        /// </summary>
        private Image CreateSMImage(NodeStatus nodeStatus)
        {
            Image smNodeImage = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    smNodeImage = ISA100NodeImageLib.SM_None;
                    break;
                case NodeStatus.Joining:
                    smNodeImage = ISA100NodeImageLib.SM_Joining;
                    break;
                case NodeStatus.Normal:
                    smNodeImage = ISA100NodeImageLib.SM_Normal;
                    break;
                case NodeStatus.Warning:
                    smNodeImage = ISA100NodeImageLib.SM_Warning;
                    break;
                case NodeStatus.Bad:
                    smNodeImage = ISA100NodeImageLib.SM_Bad;
                    break;
            }

            return smNodeImage;
        }

        /// <summary>
        /// Handles the same five statuses as SM, so NotJoin returns null here too.
        /// </summary>
        private Image CreateBBRImage(NodeStatus nodeStatus)
        {
            Image bbrNodeImage = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    bbrNodeImage = ISA100NodeImageLib.BBR_None;
                    break;
                case NodeStatus.Joining:
                    bbrNodeImage = ISA100NodeImageLib.BBR_Joining;
                    break;
                case NodeStatus.Normal:
                    bbrNodeImage = ISA100NodeImageLib.BBR_Normal;
                    break;
                case NodeStatus.Warning:
                    bbrNodeImage = ISA100NodeImageLib.BBR_Warning;
                    break;
                case NodeStatus.Bad:
                    bbrNodeImage = ISA100NodeImageLib.BBR_Bad;
                    break;
            }

            return bbrNodeImage;
        }

        /// <summary>
        /// IO, RT and Group also handle NotJoin, six statuses in all; any other value returns null.
        /// </summary>
        private Image CreateIOImage(NodeStatus nodeStatus)
        {
            Image ioNodeImage = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    ioNodeImage = ISA100NodeImageLib.IO_None;
                    break;
                case NodeStatus.Joining:
                    ioNodeImage = ISA100NodeImageLib.IO_Joining;
                    break;
                case NodeStatus.Normal:
                    ioNodeImage = ISA100NodeImageLib.IO_Normal;
                    break;
                case NodeStatus.Warning:
                    ioNodeImage = ISA100NodeImageLib.IO_Warning;
                    break;
                case NodeStatus.Bad:
                    ioNodeImage = ISA100NodeImageLib.IO_Bad;
                    break;
                case NodeStatus.NotJoin:
                    ioNodeImage = ISA100NodeImageLib.IO_NotJoin;
                    break;
            }

            return ioNodeImage;
        }

        private Image CreateRTImage(NodeStatus nodeStatus)
        {
            Image rtNodeImage = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    rtNodeImage = ISA100NodeImageLib.RT_None;
                    break;
                case NodeStatus.Joining:
                    rtNodeImage = ISA100NodeImageLib.RT_Joining;
                    break;
                case NodeStatus.Normal:
                    rtNodeImage = ISA100NodeImageLib.RT_Normal;
                    break;
                case NodeStatus.Warning:
                    rtNodeImage = ISA100NodeImageLib.RT_Warning;
                    break;
                case NodeStatus.Bad:
                    rtNodeImage = ISA100NodeImageLib.RT_Bad;
                    break;
                case NodeStatus.NotJoin:
                    rtNodeImage = ISA100NodeImageLib.RT_NotJoin;
                    break;
            }

            return rtNodeImage;
        }

        private Image CreateGroupImage(NodeStatus nodeStatus)
        {
            Image groupNodeImage = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    groupNodeImage = ISA100NodeImageLib.Group_None;
                    break;
                case NodeStatus.Joining:
                    groupNodeImage = ISA100NodeImageLib.Group_Joining;
                    break;
                case NodeStatus.Normal:
                    groupNodeImage = ISA100NodeImageLib.Group_Normal;
                    break;
                case NodeStatus.Warning:
                    groupNodeImage = ISA100NodeImageLib.Group_Warning;
                    break;
                case NodeStatus.Bad:
                    groupNodeImage = ISA100NodeImageLib.Group_Bad;
                    break;
                case NodeStatus.NotJoin:
                    groupNodeImage = ISA100NodeImageLib.Group_NotJoin;
                    break;
            }

            return groupNodeImage;
        }

        /// <summary>
        /// The ring is drawn before the base paint so the icon and label are painted over it. It is
        /// 4 units larger on every side: a 15×15 icon at (100,100) gives a 23×23 ellipse at
        /// (96,96), drawn with a 2-unit light green pen.
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            if (this.isIOAuto)
            {
                RectangleF rect = new RectangleF(this.Icon.Bounds.X - 4, this.Icon.Bounds.Y - 4, this.Icon.Bounds.Width + 8, this.Icon.Bounds.Height + 8);
                using (Pen pen = new Pen(Color.LightGreen, 2))
                {
                    g.DrawEllipse(pen, rect);
                }
            }

            base.Paint(g, view);
        }
    }
}
