using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base for category series with one value per item (read from ValueMemberPath), anchored on a
	/// category axis; horizontal and vertical kinds derive from it.
	/// </summary>
	public abstract class AnchoredCategorySeries : Infragistics.Controls.Charts.CategorySeries
	{
		#region Constructor
		internal AnchoredCategorySeries (Infragistics.Controls.Charts.Implementation.CategorySeries impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The engine series seen through what the horizontal and vertical kinds share.
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.IAnchoredCategorySeries AnchoredImplementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.IAnchoredCategorySeries)this._implementation;
			}
		}

		public Infragistics.Core.Graphics.Brush ActualTrendLineBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.AnchoredImplementation.ActualTrendLineBrush);
			}
		}

		public Infragistics.Controls.Charts.ConsolidatedItemHitTestBehavior ConsolidatedItemHitTestBehavior
		{
			get
			{
				return (Infragistics.Controls.Charts.ConsolidatedItemHitTestBehavior)this.AnchoredImplementation.ConsolidatedItemHitTestBehavior;
			}
			set
			{
				this.AnchoredImplementation.ConsolidatedItemHitTestBehavior = (Infragistics.Controls.Charts.Implementation.ConsolidatedItemHitTestBehavior)value;
			}
		}

		public Infragistics.Controls.Charts.CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance
		{
			get
			{
				return (Infragistics.Controls.Charts.CategorySeriesMarkerCollisionAvoidance)this.AnchoredImplementation.MarkerCollisionAvoidance;
			}
			set
			{
				this.AnchoredImplementation.MarkerCollisionAvoidance = (Infragistics.Controls.Charts.Implementation.CategorySeriesMarkerCollisionAvoidance)value;
			}
		}

		public Infragistics.Core.Graphics.Brush TrendLineBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.AnchoredImplementation.TrendLineBrush);
			}
			set
			{
				this.AnchoredImplementation.TrendLineBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		public int TrendLinePeriod
		{
			get
			{
				return this.AnchoredImplementation.TrendLinePeriod;
			}
			set
			{
				this.AnchoredImplementation.TrendLinePeriod = value;
			}
		}

		/// <summary>
		/// In dip; the engine keeps pixels.
		/// </summary>
		public double TrendLineThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.AnchoredImplementation.TrendLineThickness);
			}
			set
			{
				this.AnchoredImplementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.AnchoredImplementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		public Infragistics.Controls.TrendLineType TrendLineType
		{
			get
			{
				return (Infragistics.Controls.TrendLineType)this.AnchoredImplementation.TrendLineType;
			}
			set
			{
				this.AnchoredImplementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
			}
		}

		/// <summary>
		/// The path of the items' value that the series plots.
		/// </summary>
		public string ValueMemberPath
		{
			get
			{
				return this.AnchoredImplementation.ValueMemberPath;
			}
			set
			{
				this.AnchoredImplementation.ValueMemberPath = value;
			}
		}

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			switch (propertyName)
			{
				case "ActualTrendLineBrush":
				case "ConsolidatedItemHitTestBehavior":
				case "MarkerCollisionAvoidance":
				case "TrendLineBrush":
				case "TrendLinePeriod":
				case "TrendLineThickness":
				case "TrendLineType":
				case "ValueMemberPath":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}
	}
}
