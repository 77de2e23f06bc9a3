/*
 * Exposes a price series to public callers by forwarding display type, negative outline and
 * trend-line settings to the implementation object held by the base class. Brushes and enums are
 * converted on each get and set, and thickness moves between Dip and pixel units. Changes raised
 * by the implementation are relayed to this object's listeners when the name belongs to this
 * level.
 */
using System;
using System.Text;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public partial class FinancialPriceSeries : Infragistics.Controls.Charts.FinancialSeries
	{


		#region Internal Constructors

		internal FinancialPriceSeries(Infragistics.Controls.Charts.Implementation.FinancialPriceSeries impl)
			: base(impl)
		{
		}

		/// <summary>
		/// The public constructor builds a fresh implementation object and passes it up the
		/// internal constructor chain, so a series created in code owns its own implementation.
		/// </summary>
		public FinancialPriceSeries()
			: this(new Infragistics.Controls.Charts.Implementation.FinancialPriceSeries())
		{
		}

		#endregion

		#region Properties

		public Infragistics.Core.Graphics.Brush ActualTrendLineBrush { 
			get
			{
				// This property has no setter, yet it is still relayed when the implementation
				// reports that it changed.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualTrendLineBrush);
			}
		}

		
		public Infragistics.Controls.Charts.PriceDisplayType DisplayType { 
			get
			{
				// Numeric enum cast; it relies on PriceDisplayType values matching between the
				// public and implementation enums.
				return (Infragistics.Controls.Charts.PriceDisplayType)this.Implementation.DisplayType;
			}
			set
			{
				this.Implementation.DisplayType = (Infragistics.Controls.Charts.Implementation.PriceDisplayType)value;
			}
		}
		
		internal new Infragistics.Controls.Charts.Implementation.FinancialPriceSeries Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FinancialPriceSeries)this._implementation; }
		}

		
		public Infragistics.Core.Graphics.Brush NegativeOutline { 
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.NegativeOutline);
			}
			set
			{
				this.Implementation.NegativeOutline = Infragistics.Core.APIConverter.Convert(value);
			}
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
				// Reads the pixel value back as Dip, which pairs with the setter below.
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness);
			}

			set
			{
				this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
		{
			// The caller chooses the unit, but reading TrendLineThickness afterwards returns the
			// value in Dip.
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
			// The base relay runs first, then the names owned here are relayed; any other name is
			// left to the base.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "ActualTrendLineBrush":
				case "DisplayType":
				case "NegativeOutline":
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
