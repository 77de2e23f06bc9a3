 /*
  * Defines a date-time category X axis for the Xamarin.Forms chart as a set of bindable properties
  * over an internal axis implementation. Interval, MinorInterval and DisplayType can be set. Each
  * set first runs a validation callback that records the property name through MarkHasValue and
  * then accepts the value. ActualInterval and ActualMinorInterval are read-only to callers and can
  * only be written from inside the assembly through their property keys. ScrollIntoView forwards
  * to the implementation only when one of the expected interface type is present.
  */
 namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics.Controls.Charts;
	using Infragistics.Drawing;
	using Infragistics.Portable.Core.Localization;
	using Infragistics.Portable.Runtime;
	using Infragistics.Portable.Runtime.Implementation;
	using Infragistics.Controls.Charts.Util;
	using Infragistics.Controls;
	using Xamarin.Forms;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts;

	[TSWidgetIncludeDependsAttribute("Infragistics.FastItemDateTimeColumn")]
	public class CategoryDateTimeXAxis : TimeAxisBase
	{
		static CategoryDateTimeXAxis()
		{
			// Runs once before the type is first used, so the registration has been made before
			// any axis instance exists.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		#region ActualInterval

		/// <summary>
		/// Provides a read-only bindable property for the ActualInterval
		/// </summary>
		internal static readonly BindablePropertyKey ActualIntervalPropertyKey =
				BindableProperty.CreateReadOnly(
				"ActualInterval",
				typeof(TimeSpan),
				typeof(CategoryDateTimeXAxis),
				default(TimeSpan),
				BindingMode.OneWayToSource,
				null,
				null,
				null, null);

		/// <summary>
		/// Identifies the ActualInterval read-only bindable property
		/// </summary>
		public static readonly BindableProperty ActualIntervalProperty =
			ActualIntervalPropertyKey.BindableProperty;

		public TimeSpan ActualInterval
		{
			get { return (TimeSpan)GetValue(ActualIntervalProperty); }
			// Writing goes through the internal key. Calling SetValue with the public read-only
			// property instead would throw InvalidOperationException.
			internal set { this.SetValue(ActualIntervalPropertyKey, value); }
		}
		#endregion

		#region ActualMinorInterval

		/// <summary>
		/// Provides a read-only bindable property for the ActualMinorInterval
		/// </summary>
		internal static readonly BindablePropertyKey ActualMinorIntervalPropertyKey =
				BindableProperty.CreateReadOnly(
				"ActualMinorInterval",
				typeof(TimeSpan),
				typeof(CategoryDateTimeXAxis),
				default(TimeSpan),
				BindingMode.OneWayToSource,
				null,
				null,
				null, null);

		/// <summary>
		/// Identifies the ActualMinorInterval read-only bindable property
		/// </summary>
		public static readonly BindableProperty ActualMinorIntervalProperty =
			ActualMinorIntervalPropertyKey.BindableProperty;

		public TimeSpan ActualMinorInterval
		{
			get { return (TimeSpan)GetValue(ActualMinorIntervalProperty); }
			internal set { this.SetValue(ActualMinorIntervalPropertyKey, value); }
		}
		#endregion

		#region DisplayType

		/// <summary>
		/// DisplayType reads as Continuous until a value is set.
		/// </summary>
		public static readonly BindableProperty DisplayTypeProperty =
			BindableProperty.Create("DisplayType",
			typeof(TimeAxisDisplayType),
			typeof(CategoryDateTimeXAxis),
			TimeAxisDisplayType.Continuous,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryDateTimeXAxis)o).MarkHasValue("DisplayType");
					// Returning true means no value is ever rejected. The callback's only other
					// effect is the MarkHasValue call.
					return true;
				}, propertyChanged: null);

		public TimeAxisDisplayType DisplayType
		{
			get
			{
				return (TimeAxisDisplayType)GetValue(DisplayTypeProperty);
			}
			set
			{
				SetValue(DisplayTypeProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// The as cast yields null when the base implementation is missing or does not implement
		/// the date-time axis interface, and the null check in ScrollIntoView relies on this.
		/// </summary>
		internal ICategoryDateTimeXAxisImplementation Implementation { get { return base.Implementation as ICategoryDateTimeXAxisImplementation; } }

		#region Interval

		/// <summary>
		/// The default is default(TimeSpan), so an unset Interval reads as TimeSpan.Zero. The
		/// numeric angle axis uses NaN as its unset default instead.
		/// </summary>
		public static readonly BindableProperty IntervalProperty =
			BindableProperty.Create("Interval",
			typeof(TimeSpan),
			typeof(CategoryDateTimeXAxis),
			default(TimeSpan),
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryDateTimeXAxis)o).MarkHasValue("Interval");
					return true;
				}, propertyChanged: null);

		public TimeSpan Interval
		{
			get
			{
				return (TimeSpan)GetValue(IntervalProperty);
			}
			set
			{
				SetValue(IntervalProperty, value);
			}
		}
		#endregion

		#region MinorInterval

		public static readonly BindableProperty MinorIntervalProperty =
			BindableProperty.Create("MinorInterval",
			typeof(TimeSpan),
			typeof(CategoryDateTimeXAxis),
			default(TimeSpan),
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryDateTimeXAxis)o).MarkHasValue("MinorInterval");
					return true;
				}, propertyChanged: null);

		public TimeSpan MinorInterval
		{
			get
			{
				return (TimeSpan)GetValue(MinorIntervalProperty);
			}
			set
			{
				SetValue(MinorIntervalProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// Reinitialize the implementation after the external object has cleared it out.
		/// </summary>
		/// <param name="newImpl">Impl parameter</param>
		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// The explicit cast throws InvalidCastException for an implementation of any other
			// axis type. A null newImpl passes the cast unchanged.
			base.InitializeImplementation((ICategoryDateTimeXAxisImplementation)newImpl);
		}

		/// <summary>
		/// Scrolls the series view into view based on the DateTime range given.
		/// </summary>
		/// <param name="minimum">The minimum DateTime.</param>
		/// <param name="maximum">The maximum DateTime.</param>
		[WCWidgetMemberNameAttribute("scrollDateRangeIntoView")]
		public void ScrollIntoView(System.DateTime minimum, System.DateTime maximum)
		{
			// Without a date-time implementation the call does nothing, so a scroll requested at
			// that point is dropped rather than deferred.
			if (Implementation != null)
			{
				Implementation.ScrollIntoView(minimum, maximum);
			}
		}
	} // Infragistics.XamarinForms.Controls.Charts.CategoryDateTimeXAxis
} // Infragistics.XamarinForms.Controls.Charts
