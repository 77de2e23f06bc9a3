/*
 * Builds chart visual-data records for a rendered series, such as shapes, markers, pixels, pointer
 * tooltips and callouts. The series itself has already been drawn. ExportVisualData,
 * ExportStackedVisualData and CreateFragmentVisualData create the containers. The other methods
 * take a container as a plain object, cast it back to its concrete type and append records to its
 * lists, so a container must be created before anything is added to it. Passing an object of
 * another type throws InvalidCastException at the cast. The manager keeps no state of its own;
 * everything it produces lives in the objects passed in or returned.
 */
using System;
using System.Collections.Generic;                                 
using Infragistics.Portable;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of series and calls.
    /// </summary>
    internal class SeriesVisualDataManager : ISeriesVisualDataManager
    {
        #region ISeriesVisualDataManager Members

        /// <summary>
        /// visualData must be a container from ExportStackedVisualData, and fragmentVisualData a
        /// plain SeriesVisualData such as one from CreateFragmentVisualData; the fragment becomes
        /// one child of the stacked container, in the order of the calls.
        /// </summary>
        public void AddSubSeriesVisualData(object visualData, object fragmentVisualData)
        {
            var stacked = (StackedSeriesVisualData)visualData;
            var svd = (SeriesVisualData)fragmentVisualData;
            stacked.FragmentSeries.Add(svd);
        }

        /// <summary>
        /// Appends the source's shapes and markers to whatever the target already holds instead of
        /// replacing them. The pixel array is shared by reference, not copied, and its width and
        /// height are copied with it.
        /// </summary>
        public void CopyVisualData(object target, object source)
        {
            var sTarget = (SeriesVisualData)target;
            var sSource = (SeriesVisualData)source;

            foreach (var shape in sSource.Shapes)
            {
                sTarget.Shapes.Add(shape);
            }
            foreach (var marker in sSource.MarkerShapes)
            {
                sTarget.MarkerShapes.Add(marker);
            }
            // Unlike the lists, the pixel fields are overwritten, so a source with a null pixel
            // array leaves the target with none.
            sTarget.Pixels = sSource.Pixels;
            sTarget.PixelWidth = sSource.PixelWidth;
            sTarget.PixelHeight = sSource.PixelHeight;
        }

        /// <summary>
        /// Unlike ExportVisualData, the type and name come from the caller as given, and no opacity
        /// is set.
        /// </summary>
        public object CreateFragmentVisualData(Series series, Portable.Rect viewport, string typeName, string name)
        {
            // RectData is what the visual data uses.
            var svd = new SeriesVisualData {
                Viewport = RectData.FromRect(viewport),
                Type = typeName,
                Name = name,                
            };
            return svd;
        }

        /// <summary>
        /// Every marker in the series' marker view is converted with the series' cached template,
        /// so all markers of one series get the same MarkerType.
        /// </summary>
        public void ExportMarkerVisualData(MarkerSeries series, object visualData)
        {
            var svd = (SeriesVisualData)visualData;

            MarkerView view = series.MarkerView;

            view.DoToAllMarkers(m =>
            {
                // GetMarkerVisualData always returns a MarkerVisualData, so the as-cast below
                // never yields null.
                var mvd = GetMarkerVisualData(series, m, series.CachedActualMarkerTemplate);

                svd.MarkerShapes.Add(mvd as MarkerVisualData);
            });
        }

        /// <summary>
        /// Builds one marker record without attaching it to any container. The marker's canvas
        /// position is treated as its centre.
        /// </summary>
        public object GetMarkerVisualData(Series series, Marker m, Portable.Components.Data.DataTemplate markerTemplate)
        {
            // This is for markers that use a marker template and will have the appearance
            // and extent of the template rather than sized around the item being rendered.
            var mvd = new MarkerVisualData();
            var pad = new PrimitiveAppearanceData();

            mvd.X = m.CanvasLeft;
            mvd.Y = m.CanvasTop;
            // Bounds are centred on the position: for CanvasLeft 100 and ActualWidth 10, the box
            // starts at 95 and is 10 wide.
            mvd.Bounds = new RectData(
                m.CanvasLeft - m.ActualWidth / 2,
                m.CanvasTop - m.ActualHeight / 2,
                m.ActualWidth,
                m.ActualHeight);

            // Defaults to fully transparent fill and stroke, so markers without a usable data
            // context export with no visible colour.
            pad.Fill = ColorData.FromColor(Color.FromArgb(0,0,0,0));
            pad.Stroke = ColorData.FromColor(Color.FromArgb(0, 0, 0, 0));
            // An Index of -1 remains when the content is not a DataContext, the marker is hidden,
            // or the context has no item.
            mvd.Index = -1;

            mvd.ContentTemplate = m.ContentTemplate;

            // Only visible markers pick up brushes; hidden ones keep the transparent defaults set
            // above.
            if (m.Content != null && m.Content is DataContext && m.Visibility == Portable.Components.UI.Visibility.Visible)
            {
                var context = (DataContext)m.Content;
                pad.Fill = AppearanceHelper.FromBrush(context.ActualItemBrush);
                pad.FillExtended = AppearanceHelper.FromBrushExtended(context.ActualItemBrush);
                pad.Stroke = AppearanceHelper.FromBrush(context.Outline);
                pad.StrokeExtended = AppearanceHelper.FromBrushExtended(context.Outline);
                // Stroke thickness comes from the series, not from the marker.
                pad.StrokeThickness = series.Thickness;

                if (context.Item != null)
                {
                    // The index is the item's position in the series' fast items source.
                    mvd.Index = series.FastItemsSource.IndexOf(context.Item);
                }
            }

            pad.IsVisible = m.Visibility == Portable.Components.UI.Visibility.Visible;
            mvd.IsVisible = m.Visibility == Portable.Components.UI.Visibility.Visible;
            mvd.MarkerAppearance = pad;

            mvd.MarkerType = GetMarkerType(series, markerTemplate);
            return mvd;
        }

        /// <summary>
        /// Compares the template with == against each of the viewer's built-in marker templates in
        /// a fixed order, and the first match wins. A template that matches none of them gives
        /// "None".
        /// </summary>
        public string GetMarkerType(Series series, Portable.Components.Data.DataTemplate markerTemplate)
        {
            string markerType;
            if (markerTemplate == series.SeriesViewer.CircleMarkerTemplate)
            {
                markerType = "Circle";
            }
            else if (markerTemplate == series.SeriesViewer.DiamondMarkerTemplate)
            {
                markerType = "Diamond";
            }
            else if (markerTemplate == series.SeriesViewer.HexagonMarkerTemplate)
            {
                markerType = "Hexagon";
            }
            else if (markerTemplate == series.SeriesViewer.HexagramMarkerTemplate)
            {
                markerType = "Hexagram";
            }
            else if (markerTemplate == series.SeriesViewer.PentagonMarkerTemplate)
            {
                markerType = "Pentagon";
            }
            else if (markerTemplate == series.SeriesViewer.PentagramMarkerTemplate)
            {
                markerType = "Pentagram";
            }
            else if (markerTemplate == series.SeriesViewer.PyramidMarkerTemplate)
            {
                markerType = "Pyramid";
            }
            else if (markerTemplate == series.SeriesViewer.SquareMarkerTemplate)
            {
                markerType = "Square";
            }
            else if (markerTemplate == series.SeriesViewer.TetragramMarkerTemplate)
            {
                markerType = "Tetragram";
            }
            else if (markerTemplate == series.SeriesViewer.TriangleMarkerTemplate)
            {
                markerType = "Triangle";
            }
            else
            {
                markerType = "None";
            }
            return markerType;
        }

        /// <summary>
        /// Unlike GetMarkerVisualData, this takes any ContentControl and copies brushes whenever
        /// the content is a DataContext, even for hidden markers. It sets no extended brushes,
        /// stroke thickness or appearance visibility. Index is never set past -1, and the type
        /// comes from the control's own ContentTemplate.
        /// </summary>
        public void ExportMarkerVisualDataFromMarker(Series series, object visualData, Portable.Components.UI.ContentControl m)
        {
            // This is for markers that use a marker template and will have the appearance
            // and extent of the template rather than sized around the item being rendered.

            var svd = (SeriesVisualData)visualData;


            var mvd = new MarkerVisualData();
            var pad = new PrimitiveAppearanceData();

            mvd.X = m.CanvasLeft;
            mvd.Y = m.CanvasTop;
            mvd.Bounds = new RectData(
                m.CanvasLeft - m.ActualWidth / 2,
                m.CanvasTop - m.ActualHeight / 2,
                m.ActualWidth,
                m.ActualHeight);

            mvd.Index = -1;

            mvd.ContentTemplate = m.ContentTemplate;

            // Without a DataContext, the appearance keeps whatever defaults
            // PrimitiveAppearanceData has, rather than the transparent colours used elsewhere.
            if (m.Content is DataContext)
            {
                var context = (DataContext)m.Content;
                pad.Fill = AppearanceHelper.FromBrush(context.ActualItemBrush);
                pad.Stroke = AppearanceHelper.FromBrush(context.Outline);
            }
            mvd.IsVisible = m.Visibility == Portable.Components.UI.Visibility.Visible;
            mvd.MarkerAppearance = pad;

            // Same lookup as GetMarkerType, applied to the control's own template.
            if (m.ContentTemplate == series.SeriesViewer.CircleMarkerTemplate)
            {
                mvd.MarkerType = "Circle";
            }
            else if (m.ContentTemplate == series.SeriesViewer.DiamondMarkerTemplate)
            {
                mvd.MarkerType = "Diamond";
            }
            else if (m.ContentTemplate == series.SeriesViewer.HexagonMarkerTemplate)
            {
                mvd.MarkerType = "Hexagon";
            }
            else if (m.ContentTemplate == series.SeriesViewer.HexagramMarkerTemplate)
            {
                mvd.MarkerType = "Hexagram";
            }
            else if (m.ContentTemplate == series.SeriesViewer.PentagonMarkerTemplate)
            {
                mvd.MarkerType = "Pentagon";
            }
            else if (m.ContentTemplate == series.SeriesViewer.PentagramMarkerTemplate)
            {
                mvd.MarkerType = "Pentagram";
            }
            else if (m.ContentTemplate == series.SeriesViewer.PyramidMarkerTemplate)
            {
                mvd.MarkerType = "Pyramid";
            }
            else if (m.ContentTemplate == series.SeriesViewer.SquareMarkerTemplate)
            {
                mvd.MarkerType = "Square";
            }
            else if (m.ContentTemplate == series.SeriesViewer.TetragramMarkerTemplate)
            {
                mvd.MarkerType = "Tetragram";
            }
            else if (m.ContentTemplate == series.SeriesViewer.TriangleMarkerTemplate)
            {
                mvd.MarkerType = "Triangle";
            }
            else
            {
                mvd.MarkerType = "None";
            }

            // The record is appended directly to the container, rather than returned.
            svd.MarkerShapes.Add(mvd);
        }

        /// <summary>
        /// Wraps the path in a named record and appends it to Shapes, so shapes keep the order of
        /// the export calls. With no tags passed, params gives an empty array; the null check
        /// covers an explicit null.
        /// </summary>
        public void ExportPathData(object visualData, Path path, string name, params string[] tags)
        {
            var svd = (SeriesVisualData)visualData;
            var sPath = new PathVisualData(name, path);

            if (tags != null)
            {
                // Tags are added in the order given, and duplicates are kept.
                for (int i = 0; i < tags.Length; i++)
                {
                    sPath.Tags.Add(tags[i]);
                }
            }

            svd.Shapes.Add(sPath);
        }

        /// <summary>
        /// Same pattern as ExportPathData, for a polygon.
        /// </summary>
        public void ExportPolygonData(
            object visualData,
            Portable.Graphics.Shapes.Polygon polygon,
            string name,
            params string[] tags)
        {
            var svd = (SeriesVisualData)visualData;
            var sPolygon = new PolygonVisualData(name, polygon);
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    sPolygon.Tags.Add(tags[i]);
                }
            }

            svd.Shapes.Add(sPolygon);
        }

        /// <summary>
        /// Same pattern as ExportPathData, for a polyline.
        /// </summary>
        public void ExportPolylineData(object visualData, Polyline polyline, string name, params string[] tags)
        {
            var svd = (SeriesVisualData)visualData;
            var sPolyline = new PolyLineVisualData(name, polyline);
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    sPolyline.Tags.Add(tags[i]);
                }
            }

            svd.Shapes.Add(sPolyline);
        }

        /// <summary>
        /// Same pattern as ExportPathData, for a rectangle.
        /// </summary>
        public void ExportRectangleData(
            object visualData, 
            Rectangle rectangle, 
            string name, 
            params string[] tags)
        {
            var svd = (SeriesVisualData)visualData;
            var sRectangle = new RectangleVisualData(name, rectangle);
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    sRectangle.Tags.Add(tags[i]);
                }
            }

            svd.Shapes.Add(sRectangle);
        }

        /// <summary>
        /// The stacked container's Type is the series' raw class name, and it has no opacity. Its
        /// children are added later through AddSubSeriesVisualData.
        /// </summary>
        public object ExportStackedVisualData(Series series, Portable.Rect viewport)
        {
            var svd = new StackedSeriesVisualData
            {
                Viewport = RectData.FromRect(viewport),
                Type = series.GetType().Name,
                Name = series.Name
            };

            return svd;
        }

        /// <summary>
        /// The trend line is always named "trendLine" and tagged "Trend", so it can be told apart
        /// from the series' own polylines in Shapes.
        /// </summary>
        public void ExportTrendlineData(Series series, object visualData, Polyline trendPolyline)
        {
            var svd = (SeriesVisualData)visualData;
            var trendShape = new PolyLineVisualData("trendLine", trendPolyline);
            trendShape.Tags.Add("Trend");

            svd.Shapes.Add(trendShape);            
        }

        /// <summary>
        /// This is the main container for a series; the shape, marker and pixel export methods fill
        /// it afterwards.
        /// </summary>
        public object ExportVisualData(Series series, Portable.Rect viewport)
        {
            var svd = new SeriesVisualData
            {
                Viewport = RectData.FromRect(viewport),
                Type = SanitizeTypeName(series.GetType().Name),
                Name = series.Name,
                Opacity = series.Opacity
            };

            return svd;
        }

        /// <summary>
        /// The array is stored by reference, so later writes to the caller's array show up in the
        /// export.
        /// </summary>
        public void ExportSeriesPixelsData(object visualData, int[] pixels, int imageWidth, int imageHeight)
        {
            var svd = (SeriesVisualData)visualData;
            svd.Pixels = pixels;
            svd.PixelWidth= imageWidth;
            svd.PixelHeight=  imageHeight;
        }
        #endregion

        /// <summary>
        /// Returns the name unchanged, so the exported Type is the series' short class name.
        /// </summary>
        private string SanitizeTypeName(string name)
        {
            return name;
        }

        public void AddPointerTooltipData(object visualData, object tooltipVisualData, double offsetX, double offsetY, List<string> categoryNames)
        {
            // A null tooltip leaves the container untouched, and visualData is not even cast.
            if (tooltipVisualData == null)
            {
                return;
            }
            SeriesVisualData svd = (SeriesVisualData)visualData;
            PointerTooltipVisualData ptvd = (PointerTooltipVisualData)tooltipVisualData;
            ptvd.OffsetX = offsetX;
            ptvd.OffsetY = offsetY;
            // The category list is stored by reference, not copied.
            ptvd.CategoryNames = categoryNames;
            svd.PointerTooltips.Add(ptvd);
        }

        /// <summary>
        /// Packs the pointer fill, pointer outline, box and viewport into a tooltip record without
        /// attaching it. Pass the result to AddPointerTooltipData to add it to a series.
        /// </summary>
        public object ExportPointerTooltipData(
            Polygon pointerShape, 
            Polyline pointerOutlineShape, 
            Rectangle lastRectangle,
            Portable.Rect viewport)
        {
            var ptvd = new PointerTooltipVisualData
                {
                    PointerFillShape = new PolygonVisualData("fillShape", pointerShape),
                    PointerOutlineShape = new PolyLineVisualData("outlineShape", pointerOutlineShape),
                    BoxShape = new RectangleVisualData("boxShape", lastRectangle),
                    Viewport = RectData.FromRect(viewport)
                };

            return ptvd;
        }

        /// <summary>
        /// The container arrives as a plain object and is cast only at the end, when the callout is
        /// appended to CalloutShapes.
        /// </summary>
        public void ExportCalloutData(double left, double top, double marginLeft, double marginTop, object svd, Rectangle calloutBackgrond, 
            Portable.Components.UI.Controls.TextBlock calloutText, Portable.FontInfo font, Line calloutLeaderLine, string name, string[] tags)
        {
            CalloutVisualData calloutData = new CalloutVisualData();

            calloutData.Left = left;
            calloutData.Top = top;
            calloutData.MarginLeft = marginLeft;
            calloutData.MarginTop = marginTop;
            calloutData.Background = new RectangleVisualData("calloutBackground", calloutBackgrond);

            // The text block is converted together with the given font.
            calloutData.Text = AppearanceHelper.FromTextElement(calloutText, font);
            calloutData.Line = new LineVisualData("calloutLeaderLine", calloutLeaderLine);

            ((SeriesVisualData)svd).CalloutShapes.Add(calloutData);
        }
    }
}
