// Example: a map view with the planner tools. Pick a tool, then click the map to place its object;
// "Structure" places a structure at once. Double-click an object to edit it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace MapExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "ISA100 map example", ClientSize = new Size(800, 560) };
            ISA100GraphMapView view = new ISA100GraphMapView { Dock = DockStyle.Fill };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };

            foreach (NodeType type in Enum.GetValues(typeof(NodeType)))
            {
                NodeType nodeType = type;
                AddButton(buttons, nodeType.ToString(), () =>
                {
                    Planner_DeviceTool tool = new Planner_DeviceTool(view, nodeType);
                    tool.OnNodeCreated += node => node.ISA100NodeName = nodeType + " " + view.Document.Count;
                    view.Tool = tool;
                });
            }
            AddButton(buttons, "Comment Tool", () => view.Tool = new Planner_CommentTool(view));
            AddButton(buttons, "Scale Tool", () => view.Tool = new Planner_ScaleTool(view));
            AddButton(buttons, "Structure", () =>
            {
                view.Tool = null;
                view.Document.Add(new ISA100Building(BuildingShapeType.Rectangle, new PointF(40 + 20 * view.Document.Count, 300)));
            });
            AddButton(buttons, "Select", () => view.Tool = null);

            form.Controls.Add(view);
            form.Controls.Add(buttons);
            Application.Run(form);
        }

        private static void AddButton(Control parent, string text, Action click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => click();
            parent.Controls.Add(button);
        }
    }
}
