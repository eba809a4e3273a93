/*
 * Builds a 16×15 bitmap, its size set by the two static fields, filled entirely with the control
 * back color it is passed. The returned bitmap belongs to the caller.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommonImageFunc
    {
        /// <summary>
        /// 16x15
        /// </summary>
        static int imageWidth_OverWriteCheckBox = 16;
        static int imageHeight_OverWriteCheckBox = 15;

        public static Image CreateOverWriteCheckBoxImage(Color ctrlBackColor)
        {
            Bitmap bitmap = new Bitmap(imageWidth_OverWriteCheckBox, imageHeight_OverWriteCheckBox);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            Rectangle rect = new Rectangle(0, 0, imageWidth_OverWriteCheckBox, imageHeight_OverWriteCheckBox);
            using (SolidBrush brush = new SolidBrush(ctrlBackColor))
            {
                graphics.FillRectangle(brush, rect);
            }
            // Disposing the Graphics releases only the drawing surface; the bitmap remains usable.
            graphics.Dispose();

            return bitmap;
        }
    }
}
