using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Edits a comment's text and its colour from the comment palette; OK applies them, Cancel
    /// changes nothing.
    /// </summary>
    public partial class ISA100CommentSetting : Form
    {
        private ISA100CommentOnMap comment;

        public ISA100CommentSetting(ISA100CommentOnMap comment)
        {
            InitializeComponent();
            this.comment = comment;

            // The palette ends where GetColorByIndex falls back to red, a colour listed earlier.
            for (int i = 0; ISA100CommentOnMap.GetIndexByColor(ISA100CommentOnMap.GetColorByIndex(i)) == i; i++)
            {
                comboBoxColor.Items.Add(i);
            }

            textBoxComment.Text = comment.Text;
            int index = ISA100CommentOnMap.GetIndexByColor(comment.TextColor);
            if (index < comboBoxColor.Items.Count)
            {
                comboBoxColor.SelectedIndex = index;
            }
        }

        private void OnComboBoxColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                using (Brush brush = new SolidBrush(ISA100CommentOnMap.GetColorByIndex(e.Index)))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
            }
        }

        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            comment.Text = textBoxComment.Text;
            if (comboBoxColor.SelectedIndex >= 0)
            {
                comment.TextColor = ISA100CommentOnMap.GetColorByIndex(comboBoxColor.SelectedIndex);
            }
            comment.InvalidateViews();
            DialogResult = DialogResult.OK;
        }
    }
}
