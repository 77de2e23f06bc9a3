/*
 * Declares the option enumerations that chart, axis, series, callout, tooltip and transition
 * settings choose from. No member is given an explicit value, so each member's value is its
 * position counting from zero, and a field left at default holds the first member. Reordering or
 * inserting members therefore changes the integer each name maps to, which matters anywhere these
 * values are stored or compared as numbers.
 */
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public enum AxisExtentType
	{
		Pixel,
		Percent
	}

	public enum AxisLabelsLocation
	{
		OutsideTop,
		OutsideBottom,
		OutsideLeft,
		OutsideRight,
		InsideTop,
		InsideBottom,
		InsideLeft,
		InsideRight,
	}

	public enum AxisTitlePosition
	{
		Auto,
		Left,
		Right,
		Top,
		Bottom,
	}
	
	public enum BrushSelectionMode
	{
		Select,
		Interpolate,
	}
	
	public enum CalloutCollisionMode
	{
		Auto,
		SimulatedAnnealing,
		Greedy,
		GreedyCenterOfMass,
	}
	
	/// <summary>
	/// Auto is declared last, so its value is 9 and default(CategoryChartType) is Line (0), not
	/// Auto; code that relies on an uninitialized value meaning Auto would get Line.
	/// </summary>
	public enum CategoryChartType
	{
		Line,
		Area,
		Column,
		Point,
		StepLine,
		StepArea,
		Spline,
		SplineArea,
		Waterfall,
		Auto,
	}
	
	public enum CategoryItemHighlightType
	{
		Auto,
		Marker,
		Shape
	}
	
	public enum CategorySeriesMarkerCollisionAvoidance
	{
		None,
		Omit
	}
	
	public enum CategoryTooltipLayerPosition
	{
		Auto,
		OutsideStart,
		InsideStart,
		InsideEnd,
		OutsideEnd,
	}
	
	public enum CategoryTransitionInMode
	{
		Auto,
		FromZero,
		SweepFromLeft,
		SweepFromRight,
		SweepFromTop,
		SweepFromBottom,
		SweepFromCenter,
		AccordionFromLeft,
		AccordionFromRight,
		AccordionFromTop,
		AccordionFromBottom,
		Expand,
		SweepFromCategoryAxisMinimum,
		SweepFromCategoryAxisMaximum,
		SweepFromValueAxisMinimum,
		SweepFromValueAxisMaximum,
		AccordionFromCategoryAxisMinimum,
		AccordionFromCategoryAxisMaximum,
		AccordionFromValueAxisMinimum,
		AccordionFromValueAxisMaximum,
	}
	
	public enum ChartHitTestMode
	{
		Auto,
		Computational,
		ColorEncoded,
		Mixed,
		MixedFavoringComputational,
	}
	
	public enum CollisionAvoidanceType
	{
		None,
		Omit,
		Fade,
		OmitAndShift,
		FadeAndShift
	}

	public enum ConsolidatedItemHitTestBehavior
	{
		Basic,
		NearestY,
	}

	public enum ConsolidatedItemsPosition
	{
		Minimum,
		Maximum,
		Median,
		RelativeMinimum,
		RelativeMaximum,
	}
	
	/// <summary>
	/// Default (0) is a separate member from None (1), so an unset value is not the same as
	/// explicitly turning crosshairs off.
	/// </summary>
	public enum CrosshairsDisplayMode
	{
		Default,
		None,
		Horizontal,
		Vertical,
		Both,
	}
	
	public enum FinalValueSelectionMode
	{
		Auto,
		FinalVisible,
		FinalVisibleInterpolated,
		Final
	}
	
	public enum FunnelSliceDisplay
	{
		Uniform,
		Weighted
	}

	public enum GridMode
	{
		None,
		BeforeSeries,
		BehindSeries,
	}
	
	[JSDontObfuscate]
	public enum HighlightingState
	{
		Out,
		In,
		Static,
	}
	
	public enum IndicatorDisplayType
	{
		Line,
		Area,
		Column,
	}

	public enum LabelsPosition
	{
		None,
		Center,
		InsideEnd,
		OutsideEnd,
		BestFit
	}
	
	public enum LeaderLineType
	{
		Straight,
		Arc,
		Spline,
	}
	
	/// <summary>
	/// Unset (0) comes before None (1), so an unassigned MarkerType can be told apart from an
	/// explicit request for no markers.
	/// </summary>
	public enum MarkerType
	{
		Unset,
		None,
		Automatic,
		Circle,
		Triangle,
		Pyramid,
		Square,
		Diamond,
		Pentagon,
		Hexagon,
		Tetragram,
		Pentagram,
		Hexagram,
		Hidden
	}
	
	public enum NumericScaleMode
	{
		Linear,
		Logarithmic,
	}
	
	public enum OthersCategoryType
	{
		Number,
		Percent,
	}
	
	public enum OuterLabelAlignment
	{
		Left,
		Right
	}
	
	public enum PriceDisplayType
	{
		Candlestick,
		OHLC,
	}
	
	public enum SeriesHitTestMode
	{
		Auto,
		Computational,
		ColorEncoded,
	}
	
	public enum SliceSelectionMode
	{
		Manual,
		Single,
		Multiple
	}

	public enum SplineType
	{
		Natural,
		Clamped
	}
	
	public enum TimeAxisDisplayType
	{
		Continuous,
		Discrete,
	}
	
	/// <summary>
	/// Members run from Ticks (0) up to Years (8) in order of unit length, so the numeric value
	/// grows with the size of the interval.
	/// </summary>
	public enum TimeAxisIntervalType
	{
		Ticks,
		Milliseconds,
		Seconds,
		Minutes,
		Hours,
		Days,
		Weeks,
		Months,
		Years,
	}
	
	public enum ToolTipType
	{
		Default,
		Item,
		Category,
		None,
	}
	
	public enum TransitionInSpeedType
	{
		Auto,
		Normal,
		ValueScaled,
		IndexScaled,
		Random,
	}
	
	public enum ViewerSurfaceUsage
	{
		Normal,
		Minimal,
	}
	
	public enum WindowResponse
	{
		Deferred,
		Immediate
	}
}
