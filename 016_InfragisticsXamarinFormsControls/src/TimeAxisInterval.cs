using System;
using Infragistics.Portable.Components.UI.Infrastructure;
using Infragistics.Portable.Components.UI.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.WinForms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;

using Xamarin.Forms;

using Infragistics.XamarinForms.Controls;

using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts 
{
	/// <summary>
	/// Represents an interval in a <see cref="TimeAxisBase"/>.
	/// </summary>
	/// <remarks>
	/// The <see cref="TimeAxisInterval"/> class allows customization of how 
	/// the time axis is subdivided into equally spaced intervals. For example,
	/// even through the default time strategy for ticks is hours, the grid
	/// lines are drawn every half hour. This is equivalent to calling:
	/// <code language="XAML">
	/// <TimeAxisInterval Interval="0.5" IntervalType="Hours"/>
	/// </code>
	/// It can also be set to do the opposite and have larger time intervals:
	/// <code language="XAML">
	/// <TimeAxisInterval Interval="2" IntervalType="Days"/>
	/// </code>
	/// </remarks>
	public class TimeAxisInterval : ElementBase, IXFWidgetExternalObject {
		
		static TimeAxisInterval()
		{
			// Interval defaults to 0, IntervalType to Ticks and Range to TimeSpan.Zero; the
			// callbacks only record that a value was set.
			IntervalProperty = BindableProperty.Create("Interval", typeof(double), typeof(TimeAxisInterval), 0d, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisInterval)o).MarkHasValue("Interval");
					return true;
				});
			IntervalTypeProperty = BindableProperty.Create("IntervalType", typeof(TimeAxisIntervalType), typeof(TimeAxisInterval), TimeAxisIntervalType.Ticks, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisInterval)o).MarkHasValue("IntervalType");
					return true;
				});
			RangeProperty = BindableProperty.Create("Range", typeof(TimeSpan), typeof(TimeAxisInterval), TimeSpan.Zero, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisInterval)o).MarkHasValue("Range");
					return true;
				});
			// Both registration Inits run here, unlike the series types, which call only the
			// renderer one.
			DataChartXfRendererExternalObjectRegistration.Init();
			DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the Interval dependency property
		/// </summary>
		public static readonly BindableProperty IntervalProperty;
		/// <summary>
		/// Identifies the IntervalType dependency property
		/// </summary>
		public static readonly BindableProperty IntervalTypeProperty;
		/// <summary>
		/// Identifies the Range dependency property
		/// </summary>
		public static readonly BindableProperty RangeProperty;

		/// <summary>
		/// Checked by XFInternalObject and CreateXfMediator to decide whether a mediator still has
		/// to be created.
		/// </summary>
		private object _concreteObject;

		internal object ConcreteObject
		{
			get
			{
				return _concreteObject;
			}
			set
			{
				_concreteObject = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the time value of the interval.
		/// </summary>
		public double Interval {
			get {
				return (double)GetValue(IntervalProperty);
			}
			set {
				SetValue(IntervalProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the unit type for this interval.
		/// </summary>
		public TimeAxisIntervalType IntervalType {
			get {
				return (TimeAxisIntervalType)GetValue(IntervalTypeProperty);
			}
			set {
				SetValue(IntervalTypeProperty, value);
			}
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get 
			{
				// The mediator is created lazily on first access rather than in the constructor.
				if (ConcreteObject == null)
				{
					CreateXfMediator();
				}
				return WidgetUtilities.FromExternalObject(ConcreteObject);
			}
		}
		
		/// <summary>
		/// Returns the Range property. The span of time represented by this element.
		/// </summary>
		/// <returns>TimeSpan</returns>
		public TimeSpan Range {
			get {
				return (TimeSpan)GetValue(RangeProperty);
			}
			set {
				SetValue(RangeProperty, value);
			}
		}

		public TimeAxisInterval()
		{	
		}

		private void CreateXfMediator()
		{
			// Repeats the caller's check so a direct call cannot create a second mediator.
			if (this.ConcreteObject == null)
			{
				Object nativeObj = null;
				if (nativeObj == null)
				{
					nativeObj = ExternalObjectFactory.NativeFromXf(this, null);
				}
				// SetSource ties the new mediator to this element.
				ExternalObjectFactory.CreateXfMediator(nativeObj).SetSource(this);
			}
		}
	}
}
