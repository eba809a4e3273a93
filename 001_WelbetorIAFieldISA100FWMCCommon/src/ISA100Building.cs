/*
 * A green map shape for a structure, either a rectangle or an ellipse, that paints its name and
 * height as outlined text, centered and rotated with the shape. Double-clicking it, or choosing
 * "Structure Properties", opens a settings dialog bound to the instance. A right-click menu also
 * offers a rotate dialog and removal from the map. The constructors store the location, name and
 * fill, then pick the figure from the shape type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ISA100 Sturucture Object
    /// </summary>
    public class ISA100Building : GoDrawing
    {
        /// <summary>
        /// These are the defaults shown until changed, so the label reads "Structure 10[m]". The
        /// height is kept as text and is never parsed here, and the units have no setter.
        /// </summary>
        private string buildingName = "Structure";
        private string buildingHeight = "10";
        private string buildingHeightUnits = "[m]";

        public string BuildingName
        {
            get
            {
                return buildingName;
            }
            set
            {
                buildingName = value;
            }
        }

        public string BuildingHeight
        {
            get
            {
                return buildingHeight;
            }
            set
            {
                buildingHeight = value;
            }
        }

        public ISA100Building(BuildingShapeType shapeType, PointF location)
        {
            // Passes the field's own default name, so this building is labeled "Structure".
            CreateBuildingStructure(shapeType, location, buildingName);
        }

        public ISA100Building(BuildingShapeType shapeType, PointF location, string buildingName)
        {
            CreateBuildingStructure(shapeType, location, buildingName);
        }

        private void CreateBuildingStructure(BuildingShapeType shapeType, PointF location, string buildingName)
        {
            this.Location = location;
            this.buildingName = buildingName;
            this.BrushColor = System.Drawing.Color.LightGreen;

            SetShapeByType(shapeType);
        }

        /// <summary>
        /// Only Rectangle and Ellipse change the figure; any other shape type leaves Figure
        /// unchanged.
        /// </summary>
        private void SetShapeByType(BuildingShapeType shapeType)
        {
            switch (shapeType)
            {
                case BuildingShapeType.Rectangle:
                    this.Figure = GoFigure.Rectangle;
                    break;
                case BuildingShapeType.Ellipse:
                    this.Figure = GoFigure.Ellipse;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// The base shape is painted first so the label lands on top of it. The text is turned into
        /// a glyph outline path and stroked with a black pen, so the letters are drawn as outlines
        /// rather than filled.
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            base.Paint(g, view);

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            Matrix m = new Matrix();
            // Rotating the path about the shape's center by Angle keeps the text aligned with a
            // rotated shape; at Angle 0 the matrix is the identity.
            m.RotateAt(this.Angle, this.Center);

            GraphicsPath p = new GraphicsPath();
            FontFamily fontFamily = new FontFamily("Arial");
            // The text is laid out centered in Bounds at an em size of 10, before the rotation is
            // applied.
            p.AddString(
                        buildingName + " " + buildingHeight + buildingHeightUnits,             // text to draw
                        fontFamily,    // or any other font family
                        (int)FontStyle.Regular,      // font style (bold, italic, etc.)
                        10,                         // em size
                        this.Bounds,                     // location where to draw text
                        drawFormat);                 // set options here (e.g. center alignment)
            p.Transform(m);
            using (Pen pen = new Pen(Color.Black))
            {
                g.DrawPath(pen, p);
            }
            fontFamily.Dispose();
            p.Dispose();
            m.Dispose();
            drawFormat.Dispose();
        }

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            SetStructure();
			return base.OnDoubleClick(evt, view);
        }

        /// <summary>
        /// A new menu is built on every right-click and shown at the click point in view
        /// coordinates; the event still goes on to the base handler.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            ContextMenu popMenu = new ContextMenu();

            MenuItem editMenuItem = new MenuItem("Structure Properties", new EventHandler(EditMenuItemClick));

            MenuItem rotateSettingMenuItem = new MenuItem("Rotate", new EventHandler(RotateSettingMenuItemClick));

            MenuItem deleteMenuItem = new MenuItem("Delete", new EventHandler(DeleteMenuItemClick));

            popMenu.MenuItems.Add(editMenuItem);
            popMenu.MenuItems.Add(rotateSettingMenuItem);
            popMenu.MenuItems.Add(deleteMenuItem);

            popMenu.Show(view, evt.ViewPoint);

            return base.OnContextClick(evt, view);
        }

        private void EditMenuItemClick(object sender, EventArgs e)
        {
            SetStructure();
        }

        private void RotateSettingMenuItemClick(object sender, EventArgs e)
        {
            SetRotate();
        }

        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            this.Remove();
        }

        /// <summary>
        /// Returns true only when the dialog, which is given this building, closes with OK; any
        /// other result returns false. The dialog is disposed either way.
        /// </summary>
        public bool SetStructure()
        {
            using (ISA100BuildingSetting isa100StructionSetting = new ISA100BuildingSetting(this))
            {
                if (isa100StructionSetting.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The dialog's result is ignored, and the dialog is disposed once it closes.
        /// </summary>
        private void SetRotate()
        {
            ISA100BuildingRotateSetting isa100BuildingRotateSetting = new ISA100BuildingRotateSetting(this);
            isa100BuildingRotateSetting.ShowDialog();
            isa100BuildingRotateSetting.Dispose();
        }
    }
}
