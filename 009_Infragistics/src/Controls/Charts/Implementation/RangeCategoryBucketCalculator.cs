/*
 * Reduces a range series into buckets of BucketSize consecutive items. Each bucket gives its
 * center index and the smallest and largest of the low and high values across those items. Only as
 * many items as both columns hold are counted. GetBucket skips NaN values, while
 * GetBucketWithoutUnknowns makes no NaN checks and seeds its range from double.MaxValue and
 * double.MinValue. A bucket with no usable items comes back as three NaNs.
 */
using System;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Core.FastData;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class RangeCategoryBucketCalculator : CategoryBucketCalculator
	{
		[Weak]
		internal RangeCategorySeriesView RangeView { get; set; }

		internal RangeCategoryBucketCalculator(RangeCategorySeriesView view)
			: base(view)
		{
			this.RangeView = view;
		}

		internal override double[] GetBucketWithoutUnknowns(
			int bucket)
		{
			bool inverted = false;
			RangeCategorySeries model = this.View.CategoryModel as RangeCategorySeries;
			IFastItemColumn<double> lowColumn = model.LowColumn;
			IFastItemColumn<double> highColumn = model.HighColumn;
			int lowcount = model.LowColumn != null ? model.LowColumn.Count : 0;
			int highcount = model.HighColumn != null ? model.HighColumn.Count : 0;
			int count = Math.Min(lowcount, highcount);
			// Example: with BucketSize 3, bucket 2 covers indices 6 to 8. If only 7 items are
			// paired, lastIndex is clipped to 6, and the returned center is 0.5 * (6 + 6) = 6.
			int index = bucket * this.BucketSize;
			int lastIndex = Math.Min(index + this.BucketSize - 1, count - 1);
			double minimum = double.MaxValue;
			double maximum = double.MinValue;
			bool first = true;
			double low = 0;
			double high = 0;
			for (int i = index; i <= lastIndex; i++)
			{
				low = lowColumn[i];
				high = highColumn[i];
				double min, max;
				// Each item's low and high may come in either order. For low 5 and high 2, min is
				// 2 and max is 5.
				if (low < high)
				{
					min = low;
					max = high;
				}
				else
				{
					max = low;
					min = high;
				}
				if (!first)
				{
					minimum = minimum < min
						? minimum
						: min;
					maximum = maximum > min
						? maximum
						: min;
					minimum = minimum < max
						? minimum
						: max;
					maximum = maximum > max
						? maximum
						: max;
				}
				else
				{
					minimum = Math.Min(minimum, min);
					maximum = Math.Max(maximum, min);
					maximum = Math.Max(maximum, max);
					minimum = Math.Min(minimum, max);
					first = false;
				}
			}

			if (inverted && high < low)
			{
				double temp = minimum;
				minimum = maximum;
				maximum = temp;
			}

			// first stays true only when the loop never ran, for example when the bucket starts
			// past the last paired item.
			if (!first)
			{
				return new double[] { 0.5 * (index + lastIndex), minimum, maximum };
			}
			return new double[] { double.NaN, double.NaN, double.NaN };
		}

		/// <summary>
		/// Same bucket layout as GetBucketWithoutUnknowns, but the range starts as NaN and NaN
		/// values are skipped.
		/// </summary>
		internal override double[] GetBucket(
			int bucket)
		{
			bool inverted = false;
			RangeCategorySeries model = this.View.CategoryModel as RangeCategorySeries;
			IFastItemColumn<double> lowColumn = model.LowColumn;
			IFastItemColumn<double> highColumn = model.HighColumn;
			int lowcount = model.LowColumn != null ? model.LowColumn.Count : 0;
			int highcount = model.HighColumn != null ? model.HighColumn.Count : 0;
			int count = Math.Min(lowcount, highcount);
			int index = bucket * this.BucketSize;
			int lastIndex = Math.Min(index + this.BucketSize - 1, count - 1);
			double minimum = double.NaN;
			double maximum = double.NaN;
			bool first = true;
			double low = 0;
			double high = 0;
			for (int i = index; i <= lastIndex; i++)
			{
				low = lowColumn[i];
				high = highColumn[i];
				double min, max;
				// A comparison with NaN is false, so a NaN low goes into max and the high goes
				// into min.
				if (low < high)
				{
					min = low;
					max = high;
				}
				else
				{
					max = low;
					min = high;
				}

				if (!first)
				{
					if (!double.IsNaN(min))
					{
						minimum = minimum < min
							? minimum
							: min;
						maximum = maximum > min
							? maximum
							: min;
					}

					if (!double.IsNaN(max))
					{
						minimum = minimum < max
							? minimum
							: max;
						maximum = maximum > max
							? maximum
							: max;
					}
				}
				else
				{
					// The bucket is not marked started until both minimum and maximum are real.
					// Example: low NaN and high 4 leave minimum 4 with maximum still NaN. A next
					// item with low 1 and high 3 then gives minimum 1 and maximum 3, and first
					// becomes false.
					if (!double.IsNaN(min))
					{
						if (double.IsNaN(minimum))
						{
							minimum = min;
						}
						else
						{
							minimum = Math.Min(minimum, min);
						}

						if (!double.IsNaN(maximum))
						{
							maximum = Math.Max(maximum, min);
						}
					}


					if (!double.IsNaN(max))
					{
						if (double.IsNaN(maximum))
						{
							maximum = max;
						}
						else
						{
							maximum = Math.Max(maximum, max);
						}

						if (!double.IsNaN(minimum))
						{
							minimum = Math.Min(minimum, max);
						}
					}

					if (!double.IsNaN(minimum) && !double.IsNaN(maximum))
					{
						first = false;
					}
				}
			}

			if (high < low && inverted)
			{
				double temp = minimum;
				minimum = maximum;
				maximum = temp;
			}

			// If every item was NaN on at least one side, first is still true and the bucket is
			// returned as three NaNs.
			if (!first)
			{
				return new double[] { 0.5 * (index + lastIndex), minimum, maximum };
			}
			return new double[] { double.NaN, double.NaN, double.NaN };
		}
	}
}
