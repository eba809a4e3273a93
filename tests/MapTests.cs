using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Northwoods.Go;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A map view in a window, clicked with real X input (xdotool), as a person would.
    /// </summary>
    public sealed class MapWindow : IDisposable
    {
        public readonly Form Form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(400, 300) };
        public readonly ISA100GraphMapView View = new ISA100GraphMapView { Dock = DockStyle.Fill };

        public MapWindow()
        {
            Form.Controls.Add(View);
            Form.Show();
            Pump(() => false, 500);
        }

        public static void Pump(Func<bool> until, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Presses the left button at a view point, drags to another and releases.
        /// </summary>
        public void Drag(Point from, Point to, Func<bool> done)
        {
            Point a = View.PointToScreen(from), b = View.PointToScreen(to);
            Process.Start("xdotool", string.Format("mousemove {0} {1} sleep 0.2 mousedown 1 sleep 0.2 mousemove {2} {3} sleep 0.2 mouseup 1",
                a.X, a.Y, b.X, b.Y)).WaitForExit();
            Pump(done, 5000);
        }

        public void Click(Point at, Func<bool> done)
        {
            Drag(at, at, done);
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    public class MapTests
    {
        [Fact]
        public void DeviceToolPlacesNodeWhereClickedAndRaisesEvent()
        {
            using (MapWindow map = new MapWindow())
            {
                Planner_DeviceTool tool = new Planner_DeviceTool(map.View, NodeType.IO);
                ISA100GraphNode created = null;
                tool.OnNodeCreated += node => created = node;
                map.View.Tool = tool;

                map.Click(new Point(120, 90), () => created != null);

                Assert.NotNull(created);
                Assert.Equal(new[] { created }, map.View.Document.Cast<GoObject>());
                Assert.Equal(NodeType.IO, created.ISA100NodeType);
                Assert.Equal(new PointF(120, 90), created.Location);
                Assert.Same(created, map.View.Selection.Primary);
            }
        }

        [Fact]
        public void CommentToolKeepsCommentOnOkAndLeavesNothingOnCancel()
        {
            using (MapWindow map = new MapWindow())
            {
                Planner_CommentTool tool = new Planner_CommentTool(map.View);
                int events = 0;
                tool.OnCommentCreated += c => events++;
                map.View.Tool = tool;

                bool cancelled = false;
                Dialogs.Run(() => map.Click(new Point(60, 60), () => cancelled), DialogResult.OK, dialog =>
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    cancelled = true;
                });
                Assert.True(cancelled);
                Assert.Equal(0, map.View.Document.Count);
                Assert.Equal(0, events);

                Dialogs.Run(() => map.Click(new Point(60, 60), () => events == 1), DialogResult.OK, dialog =>
                {
                    Dialogs.Field<TextBox>(dialog, "textBoxComment").Text = "Boiler house";
                    Dialogs.Field<ComboBox>(dialog, "comboBoxColor").SelectedIndex = 3;
                    Dialogs.Field<Button>(dialog, "btnOK").PerformClick();
                });
                Assert.Equal(1, events);
                ISA100CommentOnMap comment = (ISA100CommentOnMap)map.View.Document.Single();
                Assert.Equal("Boiler house", comment.Text);
                Assert.Equal(ISA100CommentOnMap.GetColorByIndex(3), comment.TextColor);
                Assert.Equal(new PointF(60, 60), comment.Location);
            }
        }

        [Fact]
        public void ScaleToolDrawsScaleBetweenPressAndRelease()
        {
            using (MapWindow map = new MapWindow())
            {
                Planner_ScaleTool tool = new Planner_ScaleTool(map.View);
                ISA100Scale created = null;
                tool.OnScaleCreated += s => created = s;
                map.View.Tool = tool;

                Dialogs.Run(() => map.Drag(new Point(50, 200), new Point(250, 200), () => created != null), DialogResult.OK, dialog =>
                {
                    Dialogs.Field<TextBox>(dialog, "textBoxScale").Text = "40";
                    Dialogs.Field<Button>(dialog, "btnOK").PerformClick();
                });

                Assert.NotNull(created);
                Assert.Equal(new[] { created }, map.View.Document.Cast<GoObject>());
                Assert.Empty(map.View.Layers.Default);
                Assert.Equal("40", created.ScaleValue);
                Assert.Equal(new PointF(50, 200), created.GetPoint(0));
                Assert.Equal(new PointF(250, 200), created.GetPoint(1));
            }
        }

        [Fact]
        public void DraggingSelectedScaleEndHandleMovesOnlyThatEnd()
        {
            using (MapWindow map = new MapWindow())
            {
                ISA100Scale scale = new ISA100Scale(new PointF(50, 100), new PointF(250, 150));
                map.View.Document.Add(scale);

                map.Click(new Point(150, 125), () => map.View.Selection.Primary == scale);
                map.Drag(new Point(250, 150), new Point(300, 60), () => scale.GetPoint(1) == new PointF(300, 60));

                Assert.Equal(new PointF(300, 60), scale.GetPoint(1));
                Assert.Equal(new PointF(50, 100), scale.GetPoint(0));
            }
        }

        [Fact]
        public void HeightAdjustNodeKeepsXAndHoldsYInRange()
        {
            ISA100HeightAdjustGraphNode node = new ISA100HeightAdjustGraphNode("h", NodeType.IO, new PointF(10, 150), new PointF(0, 100), new PointF(0, 200));
            Assert.Equal(new PointF(10, 170), node.ComputeMove(new PointF(10, 150), new PointF(80, 170)));
            Assert.Equal(new PointF(10, 200), node.ComputeMove(new PointF(10, 150), new PointF(80, 250)));
            Assert.Equal(new PointF(10, 100), node.ComputeMove(new PointF(10, 150), new PointF(80, 20)));
        }

        [Fact]
        public void CommentPaletteMapsIndexAndColourBothWays()
        {
            Assert.Equal(Color.FromArgb(255, 0, 0, 255).ToArgb(), ISA100CommentOnMap.GetColorByIndex(3).ToArgb());
            for (int i = 0; i < 16; i++)
                Assert.Equal(i, ISA100CommentOnMap.GetIndexByColor(ISA100CommentOnMap.GetColorByIndex(i)));
            Assert.Equal(Color.Red, ISA100CommentOnMap.GetColorByIndex(16));
            Assert.Equal(255, ISA100CommentOnMap.GetIndexByColor(Color.FromArgb(1, 2, 3)));
        }

        private static bool SamePixels(Image image, Bitmap expected)
        {
            Bitmap actual = (Bitmap)image;
            if (actual.Size != expected.Size) return false;
            for (int x = 0; x < actual.Width; x++)
                for (int y = 0; y < actual.Height; y++)
                    if (actual.GetPixel(x, y) != expected.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void NodeIconFollowsTypeAndStatus()
        {
            ISA100GraphNode node = new ISA100GraphNode("n", NodeType.IO, NodeStatus.Normal, new PointF(50, 50));
            Assert.True(SamePixels(((GoImage)node.Icon).Image, ISA100NodeImageLib.IO_Normal));
            Assert.False(SamePixels(((GoImage)node.Icon).Image, ISA100NodeImageLib.IO_Bad));

            node.ISA100NodeStatus = NodeStatus.Bad;
            Assert.True(SamePixels(((GoImage)node.Icon).Image, ISA100NodeImageLib.IO_Bad));
            node.ISA100NodeType = NodeType.RT;
            Assert.True(SamePixels(((GoImage)node.Icon).Image, ISA100NodeImageLib.RT_Bad));
            Assert.Equal(new SizeF(15, 15), node.Icon.Size);
            Assert.Equal(node.Icon.Bounds, node.Port.Bounds);
            node.ISA100NodeType = NodeType.BBR;
            node.ISA100NodeStatus = NodeStatus.NotJoin;
            Assert.Null(((GoImage)node.Icon).Image);
            Assert.Equal(new PointF(50, 50), node.Location);

            Assert.False(new ISA100GraphNode("sm", NodeType.SM, NodeStatus.None, PointF.Empty).Selectable);
        }

        private static void Answer(Form dialog, DialogResult result)
        {
            dialog.Show();
            if (result == DialogResult.OK)
                Dialogs.Field<Button>(dialog, "btnOK").PerformClick();
            else
                Dialogs.Field<Button>(dialog, "btnCancel").PerformClick();
            Assert.Equal(result, dialog.DialogResult);
            dialog.Dispose();
        }

        [Fact]
        public void SettingDialogsChangeTheirObjectOnOkOnly()
        {
            foreach (DialogResult result in new[] { DialogResult.Cancel, DialogResult.OK })
            {
                bool ok = result == DialogResult.OK;
                ISA100Building building = new ISA100Building(BuildingShapeType.Ellipse, new PointF(0, 0));
                ISA100BuildingSetting structure = new ISA100BuildingSetting(building);
                Dialogs.Field<TextBox>(structure, "textBoxName").Text = "Tank";
                Dialogs.Field<TextBox>(structure, "textBoxHeight").Text = "25";
                Answer(structure, result);
                Assert.Equal(ok ? "Tank" : "Structure", building.BuildingName);
                Assert.Equal(ok ? "25" : "10", building.BuildingHeight);

                ISA100BuildingRotateSetting rotate = new ISA100BuildingRotateSetting(building);
                Dialogs.Field<NumericUpDown>(rotate, "numericUpDownAngle").Value = 45;
                Answer(rotate, result);
                Assert.Equal(ok ? 45f : 0f, building.Angle);
            }
        }
    }
}
