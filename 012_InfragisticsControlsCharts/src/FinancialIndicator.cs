/*
 * Wraps an implementation-side financial indicator so public callers can read and set its display
 * and trend-line settings. Each property forwards to the implementation object held by the base
 * class. Brushes, enums and thickness units are converted on the way in and on the way out. When
 * the implementation reports a property change, the override relays it to this object's own
 * listeners for the names declared at this level.
 */
using System;
using System.Text;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public abstract partial class FinancialIndicator : Infragistics.Controls.Charts.FinancialSeries
	{


		#region Internal Constructors

		internal FinancialIndicator(Infragistics.Controls.Charts.Implementation.FinancialIndicator impl)
			: base(impl)
		{
		}

		#endregion

		#region Properties

		public Infragistics.Core.Graphics.Brush ActualTrendLineBrush { 
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualTrendLineBrush);
			}
		}

		
		public Infragistics.Controls.Charts.IndicatorDisplayType DisplayType { 
			get
			{
				// The enum cast keeps the numeric value, so it relies on the public and
				// implementation enums sharing values; a value with no match passes through as a
				// bare number.
				return (Infragistics.Controls.Charts.IndicatorDisplayType)this.Implementation.DisplayType;
			}
			set
			{
				this.Implementation.DisplayType = (Infragistics.Controls.Charts.Implementation.IndicatorDisplayType)value;
			}
		}

		
		public int IgnoreFirst { 
			get
			{
				return this.Implementation.IgnoreFirst;
			}
			set
			{
				this.Implementation.IgnoreFirst = value;
			}
		}

		/// <summary>
		/// Casts the field held by the base class to the indicator type so the members here can
		/// reach indicator-specific properties.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.FinancialIndicator Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FinancialIndicator)this._implementation; }
		}

		
		public Infragistics.Core.Graphics.Brush TrendLineBrush { 
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.TrendLineBrush);
			}
			set
			{
				this.Implementation.TrendLineBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		
		public int TrendLinePeriod { 
			get
			{
				return this.Implementation.TrendLinePeriod;
			}
			set
			{
				this.Implementation.TrendLinePeriod = value;
			}
		}

		public double TrendLineThickness {
			get
			{
				// The implementation is given pixel units, and the getter turns them back into
				// density-independent units, so a value set in Dip reads back in Dip.
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness);
			}

			set
			{
				this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
		{
			// Unlike the property setter, this lets the caller pick the unit, but the getter still
			// reports in Dip, so a value set in another unit reads back converted.
			this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		
		public Infragistics.Controls.TrendLineType TrendLineType { 
			get
			{
				return (Infragistics.Controls.TrendLineType)this.Implementation.TrendLineType;
			}
			set
			{
				this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
			}
		}
		#endregion

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base handler runs first so that inherited names are relayed before this level
			// checks its own; names not listed here are left to the base.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "ActualTrendLineBrush":
				case "DisplayType":
				case "IgnoreFirst":
				case "TrendLineBrush":
				case "TrendLinePeriod":
				case "TrendLineThickness":
				case "TrendLineType":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
	}

} // namespace Infragistics.Controls.Charts
