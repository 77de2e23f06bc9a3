/*
 * Declares legend contracts: a base legend that holds child items per series, with item-wise and
 * scale specializations. It also covers owners that supply names and fonts, series that describe
 * themselves to a legend and a per-item legend context. Template providers and enumerations of
 * standard badges and item kinds complete the set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.Charts
{
	/// <summary>
	/// The item-wise methods fill a caller-supplied list of UI elements for one series rather than
	/// returning a new list.
	/// </summary>
	internal interface IChartItemLegend : IChartLegend
	{
		void CreateItemwiseLegendItems(List<UIElement> legendItems, ILegendSeries series);
		void RenderItemwiseContent(ILegendSeries bubbleSeries);
		void CreateLegendItemsInsert(List<UIElement> legendItems, ILegendSeries ringSeries);
	}

	[TSWidget]
	internal interface IChartLegend
	{
		ILegendOwner SeriesOwner
		{
			get;
			set;
		}
		ILegendOwner ChartOwner
		{
			get;
			set;
		}
		bool ContainsChild(object child);
		void RemoveChild(object child);
		void AddChildInOrder(object legendItem, ILegendSeries series);
		/// <summary>
		/// Clearing takes a series, so one series' legend items can be removed apart from the
		/// others.
		/// </summary>
		void ClearLegendItemsForSeries(ILegendSeries series);
		bool IsItemwise
		{
			get;
		}
		bool IsScale
		{
			get;
		}
		bool IsFinancial
		{
			get;
		}
	}

	internal interface IChartScaleLegend : IChartLegend
	{
		void RestoreOriginalState();
		void InitializeLegend(IScaleLegendSeries series);
	}

	internal interface IInternalLegendOwner
	{
		FontInfo GetFontInfo();
		double GetFontHeight();
		Brush GetFontBrush();
	}

	[TSWidget]
	internal interface ILegendContext
	{
		object ItemLabel
		{
			get;
		}
		object LegendLabel
		{
			get;
		}
		object Series
		{
			get;
		}
		Brush ItemBrush
		{
			get;
		}
		Brush ActualItemBrush
		{
			get;
		}
		object Item
		{
			get;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[TSWidget]
	public interface ILegendOwner
	{
		string Name
		{
			get;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[TSWidget]
	public interface ILegendSeries
	{
		ILegendOwner Container
		{
			get;
		}
		int ResolveLegendIndex();
		bool IsStacked
		{
			get;
		}
		bool IsVertical
		{
			get;
		}
		bool IsUsableInLegend
		{
			get;
		}
		string Name
		{
			get;
		}
		bool HasSubItems
		{
			get;
		}
		/// <summary>
		/// Sub-items reach callers only through this callback, typed as object.
		/// </summary>
		[JsonAPISuppressWidgetMember]
		void ForSubItems(Action<object> action);
		bool HasMarkers
		{
			get;
		}
	}

	internal interface ILegendTemplateProvider
	{
		DataTemplate LegendItemTemplate
		{
			get;
		}
		DataTemplate LegendItemBadgeTemplate
		{
			get;
		}
	}

	internal interface IScaleLegendSeries : ILegendSeries
	{
		bool IsAttachedTo(IChartLegend legend);
		bool LegendReady
		{
			get;
		}
		string MinScaleText
		{
			get;
		}
		string MaxScaleText
		{
			get;
		}
		Brush ActualMarkerBrush
		{
			get;
		}
		[JsonAPISuppressWidgetMember]
		bool ForScaleColors(Action<Brush, double> action);
	}

	internal enum StandardLegendBadges
	{
		Line,
		Rect,
		MarkerlessRect,
		MarkerlessLine,
		Point,
		PositiveNegative,
		Financial,
		FinancialIndicator,
		ScatterPolygon,
		/// <summary>
		/// Aliases reuse badge values, e.g. Square, Rectangle and Area all equal Rect, and
		/// Waterfall equals PositiveNegative.
		/// </summary>
		Square = Rect,
		Rectangle = Rect,
		Area = Rect,
		Points = Point,
		Markerless = MarkerlessRect,
		LegendItemBadgeLine = Line,
		Waterfall = PositiveNegative
	}

	internal enum StandardLegendItems
	{
		[SwiftClientName("standard")]
		Default,
		Discrete,
		/// <summary>
		/// ScatterLightning equals Default and HighlightItem equals Discrete, so only two distinct
		/// values exist.
		/// </summary>
		ScatterLightning = Default,
		HighlightItem = Discrete
	}
}
