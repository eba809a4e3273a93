/*
 * A click-to-place tool for map comments. A left click creates a comment at the click point, then
 * adds and selects it inside a transaction and opens its settings dialog. The comment stays, and
 * OnCommentCreated is raised, only if the dialog returns OK; otherwise the comment is removed.
 */
using System.Windows.Forms;
using Northwoods.Go;
using Welbetor.Properties;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Comment Tool
    /// </summary>
    public class Planner_CommentTool : GoTool
    {
        private ISA100CommentOnMap plannerComment;

        /// <summary>
        /// Comment OnCreated Event
        /// </summary>
        public event CommentCreated OnCommentCreated;

        public delegate void CommentCreated(ISA100CommentOnMap newObject);

        public Planner_CommentTool(GoView view)
            : base(view)
        {
            // The view's cursor is replaced as soon as the tool is built.
            view.Cursor = CustomCursor.CreateCursorFromImage(Resources.EditInformationHS);
        }

        // Used when this tool becomes the current tool.
        public override void Start()
        {
        }

        /// <summary>
        /// Removes any comment still held, so a half-made one does not stay in the document.
        /// </summary>
        public override void Stop()
        {
            if (plannerComment != null)
            {
                plannerComment.Remove();
                plannerComment = null;
            }
        }

        public override void DoMouseDown()
        {
            // Only a left press with no comment in progress starts a new one.
            if (System.Windows.Forms.Control.MouseButtons == MouseButtons.Left && plannerComment == null)
            {
                CreateComment();
            }
        }

        private void CreateComment()
        {
            plannerComment = new ISA100CommentOnMap(LastInput.DocPoint, "Comment");

            this.StartTransaction();

            View.Document.Add(plannerComment);
            View.Selection.Select(plannerComment);

            if (!plannerComment.SetComment())
            {
                plannerComment.Remove();
            }
            else
            {
                if (OnCommentCreated != null)
                {
                    OnCommentCreated(plannerComment);
                }
            }

            // Cleared so the next click can create another comment.
            plannerComment = null;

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
