/*
 * Abstract base for the public scatter-style series, covering trend line, marker limit, collision
 * avoidance, numeric axes and X/Y member paths. Every property forwards to the implementation
 * ScatterBase and converts brushes, enums, axes and thickness units on the way, so the class keeps
 * no values of its own. Changes raised by the implementation come back through
 * OnImplementation_PropertyChanged and are re-raised as public notifications.
 */
namespace Infragistics.Controls.Charts
{
using System;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Core;
using Infragistics.Core.Graphics;

	public abstract class ScatterBase : global::Infragistics.Controls.Charts.MarkerSeries
	{
		/// <summary>
		/// The implementation is handed to the base class, and the Implementation property below
		/// casts the inherited _implementation back to ScatterBase.
		/// </summary>
		internal ScatterBase(Infragistics.Controls.Charts.Implementation.ScatterBase impl) : base(impl)
		{


		}

	public Infragistics.Core.Graphics.Brush ActualTrendLineBrush
	{
		get
		{
		return ((Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.ActualTrendLineBrush)));
		}
	}

	internal new Infragistics.Controls.Charts.Implementation.ScatterBase Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.ScatterBase)this._implementation;
		}
	}

	/// <summary>
	/// The public and implementation enums are converted by plain casts. Casts map by numeric
	/// value, so the members of the two enums must keep the same numbers.
	/// </summary>
	public Infragistics.Controls.Charts.CollisionAvoidanceType MarkerCollisionAvoidance
	{
		get
		{
			return ((Infragistics.Controls.Charts.CollisionAvoidanceType)(this.Implementation.MarkerCollisionAvoidance));
		}
		set
		{
			this.Implementation.MarkerCollisionAvoidance = (Infragistics.Controls.Charts.Implementation.CollisionAvoidanceType)value;
		}
	}

	public int MaximumMarkers
	{
		get
		{
			return ((int)(this.Implementation.MaximumMarkers));
		}
		set
		{
			this.Implementation.MaximumMarkers = value;
		}
	}

	public Infragistics.Core.Graphics.Brush TrendLineBrush
	{
		get
		{
			return ((Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.TrendLineBrush)));
		}
		set
		{
			this.Implementation.TrendLineBrush = Infragistics.Core.APIConverter.Convert(value);
		}
	}

	public int TrendLinePeriod
	{
		get
		{
			return ((int)(this.Implementation.TrendLinePeriod));
		}
		set
		{
			this.Implementation.TrendLinePeriod = value;
		}
	}

	/// <summary>
	/// The public value is in dips and the implementation stores pixels. The setter converts dips
	/// to pixels and the getter converts back, so if one dip were 3 pixels, setting 2 would store 6
	/// and reading would return 2.
	/// </summary>
	public double TrendLineThickness
	{
		get
		{
			return ((double)(AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness)));
		}
		set
		{
			this.Implementation.TrendLineThickness = ((double)(AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value)));
		}
	}

	/// <summary>
	/// The caller can give the thickness in any Android unit. It is converted to pixels, and
	/// TrendLineThickness still reads it back in dips.
	/// </summary>
	public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
	{
		this.Implementation.TrendLineThickness = ((double)(AndroidAPIConverter.ToPixelUnits(unit, value)));
	}

	public Infragistics.Controls.TrendLineType TrendLineType
	{
		get
		{
			return ((Infragistics.Controls.TrendLineType)(this.Implementation.TrendLineType));
		}
		set
		{
			this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
		}
	}
	/// <summary>
	/// Axes are mapped between public and implementation objects with WidgetUtilities in both
	/// directions.
	/// </summary>
	[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
	public Infragistics.Controls.Charts.NumericXAxis XAxis
	{
		get
		{
			return ((Infragistics.Controls.Charts.NumericXAxis)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.XAxis)));
		}
		set
		{
			this.Implementation.XAxis = ((Infragistics.Controls.Charts.Implementation.NumericXAxis)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value)));
		}
	}

	public string XMemberPath
	{
		get
		{
			return ((string)(this.Implementation.XMemberPath));
		}
		set
		{
			this.Implementation.XMemberPath = value;
		}
	}
	[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
	public Infragistics.Controls.Charts.NumericYAxis YAxis
	{
		get
		{
			return ((Infragistics.Controls.Charts.NumericYAxis)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.YAxis)));
		}
		set
		{
			this.Implementation.YAxis = ((Infragistics.Controls.Charts.Implementation.NumericYAxis)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value)));
		}
	}

	public string YMemberPath
	{
		get
		{
			return ((string)(this.Implementation.YMemberPath));
		}
		set
		{
			this.Implementation.YMemberPath = value;
		}
	}

	/// <summary>
	/// The base class relays its inherited names first. Only the names listed here are re-raised
	/// for this class, so a newly forwarded property needs its name added here to raise a
	/// notification.
	/// </summary>
	internal override void OnImplementation_PropertyChanged(string propertyName)
	{
		base.OnImplementation_PropertyChanged(propertyName);

		switch (propertyName)
		{
		case "ActualTrendLineBrush":
		case "MarkerCollisionAvoidance":
		case "MaximumMarkers":
		case "TrendLineBrush":
		case "TrendLinePeriod":
		case "TrendLineThickness":
		case "TrendLineType":
		case "XAxis":
		case "XMemberPath":
		case "YAxis":
		case "YMemberPath":
			this.OnPropertyChanged(propertyName);
			break;
		}
	}
	}
}
