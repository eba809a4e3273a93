/*
 * Draws 16×16 status icons for each node kind on demand: SM is a filled hexagon with an inner
 * hexagon outline, BBR is a lettered square, IO and RT are lettered circles, and Group is three
 * overlapping circles. Each static property pairs one node kind with a status fill color and a
 * text color, then calls the matching private Create method. That method builds a new bitmap every
 * time the property is read; nothing is cached, so each returned image belongs to the caller. SM
 * and BBR have no NotJoin icon, while IO, RT and Group do.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ISA100NodeImageLib
    {
        /// <summary>
        /// Shared by every Create method; CreateSMIcon also uses fixed coordinates, so changing
        /// these values alone does not rescale its hexagons.
        /// </summary>
        static int iconWidth = 16;
        static int iconHeight = 16;

        /// <summary>
        /// Single letters drawn centred on the BBR, RT and IO icons.
        /// </summary>
        static string bbrText = "B";
        static string rtText = "R";
        static string ioText = "I";

        /// <summary>
        /// Fill colors per status; each property pairs one of them with one of the text colors
        /// below.
        /// </summary>
        static Color statusNormal = Color.FromArgb(0, 204, 204);
        static Color statusJoining = Color.FromArgb(153, 255, 204);
        static Color statusWarning = Color.FromArgb(255, 204, 0);
        static Color statusBad = Color.FromArgb(255, 0, 0);
        static Color statusNotJoin = Color.FromArgb(223, 228, 232);
        /// <summary>
        /// Same RGB as statusNormal, so each None icon looks identical to its Normal icon.
        /// </summary>
        static Color statusNone = Color.FromArgb(0, 204, 204);

        static Color foreColor_Black = Color.FromArgb(0, 0, 0);
        static Color foreColor_White = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Text color that the Joining properties pass.
        /// </summary>
        static Color foreColor_Joing = Color.FromArgb(0, 102, 102);
        
        /// <summary>
        /// SM
        /// </summary>
        static public Bitmap SM_None
        {
            // Each read builds a new bitmap, so two reads never return the same object.
            get
            {
                Bitmap bitmap = CreateSMIcon(statusNone, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap SM_Normal
        {
            get
            {
                Bitmap bitmap = CreateSMIcon(statusNormal, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap SM_Joining
        {
            get
            {
                Bitmap bitmap = CreateSMIcon(statusJoining, foreColor_Joing);
                return bitmap;
            }
        }

        static public Bitmap SM_Warning
        {
            get
            {
                Bitmap bitmap = CreateSMIcon(statusWarning, foreColor_Black);
                return bitmap;
            }
        }

        static public Bitmap SM_Bad
        {
            get
            {
                Bitmap bitmap = CreateSMIcon(statusBad, foreColor_White);
                return bitmap;
            }
        }


        /// <summary>
        /// Fills the outer hexagon with the status color, then outlines it and a smaller inner
        /// hexagon in black; the inner one is not filled, so the status color shows inside it.
        /// </summary>
        static private Bitmap CreateSMIcon(Color c, Color foreColor)
        {
            Bitmap bitmap = new Bitmap(iconWidth, iconHeight);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            //SM:
            PointF[] polygonPath = new PointF[6];
            PointF[] polygonFill = new PointF[6];

            //SM外側の図形
            float halfLength = 8;

            // With halfLength 8 and integer iconHeight/2 = 8, the outer points are (4,1), (12,1),
            // (15,8), (12,15), (4,15) and (1,8), a flat-topped hexagon one pixel inside the edge.
            polygonPath[0] = new PointF(halfLength / 2, 1);
            polygonPath[1] = new PointF(halfLength / 2 + halfLength, 1);
            polygonPath[2] = new PointF(iconWidth - 1, iconHeight/2);
            polygonPath[3] = new PointF(halfLength / 2 + halfLength, iconHeight-1);
            polygonPath[4] = new PointF(halfLength / 2, iconHeight - 1);
            polygonPath[5] = new PointF(1, iconHeight/2);

            float width = 4;
            // The inner points work out to (6,3.5), (10,3.5), (12,8), (10,12.5), (6,12.5) and
            // (4,8); its side points reuse the outer hexagon's middle height.
            polygonFill[0] = new PointF(6, 3.5f);
            polygonFill[1] = new PointF(polygonFill[0].X + width, polygonFill[0].Y);
            polygonFill[2] = new PointF(polygonFill[1].X + width / 2, polygonPath[2].Y);
            polygonFill[3] = new PointF(polygonFill[1].X, 12.5f);
            polygonFill[4] = new PointF(polygonFill[0].X, polygonFill[3].Y);
            polygonFill[5] = new PointF(polygonFill[0].X - width / 2, polygonPath[2].Y);

            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddLines(polygonPath);
            // AddLines leaves the figure open, so this extra line between the first and last
            // points supplies the closing edge for DrawPath.
            graphicsPath.AddLine(polygonPath[0], polygonPath[5]);

            GraphicsPath graphicsPath2 = new GraphicsPath();
            graphicsPath2.AddLines(polygonFill);
            graphicsPath2.AddLine(polygonFill[0], polygonFill[5]);

            using (SolidBrush brush = new SolidBrush(c))
            using (Pen pen = new Pen(Color.Black, 1))
            {
                // The fill comes before the outlines so the black edges are drawn over it rather
                // than covered.
                graphics.FillPath(brush, graphicsPath);

                graphics.DrawPath(pen, graphicsPath);
                graphics.DrawPath(pen, graphicsPath2);
            }
            // Paths and Graphics are released here; the bitmap is returned undisposed.
            graphicsPath.Dispose();
            graphicsPath2.Dispose();
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// BBR
        /// </summary>
        static public Bitmap BBR_None
        {
            get
            {
                Bitmap bitmap = CreateBBRIcon(statusNone, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap BBR_Normal
        {
            get
            {
                Bitmap bitmap = CreateBBRIcon(statusNormal, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap BBR_Joining
        {
            get
            {
                Bitmap bitmap = CreateBBRIcon(statusJoining, foreColor_Joing);
                return bitmap;
            }
        }

        static public Bitmap BBR_Warning
        {
            get
            {
                Bitmap bitmap = CreateBBRIcon(statusWarning, foreColor_Black);
                return bitmap;
            }
        }

        static public Bitmap BBR_Bad
        {
            get
            {
                Bitmap bitmap = CreateBBRIcon(statusBad, foreColor_White);
                return bitmap;
            }
        }

        /// <summary>
        /// Draws a status-colored square with a black border and the letter B centred on it.
        /// </summary>
        static private Bitmap CreateBBRIcon(Color c, Color foreColor)
        {
            Bitmap bitmap = new Bitmap(iconWidth, iconHeight);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            // A 14×14 rectangle at (1,1); DrawRectangle covers one pixel past width and height, so
            // the border reaches 15 and stays inside the 16×16 bitmap.
            Rectangle rect = new Rectangle(1, 1, iconWidth-2, iconHeight -2);
            using (SolidBrush brush = new SolidBrush(c))
            using (Pen pen = new Pen(Color.Black))
            {
                graphics.FillRectangle(brush, rect);

                graphics.DrawRectangle(pen, rect);
            }
            
             // The text box is the square moved one pixel right and down, to (2,2) at 14×14, so
             // the centred letter sits around (9,9) rather than (8,8).
             Rectangle textRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
            // Font and brush are created and disposed on every call.
            using (Font font = new Font("Segoe UI", 9))
            using (SolidBrush textBrush = new SolidBrush(foreColor))
            {
                graphics.DrawString(bbrText, font, textBrush, textRect, strFormat);
            }
            strFormat.Dispose();
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// IO
        /// </summary>
        static public Bitmap IO_None
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNone, ioText, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap IO_Normal
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNormal, ioText, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap IO_Joining
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusJoining, ioText, foreColor_Joing);
                return bitmap;
            }
        }

        static public Bitmap IO_Warning
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusWarning, ioText, foreColor_Black);
                return bitmap;
            }
        }

        static public Bitmap IO_Bad
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusBad, ioText, foreColor_White);
                return bitmap;
            }
        }

        /// <summary>
        /// NotJoin pairs the grey fill with black text.
        /// </summary>
        static public Bitmap IO_NotJoin
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNotJoin, ioText, foreColor_Black);
                return bitmap;
            }
        }

        /// <summary>
        /// Shared by IO and RT: a status-colored circle with a black outline and the given letter
        /// centred in it, so only the letter differs between them.
        /// </summary>
        static private Bitmap CreateFieldDevIcon(Color c, string text, Color foreColor)
        {
            Bitmap bitmap = new Bitmap(iconWidth, iconHeight);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            Rectangle rect = new Rectangle(1, 1, iconWidth - 2, iconHeight - 2);
            using (SolidBrush brush = new SolidBrush(c))
            using (Pen pen = new Pen(Color.Black))
            {
                graphics.FillEllipse(brush, rect);
                graphics.DrawEllipse(pen, rect);
            }

            // Shifts the text box one pixel right and down, as in CreateBBRIcon.
            Rectangle textRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
            using (Font font = new Font("Segoe UI", 9))
            using (SolidBrush textBrush = new SolidBrush(foreColor))
            {
                graphics.DrawString(text, font, textBrush, textRect, strFormat);
            }
            strFormat.Dispose();
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// RT
        /// </summary>
        static public Bitmap RT_None
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNone, rtText, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap RT_Normal
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNormal, rtText, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap RT_Joining
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusJoining, rtText, foreColor_Joing);
                return bitmap;
            }
        }

        static public Bitmap RT_Warning
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusWarning, rtText, foreColor_Black);
                return bitmap;
            }
        }

        static public Bitmap RT_Bad
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusBad, rtText, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap RT_NotJoin
        {
            get
            {
                Bitmap bitmap = CreateFieldDevIcon(statusNotJoin, rtText, foreColor_Black);
                return bitmap;
            }
        }


        /// <summary>
        /// Group
        /// </summary>
        static public Bitmap Group_None
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusNone, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap Group_Normal
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusNormal, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap Group_Joining
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusJoining, foreColor_Joing);
                return bitmap;
            }
        }

        static public Bitmap Group_Warning
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusWarning, foreColor_Black);
                return bitmap;
            }
        }

        static public Bitmap Group_Bad
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusBad, foreColor_White);
                return bitmap;
            }
        }

        static public Bitmap Group_NotJoin
        {
            get
            {
                Bitmap bitmap = CreateGroupIcon(statusNotJoin, foreColor_Black);
                return bitmap;
            }
        }

        /// <summary>
        /// Draws three equal circles, one at top centre and two along the bottom, overlapping in
        /// the middle.
        /// </summary>
        static private Bitmap CreateGroupIcon(Color c, Color foreColor)
        {
            Bitmap bitmap = new Bitmap(iconWidth, iconHeight);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Circle diameter in pixels; the offsets below keep every circle one pixel inside the
            // bitmap.
            float width = 9;
            GraphicsPath ellipsePath1 = new GraphicsPath();
            GraphicsPath ellipsePath2 = new GraphicsPath();
            GraphicsPath ellipsePath3 = new GraphicsPath();

            // x = 1 + (16 - 9 - 2) / 2 = 3.5 in float arithmetic, so the top circle spans 3.5 to
            // 12.5 across and 1 to 10 down.
            RectangleF rect1 = new RectangleF(1 + (iconWidth - width - 2) / 2, 1, width, width);
            // Bottom left: x is 1 and y = 1 + 16 - 9 - 2 = 6, spanning 1 to 10 across and 6 to 15
            // down.
            RectangleF rect2 = new RectangleF(1, 1 + iconHeight - width - 2, width, width);
            // Bottom right: x and y are both 6, spanning 6 to 15 both ways.
            RectangleF rect3 = new RectangleF(1 + iconWidth - width - 2, 1 + iconHeight - width - 2, width, width);
            ellipsePath1.AddEllipse(rect1);
            ellipsePath2.AddEllipse(rect2);
            ellipsePath3.AddEllipse(rect3);
         
            using (SolidBrush brush = new SolidBrush(c))
            using (Pen pen = new Pen(Color.Black, 1))
            {
                // All three circles are filled before any outline is drawn, so each black outline
                // stays visible where they overlap; filling and outlining one circle at a time
                // would let later fills cover earlier outlines.
                graphics.FillPath(brush, ellipsePath1);
                graphics.FillPath(brush, ellipsePath2);
                graphics.FillPath(brush, ellipsePath3);

                graphics.DrawPath(pen, ellipsePath1);
                graphics.DrawPath(pen, ellipsePath2);
                graphics.DrawPath(pen, ellipsePath3);
            }
            ellipsePath1.Dispose();
            ellipsePath2.Dispose();
            ellipsePath3.Dispose();
            graphics.Dispose();

            return bitmap;
        }
    }
}
