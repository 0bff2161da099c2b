// Stands in for DevExpress.XtraMap: a panel that draws vector layers (polygons with an optional
// background picture) in a simple longitude/latitude projection, zooms with the wheel, pans with
// the right or middle button, and has an editor panel for drawing a polygon or a polyline. A
// finished shape raises MapItemEditing with its points.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Map;
using DevExpress.Utils;

namespace DevExpress.XtraMap
{
    /// <summary>
    /// A point given by latitude and longitude.
    /// </summary>
    public class GeoPoint : CoordPoint
    {
        public GeoPoint(double latitude, double longitude) : base(longitude, latitude)
        {
        }

        /// <summary>
        /// Latitude and Longitude are internal here, while the DevExpress GeoPoint exposes them
        /// publicly.
        /// </summary>
        internal double Latitude => Y;

        internal double Longitude => X;
    }

    /// <summary>
    /// A point of a picture, in parts of its width and height.
    /// </summary>
    public class MapPoint
    {
        /// <summary>
        /// The coordinates are dropped here, unlike DevExpress, where MapPoint keeps them as X and
        /// Y, so MappingPoints carry no position and OnPaint stretches a polygon's picture over its
        /// bounding box instead.
        /// </summary>
        public MapPoint(double x, double y)
        {
        }
    }

    public class ContourInfo
    {
        internal ContourInfo(IEnumerable<CoordPoint> points)
        {
            Points = points.ToList();
        }

        public IEnumerable<CoordPoint> Points { get; }
    }

    public abstract class MapItem
    {
        /// <summary>
        /// The layer whose storage holds the item.
        /// </summary>
        public LayerBase Layer { get; internal set; }

        internal ItemList<CoordPoint> ItemPoints { get; } = new ItemList<CoordPoint>();

        internal virtual bool IsClosed => true;

        public IList<ContourInfo> GetContours() => new List<ContourInfo> { new ContourInfo(ItemPoints) };
    }

    public class MapPolygonImage
    {
        public ItemList<MapPoint> MappingPoints { get; } = new ItemList<MapPoint>();

        public Image Source { get; set; }
    }

    public class MapPolygon : MapItem
    {
        public ItemList<CoordPoint> Points => ItemPoints;

        public MapPolygonImage Image { get; } = new MapPolygonImage();
    }

    /// <summary>
    /// An area drawn with the map editor.
    /// </summary>
    public class MapPath : MapItem
    {
    }

    public class MapPolyline : MapItem
    {
        internal override bool IsClosed => false;
    }

    public class MapItemStorage
    {
        private LayerBase _layer;

        public MapItemStorage()
        {
            Items.ItemAdded = item => item.Layer = _layer;
            Items.ItemRemoved = item => item.Layer = null;
        }

        public ItemList<MapItem> Items { get; } = new ItemList<MapItem>();

        internal LayerBase Layer
        {
            get => _layer;
            set
            {
                _layer = value;
                foreach (var item in Items)
                {
                    item.Layer = value;
                }
            }
        }
    }

    public abstract class LayerBase
    {
    }

    public class InformationLayer : LayerBase
    {
    }

    public class MapItemStyle
    {
        public Color Fill { get; set; } = Color.FromArgb(100, Color.SteelBlue);

        public Color Stroke { get; set; } = Color.SteelBlue;
    }

    public class VectorItemsLayer : LayerBase
    {
        private MapItemStorage _data;

        public MapItemStorage Data
        {
            get => _data;
            set
            {
                _data = value;
                if (value != null)
                {
                    value.Layer = this;
                }
            }
        }

        /// <summary>
        /// EnableHighlighting and EnableSelection are only stored, and items are never highlighted
        /// or selected here, unlike DevExpress, where hovering and clicking do so.
        /// </summary>
        public bool EnableHighlighting { get; set; } = true;

        public bool EnableSelection { get; set; } = true;

        public MapItemStyle ItemStyle { get; } = new MapItemStyle();
    }

    public enum LegendAlignment
    {
        TopLeft,
        BottomLeft
    }

    public enum VisibilityMode
    {
        Auto,
        Visible
    }

    public class SizeLegendItem
    {
        public string Text { get; set; }
    }

    public class SizeLegend
    {
        public LegendAlignment Alignment { get; set; }

        public ItemList<SizeLegendItem> CustomItems { get; } = new ItemList<SizeLegendItem>();

        public string Header { get; set; }

        public bool ShowTickMarks { get; set; }

        public VisibilityMode Visibility { get; set; }
    }

    public class NavigationPanelOptions
    {
        /// <summary>
        /// Neither pattern is read: DrawCoordinates always writes two decimals, unlike DevExpress,
        /// whose navigation panel formats its coordinates with these patterns.
        /// </summary>
        public string XCoordinatePattern { get; set; }

        public string YCoordinatePattern { get; set; }
    }

    public class MapEditorPanelOptions
    {
        public bool ShowAddDotButton { get; set; } = true;

        public bool ShowAddEllipseButton { get; set; } = true;

        public bool ShowAddLineButton { get; set; } = true;

        public bool ShowAddPushpinButton { get; set; } = true;

        public bool ShowAddRectangleButton { get; set; } = true;

        public bool ShowEditModeButton { get; set; } = true;

        public bool ShowTransformModeButton { get; set; } = true;
    }

    public class MapItemCreatingEventArgs : EventArgs
    {
    }

    public delegate void MapItemCreatingEventHandler(object sender, MapItemCreatingEventArgs e);

    public enum MapEditActionResult
    {
        Default,
        Cancel
    }

    /// <summary>
    /// The item an editor action is about.
    /// </summary>
    public class EditableItemHitInfo
    {
        internal EditableItemHitInfo(MapItem item)
        {
            Item = item;
        }

        public MapItem Item { get; }
    }

    public class MapItemEditingEventArgs : EventArgs
    {
        internal MapItemEditingEventArgs(EditableItemHitInfo info)
        {
            AdditionalInfo = info;
        }

        public object AdditionalInfo { get; }

        /// <summary>
        /// Cancel removes the shape just drawn.
        /// </summary>
        public MapEditActionResult Result { get; set; }
    }

    public delegate void MapItemEditingEventHandler(object sender, MapItemEditingEventArgs e);

    /// <summary>
    /// Draws shapes into its active layer.
    /// </summary>
    public class MapEditor
    {
        internal MapEditor()
        {
            ActiveLayer.Data = new MapItemStorage();
        }

        public MapEditorPanelOptions PanelOptions { get; } = new MapEditorPanelOptions();

        public bool ShowEditorPanel { get; set; }

        public VectorItemsLayer ActiveLayer { get; } = new VectorItemsLayer();

        /// <summary>
        /// The shapes drawn so far.
        /// </summary>
        public IEnumerable<MapItem> ActiveItems => ActiveLayer.Data.Items.ToList();

        public event MapItemCreatingEventHandler MapItemCreating;

        public event MapItemEditingEventHandler MapItemEditing;

        public void RemoveItems(IEnumerable<MapItem> items)
        {
            foreach (var item in items.ToList())
            {
                ActiveLayer.Data.Items.Remove(item);
            }
        }

        internal void RaiseCreating(object sender) => MapItemCreating?.Invoke(sender, new MapItemCreatingEventArgs());

        internal bool RaiseEditing(object sender, MapItem item)
        {
            var args = new MapItemEditingEventArgs(new EditableItemHitInfo(item));
            MapItemEditing?.Invoke(sender, args);
            return args.Result != MapEditActionResult.Cancel;
        }
    }

    public class MapHitInfo
    {
        internal MapHitInfo(object[] hitObjects)
        {
            HitObjects = hitObjects;
        }

        public object[] HitObjects { get; }
    }

    /// <summary>
    /// A map of vector layers with a shape editor.
    /// </summary>
    public class MapControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _editorPanel = new FlowLayoutPanel
        {
            AutoSize = true,
            FlowDirection = FlowDirection.LeftToRight,
            BackColor = Color.Transparent,
            Anchor = AnchorStyles.Top | AnchorStyles.Right
        };

        private readonly List<CoordPoint> _drawing = new List<CoordPoint>();
        private Func<MapItem> _newItem;
        private Point _mouse;
        private Point? _panStart;
        private double _centerX;
        private double _centerY;
        private double _scale;
        private bool _viewSet;
        private ToolTipController _toolTipController;

        public MapControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.AliceBlue;
            // Only these two buttons are added, whatever the MapEditorPanelOptions flags say,
            // unlike DevExpress, whose editor panel shows or hides its buttons by those flags.
            AddEditorButton("Область", () => new MapPath());
            AddEditorButton("Линия", () => new MapPolyline());
            Controls.Add(_editorPanel);
        }

        public GeoPoint CenterPoint { get; set; } = new GeoPoint(0, 0);

        public ItemList<LayerBase> Layers { get; } = new ItemList<LayerBase>();

        public ItemList<SizeLegend> Legends { get; } = new ItemList<SizeLegend>();

        public double MaxZoomLevel { get; set; } = 20;

        /// <summary>
        /// ZoomLevel and CenterPoint are read only by EnsureView, and only when the layers hold no
        /// points; wheel zooming and panning never update them, unlike DevExpress, where they
        /// follow and set the view.
        /// </summary>
        public double ZoomLevel { get; set; } = 1;

        public NavigationPanelOptions NavigationPanelOptions { get; } = new NavigationPanelOptions();

        public MapEditor MapEditor { get; } = new MapEditor();

        public ToolTipController ToolTipController
        {
            get => _toolTipController;
            set
            {
                _toolTipController = value;
                if (value != null)
                {
                    value.Owner = this;
                }
            }
        }

        /// <summary>
        /// The items of the map's layers under a point: areas containing it and lines passing
        /// within a few pixels of it.
        /// </summary>
        public MapHitInfo CalcHitInfo(CoordPoint point)
        {
            var screen = ToScreen(point);
            var hits = LayerItems(Layers.OfType<VectorItemsLayer>())
                .Where(item => item.IsClosed ? Contains(item.ItemPoints, point) : NearLine(item.ItemPoints.Select(ToScreen).ToList(), screen))
                .Cast<object>()
                .ToArray();
            return new MapHitInfo(hits);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            _editorPanel.Visible = MapEditor.ShowEditorPanel;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _editorPanel.Location = new Point(Math.Max(0, Width - _editorPanel.Width - 8), 8);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            EnsureView();
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var item in LayerItems(Layers.OfType<VectorItemsLayer>()))
            {
                var points = item.ItemPoints.Select(ToScreenF).ToArray();
                if (points.Length < 2)
                {
                    continue;
                }

                if (item is MapPolygon polygon && polygon.Image.Source != null)
                {
                    g.DrawImage(polygon.Image.Source, Bounds(points));
                }
                else if (item.IsClosed)
                {
                    using (var fill = new SolidBrush(Color.FromArgb(60, Color.Khaki)))
                    {
                        g.FillPolygon(fill, points);
                    }
                }

                using (var pen = new Pen(Color.DimGray, 2))
                {
                    DrawShape(g, pen, points, item.IsClosed);
                }
            }

            var style = MapEditor.ActiveLayer.ItemStyle;
            foreach (var item in MapEditor.ActiveItems)
            {
                var points = item.ItemPoints.Select(ToScreenF).ToArray();
                if (item.IsClosed && points.Length > 2)
                {
                    using (var fill = new SolidBrush(style.Fill))
                    {
                        g.FillPolygon(fill, points);
                    }
                }

                using (var pen = new Pen(style.Stroke, 2))
                {
                    DrawShape(g, pen, points, item.IsClosed);
                }
            }

            if (_newItem != null && _drawing.Count > 0)
            {
                var points = _drawing.Select(ToScreenF).Concat(new[] { (PointF)_mouse }).ToArray();
                using (var pen = new Pen(style.Stroke, 2) { DashStyle = DashStyle.Dash })
                {
                    g.DrawLines(pen, points);
                }
            }

            DrawLegends(g);
            DrawCoordinates(g);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && _newItem == null))
            {
                _panStart = e.Location;
                return;
            }

            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (_drawing.Count == 0)
                {
                    MapEditor.RaiseCreating(this);
                }

                _drawing.Add(FromScreen(e.Location));
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_panStart.HasValue)
            {
                EnsureView();
                _centerX -= (e.X - _panStart.Value.X) / (_scale * LongitudeFactor);
                _centerY += (e.Y - _panStart.Value.Y) / _scale;
                _panStart = e.Location;
            }

            _mouse = e.Location;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _panStart = null;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && _newItem != null)
            {
                FinishDrawing();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            EnsureView();
            var before = FromScreen(e.Location);
            var factor = e.Delta > 0 ? 1.25 : 0.8;
            _scale = Math.Max(0.5, Math.Min(_scale * factor, Math.Pow(2, MaxZoomLevel) * 8));
            var after = FromScreen(e.Location);
            _centerX += before.GetX() - after.GetX();
            _centerY += before.GetY() - after.GetY();
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_newItem == null)
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                FinishDrawing();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                StopDrawing();
                e.Handled = true;
            }
        }

        private double LongitudeFactor => Math.Max(0.1, Math.Cos(_centerY * Math.PI / 180));

        private void AddEditorButton(string text, Func<MapItem> newItem)
        {
            var button = new Button { Text = text, AutoSize = true, BackColor = SystemColors.Control };
            button.Click += (s, e) =>
            {
                StopDrawing();
                _newItem = newItem;
                Cursor = Cursors.Cross;
                Focus();
            };
            _editorPanel.Controls.Add(button);
        }

        /// <summary>
        /// Adds the drawn shape to the editor's layer and raises MapItemEditing; a cancelled
        /// shape is removed again.
        /// </summary>
        private void FinishDrawing()
        {
            var points = _drawing.ToList();
            var item = _newItem();
            StopDrawing();

            // A double click also ends with a click on the same place: that point is dropped.
            if (points.Count > 1 && ToScreen(points[points.Count - 1]) == ToScreen(points[points.Count - 2]))
            {
                points.RemoveAt(points.Count - 1);
            }

            if (points.Count < (item.IsClosed ? 3 : 2))
            {
                return;
            }

            item.ItemPoints.AddRange(points.ToArray());
            MapEditor.ActiveLayer.Data.Items.Add(item);
            if (!MapEditor.RaiseEditing(this, item))
            {
                MapEditor.ActiveLayer.Data.Items.Remove(item);
            }

            Invalidate();
        }

        private void StopDrawing()
        {
            _drawing.Clear();
            _newItem = null;
            Cursor = Cursors.Default;
            Invalidate();
        }

        private static IEnumerable<MapItem> LayerItems(IEnumerable<VectorItemsLayer> layers) =>
            layers.Where(x => x.Data != null).SelectMany(x => x.Data.Items);

        /// <summary>
        /// Fits the layers' items into the control the first time it is drawn.
        /// </summary>
        private void EnsureView()
        {
            if (_viewSet || Width <= 0 || Height <= 0)
            {
                return;
            }

            _viewSet = true;
            var points = LayerItems(Layers.OfType<VectorItemsLayer>()).SelectMany(x => x.ItemPoints).ToList();
            if (points.Count == 0)
            {
                _centerX = CenterPoint.GetX();
                _centerY = CenterPoint.GetY();
                _scale = Math.Pow(2, ZoomLevel) * 4;
                return;
            }

            var minX = points.Min(x => x.GetX());
            var maxX = points.Max(x => x.GetX());
            var minY = points.Min(x => x.GetY());
            var maxY = points.Max(x => x.GetY());
            _centerX = (minX + maxX) / 2;
            _centerY = (minY + maxY) / 2;
            var scaleX = Width * 0.9 / Math.Max(0.01, (maxX - minX) * LongitudeFactor);
            var scaleY = Height * 0.9 / Math.Max(0.01, maxY - minY);
            _scale = Math.Min(scaleX, scaleY);
        }

        private PointF ToScreenF(CoordPoint point)
        {
            EnsureView();
            return new PointF(
                (float)(Width / 2.0 + (point.GetX() - _centerX) * _scale * LongitudeFactor),
                (float)(Height / 2.0 - (point.GetY() - _centerY) * _scale));
        }

        private Point ToScreen(CoordPoint point) => Point.Round(ToScreenF(point));

        private GeoPoint FromScreen(Point point)
        {
            EnsureView();
            var longitude = _centerX + (point.X - Width / 2.0) / (_scale * LongitudeFactor);
            var latitude = _centerY - (point.Y - Height / 2.0) / _scale;
            return new GeoPoint(latitude, longitude);
        }

        private static bool Contains(IList<CoordPoint> polygon, CoordPoint point)
        {
            var inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                var a = polygon[i];
                var b = polygon[j];
                if ((a.GetY() > point.GetY()) != (b.GetY() > point.GetY())
                    && point.GetX() < (b.GetX() - a.GetX()) * (point.GetY() - a.GetY()) / (b.GetY() - a.GetY()) + a.GetX())
                {
                    inside = !inside;
                }
            }

            return inside;
        }

        private static bool NearLine(IList<Point> line, Point point)
        {
            for (var i = 1; i < line.Count; i++)
            {
                if (Distance(point, line[i - 1], line[i]) <= 3)
                {
                    return true;
                }
            }

            return false;
        }

        private static double Distance(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            var length = dx * dx + dy * dy;
            var t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }

        private static RectangleF Bounds(PointF[] points)
        {
            var left = points.Min(x => x.X);
            var top = points.Min(x => x.Y);
            return new RectangleF(left, top, points.Max(x => x.X) - left, points.Max(x => x.Y) - top);
        }

        private static void DrawShape(Graphics g, Pen pen, PointF[] points, bool closed)
        {
            if (points.Length < 2)
            {
                return;
            }

            if (closed && points.Length > 2)
            {
                g.DrawPolygon(pen, points);
            }
            else
            {
                g.DrawLines(pen, points);
            }
        }

        private void DrawLegends(Graphics g)
        {
            foreach (var legend in Legends)
            {
                var lines = legend.CustomItems.Select(x => x.Text).ToList();
                if (!string.IsNullOrEmpty(legend.Header))
                {
                    lines.Insert(0, legend.Header);
                }

                if (lines.Count == 0)
                {
                    continue;
                }

                var text = string.Join(Environment.NewLine, lines);
                var size = TextRenderer.MeasureText(text, Font);
                var x = 8;
                var y = legend.Alignment == LegendAlignment.BottomLeft ? Height - size.Height - 16 : 8;
                var box = new Rectangle(x, y, size.Width + 8, size.Height + 8);
                using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
                {
                    g.FillRectangle(brush, box);
                }

                TextRenderer.DrawText(g, text, Font, new Point(x + 4, y + 4), Color.Black);
            }
        }

        private void DrawCoordinates(Graphics g)
        {
            var point = FromScreen(_mouse);
            var text = string.Format("{0:0.00}° {1:0.00}°", point.Latitude, point.Longitude);
            var size = TextRenderer.MeasureText(text, Font);
            TextRenderer.DrawText(g, text, Font, new Point(Width - size.Width - 8, Height - size.Height - 8), Color.Black);
        }
    }
}
