/*
 * Defines the option sets that chart properties choose from, each member with an explicit integer
 * value so the numbering stays fixed if members are reordered. An unassigned field of any of these
 * types holds the member equal to 0.
 */
namespace Infragistics.Controls.Charts
{
	public enum AxisExtentType
	{
		Pixel = 0,
		Percent = 1,
	}

	public enum AxisLabelsLocation
	{
		OutsideTop = 0,
		OutsideBottom = 1,
		OutsideLeft = 2,
		OutsideRight = 3,
		InsideTop = 4,
		InsideBottom = 5,
		InsideLeft = 6,
		InsideRight = 7,
	}

	public enum AxisTitlePosition
	{
		Auto = 0,
		Left = 1,
		Right = 2,
		Top = 3,
		Bottom = 4,
	}

	public enum BrushSelectionMode
	{
		Select = 0,
		Interpolate = 1,
	}

	public enum CalloutCollisionMode
	{
		Auto = 0,
		SimulatedAnnealing = 1,
		Greedy = 2,
		GreedyCenterOfMass = 3,
	}

	public enum CategoryChartType
	{
		Line = 0,
		Area = 1,
		Column = 2,
		Point = 3,
		StepLine = 4,
		StepArea = 5,
		Spline = 6,
		SplineArea = 7,
		Waterfall = 8,
		/// <summary>
		/// Auto is 9, not 0, so default(CategoryChartType) or an unset field means Line, not Auto.
		/// A new member must not reuse an existing number.
		/// </summary>
		Auto = 9,
	}

	public enum CategoryItemHighlightType
	{
		Auto = 0,
		Marker = 1,
		Shape = 2,
	}

	public enum CategorySeriesMarkerCollisionAvoidance
	{
		None = 0,
		Omit = 1,
	}

	public enum CategoryTooltipLayerPosition
	{
		Auto = 0,
		OutsideStart = 1,
		InsideStart = 2,
		InsideEnd = 3,
		OutsideEnd = 4,
	}

	public enum CategoryTransitionInMode
	{
		Auto = 0,
		FromZero = 1,
		SweepFromLeft = 2,
		SweepFromRight = 3,
		SweepFromTop = 4,
		SweepFromBottom = 5,
		SweepFromCenter = 6,
		AccordionFromLeft = 7,
		AccordionFromRight = 8,
		AccordionFromTop = 9,
		AccordionFromBottom = 10,
		Expand = 11,
		/// <summary>
		/// Values 12 to 19 name sweep and accordion modes by axis minimum or maximum. They follow
		/// the edge-based modes 2 to 10 and Expand at 11.
		/// </summary>
		SweepFromCategoryAxisMinimum = 12,
		SweepFromCategoryAxisMaximum = 13,
		SweepFromValueAxisMinimum = 14,
		SweepFromValueAxisMaximum = 15,
		AccordionFromCategoryAxisMinimum = 16,
		AccordionFromCategoryAxisMaximum = 17,
		AccordionFromValueAxisMinimum = 18,
		AccordionFromValueAxisMaximum = 19,
	}

	public enum ChartHitTestMode
	{
		Auto = 0,
		Computational = 1,
		ColorEncoded = 2,
		Mixed = 3,
		MixedFavoringComputational = 4,
	}

	public enum CollisionAvoidanceType
	{
		None = 0,
		Omit = 1,
		Fade = 2,
		OmitAndShift = 3,
		FadeAndShift = 4,
	}

	public enum ConsolidatedItemHitTestBehavior
	{
		Basic = 0,
		NearestY = 1,
	}

	public enum ConsolidatedItemsPosition
	{
		Minimum = 0,
		Maximum = 1,
		Median = 2,
		RelativeMinimum = 3,
		RelativeMaximum = 4,
	}

	public enum CrosshairsDisplayMode
	{
		Default = 0,
		/// <summary>
		/// Default is 0 and None is 1, so an unset value is Default rather than None.
		/// </summary>
		None = 1,
		Horizontal = 2,
		Vertical = 3,
		Both = 4,
	}
}
