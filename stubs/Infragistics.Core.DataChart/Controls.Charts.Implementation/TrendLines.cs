// Stand-in: the trend line managers of the chart engine: the trend's values (an average column or fit
// coefficients), its points reduced to the resolution and clipped, and the polyline that shows them.
using System;
using System.Collections.Generic;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract class TrendLineManagerBase<T> : ITrendLineManager
    {
        protected TrendLineManagerBase()
        {
            this.TrendColumn = new List<T>();
            this.TrendPolyline = new Polyline();
        }

        public IList<T> TrendColumn { get; set; }
        public double[] TrendCoefficients { get; set; }
        public Polyline TrendPolyline { get; private set; }
        internal Canvas RootCanvas { get; private set; }
        internal Series Owner { get; private set; }
        public abstract TrendLineManagerType ManagerType { get; }

        internal static bool IsFit(TrendLineType type)
        {
            switch (type)
            {
                case TrendLineType.LinearFit:
                case TrendLineType.QuadraticFit:
                case TrendLineType.CubicFit:
                case TrendLineType.QuarticFit:
                case TrendLineType.QuinticFit:
                case TrendLineType.LogarithmicFit:
                case TrendLineType.ExponentialFit:
                case TrendLineType.PowerLawFit:
                    return true;
            }
            return false;
        }

        internal static bool IsAverage(TrendLineType type)
        {
            switch (type)
            {
                case TrendLineType.SimpleAverage:
                case TrendLineType.ExponentialAverage:
                case TrendLineType.ModifiedAverage:
                case TrendLineType.CumulativeAverage:
                case TrendLineType.WeightedAverage:
                    return true;
            }
            return false;
        }

        /// <summary>Keeps the points inside the viewport at the resolution; through the clipper when one is given.</summary>
        internal void FlattenTrendLine(List<Point> points, TrendResolutionParams p, List<Point> flattenedPoints, Clipper clipper = null)
        {
            foreach (int i in Flattener.Flatten(points.Count, i => points[i].X, i => points[i].Y, p.Resolution))
            {
                if (clipper != null)
                    clipper.Add(points[i]);
                else
                    flattenedPoints.Add(points[i]);
            }
        }

        public void RasterizeTrendLine(List<Point> trendPoints) { this.RasterizeTrendLine(trendPoints, null); }

        public void RasterizeTrendLine(List<Point> trendPoints, Clipper clipper)
        {
            this.TrendPolyline.Points.Clear();
            foreach (var point in trendPoints)
                this.TrendPolyline.Points.Add(point);
        }

        public void AttachPolyLine(Canvas rootCanvas, Series owner)
        {
            this.RootCanvas = rootCanvas;
            this.Owner = owner;
        }

        public void Detach()
        {
            this.RootCanvas = null;
            this.Owner = null;
        }

        public void ClearPoints() { this.TrendPolyline.Points.Clear(); }

        public void Reset()
        {
            this.TrendCoefficients = null;
            this.TrendColumn.Clear();
            this.ClearPoints();
        }

        /// <summary>Changed data invalidates the trend.</summary>
        public void DataUpdated(FastItemsSourceEventAction action, int position, int count, string propertyName) { this.Reset(); }

        /// <summary>The trend settings make the trend be worked out again.</summary>
        public bool PropertyUpdated(object sender, string propertyName, object oldValue, object newValue)
        {
            switch (propertyName)
            {
                case "TrendLineType":
                case "TrendLinePeriod":
                    this.Reset();
                    return true;
                case "TrendLineBrush":
                case "TrendLineThickness":
                case "TrendLineDashArray":
                    return true;
            }
            return false;
        }
    }

    internal abstract class CategoryTrendLineManagerBase : TrendLineManagerBase<double>
    {
        public abstract void PrepareLineCore(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> valueColumn, int period, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, TrendResolutionParams trendResolutionParams);
    }

    /// <summary>The trend of a series on a plain category axis: x is the item index.</summary>
    internal class CategoryTrendLineManager : CategoryTrendLineManagerBase
    {
        public override TrendLineManagerType ManagerType { get { return TrendLineManagerType.Category; } }

        public override void PrepareLineCore(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> valueColumn, int period, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, TrendResolutionParams trendResolutionParams)
        {
            var points = new List<Point>();
            if (trendLineType == TrendLineType.None)
            {
                this.TrendCoefficients = null;
                this.TrendColumn.Clear();
                return;
            }
            if (IsFit(trendLineType))
            {
                this.TrendColumn.Clear();
                this.TrendCoefficients = TrendFitCalculator.CalculateFit(points, trendLineType, trendResolutionParams, this.TrendCoefficients, valueColumn.Count, x => x + 1, i => valueColumn[i], x => GetScaledXValue(x - 1), GetScaledYValue, 1, valueColumn.Count);
            }
            if (IsAverage(trendLineType))
            {
                this.TrendCoefficients = null;
                TrendAverageCalculator.CalculateSingleValueAverage(trendLineType, this.TrendColumn, valueColumn, period);
                for (int i = trendResolutionParams.FirstBucket; i <= trendResolutionParams.LastBucket; ++i)
                {
                    int j = i * trendResolutionParams.BucketSize;
                    if (j >= 0 && j < this.TrendColumn.Count)
                        points.Add(new Point(GetScaledXValue(j) + trendResolutionParams.Offset, GetScaledYValue(this.TrendColumn[j])));
                }
            }
            this.FlattenTrendLine(points, trendResolutionParams, flattenedPoints);
        }
    }
}
