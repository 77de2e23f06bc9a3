using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base for radial series with one value per item (read from ValueMemberPath), anchored on the
	/// angle axis.
	/// </summary>
	public abstract class AnchoredRadialSeries : RadialBase
	{
		internal AnchoredRadialSeries(Implementation.AnchoredRadialSeries impl)
			: base(impl)
		{
		}

		internal new Implementation.AnchoredRadialSeries Implementation
		{
			get
			{
				return (Implementation.AnchoredRadialSeries)this._implementation;
			}
		}

		public Infragistics.Core.Graphics.Brush ActualTrendLineBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualTrendLineBrush);
			}
		}

		public Infragistics.Core.Graphics.Brush TrendLineBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.TrendLineBrush);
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
				return this.Implementation.TrendLinePeriod;
			}
			set
			{
				this.Implementation.TrendLinePeriod = value;
			}
		}

		/// <summary>
		/// In dip; the engine keeps pixels.
		/// </summary>
		public double TrendLineThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness);
			}
			set
			{
				this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		public Infragistics.Controls.TrendLineType TrendLineType
		{
			get
			{
				return (Infragistics.Controls.TrendLineType)this.Implementation.TrendLineType;
			}
			set
			{
				this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
			}
		}

		/// <summary>
		/// The path of the items' value that the series plots.
		/// </summary>
		public string ValueMemberPath
		{
			get
			{
				return this.Implementation.ValueMemberPath;
			}
			set
			{
				this.Implementation.ValueMemberPath = value;
			}
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			switch (propertyName)
			{
				case "ActualTrendLineBrush":
				case "TrendLineBrush":
				case "TrendLinePeriod":
				case "TrendLineThickness":
				case "TrendLineType":
				case "ValueMemberPath":
					OnPropertyChanged(propertyName);
					break;
			}
		}
	}
}
