/*
 * Holds corner radii for a column fragment as two double bindable properties, both defaulting to
 * 2.0, and hides the type from editor IntelliSense. Setting either radius passes through a
 * validation callback that calls MarkHasValue with that property's name and always returns true.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Util;

namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ColumnFragment : FragmentBase
	{
		public static readonly BindableProperty RadiusXProperty = BindableProperty.Create("RadiusX", typeof(double), typeof(ColumnFragment), 2.0, BindingMode.OneWay, (o, v) => { ((ColumnFragment)o).MarkHasValue("RadiusX"); return true; });
		public static readonly BindableProperty RadiusYProperty = BindableProperty.Create("RadiusY", typeof(double), typeof(ColumnFragment), 2.0, BindingMode.OneWay, (o, v) => { ((ColumnFragment)o).MarkHasValue("RadiusY"); return true; });
		/// <summary>
		/// The constructor is internal, so instances can only be created from inside this assembly.
		/// </summary>
		internal ColumnFragment()
		{
		}

		static ColumnFragment()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public double RadiusX
		{
			get
			{
				return (double)GetValue(ColumnFragment.RadiusXProperty);
			}
			set
			{
				SetValue(ColumnFragment.RadiusXProperty, value);
			}
		}

		public double RadiusY
		{
			get
			{
				return (double)GetValue(ColumnFragment.RadiusYProperty);
			}
			set
			{
				SetValue(ColumnFragment.RadiusYProperty, value);
			}
		}
	}
}
