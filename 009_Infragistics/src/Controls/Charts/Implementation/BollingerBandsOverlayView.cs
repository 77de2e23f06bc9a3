/*
 * Draws a three-line band overlay on a financial chart as a filled polygon plus three polylines,
 * built from per-index coordinate functions. The view passes itself to its bucket calculator.
 * RenderBands appends flattened points to the shapes, ClearRendering empties them, and both mark
 * the view dirty so it is redrawn. RenderOverride draws either the visible shapes or wider
 * hit-test copies prepared in SetupHitAppearanceOverride. ExportViewShapes publishes the four
 * shapes under named tags for visual-data export.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    	using System;

    internal class BollingerBandsOverlayView : FinancialSeriesView
    {
            [Portable.Runtime.Weak]
            protected internal BollingerBandsOverlay BollingerBandsOverlayModel { get; set; }

            internal BollingerBandsOverlayView( BollingerBandsOverlay model) : base(model)
            {
                BollingerBandsOverlayModel = model;
            }

            public override void OnInit()
            {
                base.OnInit();
                // Thumbnail views keep whatever badge type the model already has; only full views
                // switch the legend badge to a rectangle.
                if (!this.IsThumbnailView)
                {
                    Model.DefaultLegendItemBadgeTemplateType = Core.Controls.Charts.StandardLegendBadges.Rectangle;
                }
            }

            protected override FinancialBucketCalculator CreateBucketCalculator()
            {
                // The calculator is given this view, so it can reach the view's members.
                return new BollingerBandsBucketCalculator(this);
            }


            /// <summary>
            /// Appends points and never clears, so ClearRendering must run first or new points
            /// stack onto the previous pass's shapes. count bounds the indices, px and nx map an
            /// index to an x coordinate, and y0, y1 and y2 give the y of each line. Each curve is
            /// flattened separately at Model.Resolution, so the three lines can keep different
            /// index sets.
            /// </summary>
            internal void RenderBands ( int count, Func<int,double> px, Func<int,double> nx, Func<int,double> y0, Func<int,double> y1, Func<int,double> y2 )
            {
                // fill band

                foreach( int i in Infragistics.Portable.Flattener.Flatten(count, px, y0, this.Model.Resolution) )
                {
                    // The polygon's first edge follows y0 with px, and the same points also form
                    // the y0 line.
                    polygon.Points.Add(new Portable.Point(px(i), y0(i)));
                    polyline0.Points.Add(new Portable.Point(px(i), y0(i)));
                }

                foreach( int i in Infragistics.Portable.Flattener.Flatten(count, px, y1, this.Model.Resolution) )
                {
                    polyline1.Points.Add(new Portable.Point(px(i), y1(i)));
                }

                foreach( int i in Infragistics.Portable.Flattener.Flatten(count, nx, y2, this.Model.Resolution) )
                {
                    // The y2 points are appended after the y0 edge and traced with nx instead of
                    // px, so the polygon closes across both edges and its outline order depends on
                    // nx; y1 never enters the fill.
                    polygon.Points.Add(new Portable.Point(nx(i), y2(i)));
                    polyline2.Points.Add(new Portable.Point(nx(i), y2(i)));
                }

                this.MakeDirty();
            }

            internal void ClearRendering ()
            {
                // Resets the shapes before the next RenderBands pass, which only appends.
                this.polygon.Points.Clear();
                this.polyline0.Points.Clear();
                this.polyline1.Points.Clear();
                this.polyline2.Points.Clear();
                this.MakeDirty();
            }

            /// <summary>
            /// Fill between the y0 and y2 edges; polyline0, polyline1 and polyline2 hold the y0, y1
            /// and y2 lines.
            /// </summary>
            private Portable.Graphics.Shapes.Polygon polygon         = new Portable.Graphics.Shapes.Polygon();
            private Portable.Graphics.Shapes.Polyline polyline0      = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline polyline1      = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline polyline2      = new Portable.Graphics.Shapes.Polyline();

            public Portable.Graphics.Shapes.Polygon FillArea         { get { return polygon;    } }
            public Portable.Graphics.Shapes.Polyline Line0     { get { return polyline0; } }
            public Portable.Graphics.Shapes.Polyline Line1     { get { return polyline1; } }
            public Portable.Graphics.Shapes.Polyline Line2     { get { return polyline2; } }

            /// <summary>
            /// Hit-test counterparts of the visible shapes, drawn only when RenderOverride runs in
            /// a hit context.
            /// </summary>
            private Portable.Graphics.Shapes.Polygon _hitPolygon0    = new Portable.Graphics.Shapes.Polygon();
            private Portable.Graphics.Shapes.Polyline _hitPolyline0 = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline _hitPolyline1 = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline _hitPolyline2 = new Portable.Graphics.Shapes.Polyline();
            
            protected override void SetupHitAppearanceOverride()
            {
                base.SetupHitAppearanceOverride();

                // The hit shapes take the visible shapes' Points, so they trace the same geometry
                // as the last RenderBands pass.
                this._hitPolygon0.Points                = this.polygon.Points;

                this._hitPolyline0.Points               = this.polyline0.Points;
                this._hitPolyline1.Points               = this.polyline1.Points;
                this._hitPolyline2.Points               = this.polyline2.Points;

                Portable.Graphics.Media.Brush hitBrush   = this.GetHitBrush();

                this._hitPolygon0.Fill = hitBrush;
                // Full opacity draws the hit fill with the hit brush unblended.
                this._hitPolygon0.Opacity = 1.0;

                this._hitPolyline0.Stroke = hitBrush; 
                // Hit strokes are 3 units wider than the visible line, so a Thickness of 2 gives a
                // 5-unit hit target around each line.
                this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3;

                this._hitPolyline1.Stroke = hitBrush; 
                this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3;

                this._hitPolyline2.Stroke = hitBrush;
                this._hitPolyline2.StrokeThickness = this.Model.Thickness + 3;
            }

            protected override void RenderOverride(Portable.RenderingContext context, bool isHitContext)
            {
                base.RenderOverride(context, isHitContext);

                // Nothing is drawn when the context says not to render, though the base rendering
                // above still runs.
                if ( context.ShouldRender )
                {
                    if ( isHitContext )
                    {
                        // The polygon is drawn before the lines in both branches, so the lines sit
                        // on top of the fill.
                        context.RenderPolygon(this._hitPolygon0);

                        context.RenderPolyline(this._hitPolyline0);
                        context.RenderPolyline(this._hitPolyline1);
                        context.RenderPolyline(this._hitPolyline2);
                    }
                    else
                    {
                        context.RenderPolygon(this.polygon);

                        context.RenderPolyline(this.polyline0);
                        context.RenderPolyline(this.polyline1);
                        context.RenderPolyline(this.polyline2);
                    }
                }
            }           


            protected internal override void ExportViewShapes( object svd )
            {
                base.ExportViewShapes(svd);

                // Each shape is exported under a name and tags; the y0 line is tagged both Lower
                // and Main, while the fill, central and top lines carry one tag each.
                this.Model.SeriesVisualDataManager.ExportPolygonData(svd, this.polygon, "FillShape", new string[]{"Fill"} );
                this.Model.SeriesVisualDataManager.ExportPolylineData(svd, this.polyline0, "BottomLine", new string[]{"Lower", "Main"} );
                this.Model.SeriesVisualDataManager.ExportPolylineData(svd, this.polyline1, "CentralLine", new string[]{"Central"} );
                this.Model.SeriesVisualDataManager.ExportPolylineData(svd, this.polyline2, "TopLine", new string[]{ "Upper" } );
            }
    }
}
