/*
 * Groups the angle-axis categories visible in the viewport into buckets of equal size, so a
 * subclass's GetBucket can return one value set per bucket. CalculateBuckets sets the first
 * bucket, the last bucket and the bucket size, and GetBucketInfo reports them with the model's
 * resolution.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System;
    using Infragistics.Portable;
    using Infragistics.Portable.Runtime;
    using Infragistics.Core.FastData;

    internal abstract class RadialBucketCalculator : IBucketizer
    {
        [Weak]
        protected RadialBaseView View { get; private set; }

        internal RadialBucketCalculator(RadialBaseView view)
        {
            View = view;
        }

        protected internal int FirstBucket { get; private set; }
        protected internal int LastBucket { get; private set; }
        protected internal int BucketSize { get; set; }

        public abstract double[] GetBucket(int index);

        public virtual double[] GetBucketWithoutUnknowns(int index)
        {
            return GetBucket(index);
        }

        public double GetErrorBucket(int index, IFastItemColumn<double> column)
        {
            return Double.NaN;
        }

        public void GetBucketInfo(out int firstBucket, out int lastBucket, out int bucketSize, out double resolution)
        {
            firstBucket = FirstBucket;
            lastBucket = LastBucket;
            bucketSize = BucketSize;
            resolution = View.RadialModel.Resolution;
        }

        protected internal void CalculateBuckets(double resolution)
        {
            Rect windowRect = View.WindowRect;
            Rect viewportRect = View.Viewport;

            CategoryAngleAxis axis = View.RadialModel.AngleAxis;
            // With nothing to show, only the size is reset to zero; the first and last bucket keep
            // their earlier values.
            if (windowRect.IsEmpty || viewportRect.IsEmpty || axis == null || View.RadialModel.FastItemsSource == null || View.RadialModel.FastItemsSource.Count == 0)
            {
                this.BucketSize = 0;
                return;
            }

            double begin = Math.Floor(axis.GetMinimumViewable(viewportRect, windowRect));
            double end = Math.Ceiling(axis.GetMaximumViewable(viewportRect, windowRect));

            // An inverted axis swaps the ends, so begin comes from the maximum viewable value.
            if (axis.IsInverted)
            {
                end = Math.Ceiling(axis.GetMinimumViewable(viewportRect, windowRect));
                begin = Math.Floor(axis.GetMaximumViewable(viewportRect, windowRect));
            }

            // End below begin means the visible arc wraps past the axis start, so end moves one
            // full lap of categories forward.
            if (end < begin)
            {
                end = axis.CachedItemsCount + end;
            }

            NumericRadiusAxis valueAxis = View.RadialModel.ValueAxis;
            double radiusScale = valueAxis != null ? valueAxis.ActualRadiusExtentScale : .75;
            // Circumference in pixels at the scaled radius: a 400 by 300 viewport with scale .75
            // gives 150 × .75 × 2π ≈ 706.9.
            double minExtent = Math.Min(viewportRect.Width, viewportRect.Height) * .5 * radiusScale * 2.0 * Math.PI;
            double temp = Math.Floor((end - begin + 1) * resolution / minExtent);
            // 100 visible categories at resolution 1 give floor(100 / 706.9) = 0, which is raised
            // to 1.
            BucketSize = (int)Math.Max(1.0, temp);
            // Starts one bucket before the visible range, but never below zero.
            FirstBucket = (int)Math.Max(0.0, Math.Floor(begin / this.BucketSize) - 1.0);
            LastBucket = (int)Math.Ceiling(end / this.BucketSize);
        }

        public virtual void CacheValues()
        {
        }

        public virtual void UnCacheValues()
        {
        }
    }
}
