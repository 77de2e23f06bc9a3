/*
 * Configures a sealed column series with the corner radii RadiusX and RadiusY, both defaulting to
 * 2.0, and with ConsolidatedColumnVerticalPosition, which defaults to
 * ConsolidatedItemsPosition.Minimum. All three are Xamarin.Forms bindable properties whose CLR
 * accessors call GetValue and SetValue. Each property's validation callback marks the named
 * property as set through MarkHasValue before accepting the value.
 */
using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Util;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class ColumnSeries : HorizontalAnchoredCategorySeries
	{
		public static readonly BindableProperty ConsolidatedColumnVerticalPositionProperty = BindableProperty.Create("ConsolidatedColumnVerticalPosition", typeof(ConsolidatedItemsPosition), typeof(ColumnSeries), ConsolidatedItemsPosition.Minimum, BindingMode.OneWay, (o, v) => { ((ColumnSeries)o).MarkHasValue("ConsolidatedColumnVerticalPosition"); return true; });
		public static readonly BindableProperty RadiusXProperty = BindableProperty.Create("RadiusX", typeof(double), typeof(ColumnSeries), 2.0, BindingMode.OneWay, (o, v) => { ((ColumnSeries)o).MarkHasValue("RadiusX"); return true; });
		public static readonly BindableProperty RadiusYProperty = BindableProperty.Create("RadiusY", typeof(double), typeof(ColumnSeries), 2.0, BindingMode.OneWay, (o, v) => { ((ColumnSeries)o).MarkHasValue("RadiusY"); return true; });
		public ColumnSeries()
		{
		}

		/// <summary>
		/// Runs once before the first ColumnSeries is created, so the registration Init call
		/// happens before any instance exists. The static BindableProperty fields above are
		/// initialized before this body runs.
		/// </summary>
		static ColumnSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public ConsolidatedItemsPosition ConsolidatedColumnVerticalPosition
		{
			get
			{
				return (ConsolidatedItemsPosition)GetValue(ColumnSeries.ConsolidatedColumnVerticalPositionProperty);
			}
			set
			{
				SetValue(ColumnSeries.ConsolidatedColumnVerticalPositionProperty, value);
			}
		}

		public double RadiusX
		{
			get
			{
				return (double)GetValue(ColumnSeries.RadiusXProperty);
			}
			set
			{
				SetValue(ColumnSeries.RadiusXProperty, value);
			}
		}

		public double RadiusY
		{
			get
			{
				return (double)GetValue(ColumnSeries.RadiusYProperty);
			}
			set
			{
				SetValue(ColumnSeries.RadiusYProperty, value);
			}
		}
	}
}
