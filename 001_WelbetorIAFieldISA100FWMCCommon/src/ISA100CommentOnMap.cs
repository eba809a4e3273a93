using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 comment object
    /// </summary>
    public class ISA100CommentOnMap : GoText
    {
        #region Create Comment on Map

        //List of the comment font color
        private static List<int> commentColorList = new List<int>();

        //The flag for use in MNT
        private bool isUsedInMNT;

        /// <summary>
        /// ISA100 Comment Constructor
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="text">text</param>
        public ISA100CommentOnMap(PointF location, string text)
        {
            // Comments made through this constructor are always editable, resizable and offer a
            // context menu.
            InitCommentOnMap(location, text, false);
        }

        /// <summary>
        /// ISA100 Comment Constructor
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="text">text</param>
        /// <param name="useInMNT">use in MNT</param>
        public ISA100CommentOnMap(PointF location, string text, bool useInMNT)
        {
            InitCommentOnMap(location, text, useInMNT);
        }

        /// <summary>
        /// Comment Initialization
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="text">text</param>
        /// <param name="useInMNT">use in MNT</param>
        private void InitCommentOnMap(PointF location, string text, bool useInMNT)
        {
            this.Text = text;

            this.Location = location;

            this.Font = DRANOTROFontStyle.NormalFont;

            this.Shadowed = false;

            // In MNT mode the comment can't be resized, and it skips the edit dialog and context
            // menu below.
            this.Resizable = !useInMNT;

            this.TransparentBackground = false;
            this.Multiline = true;
            this.AutoRescales = false;
            this.AutoResizes = true;
            this.BackgroundColor = Color.White;
            // Text can't be edited in place. All changes go through the settings dialog opened by
            // double-click or the Edit menu.
            this.Editable = false;

            this.isUsedInMNT = useInMNT;

            // The palette is static and shared by every comment. It is filled once, the first time
            // anything needs it.
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Double Click, Enter the event handler for set comment
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            // An MNT comment only passes the double-click on to the base class.
            if (!isUsedInMNT)
            {
                SetComment();
            }
            return base.OnDoubleClick(evt, view);
        }

        /// <summary>
        /// Right Click, active context menu from return this object
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            if (!isUsedInMNT)
            {
                ContextMenu popMenu = new ContextMenu();

                MenuItem editMenuItem = new MenuItem("Edit", new EventHandler(EditMenuItemClick));

                MenuItem deleteMenuItem = new MenuItem("Delete", new EventHandler(DeleteMenuItemClick));

                popMenu.MenuItems.Add(editMenuItem);

                popMenu.MenuItems.Add(deleteMenuItem);

                // The menu is built again on every right-click. Its handlers act on this comment.
                popMenu.Show(view, evt.ViewPoint);
            }

            return base.OnContextClick(evt, view);
        }

        /// <summary>
        /// Edit setting menu item click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditMenuItemClick(object sender, EventArgs e)
        {
            SetComment();
        }

        /// <summary>
        /// Delete menu item click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            this.Remove();
        }

        #endregion

        /// <summary>
        /// Comment settings function
        /// </summary>
        /// <returns></returns>
        public bool SetComment()
        {
            // Returns true only when the dialog closes with OK. The caller uses this to decide
            // whether a new comment is kept.
            using (ISA100CommentSetting isa100CommentSetting = new ISA100CommentSetting(this))
            {
                if (isa100CommentSetting.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Paser comment font color by index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Color GetColorByIndex(int index)
        {
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }

            // A negative index is not checked and would throw. An index past the end of the
            // palette gives red.
            if (index < commentColorList.Count)
            {
                return Color.FromArgb(commentColorList[index]);
            }
            return Color.Red;
        }

        /// <summary>
        /// Paser comment font color by color
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public static byte GetIndexByColor(Color co)
        {
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }

            // Only exact ARGB matches are found. A colour not in the palette gives -1, which the
            // byte cast turns into 255. GetColorByIndex then maps 255 to red.
            return (byte)(commentColorList.IndexOf(co.ToArgb()));
        }

        /// <summary>
        /// Initialize comment color list
        /// </summary>
        private static void InitCommentColorList()
        {
            // The order of this list sets each colour's index, so entries can't be moved or
            // removed without changing GetIndexByColor and GetColorByIndex. Convert.ToInt32
            // accepts these 8-digit hex strings as negative ints, which is the form Color.ToArgb
            // returns.
            commentColorList.Add(Convert.ToInt32("FF000000", 16));
            commentColorList.Add(Convert.ToInt32("FFFFFFFF", 16));
            commentColorList.Add(Convert.ToInt32("FFFF0000", 16));
            commentColorList.Add(Convert.ToInt32("FF0000FF", 16));
            commentColorList.Add(Convert.ToInt32("FF008000", 16));
            commentColorList.Add(Convert.ToInt32("FFFFFF00", 16));
            commentColorList.Add(Convert.ToInt32("FFFF7F50", 16));
            commentColorList.Add(Convert.ToInt32("FF9400D3", 16));
            commentColorList.Add(Convert.ToInt32("FF808080", 16));
            commentColorList.Add(Convert.ToInt32("FFD3D3D3", 16));
            commentColorList.Add(Convert.ToInt32("FFFF69B4", 16));
            commentColorList.Add(Convert.ToInt32("FF00FFFF", 16));
            commentColorList.Add(Convert.ToInt32("FF00FF7F", 16));
            commentColorList.Add(Convert.ToInt32("FFFFDEAD", 16));
            commentColorList.Add(Convert.ToInt32("FFFFA500", 16));
            commentColorList.Add(Convert.ToInt32("FFD8BFD8", 16));
        }
    }
}
