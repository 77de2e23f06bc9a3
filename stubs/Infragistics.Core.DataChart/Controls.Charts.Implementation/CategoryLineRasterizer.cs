// Stand-in: CategoryLineRasterizer of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class CategoryLineRasterizer
    {
        internal void RasterizePolylinePaths(Infragistics.Portable.Graphics.Shapes.Path p0, Infragistics.Portable.Graphics.Shapes.Path p1, Infragistics.Portable.Graphics.Shapes.Path p2, int count, System.Collections.Generic.List<double[]> buckets, bool useX0AsX1, Infragistics.Controls.Charts.Implementation.UnknownValuePlotting unknownValuePlotting, Infragistics.Portable.Clipper clipper, int bucketSize, double resolution) { }
        public bool IsSortingAxis { get; set; }
        public void RasterizePolygonPaths(Infragistics.Portable.Graphics.Shapes.Path p0, Infragistics.Portable.Graphics.Shapes.Path p1, Infragistics.Portable.Graphics.Shapes.Path p2, Infragistics.Portable.Graphics.Shapes.Path p3, int count, System.Collections.Generic.List<double[]> buckets, bool useX0AsX1, int bucketSize, double resolution, System.Action<Infragistics.Portable.PointCollection, Infragistics.Portable.PointCollection, Infragistics.Portable.PointCollection, Infragistics.Portable.PointCollection, bool> terminatePolygon, Infragistics.Controls.Charts.Implementation.UnknownValuePlotting unknownValuePlotting, Infragistics.Portable.Clipper clipper) { }
    }
}
