using Infragistics.Core.FastData;
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Bucket calculator for anchored plots with a scale, such as scatter and bubble. 
	/// Knows how to take a bucket of points and find the min max value as well as getting the center of the value range.
	/// </summary>
	internal class AnchoredRadialBucketCalculator : RadialBucketCalculator
	{
		[Weak]
		private AnchoredRadialSeriesView AnchoredView
		{
			get;
			set;
		}

		public AnchoredRadialBucketCalculator(AnchoredRadialSeriesView view) : base(view)
		{
			this.AnchoredView = view;
		}

		/// <summary>
		/// Returns [centre index, min, max] for the bucket. Both ends are clamped to the last item,
		/// so a bucket past the end collapses onto it. For example, with BucketSize 4 and 10
		/// values, bucket 2 covers 8..9 and gives centre 8.5.
		/// </summary>
		public override double[] GetBucket(int bucket)
		{
			IFastItemColumn<double> valuesColumn = this.AnchoredView.AnchoredRadialModel.ValueColumn;

			int start = (int)Math.Min(bucket * this.BucketSize, valuesColumn.Count - 1);
			int end = (int)Math.Min(start + this.BucketSize - 1, valuesColumn.Count - 1);


			double min = double.NaN;
			double max = double.NaN;


			for (int i = start; i <= end; i++)
			{
				double value = valuesColumn[i];
				// The first value always seeds min and max, even when it is NaN. A NaN seed is
				// then replaced by the next value. Once min is a number, later NaN values are
				// skipped.
				if (!double.IsNaN(min))
				{
					if (!double.IsNaN(value))
					{
						min = Math.Min(min, value);
						max = Math.Max(max, value);
					}
				}
				else
				{
					min = value;
					max = value;
				}
			}

			if (!double.IsNaN(min))
			{
				// Both branches give the same centre. Without any number, min and max are NaN.
				return new double[] { 0.5*(start+end), min, max };
			}
			else
			{
				return new double[] { 0.5*(start+end), double.NaN, double.NaN };
			}
		}
	}
}
