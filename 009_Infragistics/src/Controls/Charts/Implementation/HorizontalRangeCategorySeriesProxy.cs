/*
 * Sets high and low member paths and axes on a series through the proxy interface, after
 * MatchesType confirms the series is a HorizontalRangeCategorySeries.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class HorizontalRangeCategorySeriesProxy :
		IHorizontalRangeCategorySeriesProxy
	{
		public bool MatchesType(Series series)
		{
			return series is HorizontalRangeCategorySeries;
		}

		/// <summary>
		/// Each setter casts directly, so callers must check MatchesType first. Any other series
		/// throws InvalidCastException.
		/// </summary>
		public void SetHighMemberPath(Series series, string highMemberPath)
		{
			((HorizontalRangeCategorySeries)series).HighMemberPath = highMemberPath;
		}

		public void SetLowMemberPath(Series series, string lowMemberPath)
		{
			((HorizontalRangeCategorySeries)series).LowMemberPath = lowMemberPath;
		}

		public void SetXAxis(Series series, CategoryAxisBase xAxis)
		{
			((HorizontalRangeCategorySeries)series).XAxis = xAxis;
		}

		public void SetYAxis(Series series, NumericYAxis yAxis)
		{
			((HorizontalRangeCategorySeries)series).YAxis = yAxis;
		}
	}
}
