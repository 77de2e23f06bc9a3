/*
 * Lets code that holds only a base Series check whether it is a HorizontalAnchoredCategorySeries,
 * then set its category mode, value member path and axes. Call MatchesType first: each setter
 * casts without checking, so passing another series type throws InvalidCastException.
 */
using Infragistics.Controls.Charts.Util;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class HorizontalAnchoredCategorySeriesProxy : IHorizontalAnchoredCategorySeriesProxy
	{
		public bool MatchesType( Series series )
		{
			return series is HorizontalAnchoredCategorySeries;
		}

		public void SetCategoryMode( Series series, CategoryMode mode )
		{
			( (HorizontalAnchoredCategorySeries)series ).CategoryMode = mode;
		}

		public void SetValueMemberPath( Series series, string valueMemberPath )
		{
			( (HorizontalAnchoredCategorySeries)series ).ValueMemberPath = valueMemberPath;
		}

		public void SetXAxis( Series series, CategoryAxisBase xAxis )
		{
			( (HorizontalAnchoredCategorySeries)series ).XAxis = xAxis;
		}

		public void SetYAxis( Series series, NumericYAxis yAxis )
		{
			( (HorizontalAnchoredCategorySeries)series ).YAxis = yAxis;
		}
	}
}
