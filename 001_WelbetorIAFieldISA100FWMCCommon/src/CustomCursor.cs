/*
 * Turns a bitmap into a cursor by drawing it into the lower-right quarter of a transparent canvas
 * twice its size, then making the cursor from that canvas's icon handle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    class CustomCursor
    {
        static public Cursor CreateCursorFromImage(Bitmap image)
        {
            int offsetX = 0;
            int offsetY = 0;

            // Example: a 16×16 image gives a 32×32 canvas, and the image is drawn at (16,16).
            Bitmap crsImage = new Bitmap (image.Width * 2 - offsetX, image.Height * 2 - offsetY);
            Graphics crsImageGraphics = Graphics.FromImage(crsImage);

            crsImageGraphics.Clear(Color.FromArgb(0, 0, 0, 0));

            crsImageGraphics.DrawImage(image, image.Width - offsetX, image.Height - offsetY, image.Width, image.Height);
            crsImageGraphics.Dispose();

            Cursor cursor = new Cursor(crsImage.GetHicon());
            crsImage.Dispose();
            return cursor;
        }
    }
}
