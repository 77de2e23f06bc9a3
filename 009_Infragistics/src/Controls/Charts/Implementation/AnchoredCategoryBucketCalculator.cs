using Infragistics;
using Infragistics.Controls.Charts.Util;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class AnchoredCategoryBucketCalculator : CategoryBucketCalculator
	{
		#region Constructor
		internal AnchoredCategoryBucketCalculator( AnchoredCategorySeriesView view )
			: base( view )
		{
			this.AnchoredView = view;
		}
		#endregion

		#region Properties

		[Infragistics.Portable.Runtime.WeakAttribute]
		protected AnchoredCategorySeriesView AnchoredView { get; private set; }
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Returns the description of the one bucket at the index being a point with no extra variables.
		/// </summary>
		/// <param name="bucket">the bucket index</param>
		/// <returns>a point with no extra values</returns>
		internal override double[] GetBucketWithoutUnknowns( int bucket )
		{
			Infragistics.Core.FastData.IFastItemColumn<double> column = AnchoredView.AnchoredModel.ValueColumn;
			int count = column.Count;
			// The range is clamped to the last item, so a bucket past the end collapses onto it.
			// For example, with BucketSize 4, bucket 2 and count 10, the range is 8 to 9 and the
			// centre is 8.5.
			int start = bucket * this.BucketSize;
			int end = start + (this.BucketSize - 1);
			int final = count - 1;
			start = start < final ? start : final;
			end = end < final ? end : final;
			double min = double.MaxValue;
			double max = double.MinValue;
			bool allEmpty = true;
			// NaN values are not skipped here, unlike in GetBucket.
			for ( int i = start; i <= end; i++ )
			{
				double val = column[i];
				min = min < val ? min : val;
				max = max > val ? max : val;
				allEmpty = false;
			}
			if ( !allEmpty )
			{
				// The result is laid out as centre index, then minimum, then maximum.
				return new double[] { 0.5 * ( start + end ), min, max };
			}
			return new double[] { 0.5 * ( start + end ), double.NaN, double.NaN };
		}
		/// <summary>
		/// Returns the description of the one bucket at the index, skipping unknown values.
		/// </summary>
		/// <param name="bucket">the bucket index</param>
		/// <returns>a description of the global extents across the bucket</returns>
		internal override double[] GetBucket( int bucket )
		{
			Infragistics.Core.FastData.IFastItemColumn<double> column = AnchoredView.AnchoredModel.ValueColumn;
			int count = column.Count;
			int start = bucket * BucketSize;
			int end = start + (BucketSize - 1);
			int final = count - 1;
			start = start < final ? start : final;
			end = end < final ? end : final;
			double min = 0; double max = 0;
			bool first = true;
			for ( int i = start; i <= end; i++ )
			{
				double val = column[i];
				// The first non-NaN value seeds both min and max. An empty or all-NaN range leaves
				// first set and returns NaN extents.
				if ( first )
				{
					if ( !double.IsNaN( val ) )
					{
						min = val; max = val;
						first = false;
					}
					continue;
				}
				if ( double.IsNaN( val ) )
				{
					continue;
				}
				min = min < val ? min : val;
				max = max > val ? max : val;
			}
			if ( !first )
			{
				return new double[] { 0.5 * ( start + end ), min, max };
			}
			return new double[] { 0.5 * ( start + end ), double.NaN, double.NaN };
		}
		#endregion
	}
}
