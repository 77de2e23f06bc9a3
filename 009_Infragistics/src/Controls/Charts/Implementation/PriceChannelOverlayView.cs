/*
 * Draws a two-edge channel overlay on a financial chart as a filled polygon plus two polylines,
 * built from per-index coordinate functions. The view passes itself to its bucket calculator.
 * RenderChannel appends flattened points to the shapes, ClearRendering empties them, and each
 * marks the view dirty. RenderOverride draws either the visible shapes or wider hit-test copies
 * set up in SetupHitAppearanceOverride, and ExportViewShapes publishes the three shapes under
 * named tags.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System;


    internal class PriceChannelOverlayView : FinancialSeriesView
    {
            [Portable.Runtime.Weak]
            protected internal PriceChannelOverlay PriceChannelOverlayModel { get; set; }

            internal PriceChannelOverlayView( PriceChannelOverlay model) : base(model)
            {
                PriceChannelOverlayModel = model;
            }

            public override void OnInit()
            {
                base.OnInit();
                // Thumbnail views keep their existing badge type; only full views switch the
                // legend badge to a rectangle.
                if (!this.IsThumbnailView)
                {
                    Model.DefaultLegendItemBadgeTemplateType = Core.Controls.Charts.StandardLegendBadges.Rectangle;
                }
            }

            protected override FinancialBucketCalculator CreateBucketCalculator()
            {
                return new PriceChannelBucketCalculator(this);
            }


            /// <summary>
            /// Fill between the y0 and y1 edges; polyline0 and polyline1 hold those edges as lines.
            /// </summary>
            private Portable.Graphics.Shapes.Polygon polygon = new Portable.Graphics.Shapes.Polygon();
            private Portable.Graphics.Shapes.Polyline polyline0 = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline polyline1 = new Portable.Graphics.Shapes.Polyline();


            internal void ClearRendering ()
            {
                // Resets the shapes; RenderChannel only appends, so this runs before each new pass
                // or points accumulate.
                this.polygon.Points.Clear();
                this.polyline0.Points.Clear();
                this.polyline1.Points.Clear();
                this.MakeDirty();
            }

            /// <summary>
            /// count bounds the indices, px gives x for the y0 edge and nx gives x for the y1 edge.
            /// Each edge is flattened on its own at Model.Resolution, so the two edges may keep
            /// different index sets.
            /// </summary>
            internal void RenderChannel( int count, Func<int,double> px, Func<int,double> nx, Func<int,double> y0, Func<int,double> y1 )
            {
                // fill channel

                foreach( int i in Infragistics.Portable.Flattener.Flatten(count, px, y0, this.Model.Resolution) )
                {
                    // The polygon starts along the y0 edge, and the same points form the y0 line.
                    polygon.Points.Add(new Portable.Point(px(i), y0(i)));
                    polyline0.Points.Add(new Portable.Point(px(i), y0(i)));
                }

                foreach( int i in Infragistics.Portable.Flattener.Flatten(count, nx, y1, this.Model.Resolution) )
                {
                    // The y1 points follow the y0 edge in the polygon and are traced with nx, so
                    // the fill closes across both edges and its outline order depends on nx.
                    polygon.Points.Add(new Portable.Point(nx(i), y1(i)));
                    polyline1.Points.Add(new Portable.Point(nx(i), y1(i)));
                }

                this.MakeDirty();
            }

            public Portable.Graphics.Shapes.Polygon FillArea   { get { return polygon;    } }
            public Portable.Graphics.Shapes.Polyline Line0     { get { return polyline0; } }
            public Portable.Graphics.Shapes.Polyline Line1     { get { return polyline1; } }

            private Portable.Graphics.Shapes.Polygon _hitPolygon0    = new Portable.Graphics.Shapes.Polygon();
            private Portable.Graphics.Shapes.Polyline _hitPolyline0 = new Portable.Graphics.Shapes.Polyline();
            private Portable.Graphics.Shapes.Polyline _hitPolyline1 = new Portable.Graphics.Shapes.Polyline();
            
            protected override void SetupHitAppearanceOverride()
            {
                base.SetupHitAppearanceOverride();

                // The hit shapes take the visible shapes' Points, matching the last RenderChannel
                // geometry.
                this._hitPolygon0.Points                = this.polygon.Points;
                this._hitPolyline0.Points               = this.polyline0.Points;
                this._hitPolyline1.Points               = this.polyline1.Points;

                Portable.Graphics.Media.Brush hitBrush   = this.GetHitBrush();

                this._hitPolygon0.Fill = hitBrush;
                // Full opacity draws the hit fill with the hit brush unblended.
                this._hitPolygon0.Opacity = 1.0;

                this._hitPolyline0.Stroke = hitBrush; 
                // Hit strokes are 3 units wider than Thickness, so a Thickness of 1 gives a 4-unit
                // hit target.
                this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3;

                this._hitPolyline1.Stroke = hitBrush; 
                this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3;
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
                        // Fill first and lines after in both branches, so the edges draw over the
                        // fill.
                        context.RenderPolygon(this._hitPolygon0);

                        context.RenderPolyline(this._hitPolyline0);
                        context.RenderPolyline(this._hitPolyline1);
                    }
                    else
                    {
                        context.RenderPolygon(this.polygon);

                        context.RenderPolyline(this.polyline0);
                        context.RenderPolyline(this.polyline1);
                    }
                }
            }           

            protected internal override void ExportViewShapes( object svd )
            {
                base.ExportViewShapes(svd);

                // The names here are lowercase fill, bottom and top, and the y0 line carries both
                // the Lower and Main tags.
                this.Model.SeriesVisualDataManager.ExportPolygonData(svd, this.polygon, "fill", new string[]{"Fill"} );
                this.Model.SeriesVisualDataManager.ExportPolylineData(svd, this.polyline0, "bottom", new string[]{"Lower", "Main"} );
                this.Model.SeriesVisualDataManager.ExportPolylineData(svd, this.polyline1, "top", new string[]{ "Upper" } );
            }
    }
}
