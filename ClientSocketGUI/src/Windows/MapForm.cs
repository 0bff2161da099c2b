/*
 * Shows a map dialog where the user draws a polygon or polyline and gets its vertices as
 * coordinate text. MapEditor edit events go to OnMapItemEditing, which dispatches by item type. An
 * edit is cancelled when its first vertex is not on a map object. Otherwise
 * MapUtils.RemovePreviousPathIfExist is called and the text box is rebuilt from the shape's
 * points. The box stays read-only except while code writes to it, and the buttons either return
 * its text, cancel, or clear both text and drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientSocketGUI.Utils;
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using ScintillaNET;
using static AbstractParser.Extensions.IEnumerableExtensions;

namespace ClientSocketGUI.Windows
{
    public partial class MapForm : XtraForm
    {
        /// <summary>
        /// Set only by the insert button; closing any other way leaves it null.
        /// </summary>
        public string ReturnValue { get; private set; }

        public MapForm()
        {
            // Must run first: the setup calls below use the controls it creates.
            InitializeComponent();
            SetMapEditor();
            SetMainRichTextEdit();
        }

        private void SetMainRichTextEdit()
        {
            // Index 32 is Scintilla's default style, so this sets the base font size of the
            // coordinate text.
            MapCoordinatesRichTextEdit.Styles[32].Size = 18;
        }

        private void SetMapEditor()
        {
            var polygonColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.ColorMapPolygon);
            var hintColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.ColorMapHint);

            MainMapControl.MapEditor.MapItemCreating += OnMapItemCreating;
            MainMapControl.MapEditor.MapItemEditing += OnMapItemEditing;

            // Alpha 100 of 255 makes drawn shapes translucent, so the map beneath stays visible;
            // the outline uses the same color, opaque.
            MainMapControl.MapEditor.ActiveLayer.ItemStyle.Fill = System.Drawing.Color.FromArgb(100, polygonColor);
            MainMapControl.MapEditor.ActiveLayer.ItemStyle.Stroke = polygonColor;

            toolTipController.Appearance.ForeColor = hintColor;
        }

        private void OnMapItemCreating(object sender, MapItemCreatingEventArgs e)
        {
            toolTipController.ShowHint("Чтобы закончить рисование необходимо сделать двойной клик на последней точке"); 
        }

        private void OnMapItemEditing(object sender, MapItemEditingEventArgs e)
        {
            // MapPath is tested first and returns, so the polyline handler runs only for items
            // that are not MapPath.
            var eitem = (EditableItemHitInfo)e.AdditionalInfo;
            
            if (eitem.Item is MapPath polygon)
            {
                OnPolygonEditing(e, polygon);
                return;
            }

            if (eitem.Item is MapPolyline polyline)
            {
                OnPolylineEditing(e, polyline);
            }
        }

        private void OnPolygonEditing(MapItemEditingEventArgs e, MapPath mapPathItem)
        {
            var eitem = (EditableItemHitInfo)e.AdditionalInfo;
            // Only the first contour is read; the first point is its starting vertex.
            var contour = (eitem.Item.GetContours() as List<ContourInfo>)[0];
            var firstPoint = contour.Points.First();

            // Hit-test at the first vertex: if it touches no map object, the edit is cancelled and
            // the text is left unchanged.
            var info = MainMapControl.CalcHitInfo(firstPoint);
            if (info.HitObjects.Length == 0)
            {
                e.Result = MapEditActionResult.Cancel;
                return;
            }

            MapUtils.RemovePreviousPathIfExist(mapPathItem);
            CreateCoordinateText(eitem);
        }

        private void OnPolylineEditing(MapItemEditingEventArgs e, MapPolyline mapPathItem)
        {
            var eitem = (EditableItemHitInfo)e.AdditionalInfo;
            var contour = (eitem.Item.GetContours() as List<ContourInfo>)[0];
            var firstPoint = contour.Points.First();

            var info = MainMapControl.CalcHitInfo(firstPoint);
            // Polylines are also rejected when the only object under the first vertex is a
            // polyline.
            if (info.HitObjects.Length == 0 ||
                (info.HitObjects.Length == 1 && info.HitObjects.FirstOrDefault() is MapPolyline))
            {
                e.Result = MapEditActionResult.Cancel;
                return;
            }

            MapUtils.RemovePreviousPathIfExist(mapPathItem);
            CreateCoordinateText(eitem, true);
        }

        private void CreateCoordinateText(EditableItemHitInfo info, bool isPolyline = false)
        {
            var contour = (info.Item.GetContours() as List<ContourInfo>)[0];
            // Points are reversed and numbered from 0; index 0 makes UpdateText start the text
            // afresh.
            var points = contour.Points.Reverse().WithIndex().ToList();
            foreach (var (coordinatePoint, index) in points)
            {
                var longitudeText = MapUtils.GetLongitudeCoordinateText(coordinatePoint.GetX());
                var latitudeText = MapUtils.GetLatitudeCoordinateText(coordinatePoint.GetY());
                var coordinateText = MapUtils.GetCoordinateText(longitudeText, latitudeText);

                UpdateText(coordinateText, index, isPolyline);
            }

            // Polygons of three or more points repeat the first listed point at index
            // points.Count, closing the ring; with 4 points the closing point gets index 4.
            if (points.Count > 2 && !isPolyline)
            {
                var (centerCoordinate, _) = points.First();

                var longitudeText = MapUtils.GetLongitudeCoordinateText(centerCoordinate.GetX());
                var latitudeText = MapUtils.GetLatitudeCoordinateText(centerCoordinate.GetY());
                var coordinateText = MapUtils.GetCoordinateText(longitudeText, latitudeText);

                UpdateText(coordinateText, points.Count, false);
            }
        }

        /// <summary>
        /// Joins points into lines of three. A polygon A..E gives "WI A - B - C\n - D - E - A"; a
        /// polyline has no "WI " prefix.
        /// </summary>
        private void UpdateText(string coordinateText, int index, bool isPolyline = false)
        {
            // The box is read-only to the user, so it is unlocked only around each write.
            MapCoordinatesRichTextEdit.ReadOnly = false;

            if (index == 0)
            {
                if (isPolyline)
                {
                    MapCoordinatesRichTextEdit.Text = string.Empty;
                }
                else if (!isPolyline)
                {
                    MapCoordinatesRichTextEdit.Text = "WI ";
                }
            }
            else if (index > 0 && index % 3 == 0)
            {
                MapCoordinatesRichTextEdit.Text += "\n - ";
            }
            else
            {
                MapCoordinatesRichTextEdit.Text += " - ";
            }

            MapCoordinatesRichTextEdit.Text += coordinateText;
            MapCoordinatesRichTextEdit.ReadOnly = true;
        }

        private void InsertInMessageSimpleButton_Click(object sender, EventArgs e)
        {
            // DialogResult and ReturnValue are set before Close so the caller of ShowDialog can
            // read both.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            ReturnValue = MapCoordinatesRichTextEdit.Text;

            Close();
        }

        private void CancelInsertSimpleButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            Close();
        }

        private void ClearTextSimpleButton_Click(object sender, EventArgs e)
        {
            MapCoordinatesRichTextEdit.ReadOnly = false;

            MapCoordinatesRichTextEdit.Text = string.Empty;

            MapCoordinatesRichTextEdit.ReadOnly = true;

            // Also removes the editor's active items, so the drawn shape disappears with its text.
            MainMapControl.MapEditor.RemoveItems(MainMapControl.MapEditor.ActiveItems);
        }
    }
}
