using Infragistics.Controls.Charts.Util;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A visual element that is rendered as a part of a series content that represents a particular data item.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BarFragment : ColumnFragment
	{
		#region Ctors
		#endregion
		static BarFragment ()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		#region XAxis
		/// <summary>
		/// The key stays internal, so only this assembly can assign the axis. Outside code can read
		/// or bind through XAxisProperty but cannot set it. The default is null.
		/// </summary>
		internal static readonly BindablePropertyKey XAxisPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("XAxis", typeof(Infragistics.XamarinForms.Controls.Charts.NumericXAxis), typeof(BarFragment), (object)null, Xamarin.Forms.BindingMode.OneWayToSource, (Xamarin.Forms.BindableProperty.ValidateValueDelegate)null, (Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate)null, (Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate)null, (Xamarin.Forms.BindableProperty.CoerceValueDelegate)null);
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BarFragment.XAxis"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty XAxisProperty = XAxisPropertyKey.BindableProperty;
		#endregion //XAxis

		#region YAxis
		/// <summary>
		/// The key stays internal, so the vertical axis is assigned only within this assembly. The
		/// default is null until it is set there.
		/// </summary>
		internal static readonly BindablePropertyKey YAxisPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("YAxis", typeof(Infragistics.XamarinForms.Controls.Charts.CategoryYAxis), typeof(BarFragment), (object)null, Xamarin.Forms.BindingMode.OneWayToSource, (Xamarin.Forms.BindableProperty.ValidateValueDelegate)null, (Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate)null, (Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate)null, (Xamarin.Forms.BindableProperty.CoerceValueDelegate)null);
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BarFragment.YAxis"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty YAxisProperty = YAxisPropertyKey.BindableProperty;
		#endregion //YAxis
		/// <summary>
		/// The internal constructor means fragments are created by the chart itself, never by
		/// outside code.
		/// </summary>
		internal BarFragment()
		{
		}
		/// <summary>
		/// Gets the horizontal axis used by the chart.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Charts.NumericXAxis XAxis
		{
			get 
			{
				return (Infragistics.XamarinForms.Controls.Charts.NumericXAxis)GetValue(XAxisProperty);
			}
			internal set 
			{
				// The value must be set through the key, because the property is read-only.
				// Setting it with XAxisProperty would be rejected by Xamarin.Forms.
				SetValue(XAxisPropertyKey, value);
			}
		}
		/// <summary>
		/// Gets the vertical axis used by the chart.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Charts.CategoryYAxis YAxis
		{
			get 
			{
				return (Infragistics.XamarinForms.Controls.Charts.CategoryYAxis)GetValue(YAxisProperty);
			}
			internal set 
			{
				// The value must be set through the key, because YAxisProperty alone cannot write
				// a read-only property.
				SetValue(YAxisPropertyKey, value);
			}
		}
	}
}
